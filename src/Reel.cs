/*
 * Shows a three-row window on a circular strip of symbol ids and moves it one symbol per
 * STEP_TIME. initReel must run first. spinReel keeps stepping until stopReel clears the shared
 * isSpinning flag; stop then walks on to the target and reports onReelBroke, then onReelStopped,
 * up the hierarchy. startAdjust later redraws relative to that stored target and reports
 * onReelAdjusted.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Reel : MonoBehaviour {
	private const float STEP_TIME = 0.03f;
	private const float ROW_HEIGHT = 93f;

	private int machine;
	private int reel;
	private int[] strip;
	private int position;
	private int target;
	private bool isSpinning = false;
	private GameObject[] rows;

	// Lays out the strip with the position's symbol in the middle row (rows: above, middle, below).
	public void initReel(int machine, int reel, int[] strip, int position) {
		this.machine = machine;
		this.reel = reel;
		this.strip = strip;

		rows = new GameObject[3];
		for(int i=0; i<3; i++) {
			rows[i] = new GameObject("Symbol");
			rows[i].AddComponent<Image>();
			rows[i].AddComponent<Effect>();
			rows[i].transform.SetParent(transform, false);
			// y = (1 - i) * 93 puts row 0 at +93, row 1 at 0 and row 2 at -93.
			rows[i].transform.localPosition = new Vector3(0, (1-i) * ROW_HEIGHT, 0);
		}

		showPosition(position);
	}

	public void spinReel(float delay) {
		StartCoroutine(spin(delay));
	}

	public void stopReel(float time, int target) {
		StartCoroutine(stop(time, target));
	}

	public void startAdjust(int dir) {
		StartCoroutine(adjust(dir));
	}

	// row: 0 the middle row, -1 above, 1 below
	public void runEffect(int row) {
		rows[row+1].GetComponent<Image>().color = Color.white;
		rows[row+1].GetComponent<Effect>().RunEffect(0.5f, 1);
	}

	private IEnumerator spin(float delay) {
		yield return new WaitForSeconds(delay);

		isSpinning = true;
		while(isSpinning) {
			showPosition(position - 1);
			yield return new WaitForSeconds(STEP_TIME);
		}
	}

	private IEnumerator stop(float time, int target) {
		yield return new WaitForSeconds(time);

		isSpinning = false;
		this.target = target;
		// Counts the steps still needed going downward: position 2 and target 5 on a 20-symbol
		// strip give (2 - 5 + 20) % 20 = 17, and 17 decrements from 2 land on 5.
		int steps = (position - target + strip.Length) % strip.Length;
		// Packs three numbers into one argument: 17 steps on machine 1, reel 2 sends 1712, so
		// machine and reel must stay below 10 to unpack.
		SendMessageUpwards("onReelBroke", steps*100 + machine*10 + reel);

		for(int i=0; i<steps; i++) {
			yield return new WaitForSeconds(STEP_TIME);
			showPosition(position - 1);
		}
		SendMessageUpwards("onReelStopped", machine*10 + reel);
	}

	private IEnumerator adjust(int dir) {
		yield return new WaitForSeconds(STEP_TIME);

		showPosition(target - dir);
		SendMessageUpwards("onReelAdjusted", machine*10 + reel);
	}

	private void showPosition(int index) {
		// Adding the length once wraps -1 to the last index; an index below -length would stay
		// negative.
		position = (index + strip.Length) % strip.Length;

		for(int i=0; i<3; i++) {
			int symbol = strip[(position + i - 1 + strip.Length) % strip.Length];
			// Symbol 0 leaves the row empty, with no sprite.
			rows[i].GetComponent<Image>().sprite = (symbol == 0) ? null : Resources.Load<Sprite>("Images/symbol_" + symbol);
		}
	}
}
