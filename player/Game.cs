/*
 * Stands in for the engine's main loop and for a player's hands. The constructor resets shared
 * static state (culture, platform flag, time scale, input, quit flag), registers scenes 0 and 1 by
 * their Build methods and loads scene 0. Each Run parses a typed line and lets Command act on it
 * and return a frame count. Run steps that many frames unless a quit is requested, then steps
 * again for each scene load it notices. Show prints an object and its components through
 * reflection, with OwnTypes and Format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>Plays the engine's part: registers the scenes, loads scene 0 and turns each typed
    /// command into input and frames.</summary>
    public class Game
    {
        public bool Ended { get; private set; }
        /// <summary>
        /// The last value of Engine.Loads that Run has stepped for; a difference means a scene was
        /// loaded since then.
        /// </summary>
        int loads;

        public Game(bool mobile)
        {
            // Invariant culture makes float parsing and printing use a dot on every machine, which
            // Number and Format rely on.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Application.isMobilePlatform = mobile;
            Time.timeScale = 1f;
            Input.Reset();
            Engine.QuitRequested = false;
            Engine.RegisterScene(0, Scene0.Build);
            Engine.RegisterScene(1, Scene1.Build);
            Engine.LoadLevel(0);
            // An empty command runs no frames but still reaches the load check, so scene 0 can get
            // its first frame before any typed line.
            Run("");
        }

        static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        public void Run(string line)
        {
            // Words are split on spaces with empties dropped; rest is the trimmed text after the
            // first word, keeping inner spaces. For "click  Canvas/men/Play " w[0] is click and
            // rest is Canvas/men/Play.
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string rest = w.Length == 0 ? "" : line.Trim().Substring(w[0].Length).Trim();
            // Frames step one at a time, so a quit requested mid-wait stops the rest; a zero or
            // negative count runs none.
            try { for (int frames = Command(w, rest); frames > 0 && !Engine.QuitRequested; frames--) Engine.Step(); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
            {
                // Only a bad number, a missing word or a missing object is reported this way; any
                // other exception leaves Run.
                Console.WriteLine("cannot: " + line.Trim());
            }
            // A new scene gets its first frame (Start) before the next command, as a tap can't come sooner.
            while (loads != Engine.Loads && !Engine.QuitRequested) { loads = Engine.Loads; Engine.Step(); }
            if (Engine.QuitRequested) Ended = true;
        }

        /// <summary>Carries out the command; returns how many frames then run.</summary>
        int Command(string[] w, string rest)
        {
            switch (w.Length == 0 ? "" : w[0])
            {
                case "click":
                    var go = GameObject.Find(rest);
                    var button = go == null ? null : go.GetComponent<Button>();
                    // A button that isn't interactable or enabled is skipped without a message,
                    // and an exception from its handler is logged rather than reported as cannot;
                    // one frame passes in every case.
                    if (button == null) Console.WriteLine("no button " + rest);
                    else if (button.interactable && button.enabled)
                        try { button.onClick.Invoke(); } catch (Exception e) { Debug.LogError(e); }
                    return 1;
                case "slide":
                    var slider = GameObject.Find(w[1]).GetComponent<Slider>();
                    slider.value = Number(w[2]);
                    slider.onValueChanged.Invoke(slider.value);
                    return 1;
                case "axis": Input.SetAxis(w[1], Number(w[2])); return 1;
                case "press": Input.ReleaseButton(w[1]); return 1;
                case "mouse":
                    Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                    if (w.Length > 3 && w[3] == "down") Input.PressMouse();
                    return 1;
                case "touch": Input.SetTouch(int.Parse(w[1]), new Vector2(Number(w[2]), Number(w[3]))); return 1;
                case "lift": Input.LiftTouch(int.Parse(w[1])); return 1;
                case "move": Move(w); return 1;
                // Seconds become frames at 0.02 each, rounded: wait 1 runs 50 frames and wait 0.5
                // runs 25.
                case "wait": return (int)Math.Round(Number(w[1]) / 0.02);
                case "show": Show(rest); return 0;
                case "gui": foreach (var d in GUI.Drawn) Console.WriteLine(d); return 0;
                case "quit": Ended = true; return 0;
                case "": return 0;
                default: Console.WriteLine("unknown command " + w[0]); return 0;
            }
        }

        static void Move(string[] w)
        {
            // With five or more words, words 2 to 4 give the position; with fewer, the remaining
            // words join into a second object's name whose world position is copied, as in move
            // Player Door. A missing second object ends up reported as cannot.
            var go = Engine.FindAny(w[1]);
            if (go == null) { Console.WriteLine("no object " + w[1]); return; }
            go.transform.position = w.Length >= 5 ? new Vector3(Number(w[2]), Number(w[3]), Number(w[4]))
                : Engine.FindAny(string.Join(" ", w.Skip(2))).transform.position;
        }

        static void Show(string name)
        {
            var go = GameObject.Find(name) ?? Engine.FindAny(name);
            if (go == null) { Console.WriteLine("no object " + name); return; }
            Console.WriteLine(go.name + (go.activeInHierarchy ? " active" : " inactive") + " at " + go.transform.position
                + " facing " + go.transform.forward);
            foreach (var c in go.Components)
            {
                if (c is Transform) continue;
                var parts = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => f.FieldType.Namespace != "UnityEngine.Events")
                    .Select(f => f.Name + "=" + Format(f.GetValue(c)))
                    .Concat(OwnTypes(c.GetType()).SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        .Where(p => p.GetIndexParameters().Length == 0)
                        .Select(p => p.Name + "=" + Format(p.GetValue(c))));
                Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", parts));
            }
        }

        /// <summary>The type and the bases it inherits from the project, short of the engine's.</summary>
        static IEnumerable<Type> OwnTypes(Type type)
        {
            // The first type is always yielded; after it, bases are yielded until one belongs to
            // the engine's assembly. For a component deriving straight from an engine class, only
            // the component's own type comes back.
            for (var t = type; t.Assembly != typeof(Component).Assembly || t == type; t = t.BaseType) yield return t;
        }

        static string Format(object v)
        {
            if (v is UnityEngine.Object o) return o ? o.name : "null";
            if (v is IDictionary d) return "{" + string.Join(" ", d.Keys.Cast<object>().Select(k => k + "=" + d[k])) + "}";
            // Floats keep up to two decimals: 2.5 prints 2.5 and 1.234 prints 1.23.
            if (v is float f) return f.ToString("0.##", CultureInfo.InvariantCulture);
            return v == null ? "null" : v is string s ? "\"" + s + "\"" : v.ToString();
        }
    }
}
