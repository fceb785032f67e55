/*
 * Draws a three-screen menu with Unity's immediate-mode GUI, every rectangle scaled from the
 * current screen size. Three booleans pick the screen: a title while mainMenu1 is false, a picture
 * carousel while mainMenu2 is true, and an 18-level select grid while mainMenu3 is true. Back and
 * forward buttons step the counters var (carousel) and var2 (grid). Each step rewrites a set of
 * page flags, and the drawing code reads those flags to choose which picture or grid to show. All
 * state is public, so Inspector values decide the starting screen and page.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{

    /// <summary>
    /// Style for the full-screen title background; play is the button style shared by the title and
    /// carousel screens.
    /// </summary>
    public GUIStyle menu;
    public GUIStyle fbIcon;
    public GUIStyle twitterIcon;
    public GUIStyle settingIcon;
    public GUIStyle gameIcon;
    public GUIStyle play;
    public GUIStyle soundBtn;
    public GUIStyle soundBtn1;
    public GUIStyle Setting;
    public GUIStyle menu2;
    /// <summary>
    /// Arrow styles for the back and forward buttons, used on both the carousel and the level grid.
    /// </summary>
    public GUIStyle backbtn;
    public GUIStyle forwardbtn;
    public GUIStyle middlebtn;
    public GUIStyle sidebackbtn;
    /// <summary>
    /// Page pictures: on the carousel they are clickable buttons, and on the level grid they are
    /// boxes drawn behind each page of level buttons.
    /// </summary>
    public GUIStyle firstPic;
    public GUIStyle seconPic;
    public GUIStyle thirdPic;
    public GUIStyle fourthPic;
    public GUIStyle firstMenu;
    public GUIStyle SecondMenu;
    public GUIStyle thirdMenu;
    public GUIStyle fourthMenu;
    public GUIStyle menu3;
    /// <summary>
    /// Styles for the 18 level buttons, six to a page on a three-by-two grid.
    /// </summary>
    public GUIStyle level1;
    public GUIStyle level2;
    public GUIStyle level3;
    public GUIStyle level4;
    public GUIStyle level5;
    public GUIStyle level6;
    public GUIStyle level7;
    public GUIStyle level8;
    public GUIStyle level9;
    public GUIStyle level10;
    public GUIStyle level11;
    public GUIStyle level12;
    public GUIStyle level13;
    public GUIStyle level14;
    public GUIStyle level15;
    public GUIStyle level16;
    public GUIStyle level17;
    public GUIStyle level18;
    /// <summary>
    /// Lock styles drawn over a level button at the same rectangle while the matching unlockBtn
    /// flag is false; OnGUI draws this for levels 1 to 3.
    /// </summary>
    public GUIStyle lockBtn1;
    public GUIStyle lockBtn2;
    public GUIStyle lockBtn3;
    public GUIStyle lockBtn4;
    public GUIStyle lockBtn5;
    public GUIStyle lockBtn6;
    public GUIStyle lockBtn7;
    public GUIStyle lockBtn8;
    public GUIStyle lockBtn9;
    public GUIStyle lockBtn10;
    public GUIStyle lockBtn11;
    public GUIStyle lockBtn12;
    public GUIStyle lockBtn13;
    public GUIStyle lockBtn14;
    public GUIStyle lockBtn15;
    public GUIStyle lockBtn16;
    public GUIStyle lockBtn17;
    public GUIStyle lockBtn18;
    public int mute1 = 200;
    public int mute2;
    /// <summary>
    /// Carousel page, kept between 0 and 3 by the arrows. Back only lowers it while it is above 0,
    /// and forward only raises it from 2 or less. var2 is the level-grid page, kept between 0 and 2
    /// the same way.
    /// </summary>
    public int var;
    public int var2;
    /// <summary>
    /// Screen switches. The play buttons set all three together, so at most one of mainMenu2 and
    /// mainMenu3 is on after a press.
    /// </summary>
    public bool mainMenu1;
    public bool mainMenu2;
    public bool mainMenu3;
    /// <summary>
    /// Carousel page flags, derived from var: all false on page 0, and on pages 1 to 3 firstMenu1
    /// is true plus exactly one of the other three.
    /// </summary>
    public bool firstMenu1;
    public bool SecondMenu1;
    public bool thirdMenu1;
    public bool fourthMenu1;
    /// <summary>
    /// Level-grid page flags, derived from var2 the same way: all false on page 0, then firstMenu2
    /// with SecondMenu2 on page 1, or firstMenu2 with thirdMenu2 on page 2.
    /// </summary>
    public bool firstMenu2;
    public bool SecondMenu2;
    public bool thirdMenu2;
    public bool fourthMenu2;
    /// <summary>
    /// Lock state per level; a false value makes OnGUI draw the lock overlay on that level's
    /// button.
    /// </summary>
    public bool unlockBtn1;
    public bool unlockBtn2;
    public bool unlockBtn3;
    public bool unlockBtn4;
    public bool unlockBtn5;
    public bool unlockBtn6;
    public bool unlockBtn7;
    public bool unlockBtn8;
    public bool unlockBtn9;
    public bool unlockBtn10;
    public bool unlockBtn11;
    public bool unlockBtn12;
    public bool unlockBtn13;
    public bool unlockBtn14;
    public bool unlockBtn15;
    public bool unlockBtn16;
    public bool unlockBtn17;
    public bool unlockBtn18;
    public int[] Levels;
    public bool vs;
    public bool vs1;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, and rebuilds every control from
    /// Screen.width and Screen.height each time, so the layout follows resolution changes. The
    /// screen blocks are separate ifs, not else-ifs, so a screen switched on by a button is drawn
    /// in the same pass.
    /// </summary>
    void OnGUI()
    {
        // Title screen; both play buttons set mainMenu1 to true, which stops this block drawing.
        if (!mainMenu1)

        {
            // Covers the whole screen and is drawn first, so the controls after it sit on top.
            GUI.Box(new Rect(Screen.width / 100f * 0, Screen.height / 100f * 0, Screen.width / 100f * 100, Screen.height / 100f * 100), string.Empty, menu);//menu
            // On a 1000x500 screen the play button sits at x 475-55=420, y 452.5-12=440.5, with
            // size 200x50, so it ends at y 490.5, inside the screen. The pixel offsets do not
            // scale with the screen.
            if (GUI.Button(new Rect(Screen.width / 100f * 47.5f - 55, Screen.height / 100f * 90.5f - 12, Screen.width / 100f * 20, Screen.height / 100f * 10), string.Empty, play))
            {
                // Leaves the title for the carousel; mainMenu3 is cleared so the level grid does
                // not draw with it.
                mainMenu1 = true;
                mainMenu2 = true;
                mainMenu3 = false;
            }
        }
        // Carousel screen: a background, a play button into the level grid, back and forward
        // arrows, and the picture for the current var page.
        if (mainMenu2)
        {
            GUI.Box(new Rect(Screen.width / 100f * 0, Screen.height / 100f * 0, Screen.width / 100f * 100, Screen.height / 100f * 100), string.Empty, menu2);//menu
            if (GUI.Button(new Rect(Screen.width / 100f * 47.5f - 55, Screen.height / 100f * 90.5f - 12, Screen.width / 100f * 20, Screen.height / 100f * 10), string.Empty, play))
            {
                mainMenu1 = true;
                mainMenu2 = false;
                mainMenu3 = true;
            }
            if (GUI.Button(new Rect(Screen.width / 100f * 47.5f - 55, Screen.height / 100f * 90.5f - 12, Screen.width / 100f * 20, Screen.height / 100f * 10), string.Empty, play))
            {
            }
            // Back arrow at 1% across and 80% down. Its size mixes units: 1% of the screen plus 32
            // pixels, so on an 800x600 screen it is 40x38 pixels.
            if (GUI.Button(new Rect(Screen.width / 100f * 1, Screen.height / 100f * 80, Screen.width / 100f + 32, Screen.height / 100f + 32), string.Empty, backbtn))
            {
                // Steps back only while var is above 0, then rewrites the flags for the new page.
                // For example, var 2 becomes 1, which sets firstMenu1 and SecondMenu1 and clears
                // the others.
                if (var > 0 || var == 4)
                {
                    var--;
                    if (var == 0)
                    {
                        firstMenu1 = false;
                        SecondMenu1 = false;
                        thirdMenu1 = false;
                        fourthMenu1 = false;
                    }
                    else if (var == 1)
                    {
                        firstMenu1 = true;
                        SecondMenu1 = true;
                        thirdMenu1 = false;
                        fourthMenu1 = false;
                    }
                    else if (var == 2)
                    {
                        firstMenu1 = true;
                        SecondMenu1 = false;
                        thirdMenu1 = true;
                        fourthMenu1 = false;
                    }
                    else if (var == 3)
                    {
                        firstMenu1 = true;
                        SecondMenu1 = false;
                        thirdMenu1 = false;
                        fourthMenu1 = true;
                    }

                }
                else
                {
                    var = var;
                }
            }

            if (GUI.Button(new Rect(Screen.width / 100f * 85, Screen.height / 100f * 80, Screen.width / 100f + 32, Screen.height / 100f + 32), string.Empty, forwardbtn))
            {
                // Steps forward only from pages 0 to 2, so var stops at 3. For example, var 3 sets
                // firstMenu1 and fourthMenu1 and clears SecondMenu1 and thirdMenu1.
                if (var <= 2)
                {
                    var++;
                    if (var == 0)
                    {
                        firstMenu1 = false;
                        SecondMenu1 = false;
                        thirdMenu1 = false;
                        fourthMenu1 = false;
                    }
                    else if (var == 1)
                    {
                        firstMenu1 = true;
                        SecondMenu1 = true;
                        thirdMenu1 = false;
                        fourthMenu1 = false;
                    }
                    else if (var == 2)
                    {
                        firstMenu1 = true;
                        SecondMenu1 = false;
                        thirdMenu1 = true;
                        fourthMenu1 = false;
                    }
                    else if (var == 3)
                    {
                        firstMenu1 = true;
                        SecondMenu1 = false;
                        thirdMenu1 = false;
                        fourthMenu1 = true;
                    }
                }
                else
                {
                    var = var;
                }
            }
            // The first picture shows while firstMenu1 is false, which the arrows set only for
            // page 0; on pages 1 to 3 firstMenu1 is true, which hides it while the matching
            // picture below shows.
            if (!firstMenu1)
            {
                // The picture area is 60% by 60%, starting at 20% across and 10% down, which
                // leaves 20% margins on the left and right.
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, firstPic))
                {
                }
            }
            if (SecondMenu1)
            {
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, seconPic))
                {
                }
            }
            if (thirdMenu1)
            {
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, thirdPic))
                {
                }
            }
            if (fourthMenu1)
            {
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, fourthPic))
                {
                }
            }
        }
        // Level-select screen: a background, arrows stepping var2, and one page of six level
        // buttons laid over that page's picture.
        if (mainMenu3)
        {
            GUI.Box(new Rect(Screen.width / 100f * 0, Screen.height / 100f * 0, Screen.width / 100f * 100, Screen.height / 100f * 100), string.Empty, menu3);//menu

            // Same back-arrow rectangle as on the carousel, but it moves var2, so the two screens
            // keep separate page positions.
            if (GUI.Button(new Rect(Screen.width / 100f * 1, Screen.height / 100f * 80, Screen.width / 100f + 32, Screen.height / 100f + 32), string.Empty, backbtn))
            {
                // Back stops at page 0; reaching 0 clears all four flags, which brings back the
                // levels 1 to 6 page.
                if (var2 > 0)
                {
                    var2--;
                    if (var2 == 0)
                    {
                        firstMenu2 = false;
                        SecondMenu2 = false;
                        thirdMenu2 = false;
                        fourthMenu2 = false;
                    }
                    else if (var2 == 1)
                    {
                        firstMenu2 = true;
                        SecondMenu2 = true;
                        thirdMenu2 = false;
                        fourthMenu2 = false;
                    }
                    else if (var2 == 2)
                    {
                        firstMenu2 = true;
                        SecondMenu2 = false;
                        thirdMenu2 = true;
                        fourthMenu2 = false;
                    }

                }
                else
                {
                    var2 = var2;
                }
            }

            if (GUI.Button(new Rect(Screen.width / 100f * 85, Screen.height / 100f * 80, Screen.width / 100f + 32, Screen.height / 100f + 32), string.Empty, forwardbtn))
            {
                // Forward only from pages 0 and 1, so var2 tops out at 2, the levels 13 to 18
                // page.
                if (var2 <= 1)
                {
                    var2++;
                    if (var2 == 0)
                    {
                        firstMenu2 = false;
                        SecondMenu2 = false;
                        thirdMenu2 = false;
                        fourthMenu2 = false;
                    }
                    else if (var2 == 1)
                    {
                        firstMenu2 = true;
                        SecondMenu2 = true;
                        thirdMenu2 = false;
                        fourthMenu2 = false;
                    }
                    else if (var2 == 2)
                    {
                        firstMenu2 = true;
                        SecondMenu2 = false;
                        thirdMenu2 = true;
                        fourthMenu2 = false;
                    }
                }
                else
                {
                    var2 = var2;
                }
            }

            if (!firstMenu2)
            {
                // A box rather than a button, so the picture is only a backdrop behind the level
                // buttons.
                GUI.Box(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, firstPic);//menu
                // Cells are 15% of the width by 15% of the height, in columns at 20%, 40% and 60%
                // across and rows at 20% and 40% down. On 1000x500 this cell is 150x75 at
                // (200,100). Every cell fits inside the backdrop, which spans 20% to 80% across
                // and 10% to 70% down.
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level1))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level2))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level3))
                {
                }
                //------------rows 2----------
                if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level5))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level4))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level6))
                {
                }
                // Lock overlays for levels 1 to 3 reuse the exact rectangles of those buttons and
                // are drawn after them, so each lock image covers its level image while unlockBtn1
                // to unlockBtn3 are false.
                if (!unlockBtn1)
                {
                    if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, lockBtn1))
                    {

                    }
                }

                if (!unlockBtn2)
                {
                    if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, lockBtn2))
                    {

                    }
                }

                if (!unlockBtn3)
                {
                    if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, lockBtn3))
                    {

                    }
                }
            }
            // Page 1 shows levels 7 to 12.
            if (SecondMenu2)
            {
                GUI.Box(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, seconPic);//menu
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level7))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level8))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level9))
                {
                }
                //------------rows 2----------
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level10))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level11))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level12))
                {
                }
            }
            if (thirdMenu2)
            {
                GUI.Box(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 10, Screen.width / 100f * 60, Screen.height / 100f * 60), string.Empty, thirdPic);//menu
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level13))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level14))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 20, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level15))
                {
                }
                //------------rows 2----------
                if (GUI.Button(new Rect(Screen.width / 100f * 20, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level16))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 40, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level17))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 100f * 60, Screen.height / 100f * 40, Screen.width / 100f * 15, Screen.height / 100f * 15), string.Empty, level18))
                {
                }

            }
        }
    }
}
