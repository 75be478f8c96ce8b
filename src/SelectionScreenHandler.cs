using UnityEngine;

public class SelectionScreenHandler : MonoBehaviour {

    public string GamePlaySceneName = "TruckGamePlay";

    /// <summary>
    /// 0 is the passenger auto, 1 the cargo auto; GamePlayController reads it as SelectedBus.
    /// </summary>
    public void VehicleButtonClick(int vehicle)
    {
        PlayerPrefs.SetInt("SelectedBus", vehicle);
    }

    /// <summary>
    /// Levels above lockFrom, the highest one unlocked, stay locked.
    /// </summary>
    public void LevelButtonClick(int level)
    {
        if (level > PlayerPrefs.GetInt("lockFrom"))
        {
            Debug.Log("Level " + level + " is locked");
            return;
        }

        PlayerPrefs.SetInt("FreeMode", 0);
        PlayerPrefs.SetInt("SelectedTask", level);
        MASHApplication.LoadLevel(GamePlaySceneName);
    }

    public void FreeModeButtonClick()
    {
        PlayerPrefs.SetInt("FreeMode", 1);
        MASHApplication.LoadLevel(GamePlaySceneName);
    }
}
