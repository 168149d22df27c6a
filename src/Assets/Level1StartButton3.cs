/*
 * The start button clears the level's counters and movement, gives the frozen Escapee3 body
 * gravity, and hides the FirstLevelObject panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1StartButton3 : MonoBehaviour
{
    public static GameObject FirstLevelObject;
    //This controls what happens when the start button is clicked.
    public void startGame()
    {
        FirstLevelObject = GameObject.Find("FirstLevelObject");
        Escapee3.moveHorizontalAdder = 0;
        Escapee3.moveVerticalAdder = 0;
        Escapee3.LevelFourRequirementCounter = 0;
        Requirements3.requirementsCounter = 0;
        Requirements3.requirementsText.text = "Requirements: " + Requirements3.requirementsCounter.ToString() + "/4";
        // This drops the body from the zero gravity set in Escapee3.Start; movement stays 0 until
        // the floor sequence runs.
        Escapee3.escapeeBody.gravityScale = 5;
        FirstLevelObject.SetActive(false);
    }
}
