using UnityEngine;

public class AdsTestSceneHandler : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Goes through the loading scene rather than opening MainMenu directly.
    /// </summary>
    public void BackButtonPressed()
    {
        MASHApplication.LoadLevel("MainMenu");
    }
	

    // Update is called once per frame
    void Update()
    {
    }

}
