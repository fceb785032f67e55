/*
 * Runs the level controller timenote, the level picker UIManager, the zoom button, finishScript,
 * gameOver and dest through timed frames and messages, then checks panels, texts, PlayerPrefs,
 * requested scenes, timeScale and ad counts. Controller builds the controller with inactive menus
 * and a visible objective dialog, and also adds a player with DemoRpgCharaCS. Tests set the static
 * DemoRpgCharaCS.kills only after the first frame, because a starting player resets it to 0, as
 * PlayerTests expects. Host.NewScene sets the scene name and index that finishScript and gameOver
 * react to.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest {
	/// <summary>
	/// Panel: the active flag lets each test choose which panels start shown.
	/// </summary>
	static GameObject Panel(bool active) {
		GameObject panel = new GameObject("panel");
		panel.SetActive(active);
		return panel;
	}

	/// <summary>The level scene's controller with its panels, texts, health bar and ads, and the player.</summary>
	static timenote Controller(out GoogleMobileAdsDemoScript ads) {
		ads = new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject go = new GameObject("timenote");
		go.AddComponent<AudioSource>();
		timenote note = go.AddComponent<timenote>();
		note.loadedScreen = Panel(false);
		note.pauseMenu = Panel(false);
		note.GameOverMenu = Panel(false);
		note.LevelCompleteMenu = Panel(false);
		note.WarningText = Panel(false);
		note.ObjectiveDialog = Panel(true);
		note.ObjectiveText = new GameObject("objective").AddComponent<Text>();
		note.KillCounter = new GameObject("counter").AddComponent<Text>();
		note.health = new GameObject("health").AddComponent<Image>();
		note.googleMobileAdsDemoScript = ads;
		new GameObject("player").AddComponent<DemoRpgCharaCS>();
		return note;
	}

	static GameObject[] Levels() {
		// Levels: three inactive panels, one per saved level, for UIManager to turn on.
		GameObject[] levels = { Panel(false), Panel(false), Panel(false) };
		new GameObject("UiManager").AddComponent<UIManager>().Level = levels;
		return levels;
	}

	[Fact]
	public void ZoomButtonCyclesTheZoomAndTheSavedLevelIsTurnedOn() {
		// With Level set to 2, the test expects the second panel (index 1) on. ZoomValue reads 1
		// after the first frame, and each OnClick steps it 2, 3, then wraps to 1.
		PlayerPrefs.SetInt("Level", 2);
		GameObject[] levels = Levels();
		GameObject zoom = new GameObject("zoom");
		zoom.AddComponent<button>();
		Host.Frame();
		Assert.Equal(new[] { false, true, false }, levels.Select(l => l.activeSelf));
		Assert.Equal(1, PlayerPrefs.GetInt("ZoomValue"));
		foreach (int expected in new[] { 2, 3, 1 }) {
			zoom.SendMessage("OnClick");
			Assert.Equal(expected, PlayerPrefs.GetInt("ZoomValue"));
		}
	}

	[Fact]
	public void FirstRunIsLevelOneWithOneKillToMake() {
		GoogleMobileAdsDemoScript ads;
		timenote note = Controller(out ads);
		GameObject[] levels = Levels();
		// With no saved Level, the first panel turns on and the counter reads 1.
		Host.Frame();
		Assert.True(levels[0].activeSelf);
		Assert.Equal("1", note.KillCounter.text);
		Assert.False(note.LevelCompleteMenu.activeSelf);
	}

	[Fact]
	public void KillingTheTargetCompletesTheLevelOnce() {
		PlayerPrefs.SetInt("Level", 2);
		GoogleMobileAdsDemoScript ads;
		timenote note = Controller(out ads);
		// By 5.1 s the objective dialog has closed and shows the level number 2.
		Host.Run(5.1f);
		Assert.False(note.ObjectiveDialog.activeSelf);
		Assert.Equal("2", note.ObjectiveText.text);
		// With Level 2, one kill leaves the counter at 1 and the level open; two kills complete it
		// within 0.1 s.
		DemoRpgCharaCS.kills = 1;
		Host.Frame();
		Assert.Equal("1", note.KillCounter.text);
		Assert.False(note.LevelCompleteMenu.activeSelf);

		DemoRpgCharaCS.kills = 2;
		Host.Run(0.1f);
		Assert.True(note.LevelCompleteMenu.activeSelf);
		// Completion freezes time, saves Level and UnlockLevel as 3 and shows exactly one
		// interstitial.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockLevel"));
		Assert.Equal(1, ads.interstitialsShown);

		// OnNext asks for scene index 0 and restores timeScale to 1.
		note.gameObject.SendMessage("OnNext");
		Assert.Equal(0, Application.requestedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void APauseBeforeTheTargetStillLetsTheLevelRiseWithOneInterstitial() {
		PlayerPrefs.SetInt("Level", 1);
		GoogleMobileAdsDemoScript ads;
		timenote note = Controller(out ads);
		Host.Frame();
		// Pausing and resuming first must not stop the level from rising to 2 at one kill, and the
		// ad count must still be 1.
		note.gameObject.SendMessage("ONPuase");
		Assert.True(note.pauseMenu.activeSelf);
		note.gameObject.SendMessage("ONResume");
		DemoRpgCharaCS.kills = 1;
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, ads.interstitialsShown);
	}

	[Fact]
	public void HealthDrainsToTheWarningThenGameOverWhichPauseIgnores() {
		GoogleMobileAdsDemoScript ads;
		timenote note = Controller(out ads);
		Host.Frame();
		// Health starts at half. The warning appears between 14.5 s and 15.5 s, and by 25.5 s the
		// bar is empty and the game is over.
		Assert.Equal(0.5f, note.health.fillAmount);
		Host.Run(14.5f);
		Assert.False(note.WarningText.activeSelf);
		Host.Run(1);
		Assert.True(note.WarningText.activeSelf);
		Assert.False(note.GameOverMenu.activeSelf);
		Host.Run(10);
		Assert.Equal(0, note.health.fillAmount);
		Assert.True(note.GameOverMenu.activeSelf);
		Assert.False(note.WarningText.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, ads.interstitialsShown);

		// After game over, ONPuase opens no pause menu, while ONHome asks for mainMenu, shows a
		// second interstitial and restores time.
		note.gameObject.SendMessage("ONPuase");
		Assert.False(note.pauseMenu.activeSelf);
		note.gameObject.SendMessage("ONHome");
		Assert.Equal("mainMenu", Application.requestedLevel);
		Assert.Equal(2, ads.interstitialsShown);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void KeysQuitLeaveAndFreeze() {
		GoogleMobileAdsDemoScript ads;
		Controller(out ads);
		Host.Frame();
		// All three keys are held in the same frame, and the test checks the three effects
		// together.
		foreach (string key in new[] { "escape", "w", "t" })
			Host.keys.Add(key);
		Host.Frame();
		Assert.True(Application.quitRequested);
		Assert.Equal("levelMenu", Application.requestedLevel);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FinishLineSavesItsLevelsFlagAndLeaves() {
		// Each tuple gives the scene name, the PlayerPrefs flag expected to be 1 (null when none
		// is checked) and the scene expected next.
		foreach ((string level, string flag, string next) in new[] {
			("Gamelevel1", "sahne2", "levelMenu"), ("Gamelevel8", null, "mainMenu"), ("Gamelevel9", "sahne4", "levelMenu"),
			("Gamelevel11", "sahne11", "levelMenu") }) {
			Host.NewScene(level, 0);
			// Clearing the prefs stops a flag saved in an earlier pass from satisfying this pass's
			// check.
			PlayerPrefs.DeleteAll();
			GameObject finish = new GameObject("finish");
			finish.AddComponent<finishScript>();
			// The first frame runs with finish inactive and must request nothing; only activating
			// it leads to the request.
			finish.SetActive(false);
			Host.Frame();
			Assert.Null(Application.requestedLevel);
			finish.SetActive(true);
			Host.Frame();
			Assert.Equal(next, Application.requestedLevel);
			if (flag != null)
				Assert.Equal(1, PlayerPrefs.GetInt(flag));
		}
	}

	[Fact]
	public void ObstacleReloadsTheLevelAndShowsTheExitAd() {
		// These static counters are zeroed so the counts below start from this test.
		StartApp.StartAppWrapper.loads = StartApp.StartAppWrapper.exits = 0;
		Host.NewScene("Level", 4);
		GameObject car = new GameObject("car");
		car.AddComponent<Collider>();
		car.AddComponent<gameOver>();
		GameObject tree = new GameObject("tree");
		tree.AddComponent<Collider>();
		GameObject engel = new GameObject("engel");
		engel.AddComponent<Collider>();
		Host.Frame();
		Assert.Equal(1, StartApp.StartAppWrapper.loads);

		// Touching the tree requests nothing. Touching engel reloads index 4, shows one exit ad
		// and requests quit.
		Host.Touch(car, tree);
		Assert.Null(Application.requestedLevel);
		Host.Touch(car, engel);
		Assert.Equal(4, Application.requestedLevel);
		Assert.Equal(1, StartApp.StartAppWrapper.exits);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SmokeIsGoneThreeSecondsAfterItAppears() {
		new GameObject("smoke").AddComponent<dest>();
		// The object must still exist at 2.9 s and be gone by 3.1 s.
		Host.Run(2.9f);
		Assert.NotNull(GameObject.Find("smoke"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("smoke"));
	}
}
