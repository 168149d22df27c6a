/*
 * The start button clears the level's counters and movement, gives the frozen Escapee2 body
 * gravity, and hides the FirstLevelObject panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1StartButton2 : MonoBehaviour
{
    public static GameObject FirstLevelObject;
    //This controls what happens when the start button is clicked.
    public void startGame()
    {
        FirstLevelObject = GameObject.Find("FirstLevelObject");
        Escapee2.moveHorizontalAdder = 0;
        Escapee2.moveVerticalAdder = 0;
        Escapee2.LevelThreeRequirementCounter = 0;
        Requirements2.requirementsCounter = 0;
        Requirements2.requirementsText.text = "Requirements: " + Requirements2.requirementsCounter.ToString() + "/4";
        // This drops the body from the zero gravity set in Escapee2.Start; movement stays 0 until
        // the floor sequence runs.
        Escapee2.escapeeBody.gravityScale = 5;
        FirstLevelObject.SetActive(false);
    }
}
