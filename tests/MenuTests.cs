/*
 * Clicks through MainMenu's OnGUI screens on a 1000x500 screen and checks which styles were drawn
 * and where, by searching GUI.drawn. The constructor runs one frame so the title screen is already
 * drawn when each test starts, and each Click runs one frame after the click. The level pager
 * shows six levels per page, starting at level1, level7 and level13. A separate test checks
 * MainMenugame's ads, sound and scene request.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	// On a 1000x500 screen: the play button, and the pagers' back and forward buttons.
	const float PlayX = 500, PlayY = 460, BackX = 20, ForwardX = 860, PagerY = 410;

	MainMenu menu;

	/// <summary>
	/// The resolution is fixed before MainMenu's first frame, so the button coordinates above
	/// match.
	/// </summary>
	public MenuTests() {
		Screen.SetResolution(1000, 500, true);
		menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		Host.Frame();
	}

	void Click(float x, float y) {
		Host.Click(x, y);
		Host.Frame();
	}

	/// <summary>
	/// Drawn and At match on the style instance, not its contents; At throws if the style was not
	/// drawn.
	/// </summary>
	bool Drawn(GUIStyle style) { return GUI.drawn.Any(d => d.style == style); }
	Rect At(GUIStyle style) { return GUI.drawn.First(d => d.style == style).rect; }

	[Fact]
	public void PlayLeadsFromTheTitleScreenToThePicturesThenToTheLevelGrid() {
		Assert.True(Drawn(menu.menu));
		Assert.False(Drawn(menu.menu2));

		// The extra frame after the click runs before the drawn styles are checked.
		Click(PlayX, PlayY);
		Host.Frame();
		Assert.False(Drawn(menu.menu));
		Assert.True(Drawn(menu.menu2) && Drawn(menu.firstPic));

		Click(PlayX, PlayY);
		Host.Frame();
		Assert.False(Drawn(menu.menu2));
		Assert.True(Drawn(menu.menu3));
		Assert.True(new[] { menu.level1, menu.level2, menu.level3, menu.level4, menu.level5, menu.level6 }.All(Drawn));
		Assert.True(new[] { menu.lockBtn1, menu.lockBtn2, menu.lockBtn3 }.All(Drawn));
	}

	[Fact]
	public void PagersStopAtTheirEndsAndShowOnePictureEach() {
		Click(PlayX, PlayY);
		GUIStyle[] pictures = { menu.firstPic, menu.seconPic, menu.thirdPic, menu.fourthPic };
		// Back on the first picture leaves var at 0, and forward stops at 3. Only pictures[var] is
		// drawn each time.
		Click(BackX, PagerY);
		Assert.Equal(0, menu.var);
		for (int i = 1; i <= 4; i++) {
			Click(ForwardX, PagerY);
			Host.Frame();
			Assert.Equal(System.Math.Min(i, 3), menu.var);
			Assert.Equal(pictures[menu.var], pictures.Single(Drawn));
		}
		Click(BackX, PagerY);
		Host.Frame();
		Assert.Equal(menu.thirdPic, pictures.Single(Drawn));

		Click(PlayX, PlayY);
		GUIStyle[][] pages = { new[] { menu.level1 }, new[] { menu.level7 }, new[] { menu.level13 } };
		for (int i = 1; i <= 3; i++) {
			Click(ForwardX, PagerY);
			Host.Frame();
			// var2 stops at 2, and exactly one page's first level is drawn. Three clicks back
			// return it to 0 with every page flag off.
			Assert.Equal(System.Math.Min(i, 2), menu.var2);
			Assert.Equal(pages[menu.var2][0], pages.Select(p => p[0]).Single(Drawn));
		}
		Click(BackX, PagerY);
		Click(BackX, PagerY);
		Click(BackX, PagerY);
		Assert.Equal(0, menu.var2);
		Assert.False(menu.firstMenu2 || menu.SecondMenu2 || menu.thirdMenu2);
	}

	[Fact]
	public void LevelGridRowsReadInOrderAndLocksCoverTheFirstThree() {
		Click(PlayX, PlayY);
		Click(PlayX, PlayY);
		Host.Frame();
		// The lock over level3 shares that button's x position; unlocking 1 and 3 hides those
		// locks but leaves lock 2.
		Assert.Equal(At(menu.level3).x, At(menu.lockBtn3).x);
		menu.unlockBtn1 = menu.unlockBtn3 = true;
		Host.Frame();
		Assert.False(Drawn(menu.lockBtn1) || Drawn(menu.lockBtn3));
		Assert.True(Drawn(menu.lockBtn2));

		GUIStyle[][] rows = {
			new[] { menu.level4, menu.level5, menu.level6 },
			new[] { menu.level10, menu.level11, menu.level12 },
			new[] { menu.level16, menu.level17, menu.level18 } };
		foreach (GUIStyle[] row in rows) {
			// The second row of each page must sit at x 200, 400 and 600, e.g. level10 to level12
			// on page two.
			Assert.Equal(new[] { 200f, 400f, 600f }, row.Select(s => At(s).x));
			Click(ForwardX, PagerY);
			Host.Frame();
		}
	}

	[Fact]
	public void MainMenuShowsItsAdsAndLoadsTheLevelMenu() {
		GoogleMobileAdsDemoScript ads = new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject go = new GameObject("menu");
		AudioSource audio = go.AddComponent<AudioSource>();
		// Start shows the banner once and one interstitial; LoadLevelSelection plays one sound,
		// shows a second interstitial and asks for levelMenu.
		go.AddComponent<MainMenugame>();
		Host.Frame();
		Assert.Equal(1, ads.bannerView.shown);
		Assert.Equal(1, ads.interstitialsShown);

		go.SendMessage("LoadLevelSelection");
		Assert.Equal(1, audio.oneShots);
		Assert.Equal(2, ads.interstitialsShown);
		Assert.Equal("levelMenu", Application.requestedLevel);
	}
}
