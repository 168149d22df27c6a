/*
 * Button handlers for one level: each loads a scene, then zeroes that level's statics in Escapee2
 * and Requirements2, because statics keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1Buttons2 : MonoBehaviour
{
    //This class pertains to all the buttons inside level 1.

    //Restarts the level
    public void restartLevel1()
    {
        SceneManager.LoadScene(4);
        // Without these resets, a restart would begin with the old count and movement values.
        Escapee2.LevelThreeRequirementCounter = 0;
        Requirements2.requirementsCounter = 0;
        Escapee2.moveHorizontalAdder = 0;
        Escapee2.moveVerticalAdder = 0;
        Escapee2.jumpAvailable = false;
        // Writes "Requirements: 0/4" at once, which Requirements2.Update then keeps rewriting
        // every frame.
        Requirements2.requirementsText.text = "Requirements: " + Requirements2.requirementsCounter.ToString() + "/4";
    }

    //Goes back to the main menu
    public void mainMenuLevel1()
    {
        SceneManager.LoadScene(0);
        Escapee2.LevelThreeRequirementCounter = 0;
        Requirements2.requirementsCounter = 0;
        Escapee2.moveHorizontalAdder = 0;
        Escapee2.moveVerticalAdder = 0;
        Escapee2.jumpAvailable = false;
        Requirements2.requirementsText.text = "Requirements: " + Requirements2.requirementsCounter.ToString() + "/4";
    }

}
