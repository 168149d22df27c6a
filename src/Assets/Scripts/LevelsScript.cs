/*
 * Level select panel: it hides the four level-defeated markers at start and shows each one once
 * the display flag in the matching Escapee script is set. Its play buttons load scenes: each
 * playLevelN loads scene N+1 and records that index in levelChosen, which MainMenu.startGame then
 * loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Level Panel Script
/// </summary>
public class LevelsScript : MonoBehaviour
{
    //Level Defeat Game Objects
    public static GameObject Level1Defeated;
    public static GameObject Level2Defeated;
    public static GameObject Level3Defeated;
    public static GameObject Level4Defeated;

    //Level chosen
    public static int levelChosen = 2;
    
    void Start()
    {
        Level1Defeated = GameObject.Find("Level1Defeated");
        Level2Defeated = GameObject.Find("Level2Defeated");
        Level3Defeated = GameObject.Find("Level3Defeated");
        Level4Defeated = GameObject.Find("Level4Defeated");

        Level1Defeated.SetActive(false);
        Level2Defeated.SetActive(false);
        Level3Defeated.SetActive(false);
        Level4Defeated.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Markers are only turned on here, never off, so once shown a marker stays visible while
        // this panel exists.
        if(Escapee.displayLevel1Defeat)
        {
            Level1Defeated.SetActive(true);
        }
        if(Escapee1.displayLevel2Defeat)
        {
            Level2Defeated.SetActive(true);
        }
        if (Escapee2.displayLevel3Defeat)
        {
            Level3Defeated.SetActive(true);
        }
        if (Escapee3.displayLevel4Defeat)
        {
            Level4Defeated.SetActive(true);
        }
    }
    
    public void playLevel1()
    {
        SceneManager.LoadScene(2);
        levelChosen = 2;
    }

    public void playLevel2()
    {
        SceneManager.LoadScene(3);
        levelChosen = 3;
    }

    public void playLevel3()
    {
        SceneManager.LoadScene(4);
        levelChosen = 4;
    }

    public void playLevel4()
    {
        SceneManager.LoadScene(5);
        levelChosen = 5;
    }

    public void backMainMenu()
    {
        SceneManager.LoadScene(0);
    }
}
