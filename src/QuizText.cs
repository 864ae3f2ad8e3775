/*
 * Pairs a question array with an answer array by index, both kept as given.
 */
using UnityEngine;

public class QuizText
{
    public string[] questions { get; }
    public string[] answers { get; }

    public QuizText(string[] questions, string[] answers)
    {
        this.questions = questions;
        this.answers = answers;
    }
}
