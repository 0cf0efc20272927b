// The host's part of the engine: it builds the menu (scene 0) and the levels (1 to 64) in code, with the
// scripts of src/ and their fields wired as a scene would wire them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Each scene is built in one order. Obj finds or makes an object by name, Add attaches a script
/// and its settings, and Wire then fills every object field that is still null, so a value set
/// before Wire is kept. Parenting, hiding and clearing come last.
/// </summary>
public static class Scenes
{
    /// <summary>Fields of other names that the code means as the object of this name.</summary>
    private static readonly Dictionary<string, string> SameObject = new Dictionary<string, string>
    {
        ["o"] = "Play", ["n"] = "Exit", ["helpbtn2"] = "helpbtn", ["GameSprite"] = "Title",
        ["Levels"] = "Lelels_1", ["LevelsSpr"] = "Lelels_1", ["LevelsSprGrid"] = "LevelsSprGrid_1",
        ["BackSpr"] = "Back", ["GBack"] = "Back", ["NextSpr"] = "Next", ["GNext"] = "Next",
        ["SoundsYes"] = "MusicOn", ["SoundsNo"] = "MusicOff", ["EffectsYes"] = "EffectsOn", ["EffectsNo"] = "EffectsOff",
        ["PlayerObject"] = "Player", ["ObjectPlayer"] = "Player", ["LittlePlayer"] = "Player", ["PlayerParticle"] = "Hvost",
        ["FinishStart"] = "Finish", ["ObjectTransform"] = "Patrol",
        ["ObjectPause"] = "Pause", ["ObjectContunie"] = "Continue", ["ObjectRestart"] = "Restart", ["ObjectOutput"] = "Output",
    };

    /// <summary>A new start of the app: forgets the device's state, registers the scenes and shows the menu.</summary>
    public static void Start()
    {
        // Reset also clears the registered scenes, so it must come before the registrations.
        Engine.Reset();
        Engine.Register(0, Menu);
        for (int n = 1; n <= 64; n++)
        {
            // Each pass needs its own copy: otherwise the lambdas would all share n, which is 65
            // once the loop ends, and every level would build Level(65).
            int level = n;
            Engine.Register(level, () => Level(level));
        }
        Engine.Load(0);
        Engine.Step();
    }

    public static void Menu()
    {
        Add<Play>("Play");
        Add<Sound>("MusicGo");
        Add<EffectsSett>("EffectsGo");
        Add<FonRotation>("RotationSpace").speed_roation = 0.5f;
        Add<EffectsDoing>("StarsLoop").ObjectsLoop = true;
        Add<LangugeSetting>("Language");
        LanguageRender title = Add<LanguageRender>("Title");
        title.Loop = true;
        title.SpriteLoop = true;
        Add<Exit>("Exit");
        Add<Exit>("HelpPage").sett = 2;
        Add<Exit>("HelpClose").sett = 1;
        Add<Assess>("AssesNo").No = true;
        Add<Assess>("AssesYes").Yes = true;
        Add<NextList>("Next").ThisNext = true;
        Add<NextList>("Back").ThisBack = true;
        for (int n = 1; n <= 64; n++) Add<LevelsGo>("Level" + n).LoadThisLevel = n;
        Add<OpenLevels>("Progress");
        Add<FonBar>("FonBar");
        Add<LightMenu>("LightObj").BigCircle = true;
        Add<BlurEffects>("Blur");
        // Parent, Off and Clear below use Engine.Find without a fallback, so each name they use
        // must exist by now, either from an Add above or from a field that Wire has filled.
        Wire();
        // Each grid holds sixteen buttons: Level16 goes under Lelels_1, Level17 under Lelels_2 and
        // Level64 under Lelels_4.
        for (int n = 1; n <= 64; n++) Parent("Level" + n, "Lelels_" + ((n - 1) / 16 + 1));
        Parent("HelpClose", "hhllp");
        string[] grids = { "Lelels_1", "Lelels_2", "Lelels_3", "Lelels_4" };
        // Switching a grid off also hides its sixteen buttons, since activeInHierarchy checks the
        // parents.
        Off(grids.Concat(new[] { "Next", "Back", "AssesNo", "AssesYes", "hhllp" }));
        // Clear needs a SpriteRenderer on each named object and sets it to white with alpha 0, so
        // these sprites start invisible.
        Clear(grids.Concat(new[] { "LevelsSprGrid_1", "LevelsSprGrid_2", "LevelsSprGrid_3", "LevelsSprGrid_4" })
            .Concat(Enumerable.Range(1, 64).Select(n => "Level" + n))
            .Concat(new[] { "Next", "Back", "Asses", "Load", "BlurSprite" }));
    }

    public static void Level(int n)
    {
        GameObject player = Obj("Player");
        player.AddComponent<PlayerTrans>();
        // This Collider is what Host hands to the trigger messages for enter and leave.
        player.AddComponent<Collider>();
        Obj("PlayerCamera").transform.position = new Vector3(0, 10, 0);
        PlayerHPInt health = Add<PlayerHPInt>("ObjectCenter");
        health.LevelReload = n;
        health.posHits = 2;
        for (int i = 1; i <= 3; i++)
        {
            PointControl point = Add<PointControl>("Point" + i);
            point.PointParticle = point.gameObject.AddComponent<ParticleSystem>();
            point.transform.position = new Vector3(2 * i, 0, 3);
        }
        Add<NextLevels>("ObjectCreatFinish").ApLevels = 3;
        PortFinish finish = Add<PortFinish>("Finish");
        // The last level, 64, leads back to scene 0, the menu.
        finish.LevelNext = n == 64 ? 0 : n + 1;
        finish.transform.position = new Vector3(6, 0, 6);
        // The tests expect the finish on layer 8 until all three points are entered, and on layer
        // 0 after.
        finish.gameObject.layer = 8;
        Add<Border>("Border").DelHP = 1;
        BorderParticle laser = Add<BorderParticle>("Laser");
        laser.ThisLine = true;
        laser.DelHP = 0.5f;
        Add<BorderParticle>("Spikes").DelHP = 5;
        BotTrigger bot = Add<BotTrigger>("BotZona");
        bot.SpeedMax = 0.1f;
        bot.SpeedUpdate = 0.03f;
        // The chained assignment puts both BotZona and BotOsnova at (5, 0, 5).
        bot.transform.position = Obj("BotOsnova").transform.position = new Vector3(5, 0, 5);
        TransformObject patrol = Add<TransformObject>("Patrol");
        patrol.Speed = 0.1f;
        Vector3[] waypoints = Waypoints();
        patrol.transform.position = waypoints[1];
        // Any public field whose name starts with Baza takes the waypoint that its fifth character
        // names, so Baza7 gets waypoints[7]. That character must be a digit for the index to fall
        // within the ten waypoints.
        foreach (FieldInfo field in typeof(TransformObject).GetFields().Where(f => f.Name.StartsWith("Baza")))
            field.SetValue(patrol, waypoints[field.Name[4] - '0']);
        Add<PauseGame>("Pause").BoolPause = true;
        Add<PauseGame>("Continue").BoolContunie = true;
        PauseGame restart = Add<PauseGame>("Restart");
        restart.BoolRestart = true;
        restart.ThisScene = n;
        Add<PauseGame>("Output").BoolOutPut = true;
        Add<EffectsDoing>("Stars");
        Wire();
        Off(new[] { "Explozion", "CameraEffects", "SoundDelHp", "Continue", "Restart", "Output" });
        Clear(new[] { "SpriteFon", "SpriteMiniMenu", "SpriteBlack", "BlackFon" });
    }

    /// <summary>The patrol's ten waypoints, Baza0 to Baza9, round a circle.</summary>
    public static Vector3[] Waypoints() => Enumerable.Range(0, 10)
        .Select(k => new Vector3(2 * MathF.Cos(k * MathF.PI / 5), 0, 2 * MathF.Sin(k * MathF.PI / 5))).ToArray();

    /// <summary>
    /// Repeated names share one object, because a new GameObject adds itself to Engine.Objects,
    /// where the next Find meets it.
    /// </summary>
    private static GameObject Obj(string name) => Engine.Find(name) ?? new GameObject(name);

    private static T Add<T>(string name) where T : Component => Obj(name).AddComponent<T>();

    /// <summary>Fills each unassigned object field of each script with the object its name stands for.</summary>
    private static void Wire()
    {
        // The ToArray takes a snapshot because Obj may add objects to the list while the loop
        // runs; scripts on objects made during this pass are not visited.
        foreach (MonoBehaviour script in Engine.Objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()))
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                // Value-type fields box to non-null and are always skipped, as are fields set
                // before Wire.
                if (field.GetValue(script) != null) continue;
                // A Sprite field gets a new Sprite named after the field, not a scene object.
                if (field.FieldType == typeof(Sprite))
                    field.SetValue(script, new Sprite { name = field.Name });
                else if (field.FieldType == typeof(GameObject))
                    field.SetValue(script, Obj(ObjectName(field.Name)));
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                {
                    GameObject target = Obj(ObjectName(field.Name));
                    // An existing component of the field's type is reused; otherwise one is added.
                    field.SetValue(script, target.GetComponent(field.FieldType) ?? target.AddComponent(field.FieldType));
                }
            }
    }

    private static string ObjectName(string field)
    {
        // Maps level-button fields to buttons: Dop_2_5 names page 2, button 5, so Level21, while
        // Anl_7 and Click_7 have no page and mean page 1, so Level7.
        Match button = Regex.Match(field, @"^(?:Dop_(\d)_|Anl_|Click_)(\d+)$");
        if (button.Success)
        {
            int page = button.Groups[1].Success ? int.Parse(button.Groups[1].Value) : 1;
            return "Level" + ((page - 1) * 16 + int.Parse(button.Groups[2].Value));
        }
        // Glevels_3 becomes Lelels_3.
        if (field.StartsWith("Glevels_")) return "Lelels_" + field.Substring(8);
        return SameObject.TryGetValue(field, out string name) ? name : field;
    }

    /// <summary>Nests the child under the parent, as the scene does.</summary>
    private static void Parent(string child, string parent) => Engine.Find(child).transform.parent = Engine.Find(parent).transform;

    private static void Off(IEnumerable<string> names)
    {
        // A name with no object makes Find return null, and this line then throws.
        foreach (string name in names) Engine.Find(name).SetActive(false);
    }

    private static void Clear(IEnumerable<string> names)
    {
        foreach (string name in names) Engine.Find(name).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }
}
