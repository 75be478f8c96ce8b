#if UNITY_IOS
using UnityEngine;
using System.Runtime.InteropServices;

namespace ChartboostSDK
{
	public class CBiOS : MonoBehaviour
	{
		#region Interface to native implementation
		[DllImport("__Internal")]
		private static extern void cacheInterstitial( string location );
		[DllImport("__Internal")]
		private static extern void cacheMoreApps();
		[DllImport("__Internal")]
		private static extern bool hasInterstitial( string location );
		[DllImport("__Internal")]
		private static extern bool hasMoreApps();
		[DllImport("__Internal")]
		private static extern void showInterstitial( string location );
		[DllImport("__Internal")]
		private static extern void showMoreApps();
		[DllImport("__Internal")]
		private static extern void addToOrientMask( int mask );
		[DllImport("__Internal")]
		private static extern void setCustomId( string customId );
		[DllImport("__Internal")]
		private static extern void setShouldHideSystemStatusBar( bool shouldHide );
		[DllImport("__Internal")]
		private static extern void setShouldPauseClickForConfirmation( bool shouldPause );
		[DllImport("__Internal")]
		private static extern void setAutoCacheAds( bool shouldCache );
		[DllImport("__Internal")]
		private static extern void setShouldRequestInterstitialsInFirstSession ( bool shouldRequest );
		[DllImport("__Internal")]
		private static extern void setShouldDisplayLoadingIndicator ( bool shouldDisplay );
		//ADParameter
		[DllImport("__Internal")]
		private static extern void cbSetUserLevelIntegerFor (int value,int lt);
		[DllImport("__Internal")]
		private static extern void cbSetUserLevelStringFor (string value, int lt);
		[DllImport("__Internal")]
		private static extern void cbSetGameLevel (int value);
		[DllImport("__Internal")]
		private static extern void cbSetUserId (string value);
		//IAP
		[DllImport("__Internal")]
		private static extern void cbTrackInAppPurchaseAmountCurrency (int amount, string currency);
		[DllImport("__Internal")]
		private static extern void cbTrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType (
			int amount, 
			string currency, 
			string purchaseId, 
			string purchaseType);
		//Events
		[DllImport("__Internal")]
		private static extern void cbTrackEvent(string type, string eventString);
		[DllImport("__Internal")]
		private static extern void cbTrackEventStringFor(
			string type, 
			string eventString, 
			string parameterName, 
			string valueString);
		[DllImport("__Internal")]
		private static extern void cbTrackEventIntegerFor(
			string type, 
			string eventString, 
			string parameterName, 
			int valueInt);
		#endregion

		#region MonoBehaviour messages
		void Awake()
		{
			LogMessage( "Initializing CBiOS object" );
			if ( GameObject.Find( "ChartboostControllerGameObject" ) != null )
				gameObject.name = "ChartboostControlleriOSGameObject";
			else
				gameObject.name = "ChartboostControllerGameObject";

			DontDestroyOnLoad( this );
		}
		#endregion

		#region Public methods used by the cross-platform wrapper
		public void CacheInterstitial( string location )
		{
            LogMessage("Caching interstitial at location \"" + location + "\"");
            cacheInterstitial(location);
        }

		public void CacheMoreApps()
		{
            LogMessage("Caching drop down ads");
            cacheMoreApps();
        }

		public bool HasInterstitial( string location )
		{
            bool hasInterstitialAd = hasInterstitial(location);
            LogMessage("HasInterstitial for location \"" + location + "\" returning " + hasInterstitialAd);

            return hasInterstitialAd;
        }

		public bool HasMoreApps()
		{
            bool hasDropDownAds = hasMoreApps();
            LogMessage("Has drop down ads returning " + hasDropDownAds);

            return hasDropDownAds;
        }

		public void ShowInterstitial( string location )
		{
			LogMessage( "Showing interstitial at location \"" + location + "\"");
			showInterstitial( location );
		}

		public void ShowMoreApps()
		{
			LogMessage( "Showing drop down ad" );
			showMoreApps();
		}

		public void AddToOrientMask( int oMask )
		{
			LogMessage( "Adding to orientation mask: " + oMask );
			addToOrientMask( oMask );
		}

		public void SetCustomId( string customId )
		{
			LogMessage( "Setting custom ID" );
			setCustomId( customId );
		}

		public void SetShouldHideSystemStatusBar( bool shouldHide )
		{
			LogMessage( "Setting whether or not the system status bar should be hidden: " + shouldHide );
			setShouldHideSystemStatusBar( shouldHide );
		}

		public void SetShouldPauseClickForConfirmation( bool shouldPause )
		{
			LogMessage( "Setting whether or not clicks should be paused for confirmation: " + shouldPause );
			setShouldPauseClickForConfirmation( shouldPause );
		}

		public void SetAutoCacheAds( bool shouldAutoCache )
		{
			LogMessage( "Setting whether or not interstitials should be auto cached: " + shouldAutoCache );
			setAutoCacheAds( shouldAutoCache );
		}

		public void SetShouldRequestInterstitialsInFirstSession( bool shouldRequest )
		{
			LogMessage( "Setting whether or not interstitials should be requested in first session: " + shouldRequest );
			setShouldRequestInterstitialsInFirstSession( shouldRequest );
		}

		public void SetShouldDisplayLoadingIndicator( bool shouldDisplay )
		{
			LogMessage( "Setting whether or not a loading indicator should be displayed: " + shouldDisplay );
			setShouldDisplayLoadingIndicator( shouldDisplay );
		}
		//ADParameter
		public void cb_SetUserLevelIntegerFor (int value,int lt)
		{
			LogMessage( "cb_SetUserLevelIntegerFor" );			
			cbSetUserLevelIntegerFor (value, lt);
		}			

		public void cb_SetUserLevelStringFor (string value, int lt)
		{
			LogMessage( "cb_SetUserLevelStringFor" );			
			cbSetUserLevelStringFor (value, lt);
		}			

		public void cb_SetGameLevel (int value)
		{
			LogMessage( "cb_SetGameLevel" );
			cbSetGameLevel (value);
		}

		public void cb_SetUserId (string value)
		{
			LogMessage( "cb_SetUserId" );			
			cbSetUserId (value);
		}
		//IAP
		public void cb_TrackInAppPurchaseAmountCurrency (int amount, string currency)
		{
			LogMessage( "cb_TrackInAppPurchaseAmountCurrency" );						
			cbTrackInAppPurchaseAmountCurrency (amount, currency);
		}

		public void cb_TrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType (
			int amount, 
			string currency, 
			string purchaseId, 
			string purchaseType)
		{
			LogMessage( "cb_TrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType" );						
			cbTrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType (
				amount, 
				currency, 
				purchaseId, 
				purchaseType);
		}

		//Events
		public void cb_TrackEvent(string type, string eventString)
		{
			LogMessage( "cb_TrackEvent" );			
			cbTrackEvent (type, eventString);
		}			

		public void cb_TrackEventStringFor(
			string type, 
			string eventString, 
			string parameterName, 
			string valueString)
		{
			LogMessage( "cb_TrackEventStringFor" );						
			cbTrackEventStringFor (type, eventString, parameterName, valueString);
		}

		public void cb_TrackEventIntegerFor(
			string type, 
			string eventString, 
			string parameterName, 
			int valueInt)
		{
			LogMessage( "cb_TrackEventIntegerFor" );						
			cbTrackEventIntegerFor (type, eventString, parameterName, valueInt);

		}  

		#endregion

		#region Private helpers
		private void LogMessage( string message )
		{
			Debug.Log( "CB-iOS: [CBiOS.cs->" + gameObject.name + "] -> " + message );
		}		
		#endregion
	}
}
#endif
