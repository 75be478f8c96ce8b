/*
 * Runs the main menu. On each visit it uses a static visit counter to decide whether to show the
 * rate-us dialogue. Every menu button requests an AdMob interstitial.
 */
using UnityEngine;


public class MainMenuButtons : MonoBehaviour {

    public GameObject RateusDialogue; 

    // Use this for initialization
    void Start () {

        if(RateusDialogue == null)
            RateusDialogue = GameObject.Find("RateUsDialogue");

        // The dialogue is hidden first, so it is visible only when the check below selects it.
        CloseRateUs();

        bool showIT = false;

        // The counter holds the number of earlier visits. At 0 nothing shows. At 1 the dialogue
        // shows. After that it shows only at multiples of 3 (3, 6, 9), not at 2, 4 or 5.
        if (MASHApplication.MainMenuDisplayCount > 0)
        {
            if (MASHApplication.MainMenuDisplayCount == 1)
                showIT = true;
            else if(MASHApplication.MainMenuDisplayCount % 3 == 0)
                showIT = true;

            
        }

        if (showIT && RateusDialogue != null)
            RateusDialogue.SetActive(true);

       // The counter is raised after the check. It is static, so it lasts across scene loads.
       MASHApplication.MainMenuDisplayCount++;
    }
	

    public void CloseRateUs()
    {
        if (RateusDialogue == null)
            return;

        RateusDialogue.SetActive(false);
   }


    public void MoreAppsButtonClick()
    {
        AdsInitializerMainScript.showAdmobInter();
    }

    public void RateUsButtonClick()
    {
        AdsInitializerMainScript.showAdmobInter();
    }

    public void MoreAppsCBButtonClick()
    {
        AdsInitializerMainScript.showAdmobInter();
    }

    public void FBButtonClick()
    {
        AdsInitializerMainScript.showAdmobInter();
    }

    public void TwitterButtonClick()
    {
        AdsInitializerMainScript.showAdmobInter();
    }

    public void GPlusButtonClick()
    {
        AdsInitializerMainScript.showAdmobInter();
    }

    // Update is called once per frame
    void Update () {
	
	}
}
