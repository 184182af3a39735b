// The start: builds the game's scene, runs its frames at the game's frame rate and reads the player's
// typed commands from standard input, one a line (see README.md).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Options come as name and value pairs, and the loop stops one short of the end, so a final
    /// option with no value is skipped. "--save" points Application.persistentDataPath at the given
    /// folder, made absolute, and "--seed" seeds UnityEngine.Random, so both take effect before the
    /// scene is built.
    /// </summary>
    public static int Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--save") Application.persistentDataPath = Path.GetFullPath(args[i + 1]);
            if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
        }
        // The tables folder is taken beside the executable, not the working folder. Scene.Load
        // also runs the first frame, so every Start has run before the first command is read.
        Scene.Load(Path.Combine(AppContext.BaseDirectory, "Tables"));
        string line;
        // Reading ends at end of input or at "quit". Each result carries its own newline, so Write
        // is used rather than WriteLine, and an empty result prints nothing.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "quit") break;
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.Write(Run(line));
        }
        return 0;
    }

    /// <summary>Runs one typed command and gives back what it prints.</summary>
    public static string Run(string line)
    {
        // Main drops blank lines before calling Run, so words[0] always exists there. Words are
        // split on spaces with empty entries dropped, so "wait   2" is read the same as "wait 2".
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "wait":
                // Seconds are turned into whole frames: "wait 1.5" at a frame time of 0.02 runs
                // round(75) = 75 frames, and a result of 0 or below runs none.
                for (int n = (int)Math.Round(float.Parse(arg) / Time.deltaTime); n > 0; n--) Engine.Frame();
                return "";
            case "key":
                // The argument must name a KeyCode member exactly, as in "key Escape". One frame
                // then runs so that Update code sees the press.
                Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg));
                Engine.Frame();
                return "";
            case "show":
                return Show(arg ?? "");
            case "get":
                return Get(arg);
        }
        return Press(words);
    }

    // What pressing the button wired to Type.Method does: the method runs, then a frame.
    static string Press(string[] words)
    {
        string[] name = words[0].Split('.');
        // The command must be exactly "Type.Method", with the type looked up by its full name in
        // the game's assembly. Anything else, including a name with two dots, is an unknown
        // command.
        Type type = name.Length == 2 ? typeof(GameManager).Assembly.GetType(name[0]) : null;
        if (type == null) return "unknown command: " + words[0] + "\n";
        UnityEngine.Object target = UnityEngine.Object.FindObjectOfType(type);
        // GetMethods with no flags lists public methods only, and the first whose name matches and
        // whose parameter count equals the number of extra words is chosen. So "X.M 3" picks the
        // one-argument M.
        MethodInfo m = type.GetMethods().FirstOrDefault(x => x.Name == name[1] && x.GetParameters().Length == words.Length - 1);
        if (target == null || m == null) return "nothing to press: " + words[0] + "\n";
        // Each extra word is converted to its parameter's type: "3" for an int parameter becomes
        // 3, and text that does not convert throws.
        object[] values = m.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray();
        Engine.Call((Component)target, m, values);
        Engine.Frame();
        return "";
    }

    /// <summary>
    /// Every root object is walked with an empty path. An empty prefix matches every path, so
    /// "show" on its own prints the whole active scene.
    /// </summary>
    static string Show(string prefix)
    {
        var text = new System.Text.StringBuilder();
        foreach (GameObject go in Engine.Objects.Where(o => o.transform.parent == null)) Show(go.transform, "", prefix, text);
        return text.ToString();
    }

    static void Show(Transform t, string path, string prefix, System.Text.StringBuilder text)
    {
        // An inactive object hides its whole subtree, even children that are active themselves.
        if (!t.gameObject.activeSelf) return;
        path += (path.Length > 0 ? "/" : "") + t.gameObject.name;
        // The walk goes on while the path is under the prefix or the prefix still reaches deeper.
        // With prefix "PopupPublicMsg/_pop", the root "PopupPublicMsg" is passed through without
        // being printed, and "_pop" and everything below it are printed.
        if (path.StartsWith(prefix) || prefix.StartsWith(path))
        {
            if (path.StartsWith(prefix))
            {
                UILabel label = t.GetComponent<UILabel>();
                // A label prints as "path: text", a slider as "path = value" and a sprite as "path
                // [name]". Labels that are disabled or empty, and sprites with no name, are left
                // out.
                if (label != null && label.enabled && label.text.Length > 0) text.AppendLine(path + ": " + label.text);
                UISlider slider = t.GetComponent<UISlider>();
                if (slider != null) text.AppendLine(path + " = " + slider.value);
                UISprite sprite = t.GetComponent<UISprite>();
                if (sprite != null && sprite.spriteName.Length > 0) text.AppendLine(path + " [" + sprite.spriteName + "]");
            }
            for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), path, prefix, text);
        }
    }

    static string Get(string what)
    {
        // The argument is "Class.field". The field may be private or static, and a static field is
        // read with no object found.
        string[] name = (what ?? "").Split('.');
        Type type = name.Length == 2 ? typeof(GameManager).Assembly.GetType(name[0]) : null;
        FieldInfo f = type?.GetField(name[1], BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        UnityEngine.Object target = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
        if (f == null || (target == null && !f.IsStatic)) return "nothing to get: " + what + "\n";
        object v = f.GetValue(target);
        // Any collection except a string prints as a comma-joined list, so an int[] holding 1 and
        // 2 prints "1, 2".
        if (v is IEnumerable list && !(v is string)) v = string.Join(", ", list.Cast<object>());
        return what + " = " + v + "\n";
    }
}
