using UnityEngine;
using TMPro;

[System.Serializable]
public enum TypeOfQuiz
{
    flashcards,
    inputText
}

public class QuizManager : MonoBehaviour
{
    // the quiztype & selected content
    public TypeOfQuiz type;
    /// <summary>
    /// Null until SelectContent runs, so quiz methods assume content was chosen first.
    /// </summary>
    private QuizText currentQuizText;

    // input validation
    private UnityEngine.InputSystem.Keyboard keyboard = UnityEngine.InputSystem.Keyboard.current;

    // UI Elements
    [SerializeField] private GameObject contentSelectorUI;
    [SerializeField] private GameObject quizTypeSelectorUI;
    //Flashcard get values
    [SerializeField] private TMP_Text flashcardCountText;
    [SerializeField] private GameObject flashcard;
    private TMP_Text flashcardText;
    /// <summary>
    /// Starts at -1 so the first NewQuestion call in flashcard mode advances to index 0.
    /// </summary>
    private int currentQuestion = -1;
    //inputfield quiz get values
    [SerializeField] private GameObject inputTextUI;
    [SerializeField] private TMP_Text inputTextQuestion;
    [SerializeField] private TMP_InputField inputTextInputField;
    //flashcard elements
    [SerializeField] private GameObject flashcardUI;
    //referencing the quiz data
    private Data data;

    private void Start()
    {
        // for the script Data attached to the same game object as this QuizManager
        data = GetComponent<Data>();
        // Must run before any SelectContent call, or quizTexts still holds nulls.
        data.MakeQuizzes();

        //this is curently the first menu the user will see in this demo
        contentSelectorUI.SetActive(true);
        quizTypeSelectorUI.SetActive(false);
        inputTextUI.SetActive(false);
        flashcardUI.SetActive(false);

        // Caches the first text component under the flashcard; FlipCard compares against its text.
        flashcardText = flashcard.GetComponentInChildren<TMP_Text>();
    }
    
    private void Update(){
        if (keyboard != null){
            // Enter is handled only while a quiz shows, as the menus have no card or answer yet.
            if(keyboard.enterKey.wasPressedThisFrame && (flashcardUI.activeSelf || inputTextUI.activeSelf)){ //just moving on when pressing enter
                if (type == TypeOfQuiz.inputText){
                    CheckAnswer();
                }
                else if (type == TypeOfQuiz.flashcards)
                {
                    FlipCard();
                }
           }
        }else {
            // Keyboard.current can be null at startup, so it is polled again each frame until a
            // keyboard appears.
            keyboard = UnityEngine.InputSystem.Keyboard.current;
        }
    }


    //when pressing the button for content choise in this demo the given integer is the integer indicating which set of questions and answers
    public void SelectContent(int index){
     currentQuizText = data.quizTexts[index];

        contentSelectorUI.SetActive(false);
        quizTypeSelectorUI.SetActive(true);
    }
    //when pressing the button for the quiz type you want it's integer 1 indicates flashcards and 2 inputfield
    public void SelectTypeOfQuiz(int id){
        if(id == 1){
            type = TypeOfQuiz.flashcards;

        }else if(id == 2){
            type = TypeOfQuiz.inputText;
        }

        quizTypeSelectorUI.SetActive(false);
        StartQuiz();
    }

    private void StartQuiz()
    {
        if(type == TypeOfQuiz.flashcards){
            flashcardUI.SetActive(true);
            // Resets so reopening flashcards starts at card 1 instead of where the last session
            // stopped.
            currentQuestion = -1; // Reset til begynnelsen
        }else if (type == TypeOfQuiz.inputText){
            inputTextUI.SetActive(true);
        }

        NewQuestion();
    }

    public void NewQuestion(){
        if(type == TypeOfQuiz.inputText){
            // Random.Range with ints excludes the upper bound, giving 0 to Length-1; the same
            // prompt may repeat.
            currentQuestion = Random.Range(0, currentQuizText.questions.Length);
            inputTextQuestion.text = currentQuizText.questions[currentQuestion];
        }else if (type == TypeOfQuiz.flashcards){
            // At the last card the index stays put, so the counter keeps showing e.g. 7 / 7.
            if (currentQuestion < currentQuizText.questions.Length - 1){
                currentQuestion++;
                flashcardText.text = currentQuizText.questions[currentQuestion];
            }
        UpdateFlashcardCount();
        }
    }

    public void PreviousQuestion(){
        if (type == TypeOfQuiz.flashcards && currentQuestion > 0){
            currentQuestion--;
            flashcardText.text = currentQuizText.questions[currentQuestion];
        }
        UpdateFlashcardCount();
    }

    private void CheckAnswer(){ //if the question is right the next question will appear else it just clears the wrong input.
        if(type == TypeOfQuiz.inputText){
            // Exact, case-sensitive match; "Mandag" or a trailing space is rejected.
            if(inputTextInputField.text == currentQuizText.answers[currentQuestion]){
                NewQuestion();
            }else {
                // A wrong answer keeps the same question and only clears the field.
                inputTextInputField.text = "";
            }
        }else if(type == TypeOfQuiz.flashcards){
            flashcardText.text = currentQuizText.answers[currentQuestion];
        }
    }

    public void FlipCard()
    {
        Debug.Log("Card flipped");
        // Decides the side by comparing text, so a card whose question and answer are equal always
        // shows the question.
        if(flashcardText.text == currentQuizText.questions[currentQuestion]){
            flashcardText.text = currentQuizText.answers[currentQuestion];
        } else {
            flashcardText.text = currentQuizText.questions[currentQuestion];
        }
    }

    private void UpdateFlashcardCount()
    {
        // Converts the zero-based index to one-based, e.g. index 0 of 7 shows "1 / 7".
        flashcardCountText.text = (currentQuestion + 1) + " / " + currentQuizText.questions.Length;
    }

    /// <summary>
    /// Keeps currentQuizText, so the same content can be replayed in another mode.
    /// </summary>
    public void ReturnToSelectTypeOfQuiz(){
        contentSelectorUI.SetActive(false);
        inputTextUI.SetActive(false);
        flashcardUI.SetActive(false);
        quizTypeSelectorUI.SetActive(true);
    }

    public void ReturnToSelectContent(){
        contentSelectorUI.SetActive(true);
        inputTextUI.SetActive(false);
        flashcardUI.SetActive(false);
        quizTypeSelectorUI.SetActive(false);
    }
}
