// The host's input: one command a line, each running at least one frame of the engine stand-in.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// down/move/up X Y: the finger at pixel X, Y (origin bottom left); key NAME: a key press;
    /// call OBJECT COMPONENT.METHOD [ARGS]: what a scene button does; wait SECONDS.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        switch (words[0])
        {
            case "down":
            case "move":
            case "up":
                EngineHost.Pointer(Number(words[1]), Number(words[2]), words[0] == "down", words[0] == "up");
                break;
            case "key":
                EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                break;
            case "call":
                Call(words[1], words[2], words.Skip(3).ToArray());
                break;
            case "wait":
                EngineHost.Run(Number(words[1]));
                return;
            default:
                throw new ArgumentException("unknown command: " + line);
        }
        EngineHost.Frame();
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Calls the method of that component on the scene object of that name, active or not.
    /// </summary>
    public static object Call(string objectName, string target, params string[] args)
    {
        string[] parts = target.Split('.');
        GameObject go = Resources.FindObjectsOfTypeAll<GameObject>().First(g => g.name == objectName);
        Component component = go.GetComponents<Component>().First(c => c.GetType().Name == parts[0]);
        MethodInfo method = component.GetType().GetMethods().First(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
        object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        object result = method.Invoke(component, values);
        if (method.ReturnType != typeof(void))
        {
            Console.WriteLine(objectName + " " + target + ": " + result);
        }
        return result;
    }
}
