using UnityEngine;

public class MASHStartLoading : MonoBehaviour {

    public string SceneToLoad = "MainMenu";

    // Use this for initialization
    void Start () {
        // Waits for the animation plus 0.2 s; with the default 1.0 that is 1.2 s.
        Invoke("StartLoading",AnimationTime+0.2f);
    }

    public float AnimationTime = 1.0f;

    void StartLoading() {
        Application.LoadLevel(SceneToLoad);
    }
	
	// Update is called once per frame
	void Update () {

    }

}
