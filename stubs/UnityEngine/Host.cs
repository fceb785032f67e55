// Stand-in for the Unity player, not Unity itself: it runs frames of the scripts, passes them the
// player's clicks, keys and the colliders' contacts, and clears the scene. Its state is static,
// as Unity's is. No physics, sound or drawing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static Vector3? click;
		/// <summary>The keys held down.</summary>
		public static readonly HashSet<string> keys = new HashSet<string>();
		static float fixedLeft;

		internal class Timer {
			internal readonly MonoBehaviour owner;
			internal readonly float due;
			internal readonly Action run;
			internal Timer(MonoBehaviour owner, float due, Action run) { this.owner = owner; this.due = due; this.run = run; }
		}

		/// <summary>A new run: no scene, time at 0, no saved preferences, keys or requests.</summary>
		public static void Reset() {
			NewScene("", 0);
			Time.time = 0;
			Time.timeScale = 1;
			fixedLeft = 0;
			PlayerPrefs.DeleteAll();
			keys.Clear();
			Application.quitRequested = false;
			Application.openedURL = null;
			Screen.SetResolution(480, 320, true);
			Random.source = new System.Random(0);
		}

		/// <summary>Empties the scene to build the one named; time scale and preferences carry over, as in Unity.</summary>
		public static void NewScene(string name, int index) {
			objects.Clear();
			doomed.Clear();
			timers.Clear();
			click = null;
			Application.loadedLevelName = name;
			Application.loadedLevel = index;
			Application.requestedLevel = null;
			Time.timeSinceLevelLoad = 0;
		}

		/// <summary>A click at a screen point, for the next OnGUI pass.</summary>
		public static void Click(float x, float y) { click = new Vector3(x, y, 0); }

		/// <summary>Two colliders meet: each side is told, of a trigger if either collider is one, else of a collision.</summary>
		public static void Touch(GameObject a, GameObject b) {
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (ca.isTrigger || cb.isTrigger) {
				a.SendMessage("OnTriggerEnter", cb);
				b.SendMessage("OnTriggerEnter", ca);
			} else {
				a.SendMessage("OnCollisionEnter", new Collision(b));
				b.SendMessage("OnCollisionEnter", new Collision(a));
			}
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--)
				Frame();
		}

		/// <summary>
		/// One frame of dt real seconds: Start for scripts not started, the physics steps that the
		/// scaled time holds, Update, due timers and coroutines, OnGUI, then due removals.
		/// </summary>
		public static void Frame(float dt = 0.02f) {
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			for (fixedLeft += Time.deltaTime; fixedLeft >= Time.fixedDeltaTime - 1e-5f; fixedLeft -= Time.fixedDeltaTime)
				Send("FixedUpdate");
			Send("Update");
			foreach (Timer t in timers.Where(t => t.due <= Time.time).ToList()) {
				timers.Remove(t);
				if (objects.Contains(t.owner.gameObject))
					t.run();
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Scripts()) {
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
				b.Call("OnGUI");
			}
			click = null;
			foreach (KeyValuePair<Object, float> d in doomed.Where(d => d.Value <= Time.time).ToList()) {
				doomed.Remove(d.Key);
				Remove(d.Key);
			}
		}

		static List<MonoBehaviour> Scripts() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
		static void Send(string message) {
			foreach (MonoBehaviour b in Scripts().Where(b => b.started))
				b.Call(message);
		}
		static void Remove(Object o) {
			GameObject go = o as GameObject;
			if (go == null) {
				Component c = (Component)o;
				c.gameObject.components.Remove(c);
				return;
			}
			objects.Remove(go);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			foreach (Transform child in go.transform.children.ToList())
				Remove(child.gameObject);
		}
	}
}
