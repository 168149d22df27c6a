/*
 * Button handlers for one level: each loads a scene, then zeroes that level's statics in Escapee
 * and Requirements, because statics keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1Buttons : MonoBehaviour
{
    //This class pertains to all the buttons inside level 1.

    //Restarts the level
    public void restartLevel1()
    {
        SceneManager.LoadScene(2);
        // Without these resets, a restart would begin with the old count and movement values.
        Escapee.LevelOneRequirementCounter = 0;
        Requirements.requirementsCounter = 0;
        Escapee.moveHorizontalAdder = 0;
        Escapee.moveVerticalAdder = 0;
        Escapee.jumpAvailable = false;
        // Writes "Requirements: 0/4" at once, which Requirements.Update then keeps rewriting every
        // frame.
        Requirements.requirementsText.text = "Requirements: " + Requirements.requirementsCounter.ToString() + "/4";
    }

    //Goes back to the main menu
    public void mainMenuLevel1()
    {
        SceneManager.LoadScene(0);
        Escapee.LevelOneRequirementCounter = 0;
        Requirements.requirementsCounter = 0;
        Escapee.moveHorizontalAdder = 0;
        Escapee.moveVerticalAdder = 0;
        Escapee.jumpAvailable = false;
        Requirements.requirementsText.text = "Requirements: " + Requirements.requirementsCounter.ToString() + "/4";
    }

}
