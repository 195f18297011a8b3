using UnityEngine;

public class GeneralScript : MonoBehaviour {

	/// <summary>
	/// The menu state that the buttons write. Worlds, levels and cars are counted from 1.
	/// </summary>
	public static string currentInterface = "TitleScreen";
	public static int currentworld = 1;
	public static int currentlevel = 1;
	public static int currentcarLS = 1;
	public static int nrWorlds = 3;
	public static int nrLevels = 30;
	public static int nrCars = 12;
	
	public static bool isBackPress;
	public static bool isNextPress;
	public static bool nextCar;
	public static bool prevCar;
	public static bool isBuyPress;
	public static bool noBuyPress;
	public static bool yesBuyPress;
}
