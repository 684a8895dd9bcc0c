/*
 * Shows an integer as grouped text and can count it up or down to a new value over one second. If
 * the value changes, it plays the clip given to SetAudio once; without SetAudio the count runs
 * silently. At the end it sets the exact value and sends onNumberAnimationEnded up the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Number : MonoBehaviour {
	private const float DURATION = 1f;

	private int number;
	private AudioSource audioSource;
	private AudioClip clip;

	public void SetNumber(int value) {
		number = value;
		GetComponent<Text>().text = string.Format("{0:#,###0}", number);
	}

	public void SetAudio(AudioSource source, AudioClip audioClip) {
		audioSource = source;
		clip = audioClip;
	}

	// Counts the shown number to value, then tells the game (at once if value is already shown).
	public void SetNumberWithAnimation(int value) {
		StartCoroutine(countTo(value));
	}

	private IEnumerator countTo(int value) {
		int from = number;
		if(value != from && audioSource != null) {
			audioSource.PlayOneShot(clip);
		}

		for(float t = 0f; value != from && t < DURATION; t += Time.deltaTime) {
			// The count is linear and truncated toward zero: counting from 100 to 200, it shows
			// 150 at t = 0.5.
			SetNumber(from + (int)((value - from) * t / DURATION));
			yield return null;
		}

		SetNumber(value);
		SendMessageUpwards("onNumberAnimationEnded");
	}
}
