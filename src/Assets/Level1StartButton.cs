/*
 * The start button clears the level's counters and movement, gives the frozen Escapee body
 * gravity, and hides the FirstLevelObject panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1StartButton : MonoBehaviour
{
    public static GameObject FirstLevelObject;
    //This controls what happens when the start button is clicked.
    public void startGame()
    {
        FirstLevelObject = GameObject.Find("FirstLevelObject");
        Escapee.moveHorizontalAdder = 0;
        Escapee.moveVerticalAdder = 0;
        Escapee.LevelOneRequirementCounter = 0;
        Requirements.requirementsCounter = 0;
        Requirements.requirementsText.text = "Requirements: " + Requirements.requirementsCounter.ToString() + "/4";
        // This drops the body from the zero gravity set in Escapee.Start; movement stays 0 until
        // the floor sequence runs.
        Escapee.escapeeBody.gravityScale = 5;
        FirstLevelObject.SetActive(false);
    }
}
