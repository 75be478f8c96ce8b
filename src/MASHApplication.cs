/*
 * Opens any scene through the loading scene, passing the target name through PlayerPrefs.
 */
using UnityEngine;

public class MASHApplication {
    public static int MainMenuDisplayCount = 0;
    public static void LoadLevel(string name)
    {
        PlayerPrefs.SetString("MASHSceneToLoadName", name);
        Application.LoadLevel("MASHInGameLoading");
    }
}
