// Stand-in for the Unity player's host (not Unity itself): it runs the frames, and takes the
// device's input and screen as typed commands: click <label>, wait <seconds>, screen, pause,
// resume, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine {
	public static class Host {
		public const float FRAME_TIME = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> destroying = new List<GameObject>();
		internal static int frameCount;

		// A clean engine whose saved data lives in dataPath.
		public static void Reset(string dataPath) {
			objects.Clear();
			coroutines.Clear();
			destroying.Clear();
			frameCount = 0;
			Time.time = 0f;
			Random.InitState(Environment.TickCount);
			Application.persistentDataPath = Directory.CreateDirectory(dataPath).FullName;
			PlayerPrefs.Reset();
			Social.Reset();
			Advertisements.Advertisement.Reset();
			TapjoyUnity.Tapjoy.Reset();
		}

		public static void Run(TextReader input) {
			Frame();
			string line;
			while((line = input.ReadLine()) != null && Command(line.Trim())) {
			}
		}

		public static bool Command(string line) {
			string[] words = line.Split(new char[] { ' ' }, 2);
			string argument = (words.Length > 1) ? words[1].Trim() : string.Empty;
			float seconds;
			if(words[0] == "click") {
				if(Press(argument)) Release(argument);
			} else if(words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				for(int i = 0; i < Math.Round(seconds / FRAME_TIME); i++) Frame();
			} else if(words[0] == "screen") {
				Console.Write(Show());
			} else if(words[0] == "pause" || words[0] == "resume") {
				foreach(MonoBehaviour b in behaviours()) Object.Call(b, "OnApplicationPause", words[0] == "pause");
			} else if(words[0] == "quit") {
				return false;
			} else if(words[0].Length > 0) {
				Console.WriteLine("Commands: click <label>, wait <seconds>, screen, pause, resume, quit");
			}
			return true;
		}

		public static void Frame() {
			frameCount++;
			// Game time moves exactly 1/60 s per frame, so "wait 1" runs 60 frames at once;
			// Unity's time follows the real clock.
			Time.time = frameCount * FRAME_TIME;
			List<MonoBehaviour> list = behaviours();
			foreach(MonoBehaviour b in list) {
				if(!b.started) {
					b.started = true;
					Object.Call(b, "Start");
				}
			}
			foreach(MonoBehaviour b in list) {
				if(b.isActiveAndEnabled) Object.Call(b, "Update");
			}
			foreach(Coroutine c in coroutines.ToArray()) {
				if(!c.alive || (c.ready && !c.Step())) coroutines.Remove(c);
			}
			foreach(GameObject go in destroying.ToArray()) remove(go);
			destroying.Clear();
		}

		// Pointer down on the button, as a finger that stays on it.
		public static bool Press(string label) {
			GameObject button = find(label);
			if(button == null) {
				Console.WriteLine("No button \"" + label + "\" on screen.");
				return false;
			}
			foreach(IPointerDownHandler handler in button.components.OfType<IPointerDownHandler>()) handler.OnPointerDown(new PointerEventData());
			Frame();
			return true;
		}

		// Pointer up on the button; its onClick runs if it is interactable.
		public static void Release(string label) {
			GameObject button = find(label);
			if(button == null) return;
			foreach(IPointerUpHandler handler in button.components.OfType<IPointerUpHandler>()) handler.OnPointerUp(new PointerEventData());
			// onClick runs straight from this release here, while in Unity it comes from the
			// button's own pointer-click handling.
			if(button.GetComponent<Button>().interactable) button.GetComponent<Button>().onClick.Invoke();
			else Console.WriteLine("\"" + label + "\" is not interactable.");
			Frame();
		}

		// What is on screen, in drawing order, one object a line, indented under its parent.
		public static string Show() {
			StringBuilder text = new StringBuilder();
			foreach(GameObject go in drawn()) {
				List<string> parts = new List<string>();
				if(go.name != "New Game Object") parts.Add(go.name);
				float alpha = 1f;
				Image image = go.GetComponent<Image>();
				if(image != null && image.enabled) {
					parts.Add("[" + ((image.sprite == null) ? string.Empty : image.sprite.name) + "]");
					alpha = image.color.a * image.canvasRenderer.color.a;
				}
				Text label = go.GetComponent<Text>();
				if(label != null && label.enabled) {
					parts.Add("\"" + label.text.Replace("\n", " ") + "\"");
					alpha = label.color.a;
				}
				Button button = go.GetComponent<Button>();
				if(button != null) parts.Add(button.interactable ? "button" : "button (off)");
				if(alpha < 1f) parts.Add("alpha " + alpha.ToString("0.00", CultureInfo.InvariantCulture));
				int depth = 0;
				for(Transform t = go.transform.parent; t != null; t = t.parent) depth++;
				if(parts.Count > 0) text.Append(new string(' ', 2 * depth)).AppendLine(string.Join(" ", parts));
			}
			return text.ToString();
		}

		private static List<MonoBehaviour> behaviours() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		private static IEnumerable<GameObject> drawn() {
			Stack<Transform> stack = new Stack<Transform>(objects.Where(o => o.transform.parent == null).Select(o => o.transform).Reverse());
			while(stack.Count > 0) {
				Transform t = stack.Pop();
				if(!t.gameObject.activeSelf) continue;
				if(onScreen(t)) yield return t.gameObject;
				for(int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
			}
		}

		private static bool onScreen(Transform transform) {
			float x = 0f, y = 0f;
			for(Transform t = transform; t != null; t = t.parent) {
				// Only the transform's position point, scaled through its parents, is tested
				// against the 640 by 1136 screen, and a zero scale anywhere up the chain hides it;
				// Unity draws whatever part of a graphic falls in view.
				if(t.localScale.x == 0f || t.localScale.y == 0f) return false;
				x = t.localPosition.x + t.localScale.x * x;
				y = t.localPosition.y + t.localScale.y * y;
			}
			return Math.Abs(x) <= Screen.width / 2f && Math.Abs(y) <= Screen.height / 2f;
		}

		// The topmost button on screen whose name, sprite or text is the label.
		private static GameObject find(string label) {
			return drawn().LastOrDefault(o => o.GetComponent<Button>() != null && (o.name == label
				|| (o.GetComponent<Image>() != null && o.GetComponent<Image>().sprite != null && o.GetComponent<Image>().sprite.name == label)
				|| o.transform.children.Any(c => c.GetComponent<Text>() != null && c.GetComponent<Text>().text == label)));
		}

		private static void remove(GameObject go) {
			go.destroyed = true;
			objects.Remove(go);
			if(go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach(Transform child in go.transform.children.ToArray()) remove(child.gameObject);
		}
	}
}
