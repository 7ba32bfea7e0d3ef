// The host's part, which Unity plays for the game: it registers the three scenes, loads scene 0 and
// plays it from typed commands, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Host
{
    readonly TextWriter output;
    public bool ended;

    public Host(TextWriter output)
    {
        this.output = output;
        // Reset comes first, so a new Host starts with no objects, frame 0, no saved values, no
        // held input and no old quitting handlers. The log set next receives Debug.Log output and
        // the exceptions that Engine.Call catches.
        Engine.Reset();
        Engine.log = output;
        Engine.scenes[0] = Scenes.StartScreen;
        Engine.scenes[1] = Scenes.Shooter;
        Engine.scenes[2] = Scenes.Rhythm;
        Engine.loaded = index => output.WriteLine("scene " + index + " loaded");
        // Application.Quit only raises this event; setting ended stops both Main's read loop and a
        // running wait.
        Application.quitting += () =>
        {
            output.WriteLine("quit");
            ended = true;
        };
        Engine.Load(0);
    }

    static void Main()
    {
        var host = new Host(Console.Out);
        string line;
        // The loop ends at the end of input or after a quit. A bad command, such as one with a
        // missing word, a key name that is not a KeyCode or a number that does not parse, throws,
        // and its message is printed before the next line is read.
        while (!host.ended && (line = Console.ReadLine()) != null)
        {
            try
            {
                host.Do(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "press":
                // Pressing runs no frame: the key counts as down in the next frame that runs,
                // because Input clears it only at the end of that frame.
                Input.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "release":
                Input.Release(Enum.Parse<KeyCode>(words[1]));
                break;
            case "mouse":
                if (words[1] == "up") Input.Mouse(false, Input.mousePosition);
                else Input.Mouse(true, new Vector3(Number(words[1]), Number(words[2]), 0));
                break;
            case "wait":
                // Seconds become whole frames at Time.deltaTime, rounded to the nearest: wait 1
                // runs 1 / 0.02 = 50 frames and wait 0.5 runs 25.
                for (int i = (int)Math.Round(Number(words[1]) / Time.deltaTime); i > 0 && !ended; i--) Engine.Frame();
                break;
            case "call":
                // What a UI button does in a frame.
                GameObject.Find(words[1]).SendMessage(words[2]);
                Engine.Frame();
                break;
            case "show":
                Show();
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    void Show()
    {
        foreach (GameObject o in Engine.Live())
        {
            Vector3 right = o.transform.rotation * Vector3.right;
            // This is the direction the object's x axis points, in 0 to 360. A 45-degree turn
            // about z sends right to about (0.71, 0.71), and atan2 gives 45. The last % 360 turns
            // a value that rounds to 360 into 0.
            double angle = (Math.Atan2(right.y, right.x) * 180 / Math.PI + 360) % 360;
            output.WriteLine($"{o.name} tag={o.tag} pos={o.transform.position} z={Math.Round(angle) % 360}");
            foreach (Component c in o.GetComponents<Component>())
            {
                if (c is Transform) continue;
                string state = "";
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    state += " " + f.Name + "=" + Text(f.GetValue(c));
                // DeclaredOnly keeps to the properties the component's own class declares, so
                // inherited ones such as transform are left out; the fields include inherited
                // public ones.
                foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    state += " " + p.Name + "=" + Text(p.GetValue(c));
                output.WriteLine("  " + c.GetType().Name + state);
            }
        }
        foreach (var saved in Engine.prefs) output.WriteLine("PlayerPrefs " + saved.Key + "=" + saved.Value);
    }

    static string Text(object value) => value switch
    {
        null => "null",
        GameObject o => o ? o.name : "null",
        Component c => c ? c.gameObject.name : "null",
        float f => f.ToString("0.##", CultureInfo.InvariantCulture),
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };
}
