using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

//Builds the objects of each scene as the scripts expect to find them, in place of Unity's scene files.
public static class Scenes
{
    public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public static GameObject player;

    //Asks for a scene and builds it, as Unity does when the game opens.
    public static void Load(int buildIndex)
    {
        SceneManager.LoadScene(buildIndex);
        Build(buildIndex);
    }

    //Runs frames of 0.02 s for the time given, building the scene that the scripts ask for.
    public static void Run(float seconds)
    {
        for (float t = 0f; t < seconds; t += 0.02f)
        {
            Frame.Step(0.02f);
            BuildAskedFor();
        }
    }

    //A button's click calls its script's method.
    public static void Press(string buttonName, string methodName)
    {
        objects[buttonName].SendMessage(methodName);
        BuildAskedFor();
    }

    //The player touches the object, or the object touches what is given.
    public static void Touch(string objectName, GameObject toucher = null)
    {
        (toucher ?? player).SendMessage("OnCollisionEnter2D", new Collision2D(objects[objectName]));
        BuildAskedFor();
    }

    //What the host and the tests read of a scene's objects.
    public static Rigidbody2D Body(string name = "Escapee")
    {
        return objects[name].GetComponent<Rigidbody2D>();
    }

    public static string Text(string name)
    {
        return objects[name].GetComponent<TextMeshProUGUI>().text;
    }

    public static bool Shown(string name)
    {
        return objects[name].activeSelf;
    }

    //Builds the scene that the scripts asked for, once its last one has ended.
    static void BuildAskedFor()
    {
        if (SceneManager.sceneEnded)
        {
            Build(SceneManager.sceneAskedFor);
        }
    }

    public static void Build(int buildIndex)
    {
        SceneManager.sceneEnded = false;
        objects.Clear();
        player = null;
        if (buildIndex == 0)
        {
            Add("MainMenu").AddComponent<MainMenu>();
            Add("LevelPanel").AddComponent<LevelsScript>();
            for (int i = 1; i <= 4; i++)
            {
                Add("Level" + i + "Defeated");
                Add("Level" + i + "Button").AddComponent<Button>();
            }
            objects["Level2Button"].AddComponent<Level2Button>();
            objects["Level3Button"].AddComponent<Level3Button>();
            objects["Level4Button"].AddComponent<Level4Button>();
        }
        else if (buildIndex == 1)
        {
            Add("DiedScreen").AddComponent<DiedScript>();
        }
        else if (buildIndex == 2)
        {
            Level<Escapee, Requirements, Level1StartButton, Level1Buttons, FirstLevelStory>();
            Add("Enemy1", "Death").AddComponent<Rigidbody2D>();
            objects["Enemy1"].AddComponent<Enemy1>();
            Add("Enemy2", "Death").AddComponent<Rigidbody2D>();
            objects["Enemy2"].AddComponent<Enemy2>();
            Add("LeftWall", "EnemyBounce");
            Add("RightWall", "EnemyBounce");
        }
        else if (buildIndex == 3)
        {
            Level<Escapee1, Requirements1, Level1StartButton1, Level1Buttons1, Level2Story>();
        }
        else if (buildIndex == 4)
        {
            Level<Escapee2, Requirements2, Level1StartButton2, Level1Buttons2, Level2Story1>();
        }
        else
        {
            Level<Escapee3, Requirements3, Level1StartButton3, Level1Buttons3, Level2Story2>();
        }
    }

    static void Level<TPlayer, TRequirements, TStartButton, TMenu, TStory>()
        where TPlayer : MonoBehaviour, new()
        where TRequirements : MonoBehaviour, new()
        where TStartButton : MonoBehaviour, new()
        where TMenu : MonoBehaviour, new()
        where TStory : MonoBehaviour, new()
    {
        player = Add("Escapee");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<AudioSource>();
        player.AddComponent<TPlayer>();

        Add("StartingPortal");
        Add("EndingPortal", "EndPortal");
        Add("CeilingCollider");
        Add("CollectAllBubble");
        Add("RunEscapeBubble");
        Add("ContinueBubble");
        Add("FloorLandTouched", "FloorTouch");
        Add("ScoringObject");

        // The intro panel, with the story and the start button
        Add("FirstLevelObject");
        Add("Story").AddComponent<TextMeshProUGUI>();
        objects["Story"].AddComponent<TStory>();
        Add("StartButton").AddComponent<Button>();
        objects["StartButton"].AddComponent<TStartButton>();

        Add("RequirementsText").AddComponent<TextMeshProUGUI>();
        objects["RequirementsText"].AddComponent<TRequirements>();
        Add("LevelMenu").AddComponent<TMenu>();

        for (int i = 1; i <= 4; i++)
        {
            Add("Requirement" + i, "Requirement");
        }
        Add("PowerUp", "PowerUp");
        Add("Spikes", "Death");
    }

    static GameObject Add(string name, string tag = "Untagged")
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        objects[name] = gameObject;
        return gameObject;
    }
}
