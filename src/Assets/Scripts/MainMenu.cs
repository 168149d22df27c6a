/*
 * Main menu handlers: start loads the scene stored in LevelsScript.levelChosen, and exit quits the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main Menu Buttons!
/// </summary>
public class MainMenu : MonoBehaviour
{
    public void startGame()
    {
        SceneManager.LoadScene(LevelsScript.levelChosen);
    }

    public void exitGame()
    {
        // Application.Quit does nothing in the Editor, so the log line shows the click was
        // received.
        Application.Quit();
        Debug.Log("The player wants to quit!");
    }
}
