/*
 * Shows only the first object of the chain at start. A second later it reveals the timer and
 * target UI and takes the target total from this object's child count. Each collected pickup then
 * calls UpdateTargetCount, which raises the shown count by one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectsHander : MonoBehaviour {

	public GameObject [] Objects;
	public GameObject ObjectTimer;
	public GameObject ObjectTarget;

	int currentTargetCount;
	int maxTargetCount;
	public Text TargetText;


	// Use this for initialization
	void Start () {
		Invoke ("InitTargets", 1f);
		InitObjects ();
	}

	void InitObjects(){
		for (int i = 0; i < Objects.Length; i++) {
			if (i == 0) {
				Objects [i].SetActive (true);
			} else {
				Objects [i].SetActive (false);
			}
		}
	}

	void InitTargets(){
		ObjectTimer.SetActive (true);
		ObjectTarget.SetActive (true);

		maxTargetCount = transform.GetChildCount ();
		TargetText.text = currentTargetCount + " / " + maxTargetCount;
	}

	public void UpdateTargetCount(){
		currentTargetCount += 1;
		TargetText.text = currentTargetCount + " / " + maxTargetCount;
	}
}
