#if UNITY_ANDROID
using UnityEngine;

namespace ChartboostSDK
{
    public class CBAndroid : MonoBehaviour
    {
        #region Private members
        private CBUnitySwitchBoard switchBoard;
        #endregion

        #region MonoBehaviour messages
        void Awake()
        {
            LogMessage("Initializing CBAndroid object");

            if (GameObject.Find("ChartboostControllerGameObject") != null)
                gameObject.name = "ChartboostControllerAndroidGameObject";
            else
                gameObject.name = "ChartboostControllerGameObject";

            switchBoard = GetComponent<CBUnitySwitchBoard>();
            DontDestroyOnLoad(this);
        }
        #endregion

        #region Public methods used by the cross-platform wrapper
        public void CacheInterstitial(string location)
        {
            LogMessage("Caching interstitial at location \"" + location + "\"");
            switchBoard.sendByLocationRequest(ChartboostRequestType.CBAndroidCmdCacheInterstitial, location);
        }

        public void CacheMoreApps()
        {
            LogMessage("Caching drop down ads");
            switchBoard.sendRequest(ChartboostRequestType.CBAndroidCmdCacheMoreApps);
        }

        public bool HasInterstitial(string location)
        {
            bool hasInterstitial = switchBoard.sendQueryByLocationRequest(ChartboostRequestType.CBAndroidCmdHasInterstitial, location);
            LogMessage("HasInterstitial for location \"" + location + "\" returning " + hasInterstitial);

            return hasInterstitial;
        }

        public bool HasMoreApps()
        {
            bool hasDropDownAds = switchBoard.sendQueryRequest(ChartboostRequestType.CBAndroidCmdHasMoreApps);
            LogMessage("Has drop down ads returning " + hasDropDownAds);

            return hasDropDownAds;
        }

        public void ShowInterstitial(string location)
        {
            LogMessage("Showing interstitial at location \"" + location + "\"");
            switchBoard.sendByLocationRequest(ChartboostRequestType.CBAndroidCmdShowInterstitial, location);
        }

        public void ShowMoreApps()
        {
            LogMessage("Showing drop down ads");
            switchBoard.sendRequest(ChartboostRequestType.CBAndroidCmdShowMoreApps);
        }

        public void AddToOrientMask(int orientationMask)
        {
            LogMessage("Require OrientationEmpty on Android!");
        }

        public void SetCustomId(string customId)
        {
            LogMessage("Setting custom ID");
            switchBoard.sendByStringValueRequest(ChartboostRequestType.CBAndroidCmdSetCustomId, customId);
        }

        public void SetShouldHideSystemStatusBar(bool shouldHide)
        {
            LogMessage("SetShouldHideSystemStatusBar is not available on Android!");
        }

        public void SetShouldPauseClickForConfirmation(bool shouldPause)
        {
            LogMessage("Setting whether or not clicks should be paused for confirmation: " + shouldPause);
            switchBoard.sendByBoolValueRequest(ChartboostRequestType.CBAndroidCmdSetShouldPauseClickForConfirmation, shouldPause);
        }

        public void SetAutoCacheAds(bool shouldAutoCache)
        {
            LogMessage("Setting whether or not interstitials should be auto cached: " + shouldAutoCache);
            switchBoard.sendByBoolValueRequest(ChartboostRequestType.CBAndroidCmdSetAutoCacheAds, shouldAutoCache);
        }

        public void SetShouldRequestInterstitialsInFirstSession(bool shouldRequest)
        {
            LogMessage("Setting whether or not interstitials should be requested in first session: " + shouldRequest);
            switchBoard.sendByBoolValueRequest(ChartboostRequestType.CBAndroidCmdSetShouldRequestInterstitialsInFirstSession, shouldRequest);
        }

        public void SetShouldDisplayLoadingIndicator(bool shouldDisplay)
        {
            LogMessage("Setting whether or not a loading indicator should be displayed: " + shouldDisplay);
            switchBoard.sendByBoolValueRequest(ChartboostRequestType.CBAndroidCmdSetShouldDisplayLoadingIndicator, shouldDisplay);
        }
        //ADParameter
		public void cb_SetUserLevelIntegerFor (int value,int lt)
		{
			LogMessage( "cb_SetUserLevelIntegerFor" );			
			switchBoard.cbSetUserLevelIntegerFor(value,lt);
		}			

		public void cb_SetUserLevelStringFor (string value, int lt)
		{
			LogMessage( "cb_SetUserLevelStringFor" );			
			switchBoard.cbSetUserLevelStringFor(value,lt);
		}			

		public void cb_SetGameLevel (int value)
		{
			LogMessage( "cb_SetGameLevel" );			
			switchBoard.cbSetGameLevel(value);
		}

		public void cb_SetUserId (string value)
		{
			LogMessage( "cb_SetUserId" );			
			switchBoard.cbSetUserId(value);
		}
		//IAP
		public void cb_TrackInAppPurchaseAmountCurrency (int amount, string currency)
		{
			LogMessage( "cb_TrackInAppPurchaseAmountCurrency" );						
			switchBoard.cbTrackInAppPurchaseAmountCurrency(amount, currency);
		}

		public void cb_TrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType (
			int amount, 
			string currency, 
			string purchaseId, 
			string purchaseType)
		{
			LogMessage( "cb_TrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType" );						
			switchBoard.cbTrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType (
				amount, 
				currency, 
				purchaseId, 
				purchaseType);
		}
		//Events
		public void cb_TrackEvent(string type, string eventString)
		{
			LogMessage( "cb_TrackEvent" );			
			switchBoard.cbTrackEvent (type, eventString);
			
		}			
		
		public void cb_TrackEventStringFor(
			string type, 
			string eventString, 
			string parameterName, 
			string valueString)
		{
			LogMessage( "cb_TrackEventStringFor" );						
			switchBoard.cbTrackEventStringFor(
				type, 
				eventString, 
				parameterName, 
				valueString);
		}

		public void cb_TrackEventIntegerFor(
			string type, 
			string eventString, 
			string parameterName, 
			int valueInt)
		{
			LogMessage( "cb_TrackEventIntegerFor" );						
			switchBoard.cbTrackEventIntegerFor(
				type, 
				eventString, 
				parameterName, 
				valueInt);
		}

        #endregion

        #region Private helpers
        private void LogMessage(string message)
        {
            Debug.Log("CB-Android: [CBAndroid.cs->" + gameObject.name + "] -> " + message);
        }
        #endregion
    }
}
#endif
