/*
 * Drives level 1 as a user would, through Host commands and engine steps, and checks movement, the
 * camera, hazards, points and the finish, the pause menu, the bot and the patrol against the
 * numbers the level's scripts should give. The engine, PlayerPrefs and Time are static, so each
 * test depends on the constructor's restart. That restart resets them all, loads level 1 and runs
 * one step. Waits run in steps of 0.02 s, so "wait 0.1" is five steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A level's jobs, driven through the host's level scene as a user drives it.</summary>
public class LevelTests
{
    public LevelTests()
    {
        Scenes.Start();
        Engine.Load(1);
        // One step runs each script's Start before the first command.
        Engine.Step();
    }

    private static GameObject Find(string name) => Engine.Find(name);

    private static Vector3 Position(string name) => Find(name).transform.position;

    private static PlayerHPInt Health => Find("ObjectCenter").GetComponent<PlayerHPInt>();

    [Fact]
    public void TiltMovesThePlayerAndTheCameraFollowsInItsRange()
    {
        // Ten steps are expected to take the player to x 1 and z 2, which is 0.1 and 0.2 a step,
        // while the camera is expected at z 1.8.
        Host.Do("tilt 0.307 0.614");
        Host.Do("wait 0.2");
        Assert.Equal(1, Position("Player").x, 3);
        Assert.Equal(2, Position("Player").z, 3);
        Assert.Equal(1.8f, Position("PlayerCamera").z, 3);

        Host.Do("tilt 0 -1");
        Host.Do("wait 1");
        // Driven further down, the player passes z -1, but the camera is expected to stay above
        // -0.5.
        Assert.True(Position("Player").z < -1);
        Assert.True(Position("PlayerCamera").z > -0.5f);
    }

    [Fact]
    public void ASlowedPlayerMovesSlowerAndItsTrailDarkens()
    {
        Host.Do("hit Laser");
        Host.Do("tilt 0.307 0");
        Host.Do("wait 0.5");
        // At tilt x 0.307 the player would cover 25 steps times 0.1, so 2.5; slowed, it is
        // expected at 2.5 / 2.07, about 1.21.
        Assert.Equal(2.5f / 2.07f, Position("Player").x, 3);
        Color trail = Find("Hvost").GetComponent<ParticleSystem>().startColor;
        Assert.True(trail.r < 0.2f && trail.g < 0.2f && trail.b < 0.2f);
    }

    [Fact]
    public void EachPointCountsOnceAndAllOfThemOpenTheFinish()
    {
        Host.Do("enter Point1");
        // A second entry into Point1 must not count, so two points give NawSave 2.
        Host.Do("enter Point1");
        Host.Do("enter Point2");
        Host.Do("wait 0.1");
        Assert.Equal(2, Find("ObjectCreatFinish").GetComponent<NextLevels>().NawSave);
        Assert.Equal(8, Find("Finish").layer);

        Host.Do("enter Point3");
        Host.Do("wait 0.1");
        Assert.Equal(0, Find("Finish").layer);
        Assert.Equal(-1, Find("Finish").GetComponent<PortFinish>().InformatorLoad);

        Host.Do("enter Finish");
        Host.Do("wait 0.1");
        // The player is expected exactly at the finish's (6, 0, 6), the position Scenes.Level
        // gives it.
        Assert.Equal(6, Position("Player").x);
        Assert.Equal(6, Position("Player").z);
        Host.Do("wait 3");
        // After 3 s the next level is loaded and the progress is saved as 2; the menu then shows
        // its Level2 button as active.
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetFloat("LoadLevels"));
        Engine.Load(0);
        Engine.Step();
        Assert.True(Find("Level2").activeSelf);
    }

    [Fact]
    public void AFinishEnteredBeforeItOpensDoesNothingProgressIsSavedOnlyWhenHigherAndTheLastLeadsToTheMenu()
    {
        // The finish is still closed, so nothing loads and the player stays at x 0.
        Host.Do("enter Finish");
        Host.Do("wait 3");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, Position("Player").x);

        // A saved progress of 5 is higher than level 2, so it must stay 5.
        PlayerPrefs.SetFloat("LoadLevels", 5);
        CollectThePointsAndEnterTheFinish();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(5, PlayerPrefs.GetFloat("LoadLevels"));

        // Level 64's finish leads to scene 0, so the menu and its Play object are expected.
        Engine.Load(64);
        CollectThePointsAndEnterTheFinish();
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Find("Play"));
    }

    private static void CollectThePointsAndEnterTheFinish()
    {
        foreach (string point in new[] { "Point1", "Point2", "Point3" }) Host.Do("enter " + point);
        Host.Do("wait 0.1");
        Host.Do("enter Finish");
        Host.Do("wait 3");
    }

    [Fact]
    public void HealthDrainsWhileHitAndAtZeroThePlayerExplodesAndTheLevelRestarts()
    {
        // Five steps with a drain of 1 move the bar to x -0.1, which is 0.02 a step, and switch on
        // SoundDelHp and CameraEffects; one step after leaving, both are off.
        Host.Do("enter Border");
        Host.Do("wait 0.1");
        Assert.True(Find("SoundDelHp").activeInHierarchy);
        Assert.True(Find("CameraEffects").activeInHierarchy);
        Assert.Equal(-0.1f, Position("Information").x, 4);
        Host.Do("leave Border");
        Host.Do("wait 0.02");
        Assert.False(Find("SoundDelHp").activeInHierarchy);
        Assert.False(Find("CameraEffects").activeInHierarchy);

        Host.Do("enter Border");
        // After two more seconds the player is expected off, Explozion on and the bar at -2.
        Host.Do("wait 2");
        Assert.False(Find("Player").activeInHierarchy);
        Assert.True(Find("Explozion").activeInHierarchy);
        Assert.Equal(-2, Position("Information").x, 4);
        Host.Do("wait 0.4");
        Assert.False(Find("Hvost").activeInHierarchy);
        Host.Do("wait 2.5");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Find("Player").activeInHierarchy);
        Assert.False(Find("Explozion").activeInHierarchy);
    }

    [Fact]
    public void PauseStopsTheGameContinueGoesOnRestartAndOutputLoadTheirScenes()
    {
        Host.Do("tap Pause");
        Host.Do("wait 1");
        Assert.False(Find("Pause").activeInHierarchy);
        Assert.True(Find("Continue").activeInHierarchy);
        Assert.True(Find("Restart").activeInHierarchy);
        Assert.True(Find("Output").activeInHierarchy);
        Assert.Equal(1, Find("SpriteMiniMenu").GetComponent<SpriteRenderer>().color.a);
        // At time scale 0 the engine skips FixedUpdate and Time.time stands still, and the player
        // is expected not to move despite the tilt.
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Host.Do("tilt 1 0");
        Host.Do("wait 0.5");
        Assert.Equal(0, Position("Player").x);

        Host.Do("tap Continue");
        Host.Do("wait 1");
        Assert.True(Find("Pause").activeInHierarchy);
        Assert.False(Find("Continue").activeInHierarchy);
        Assert.False(Find("Output").activeInHierarchy);
        Assert.False(AudioListener.pause);
        Assert.True(Position("Player").x > 0);

        Host.Do("tap Pause");
        Host.Do("wait 1");
        Host.Do("tap Restart");
        Host.Do("wait 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(Find("Pause").activeInHierarchy);

        Host.Do("tap Pause");
        Host.Do("wait 1");
        Host.Do("tap Output");
        Host.Do("wait 1");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ContinueWithTheSoundOffKeepsTheSoundPaused()
    {
        // The pref is set before the reload so that the level's scripts read it. Tap Pause comes
        // before any step, but SendMessage runs each script's Start first.
        PlayerPrefs.SetFloat("SaveSound", 0);
        Engine.Load(1);
        Host.Do("tap Pause");
        Host.Do("wait 1");
        Host.Do("tap Continue");
        Host.Do("wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void HazardsSetTheDrainALineStacksAndSlowsAnotherPulsesAndVibrates()
    {
        Host.Do("enter Border");
        // There is no wait: the drain is set by the message itself, to the Border's DelHP of 1,
        // and leaving clears it.
        Assert.Equal(1, Health.HitsDeleting);
        Host.Do("leave Border");
        Assert.Equal(0, Health.HitsDeleting);

        Host.Do("hit Laser");
        Host.Do("hit Laser");
        // Two hits in one step count once, at the Laser's 0.5. A hit 0.04 s later stacks to 1 and
        // sets SpeedZero to 1, and 0.04 s with no hits keeps the drain at 1.
        Assert.Equal(0.5f, Health.HitsDeleting);
        Host.Do("wait 0.04");
        Host.Do("hit Laser");
        Assert.Equal(1, Health.HitsDeleting);
        Assert.Equal(1, Find("Player").GetComponent<PlayerTrans>().SpeedZero);
        Host.Do("wait 0.04");
        Assert.Equal(1, Health.HitsDeleting);

        Host.Do("hit Spikes");
        // Spikes set the drain to 5 and vibrate once; 0.04 s later, with no more hits, the drain
        // is back to 0.
        Assert.Equal(5, Health.HitsDeleting);
        Assert.Equal(1, Handheld.vibrations);
        Host.Do("wait 0.04");
        Assert.Equal(0, Health.HitsDeleting);
    }

    [Fact]
    public void TheBotChasesWalksHomeAndSlowsToAStopSoTheNextChaseStartsSlow()
    {
        Host.Do("enter BotZona");
        Host.Do("wait 1.5");
        // With the player at the origin, the bot is expected within 0.3 of it after 1.5 s, and
        // exactly back at its home (5, 0, 5) after leaving.
        Assert.True(Position("BotOsnova").x < 0.3f && Position("BotOsnova").z < 0.3f);

        Host.Do("leave BotZona");
        Host.Do("wait 1.5");
        Assert.Equal(5, Position("BotOsnova").x);
        Assert.Equal(5, Position("BotOsnova").z);

        Host.Do("enter BotZona");
        float x = Position("BotOsnova").x;
        Engine.Step();
        // A new chase starts slow, moving under 0.05 in its first step, and after 0.2 s it is
        // expected to cover 0.12 a step.
        Assert.True(System.MathF.Abs(x - Position("BotOsnova").x) < 0.05f);
        Host.Do("wait 0.2");
        x = Position("BotOsnova").x;
        Engine.Step();
        Assert.Equal(0.12f, x - Position("BotOsnova").x, 3);

        // Level with the player, and then with home, on X, the bot still comes and goes.
        Host.Do("leave BotZona");
        Host.Do("wait 1.5");
        // At x 5, the bot's home x, the chase runs along z alone.
        Find("Player").transform.position = new Vector3(5, 0, 0);
        Host.Do("enter BotZona");
        Host.Do("wait 1.5");
        Assert.True(Position("BotOsnova").z < 0.3f);
        Host.Do("leave BotZona");
        Host.Do("wait 1.5");
        Assert.Equal(5, Position("BotOsnova").z);
    }

    [Fact]
    public void ThePatrolVisitsItsTenWaypointsInTurn()
    {
        Vector3[] waypoints = Scenes.Waypoints();
        string Visits()
        {
            var visited = new System.Collections.Generic.List<int>();
            // Runs up to 400 steps or until there are eleven visits. A waypoint counts when the
            // patrol is within 0.2 of it on both x and z, and staying near one waypoint records it
            // once; -1 means none is near.
            for (int step = 0; step < 400 && visited.Count < 11; step++)
            {
                Engine.Step();
                Vector3 at = Position("Patrol");
                int near = Enumerable.Range(0, 10).FirstOrDefault(k => System.MathF.Abs(at.x - waypoints[k].x) < 0.2f && System.MathF.Abs(at.z - waypoints[k].z) < 0.2f, -1);
                if (near >= 0 && (visited.Count == 0 || visited[^1] != near)) visited.Add(near);
            }
            return string.Join(" ", visited);
        }
        // Placed at waypoint 1, the patrol is expected to head for 2 and go round through 0 and 1
        // back to 2.
        Assert.Equal("2 3 4 5 6 7 8 9 0 1 2", Visits());

        // Placed level with its first target on X, the patrol still walks to it.
        Engine.Load(1);
        // This puts the patrol at waypoint 2's x with z -1, so its first target lies straight
        // along z.
        Find("Patrol").transform.position = new Vector3(waypoints[2].x, 0, -1);
        Assert.Equal("2 3 4 5 6 7 8 9 0 1 2", Visits());
    }
}
