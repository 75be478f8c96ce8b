using UnityEngine;

public class MASHInGameLoading : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Opens the scene stored by MASHApplication.LoadLevel under this key.
        Application.LoadLevel(PlayerPrefs.GetString("MASHSceneToLoadName"));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
