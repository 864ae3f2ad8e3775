/*
 * Holds a question array and an answer array, kept as given.
 */
using UnityEngine;

public class Quiz
{
    public string[] questions { get; }
    public string[] answers { get; }

    public Quiz(string[] questions, string[] answers)
    {
        this.questions = questions;
        this.answers = answers;
    }
}
