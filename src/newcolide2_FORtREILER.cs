/*
 * Runs one timed parking attempt at a time for the car this component sits on. Trigger contacts
 * with Cube1 to Cube4 set four flags, and while the firtly object is active, Update turns them
 * into a win, a hint or a timeout; any sustained collision ends the attempt as damage. OnGUI draws
 * the hint and countdown during play and calls end once the attempt is over; end draws the result
 * window, counts toward an interstitial ad and offers Replay, a scene switch or Exit. initialPlace
 * starts every attempt, and best times are held in result until initialPlace, the scene button or
 * Exit writes them to PlayerPrefs.
 */
using GoogleMobileAds.Api;
using UnityEngine;
public class newcolide2_FORtREILER : MonoBehaviour
{

    public float colider;
    CarCamerasController CarCamerasController;

    GameObject targetGameObject;
    public GameObject SelfTargetGameObject;
    /// <summary>
    /// Degrees, 0 to 180, between the car's forward axis and the direction to target; recomputed
    /// each frame only while firtly is active.
    /// </summary>
    public float angleBetween;
    public Transform target;
    /// <summary>
    /// True while the car is inside the trigger of that name; set in OnTriggerEnter, cleared in
    /// OnTriggerExit and by initialPlace. All four true together is the base win condition.
    /// </summary>
    public bool cube1;
    public bool cube2;
    public bool cube3;
    public bool cube4;
    /// <summary>
    /// Text naming the last cube entered; the exit handler leaves it unchanged.
    /// </summary>
    public string info;
    public Light LF;
    /// <summary>
    /// Overwritten in Start by the Light on the object named indicator; hidden while the car
    /// touches any cube or sits in the camera_back trigger.
    /// </summary>
    public Light indicator;
    /// <summary>
    /// Its active state gates play: Update runs the attempt only while it is active, initialPlace
    /// activates it and end deactivates it.
    /// </summary>
    public GameObject firtly;
    /// <summary>
    /// Stays 1 after the first activation; nothing in this class sets it back to 0.
    /// </summary>
    int initialPlaceDone;
    /// <summary>
    /// On-screen textures shown during play and hidden when the attempt ends; change4 is set
    /// disabled at every place that enables the others.
    /// </summary>
    public GUITexture change;
    public GUITexture change1;
    public GUITexture change2;
    public GUITexture change3;
    public GUITexture change4;
    public GUITexture change5;
    private InterstitialAd interstitial;

    public GameObject text;
    public GameObject text2;

    /// <summary>
    /// Shared geometry for every box and button; OnGUI and end overwrite these on each call, so the
    /// values from Start last only until the first GUI call.
    /// </summary>
    public float buttonWidth;
    public float buttonHeight;
    public float buttonX;
    public float buttonY;

    public string message;

    /// <summary>
    /// Seconds left in the attempt; initialPlace sets 60 and Update counts down only while firtly
    /// is active and the attempt is not won.
    /// </summary>
    public float timeLeft;
    /// <summary>
    /// An important message is drawn enlarged by OnGUI until MessTime, counted down in Update,
    /// falls to 1 second or less.
    /// </summary>
    bool isImportantMessage;
    float MessTime;

    /// <summary>
    /// Rebuilt on each OnGUI call during play; Update and end change its colours, so both depend on
    /// OnGUI having built it first.
    /// </summary>
    GUIStyle myButtonStyle;
    /// <summary>
    /// "red" or "green" sets the hint colour in OnGUI; any other value leaves the default green.
    /// </summary>
    string color;
    /// <summary>
    /// Set by a timeout or a collision; while true, OnGUI calls end. Only the Replay button clears
    /// it.
    /// </summary>
    bool time_over;
    Vector3 velocity;
    /// <summary>
    /// Set when all four cube flags hold (in unitycar222 also with the nose within 9 degrees of
    /// target); cleared by initialPlace.
    /// </summary>
    bool win;
    public Texture replay;
    bool velocitySaved;
    /// <summary>
    /// Set by any sustained collision; end then reports damage even if win is also set.
    /// </summary>
    bool collided;

    /// <summary>
    /// One flag per scene: true when result holds a new best time for that scene that has not yet
    /// been written to PlayerPrefs.
    /// </summary>
    bool update1;
    bool update2;
    bool update3;
    /// <summary>
    /// Elapsed whole seconds of the last new best, waiting to be saved under the key of whichever
    /// update flag is set.
    /// </summary>
    int result;

    /// <summary>
    /// The last important message that finished its enlarged display; the same text is not enlarged
    /// again until a different message completes.
    /// </summary>
    string lastShownMessage;
    /// <summary>
    /// Seconds into the 1.6-second cycle that moves the idle car between two preview poses.
    /// </summary>
    float counter;
    /// <summary>
    /// Set by the scene button so the result window shows Loading... instead of the result.
    /// </summary>
    bool load;
    int size;
    /// <summary>
    /// Set by initialPlace; while it is true, end tries the interstitial on every GUI call, and a
    /// successful show clears it.
    /// </summary>
    bool showAd;

    /// <summary>
    /// Lets the end of one attempt change showCounter only once; initialPlace sets it and end
    /// clears it.
    /// </summary>
    bool adCountPending;
    /// <summary>
    /// Score toward an ad: a crash adds 1, while a timeout or a win jumps straight to 3, and the ad
    /// shows at 3.
    /// </summary>
    int showCounter;
    void Start()
    {
        result=0;
        showAd=false;
        size=0;
        load=false;
        counter=0.0f;
        lastShownMessage =string.Empty;
        showCounter=0;
        // The scene names decide which hints, start pose and best-time key apply throughout this
        // class.
        if(Application.loadedLevelName=="unitycar222")
        {
           message="Park between Yellow and RED car";
        }

        if(Application.loadedLevelName=="secondScene")
        {
           text.transform.eulerAngles=new Vector3(0f,-90f,0.0f);
            message="Park between Yellow and RED car";
        }
        
        win=false;
        collided=false;
        velocitySaved=false;
        time_over=false;
        // Needs an object named indicator with a Light in the loaded scene.
        indicator = GameObject.Find("indicator").light;
        change.enabled=false;
        change1.enabled=false;
        change2.enabled=false;
        change3.enabled=false;
        change4.enabled=false;
        change5.enabled=false;
        MessTime=5f;
        // This assignment comes after the scene checks, so it is the message in every scene until
        // initialPlace replaces it.
        message="Park a car in reverse";
        buttonWidth = 240;
        timeLeft=60f;
        buttonHeight = 50;
        // Centred horizontally: with Screen.width 800, (800 - 240) / 2 gives 280.
        buttonX = (Screen.width - buttonWidth) / 2;
        buttonY = Screen.height - buttonHeight;
        RequestInterstitial();
    }
	/// <summary>
	/// Builds a fresh interstitial for the ad unit and starts loading it with an empty request;
	/// ShowInterstitial shows it only once IsLoaded reports true, and requests the next one after
	/// each show.
	/// </summary>
	private void RequestInterstitial()
	{
		interstitial= new InterstitialAd("ca-app-pub-0000000000000000/0000000000");

	// Create an empty ad request.
	AdRequest request = new AdRequest.Builder().Build();
	// Load the interstitial with the request.
	interstitial.LoadAd(request);
	}
	/// <summary>
	/// Called from end on every GUI call while showAd is set. It shows the ad only when the ad has
	/// loaded and showCounter has reached 3; otherwise nothing changes, so the next call tries
	/// again. A notice is printed on each try while the ad is still loading.
	/// </summary>
	private void ShowInterstitial()
	{
		if(interstitial.IsLoaded())
		{
           // Counts above 3 can build up when crashes keep adding while the ad is still loading;
           // pulling them back to 3 lets them still trigger the show.
           if(showCounter>3)
           {
              showCounter=3;
           }
           if(showCounter==3)
           {
				interstitial.Show();
				// Preloads the next ad right after showing this one, and counts again from 0.
				showCounter=0;
				RequestInterstitial();
				showAd=false;	
           }
			
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
	}

    // Update is called once per frame
    void Update()
    {

        // Play branch. The else branch further down holds the car still and runs the idle preview.
        if (firtly.active == true)
        {
            velocity = rigidbody.velocity;
            Vector3 targetDir = target.position - transform.position;
            // angleBetween feeds the reverse-parking check in unitycar222: 0 means the nose points
            // straight at target, and 180 means it points straight away.
            angleBetween = Vector3.Angle(transform.forward, targetDir);
            // Before a win, both countdowns run. After a win, the velocity is zeroed on each frame
            // and velocitySaved is set.
            if (firtly.active == true && !win)
            {
                if (velocitySaved == true)
                {
                    rigidbody.velocity = velocity;
                    velocitySaved = false;
                }
                 
                timeLeft -= Time.deltaTime;
                MessTime -= Time.deltaTime;
            }else{

                    velocity = rigidbody.velocity;
                    velocitySaved = true;
                    rigidbody.velocity = new Vector3(0f, 0f, 0f);
                
            }
            // Fires on every frame while timeLeft is between 10 and 11, resetting MessTime to 3
            // each time. For example, if last set at timeLeft 10.02, MessTime reaches 1 near
            // timeLeft 8.02, so the warning stays enlarged about 2 s past the window.
            if (timeLeft < 11 && timeLeft > 10)
            {
                message = "less than 10s left";
                isImportantMessage = true;
                MessTime = 3f;
                color = "red";
            }
            // Each scene block reads the same cube flags but maps them to its own hints; when
            // several conditions hold in one frame, the last message assigned is the one shown.
            if (Application.loadedLevelName == "unitycar222")
            {
                // initialPlaceDone makes the first-activation reset run once per scene load.
                if (initialPlaceDone == 0 && firtly.active == true)
                {
                    initialPlace();
                    initialPlaceDone = 1;
                    change.enabled = true;
                    change1.enabled = true;
                    change2.enabled = true;
                    change3.enabled = true;
                    change4.enabled = false;
                    change5.enabled = true;

                }
                // Timeout: time_over makes OnGUI call end, which deactivates firtly and so stops
                // this countdown.
                if (timeLeft < 0)
                {
                    time_over = true;

                    change.enabled = false;
                    change1.enabled = false;
                    change2.enabled = false;
                    change3.enabled = false;
                    change4.enabled = false;
                    change5.enabled = false;
                    rigidbody.velocity = new Vector3(0f, 0f, 0f);

                }
                // In this scene, touching any cube while the nose points more than 100 degrees
                // from target only raises this warning, and the hints and the win are skipped that
                // frame. For example, angleBetween 120 with all four flags set still gives the
                // warning.
                if ((cube1 || cube2 || cube3 || cube4) && (angleBetween > 100))
                {
                    message = "Make a reverse parking!";
                    MessTime = 5f;
                    isImportantMessage = true;

                }
                else
                {
                    // The win needs all four flags and the nose within 9 degrees of target; the
                    // velocity is zeroed, and from the next frame the countdown stops.
                    if (cube1 == true && cube2 == true && cube3 == true && cube4 == true && angleBetween < 9)
                    {
                        rigidbody.velocity = new Vector3(0f, 0f, 0f);
                        message = "You have done it!";
                        win = true;
                    }
                    // While any cube is touched, the indicator light and text are hidden; the
                    // light comes back once no cube is touched.
                    if (cube1 == true || cube2 == true || cube3 == true || cube4 == true)
                    {
                        if (firtly.active == true)
                        {
                            indicator.enabled = false;
                            text.SetActive(false);
                        }
                        else
                        {
                            indicator.enabled = true;
                        }

                    }
                    else
                    {
                        indicator.enabled = true;
                    }
                    // Two-cube hints for this scene: only cube2 and cube3, only cube1 and cube4,
                    // only cube3 and cube4, or only cube1 and cube2 each give one direction.
                    if (cube1 == false && cube2 == true && cube3 == true && cube4 == false)
                    {
                        message = "Move closer to red car";
                        color = "green";
                        isImportantMessage = true;
                        MessTime = 3f;
                    }
                    if (cube1 == true && cube2 == false && cube3 == false && cube4 == true)
                    {
                        message = "Move closer to yellow car";
                        color = "green";
                        isImportantMessage = true;
                        MessTime = 3f;
                         myButtonStyle.normal.textColor = Color.green;
                myButtonStyle.hover.textColor = Color.green;
                    }
                    if (cube1 == false && cube2 == false && cube3 == true && cube4 == true)
                    {
                        message = "Move to back";
                        color = "green";
                        isImportantMessage = true;
                        MessTime = 3f;


                    }
                    if (cube1 == true && cube2 == true && cube3 == false && cube4 == false)
                    {
                        message = "Move to front";
                        color = "green";
                        isImportantMessage = true;
                        MessTime = 3f;

                    }
                    // Any three of the four flags asks for a straighter position. This message
                    // does not reset MessTime, so it is enlarged only while time left over from an
                    // earlier important message remains.
                    if ((cube1 == false && cube2 == true && cube3 == true && cube4 == true) || (cube1 == true && cube2 == false && cube3 == true && cube4 == true) || (cube1 == true && cube2 == true && cube3 == false && cube4 == true) || (cube1 == true && cube2 == true && cube3 == true && cube4 == false))
                    {
                        message = "Park a car straight";
                        color = "green";
                        isImportantMessage = true;

                    }


                }
            }

            // Same structure as unitycar222 but with no angle check, so all four flags alone win.
            // The pair hints differ, and the diagonal pairs (cube1 with cube4, cube2 with cube3)
            // also ask to park straight.
            if (Application.loadedLevelName == "secondScene")
            {
                if (initialPlaceDone == 0 && firtly.active == true)
                {
                    initialPlace();
                    initialPlaceDone = 1;
                    change.enabled = true;
                    change1.enabled = true;
                    change2.enabled = true;
                    change3.enabled = true;
                    change4.enabled = false;
                    change5.enabled = true;
                }
                if (timeLeft < 0)
                {
                    time_over = true;

                    change.enabled = false;
                    change1.enabled = false;
                    change2.enabled = false;
                    change3.enabled = false;
                    change4.enabled = false;
                    change5.enabled = false;
                    rigidbody.velocity = new Vector3(0f, 0f, 0f);


                }
                if (cube1 == true && cube2 == true && cube3 == true && cube4 == true)
                {
                    rigidbody.velocity = new Vector3(0f, 0f, 0f);
                    message = "You have done it!";
                    win = true;
                }
                if (cube1 == true || cube2 == true || cube3 == true || cube4 == true)
                {
                    if (firtly.active == true)
                    {
                        indicator.enabled = false;
                        text.SetActive(false);
                    }
                    else
                    {
                        indicator.enabled = true;
                    }

                }
                else
                {
                    indicator.enabled = true;
                }
                // Only cube1 and cube2 is the one pair hint shown in red; the other pair hints are
                // green.
                if (cube1 == true && cube2 == true && cube3 == false && cube4 == false)
                {
                    message = "Move closer to middle of road";
                    color = "red";
                    isImportantMessage = true;
                    MessTime = 3f;
                }
                if (cube1 == false && cube2 == false && cube3 == true && cube4 == true)
                {
                    message = "Move closer to edge of road";
                    color = "green";
                    isImportantMessage = true;
                    MessTime = 3f;
                }
                if (cube1 == false && cube2 == true && cube3 == false && cube4 == true)
                {
                    message = "Move closer to RED car";
                    color = "green";
                    isImportantMessage = true;
                    MessTime = 3f;
                }
                if (cube1 == true && cube2 == false && cube3 == true && cube4 == false)
                {
                    message = "Move closer to YELLOW car";
                    color = "green";
                    isImportantMessage = true;
                    MessTime = 3f;


                }
                if ((cube1 == false && cube2 == true && cube3 == true && cube4 == true) || (cube1 == true && cube2 == false && cube3 == true && cube4 == true) || (cube1 == true && cube2 == true && cube3 == false && cube4 == true) || (cube1 == true && cube2 == true && cube3 == true && cube4 == false) || (cube1 == true && cube2 == false && cube3 == false && cube4 == true) || (cube1 == false && cube2 == true && cube3 == true && cube4 == false))
                {
                    message = "Park a car straight";
                    color = "green";
                    isImportantMessage = true;

                }
            }
            // Same rules as secondScene; only the start pose and message set by initialPlace
            // differ.
            if (Application.loadedLevelName == "third")
            {
                if (initialPlaceDone == 0 && firtly.active == true)
                {
                    initialPlace();
                    initialPlaceDone = 1;
                    change.enabled = true;
                    change1.enabled = true;
                    change2.enabled = true;
                    change3.enabled = true;
                    change4.enabled = false;
                    change5.enabled = true;
                }
                if (timeLeft < 0)
                {
                    time_over = true;

                    change.enabled = false;
                    change1.enabled = false;
                    change2.enabled = false;
                    change3.enabled = false;
                    change4.enabled = false;
                    change5.enabled = false;
                    rigidbody.velocity = new Vector3(0f, 0f, 0f);


                }
                if (cube1 == true && cube2 == true && cube3 == true && cube4 == true)
                {
                    rigidbody.velocity = new Vector3(0f, 0f, 0f);
                    message = "You have done it!";
                    win = true;
                }
                if (cube1 == true || cube2 == true || cube3 == true || cube4 == true)
                {
                    if (firtly.active == true)
                    {
                        indicator.enabled = false;
                        text.SetActive(false);
                    }
                    else
                    {
                        indicator.enabled = true;
                    }

                }
                else
                {
                    indicator.enabled = true;
                }
                if (cube1 == true && cube2 == true && cube3 == false && cube4 == false)
                {
                    message = "Move closer to middle of road";
                    color = "red";
                    isImportantMessage = true;
                    MessTime = 3f;
                }
                if (cube1 == false && cube2 == false && cube3 == true && cube4 == true)
                {
                    message = "Move closer to edge of road";
                    color = "green";
                    isImportantMessage = true;
                    MessTime = 3f;
                }
                if (cube1 == false && cube2 == true && cube3 == false && cube4 == true)
                {
                    message = "Move closer to RED car";
                    color = "green";
                    isImportantMessage = true;
                    MessTime = 3f;
                }
                if (cube1 == true && cube2 == false && cube3 == true && cube4 == false)
                {
                    message = "Move closer to YELLOW car";
                    color = "green";
                    isImportantMessage = true;
                    MessTime = 3f;


                }
                if ((cube1 == false && cube2 == true && cube3 == true && cube4 == true) || (cube1 == true && cube2 == false && cube3 == true && cube4 == true) || (cube1 == true && cube2 == true && cube3 == false && cube4 == true) || (cube1 == true && cube2 == true && cube3 == true && cube4 == false) || (cube1 == true && cube2 == false && cube3 == false && cube4 == true) || (cube1 == false && cube2 == true && cube3 == true && cube4 == false))
                {
                    message = "Park a car straight";
                    color = "green";
                    isImportantMessage = true;

                }
            }
        }else{
           // Idle branch, taken while firtly is inactive, both before the first attempt and after
           // end: the car is held still and counter drives a preview loop.
           rigidbody.velocity = new Vector3(0f,0f,0f);
            counter+=Time.deltaTime;
            // Preview cycle: from 0 to 1.0 s the car is in the first pose, from 1.0 to 1.6 s in
            // the second, then counter resets. For example, 0.5 gives pose one, 1.3 gives pose two
            // and 1.7 resets to 0; the pose only changes in these two scenes.
            if(counter<=1.0f){
                // timeLeft equals exactly 60 only before any attempt, because initialPlace sets
                // 60 and the countdown only runs while firtly is active.
                if(Application.loadedLevelName=="secondScene" && firtly.active==false && timeLeft==60f)
                {
                    transform.position = new Vector3(140.943f,1.464f,120.8126f);
                    transform.eulerAngles= new Vector3(0f,180f,0f);
                }
                if(Application.loadedLevelName=="unitycar222" && firtly.active==false && timeLeft==60f)
                {
                    transform.position = new Vector3(147f,0.76f,76.29f);
                    transform.eulerAngles= new Vector3(0f,249.3f,0f);
                }

            }
            if(counter>1.0f && counter<=1.6){
             if(Application.loadedLevelName=="secondScene" && firtly.active==false && timeLeft==60f)
                {
                    // Only the position changes here, so the 180-degree rotation from the first
                    // pose is kept.
                    transform.position = new Vector3(137.62f,1.464f,78.23f);
                }
               if(Application.loadedLevelName=="unitycar222" && firtly.active==false && timeLeft==60f)
                {
                    transform.position = new Vector3(115.18f,0.73f,82.26f);
                      transform.eulerAngles= new Vector3(0f,180f,0f);
                }
            }
            if(counter>1.6f){
               counter=0.0f;
            }
            
        }
    }
    /// <summary>
    /// Draws the hint box and countdown during play and hands over to end once the attempt is over;
    /// Unity calls it for each GUI event, which can be more than once per frame.
    /// </summary>
    void OnGUI()
    {
        if (firtly.active == true && time_over==false && win==false)
        {
            buttonWidth=420;
            buttonX = (Screen.width - buttonWidth) / 2;
            buttonHeight = 50;
            buttonY = 0;

           
            // A new style on every call: it starts green at size 20, takes the font loaded from
            // Resources at Fonts/comic, and then uses size 25.
            myButtonStyle = new GUIStyle(GUI.skin.button);
            myButtonStyle.fontSize = 20;
            myButtonStyle.normal.textColor = Color.green;
            myButtonStyle.hover.textColor = Color.green;
            if (color == "red")
            {
                myButtonStyle.normal.textColor = Color.red;
                myButtonStyle.hover.textColor = Color.red;
            }
            if (color == "green")
            {
                myButtonStyle.normal.textColor = Color.green;
                myButtonStyle.hover.textColor = Color.green;
            }
            Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
            myButtonStyle.font = myFont;
            myButtonStyle.fontSize = 25;
            // A new important message is enlarged to size 35 and width 540 and moved to a third of
            // the screen height, for example (900 - 50) / 3, about 283, on a 900-pixel screen.
            // Once MessTime falls to 1 or less, the message is recorded as shown and later calls
            // draw it at normal size at the top.
            if (isImportantMessage && MessTime > 0)
            {
                if (message.Equals(lastShownMessage))
                {
                }
                else
                {
                    myButtonStyle.fontSize = 35;
                    buttonWidth = 540;
                    buttonX = (Screen.width - buttonWidth) / 2;
                    buttonY = (Screen.height - buttonHeight) / 3;
                    if (MessTime <= 1)
                    {
                        MessTime = 0f;
                        isImportantMessage = false;
                        lastShownMessage = message;
                    }
                }
                
            } 
            myButtonStyle.alignment = TextAnchor.UpperCenter;
            // The same style is then reused in red for the timer box.
            GUI.Box(new Rect(buttonX, buttonY, buttonWidth, buttonHeight), message, myButtonStyle);
            myButtonStyle.normal.textColor = Color.red;
            myButtonStyle.hover.textColor = Color.red;
            myButtonStyle.fontSize = 30;
            buttonX = (Screen.width - buttonWidth) / 2;
            buttonWidth = 200;
            buttonX = (Screen.width - buttonWidth) / 2;
            // The timer box is 200 wide at y 55; Mathf.RoundToInt turns 37.6 into 38.
            GUI.Box(new Rect(buttonX, 55, buttonWidth, 40), "Left:" + Mathf.RoundToInt(timeLeft) + " s", myButtonStyle);
            
        }
       
            // Sits outside the play check, so after end deactivates firtly it is still called and
            // redrawn on each GUI call until Replay, a scene load or Exit.
            if ((time_over == true || win == true))
            {
                end();
            }
        
    }
    /// <summary>
    /// Draws the result window for a finished attempt. It is called on every GUI call while
    /// time_over or win holds, so each step here repeats many times per attempt. It works out the
    /// result text and pending best time for the scene, updates the ad counter once per attempt,
    /// tries the interstitial, and handles the Replay, scene and Exit buttons.
    /// </summary>
    void end()
    {   int buttonOffset=0;
    buttonWidth = 470;
    buttonHeight = 400;
        // Deactivating firtly switches Update to its idle branch, so the countdown and the hint
        // logic halt.
        firtly.SetActive(false);
        string resultMessage=string.Empty;
        string button1Message=string.Empty;
        string button2Message=string.Empty;
        change.enabled=false;
        change1.enabled=false;
        change2.enabled=false;
        change3.enabled=false;
        change4.enabled=false;
        change5.enabled=false;
        // unitycar222 keeps its best elapsed time under the key timeLeft1; the key holds elapsed
        // seconds, not time left.
        if(Application.loadedLevelName=="unitycar222")
        {
           
             button1Message="Reverse Parking";
             message="Park between Yellow and Red car";
             button2Message="Parallel Parking";
              buttonWidth = 500;
    buttonHeight = 420;
            myButtonStyle.normal.textColor = Color.green;
            myButtonStyle.hover.textColor = Color.green;
            if (win == true)
        {
            myButtonStyle.normal.textColor = Color.green;
            myButtonStyle.hover.textColor = Color.green;
            buttonOffset=40;
                // GetInt returns 0 for a missing key, and 0 is read as no record yet.
                if (PlayerPrefs.GetInt("timeLeft1") == 0)
                {
                    update1 = true;
                    // Elapsed seconds: with 37.6 s left, 60 minus 37.6 is 22.4, which rounds to
                    // 22. The value is saved only later, by Replay, the level button or Exit.
                    result=Mathf.RoundToInt(60f - timeLeft);
                    resultMessage = "You have done it in " + Mathf.RoundToInt(60f - timeLeft) + "s";
                }
                else
                {
                    // A lower elapsed time is better: a stored 25 against 22 taken records 22 as
                    // the pending best.
                    if (PlayerPrefs.GetInt("timeLeft1") > Mathf.RoundToInt(60f - timeLeft))
                    {
                        resultMessage = "You have done it faster! \n Your new time is " + Mathf.RoundToInt(60f - timeLeft) + "s";
                        update1 = true;
                        result = Mathf.RoundToInt(60f - timeLeft);
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("timeLeft1") <= Mathf.RoundToInt(60f - timeLeft) && !update1)
                        {
                            resultMessage = "You have done it in " + Mathf.RoundToInt(60f - timeLeft) + "s\n Your best result is  " + PlayerPrefs.GetInt("timeLeft1") + "s";
                        }
                    }
                }
            
        }
        else
        {
            resultMessage = "Time is over";
        }
        }
        
        // Same logic as unitycar222, with the key timeLeft2 and the two button labels swapped.
        if(Application.loadedLevelName=="secondScene")
        {
             
             button2Message="Reverse Parking";
             button1Message="Parallel Parking";
             message="Park between Yellow and RED car";
             if (win == true)
        {
            buttonWidth = 500;
            buttonHeight = 420;
            buttonOffset = 40;
            myButtonStyle.normal.textColor = Color.green;
            myButtonStyle.hover.textColor = Color.green;
                if (PlayerPrefs.GetInt("timeLeft2") == 0)
                {
                    update2 = true;
                    result=Mathf.RoundToInt(60f - timeLeft);
                    resultMessage = "You have done it in " + Mathf.RoundToInt(60f - timeLeft) + "s";
                }
                else
                {
                    if (PlayerPrefs.GetInt("timeLeft2") > Mathf.RoundToInt(60f - timeLeft))
                    {
                        resultMessage = "You have done it faster! \n Your new time is " + Mathf.RoundToInt(60f - timeLeft) + "s";
                        update2 = true;
                        result = Mathf.RoundToInt(60f - timeLeft);
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("timeLeft2") <= Mathf.RoundToInt(60f - timeLeft) && !update2)
                        {
                            resultMessage = "You have done it in " + Mathf.RoundToInt(60f - timeLeft) + "s\n Your best result is  " + PlayerPrefs.GetInt("timeLeft2") + "s";
                        }
                    }
                }
            
        }
        else
        {
            resultMessage = "Time is over";
        }
        }
        // Same best-time rules with key timeLeft3, in a compact form. A best of 0, or one slower
        // than taken, records a new best; otherwise, for example best 20 against 22 taken, both
        // times are shown. There is no else branch here, because the timeout text comes from the
        // block below.
        if(Application.loadedLevelName=="third")
        {
             button2Message="Reverse Parking";
             if (win == true)
             {
                buttonWidth = 500;
                buttonHeight = 420;
                buttonOffset = 40;
                myButtonStyle.normal.textColor = Color.green;
                myButtonStyle.hover.textColor = Color.green;
                int best = PlayerPrefs.GetInt("timeLeft3"), taken = Mathf.RoundToInt(60f - timeLeft);
                if (best == 0 || best > taken)
                {
                    update3 = true;
                    result = taken;
                    resultMessage = best == 0 ? "You have done it in " + taken + "s" : "You have done it faster! \n Your new time is " + taken + "s";
                }
                else if (!update3)
                {
                    resultMessage = "You have done it in " + taken + "s\n Your best result is  " + best + "s";
                }
             }
        }
        // For the result text, the last assignment wins: Loading... beats Car Damaged, which beats
        // Time is over, which beats the win text. Damage is checked regardless of win.
        size=40;
        // A crash adds one to showCounter, so three crashed attempts in a row give 1, 2, 3 and the
        // ad is due on the third result screen.
        if (collided)
        {
             myButtonStyle.normal.textColor = Color.red;
            myButtonStyle.hover.textColor = Color.red;
            resultMessage = "Car Damaged";
            size=60;
            // adCountPending lets each attempt add to the counter only once, even though end() runs on
            // every GUI call.
            if(adCountPending==true){
               showCounter+=1;
               adCountPending=false;
            }

        }
        else
        {   
            // A timeout without a crash sets the counter to 3, so the ad is due at once.
            if(win==false)
            {
              if(adCountPending==true){
                showCounter=3;
                adCountPending=false;
              }
              resultMessage = "Time is over";
            myButtonStyle.normal.textColor = Color.red;
            myButtonStyle.hover.textColor = Color.red;
            size=60;
            }
            
        }
        // A win also makes the ad due at once.
        if(adCountPending==true && win==true)
        {
            showCounter=3;
            adCountPending=false;
        }
        // Retried on each GUI call until the ad shows, because ShowInterstitial clears showAd only
        // after a show.
        if(showAd==true)
        {
         Debug.Log("SHOWING");
         ShowInterstitial();
        }
        
        if (load == true)
        {
            size=70;
            resultMessage = "Loading...";
        }
        myButtonStyle.fontSize = size;
        // Centres the window: a 500 by 420 win window on a 1280 by 720 screen starts at (390,
        // 150).
        buttonX = (Screen.width - buttonWidth) / 2;
        buttonY = (Screen.height - buttonHeight) / 2;
        GUI.BeginGroup(new Rect(buttonX, buttonY, buttonWidth, buttonHeight));
        GUI.Box(new Rect(0, 0, buttonWidth, buttonHeight), resultMessage, myButtonStyle);

        myButtonStyle.normal.textColor = Color.green;
        myButtonStyle.hover.textColor = Color.green;
        // Replay is drawn red after a win and green otherwise.
        if (win == true)
        {
            myButtonStyle.normal.textColor = Color.red;
            myButtonStyle.hover.textColor = Color.red;
        }
        myButtonStyle.fontSize = 60;
        // buttonOffset moves the buttons down 40 pixels on a win, to leave room for the extra result
        // line.
        if (GUI.Button(new Rect(10, 100+buttonOffset, buttonWidth - 20, 90), new GUIContent("Replay", replay, "hint"), myButtonStyle))
        {
            Debug.Log("replaychik!");
            // Clearing time_over stops OnGUI calling end, and initialPlace clears win and
            // reactivates firtly, so play resumes.
            time_over = false;



            // Set to 10, but initialPlace below resets it to 60 straight away.
            timeLeft = 10f;
            change.enabled=true;
            change1.enabled=true;
            change2.enabled=true;
            change3.enabled=true;
            change4.enabled=false;
            change5.enabled=true;

            rigidbody.velocity = new Vector3(0f, 0f, 0f);
            initialPlace();

        }
        myButtonStyle.fontSize = 50;
            myButtonStyle.normal.textColor = Color.white;
        myButtonStyle.hover.textColor = Color.white;
        if (GUI.Button(new Rect(10, 210+buttonOffset, buttonWidth - 20, 70), button2Message, myButtonStyle))
        {
            load = true;
            // Resets the ad count and saves a pending best time before loading a new level.
            showCounter=0;
            if (update1) PlayerPrefs.SetInt("timeLeft1", result);
            if (update2) PlayerPrefs.SetInt("timeLeft2", result);
            if (update3) PlayerPrefs.SetInt("timeLeft3", result);
           
            // unitycar222 leads to secondScene, while secondScene and third both lead to
            // unitycar222.
            if (Application.loadedLevelName == "unitycar222")
            {
                Application.LoadLevel("secondScene");
                Debug.Log(Application.loadedLevelName);
            }
            if (Application.loadedLevelName == "secondScene")
            {
                Application.LoadLevel("unitycar222");
                Debug.Log(Application.loadedLevelName);
            }
            if (Application.loadedLevelName == "third")
            {
                Application.LoadLevel("unitycar222");
            }
            Debug.Log(Application.loadedLevelName);

        }
            // Exit writes any pending best time before quitting, since initialPlace will not get
            // to save it.
            if (GUI.Button(new Rect(120, 300+buttonOffset, buttonWidth-220, 70), "Exit", myButtonStyle))
            {
                if (update1) PlayerPrefs.SetInt("timeLeft1", result);
                if (update2) PlayerPrefs.SetInt("timeLeft2", result);
                if (update3) PlayerPrefs.SetInt("timeLeft3", result);
                Application.Quit();
            }
    
        GUI.EndGroup();
    }
    /// <summary>
    /// While the car sits in the camera_back trigger, text2 and the indicator are hidden, and text
    /// is hidden or, in secondScene, turned to 90 degrees; OnTriggerExit shows them again.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "camera_back")
        {

            if(Application.loadedLevelName=="secondScene" && firtly.active==true)
            {
                text.transform.eulerAngles=new Vector3(0f,90f,0.0f);
            }

            if(Application.loadedLevelName=="unitycar222" && firtly.active==true)
            {
                text.SetActive(false);
            }


            text2.SetActive(false);
            indicator.enabled = false;
            if (firtly.active == true)
                text.SetActive(false);
        }
        // Entering restrict restarts the attempt from the start pose with a 6-second important
        // message; through initialPlace this also counts as a new attempt for the ad logic.
        if (other.gameObject.name == "restrict")
        {
            initialPlace();

            message = "Let's park a car";
            isImportantMessage = true;
            MessTime = 6f;
           
        }
        // The cube flags are independent, so being inside two cube triggers at once sets both.
        if (other.gameObject.name == "Cube1")
        {
            cube1 = true;
            info = "cube1=true;";

        }
        if (other.gameObject.name == "Cube2")
        {
            cube2 = true;
            info = "cube2=true;";
        }
        if (other.gameObject.name == "Cube3")
        {
            cube3 = true;
            info = "cube3=true;";
        }

        if (other.gameObject.name == "Cube4")
        {
            cube4 = true;
            info = "cube4=true;";
        }
    }
    /// <summary>
    /// Starts a fresh attempt: it writes any pending best time, clears win, collided and the cube
    /// flags, restarts the 60-second countdown, and places the car at the start pose for the scene
    /// with zero velocity. It does not clear time_over; only Replay does that.
    /// </summary>
    void initialPlace()
    {
        
        // Marks a new attempt for the ad logic in end.
        showAd=true;
        adCountPending=true;
        firtly.SetActive(true);
        // In a given scene only its own flag can be set, since end sets just that one; saving and
        // then clearing the flag writes each best once.
        if(update1==true)
        {
            PlayerPrefs.SetInt("timeLeft1", result);
            update1 = false;
        }
        if (update2 == true)
        {
            PlayerPrefs.SetInt("timeLeft2", result);
            update2 = false;
        }
        if (update3 == true)
        {
            PlayerPrefs.SetInt("timeLeft3", result);
            update3 = false;
        }
        win = false;
        collided = false;
        cube1 = false;
        cube2 = false;
        cube3 = false;
        cube4 = false;
        timeLeft = 60;
        if (Application.loadedLevelName == "third")
        {
                transform.position = new Vector3(736.54f, 87.35036f, 890.9099f);
                transform.eulerAngles=new Vector3(0f,321.3f,0f);
                message="Park between buildings";
                firtly.SetActive(true);
        }
        if (Application.loadedLevelName == "unitycar222")
        {
            transform.position = new Vector3(135.84f, 0.76f, 73.499f);
            transform.eulerAngles = new Vector3(0f, 256.3f, 0f);
            message = "Park between Yellow and RED car";
            firtly.SetActive(true);
        }
        // secondScene also turns text back to 180 degrees, undoing the 90-degree turn from
        // camera_back; firtly was already activated at the top.
        if (Application.loadedLevelName == "secondScene")
        {
            text.transform.eulerAngles = new Vector3(0f,180f,0.0f);
            transform.position = new Vector3(140.943f, 1.464f, 109.8126f);
            transform.eulerAngles = new Vector3(0f, 180f, 0f);
            message="Park between Yellow and RED car";
        }
        rigidbody.velocity = new Vector3(0f, 0f, 0f);


    }
    /// <summary>
    /// Any collision that persists for a physics step ends the attempt as damage: time_over brings
    /// up end, and collided makes end show Car Damaged and add one to the ad counter. It fires
    /// again on every step while contact lasts.
    /// </summary>
    void OnCollisionStay(Collision collisionInfo)
    {
        collided = true;
        Debug.Log("colided");
        time_over = true;

        change.enabled = false;
        change1.enabled = false;
        change2.enabled = false;
        change3.enabled = false;
        change4.enabled = false;
        change5.enabled = false;
        rigidbody.velocity = new Vector3(0f, 0f, 0f);
    }
    /// <summary>
    /// Mirrors OnTriggerEnter: it brings back the camera_back elements and clears the flag of the
    /// cube trigger left.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "camera_back")
        {
            Debug.Log("Entered to camera change");
            text2.SetActive(true);
            indicator.enabled = true;
            if (firtly.active == true)
                text.SetActive(true);
        }
        if (other.gameObject.name == "Cube1")
        {
            cube1 = false;
        }
        if (other.gameObject.name == "Cube2")
        {
            cube2 = false;
        }
        if (other.gameObject.name == "Cube3")
        {
            cube3 = false;
        }

        if (other.gameObject.name == "Cube4")
        {
            cube4 = false;
        }

    }
    void Awake()
    {
        
    }
}


/// <summary>
/// A plain value type, so copies are independent: changing isAdded on a copy, such as a local
/// variable or a value read from a List, leaves the stored cell unchanged.
/// </summary>
public struct TerrainPathCell
{
    public float heightAtCell;
    public Vector2 position;
    public bool isAdded;
}
