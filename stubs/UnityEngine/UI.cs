// Stand-in for Unity's UI and event system (not Unity itself), with only the members that the
// game's scripts call. Nothing is drawn: Host.Show prints what would be on screen.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class CanvasRenderer {
		internal Color color = Color.white;

		public void SetColor(Color color) {
			this.color = color;
		}
	}
}

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		public Color color = Color.white;
		public readonly CanvasRenderer canvasRenderer = new CanvasRenderer();
	}

	public class Image : Graphic {
		public enum Type { Simple, Sliced }

		public Sprite sprite;
		public Type type;

		/// <summary>
		/// Unity pins the anchors together and sets sizeDelta; this stub sets the offsets around
		/// the anchors instead, so a 100 by 60 sprite gives -50,-30 and 50,30.
		/// </summary>
		public void SetNativeSize() {
			if(sprite == null) return;
			RectTransform rt = (RectTransform)transform;
			rt.offsetMin = new Vector2(-sprite.rect.width / 2, -sprite.rect.height / 2);
			rt.offsetMax = new Vector2(sprite.rect.width / 2, sprite.rect.height / 2);
		}
	}

	public class Text : Graphic {
		public string text = string.Empty;
		public Font font;
		public TextAnchor alignment;
		public int fontSize = 14;
	}

	public class Outline : MonoBehaviour {
		public Color effectColor;
	}

	public class RectMask2D : MonoBehaviour {
	}

	public struct SpriteState {
		public Sprite pressedSprite;
	}

	public class Selectable : MonoBehaviour {
		public enum Transition { None, ColorTint, SpriteSwap }

		public bool interactable = true;
		public Transition transition = Transition.ColorTint;
		public SpriteState spriteState;
		public Image image;
	}

	public class Button : Selectable {
		public class ButtonClickedEvent {
			private readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action listener) {
				listeners.Add(listener);
			}

			public void Invoke() {
				foreach(Action listener in listeners.ToArray()) listener();
			}
		}

		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp(PointerEventData eventData);
	}
}
