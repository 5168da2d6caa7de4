/*
 * Runs a timed, touch-driven tutorial scene. It opens with an intro that cycles colours over five
 * icons, then gives four swipe lessons (left, right, up, down) and a tap lesson, then shows
 * screens about jumps and buttons, and ends by revealing the end button and bottom images. Each
 * lesson is a coroutine that sets its texts, raises a "...AnimBegun" flag once the player may act,
 * and loops by restarting itself under its own name. Update reads single-finger touches,
 * classifies each as a swipe direction or a tap, and accepts them only in the fixed order left,
 * right, up, down, tap. When a lesson's begun flag and gesture flag are both set, Update stops
 * that lesson by name and starts its MakeImageNTransparent coroutine, which hides the lesson and
 * starts the next one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

/// <summary>
/// Public fields are scene references that the class reads and writes but never assigns itself;
/// they must be set before Awake runs, because Awake writes to many of them straight away.
/// </summary>
public class Tutorial_Controller : MonoBehaviour
{
    /// <summary>
    /// Texts 1 and 2 always carry the same heading and texts 3 and 4 the same caption; texts 7 to
    /// 14 are only switched on in the button screen, and startText1/2 only in the final step.
    /// </summary>
    public Text instructionalText1, instructionalText2, instructionalText3, instructionalText4, instructionalText5, instructionalText6, instructionalText7, instructionalText8, instructionalText9, instructionalText10, instructionalText11, instructionalText12, instructionalText13, instructionalText14, startText1, startText2;
    /// <summary>
    /// centerImage1_1 is the arrow or hand frame each lesson animates over centerImage1_0. The five
    /// numbered icon images are recoloured by Introduction, and centerImage2_bullet is the image
    /// Update slides along during the tap lesson.
    /// </summary>
    public Image centerImage1_0, centerImage1_1, centerImage1_SMC_Icon, centerImage1_SMC_Icon_1, centerImage1_SMC_Icon_2, centerImage1_SMC_Icon_3, centerImage1_SMC_Icon_4, centerImage1_SMC_Icon_5, centerImage1_6, centerImage2, centerImage2_bullet, centerImage2_charButton, centerImage2_watchadsButton, centerImage2_freegiftButton, bottomImage1, bottomImage2;
    /// <summary>
    /// The paired sprites (red/blue eyes, blue/green buttons) are the two frames each ...Switch
    /// method toggles between; handTap1 and handTap2 alternate in the tap lesson.
    /// </summary>
    public Sprite handTap1, handTap2, bullet, charButtonBlueEyes, charButtonRedEyes, jumpRampImage, watchadsButtonBlue, watchadsButtonGreen, freegiftButtonBlue, freegiftButtonGreen, androidSMCIcon, iosSMCIcon;
    public Sprite swipeArrow0_black, swipeArrow0;
    /// <summary>
    /// Awake hides these by zero scale; the begin and end buttons are later revealed by setting
    /// their scale to 1.2.
    /// </summary>
    public RectTransform tutorialBeginButton, tutorialEndButton, tutorialSkipAheadButton1, tutorialSkipAheadButton2, tutorialSkipAheadButton3;
    /// <summary>
    /// Three frames per direction, shown in order 1, 2, 3 by the matching Swipe...Animation, with
    /// swipeArrow0 as the rest frame between runs.
    /// </summary>
    public Sprite swipeArrowD1, swipeArrowD2, swipeArrowD3, swipeArrowU1, swipeArrowU2, swipeArrowU3, swipeArrowR1, swipeArrowR2, swipeArrowR3, swipeArrowL1, swipeArrowL2, swipeArrowL3;

    private bool startBulletAnimation = false;
    private Color alphaCenterImage1, alphaCenterImage2;
    /// <summary>
    /// Bullet speed in local UI units per second; on the 200-unit path set in Start the bullet
    /// crosses in 0.5 s.
    /// </summary>
    private float speedToMoveAnimation = 400f;
    private Vector2 centerImage2StartPos1, centerImage2TargetPos1;
    /// <summary>
    /// journeyLength5 and startTime5 drive the bullet motion in Update.
    /// </summary>
    private float journeyLength4, journeyLength5, startTime1, startTime2, startTime3, startTime4, startTime5;
    /// <summary>
    /// False until Update records startTime5 on the first frame of a bullet run;
    /// TapToShootAnimation clears it so the next run takes a fresh start time.
    /// </summary>
    private bool timeStarted5 = false;
    /// <summary>
    /// Set once the tap is accepted; from then on Update neither moves the bullet nor restarts the
    /// tap lesson.
    /// </summary>
    private bool tapToShootAnimAlreadyRun = false;
    /// <summary>
    /// Each flag is raised by its lesson coroutine half a second after the texts appear, and Update
    /// needs it before it accepts that lesson's gesture. swipeLeftAnimBegun also gates all touch
    /// reading and is never cleared, so touches are read through every later lesson.
    /// </summary>
    private bool tapToShootAnimBegun = false, swipeDownAnimBegun = false, swipeUpAnimBegun = false, swipeRightAnimBegun = false, swipeLeftAnimBegun = false;
    /// <summary>
    /// Set by the touch code in Update, and cleared by the matching MakeImageNTransparent as its
    /// first step.
    /// </summary>
    private bool tappedYet = false, swipedDown = false, swipedUp = false, swipedRight = false, swipedLeft = false;
    private Vector2 firstTouchPosition, lastTouchPosition;
    /// <summary>
    /// Minimum movement in screen pixels along either axis for a touch to count as a swipe;
    /// anything smaller is treated as a tap.
    /// </summary>
    private float tapSwipeDistance = 35f; //0 for testing, 35 normally
    /// <summary>
    /// Stage index: 0 waits for left, 1 for right, 2 for up, 3 for down, 4 for a tap, and 5 means
    /// done. A gesture made out of turn is ignored, so a right swipe during the left lesson changes
    /// nothing.
    /// </summary>
    private int gestureCounter = 0;
    /// <summary>
    /// Cached waits reused by every yield: time1 1 s, time2 1.5 s, time3 0.5 s, time4 0.25 s, time5
    /// 0.2 s, time6 2 s, time7 0.4 s.
    /// </summary>
    private WaitForSeconds time1 = new WaitForSeconds(1f), time2 = new WaitForSeconds(1.5f), time3 = new WaitForSeconds(0.5f), time4 = new WaitForSeconds(0.25f), time5 = new WaitForSeconds(0.2f), time6 = new WaitForSeconds(2f), time7 = new WaitForSeconds(0.4f);
    
    void Awake()
    {
        // Time.timeScale persists across scene loads, and both WaitForSeconds and Time.time follow
        // it, so this keeps every delay and the bullet motion at normal speed.
        Time.timeScale = 1.0f;
        instructionalText1.text = "How to play";
        instructionalText2.text = "How to play";
        instructionalText3.text = "Super Mad Cow";
        instructionalText4.text = "Super Mad Cow";

        centerImage1_1.sprite = swipeArrow0;
        // Alpha 0 keeps the arrow and its backing invisible until SwipeLeftAnimation gives them
        // alpha 1.
        alphaCenterImage1 = new Color(0.0f, 0.0f, 0.0f, 0.0f); //black
        centerImage1_1.color = alphaCenterImage1;

        centerImage1_0.sprite = swipeArrow0;
        alphaCenterImage1 = new Color(0.0f, 0.0f, 0.0f, 0.0f); //black
        centerImage1_0.color = alphaCenterImage1;

        alphaCenterImage2 = new Color(0.0f, 0.0f, 0.0f, 0.0f); //black
        centerImage2.color = alphaCenterImage2;

        centerImage1_SMC_Icon.sprite = androidSMCIcon;

        //buttons
        tutorialBeginButton.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        tutorialEndButton.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        tutorialSkipAheadButton1.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        tutorialSkipAheadButton2.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        tutorialSkipAheadButton3.localScale = new Vector3(0.0f, 0.0f, 0.0f);

        //swipe center image
        startBulletAnimation = false;
        swipeLeftAnimBegun = false;
        swipeRightAnimBegun = false;
        swipeUpAnimBegun = false;
        swipeDownAnimBegun = false;
        tapToShootAnimBegun = false;

        swipedLeft = false;
        swipedRight = false;
        swipedUp = false;
        swipedDown = false;
        tappedYet = false;
        tapToShootAnimAlreadyRun = false;
    }
    void Start()
    {
        // Coroutines are started by name throughout because Unity's StopCoroutine(string), which
        // Update uses, only stops coroutines that were started with a string name.
        StartCoroutine("Introduction");

        //swipe center image distance of animation
        centerImage2StartPos1 = new Vector2(centerImage2.rectTransform.localPosition.x + 125f, centerImage2.rectTransform.localPosition.y - 200f);
        centerImage2TargetPos1 = new Vector2(centerImage2.rectTransform.localPosition.x - 75f, centerImage2.rectTransform.localPosition.y - 200f);
        journeyLength5 = Vector2.Distance(centerImage2StartPos1, centerImage2TargetPos1);
        timeStarted5 = false;
    }
    void Update()
    {
        // Each block hands one lesson to the next. Stopping by name ends the self-restarting loop,
        // and the transition clears the gesture flag before its first yield, so the block does not
        // fire again next frame even though the begun flag stays true.
        if (swipeLeftAnimBegun && swipedLeft)
        {
            StopCoroutine("SwipeLeftAnimation");
            StartCoroutine("MakeImage1Transparent");
        }

        if (swipeRightAnimBegun && swipedRight)
        {
            StopCoroutine("SwipeRightAnimation");
            StartCoroutine("MakeImage2Transparent");
        }

        if (swipeUpAnimBegun && swipedUp)
        {
            StopCoroutine("SwipeUpAnimation");
            StartCoroutine("MakeImage3Transparent");
        }

        if (swipeDownAnimBegun && swipedDown)
        {
            StopCoroutine("SwipeDownAnimation");
            StartCoroutine("MakeImage4Transparent");
        }

        if (tapToShootAnimBegun && tappedYet)
        {
            StopCoroutine("TapToShootAnimation");
            StartCoroutine("MakeImage5Transparent");
        }

        // The bullet moves only while the tap lesson waits for a tap and after TapToShootAnimation
        // has set startBulletAnimation; it never moves once the tap is accepted.
        if ((!tappedYet) && startBulletAnimation == true && tapToShootAnimAlreadyRun == false)
        {
            if (!centerImage2_bullet.isActiveAndEnabled)
                centerImage2_bullet.gameObject.SetActive(true);

            // The first frame of a run records the start time, and later frames measure the
            // elapsed time from it.
            if (timeStarted5 == false)
            {
                startTime5 = Time.time;
                timeStarted5 = true;
            }

            // Distance covered divided by path length gives the Lerp fraction. At 400 units/s on a
            // 200-unit path, 0.125 s gives 0.25 and 0.5 s gives 1; Lerp clamps values above 1, so
            // the bullet rests at the target.
            float distCovered5 = (Time.time - startTime5) * speedToMoveAnimation;
            float fracJourney5 = distCovered5 / journeyLength5;
            centerImage2_bullet.rectTransform.localPosition = Vector2.Lerp(centerImage2StartPos1, centerImage2TargetPos1, fracJourney5);

            // On arrival the tap lesson is started again, and motion pauses until that run sets
            // startBulletAnimation; this is what repeats the tap demonstration.
            if (fracJourney5 >= 1 && tapToShootAnimAlreadyRun == false)
            {
                StartCoroutine("TapToShootAnimation");
                startBulletAnimation = false;
            }
        }

        // Only single-finger touches are read, and nothing is recorded while two or more fingers
        // are down. A gesture is judged once, when the touch reaches TouchPhase.Ended.
        if (swipeLeftAnimBegun && Input.touchCount == 1)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                firstTouchPosition = touch.position;
                lastTouchPosition = touch.position;
            }
            else if (touch.phase == TouchPhase.Moved)
                lastTouchPosition = touch.position;
            else if (touch.phase == TouchPhase.Ended)
            {
                lastTouchPosition = touch.position;

                // A touch is a swipe if either axis moved more than tapSwipeDistance, otherwise a
                // tap. The larger axis decides horizontal versus vertical, and a tie counts as
                // vertical. For example, from (100,100) to (60,110) dx is -40 and dy is 10, so it
                // is horizontal and leftward, a left swipe if gestureCounter is 0.
                if (Mathf.Abs(lastTouchPosition.x - firstTouchPosition.x) > tapSwipeDistance || Mathf.Abs(lastTouchPosition.y - firstTouchPosition.y) > tapSwipeDistance)
                {
                    if (Mathf.Abs(lastTouchPosition.x - firstTouchPosition.x) > Mathf.Abs(lastTouchPosition.y - firstTouchPosition.y))
                    {
                        if ((lastTouchPosition.x) > firstTouchPosition.x)
                        {
                            // The begun check keeps a right swipe from counting before the right
                            // lesson has shown its arrow.
                            if (gestureCounter == 1 && swipedRight == false && swipeRightAnimBegun == true)
                            {
                                gestureCounter = 2;
                                swipedRight = true;
                            }
                        }
                        else
                        {
                            // No begun check here, since the outer test already requires
                            // swipeLeftAnimBegun.
                            if (gestureCounter == 0 && swipedLeft == false)
                            {
                                gestureCounter = 1;
                                swipedLeft = true;
                            }
                        }
                    }
                    else if ((lastTouchPosition.y) > firstTouchPosition.y)
                    {
                        // Screen y grows upward, so a higher end y is an upward swipe.
                        if (gestureCounter == 2 && swipedUp == false && swipeUpAnimBegun == true)
                        {
                            gestureCounter = 3;
                            swipedUp = true;
                        }
                    }
                    else
                    {
                        if (gestureCounter == 3 && swipedDown == false && swipeDownAnimBegun == true)
                        {
                            gestureCounter = 4;
                            swipedDown = true;
                        }
                    }
                }
                else
                {
                    // A tap is accepted only as the fifth gesture, and only while the tap lesson
                    // is showing.
                    if (gestureCounter == 4 && tappedYet == false && tapToShootAnimBegun == true)
                    {
                        gestureCounter = 5;
                        tappedYet = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Final step of the tutorial: after 1 s it shows the end button at scale 1.2 together with the
    /// bottom images and the start texts.
    /// </summary>
    IEnumerator TurnOnArrowAnim()
    {
        yield return time1;

        tutorialEndButton.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        bottomImage1.gameObject.SetActive(true);
        bottomImage2.gameObject.SetActive(true);
        startText1.gameObject.SetActive(true);
        startText2.gameObject.SetActive(true);

        yield return null;
    }

    /// <summary>
    /// Two seconds after the titles appear, the five colours (yellow, blue, red, white, green)
    /// rotate through the five icons, shifting one icon every 0.25 s for five steps. After a
    /// further 0.5 s the begin button is revealed.
    /// </summary>
    IEnumerator Introduction()
    {
        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);
        instructionalText3.gameObject.SetActive(true);
        instructionalText4.gameObject.SetActive(true);

        yield return time6;

        // In each block every colour moves to the next icon: yellow is on icon 2 here and on icon
        // 3 in the next block.
        centerImage1_SMC_Icon_2.color = new Color(1.0f, 1.0f, 0.0f);
        centerImage1_SMC_Icon_3.color = new Color(0.0f, 0.5f, 1.0f);
        centerImage1_SMC_Icon_4.color = new Color(1.0f, 0.0f, 0.0f);
        centerImage1_SMC_Icon_5.color = new Color(1.0f, 1.0f, 1.0f);
        centerImage1_SMC_Icon_1.color = new Color(0.0f, 1.0f, 0.0f);
        yield return time4;

        centerImage1_SMC_Icon_3.color = new Color(1.0f, 1.0f, 0.0f);
        centerImage1_SMC_Icon_4.color = new Color(0.0f, 0.5f, 1.0f);
        centerImage1_SMC_Icon_5.color = new Color(1.0f, 0.0f, 0.0f);
        centerImage1_SMC_Icon_1.color = new Color(1.0f, 1.0f, 1.0f);
        centerImage1_SMC_Icon_2.color = new Color(0.0f, 1.0f, 0.0f);
        yield return time4;

        centerImage1_SMC_Icon_4.color = new Color(1.0f, 1.0f, 0.0f);
        centerImage1_SMC_Icon_5.color = new Color(0.0f, 0.5f, 1.0f);
        centerImage1_SMC_Icon_1.color = new Color(1.0f, 0.0f, 0.0f);
        centerImage1_SMC_Icon_2.color = new Color(1.0f, 1.0f, 1.0f);
        centerImage1_SMC_Icon_3.color = new Color(0.0f, 1.0f, 0.0f);
        yield return time4;

        centerImage1_SMC_Icon_5.color = new Color(1.0f, 1.0f, 0.0f);
        centerImage1_SMC_Icon_1.color = new Color(0.0f, 0.5f, 1.0f);
        centerImage1_SMC_Icon_2.color = new Color(1.0f, 0.0f, 0.0f);
        centerImage1_SMC_Icon_3.color = new Color(1.0f, 1.0f, 1.0f);
        centerImage1_SMC_Icon_4.color = new Color(0.0f, 1.0f, 0.0f);
        yield return time4;

        centerImage1_SMC_Icon_1.color = new Color(1.0f, 1.0f, 0.0f);
        centerImage1_SMC_Icon_2.color = new Color(0.0f, 0.5f, 1.0f);
        centerImage1_SMC_Icon_3.color = new Color(1.0f, 0.0f, 0.0f);
        centerImage1_SMC_Icon_4.color = new Color(1.0f, 1.0f, 1.0f);
        centerImage1_SMC_Icon_5.color = new Color(0.0f, 1.0f, 0.0f);
        yield return time3;

        tutorialBeginButton.localScale = new Vector3(1.2f, 1.2f, 1.2f);

        yield return null;
    }

    /// <summary>
    /// Nothing in this class calls this method; when called it hides the intro texts, the icons and
    /// the begin button, then starts the first lesson.
    /// </summary>
    public void TutorialBeginButtonPress()
    {
        tutorialBeginButton.gameObject.SetActive(false);
        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);
        centerImage1_SMC_Icon.gameObject.SetActive(false);
        centerImage1_SMC_Icon_1.gameObject.SetActive(false);
        centerImage1_SMC_Icon_2.gameObject.SetActive(false);
        centerImage1_SMC_Icon_3.gameObject.SetActive(false);
        centerImage1_SMC_Icon_4.gameObject.SetActive(false);
        centerImage1_SMC_Icon_5.gameObject.SetActive(false);
        StartCoroutine("SwipeLeftAnimation");
    }

    /// <summary>
    /// Left-swipe lesson. It waits 0.5 s, sets the texts and makes the arrow opaque white over an
    /// opaque black backing. After another 0.5 s it raises the begun flag, plays frames L1 to L3
    /// twice with rests, and restarts itself; one pass lasts 3.45 s. Every pass re-applies the same
    /// texts and colours until Update stops it.
    /// </summary>
    IEnumerator SwipeLeftAnimation()
    {
        yield return time3;

        instructionalText2.color = new Color(1.0f, 1.0f, 0.0f);
        instructionalText4.color = new Color(1.0f, 0.0f, 0.0f);

        instructionalText1.text = "Swipe left";
        instructionalText2.text = "Swipe left";
        instructionalText3.text = "To move left";
        instructionalText4.text = "To move left";
        
        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);
        instructionalText3.gameObject.SetActive(true);
        instructionalText4.gameObject.SetActive(true);

        alphaCenterImage1 = new Color(1.0f, 1.0f, 1.0f, 1.0f); 
        centerImage1_1.color = alphaCenterImage1;

        alphaCenterImage1 = new Color(0.0f, 0.0f, 0.0f, 1.0f); 
        centerImage1_0.color = alphaCenterImage1;

        alphaCenterImage2 = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        yield return time3;

        // Until this first runs, Update ignores every touch.
        swipeLeftAnimBegun = true;

        yield return time5;

        centerImage1_1.sprite = swipeArrowL1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowL2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowL3;
        yield return time4;
        
        centerImage1_1.sprite = swipeArrow0;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time5;

        centerImage1_1.sprite = swipeArrowL1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowL2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowL3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;

        yield return time3;

        // Restarting under the same name instead of looping keeps the running coroutine reachable
        // by StopCoroutine in Update.
        StartCoroutine("SwipeLeftAnimation");
        
        yield return null;
    }

    /// <summary>
    /// Clearing swipedLeft first, before any yield, stops Update from starting this transition
    /// again every frame. It then hides the lesson, waits 0.5 s and starts the right-swipe lesson.
    /// </summary>
    IEnumerator MakeImage1Transparent()
    {
        swipedLeft = false;

        centerImage1_1.gameObject.SetActive(false);
        centerImage1_0.gameObject.SetActive(false);

        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);

        yield return time3;

        StartCoroutine("SwipeRightAnimation");
        
        yield return null;
    }

    /// <summary>
    /// Same pattern as the left lesson for a rightward swipe. It also resets the arrow to its rest
    /// frame and re-activates the images that the previous transition hid.
    /// </summary>
    IEnumerator SwipeRightAnimation()
    {
        yield return time3;

        instructionalText2.color = new Color(1.0f, 1.0f, 0.0f);
        instructionalText4.color = new Color(1.0f, 0.0f, 0.0f);

        instructionalText1.text = "Swipe right";
        instructionalText2.text = "Swipe right";
        instructionalText3.text = "To move right";
        instructionalText4.text = "To move right";

        centerImage1_1.sprite = swipeArrow0;

        centerImage1_1.gameObject.SetActive(true);
        centerImage1_0.gameObject.SetActive(true);

        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);
        instructionalText3.gameObject.SetActive(true);
        instructionalText4.gameObject.SetActive(true);

        alphaCenterImage1 = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        centerImage1_1.color = alphaCenterImage1;

        alphaCenterImage1 = new Color(0.0f, 0.0f, 0.0f, 1.0f);
        centerImage1_0.color = alphaCenterImage1;

        alphaCenterImage2 = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        yield return time3;

        swipeRightAnimBegun = true;

        yield return time5;

        centerImage1_1.sprite = swipeArrowR1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowR2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowR3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time5;

        centerImage1_1.sprite = swipeArrowR1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowR2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowR3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;

        yield return time3;
        
        StartCoroutine("SwipeRightAnimation");
        
        yield return null;
    }
    
    /// <summary>
    /// Hand-over from the right lesson to the up lesson, clearing swipedRight first for the same
    /// reason as MakeImage1Transparent.
    /// </summary>
    IEnumerator MakeImage2Transparent()
    {
        swipedRight = false;

        centerImage1_1.gameObject.SetActive(false);
        centerImage1_0.gameObject.SetActive(false);

        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);

        yield return time3;

        StartCoroutine("SwipeUpAnimation");
        
        yield return null;
    }

    /// <summary>
    /// Up-swipe lesson with the same timing and self-restart as the left lesson.
    /// </summary>
    IEnumerator SwipeUpAnimation()
    {
        yield return time3;

        instructionalText2.color = new Color(1.0f, 1.0f, 0.0f);
        instructionalText4.color = new Color(1.0f, 0.0f, 0.0f);

        instructionalText1.text = "Swipe up";
        instructionalText2.text = "Swipe up";
        instructionalText3.text = "To speed up";
        instructionalText4.text = "To speed up";

        centerImage1_1.sprite = swipeArrow0;

        centerImage1_1.gameObject.SetActive(true);
        centerImage1_0.gameObject.SetActive(true);

        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);
        instructionalText3.gameObject.SetActive(true);
        instructionalText4.gameObject.SetActive(true);

        alphaCenterImage1 = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        centerImage1_1.color = alphaCenterImage1;

        alphaCenterImage1 = new Color(0.0f, 0.0f, 0.0f, 1.0f);
        centerImage1_0.color = alphaCenterImage1;

        alphaCenterImage2 = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        
        yield return time3;

        swipeUpAnimBegun = true;

        yield return time5;

        centerImage1_1.sprite = swipeArrowU1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowU2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowU3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time5;

        centerImage1_1.sprite = swipeArrowU1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowU2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowU3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;

        yield return time3;
        
        StartCoroutine("SwipeUpAnimation");
        
        yield return null;
    }
    
    /// <summary>
    /// Hand-over from the up lesson to the down lesson, clearing swipedUp first.
    /// </summary>
    IEnumerator MakeImage3Transparent()
    {
        swipedUp = false;

        centerImage1_1.gameObject.SetActive(false);
        centerImage1_0.gameObject.SetActive(false);

        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);

        yield return time3;

        StartCoroutine("SwipeDownAnimation");
        
        yield return null;
    }

    /// <summary>
    /// Down-swipe lesson with the same timing and self-restart as the left lesson.
    /// </summary>
    IEnumerator SwipeDownAnimation()
    {
        yield return time3;

        instructionalText2.color = new Color(1.0f, 1.0f, 0.0f);
        instructionalText4.color = new Color(1.0f, 0.0f, 0.0f);

        instructionalText1.text = "Swipe down";
        instructionalText2.text = "Swipe down";
        instructionalText3.text = "To slow down";
        instructionalText4.text = "To slow down";

        centerImage1_1.sprite = swipeArrow0;

        centerImage1_1.gameObject.SetActive(true);
        centerImage1_0.gameObject.SetActive(true);

        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);
        instructionalText3.gameObject.SetActive(true);
        instructionalText4.gameObject.SetActive(true);

        alphaCenterImage1 = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        centerImage1_1.color = alphaCenterImage1;

        alphaCenterImage1 = new Color(0.0f, 0.0f, 0.0f, 1.0f);
        centerImage1_0.color = alphaCenterImage1;

        alphaCenterImage2 = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        yield return time3;

        swipeDownAnimBegun = true;

        yield return time5;

        centerImage1_1.sprite = swipeArrowD1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowD2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowD3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;
        yield return time5;

        centerImage1_1.sprite = swipeArrowD1;
        yield return time5;

        centerImage1_1.sprite = swipeArrowD2;
        yield return time5;

        centerImage1_1.sprite = swipeArrowD3;
        yield return time4;

        centerImage1_1.sprite = swipeArrow0;

        yield return time3;
        
        StartCoroutine("SwipeDownAnimation");
        
        yield return null;
    }
    
    /// <summary>
    /// Hand-over from the down lesson to the tap lesson, clearing swipedDown first.
    /// </summary>
    IEnumerator MakeImage4Transparent()
    {
        swipedDown = false;

        centerImage1_1.gameObject.SetActive(false);
        centerImage1_0.gameObject.SetActive(false);

        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);

        yield return time3;

        StartCoroutine("TapToShootAnimation");
        
        yield return null;
    }

    /// <summary>
    /// Tap lesson. It shows only texts 1 and 2 with the hand, and 0.4 s after the begun flag the
    /// hand switches frame and startBulletAnimation lets Update slide the bullet. The hand then
    /// alternates every 0.4 s. This coroutine does not restart itself; Update starts it again when
    /// the bullet arrives.
    /// </summary>
    IEnumerator TapToShootAnimation()
    {
        yield return time3;

        instructionalText1.text = "Tap to shoot";
        instructionalText2.text = "Tap to shoot";

        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);

        centerImage1_1.sprite = handTap1;
        centerImage1_1.gameObject.SetActive(true);

        tapToShootAnimBegun = true;

        yield return time7;

        centerImage1_1.sprite = handTap2;
        centerImage2_bullet.transform.position = centerImage2StartPos1;

        // Recomputes the same 200-unit length from the positions set in Start.
        journeyLength5 = Vector2.Distance(centerImage2StartPos1, centerImage2TargetPos1);
 
        startBulletAnimation = true;

        yield return time7;

        centerImage1_1.sprite = handTap1;

        yield return time7;

        centerImage1_1.sprite = handTap2;

        yield return time7;

        centerImage1_1.sprite = handTap1;
        // Clearing this lets the next bullet run record a new start time instead of resuming from
        // the old one.
        timeStarted5 = false;

        yield return null;
    }

    /// <summary>
    /// Clearing tappedYet stops Update from starting this transition again, and
    /// tapToShootAnimAlreadyRun ends the bullet loop for good. After 1.5 s it hides the tap lesson,
    /// then waits 1 s and starts the jumps screen.
    /// </summary>
    IEnumerator MakeImage5Transparent()
    {
        tappedYet = false;
        tapToShootAnimAlreadyRun = true;

        yield return time2;

        centerImage1_1.gameObject.SetActive(false);
        centerImage2_bullet.gameObject.SetActive(false);

        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);

        tutorialSkipAheadButton2.localScale = new Vector3(0.0f, 0.0f, 0.0f);

        yield return time1;

        StartCoroutine("HitJumpsAnimation");
        
        yield return null;
    }

    /// <summary>
    /// Shows the jump image with both text pairs for 3 s (time6 then time1), hides them all, then
    /// starts the button screen.
    /// </summary>
    IEnumerator HitJumpsAnimation()
    {
        yield return time3;

        instructionalText1.text = "Hit jumps";
        instructionalText2.text = "Hit jumps";
        instructionalText3.text = "To score";
        instructionalText4.text = "To score";

        instructionalText1.gameObject.SetActive(true);
        instructionalText2.gameObject.SetActive(true);

        centerImage1_1.sprite = jumpRampImage;
        centerImage1_1.gameObject.SetActive(true);

        instructionalText3.gameObject.SetActive(true);
        instructionalText4.gameObject.SetActive(true);

        yield return time6;

        yield return time1;

        instructionalText1.gameObject.SetActive(false);
        instructionalText2.gameObject.SetActive(false);
        instructionalText3.gameObject.SetActive(false);
        instructionalText4.gameObject.SetActive(false);
        centerImage1_1.gameObject.SetActive(false);


        StartCoroutine("CollectCoinsAnimation");
        
        yield return null;
    }

    /// <summary>
    /// After 1 s it reveals three label pairs, each with its image or button, 1.5 s apart. Each
    /// button gets a sprite toggle repeating every 0.5 s, and 1.5 s after the last button the final
    /// step starts.
    /// </summary>
    IEnumerator CollectCoinsAnimation()
    {
        yield return time3;

        yield return time3;

        instructionalText7.gameObject.SetActive(true);
        instructionalText8.gameObject.SetActive(true);
        centerImage1_6.gameObject.SetActive(true);

        yield return time2;

        instructionalText9.gameObject.SetActive(true);
        instructionalText10.gameObject.SetActive(true);
        // Gives the character button a known starting frame so CharButtonSwitch has a sprite to
        // toggle.
        centerImage2_charButton.sprite = charButtonRedEyes;
        centerImage2_charButton.gameObject.SetActive(true);

        InvokeRepeating("CharButtonSwitch", 0.5f, 0.5f);

        yield return time2;

        instructionalText11.gameObject.SetActive(true);
        instructionalText12.gameObject.SetActive(true);
        // This button's sprite is not set here, so WatchAdsButtonSwitch toggles it only if the
        // image already holds one of its two sprites.
        centerImage2_watchadsButton.gameObject.SetActive(true);

        InvokeRepeating("WatchAdsButtonSwitch", 0.5f, 0.5f);

        yield return time2;

        instructionalText13.gameObject.SetActive(true);
        instructionalText14.gameObject.SetActive(true);
        centerImage2_freegiftButton.gameObject.SetActive(true);

        InvokeRepeating("FreeGiftButtonSwitch", 0.5f, 0.5f);

        yield return time2;

        
        StartCoroutine("TurnOnArrowAnim");

        yield return null;
    }

    /// <summary>
    /// Called every 0.5 s by InvokeRepeating; it swaps blue and green, and any other sprite is left
    /// unchanged.
    /// </summary>
    void WatchAdsButtonSwitch()
    {
        if (centerImage2_watchadsButton.sprite == watchadsButtonBlue)
            centerImage2_watchadsButton.sprite = watchadsButtonGreen;
        else if (centerImage2_watchadsButton.sprite == watchadsButtonGreen)
            centerImage2_watchadsButton.sprite = watchadsButtonBlue;

    }
    /// <summary>
    /// Same toggle as WatchAdsButtonSwitch, for the free-gift button.
    /// </summary>
    void FreeGiftButtonSwitch()
    {
        if (centerImage2_freegiftButton.sprite == freegiftButtonBlue)
            centerImage2_freegiftButton.sprite = freegiftButtonGreen;
        else if (centerImage2_freegiftButton.sprite == freegiftButtonGreen)
            centerImage2_freegiftButton.sprite = freegiftButtonBlue;
    }

    /// <summary>
    /// Swaps the character button between its red-eyed and blue-eyed frames every 0.5 s, starting
    /// from the red frame set in CollectCoinsAnimation.
    /// </summary>
    void CharButtonSwitch()
    {
        if (centerImage2_charButton.sprite == charButtonRedEyes)
            centerImage2_charButton.sprite = charButtonBlueEyes;
        else if (centerImage2_charButton.sprite == charButtonBlueEyes)
            centerImage2_charButton.sprite = charButtonRedEyes;
    }
}
