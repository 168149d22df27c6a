/*
 * Button handlers for a menu: one returns to build index 0, the other reloads the scene stored in
 * LevelsScript.levelChosen, and both clear jump-sound flags kept in statics.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DiedScript : MonoBehaviour
{
    public void mainMenu()
    {
        SceneManager.LoadScene(0);
        Escapee.jumpAvailable = false;
    }

    public void playAgain()
    {
        SceneManager.LoadScene(LevelsScript.levelChosen);
        Debug.Log("The player wants to play again.");
        Escapee.jumpAvailable = false;
        Escapee1.jumpAvailable = false;
        Escapee2.jumpAvailable = false;
        Escapee3.jumpAvailable = false;
    }
}
