using UnityEngine;

public class MainMenuHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Routes through the loading scene, which then opens AdsTestScene.
	/// </summary>
	public void LoadAdsTestSceneWithLoadingScreen()
    {
        MASHApplication.LoadLevel("AdsTestScene");
    }

	/// <summary>
	/// Routes through the loading scene, which then opens LevelSelection.
	/// </summary>
	public void LoadLevelSelectionWithLoadingScreen()
    {
        MASHApplication.LoadLevel("LevelSelection");
    }
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
