using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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
        /// <summary>What the game logged (Debug.Log and errors) since it started.</summary>
        public readonly StringWriter Log = new StringWriter();
        readonly Game game;

        /// <summary>The loopback port that http_proxy names for every request of the tests.</summary>
        public static readonly int ProxyPort;

        static Session()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            ProxyPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ProxyPort);
        }

        public Session(string lang = "en_US.UTF-8", bool mobile = false)
        {
            Environment.SetEnvironmentVariable("LANG", lang);
            Console.SetOut(output);
            Console.SetError(Log);
            game = new Game(mobile);
        }

        /// <summary>Runs the commands and returns what they printed.</summary>
        public string Run(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (var c in commands) game.Run(c);
            return output.ToString();
        }

        /// <summary>Runs frames until the script's request (its www field) has finished, and one more.</summary>
        public void AwaitRequest(MonoBehaviour script)
        {
            var www = script.GetType().GetField("www", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            for (var end = DateTime.Now.AddSeconds(10); !((WWW)www.GetValue(script)).isDone && DateTime.Now < end; Thread.Sleep(10))
                Run("wait 0.02");
            Run("wait 0.02"); // the script goes on in the next frame
        }

        public bool Ended { get { return game.Ended; } }

        public string Output { get { return output.ToString(); } }

        /// <summary>From the main menu into play: the class, the control scheme, the intro.</summary>
        public static Session Play(string klass = "Shturmovik", string scheme = "onedj", string lang = "en_US.UTF-8", bool mobile = false)
        {
            var s = new Session(lang, mobile);
            s.Run("click Play", "click " + klass, "click Play", "click " + scheme, "wait 2.2");
            return s;
        }

        /// <summary>Play, armed with the pistol from the house.</summary>
        public static Session Armed(string klass = "Shturmovik", string scheme = "onedj", bool mobile = false)
        {
            var s = Play(klass, scheme, mobile: mobile);
            s.Run("move Player PistolPickup", "move Player 0 1 0");
            return s;
        }

        /// <summary>Drops the level's parachute drop and lets it land.</summary>
        public void Land(string drop) { Obj(drop).SetActive(true); Run("wait 2"); }

        /// <summary>One frame of contact between an object of that tag and the target.</summary>
        public void Hit(string tag, GameObject target)
        {
            var hit = new GameObject("hit") { tag = tag };
            hit.transform.position = target.transform.position;
            hit.AddComponent<BoxCollider>().isTrigger = true;
            Run("wait 0.02");
            UnityEngine.Object.Destroy(hit);
            Run("wait 0.02");
        }

        /// <summary>Sets the wave: level n is being fought, the levels before it passed.</summary>
        public void Level(int n, int target)
        {
            var level = Get<lvl>("lvl");
            level.lvll = n; level.flag = n - 1; level.exp = 0;
            typeof(lvl).GetField("lvlup", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(level, target);
            Run("wait 0.02");
        }

        public static GameObject Zombie() { return GameObject.Find("zombie(Clone)"); }

        public static string Text(string name) { return Get<UnityEngine.UI.Text>(name).text; }

        /// <summary>The active object of that name, else any.</summary>
        public static GameObject Obj(string name) { return GameObject.Find(name) ?? Engine.FindAny(name); }

        public static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
    }

    /// <summary>A web server on the proxy port that answers every request with 200 until disposed.</summary>
    sealed class LocalServer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, Session.ProxyPort);

        public LocalServer()
        {
            listener.Start();
            Task.Run(async () =>
            {
                try
                {
                    while (true)
                        using (var client = await listener.AcceptTcpClientAsync())
                        {
                            var stream = client.GetStream();
                            await stream.ReadAsync(new byte[4096]);
                            await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
                        }
                }
                catch (Exception) { } // stopped
            });
        }

        public void Dispose() { listener.Stop(); }
    }
}
