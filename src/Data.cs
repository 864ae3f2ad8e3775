/*
 * Builds the quiz sets the app offers from fixed question and answer arrays, where entry i of a
 * question array pairs with entry i of its answer array. QuizManager calls MakeQuizzes in its
 * Start and then picks a set by its index in quizTexts. Slot 2 reuses the French set with the two
 * arrays swapped, so the Dutch words become the prompts.
 */
using UnityEngine;

public class Data : MonoBehaviour
{
    /// <summary>
    /// Each slot stays null until MakeQuizzes runs.
    /// </summary>
    public QuizText[] quizTexts = new QuizText[3];
    //quiz nr.__  questions and answers
    private string[] no_01_questions = {"What is the first day of the week in Norwegian?", "What is the second day of the week in Norwegian?","What is the third day of the week in Norwegian?","What is the fourth day of the week in Norwegian?","What is the fifth day of the week in Norwegian?","What is the sixth day of the week in Norwegian?","What is the last day of the week in Norwegian?"};
    private string[] no_01_answers = {"mandag", "tirsdag", "onsdag", "torsdag", "fredag", "lordag", "sondag"};

    private string[] fr_01_questions = {"l'atout (m)", "les environs (m)", "le lieu", "le paysage", "le port de pêche", "le séjour", "le site touristique", "la côte", "la destination", "l'excursion (f)", "l'expérience (f)", "la gastronomie", "l'île (f)", "l'occasion (f)", "l'opportunité (f)", "la rencontre", "culinaire", "délicieux, délicieuse", "enrichissant(e)", "incontournable", "local(e)", "paradisiaque", "pittoresque", "splendide", "surprenant(e)", "traditionnel(le)", "découvrir", "goûter", "passer", "élargir ses horizons", "être situé à", "tenir à cour" };
    /// <summary>
    /// Must stay in the same order and count as fr_01_questions, 32 entries each; input mode
    /// compares typed text to the whole entry, such as "de plaats, de plek".
    /// </summary>
    private string[] fr_01_answers = {"de troef", "de omgeving", "de plaats, de plek", "het landschap", "de vissershaven", "het verblijf", "de toeristische plek", "de kust", "de bestemming", "de excursie, de uitstap", "de ervaring", "de gastronomie", "het eiland", "de gelegenheid, de kans", "de kans", "de ontmoeting", "culinair", "(over)heerlijk", "verrijkend", "niet te missen", "lokaal, plaatselijk", "paradijselijk", "pittoresk, schilderachtig", "prachtig", "verrassend", "traditioneel", "ontdekken", "proeven", "doorbrengen", "zijn horizon verruimen", "gelegen zijn in/op", "na aan het hart liggen" };
    
    public void MakeQuizzes (){
        //Making a quiz for every set of questions and answers that exist.
        quizTexts[0] = new QuizText(no_01_questions, no_01_answers);
        quizTexts[1] = new QuizText(fr_01_questions, fr_01_answers);
        // Passes the same array objects as slot 1, so both sets share one word list.
        quizTexts[2] = new QuizText(fr_01_answers, fr_01_questions);         
    }
}
