/*
 * Plays scripted game sessions and checks the enemies: zombies that chase, bite and die, damage by
 * bullet tag, the level five and level nine bosses, traps, turrets, charges, building with metal
 * and the sniper's rapid fire. Each test starts a session with Play or Armed, advances it with Run
 * commands such as "wait", "move" and "click", lands shots with Hit, and asserts on state read
 * through Obj, Get, Text and Zombie. Many tests write fields such as CurHp or exp directly to
 * reach a state fast. Waits are often paired just short of and just past a threshold.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.Session;

namespace Tests
{
    /// <summary>Jobs 10 to 12 and 14 to 16: zombies, waves, bosses, building, explosives, the sniper ability.</summary>
    public class EnemyTests
    {
        [Fact]
        public void ZombiesChaseHurtDieAndCountOneKill()
        {
            var s = Play();
            s.Run("wait 1.1");
            var zombie = Zombie();
            float far = Vector3.Distance(zombie.transform.position, Obj("Player").transform.position);
            s.Run("wait 1");
            // The zombie must have closed in by more than 1.5 units in one second of chasing.
            Assert.True(Vector3.Distance(zombie.transform.position, Obj("Player").transform.position) < far - 1.5f);
            // Kept beside the player for 1.1 seconds, the zombie must bite, leaving health at
            // exactly 96.
            s.Run("move zombie(Clone) 1 1 0", "wait 1.1");
            Assert.Equal(96, Get<PlayerStats>("Player").CurHealth);
            s.Hit("ShellM4", zombie);
            s.Run("wait 2.5");
            s.Hit("ShellM4", zombie);
            s.Run("wait 0.1");
            Assert.True(zombie.GetComponent<AIl>().bloods.GetComponent<ParticleEmitter>().emit);
            // With 10 hit points left, one M4 shell kills it. The theory below shows an M4 shell
            // is worth 20.
            zombie.GetComponent<AIl>().CurHp = 10;
            s.Hit("ShellM4", zombie);
            Assert.Equal("death", zombie.GetComponent<Animation>().playing);
            // The kill counts only once the body is gone 2 seconds after death, and 3 more seconds
            // must not count it twice.
            Assert.Equal(0, Get<lvl>("lvl").exp);
            s.Run("wait 2");
            Assert.Null(Zombie() == zombie ? zombie : null);
            Assert.Equal(1, Get<lvl>("lvl").exp);
            s.Run("wait 3");
            Assert.Equal(1, Get<lvl>("lvl").exp);
        }

        /// <summary>
        /// Rows give the hit points left after a body hit and after a head hit. Untagged shows a
        /// zombie starts at 45 and loses nothing, so an M4 shell takes 20 anywhere, and a pistol
        /// shell takes 15 on the body or 30 on the head.
        /// </summary>
        [Theory]
        [InlineData("ShellM4", 25, 25)]
        [InlineData("ShellShotgun", 30, 30)]
        [InlineData("ShellTurel1", 40, 40)]
        [InlineData("ShellTurel2", 25, 25)]
        [InlineData("ShellPistol", 30, 15)]
        [InlineData("ShellSniper", 15, 0)]
        [InlineData("Bymba", 0, 0)]
        [InlineData("killall", 0, 0)]
        [InlineData("Untagged", 45, 45)]
        public void ZombiesLoseHealthByTheBulletsTag(string tag, float body, float head)
        {
            var s = Play();
            s.Run("wait 1.1");
            var ai = Zombie().GetComponent<AIl>();
            s.Hit(tag, ai.gameObject);
            // The marker must show exactly when the head value is left and it differs from the
            // body value, so rows with equal values never show it.
            Assert.Equal(ai.CurHp == head && head != body, Obj("Headshot").activeSelf);
            Assert.Contains(ai.CurHp, new[] { body, head });
        }

        [Fact]
        public void TheHeadshotMarkerShowsForItsTimer()
        {
            var s = Play();
            s.Run("wait 1.1");
            var zombie = Zombie();
            // A headshot is only one possible outcome of a sniper hit. Up to 20 shots are fired,
            // each on a zombie reset to 45, until the marker shows.
            for (int i = 0; i < 20 && !Obj("Headshot").activeSelf; i++)
            {
                zombie.GetComponent<AIl>().CurHp = 45;
                s.Hit("ShellSniper", zombie);
            }
            Assert.True(Obj("Headshot").activeSelf);
            // The marker is still shown at 0.8 seconds and gone by 1.1, which brackets its timer.
            s.Run("wait 0.8");
            Assert.True(Obj("Headshot").activeSelf);
            s.Run("wait 0.3");
            Assert.False(Obj("Headshot").activeSelf);
        }

        [Fact]
        public void BossMinionsTakeRifleShellsAndCountOnlyThroughZombiestats()
        {
            var s = Play();
            s.Level(5, 100);
            s.Run("wait 10.1");
            var minion = GameObject.Find("zombie2(Clone)");
            // Seeding makes the 20 shots repeatable. Their damage must take exactly the two values
            // 10 and 30.
            Random.InitState(1);
            var damage = new System.Collections.Generic.HashSet<float>();
            for (int i = 0; i < 20; i++)
            {
                minion.GetComponent<zombiestats>().CurHp = 100;
                s.Hit("Shell", minion);
                damage.Add(100 - minion.GetComponent<zombiestats>().CurHp);
            }
            Assert.Equal(new float[] { 10, 30 }, damage.OrderBy(d => d));
            // Rifle shells land only on zombiestats, so the minion's AIl health stays at 45.
            Assert.Equal(45, minion.GetComponent<AIl>().CurHp);
            // A kill through AIl must not count, even after the 2.1 seconds a normal kill takes to
            // count.
            minion.GetComponent<AIl>().CurHp = 0;
            s.Run("wait 2.1");
            Assert.Equal(0, Get<lvl>("lvl").exp);
        }

        [Fact]
        public void ATrapNetsAZombieForFiveSecondsThenGoes()
        {
            var s = Play();
            s.Run("wait 1.1");
            var zombie = Zombie();
            // A trigger box tagged trapstop at the zombie nets it within 0.02 seconds: the agent
            // speed drops to 0 and the net shows.
            var trap = new GameObject("trap") { tag = "trapstop" };
            trap.transform.position = zombie.transform.position;
            trap.AddComponent<BoxCollider>().isTrigger = true;
            trap.AddComponent<trupstop>();
            s.Run("wait 0.02");
            Assert.Equal(0f, zombie.GetComponent<NavMeshAgent>().speed);
            Assert.True(zombie.GetComponent<AIl>().setka.activeSelf);
            // After 5.1 seconds the zombie walks at speed 2 again, the net is hidden and the trap
            // has switched itself off.
            s.Run("wait 5.1");
            Assert.Equal(2f, zombie.GetComponent<NavMeshAgent>().speed);
            Assert.False(zombie.GetComponent<AIl>().setka.activeSelf);
            Assert.False(trap.activeSelf);
            // The trap is moved to the zombie again because the zombie may have walked on since
            // its release.
            trap.SetActive(true);
            trap.transform.position = zombie.transform.position;
            s.Run("wait 1");
            Assert.Equal(0f, zombie.GetComponent<NavMeshAgent>().speed);
        }

        [Fact]
        public void TheKamikazeCostsTwentyHealthAndCountsAKill()
        {
            var s = Play();
            s.Level(4, 34);
            s.Run("wait 2.1");
            var first = GameObject.Find("zmobie_kamik(Clone)");
            // The second kamikaze is placed on the player, so only it explodes. The first must
            // survive.
            var second = (GameObject)Object.Instantiate(Engine.FindAny("zmobie_kamik"), new Vector3(-30, 1, -30), Quaternion.identity);
            second.transform.position = Obj("Player").transform.position;
            s.Run("wait 0.02");
            // One blast costs 20 health and counts a kill at once, with no 2-second delay.
            Assert.Equal(80, Get<PlayerStats>("Player").CurHealth);
            Assert.Equal(1, Get<lvl>("lvl").exp);
            // Assert.False here relies on Object's implicit bool, which turns false once the
            // kamikaze is destroyed.
            Assert.False(second);
            Assert.True(first);
        }

        [Fact]
        public void KillsPassTheLevelAndTheNextStartsAfterTheRest()
        {
            var s = Play();
            var level = Get<lvl>("lvl");
            // Huge health keeps the player alive through the long waits below.
            Get<PlayerStats>("Player").MaxHealth = Get<PlayerStats>("Player").CurHealth = 100000;
            // KillsLeft shows 15 minus exp: it reads 1 at exp 14, and exp 15 passes level 1.
            Assert.Equal("15", Text("KillsLeft"));
            level.exp = 14;
            s.Run("wait 0.1");
            Assert.Equal(0, level.proiden);
            Assert.Equal("1", Text("KillsLeft"));
            level.exp = 15;
            s.Run("wait 0.1");
            Assert.Equal(1, level.proiden);
            Assert.True(Obj("lvl1drop").activeSelf && Obj("DropCamera").activeSelf && !Obj("MainCamera").activeSelf);
            Assert.False(Get<Controller3DExample>("Player").enabled);
            Assert.True(Obj("RestPanel").activeSelf && !Obj("FightPanel").activeSelf);
            Assert.True(Obj("DefenceLabel").activeSelf && !Obj("AttackLabel").activeSelf && Obj("BuildUI").activeSelf);
            s.Run("wait 2");
            Assert.True(Obj("MainCamera").activeSelf && !Obj("DropCamera").activeSelf);
            Assert.True(Get<Controller3DExample>("Player").enabled);
            // Two seconds after the pass, the countdown reads 43. After 43.2 more seconds, level 2
            // has begun and needs 28 kills.
            Assert.Equal("wave will come through 43", Text("WaveText"));
            s.Run("wait 43.2");
            Assert.Equal(2, level.lvll);
            Assert.Null(GameObject.Find("lvl1"));
            Assert.True(Obj("lvl2").activeSelf);
            Assert.True(Obj("FightPanel").activeSelf);
            Assert.Equal("28", Text("KillsLeft"));
            Assert.Equal("lvl: 2", Text("LevelText"));
        }

        [Fact]
        public void TheLevelFiveBossBarShrinksWithItsHealth()
        {
            var s = Play();
            s.Level(5, 1);
            Assert.True(Get<PlayerBarDisplay>("Player").enabled);
            s.Run("wait 0.02");
            // At the start, the boss bar is drawn 650 wide.
            Assert.Contains("Box (290, 46, 650, 40) HealthBar", GUI.Drawn);
            var boss = Get<zombieboss>("zombieboss");
            s.Hit("ShellSniper", boss.gameObject);
            Assert.Equal(580, boss.CurHp);
            // 650 × 580 / 600 = 628.33, so the expected width fits a bar scaled by health out of
            // 600.
            Assert.Contains(GUI.Drawn, d => d.StartsWith("Box (290, 46, 628.3"));
            // A pistol shell on 5 hit points kills the boss: the bar stops and the level passes at
            // once. The kill counts 1 second later, and the boss is removed by 3.1 seconds.
            boss.CurHp = 5;
            s.Hit("ShellPistol", boss.gameObject);
            s.Run("wait 0.02");
            Assert.False(Get<PlayerBarDisplay>("Player").enabled);
            Assert.True(Obj("KillAll").activeSelf);
            Assert.Equal(1, Get<lvl>("lvl").proiden);
            s.Run("wait 1");
            Assert.Equal(1, Get<lvl>("lvl").exp);
            s.Run("wait 2.1");
            Assert.Null(GameObject.Find("zombieboss"));
        }

        [Fact]
        public void TheLevelNineBossHasThreeLives()
        {
            var s = Play();
            s.Level(9, 1);
            var boss = Get<AIIBoss9>("boss9");
            Assert.True(Get<PlayerBarBoss2>("Player").enabled);
            for (int life = 0; life < 2; life++)
            {
                // Each life ends at CurHp 0. After 5.1 seconds, the next phase starts with 300 hit
                // points and speed 3, then speed 4.
                boss.CurHp = 0;
                s.Run("wait 5.1");
                Assert.Equal(life + 1, boss.faza);
                Assert.Equal(300, boss.CurHp);
                Assert.Equal(3 + life, boss.GetComponent<NavMeshAgent>().speed);
            }
            s.Hit("ShellM4", boss.gameObject);
            // 650 × 295 / 300 = 639.17, so the width fits one 5-point M4 hit on a 300-point life.
            Assert.Contains(GUI.Drawn, d => d.StartsWith("Box (290, 46, 639.1"));
            boss.CurHp = 0;
            s.Run("wait 5.1");
            Assert.False(boss.gameObject.activeSelf);
            Assert.True(Obj("BossRemains").activeSelf && !Obj("Cylinder").activeSelf);
            Assert.Equal(1, Get<lvl>("lvl").proiden);
            s.Run("wait 2.1");
            Assert.False(Obj("BossZone").activeSelf);
        }

        [Fact]
        public void StayingInTheBossZoneCostsEightyHealth()
        {
            var s = Play();
            s.Level(9, 1);
            Get<AIIBoss9>("boss9").gameObject.SetActive(false);
            s.Run("move Player BossZone", "wait 4");
            Assert.StartsWith("You must leave this territory", Text("ZoneWarning"));
            new GameObject("Stray").AddComponent<BoxCollider>();
            // Leaving and re-entering must restart the zone timer, but a stray collider passing
            // through must not. Health is untouched 4.84 seconds after re-entry and 80 lower by
            // 5.04.
            s.Run("move Player 0 1 0", "move Player BossZone", "move Stray BossZone", "wait 2", "move Stray 0 1 0", "wait 2.84");
            Assert.Equal(100, Get<PlayerStats>("Player").CurHealth);
            s.Run("wait 0.2");
            Assert.Equal(20, Get<PlayerStats>("Player").CurHealth);
        }

        [Fact]
        public void MetalBuysTurretsAndTrapsUpToTheScoutsCap()
        {
            var s = Play("Razved");
            Get<lvl>("lvl").exp = 15;
            s.Run("wait 2", "click Build");
            Assert.False(Get<Button>("CreateTurel").interactable);
            s.Run("click CreateTurel");
            Assert.Null(GameObject.Find("turret(Clone)"));
            // Eleven metal pieces buy two turrets and leave 1, so the two turrets cost 10
            // together. The cap of 2 then swaps Panel1 for Panel2.
            for (int i = 1; i <= 11; i++) s.Run("move Player Metal" + i);
            s.Run("wait 0.02", "click CreateTurel", "wait 0.02", "click CreateTurel", "wait 0.02");
            Assert.Equal(2, Get<turrelcreate>("Panel1").maxturrel);
            Assert.Equal(1, Get<buildmetall>("MetalCount").kolvo);
            Assert.True(Obj("Panel2").activeSelf && !Obj("Panel1").activeSelf);
            s.Run("click CreateTrup", "wait 0.02");
            Assert.NotNull(GameObject.Find("trap(Clone)"));
            Assert.Equal(0, Get<buildmetall>("MetalCount").kolvo);
            Assert.False(Get<Button>("CreateTrup").interactable);
        }

        /// <summary>
        /// Places a turret at (x, 1, 0) and runs 0.02 seconds so it can pick a target.
        /// </summary>
        static GameObject Turret(Session s, float x)
        {
            var turret = (GameObject)Object.Instantiate(Engine.FindAny("turret"), new Vector3(x, 1, 0), Quaternion.identity);
            s.Run("wait 0.02");
            return turret;
        }

        [Fact]
        public void ATurretTurnsToTheNearestZombieAndFires()
        {
            var s = Play();
            s.Run("wait 2.1");
            var zombies = GameObject.FindGameObjectsWithTag("zombie");
            // The frozen zombies stand 10 and 5 units up the z axis from the turret at x = -5, so
            // the second one is the nearest.
            zombies[0].transform.position = new Vector3(-5, 1, 10);
            zombies[1].transform.position = new Vector3(-5, 1, 5);
            foreach (var z in zombies) z.GetComponent<NavMeshAgent>().speed = 0;
            var turret = Turret(s, -5);
            Assert.Equal(zombies[1], turret.GetComponent<turrelupdate>().curTarget);
            s.Run("wait 1");
            var head = turret.transform.GetChild(1);
            Assert.True(head.GetComponent<pistolsturrel>().atack);
            Assert.True(GameObject.FindGameObjectsWithTag("ShellTurel2").Length > 0);
            // The head is the second child. A forward.z above 0.9 means it faces within about 26
            // degrees of +z, toward the target.
            Assert.True(head.forward.z > 0.9f);
        }

        [Fact]
        public void ZombiesBreakTurretsThroughTheRadar()
        {
            var s = Play();
            s.Run("wait 1.1");
            var turret = Turret(s, 10);
            s.Run("move zombie(Clone) 10 1 0.8", "wait 0.02");
            Assert.Null(GameObject.Find("turret(Clone)"));
        }

        [Fact]
        public void ChargesArePlacedBlinkAndDetonate()
        {
            var s = Play();
            // Six clicks place only four charges and leave both counters at 0.
            s.Run("wait 1.1", "click Dynamite", "click Dynamite", "click Dynamite", "click Dynamite", "click Mine", "click Mine");
            Assert.Equal(4, GameObject.FindGameObjectsWithTag("Bomba").Length);
            Assert.Equal("0", Text("Dynamite"));
            Assert.Equal("0", Text("Mine"));
            var tik = GameObject.FindGameObjectsWithTag("Bomba")[0].GetComponent<explosive>().tik;
            int blinks = 0;
            // Over 50 steps of 0.02 seconds, the first charge's light must be lit in exactly 2 of
            // them.
            for (int i = 0; i < 50; i++) { s.Run("wait 0.02"); if (tik.activeSelf) blinks++; }
            Assert.Equal(2, blinks);
            s.Run("move zombie(Clone) BuildSpawn", "click Babax", "wait 0.02");
            Assert.True(GameObject.Find("fire") && GameObject.Find("OnDynamit"));
            Assert.Equal(0, Zombie().GetComponent<AIl>().CurHp);
            s.Run("wait 1");
            Assert.Empty(GameObject.FindGameObjectsWithTag("Bomba"));
        }

        [Fact]
        public void ThreeSniperHitsStartTheFasterFire()
        {
            var s = Armed("Sniper");
            s.Land("lvl3drop");
            s.Run("move Player lvl3drop", "move Player 0 1 0", "click Sniper", "wait 1.1");
            var sniper = Get<snipers>("sniper");
            Assert.Equal(1.2f, sniper.BurstRate);
            for (int i = 0; i < 3; i++) { Zombie().GetComponent<AIl>().CurHp = 45; s.Hit("ShellSniper", Zombie()); }
            s.Run("wait 0.02");
            Assert.True(sniper.Agr && Obj("RapidIcon").activeSelf);
            Assert.Equal(0.4f, sniper.BurstRate);
            s.Run("wait 3");
            // The timer reads 5 about 3 seconds in, and rapid fire has ended 5 seconds later,
            // which fits a boost of about 8 seconds.
            Assert.Equal("5", Text("RapidTime"));
            s.Run("wait 5");
            Assert.Equal(1.2f, sniper.BurstRate);
            Assert.False(Obj("RapidIcon").activeSelf);
        }
    }
}
