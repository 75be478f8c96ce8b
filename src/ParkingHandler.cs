/*
 * Runs a parking countdown while a collider stays inside this trigger, with no tag check on what
 * enters. The fill image on the controller's Parking object grows each frame, and leaving resets
 * it. A full bar hides the player and the main camera, plays the finishing animation and reports
 * completion after invokeTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingHandler : MonoBehaviour {

	public GameObject mainCam;
	public float invokeTime;
	public GameObject animation;

	public GamePlayController gPController;

	float value;
	bool TimeStarted;
	float TimeValue;

	float maxValue = 1;
	// Use this for initialization
	void Awake () {
		animation.SetActive (false);
	}
	void Start () {
		gPController.Parking.SetActive (false);
	}

	void OnTriggerEnter(Collider other){
		gPController.Parking.SetActive (true);

		StartTimer ();

		
	}


	void ParkingCheck(){
		if (TimeStarted) {
			TimeValue += Time.deltaTime;
			// Lerp clamps its factor, so the bar fills linearly and reaches 1 after 5 seconds (0.2
			// × 5).
			value = Mathf.Lerp (0, maxValue, 0.2f* TimeValue);
			gPController.Parking.GetComponent <Image>().fillAmount = value;

			if (value >= maxValue) {
				gPController.Parking.SetActive (false);
				ResetTimer ();
				transform.GetComponent<MeshRenderer>().enabled =false;
				GameObject.FindGameObjectWithTag ("Player").SetActive (false);

				mainCam.SetActive (false);

				animation.SetActive (true);

				Invoke ("levelCompleteNow", invokeTime);
			}
				
		}
	}

	void levelCompleteNow(){
		gPController.ShowGameComplete ();
	}

	void OnTriggerExit(Collider other){
		gPController.Parking.SetActive (false);
		ResetTimer ();

	}

	// Update is called once per frame
	void Update () {
		ParkingCheck ();

	}

	void ResetTimer(){
		TimeStarted = false;
		TimeValue = 0;
	}

	void StartTimer (){
		TimeStarted = true;
		TimeValue = 0;
	}
}
