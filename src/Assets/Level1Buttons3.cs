/*
 * Button handlers for one level: each loads a scene, then zeroes that level's statics in Escapee3
 * and Requirements3, because statics keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1Buttons3 : MonoBehaviour
{
    //This class pertains to all the buttons inside level 1.

    //Restarts the level
    public void restartLevel1()
    {
        SceneManager.LoadScene(5);
        // Without these resets, a restart would begin with the old count and movement values.
        Escapee3.LevelFourRequirementCounter = 0;
        Requirements3.requirementsCounter = 0;
        Escapee3.moveHorizontalAdder = 0;
        Escapee3.moveVerticalAdder = 0;
        Escapee3.jumpAvailable = false;
        // Writes "Requirements: 0/4" at once, which Requirements3.Update then keeps rewriting
        // every frame.
        Requirements3.requirementsText.text = "Requirements: " + Requirements3.requirementsCounter.ToString() + "/4";
    }

    //Goes back to the main menu
    public void mainMenuLevel1()
    {
        SceneManager.LoadScene(0);
        Escapee3.LevelFourRequirementCounter = 0;
        Requirements3.requirementsCounter = 0;
        Escapee3.moveHorizontalAdder = 0;
        Escapee3.moveVerticalAdder = 0;
        Escapee3.jumpAvailable = false;
        Requirements3.requirementsText.text = "Requirements: " + Requirements3.requirementsCounter.ToString() + "/4";
    }

}
