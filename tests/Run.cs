using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the scripts share statics: no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new run of the player, as a user starts it: fresh data folder, the scripts' statics as at
/// start, and the Parse server's data in a file of its own (none: no server).</summary>
public class Run
{
    public readonly string Data = Path.Combine(Path.GetTempPath(), "ws-" + Guid.NewGuid().ToString("N")) + "/";
    public readonly Player Player;
    public string Output;

    public Run(string scene = "HomeScene", bool maths = false, params string[] parseRows)
    {
        Directory.CreateDirectory(Data);
        Environment.SetEnvironmentVariable("PARSE_DATA", parseRows == null ? null : Data + "parse.txt");
        if (parseRows != null) File.WriteAllLines(Data + "parse.txt", parseRows);
        foreach (Type t in typeof(Go).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
        }
        Player = new Player(Data, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), maths);
        Output = Player.Start(scene);
    }

    /// <summary>Runs the commands, one a line, and returns what they printed.</summary>
    public string Do(params string[] commands)
    {
        Output = string.Concat(commands.Select(Player.Run));
        return Output;
    }

    public string Show() { return Do("show"); }

    public static TextMesh Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>(); }
}
