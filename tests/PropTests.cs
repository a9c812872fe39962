/*
 * Checks smaller gameplay props and helper scripts. Some run in Level1 after its objective is
 * confirmed, others on bare objects built with Make and wired by hand. Values go in through public
 * fields and PlayerPrefs and come back through texts, transforms, audio state, a written PNG file
 * and the interstitial counter.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Android;
using Xunit;

public class PropTests : GameTest {
	[Fact]
	public void DashboardShowsSpeedAndSirenToggles()
	{
		// This is the class's own no-argument helper: it loads Level1 and confirms the objective.
		StartLevel();
		// A saved speed of 30 shows as "60", with the needle at 310 degrees to three decimal
		// places.
		PlayerPrefs.SetFloat("BusSpeed", 30);
		Host.Frame(0.1f);
		SpeedMeter meter = Find<SpeedMeter>();
		Assert.Equal("60", meter.busSpeedText.text);
		Assert.Equal(310, meter.needle.localEulerAngles.z, 3);

		SirenControlScript siren = Find<SirenControlScript>();
		AudioSource sound = siren.SirenBTN.GetComponent<AudioSource>();
		// Each click toggles the siren sound.
		siren.OnSirenBtnClicked();
		Assert.True(sound.isPlaying);
		siren.OnSirenBtnClicked();
		Assert.False(sound.isPlaying);
		siren.OnSirenBtnClicked();
		Assert.True(sound.isPlaying);
	}

	static void StartLevel()
	{
		Load("Level1");
		Find<ObjectiveDialogScript>().OkButtonClicked();
	}

	[Fact]
	public void EachLightHidesItsOwnSetAndShowsTheMatchingOne()
	{
		SpotlightHandler lights = Make<SpotlightHandler>("Lights");
		// Sets 3 and 4 start inactive, so the asserts prove the clicks turned them on. Set 5 is
		// switched off before light3 for the same reason.
		GameObject[][] sets = new GameObject[6][];
		for (int i = 0; i < 6; i++)
			sets[i] = new[] { new GameObject("set" + i) };
		sets[3][0].SetActive(false);
		sets[4][0].SetActive(false);
		lights.action1 = sets[0];
		lights.action2 = sets[1];
		lights.action3 = sets[2];
		lights.action4 = sets[3];
		lights.action5 = sets[4];
		lights.action6 = sets[5];
		// light1 pairs action1 with action4, light2 pairs action2 with action5, and light3 pairs
		// action3 with action6.
		lights.light1Clicked();
		Assert.False(sets[0][0].activeSelf);
		Assert.True(sets[3][0].activeSelf);
		lights.light2Clicked();
		Assert.False(sets[1][0].activeSelf);
		Assert.True(sets[4][0].activeSelf);
		sets[5][0].SetActive(false);
		lights.light3Clicked();
		Assert.False(sets[2][0].activeSelf);
		Assert.True(sets[5][0].activeSelf);
	}

	[Fact]
	public void FKeySavesNumberedScreenshotsAtTwiceTheSize()
	{
		// With ImageName at 4, F writes Image5.png and moves the counter to 5.
		PlayerPrefs.SetInt("ImageName", 4);
		Make<ScreenShotScript>("Camera");
		Host.Frame(0.1f);
		Host.PressKey(KeyCode.F);
		Host.Frame(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("ImageName"));
		byte[] png = File.ReadAllBytes("Image5.png");
		File.Delete("Image5.png");
		// PNG stores the width big-endian in bytes 16 to 19; the low two bytes are read here and
		// must give 1280.
		Assert.Equal(1280, (png[18] << 8) | png[19]);
	}

	[Fact]
	public void PropsTurnAtTheirRatesAndTheTestButtonOnceAClick()
	{
		RotateScript rotate = Make<RotateScript>("Wheel");
		// At 30 degrees a second, 2 s (20 frames) turn the wheel to 60. The fuse reaches 90 in the
		// same time, and two clicks leave the button at 270 on z.
		rotate.speed = 30;
		explosive barrel = Make<explosive>("Barrel");
		barrel.com = new GameObject("Fuse");
		testbutton test = Make<testbutton>("TestButton");
		test.button = new GameObject("Button");
		Run(2);
		Assert.Equal(60, rotate.transform.localEulerAngles.y, 2);
		Assert.Equal(90, barrel.com.transform.localEulerAngles.y, 2);
		test.onClick();
		test.onClick();
		Host.Frame(0.1f);
		Assert.Equal(270, test.button.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void InterstitialIsShownWhenAskedAndTheNextOneLoaded()
	{
		GoogleMobileAdsDemoScript ads = Make<GoogleMobileAdsDemoScript>("GoogleMobileAds");
		Host.Frame(0.1f);
		int shown = AndroidInterstitialClient.shown;
		// Each call is counted, so two calls add two.
		ads.ShowInterstitial();
		ads.ShowInterstitial();
		Assert.Equal(shown + 2, AndroidInterstitialClient.shown);
	}

	[Fact]
	public void SmallTestScriptsPlayTheSoundAndCopyTheText()
	{
		// The breaksound source exists before PlaySound runs, and it is expected to be playing
		// afterwards.
		AudioSource breaking = Make<AudioSource>("breaksound");
		Make<Test>("Test").PlaySound();
		Assert.True(breaking.isPlaying);

		// OK copies the typed text into the Label child of the Ok object.
		InputFieldTestScript input = Make<InputFieldTestScript>("InputTest");
		input.inputfromuser = Make<InputField>("Input");
		input.Ok = new GameObject("Ok");
		Text label = Make<Text>("Label", input.Ok);
		input.inputfromuser.text = "Hello";
		input.OkButtonClicked();
		Assert.Equal("Hello", label.text);
	}
}
