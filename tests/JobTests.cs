/*
 * Plays the game's jobs through Program.Run with scripted command lines and checks what the player
 * and the stubs print to the console. Play redirects the console to a buffer and runs the commands
 * until the input ends, so each call is a fresh boot at the main menu. Saved progress outlives a
 * Play call through the PlayerPrefs file, which each test gets new and Dispose deletes. Assertions
 * match lines drawn by look, values printed by show and set, and log lines from the stubs, often
 * as exact joined runs that also fix their order.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job of ../shared/JOBS.md, played through the player with typed commands on the 1280x720
/// screen, then the rules the jobs rest on. Every test starts a fresh run with no saved progress.
/// </summary>
public class JobTests : IDisposable {
	public JobTests () {
		// xUnit builds one instance per test; the empty temporary file reads as no saved values.
		PlayerPrefs.path = Path.GetTempFileName();
	}

	public void Dispose () {
		File.Delete(PlayerPrefs.path);
	}

	static string Play (params string[] commands) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	static int Count (string output, string part) {
		// Splitting on n matches gives n+1 pieces, so "a x b x" split on "x" gives 3 pieces, which
		// counts 2.
		return output.Split(part).Length - 1;
	}

	[Fact]
	public void SoundButtonFlipsOncePerPress () {
		// The first click makes the volume 0, look must list the button with style 11, and the
		// second click makes it 1 again.
		string output = Play("click 60 30", "show AudioListener.volume", "look", "click 60 30", "show AudioListener.volume");
		Assert.StartsWith("0\n", output);
		Assert.Contains("button style 11", output);
		Assert.EndsWith("\n1\n", output);
	}

	[Fact]
	public void ShareAndMoreGamesOpenTheirPages () {
		// The whole output is compared, so these clicks may print nothing besides their two
		// OpenURL lines.
		string output = Play("click 1100 250", "click 1100 400");
		Assert.Equal("OpenURL http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.farm.parking.tractor.driving3D\nOpenURL https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en\n", output);
	}

	[Fact]
	public void QuitAsksThenQuitsOrReturns () {
		// The first answer leaves isQuit False; the last look never runs, because Quit ends Run
		// first, so texQuit is counted once.
		string output = Play("click 50 150", "look", "click 950 400", "show MainMenu.isQuit", "click 50 150", "click 700 400", "look");
		Assert.Contains("texture texQuit\nbutton style 23", output);
		Assert.Contains("False\n", output);
		Assert.Contains("Quit\n", output);
		Assert.Equal(1, Count(output, "texture texQuit"));
	}

	[Fact]
	public void LevelMapOpensLoadsLevelOneAndKeepsLockedLevelsShut () {
		// The point 320 500 lies in the button drawn at (294, 482, 58, 58) and loads nothing
		// without saved progress; the click at 470 500 sets a pending load that the click's own
		// frame performs, so the next show reads 1.
		string output = Play("click 1100 100", "look", "click 320 500", "show Application.loadedLevel", "click 1100 500", "click 1100 100", "click 470 500", "show Application.loadedLevel");
		Assert.StartsWith("Activity indicator Large started\ntexture LevelBg", output);
		Assert.Contains("button style 15 (294, 482, 58, 58)", output);
		Assert.EndsWith("0\nActivity indicator Large started\n1\n", output);
	}

	[Fact]
	public void SavedLevelUnlocksTheNextOnTheMap () {
		string[] buttons = { "320 500", "140 290", "140 150", "370 360", "630 340", "370 200", "760 200", "820 560", "910 340" };
		for (int level = 1; level <= 9; level++) {
			// Level n's button stays shut until "Leveln" is saved, then loads n+1; for example,
			// "320 500" gives 0 and then 2.
			Assert.EndsWith("\n0\n", Play("click 1100 100", "click " + buttons[level - 1], "show Application.loadedLevel"));
			PlayerPrefs.SetInt("Level" + level, 1);
			Assert.EndsWith("\n" + (level + 1) + "\n", Play("click 1100 100", "click " + buttons[level - 1], "show Application.loadedLevel"));
		}
	}

	[Fact]
	public void EachLevelCountsDownItsOwnTime () {
		string[] clocks = { "00:54", "01:04", "01:04", "00:59", "01:09", "01:34", "01:19", "01:34", "01:34", "00:54" };
		for (int level = 1; level <= 10; level++) {
			// "wait 0.5" is 25 frames; each level must show its own clock, drawn with style 29.
			Assert.Contains("label " + clocks[level - 1] + " style 29", Play("load " + level, "wait 0.5", "look"));
		}
	}

	[Fact]
	public void PauseStopsTheCarAndResumesRestartsOrLeaves () {
		// While paused, timeScale 0 makes deltaTime 0, so waits move no countdown; each of the
		// three pauses shows one interstitial.
		string output = Play("load 1", "wait 1", "click 50 30", "wait 1", "look", "show RCCCarControllerV2.enabled", "show Time.timeScale",
			"click 1100 50", "show RCCCarControllerV2.enabled", "click 50 30", "click 1100 200", "wait 1", "look", "click 50 30", "click 1100 400", "show Application.loadedLevel");
		Assert.Contains("texture Pausedia\nbutton style 26", output);
		Assert.Contains("False\n0\nTrue\n", output);
		Assert.Equal(3, Count(output, "interstitial shown"));
		Assert.Contains("label 00:53", output);
		Assert.EndsWith("\n0\n", output);
	}

	[Fact]
	public void PauseMutesTheEngineAndSkidSounds () {
		Play("load 1", "wait 1", "click 50 30");
		RCCCarControllerV2 car = UnityEngine.Object.FindObjectOfType<RCCCarControllerV2>();
		// A zero sum holds only when both sounds are muted.
		Assert.Equal(0, car.engineSound.volume + car.skidSound.volume);
	}

	[Fact]
	public void PauseFreezesTheCountdownAndTheClearedDelay () {
		// The clear delay is an Invoke whose time falls by deltaTime, which is 0 while paused, so
		// five paused seconds leave cleared False, and two seconds after resuming set it.
		string output = Play("load 1", "wait 1", "trigger lvlclr", "click 50 30", "wait 5", "show GameGraphics.cleared", "click 1100 50", "look", "wait 2", "show GameGraphics.cleared");
		Assert.Contains("False\nbutton style 25 (13, 7, 90, 72)\ntexture timerframe\nlabel 00:53", output);
		Assert.EndsWith("Unity ad shown\nTrue\n", output);
	}

	[Fact]
	public void ClearingSavesAtOnceAndOpensTheNextLevelOnTheMap () {
		// The save happens at the trigger itself, without the delay; "370 360" is level 4's button
		// on the map.
		Play("load 4", "wait 1", "trigger lvlclr");
		Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
		Assert.EndsWith("\n5\n", Play("click 1100 100", "click 370 360", "show Application.loadedLevel"));
	}

	[Fact]
	public void ClearedScreenShowsAfterTwoSecondsWithOneAd () {
		// "wait 1.9" is 95 frames; after 5 more, 100 frames, the 2 s Invoke is down to about 0 and
		// falls below the half-frame 0.01, so it runs there and not a frame earlier.
		string output = Play("load 9", "wait 1", "trigger lvlclr", "trigger BackTires", "wait 1.9", "show GameGraphics.cleared", "wait 0.1", "wait 1", "look", "show Time.timeScale",
			"click 1100 250", "wait 1", "trigger lvlclr", "wait 2", "click 1100 50", "trigger lvlclr", "wait 2", "click 1100 50", "wait 1", "show Application.loadedLevel", "click 1100 400", "show Application.loadedLevel");
		Assert.Contains("False\nUnity_Add: Unity ad shown\ntexture clearedDialogue\nbutton style 19", output);
		Assert.Contains("style 22 (1024, 360, 160, 144)\n0\n", output);
		Assert.Equal(3, Count(output, "Unity ad shown"));
		// After level 10 is cleared, the next-level button asks for scene 11, which is logged and
		// ignored, so the level stays 10.
		Assert.Contains("Error: scene 11 can't be loaded: it is not in the build settings\n10\n0\n", output);
		// A clear keeps failed False even though the 2 s wait outlasts the 1 s left on the timer.
		Assert.EndsWith("Unity ad shown\nFalse\n", Play("load 3", "wait 1", "set GameGraphics.timer 1", "trigger lvlclr", "wait 2", "show GameGraphics.failed"));
	}

	[Fact]
	public void FencesOrTimeOutFailTheLevel () {
		// "wait 0.28" is 14 frames, leaving 0.02 on a 0.3 s delay; the next frame runs it, and
		// each failure shows one interstitial.
		string output = Play("load 2", "wait 1", "collide Lagage", "collide starting fences", "wait 0.28", "show GameGraphics.failed", "wait 0.02", "wait 1", "look",
			"click 150 400", "set GameGraphics.timer 0.1", "wait 0.2", "show GameGraphics.failed", "click 350 400", "show Application.loadedLevel");
		Assert.Contains("False\nAdmobMIRETRA_Interstitial: interstitial shown\ntexture failedDialogue\nbutton style 27", output);
		Assert.Equal(2, Count(output, "interstitial shown"));
		Assert.EndsWith("True\n0\n", output);
	}

	[Fact]
	public void MoreButtonShowsTheOtherGames () {
		// The click point lies in the More button at (384, 216, 384, 72); the following look lists
		// the other games.
		string output = Play("add MoreButton", "wait 0.02", "click 500 250", "look");
		Assert.Contains("button More (384, 216, 384, 72)\ntexture Background\nbutton Hunting (0, 0, 448, 72)\nbutton Parking (448, 0, 448, 72)\nbutton Shooting (896, 0, 448, 72)\n", output);
	}

	[Fact]
	public void MenuscriptDrawsTheExitDialogue () {
		// The point 120 180 lies in the style-0 button at (51, 144, 96, 72).
		Assert.Contains("button style 0 (51, 144, 96, 72)\ntexture exitDialogue\n", Play("add menuscript", "wait 0.02", "click 120 180", "look"));
	}

	[Fact]
	public void ParkedAndLagagefallFlagTheirTagAndClearOnStart () {
		// The wrong kinds of contact leave both flags False, the right ones set them, and newly
		// added copies in a reloaded scene start False.
		string output = Play("add Parked", "add lagagefall", "wait 0.02", "trigger lvlclr", "collide BackTires", "show Parked.parkingdone", "show lagagefall.collide",
			"trigger BackTires", "collide Lagage", "show Parked.parkingdone", "show lagagefall.collide",
			"load 1", "wait 0.02", "add Parked", "add lagagefall", "wait 0.02", "show Parked.parkingdone", "show lagagefall.collide");
		Assert.Equal("False\nFalse\nTrue\nTrue\nFalse\nFalse\n", output);
	}

	[Fact]
	public void ScreenshotKeyNumbersEachCaptureAcrossRestarts () {
		// The counter is saved, so the second run numbers its capture 1; the key command's frame
		// runs Start and then Update, so a component added just before still sees the key.
		Assert.Equal("CaptureScreenshot ScreenShot-640X1136-0.png at size 2\n", Play("add takeScreenShot", "wait 1", "key G"));
		Assert.Equal("CaptureScreenshot ScreenShot-640X1136-1.png at size 2\n", Play("add takeScreenShot", "key G"));
	}

	[Fact]
	public void TimerClassCountsDownAndStopsAtZero () {
		// "set" prints 65 first; once myTimer runs out, it reads 0 and the text reads 00:00.
		string output = Play("add timerClass", "set timerClass.timer 65", "wait 1", "show timerClass.textTime", "show timerClass.isGameOver",
			"set timerClass.myTimer 0.1", "wait 0.2", "show timerClass.isGameOver", "show timerClass.myTimer", "show timerClass.textTime");
		Assert.Equal("65\n01:04\nFalse\n0.1\nTrue\n0\n00:00\n", output);
	}

	[Fact]
	public void BannerButtonsNeedTheBannerObject () {
		string[] buttons = { "clickToShowMargin", "clickToShowRules", "clickToShowMarginAndThenAlign" };
		string[] taps = buttons.Select(b => "tap " + b).ToArray();
		// The first three taps print nothing because no AdmobVNTIS exists yet; after it is added,
		// the same taps print, and show and hide need no object.
		string output = Play(buttons.Select(b => "add " + b).Concat(taps).Concat(new[] { "add AdmobVNTIS" }).Concat(taps)
			.Concat(new[] { "add clickToShowBanner", "add clickToHideBanner", "tap clickToShowBanner", "tap clickToHideBanner" }).ToArray());
		Assert.Equal("AdmobVNTIS: margins 0.3, 0.3\nAndroidJavaObject admob.admob(You've just clicked margin, 0)\n"
			+ "AdmobVNTIS: rules ALIGN_PARENT_LEFT, CENTER_VERTICAL (count 2)\nAndroidJavaObject admob.admob(You've just clicked rules, 0)\n"
			+ "AdmobVNTIS: margins 0.1, 0\nAdmobVNTIS: rules ALIGN_PARENT_BOTTOM (count 1)\nAndroidJavaObject admob.admob(You've just clicked margin&align, 0)\n"
			+ "AdmobVNTIS: banner shown\nAndroidJavaObject admob.admob(You've just clicked showBanner, 0)\n"
			+ "AdmobVNTIS: banner hidden\nAndroidJavaObject admob.admob(You've just clicked hideBanner, 0)\n", output);
	}

	[Fact]
	public void InterstitialTapToastsOnlyWhenTheAdWasThereAtStart () {
		// The first tap shows the ad without the toast, since the ad object was added after that
		// script's Start; after the reload, the ad is added before Start and its OnAdOpened prints
		// the toast.
		string output = Play("add clicktoloadinterstitial", "wait 0.02", "add AdmobVNTIS_Interstitial", "tap clicktoloadinterstitial",
			"load 0", "wait 0.02", "add AdmobVNTIS_Interstitial", "add clicktoloadinterstitial", "wait 0.02", "tap clicktoloadinterstitial");
		Assert.Equal("AdmobVNTIS_Interstitial: interstitial shown\nAdmobVNTIS_Interstitial: interstitial shown\nAndroidJavaObject admob.admob(this text show when AdOpened, 1)\n", output);
	}
}
