/*
 * Animates this object's Image alpha (RunEffect) or its scale (RunPop), ping-ponging between start
 * and bound for a number of periods. Both modes share the same timing fields and timer. Update
 * checks the alpha effect first. Finishing restores the original colour, while a finished pop
 * destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Effect : MonoBehaviour {
	private int _times = 1;
	private float _period = 2f;
	private float _start;
	private float _bound;

	private float timer;
	private Color base_color;

	private bool isRunningEffect = false;
	private bool isRunningPop = false;

	void Start () {
	}

	// Method
	public void RunEffect(float period = 2f, int times = 1, float start = 0.1f, float bound = 1f) {
		// Colour is captured only when not already running, so a restart mid-fade keeps the true
		// base colour for StopEffect.
		if (!isRunningEffect) base_color = gameObject.GetComponent<Image> ().color;

		_period = period;
		_times = times;
		_start = start;
		_bound = bound;

		timer = 0f;

		isRunningEffect = true;
	}

	public void StopEffect() {
		gameObject.GetComponent<Image> ().color = base_color;

		timer = 0f;

		isRunningEffect = false;
	}

	public void RunPop(float period = 2f, int times = 1, float start = 0.1f, float bound = 1f) {
		_period = period;
		_times = times;
		_start = start;
		_bound = bound;

		timer = 0f;

		isRunningPop = true;
	}

	public void StopPop() {
		gameObject.transform.localScale = Vector3.zero;
		Destroy (gameObject); // destory if completed

		timer = 0f;

		isRunningPop = false;
	}


	void Update() {
		if (isRunningEffect) {
			timer += Time.deltaTime;
			// With period 2, start 0.1 and bound 1, opacity rises from 0.1 to 1 by 1 s and is back
			// to 0.1 at 2 s.
			float opacity = _start + (_bound - _start) * Mathf.PingPong(timer/(_period/2f), 1f);
			gameObject.GetComponent<Image> ().color = new Color (base_color.r, base_color.g, base_color.b, opacity);
		} else if (isRunningPop) {
			timer += Time.deltaTime;
			float scale = _start + (_bound - _start) * Mathf.PingPong(timer/(_period/2f), 1f);
			gameObject.transform.localScale = Vector3.one * scale;
		}
		
		// With times 1 and period 2, the animation stops once timer passes 2 s. A times of zero or
		// less loops until stopped.
		if (_times > 0 && timer > _period * _times) {
			if (isRunningEffect) {
				StopEffect ();
			} else if (isRunningPop) {
				StopPop ();
			}

			return;
		}
	}
}
