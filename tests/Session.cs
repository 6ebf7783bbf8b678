using System;
using System.IO;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A run of the player program: commands in, what it printed out.</summary>
    class Session
    {
        readonly StringWriter output = new StringWriter();
        readonly Game game;

        public Session(string lang = "en_US.UTF-8", bool mobile = false)
        {
            Environment.SetEnvironmentVariable("LANG", lang);
            Console.SetOut(output);
            game = new Game(mobile);
        }

        /// <summary>Runs the commands and returns what they printed.</summary>
        public string Run(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (var c in commands) game.Run(c);
            return output.ToString();
        }

        public bool Ended { get { return game.Ended; } }

        public static GameObject Obj(string name) { return Engine.FindAny(name); }

        public static T Get<T>(string name) where T : class { return Engine.FindAny(name).GetComponent<T>(); }
    }
}
