// The host's part: plays the game's scenes on the engine stand-in and takes a player's touches as typed commands.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        const int FramesPerSecond = 30;

        public static int Main(string[] args)
        {
            string scene = args.Length > 0 ? args[0] : "IntroScene";
            SceneManager.LoadScene(scene);
            RunSeconds(1f);
            string line;
            while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                Console.Out.WriteLine("> " + line);
                int space = line.IndexOf(' ');
                string command = space < 0 ? line : line.Substring(0, space);
                string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
                if (command == "quit")
                    break;
                try
                {
                    if (!Run(command, rest))
                        continue;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(command + ": " + e);
                }
                RunSeconds(1f);
            }
            return 0;
        }

        // Returns whether a second of frames should follow.
        public static bool Run(string command, string rest)
        {
            switch (command)
            {
                case "click":
                    Click(rest);
                    return true;
                case "type":
                    int space = rest.IndexOf(' ');
                    Type(space < 0 ? rest : rest.Substring(0, space), space < 0 ? "" : rest.Substring(space + 1));
                    return true;
                case "hold":
                    int gap = rest.LastIndexOf(' ');
                    float held;
                    if (gap > 0 && Number(rest.Substring(gap + 1), out held))
                        Hold(rest.Substring(0, gap), held);
                    else
                        Console.Error.WriteLine("hold: PATH SECONDS, not: " + rest);
                    return true;
                case "drag":
                    string[] words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    float dx, dy;
                    if (words.Length == 3 && Number(words[1], out dx) && Number(words[2], out dy))
                        Drag(words[0], new Vector2(dx, dy));
                    else
                        Console.Error.WriteLine("drag: PATH DX DY, not: " + rest);
                    return true;
                case "open":
                    Open(rest);
                    return true;
                case "wait":
                    float seconds;
                    if (Number(rest, out seconds))
                        RunSeconds(seconds);
                    else
                        Console.Error.WriteLine("wait: not a number of seconds: " + rest);
                    return false;
                case "show":
                    Show(rest);
                    return true;
                case "back":
                    // The device's back key, down for the next frame.
                    EngineHost.PressKey(KeyCode.Escape);
                    return true;
                default:
                    Console.Error.WriteLine("unknown command: " + command + " (click, hold, drag, type, open, wait, show, back, quit)");
                    return false;
            }
        }

        // A number as the commands write it (a dot for decimals, whatever the machine's culture).
        static bool Number(string text, out float value)
        {
            return float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        // Frames at the pace of the clock, so that work outside the frames (the network) keeps up with game time.
        public static void RunSeconds(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds * FramesPerSecond);
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
            {
                try
                {
                    EngineHost.RunFrame();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("frame: " + e);
                }
                int wait = (int)((i + 1) * 1000L / FramesPerSecond - clock.ElapsedMilliseconds);
                if (wait > 0)
                    Thread.Sleep(wait);
            }
        }

        // The active object at a '/'-separated path that starts with a root's name.
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in EngineHost.Roots)
            {
                if (root.name != parts[0] || !root.activeInHierarchy)
                    continue;
                GameObject found = Descend(root, parts, 1);
                if (found != null)
                    return found;
            }
            Console.Error.WriteLine("no active object at " + path);
            return null;
        }

        // A part NAME#N is the Nth (from 1) of the active children named NAME.
        static GameObject Descend(GameObject go, string[] parts, int index)
        {
            if (index == parts.Length)
                return go;
            string name = parts[index];
            int hash = name.LastIndexOf('#'), nth;
            if (hash < 0 || !int.TryParse(name.Substring(hash + 1), out nth))
                nth = 0;
            else
                name = name.Substring(0, hash);
            foreach (Transform child in go.transform)
            {
                if (child.name == name && child.gameObject.activeInHierarchy && (nth == 0 || --nth == 0))
                {
                    GameObject found = Descend(child.gameObject, parts, index + 1);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        // What a touch does in NGUI: OnClick to the touched object; EasyTouch sees the finger go down and up on it.
        static void Click(string path)
        {
            GameObject go = Find(path);
            if (go == null)
                return;
            EasyTouch.Touch(go, Vector2.zero);
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        // A finger put on the object at PATH, moved by delta screen pixels (up is positive y) and lifted: EasyTouch's drag.
        static void Drag(string path, Vector2 delta)
        {
            GameObject go = Find(path);
            if (go != null)
                EasyTouch.Touch(go, delta);
        }

        // What a touch that lasts does in NGUI: OnPress(true) to the touched object when it goes down, OnPress(false) when it
        // comes up, the seconds of frames between. The release sends no OnClick: what a long touch opens covers the object.
        static void Hold(string path, float seconds)
        {
            GameObject go = Find(path);
            if (go == null)
                return;
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            RunSeconds(seconds);
            if (go != null)
                go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        }

        static void Type(string path, string text)
        {
            GameObject go = Find(path);
            if (go == null)
                return;
            foreach (Component c in go.GetComponents<Component>())
            {
                if (!IsA(c.GetType(), "UIInput"))
                    continue;
                TypeInto(c, text);
                return;
            }
            // A field of a prefab that is not written (a blank one) carries its UIInput as the prefab's content.
            System.Type inputType = typeof(GameObject).Assembly.GetType("UIInput");
            Component input = inputType != null ? go.GetComponent(inputType) : null;
            if (input != null)
            {
                TypeInto(input, text);
                return;
            }
            Console.Error.WriteLine("no UIInput at " + path);
        }

        static void TypeInto(Component input, string text)
        {
            input.GetType().GetProperty("value").SetValue(input, text);
            input.GetType().GetMethod("Submit", System.Type.EmptyTypes).Invoke(input, null);
        }

        static bool IsA(System.Type type, string name)
        {
            for (System.Type t = type; t != null; t = t.BaseType)
            {
                if (t.Name == name)
                    return true;
            }
            return false;
        }

        // An OpenDialogButton with that DialogName, placed and clicked as a prefab's button would be.
        static void Open(string dialogName)
        {
            System.Type type = System.Type.GetType("OpenDialogButton, Assembly-CSharp");
            if (type == null)
            {
                Console.Error.WriteLine("open: the game has no OpenDialogButton");
                return;
            }
            GameObject go = new GameObject("OpenDialogButton");
            go.SetActive(false);
            Component button = go.AddComponent(type);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = type.GetField("DialogName", flags);
            if (field != null)
                field.SetValue(button, dialogName);
            else
                type.GetProperty("DialogName", flags).SetValue(button, dialogName);
            go.SetActive(true);
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(go);
        }

        static void Show(string path)
        {
            if (path.Length > 0)
            {
                GameObject go = Find(path);
                if (go != null)
                    Print(go, 0);
                return;
            }
            foreach (GameObject root in EngineHost.Roots)
            {
                if (root.activeInHierarchy)
                    Print(root, 0);
            }
        }

        // The string `text` of a component (a label's text), as a property or a field.
        static string Text(Component c)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            PropertyInfo property = c.GetType().GetProperty("text", flags);
            if (property != null && property.PropertyType == typeof(string) && property.CanRead && property.GetIndexParameters().Length == 0)
            {
                try
                {
                    return (string)property.GetValue(c);
                }
                catch (TargetInvocationException)
                {
                    return null;
                }
            }
            FieldInfo field = c.GetType().GetField("text", flags);
            return field != null && field.FieldType == typeof(string) ? (string)field.GetValue(c) : null;
        }

        static void Print(GameObject go, int depth)
        {
            string line = new string(' ', depth * 2) + go.name;
            foreach (Component c in go.GetComponents<Component>())
            {
                string text = Text(c);
                if (text != null)
                    line += " \"" + text + "\"";
            }
            Console.Out.WriteLine(line);
            foreach (Transform child in go.transform)
            {
                if (child.gameObject.activeInHierarchy)
                    Print(child.gameObject, depth + 1);
            }
        }
    }
}
