/*
 * Covers the player side of play: class choice and its perks, the one- and two-joystick schemes,
 * touch capture, movement, aiming, each weapon's fire rate and reload, pickups, the door, and
 * health. Tests start from Session, Play or Armed, which take optional class, scheme, mobile and
 * lang arguments. They then script time and input through Run and read HUD texts, component fields
 * and active flags. Ammo texts read as rounds in the weapon over clips left, so the traced numbers
 * follow from shots fired and reloads made.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.Session;

namespace Tests
{
    /// <summary>Jobs 2 to 9 and 13: class, controls, touch, moving, aiming, weapons, pickups, health.</summary>
    public class PlayerTests
    {
        [Fact]
        public void ClassChoiceDressesThePlayerAndAppliesItsPerks()
        {
            var s = new Session("ru_RU.UTF-8");
            // Pressing Play twice without a class raises the alert and keeps playq hidden.
            s.Run("click Play", "click Play");
            Assert.Equal("Выберите класс", Text("textt"));
            Assert.Equal("Сначала выберите класс!", Text("textt2"));
            Assert.True(Obj("Alert").activeSelf);
            Assert.False(Obj("playq").activeSelf);
            // After Medic and then Sniper, only Sniper is non-interactable, so the last choice is
            // the one in force.
            s.Run("click Medic", "click Sniper");
            Assert.False(Get<Button>("Sniper").interactable);
            Assert.True(Get<Button>("Medic").interactable);
            s.Run("click Play");
            Assert.True(Obj("playq").activeSelf);
            Assert.False(Obj("canvass").activeSelf);
            // The chooser object must be gone or inactive once play starts, since Find only sees
            // active objects.
            Assert.Null(GameObject.Find("choosePlayer"));
            Assert.True(Get<snipers>("sniper").SniperI);
            Assert.True(Obj("Ability").activeSelf);
            Assert.Equal("sniper", Get<Renderer>("Body").material.name);
            Assert.True(Obj("Helmet").activeSelf);
        }

        [Theory]
        [InlineData("Medic")]
        [InlineData("Razved")]
        [InlineData("Sniper")]
        [InlineData("Miner")]
        [InlineData("Shturmovik")]
        public void EachClassGetsItsOwnPerks(string klass)
        {
            Armed(klass);
            // All three extra weapons are switched on so their starting counts can be read without
            // picking them up.
            foreach (var weapon in new[] { "shotgun", "m4", "sniper" }) Obj(weapon).SetActive(true);
            var stats = Get<PlayerStats>("Player");
            // Expected perks: Medic gets 130 health with regen and a medkit. Shturmovik gets 115
            // health and 45 M4 rounds. Razved gets speed 5 and two turrets. Sniper gets 4 rifle
            // clips. Miner gets mines and 6 shotgun clips.
            Assert.Equal(klass == "Medic" ? 130 : klass == "Shturmovik" ? 115 : 100, stats.MaxHealth);
            Assert.Equal(klass == "Medic", stats.regen);
            Assert.Equal(klass == "Medic", Obj("Medkit1").activeSelf);
            Assert.Equal(klass == "Razved" ? 5 : 4, Get<Controller3DExample>("Player").movementSpeed);
            Assert.Equal(klass == "Razved" ? 2 : 1, Get<turrelcreate>("Panel1").maxturrelzadaem);
            Assert.Equal(klass == "Sniper" ? 4 : 2, Get<snipers>("sniper").CurCatrige);
            Assert.Equal(klass == "Miner", Get<dropmine>("lvl1drop").enabled);
            Assert.Equal(klass == "Miner" ? 6 : 3, Get<shotguns>("shotgun").CurCatrige);
            Assert.Equal(klass == "Shturmovik" ? 45 : 30, Get<m4s>("m4").CurAmmoCount);
        }

        [Fact]
        public void TwoJoysticksTakeOverAimingAndFiring()
        {
            var s = Play(scheme: "twodj");
            // twodj sets DVdj on all four weapons, swaps lookat for Controller3DExamplqe and shows
            // HUD2.
            Assert.True(Get<pistols>("pistol").DVdj && Get<m4s>("m4").DVdj && Get<shotguns>("shotgun").DVdj && Get<snipers>("sniper").DVdj);
            Assert.False(Get<lookat>("Player").enabled);
            Assert.True(Get<Controller3DExamplqe>("Player").enabled);
            Assert.True(Obj("Joystick2").activeSelf && Obj("HUD2").activeSelf && !Obj("HUD1").activeSelf);
            Assert.Null(GameObject.Find("IntroTop"));
            Assert.True(Obj("HpPanel").activeSelf);
            s.Land("lvl1drop");
            s.Run("move Player PistolPickup", "move Player lvl1drop", "move Player 0 1 0", "wait 0.1");
            Assert.Equal("pistol", Text("WeaponText2"));
            s.Run("click M4");
            Assert.True(Obj("m4").activeSelf && Obj("WeaponButtons2").activeInHierarchy);
            // Switching to OdinDj from the pause settings must undo each of those changes while
            // the game runs.
            s.Run("click PausaOn", "click Settings", "click Ypravlenie", "click OdinDj");
            Assert.False(Get<pistols>("pistol").DVdj);
            Assert.True(Get<lookat>("Player").enabled);
            Assert.False(Get<Controller3DExamplqe>("Player").enabled);
            Assert.True(Obj("HUD1").activeSelf && !Obj("Joystick2").activeSelf);
            // DvaDj brings the second layout back before play continues, and the weapon buttons
            // stay reachable.
            s.Run("click DvaDj", "click Vsettings", "click Vmenu", "click Continie", "click Pistol");
            Assert.True(Obj("pistol").activeSelf && Obj("WeaponButtons2").activeInHierarchy);
        }

        [Fact]
        public void OneJoystickKeepsLookatAndTheFirstLayout()
        {
            Play();
            Assert.False(Get<pistols>("pistol").DVdj);
            Assert.True(Get<lookat>("Player").enabled);
            Assert.False(Get<Controller3DExamplqe>("Player").enabled);
            Assert.True(Obj("HUD1").activeSelf && !Obj("HUD2").activeSelf);
        }

        [Fact]
        public void TouchIsCapturedByOneControlAndLiftingResetsIt()
        {
            var s = Play();
            var joystick = Get<CNJoystick>("Joystick");
            // Finger 1 starts at (200, 200) and is captured by the joystick. A 100 px move right
            // then reads as a full axis of x 1.
            s.Run("touch 1 200 200", "touch 1 300 200");
            Assert.Equal(1, joystick.TouchFingerID);
            Assert.Equal(1f, joystick.CurrentAxisValues.x, 3);
            s.Run("touch 2 700 500", "touch 2 700 600");
            Assert.Equal(2, Get<CNTouchpad>("Touchpad").TouchFingerID);
            // Finger 2 on the right side goes to the touchpad. Its axis reads (0, 1) during the
            // move and drops back to (0, 0) one step later without further motion.
            Assert.Contains("CurrentAxisValues=(0, 1)", s.Run("show Touchpad"));
            Assert.Contains("CurrentAxisValues=(0, 0)", s.Run("wait 0.02", "show Touchpad"));
            // The throwable pad stays unclaimed at -1 while the other two controls hold fingers 1
            // and 2.
            Assert.Equal(-1, Get<CNThrowableTouchpad>("ThrowableTouchpad").TouchFingerID);
            s.Run("lift 1");
            Assert.Equal(-1, joystick.TouchFingerID);
            Assert.Equal(0f, joystick.CurrentAxisValues.magnitude);
            // After finger 2 lifts, finger 3 at (1000, 500) is taken by the throwable pad.
            s.Run("lift 2", "touch 3 1000 500");
            Assert.Equal(3, Get<CNThrowableTouchpad>("ThrowableTouchpad").TouchFingerID);
        }

        [Fact]
        public void ThrowablePadGlidesOnAndStops()
        {
            var s = Play();
            var pad = Get<CNThrowableTouchpad>("ThrowableTouchpad");
            s.Run("touch 3 1000 500", "touch 3 1100 500");
            Assert.Equal(1f, pad.CurrentAxisValues.x, 3);
            s.Run("lift 3");
            // After the lift the axis keeps gliding. Each 0.02 s step multiplies it by SpeedDecay,
            // so a glide of 1 with a decay of 0.9 would read 0.9 one step later.
            float glide = pad.CurrentAxisValues.x;
            Assert.True(glide > 0);
            s.Run("wait 0.02");
            Assert.Equal(glide * pad.SpeedDecay, pad.CurrentAxisValues.x, 4);
            s.Run("wait 2");
            Assert.Equal(0f, pad.CurrentAxisValues.magnitude);
        }

        [Fact]
        public void JoystickMovesThePlayerAndTheCameraFollows()
        {
            var s = Play();
            // One second of full-right stick at the default speed of 4 should bring x to about 4,
            // with y held at 1.
            s.Run("touch 1 200 200", "touch 1 300 200", "wait 1");
            var player = Obj("Player").transform.position;
            Assert.InRange(player.x, 3.9f, 4.2f);
            Assert.Equal(1f, player.y);
            Assert.True(Get<Animator>("Player").bools["run"]);
            Assert.True(Obj("MainCamera").transform.position.x > 2);
            s.Run("lift 1", "wait 0.02");
            Assert.False(Get<Animator>("Player").bools["run"]);
        }

        /// <summary>
        /// Heading in degrees, compared by the aiming tests to one decimal place.
        /// </summary>
        static float Yaw() { return Obj("Player").transform.rotation.eulerAngles.y; }

        [Fact]
        public void ShootTurnsThePlayerToTheMouseBeforeTheFirstShot()
        {
            var s = Armed();
            // Before Shoot, the mouse alone leaves the player facing 0.
            s.Run("mouse 1000 360", "wait 0.5");
            Assert.Equal(0f, Yaw(), 1);
            s.Run("axis Shoot 1");
            // The first shell is already flying along +x faster than 39, and the yaw reaches 90 by
            // 0.1 s later.
            Assert.True(GameObject.FindWithTag("ShellPistol").GetComponent<Rigidbody>().velocity.x > 39);
            s.Run("wait 0.1");
            Assert.Equal(90f, Yaw(), 1);
            Assert.InRange(Obj("Lokat").transform.position.x, 17f, 19f);
        }

        [Fact]
        public void OnAPhoneAFingerOtherThanTheJoysticksAims()
        {
            var s = Play(mobile: true);
            // On a phone, finger 5 at (640, 100), away from the joystick finger, sets the aim, and
            // 0.1 s later the player faces 180.
            s.Run("touch 1 200 200", "touch 1 200 300", "touch 5 640 100");
            Assert.Equal(0f, Yaw(), 1);
            s.Run("wait 0.1");
            Assert.Equal(180f, Yaw(), 1);
        }

        [Fact]
        public void SecondStickTurnsAndFires()
        {
            var s = Armed(scheme: "twodj");
            // Pulling finger 7 100 px left on the second stick turns the player to 270, facing -x.
            // Within that second it also fires two rounds, leaving 10/6.
            s.Run("touch 7 1080 250", "touch 7 980 250", "wait 1");
            Assert.Equal(270f, Yaw(), 1);
            Assert.Contains("Player active at (0, 1, 0) facing (-1, 0, 0)", s.Run("show Player"));
            Assert.Equal("10/6", Text("AmmoText2"));
        }

        [Fact]
        public void PistolFiresAtItsRateAndReloads()
        {
            var s = Armed();
            Assert.Equal("12/6", Text("AmmoText"));
            Assert.Equal("pistol", Text("WeaponText"));
            // One second of fire spends two rounds, from 12 to 10.
            s.Run("mouse 640 500", "axis Shoot 1", "wait 1");
            Assert.Equal("10/6", Text("AmmoText"));
            Assert.True(GameObject.FindGameObjectsWithTag("ShellPistol").Length > 0);
            // By 5.8 s the magazine has emptied and reloaded from a clip, giving 12/5. No shot
            // lands in the next second, and the first comes between 6.8 and 7.2 s.
            s.Run("wait 4.8");
            Assert.Equal("12/5", Text("AmmoText"));
            s.Run("wait 1");
            Assert.Equal("12/5", Text("AmmoText"));
            s.Run("wait 0.4");
            Assert.Equal("11/5", Text("AmmoText"));
            // After 2.5 s with Shoot released, all pistol shells are gone. A manual Reload then
            // refills 11 to 12 and spends a clip.
            s.Run("axis Shoot 0", "wait 2.5");
            Assert.Empty(GameObject.FindGameObjectsWithTag("ShellPistol"));
            s.Run("click Reload", "wait 0.02");
            Assert.Equal("12/4", Text("AmmoText"));
        }

        [Fact]
        public void WithNoClipsLeftNothingReloads()
        {
            var s = Armed();
            // With the clip count at 0, neither the automatic reload after the magazine empties
            // nor the Reload click adds rounds.
            Get<pistols>("pistol").CurCatrige = 0;
            s.Run("mouse 640 500", "axis Shoot 1", "wait 8", "click Reload", "wait 0.1");
            Assert.Equal("0/0", Text("AmmoText"));
        }

        [Fact]
        public void TheGuiRectsBlockFire()
        {
            var s = Armed();
            // Both mouse positions are expected to sit over GUI areas, so holding Shoot there
            // fires nothing and the count stays 12/6.
            s.Run("mouse 1200 150", "axis Shoot 1", "wait 1");
            Assert.Equal("12/6", Text("AmmoText"));
            s.Run("mouse 1000 50", "wait 1");
            Assert.Equal("12/6", Text("AmmoText"));
        }

        [Fact]
        public void ShotgunFiresThreePelletsARound()
        {
            var s = Armed();
            s.Land("lvl2drop");
            // The shotgun is picked from lvl2drop before firing. The 0.74 s of fire should spend
            // one round, leaving 5/3, and spawn three pellets.
            s.Run("move Player lvl2drop", "move Player 0 1 0", "click Shotgun", "mouse 640 500", "axis Shoot 1", "wait 0.74");
            Assert.Equal("shotgun", Text("WeaponText"));
            Assert.Equal("5/3", Text("AmmoText"));
            Assert.Equal(3, GameObject.FindGameObjectsWithTag("ShellShotgun").Length);
        }

        [Fact]
        public void M4FiresTenRoundsASecondAndTheCrossbowOnAClick()
        {
            var s = Armed();
            s.Land("lvl1drop");
            // Half a second of M4 fire is expected to leave 39/3, and the weapon text reads mp5a4.
            s.Run("move Player lvl1drop", "move Player 0 1 0", "click M4", "mouse 640 500", "axis Shoot 1", "wait 0.5", "axis Shoot 0");
            Assert.Equal("39/3", Text("AmmoText"));
            Assert.Equal("mp5a4", Text("WeaponText"));
            int bolts = GameObject.FindGameObjectsWithTag("Shell").Length;
            // A single mouse-down must add exactly one object tagged Shell.
            s.Run("mouse 640 500 down");
            Assert.Equal(bolts + 1, GameObject.FindGameObjectsWithTag("Shell").Length);
        }

        [Fact]
        public void RifleReloadsFromTheReloadInputAndItsGuiButton()
        {
            var s = Armed();
            // Two seconds of fire empties the rifle to 0/3, and no automatic reload follows.
            s.Run("mouse 640 500", "axis Shoot 1", "wait 2", "axis Shoot 0", "wait 0.1");
            Assert.Equal("0/3", Text("RifleAmmo"));
            // The Reload input refills the rifle to 10 and spends a clip.
            s.Run("press Reload", "wait 0.1");
            Assert.Equal("10/2", Text("RifleAmmo"));
            s.Run("axis Shoot 1", "wait 3", "axis Shoot 0");
            // Once the rifle is emptied again, the GUI draws a Reload button. Clicking it at
            // (1250, 690) spends one clip.
            Assert.Contains(GUI.Drawn, d => d.EndsWith("Reload"));
            s.Run("mouse 1250 690 down", "wait 0.1");
            Assert.Equal("10/1", Text("RifleAmmo"));
            // Two clicks in one step, with one clip left, still only reach 10/0.
            s.Run("mouse 1250 690 down", "mouse 1250 690 down", "wait 0.1");
            Assert.Equal("10/0", Text("RifleAmmo"));
        }

        [Fact]
        public void PickedUpWeaponsAppearAndTheButtonsSelectThem()
        {
            var s = Play();
            // Unarmed at x 5, the player sets no open flag on the door.
            s.Run("move Player 5 1 0");
            Assert.DoesNotContain("open", Get<Animator>("Door").bools.Keys);
            s.Land("lvl1drop");
            s.Land("lvl3drop");
            // Walking over the landed drops reveals the M4 and Sniper buttons, but not Shotgun.
            s.Run("move Player PistolPickup", "move Player lvl1drop", "move Player lvl3drop", "move Player 0 1 0");
            Assert.True(Obj("M4").activeSelf && Obj("Sniper").activeSelf && !Obj("Shotgun").activeSelf);
            s.Run("move Player lvl1drop", "move Player 0 1 0", "wait 3.1");
            // After 3.1 s the message text has cleared.
            Assert.Equal("", Text("MessageText"));
            s.Run("click M4");
            Assert.True(Obj("m4").activeSelf && !Obj("pistol").activeSelf);
            // The Outline marks only the selected weapon's button.
            Assert.True(Get<Outline>("M4").enabled && !Get<Outline>("Pistol").enabled);
            s.Run("click Sniper");
            // Selecting the sniper swaps MainCamera for SniperCamera, and selecting the pistol
            // brings MainCamera back.
            Assert.True(Obj("sniper").activeSelf && Obj("SniperCamera").activeSelf && !Obj("MainCamera").activeSelf);
            s.Run("click Pistol", "move Player Door");
            Assert.True(Obj("MainCamera").activeSelf);
            // Once armed, the player opens the door at the Door position, and its collider goes
            // inactive.
            Assert.True(Get<Animator>("Door").bools["open"]);
            Assert.False(Obj("DoorCollider").activeSelf);
        }

        [Fact]
        public void TheDoorKeepsTheUnarmedPlayerInAndShutsBehindTheArmedOne()
        {
            var s = Play();
            // Unarmed, 3 s of stick stops the player between 5 and 5.5 on x, and likewise on z.
            s.Run("touch 1 300 200", "wait 3");
            Assert.InRange(Obj("Player").transform.position.x, 5f, 5.5f);
            s.Run("touch 1 200 300", "wait 3", "lift 1");
            Assert.InRange(Obj("Player").transform.position.z, 5f, 5.5f);
            // With the pistol, the player passes beyond x 11 and DoorCube appears behind them.
            s.Run("move Player PistolPickup", "move Player 0 1 0", "touch 1 300 200", "wait 3", "lift 1");
            Assert.True(Obj("Player").transform.position.x > 11);
            Assert.True(Obj("DoorCube").activeSelf);
            // Heading back left, the player is then held between x 6.5 and 7.
            s.Run("touch 1 100 200", "wait 3");
            Assert.InRange(Obj("Player").transform.position.x, 6.5f, 7f);
        }

        [Fact]
        public void PickupsAddTheirAmountOnceAndShowTheirMessage()
        {
            var s = Armed();
            // The ammo box adds one clip, taking 12/6 to 12/7, and then hides.
            s.Run("move Player AmmoBox", "move Player 0 1 0", "wait 0.02");
            Assert.Equal("12/7", Text("AmmoText"));
            Assert.False(Obj("AmmoBox").activeSelf);
            Assert.Equal("picked up cartridges", Text("MessageText"));
            s.Run("wait 3.1");
            Assert.Equal("", Text("MessageText"));
            Get<PlayerStats>("Player").CurHealth = 50;
            // The medkit is visited twice but heals only once, from 50 to 70.
            s.Run("move Player Medkit", "move Player 0 1 0", "move Player Medkit", "wait 0.02");
            Assert.Equal(70, Get<PlayerStats>("Player").CurHealth);
            Assert.Equal("picked up a first aid kit", Text("MessageText2"));
            s.Run("move Player MineBox", "wait 0.02");
            // MineBox raises the mine count to 2.
            Assert.Equal(2, Get<explosiveCreate>("Mine").kolvo);
            Assert.True(Obj("MineMessage").activeSelf);
            // Metal1 visited twice still counts 1.
            s.Run("move Player Metal1", "move Player 0 1 0", "move Player Metal1", "wait 0.02");
            Assert.Equal(1, Get<buildmetall>("MetalCount").kolvo);
            Assert.True(Obj("MetalMessage").activeSelf);
            s.Run("wait 2.1");
            Assert.False(Obj("MetalMessage").activeSelf);
            // Metal1 no longer resolves after its message fades.
            Assert.Null(Obj("Metal1"));
            s.Run("move Player AirdropZone");
            Assert.True(Obj("Airdrop").activeSelf);
        }

        [Fact]
        public void PickupMessagesAreInRussianOnARussianSystem()
        {
            var s = Play(lang: "ru_RU.UTF-8");
            s.Run("move Player AmmoBox", "wait 0.02");
            // On a Russian system the same pickup shows its message in the localized text.
            Assert.Equal("подобраны патроны", Text("MessageText"));
        }

        [Fact]
        public void HealthIsCappedRegeneratesAndDeathEndsTheGame()
        {
            var s = Play("Medic");
            var stats = Get<PlayerStats>("Player");
            // A Medic at 125 regains 2 in 10.1 s, reaching 127, and HpText follows.
            stats.CurHealth = 125;
            s.Run("wait 10.1");
            Assert.Equal(127, stats.CurHealth);
            Assert.Equal("127", Text("HpText"));
            // A value of 200 is clamped to MaxHealth 130 within one step.
            stats.CurHealth = 200;
            s.Run("wait 0.02");
            Assert.Equal(130, stats.CurHealth);
            // At 0 health the death flag is set, and weapons and the HUD hide at once. GameOver
            // and the blur only appear about 2 s later.
            stats.CurHealth = 0;
            s.Run("wait 0.1");
            Assert.True(Get<Animator>("Player").bools["death"]);
            Assert.False(Obj("Weapons").activeSelf || Obj("HUD").activeSelf);
            Assert.False(Obj("GameOver").activeSelf);
            s.Run("wait 2");
            Assert.True(Get<Blur>("MainCamera").enabled);
            Assert.True(Obj("GameOver").activeSelf);
            Assert.Equal("Вы отразили 1 волн", Text("WavesText"));
        }
    }
}
