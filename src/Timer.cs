/*
 * Counts TimeLimit down every frame and shows it as hours, minutes and seconds while running. It
 * sends TimesUp to gController once when the limit reaches zero, and the display stops updating
 * after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	public float TimeLimit;
	public Text TimerText;
	public GameObject gController;
	public bool isRunning =true;
	// Use this for initialization
	void Start () {
		isRunning = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The countdown continues even after isRunning turns false; only the display and the
		// TimesUp check depend on it.
		TimeLimit -= Time.deltaTime;
		if (isRunning) {
			TimerText.text = GetTImeValueFormated (TimeLimit);
		}
		TimeOver ();
	}

	string GetTImeValueFormated(float time)
	{
		// Fractions are dropped from the display, so 125.7 seconds shows as 00:02:05.
		System.TimeSpan timeSpan = System.TimeSpan.FromSeconds(time);

		return string.Format("{0:D2}:{1:D2}:{2:D2}", 
				timeSpan.Hours, 
				timeSpan.Minutes, 
				timeSpan.Seconds);
	}

	public void StopTimer(){
		if (isRunning) {
			isRunning = false;
			CancelInvoke ("TimerTickMS");
		}
	}

	public void TimeOver() {
		if (TimeLimit <= 0 && isRunning) {
			Debug.Log ("Time's Up . . . . .. . . . .  .");
			gController.SendMessage ("TimesUp");
			isRunning = false;
		}
	}
}
