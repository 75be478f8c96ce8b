using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsRewardedButton : MonoBehaviour {

    public string zoneId;
    public int rewardQty = 250;

    // Use this for initialization
    void Start () {

    }

    void OnGUI ()
    {
        // Empty text is turned into null before the IsReady query.
        if (string.IsNullOrEmpty(zoneId))
            zoneId = null;

        Rect buttonRect = new Rect(10, 10, 250, 200);
        string buttonText = Advertisement.IsReady(zoneId) ? "Show Ad" : "Waiting...";

        if (GUI.Button(buttonRect, buttonText) && Advertisement.IsReady(zoneId))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show(zoneId, options);
        }
    }

    // Only an ad watched to the end earns the reward, added to the game's coin total.
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
            PlayerPrefs.SetInt("BusTotalCoins", PlayerPrefs.GetInt("BusTotalCoins") + rewardQty);
    }
}
