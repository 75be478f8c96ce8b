/*
 * Handles the Escape key in gameplay. It pauses through the scene's GamePlayController, then
 * requests an AdMob interstitial.
 */
using UnityEngine;

public class GamePlaySceneBackHandler : MonoBehaviour {

    private GamePlayController gpc;
    public string SelectionSceneName = "LevelSelection";

    // Use this for initialization
    void Start () {

        // The controller is looked up once here, so it must already be in the scene when Start
        // runs.
        gpc = FindObjectOfType<GamePlayController>();

    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Debug.Log("GamePlay Back");

            gpc.PausedClick();
            AdsInitializerMainScript.showAdmobInter();
            Debug.Log("GamePlay Back 2");

        }
    }
}
