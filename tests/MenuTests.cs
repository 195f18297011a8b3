/*
 * Checks menu buttons, escape handling and touch and mouse input on the title and level scenes.
 * Each test opens a scene with Play.Open, then clicks, touches or steps frames through Play and
 * Scenes. Scenes.Run and the Play click helpers return a text log of what changed, with "+name"
 * and "-name" for created and destroyed objects, "Field=Value" for statics and "sound Name" for
 * audio. The assertions search this log or read the static flags and button scales directly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void EscapeOnTheTitleOpensOneExitDialogThatNoClosesAndYesQuits()
	{
		Play.Open("Main");
		// The dialog appears as a child of the main camera, one unit in front of it, and a second
		// Escape does not add another.
		Assert.Contains("+ExitScreen(Clone)", Scenes.Run("key Escape"));
		GameObject dialog = GameObject.Find("ExitScreen(Clone)");
		Assert.Equal("Main Camera", dialog.transform.parent.name);
		Assert.Equal(new Vector3(0, 0, 1), dialog.transform.localPosition);
		Scenes.Run("key Escape");
		Assert.Single(Engine.Objects, g => g.name == "ExitScreen(Clone)");
		Assert.Contains("-ExitScreen(Clone)", Play.Click("No"));
		// A destroyed Unity object converts to false.
		Assert.False(dialog);
		Assert.EndsWith("quit", Play.Click("Yes"));
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void EscapeIsBackOnTheSelectScreensAndPausesALevelWithNoDialogOpen()
	{
		Play.Open("Main");
		foreach (string screen in new[] { "WorldSelect", "LevelSelect", "CarSelect" })
		{
			GeneralScript.currentInterface = screen;
			GeneralScript.isBackPress = false;
			Scenes.Run("key Escape");
			Assert.True(GeneralScript.isBackPress, screen);
		}
		Play.Open("Level");
		LevelManager.enableEscape = false;
		Scenes.Run("key Escape");
		// Escape pauses a level only when enableEscape is set and interfataDeschisa is clear.
		Assert.False(LevelManager.inPauseScreen);
		LevelManager.enableEscape = LevelManager.interfataDeschisa = true;
		Scenes.Run("key Escape");
		Assert.False(LevelManager.inPauseScreen);
		LevelManager.interfataDeschisa = false;
		Assert.Contains("LevelManager.inPauseScreen=True", Scenes.Run("key Escape"));
	}

	[Theory]
	[InlineData("Main", "Back", "GeneralScript.isBackPress")]
	[InlineData("Main", "Next", "GeneralScript.isNextPress")]
	[InlineData("Main", "Buy", "GeneralScript.isBuyPress")]
	[InlineData("Level", "Close", "LevelManager.startTheGame")]
	[InlineData("Level", "Pause", "LevelManager.inPauseScreen")]
	[InlineData("Level", "ResumeLevel", "LevelManager.inPauseScreen")]
	public void MenuButtonsSetTheirFlagAndClick(string level, string button, string flag)
	{
		Play.Open(level);
		string changes = Play.Click(button);
		Assert.Contains(flag + "=True", changes);
		Assert.Contains("sound ButtonClick", changes);
	}

	[Fact]
	public void TheMouseActsOnPressAndATouchWhenItEnds()
	{
		Play.Open("Main");
		Input.touches.Add(new Touch { position = Scenes.Point("Back"), phase = TouchPhase.Began });
		Engine.Frame(Scenes.FrameTime);
		// A touch does nothing when it begins; it acts only when it ends, through Play.Touch. A
		// mouse press acts on the frame it goes down.
		Assert.False(GeneralScript.isBackPress);
		Assert.Contains("GeneralScript.isBackPress=True", Play.Touch("Back"));
		Input.mouseDown = true;
		Play.Frame(Scenes.Point("Next"));
		Assert.True(GeneralScript.isNextPress);
	}

	[Fact]
	public void ButtonsAreFoundByARayOnTheirLayerOnly()
	{
		Play.Open("Main");
		// 4096 is 1 << 12, so the button layer is layer 12.
		Assert.Equal(4096, 1 << LayerMask.NameToLayer("ButoaneInterfete"));
		string changes = Scenes.Run("click 10 470");
		Assert.DoesNotContain("=", changes);
		Assert.DoesNotContain("sound", changes);
		GameObject.Find("Back").layer = 0;
		// Once off that layer, the button is no longer hit by the click ray.
		Assert.DoesNotContain("isBackPress", Play.Click("Back"));
	}

	[Fact]
	public void CarSelectStepsTheCarWithinOneToNrCars()
	{
		Play.Open("Main");
		string changes = Play.Click("forward");
		Assert.Contains("GeneralScript.currentcarLS=2, GeneralScript.nextCar=True", changes);
		Assert.Contains("sound SwipeClick", changes);
		Play.Click("backward");
		Play.Click("backward");
		// Two steps back from 2 stop at 1, the lower bound.
		Assert.Equal(1, GeneralScript.currentcarLS);
		Assert.True(GeneralScript.prevCar);
		GeneralScript.currentcarLS = GeneralScript.nrCars;
		Play.Click("forward");
		// Forward from nrCars stays put, so the test expects nrCars to start at 12.
		Assert.Equal(12, GeneralScript.currentcarLS);
	}

	[Fact]
	public void WorldAndLevelButtonsPickByExactNameWithinTheCounts()
	{
		Play.Open("Main");
		Assert.Contains("GeneralScript.currentworld=3", Play.Click("world3"));
		Assert.True(GeneralScript.isNextPress);
		Assert.Contains("GeneralScript.currentlevel=30", Play.Click("level30"));
		GameObject.Find("world1").name = "world4";
		GameObject.Find("level1").name = "level31";
		GeneralScript.isNextPress = false;
		// Names past world3 and level30 change nothing, which the test reads as the world and
		// level counts.
		Assert.DoesNotContain("GeneralScript", Play.Click("world4") + Play.Click("level31"));
	}

	[Fact]
	public void LevelButtonsLoadTheirSceneAfterTheSoundAndShowTheReadyAd()
	{
		Play.Open("Level");
		bool shownWhenLoaded = false;
		// The loader records whether the Loading screen exists and the click sound is still
		// playing at load time, then builds the scene.
		Engine.Loader = level =>
		{
			shownWhenLoaded = GameObject.Find("Loading(Clone)") && GameObject.Find("Sounds").GetComponent<AudioSource>().isPlaying;
			Scenes.Build(level);
		};
		AdmobAd.Instance().LoadInterstitialAd(true);
		int shown = AdmobAd.Instance().shown;
		string changes = Play.Click("NextLevel");
		Assert.StartsWith("Main: loaded Main", changes);
		Assert.Contains("GeneralScript.isBackPress=True", changes);
		Assert.Contains("LevelManager.gofromLevelScene=True", changes);
		Assert.True(shownWhenLoaded);
		Assert.Equal(shown + 1, AdmobAd.Instance().shown);
		Play.Open("Level");
		Assert.StartsWith("Level: loaded Level", Play.Click("RestartLevel"));
		Assert.Equal(shown + 2, AdmobAd.Instance().shown);
		Play.Open("Level");
		Assert.StartsWith("Level: loaded Level", Play.Click("RestartLevelMenu"));
		// NextLevel, RestartLevel and YesBuy each show the ready ad once; RestartLevelMenu does
		// not.
		Assert.Equal(shown + 2, AdmobAd.Instance().shown);
		Play.Open("Level");
		Assert.StartsWith("Main: loaded Main", Play.Click("MainMenu"));
		Assert.True(GeneralScript.isBackPress && LevelManager.gofromLevelScene);
		Play.Open("Main");
		ButtonsManager.interfataDeschisa = true;
		Play.Click("YesBuy");
		Assert.True(GeneralScript.yesBuyPress && !ButtonsManager.interfataDeschisa);
		Assert.Equal(shown + 3, AdmobAd.Instance().shown);
		ButtonsManager.interfataDeschisa = true;
		Play.Click("NoBuy");
		Assert.True(GeneralScript.noBuyPress && !ButtonsManager.interfataDeschisa);
	}

	[Fact]
	public void ButtonPressShrinksTheTouchedButtonAndWithAMouseOnRelease()
	{
		Play.Open("Main");
		Play.Touch("Back");
		Assert.Equal((0.95f, 1f), (Play.Scale("Back"), Play.Scale("backward")));
		Play.Touch("backward");
		Assert.Equal((1f, 0.95f), (Play.Scale("Back"), Play.Scale("backward")));
		Input.mouseDown = true;
		Play.Frame(Scenes.Point("Back"));
		// A mouse press alone does not change the scale; the shrink moves to the button under the
		// mouse only on release.
		Assert.Equal((1f, 0.95f), (Play.Scale("Back"), Play.Scale("backward")));
		Input.mouseUp = true;
		Play.Frame(Scenes.Point("Back"));
		Assert.Equal((0.95f, 1f), (Play.Scale("Back"), Play.Scale("backward")));
	}

	[Fact]
	public void PressEffectsShrinkTheButtonUnderTheMouseWhileEnteredOrPressed()
	{
		Play.Open("Main");
		TextWriter error = Console.Error;
		StringWriter log = new StringWriter();
		// Console error output is captured here to collect the "Entered" and "Left" lines from the
		// press effects. The original writer is restored before the final assertion.
		Console.SetError(log);
		Play.Frame(Scenes.Point("Next"));
		Assert.Equal(0.95f, Play.Scale("Next"), 3);
		Play.Click("Next");
		Play.Frame(new Vector2(10, 470));
		Assert.Equal(1f, Play.Scale("Next"), 3);
		Play.Frame(Scenes.Point("forward"));
		Input.mouseDown = true;
		Play.Frame(Scenes.Point("forward"));
		// Hovering shrinks a button to 0.95, pressing it shrinks it to 0.9, and releasing or
		// leaving restores it to 1.
		Assert.Equal(0.9f, Play.Scale("forward"), 3);
		Input.mouseUp = true;
		Play.Frame(Scenes.Point("forward"));
		Assert.Equal(1f, Play.Scale("forward"), 3);
		Play.Frame(new Vector2(10, 470));
		Console.SetError(error);
		Assert.Equal(new[] { "Entered", "Entered", "Left", "Left" }, log.ToString().Split('\n').Where(l => l == "Entered" || l == "Left"));
	}
}
