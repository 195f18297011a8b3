/*
 * Routes Escape and taps on interface buttons into static flags that other scene scripts read.
 * Update handles Escape by screen. It then casts a camera ray against the ButoaneInterfete layer
 * for each ended touch, or for a mouse press when there are no touches, and calls Buttons on a
 * hit. Buttons reads the shared hit field written by that raycast and matches the collider name to
 * set flags, change scene, show ads or play click sounds. The static interfataDeschisa flag keeps
 * a second exit screen from opening.
 */
using UnityEngine;

public class ButtonsManager : MonoBehaviour {

	public static bool changeSoundState;
	public static bool mute = false;
	public static bool interfataDeschisa;
	private GameObject statsInterface;
	private GameObject musicButonStop;
	private GameObject fxButonStop;
	private GameObject musicButonPlay;
	private GameObject fxButonPlay;
	private GameObject exitScreen;
	
	private GeneralScript generalScript;
	private LevelManager levelManager;
	
	private string url;
	private RaycastHit hit;

	/// <summary>
	/// Only one of the two references is looked up, chosen by scene name; in other scenes both stay
	/// null.
	/// </summary>
	void Start () 
	{
		if(Application.loadedLevelName == "Main")
		{
			generalScript = GameObject.Find("GeneralScript").GetComponent<GeneralScript>();
		}
		else if(Application.loadedLevelName == "Level")
		{
			levelManager = GameObject.Find("LevelManager").GetComponent<LevelManager>();
		}
		
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
 	    {
 	    	if(GeneralScript.currentInterface == "TitleScreen")
 	    	{
 	    		// Without this flag each Escape press would spawn another exit screen; the No
 	    		// button clears it.
 	    		if(!interfataDeschisa)
 	    		{
 	    			print("exit screen");
 	    			// The screen is parented to the main camera one unit ahead with no rotation,
 	    			// so it stays in front of the view.
 	    			exitScreen = GameObject.Instantiate(Resources.Load("ExitScreen")) as GameObject;
					exitScreen.transform.parent = GameObject.Find("Main Camera").transform;
					exitScreen.transform.localPosition = new Vector3(0f, 0f, 1f);
					exitScreen.transform.localEulerAngles = (Vector3.zero);
 	    			interfataDeschisa = true;
 	    		}
 	    			
 	    	}
 	    	
 	        // The Level-scene check below does not depend on currentInterface, so it can fire
 	        // together with one of these.
 	        if (GeneralScript.currentInterface == "WorldSelect" || GeneralScript.currentInterface == "LevelSelect" || GeneralScript.currentInterface == "CarSelect")
 	        {
 				print("escape press");
 	            GeneralScript.isBackPress = true;
 	        }
 	        
 	        if (Application.loadedLevelName == "Level" && LevelManager.enableEscape && !LevelManager.interfataDeschisa)
 	        {
 				print("apare pauza");
 	            LevelManager.inPauseScreen = true;
 	            
 	        }	        
        }
        
        
        
  		if (Input.touchCount > 0)
		{
			// Every touch that ends over a button calls Buttons, so two fingers lifting in the
			// same frame run it twice.
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch screenTouch = Input.GetTouch(i);
				Ray ray = Camera.main.ScreenPointToRay(screenTouch.position);
		       	
		   		// The raycast writes the hit field before Buttons reads it; the mask is built from
		   		// the layer name, so renaming the layer disables every button.
		   		if(Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("ButoaneInterfete")) && screenTouch.phase == TouchPhase.Ended)
		   		{
		   			Buttons();
		   		
		   		}
		   	}

		}
		else
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Mouse input fires on press, while touch fires on release.
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("ButoaneInterfete")) && Input.GetButtonDown("Fire1"))
			{
				Buttons();
			}
		}
	}
	
	/// <summary>
	/// Acts on the collider stored in the hit field, so it must only be called right after a
	/// successful raycast. Most blocks play their own click sound; Yes only quits.
	/// </summary>
	void Buttons()
				{
	   				// Names are matched with Contains, so one collider can trigger several
	   				// branches: "NextLevel" also matches "Next". "RestartLevel" leaves out
	   				// "RestartLevelMenu", which has its own block.
	   				if(hit.collider.name.Contains("Back"))
		   			{
		   				GeneralScript.isBackPress = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("Close"))
		   			{
		   				
		   				LevelManager.startTheGame = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("Next"))
		   			{
		   				GeneralScript.isNextPress = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("forward"))
		   			{
		   				GeneralScript.nextCar = true;
		   				// currentcarLS is kept between 1 and nrCars: forward stops at nrCars and
		   				// backward stops at 1, though the nextCar and prevCar flags are set either
		   				// way.
		   				if(GeneralScript.currentcarLS < GeneralScript.nrCars)
			            {
			                GeneralScript.currentcarLS++;
			            }
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("SwipeClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("backward"))
		   			{
		   				print(hit.collider.name);
		   				GeneralScript.prevCar = true;
		   				if (GeneralScript.currentcarLS > 1)
			            {
			                GeneralScript.currentcarLS--;
			            }
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("SwipeClick", 1.0f, false);
		   				
		   			}
		   			
		   			// Contains also matches NoBuy and YesBuy, so those buttons set isBuyPress as
		   			// well as their own flags below.
		   			if(hit.collider.name.Contains("Buy"))
		   			{
		   				print(hit.collider.name);

		   				GeneralScript.isBuyPress = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("Pause"))
		   			{
		   				
		   				LevelManager.inPauseScreen = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("MainMenu"))
		   			{
		   				// The loading object is created before the scene load; static flags set
		   				// after LoadLevel persist into the next scene.
		   				GameObject loadingScreen = GameObject.Instantiate(Resources.Load("Loading")) as GameObject;
		   				
		   				Application.LoadLevel("Main");
		   				GeneralScript.isBackPress = true;
		   				LevelManager.gofromLevelScene = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("RestartLevelMenu"))
		   			{
		   				
		   				GameObject loadingScreen = GameObject.Instantiate(Resources.Load("Loading")) as GameObject;
		   				Application.LoadLevel("Level");
		   				
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("ResumeLevel"))
		   			{
		   				
		   				LevelManager.inPauseScreen = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("NextLevel"))
		   			{
		   				AdmobAd.Instance().ShowInterstitialAd();
						AdmobAd.Instance().LoadInterstitialAd(true);
		   				GameObject loadingScreen = GameObject.Instantiate(Resources.Load("Loading")) as GameObject;
		   				
		   				Application.LoadLevel("Main");
		   				GeneralScript.isBackPress = true;
		   				LevelManager.gofromLevelScene = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name.Contains("RestartLevel") && !hit.collider.name.Contains("RestartLevelMenu"))
		   			{
		   				AdmobAd.Instance().ShowInterstitialAd();
						AdmobAd.Instance().LoadInterstitialAd(true);
		   				GameObject loadingScreen = GameObject.Instantiate(Resources.Load("Loading")) as GameObject;
		   				Application.LoadLevel("Level");
		   				
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			// Names must match exactly: a collider named world3 sets currentworld to 3 and
		   			// isNextPress; a number outside 1 to nrWorlds matches nothing.
		   			for(int i = 1; i <= GeneralScript.nrWorlds; i++)
		   			{
		   				
		   				if(hit.collider.name == "world" + i.ToString())
		   				{
		   					GeneralScript.isNextPress = true;
		   					
		   					GeneralScript.currentworld = i;
		   					
		   				}
		   				
		   			}
		   			
		   			// The same rule applies to levels, so level7 sets currentlevel to 7.
		   			for(int i = 1; i <= GeneralScript.nrLevels; i++)
		   			{
		   			
		   				if(hit.collider.name == "level" + i.ToString())
		   				{
		   					GeneralScript.isNextPress = true;
		   					
		   					GeneralScript.currentlevel = i;
		   					
		   				}	
		   			}
		   			
		   			if(hit.collider.name == "NoBuy")
		   			{
		   				interfataDeschisa = false;
		   				GeneralScript.noBuyPress = true;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name == "YesBuy")
		   			{
		   				interfataDeschisa = false;
		   				GeneralScript.yesBuyPress = true;
						AdmobAd.Instance().ShowInterstitialAd();
						AdmobAd.Instance().LoadInterstitialAd(true);
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name == "No")
		   			{
		   				// Instantiate names copies with a (Clone) suffix, so this finds the exit
		   				// screen created on Escape.
		   				Destroy(GameObject.Find("ExitScreen(Clone)"));
		   				interfataDeschisa = false;
		   				GameObject.Find("Sounds").GetComponent<SoundManager>().AddFxSound("ButtonClick", 1.0f, false);
		   				
		   			}
		   			
		   			if(hit.collider.name == "Yes")
		   			{
		   				// Application.Quit has no effect in the editor.
		   				Application.Quit();
		   				
		   			}

		   		
	}
} 
