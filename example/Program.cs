using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

//Plays Unity's part: opens the main menu, plays level N (1 to 4) to its end and prints what the scripts do.
public static class Program
{
    static bool quit;

    public static void Main(string[] args)
    {
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;
        Application.quitting += () => quit = true;

        Scenes.Load(0);
        Scenes.Run(0.02f);
        Scenes.Press("LevelPanel", "playLevel" + level);
        Show("Play Level " + level, "scene " + SceneManager.sceneAskedFor);

        int letters;
        do
        {
            letters = Text("Story").Length;
            Scenes.Run(0.02f);
        }
        while (Text("Story").Length > letters);
        Show("Story typed out", letters + " letters, \"" + Text("Story").Split('\n')[0] + "\"");

        Scenes.Press("StartButton", "startGame");
        Show("Start", Text("RequirementsText") + ", gravity " + Body().gravityScale + ", intro panel shown " + Shown("FirstLevelObject"));

        if (level == 1)
        {
            Show("Guards", "Enemy1 " + Body("Enemy1").velocity + ", Enemy2 " + Body("Enemy2").velocity);
            Scenes.Touch("RightWall", Scenes.objects["Enemy1"]);
            Scenes.Touch("LeftWall", Scenes.objects["Enemy2"]);
            Scenes.Run(0.02f);
            Show("Guards at their walls", "Enemy1 " + Body("Enemy1").velocity + ", Enemy2 " + Body("Enemy2").velocity);
        }

        Scenes.Touch("FloorLandTouched");
        Scenes.Run(0.32f);
        Show("Landed, 0.3 s on", "run bubble shown " + Shown("RunEscapeBubble") + ", scoring shown " + Shown("ScoringObject"));
        Scenes.Run(3.7f);
        Show("4 s on", "run bubble shown " + Shown("RunEscapeBubble") + ", starting portal shown " + Shown("StartingPortal")
            + ", ending portal shown " + Shown("EndingPortal") + ", floor trigger shown " + Shown("FloorLandTouched"));

        Input.SetAxis("Horizontal", -1f);
        Scenes.Run(0.02f);
        Show("Walk left", "velocity " + Body().velocity + ", facing " + Scenes.player.transform.eulerAngles.y);
        Input.SetAxis("Horizontal", 1f);
        Scenes.Run(0.02f);
        Show("Walk right", "velocity " + Body().velocity + ", facing " + Scenes.player.transform.eulerAngles.y);
        Input.SetAxis("Horizontal", 0f);

        Jump("Jump");
        Scenes.Touch("PowerUp");
        Show("Power-up taken", "power-up shown " + Shown("PowerUp"));
        Jump("Power jump");
        Jump("Jump after it");

        Scenes.Touch("EndingPortal");
        Show("End portal with too few", "collect-all bubble shown " + Shown("CollectAllBubble") + ", continue bubble shown " + Shown("ContinueBubble"));
        Scenes.Run(4.02f);
        Show("4 s on", "collect-all bubble shown " + Shown("CollectAllBubble") + ", continue bubble shown " + Shown("ContinueBubble"));

        Scenes.Touch("Spikes");
        Show("Death", "scene " + SceneManager.sceneAskedFor);
        Scenes.Run(0.02f);
        Scenes.Press("DiedScreen", "playAgain");
        Show("Play Again", "scene " + SceneManager.sceneAskedFor);

        Scenes.Run(0.02f);
        Scenes.Press("StartButton", "startGame");
        Scenes.Touch("FloorLandTouched");
        Scenes.Run(4.02f);
        for (int i = 1; i <= 4; i++)
        {
            Scenes.Touch("Requirement" + i);
        }
        Scenes.Run(0.02f);
        Show("Requirements collected", Text("RequirementsText") + ", requirement 1 shown " + Shown("Requirement1"));
        Scenes.Touch("EndingPortal");
        Show("End portal", "scene " + SceneManager.sceneAskedFor);

        if (level < 4)
        {
            Scenes.Run(0.02f);
            Scenes.Press("LevelMenu", "mainMenuLevel1");
            Show("In-level menu, Main Menu", "scene " + SceneManager.sceneAskedFor);
        }

        Scenes.Run(0.02f);
        string badges = "", open = "";
        for (int i = 1; i <= 4; i++)
        {
            badges += Shown("Level" + i + "Defeated") ? " " + i : "";
            open += Scenes.objects["Level" + i + "Button"].GetComponent<Button>().interactable ? " " + i : "";
        }
        Show("Main menu", "levels beaten:" + badges + "; level buttons open:" + open);

        Scenes.Press("MainMenu", "exitGame");
        Show("Exit", "quit asked " + quit);
    }

    //Presses Jump for a frame, then lands the player again: there is no physics to bring it down.
    static void Jump(string step)
    {
        Input.PressButton("Jump");
        Scenes.Run(0.02f);
        Show(step, "velocity " + Body().velocity + ", sound played " + Scenes.player.GetComponent<AudioSource>().isPlaying);
        Body().velocity = new Vector2(0f, 0f);
    }

    static Rigidbody2D Body(string name = "Escapee")
    {
        return Scenes.objects[name].GetComponent<Rigidbody2D>();
    }

    static string Text(string name)
    {
        return Scenes.objects[name].GetComponent<TextMeshProUGUI>().text;
    }

    static bool Shown(string name)
    {
        return Scenes.objects[name].activeSelf;
    }

    static void Show(string step, string result)
    {
        Console.WriteLine("> " + step + ": " + result);
    }
}
