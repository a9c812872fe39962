/*
 * Drives the play levels end to end through the GameTest base. Each test loads a level scene and
 * starts it the way a player would, by confirming the objective dialog. It then sends trigger and
 * collision messages to named scene objects. The helpers build on one another: StartLevel stores
 * the level index and timer before the first frame, ReachTarget clears the parking spot so the
 * target can be hit, and Complete and Fail run four more seconds so the result screens come up.
 * Outcomes are read back from PlayerPrefs, scene objects, Time.timeScale and the interstitial
 * counter.
 */
using GoogleMobileAds.Android;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest {
	/// <summary>
	/// Trigger messages sent to the parking spot, the drop-off and the target pass this collider as
	/// the entering object.
	/// </summary>
	static Collider Vehicle()
	{
		return Named("BusCollider").GetComponent<Collider>();
	}

	/// <summary>
	/// The index is written to CurrentLeve1 before the scene loads, so the level scripts can read
	/// it when they start.
	/// </summary>
	static void StartLevel(string scene, int levelIndex, float timer = 120)
	{
		PlayerPrefs.SetInt("CurrentLeve1", levelIndex);
		Application.LoadLevel(scene);
		// The timer is set after LoadLevel but before the first frame, so the countdown starts
		// from it. The default of 120 matches the "2 : 0" shown in the first test, and 1 makes the
		// level time out within the 1.5 s run of the time-out test.
		Find<GaldelorBhaiKiFarmaish>().Timer = timer;
		Host.Frame(0.1f);
		// Confirming the objective is what starts the countdown; until then the clock stays at its
		// full value.
		Find<ObjectiveDialogScript>().OkButtonClicked();
	}

	// The end position, with the target in it, appears once the parking spot is gone.
	static void ReachTarget()
	{
		UnityEngine.Object.Destroy(Named("ParkingPosition"));
		// Two 0.1 s frames give the scene time to react to the removed spot before the target
		// trigger is sent.
		Host.Frame(0.1f, 2);
		Named("Target").SendMessage("OnTriggerEnter", Vehicle());
	}

	static void Complete()
	{
		// Four seconds, or 40 frames, after the target is reached are enough for the ad, the
		// frozen time and the result screen.
		ReachTarget();
		Run(4);
	}

	static void Fail()
	{
		// A bare Collision on the Hurdle object is enough to fail a level, and four seconds then
		// bring up the game-over screen.
		Named("Hurdle").SendMessage("OnCollisionEnter", new Collision());
		Run(4);
	}

	[Fact]
	public void CountdownStartsOnlyAfterObjectiveAndTextIsTyped()
	{
		// Run(3) is 30 frames before confirmation, and the clock does not move. The end position
		// is also absent, because the parking spot still exists.
		Load("Level1");
		Text time = Named("TimeText").GetComponent<Text>();
		Run(3);
		Assert.Equal("2 : 0", time.text);
		Assert.Equal("Pick up the patient", Named("ObjectiveText").GetComponent<Text>().text);
		Assert.False(Named("EndPosition") != null);

		// After confirming, 2.5 s take 120 down to 117.5, which shows as "1 : 57": minutes, then
		// whole seconds with no padding.
		Find<ObjectiveDialogScript>().OkButtonClicked();
		Assert.True(Named("DashBoard") != null);
		Run(2.5f);
		Assert.Equal("1 : 57", time.text);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelAndPays()
	{
		// With 3 levels unlocked, index 2 is the last one open, so completing it raises the count.
		// Cash, fuel and distance start non-zero so the test can show the result screen adds to
		// them.
		PlayerPrefs.SetInt("totalLevels", 3);
		PlayerPrefs.SetInt("UserCash", 500);
		PlayerPrefs.SetInt("FuelUsed", 40);
		PlayerPrefs.SetInt("DistanceCoverd", 100);
		StartLevel("Level3", 2);
		// The counter is read after the start, so only the ad that follows completion is counted.
		int shown = AndroidInterstitialClient.shown;
		ReachTarget();
		Assert.True(Named("levelCompleteText").GetComponent<Text>().enabled);
		Assert.True(Named("levelwinsound").GetComponent<AudioSource>().isPlaying);
		// The unlock happens on reaching the target, before the result screen appears.
		Assert.Equal(4, PlayerPrefs.GetInt("totalLevels"));
		Run(4);
		Assert.Equal(shown + 1, AndroidInterstitialClient.shown);
		Assert.Equal(0, Time.timeScale);

		GameCompleteScript complete = Find<GameCompleteScript>();
		// The award is 3000 for index 2 and 10000 for index 9, which both equal (index + 1) ×
		// 1000. Here it is added to 500, giving 3500.
		Assert.Equal("$ 3000", complete.cashText.text);
		Assert.Equal(3500, PlayerPrefs.GetInt("UserCash"));
		// A fuel text such as "7 Ltr" parses to 7. The distance must then be "140 Km" at 20 km per
		// litre, DistanceCoverd becomes 100 + 140 = 240 and FuelUsed becomes 47.
		int fuel = int.Parse(complete.fuelText.text.Replace(" Ltr", ""));
		Assert.InRange(fuel, 1, 19);
		Assert.Equal(fuel * 20 + " Km", complete.distanceText.text);
		Assert.Equal(40 + fuel, PlayerPrefs.GetInt("FuelUsed"));
		Assert.Equal(100 + fuel * 20, PlayerPrefs.GetInt("DistanceCoverd"));

		// Next moves the index from 2 to 3, loads Level4 and sets time back to 1 after the result
		// screen froze it.
		complete.Next();
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLeve1"));
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void UnlockOnlyForTheLastUnlockedLevelAndNeverPastTen()
	{
		// Index 0 with 3 levels unlocked is not the last open level, so the count stays at 3.
		PlayerPrefs.SetInt("totalLevels", 3);
		StartLevel("Level1", 0);
		Complete();
		Assert.Equal(3, PlayerPrefs.GetInt("totalLevels"));

		// At 10 levels the count is not raised past ten, and Next from the last level goes to
		// MainMenu.
		PlayerPrefs.SetInt("totalLevels", 10);
		StartLevel("Level10", 9);
		Complete();
		Assert.Equal(10, PlayerPrefs.GetInt("totalLevels"));
		Assert.Equal("$ 10000", Find<GameCompleteScript>().cashText.text);
		Find<GameCompleteScript>().Next();
		Assert.Equal("MainMenu", Application.loadedLevelName);

		StartLevel("Level2", 1);
		Complete();
		Find<GameCompleteScript>().Home();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelFailsOnceWhenSeveralCausesComeTogether()
	{
		// With a one-second timer, a time-out also falls inside Run(6). Water, the hurdle and the
		// timer make three causes, yet only one ad and one game-over screen are expected.
		StartLevel("Level2", 1, 1);
		int shown = AndroidInterstitialClient.shown;
		// The WaterTag tag on this collider is what the test relies on for the bus to treat the
		// trigger as water.
		Collider water = Make<Collider>("Water");
		water.tag = "WaterTag";
		Named("Bus").SendMessage("OnTriggerEnter", water);
		Named("Hurdle").SendMessage("OnCollisionEnter", new Collision());
		Assert.True(Named("levelfailedText").GetComponent<Text>().enabled);
		Assert.True(Named("levelfailsound").GetComponent<AudioSource>().isPlaying);
		Assert.True(Named("crashsound").GetComponent<AudioSource>().isPlaying);
		Run(6);
		Assert.Equal(shown + 1, AndroidInterstitialClient.shown);
		Assert.True(Find<GameOverScript>() != null);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TimeOutFailsAndRestartReloadsTheSameLevel()
	{
		// This checks that a time-out pays $ 0 but still adds the driven distance to the saved
		// total.
		PlayerPrefs.SetInt("FuelUsed", 40);
		PlayerPrefs.SetInt("DistanceCoverd", 100);
		StartLevel("Level2", 1, 1);
		Run(1.5f);
		Assert.True(Named("levelfailedText").GetComponent<Text>().enabled);
		Run(4);
		GameOverScript gameOver = Find<GameOverScript>();
		Assert.Equal("$ 0", gameOver.cashText.text);
		int fuel = int.Parse(gameOver.fuelText.text.Replace(" Ltr", ""));
		Assert.Equal(fuel * 20 + " Km", gameOver.distanceText.text);
		Assert.Equal(100 + fuel * 20, PlayerPrefs.GetInt("DistanceCoverd"));

		// Level5 is loaded without confirming its objective, and the hurdle still fails it.
		Load("Level5");
		Fail();
		// Restart reloads the same scene with time running again and no Gameover object left over.
		Find<GameOverScript>().Restart();
		Assert.Equal("Level5", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Named("Gameover") != null);
		Fail();
		Find<GameOverScript>().Home();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseFreezesTimeAndOptionsShowTheirOwnMark()
	{
		Load("Level1");
		PauseMenuScript pause = Find<PauseMenuScript>();
		// Pausing is expected to show exactly one Unity Ads ad and to freeze time until Resume.
		int ads = UnityEngine.Advertisements.Advertisement.shown;
		pause.pausebuttonclicked();
		Assert.Equal(ads + 1, UnityEngine.Advertisements.Advertisement.shown);
		Assert.True(pause.PauseDailog.activeSelf);
		Assert.Equal(0, Time.timeScale);
		pause.ResumeButtonclicked();
		Assert.False(pause.PauseDailog.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// Each control option shows its own check mark and controls and hides the others.
		pause.SteeringOptionClicked();
		Assert.True(pause.steeringchecked.activeSelf && pause.Steering.activeSelf);
		Assert.False(pause.buttonschecked.activeSelf || pause.tiltchecked.activeSelf || pause.LeftButton.activeSelf);
		pause.ButtonsOptionClicked();
		Assert.True(pause.buttonschecked.activeSelf && pause.LeftButton.activeSelf && pause.RightButton.activeSelf);
		Assert.False(pause.steeringchecked.activeSelf || pause.tiltchecked.activeSelf || pause.Steering.activeSelf);
		// The default of 5 tells a stored 0 apart from no value, so this proves Buttons wrote 0.
		Assert.Equal(0, PlayerPrefs.GetInt("tiltEnabled", 5));
		pause.TiltOptionClicked();
		Assert.True(pause.tiltchecked.activeSelf);
		Assert.False(pause.buttonschecked.activeSelf || pause.steeringchecked.activeSelf || pause.LeftButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("tiltEnabled"));
	}

	[Fact]
	public void PickUpParksOpensTheDoorAndRemovesTheSpot()
	{
		StartLevel("Level1", 0);
		ReachedParkingScript parking = Find<ReachedParkingScript>();
		GameObject bus = Named("Bus");
		// The bus is placed at (8, 2, 17) and after the 2.5 s hold it is at (10, 2, 20). The
		// script moves it to its parking place and makes its rigidbody kinematic.
		bus.transform.position = new Vector3(8, 2, 17);
		parking.gameObject.SendMessage("OnTriggerEnter", Vehicle());
		Assert.True(parking.barfill.activeSelf && parking.barbg.activeSelf);
		Run(2.5f);
		Assert.Equal("(10, 2, 20)", bus.transform.position.ToString());
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(parking.ParkingCamera.activeSelf);
		Assert.False(parking.MainCamera.activeSelf || parking.PersonWithStatureFake.activeSelf || parking.barfill.activeSelf);
		// The "parking path" child is expected to be removed from the spot once parking finishes.
		Assert.True(parking.transform.FindChild("parking path") == null);
		Image door = Named("doorOpen").GetComponent<Image>();
		Assert.True(door.enabled);

		// This hides the door hint, sets leftDoorOpen on the bus Animator, plays walk at half
		// speed and enables the spline mover.
		parking.MoveCharacterstoDoor();
		Assert.False(door.enabled);
		Assert.True(bus.GetComponent<Animator>().GetBool("leftDoorOpen"));
		Animation walk = parking.PersonWithStature.GetComponent<Animation>();
		Assert.True(walk.IsPlaying("walk"));
		Assert.Equal(0.5f, walk["walk"].speed);
		Assert.True(parking.PersonWithStature.GetComponent<SWS.splineMove>().enabled);

		// Control returns here: the main camera and physics come back and the spot is destroyed,
		// and one more frame brings up EndPosition.
		parking.EnableCameraAgain();
		Assert.True(parking.MainCamera.activeSelf);
		Assert.False(parking.ParkingCamera.activeSelf || bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Named("ParkingPosition") == null);
		Host.Frame(0.1f);
		Assert.True(Named("EndPosition") != null);
	}

	[Fact]
	public void LeavingTheSpotEarlyResetsTheBar()
	{
		StartLevel("Level1", 0);
		ReachedParkingScript parking = Find<ReachedParkingScript>();
		parking.gameObject.SendMessage("OnTriggerEnter", Vehicle());
		Run(2);
		// Leaving after 2 s, short of the 2.5 s hold, hides the bar and resets its x scale to 0.
		parking.gameObject.SendMessage("OnTriggerExit", Vehicle());
		Assert.False(parking.barfill.activeSelf || parking.barbg.activeSelf);
		Assert.Equal(0, parking.barfill.transform.localScale.x);
		// The hold starts over on re-entry: 2 s is not enough, and only 0.5 s more switches
		// cameras.
		parking.gameObject.SendMessage("OnTriggerEnter", Vehicle());
		Run(2);
		Assert.False(parking.ParkingCamera.activeSelf);
		Run(0.5f);
		Assert.True(parking.ParkingCamera.activeSelf);
	}

	[Fact]
	public void DropOffShowsPassengerAndWalksAfterTheDoorOpens()
	{
		StartLevel("Level1", 0);
		UnityEngine.Object.Destroy(Named("ParkingPosition"));
		Host.Frame(0.1f, 2);
		ReachedDestinationScript dropOff = Find<ReachedDestinationScript>();
		dropOff.gameObject.SendMessage("OnTriggerEnter", Vehicle());
		// The drop-off uses the same 2.5 s hold, after which the passenger appears and the door
		// opens.
		Run(2.5f);
		Assert.True(Named("Passenger") != null);
		Assert.True(dropOff.ParkingCamera.activeSelf);
		Assert.False(dropOff.MainCamera.activeSelf || dropOff.barfill.activeSelf);
		Assert.True(Named("Bus").GetComponent<Animator>().GetBool("leftDoorOpen"));
		Assert.False(dropOff.PersonWithStature.activeSelf);
		// The walking figure starts only about 0.3 s after the door opens.
		Run(0.3f);
		Assert.True(dropOff.PersonWithStature.GetComponent<Animation>().IsPlaying("walk"));
		Assert.True(dropOff.PersonWithStature.GetComponent<SWS.splineMove>().enabled);

		dropOff.EnableCameraAgain();
		Assert.True(dropOff.MainCamera.activeSelf);
		Assert.False(dropOff.ParkingCamera.activeSelf || Named("Bus").GetComponent<Rigidbody>().isKinematic);
	}
}
