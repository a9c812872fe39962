/*
 * Builds each scene's objects in code when the load hook passes the scene's name, and wires the
 * scripts' public fields to them. Every object registers itself when created, so it is at once
 * visible to GameObject.Find and to Host.Frame. An object made inactive, or placed under an
 * inactive parent, stays out of Find and gets no Awake or Start until something activates it.
 * Names matter, since Program looks objects up by them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the part of the scene files, which are not here: builds in code the objects of each scene
/// that the game visits, with the scripts' public fields set as the editor would set them.
/// </summary>
public static class Scenes {

	public static void Build(string scene)
	{
		// Names must match exactly, spelling included; any name not listed here builds a level.
		if (scene == "LogoScreen")
			LogoScreen();
		else if (scene == "MainMenu")
			MainMenu();
		else if (scene == "LevelSelection")
			LevelSelection();
		else if (scene == "Evnironment Selection")
			EnvironmentSelection();
		else if (scene == "BusSelection")
			BusSelection();
		else
			Level();
	}

	/// <summary>
	/// Activity is set before parenting, and activeInHierarchy checks the whole parent chain. The
	/// child keeps a zero localPosition, so it sits at the parent's position.
	/// </summary>
	static GameObject Make(string name, bool active = true, GameObject parent = null)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(active);
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	static T Make<T>(string name, bool active = true, GameObject parent = null) where T : Component, new()
	{
		return Make(name, active, parent).AddComponent<T>();
	}

	/// <summary>
	/// Names are numbered from 1, so Many("lock", 10) gives lock1 to lock10, all active and top
	/// level; a count of 0 gives an empty array.
	/// </summary>
	static GameObject[] Many(string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
			objects[i] = Make(name + (i + 1));
		return objects;
	}

	static void LogoScreen()
	{
		LogoScreenScrip logo = Make<LogoScreenScrip>("LogoScreen");
		logo.ProfileDialog = Make("ProfileDialog", false);
		logo.CountineButton = Make("CountineButton");
		logo.TapToCountine = Make("TapToCountine");
		// Name and Age sit under the inactive ProfileDialog, so GameObject.Find cannot see them
		// until the dialog is shown; they are reached through these fields.
		logo.Name = Make<InputField>("Name", true, logo.ProfileDialog);
		logo.Age = Make<InputField>("Age", true, logo.ProfileDialog);
	}

	static void MainMenu()
	{
		MainMenuScriptNew menu = Make<MainMenuScriptNew>("MainMenu");
		menu.MainMenuButtons = Make("MainMenuButtons");
		menu.RateUsDialog = Make("RateUsDialog");
		menu.ExitDialog = Make("ExitDialog");
		MainMenuAnimationScript images = Make<MainMenuAnimationScript>("MenuImages");
		GameObject[] img = Many("img", 4);
		images.img1 = img[0];
		images.img2 = img[1];
		images.img3 = img[2];
		images.img4 = img[3];
		Make<SoomlaIAPScript>("Store");
	}

	static void LevelSelection()
	{
		LevelSelectionScript selection = Make<LevelSelectionScript>("LevelSelection");
		selection.locks = Many("lock", 10);
		selection.LoadingIMg = Make<Image>("LoadingImage", false);
		// The dots loader sits under the inactive loading image, so it gets no Awake, Start or
		// Update until that image's object is activated; its four dots are top-level objects.
		Make<LoadingScript>("LoadingDots", true, selection.LoadingIMg.gameObject).LoadingImages = Many("dot", 4);
		Make<AudioSource>("buttonclick");
		Make<GoogleMobileAdsDemoScript>("GoogleMobileAds");
	}

	static void EnvironmentSelection()
	{
		Make<EnvironmentHandler>("EnvironmentHandler");
		Make<GoogleMobileAdsDemoScript>("GoogleMobileAds");
	}

	static void BusSelection()
	{
		GameObject[] buses = Many("bus", 4);
		foreach (GameObject bus in buses)
			bus.AddComponent<Animator>();
		SelectionHandler selection = Make<SelectionHandler>("SelectionHandler");
		selection.bus1 = buses[0];
		selection.bus2 = buses[1];
		selection.bus3 = buses[2];
		selection.bus4 = buses[3];
		selection.leftButton = Make("leftButton");
		selection.rightButton = Make("rightButton");
		MoveVehiclesScript drive = Make<MoveVehiclesScript>("MoveVehicles");
		drive.FirstBus = buses[0];
		drive.SecondBus = buses[1];
		drive.ThirdBus = buses[2];
		drive.FourthBus = buses[3];
		Make<ObjectSelection>("Showcase").Objects = Many("showcase", 3);
	}

	/// <summary>
	/// "FreeMode" and "Level1" to "Level10": the vehicle, one parking spot with its patient, the end
	/// position with the drop-off and the target, a hurdle, the result panels, the pause menu and
	/// the dashboard.
	/// </summary>
	static void Level()
	{
		Make<GoogleMobileAdsDemoScript>("GoogleMobileAds");
		foreach (string sound in new[] { "buttonclick", "levelfailsound", "crashsound", "levelwinsound" })
			Make<AudioSource>(sound);
		// These objects stay active and only their Text components are disabled, so
		// GameObject.Find still returns them.
		Make<Text>("levelfailedText").enabled = false;
		Make<Text>("levelCompleteText").enabled = false;
		Make<Image>("doorOpen").enabled = false;

		GameObject mainCamera = Make("MainCamera");
		GameObject parkingCamera = Make("ParkingCamera", false);
		GameObject dashBoardCamera = Make("DashBoardCamera1");
		GameObject dashBoard = Make("DashBoard");
		SpeedMeter speedMeter = dashBoard.AddComponent<SpeedMeter>();
		speedMeter.busSpeedText = Make<Text>("SpeedText", true, dashBoard);
		speedMeter.needle = Make("Needle", true, dashBoard).transform;
		dashBoard.AddComponent<SirenControlScript>().SirenBTN = Make<AudioSource>("SirenBTN", true, dashBoard).gameObject;

		ObjectiveDialogScript objective = Make<ObjectiveDialogScript>("Objective");
		objective.ObjectiveDialog = Make("ObjectiveDialog");
		GameObject objectiveText = Make("ObjectiveText", true, objective.ObjectiveDialog);
		objectiveText.AddComponent<Text>();
		objectiveText.AddComponent<TextAnimation>().objectiveText = "Pick up the patient";
		objective.Extras = new[] { dashBoard };

		GameObject bus = Make("Bus");
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<Animator>();
		// The collider sits two levels down, under Bus and then Body. Setting tag through the
		// component tags the BusCollider object itself, which Program sends as the vehicle in each
		// trigger.
		Make<Collider>("BusCollider", true, Make("Body", true, bus)).tag = "Player";
		// leftDoor is the bus itself, so the door bool lands on the bus's Animator.
		Make<AnimationScriptHandler>("AnimationScriptHandler").leftDoor = bus;
		Make<OnHurdleHit>("Hurdle");

		GaldelorBhaiKiFarmaish level = bus.AddComponent<GaldelorBhaiKiFarmaish>();
		level.Timer = 120;
		level.TimeText = Make<Text>("TimeText");
		level.Gameover = Make("Gameover", false);
		GameOverScript gameOver = level.Gameover.AddComponent<GameOverScript>();
		gameOver.levelFailPrice = new int[10];
		gameOver.cashText = Make<Text>("cashText", true, level.Gameover);
		gameOver.fuelText = Make<Text>("fuelText", true, level.Gameover);
		gameOver.distanceText = Make<Text>("distanceText", true, level.Gameover);
		level.GameComplete = Make("GameComplete", false);
		GameCompleteScript complete = level.GameComplete.AddComponent<GameCompleteScript>();
		complete.levelWinPrice = new int[10];
		// Both result panels have children named cashText, fuelText and distanceText. While both
		// panels are inactive, Find returns none of them; once only one panel is shown, it returns
		// that panel's.
		complete.cashText = Make<Text>("cashText", true, level.GameComplete);
		complete.fuelText = Make<Text>("fuelText", true, level.GameComplete);
		complete.distanceText = Make<Text>("distanceText", true, level.GameComplete);

		ReachedParkingScript parking = Make<ReachedParkingScript>("ParkingPosition");
		// The parking spot's children take its world position, since their local positions stay
		// zero; the same holds for the end position below.
		parking.transform.position = new Vector3(10, 0, 20);
		Make("parking path", true, parking.gameObject);
		parking.MainCamera = mainCamera;
		parking.ParkingCamera = parkingCamera;
		parking.DashBoard = dashBoard;
		parking.DashBoardCamera1 = dashBoardCamera;
		parking.barbg = Make("barbg", false);
		parking.barfill = Make("barfill", false);
		parking.barfill.transform.localScale = new Vector3(0, 1, 1);
		parking.PersonWithStatureFake = Make("PatientWaiting");
		// The waiting figure is active and the walking Patient starts inactive, so Program's
		// GameObject.Find("Patient") succeeds only once something activates it.
		parking.PersonWithStature = Walker("Patient");

		level.endposition = Make("EndPosition");
		level.endposition.transform.position = new Vector3(-30, 0, 50);
		Make("parking path", true, level.endposition);
		// Target is a child of EndPosition, so Program can find it only while EndPosition is
		// active.
		Make<OnTargetReachedPosition>("Target", true, level.endposition);
		ReachedDestinationScript dropOff = level.endposition.AddComponent<ReachedDestinationScript>();
		dropOff.MainCamera = mainCamera;
		dropOff.ParkingCamera = parkingCamera;
		dropOff.DashBoard = dashBoard;
		dropOff.DashBoardCamera1 = dashBoardCamera;
		dropOff.barbg = Make("dropOffBarbg", false);
		dropOff.barfill = Make("dropOffBarfill", false);
		dropOff.barfill.transform.localScale = new Vector3(0, 1, 1);
		dropOff.PersonWithStature = Walker("PatientToHospital");
		Make<EndAudiencePositionFinal>("EndAudience").Passenger = Make("Passenger", false);

		PauseMenuScript pause = Make<PauseMenuScript>("PauseMenu");
		pause.PauseDailog = Make("PauseDialog", false);
		pause.buttonschecked = Make("buttonschecked");
		// Of the control choices only buttons starts checked; the left and right buttons are
		// active and the steering wheel is hidden.
		pause.steeringchecked = Make("steeringchecked", false);
		pause.tiltchecked = Make("tiltchecked", false);
		pause.LeftButton = Make("LeftButton");
		pause.RightButton = Make("RightButton");
		pause.Steering = Make("Steering", false);
	}

	/// <summary>
	/// Returns the person inactive, with an Animation and a disabled splineMove, so GameObject.Find
	/// misses it until something activates it.
	/// </summary>
	static GameObject Walker(string name)
	{
		GameObject person = Make(name, false);
		person.AddComponent<Animation>();
		person.AddComponent<SWS.splineMove>().enabled = false;
		return person;
	}
}
