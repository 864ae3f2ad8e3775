/*
 * Drives the quiz through Host as a player would, pressing buttons by name and typing lines, then
 * compares the printed screen or single texts with what each step should show. Choose builds a
 * fresh Host and picks a content and a quiz type; tests read quiz data through host.data to work
 * out answers. Every Host replaces the static keyboard, so tests in this one class run one after
 * another and never share it. Console output is captured only where the test checks that Call
 * printed no error.
 */
using System;
using Xunit;

// One class, so that no two tests share the engine's one Keyboard.current at a time.
public class QuizTests
{
    /// <summary>
    /// First question of content 0, shown on the first flashcard.
    /// </summary>
    private const string Monday = "What is the first day of the week in Norwegian?";

    /// <summary>
    /// Presses SelectContent, then SelectTypeOfQuiz. In these tests type 1 opens flashcardUI and
    /// type 2 opens inputTextUI.
    /// </summary>
    private static Host Choose(int content, int type)
    {
        var host = new Host();
        host.HandleLine("SelectContent " + content);
        host.HandleLine("SelectTypeOfQuiz " + type);
        return host;
    }

    [Fact]
    public void StartShowsOnlyTheContentMenuAndEnterOnTheMenusDoesNothing()
    {
        var host = new Host();
        Assert.Equal("contentSelectorUI\n", host.Screen());
        // Call prints "error: ..." for any exception a script throws, so empty output after Enter
        // on both menus shows that neither press threw.
        var output = new System.IO.StringWriter();
        Console.SetOut(output);
        host.HandleLine("");
        Assert.Equal("contentSelectorUI\n", host.Screen());
        host.HandleLine("SelectContent 0");
        host.HandleLine("");
        Assert.Equal("quizTypeSelectorUI\n", host.Screen());
        Assert.Equal("", output.ToString());
    }

    [Fact]
    public void ChoosingContentThenTypeShowsTheTypeMenuThenTheQuiz()
    {
        var host = new Host();
        host.HandleLine("SelectContent 0");
        Assert.Equal("quizTypeSelectorUI\n", host.Screen());
        host.HandleLine("SelectTypeOfQuiz 2");
        Assert.StartsWith("inputTextUI\n  What is the ", host.Screen());
    }

    [Fact]
    public void FlashcardsMoveByOneStayAtBothEndsAndFlip()
    {
        var host = Choose(0, 1);
        Assert.Equal("flashcardUI\n  " + Monday + "\n  1 / 7\n", host.Screen());
        // At card 1 of 7, going back stays at 1.
        host.HandleLine("PreviousQuestion");
        Assert.Equal("1 / 7", host.Text("flashcardCountText"));
        // Seven presses from card 1 would pass card 7, so reaching "7 / 7" shows the card stops at
        // the last one.
        for (var i = 0; i < 7; i++)
            host.HandleLine("NewQuestion");
        Assert.Equal("flashcardUI\n  What is the last day of the week in Norwegian?\n  7 / 7\n", host.Screen());
        host.HandleLine("FlipCard");
        Assert.Equal("sondag", host.Text("flashcard"));
        // An empty typed line presses Enter, which on the flashcard turns the card back to its
        // question.
        host.HandleLine("");
        Assert.Equal("What is the last day of the week in Norwegian?", host.Text("flashcard"));
        host.HandleLine("PreviousQuestion");
        Assert.Equal("flashcardUI\n  What is the sixth day of the week in Norwegian?\n  6 / 7\n", host.Screen());
    }

    [Fact]
    public void TypedAnswersTakeOnlyTheExactAnswer()
    {
        var host = Choose(0, 2);
        var quiz = host.data.quizTexts[0];
        // Finds the shown question in content 0 and returns the answer at the same index; a
        // question not in the list gives index -1 and throws.
        Func<string> answer = () => quiz.answers[Array.IndexOf(quiz.questions, host.Text("inputTextQuestion"))];
        var question = host.Text("inputTextQuestion");
        // Same answer with a capital first letter: the field is cleared but the question stays, so
        // it was not accepted.
        host.HandleLine(char.ToUpper(answer()[0]) + answer().Substring(1));
        Assert.Equal("", host.Text("inputTextInputField"));
        Assert.Equal(question, host.Text("inputTextQuestion"));
        // The next question is random and may repeat, so answer until it changes.
        for (var i = 0; i < 100 && host.Text("inputTextQuestion") == question; i++)
            host.HandleLine(answer());
        Assert.NotEqual(question, host.Text("inputTextQuestion"));
    }

    [Fact]
    public void BackButtonsShowTheMenusAndAQuizStartsAfresh()
    {
        var host = Choose(1, 1);
        host.HandleLine("NewQuestion");
        host.HandleLine("ReturnToSelectTypeOfQuiz");
        Assert.Equal("quizTypeSelectorUI\n", host.Screen());
        host.HandleLine("SelectTypeOfQuiz 1");
        // NewQuestion had moved past card 1, yet the reopened quiz shows card 1 of 32 again.
        Assert.Equal("flashcardUI\n  l'atout (m)\n  1 / 32\n", host.Screen());
        host.HandleLine("ReturnToSelectContent");
        Assert.Equal("contentSelectorUI\n", host.Screen());
    }

    [Fact]
    public void EveryQuestionHasAnAnswerAndTheThirdQuizReversesTheSecond()
    {
        // Only the data is read; no button is pressed.
        var quizzes = new Host().data.quizTexts;
        Assert.All(quizzes, quiz => Assert.Equal(quiz.questions.Length, quiz.answers.Length));
        Assert.Equal(quizzes[1].answers, quizzes[2].questions);
        Assert.Equal(quizzes[1].questions, quizzes[2].answers);
    }
}
