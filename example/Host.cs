// Does the engine's part for the quiz: builds the scene, calls Start and Update, presses buttons
// and Enter, and prints the screen.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;

public class Host
{
    /// <summary>
    /// Public and non-public instance members, so Call can reach non-public methods such as Start
    /// or Update, and the constructor can reach private serialized fields.
    /// </summary>
    private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// Also fixes the order in which Screen prints the active panels.
    /// </summary>
    private static readonly string[] panels = { "contentSelectorUI", "quizTypeSelectorUI", "flashcardUI", "inputTextUI" };

    private readonly QuizManager manager;
    public readonly Data data;
    /// <summary>
    /// Keys are field names of QuizManager. Panels and "flashcard" hold GameObjects; the other
    /// entries hold components, which Text and Active cast by that kind.
    /// </summary>
    private readonly Dictionary<string, object> scene = new Dictionary<string, object>();
    /// <summary>
    /// Keyboard.current is static, so a new Host takes it over from any earlier one.
    /// </summary>
    private readonly Keyboard keyboard = new Keyboard();

    public Host()
    {
        // Set before Start runs, so code reading Keyboard.current sees the Enter presses that
        // HandleLine makes.
        Keyboard.current = keyboard;
        var quiz = new GameObject("Quiz");
        data = quiz.AddComponent<Data>();
        manager = quiz.AddComponent<QuizManager>();
        foreach (var panel in panels)
            scene[panel] = new GameObject(panel);
        // Unlike the other texts, the card is kept as its GameObject, and Text reaches its
        // TMP_Text through GetComponent.
        scene["flashcard"] = new GameObject("flashcard");
        ((GameObject)scene["flashcard"]).AddComponent<TMP_Text>();
        scene["flashcardCountText"] = new GameObject("flashcardCountText").AddComponent<TMP_Text>();
        scene["inputTextQuestion"] = new GameObject("inputTextQuestion").AddComponent<TMP_Text>();
        scene["inputTextInputField"] = new GameObject("inputTextInputField").AddComponent<TMP_InputField>();
        // Each SerializeField field gets the scene entry with its own name. A name missing from
        // scene throws KeyNotFoundException, and a value of the wrong type makes SetValue throw.
        foreach (var field in typeof(QuizManager).GetFields(Instance))
            if (field.IsDefined(typeof(SerializeField)))
                field.SetValue(manager, scene[field.Name]);
        // Start runs only after all references are set, as in the engine.
        Call("Start");
    }

    /// <summary>
    /// TMP_InputField is matched first, then GameObject, and anything else is cast to TMP_Text. An
    /// unknown name throws KeyNotFoundException.
    /// </summary>
    public string Text(string name) => scene[name] switch
    {
        TMP_InputField field => field.text,
        GameObject card => card.GetComponent<TMP_Text>().text,
        var text => ((TMP_Text)text).text,
    };

    public bool Active(string panel) => ((GameObject)scene[panel]).activeSelf;

    // A public method's name with an optional integer presses a button; any other line is typed
    // into the answer field and Enter is pressed for one frame.
    public void HandleLine(string line)
    {
        // "SelectContent 0" gives group 1 "SelectContent" and group 2 "0". "NewQuestion" leaves
        // group 2 unmatched, and "two words" fails the match.
        var press = Regex.Match(line, @"^(\w+)(?: (-?\d+))?$");
        // On a failed match group 1 is empty and no method is found. DeclaredOnly limits presses
        // to QuizManager's own public methods, so a typed answer that equals one of their names
        // acts as a press.
        var method = typeof(QuizManager).GetMethod(press.Groups[1].Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
        if (press.Success && method != null)
        {
            // With no number the argument array is null, which fits a method without parameters.
            Call(method.Name, press.Groups[2].Success ? new object[] { int.Parse(press.Groups[2].Value) } : null);
            return;
        }
        ((TMP_InputField)scene["inputTextInputField"]).text = line;
        // Enter is true for exactly one Update call, then cleared, so later button presses never
        // see it held.
        keyboard.enterKey.wasPressedThisFrame = true;
        Call("Update");
        keyboard.enterKey.wasPressedThisFrame = false;
    }

    // As the engine does, an exception that a script throws is printed and the program goes on.
    private void Call(string name, object[] arguments = null)
    {
        try
        {
            // DoNotWrapExceptions lets the script's own exception reach the catch instead of a
            // TargetInvocationException, so its real type is printed. A name with no method also
            // ends here as a NullReferenceException.
            typeof(QuizManager).GetMethod(name, Instance).Invoke(manager, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
        }
    }

    public string Screen()
    {
        // For example, at the start only contentSelectorUI is active, so the screen is
        // "contentSelectorUI\n". Inactive panels print nothing.
        var screen = "";
        foreach (var panel in panels)
        {
            if (!Active(panel))
                continue;
            screen += panel + "\n";
            if (panel == "flashcardUI")
                screen += "  " + Text("flashcard") + "\n  " + Text("flashcardCountText") + "\n";
            if (panel == "inputTextUI")
                screen += "  " + Text("inputTextQuestion") + "\n  > " + Text("inputTextInputField") + "\n";
        }
        return screen;
    }
}
