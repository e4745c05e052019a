// The start: the host's part of the game. It registers the scenes that play builds in code, loads
// the first one (the argument, default "Menu"), then reads typed commands, one a line, and prints
// what happens.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace Play
{
    public static class Program
    {
        /// <summary>
        /// Reads lines until end of input or a line that trims to quit. Blank lines are skipped,
        /// and every other line is echoed with "&gt; " and passed to Do. Only non-empty results are
        /// printed, and the return value is always 0.
        /// </summary>
        public static int Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : "Menu");
            Console.WriteLine("commands: scene NAME | click OBJECT Component.Method [ARG] | axis NAME VALUE | joystick X Y | wait SECONDS | show [OBJECT] | quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                if (line.Trim().Length == 0) continue;
                Console.WriteLine("> " + line.Trim());
                string output = Do(line);
                if (output.Length > 0) Console.WriteLine(output);
            }
            return 0;
        }

        /// <summary>A fresh start of the player with the given scene loaded.</summary>
        public static void Start(string scene)
        {
            // The engine is reset before scenes are registered. The first scene is then loaded
            // through the same scene command a user types.
            Engine.Reset();
            Scenes.Register();
            Do("scene " + scene);
        }

        /// <summary>Carries out one typed command and returns what it prints.</summary>
        public static string Do(string line)
        {
            // Empty entries are dropped, so extra spaces between words don't matter. An empty line
            // gives no words, and reading w[0] then throws IndexOutOfRangeException, which the
            // catch below turns into a missing-argument message.
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (w[0])
                {
                    case "scene":
                        SceneManager.LoadScene(w[1]);
                        // Each load is followed by an end of frame and then one engine step, in
                        // that order, before the command returns.
                        Engine.EndOfFrame();
                        Engine.Step();
                        return "";
                    case "click":
                        // The optional fourth word is the method's single argument; any further
                        // words are ignored.
                        return Click(w[1], w[2], w.Length > 3 ? w[3] : null);
                    case "axis":
                        // A point is always the decimal separator, whatever the machine's culture.
                        Input.SetAxisRaw(w[1], Number(w[2]));
                        return "";
                    case "joystick":
                        CrossPlatformInputManager.SetAxis("Horizontal", Number(w[1]));
                        CrossPlatformInputManager.SetAxis("Vertical", Number(w[2]));
                        return "";
                    case "wait":
                        Engine.Run(Number(w[1]));
                        return "";
                    case "show":
                        // The words after show are joined back with single spaces, so object names
                        // containing spaces still match. A bare show prints the whole screen.
                        return w.Length > 1 ? Inspect(string.Join(" ", w.Skip(1))) : Screen();
                    default:
                        return "unknown command: " + w[0];
                }
            }
            catch (IndexOutOfRangeException)
            {
                return "missing argument: " + line.Trim();
            }
        }

        private static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>A UI button: calls the public method of the component on the named active object.</summary>
        private static string Click(string objectName, string target, string arg)
        {
            // Find only sees active objects, so a hidden button cannot be clicked.
            GameObject go = GameObject.Find(objectName);
            if (go == null) return $"no active object named {objectName}";
            string[] parts = target.Split('.');
            if (parts.Length != 2) return "use Component.Method";
            // Matches the first component whose type's short name equals the given name;
            // namespaces are ignored.
            Component c = go.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == parts[0]);
            if (c == null) return $"{objectName} has no {parts[0]}";
            // Overloads are told apart only by parameter count. With no argument, the first public
            // zero-parameter method of that name is taken; with one, the first one-parameter
            // method.
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == parts[1] && x.GetParameters().Length == (arg == null ? 0 : 1));
            if (m == null) return $"{parts[0]} has no public method {parts[1]}";
            // The text argument is converted to the parameter's type, so "3" becomes the number 3
            // for an int parameter.
            object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            // An exception from inside the method is logged with its type, message and target
            // instead of leaving Click; the frame is ended either way.
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Engine.Log($"{e.InnerException.GetType().Name}: {e.InnerException.Message} (in {parts[0]}.{parts[1]})"); }
            Engine.EndOfFrame();
            return "";
        }

        /// <summary>The screen: the scene, the active UI texts and the characters with their positions.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder();
            // Time is printed with two decimals, for example "time 3.50".
            sb.AppendLine($"scene {SceneManager.GetActiveScene().name}, time {Time.time.ToString("F2", CultureInfo.InvariantCulture)}");
            foreach (GameObject go in Engine.ActiveObjects())
            {
                // Only enabled Text components with non-empty text are listed.
                foreach (Text t in go.GetComponents<Component>().OfType<Text>())
                    if (t.enabled && t.text.Length > 0) sb.AppendLine($"  text {go.name}: {t.text}");
                if (go.tag == "Player" || go.tag == "Enemy" || go.tag == "Ally")
                    sb.AppendLine($"  {go.tag} {go.name} at {go.transform.position}");
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>The named object's components and their public fields and properties, as the inspector shows them.</summary>
        public static string Inspect(string objectName)
        {
            // Unlike Click, this searches Engine.Objects, so inactive objects can be shown and are
            // marked in the header. With duplicate names, the first match wins.
            GameObject go = Engine.Objects.FirstOrDefault(g => g.name == objectName);
            if (go == null) return $"no object named {objectName}";
            var sb = new StringBuilder($"{go.name} (tag {go.tag}, {(go.activeInHierarchy ? "active" : "inactive")})\n");
            foreach (Component c in go.GetComponents<Component>())
            {
                sb.AppendLine("  " + c.GetType().Name);
                Type t = c.GetType();
                // Public fields are listed for every component. Properties are listed only for the
                // engine's own types, leaving out those declared on Component or Object and any
                // indexers.
                bool engine = t.Assembly == typeof(Engine).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                    sb.AppendLine($"    {(f.IsStatic ? "static " : "")}{f.Name} = {Value(f.GetValue(f.IsStatic ? null : c))}");
                if (engine)
                    foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        if (p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object) && p.GetIndexParameters().Length == 0)
                            sb.AppendLine($"    {p.Name} = {Value(p.GetValue(c))}");
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Destroyed engine objects compare equal to null and show as such. The string case must
        /// come before IEnumerable, or strings would print as character lists. Sequence elements
        /// are rendered recursively, but dictionary keys and values are not.
        /// </summary>
        private static string Value(object v) => v switch
        {
            null => "null",
            UnityEngine.Object o => o == null ? "null (destroyed)" : o.name,
            string s => '"' + s + '"',
            IDictionary d => string.Join(", ", d.Keys.Cast<object>().Select(k => $"{k}: {d[k]}")),
            IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Value)) + "]",
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString(),
        };
    }
}
