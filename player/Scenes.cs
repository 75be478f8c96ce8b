// The scenes that the game's scripts load, built in code as the Unity editor would have saved
// them: each object with its scripts and their fields set. Missing art and sound are blank
// placeholders with a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    public static void Register()
    {
        // Keys are the names the game's scripts load; Engine.RequestLoad logs an error for any
        // other name, and Program loads Splash first.
        Engine.Scenes["Splash"] = Splash;
        // The loading scene is a single object carrying its script.
        Engine.Scenes["MASHInGameLoading"] = () => Obj("MASHInGameLoading").AddComponent<MASHInGameLoading>();
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["AdsTestScene"] = AdsTestScene;
        Engine.Scenes["LevelSelection"] = LevelSelection;
        Engine.Scenes["TruckGamePlay"] = TruckGamePlay;
    }

    /// <summary>
    /// Scripts on an object created inactive, or under an inactive parent, get no Start, Update or
    /// OnGUI, since Engine.Frame only runs scripts on objects active in the hierarchy.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the root.
        go.transform.parent = parent ? parent.transform : null;
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent, bool active = true)
    {
        return Obj(name, parent, active).AddComponent<Text>();
    }

    static void Splash()
    {
        // Splash has only two scripts, each on its own root object.
        Obj("MASHStartLoading").AddComponent<MASHStartLoading>();
        Obj("AdsInitializer").AddComponent<AdsInitializerMainScript>();
    }

    static void MainMenu()
    {
        // All three menu scripts share one object; RateUsDialogue is an object beside it with no
        // components.
        GameObject menu = Obj("MainMenu");
        menu.AddComponent<MainMenuButtons>();
        menu.AddComponent<MainMenuHandler>();
        menu.AddComponent<MainMenuBackHandler>();
        Obj("RateUsDialogue");
    }

    static void AdsTestScene()
    {
        GameObject ads = Obj("AdsTest");
        ads.AddComponent<AdCallingTest>();
        ads.AddComponent<AdsTestSceneHandler>();
        Obj("RewardedButton").AddComponent<UnityAdsRewardedButton>();
        Obj("ToggleTest").AddComponent<ToggleTest>();
        Sprite selected = new Sprite("selected"), unselected = new Sprite("unselected");
        // The four toggles, Toggle1 to Toggle4, share the same two sprites.
        GameObject[] toggles = Enumerable.Range(1, 4).Select(i => Obj("Toggle" + i)).ToArray();
        foreach (GameObject t in toggles)
        {
            t.AddComponent<SpriteRenderer>();
            SimpleToggle toggle = t.AddComponent<SimpleToggle>();
            toggle.selected = selected;
            toggle.unselected = unselected;
            // Only Toggle1 starts selected.
            toggle.isSelected = t == toggles[0];
            // Each toggle gets the other three in creation order: Toggle2 gets Toggle1, Toggle3
            // and Toggle4.
            GameObject[] others = toggles.Where(o => o != t).ToArray();
            toggle.otherToggle1 = others[0];
            toggle.otherToggle2 = others[1];
            toggle.otherToggle3 = others[2];
        }
    }

    static void LevelSelection()
    {
        GameObject screen = Obj("LevelSelection");
        screen.AddComponent<SelectionScreenBackHandler>();
        screen.AddComponent<SelectionScreenHandler>();
    }

    static void TruckGamePlay()
    {
        GameObject controllerObject = Obj("GamePlayController");
        GamePlayController gpc = controllerObject.AddComponent<GamePlayController>();
        controllerObject.AddComponent<GamePlaySceneBackHandler>();
        GameObject ui = Obj("Canvas");

        // Each UI object the controller refers to sits under Canvas; the labels are objects
        // holding only a Text component.
        gpc.ObjectiveText = Label("ObjectiveText", ui);
        gpc.MainObjectiveText = Label("MainObjectiveText", ui);
        gpc.GameCompleteController = Obj("GameCompletePanel", ui);
        gpc.EarnedCoinText = Label("EarnedCoinText", gpc.GameCompleteController);
        gpc.gameCompleteStars = Obj("Stars", gpc.GameCompleteController);
        // Stars holds three children, Star1 to Star3, with no components.
        for (int i = 1; i <= 3; i++)
            Obj("Star" + i, gpc.gameCompleteStars);
        gpc.GameOverController = Obj("GameOverPanel", ui);
        gpc.PausedController = Obj("PausedPanel", ui);
        gpc.OutOfFuelController = Obj("OutOfFuelPanel", ui);
        // Of the panels, only TimesUpPanel starts inactive.
        gpc.TimesUpController = Obj("TimesUpPanel", ui, false);
        gpc.loading = Obj("Loading", ui);
        gpc.flash = Obj("Flash", ui);
        gpc.ArrowIcon = Obj("ArrowIcon", ui);
        gpc.SteeringIcon = Obj("SteeringIcon", ui);
        gpc.Arrow = Obj("ArrowControls", ui);
        gpc.Steering = Obj("SteeringControls", ui);
        gpc.targetController = Obj("CargoTarget", ui);
        gpc.TargetText = Label("CargoTargetText", gpc.targetController);
        gpc.HelpTextController = Obj("HelpText", ui);
        gpc.pakingController = Obj("ParkingHelp", ui);
        gpc.Parking = Obj("ParkingGauge", ui);
        // The parking gauge starts empty, so look shows it as fill 0.
        gpc.Parking.AddComponent<Image>().fillAmount = 0f;
        gpc.fLevelTCollider = Obj("FirstLevelCollider");

        gpc.timerControler = Obj("TimerPanel", ui);
        // The timer's TimerText is a Text on its own object, and its gController is the object
        // holding GamePlayController.
        Timer timer = Obj("GameTimer", gpc.timerControler).AddComponent<Timer>();
        timer.TimerText = timer.gameObject.AddComponent<Text>();
        timer.gController = controllerObject;
        gpc.GameTimer = timer;
        // ObjectTarget starts inactive; it and its label are shared by every checkpoint level's
        // ObjectsHander below.
        GameObject objectTarget = Obj("ObjectTarget", ui, false);
        Text objectTargetText = Label("ObjectTargetText", objectTarget);

        gpc.cameraSelection = Obj("Camera");
        gpc.cameraSelection.AddComponent<CameraSelection>();
        gpc.MapController = Obj("MiniMap", ui);
        gpc.MapController.AddComponent<MiniMap>();
        GameObject markers = Obj("MarkerGroup", gpc.MapController);
        markers.AddComponent<RectTransform>();
        markers.AddComponent<MarkerGroup>();

        SoundController sounds = Obj("SoundController").AddComponent<SoundController>();
        sounds.ButtonAudioClip = new AudioClip("button click");
        sounds.photoAudioClip = new AudioClip("camera shutter");
        gpc.GameSounds = sounds;
        GameObject horn = Obj("Horn");
        AudioSource hornSource = horn.AddComponent<AudioSource>();
        hornSource.clip = new AudioClip("horn");
        // The horn's AudioSource starts disabled; the audio script on HornButton gets the Horn
        // object.
        hornSource.enabled = false;
        Obj("HornButton", ui).AddComponent<audio>().horn = horn;

        // One SwitchButton image and one pair of sprites are shared by both vehicles' control
        // switches.
        Image switchButton = Obj("SwitchButton", ui).AddComponent<Image>();
        Sprite steeringWheel = new Sprite("steering wheel"), arrows = new Sprite("arrows");
        GameObject rig = Obj("PlayerRig");
        // The rig is tagged Player; both vehicles and the trailer are its children.
        rig.tag = "Player";
        string[] vehicles = { "PassengerAuto", "CargoAuto" }, loads = { "Passenger", "Cargo" };
        // Index 0 is the passenger auto and 1 the cargo auto; both start inactive, so the enter
        // and exit commands, which look for their Car Collider tag, find neither until one is
        // activated.
        gpc.RickShaws = new GameObject[2];
        for (int v = 0; v < 2; v++)
        {
            GameObject auto = gpc.RickShaws[v] = Obj(vehicles[v], rig, false);
            auto.tag = "Car Collider";
            auto.AddComponent<Collider>();
            auto.AddComponent<RCCCarControllerV2>();
            TruckControlSwich controlSwitch = auto.AddComponent<TruckControlSwich>();
            controlSwitch.switchBTN = switchButton;
            controlSwitch.steeringWheel = steeringWheel;
            controlSwitch.arrowBTN = arrows;
            // Three load objects per vehicle: Passenger1 to Passenger3, or Cargo1 to Cargo3.
            for (int j = 1; j <= 3; j++)
                Obj(loads[v] + j, auto);
        }
        Obj("TrailerSwitch").AddComponent<ShowHideTrailer>().truckTrailer = Obj("Trailer", rig);

        GameObject freePositions = Obj("FreePositions");
        gpc.FreePositions = new GameObject[10];
        // Ten free positions lie 100 apart along x at z 50; FreePosition3, for example, sits at
        // (300, 0, 50).
        for (int i = 0; i < 10; i++)
        {
            gpc.FreePositions[i] = Obj("FreePosition" + i, freePositions);
            gpc.FreePositions[i].transform.position = new Vector3(100f * i, 0f, 50f);
        }

        gpc.ObjectLevel = Obj("ObjectLevel");
        gpc.TruckLevels = new GameObject[10];
        gpc.LevelInfos = new LevelInfo[10];
        // Ten levels, Level1 to Level10, start inactive under ObjectLevel; index i spawns at x =
        // 10i and gets 60 + 10i seconds, so Level1 has 60 and Level10 has 150.
        for (int i = 0; i < 10; i++)
        {
            GameObject level = gpc.TruckLevels[i] = Obj("Level" + (i + 1), gpc.ObjectLevel, false);
            GameObject spawn = Obj("Spawn", level);
            spawn.transform.position = new Vector3(10f * i, 0f, 0f);
            LevelInfo info = gpc.LevelInfos[i] = new LevelInfo { VehiclePosition = spawn.transform, LevelTime = 60f + 10f * i };
            // The index cycles through three kinds: i = 0, 3, 6, 9 (Level1, 4, 7, 10) get
            // checkpoints, i = 1, 4, 7 parking, and i = 2, 5, 8 a task board.
            if (i % 3 == 0)
            {
                info.LevelHelpText = "Drive through every checkpoint.";
                info.ObjectiveText = "Reach the checkpoints before the time runs out.";
                ObjectsHander handler = Obj("Objects", level).AddComponent<ObjectsHander>();
                handler.ObjectTimer = gpc.timerControler;
                handler.ObjectTarget = objectTarget;
                handler.TargetText = objectTargetText;
                // Each checkpoint level has its own three objects, Object1 to Object3, under its
                // Objects holder.
                handler.Objects = Enumerable.Range(1, 3).Select(n => Obj("Object" + n, handler.gameObject)).ToArray();
                for (int n = 0; n < 3; n++)
                {
                    ObjectController obj = handler.Objects[n].AddComponent<ObjectController>();
                    obj.TruckGamePlayHandler = controllerObject;
                    obj.objHandler = handler;
                    obj.isFinalObj = n == 2;
                    // NextObject chains Object1 to Object2 and Object2 to Object3; Object3 is the
                    // final one and has none.
                    obj.NextObject = n < 2 ? handler.Objects[n + 1] : null;
                }
            }
            else if (i % 3 == 1)
            {
                info.LevelHelpText = "Stop inside the parking lines.";
                info.ObjectiveText = "Park the auto.";
                // The spot carries a MeshRenderer beside its ParkingHandler, which gets the camera
                // object, the controller and a child ParkingAnimation object.
                GameObject spot = Obj("ParkingSpot", level);
                spot.AddComponent<MeshRenderer>();
                ParkingHandler parking = spot.AddComponent<ParkingHandler>();
                parking.mainCam = gpc.cameraSelection;
                parking.invokeTime = 2f;
                parking.animation = Obj("ParkingAnimation", spot);
                parking.gPController = gpc;
            }
            else
            {
                info.LevelHelpText = "Follow the task board.";
                info.ObjectiveText = "Finish every task.";
                TaskDictator tasks = Obj("TaskDictator", level).AddComponent<TaskDictator>();
                tasks.tMesh = Obj("TaskBoard", level).AddComponent<TextMesh>();
                tasks.SoundEffect = new AudioClip("typing");
                tasks.speed = 10f;
                // Only at index 5, Level6, is ShouldReturnHomeToComplete set.
                tasks.ShouldReturnHomeToComplete = i == 5;
                // Every task board level gets the same three tasks: the first has an empty animal
                // list and AutoCompleteOnFinish, the second asks for two wolves, and the third
                // asks for one bear and one boar.
                tasks.Tasks = new[] {
                    new TaskText { taskText = "Drive into the safari park.", AutoCompleteOnFinish = true, AnimalsTokill = new TaskAnimal[0] },
                    new TaskText { taskText = "Hunt 2 wolves.", AnimalsTokill = new[] { new TaskAnimal { Name = AnimalName.Wolf, MinToKill = 2 } } },
                    new TaskText { taskText = "Hunt a bear and a boar.", AnimalsTokill = new[] {
                        new TaskAnimal { Name = AnimalName.Bear, MinToKill = 1 }, new TaskAnimal { Name = AnimalName.Boar, MinToKill = 1 } } }
                };
            }
        }
    }
}
