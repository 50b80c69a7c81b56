/*
 * Runs the camera views and the menu screens for a driving scene. Start picks a first view by
 * scene name, and Update does the same again when ApplicationModel.isInit is set. Every view
 * change goes through SetCamera, which writes fields on the CarCameras component fetched in Awake.
 * Update also watches light2: when it turns on, the current view is saved and view 4 is shown;
 * when it turns off, the saved view comes back. OnGUI draws either the level-select screen
 * (ApplicationModel.menu_3 or levelLoading) or the start menu (guiB), and a touch on MENU brings
 * the start menu back.
 */
using UnityEngine;

public class CarCamerasController : MonoBehaviour
{
#region Public Variables

	public GameObject activator;
	/// <summary>
	/// Fetched from the same GameObject in Awake; every SetCamera call writes through it, so the
	/// component must be present.
	/// </summary>
	CarCameras carCameras;
	
	/// <summary>
	/// Per-axis sums built by FindMaxBoundingSize, reset to zero on each call.
	/// </summary>
	float sizex;
	float sizey;
	float sizez;
	/// <summary>
	/// The three external sizes are added to the matching summed axis before the largest value is
	/// taken.
	/// </summary>
	[HideInInspector]
	public float externalSizex;
	[HideInInspector]
	public float externalSizey;
	[HideInInspector]
	public float externalSizez;
	/// <summary>
	/// Holds the view index last passed to SetCamera.
	/// </summary>
	int cameraIndex;
	int i2;
	/// <summary>
	/// Holds the view that was current when light2 turned on, so that view can be restored when it
	/// turns off.
	/// </summary>
	int viewBeforeReverse;
	/// <summary>
	/// Frame counter for the cone-light blink, reset to 0 after it passes 20.
	/// </summary>
	int blinkFrame;
	/// <summary>
	/// reverse is armed on every frame light2 is inactive and used once when light2 becomes active;
	/// reverse2 marks that the reverse view is in use, so the restore runs once.
	/// </summary>
	bool reverse;
	bool reverse2;
	public GUITexture change;
	public GUITexture MENU;
	public GameObject light2;
	public Light LF1;
	public Light LF2;
	public Light LF3;
	public Light LF4;
	public Light LF5;
	public Light LF6;
	
	public float buttonWidth;
	public float buttonHeight; 
	public float buttonX;
	public float buttonY;   
	
	public bool LightEnabled;
	public bool guiB;
	public GameObject  firtly;
	public GameObject  text;
	
	public bool camera_back;
	public Texture scr_1;
	public Texture scr_2;
	public Texture scr_3;
		
	public GameObject PlayerCamera;
	
	public Texture customImage;
	
	/// <summary>
	/// Set when a level button starts a scene load; after that, OnGUI keeps drawing the loading
	/// screen.
	/// </summary>
	private bool levelLoading;
	private GUISkin guiSkin;
	Vector3 velocity;
	int timer;

	int i4;
	
    /// <summary>
    /// True after a touch on MENU: the start button then reads "Resume", and further MENU touches
    /// are ignored until that button is pressed.
    /// </summary>
    bool resume_text;
    bool load;
    int sizeLoad;
	#endregion
	
	/// <summary>
	/// Scenes other than these three keep whatever view CarCameras already has. Unity runs Awake
	/// before Start, so carCameras is already set here.
	/// </summary>
	void Start()
	{
		levelLoading = false;
		camera_back = false;
	    guiB = true;
		resume_text = false;
        load = false;
        sizeLoad = 70;
		if (Application.loadedLevelName == "unitycar222")
		{
			SetCamera(3, carCameras.mtarget, false);
		}

		if (Application.loadedLevelName == "secondScene")
		{
			SetCamera(3, carCameras.mtarget, false);
		}
		if (Application.loadedLevelName == "third")
		{
			SetCamera(2, carCameras.mtarget, false);
		}
	}

	/// <summary>
	/// Inspector values of LF1 to LF6 are replaced here; GameObject.Find only returns active
	/// objects, so each "SpotlightN" object must exist and be active at load.
	/// </summary>
	void Awake()
	{
		i4 = 0;
   		light2.SetActive(false);
		firtly.SetActive(false);
		carCameras = GetComponent<CarCameras>();
	    LF1 = GameObject.Find("Spotlight1").GetComponent<Light>();
		LF2 = GameObject.Find("Spotlight2").GetComponent<Light>();
		LF4 = GameObject.Find("Spotlight4").GetComponent<Light>();
		LF3 = GameObject.Find("Spotlight3").GetComponent<Light>();
		LF5 = GameObject.Find("Spotlight5").GetComponent<Light>();
		LF6 = GameObject.Find("Spotlight6").GetComponent<Light>();
	    buttonWidth = 500f;
	    buttonHeight = 220f;
	    // On a 1920x1080 screen, buttonX = (1920 - 500) / 2 = 710 and buttonY = (1080 - 220) / 1.1
	    // ≈ 781.8; OnGUI overwrites both while guiB is true.
	    buttonX = (Screen.width -  buttonWidth) / 2;
	    buttonY = (Screen.height -  buttonHeight) / 1.1f;
	}
	
	/// <summary>
	/// Adds up the world-space bounds of each qualifying collider per axis rather than taking their
	/// union; colliders of 2x1x4 and 2x1x1 give sums of 4, 2 and 5, so the result is 5 plus
	/// externalSizez. An empty array returns the largest external size.
	/// </summary>
	float FindMaxBoundingSize(Collider[] colliders)
	{
		sizex = 0;
		sizey = 0;
		sizez = 0;
		if (colliders.Length != 0) {
			foreach (Collider col in colliders) {
				if(col.gameObject.layer != LayerMask.NameToLayer("Wheel") &&
					col.transform.GetComponent<FuelTank>()==null){ //Only account for the body's size,
					                         //wheels and fuel tanks are ignored			
					sizex += col.bounds.size.x;
					sizey += col.bounds.size.y;
					sizez += col.bounds.size.z;
				}

			}
			
		}
		// Only the largest axis is returned, and SetCamera uses it as the follow distance.
		return Mathf.Max(new float[] {sizex + externalSizex, sizey + externalSizey, sizez + externalSizez});
	}
	
	/// <summary>
	/// Immediate-mode GUI: this may run several times per frame, and the style and font are built
	/// again on each call.
	/// </summary>
	void OnGUI()
	{
		GUI.backgroundColor = Color.black;

		// levelLoading stays true after a level button starts loading, so this screen keeps
		// drawing with the "Loading..." title until the scene changes.
		if (ApplicationModel.menu_3 || levelLoading)
		{
            string best1 = "-";
            string best2 = "-";
            string best3 = "-";
            string text = "Choose the level:";
            // PlayerPrefs.GetInt returns 0 for a missing key, so an unset best time and a stored 0
            // both show "-".
            if (PlayerPrefs.GetInt("timeLeft1") == 0)
            {

            }
            else
            {
                best1 = PlayerPrefs.GetInt("timeLeft1") + "s";
            }
            if (PlayerPrefs.GetInt("timeLeft2") == 0)
            {

            }
            else
            {
                best2 = PlayerPrefs.GetInt("timeLeft2") + "s";
            }
            if (PlayerPrefs.GetInt("timeLeft3") == 0)
            {

            }
            else
            {
                best3 = PlayerPrefs.GetInt("timeLeft3") + "s";
            }
            
			GUIStyle LabelStyle2 =  new GUIStyle(GUI.skin.button);
			LabelStyle2.fontSize = 36;
			Font font = (Font)Resources.Load("Fonts/comic", typeof(Font));
			LabelStyle2.font = font;
			LabelStyle2.normal.textColor = Color.green;
			LabelStyle2.hover.textColor = Color.green;
			LabelStyle2.alignment = TextAnchor.UpperCenter;

			LabelStyle2.fontSize = 55;
            if (levelLoading)
            {
                text = "Loading...";
                LabelStyle2.normal.textColor = Color.red;
                LabelStyle2.hover.textColor = Color.red;
            }
			// Seven identical full-screen boxes are drawn on top of each other, and only the last
			// one carries the title text.
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), string.Empty, LabelStyle2);
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), string.Empty, LabelStyle2);
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), string.Empty, LabelStyle2);
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), string.Empty, LabelStyle2);
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), string.Empty, LabelStyle2);
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), string.Empty, LabelStyle2);
			GUI.Box(new Rect(0, 10f, Screen.width, Screen.height), text, LabelStyle2);
			LabelStyle2.fontSize = 36;
			LabelStyle2.normal.textColor = Color.white;
			LabelStyle2.hover.textColor = Color.white;
			GUI.backgroundColor = Color.yellow;
			// The three buttons split the screen into thirds: with a width of 1200, each is 390
			// wide, starting at x 0, 405 and 805. Choosing the scene that is already loaded only
			// closes the menu and clears ApplicationModel.load, with no reload.
			if (GUI.Button(new Rect(0, 80f, Screen.width / 3 - 10, Screen.height), new GUIContent(string.Empty, scr_1, "hint"))) 
            {
			    if (Application.loadedLevelName == "secondScene")
                {
                    ApplicationModel.menu_3 = false;
				    ApplicationModel.load = false;
                }
                else
                {
                    ApplicationModel.menu_3 = false;
				    levelLoading = true;
                    Application.LoadLevel("secondScene");
                }
                
			}
			
			if (GUI.Button(new Rect(Screen.width / 3 + 5, 80f, Screen.width / 3 - 10, Screen.height), new GUIContent(string.Empty, scr_2, "hint"))) 
            {
			    if (Application.loadedLevelName == "unitycar222")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    levelLoading = true;
                    ApplicationModel.menu_3 = false;
                    Application.LoadLevel("unitycar222"); 
                }
			}
		
			if (GUI.Button(new Rect(2 * Screen.width / 3 +5, 80f, Screen.width / 3 - 10, Screen.height), new GUIContent(string.Empty, scr_3, "hint"))) 
            {
			    if (Application.loadedLevelName == "third")
                {
				    ApplicationModel.menu_3 = false;
				    ApplicationModel.load = false;
                }
                else
                {
                    levelLoading = true;
                    ApplicationModel.menu_3 = false;
                    Application.LoadLevel("third"); 
                }
			}
			// The labels are drawn after the buttons so they sit on top of the screenshot images;
			// the column order must stay matched to the scene each button loads.
			GUI.Box(new Rect(0, 80f, Screen.width / 3 - 10, 60f), "Parallel parking", LabelStyle2);
			GUI.Box(new Rect(Screen.width / 3 + 5, 80f, Screen.width / 3 - 10, 60f), "Reverse parking", LabelStyle2);
			GUI.Box(new Rect(2 * Screen.width / 3 + 5, 80f, Screen.width / 3 - 10, 60f), "Truck parking", LabelStyle2);
			LabelStyle2.fontSize = 26;
			LabelStyle2.normal.textColor = Color.white;
			LabelStyle2.hover.textColor = Color.white;
			GUI.backgroundColor = Color.red;
			// The first column shows timeLeft2 and the second timeLeft1, the other way round from
			// the best1/best2 order; any change to the keys has to keep this pairing between column
			// and level.
			GUI.Box(new Rect(0, Screen.height / 1.25f, Screen.width / 3 - 10, 70), "Your best:\n" + best2, LabelStyle2);
			GUI.Box(new Rect(Screen.width / 3 + 5, Screen.height / 1.25f, Screen.width / 3 - 10, 70), "Your best:\n" + best1, LabelStyle2);
			GUI.Box(new Rect(2 * Screen.width / 3 + 5, Screen.height / 1.25f, Screen.width / 3 - 10, 70), "Your best:\n" + best3, LabelStyle2);
		}
		else if (!levelLoading)
		{
			GUIStyle LabelStyle2 =  new GUIStyle(GUI.skin.button);
			LabelStyle2.fontSize = 36;
			Font font = (Font)Resources.Load("Fonts/comic", typeof(Font));
			LabelStyle2.font = font;
			LabelStyle2.normal.textColor = Color.green;
			LabelStyle2.hover.textColor = Color.green;
			LabelStyle2.alignment = TextAnchor.UpperCenter;

			// guiB is cleared by the start button and set again by a MENU touch in Update.
			if (guiB)
			{
				buttonWidth = 600f;
				buttonHeight = 340f;
				buttonX = (Screen.width - buttonWidth) / 2;
				// The button block sits flush with the bottom of the screen.
				buttonY = Screen.height -  buttonHeight;
                string startText = string.Empty;
                string title = string.Empty;
                string s2 = string.Empty;
				if (resume_text)
				{
					startText = "Resume";
				}
				else
				{
					startText = "Accept challenge!";
				}
                if (Application.loadedLevelName == "unitycar222")
                {
                    title = "Make a Reverse parking in minute";
                    s2 = "Parallel parking";
                }
                if (Application.loadedLevelName == "secondScene")
                {
                    title = "Make a Parallel parking in minute";
                    s2 = "Reverse parking";
                }
                if (Application.loadedLevelName == "third")
                {
                    title = "Reverse truck parking in 3 minute";
                    s2 = "Truck parking";
                }
				// The title group is pinned to the top of the screen, while the button group below
				// sits at buttonY.
				GUI.BeginGroup(new Rect(buttonX, 0, buttonWidth, buttonHeight));
				// When load is true, the title is replaced by "Loading..." at size 36; otherwise
				// the title uses size 38.
				if (load)
                {
                    sizeLoad = 36;
                    title = "Loading...";
				}
                else
                {
                    sizeLoad = 38;
                }
                LabelStyle2.fontSize = sizeLoad;
				GUI.Box(new Rect(0, 5f, buttonWidth, 50f), string.Empty, LabelStyle2);
				GUI.Box(new Rect(0, 5f, buttonWidth, 50f), string.Empty, LabelStyle2);
				GUI.Box(new Rect(0, 5f, buttonWidth, 50f), string.Empty, LabelStyle2);
				GUI.Box(new Rect(0, 5f, buttonWidth, 50f), title, LabelStyle2);
				LabelStyle2.normal.textColor = Color.green;
				LabelStyle2.hover.textColor = Color.green;
				LabelStyle2.fontSize = 55;
				GUI.EndGroup();
				GUI.BeginGroup(new Rect(buttonX, buttonY, buttonWidth, buttonHeight));
				
				// Setting GUI.enabled to false greys out the controls drawn after it in this pass.
				// Clearing resume_text lets a MENU touch pause the game again.
				if (GUI.Button(new Rect(10, 80f, buttonWidth - 20f, 80f), startText, LabelStyle2))
				{
					guiB = false;
					carCameras.activator = true;
					firtly.SetActive(true);
					GUI.enabled = false;
					resume_text = false;
				}
				LabelStyle2.normal.textColor = Color.white;
				LabelStyle2.hover.textColor = Color.white;
				// Setting menu_3 makes the next OnGUI pass draw the level-select screen and makes
				// Update pause audio.
				if (GUI.Button(new Rect(10,170f, buttonWidth - 20f, 80f), "Other Levels", LabelStyle2))
				{
					ApplicationModel.menu_3 = true;
					firtly.SetActive(false);
				}
				
				if (GUI.Button(new Rect(10,260f, buttonWidth - 20f, 80f), "Exit", LabelStyle2))
                {
					Application.Quit();
				}
				GUI.EndGroup();
			}
		}
			
			
        
	}
	
    /// <summary>
    /// The three CarCameras flags are cleared first, then one branch sets up the view. Indices 0
    /// and 3 to 7 need a non-null target; any other index only clears the flags. When newTarget is
    /// true, mtarget is replaced before the child searches below, which look under mtarget.
    /// </summary>
    public void SetCamera(int index, Transform target, bool newTarget) 
    {
		// cameraIndex is the current view index; the C key cycles from it and the reverse view
		// stores it in viewBeforeReverse so it can be restored later.
		cameraIndex = index;
        if(newTarget) 
            carCameras.mtarget = target;

        

        carCameras.dampFixedCamera = false;
        carCameras.mouseOrbitFixedCamera = false;
        carCameras.driverView = false;
	    

        // With index 0 and a null target, no branch matches, so fixedLook keeps its earlier value.
        if (index == 0 && target != null) 
            carCameras.fixedLook = true;

        else if (index == 1) 
            carCameras.mycamera = CarCameras.Cameras.FixedTo;

        else if (index == 2)
        {
			// GetComponentsInChildren includes the root, and the last match in its order wins; if
			// nothing matches, target keeps its earlier value.
			foreach (Transform child in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
            {
				if (child.gameObject.tag == "Fixed_Camera_Driver_View" || child.gameObject.name == "Fixed_Camera_Driver_View")
					carCameras.target = child;
			}
	        carCameras.distance = 0;
	        carCameras.height = 0;
			carCameras.pitchAngle = 0;
			carCameras.yawAngle = 0;
			carCameras.dampFixedCamera = false;
			carCameras.mouseOrbitFixedCamera = true;
			carCameras.x = 0;
			carCameras.y = 0;
			carCameras.driverView = true;
            
            carCameras.mycamera = CarCameras.Cameras.FixedTo;
        }
        else if (index == 3 && target!=null) 
        {
            carCameras.mycamera = CarCameras.Cameras.SmoothLookAt;
			
			// The child found here is replaced at the target assignment below, so this view ends
			// up following target itself.
			foreach (Transform child in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
			{
				if(child.gameObject.tag == "Fixed_Camera_1" || child.gameObject.name == "Fixed_Camera_1")
					carCameras.target = child;

			}
            carCameras.mycamera = CarCameras.Cameras.SmoothLookAt; 
            carCameras.rotationDamping = 3;
            carCameras.heightDamping = 50;
            carCameras.target = target;
            Collider[] colliders = target.gameObject.GetComponentsInChildren<Collider>();
            carCameras.distance = FindMaxBoundingSize(colliders); 
            // A size of 10 gives distance 10, height 4 and pitch -4; a size of 3 is raised to 4,
            // giving height 1.6 and pitch -1.6.
            if (carCameras.distance < 4) carCameras.distance = 4;
            carCameras.height = carCameras.distance/2.5f;
            carCameras.pitchAngle = -carCameras.height;
            carCameras.yawAngle = 0; 
			

        }
        else if (index == 4 && target != null) 
        {
            carCameras.mycamera = CarCameras.Cameras.FixedTo;
			foreach (Transform child in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
			{
				if(child.gameObject.tag == "Fixed_Camera_2" || child.gameObject.name == "Fixed_Camera_2")
					carCameras.target = child;
			}
	        carCameras.distance = 0;
	        carCameras.height = 0;
	        carCameras.pitchAngle = 0; 
	        carCameras.yawAngle = 0; 
        }
        else if (index == 5 && target != null)
        { 
            carCameras.mycamera = CarCameras.Cameras.SmoothLookAt; 
            carCameras.rotationDamping = 3;
            carCameras.heightDamping = 50;
            carCameras.target = target;
			
            Collider[] colliders = target.gameObject.GetComponentsInChildren<Collider>();
            carCameras.distance = FindMaxBoundingSize(colliders);
            if (carCameras.distance < 4) carCameras.distance = 4;
            // This side view uses half the distance as height, with a yaw of 90: distance 6 gives
            // height 3 and pitch -3.
            carCameras.height = carCameras.distance/2;
            carCameras.pitchAngle = -carCameras.height;
            carCameras.yawAngle = 90;
        }
        else if (index == 6 && target != null)
        {
            carCameras.mycamera = CarCameras.Cameras.MouseOrbit;
            carCameras.target = target;
            // The previous distance is kept if it lies within [distanceMin, distanceMax];
            // otherwise it becomes 5. The orbit angles are taken from the current transform, so
            // the view starts where the camera already faces.
            if (carCameras.distance < carCameras.distanceMin || carCameras.distance > carCameras.distanceMax) 
                carCameras.distance = 5;
            carCameras.x = carCameras.myTransform.eulerAngles.y;
            carCameras.y = carCameras.myTransform.eulerAngles.x;
        }
        else if (index == 7 && target != null) 
		{
            carCameras.mycamera =  CarCameras.Cameras.Map;
            carCameras.target = target;
            carCameras.distance = 0;
            carCameras.height = 0;
            carCameras.pitchAngle = 0; 
            carCameras.yawAngle = 0;  	
        }
	}

    // Update is called once per frame
    void Update()
	{
		// A one-shot request to set the scene's starting view again; the flag is cleared in the
		// same frame.
		if(ApplicationModel.isInit)
		{
			if (Application.loadedLevelName == "unitycar222")
			{
				SetCamera(3, carCameras.mtarget, false);
			}

			if (Application.loadedLevelName == "secondScene")
			{
				SetCamera(3, carCameras.mtarget, false);
			}
			if (Application.loadedLevelName == "third")
			{
				SetCamera(2, carCameras.mtarget, false);
			}
			ApplicationModel.isInit = false;
		}
		// fixedLook is rewritten every frame from whether text is active, overriding any value
		// that SetCamera or the C key set earlier.
		if (text.active==false)
		{
			carCameras.fixedLook = true;
			i4 = 1;
		}
		else
		{
			carCameras.fixedLook = false;

		}
		
		if (ApplicationModel.menu_3)//pause audio while the level menu is shown
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}

		// light2 being active drives the reverse handling: on its first active frame the view
		// switches to 4, and on its first inactive frame the saved view is restored.
		if (light2.active)
		{
		if (Application.loadedLevelName == "unitycar222")
		{
				// Only in "unitycar222" do cones 5 and 6 stay lit the whole time light2 is active.
				blinkFrame = blinkFrame + 1;
				LF5.enabled = true;
				LF6.enabled = true;
			// blinkFrame counts frames: cones 1 to 4 are on for frames 0 to 9 and off for frames 10
			// to 20, then the cycle repeats, so the blink rate depends on frame rate.
			if (blinkFrame>= 10)//blink the cone lights
			{
				LF1.enabled = false;
				LF2.enabled = false;
				LF3.enabled = false;
				LF4.enabled = false;
				if (blinkFrame>20)
				{
					LF1.enabled = true;
					LF2.enabled = true;
					LF3.enabled = true;
					LF4.enabled = true;

					blinkFrame = 0;
				}
			}
		}
			// reverse starts false and is set on inactive frames; since Awake hides light2, the
			// first inactive frame arms it.
			if (reverse == true)
			{
				viewBeforeReverse = cameraIndex;
				Debug.Log("reversed cam");
				if (carCameras.fixedLook == false)
				{
					SetCamera(4, carCameras.mtarget, false);
				}
				
				LightEnabled = true; 
				reverse = false;
				reverse2 = true; 
			}
		}
		else
		{
			reverse = true;
			
			// If fixedLook is true, reverse2 stays set and the restore is tried again on later
			// frames.
			if (reverse2 == true && carCameras.fixedLook == false)
			{
				
				SetCamera(viewBeforeReverse, carCameras.mtarget, true);
				LF1.enabled = false;
				LF2.enabled = false;
				LF3.enabled = false;
				LF4.enabled = false;
				LF5.enabled = false;
				LF6.enabled = false;
				Debug.Log("not reversed cam"+viewBeforeReverse);
				reverse2 = false;
				LightEnabled = true;
			}

		}
		// The C key cycles through views 0, 2, 3, 4 and back to 0: view 1 is skipped, and 5 wraps
		// to 0. For example, from 4 the index becomes 5 and then 0. The key does nothing in Map
		// mode.
		if (carCameras.mycamera != CarCameras.Cameras.Map && Input.GetKeyDown(KeyCode.C))
		{

			if (cameraIndex != 0)
			{
				carCameras.fixedLook = false;
			}
			cameraIndex++;
			if (cameraIndex == 1)
			{
				cameraIndex = 2;

			}
            if (cameraIndex == 5)
            {
                cameraIndex = 0;
            }
			SetCamera(cameraIndex, carCameras.mtarget, false);
		}
		
        int count = Input.touchCount;
		// Touches are only read while firtly is active. Any phase except Ended counts, and
		// resume_text stops repeats during one press.
		if (Input.touchCount > 0 && firtly.active ==true)
		{

            for (int i = 0; i < count; i++)
            {

                Touch t = Input.GetTouch(i);
                if (t.phase != TouchPhase.Ended)
                {

                    if (MENU != null && MENU.HitTest(t.position) && resume_text == false)
                    {
                        guiB = true;
                        resume_text = true;
                        carCameras.activator = false;
                        firtly.SetActive(false);
                    }
                   
                }
            }
		}
	}
}
