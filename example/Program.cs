/*
 * Plays one first launch step by step: the load hook builds each scene as it loads, then each step
 * finds the active script of the current scene, calls a button method or sends a trigger, runs
 * frames so Awake, Start, Update, invokes and coroutines fire, and prints PlayerPrefs and UI
 * values. The steps must keep this order, since each load destroys the old scene's objects and
 * Find skips inactive ones.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: Unity would load the first scene and run the frames; here each scene is
/// built by Scenes when the game loads it, and a player's first launch is played through one
/// career level with the scripts' own button methods and triggers.
/// </summary>
public static class Program {
	const float frame = 0.1f;

	public static void Main()
	{
		// Must be set before the first LoadLevel, which calls it once the old objects are cleared;
		// without it no scene is built and every Find below returns null.
		Host.onLoadLevel = scene => {
			System.Console.WriteLine("== scene: " + scene);
			Scenes.Build(scene);
		};
		Application.LoadLevel("LogoScreen");
		Host.Frame(frame);

		LogoScreenScrip logo = Find<LogoScreenScrip>();
		logo.CountinueButtonClicked();
		logo.Name.text = "Sam";
		logo.OkButtonClicked();
		Show("profile name", PlayerPrefs.GetString("UserName") + ", age " + PlayerPrefs.GetString("UserAge"));
		Host.Frame(frame);

		Find<MainMenuScriptNew>().CareerModeButtonClicked();
		Host.Frame(frame);
		Show("totalLevels", PlayerPrefs.GetInt("totalLevels", 1));
		Find<LevelSelectionScript>().LevelButtonClicked(0);
		Show("CurrentLeve1", PlayerPrefs.GetInt("CurrentLeve1"));
		// 21 frames of 0.1 s, which is 2.1 s of game time while Time.timeScale stays 1.
		Host.Frame(frame, 21);

		Find<EnvironmentHandler>().EnvironmentButtonClicked(1);
		Host.Frame(frame, 10);
		Find<SelectionHandler>().PlayButtonClicked();
		Show("SelectedBus", PlayerPrefs.GetInt("SelectedBus"));
		Host.Frame(frame);

		Find<ObjectiveDialogScript>().OkButtonClicked();
		Host.Frame(frame, 30);
		Show("time", GameObject.Find("TimeText").GetComponent<Text>().text);

		Collider vehicle = GameObject.Find("BusCollider").GetComponent<Collider>();
		ReachedParkingScript parking = Find<ReachedParkingScript>();
		// No physics runs, so the trigger is delivered by hand to every script on the parking
		// object, with the collider that Scenes tags Player.
		parking.gameObject.SendMessage("OnTriggerEnter", vehicle);
		// Waits at most 100 frames, 10 s, for the door image to be enabled, so the run still ends
		// if it never is.
		for (int i = 0; i < 100 && !GameObject.Find("doorOpen").GetComponent<Image>().enabled; i++)
			Host.Frame(frame);
		Show("parked at", GameObject.Find("Bus").transform.position + ", parking camera on: " + parking.ParkingCamera.activeSelf);
		parking.MoveCharacterstoDoor();
		Show("patient walking", GameObject.Find("Patient").GetComponent<Animation>().IsPlaying("walk"));
		parking.EnableCameraAgain();
		Host.Frame(frame);
		Show("end position shown", GameObject.Find("EndPosition") != null);

		GameObject.Find("Target").SendMessage("OnTriggerEnter", vehicle);
		Host.Frame(frame, 40);
		GameCompleteScript complete = Find<GameCompleteScript>();
		Show("cash", complete.cashText.text + ", UserCash " + PlayerPrefs.GetInt("UserCash"));
		Show("fuel", complete.fuelText.text);
		Show("distance", complete.distanceText.text);
		Show("totalLevels", PlayerPrefs.GetInt("totalLevels", 1));
		complete.Next();
		Show("CurrentLeve1", PlayerPrefs.GetInt("CurrentLeve1"));
	}

	static T Find<T>() where T : Component
	{
		return Object.FindObjectOfType<T>();
	}

	static void Show(string what, object value)
	{
		System.Console.WriteLine("   " + what + ": " + value);
	}
}
