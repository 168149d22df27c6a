/*
 * Start button handler: it hides the FirstLevelObject panel, clears the counters and multipliers,
 * and sets the character's gravity to 5 so it falls from its floating start.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Respawn/Start button for level 1.
/// </summary>
public class Level1StartButton1 : MonoBehaviour
{
    public static GameObject FirstLevelObject;
    public void startGame()
    {
        // Find sees only active objects, so this must run while the panel is still shown.
        FirstLevelObject = GameObject.Find("FirstLevelObject");
        Escapee1.moveHorizontalAdder = 0f;
        Escapee1.moveVerticalAdder = 0f;
        Escapee1.LevelTwoRequirementCounter = 0;
        Requirements1.requirementsCounter = 0;
        Requirements1.requirementsText.text = "Requirements: " + Requirements1.requirementsCounter.ToString() + "/4";
        Escapee1.escapeeBody.gravityScale = 5f;
        FirstLevelObject.SetActive(false);
    }
}
