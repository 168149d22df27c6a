/*
 * Menu handlers that load a scene and reset the static state left by Escapee1, since static fields
 * keep their values across scene loads. restartLevel1 loads scene 3 and mainMenuLevel1 loads scene
 * 0; both zero the counters, multipliers and jump flag and rewrite the requirements label.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Level 1's Menus Button
/// </summary>
public class Level1Buttons1 : MonoBehaviour
{
    public void restartLevel1()
    {
        SceneManager.LoadScene(3);
        Escapee1.LevelTwoRequirementCounter = 0;
        Requirements1.requirementsCounter = 0;
        Escapee1.moveHorizontalAdder = 0f;
        Escapee1.moveVerticalAdder = 0f;
        Escapee1.jumpAvailable = false;
        Requirements1.requirementsText.text = "Requirements: " + Requirements1.requirementsCounter.ToString() + "/4";
    }

    public void mainMenuLevel1()
    {
        SceneManager.LoadScene(0);
        Escapee1.LevelTwoRequirementCounter = 0;
        Requirements1.requirementsCounter = 0;
        Escapee1.moveHorizontalAdder = 0f;
        Escapee1.moveVerticalAdder = 0f;
        Escapee1.jumpAvailable = false;
        Requirements1.requirementsText.text = "Requirements: " + Requirements1.requirementsCounter.ToString() + "/4";
    }
}
