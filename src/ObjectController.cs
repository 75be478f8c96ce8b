/*
 * Works as a pickup in a chain. When the car collider touches it, it reveals the next pickup or,
 * if it is final, reports completion; then it updates the count and removes itself after 0.3 s.
 */
using UnityEngine;

public class ObjectController : MonoBehaviour {

	public GameObject NextObject;
	public GameObject TruckGamePlayHandler;
	public bool isFinalObj;

	public ObjectsHander objHandler;
	void OnTriggerEnter(Collider other) {
		if (other.CompareTag ("Car Collider")) {
			if (isFinalObj) {
				TruckGamePlayHandler.SendMessage ("JeepGameCompleted");
			}
			else {
				if (NextObject) {
					NextObject.SetActive (true);
					Debug.Log("NextObject " + NextObject.name);
				}
			}
				objHandler.UpdateTargetCount ();
				Destroy (gameObject,0.3f);
		}
	}
}
