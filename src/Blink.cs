/*
 * Fades a child image overlay in and out while the pointer is not held on this object. startBlink
 * builds the overlay once. Update then sets its alpha every frame. Pointer down hides the overlay
 * and pauses it, and pointer up resumes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Blink : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	private GameObject cover;
	private bool isBlinking = false;
	private bool isPaused = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// if disable, stop blink
		if (isPaused || !isBlinking) {
			return;
		}


		// ping pong the opacity value between 0 and 1
		float t = Mathf.PingPong (Time.time * 2f, 1f);

		// Alpha comes from global time, so Time.time*2 rises from 0 to 1 in 0.5 s and falls back
		// in the next 0.5 s, giving a one-second cycle.
		cover.GetComponent<Image> ().color = new Color (1f, 1f, 1f, t);
	}

	public void startBlink(string sprite) {
		// Later calls are ignored, so each component gets at most one overlay and keeps its first
		// sprite.
		if (isBlinking) {
			return;
		}

		cover = new GameObject();
		cover.AddComponent<Image>().sprite = Resources.Load<Sprite>(sprite);
		cover.GetComponent<Image> ().SetNativeSize ();
		cover.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		cover.transform.SetParent(transform, false);

		isBlinking = true;
	}

	public void pauseBlink() {
		if (isPaused || !isBlinking) {
			return;
		}

		// Update stops writing alpha while paused, so the overlay is hidden here instead of
		// freezing mid-fade.
		cover.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		isPaused = true;
	}

	public void resumeBlink() {
		isPaused = false;
	}

	public void OnPointerDown (PointerEventData data) {
		pauseBlink ();
	}

	public void OnPointerUp (PointerEventData data) {
		resumeBlink ();
	}

}
