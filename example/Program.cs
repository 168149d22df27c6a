/*
 * Runs the game scripts step by step with no Unity engine, printing one line for each step from
 * the current scene's objects. Each Press, Touch and Run ends by building any scene that a script
 * has asked for. That build replaces Scenes.objects and player, so after a scene change every
 * lookup sees only the new scene. Each scene load is followed by at least one Run frame before its
 * buttons are pressed, because that frame is when the new behaviours get their Start.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//Plays Unity's part: opens the main menu, plays level N (1 to 4) to its end and prints what the scripts do.
public static class Program
{
    static bool quit;

    public static void Main(string[] args)
    {
        // With no argument, level 1 is played; the number is not checked and goes straight into
        // the playLevel message name.
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;
        // The flag is set only if a script calls Application.Quit, and it is read at the Exit
        // step.
        Application.quitting += () => quit = true;

        Scenes.Load(0);
        Scenes.Run(0.02f);
        Scenes.Press("LevelPanel", "playLevel" + level);
        Show("Play Level " + level, "scene " + SceneManager.sceneAskedFor);

        // Frames run until one of them adds no letters to Story, so the text has stopped growing;
        // letters then holds its full length.
        int letters;
        do
        {
            letters = Scenes.Text("Story").Length;
            Scenes.Run(0.02f);
        }
        while (Scenes.Text("Story").Length > letters);
        Show("Story typed out", letters + " letters, \"" + Scenes.Text("Story").Split('\n')[0] + "\"");

        Scenes.Press("StartButton", "startGame");
        Show("Start", Scenes.Text("RequirementsText") + ", gravity " + Scenes.Body().gravityScale + ", intro panel shown " + Scenes.Shown("FirstLevelObject"));

        if (level == 1)
        {
            Show("Guards", "Enemy1 " + Scenes.Body("Enemy1").velocity + ", Enemy2 " + Scenes.Body("Enemy2").velocity);
            // Here the enemy is the one touching: each enemy gets OnCollisionEnter2D with a wall
            // tagged EnemyBounce.
            Scenes.Touch("RightWall", Scenes.objects["Enemy1"]);
            Scenes.Touch("LeftWall", Scenes.objects["Enemy2"]);
            Scenes.Run(0.02f);
            Show("Guards at their walls", "Enemy1 " + Scenes.Body("Enemy1").velocity + ", Enemy2 " + Scenes.Body("Enemy2").velocity);
        }

        Scenes.Touch("FloorLandTouched");
        Scenes.Run(0.32f);
        Show("Landed, 0.3 s on", "run bubble shown " + Scenes.Shown("RunEscapeBubble") + ", scoring shown " + Scenes.Shown("ScoringObject"));
        Scenes.Run(3.7f);
        Show("4 s on", "run bubble shown " + Scenes.Shown("RunEscapeBubble") + ", starting portal shown " + Scenes.Shown("StartingPortal")
            + ", ending portal shown " + Scenes.Shown("EndingPortal") + ", floor trigger shown " + Scenes.Shown("FloorLandTouched"));

        // The axis stays held for every later frame until it is set back to 0 below.
        Input.SetAxis("Horizontal", -1f);
        Scenes.Run(0.02f);
        Show("Walk left", "velocity " + Scenes.Body().velocity + ", facing " + Scenes.player.transform.eulerAngles.y);
        Input.SetAxis("Horizontal", 1f);
        Scenes.Run(0.02f);
        Show("Walk right", "velocity " + Scenes.Body().velocity + ", facing " + Scenes.player.transform.eulerAngles.y);
        Input.SetAxis("Horizontal", 0f);

        Jump("Jump");
        Scenes.Touch("PowerUp");
        Show("Power-up taken", "power-up shown " + Scenes.Shown("PowerUp"));
        Jump("Power jump");
        Jump("Jump after it");

        Scenes.Touch("EndingPortal");
        Show("End portal with too few", "collect-all bubble shown " + Scenes.Shown("CollectAllBubble") + ", continue bubble shown " + Scenes.Shown("ContinueBubble"));
        // 4.02 s rather than 4 leaves one frame of margin, because the 0.02 s steps add up in
        // float and a waiting coroutine resumes only once Time.time reaches its due time.
        Scenes.Run(4.02f);
        Show("4 s on", "collect-all bubble shown " + Scenes.Shown("CollectAllBubble") + ", continue bubble shown " + Scenes.Shown("ContinueBubble"));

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
        Show("Requirements collected", Scenes.Text("RequirementsText") + ", requirement 1 shown " + Scenes.Shown("Requirement1"));
        Scenes.Touch("EndingPortal");
        Show("End portal", "scene " + SceneManager.sceneAskedFor);

        // Only levels 1 to 3 go back through the in-level menu here.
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
            // Each list holds the level numbers that pass, such as " 1 2" when only the first two
            // qualify.
            badges += Scenes.Shown("Level" + i + "Defeated") ? " " + i : "";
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
        Show(step, "velocity " + Scenes.Body().velocity + ", sound played " + Scenes.player.GetComponent<AudioSource>().isPlaying);
        // The stub's AudioSource.isPlaying never turns false, so once any jump plays its sound,
        // every later step shows true.
        Scenes.Body().velocity = new Vector2(0f, 0f);
    }

    static void Show(string step, string result)
    {
        Console.WriteLine("> " + step + ": " + result);
    }
}
