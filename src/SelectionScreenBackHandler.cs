using UnityEngine;

public class SelectionScreenBackHandler : MonoBehaviour {

    public string MainMenuSceneName = "MainMenu";

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Back returns to the main menu directly, not through the loading scene, and requests an
        // AdMob interstitial.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("selectionscene Back1 ");

            Application.LoadLevel(MainMenuSceneName);
            AdsInitializerMainScript.showAdmobInter();
            Debug.Log("selectionscene Back 2");
        }
    }
}
