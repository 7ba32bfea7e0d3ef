using System.Collections.Generic;
using System.IO;
using System.Linq;

// Plays the game through the host's command reader, as a player types.
public class Play
{
    readonly StringWriter output = new StringWriter();
    public readonly Host host;

    public Play(params string[] commands)
    {
        host = new Host(output);
        Do(commands);
    }

    // What the commands print.
    public string Do(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands) host.Do(command);
        return output.ToString().Substring(start);
    }

    // Each active object's lines from `show`: its own line and its components', by name.
    public List<string> Objects()
    {
        var objects = new List<string>();
        foreach (string line in Do("show").Split('\n'))
            if (line.StartsWith(" ")) objects[^1] += line;
            else if (line != "" && !line.StartsWith("PlayerPrefs")) objects.Add(line);
        return objects;
    }

    public string Of(string name) => Objects().FirstOrDefault(o => o.StartsWith(name + " tag="));

    public int Count(string name) => Objects().Count(o => o.StartsWith(name + " tag="));
}
