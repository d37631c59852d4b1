/*
 * Splits each typed line into words and runs it against the live scene. Do echoes the line and
 * reports any exception by type and message, and Run picks the command from the first word and the
 * word count. The click, call and set commands find their object with a depth-first walk over
 * Player.roots. Call and Set then search the object's components, newest first, and then the
 * GameObject, turning text into typed values with Value. Show prints the visible tree indented by
 * depth. Every command but wait ends with one Player.Run(0) frame, which a thrown exception skips.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The typed commands, one a line: click NAME, wait SECONDS, call NAME METHOD [ARGS],
/// set NAME FIELD VALUE, pref KEY VALUE, show. Each is echoed, then one frame runs.
/// </summary>
public static class Commands {
    /// <summary>
    /// Lets call and set reach private and static members as well as public instance ones.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static void Do(string line) {
        // A quoted run becomes one word without its quotes, so set title text "Hello world" gives
        // four words: set, title, text and Hello world. Anything else splits on whitespace, and a
        // lone quote stays inside its word.
        List<string> words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
        // Blank lines are neither echoed nor run, so they pass no frame.
        if (words.Count == 0) {
            return;
        }
        Console.WriteLine("> " + line);
        try {
            Run(words);
        } catch (Exception e) {
            // A method called through reflection throws wrapped, so the inner exception is shown
            // instead.
            if (e is TargetInvocationException) e = e.InnerException;
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    static void Run(List<string> words) {
        string command = words[0];
        if (command == "show") {
            Show();
        } else if (command == "wait" && words.Count == 2) {
            // Returns at once, so wait skips the one-frame Player.Run(0) at the end.
            Player.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        } else if (command == "pref" && words.Count == 3) {
            // int.Parse uses the current culture here, while wait and Value use the invariant one.
            PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
        } else if ((command == "click" && words.Count == 2) || (command == "call" && words.Count >= 3) || (command == "set" && words.Count == 4)) {
            // Only click requires a visible object. Call and set also reach inactive or scale-zero
            // objects, such as closed panels.
            GameObject target = Find(words[1], command == "click");
            if (target == null) {
                Console.WriteLine("no " + (command == "click" ? "visible " : "") + "object " + words[1]);
            } else if (command == "click") {
                Click(target);
            } else if (command == "call") {
                Call(target, words[2], words.Skip(3).ToArray());
            } else {
                Set(target, words[2], words[3]);
            }
        } else {
            // Known commands with the wrong word count also land here, for example click with no
            // name.
            Console.WriteLine("unknown command: " + string.Join(" ", words));
        }
        // One frame after each command, so its effects have run before the next line is read.
        Player.Run(0);
    }

    public static GameObject Find(string name, bool visibleOnly = false) {
        // The first object of that name in hierarchy order wins, and null comes back when none
        // matches.
        return Walk(Player.roots.Select(g => g.transform), 0, visibleOnly).Select(o => o.Key).FirstOrDefault(g => g.name == name);
    }

    // Every object in hierarchy order with its depth; visible ones are active and not at scale zero.
    static IEnumerable<KeyValuePair<GameObject, int>> Walk(IEnumerable<Transform> level, int depth, bool visibleOnly) {
        // The level is copied before yielding, so objects added while the walk is consumed do not
        // upset this loop.
        foreach (Transform t in level.ToList()) {
            // A hidden object is skipped with its whole subtree. Only activeSelf and the x scale
            // are checked, so a scale of (0, 1, 1) counts as hidden.
            if (!visibleOnly || (t.gameObject.activeSelf && t.localScale.x != 0)) {
                yield return new KeyValuePair<GameObject, int>(t.gameObject, depth);
                foreach (var child in Walk(Enumerable.Range(0, t.childCount).Select(t.GetChild), depth + 1, visibleOnly)) yield return child;
            }
        }
    }

    static void Click(GameObject target) {
        Toggle toggle = target.GetComponent<Toggle>();
        Button button = target.GetComponent<Button>();
        IPointerUpHandler[] handlers = target.GetComponents<IPointerUpHandler>();
        // Only the first kind found is used. A toggle flips whatever its enabled state, a button
        // fires only while enabled, and pointer-up handlers get a new PointerEventData.
        if (toggle != null) {
            toggle.isOn = !toggle.isOn;
        } else if (button != null && button.enabled) {
            button.onClick.Invoke();
        } else if (handlers.Length > 0) {
            foreach (IPointerUpHandler handler in handlers) handler.OnPointerUp(new PointerEventData());
        } else {
            Console.WriteLine(target.name + " takes no click");
        }
    }

    // The object's components, the last added first, then the object itself.
    static IEnumerable<object> Targets(GameObject target) {
        // For an object with a Transform, a Button and a Coins this yields Coins, Button,
        // Transform and then the GameObject. A later component's member therefore shadows a
        // same-named one on an earlier component.
        return target.GetComponents<Component>().Reverse().Concat(new object[] { target });
    }

    static void Call(GameObject target, string method, string[] args) {
        foreach (object owner in Targets(target)) {
            // Takes the first method whose parameters fit: at least as many as the arguments, and
            // no more required ones than the arguments. With one argument, M(int a, int b = 2)
            // fits and M(int a, int b) does not.
            MethodInfo info = owner.GetType().GetMethods(Members).FirstOrDefault(m => m.Name == method
                && m.GetParameters().Length >= args.Length && m.GetParameters().Count(p => !p.IsOptional) <= args.Length);
            if (info != null) {
                // Missing trailing arguments take their declared defaults, and a static method is
                // invoked with a null target.
                object result = info.Invoke(info.IsStatic ? null : owner, info.GetParameters().Select((p, i) => i < args.Length ? Value(p.ParameterType, args[i]) : p.DefaultValue).ToArray());
                if (info.ReturnType != typeof(void)) Console.WriteLine(Print(result));
                // Stops at the first owner with a match, even when that call throws.
                return;
            }
        }
        Console.WriteLine("no method " + method + " on " + target.name);
    }

    static void Set(GameObject target, string name, string value) {
        foreach (object owner in Targets(target)) {
            FieldInfo field = owner.GetType().GetField(name, Members);
            PropertyInfo property = owner.GetType().GetProperty(name, Members);
            // On one owner a field wins over a property of the same name, read-only properties are
            // passed over, and an owner earlier in Targets wins over later ones.
            if (field != null) {
                field.SetValue(owner, Value(field.FieldType, value));
                return;
            }
            if (property != null && property.CanWrite) {
                property.SetValue(owner, Value(property.PropertyType, value));
                return;
            }
        }
        Console.WriteLine("no field " + name + " on " + target.name);
    }

    /// <summary>
    /// A GameObject argument names an object anywhere, visible or not. Enums parse by member name
    /// or number, and the rest goes through Convert.ChangeType, so "1.5" becomes 1.5f in any
    /// culture. Types it cannot reach, such as Vector3, throw, and Do reports them.
    /// </summary>
    static object Value(Type type, string text) {
        if (type == typeof(GameObject)) return Find(text);
        if (type.IsEnum) return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static string Print(object value) {
        // Collections print their items recursively, separated by spaces, so a List<int> of 1 and
        // 2 prints "1 2". Strings stay whole.
        if (value is IEnumerable && !(value is string)) return string.Join(" ", ((IEnumerable)value).Cast<object>().Select(Print));
        // A destroyed Unity object tests false, so it prints null instead of its old name.
        if (value is UnityEngine.Object) return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
        return value == null ? "null" : value.ToString();
    }

    static void Show() {
        // Main.Sington loads the game data on first use, so show also works before anything else
        // has touched it.
        Console.WriteLine("scene " + Application.loadedLevelName + ", money " + Main.Sington().GetUserData().money);
        foreach (var o in Walk(Player.roots.Select(g => g.transform), 0, true)) {
            Text text = o.Key.GetComponent<Text>();
            Image image = o.Key.GetComponent<Image>();
            Toggle toggle = o.Key.GetComponent<Toggle>();
            // Two spaces of indent per depth level.
            string line = new string(' ', o.Value * 2) + o.Key.name;
            if (text != null && text.enabled) line += " \"" + text.text.Replace("\n", "\\n") + "\"";
            if (image != null && image.enabled) line += " [" + (image.sprite != null ? image.sprite.name : "image") + "]";
            // The tint is printed only when it is not plain white.
            if (image != null && image.enabled && !image.color.Equals(Color.white)) line += " " + image.color;
            // Toggles always print their state, whether enabled or not.
            if (toggle != null) line += toggle.isOn ? " on" : " off";
            Console.WriteLine(line);
        }
    }
}
