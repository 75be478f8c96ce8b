// The player: does the engine's part of a phone running the game. It builds the scenes (Scenes.cs),
// starts the first one and turns typed commands, one a line, into what a player does; each
// command ends by running one frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Registration has to come first: Load looks the name up in Engine.Scenes and would throw
        // on a name that is not there.
        Scenes.Register();
        Engine.Load("Splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
                continue;
            Console.WriteLine("> " + line);
            // At most three parts: the command, its first argument and the rest of the line
            // unsplit, so a value with spaces reaches Send or gui whole.
            string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            // Each command that does not run frames itself is followed by exactly one frame, so
            // its effects show before the next line is read.
            if (Do(words))
                Engine.Frame();
        }
    }

    // Answers false where the command has run its own frames.
    static bool Do(string[] words)
    {
        string arg = words.Length > 1 ? words[1] : null;
        float seconds;
        KeyCode key;
        switch (words[0])
        {
            case "wait":
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
                    break;
                // A frame is 1/30 s of game time at time scale 1, so seconds become a rounded
                // frame count of at least one: wait 2 runs 60 frames, and wait 0 still runs one.
                for (int i = Math.Max(1, (int)Math.Round(seconds * 30)); i > 0; i--)
                    Engine.Frame();
                return false;
            case "key":
                if (!Enum.TryParse(arg, out key))
                    break;
                // Press only marks the key, and Frame clears the marks at its end, so GetKeyDown
                // sees it only during the one frame that follows.
                Engine.Press(key);
                return true;
            case "send":
                if (words.Length < 3)
                    break;
                // words[2] is the method name and, after its first space, an optional value that
                // keeps any further spaces.
                string[] rest = words[2].Split(new[] { ' ' }, 2);
                Send(arg, rest[0], rest.Length > 1 ? rest[1] : null);
                return true;
            case "enter":
            case "exit":
                if (arg == null)
                    break;
                Trigger(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", arg);
                return true;
            case "gui":
                if (arg == null)
                    break;
                // The label is rebuilt from every word after the command, joined by single spaces,
                // because GUI.Button compares it exactly with each drawn label.
                Engine.GuiTap = string.Join(" ", words.Skip(1));
                Engine.Frame();
                // GUI.Button clears GuiTap when a drawn label matches, so a value still set after
                // the frame means no such button was drawn.
                if (Engine.GuiTap != null)
                    Console.WriteLine("no OnGUI button " + Engine.GuiTap);
                Engine.GuiTap = null;
                return false;
            case "look":
                Look();
                return true;
            case "prefs":
                foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal))
                    Console.WriteLine(p.Key + " = " + p.Value);
                return true;
        }
        Console.WriteLine("bad command: " + string.Join(" ", words) + " (wait SECONDS, key NAME, send OBJECT METHOD [VALUE], gui LABEL, enter OBJECT, exit OBJECT, look, prefs)");
        return true;
    }

    static GameObject Target(string name)
    {
        GameObject go = GameObject.Find(name);
        if (!go)
            Console.WriteLine("no active object named " + name);
        return go;
    }

    // A tap: the value is read as the parameter type of a method of that name that takes one.
    static void Send(string objectName, string method, string text)
    {
        GameObject go = Target(objectName);
        if (!go)
            return;
        if (text == null)
        {
            go.SendMessage(method);
            return;
        }
        // With a value, each script's instance methods, public or not, are searched for one of
        // that name with a single parameter; the first whose parameter type can take the text
        // decides the value, e.g. send LevelSelection LevelButtonClick 3 sends the int 3.
        foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
            foreach (MethodInfo m in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = m.Name == method && m.GetParameters().Length == 1 ? Read(text, m.GetParameters()[0].ParameterType) : null;
                if (value != null)
                {
                    go.SendMessage(method, value);
                    return;
                }
            }
        Console.WriteLine("no method " + method + " on " + objectName + " takes " + text);
    }

    static object Read(string text, Type type)
    {
        try
        {
            // Enum values parse by name without regard to case; every other type goes through
            // Convert with the invariant culture, and any failure, format or overflow alike, comes
            // back as null.
            return type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        catch (Exception)
        {
            return null;
        }
    }

    // The selected vehicle (the active object tagged "Car Collider") drives into or out of a trigger.
    static void Trigger(string message, string objectName)
    {
        // Both lookups run before either is checked, so a missing trigger object is reported even
        // when no vehicle is found.
        GameObject vehicle = GameObject.FindGameObjectWithTag("Car Collider");
        GameObject go = Target(objectName);
        if (!vehicle)
            Console.WriteLine("no vehicle is driving");
        else if (go)
            go.SendMessage(message, vehicle.GetComponent<Collider>());
    }

    static void Look()
    {
        Console.WriteLine("scene " + Engine.SceneName + ", time scale " + Time.timeScale);
        foreach (GameObject go in Engine.Active())
        {
            string line = "  " + go.name;
            Text text = go.GetComponent<Text>();
            TextMesh mesh = go.GetComponent<TextMesh>();
            Image image = go.GetComponent<Image>();
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (text)
                line += " \"" + text.text + "\"";
            if (mesh)
                line += " \"" + mesh.text + "\"";
            if (image)
                line += " fill " + image.fillAmount;
            if (image && image.sprite)
                line += " sprite " + image.sprite.name;
            if (sprite && sprite.sprite)
                line += " sprite " + sprite.sprite.name;
            Console.WriteLine(line);
        }
        // Frame clears GuiButtons just before running OnGUI, so these are the buttons drawn in the
        // last frame.
        foreach (string button in Engine.GuiButtons)
            Console.WriteLine("  button \"" + button + "\"");
    }
}
