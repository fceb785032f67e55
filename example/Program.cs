// The start: does the Unity player's part for this game. It builds the objects that the main menu
// and level scenes hold, wires their inspector fields, runs frames, clicks and presses keys as a
// player would, and prints what the scripts did. The engine and ads are the stand-ins in stubs/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	static void Main() {
		Host.Reset();
		// The click positions in Menus and Play are picked for a 960x640 screen; at another size
		// they miss the buttons.
		Screen.SetResolution(960, 640, true);
		Menus();
		Level level = BuildLevel();
		Play(level);
		// Lose gets a newly built level scene rather than the one Play completed and left.
		level = BuildLevel();
		Lose(level);
		Finish();
	}

	static void Say(string format, params object[] args) {
		Console.WriteLine("> " + string.Format(format, args));
	}

	/// <summary>The names of a script's GUIStyle fields drawn this frame, in order.</summary>
	static string Drawn(object script) {
		// Keyed by the style object, so every GUIStyle field of the script must be non-null and
		// distinct, or ToDictionary throws.
		var names = script.GetType().GetFields().Where(f => f.FieldType == typeof(GUIStyle)).ToDictionary(f => f.GetValue(script), f => f.Name);
		// Styles that belong to other scripts, or no style at all, are left out; the names come in
		// draw order.
		return string.Join(" ", GUI.drawn.Where(d => d.style != null && names.ContainsKey(d.style)).Select(d => names[d.style]));
	}

	static void Click(float x, float y) {
		Host.Click(x, y);
		Host.Frame();
	}

	static void Menus() {
		Host.NewScene("mainMenu", 0);
		GoogleMobileAdsDemoScript ads = new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject gameObject = new GameObject("MainMenugame");
		gameObject.AddComponent<AudioSource>();
		MainMenugame game = gameObject.AddComponent<MainMenugame>();
		game.btnClick = new AudioClip { name = "click" };
		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		Host.Frame();
		Say("main menu: banner shown {0} time(s), interstitials {1}; title screen shows: {2}", ads.bannerView.shown, ads.interstitialsShown, Drawn(menu));
		Click(480, 600);
		Say("play -> stage pager, picture {0}; shows: {1}", menu.var, Drawn(menu));
		// Four clicks on a pager of four pictures, so the last click shows it holding at picture
		// 3.
		for (int i = 0; i < 4; i++) {
			Click(840, 530);
			Say("forward -> picture {0}; shows: {1}", menu.var, Drawn(menu));
		}
		Click(30, 530);
		Say("back -> picture {0}; shows: {1}", menu.var, Drawn(menu));
		Click(480, 600);
		Say("play -> level grid, page {0}; shows: {1}", menu.var2, Drawn(menu));
		// Three clicks on a grid of three pages, so the last one shows it holding at page 2.
		for (int i = 0; i < 3; i++) {
			Click(840, 530);
			Say("forward -> page {0}; shows: {1}", menu.var2, Drawn(menu));
		}
		// Two clicks back from page 2 lead to page 0.
		for (int i = 0; i < 2; i++) {
			Click(30, 530);
			Say("back -> page {0}", menu.var2);
		}
		// Set directly, as the game would on unlocking; the next frame draws page 0 without the
		// first lock.
		menu.unlockBtn1 = true;
		Host.Frame();
		Say("level 1 unlocked; page 0 shows: {0}", Drawn(menu));
		// Sent by name, as the level selection button does; the print shows the click sound, the
		// extra interstitial and the requested scene.
		gameObject.SendMessage("LoadLevelSelection");
		Say("level selection button: click sounds {0}, interstitials {1}, scene asked for: {2}", gameObject.GetComponent<AudioSource>().oneShots, ads.interstitialsShown, Application.requestedLevel);
	}

	class Level {
		public GameObject[] levels;
		public GameObject zoom, controller, player, enemy, car, animal;
		public timenote note;
		public jCar jcar;
		public vites gearButton;
		public GoogleMobileAdsDemoScript ads;
	}

	static GameObject Panel(string name, bool active) {
		GameObject panel = new GameObject(name);
		panel.SetActive(active);
		return panel;
	}

	/// <summary>The level scene as its scene file holds it.</summary>
	static Level BuildLevel() {
		// The second argument is the scene's index, which a reload of this scene asks for.
		Host.NewScene("Level", 2);
		Level l = new Level();
		l.ads = new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
		// All three start off; UIManager turns on the one the saved "Level" names, index Level -
		// 1, so level 2 turns on Level2.
		l.levels = new GameObject[3];
		for (int i = 0; i < 3; i++)
			l.levels[i] = Panel("Level" + (i + 1), false);
		new GameObject("UiManager").AddComponent<UIManager>().Level = l.levels;
		l.zoom = new GameObject("ZoomButton");
		l.zoom.AddComponent<button>();

		l.controller = new GameObject("timenote");
		l.controller.AddComponent<AudioSource>();
		timenote note = l.note = l.controller.AddComponent<timenote>();
		note.loadedScreen = Panel("Loading", false);
		note.pauseMenu = Panel("PauseMenu", false);
		note.GameOverMenu = Panel("GameOverMenu", false);
		note.LevelCompleteMenu = Panel("LevelCompleteMenu", false);
		// The only panel that starts on; it hides itself once the objective has been shown.
		note.ObjectiveDialog = Panel("ObjectiveDialog", true);
		note.WarningText = Panel("WarningText", false);
		note.ObjectiveText = new GameObject("ObjectiveText").AddComponent<Text>();
		note.KillCounter = new GameObject("KillCounter").AddComponent<Text>();
		note.health = new GameObject("Health").AddComponent<Image>();
		note.googleMobileAdsDemoScript = l.ads;
		note.btnClick = new AudioClip { name = "click" };
		// What OnRateUs opens.
		note.link = "market://details";

		l.player = new GameObject("player");
		l.player.AddComponent<Collider>();
		l.player.AddComponent<DemoRpgCharaCS>();
		l.enemy = new GameObject("enemy");
		// Kills are counted when the player enters a trigger, so the enemy's collider has to be
		// one.
		l.enemy.AddComponent<Collider>().isTrigger = true;
		l.enemy.AddComponent<enemies>();

		l.car = new GameObject("car");
		l.car.AddComponent<Rigidbody>();
		l.car.AddComponent<AudioSource>();
		l.car.AddComponent<Collider>();
		l.car.AddComponent<gameOver>();
		l.jcar = l.car.AddComponent<jCar>();
		// Front right, front left, back right, back left: this order makes the first two wheel
		// colliders the steered front pair, and Roll reads its speed from the first.
		l.jcar.wheelFR = Wheel(l.car, 0.8f, 1.2f);
		l.jcar.wheelFL = Wheel(l.car, -0.8f, 1.2f);
		l.jcar.wheelBR = Wheel(l.car, 0.8f, -1.2f);
		l.jcar.wheelBL = Wheel(l.car, -0.8f, -1.2f);
		l.jcar.direksiyon = new GameObject("Direction").AddComponent<Direction>();
		l.gearButton = new GameObject("vites").AddComponent<vites>();
		l.gearButton.car = l.jcar;
		l.gearButton.ileri = new Texture2D { name = "ileri" };
		l.gearButton.geri = new Texture2D { name = "geri" };
		new GameObject("practice").AddComponent<practicescriptinunity>().transform.position = new Vector3(4, 2, 0);

		Transform path = new GameObject("path").transform;
		for (int i = 0; i < 3; i++) {
			Transform point = new GameObject("point" + i).transform;
			point.parent = path;
			// Points at (0, 0, 30), (20, 0, 15) and (40, 0, 0), in child order.
			point.position = new Vector3(20 * i, 0, 30 - 15 * i);
		}
		l.animal = new GameObject("animal");
		l.animal.AddComponent<Collider>();
		l.animal.AddComponent<Pathfollower>().path = path;
		new GameObject("smoke").AddComponent<dest>();
		return l;
	}

	static Transform Wheel(GameObject car, float x, float z) {
		Transform t = new GameObject("wheel").transform;
		t.parent = car.transform;
		t.localPosition = new Vector3(x, 0.25f, z);
		return t;
	}

	/// <summary>What the physics engine would do to the wheels in a frame: torque spins them up, the brake slows them.</summary>
	static void Roll(Level l) {
		WheelCollider[] wheels = l.jcar.GetComponentsInChildren<WheelCollider>();
		foreach (WheelCollider col in wheels) {
			// One step of 0.02 s: the wheel gains 0.02 rpm per unit of torque, and a held brake
			// takes 10% off each step.
			col.rpm += col.motorTorque * 0.02f;
			if (col.brakeTorque > 0)
				col.rpm *= 0.9f;
		}
		// Metres per second from rpm: 60 rpm on a 0.5 m wheel rolls 2 * pi * 0.5, about 3.14 m/s,
		// along z only.
		l.car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, wheels[0].rpm * 2 * Mathf.PI * wheels[0].radius / 60);
		Host.Frame();
	}

	static void SayCar(string what, jCar car) {
		WheelCollider front = car.GetComponentsInChildren<WheelCollider>()[0];
		Say("{0}: gear {1}, motor torque {2:F0}, steer angle {3:F1}, rpm {4:F0}, speed {5:F1} km/h, engine running {6}, distance {7:F1} m",
			what, car.CurrentGear, front.motorTorque, front.steerAngle, car.MotorRPM, car.CurrentSpeed, car.MotorRunning, car.TotalDistance);
	}

	static void Play(Level l) {
		Host.Frame();
		timenote note = l.note;
		Say("level scene: Level saved {0}, {1} on, ZoomValue {2}, objective {3}, kill counter {4}, health {5}",
			PlayerPrefs.GetInt("Level"), l.levels.First(o => o.activeSelf).name, PlayerPrefs.GetInt("ZoomValue"), note.ObjectiveText.text, note.KillCounter.text, note.health.fillAmount);
		for (int i = 0; i < 3; i++) {
			l.zoom.SendMessage("OnClick");
			Say("zoom button -> ZoomValue {0}", PlayerPrefs.GetInt("ZoomValue"));
		}

		// Full throttle forward; -1 would be reverse.
		l.jcar.speed = 1;
		Click(120, 540);
		Say("steering wheel turned to {0:F2}", l.jcar.direksiyon.GetAngle());
		// Each second is 50 steps of 0.02 s.
		for (int second = 1; second <= 4; second++) {
			for (int i = 0; i < 50; i++)
				Roll(l);
			SayCar("driving, " + second + " s", l.jcar);
			Say("animal at {0}, heading for {1}; smoke {2}", l.animal.transform.position, l.animal.GetComponent<Pathfollower>().SpawnPoint.gameObject.name, GameObject.Find("smoke") == null ? "gone" : "still there");
		}
		Click(850, 200);
		Say("forward/reverse button -> geri {0}, picture {1}", l.jcar.geri, l.gearButton.vitesstyle.normal.background.name);
		for (int i = 0; i < 50; i++)
			Roll(l);
		SayCar("reversing, 1 s", l.jcar);
		l.jcar.brakeButton = true;
		for (int i = 0; i < 50; i++)
			Roll(l);
		SayCar("braking, 1 s", l.jcar);
		Host.Touch(l.animal, new GameObject("power").AddComponent<Collider>().gameObject);

		// Names are sent exactly as the controller spells its methods, "ONPuase" included.
		l.controller.SendMessage("ONPuase");
		Say("pause: paused {0}, time scale {1}, interstitials {2}, objective dialog shown {3}", note.pauseMenu.activeSelf, Time.timeScale, l.ads.interstitialsShown, note.ObjectiveDialog.activeSelf);
		l.controller.SendMessage("ONResume");
		Say("resume: time scale {0}, health {1:F2}, kill counter {2}", Time.timeScale, note.health.fillAmount, note.KillCounter.text);

		Host.Touch(l.player, l.enemy);
		Host.Frame();
		Host.Frame();
		Say("player enters the enemy's trigger: kills {0}, enemy {1}, kill counter {2}", DemoRpgCharaCS.kills, GameObject.Find("enemy") == null ? "gone" : "still there", note.KillCounter.text);
		Say("level complete: panel {0}, time scale {1}, Level saved {2}, UnlockLevel {3}, interstitials {4}",
			note.LevelCompleteMenu.activeSelf, Time.timeScale, PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("UnlockLevel"), l.ads.interstitialsShown);
		l.controller.SendMessage("OnRateUs");
		Say("rate us -> opens {0}", Application.openedURL);
		l.controller.SendMessage("OnNext");
		Say("next -> loading screen {0}, scene asked for: {1}, time scale {2}", note.loadedScreen.activeSelf, Application.requestedLevel, Time.timeScale);
	}

	static void Lose(Level l) {
		Host.Frame();
		timenote note = l.note;
		Say("level scene again: {0} on, objective {1}, kill counter {2}", l.levels.First(o => o.activeSelf).name, note.ObjectiveText.text, note.KillCounter.text);
		// Health starts at 0.5, and the warning is up before the 16th second.
		Host.Run(16);
		Say("16 s: health {0:F2}, warning shown {1}", note.health.fillAmount, note.WarningText.activeSelf);
		// Held t freezes time, so these 2 s do not count toward the 26 s below.
		Host.keys.Add("t");
		Host.Run(2);
		Host.keys.Clear();
		Say("t held 2 s: time scale {0}, health {1:F2}", Time.timeScale, note.health.fillAmount);
		l.controller.SendMessage("ONResume");
		// Game time 16 + 10 = 26 s, past the point where health reaches 0.
		Host.Run(10);
		Say("26 s: health {0:F2}, game over panel {1}, warning shown {2}, time scale {3}, interstitials {4}",
			note.health.fillAmount, note.GameOverMenu.activeSelf, note.WarningText.activeSelf, Time.timeScale, l.ads.interstitialsShown);
		// After game over the pause panel stays hidden.
		l.controller.SendMessage("ONPuase");
		Say("pause after game over: pause panel {0}", note.pauseMenu.activeSelf);
		l.controller.SendMessage("ONHome");
		Say("home -> scene asked for: {0}, interstitials {1}, time scale {2}", Application.requestedLevel, l.ads.interstitialsShown, Time.timeScale);
		// w asks for the level menu.
		Host.keys.Add("w");
		Host.Frame();
		Host.keys.Clear();
		Say("w -> scene asked for: {0}", Application.requestedLevel);
		// Only an object named "engel" ends the run: the scene reloads by its index 2, the exit ad
		// shows and the app quits.
		Host.Touch(l.car, new GameObject("engel").AddComponent<Collider>().gameObject);
		Say("car hits an obstacle: scene asked for: {0}, StartApp loads {1}, exit ads {2}, quit {3}",
			Application.requestedLevel, StartApp.StartAppWrapper.loads, StartApp.StartAppWrapper.exits, Application.quitRequested);
	}

	static void Finish() {
		Host.NewScene("Gamelevel9", 11);
		GameObject finish = new GameObject("finish");
		finish.AddComponent<finishScript>();
		// Inactive, so the finish line has not been reached and nothing is saved or asked for
		// during this second.
		finish.SetActive(false);
		Host.Run(1);
		// requestedLevel is still null here.
		Say("Gamelevel9, finish line not reached: sahne4 {0}, scene asked for: {1}", PlayerPrefs.GetInt("sahne4"), Application.requestedLevel ?? "none");
		finish.SetActive(true);
		Host.Frame();
		Say("finish line reached: sahne4 {0} (saved to {1}), scene asked for: {2}", PlayerPrefs.GetInt("sahne4"), PlayerPrefs.path, Application.requestedLevel);
	}
}
