/*
 * Drives one play session of the driving scene. Start reads the selected task, mode and vehicle
 * from PlayerPrefs, keeps only the matching level object and vehicle, destroys the rest and places
 * the vehicle at the level start or at a random free-mode spot. Other scripts report back through
 * JeepGameCompleted, GameOver, TimesUp and similar calls. Each of these shows a panel, triggers
 * the next ad in a shared alternation and nearly stops time. Completion saves stars, coins and the
 * unlock counter to PlayerPrefs, and the button handlers restore normal time before loading a
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GamePlayController : MonoBehaviour {


	/// <summary>
	/// Receives the selected level's time limit in InitLevels; in free mode it keeps its scene
	/// value.
	/// </summary>
	public Timer GameTimer;

	/// <summary>
	/// Free-mode spawn points; InitFreeModeRickShaw picks an index from 0 to 9, so at least ten
	/// entries are needed.
	/// </summary>
	public GameObject [] FreePositions;
	 
	/// <summary>
	/// Candidate vehicles indexed by the SelectedBus pref; every slot except the chosen one is
	/// destroyed and set to null.
	/// </summary>
	public GameObject [] RickShaws;
	/// <summary>
	/// Level objects indexed by LevelNo; ManageLevels keeps the current one and destroys the
	/// others.
	/// </summary>
	public GameObject [] TruckLevels;

	/// <summary>
	/// Per-level settings indexed by LevelNo, read only outside free mode.
	/// </summary>
	public LevelInfo [] LevelInfos;
	public LevelInfo SelectedLevelInfo;

	public GameObject [] assetsIcon;

	public SoundController GameSounds;
	public AudioListener aListener;
	public GameObject SelectedRickShaw;

	public GameObject GameCompleteController;
	public GameObject GameOverController;
	public GameObject PausedController;
	public GameObject OutOfFuelController;
    public GameObject TimesUpController;
		public GameObject BlackOut;
		public GameObject loading;
		public GameObject ArrowIcon;
		public GameObject SteeringIcon;
		public GameObject Arrow;
		public GameObject Steering;

	GameObject SelectedAssets;

	public GameObject targetController;
	public GameObject fLevelTCollider;

	
	public GameObject gameCompleteStars;
	public GameObject TimeObj;
	public GameObject GameDriveControlls;
	public GameObject cameraSelection;
	public GameObject AutoPassenger;

	public GameObject timerControler;

	public GameObject pakingController;

	public GameObject HelpTextController;
	public GameObject MapController;

	public GameObject ObjectTarget;
	public GameObject PhotoTarget;
	public GameObject CheckPointTarget;

		public GameObject flash;
			
	public GameObject ObjectLevel;

	/// <summary>
	/// Index of the selected task from the SelectedTask pref; it indexes TruckLevels and LevelInfos
	/// and forms the Star pref key.
	/// </summary>
	int LevelNo; 


	/// <summary>
	/// Copy of the lockFrom pref, raised by one when the finished level is at or past it.
	/// </summary>
	int lockFrom;
	/// <summary>
	/// Stars earned this run, set in MangingStars; FinalGameComplete lights that many star icons.
	/// </summary>
	int newStar;

	/// <summary>
	/// For cargo vehicles, maxtarget is the vehicle's child count and currenttarget starts equal to
	/// it, dropping by one on each ResetTarget.
	/// </summary>
	int maxtarget;
	int currenttarget;

	int earnedCoinCount;

	public Text ObjectiveText;
	public Text MainObjectiveText;
	public Text TargetText;
	public Text EarnedCoinText;

	public bool isRickShawDriveModeEnabled;
	public bool isArrowControll;
	/// <summary>
	/// True when the selected vehicle index is not 0; it turns on the target counter and tiered
	/// star scoring.
	/// </summary>
	public bool isCargoAuto;
	public bool isFreeMode;

	public GameObject Parking;

	/// <summary>
	/// Order matters here. InitLevels must set SelectedLevelInfo before InitRickShaw places the
	/// vehicle, and InitCameraSel runs last because it needs SelectedRickShaw.
	/// </summary>
	void Start() {
		// Restores normal speed, because the result and pause screens leave the time scale near
		// zero.
		Time.timeScale = 1f;

			flash.SetActive (false);
			LevelNo = PlayerPrefs.GetInt ("SelectedTask");
			if (PlayerPrefs.GetInt ("FreeMode") == 1) {
				isFreeMode = true;
			}
			else {
				isFreeMode = false;
			}

		

		earnedCoinCount = 0;
		loading.SetActive (false);
		// Provisional value; InitRickShaw sets it again from the same pref, true for any index
		// other than 0.
		if (PlayerPrefs.GetInt ("SelectedBus") == 1) {
			isCargoAuto = true;
		} else {
			isCargoAuto = false;
		}
		isArrowControll = false;
		Arrow.SetActive (false);
		Steering.SetActive (true);

		ArrowIcon.SetActive (true);
		SteeringIcon.SetActive (false);
		targetController.SetActive (false);

		// The first-level trigger collider is optional and is shown only on level 0.
		if (fLevelTCollider) {
			fLevelTCollider.SetActive (false);

			if (LevelNo == 0) {
				fLevelTCollider.SetActive (true);
			}
		}
		InitValues ();
		InitLevels ();
		// Free mode hides the map, help text and level objectives and drops the vehicle at a
		// random free spot.
		if(isFreeMode){
			Debug.Log ("Free Mode");
			InitRickShaw ();
			InitFreeModeRickShaw ();

			timerControler.SetActive (false);

			pakingController.SetActive (false);

			HelpTextController.SetActive (false);
			MapController.SetActive (false);
			ObjectLevel.SetActive (false);
		}
		else {
			Debug.Log ("Level Mode");
			InitLevels ();
			InitRickShaw ();
			timerControler.SetActive (false);
			pakingController.SetActive (false);

			HelpTextController.SetActive (true);
			ObjectLevel.SetActive (true);
			MapController.SetActive (true);
		}
		InitCameraSel ();

		Parking.SetActive (false);


	}
		void Awake(){
			


		}



	void InitJeep(){
		if (ObjectTarget) {
			ObjectTarget.SetActive (false);
		}
		if (PhotoTarget) {
			PhotoTarget.SetActive (false);
		}

		if (CheckPointTarget) {
			CheckPointTarget.SetActive (false);
		}
	}


	/// <summary>
	/// Keeps the vehicle matching SelectedBus and moves it to a random free spawn point; integer
	/// Random.Range excludes its upper bound, so arrIndex runs from 0 to 9.
	/// </summary>
	void InitFreeModeRickShaw(){
		for (int i = 0; i < RickShaws.Length; i++) {
			int busIndex = PlayerPrefs.GetInt ("SelectedBus");
			if (i == busIndex) {
				RickShaws [i].SetActive (true);
				SelectedRickShaw = RickShaws [i];

				int arrIndex = UnityEngine.Random.Range (0, 10);
				SelectedRickShaw.transform.position = FreePositions [arrIndex].transform.position;
				SelectedRickShaw.transform.rotation = FreePositions [arrIndex].transform.rotation;

				if (!isCargoAuto) {

					for (int j = 0; j < 3; j++) {
						// For non-cargo vehicles, each pass overwrites AutoPassenger, so it ends
						// up holding the vehicle's child at index 2.
						AutoPassenger = SelectedRickShaw.transform.GetChild (j).gameObject;

					}
				}

			} else {
				Destroy (RickShaws [i]);
				RickShaws [i] = null;
			}
		}
	}
		/// <summary>
		/// Hands the selected vehicle's transform to the camera selection object by message;
		/// SelectedRickShaw must already be set.
		/// </summary>
		void InitCameraSel(){
			
			Debug.Log ("Selected Tanker " + SelectedRickShaw.name);

			cameraSelection.SendMessage ("SelectedCamera",SelectedRickShaw.transform);
		}
		/// <summary>
		/// These button handlers forward by message name, so the vehicle's scripts must define
		/// ToggleGear, RaceDidPressed and RaceDidUnPressed, or Unity reports a missing receiver.
		/// </summary>
		public void TgleGear(){
			SelectedRickShaw.SendMessage ("ToggleGear");
		}

		public void RacePressed(){
			SelectedRickShaw.SendMessage ("RaceDidPressed");
		}
		public void RaceUnPressed(){
			SelectedRickShaw.SendMessage ("RaceDidUnPressed");
		}

	/// <summary>
	/// Removes one target and ends the game at zero; with 4 targets, the fourth call shows 0 / 4
	/// and then calls GameOver.
	/// </summary>
	void ResetTarget(){
		currenttarget -= 1;
		if (currenttarget > 0) {
			TargetText.text = currenttarget + " / " + maxtarget;
		} else {
			TargetText.text = currenttarget + " / " + maxtarget;

			GameOver ();
		}

	}

	public void SelectingVehicle(int index){

	}
	/// <summary>
	/// Activates the vehicle at the SelectedBus index and destroys the others. Index 0 turns
	/// isCargoAuto off; any other index turns it on and uses the vehicle's child count as the
	/// target total, so five children show 5 / 5.
	/// </summary>
	void InitRickShaw(){
		
		for (int i = 0; i < RickShaws.Length; i++) {
			int busIndex = PlayerPrefs.GetInt ("SelectedBus");
			if (i == busIndex) {
				if (i == 0) {
					isCargoAuto = false;
				} else {
					isCargoAuto = true;
				}
				RickShaws [i].SetActive (true);
				SelectedRickShaw = RickShaws [i];
				MapController.SendMessage ("initMap",SelectedRickShaw.transform);
				if (isCargoAuto) {
					maxtarget = SelectedRickShaw.transform.GetChildCount ();
					currenttarget = maxtarget;
					targetController.SetActive (true);
					TargetText.text = currenttarget + " / " + maxtarget;
				}
				if (!isFreeMode) {
					// Outside free mode the vehicle starts at the level's VehiclePosition, which
					// is why InitLevels has to run first.
					SelectedRickShaw.transform.position = SelectedLevelInfo.VehiclePosition.transform.position;
					SelectedRickShaw.transform.rotation = SelectedLevelInfo.VehiclePosition.transform.rotation;
				}
			} else {
				Destroy (RickShaws [i]);
				RickShaws [i] = null;
			}
		}
	}





	/// <summary>
	/// Repeats Stoppingehicle every 0.1 s of scaled time until it is cancelled.
	/// </summary>
	public void DisSelectingVehicle(){
		InvokeRepeating ("Stoppingehicle", 0.1f, 0.1f);
	}

	void Stoppingehicle(){
	}

	/// <summary>
	/// Hides the fuel, game-over, complete and pause panels and clears drive mode, so a reloaded
	/// scene starts with no panel showing.
	/// </summary>
	void InitValues(){
		OutOfFuelController.SetActive (false);
		GameOverController.SetActive (false);
		GameCompleteController.SetActive (false);
		PausedController.SetActive (false);
		isRickShawDriveModeEnabled = false;
	}
	void ManageLevels(){
		for (int i = 0; i < TruckLevels.Length; i++) {
				if (i == LevelNo) {
					TruckLevels[i].SetActive(true); 
				} else {
					Destroy (TruckLevels [i]);
					TruckLevels [i] = null;
				}
			}
	}
	/// <summary>
	/// Outside free mode this copies the level's help text, objective and time limit into the UI
	/// and the timer; LevelNo must be a valid LevelInfos index.
	/// </summary>
	void InitLevels(){
		ManageLevels ();

		Debug.Log ("test for free mode is " + isFreeMode + " level num " + LevelNo);

		if (!isFreeMode) {
			SelectedLevelInfo = LevelInfos [LevelNo];
			ObjectiveText.text = SelectedLevelInfo.LevelHelpText;
			MainObjectiveText.text = SelectedLevelInfo.ObjectiveText;
			GameTimer.TimeLimit = SelectedLevelInfo.LevelTime;
		} else {
		}

	}

	/// <summary>
	/// Both timer starters send the level time limit as a StartTimer message to the first child of
	/// their target object.
	/// </summary>
	void StartCheckPointTargetTimer(){
		CheckPointTarget.transform.GetChild (0).gameObject.SendMessage ("StartTimer", SelectedLevelInfo.LevelTime);
	}
	void StartObjectTargetTimer(){
		ObjectTarget.transform.GetChild (0).gameObject.SendMessage ("StartTimer", SelectedLevelInfo.LevelTime);
	}

	void initPlayerPosition(GameObject player){

	}

	/// <summary>
	/// Lets other scripts end the level. The chained 0.5 s Invokes score the stars after about half
	/// a second and show the complete panel after about one second.
	/// </summary>
	public  void JeepGameCompleted() {
		Invoke ("ShowGameComplete", 0.5f);
	}
	public void ShowGameComplete(){
		Invoke ("FinalGameComplete", 0.5f);
			MangingStars ();
		AdsInitializerMainScript.showAdmobInter ();
	}
		/// <summary>
		/// Non-cargo vehicles always get 3 stars and 300 coins. Cargo vehicles are graded by the
		/// share of targets left: 4 of 4 earns 3 stars and 200 coins, and 1 of 4 earns 1 star and
		/// 100 coins.
		/// </summary>
		void MangingStars(){
			string playerPref = "Star"+LevelNo;

			// Converted to float to avoid integer division: with ints, 3 / 4 would be 0, but here
			// it gives 75 percent, which earns 2 stars and 150 coins.
			float curr = currenttarget;
			float max = maxtarget;

			float percent = (curr/max) *100;

			Debug.Log ("percent" + percent);


			int prevValue = PlayerPrefs.GetInt (playerPref);

			if (!isCargoAuto) {
				newStar = 3;
				earnedCoinCount = 300;
			} else {
				// At 0 percent no branch matches, so newStar and earnedCoinCount keep their
				// earlier values, which start at 0.
				if (percent == 100) {
					newStar = 3;
					earnedCoinCount = 200;
				} else if (percent >= 50 && percent < 100) {
					newStar = 2;
					earnedCoinCount = 150;
				} else if (percent > 0 && percent < 50) {
					newStar = 1;
					earnedCoinCount = 100;
				}
			}

			EarnedCoinText.text = earnedCoinCount.ToString ();
			// Coins are added to the running BusTotalCoins total on every completion.
			PlayerPrefs.SetInt ("BusTotalCoins",earnedCoinCount+ PlayerPrefs.GetInt ("BusTotalCoins"));
			// Only a better result is saved; replaying a level for fewer stars leaves the stored
			// value unchanged.
			if (prevValue < newStar) {
				PlayerPrefs.SetInt (playerPref, newStar);
			}
		}
		/// <summary>
		/// Plays the photo sound when a SoundController is assigned.
		/// </summary>
		public void TuKhichMeriPhoto(){

			if (GameSounds) {
				GameSounds.photoAudioSource.Play ();

			}
		}

	/// <summary>
	/// Unlocks the next level by raising lockFrom only when the finished level is at or past it and
	/// below 9. With lockFrom 3 and LevelNo 3 it stores 4, while replaying level 1 changes nothing.
	/// </summary>
	void FinalGameComplete() {
		lockFrom = PlayerPrefs.GetInt ("lockFrom");
		Debug.Log ("LevelNo " + LevelNo);
		if (lockFrom <= LevelNo && LevelNo < 9) {
			lockFrom++;
			PlayerPrefs.SetInt ("lockFrom", lockFrom);
			Debug.Log ("lockFrom ++ ");
		}

		Debug.Log ("lockFrom " + PlayerPrefs.GetInt ("lockFrom"));

				GameCompleteController.SetActive (true);
				// All three star icons are cleared first, so only the first newStar of them end up
				// shown.
				for (int i = 0; i < 3; i++) {
					gameCompleteStars.transform.GetChild (i).gameObject.SetActive (false);
				}
				for (int i = 0; i < newStar; i++) {
					gameCompleteStars.transform.GetChild (i).gameObject.SetActive (true);
				}
				// Nearly stops game time behind the panel; the resume, restart, next and home
				// buttons set it back to 1.
				Time.timeScale = 0.01f;

		// When addnum is 0, this shows the AdMob interstitial and moves addnum to 1; when it is 1,
		// it shows a Unity ad and resets addnum to 0.
		if (addnum == 0) {
			AdsInitializerMainScript.showAdmobInter ();
		
			addnum++;
		} else {
			AdsInitializerMainScript.showUnityAds ();
			addnum = 0;
		}
	}

	//game over
	public void GameOver(){
		// Shows the game-over panel, runs the next ad and freezes play; ResetTarget calls it when
		// no targets remain.
		GameOverController.SetActive (true);
		if (addnum == 0) {
			AdsInitializerMainScript.showAdmobInter ();

			addnum++;
		} else {
			AdsInitializerMainScript.showUnityAds ();
			addnum = 0;
		}
		Time.timeScale = 0.000001f;
	}
		/// <summary>
		/// Runs the same panel, ad and freeze sequence as GameOver, using the out-of-fuel panel.
		/// </summary>
		void OutOfFuel(){
			OutOfFuelController.SetActive (true);
				if (addnum == 0) {
					AdsInitializerMainScript.showAdmobInter ();

					addnum++;
				} else {
					AdsInitializerMainScript.showUnityAds ();
					addnum = 0;
				}
			Debug.Log ("showing ShowGameFaillScreenAddNonStatic add.");
			Time.timeScale = 0.000001f;
		}
		/// <summary>
		/// Receives the TimesUp message that Timer sends when its limit reaches zero.
		/// </summary>
		public void TimesUp(){
			TimesUpController.SetActive (true);
				if (addnum == 0) {
					AdsInitializerMainScript.showAdmobInter ();

					addnum++;
				} else {
					AdsInitializerMainScript.showUnityAds ();
					addnum = 0;
				}
			Time.timeScale = 0.000001f;
		}

	/// <summary>
	/// Pausing also advances the ad alternation before freezing time and showing the pause panel.
	/// </summary>
	public void PausedClick() {
		if (GameSounds) {
			GameSounds.ButtonAudioSource.Play ();
		}
		if (isFreeMode) {
			Debug.Log ("showing ShowGameCompleteScreenAddNonStatic add.");
		}
		if (addnum == 0) {
			AdsInitializerMainScript.showAdmobInter ();

			addnum++;
		} else {
			AdsInitializerMainScript.showUnityAds ();
			addnum = 0;
		}

		Time.timeScale = 0.0001f;
		PausedController.SetActive (true);
	}

	public void ResumedClick() {
		if (GameSounds) {
			GameSounds.ButtonAudioSource.Play ();
		}
		Time.timeScale = 1f;
		PausedController.SetActive (false);
	}

	/// <summary>
	/// Reloads the gameplay scene with normal time, so the same SelectedTask is played again.
	/// </summary>
	public void RestartClick() {
		loading.SetActive (true);
		if (GameSounds) {
			GameSounds.ButtonAudioSource.Play ();
		}
		Time.timeScale = 1f;
		Application.LoadLevel ("TruckGamePlay");
				if (addnum == 0) {
					AdsInitializerMainScript.showAdmobInter ();

					addnum++;
				} else {
					AdsInitializerMainScript.showUnityAds ();
					addnum = 0;
				}
	}

	/// <summary>
	/// Advances to the next task. Past level 9 it picks a random level instead: finishing level 9
	/// gives 10, which becomes a value from 1 to 8, since integer Random.Range excludes 9.
	/// </summary>
	public void NextClick() {
		loading.SetActive (true);
		if (GameSounds) {
			GameSounds.ButtonAudioSource.Play ();
		}
		Time.timeScale = 1f;
		LevelNo++;
		if (LevelNo > 9) {
			
			LevelNo = UnityEngine.Random.Range (1, 9);
			Debug.Log ("Starting Level NO Random " + LevelNo);
		}

		PlayerPrefs.SetInt ("SelectedTask" , LevelNo);
		Application.LoadLevel ("TruckGamePlay");
	}

	/// <summary>
	/// Returns to the main menu using a third ad call, outside the two-way alternation.
	/// </summary>
	public void HomeClick() {
		loading.SetActive (true);
		if (GameSounds) {
			GameSounds.ButtonAudioSource.Play ();
		}
		Time.timeScale = 1f;
		Application.LoadLevel ("MainMenu");
		AdsInitializerMainScript.showChartBoostInterstitial();
		Debug.Log ("showing ShowBackToMainMenuScreenAddNonStatic add.");


	}

	/// <summary>
	/// Static, so the ad alternation is shared by every handler here and carries over when the
	/// scene reloads.
	/// </summary>
	static int addnum = 0;

}
