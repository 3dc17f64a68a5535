// The start: makes "main manu" and plays the game from commands typed on standard input, which stand
// for the touch screen, the keys and the physics contacts (README lists them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Sends each Engine.Log line to the console the moment it is logged, so log lines and
        // command output appear in the order they happen.
        Engine.Printed = Console.WriteLine;
        // Resets the engine and builds build index 0 before the first command is read, so every
        // command acts on a live scene.
        Scenes.Start(0);
        string line;
        // Reading stops at end of input, or after a frame has called Application.Quit and set
        // Engine.quit.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Show is an iterator, so its body runs only while this foreach enumerates it;
            // exceptions thrown then are caught below along with those thrown inside Run.
            try
            {
                foreach (string output in Run(line))
                    Console.WriteLine(output);
            }
            catch (Exception e)
            {
                // A failing command, such as one with a missing word, an unknown object or a bad
                // number, is reported, and the next line is still read.
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    static float Number(string text)
    {
        // The invariant culture makes "0.5" parse the same under any locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string name)
    {
        // Only the first object with that name can be reached; later objects with the same name
        // are never found.
        GameObject found = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (found == null)
            throw new ArgumentException("no object " + name);
        return found;
    }

    /// <summary>
    /// Carries out one command; gives what it prints besides the log.
    /// </summary>
    public static IEnumerable<string> Run(string line)
    {
        // Empty entries are dropped, so repeated spaces are harmless and a blank line does
        // nothing.
        string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return new string[0];
        switch (w[0])
        {
            case "load":
                int index;
                // A number is taken as a build index; otherwise the remaining words, joined by
                // single spaces, name the scene, e.g. "load main manu" gives 0. An unknown name
                // gives -1, and Engine.Load indexes Levels with it, so the command ends in an
                // error.
                Engine.Load(int.TryParse(w[1], out index) ? index : Array.IndexOf(Engine.Levels, string.Join(" ", w.Skip(1))));
                break;
            case "frame":
                // The count defaults to 1 and stops early on quit; only the last frame's GUI lines
                // are returned. With a count of 0, no frame runs and the previous frame's lines
                // come back.
                for (int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0 && !Engine.quit; i--)
                    Engine.Frame();
                return Engine.Drawn.Select(d => "  " + d);
            case "click":
                // Input.EndFrame clears the click, so it lasts for the next frame only.
                Input.click = new Vector2(Number(w[1]), Number(w[2]));
                break;
            case "hold":
                // Two coordinates hold a point; "hold" alone lets go.
                Input.held = w.Length > 2 ? new Vector2(Number(w[1]), Number(w[2])) : (Vector2?)null;
                break;
            case "touch":
                // The phase is parsed case-insensitively, so "began" works.
                Input.SetTouch(int.Parse(w[1]), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[2], true), new Vector2(Number(w[3]), Number(w[4])));
                break;
            case "key":
                Input.HoldKey(w.Length > 1 ? w[1] : null);
                break;
            case "axis":
                // Every word between the command and the last one forms the axis name, so names
                // may contain spaces; the last word is the value.
                Input.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), Number(w[w.Length - 1]));
                break;
            case "hit":
                Contact("OnCollisionEnter", Find(w[1]), Find(w[2]));
                break;
            case "enter":
                Contact("OnTriggerEnter", Find(w[1]), Find(w[2]));
                break;
            case "leave":
                Contact("OnTriggerExit", Find(w[1]), Find(w[2]));
                break;
            case "set":
                Set(Find(w[1]), w);
                break;
            case "show":
                return Show(Find(w[1]));
            default:
                throw new ArgumentException("unknown command " + w[0]);
        }
        return new string[0];
    }

    /// <summary>
    /// A physics contact between two objects, sent to both; none where a collider of the two is
    /// missing or disabled.
    /// </summary>
    static void Contact(string message, GameObject a, GameObject b)
    {
        Collider ca = a.GetComponent<Collider>();
        Collider cb = b.GetComponent<Collider>();
        // No message is sent if either object lacks an enabled collider; isTrigger is not checked
        // here.
        if (!ca || !cb || !ca.enabled || !cb.enabled)
            return;
        // Each side receives the other's object and collider; a is told first.
        a.SendMessage(message, Argument(message, b, cb));
        b.SendMessage(message, Argument(message, a, ca));
    }

    static object Argument(string message, GameObject other, Collider collider)
    {
        // Trigger messages take the other's Collider; a collision gets a Collision with one
        // contact point.
        if (message != "OnCollisionEnter")
            return collider;
        return new Collision { gameObject = other, contacts = new[] { new ContactPoint { otherCollider = collider } } };
    }

    /// <summary>
    /// set OBJECT COMPONENT MEMBER VALUE: a public field, a Vector3 given as three numbers.
    /// </summary>
    static void Set(GameObject o, string[] w)
    {
        // Components are matched by their short type name, and the first match wins; with no
        // match, First throws. An unknown member leaves field null, so the next line throws.
        Component component = o.components.First(c => c.GetType().Name == w[2]);
        FieldInfo field = component.GetType().GetField(w[3], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        // A Vector3 takes three number words, e.g. "set truck Rigidbody velocity 0 0 5"; any other
        // type is converted from the single word w[4].
        object value = field.FieldType == typeof(Vector3)
            ? new Vector3(Number(w[4]), Number(w[5]), Number(w[6]))
            : Convert.ChangeType(w[4], field.FieldType, CultureInfo.InvariantCulture);
        field.SetValue(component, value);
    }

    static IEnumerable<string> Show(GameObject o)
    {
        yield return o.name + (o.activeSelf ? "" : " (inactive)") + " at " + o.transform.position + " rotation " + o.transform.rotation;
        // Transform is skipped because the header line already shows position and rotation.
        foreach (Component c in o.components.Where(c => !(c is Transform)))
        {
            IEnumerable<FieldInfo> fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(f => f.Name != "gameObject" && f.Name != "name" && f.FieldType != typeof(GUIStyle) && !typeof(Texture).IsAssignableFrom(f.FieldType));
            yield return "  " + c.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + Text(f.GetValue(c))));
        }
    }

    static string Text(object value)
    {
        if (value == null)
            return "null";
        // Engine objects print by name, and arrays print as space-separated elements inside
        // brackets.
        if (value is UnityEngine.Object)
            return ((UnityEngine.Object)value).name;
        if (value is Array)
            return "[" + string.Join(" ", ((Array)value).Cast<object>()) + "]";
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
