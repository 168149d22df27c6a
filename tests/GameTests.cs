/*
 * Drives the game's scripts through the scenes that Scenes builds and checks what they leave
 * behind. Each test loads a scene by build index and runs 0.02 s frames. Buttons are pressed by
 * sending a method name, and contacts are made by sending OnCollisionEnter2D. The test then reads
 * texts, visibility, bodies and SceneManager.sceneAskedFor. The scripts keep static flags across
 * scenes, so the constructor puts them back before every test. The helpers at the end chain the
 * steps that most tests share, such as landing the player until it can move.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Xunit;

// The scripts keep static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Drives the scripts as the game does, through the scenes that example/ builds.
public class GameTests
{
    // The four level scenes
    public static TheoryData<int> Levels = new TheoryData<int> { 2, 3, 4, 5 };

    // The level chosen as the game starts, before any test plays
    static readonly int launchLevel = LevelsScript.levelChosen;

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one. launchLevel was
    /// read once, before any test changed levelChosen.
    /// </summary>
    public GameTests()
    {
        // Walk clears the axis only after its frame runs, so a test stopped inside Walk could
        // leave the player walking.
        Input.SetAxis("Horizontal", 0f);
        LevelsScript.levelChosen = launchLevel;
        Escapee.unlock = Escapee1.unlock = Escapee2.unlock = false;
        Escapee.displayLevel1Defeat = Escapee1.displayLevel2Defeat = Escapee2.displayLevel3Defeat = Escapee3.displayLevel4Defeat = false;
        Escapee.jumpAvailable = Escapee1.jumpAvailable = Escapee2.jumpAvailable = Escapee3.jumpAvailable = false;
    }

    [Fact]
    public void MainMenuContinueLoadsTheLevelLastChosen()
    {
        // Nothing chosen yet: level 1
        Open(0);
        // With nothing chosen, Continue asks for build index 2, the first level. A level's build
        // index is its number plus one.
        Scenes.Press("MainMenu", "startGame");
        Assert.Equal(2, SceneManager.sceneAskedFor);

        Open(0);
        // levelChosen is static, so the choice survives reloading the menu. Continue then asks for
        // 4. Press builds that scene at once, and build index 4 carries Escapee2.
        Scenes.Press("LevelPanel", "playLevel3");
        Open(0);
        Scenes.Press("MainMenu", "startGame");
        Assert.Equal(4, SceneManager.sceneAskedFor);
        Assert.NotNull(Scenes.player.GetComponent<Escapee2>());
    }

    [Fact]
    public void MainMenuExitAsksToQuit()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Open(0);
        Scenes.Press("MainMenu", "exitGame");
        // Detached so that later quits do not set this test's local.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void LevelPanelPlaysTheLevelAndGoesBack(int level)
    {
        Open(0);
        Scenes.Press("LevelPanel", "playLevel" + level);
        // For example, level 3 asks for build index 4 and also records 4 as the level chosen.
        Assert.Equal(level + 1, SceneManager.sceneAskedFor);
        Assert.Equal(level + 1, LevelsScript.levelChosen);

        Open(0);
        Scenes.Press("LevelPanel", "backMainMenu");
        Assert.Equal(0, SceneManager.sceneAskedFor);
    }

    [Fact]
    public void LevelPanelBadgesShowOnlyTheLevelsBeaten()
    {
        Open(0);
        Assert.False(Scenes.Shown("Level1Defeated") || Scenes.Shown("Level2Defeated") || Scenes.Shown("Level3Defeated") || Scenes.Shown("Level4Defeated"));

        // No reload follows, so the badge must appear from the flag on the next frame alone.
        Escapee1.displayLevel2Defeat = true;
        Scenes.Run(0.02f);
        Assert.True(Scenes.Shown("Level2Defeated"));
        Assert.False(Scenes.Shown("Level1Defeated") || Scenes.Shown("Level3Defeated") || Scenes.Shown("Level4Defeated"));
    }

    [Fact]
    public void LevelButtonsStayLockedUntilTheLevelBeforeIsBeaten()
    {
        Open(0);
        // The first Open builds the menu. The second returns the lock states of the level 2, 3 and
        // 4 buttons.
        Assert.Equal("False False False", Open());
        Escapee.unlock = true;
        Scenes.Run(0.02f);
        Assert.Equal("True False False", Open());
        // Each flag is cleared before the next one is set. So Escapee1.unlock alone gives "False
        // True False", and each flag opens only the button after its own level.
        Escapee.unlock = false;
        Escapee1.unlock = true;
        Scenes.Run(0.02f);
        Assert.Equal("False True False", Open());
        Escapee1.unlock = false;
        Escapee2.unlock = true;
        Scenes.Run(0.02f);
        Assert.Equal("False False True", Open());
    }

    [Theory]
    [InlineData(2, 527, "Good luck!")]
    [InlineData(3, 502, "Good luck!")]
    [InlineData(4, 584, "Good luck!")]
    [InlineData(5, 289, "TRAPS!!!!!!")]
    public void StoryIsTypedLetterByLetter(int scene, int length, string ending)
    {
        Open(scene);
        int typed = Scenes.Text("Story").Length;
        Scenes.Run(0.02f);
        Assert.Equal(typed + 1, Scenes.Text("Story").Length);
        // About 750 frames, more than any story length listed. So the text must stop growing at
        // its full length.
        Scenes.Run(15f);
        Assert.Equal(length, Scenes.Text("Story").Length);
        Assert.EndsWith(ending, Scenes.Text("Story"));
    }

    [Theory]
    [MemberData(nameof(Levels))]
    public void StartResetsTheLevelAndDropsThePlayer(int scene)
    {
        Open(scene);
        Scenes.Touch("Requirement1");
        Scenes.Run(0.02f);
        Assert.Equal("Requirements: 1/4", Scenes.Text("RequirementsText"));
        // A requirement counts even before Start, and the player does not fall yet.
        Assert.Equal(0f, Scenes.Body().gravityScale);

        Scenes.Press("StartButton", "startGame");
        Assert.Equal("Requirements: 0/4", Scenes.Text("RequirementsText"));
        Assert.Equal(5f, Scenes.Body().gravityScale);
        Assert.False(Scenes.Shown("FirstLevelObject"));
        Scenes.Run(0.02f);
        // This checks the count again after a frame, so the reset must hold in the count and not
        // only in the text.
        Assert.Equal("Requirements: 0/4", Scenes.Text("RequirementsText"));
    }

    [Theory]
    [MemberData(nameof(Levels))]
    public void FloorTouchShowsTheRunBubbleThenFreesThePlayer(int scene)
    {
        Open(scene);
        Scenes.Press("StartButton", "startGame");
        Scenes.Touch("FloorLandTouched");
        // After about 0.2 s nothing is shown yet. By about 0.34 s both the bubble and the score
        // are shown.
        Scenes.Run(0.2f);
        Assert.False(Scenes.Shown("RunEscapeBubble") || Scenes.Shown("ScoringObject"));
        Scenes.Run(0.14f);
        Assert.True(Scenes.Shown("RunEscapeBubble") && Scenes.Shown("ScoringObject"));

        Scenes.Run(3.5f);
        // About 3.86 s after landing, the player still cannot move.
        Walk(-1f);
        Assert.Equal(0f, Scenes.Body().velocity.x);
        Assert.True(Scenes.Shown("StartingPortal") && Scenes.Shown("FloorLandTouched") && !Scenes.Shown("EndingPortal"));

        Scenes.Run(0.3f);
        Assert.False(Scenes.Shown("RunEscapeBubble") || Scenes.Shown("StartingPortal") || Scenes.Shown("FloorLandTouched"));
        Assert.True(Scenes.Shown("EndingPortal"));
        Walk(-1f);
        // By about 4.16 s the intro objects are gone and the end portal shows. Walking left then
        // gives -1.5 and a jump gives 25.
        Assert.Equal(-1.5f, Scenes.Body().velocity.x);
        Jump();
        Assert.Equal(25f, Scenes.Body().velocity.y);
    }

    [Theory]
    [MemberData(nameof(Levels))]
    public void PlayerFacesItsWayAndJumpsOnlyFromStill(int scene)
    {
        Open(scene);
        Scenes.Press("StartButton", "startGame");
        Jump();
        // A jump before landing does not even play its sound.
        Assert.False(Scenes.player.GetComponent<AudioSource>().isPlaying);

        Scenes.Touch("FloorLandTouched");
        Scenes.Run(4.1f);
        Walk(1f);
        float facing = Scenes.player.transform.eulerAngles.y;
        Walk(-1f);
        // A reversal adds 180 and wraps into 0 to 360, so 180 becomes 0. Walking the same way
        // twice does not turn again.
        Assert.Equal((facing + 180f) % 360f, Scenes.player.transform.eulerAngles.y);
        Walk(-1f);
        Assert.Equal((facing + 180f) % 360f, Scenes.player.transform.eulerAngles.y);
        Walk(1f);
        Assert.Equal(facing, Scenes.player.transform.eulerAngles.y);
        // The body is zeroed because the jump checked next needs the player standing still.
        Scenes.Body().velocity = new Vector2(0f, 0f);

        Jump();
        Assert.Equal(25f, Scenes.Body().velocity.y);
        Assert.True(Scenes.player.GetComponent<AudioSource>().isPlaying);
        Jump();
        // While still rising, a second jump leaves the velocity at 25 rather than adding to it.
        Assert.Equal(25f, Scenes.Body().velocity.y);

        Scenes.Body().velocity = new Vector2(0f, 0f);
        Scenes.Touch("PowerUp");
        Assert.False(Scenes.Shown("PowerUp"));
        Jump();
        // The power-up hides itself and lifts only the next jump, to 35. The jump after that is
        // back to 25.
        Assert.Equal(35f, Scenes.Body().velocity.y);
        Scenes.Body().velocity = new Vector2(0f, 0f);
        Jump();
        Assert.Equal(25f, Scenes.Body().velocity.y);

        // Died facing left, the next life starts facing right
        Walk(-1f);
        Scenes.Touch("Spikes");
        // Ready rebuilds the scene, so a new Escapee is made while the static flags remain.
        Ready(scene);
        Walk(-1f);
        Assert.Equal(180f, Scenes.player.transform.eulerAngles.y);
    }

    [Theory]
    [MemberData(nameof(Levels))]
    public void EachRequirementIsCountedHiddenAndShown(int scene)
    {
        Open(scene);
        Scenes.Press("StartButton", "startGame");
        Scenes.Touch("Requirement2");
        // Only the touched requirement hides. The text catches up on the next frame.
        Assert.False(Scenes.Shown("Requirement2"));
        Assert.True(Scenes.Shown("Requirement1"));
        Scenes.Run(0.02f);
        Assert.Equal("Requirements: 1/4", Scenes.Text("RequirementsText"));
        Scenes.Touch("Requirement1");
        Scenes.Touch("Requirement3");
        Scenes.Run(0.02f);
        Assert.Equal("Requirements: 3/4", Scenes.Text("RequirementsText"));
    }

    [Theory]
    [InlineData(2, 3, 3)]
    [InlineData(3, 4, 4)]
    [InlineData(4, 5, 5)]
    [InlineData(5, 0, 5)]
    public void EndPortalWarnsThenLeadsOn(int scene, int next, int chosen)
    {
        Open(scene);
        Scenes.Press("StartButton", "startGame");
        Scenes.Touch("Requirement1");
        Scenes.Touch("EndingPortal");
        // With only one requirement taken, the portal keeps the scene. It shows both bubbles for
        // between 3.9 and 4.1 s.
        Assert.Equal(scene, SceneManager.sceneAskedFor);
        Assert.True(Scenes.Shown("CollectAllBubble") && Scenes.Shown("ContinueBubble"));
        Scenes.Run(3.9f);
        Assert.True(Scenes.Shown("CollectAllBubble") && Scenes.Shown("ContinueBubble"));
        Scenes.Run(0.2f);
        Assert.False(Scenes.Shown("CollectAllBubble") || Scenes.Shown("ContinueBubble"));

        Scenes.Touch("Requirement2");
        Scenes.Touch("Requirement3");
        Scenes.Touch("Requirement4");
        Scenes.Touch("EndingPortal");
        // With all four taken, scene 3 asks for 4 and records 4. The last level asks for the menu
        // but records 5.
        Assert.Equal(next, SceneManager.sceneAskedFor);
        Assert.Equal(chosen, LevelsScript.levelChosen);

        Open(0);
        // Scene 2 marks Level1Defeated, and so on down the list.
        Assert.True(Scenes.Shown("Level" + (scene - 1) + "Defeated"));
        // There is no Level5Button, so this lookup would throw for the last level.
        if (scene < 5)
        {
            Assert.True(Scenes.objects["Level" + scene + "Button"].GetComponent<Button>().interactable);
        }
    }

    [Theory]
    [MemberData(nameof(Levels))]
    public void DeathLoadsTheDiedScreenAndStopsMovement(int scene)
    {
        Ready(scene);
        Scenes.Touch("Spikes");
        // Spikes lead to the died screen, build index 1.
        Assert.Equal(1, SceneManager.sceneAskedFor);

        // Ready is not called here, so the player was never freed and neither walking nor jumping
        // moves it.
        Open(scene);
        Walk(-1f);
        Jump();
        Assert.Equal(0f, Scenes.Body().velocity.x);
        Assert.Equal(0f, Scenes.Body().velocity.y);
    }

    [Fact]
    public void DiedScreenGoesToTheMenuOrPlaysAgain()
    {
        Open(1);
        Scenes.Press("DiedScreen", "mainMenu");
        Assert.Equal(0, SceneManager.sceneAskedFor);

        LevelsScript.levelChosen = 4;
        Escapee2.jumpAvailable = true;
        Open(1);
        // Play Again asks for levelChosen and also clears that level's jump flag.
        Scenes.Press("DiedScreen", "playAgain");
        Assert.Equal(4, SceneManager.sceneAskedFor);
        Assert.False(Escapee2.jumpAvailable);
    }

    [Theory]
    [InlineData(2, "restartLevel1", 2)]
    [InlineData(3, "restartLevel1", 3)]
    [InlineData(4, "restartLevel1", 4)]
    [InlineData(5, "restartLevel1", 5)]
    [InlineData(2, "mainMenuLevel1", 0)]
    [InlineData(3, "mainMenuLevel1", 0)]
    [InlineData(4, "mainMenuLevel1", 0)]
    [InlineData(5, "mainMenuLevel1", 0)]
    public void InLevelMenuLeavesWithTheLevelReset(int scene, string button, int next)
    {
        Ready(scene);
        Scenes.Touch("Requirement1");
        Scenes.Touch("Requirement2");
        Scenes.Run(0.02f);
        // The text component is held first because Press builds the next scene and replaces every
        // entry in objects.
        TextMeshProUGUI hud = Scenes.objects["RequirementsText"].GetComponent<TextMeshProUGUI>();
        Scenes.Press("LevelMenu", button);
        Assert.Equal(next, SceneManager.sceneAskedFor);
        Assert.Equal("Requirements: 0/4", hud.text);

        Open(scene);
        Assert.Equal("Requirements: 0/4", Scenes.Text("RequirementsText"));
        Walk(-1f);
        Jump();
        Assert.Equal(0f, Scenes.Body().velocity.x);
        Assert.Equal(0f, Scenes.Body().velocity.y);
        Assert.False(Scenes.player.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void GuardsWalkAndTurnAtTheirWalls()
    {
        Open(2);
        // After the first frame, Enemy1 walks right at 5 and Enemy2 walks left at 5.
        Assert.Equal(5f, Scenes.Body("Enemy1").velocity.x);
        Assert.Equal(-5f, Scenes.Body("Enemy2").velocity.x);

        // The given enemy receives the collision, not the player.
        Scenes.Touch("RightWall", Scenes.objects["Enemy1"]);
        Scenes.Touch("LeftWall", Scenes.objects["Enemy2"]);
        Scenes.Run(0.02f);
        Assert.Equal(-5f, Scenes.Body("Enemy1").velocity.x);
        Assert.Equal(5f, Scenes.Body("Enemy2").velocity.x);

        Scenes.Touch("LeftWall", Scenes.objects["Enemy1"]);
        Scenes.Run(0.02f);
        // A second wall turns Enemy1 back, so each wall contact reverses the walk.
        Assert.Equal(5f, Scenes.Body("Enemy1").velocity.x);
    }

    [Fact]
    public void RestartInLevel3AfterLevel2ShowsLevel3sOwnCount()
    {
        // Build index 3 is the level built with Escapee1. Finishing it builds index 4, and the
        // Touch call builds that scene immediately.
        Open(3);
        Scenes.Press("StartButton", "startGame");
        for (int i = 1; i <= 4; i++)
        {
            Scenes.Touch("Requirement" + i);
        }
        Scenes.Touch("EndingPortal");
        // One frame lets the new scene's scripts start before its menu is pressed.
        Scenes.Run(0.02f);

        Scenes.Press("LevelMenu", "restartLevel1");
        // Read through Requirements2's static field rather than through objects.
        Assert.Equal("Requirements: 0/4", Requirements2.requirementsText.text);
    }

    //Builds the scene and runs its first frame.
    static void Open(int scene)
    {
        // Load builds at once. The frame then gives each script its Start.
        Scenes.Load(scene);
        Scenes.Run(0.02f);
    }

    //Opens the level, presses Start and lands the player until it can move.
    static void Ready(int scene)
    {
        Open(scene);
        Scenes.Press("StartButton", "startGame");
        Scenes.Touch("FloorLandTouched");
        // 4.1 s after landing fits inside the window, found above, in which the player becomes
        // free.
        Scenes.Run(4.1f);
    }

    //Holds the horizontal axis for one frame.
    static void Walk(float horizontal)
    {
        Input.SetAxis("Horizontal", horizontal);
        Scenes.Run(0.02f);
        // Cleared so that later frames do not keep walking.
        Input.SetAxis("Horizontal", 0f);
    }

    static void Jump()
    {
        // Input clears the button at the end of that frame, so it counts as one press.
        Input.PressButton("Jump");
        Scenes.Run(0.02f);
    }

    //Which of the level 2, 3 and 4 buttons can be pressed.
    static string Open()
    {
        // Gives, for example, "True False False" when only level 2 is open.
        return string.Join(" ", Array.ConvertAll(new[] { 2, 3, 4 }, i => Scenes.objects["Level" + i + "Button"].GetComponent<Button>().interactable.ToString()));
    }
}
