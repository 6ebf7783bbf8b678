/*
 * Drives whole play sessions through the Session script commands (move, wait, click, slide, touch)
 * and then checks scene state. Each test opens its own session, mostly through Play, and
 * alternates Run calls that advance game time with assertions on active flags, component fields,
 * on-screen text, and the output or log that the session collects. Tests with long waits first
 * raise the player's health so the run cannot end by death. The interstitial test depends on an
 * outside listener. It runs once inside a LocalServer scope and once after that scope closes, and
 * expects ads only in the first run.
 */
using UnityEngine;
using Xunit;
using static Tests.Session;

namespace Tests
{
    /// <summary>Jobs 17 to 20: the escape, the pause menu, ads and messages, the radar.</summary>
    public class EscapeTests
    {
        [Fact]
        public void AfterTheLastLevelTheHelicopterTakesThePlayerAway()
        {
            var s = Play();
            // Both MaxHealth and CurHealth are raised, so no later wait in this test can end the
            // game.
            Get<PlayerStats>("Player").MaxHealth = Get<PlayerStats>("Player").CurHealth = 100000;
            // The game is set to level 10 with experience at 1, so the 0.1 s wait is expected to
            // open the escape panel rather than the rest panel.
            s.Level(10, 1);
            Get<lvl>("lvl").exp = 1;
            s.Run("wait 0.1");
            Assert.True(Obj("EscapePanel").activeSelf && !Obj("RestPanel").activeSelf);
            // The arrow must point mostly along negative x: with x below -0.6, the forward vector
            // is at most about 53 degrees off that axis.
            Assert.True(Obj("FireArrow").transform.forward.x < -0.6f);
            s.Run("move Player FirePlace", "wait 0.02");
            Assert.Equal("when you are ready to light the fire!", Text("EscapeText"));
            // Stepping back to the origin replaces the prompt with the hint text, and the start
            // button stays hidden there.
            s.Run("move Player 0 1 0", "wait 0.02");
            Assert.Equal("you must make a fire to signal the helicopter", Text("EscapeText"));
            Assert.False(Obj("StartLastLvl").activeSelf);
            // The player returns to FirePlace before the click, because StartLastLvl was inactive
            // at the origin.
            s.Run("move Player FirePlace", "click StartLastLvl", "wait 0.02");
            Assert.Equal("Helicopter is on the way, hold on a little longer!", Text("EscapeText"));
            // Starting the last level turns on lvl11 and the fire and turns off building and
            // mines. The Wall collider must also be disabled.
            Assert.True(Obj("lvl11").activeSelf && Obj("Fire").activeSelf && !Obj("BuildUI").activeSelf && !Obj("Mine").activeSelf);
            Assert.False(Get<BoxCollider>("Wall").enabled);
            // GameObject.Find only returns active objects, so null here covers the button being
            // either destroyed or hidden.
            Assert.Null(GameObject.Find("StartLastLvl"));
            // The helicopter is expected within 15 s and its door 4 s after that; these waits pin
            // that timing.
            s.Run("wait 15");
            Assert.True(Obj("gyrocopter").activeSelf);
            s.Run("wait 4");
            Assert.True(Obj("HeliDoor").activeSelf);
            // Boarding hands the view to HeliCamera and hides the player, the HUD and the main
            // camera.
            s.Run("move Player HeliDoor", "wait 0.02");
            Assert.True(Obj("HeliCamera").activeSelf && !Obj("MainCamera").activeSelf && !Obj("Player").activeSelf && !Obj("HUD").activeSelf);
            Assert.Equal("helicopter", Get<AudioSource>("Music").lastPlayed.name);
            Assert.True(Get<Animator>("gyrocopter").bools["one"]);
            // 4.3 s after boarding, the sun is at 0 and the end canvas has replaced the music. The
            // end buttons follow 2.1 s later.
            s.Run("wait 4.3");
            Assert.Equal(0f, Get<Light>("Sun").intensity);
            Assert.True(Obj("EndCanvas").activeSelf && !Obj("Music").activeSelf);
            s.Run("wait 2.1");
            Assert.True(Obj("EndButtons").activeSelf);
        }

        [Fact]
        public void TheHouseHidesItsRoofWhileThePlayerIsInside()
        {
            // At the origin the roof is hidden and the house light is on. At (20, 1, 20) the roof
            // and Yard1 show and the light goes out. Returning to the origin hides the roof again.
            var s = Play();
            Assert.False(Obj("Roof").activeSelf);
            Assert.True(Obj("HouseLight").activeSelf);
            s.Run("move Player 20 1 20", "wait 0.02");
            Assert.True(Obj("Roof").activeSelf && Obj("Yard1").activeSelf);
            Assert.False(Obj("HouseLight").activeSelf);
            s.Run("move Player 0 1 0", "wait 0.02");
            Assert.False(Obj("Roof").activeSelf);
        }

        [Fact]
        public void ALandingDropClosesItsParachute()
        {
            // The close speed is set before landing, so the parachute_close clip is expected to
            // play at that speed, reading back as 0.5.
            var s = Play();
            Get<parachute_opening>("lvl2drop").a_parachute_close = 0.5f;
            s.Land("lvl2drop");
            var parachute = Get<parachute_opening>("lvl2drop").parachute.GetComponent<Animation>();
            Assert.Equal("parachute_close", parachute.playing);
            Assert.Equal(0.5f, parachute["parachute_close"].speed);
        }

        [Fact]
        public void PauseFreezesGameTimeUntilContinue()
        {
            var s = Play();
            // The first 1.1 s lets the zombie start moving. After PausaOn, one more second must
            // leave its position unchanged, which is how frozen game time is observed.
            s.Run("wait 1.1", "click PausaOn");
            var zombie = Zombie().transform.position;
            s.Run("wait 1");
            Assert.Equal(zombie, Zombie().transform.position);
            Assert.True(Get<Blur>("MainCamera").enabled && Get<Blur>("Joystick").enabled && Obj("PausePanel").activeSelf);
            Assert.False(Obj("HUD").activeSelf);
            // The button is named Continie as it stands in the scene. Half a second after it, the
            // zombie must have moved again.
            s.Run("click Continie", "wait 0.5");
            Assert.NotEqual(zombie, Zombie().transform.position);
            Assert.False(Get<Blur>("MainCamera").enabled || Obj("PausePanel").activeSelf);
        }

        [Fact]
        public void PauseSettingsSetQualityEffectsAndVolume()
        {
            var s = Play();
            s.Run("click PausaOn", "click Settings");
            Assert.True(Obj("PauseSettings").activeSelf && !Obj("PauseMenu").activeSelf);
            // Each quality button maps to one level; only the highest, 3, keeps both the
            // Vignetting and the ColorCorrectionCurves effects enabled.
            foreach (var (button, level, effects) in new[] { ("Visokie", 3, true), ("Srednie", 2, false), ("Nizkie", 1, false) })
            {
                s.Run("click " + button);
                Assert.Equal(level, QualitySettings.GetQualityLevel());
                Assert.Equal(effects, Get<Vignetting>("MainCamera").enabled && Get<ColorCorrectionCurves>("SniperCamera").enabled);
            }
            // The slider value goes to AudioListener.volume, so 0.3 on the slider reads back as
            // 0.3.
            s.Run("slide Volume 0.3", "click Ypravlenie");
            Assert.Equal(0.3f, AudioListener.volume);
            Assert.True(Obj("PauseControls").activeSelf);
            s.Run("click Vsettings", "click Vmenu");
            Assert.True(Obj("PauseMenu").activeSelf);
        }

        [Fact]
        public void RestartWhilePausedReloadsTheGameRunning()
        {
            var s = Play();
            // Run returns what the session printed. "scene 1" shows that Restart reloaded the
            // game, and a timeScale of 1 shows the pause did not carry over.
            string output = s.Run("click PausaOn", "click Restart");
            Assert.Contains("scene 1", output);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(Obj("canvass").activeSelf);
            Assert.Contains("scene 0", s.Run("click Play", "click Medic", "click Play", "click PausaOn", "click vMenuu"));
            // onedj picks the one-joystick scheme, and the HpPanel is expected within 2.2 s.
            s.Run("click Play", "click Medic", "click Play", "click onedj", "wait 2.2");
            Assert.True(Obj("HpPanel").activeSelf);
            s.Run("click PausaOn");
            // Exitt must both print quit and mark the session ended.
            Assert.Contains("quit", s.Run("click Exitt"));
            Assert.True(s.Ended);
        }

        [Fact]
        public void TheInterstitialShowsOnPlayAndEvery110sOnlyWhenItsRequestSucceededAndTheHeightStaysOne()
        {
            // With a listener present the request succeeds: one interstitial on Play, none in the
            // first 100 s of play, and one by 110 s.
            using (new LocalServer())
            {
                var menu = new Session();
                // AwaitRequest is called on the component that issues the request, before the step
                // whose output depends on it.
                menu.AwaitRequest(Get<menus>("Canvas"));
                Assert.Contains("interstitial", menu.Run("click Play"));
                menu.Run("click Shturmovik", "click Play", "click onedj");
                menu.AwaitRequest(Get<playerfixed>("Player"));
                Get<PlayerStats>("Player").MaxHealth = Get<PlayerStats>("Player").CurHealth = 100000;
                Assert.DoesNotContain("interstitial", menu.Run("wait 100"));
                Assert.Contains("interstitial", menu.Run("wait 10"));
            }
            var s = new Session(); // nothing listens: the requests fail
            s.AwaitRequest(Get<menus>("Canvas"));
            Assert.DoesNotContain("interstitial", s.Run("click Play"));
            s.Run("click Shturmovik", "click Play", "click onedj");
            s.AwaitRequest(Get<playerfixed>("Player"));
            Get<PlayerStats>("Player").MaxHealth = Get<PlayerStats>("Player").CurHealth = 100000;
            // Moving the player to y 5 must still leave it at y 1.
            s.Run("move Player 0 5 0");
            Assert.Equal(1f, Obj("Player").transform.position.y);
            Assert.DoesNotContain("interstitial", s.Run("wait 115"));
            // Failed requests must not surface as exceptions in the log, even after 115 s of play.
            Assert.DoesNotContain("Exception", s.Log.ToString());
        }

        [Fact]
        public void ToastPrintsThroughTheAndroidStandIn()
        {
            var s = new Session();
            // LENGTH_LONG is expected to reach the output as the number 1, after the text.
            Toast.showText("saved", Toast.LENGTH_LONG);
            Assert.Contains("android admob.admob(saved, 1)", s.Output);
        }

        [Fact]
        public void TheRadarHandsItsTriggersToTheRootAndSkipsMissingHandlers()
        {
            var s = Play();
            // A turret is spawned at (10, 1, 0). The player passes close to it and then moves
            // away.
            var turret = (GameObject)Object.Instantiate(Engine.FindAny("turret"), new Vector3(10, 1, 0), Quaternion.identity);
            s.Run("move Player 10 1 0.8", "move Player 20 1 20");
            Assert.True(turret);
            // The root object has only a trigger collider and a Radar, so triggers reaching it
            // find no handler; the log must still show no error.
            var root = new GameObject("RootRadar");
            root.AddComponent<BoxCollider>().isTrigger = true;
            root.AddComponent<Radar>();
            s.Run("move Player RootRadar", "move Player 20 1 20");
            Assert.DoesNotContain("error", s.Log.ToString());
            // Unity objects compare false once destroyed, so a false turret shows that the
            // zombie's contact after 1.1 s was passed on and destroyed it.
            s.Run("wait 1.1", "move zombie(Clone) 10 1 0.8");
            Assert.False(turret);
        }
    }
}
