using UnityEngine;

public class MainMenuBackHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {

        // Escape is raised by the Android back button; here it only logs.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Debug.Log("mainmenu Back");
            Debug.Log("mainmenu Back 2");

        }
    }
}
