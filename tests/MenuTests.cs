/*
 * Walks through the menus from the logo screen to the main menu, level, environment and bus
 * selection. Each test checks what a screen writes to PlayerPrefs or GameConstants and which scene
 * it loads next. Every test starts from the empty saved state set up by GameTest, so visit counts
 * and first-launch checks begin at zero. Ads, links and quitting are seen through counters, the
 * opened URL and the quit flag, read after each click.
 */
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Android;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void FirstLaunchOpensProfileAndSavesDefaults()
	{
		// On first launch, Continue opens the profile dialog instead of leaving the logo screen.
		Load("LogoScreen");
		LogoScreenScrip logo = Find<LogoScreenScrip>();
		logo.CountinueButtonClicked();
		Assert.True(logo.ProfileDialog.activeSelf);
		Assert.False(logo.CountineButton.activeSelf);
		Assert.Equal("LogoScreen", Application.loadedLevelName);

		// OK with untouched fields saves the defaults "Player" and "00".
		logo.OkButtonClicked();
		Assert.Equal("Player", PlayerPrefs.GetString("UserName"));
		Assert.Equal("00", PlayerPrefs.GetString("UserAge"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LaterLaunchSkipsProfileAndTypedProfileIsKept()
	{
		Load("LogoScreen");
		LogoScreenScrip logo = Find<LogoScreenScrip>();
		logo.CountinueButtonClicked();
		logo.Name.text = "Sam";
		logo.Age.text = "12";
		logo.OkButtonClicked();
		Assert.Equal("Sam", PlayerPrefs.GetString("UserName"));
		Assert.Equal("12", PlayerPrefs.GetString("UserAge"));

		// Once a profile is saved, Continue goes straight to MainMenu.
		Load("LogoScreen");
		Find<LogoScreenScrip>().CountinueButtonClicked();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuModesExitLinksAndImages()
	{
		Load("MainMenu");
		MainMenuScriptNew menu = Find<MainMenuScriptNew>();
		MainMenuAnimationScript images = Find<MainMenuAnimationScript>();
		Assert.True(images.img1.activeSelf);
		// 6.1 s is 61 frames, enough for the first image to give way to the second.
		Run(6.1f);
		Assert.False(images.img1.activeSelf);
		Assert.True(images.img2.activeSelf);

		int ads = Advertisement.shown;
		// Escape shows the exit dialog, hides the buttons and shows one Unity Ads ad.
		Host.PressKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal(ads + 1, Advertisement.shown);
		Assert.True(menu.ExitDialog.activeSelf);
		Assert.False(menu.MainMenuButtons.activeSelf);
		menu.NoButtonClicked();
		Assert.True(menu.MainMenuButtons.activeSelf);
		Assert.False(menu.ExitDialog.activeSelf);
		// Quit and then Yes sets the quit flag, and More Apps opens a URL containing "developer".
		menu.QuitButtonClicked();
		menu.YesButtonClicked();
		Assert.True(Application.quitRequested);
		menu.MoreAppsButtonClicked();
		Assert.Contains("developer", Application.openedURL);

		// Career mode stores 1 and free mode stores 0. The default of 5 proves the 0 was really
		// written.
		menu.CareerModeButtonClicked();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("ModeSelection"));
		Load("MainMenu");
		Find<MainMenuScriptNew>().FreeModeButtonClicked();
		Assert.Equal("Evnironment Selection", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("ModeSelection", 5));
	}

	[Fact]
	public void RatePromptEveryThirdVisitUntilRated()
	{
		// The prompt shows on the third visit and hides the menu buttons.
		Load("MainMenu");
		Assert.False(Find<MainMenuScriptNew>().RateUsDialog.activeSelf);
		Load("MainMenu");
		Assert.False(Find<MainMenuScriptNew>().RateUsDialog.activeSelf);
		Load("MainMenu");
		MainMenuScriptNew menu = Find<MainMenuScriptNew>();
		Assert.True(menu.RateUsDialog.activeSelf);
		Assert.False(menu.MainMenuButtons.activeSelf);
		// Later only dismisses the prompt, so visits 4 to 6 bring it back on the sixth.
		menu.LaterButtonClicked();
		Assert.False(menu.RateUsDialog.activeSelf);

		for (int visit = 4; visit <= 6; visit++)
			Load("MainMenu");
		menu = Find<MainMenuScriptNew>();
		Assert.True(menu.RateUsDialog.activeSelf);
		// Like opens a store URL containing "details" and ends the prompts, so visit 9, the next
		// third visit, shows none.
		menu.LikeButtonClicked();
		Assert.Contains("details", Application.openedURL);
		for (int visit = 7; visit <= 9; visit++)
			Load("MainMenu");
		Assert.False(Find<MainMenuScriptNew>().RateUsDialog.activeSelf);
	}

	[Fact]
	public void LevelSelectionLocksLoadsAndGoesBack()
	{
		// With 3 levels unlocked, indices 0 to 2 are open and locks[i] is active exactly for i ≥
		// 3.
		PlayerPrefs.SetInt("totalLevels", 3);
		Load("LevelSelection");
		LevelSelectionScript selection = Find<LevelSelectionScript>();
		for (int i = 0; i < 10; i++)
			Assert.Equal(i >= 3, selection.locks[i].activeSelf);

		// Choosing a level stores its index and shows a loading image.
		selection.LevelButtonClicked(2);
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLeve1"));
		Assert.True(selection.LoadingIMg.gameObject.activeSelf);
		Host.Frame(0.1f);
		LoadingScript dots = Find<LoadingScript>();
		Assert.False(dots.LoadingImages[0].activeSelf);
		// The first dot is off after one frame and on at 0.3 s, while the second stays off.
		Run(0.3f);
		Assert.True(dots.LoadingImages[0].activeSelf);
		Assert.False(dots.LoadingImages[1].activeSelf);
		// The scene is still LevelSelection at 1.9 s elapsed (0.1 + 0.3 + 1.5) and is Evnironment
		// Selection by 2.1 s.
		Run(1.5f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Evnironment Selection", Application.loadedLevelName);

		// Back shows one interstitial and returns to MainMenu.
		Load("LevelSelection");
		int shown = AndroidInterstitialClient.shown;
		Find<LevelSelectionScript>().BackButtonClicked();
		Assert.Equal(shown + 1, AndroidInterstitialClient.shown);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void EnvironmentChoiceLoadsBusSelectionAndBackShowsAd()
	{
		Load("Evnironment Selection");
		// The environment number goes into a static GameConstants field, so it outlasts the scene
		// change to BusSelection.
		Find<EnvironmentHandler>().EnvironmentButtonClicked(3);
		Assert.Equal(3, GameConstants.enviormentNo);
		Assert.Equal("BusSelection", Application.loadedLevelName);

		Load("Evnironment Selection");
		int shown = AndroidInterstitialClient.shown;
		Find<EnvironmentHandler>().BackButtonClicked();
		Assert.Equal(shown + 1, AndroidInterstitialClient.shown);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BusSelectionButtonsShowcaseAndCareerPlay()
	{
		// In career mode with level index 2, the left button starts hidden at the first bus.
		PlayerPrefs.SetInt("ModeSelection", 1);
		PlayerPrefs.SetInt("CurrentLeve1", 2);
		Load("BusSelection");
		SelectionHandler selection = Find<SelectionHandler>();
		Assert.False(selection.leftButton.activeSelf);
		// Right sets both animator bools and reveals the left button.
		selection.rightButtonClicked();
		Assert.True(selection.bus1.GetComponent<Animator>().GetBool("farwordclicked"));
		Assert.True(selection.bus2.GetComponent<Animator>().GetBool("bus2Farward"));
		Assert.True(selection.leftButton.activeSelf);

		ObjectSelection showcase = Find<ObjectSelection>();
		// Previous from index 0 wraps round to index 2, and Next comes back to 0.
		showcase.SelectPreviousObject();
		Assert.True(showcase.Objects[2].activeSelf);
		Assert.False(showcase.Objects[0].activeSelf);
		showcase.SelectNextObject();
		Assert.True(showcase.Objects[0].activeSelf);

		// The first bus slides to at least x = 1 within a second, then holds the same x for the
		// next second.
		MoveVehiclesScript drive = Find<MoveVehiclesScript>();
		Run(1);
		float stoppedAt = drive.FirstBus.transform.localPosition.x;
		Assert.True(stoppedAt >= 1);
		Run(1);
		Assert.Equal(stoppedAt, drive.FirstBus.transform.localPosition.x);

		// Right from the first bus moves on to the second, as the animators do.
		selection.PlayButtonClicked();
		// Level3 follows from CurrentLeve1 2 plus one.
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedBus"));
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void FreeModePlayLoadsFreeModeWithTheChosenBus()
	{
		// In free mode, right, right, left leaves the second bus, and Play loads FreeMode
		// regardless of level.
		PlayerPrefs.SetInt("ModeSelection", 0);
		Load("BusSelection");
		SelectionHandler selection = Find<SelectionHandler>();
		selection.rightButtonClicked();
		selection.rightButtonClicked();
		selection.LeftButtonClicked();
		selection.PlayButtonClicked();
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedBus"));
		Assert.Equal("FreeMode", Application.loadedLevelName);
	}

	[Fact]
	public void StoreGetsTheCatalogueOnce()
	{
		// The store's asset catalogue is the SoomlaIAPScript in the scene. soomlaInit, reset to
		// false by GameTest, becomes true.
		Load("MainMenu");
		SoomlaIAPScript first = Find<SoomlaIAPScript>();
		Assert.Same(first, SoomlaStore.Assets);
		Assert.Equal("no_ads", SoomlaStore.Assets.GetGoods()[0].ItemId);
		Assert.Equal("Coins", SoomlaStore.Assets.GetCurrencies()[0].Name);
		Assert.Equal(10, SoomlaStore.Assets.GetCurrencyPacks()[0].CurrencyAmount);
		Assert.True(GameConstants.soomlaInit);

		// A second visit keeps the first instance as the catalogue, so setup happens once.
		Load("MainMenu");
		Assert.Same(first, SoomlaStore.Assets);
	}
}
