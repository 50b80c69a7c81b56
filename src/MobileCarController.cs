using System;
using UnityEngine;

/// <summary>
/// Car controller working for mobile platform (iOS, Android,..)
/// </summary>
public class MobileCarController : CarController {
    #region Variables, Properties
    /// <summary>
    /// Touch Button
    /// </summary>
    [Serializable]
    public class TouchButton {
        /// <summary>
        /// Texture of Button
        /// </summary>
        public GUITexture texture;
        /// <summary>
        /// Transparency of Button when Pressing down
        /// </summary>
        public float alphaButtonDown = 0.2f;
        /// <summary>
        /// Transparency of Button when Released
        /// </summary>
        public float alphaButtonReleased = 0.3f;
    }

    /// <summary>
    /// Maximum steer angle of virtual steering wheel
    /// </summary>
    public float steeringWheelMaximumSteerAngle = 270f;
    /// <summary>
    /// Steering Wheel Buttons
    /// </summary>
    public TouchButton throttleButton, brakeButton, handbrakeButton, gearUpButton, gearDownButton;
    /// <summary>
    /// Steering Wheel Texture2D
    /// </summary>
    public Texture2D steeringWheelTexture;
    /// <summary>
    /// Virtual steering wheel GUI scale
    /// </summary>
    public float steeringWheelGuiScale = 256f;
    /// <summary>
    /// Virtual steering wheel pivot position
    /// </summary>
    public Vector2 steeringWheelPivotPos = Vector2.zero;
    /// <summary>
    /// Virtual steering wheel speed of going back to zero position
    /// </summary>
    public float steeringWheelResetPosSpeed = 200f;
    /// <summary>
    /// Steer angle of virtual steering wheel
    /// </summary>
    private float steeringWheelsteerAngle;
    /// <summary>
    /// Is touching on steering wheel
    /// </summary>
    private bool steeringWheelIsTouching;
    /// <summary>
    /// Steering wheel drawing area
    /// </summary>
    private Rect steeringWheelTextureRect;
    /// <summary>
    /// steering wheel center position
    /// </summary>
    private Vector2 steeringWheelWheelCenter;
    /// <summary>
    /// Steering wheel's touch angle from last time touch
    /// </summary>
    private float steeringWheelOldAngle;
    /// <summary>
    /// Finger touch Id
    /// </summary>
    private int touchId = -1;
    /// <summary>
    /// Postion of the tocuh point in current frame
    /// </summary>
    private Vector2 touchPos;
	public GameObject menu;
	public GameObject isMenu;
	public GameObject firtly;
	public Texture2D myGuiTexture;
	private Rect fullScreen;
	private float rectX;
	private float rectY;
	#endregion

	 
	#region CarController class functions
	/// <summary>
	/// Get Controlling inputs
	/// </summary>
	/// <param name="throttleInput">Throttle buttons</param>
	/// <param name="brakeInput">Break buttons</param>
	/// <param name="steerInput">Steering wheel</param>
	/// <param name="handbrakeInput">Handbreak button</param>
	/// <param name="targetGear">Target gear</param>
	protected override void GetInput(out float throttleInput, 
	                                 out float brakeInput, 
	                                 out float steerInput, 
	                                 out float handbrakeInput,
	                                 out float clutchInput,
	                                 out bool startEngineInput,
	                                 out int targetGear) {
		clutchInput = 0;
		startEngineInput = false;
		// A positive wheel angle gives negative steer input, as a share of the maximum angle; for
		// example 135 of 270 gives -0.5, and the result is clamped to [-1, 1].
		steerInput = Mathf.Clamp(-steeringWheelsteerAngle / steeringWheelMaximumSteerAngle, -1, 1);
        throttleInput = 0;
        brakeInput = 0;
        handbrakeInput = 0;
        bool gearUpButtonPress = false;
		bool gearDownButtonPress = false;
		for (int i = 0, count = Input.touchCount; i < count; i++) {
			Touch touch = Input.GetTouch(i);
            // While firtly is inactive no touch registers, so every button falls through to its
            // released alpha below.
            if (firtly.active == true)
            {
                // Ended touches are skipped so a finger lifting this frame no longer holds the
                // button.
                if (touch.phase != TouchPhase.Ended && throttleButton != null && throttleButton.texture != null && throttleButton.texture.HitTest(touch.position))
                {
                    throttleInput = 1;
                    Color buttonColor = throttleButton.texture.color;
                    buttonColor.a = throttleButton.alphaButtonDown;
                    throttleButton.texture.color = buttonColor;
                }

                if (touch.phase != TouchPhase.Ended && brakeButton != null && brakeButton.texture != null && brakeButton.texture.HitTest(touch.position))
                {
                    brakeInput = 1;
                    Color buttonColor = brakeButton.texture.color;
                    buttonColor.a = brakeButton.alphaButtonDown;
                    brakeButton.texture.color = buttonColor;
                }

                if (touch.phase != TouchPhase.Ended && handbrakeButton != null && handbrakeButton.texture != null && handbrakeButton.texture.HitTest(touch.position))
                {
                    handbrakeInput = 1;
                    Color buttonColor = handbrakeButton.texture.color;
                    buttonColor.a = handbrakeButton.alphaButtonDown;
                    handbrakeButton.texture.color = buttonColor;
                }

                // Gear buttons react only on Began, so one tap shifts one gear however long it is
                // held.
                if (touch.phase == TouchPhase.Began && gearUpButton != null && gearUpButton.texture != null && gearUpButton.texture.HitTest(touch.position))
                {
                    gearUpButtonPress = true;
                    Color buttonColor = gearUpButton.texture.color;
                    buttonColor.a = gearUpButton.alphaButtonDown;
                    gearUpButton.texture.color = buttonColor;
                }

                if (touch.phase == TouchPhase.Began && gearDownButton != null && gearDownButton.texture != null && gearDownButton.texture.HitTest(touch.position))
                {
                    gearDownButtonPress = true;
                    Color buttonColor = gearDownButton.texture.color;
                    buttonColor.a = gearDownButton.alphaButtonDown;
                    gearDownButton.texture.color = buttonColor;
                }
            }
		}
		
        // Starts from the current gear; no range limit is applied here.
        targetGear = drivetrain.gear;
        // Up and down pressed in the same frame cancel out and the gear stays.
        if (gearUpButtonPress && !gearDownButtonPress) {
            targetGear++;
        }
        else if (gearDownButtonPress && !gearUpButtonPress) {
            targetGear--;
        }

        // This runs after the touch loop, so only buttons no finger pressed this frame go back to
        // the released alpha.
        if (throttleButton != null && throttleButton.texture != null && throttleInput < float.Epsilon) {
            Color buttonColor = throttleButton.texture.color;
            buttonColor.a = throttleButton.alphaButtonReleased;
            throttleButton.texture.color = buttonColor;
        }
        if (brakeButton != null && brakeButton.texture != null && brakeInput < float.Epsilon) {
            Color buttonColor = brakeButton.texture.color;
            buttonColor.a = brakeButton.alphaButtonReleased;
            brakeButton.texture.color = buttonColor;
        }
        if (handbrakeButton != null && handbrakeButton.texture != null && handbrakeInput < float.Epsilon) {
            Color buttonColor = handbrakeButton.texture.color;
            buttonColor.a = handbrakeButton.alphaButtonReleased;
            handbrakeButton.texture.color = buttonColor;
        }
        if (gearUpButton != null && gearUpButton.texture != null && gearUpButtonPress == false) {
            Color buttonColor = gearUpButton.texture.color;
            buttonColor.a = gearUpButton.alphaButtonReleased;
            gearUpButton.texture.color = buttonColor;
        }
        if (gearDownButton != null && gearDownButton.texture != null && gearDownButtonPress == false) {
            Color buttonColor = gearDownButton.texture.color;
            buttonColor.a = gearDownButton.alphaButtonReleased;
            gearDownButton.texture.color = buttonColor;
        }
    }
	#endregion

	/// <summary>
	/// Maps a rect laid out for an 800x600 reference screen onto the real one; x = 400 on a
	/// 1600-wide screen becomes 800. It also overwrites rectX and rectY.
	/// </summary>
	private Rect ResizeGUI(Rect _rect)
	{
		float widthShare = _rect.width / 800;
		float rectWidth = widthShare * Screen.width;
		float heightShare = _rect.height / 600;
		float rectHeight = heightShare * Screen.height;
		rectX = (_rect.x / 800) * Screen.width;
		rectY = (_rect.y / 600) * Screen.height;		
		return new Rect(rectX, rectY, rectWidth, rectHeight); 
	}
    #region Virtual MonoBehaviour functions
    private void Awake() {
        steeringWheelIsTouching = false;
        steeringWheelTextureRect = new Rect(steeringWheelGuiScale - 160, Screen.height - steeringWheelGuiScale - 130, steeringWheelGuiScale, steeringWheelGuiScale);
        // The centre is kept in touch space, with y measured from the bottom, so it can be
        // compared directly with touch positions.
        steeringWheelWheelCenter = new Vector2(steeringWheelTextureRect.x + steeringWheelTextureRect.width * 0.5f, Screen.height - steeringWheelTextureRect.y - steeringWheelTextureRect.height * 0.5f);
        steeringWheelsteerAngle = 0;
    }

    /// <summary>
    /// Virtual steering wheel controlling based on touching.
    /// </summary>
    private void SteeringWheelControlling() {
        // Check one touch is on virtual steering wheel or not.
        if (steeringWheelIsTouching) {
            // Get one of touching which is on virtual steering wheel.
            foreach (Touch theTouch in Input.touches) {
                // Only the finger that grabbed the wheel steers. If it is absent this frame,
                // touchPos keeps its last value.
                if (theTouch.fingerId == touchId) {
                    touchPos = theTouch.position;
                    // When touch is end, reset steeringWheelIsTouching.
                    if (theTouch.phase == TouchPhase.Ended || theTouch.phase == TouchPhase.Canceled) {
                        steeringWheelIsTouching = false;
                    }
                }
            }

            // Vector2.Angle is unsigned (0 to 180), so the side of the centre is read from x
            // below. The wheel angle grows by frame-to-frame deltas, which lets it pass 180 and
            // turn more than once, up to the maximum.
            float angle = Vector2.Angle(Vector2.up, touchPos - steeringWheelWheelCenter);
            // Within 20 pixels of the centre the direction swings wildly, so no delta is applied
            // there, though the old angle is still refreshed below.
            if (Vector2.Distance(touchPos, steeringWheelWheelCenter) > 20) {
                if (touchPos.x > steeringWheelWheelCenter.x) {
                    steeringWheelsteerAngle -= angle - steeringWheelOldAngle;
                } 
                else {
                    steeringWheelsteerAngle += angle - steeringWheelOldAngle;
                }
            }
            if (steeringWheelsteerAngle > steeringWheelMaximumSteerAngle) {
                steeringWheelsteerAngle = steeringWheelMaximumSteerAngle;
            }
            else if (steeringWheelsteerAngle < -steeringWheelMaximumSteerAngle) {
                steeringWheelsteerAngle = -steeringWheelMaximumSteerAngle;
            }
            // Stored for the next frame's delta.
            steeringWheelOldAngle = angle;
        }
        // When user didn't touch on virtual steering wheel...
        else {
            foreach (Touch theTouch in Input.touches) {
                if (theTouch.phase == TouchPhase.Began) {
                    // The rect is in GUI space (origin top-left) and touches are in screen space
                    // (origin bottom-left), so y is flipped before the test.
                    if (steeringWheelTextureRect.Contains(new Vector2(theTouch.position.x, Screen.height - theTouch.position.y))) {
                        steeringWheelIsTouching = true;
                        // Seeding the old angle from the grabbing touch keeps the first drag frame
                        // from jumping by the whole angle.
                        steeringWheelOldAngle = Vector2.Angle(Vector2.up, theTouch.position - steeringWheelWheelCenter);
                        touchId = theTouch.fingerId;
                    }
                }
            }

            // Spring-back to centre: at 200 degrees per second and a 0.016 s frame the wheel moves
            // 3.2 degrees. A step larger than the remaining angle snaps it to zero so it never
            // overshoots.
            if (!Mathf.Approximately(0, steeringWheelsteerAngle)) {
                float amountToMove = steeringWheelResetPosSpeed * Time.deltaTime;
                if (Mathf.Abs(amountToMove) > Mathf.Abs(steeringWheelsteerAngle)) {
                    steeringWheelsteerAngle = 0;
                    return;
                }
                if (steeringWheelsteerAngle > 0) {
                    steeringWheelsteerAngle -= amountToMove;
                } else {
                    steeringWheelsteerAngle += amountToMove;
                }
            }
        }
    }

    /// <summary>
    /// Drawing method
    /// </summary>
    private void OnGUI()
    {    
        // Draw buttons
        gearUpButton.texture.pixelInset = new Rect(0f,0f,135,58);
        gearDownButton.texture.pixelInset = new Rect(0, 0, 135, 58);
		brakeButton.texture.pixelInset = new Rect(0, 0, 135, 58);
		throttleButton.texture.pixelInset = new Rect(0, 0, 128, 58);
		
		// Draw steering wheel
		steeringWheelGuiScale = 200;
		// Width bands: below 855 gives 200, 856 to 1199 gives 250, above 1200 gives 290. Exactly
		// 855 or 1200 keeps the 200 set above.
		if (Screen.width < 855) {
			steeringWheelGuiScale = 200;
		} else if (Screen.width > 855 && Screen.width < 1200) {
			steeringWheelGuiScale = 250;
		} else if (Screen.width > 1200) {
			steeringWheelGuiScale = 290;
		}
		
		// Rebuilt on every GUI call so the wheel follows the chosen scale and the current screen
		// size.
		steeringWheelTextureRect = new Rect(steeringWheelGuiScale - 160, Screen.height - steeringWheelGuiScale - 150, steeringWheelGuiScale, steeringWheelGuiScale);
        steeringWheelWheelCenter = new Vector2(steeringWheelTextureRect.x + steeringWheelTextureRect.width * 0.5f, Screen.height - steeringWheelTextureRect.y - steeringWheelTextureRect.height * 0.5f);

        // The rotation changes GUI.matrix for everything drawn afterwards, so the matrix is
        // restored once the wheel is drawn.
        Matrix4x4 matrixBackup = GUI.matrix;
        GUIUtility.RotateAroundPivot(-steeringWheelsteerAngle, steeringWheelTextureRect.center + steeringWheelPivotPos);
        if (firtly.active == true)
            GUI.DrawTexture(steeringWheelTextureRect, steeringWheelTexture);
        GUI.matrix = matrixBackup;

        // Input is read after drawing, once a frame (OnGUI runs for several events a frame), so the
        // wheel shown lags the touch by one frame.
        if (Event.current.type == EventType.Repaint)
            SteeringWheelControlling();
    }
    #endregion
}
