/*
 * Drives an endless-runner character: each frame it moves a CharacterController forward at a speed
 * scaled by swipe state, steers it between whole-number lanes with touch swipes, applies its own
 * gravity and jumps from trigger pads, and fires a bullet on taps. Public static flags, which
 * other classes can read and write, link it to start, death, steering and speed state; Awake
 * clears them so values from an earlier run do not carry over. Update also watches for forward
 * motion stalling and, once playerDead is set, runs a one-time death block that saves the best
 * score, disables the controller and schedules DeathStuff three seconds later. DeathStuff saves
 * coins, score and unlock data, posts the score to a leaderboard, and shows either the sales panel
 * or, through DeathStuff2, the game over panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake fetches this component without a null check, so the attribute keeps one on the object.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Base forward speed in units per second; the per-frame move, the jump's forward value and the
    /// tap bullet's speed all scale from it.
    /// </summary>
    public float moveSpeed = 5f;
    /// <summary>
    /// Upward velocity set on touching a jump trigger; gravity of 30 units per second squared then
    /// pulls it down, so a jumpSpeed of 10 peaks after about a third of a second.
    /// </summary>
    public float jumpSpeed;
    /// <summary>
    /// Run-state flags cleared in Awake; startedPlaying and playerDead together gate movement and
    /// the death block in Update.
    /// </summary>
    public static bool startedPlaying;
    public static bool playerDead;
    public static bool splashRan;

    public Button restartButton;
    public Button prizeMachineButton;
    public Button screenshotButton;

    public Loader loaderRef;

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject canvasOverlay;
    public GameObject gameOverPanel;
    public GameObject unicycleSalesPitchPanel;

    public ScoreStuff scoreStuffRef;
    public ScoreTextBest scoreTextBestRef;
    public ScoreTextBest1 scoreTextBest1Ref;
    public Text scoreText;
    public Text scoreText1;
    public Text bestScoreText;
    public Text bestScoreText1;
    public AudioClip pointSound;

    public CoinText coinTextRef;

    private CharacterController controller;

    //lane the player is moving towards
    private int targetXPosition;

    /// <summary>
    /// A true left or right flag yaws the character 40 degrees until it reaches targetXPosition;
    /// the speed flags choose speedMultiple for 1.5 seconds after an up or down swipe.
    /// </summary>
    public static bool needToBeRotatedLeft;
    public static bool needToBeRotatedRight;
    public static bool needToSpeedUp;
    public static bool needToSlowDown;
    private float playerZPosition;
    private int previousXPosition;
    /// <summary>
    /// Factor on moveSpeed: 1.5 after an up swipe, 0.65 after a down swipe, 1 otherwise; it is 0
    /// until the first playing frame sets it.
    /// </summary>
    private float speedMultiple;
    /// <summary>
    /// Seconds an up or down swipe keeps its speed change before RunOnUpDownSwipeToReset clears it.
    /// </summary>
    float timerForUpDownSwipe = 1.5f;

    //variables for left/right taps                 
    float tapSwipeDistance = 35f;
    Vector2 firstTouchPosition, lastTouchPosition;

    private Vector3 moveDirection;
    private Vector3 playerPos;
    /// <summary>
    /// Gravity only adds downward speed while Y velocity is above this value, so falls level out
    /// near it.
    /// </summary>
    float fallSpeedLimit = -9.81f;
    /// <summary>
    /// Vertical velocity carried between frames, because Update rebuilds moveDirection each frame.
    /// </summary>
    private float lastMoveDirectionY;

    /// <summary>
    /// Turned on one frame after startedPlaying, so the touch that started the game is not read as
    /// a swipe or tap.
    /// </summary>
    private bool touchTurnedOn;
    /// <summary>
    /// Z from the last playing frame; the stuck check and PlayerStuck compare the current Z against
    /// it.
    /// </summary>
    private float previousFrameZPosition;
    /// <summary>
    /// Stops Update from scheduling PlayerStuck again while a check is pending; PlayerStuck clears
    /// it when the player turns out to be moving.
    /// </summary>
    bool playerGotStuckRanDeathScript;

    /// <summary>
    /// Set once the start button rotation has been applied, which ends the start-screen facing
    /// logic.
    /// </summary>
    private bool ranStartButtonRotatePlayerCode;

    /// <summary>
    /// playerStartedBeingStuck and timeWhenStartedStuck mark when Z first stopped changing;
    /// playerStuck makes taps fire with zero speed.
    /// </summary>
    bool playerStuck;
    bool playerStartedBeingStuck;
    bool ranDeathStuff;
    float timeWhenStartedStuck;
    private float bulletInitialVelocity;

    /// <summary>
    /// Coin count last shown after death; CoinUpdateAfterDeath compares the live count against it
    /// so it saves and redraws only on change.
    /// </summary>
    private int lastCoinCount;
    private int currentCoinCount;

    Touch myTouch;

    private void Awake()
    {
        //set character controller
        controller = GetComponent<CharacterController>();

        //set character upright
        transform.rotation = Quaternion.Euler(0, 0, 0);
        //set pickup rotation booleans false
        needToBeRotatedLeft = false;
        needToBeRotatedRight = false;
        needToSpeedUp = false;
        needToSlowDown = false;

        //set various bool's and vars
        previousXPosition = 0;
        startedPlaying = false;
        playerDead = false;
        splashRan = false;
        ranDeathStuff = false;

        //set the initial movedirection to 0,0,0
        moveDirection = new Vector3(0, 0, 0);
    }

    void Update()
    {
        //establish that the player is stuck
        playerPos = transform.position;
        playerZPosition = playerPos.z;
        // Stuck check: Z identical to the previous playing frame and past the start area. The
        // first such frame records the time; if Z is still unchanged more than 0.1 seconds later
        // and the player is alive, PlayerStuck is scheduled once.
        if (playerZPosition == previousFrameZPosition && playerZPosition > 1)
        {
            if (playerDead == false && playerStartedBeingStuck == true && Time.time - timeWhenStartedStuck > 0.1f)
            {
                playerStuck = true;
                if (playerGotStuckRanDeathScript == false)
                {
                    // Scheduled with no delay instead of called directly; PlayerStuck rechecks Z
                    // before declaring death.
                    Invoke("PlayerStuck", 0f);
                    playerGotStuckRanDeathScript = true;
                }
            }
            if (playerStartedBeingStuck == false)
            {
                playerStartedBeingStuck = true;
                timeWhenStartedStuck = Time.time;
            }
        }

        //if player dies turn off collider and show game over screen
        if (playerDead == true && startedPlaying == true && ranDeathStuff == false)
        {
            //turn off some placeholders that are showing when dead
            characterPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);


            //save high score for each unicycle type and update best score textboxes
            if (PlayerPrefs.GetInt("TryItOutWoodenUni", 0) == 1 || (ScrollRectSnapController_CharSelect.previousUnicycleSelection == 1 && PlayerPrefs.GetInt("TryItOutGoldenUni", 0) != 1))
            {
                // Old-school best is raised when the score ties or beats it, e.g. score 12 against
                // best 10 stores 12.
                if (ScoreStuff.scoreCount >= ScoreStuff.bestScoreCountOldSchool)
                {
                    ScoreStuff.bestScoreCountOldSchool = ScoreStuff.scoreCount;
                }
            }
            else
            {
                // Any other unicycle setup raises the regular best instead.
                if (ScoreStuff.scoreCount >= ScoreStuff.bestScoreCount)
                {
                    ScoreStuff.bestScoreCount = ScoreStuff.scoreCount;
                }
            }
            // Saving after the comparison persists whichever best was just raised.
            scoreStuffRef.BestScoreStuffSave();

            //turn off collider so player doesnt keep falling after death
            controller.enabled = false;

            //add 1 to each of the play game (and try out o/s versions) counters that run after the player pressed the start game button
            loaderRef.PlayerDiedIncrementGameCounter();

            //show the game over panel after a certain amount of time
            Invoke("DeathStuff", 3f);
            // Set last so the block runs once per death even though playerDead stays true on later
            // frames.
            ranDeathStuff = true;
        }


        //re-rotate the character back after they've pressed the start button
        if (ranStartButtonRotatePlayerCode == false && playerZPosition < 1f)
        {
            // Until the start button is pressed the character faces yaw 180 every frame; the press
            // turns it forward, consumes the shared flag and ends this block for good.
            transform.rotation = Quaternion.Euler(0, 180, 0);
            if (StartButton.pressedStartButton == true)
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
                StartButton.pressedStartButton = false;
                ranStartButtonRotatePlayerCode = true;
            }
        }


        // After death the controller is disabled and this branch no longer runs, so nothing here
        // moves the character.
        if (startedPlaying == true && playerDead == false)
        {
            //doing this so the player doesnt fall off after jumping
            moveDirection.x = 0;

            // X and Z are rebuilt in local space as straight ahead, while Y resumes last frame's
            // velocity so jumps and falls continue.
            moveDirection.y = lastMoveDirectionY;
            moveDirection.z = 1;

            //movements 
            if (touchTurnedOn == true)
            {
                // Only single-finger touches are read; with two or more fingers, this frame's
                // phases are ignored, an Ended phase included.
                if (Input.touchCount == 1)
                {
                    myTouch = Input.GetTouch(0);
                    //record first touch
                    if (myTouch.phase == TouchPhase.Began)
                    {
                        firstTouchPosition = myTouch.position;
                        lastTouchPosition = myTouch.position;
                    }
                    //record any moved phases
                    else if (myTouch.phase == TouchPhase.Moved)
                    {
                        lastTouchPosition = myTouch.position;
                    }
                    //logic for when we know the end of the touch
                    else if (myTouch.phase == TouchPhase.Ended)
                    {
                        // A touch is a swipe when either axis moved more than 35 pixels, and the
                        // larger axis picks horizontal or vertical; e.g. a move of (50, 20) is a
                        // right swipe, (10, 20) a tap.
                        lastTouchPosition = myTouch.position;

                        //check if ended touch was more left/right than up/down
                        if (Mathf.Abs(lastTouchPosition.x - firstTouchPosition.x) > tapSwipeDistance || Mathf.Abs(lastTouchPosition.y - firstTouchPosition.y) > tapSwipeDistance)
                        {
                            //swipe left or right
                            if (Mathf.Abs(lastTouchPosition.x - firstTouchPosition.x) > Mathf.Abs(lastTouchPosition.y - firstTouchPosition.y))
                            {
                                //swiped right
                                if (lastTouchPosition.x > firstTouchPosition.x)
                                {
                                    // Lane targets stay within -2 to 3. From -2 to 2 a right swipe
                                    // moves one lane over (2 becomes 3); at 3 it stays 3 but still
                                    // sets the turn flag.
                                    previousXPosition = targetXPosition;
                                    if (previousXPosition <= 2 && previousXPosition >= -2) //move one lane right
                                    {
                                        targetXPosition = previousXPosition + 1;
                                        needToBeRotatedRight = true;
                                        needToBeRotatedLeft = false;
                                    }
                                    else if (previousXPosition >= 3) //if at 3 (farthest right), stay at 3
                                    {
                                        targetXPosition = 3;
                                        needToBeRotatedRight = true;
                                        needToBeRotatedLeft = false;
                                    }

                                    //if at farthest right lane and is at right position, set as at 3
                                    if (playerPos.x >= 3)
                                    {
                                        // Uses the position read at the start of the frame: at or
                                        // past x 3 there is nowhere to steer, so the turn is
                                        // cancelled.
                                        needToBeRotatedRight = false;
                                        needToBeRotatedLeft = false;
                                        targetXPosition = 3;
                                    }
                                }
                                //swiped left
                                else
                                {
                                    // Mirror of the right swipe: from -1 to 3 the target drops by
                                    // one (-1 becomes -2), and at -2 it stays -2.
                                    previousXPosition = targetXPosition;
                                    if (previousXPosition >= -1 && previousXPosition <= 3) //move one lane left
                                    {
                                        targetXPosition = previousXPosition -1;
                                        needToBeRotatedLeft = true;
                                        needToBeRotatedRight = false;
                                    }
                                    else if (previousXPosition <= -2) //if -2 (farthest left), stay at -2
                                    {
                                        targetXPosition = -2;
                                        needToBeRotatedLeft = true;
                                        needToBeRotatedRight = false;
                                    }

                                    //if at farthest left lane and is at left position, set as at -2
                                    if (playerPos.x <= -2)
                                    {
                                        // Already at or beyond x -2, so no turn is needed.
                                        needToBeRotatedLeft = false;
                                        needToBeRotatedRight = false;
                                        targetXPosition = -2;
                                    }
                                }
                            }
                            //swipe up or down
                            else
                            {
                                //swipe up
                                if (lastTouchPosition.y > firstTouchPosition.y)
                                {
                                    // A new swipe restarts the 1.5 second window: any pending
                                    // reset is cancelled before a fresh one is scheduled, so an
                                    // earlier swipe cannot end this one early.
                                    if (needToSpeedUp == true || needToSlowDown == true)
                                    {
                                        CancelInvoke("RunOnUpDownSwipeToReset");
                                    }
                                    needToSpeedUp = true;
                                    needToSlowDown = false;
                                    Invoke("RunOnUpDownSwipeToReset", timerForUpDownSwipe);
                                }
                                //swipebackwards
                                else
                                {
                                    // Same restart of the window for a down swipe.
                                    if (needToSpeedUp == true || needToSlowDown == true)
                                    {
                                        CancelInvoke("RunOnUpDownSwipeToReset");
                                    }
                                    needToSlowDown = true;
                                    needToSpeedUp = false;
                                    Invoke("RunOnUpDownSwipeToReset", timerForUpDownSwipe);
                                }
                            }
                        }
                        //normal tap
                        else
                        {
                            // A tap fires at the current forward speed, e.g. moveSpeed 5 during an
                            // up swipe gives 7.5; speedMultiple here holds an earlier frame's
                            // value, since it is recomputed below. A stuck player fires at 0.
                            if (playerStuck == false)
                            {
                                bulletInitialVelocity = moveSpeed * speedMultiple;
                            }
                            else
                            {
                                bulletInitialVelocity = 0;
                            }
                            loaderRef.needToRelocateBullet(bulletInitialVelocity);
                        }
                    }
                }
            }

            //if need to rotate, rotate
            if (needToBeRotatedLeft == true)
            {
                // Left is checked first and clears the right flag, so if both were set left wins;
                // with neither set the character faces straight ahead.
                transform.rotation = Quaternion.Euler(0, -40, 0);
                needToBeRotatedRight = false;
            }
            if (needToBeRotatedRight == true)
            {
                transform.rotation = Quaternion.Euler(0, 40, 0);
                needToBeRotatedLeft = false;
            }
            if (needToBeRotatedRight == false && needToBeRotatedLeft == false)
            {
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }

            if (needToSpeedUp == true)
            {
                speedMultiple = 1.5f;
            }
            else if (needToSlowDown == true)
            {
                speedMultiple = 0.65f; ;
            }
            else
            {
                speedMultiple = 1;
            }

            // Stores this frame's pre-move Z; if the Move below fails to advance Z, next frame's
            // start position equals it and the stuck check fires.
            previousFrameZPosition = playerZPosition;

            // Transform direction from local space to global space
            moveDirection = transform.TransformDirection(moveDirection);

            // Apply your custom speed (On X and Z axis)
            moveDirection.x *= moveSpeed * speedMultiple;
            // With a 40 degree yaw the local (0, y, 1) becomes about (0.64, y, 0.77); at moveSpeed
            // 5 and multiplier 1 that is 3.2 units per second sideways and 3.8 forward. A yaw
            // leaves Y unchanged, and Y is not scaled.
            moveDirection.z *= moveSpeed * speedMultiple;

            // Apply custom gravity until the fall speed limit is reached
            if (moveDirection.y > fallSpeedLimit)
            {
                // Gravity stops once Y velocity reaches -9.81 or below; the last step can
                // overshoot, e.g. -9.5 with a 0.02 second frame ends at -10.1.
                moveDirection.y -= 30f * Time.deltaTime;
            }

            // Apply the movements to your character instead of scripting the transform
            controller.Move(moveDirection * Time.deltaTime);
            // Kept so the next frame resumes from this vertical velocity.
            lastMoveDirectionY = moveDirection.y;


            //left/right pickup hit on/off rotation
            if (needToBeRotatedLeft == true)
            {
                // Once the character passes the target lane it is snapped onto it and
                // straightened, so lanes end on whole-number X despite frame-sized steps.
                if (transform.position.x <= targetXPosition)
                {
                    needToBeRotatedLeft = false;
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                    transform.position = new Vector3(targetXPosition, transform.position.y, transform.position.z);
                }
            }
            if (needToBeRotatedRight == true)
            {
                if (transform.position.x >= targetXPosition)
                {
                    needToBeRotatedRight = false;
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                    transform.position = new Vector3(targetXPosition, transform.position.y, transform.position.z);
                }
            }
        }


        // one time turn on touch swipe script after pressing START (so starting button doesnt trigger a touch
        if (touchTurnedOn == false && startedPlaying == true)
        {
            touchTurnedOn = true;
        }
    }

    //get jump collider from platforms and have player jump
    void OnTriggerEnter(Collider otherObject)
    {
        // Y gets jumpSpeed and carries on through lastMoveDirectionY; the X and Z set here are
        // replaced by Update's rebuild before the next Move. Each pad also plays the point sound
        // and scores a point.
        if (otherObject.CompareTag(Loader.jumpTag))
        {
            moveDirection.y = jumpSpeed;
            moveDirection.x = 0;
            moveDirection.z = moveSpeed;
            lastMoveDirectionY = moveDirection.y;

            AudioSource.PlayClipAtPoint(pointSound, transform.position);
            scoreStuffRef.ScoredPointDoStuff();
            loaderRef.ScoredPoint();
        }
    }

    /// <summary>
    /// Ends an up or down swipe's speed change; scheduled 1.5 seconds after the latest swipe.
    /// </summary>
    private void RunOnUpDownSwipeToReset()
    {
        needToSpeedUp = false;
        needToSlowDown = false;
    }

    /// <summary>
    /// If Z still equals the last recorded frame Z the player dies in place, and the death block in
    /// Update picks that up on a later frame; otherwise the flag is cleared so a later stall is
    /// checked again.
    /// </summary>
    private void PlayerStuck()
    {
        //double check player is in fact stuck
        if (transform.position.z == previousFrameZPosition)
        {
            playerDead = true;
            controller.enabled = false;
            loaderRef.playerGotStuck();
        }
        else
        {
            playerGotStuckRanDeathScript = false;
        }
    }

    /// <summary>
    /// Scheduled three seconds after death by the once-per-death block in Update, so the relative
    /// layout moves below are applied once per death.
    /// </summary>
    private void DeathStuff()
    {
        //increment game counter for ads purposes
        LoadingVariables.gameCounterThisSession++;

        //bring in the coin stuff
        CoinStuff.CoinStuffSave();
        lastCoinCount = CoinStuff.coinCount;
        currentCoinCount = lastCoinCount;
        loaderRef.CoinPickedUpTally(currentCoinCount);
        // Polls the coin count every second from a quarter second in, so later changes are saved
        // and shown.
        InvokeRepeating("CoinUpdateAfterDeath", .25f, 1f);

        //adjust size of score placement on game over screen
        scoreText.fontSize = 115;
        scoreText1.fontSize = 115;
        bestScoreText.rectTransform.localPosition = new Vector2(bestScoreText.rectTransform.localPosition.x, bestScoreText.rectTransform.localPosition.y + 55);
        bestScoreText1.rectTransform.localPosition = new Vector2(bestScoreText1.rectTransform.localPosition.x, bestScoreText1.rectTransform.localPosition.y + 55);
        scoreText.rectTransform.localPosition = new Vector2(scoreText.rectTransform.localPosition.x, scoreText.rectTransform.localPosition.y + 3);
        scoreText1.rectTransform.localPosition = new Vector2(scoreText1.rectTransform.localPosition.x, scoreText1.rectTransform.localPosition.y + 3);

        //update best score text if changed
        scoreTextBestRef.ScoreTextUpdate();
        scoreTextBest1Ref.ScoreTextUpdate();
        scoreStuffRef.BestScoreStuffLoad();
        bestScoreText.gameObject.SetActive(true);
        bestScoreText1.gameObject.SetActive(true);

        // Same wooden-versus-regular rule as the best score, here choosing the leaderboard;
        // nothing is submitted while not connected.
        if (PlayerPrefs.GetInt("TryItOutWoodenUni", 0) == 1 || (ScrollRectSnapController_CharSelect.previousUnicycleSelection == 1 && PlayerPrefs.GetInt("TryItOutGoldenUni", 0) != 1))
        {
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
            {
                GooglePlayManager.Instance.SubmitScoreById("YOUR_WOODEN_UNICYCLE_LEADERBOARD_ID", ScoreStuff.scoreCount, string.Empty);
            }
        }
        else
        {
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
            {
                GooglePlayManager.Instance.SubmitScoreById("YOUR_REGULAR_UNICYCLE_LEADERBOARD_ID", ScoreStuff.scoreCount, string.Empty);
            }
        }

        // Saved at once and again 1.5 seconds later.
        SaveSecretSerializedVariables();
        Invoke("SaveSecretSerializedVariables", 1.5f);


        // Either try-out flag shows the sales panel in place of going straight to the game over
        // panel.
        if (PlayerPrefs.GetInt("TryItOutWoodenUni", 0) == 1 || PlayerPrefs.GetInt("TryItOutGoldenUni", 0) == 1)
        {
            unicycleSalesPitchPanel.SetActive(true);
        }
        else
        {
            DeathStuff2();
        }
    }

    /// <summary>
    /// Shows the game over panel and enables raycasting on the overlay canvas so its buttons take
    /// input, unless the prize machine is open or restart was pressed, in which case the panel is
    /// hidden.
    /// </summary>
    public void DeathStuff2()
    {
        //show game over panel if prize machine or restart aren't pressed
        if (PrizeMachineController.prizeMachineOpen == false && RestartButton.restartButtonPressed == false)
        {
            canvasOverlay.GetComponent<GraphicRaycaster>().enabled = true;
            gameOverPanel.SetActive(true);
        }
        else
        {
            gameOverPanel.SetActive(false);
        }
    }

    private void SaveSecretSerializedVariables()
    {
        loaderRef.SerializeSecretUnlockVariablesSave();
    }

    private void CoinUpdateAfterDeath()
    {
        currentCoinCount = CoinStuff.coinCount;
        // While the prize machine is open nothing is saved and lastCoinCount is left behind, so
        // the change is picked up on the first poll after it closes.
        if (currentCoinCount != lastCoinCount && PrizeMachineController.prizeMachineOpen == false)
        {
            CoinStuff.CoinStuffSave();
            coinTextRef.CoinTextUpdate(currentCoinCount);
            lastCoinCount = currentCoinCount;
        }
    }
}
