/*
 * Runs a timed parking challenge, with rules picked by the loaded scene name. OnTriggerEnter and
 * OnTriggerExit raise and clear four flags for objects named Cube1 to Cube4. Update turns those
 * flags and the angle to target into hints, a win and a countdown, and OnCollisionStay ends the
 * run as damaged. OnGUI draws hint and timer while firtly is active and the run is open; otherwise
 * end draws the result panel, stages best times and offers Replay, Other Levels and Exit.
 * initialPlace resets flags, timer and pose; an interstitial ad is requested in Start and shown
 * from end.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class newcolide2 : MonoBehaviour
{

	
	public float colider;
	CarCamerasController CarCamerasController;
	GameObject targetGameObject;
	public GameObject SelfTargetGameObject;
	/// <summary>
	/// Degrees, 0 to 180, between the vehicle's forward axis and the direction to target, refreshed
	/// each live frame. Above 100 while any zone flag is set gives the reverse-parking warning. A
	/// win needs below 9 in unitycar222 and below 10 in third; secondScene ignores it.
	/// </summary>
	public  float angleBetween;
	public	Transform target;
	/// <summary>
	/// Each flag is true while the vehicle is inside the trigger of the same name, and initialPlace
	/// clears all four. Update reads their combination to choose hints and the win.
	/// </summary>
	public	bool cube1, cube2, cube3, cube4;
	public  string info;
	public Light LF;
	/// <summary>
	/// Start replaces whatever is assigned here with the light of the object named indicator. It is
	/// shown while no zone flag is set and hidden once the vehicle reaches any zone.
	/// </summary>
	public Light indicator;
	/// <summary>
	/// Gate for a live run: Update only advances the timer and rules while it is active. end
	/// deactivates it and initialPlace activates it again.
	/// </summary>
	public  GameObject firtly;
	int initialPlaceDone;

	/// <summary>
	/// Six screen overlays. They are hidden in Start, shown except change4 when a run starts or is
	/// replayed, and hidden again on time over, collision or end.
	/// </summary>
	public  GUITexture change;
	public	GUITexture change1;
	public	GUITexture change2;
	public	GUITexture change3;
	public	GUITexture change4;
	public	GUITexture change5;

	InterstitialAd interstitial;

	public GameObject text;
	public GameObject text2;
	
	/// <summary>
	/// Layout values shared by OnGUI and end. Each draw recomputes them, so the values set in Start
	/// last only until the first GUI call.
	/// </summary>
	public float buttonWidth;
	public float buttonHeight;
	public float buttonX;
	public float buttonY;
	
	public string message;
	/// <summary>
	/// Seconds left in the run. Start and initialPlace set it to GameTime, and Update lowers it
	/// only while the run is live and not won.
	/// </summary>
	public float timeLeft;
	/// <summary>
	/// With MessTime above zero, this makes OnGUI enlarge and centre message. MessTime counts down
	/// in Update alongside timeLeft.
	/// </summary>
	private bool isImportantMessage;
	private float MessTime;
	/// <summary>
	/// OnGUI creates this on each live call, and end and one hint branch in Update reuse it.
	/// </summary>
	private GUIStyle myButtonStyle;
	/// <summary>
	/// Either red or green. OnGUI uses it for the hint colour and falls back to green.
	/// </summary>
	private string color;
	/// <summary>
	/// Set when timeLeft drops below zero or on collision. Together with win it switches OnGUI to
	/// the end panel until Replay clears it.
	/// </summary>
	private bool time_over;

	private Vector3 velocity;
	
	private bool win;
	public Texture replay;
	private bool velocitySaved;
	/// <summary>
	/// Makes end show Car Damaged in place of any win or time-over text.
	/// </summary>
	private bool collided;

	/// <summary>
	/// Pending best-time writes for the first, second and third level, under keys timeLeft1 to
	/// timeLeft3. The value written is result.
	/// </summary>
	private bool update1;
	private bool update2;
	private bool update3;
	
	
	/// <summary>
	/// Elapsed seconds of the last finished run, rounded, as computed by end.
	/// </summary>
	private int result;
	 private string lastShownMessage;
	
	/// <summary>
	/// Seconds accumulated while firtly is inactive. It cycles from 0 to just over 1.6 to alternate
	/// two preview poses.
	/// </summary>
	private float counter;
	 private bool load;
	 /// <summary>
	 /// Font size for the result text in end: 40 by default, 60 for damage or time over, 70 while
	 /// loading.
	 /// </summary>
	 private int size;
	
	/// <summary>
	/// Asks end to try ShowInterstitial. initialPlace sets it, and only a shown ad clears it.
	/// </summary>
	bool showAd;
	/// <summary>
	/// Lets end change showCounter only once per run, even though end is drawn many times.
	/// </summary>
	bool adCountPending;
	GameObject trailer;
	/// <summary>
	/// Runs counted toward an ad; ShowInterstitial shows one only when the count equals 2.
	/// </summary>
	int showCounter;

	
	/// <summary>
	/// Run length in seconds per scene: 60, 60 or 180. A scene matching none of the names in Start
	/// leaves it 0.
	/// </summary>
	int GameTime;
	for_trailer For_trailer;

	/// <summary>
	/// Third-scene object whose active state counts toward the win and toward hiding the indicator.
	/// initialPlace deactivates it.
	/// </summary>
	public GameObject checker;
	CarCameras carCameras;
	public GameObject Col_detecter;
	/// <summary>
	/// Activated when the vehicle enters second_camera_trigger during a live run. It is deactivated
	/// on leaving that trigger or, in the third scene, by initialPlace.
	/// </summary>
	public GameObject second_camera_change;
	public Transform target2;
	// Use this for initialization
	void Start ()
	
	
	{
		result = 0;
		showAd=false;

		For_trailer=GetComponent<for_trailer>();
		size = 0;
		ApplicationModel.load = false;
		counter = 0f;
		lastShownMessage = string.Empty;
		showCounter = 0;
		// Looked up by name once. Only the third scene moves it, in the preview poses and in
		// initialPlace.
		trailer= GameObject.Find ("Scania Trailer");
		if (Application.loadedLevelName=="unitycar222")
		{
					GameTime=60;

			message="Park between Yellow and RED car";
		}
		if (Application.loadedLevelName=="secondScene")
		{
			
					GameTime=60;
			
			// In secondScene the guide text starts turned to -90 degrees about Y.
			text.transform.eulerAngles=new Vector3(0,-90,0);
			message="Park between Yellow and RED car";

		}
		if (Application.loadedLevelName=="third")
		{
			
					GameTime=180;
			
			message="Park a Truck";
		}

		win = false;
						collided = false;

						velocitySaved = false;
		time_over = false;

						indicator = GameObject.Find ("indicator").light;
						// The overlays stay hidden until the first live frame calls initialPlace
						// and shows them.
						change.enabled = false; change1.enabled = false; change2.enabled = false; change3.enabled = false; change4.enabled = false; change5.enabled = false;
		MessTime = 5;
						// Replaces the scene message chosen above, so every scene opens with this
						// text until initialPlace sets its own.
						message = "Park a car in reverse";
						buttonWidth = 240;
						// Must follow the GameTime choice above, because the preview poses in
						// Update only run while timeLeft still equals GameTime.
						timeLeft = GameTime;
						buttonHeight = 50;
						// Centres the box horizontally: on a 1280-pixel-wide screen, (1280 - 240)
						// / 2 = 520.
						buttonX = (Screen.width - buttonWidth) / 2;
						// The button sits flush with the bottom edge of the screen.
						buttonY = Screen.height - buttonHeight;
						// Starts loading the first ad so it can be ready by the first end panel.
						RequestInterstitial();

		
	}
	/// <summary>
	/// Builds a new InterstitialAd and starts loading it with a default request. ShowInterstitial
	/// calls this again after each show, so a new ad is loading for the next end panel.
	/// </summary>
	private void RequestInterstitial()
	{
		this.interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder().Build();
		
		interstitial.LoadAd(request);
	}
	/// <summary>
	/// Shows the ad only when it has loaded and showCounter is exactly 2 after clamping. A count of
	/// 3 is clamped to 2 and shown. A count of 1 shows nothing and leaves showAd set, so end
	/// retries on every call. After a show the counter returns to 0, a new ad is requested and
	/// showAd is cleared.
	/// </summary>
	private void ShowInterstitial()
	{
		
		if (interstitial.IsLoaded())
		{
			if(showCounter>2)
				showCounter=2;
						if(showCounter==2)
						{
		interstitial.Show();
		showCounter=0;
		RequestInterstitial();
		showAd=false;
						}
		}
		else
		{
			// Logged on every call while the ad is still loading, which can be every GUI call
			// while the end panel is up.
			print("Interstitial is not ready yet.");
		}
	}

	// Update is called once per frame
	void Update ()
	{




		
		// While firtly is active the run is live, and the timer, hints and win checks run here.
		// Otherwise the else branch holds the vehicle still and, before any run time is used,
		// cycles preview poses.
		if (firtly.active)
		{
			
			
			velocity=rigidbody.velocity;
			Vector3 targetDir = target.position - transform.position;

			angleBetween = Vector3.Angle(transform.forward, targetDir);
			// The outer branch already requires firtly.active, so this else only runs after a win.
			// It saves the velocity, zeroes it and sets velocitySaved so the first frame of the next run
			// restores that velocity.
			if (firtly.active &&!win )
			
			{
				if (velocitySaved)
				{

					rigidbody.velocity=velocity;
					velocitySaved=false;
				}

				// Both clocks stop once the run is won, so the elapsed time that end computes
				// stays fixed at the winning frame.
				timeLeft -= Time.deltaTime;
				MessTime -= Time.deltaTime;
				
			}
			else
			{
				velocity= rigidbody.velocity;
				
				
				velocitySaved=true;
				rigidbody.velocity= new Vector3(0,0,0);
			}

			// True only while timeLeft is strictly between 10 and 11. Each such frame resets
			// MessTime to 3, so the warning stays enlarged through that second and about two more,
			// unless a later check in the same frame replaces message.
			if ((timeLeft < 11) && (timeLeft >10))
			{
				message="less than 10s left";
				isImportantMessage=true;
				MessTime=3f;
				color="red";
			}
			
			//-----------------------------unitycar222 PARKING MODE!------------------------
			if (Application.loadedLevelName=="unitycar222")
			{
				// initialPlaceDone starts at 0 and is only ever set to 1, so this reset runs once per scene
				// load, on the first frame that firtly is active.
				if (initialPlaceDone==0 && firtly.active)
				
				{
					initialPlace();
					
					initialPlaceDone=1;				
					// The overlay set shown for a live run. change4 stays hidden here and
					// everywhere else the set is shown.
					change.enabled = true; 
					change1.enabled = true; 
					change2.enabled = true; 
					change3.enabled = true; 
					change4.enabled = false; 
					change5.enabled = true;				
				}
				
				// Once below zero, time_over makes OnGUI call end, which deactivates firtly and
				// stops this branch.
				if (timeLeft<0)
				{
					time_over=true;

					change.enabled = false; change1.enabled = false; change2.enabled = false; change3.enabled = false; change4.enabled = false; change5.enabled = false;
					rigidbody.velocity= new Vector3(0,0,0);

				}
				
				// With any zone reached while facing more than 100 degrees away from target, the
				// warning is set and return skips the win and hint checks for the rest of the
				// frame.
				if (cube1 ||cube2 ||cube3 || cube4)
				{


					if (angleBetween>100)
					{
						message="Make a reverse parking!";
						MessTime=5f;
						isImportantMessage=true;
						return;

					}
				}
				// A win needs all four zones at once and near-alignment: an angle of 8 wins and an
				// angle of 9 does not.
				if (cube1 && cube2 && cube3 && cube4 &&angleBetween<9)
				{
					rigidbody.velocity=new Vector3(0,0,0);

					message="You have done it!";
					win=true;

				}


				
				// Reaching any zone hides the indicator and the guide text. Leaving all zones
				// brings back only the indicator.
				if (cube1 || cube2 ||cube3 || cube4)
				{
					if (firtly.active)
					{
						
						indicator.enabled=false;
						
						text.SetActive(false);
					}
				}
				else
					indicator.enabled=true;
				
				// Two-zone pairs give directional hints, and the same pair can mean a different
				// direction in each scene.
				if (!cube1 && cube2 && cube3 && !cube4)
				{
					message="Move closer to red car";
					color="green";
					isImportantMessage=true;
					MessTime=3;
				}
				if (cube1 && !cube2 && !cube3 && cube4)
				{
					message="Move closer to yellow car";
					color="green";
					isImportantMessage=true;
					MessTime=3;
					// This branch also recolours myButtonStyle, but OnGUI rebuilds the style on
					// its next call, so only color decides the drawn colour.
					myButtonStyle.normal.textColor = Color.green;
					myButtonStyle.hover.textColor = Color.green;
				}
				if (!cube1 && !cube2 && cube3 && cube4)
				{
					message="Move to back";
					color="green";
					isImportantMessage=true;
					MessTime=3;
				}
				if (cube1 && cube2 && !cube3 && !cube4)
				{
					message="Move to front";
					color="green";
					isImportantMessage=true;
					MessTime=3;
				}
				
				// Exactly three of the four zones are set.
				if (!cube1 && cube2 && cube3 && cube4 ||
				    cube1 && !cube2 && cube3 && cube4 ||
				    cube1 && cube2 && !cube3 && cube4 ||
				    cube1 && cube2 && cube3 && !cube4)
				{
					message="Park a car straight";
					color="green";
					isImportantMessage=true;
					
				}


			}
			
			
			//-----------------------------SECOND SCENE PARKING----------------------
			
			if (Application.loadedLevelName=="secondScene")
				
			{
				
				if (initialPlaceDone==0 && firtly.active)
				{
					initialPlace();
					initialPlaceDone=1;

					change.enabled = true; 
					change1.enabled = true; 
					change2.enabled = true; 
					change3.enabled = true; 
					change4.enabled = false; 
					change5.enabled = true;				}
				if (timeLeft<0)
				{
					time_over=true;
					
					change.enabled = false; change1.enabled = false; change2.enabled = false; change3.enabled = false; change4.enabled = false; change5.enabled = false;
					rigidbody.velocity= new Vector3(0,0,0);
					
				}
				if (cube1 && cube2 && cube3 && cube4)
				{
					rigidbody.velocity=new Vector3(0,0,0);

					
					message="You have done it!";
					win=true;
					
				}
				if (cube1 || cube2 ||cube3 || cube4)
				{
					if (firtly.active)
					{


						
						indicator.enabled=false;
					
						text.SetActive(false);
					}
				}
				else
					indicator.enabled=true;
				

				
				if (cube1 && cube2 && !cube3 && !cube4)
				{
					
					message="Move closer to middle of road";
					color="red";
					isImportantMessage=true;
					MessTime=3;
					
				}
				
				if (!cube1 && !cube2 && cube3 && cube4)
				{
					
					message="Move closer to edge of road";
					color="green";
					isImportantMessage=true;
					MessTime=3;
					
					
				}
				
				if (!cube1 && cube2 && !cube3 && cube4)
				{
					
					message="Move closer to RED car";
					color="green";
					isImportantMessage=true;
					MessTime=3;
					
					
					
				}
				
				if (cube1 && !cube2 && cube3 && !cube4)
				{
					message="Move closer to YELLOW car";
					color="green";
					isImportantMessage=true;
					MessTime=3;
					
				}



				// Three of four zones, or the diagonal pairs 1 with 4 and 2 with 3.
				if (!cube1 && cube2 && cube3 && cube4||
				    cube1 && !cube2 && cube3 && cube4||
				    cube1 && cube2 && !cube3 && cube4||
				    cube1 && cube2 && cube3 && !cube4||
				    cube1 && !cube2 && !cube3 && cube4||
				    !cube1 && cube2 && cube3 && !cube4)
				{
					message="Park a car straight";
					color="green";
					isImportantMessage=true;
					
					
				}
				
				
			}

			//-----------------------------third PARKING MODE!------------------------
			if (Application.loadedLevelName=="third")
			{
				

				// Forced off on every frame here, in addition to the initialPlace setting.
				change4.enabled=false;

				// In the third scene the collision state comes from the Col_detecter object being
				// active, in addition to OnCollisionStay. initialPlace deactivates it again.
				if (Col_detecter.active)
				{
					
					collided=true;
					
					Debug.Log("colided");
					time_over=true;
					
					change.enabled = false; 
					change1.enabled = false; 
					change2.enabled = false; 
					change3.enabled = false; 
					change4.enabled = false; 
					change5.enabled = false;
					rigidbody.velocity= new Vector3(0,0,0);
					
				}
				if (initialPlaceDone==0 && firtly.active)
				{
					initialPlace();
					
					initialPlaceDone=1;				
					change.enabled = true; 
					change1.enabled = true; 
					change2.enabled = true; 
					change3.enabled = true; 
					change4.enabled = false; 
					change5.enabled = true;				}
				
				if (timeLeft<0)
				{
					time_over=true;
					
					change.enabled = false; change1.enabled = false; change2.enabled = false; change3.enabled = false; change4.enabled = false; change5.enabled = false;
					rigidbody.velocity= new Vector3(0,0,0);
					
				}
				
				// An active checker also hides the indicator. Here, unlike the other scenes,
				// leaving every zone shows the guide text again.
				if (cube1 || cube2 ||cube3 || cube4||checker.active)
				{
					if (firtly.active)
					{
						
						indicator.enabled=false;
						
						text.SetActive(false);
					}
				}
				else
				{
					indicator.enabled=true;

					text.SetActive(true);
				}


				if (cube1 ||cube2 || cube3 || cube4)
				{
					
					
					if (angleBetween>100)
					{
						message="Make a reverse parking!";
						MessTime=5f;
						isImportantMessage=true;
						return;
						
					}
				}
				     // The third-scene win needs zones 1 and 2, an active checker and an angle
				     // under 10 degrees; zones 3 and 4 are not checked. Zones 1 and 2 without
				     // checker give the Move to back hint instead.
				     if (cube1 && cube2  && checker.active && angleBetween <10)
				{
					rigidbody.velocity=new Vector3(0,0,0);

					message="You have done it!";
					win=true;
					
					Debug.Log("win=true");
					
				}
				if (cube1 && cube2  &&checker.active==false)
				{
					message="Move to back";
					color="green";
					isImportantMessage=true;
					MessTime=3;
					
				}
				if (!cube1 && !cube2 && cube3 && cube4)
				{
					message="Move closer to edge of road";
					color="green";
					isImportantMessage=true;
					MessTime=3;
				}
				
				if (!cube1 && cube2 && !cube3 && cube4)
				{
					message="Move closer to RED car";
					color="green";
					isImportantMessage=true;
					MessTime=3;
				}
				
				if (cube1 && !cube2 && cube3 && !cube4)
				{
					message="Move closer to YELLOW car";
					color="green";
					isImportantMessage=true;
					MessTime=3;
				}
				
				
				
				if (!cube1 && cube2 && cube3 && cube4||
				    cube1 && !cube2 && cube3 && cube4||
				    cube1 && cube2 && !cube3 && cube4||
				    cube1 && cube2 && cube3 && !cube4||
				    cube1 && !cube2 && !cube3 && cube4||
				    !cube1 && cube2 && cube3 && !cube4)
				{
					message="Park a car straight";
					color="green";
					isImportantMessage=true;
					
					
				}
				
				
			}
		}

		else
		{
			// Outside a live run the vehicle's velocity is zeroed every frame, and counter drives
			// a 1.6-second preview loop.
			rigidbody.velocity= new Vector3(0,0,0);
			counter+=Time.deltaTime;

			// Preview poses apply only while timeLeft still equals GameTime, before any time of a
			// run has elapsed; after a finished run the vehicle stays where it stopped. Example:
			// counter 0.5 uses the first pose, 1.2 uses the second, and past 1.6 the counter wraps
			// to 0.
			if (counter<=1)
				{
			if (Application.loadedLevelName=="secondScene"&&!firtly.active && (timeLeft==GameTime ))
			{
				
						transform.position= new Vector3(140.943f, 1.464f, 120.8126f);
				transform.eulerAngles = new Vector3(0,180,0);
			}
			if (Application.loadedLevelName=="unitycar222"&&!firtly.active&& (timeLeft==GameTime))
			{
				transform.position= new Vector3(147f, 0.76f, 76.29f);
			transform.eulerAngles = new Vector3(0,249.3f,0);
			}
					if (Application.loadedLevelName=="third"&&!firtly.active&& (timeLeft==GameTime))
					{
						transform.position= new Vector3(580.86f, 87.127f, 956.64f);
						transform.eulerAngles = new Vector3(0,361.3f,0);

						// The third scene also places the trailer with each preview pose.
						trailer.transform.position=new Vector3(580.27f, 88.78f, 944);
						trailer.transform.eulerAngles=new Vector3(0,361.57f,0);
					}
				}
			if (counter>1f && counter <=1.6)
			{
				if (Application.loadedLevelName=="secondScene"&&!firtly.active && (timeLeft==GameTime ))
				{
					transform.position= new Vector3(137.62f, 1.464f, 78.23f);
				}
				if (Application.loadedLevelName=="unitycar222"&&!firtly.active && (timeLeft==GameTime))
				{
					transform.position= new Vector3(115.18f, 0.73f, 82.26f);
					transform.eulerAngles = new Vector3(0,180,0);
				}
				if (Application.loadedLevelName=="third"&&!firtly.active && (timeLeft==GameTime))
				{
					transform.position= new Vector3(704.84f, 87.39036f, 927.9099f);
					transform.eulerAngles = new Vector3(0,320.3f,0);

					trailer.transform.position=new Vector3(712.5f, 88.74f, 918);
					trailer.transform.eulerAngles=new Vector3(0,320.3f,0);
				}
			}
			// Wrapping here restarts the loop, so the first pose returns on the next frame.
			if (counter >1.6)
			{
				counter=0;
		
			}
		}
	}
	/// <summary>
	/// Unity can call this several times per frame, once per GUI event. During a live, unfinished
	/// run it draws the hint banner and the rounded countdown; once time_over or win is set it
	/// hands drawing to end.
	/// </summary>
	void OnGUI(){
		if (firtly.active && !time_over && !win)
		{
			// The banner is 420 pixels wide at the top edge, unless the important-message block
			// below enlarges it.
			buttonWidth=420;
			buttonX = (Screen.width - buttonWidth)/2;
			buttonHeight=50;
			buttonY = 0;


			// A new style copied from the skin's button is built on every call, so colour and size
			// changes made elsewhere do not carry over.
			myButtonStyle = new GUIStyle (GUI.skin.button);
			myButtonStyle.fontSize = 20;
			myButtonStyle.normal.textColor = Color.green;
			myButtonStyle.hover.textColor = Color.green;
			if (color=="red")
			{
				myButtonStyle.normal.textColor = Color.red;
				myButtonStyle.hover.textColor = Color.red;

			}
			if (color=="green")
			{
				myButtonStyle.normal.textColor = Color.green;
				myButtonStyle.hover.textColor = Color.green;
			}
			



			// The font is loaded from Resources on every call. If Fonts/comic is missing, Load
			// returns null and the style keeps the skin font.
			Font myCustomFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
			myButtonStyle.font = myCustomFont;
			 myButtonStyle.fontSize = 25;

			// An important message is enlarged and centred only while MessTime is positive and the
			// text differs from the last one dismissed (lastShownMessage). Once MessTime reaches 1 s or
			// less, the text is stored so the same text is not enlarged again until another
			// message has been shown.
			if (isImportantMessage && MessTime >0 )
			{
				if (!message.Equals(lastShownMessage))
				{
					myButtonStyle.fontSize = 35;
					buttonWidth=540;
					buttonX = (Screen.width - buttonWidth)/2;
					// The enlarged box is 540 wide and sits a third of the way down. With a
					// 720-pixel-high screen and a height of 50, y = (720 - 50) / 3, about 223.
					buttonY = (Screen.height - buttonHeight)/3;


					if (MessTime<=1)
					{
						MessTime=0;
						isImportantMessage=false;
						lastShownMessage=message;
					}
				}
			}

			myButtonStyle.alignment = TextAnchor.UpperCenter; 

			GUI.Box (new Rect (buttonX, buttonY, buttonWidth, buttonHeight), message, myButtonStyle);
			myButtonStyle.normal.textColor = Color.red;
			myButtonStyle.hover.textColor = Color.red;

			myButtonStyle.fontSize = 30;
			
			buttonX = (Screen.width - buttonWidth)/2;
			buttonWidth = 200;
			buttonX = (Screen.width - buttonWidth)/2;
			// The timer box sits 55 pixels from the top, just below the 50-high banner. RoundToInt
			// shows 9.6 s as 10.
			GUI.Box (new Rect (buttonX, 55, buttonWidth, 40), "Left:"+ Mathf.RoundToInt(timeLeft) +" s",myButtonStyle);
		

		}
		
		// Both flags stay set until Replay clears them, so the end panel is redrawn on every GUI
		// call until then.
		if (time_over || win)
		{
			
			end();
		}

	}

	/// <summary>
	/// Draws the result panel while neither ApplicationModel.menu_3 nor ApplicationModel.load is
	/// set. OnGUI reaches it on every GUI call after a run ends, so each step must be repeatable.
	/// Best times are only staged in update1 to update3 and result, and adCountPending limits the
	/// ad counter to one change per run.
	/// </summary>
	void end()
	{
		if (!ApplicationModel.menu_3 && !ApplicationModel.load)
		{
		int delta=0;
		buttonWidth = 470;
		buttonHeight = 400;
		// Deactivating firtly ends the live branch in Update and the banner in OnGUI.
		firtly.SetActive(false);

		string resultMessage=string.Empty;
		change.enabled = false; 
		change1.enabled = false; 
		change2.enabled = false; 
		change3.enabled = false; 
		change4.enabled = false; 
		change5.enabled = false;

		
		if (Application.loadedLevelName =="unitycar222"){

			
			message="Park between Yellow and Red car";
			
			// In this scene the panel is enlarged even on time over; the other two scenes enlarge
			// it only on a win.
			buttonWidth = 500;
			buttonHeight = 420;

			myButtonStyle.normal.textColor = Color.green;
			myButtonStyle.hover.textColor = Color.green;

				if (win)
				{
				myButtonStyle.normal.textColor = Color.green;
				myButtonStyle.hover.textColor = Color.green;

				// On a win the buttons move 40 pixels lower.
				delta=40;

				// GetInt returns 0 for a missing key, so 0 means there is no stored record. The
				// value kept under this key is elapsed seconds, rounded: with GameTime 60 and
				// timeLeft 37.4 the run took 22.6 s, shown as 23.
				if (PlayerPrefs.GetInt("timeLeft1")==0)
				{
					update1=true;
					result=Mathf.RoundToInt(GameTime-timeLeft);
					resultMessage="You have done it in "+Mathf.RoundToInt(GameTime-timeLeft)+"s";

				}
				else if (PlayerPrefs.GetInt("timeLeft1")>Mathf.RoundToInt(GameTime-timeLeft))
				{
											
					// A stored 30 against a run of 23 counts as faster, and the new time is staged
					// in result and update1.
					resultMessage="You have done it faster! \n Your new time is "+Mathf.RoundToInt(GameTime-timeLeft) +"s";
													update1=true;
					result=Mathf.RoundToInt(GameTime-timeLeft);
				}
						
							else if (PlayerPrefs.GetInt("timeLeft1")<=Mathf.RoundToInt(GameTime-timeLeft) && !update1)
					{
					// A stored 20 against a run of 23 lands here and shows both times. Equal times
					// also land here, so only a strictly faster run replaces the record.
					resultMessage="You have done it in "+Mathf.RoundToInt(GameTime-timeLeft)+"s" +"\n Your best result is "+" "+PlayerPrefs.GetInt("timeLeft1")+ "s";
				}
				}

				else 
					resultMessage="Time is over";
			



		}
		if(Application.loadedLevelName=="secondScene")
		{
	
			message="Park between Yellow and RED car";
			if (win)
			{
				
				buttonWidth = 500;
				buttonHeight = 420;
				
				delta=40;
				myButtonStyle.normal.textColor = Color.green;
				myButtonStyle.hover.textColor = Color.green;
				if (PlayerPrefs.GetInt("timeLeft2")==0)
				{
					update2=true;
					result=Mathf.RoundToInt(GameTime-timeLeft);
					resultMessage="You have done it in "+Mathf.RoundToInt(GameTime-timeLeft)+"s";
					
				}
				else if (PlayerPrefs.GetInt("timeLeft2")>Mathf.RoundToInt(GameTime-timeLeft))
				{
					
					resultMessage="You have done it faster! \n Your new time is "+Mathf.RoundToInt(GameTime-timeLeft) +"s";
					update2=true;
					result=Mathf.RoundToInt(GameTime-timeLeft);
				}
				
				else if (PlayerPrefs.GetInt("timeLeft2")<=Mathf.RoundToInt(GameTime-timeLeft) && !update2)
				{
					resultMessage="You have done it in "+Mathf.RoundToInt(GameTime-timeLeft)+"s" +"\n Your best result is "+" "+PlayerPrefs.GetInt("timeLeft2")+ "s";
				}
			}
				
				else 
				resultMessage="Time is over";
			
			
		}


		if (Application.loadedLevelName=="third")
		{

			message="Park between buildings car";
			if (win)
			{
				
				buttonWidth = 500;
				buttonHeight = 420;
				
				delta=40;
				myButtonStyle.normal.textColor = Color.green;
				myButtonStyle.hover.textColor = Color.green;
				if (PlayerPrefs.GetInt("timeLeft3")==0)
				{
					update3=true;
					result=Mathf.RoundToInt(GameTime-timeLeft);
					resultMessage="You have done it in "+Mathf.RoundToInt(GameTime-timeLeft)+"s";
					
				}
				else if (PlayerPrefs.GetInt("timeLeft3")>Mathf.RoundToInt(GameTime-timeLeft))
				{
					
					resultMessage="You have done it faster! \n Your new time is "+Mathf.RoundToInt(GameTime-timeLeft) +"s";
					update3=true;
					result=Mathf.RoundToInt(GameTime-timeLeft);
				}
				
				else if (PlayerPrefs.GetInt("timeLeft3")<=Mathf.RoundToInt(GameTime-timeLeft) && !update3)
				{
					resultMessage="You have done it in "+Mathf.RoundToInt(GameTime-timeLeft)+"s" +"\n Your best result is "+" "+PlayerPrefs.GetInt("timeLeft3")+ "s";
				}
			}
			
			else
				resultMessage="Time is over";


		}
		size=40;
		// Collision outranks everything set above, so even a run that also won shows Car Damaged
		// at size 60.
		if (collided)
		{
			myButtonStyle.normal.textColor = Color.red;
			myButtonStyle.hover.textColor = Color.red;
			resultMessage="Car Damaged";
			size=60;
			// adCountPending is set by initialPlace, so the counter changes once per run even though
			// end runs every frame.
			if (adCountPending)
			{
				// Each damaged run adds one. Example: crash gives 1, a second crash gives 2 and
				// shows an ad, then the count returns to 0. A time-over or won run sets the count
				// to 2 directly.
				showCounter++;
				adCountPending=false;
			}
			
		}

		else
		if (win==false)
		{
			// A time-over run without a collision forces the count to 2, so this end panel shows
			// an ad if one has loaded.
			if (adCountPending)
			{
				showCounter=2;
				adCountPending=false;
			}
			resultMessage="Time is over";
			myButtonStyle.normal.textColor = Color.red;
			myButtonStyle.hover.textColor = Color.red;
			size=60;
		}



		if (adCountPending && win)
		{
			showCounter=2;
			adCountPending=false;
		}
		// showAd stays true until an ad is actually shown, so this retries on every call while the
		// panel is up.
		if (showAd)
		{ 
			Debug.Log("SHOWING");

			ShowInterstitial();

		}
		// When load is set, the result text becomes Loading... at size 70.
		if (load)
		{
			size=70;
			resultMessage="Loading...";
		}
						myButtonStyle.fontSize = size;

						buttonX = (Screen.width - buttonWidth)/2;
						// Centres the panel: with a 1280 by 720 screen and a 500 by 420 panel, the
						// origin is (390, 150).
						buttonY = (Screen.height - buttonHeight)/2;




						// Rects inside the group are measured from its top-left corner until
						// EndGroup.
						GUI.BeginGroup (new Rect (buttonX, buttonY, buttonWidth, buttonHeight));
						GUI.Box (new Rect (0f, 0f, buttonWidth, buttonHeight), string.Empty, myButtonStyle);
						GUI.Box (new Rect (0f, 0f, buttonWidth, buttonHeight), string.Empty, myButtonStyle);
						GUI.Box (new Rect (0f, 0f, buttonWidth, buttonHeight), resultMessage, myButtonStyle);						
		myButtonStyle.normal.textColor = Color.green;
		myButtonStyle.hover.textColor = Color.green;
		if (win)
		{
		myButtonStyle.normal.textColor = Color.red;
		myButtonStyle.hover.textColor = Color.red;
		}
		myButtonStyle.fontSize = 60;
				// Replay puts the car back at the level's start through initialPlace, which also
				// resets timeLeft to GameTime, so the 10 set just before never lasts.
				if (GUI.Button (new Rect (10f, 100+delta, buttonWidth-20, 90), new GUIContent("Replay",replay,"hint"),myButtonStyle)) 
					{

			Debug.Log("replaychik!");
			time_over=false;
			timeLeft=10;
			change.enabled = true; 
			change1.enabled = true; 
			change2.enabled = true; 
			change3.enabled = true; 
			change4.enabled = false; 
			change5.enabled = true;
			rigidbody.velocity= new Vector3(0,0,0);
			initialPlace();
			}
		
		//----------------------EXIT ----------------
		
		myButtonStyle.fontSize=50;

		myButtonStyle.normal.textColor = Color.white;
		myButtonStyle.hover.textColor = Color.white;
		if (GUI.Button (new Rect (10f, 210+delta, buttonWidth-20, 70), "Other Levels",myButtonStyle) ) 
		{
			// A pending best time is written to PlayerPrefs only on Other Levels, Exit or the next
			// initialPlace. result holds the last finished run's time for whichever level flag
			// is set.
			if (update1)
			{
				PlayerPrefs.SetInt("timeLeft1",result);
				update1=false;
			}
			if (update2)
			{
				PlayerPrefs.SetInt("timeLeft2",result);
				update2=false;
			}
			if(update3)
			{
				PlayerPrefs.SetInt("timeLeft3",result);
				update3=false;
			}
			// Setting ApplicationModel.load and menu_3 makes the guard at the top of end fail, so
			// the panel is no longer drawn after this click.
			ApplicationModel.load=true;
			showCounter=0;
						ApplicationModel.menu_3=true;
			firtly.SetActive(false);
		}
		// Exit writes the same pending records before quitting. Application.Quit has no effect in
		// the editor, so there the panel stays up.
		if (GUI.Button (new Rect (120f, 300+delta, buttonWidth-220, 70), "Exit",myButtonStyle)) 
		{
			if (update1)
			{
				PlayerPrefs.SetInt("timeLeft1",result);
				update1=false;
			}
			if (update2)
			{
				PlayerPrefs.SetInt("timeLeft2",result);
				update2=false;
			}
			if (update3)
			{
				PlayerPrefs.SetInt("timeLeft3",result);
				update3=false;
			}
			Application.Quit();
		}
		GUI.EndGroup ();
		
			
	}
	}
	
	/// <summary>
	/// Reacts to triggers by object name and ignores other names. The blocks are separate ifs, so
	/// each entered object is handled only by the block matching its name.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		// Entering camera_back hides text2, the indicator and, during a live run, the guide text.
		// In the third scene the text is rotated to 180 degrees and the indicator is turned back
		// on.
		if (other.gameObject.name=="camera_back") {
			if (Application.loadedLevelName=="secondScene" && firtly.active)
				text.transform.eulerAngles=new Vector3(0,90,0);
			if (Application.loadedLevelName=="unitycar222"&& firtly.active)

			{
			text.SetActive(false);
			}
			text2.SetActive(false);

			indicator.enabled=false;
			if (firtly.active)
			{
				
				text.SetActive(false);
			}
			if (Application.loadedLevelName=="third")
			{
				text.transform.eulerAngles=new Vector3(0,180,0);
				indicator.enabled=true;

			}
			
		}
		if (other.gameObject.name=="second_camera_trigger")
		{
			if (firtly.active)
				second_camera_change.SetActive(true);

		}

		if (other.gameObject.name=="restrict"){//места которые ограничивают камеру
			

			// Touching a restrict trigger restarts the run through initialPlace, whether or not a
			// run is live. It shows an enlarged intro message for about five seconds, until
			// MessTime falls to 1.
			initialPlace();
			if (Application.loadedLevelName=="third")
				message="Let's park this big truck";
			else
			message="Let's park a car";
			isImportantMessage=true;
			MessTime=6;
		}

		// Zone flags are only raised here; OnTriggerExit and initialPlace lower them.
		if(other.gameObject.name=="Cube1"){
			
			
			cube1=true;
			info="cube1=true;";//для дебага
			if (cube1)
				Debug.Log("it is true1");
		}
		
		if(other.gameObject.name=="Cube2"){
			
			cube2=true;
			info="cube2=true;";//для дебага
			if (cube2)
				Debug.Log("it is true2");
		}
		
		if(other.gameObject.name=="Cube3"){
			
			cube3=true;
			info="cube3=true;";//для дебага
			Debug.Log("it is true3");
		}
		if(other.gameObject.name=="Cube4"){

			cube4=true;
			info="cube4=true;";//для дебага
			Debug.Log("it is true2");
		}


	}

	/// <summary>
	/// Starts or restarts a run. It arms the ad for this run, reactivates firtly, clears win,
	/// collided and the zone flags, and flushes any staged best time before timeLeft is reset. It
	/// then puts the vehicle at its scene's start pose with zero velocity. It does not clear
	/// time_over; Replay resets that itself.
	/// </summary>
	void initialPlace(){
		ApplicationModel.isInit=true;
		showAd=true;
		adCountPending=true;
		firtly.SetActive(true);
		win = false;
		collided = false;
		cube1=false;
		cube2=false;
		cube3=false;
		cube4=false;


		// Flushing here keeps a record from the finished run before the next run can stage a new
		// result.
		if (update1)
		{
			PlayerPrefs.SetInt("timeLeft1",result);
			update1=false;
		}
		if (update2)
		{
			PlayerPrefs.SetInt("timeLeft2",result);
			update2=false;
		}
		if (update3)
		{
			PlayerPrefs.SetInt("timeLeft3",result);
			update3=false;
		}
		timeLeft=GameTime;


		// Clearing checker and Col_detecter starts the run clean. An active Col_detecter would end
		// the new run on its first frame, and a leftover checker would count toward the win.
		if (Application.loadedLevelName=="third")
		{
			checker.SetActive(false);
			Col_detecter.SetActive(false);
			second_camera_change.SetActive(false);

			text.transform.eulerAngles=new Vector3(0,-90,0);

			transform.position= new Vector3(704.84f, 87.39036f, 927.9099f);
			
			
			transform.eulerAngles = new Vector3(0,320.3f,0);
			
			trailer.transform.position=new Vector3(712.5f, 88.74f, 918);
			trailer.transform.eulerAngles=new Vector3(0,320.3f,0);
			message = "Park between buildings";
			firtly.SetActive(true);
			ApplicationModel.third_cam=false;
		}

		if (Application.loadedLevelName=="unitycar222"){

			transform.position= new Vector3(135.84f, 0.76f, 73.499f);
			
			
			transform.eulerAngles = new Vector3(0,256.3f,0);
			
			
			message = "Park between Yellow and RED car";
			firtly.SetActive(true);
		}
		// secondScene does not reactivate firtly in this block; it relies on the SetActive call at
		// the top.
		if (Application.loadedLevelName=="secondScene")
		{
			
			text.transform.eulerAngles=new Vector3(0,180,0);
			transform.position= new Vector3(140.943f, 1.464f, 109.8126f);
			
			
			transform.eulerAngles = new Vector3(0,180,0);
			message="Park between Yellow and RED car";
		}
				
		rigidbody.velocity= new Vector3(0,0,0);
	}

	void OnCollision(Collision collisionInfo)//UNUSED
	{
		
		Debug.Log(collisionInfo.gameObject.name);
	}
	
	/// <summary>
	/// Any collider contact, reported on every physics step while it lasts, ends the run as
	/// damaged. It does not check firtly, so contact outside a live run also sets collided and
	/// time_over until Replay clears them.
	/// </summary>
	void OnCollisionStay(Collision collisionInfo) {
		collided=true;
		Debug.Log("colided");
		time_over=true;
		
		change.enabled = false; change1.enabled = false; change2.enabled = false; change3.enabled = false; change4.enabled = false; change5.enabled = false;
		rigidbody.velocity= new Vector3(0,0,0);





	}


	/// <summary>
	/// Undoes OnTriggerEnter by name. Leaving camera_back restores text2, the indicator and, during
	/// a live run, the guide text. Leaving second_camera_trigger deactivates second_camera_change
	/// regardless of firtly, and leaving a zone clears its flag.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if (other.gameObject.name=="camera_back") { 
						Debug.Log ("Entered to camera change");

			text2.SetActive(true);
			indicator.enabled = true;
			if (firtly.active)

			{
				text.SetActive(true);
			}
				}
		if (other.gameObject.name=="second_camera_trigger")
		{
			second_camera_change.SetActive(false);
		}



		if(other.gameObject.name=="Cube1"){
			Debug.Log("it is false1");
			cube1=false;
			
		}
		
		if(other.gameObject.name=="Cube2"){
			cube2=false;
			Debug.Log("it is false2");
		}
		
		if(other.gameObject.name=="Cube3"){
			
			cube3=false;
			Debug.Log("it is false3");
		}
		if(other.gameObject.name=="Cube4"){
			cube4=false;
			Debug.Log("it is false4");
		}
		
	}

	void Awake()
	{

	}



}
