/*
 * Runs the player character: it reads input every frame, applies impulse forces for walking and
 * jumping, and sends every trigger or collision contact through gamePerformer, which acts on the
 * other object's tag. State lives in static fields so menu scripts can reset it and other scripts
 * can read it. Static fields keep their values across scene loads. The character floats with zero
 * gravity until Level1StartButton1.startGame turns gravity on. It cannot move or gain jump height
 * until touching a FloorTouch object runs the delayed sequence that sets the force multipliers.
 * Collecting four Requirement objects and then touching the EndPortal loads scene 4 and sets the
 * unlock and defeat flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// 2nd Level of the Game.
/// </summary>
public class Escapee1 : MonoBehaviour
{
    //Escapee character stats
    public static Rigidbody2D escapeeBody;
    public static AudioSource jumpSound;
    public static float moveHorizontal;
    /// <summary>
    /// Impulse per physics step for a full horizontal input; it stays 0 until
    /// RunEscapeBubbleDelayGO sets 1.5, and is zeroed again on death, level exit and menu resets.
    /// </summary>
    public static float moveHorizontalAdder;
    /// <summary>
    /// Upward impulse for a jump: 0 until the floor sequence sets 25, raised to 35 by a PowerUp for
    /// a single jump.
    /// </summary>
    public static float moveVerticalAdder;
    private bool faceRight = true;
    private static bool powerJump;

    //Portal stats
    public static GameObject StartingPortal;
    public static GameObject EndingPortal;

    //Walls colliders stats
    public static GameObject CeilingCollider;

    //Nessacery objects stats
    public static int LevelTwoRequirementCounter = 0; //Total of Requirements are 4

    //THoughts and warning bubbles stats
    public static GameObject CollectAllBubble;
    public static GameObject RunEscapeBubble;
    public static GameObject ContinueBubble;
    public static GameObject FloorLandTouched;

    //Scoring Game Object if touched
    public static GameObject ScoringObject;

    //Unlocking objects which cause progression to the next level of the game.
    public static bool unlock = false;

    //Displaying level defeat on the level menu.
    public static bool displayLevel2Defeat = false;

    //if the character lands on the floor, a jump is available.
    public static bool jumpAvailable = false;

    void Start()
    {
        escapeeBody = GetComponent<Rigidbody2D>();
        jumpSound = GetComponent<AudioSource>();
        // Zero gravity holds the character in place until Level1StartButton1.startGame sets it to
        // 5.
        escapeeBody.gravityScale = 0f;

        // GameObject.Find returns only active objects, so each of these must be active when the
        // scene starts; the ones hidden below are shown later through these cached references.
        StartingPortal = GameObject.Find("StartingPortal");
        EndingPortal = GameObject.Find("EndingPortal");
        CeilingCollider = GameObject.Find("CeilingCollider");
        CollectAllBubble = GameObject.Find("CollectAllBubble");
        RunEscapeBubble = GameObject.Find("RunEscapeBubble");
        ContinueBubble = GameObject.Find("ContinueBubble");
        FloorLandTouched = GameObject.Find("FloorLandTouched");
        ScoringObject = GameObject.Find("ScoringObject");

        CeilingCollider.SetActive(true);
        CollectAllBubble.SetActive(false);
        RunEscapeBubble.SetActive(false);
        ContinueBubble.SetActive(false);
        EndingPortal.SetActive(false);

        ScoringObject.SetActive(false);
    }

    void Update()
    {
        moveHorizontal = Input.GetAxisRaw("Horizontal");

        // The near-zero vertical speed check acts as a ground test, so a jump can start only when
        // the body is not rising or falling. The impulse is applied even while jumpAvailable is
        // false, but moveVerticalAdder is still 0 then.
        if (Input.GetButtonDown("Jump") && Mathf.Abs(escapeeBody.velocity.y) < 0.01f) //when you press the jump button
        {
            if(jumpAvailable)
            {
                jumpSound.Play();
            }

            if (powerJump) //stack with powerup if Player picks one
            {
                // Example: after a PowerUp this impulse is 35, then the adder drops back to 25 so
                // later jumps use the normal height.
                escapeeBody.AddForce(new Vector2(0, moveVerticalAdder), ForceMode2D.Impulse);
                powerJump = false; //powerup stops
                moveVerticalAdder = 25f;
            }
            else
            {
                escapeeBody.AddForce(new Vector2(0, moveVerticalAdder), ForceMode2D.Impulse);
            }
        }

        if((moveHorizontal < 0) && faceRight) //going left side
        {
            flipEscapee();
        }
        else if((moveHorizontal > 0) && !faceRight) //going right side
        {
            flipEscapee();
        }
    }

    void FixedUpdate()
    {
        // Applied every physics step, so speed keeps building while a key is held; with a raw axis
        // of -1 and an adder of 1.5 that is -1.5 per step.
        escapeeBody.AddForce(new Vector2(moveHorizontal * moveHorizontalAdder, 0), ForceMode2D.Impulse);
    }

    void flipEscapee()
    {
        faceRight = !faceRight;
        // Rotating 180 degrees around Y mirrors the character; faceRight records the new direction
        // so Update flips only when the direction changes.
        transform.Rotate(0, 180, 0);
    }

    //Trigger condition
    void OnTriggerEnter2D(Collider2D collision)
    {
        gamePerformer(collision.gameObject);
    }

    //Collision condition
    void OnCollisionEnter2D(Collision2D collision)
    {
        gamePerformer(collision.gameObject);
    }

    
    /// <summary>
    /// The tag checks are independent, so the object's tag alone decides what happens; this runs
    /// for both trigger and solid contacts.
    /// </summary>
    void gamePerformer(GameObject theObject)
    {
        if (theObject.CompareTag("Death"))
        {
            Debug.Log("Player died.");
            // LoadScene takes effect after the current frame, so the resets below still run and
            // clear multipliers that the statics would otherwise carry into the reloaded scene.
            SceneManager.LoadScene(1);
            moveHorizontalAdder = 0f;
            moveVerticalAdder = 0f;
        }

        if(theObject.CompareTag("PowerUp"))
        {
            theObject.SetActive(false);
            powerJump = true;
            moveVerticalAdder = 35f;
        }

        if(theObject.CompareTag("Requirement"))
        {
            LevelTwoRequirementCounter++; //Increasing the count
            // Copied into Requirements1 so its label shows the new count on its next frame.
            Requirements1.requirementsCounter = LevelTwoRequirementCounter;
            Debug.Log("Requirements count: " + LevelTwoRequirementCounter);
            theObject.SetActive(false);
        }

        if (theObject.CompareTag("EndPortal"))
        {
            if(LevelTwoRequirementCounter == 4)
            {
                // Setting levelChosen to 4 makes MainMenu.startGame resume at this scene; unlock
                // enables Level3Button, and displayLevel2Defeat shows the marker in LevelsScript.
                SceneManager.LoadScene(4);
                LevelsScript.levelChosen = 4;
                moveHorizontalAdder = 0f;
                moveVerticalAdder = 0f;
                unlock = true;
                displayLevel2Defeat = true;
            }
            else
            {
                StartCoroutine(showWarnings());
            }
            
        }

        switch(theObject.tag)
        {
            case "FloorTouch":
                StartCoroutine(RunEscapeBubbleDelayGO()); 
                break;
        }
    }

    IEnumerator showWarnings()
    {
        CollectAllBubble.SetActive(true);
        ContinueBubble.SetActive(true);

        yield return new WaitForSeconds(4f);
        CollectAllBubble.SetActive(false);
        ContinueBubble.SetActive(false);
    }

    /// <summary>
    /// Timeline from floor contact: at 0.3 s the RunEscape bubble and scoring object appear; at 4 s
    /// movement and jumping get their normal multipliers, the portals swap and jump sounds are
    /// enabled.
    /// </summary>
    IEnumerator RunEscapeBubbleDelayGO()
    {
        yield return new WaitForSeconds(0.3f);
        RunEscapeBubble.SetActive(true);
        ScoringObject.SetActive(true);

        yield return new WaitForSeconds(3.7f);
        moveHorizontalAdder = 1.5f;
        moveVerticalAdder = 25f;
        RunEscapeBubble.SetActive(false);
        StartingPortal.SetActive(false);
        EndingPortal.SetActive(true);
        FloorLandTouched.SetActive(false);
        jumpAvailable = true;
    }

}
