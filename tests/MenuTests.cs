/*
 * Xunit tests that drive the menu scene the way a user would: they send tap and wait commands
 * through Host.Do, reload scenes with Engine.Load, and then read back object activity, sprite
 * alpha, rotation, layers and PlayerPrefs values. xUnit builds a new MenuTests instance for each
 * test, so the constructor's Scenes.Start call runs before every test. PlayerPrefs and
 * AudioListener.pause are static state shared between tests, which is why the assembly turns off
 * parallel test runs. Tests that change a saved value load scene 0 again so the menu reads the new
 * value.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The menu's jobs, driven through the host's menu scene as a user drives it.</summary>
public class MenuTests
{
    public MenuTests() => Scenes.Start();

    private static GameObject Find(string name) => Engine.Find(name);

    /// <summary>
    /// Fade checks compare this SpriteRenderer alpha against 0 for fully hidden and 1 for fully
    /// shown.
    /// </summary>
    private static float Alpha(string name) => Find(name).GetComponent<SpriteRenderer>().color.a;

    [Fact]
    public void LevelButtonsOpenUpToTheSavedProgress()
    {
        // With no saved progress, only the first level button is open.
        Assert.True(Find("Level1").activeSelf);
        Assert.False(Find("Level2").activeSelf);

        // LoadLevels holds the highest open level, so a value of 5 should leave Level1 through
        // Level5 active and everything from Level6 on inactive.
        PlayerPrefs.SetFloat("LoadLevels", 5);
        Engine.Load(0);
        Engine.Step();
        Assert.True(Find("Level5").activeSelf);
        Assert.False(Find("Level6").activeSelf);
        Assert.False(Find("Level64").activeSelf);
    }

    [Fact]
    public void SoundTapMutesAndTheChoiceIsKeptAcrossScenes()
    {
        // A saved SaveSound of 1 means sound is on when the menu starts.
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveSound"));
        Assert.True(Find("MusicOn").activeInHierarchy);

        Host.Do("tap MusicGo");
        Assert.Equal(0, PlayerPrefs.GetFloat("SaveSound"));
        Assert.True(AudioListener.pause);
        Assert.True(Find("MusicOff").activeInHierarchy);
        Assert.False(Find("MusicOn").activeInHierarchy);

        // A round trip through scene 1 checks that the mute is restored from SaveSound, not kept
        // from the earlier tap.
        Engine.Load(1);
        Engine.Load(0);
        Engine.Step();
        Assert.True(AudioListener.pause);
        Assert.True(Find("MusicOff").activeInHierarchy);

        Host.Do("tap MusicGo");
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveSound"));
        Assert.False(AudioListener.pause);
        Assert.True(Find("MusicOn").activeInHierarchy);
    }

    [Fact]
    public void EffectsTapStopsTheSpaceAndHidesTheStars()
    {
        Host.Do("tap EffectsGo");
        Host.Do("wait 0.1");
        // The angle is sampled after the tap has taken effect; the equality below then proves the
        // space has stopped turning.
        float turned = Find("RotationSpace").transform.eulerAngles.z;
        Host.Do("wait 0.1");
        Assert.Equal(0, PlayerPrefs.GetFloat("SaveEffects"));
        Assert.True(Find("EffectsOff").activeInHierarchy);
        Assert.False(Find("EffectsOn").activeInHierarchy);
        Assert.Equal(turned, Find("RotationSpace").transform.eulerAngles.z);
        Assert.False(Find("Stars").activeInHierarchy);

        Engine.Load(1);
        Engine.Step();
        // With effects off, scene 1 moves Stars to layer 8 instead of deactivating it.
        Assert.Equal(8, Find("Stars").layer);

        Engine.Load(0);
        Host.Do("tap EffectsGo");
        Host.Do("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveEffects"));
        Assert.True(Find("Stars").activeInHierarchy);
        // Turning the effects back on should make the space rotate again.
        Assert.True(Find("RotationSpace").transform.eulerAngles.z > 0);
    }

    [Fact]
    public void LanguageTapSwitchesTextsAndSprites()
    {
        Assert.Equal(0, Find("ObjectEng").layer);
        Assert.Equal("SprEng", Find("Title").GetComponent<SpriteRenderer>().sprite.name);

        // One tap switches to Russian: SaveLanguages becomes 1, ObjectRus moves to layer 0,
        // ObjectEng moves to layer 8, and the title sprite changes.
        Host.Do("tap Language");
        Host.Do("wait 0.02");
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveLanguages"));
        Assert.True(Find("Rus").activeInHierarchy);
        Assert.False(Find("Eng").activeInHierarchy);
        Assert.Equal(0, Find("ObjectRus").layer);
        Assert.Equal(8, Find("ObjectEng").layer);
        Assert.Equal("SprRus", Find("Title").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void PlayFadesTheMenuOutAndTheFirstGridIn()
    {
        // Two seconds is long enough for the fade between the menu and the grid to finish.
        Host.Do("tap Play");
        Host.Do("wait 2");
        Assert.False(Find("PlayGo").activeInHierarchy);
        Assert.False(Find("MusicGo").activeInHierarchy);
        Assert.False(Find("ExitGo").activeInHierarchy);
        Assert.Equal(0, Alpha("Play"));
        Assert.True(Find("Lelels_1").activeInHierarchy);
        Assert.True(Find("Next").activeInHierarchy);
        Assert.True(Find("Back").activeInHierarchy);
        Assert.Equal(1, Alpha("Lelels_1"));
        // Grid 1 holds Level1 to Level16, so Level16 is fully shown while Level17 on grid 2 stays
        // at alpha 0.
        Assert.Equal(1, Alpha("Level16"));
        Assert.Equal(1, Alpha("Next"));
        Assert.Equal(0, Alpha("Level17"));
    }

    [Fact]
    public void NextAndBackPageTheGridsAndBackOnTheFirstReturnsToTheMenu()
    {
        Host.Do("tap Play");
        Host.Do("wait 2");
        Host.Do("tap Next");
        Host.Do("wait 2");
        Host.Do("tap Next");
        Host.Do("wait 2");
        AssertGridShown(3);

        Host.Do("tap Back");
        Host.Do("wait 2");
        AssertGridShown(2);
        Host.Do("tap Back");
        Host.Do("wait 2");
        AssertGridShown(1);

        // Back on the first grid leaves the grids and fades the main menu buttons back in.
        Host.Do("tap Back");
        Host.Do("wait 2");
        Assert.False(Find("Lelels_1").activeInHierarchy);
        Assert.False(Find("Next").activeInHierarchy);
        Assert.False(Find("Back").activeInHierarchy);
        Assert.True(Find("PlayGo").activeInHierarchy);
        Assert.True(Find("MusicGo").activeInHierarchy);
        Assert.Equal(1, Alpha("Play"));
        Assert.Equal(1, Alpha("Exit"));

        Host.Do("tap Play");
        Host.Do("wait 2");
        AssertGridShown(1);
    }

    [Fact]
    public void NextOnTheLastGridDoesNothingAndBackLeavesIt()
    {
        Host.Do("tap Play");
        Host.Do("wait 2");
        // Four Next taps from grid 1 would go past grid 4, so ending on grid 4 shows that the
        // extra tap is ignored.
        for (int i = 0; i < 4; i++)
        {
            Host.Do("tap Next");
            Host.Do("wait 2");
        }
        AssertGridShown(4);

        Host.Do("tap Back");
        Host.Do("wait 2");
        AssertGridShown(3);
    }

    /// <summary>
    /// For each grid 1 to 4, only grid n may be active and opaque. The button check uses grid*16-3;
    /// for grid 2 that is Level29, one of the 16 buttons from 17 to 32 on that grid.
    /// </summary>
    private static void AssertGridShown(int n)
    {
        for (int grid = 1; grid <= 4; grid++)
        {
            Assert.Equal(grid == n, Find("Lelels_" + grid).activeInHierarchy);
            Assert.Equal(grid == n ? 1 : 0, Alpha("Lelels_" + grid));
            Assert.Equal(grid == n ? 1 : 0, Alpha("Level" + (grid * 16 - 3)));
        }
    }

    [Fact]
    public void ALevelButtonFadesTheGridsAndLoadsItsLevel()
    {
        // LoadLevels 17 opens Level17, but it sits on the hidden second grid while grid 1 shows.
        // So the tap comes back as off and the loaded level stays at 0.
        PlayerPrefs.SetFloat("LoadLevels", 17);
        Engine.Load(0);
        Host.Do("tap Play");
        Host.Do("wait 2");
        Assert.Equal("Level17 is off", Host.Do("tap Level17"));
        Host.Do("wait 2");
        Assert.Equal(0, Application.loadedLevel);

        Host.Do("tap Level1");
        // Halfway through the transition, grid 1 and Next have faded out and the Load sprite is
        // fading in. After another second, level 1 has loaded and contains a Player.
        Host.Do("wait 0.5");
        Assert.Equal(0, Alpha("Lelels_1"));
        Assert.Equal(0, Alpha("Next"));
        Assert.True(Alpha("Load") > 0);
        Host.Do("wait 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Find("Player"));
    }

    [Fact]
    public void HelpSwitchesThePanelsAndExitFadesTheMenuIntoTheRateDialog()
    {
        Host.Do("tap HelpPage");
        Host.Do("wait 2");
        // Help swaps the cannvas panel for hhllp, while the main menu buttons stay visible.
        Assert.True(Find("hhllp").activeInHierarchy);
        Assert.False(Find("cannvas").activeInHierarchy);
        Assert.True(Find("PlayGo").activeInHierarchy);
        Assert.Equal(1, Alpha("Play"));
        Assert.False(Find("AssesNo").activeInHierarchy);
        Host.Do("tap HelpClose");
        Assert.True(Find("cannvas").activeInHierarchy);
        Assert.False(Find("HelpClose").activeInHierarchy);

        // Exit fades the menu out and shows the rate dialog with both answers.
        Host.Do("tap Exit");
        Host.Do("wait 2");
        Assert.False(Find("PlayGo").activeInHierarchy);
        Assert.False(Find("ExitGo").activeInHierarchy);
        Assert.Equal(0, Alpha("Play"));
        Assert.True(Find("AssesNo").activeInHierarchy);
        Assert.True(Find("AssesYes").activeInHierarchy);
        Assert.Equal(1, Alpha("Asses"));
    }

    [Fact]
    public void RateDialogNoQuitsAndYesRecordsTheRatingAndOpensTheStore()
    {
        Host.Do("tap Exit");
        Host.Do("wait 2");
        Host.Do("tap AssesNo");
        Assert.True(Application.quitRequested);
        // Answering No only requests a quit; it records no Evaluate key.
        Assert.False(PlayerPrefs.HasKey("Evaluate"));

        // The quit flag is cleared so the quit request from the Yes tap can be seen on its own.
        Application.quitRequested = false;
        Host.Do("tap AssesYes");
        Assert.Equal(1, PlayerPrefs.GetFloat("Evaluate"));
        Assert.StartsWith("https://play.google.com/store/apps/details", Application.openedURL);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void BackgroundFadesTurnsAndMovesTheLight()
    {
        // After half a second the light has moved to x of at least 3 and below y 0. By two
        // seconds, FonStart has faded out, BlurSprite is fully shown and the space is turning.
        Host.Do("wait 0.5");
        Assert.True(Find("LightObj").transform.position.x >= 3);
        Assert.True(Find("LightObj").transform.position.y < 0);
        Host.Do("wait 1.5");
        Assert.True(Alpha("FonStart") <= 0);
        Assert.True(Find("RotationSpace").transform.eulerAngles.z > 0);
        Assert.True(Alpha("BlurSprite") >= 1);
        Assert.False(Find("StarsGray").activeInHierarchy);
    }
}
