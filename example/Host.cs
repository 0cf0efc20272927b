// The host's input: one typed command a line, turned into touches, tilt, time and trigger events.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
    public const string Commands = "tap NAME, tilt X Y, wait SECONDS, enter NAME, leave NAME, hit NAME, show";

    /// <summary>Runs one command and tells what it did.</summary>
    public static string Do(string line)
    {
        // Runs of spaces are dropped, so a blank or all-space line gives an empty reply and runs
        // nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        if (words[0] == "show" && words.Length == 1) return Show();
        // The invariant culture makes "0.5" parse the same on any machine, and a number that fails
        // to parse falls through to the unknown-command reply. Engine.Run turns the time into
        // rounded whole steps of 0.02 s.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Engine.Run(seconds);
            return $"waited {seconds} s";
        }
        if (words[0] == "tilt" && words.Length == 3
            && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
        {
            // The tilt lies in X and Y only; Z is always 0, and the tilt holds until the next tilt
            // command.
            Input.acceleration = new Vector3(x, y, 0);
            return $"tilted {x} {y}";
        }
        // Each command word maps to the message that a touch, a trigger or a particle hit would
        // send; any other word gives null.
        string message = words[0] switch
        {
            "tap" => "OnMouseDown",
            "enter" => "OnTriggerEnter",
            "leave" => "OnTriggerExit",
            "hit" => "OnParticleCollision",
            _ => null,
        };
        if (message == null || words.Length != 2) return $"unknown command: {line} (commands: {Commands})";
        GameObject target = Engine.Find(words[1]);
        if (target == null) return $"no object named {words[1]}";
        // An inactive object is refused here with its own reply, since its SendMessage would do
        // nothing.
        if (!target.activeInHierarchy) return $"{words[1]} is off";
        if (message == "OnMouseDown")
            target.SendMessage(message);
        else
        {
            GameObject player = Engine.Find("Player");
            if (player == null) return "no Player here";
            // Triggers get the Player's Collider as their argument and particle hits get the
            // Player object itself; a tap needs no Player.
            target.SendMessage(message, message == "OnParticleCollision" ? player : player.GetComponent<Collider>());
        }
        return $"{words[0]} {words[1]}";
    }

    /// <summary>
    /// Lists only the active objects. A rotation is added only when some angle is non-zero, and
    /// sprite or particle details only when the object has one; the saved prefs, the loaded level,
    /// the time scale and the sound pause follow.
    /// </summary>
    private static string Show()
    {
        var text = new StringBuilder();
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            text.Append($"{o.name} {o.transform.position} layer {o.layer}");
            Vector3 turn = o.transform.eulerAngles;
            if (turn.x != 0 || turn.y != 0 || turn.z != 0) text.Append($" rotation {turn}");
            SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
            if (sprite != null) text.Append($" alpha {sprite.color.a:0.##}{(sprite.sprite == null ? "" : " sprite " + sprite.sprite.name)}");
            ParticleSystem particles = o.GetComponent<ParticleSystem>();
            if (particles != null) text.Append($" start colour {particles.startColor.r:0.##} {particles.startColor.g:0.##} {particles.startColor.b:0.##}");
            text.AppendLine();
        }
        text.AppendLine("prefs: " + string.Join(", ", PlayerPrefs.All.Select(p => $"{p.Key} {p.Value}")));
        text.Append($"level {Application.loadedLevel}, time scale {Time.timeScale}, sound paused {AudioListener.pause}");
        return text.ToString();
    }
}
