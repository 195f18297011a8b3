using UnityEngine;

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// The level's state that the buttons and Escape write.
	/// </summary>
	public static bool enableEscape = true;
	public static bool interfataDeschisa;
	public static bool inPauseScreen;
	public static bool startTheGame;
	public static bool gofromLevelScene;
}
