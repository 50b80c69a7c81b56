/// <summary>
/// The game's state shared across levels: it lives outside any scene, so it outlasts a level load.
/// </summary>
public static class ApplicationModel
{
	// The level chooser is showing.
	public static bool menu_3;
	// A level change has been asked for from the end screen.
	public static bool load;
	// An attempt has just been (re)started; the camera sets the level's start view again.
	public static bool isInit;
	// The truck is inside the third_camera zone.
	public static bool third_cam;
}
