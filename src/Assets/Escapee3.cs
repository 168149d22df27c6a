/*
 * Runs the player body for the last level. Start caches the body, sound and named scene objects
 * into statics and freezes the body with zero gravity until Level1StartButton3 gives it gravity.
 * Landing on a FloorTouch object starts a timed sequence that grants movement values and opens the
 * end portal. Update reads input and jumps, FixedUpdate pushes sideways, and every trigger or
 * collision goes through gamePerformer. State sits in statics so Level1Buttons3 can reset it, and
 * statics keep their values across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Escapee3 : MonoBehaviour
{
    public static Rigidbody2D escapeeBody;
    public static AudioSource jumpSound;
    public static float moveHorizontal;
    public static float moveHorizontalAdder;
    public static float moveVerticalAdder;

    bool faceRight = true;
    public static int LevelFourRequirementCounter = 0;
    static bool powerJump;
    public static bool displayLevel4Defeat = false;
    public static bool jumpAvailable = false;

    public static GameObject StartingPortal;
    public static GameObject EndingPortal;
    public static GameObject CeilingCollider;
    public static GameObject CollectAllBubble;
    public static GameObject RunEscapeBubble;
    public static GameObject ContinueBubble;
    public static GameObject FloorLandTouched;
    public static GameObject ScoringObject;

    

    // Start is called before the first frame update
    void Start()
    {
        escapeeBody = GetComponent<Rigidbody2D>();
        jumpSound = GetComponent<AudioSource>();
        // Zero gravity holds the body still until Level1StartButton3.startGame sets gravityScale
        // to 5.
        escapeeBody.gravityScale = 0f;

        // GameObject.Find only returns active objects, so each named object must be active at
        // scene start or the SetActive calls below hit null.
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

    // Update is called once per frame
    void Update()
    {
        moveHorizontal = Input.GetAxisRaw("Horizontal");
        // A jump is taken only when vertical speed is under 0.01 in magnitude, which means the
        // body is resting, so no jump can start in midair.
        if (Input.GetButtonDown("Jump") && ((Mathf.Abs(escapeeBody.velocity.y)) < 0.01f))
        {
            // The sound waits for the run sequence to set jumpAvailable; the impulse below is
            // applied either way, but while moveVerticalAdder is 0 it has no effect.
            if (jumpAvailable == true)
            {
                jumpSound.Play();
            }


            // A power-up makes the next jump use 35 instead of 25, then restores 25 so only that
            // one jump is boosted.
            if (powerJump == true)
            {
                escapeeBody.AddForce(new Vector2(0, moveVerticalAdder), ForceMode2D.Impulse);
                powerJump = false;
                moveVerticalAdder = 25;

            }

            else
            {
                escapeeBody.AddForce(new Vector2(0, moveVerticalAdder), ForceMode2D.Impulse);
            }
        }

        // Flips only when input points against the current facing, so holding a direction flips
        // once.
        if (moveHorizontal < 0 && faceRight == true)
        {
            flipEscapee();
        }

        else if (moveHorizontal > 0 && faceRight == false)
        {
            flipEscapee();
        }
    }

    //Updates the gameObject on fixed time.
    void FixedUpdate()
    {
        // An impulse on every physics step, e.g. holding left gives -1 × 1.5 = -1.5;
        // moveHorizontalAdder stays 0 until the run sequence ends, so the player cannot move
        // before then.
        escapeeBody.AddForce(new Vector2(moveHorizontal * moveHorizontalAdder, 0), ForceMode2D.Impulse);
    }

    //Performs the action where the player will flip.
    void flipEscapee()
    {
        faceRight = !faceRight;
        transform.Rotate(0f, 180f, 0f);
    }

    //Detects the trigger in the gameObject. Mainly when the enemy collides with the object.
    void OnTriggerEnter2D(Collider2D collision)
    {
        gamePerformer(collision.gameObject);
    }

    //Detects the collision where the gameObject with the script attached collides with the other object.
    void OnCollisionEnter2D(Collision2D collision)
    {
        gamePerformer(collision.gameObject);
    }

    /// <summary>
    /// An object carries one tag, so for any contact at most one branch below runs.
    /// </summary>
    void gamePerformer(GameObject theObject)
    {
        if (theObject.CompareTag("Death"))
        {
            Debug.Log("Player died.");
            // LoadScene completes after the current frame, so the zeroing below still runs first.
            SceneManager.LoadScene(1);
            moveHorizontalAdder = 0;
            moveVerticalAdder = 0;
        }

        if (theObject.CompareTag("PowerUp"))
        {
            // Hiding the pickup stops it from firing again.
            theObject.SetActive(false);
            powerJump = true;
            moveVerticalAdder = 35;
        }

        if (theObject.CompareTag("Requirement"))
        {
            // Mirrored into Requirements3 so its label shows the count; the object is hidden
            // afterwards so it counts only once.
            LevelFourRequirementCounter += 1;
            Requirements3.requirementsCounter = LevelFourRequirementCounter;
            Debug.Log("Requirements count: " + LevelFourRequirementCounter);
            theObject.SetActive(false);
        }

        if(theObject.CompareTag("EndPortal"))
        {
            // Exactly four collected items end the game: it loads build index 0, sets levelChosen
            // to 5 and raises displayLevel4Defeat.
            if (LevelFourRequirementCounter == 4)
            {
                Debug.Log("Game Finished!");
                SceneManager.LoadScene(0);
                LevelsScript.levelChosen = 5;
                moveHorizontalAdder = 0;
                moveVerticalAdder = 0;
                displayLevel4Defeat = true;
            }
            else
            {
                // With fewer than four, the warning bubbles show for 4 seconds instead.
                StartCoroutine(showWarnings());
            }
        }

        if (theObject.tag == "FloorTouch")
        {
            StartCoroutine(RunEscapeBubbleDelayGO());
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

    IEnumerator RunEscapeBubbleDelayGO()
    {
        // 0.3 s after landing the bubble and scoring object appear; 3.7 s later, 4 s in all,
        // movement is granted.
        yield return new WaitForSeconds(0.3f);
        RunEscapeBubble.SetActive(true);
        ScoringObject.SetActive(true);
        yield return new WaitForSeconds(3.7f);
        moveHorizontalAdder = 1.5f;
        moveVerticalAdder = 25;
        RunEscapeBubble.SetActive(false);
        StartingPortal.SetActive(false);
        EndingPortal.SetActive(true);
        FloorLandTouched.SetActive(false);
        // From here on, jumps play their sound.
        jumpAvailable = true;
        
    }

    
}
