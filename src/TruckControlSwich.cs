/*
 * Toggles the car controller between steering-wheel input and the other control scheme, swapping
 * the button sprite each time. Start toggles once, so the vehicle begins with steering-wheel
 * control off.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckControlSwich : MonoBehaviour {

	RCCCarControllerV2 mTruckController;
	public Image switchBTN;
	public Sprite steeringWheel, arrowBTN;

	bool isSteering = true;
	// Use this for initialization
	void Start () {
		mTruckController = transform.GetComponent<RCCCarControllerV2> ();
		changeController ();
	}

	public void changeController() {
		Debug.Log ("in change controller");
		if (isSteering) {
			mTruckController.steeringWheelControl = false;
			isSteering = false;
			// The button shows the steeringWheel sprite while wheel control is off and the
			// arrowBTN sprite while it is on.
			switchBTN.sprite = steeringWheel;
		} else if (!isSteering){
			mTruckController.steeringWheelControl = true;
			isSteering = true;
			switchBTN.sprite = arrowBTN;
		}		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
