using UnityEngine;

public class ShowHideTrailer : MonoBehaviour {

	public GameObject truckTrailer;

	private int currentLevelNumber;

	void Awake () {
		currentLevelNumber = PlayerPrefs.GetInt("SelectedTask");
	}

	// Use this for initialization
	void Start () {
		// Task 0, also what GetInt returns when SelectedTask is unset, hides the trailer; any
		// other task shows it.
		if(currentLevelNumber != 0){
			truckTrailer.SetActive(true);
		}else{
			truckTrailer.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
