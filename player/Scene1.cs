/*
 * Builds the game scene as code: ground, four top-down cameras and the class-choice canvas. Under
 * the inactive playq root come the player, weapons, HUD, house, pickups, explosives, build panels,
 * ten level objects with spawners and two bosses, the helicopter escape, and the pause and control
 * screens. Templates passed through Engine.MakePrefab (shells, zombies, kamikaze, turret, bomb,
 * dynamite, trap) are built once and handed to the components that spawn them. Wiring is done by
 * assigning component fields, so a step that reads an earlier result must stay after it.
 */
using UnityEngine;
using UnityEngine.UI;
using static Player.Build;

namespace Player
{
    /// <summary>Scene 1, the game: the class screen, the control-scheme screen, then play.</summary>
    static class Scene1
    {
        static GameObject Lbl(string name, GameObject parent, bool active = true) { return Label(name, parent, "", active); }

        /// <summary>A bullet template: shell, rigidbody without gravity, a small trigger box.</summary>
        static Transform Bullet(string tag)
        {
            // Each call builds a separate template at the root, so the rifle and the crossbow get
            // two distinct Shell templates. The tag passed in tells the shells apart, and the
            // collider and components go onto what Engine.MakePrefab returns.
            var b = Engine.MakePrefab(Obj("bullet", null, true, tag)).Box(0.2f, 0.2f, 0.2f, true);
            b.AddComponent<shell>().Timer = 2f;
            b.AddComponent<Rigidbody>().useGravity = false;
            return b.transform;
        }

        static Transform Flash(GameObject weapon)
        {
            var f = Obj("flash", weapon, false);
            f.AddComponent<ParticleEmitter>();
            return f.transform;
        }

        /// <summary>
        /// Places the point at local (x, 0, z) under the weapon or turret head; the shotgun's three
        /// points, for example, sit at x -0.3, 0 and 0.3, one unit forward.
        /// </summary>
        static Transform Spawn(GameObject parent, string name, float x, float z) { return Obj(name, parent).At(x, 0, z).transform; }

        static Animation Anim(GameObject go) { return go.AddComponent<Animation>(); }

        static GameObject MakeCamera(string name, float size, bool active)
        {
            // Each camera sits 20 units up, turned 90 degrees about x so it looks straight down.
            // All four carry the MainCamera tag, and each gets a disabled Blur.
            var cam = Obj(name, null, active, "MainCamera").At(0, 20, 0);
            cam.transform.rotation = Quaternion.Euler(90, 0, 0);
            cam.AddComponent<Camera>().orthographicSize = size;
            cam.AddComponent<Blur>().enabled = false;
            cam.AddComponent<ColorCorrectionCurves>();
            cam.AddComponent<Vignetting>();
            return cam;
        }

        /// <summary>
        /// The stick's object also gets a disabled Blur; TouchZone takes the Rect as given: x and
        /// y, then width and height.
        /// </summary>
        static CNJoystick Joystick(string name, GameObject parent, Rect zone, bool active)
        {
            var go = Obj(name, parent, active);
            go.AddComponent<Blur>().enabled = false;
            var j = go.AddComponent<CNJoystick>();
            j.TouchZone = zone;
            return j;
        }

        public static void Build()
        {
            // A 200 by 1 by 200 solid box centred at y -0.5, so its top face is at y 0.
            Obj("Ground").At(0, -0.5f, 0).Box(200, 1, 200);
            var mainCamera = MakeCamera("MainCamera", 18, true);
            var sniperCamera = MakeCamera("SniperCamera", 30, false);
            var dropCamera = MakeCamera("DropCamera", 18, false);
            var heliCamera = MakeCamera("HeliCamera", 18, false);
            Obj("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
            var sun = Obj("Sun");
            var sunLight = sun.AddComponent<Light>();

            // The class screen.
            var canvass = Obj("canvass");
            var choose = Obj("choosePlayer", canvass).AddComponent<choosePlayer>();
            // playq starts inactive, so nothing under it runs until something activates it;
            // choose.playq receives it near the end of Build.
            var playq = Obj("playq", null, false);

            // The player, unarmed in the house at the start.
            var player = Obj("Player", playq, true, "Player").At(0, 1, 0);
            // The player is tagged Player and placed at (0, 1, 0) under playq, the same centre as
            // the house trigger built later, so it begins inside that trigger.
            var cc = player.AddComponent<CharacterController>();
            cc.size = new Vector3(1, 2, 1);
            var animator = player.AddComponent<Animator>();
            var stats = player.AddComponent<PlayerStats>();
            // Health starts at 100 of 100. Further down, stats also gets the HP label, the HUD,
            // the weapons root and the game-over screen.
            stats.MaxHealth = 100; stats.CurHealth = 100; stats.anim = animator; stats.cameraa = mainCamera;
            var move = player.AddComponent<Controller3DExample>();
            move.movementSpeed = 4;
            var turn = player.AddComponent<Controller3DExamplqe>();
            // The second-stick turning controller and both boss bars start disabled; the bars are
            // pointed at the level 5 and level 9 bosses once those exist.
            turn.enabled = false;
            var look = player.AddComponent<lookat>();
            player.AddComponent<playerfixed>();
            var bar5 = player.AddComponent<PlayerBarDisplay>();
            bar5.enabled = false;
            var bar9 = player.AddComponent<PlayerBarBoss2>();
            bar9.enabled = false;
            var body = Obj("Body", player);
            body.AddComponent<Renderer>();
            var kostum = body.AddComponent<Kostum>();
            // Five materials made by name only; kostum holds one per class and is handed to
            // choose.playersam at the end.
            kostum.med = Named<Material>("medic"); kostum.razvedrka = Named<Material>("scout"); kostum.sniperr = Named<Material>("sniper");
            kostum.minerr = Named<Material>("miner"); kostum.shturm = Named<Material>("stormtrooper");
            kostum.shlem = Obj("Helmet", body, false);
            kostum.shlem.AddComponent<Renderer>();
            // Both gameplay cameras follow the player through GameCamera; the drop and helicopter
            // cameras get none.
            mainCamera.AddComponent<GameCamera>().target = player.transform;
            sniperCamera.AddComponent<GameCamera>().target = player.transform;
            // BuildSpawn sits two units ahead of the player at local z 2 and moves with it;
            // dynamite, mines, turrets and traps all take it as their spawn.
            var buildSpawn = Obj("BuildSpawn", player).At(0, 0, 2).transform;
            Obj("respawn", player).At(0, 0, 1);

            // The HUD.
            var uiCamera = Obj("UICamera", playq);
            uiCamera.AddComponent<Camera>();
            var joystickCanvas = Obj("JoystickCanvas", uiCamera, false);
            var joystick = Joystick("Joystick", joystickCanvas, new Rect(0, 0, 400, 400), true);
            joystickCanvas.AddComponent<Blur>().enabled = false;
            // The touchpad spans x 0 to 900 and the throwable pad x 640 to 1280, both at y 420 to
            // 720, so the two overlap on x 640 to 900.
            Obj("Touchpad", joystickCanvas).AddComponent<CNTouchpad>().TouchZone = new Rect(0, 420, 900, 300);
            Obj("ThrowableTouchpad", joystickCanvas).AddComponent<CNThrowableTouchpad>().TouchZone = new Rect(640, 420, 640, 300);
            // Joystick2 hangs directly off UICamera, outside the joystick canvas, covering x 880
            // to 1280 and y 100 to 400, and starts inactive.
            var joystick2 = Joystick("Joystick2", uiCamera, new Rect(880, 100, 400, 300), false);
            // Walking and looking share the first stick; the second drives turning and is also
            // every selectable weapon's atac.
            move.joystick = joystick; turn.joystick = joystick2; look.joystick = joystick;

            var hud = Obj("HUD", playq);
            var hpPanel = Obj("HpPanel", hud, false);
            stats.textt = Lbl("HpText", hpPanel);
            stats.canvs = hud;
            var ui1 = Obj("HUD1", hud);
            // HUD1 and HUD2 are the two layouts that settingsDj and pause get as ui1 and ui2; only
            // HUD1 starts active.
            var ui2 = Obj("HUD2", hud, false);
            var ammoPanel1 = Obj("AmmoPanel1", ui1, false);
            var ammoPanel2 = Obj("AmmoPanel2", ui2, false);
            // All four selectable weapons write to the same labels: textt and textt2 to the HUD1
            // pair, textt4 and textt5 to the HUD2 pair.
            GameObject ammo1 = Lbl("AmmoText", ammoPanel1), name1 = Lbl("WeaponText", ammoPanel1);
            GameObject ammo2 = Lbl("AmmoText2", ammoPanel2), name2 = Lbl("WeaponText2", ammoPanel2);
            var reloadCanvas = Obj("reloadCanvas", ui1, false);
            var reloadCanvas2 = Obj("reloadCanvas2", ui2, false);
            var reloadCanvas3 = Lbl("reloadCanvas3", hud);
            var rapidIcon = Obj("RapidIcon", hud, false);
            var rapidTime = Lbl("RapidTime", hud);
            var headshot = Obj("Headshot", hud, false);
            headshot.AddComponent<headshottimer>().Timer = 1f;

            // The weapons, pistol, shotgun, M4 and sniper rifle, in that order.
            var weapons = Obj("Weapons", player, false);
            // The weapons root starts inactive under the player; within it only the pistol is
            // active, so the pistol is the one shown once the root is activated.
            var selector = weapons.AddComponent<playerweapon>();
            selector.cameraa = mainCamera; selector.snipercamera = sniperCamera;
            stats.weapons = weapons;
            var fire = Named<AudioClip>("fire");
            var reloadClip = Named<AudioClip>("reload");

            var pistolGo = Obj("pistol", weapons);
            Obj("m9", pistolGo);
            pistolGo.AddComponent<AudioSource>();
            var pistol = pistolGo.AddComponent<pistols>();
            pistol.bullet = Bullet("ShellPistol"); pistol.spawn1 = Spawn(pistolGo, "spawn", 0, 1); pistol.Muzzlelash = Flash(pistolGo);
            // Ammo per weapon, as CurAmmoCount then CurCatrige: pistol 12 and 6, shotgun 6 and 3,
            // M4 30 and 3, sniper 5 and 2, rifle 10 and 3, turret guns 30 and 100.
            pistol.CurAmmoCount = 12; pistol.MaxAmmoCount = 12; pistol.CurCatrige = 6; pistol.MaxCatrige = 6;
            pistol.Fire = fire; pistol.Reload = reloadClip; pistol.textt = ammo1; pistol.textt2 = name1; pistol.textt4 = ammo2; pistol.textt5 = name2;
            pistol.atac = joystick2;

            var shotgunGo = Obj("shotgun", weapons, false);
            Obj("drobovik", shotgunGo); Obj("zapar", shotgunGo);
            shotgunGo.AddComponent<AudioSource>();
            var shotgun = shotgunGo.AddComponent<shotguns>();
            shotgun.bullet = Bullet("ShellShotgun"); shotgun.Muzzlelash = Flash(shotgunGo);
            shotgun.spawn1 = Spawn(shotgunGo, "spawn1", -0.3f, 1); shotgun.spawn2 = Spawn(shotgunGo, "spawn2", 0, 1); shotgun.spawn3 = Spawn(shotgunGo, "spawn3", 0.3f, 1);
            shotgun.CurAmmoCount = 6; shotgun.MaxAmmoCount = 6; shotgun.CurCatrige = 3; shotgun.MaxCatrige = 3;
            shotgun.Fire = fire; shotgun.Reload = reloadClip; shotgun.textt = ammo1; shotgun.textt2 = name1; shotgun.textt4 = ammo2; shotgun.textt5 = name2;
            shotgun.atac = joystick2;

            var m4Go = Obj("m4", weapons, false);
            Obj("M4A1", m4Go);
            m4Go.AddComponent<AudioSource>();
            var m4 = m4Go.AddComponent<m4s>();
            m4.bullet = Bullet("ShellM4"); m4.spawn1 = Spawn(m4Go, "spawn", 0, 1); m4.Muzzlelash = Flash(m4Go);
            m4.CurAmmoCount = 30; m4.MaxAmmoCount = 30; m4.CurCatrige = 3; m4.MaxCatrige = 3;
            m4.Fire = fire; m4.Reload = reloadClip; m4.textt = ammo1; m4.textt2 = name1; m4.textt4 = ammo2; m4.textt5 = name2;
            m4.atac = joystick2;

            var sniperGo = Obj("sniper", weapons, false);
            Obj("Sniper rifle", sniperGo);
            sniperGo.AddComponent<AudioSource>();
            var sniper = sniperGo.AddComponent<snipers>();
            sniper.bullet = Bullet("ShellSniper"); sniper.spawn1 = Spawn(sniperGo, "spawn", 0, 1); sniper.Muzzlelash = Flash(sniperGo);
            // Only the sniper and the rifle get BulletForce here, 2000, and only the sniper gets
            // the three BurstRate values.
            sniper.BulletForce = 2000; sniper.BurstRate = 1.2f; sniper.BurstRate2 = 0.4f; sniper.BurstRate3 = 1.2f;
            sniper.CurAmmoCount = 5; sniper.MaxAmmoCount = 5; sniper.CurCatrige = 2; sniper.MaxCatrige = 2;
            sniper.Fire = fire; sniper.Reload = reloadClip; sniper.textt = ammo1; sniper.textt2 = name1; sniper.textt3 = rapidTime;
            // The sniper also writes textt3 to the RapidTime label and holds the RapidIcon object.
            sniper.textt4 = ammo2; sniper.textt5 = name2; sniper.iconsSkorostrel = rapidIcon; sniper.atac = joystick2;

            // There is one Reload button in each layout's reload panel; a click calls Reloads on
            // all four selectable weapons, inactive ones included.
            foreach (var panel in new[] { reloadCanvas, reloadCanvas2 })
                Btn("Reload", panel, () => { pistol.Reloads(); shotgun.Reloads(); m4.Reloads(); sniper.Reloads(); });

            // The rifle with the Reload input and reload's OnGUI button, and the crossbow.
            var rifleGo = Obj("Rifle", player);
            // The rifle is a direct child of the player, outside the Weapons root and with no
            // weapon button; its labels sit straight on the HUD, and its reload component's three
            // fields all name this same strelba.
            rifleGo.AddComponent<AudioSource>();
            var rifle = rifleGo.AddComponent<strelba>();
            rifle.bullet = Bullet("Shell"); rifle.BulletForce = 2000; rifle.Muzzlelash = Flash(rifleGo);
            rifle.spawn1 = Spawn(rifleGo, "spawn1", -0.3f, 1); rifle.spawn2 = Spawn(rifleGo, "spawn2", 0, 1); rifle.spawn3 = Spawn(rifleGo, "spawn3", 0.3f, 1);
            rifle.CurAmmoCount = 10; rifle.MaxAmmoCount = 10; rifle.CurCatrige = 3; rifle.MaxCatrige = 3;
            rifle.Fire = fire; rifle.Reload = reloadClip; rifle.textt = Lbl("RifleAmmo", hud); rifle.textt2 = Lbl("RifleName", hud);
            var rifleReload = rifleGo.AddComponent<reload>();
            rifleReload.cur = rifle; rifleReload.max = rifle; rifleReload.oboima = rifle;
            // The crossbow sits on the player itself and gets its own Shell template, separate
            // from the rifle's.
            player.AddComponent<arbalet>()._thePrefab = Bullet("Shell");

            // Weapon buttons in both layouts; a picked-up weapon's buttons appear.
            foreach (var (layout, suffix) in new[] { (ui1, "1"), (ui2, "2") })
            {
                // Runs once per layout, giving each its own WeaponButtons1 or WeaponButtons2
                // panel; settingsDj later finds these by those exact names.
                var panel = Obj("WeaponButtons" + suffix, layout);
                var outline = panel.AddComponent<outlinka>();
                // Only the Pistol button starts active. Each click calls the selector's method,
                // then the panel's outlinka method for the same weapon, and every button gets a
                // disabled Outline.
                GameObject[] b = {
                    Btn("Pistol", panel, () => { selector.Pistol(); outline.clickpistol(); }),
                    Btn("Shotgun", panel, () => { selector.Shotgun(); outline.clickdrob(); }, false),
                    Btn("M4", panel, () => { selector.M4(); outline.clickm4(); }, false),
                    Btn("Sniper", panel, () => { selector.Sniper(); outline.clicksniper(); }, false) };
                foreach (var button in b) button.AddComponent<Outline>().enabled = false;
                outline.q1 = b[0]; outline.q2 = b[1]; outline.q3 = b[2]; outline.q4 = b[3];
                // Layout 1's Shotgun, M4 and Sniper buttons go to drob, m44 and Sniperka, layout
                // 2's to drob1, m441 and Sniperka1; the Pistol buttons are held only by outlinka.
                if (suffix == "1") { selector.drob = b[1]; selector.m44 = b[2]; selector.Sniperka = b[3]; }
                else { selector.drob1 = b[1]; selector.m441 = b[2]; selector.Sniperka1 = b[3]; }
            }

            // Aiming.
            var lokat = Obj("Lokat", playq, false);
            Obj("AimControl", playq).AddComponent<strelbaposition>().Lokat = lokat;

            // The house at the start, its walls, the pistol in it and its door.
            var houseGo = Obj("House", playq).At(0, 1, 0).Box(12, 4, 12, true);
            // A 12 by 4 by 12 trigger centred where the player starts. Of the parts houseNachalo
            // holds, OutdoorLight and Roof start active; HouseLight, HouseInside, HouseDecor and
            // both yards start hidden.
            var house = houseGo.AddComponent<houseNachalo>();
            house.lightact = Obj("OutdoorLight", playq); house.lightHouse = Obj("HouseLight", playq, false);
            house.krisha = Obj("Roof", playq); house.destroyy = Obj("HouseInside", playq, false); house.des = Obj("HouseDecor", playq, false);
            house.one1 = Obj("Yard1", playq, false); house.one2 = Obj("Yard2", playq, false);
            // There are three boxes at the doorway, each 1 by 3 by 4: the door's own trigger at x
            // 6, the solid DoorCollider just outside at 6.5, and the inactive solid DoorCube
            // inside at 5.5.
            var doorGo = Obj("Door", playq).At(6, 1, 0).Box(1, 3, 4, true);
            var door = doorGo.AddComponent<opendorka>();
            door.anim = doorGo.AddComponent<Animator>();
            door.collis = Obj("DoorCollider", playq).At(6.5f, 1, 0).Box(1, 3, 4);
            door.cube11 = Obj("DoorCube", playq, false).At(5.5f, 1, 0).Box(1, 3, 4);
            // Five solid walls, 4 high: north and south at z ±6.5 spanning 14, west at x -6.5
            // spanning 12. The east side at x 6.5 is split into two 5-long pieces at z ±4.5,
            // covering 2 to 7 and -7 to -2, and the 4-long door boxes fill the gap from -2 to 2.
            foreach (var (x, z, sx, sz) in new[] { (0f, 6.5f, 14f, 1f), (0f, -6.5f, 14f, 1f), (-6.5f, 0f, 1f, 12f), (6.5f, 4.5f, 1f, 5f), (6.5f, -4.5f, 1f, 5f) })
                Obj("HouseWall", playq).At(x, 1, z).Box(sx, 4, sz);
            // The pistol pickup is a 1 by 2 by 1 trigger at (3, 1, 3), inside the house. It gets
            // the weapons root, both ammo panels, all three reload objects, the door component and
            // Lokat as stelk.
            var give = Obj("PistolPickup", playq).At(3, 1, 3).Box(1, 2, 1, true).AddComponent<givepistol>();
            give.weaponss = weapons; give.canvvas = ammoPanel1; give.canvvas2 = ammoPanel2; give.reloadCanvas = reloadCanvas;
            give.reloadCanvas2 = reloadCanvas2; give.reloadCanvas3 = reloadCanvas3; give.weaponnn = door; give.stelk = lokat;

            // Pickups and their messages.
            var message = Lbl("MessageText", hud).AddComponent<guipodobr>();
            // Both message labels get 3-second timers. message serves the ammo box, the M4 drop
            // and the ammo drops; message2 serves the medkits and the shotgun and sniper drops.
            message.Timer = 3f;
            var message2 = Lbl("MessageText2", hud).AddComponent<guipodbor2>();
            message2.Timer = 3f;
            // The ammo box at (20, 1, 0) holds all four selectable weapons as test1 to test4, in
            // M4, pistol, shotgun, sniper order.
            var ammoBox = Obj("AmmoBox", playq).At(20, 1, 0).Box(1, 1, 1, true).AddComponent<ammoitem>();
            ammoBox.test1 = m4; ammoBox.test2 = pistol; ammoBox.test3 = shotgun; ammoBox.test4 = sniper; ammoBox.pod = message;
            // One medkit starts active at (-8, 1, -8); the ten below start inactive and are handed
            // to DopolnApt as lvl1 to lvl10.
            var medkit = Obj("Medkit", playq).At(-8, 1, -8).Box(1, 1, 1, true).AddComponent<aptechka>();
            medkit.pod = message2; medkit.hpplus = stats;
            var extraMedkits = Obj("ExtraMedkits", playq).AddComponent<DopolnApt>();
            var medkits = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                // Extra medkit i sits at x -15 + 3i on the z -15 row, so Medkit1 is at -15 and
                // Medkit10 at 12, three units apart.
                medkits[i] = Obj("Medkit" + (i + 1), playq, false).At(-15 + 3 * i, 1, -15).Box(1, 1, 1, true);
                var kit = medkits[i].AddComponent<aptechka>();
                kit.pod = message2; kit.hpplus = stats;
            }
            extraMedkits.lvl1 = medkits[0]; extraMedkits.lvl2 = medkits[1]; extraMedkits.lvl3 = medkits[2]; extraMedkits.lvl4 = medkits[3];
            extraMedkits.lvl5 = medkits[4]; extraMedkits.lvl6 = medkits[5]; extraMedkits.lvl7 = medkits[6]; extraMedkits.lvl8 = medkits[7];
            extraMedkits.lvl9 = medkits[8]; extraMedkits.lvl10 = medkits[9];
            var mineUI = Obj("MineUI", hud).AddComponent<MineUI>();
            mineUI.mineq = Lbl("MineMessage", hud, false);
            var metalCount = Lbl("MetalCount", hud).AddComponent<buildmetall>();
            var metalMessage = Lbl("MetalMessage", hud, false);
            for (int i = 0; i < 11; i++)
            {
                // Eleven metal pickups in two columns. Indexes 0 to 5 sit at x 15, z -5 - 3(i %
                // 6), from -5 to -20; indexes 6 to 10 sit at x -18, from -5 to -17. All share the
                // MetalCount counter and the MetalMessage label.
                var metal = Obj("Metal" + (i + 1), playq).At(i < 6 ? 15 : -18, 1, -5 - 3 * (i % 6)).Box(1, 1, 1, true).AddComponent<takemetall>();
                metal.q1 = metalCount; metal.UItakemetall = metalMessage; metal.Timer = 2f; metal.renders = Obj("model", metal.gameObject);
            }
            // The airdrop zone trigger is at (0, 1, -15); its inactive Airdrop object waits three
            // units further, at z -18.
            var airdrop = Obj("AirdropZone", playq).At(0, 1, -15).Box(2, 2, 2, true).AddComponent<airdrop>();
            airdrop.airddrop = Obj("Airdrop", playq, false).At(0, 1, -18);

            // Explosives.
            var bombButtons = Obj("BombButtons", hud);
            // The inactive On object, with its OnDynamit child, is shared by the detonate button
            // and the level controller.
            var on = Obj("On", playq, false);
            Obj("OnDynamit", on);
            // Bomb and dynamite templates are built the same way, and only the effect component
            // differs. Each gets the tag Bomba, an inactive fire child tagged Bymba with a 6 by 2
            // by 6 trigger, a model, and explosive with a 0.5 timer and an inactive tik.
            var bomb = Engine.MakePrefab(Obj("bomb", null, true, "Bomba"));
            var bombEffect = bomb.AddComponent<bomEffect>();
            bombEffect.fire = Obj("fire", bomb, false, "Bymba").Box(6, 2, 6, true); bombEffect.modelDet = Obj("model", bomb);
            var bombTimer = bomb.AddComponent<explosive>();
            bombTimer.Timer = 0.5f; bombTimer.tik = Obj("tik", bomb, false);
            var dynamite = Engine.MakePrefab(Obj("dynamite", null, true, "Bomba"));
            var dynamiteEffect = dynamite.AddComponent<effectdynamit>();
            dynamiteEffect.fire = Obj("fire", dynamite, false, "Bymba").Box(6, 2, 6, true); dynamiteEffect.modelDet = Obj("model", dynamite);
            var dynamiteTimer = dynamite.AddComponent<explosive>();
            dynamiteTimer.Timer = 0.5f; dynamiteTimer.tik = Obj("tik", dynamite, false);
            // The dynamite and mine buttons are labels with a Button added, and both place their
            // template at BuildSpawn: dynamite with kolvo 3, the mine with 1. The MineBox and each
            // drop's mine pickup get mineCount as exp.
            var dynamiteCount = Lbl("Dynamite", bombButtons).AddComponent<countdinam>();
            dynamiteCount.bullett = dynamite.transform; dynamiteCount.spawn = buildSpawn; dynamiteCount.kolvo = 3;
            dynamiteCount.gameObject.AddComponent<Button>().onClick.AddListener(dynamiteCount.CreateBabax);
            var mineCount = Lbl("Mine", bombButtons).AddComponent<explosiveCreate>();
            mineCount.bullett = bomb.transform; mineCount.spawn = buildSpawn; mineCount.kolvo = 1;
            mineCount.gameObject.AddComponent<Button>().onClick.AddListener(mineCount.CreateBabax);
            var babax = Obj("Babax", bombButtons).AddComponent<explosiveBum>();
            babax.On = on;
            babax.gameObject.AddComponent<Button>().onClick.AddListener(babax.Babax);
            // The mine box trigger is at (12, 1, 12), with its parachute object two units above at
            // y 3.
            var mineBox = Obj("MineBox", playq).At(12, 1, 12).Box(1, 1, 1, true).AddComponent<Podbormine>();
            mineBox.pod = mineUI; mineBox.exp = mineCount; mineBox.parachut = Obj("MineParachute", playq).At(12, 3, 12);

            // Building: turrets and traps for metal.
            var buildUI = Obj("BuildUI", hud, false);
            // The build UI starts hidden under the HUD, as do both panels the Build toggle
            // switches between; level.UIturrel and btnStartlvl11's Buildbtn receive the whole
            // build UI.
            var buildToggle = Obj("Build", buildUI).AddComponent<bildonoff>();
            buildToggle.gameObject.AddComponent<Button>().onClick.AddListener(buildToggle.onoff);
            var panel1 = Obj("Panel1", buildUI, false);
            var panel2 = Obj("Panel2", buildUI, false);
            buildToggle.build = panel1; buildToggle.build2 = panel2;
            var turretTemplate = TurretTemplate();
            // The trap template is a 2 by 2 by 2 trigger tagged trapstop and carrying trupstop.
            var trapTemplate = Engine.MakePrefab(Obj("trap", null, true, "trapstop")).Box(2, 2, 2, true);
            trapTemplate.AddComponent<trupstop>();
            // Panel1 ends up with two turrelcreate components, this turret one and a trap one from
            // the loop below; Panel2 has only a trap one. choose.maxturrelzadaemm gets this turret
            // component.
            var turrets = panel1.AddComponent<turrelcreate>();
            // Turrets and traps both use the MetalCount counter as stone; maxturrelzadaem starts
            // at 1, and the CreateTurel button in Panel1 becomes btnCurrent.
            turrets.bullett = turretTemplate; turrets.spawn = buildSpawn; turrets.stone = metalCount; turrets.maxturrelzadaem = 1;
            turrets.BtnTurelIA = true; turrets.Panel1 = panel1; turrets.Panel2 = panel2; turrets.pan = buildToggle;
            turrets.btnCurrent = Btn("CreateTurel", panel1, turrets.CreateTurel);
            foreach (var panel in new[] { panel1, panel2 })
            {
                var traps = panel.AddComponent<turrelcreate>();
                traps.bullett = trapTemplate; traps.spawn = buildSpawn; traps.stone = metalCount; traps.Trupp = true;
                traps.btnTrup = Btn("CreateTrup", panel, traps.CreateTrup);
            }

            // Waves.
            var level = Obj("lvl", playq).AddComponent<lvl>();
            // The wave controller starts at lvll 1 with got set; playert and players both point to
            // the same player object.
            level.lvll = 1; level.got = true; level.playert = player; level.players = player;
            level.camera1 = dropCamera; level.camera2 = mainCamera; level.headshotw = headshot;
            // BombaOn is the bomb-button row and BombaOff a hidden BombsLater label. UIlvl is the
            // hidden BossUI label that both bosses later read as UIoff, so it must be assigned
            // before they are built.
            level.On = on; level.BombaOn = bombButtons; level.BombaOff = Lbl("BombsLater", hud, false);
            level.UIturrel = buildUI; level.UIlvl = Lbl("BossUI", hud, false);
            level.ATaka = Lbl("AttackLabel", hud); level.zachita = Lbl("DefenceLabel", hud, false);
            level.top = Obj("ArrowTop", hud, false); level.down = Obj("ArrowDown", hud, false); level.right = Obj("ArrowRight", hud, false);
            level.sirena = Obj("Siren", playq);
            level.countkill = Lbl("KillsLeft", hud);
            // The KillsLeft label also carries UIsignal as sig2; sig4 and sig3 are separate wave
            // labels, and sig4 is handed to the class screen at the end.
            level.sig2 = level.countkill.AddComponent<UIsignal>();
            level.sig4 = Lbl("WaveText", hud).AddComponent<Uisignal2>();
            level.sig3 = Lbl("WaveText2", hud).AddComponent<Uisignal2>();
            Lbl("LevelText", hud).AddComponent<howlvl>().howlv = level;
            var killsPanel = Obj("trupcount", hud).AddComponent<trupcount>();
            killsPanel.model = Obj("KillsPanel", hud, false); killsPanel.proid = level;
            var objectives = Obj("Objectives", hud, false);
            // offon and level point at each other: offon.lvq is level and level.gg is offon. Of
            // its five panels only FightPanel starts shown, and EscapePanel holds EscapeText.
            var offon = objectives.AddComponent<offon>();
            offon.lvq = level;
            offon.ob1 = Lbl("FightPanel", objectives); offon.ob2 = Lbl("RestPanel", objectives, false);
            offon.ob3 = Lbl("BossPanel5", objectives, false); offon.ob4 = Lbl("BossPanel9", objectives, false);
            offon.ob5 = Obj("EscapePanel", objectives, false);
            offon.textt = Lbl("EscapeText", offon.ob5);
            level.gg = offon;

            // Drops: each level passed drops one by parachute; lvl1drop hands control back on landing.
            var mineDrops = Obj("MineDrops", playq).AddComponent<dropMineOn>();
            // The mine-drop component starts disabled with dropMinee set, gets all ten drops
            // below, and choose.MineOn later receives its object.
            mineDrops.enabled = false; mineDrops.dropMinee = true;
            var drops = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                // Drop i starts inactive at x -10 + 4i, 12 units up, at z 10, so lvl1drop is at
                // -10 and lvl10drop at 26. Its box is solid, and its rigidbody's gravity is left
                // as is, while shells turn theirs off.
                var drop = drops[i] = Obj("lvl" + (i + 1) + "drop", playq, false).At(-10 + 4 * i, 12, 10).Box(1, 1, 1);
                drop.AddComponent<Rigidbody>();
                // Each drop's parachute is a child two units above it, with an Animation;
                // parachute_opening gets it along with a clip named parachute_close.
                var parachute = Obj("parachute", drop).At(0, 2, 0);
                Anim(parachute);
                var opening = drop.AddComponent<parachute_opening>();
                opening.parachute = parachute; opening.parachute_close = Named<AnimationClip>("parachute_close");
                // Each drop gets the drop camera, the main camera and the player; isOne is true
                // for drop 1 only.
                opening.camera1 = dropCamera; opening.camera2 = mainCamera; opening.players = player; opening.isOne = i == 0;
                // The pickup trigger, 2 by 1 by 2, sits just above the drop's centre.
                var pickup = Obj("pickup", drop).At(0, 0.6f, 0).Box(2, 1, 2, true);
                // What a drop holds depends on i. Drop 1 gets podborm, drop 2 podbordrob and drop
                // 3 podborsniper, all three tied to the selector and the parachute; drops 4 to 10
                // get an ammoitem with all four weapons.
                if (i == 0) { var p = pickup.AddComponent<podborm>(); p.m4 = selector; p.pod = message; p.parachut = parachute; }
                else if (i == 1) { var p = pickup.AddComponent<podbordrob>(); p.drobb = selector; p.pod = message2; p.parachut = parachute; }
                else if (i == 2) { var p = pickup.AddComponent<podborsniper>(); p.sniperss = selector; p.pod = message2; p.parachut = parachute; }
                else { var p = pickup.AddComponent<ammoitem>(); p.test1 = m4; p.test2 = pistol; p.test3 = shotgun; p.test4 = sniper; p.pod = message; }
                // Each drop also carries a disabled dropmine, and an inactive mine two units to
                // its side whose Podbormine shares the drop's parachute.
                var mine = drop.AddComponent<dropmine>();
                mine.enabled = false;
                mine.mine = Obj("mine", drop, false).At(2, 0.6f, 0).Box(1, 1, 1, true);
                var minePickup = mine.mine.AddComponent<Podbormine>();
                minePickup.pod = mineUI; minePickup.exp = mineCount; minePickup.parachut = parachute;
            }
            level.lvl1drop = drops[0]; level.lvl2drop = drops[1]; level.lvl3drop = drops[2]; level.lvl4drop = drops[3]; level.lvl5drop = drops[4];
            level.lvl6drop = drops[5]; level.lvl7drop = drops[6]; level.lvl8drop = drops[7]; level.lvl9drop = drops[8]; level.lvl10drop = drops[9];
            mineDrops.lvl1 = drops[0]; mineDrops.lvl2 = drops[1]; mineDrops.lvl3 = drops[2]; mineDrops.lvl4 = drops[3]; mineDrops.lvl5 = drops[4];
            mineDrops.lvl6 = drops[5]; mineDrops.lvl7 = drops[6]; mineDrops.lvl8 = drops[7]; mineDrops.lvl9 = drops[8]; mineDrops.lvl10 = drops[9];

            // Zombies and the level objects that spawn them.
            var ability = Obj("Ability", hud, false).AddComponent<sposobnost>();
            // The ability object starts hidden under the HUD, tied to the sniper, and is given to
            // both zombie templates and to choose.sposobnost.
            ability.agrr = sniper;
            // zombie and zombie2 differ only in name and noExp, which is true for zombie2; only
            // zombie2 also gets zombiestats below.
            var zombie = ZombieTemplate("zombie", player, stats, level, ability, headshot, false);
            var minion = ZombieTemplate("zombie2", player, stats, level, ability, headshot, true);
            var zs = minion.AddComponent<zombiestats>();
            // zombiestats takes its die target, bloods and anims from the AIl that ZombieTemplate
            // set up, so these lines must follow the template call.
            zs.MaxHp = 100; zs.CurHp = 100; zs.diee = minion.GetComponent<AIl>(); zs.bloods = minion.GetComponent<AIl>().bloods;
            zs.anims = minion.GetComponent<AIl>().anims; zs.Timer2 = 2f; zs.Timer = 2f; zs.expa = level;
            var kamikaze = KamikazeTemplate(player, stats);
            var levels = new GameObject[10];
            // Spawn counts by level index, with level 1 at index 0; the zeros at indexes 4 and 8
            // are never read, as those levels have no spawner.
            int[] counts = { 15, 28, 27, 34, 0, 36, 80, 72, 0, 135 };
            for (int i = 0; i < 10; i++)
            {
                levels[i] = Obj("lvl" + (i + 1), playq, false);
                // Levels 5 and 9 skip the spawner; their bosses are built below. The other
                // spawners sit at the (30, 1, 30) corner inside their inactive level object.
                if (i == 4 || i == 8) continue;
                var spawner = Obj("spawner", levels[i]).At(30, 1, 30);
                // i % 3 == 2 picks indexes 2 and 5 (8 is skipped), so levels 3 and 6 use lastlvl
                // and the rest use lvl6. Level 7, index 6, for example, gets lvl6 with count 80.
                if (i % 3 == 2) { var s = spawner.AddComponent<lastlvl>(); s.obect = zombie; s.count = counts[i]; }
                else { var s = spawner.AddComponent<lvl6>(); s.obect = zombie; s.count = counts[i]; }
                // Level 4's spawner also spawns kamikazes, and level 10's also spawns zombie2
                // minions alongside its 135 zombies.
                if (i == 3) spawner.AddComponent<lvl4>().obect = kamikaze;
                if (i == 9) spawner.AddComponent<lvl5zombie>().obect = minion;
            }
            level.lvl1 = levels[0]; level.lvl2 = levels[1]; level.lvl3 = levels[2]; level.lvl4 = levels[3]; level.lvl5 = levels[4];
            level.lvl6 = levels[5]; level.lvl7 = levels[6]; level.lvl8 = levels[7]; level.lvl9 = levels[8]; level.lvl10 = levels[9];

            // Level 5: the boss with its bar, its minions, and the kill-all when it dies.
            var boss5 = Obj("zombieboss", levels[4], true, "zombie").At(30, 1, 30).Box(2, 2, 2, true);
            // The level 5 boss is tagged zombie, has a 2 by 2 by 2 trigger at the spawn corner and
            // 600 HP, and its agent moves at 1.5 while Navagent targets the player.
            boss5.AddComponent<NavMeshAgent>().speed = 1.5f;
            boss5.AddComponent<Navagent>().target = player.transform;
            var zb = boss5.AddComponent<zombieboss>();
            zb.MaxHp = 600; zb.CurHp = 600; zb.Bars = player; zb.UIoff = level.UIlvl; zb.smoke = Obj("smoke", boss5, false);
            zb.render = Obj("model", boss5); zb.objj = boss5; zb.exp = level; zb.Timer = 3f;
            // KillAll is an inactive 200 by 10 by 200 trigger tagged killall, as wide as the
            // ground.
            zb.killzombie = Obj("KillAll", levels[4], false, "killall").Box(200, 10, 200, true);
            // The player's disabled level 5 bar reads this boss; the skin made here is reused by
            // the level 9 bar.
            bar5.Char = zb; bar5.mySkin = Named<GUISkin>("skin");
            Obj("minions5", levels[4]).At(30, 1, 30).AddComponent<lvl5zombie>().obect = minion;

            // Level 9: the three-lived boss, its zone and its minions.
            var monstri = Obj("minions9", levels[8]).At(30, 1, 30);
            // Level 9 keeps its own lvl6 spawner of ten minions, outside the numbered spawner
            // loop, and the boss holds it as monstri.
            var minions9 = monstri.AddComponent<lvl6>();
            minions9.obect = minion; minions9.count = 10;
            var cylinder = Obj("Cylinder", levels[8]).At(0, 1, 20);
            // BossZone is an 8 by 3 by 8 trigger around the Cylinder at (0, 1, 20); its boss
            // component gets the player stats, a 5-second timer and a hidden warning label.
            var zoneGo = Obj("BossZone", levels[8]).At(0, 1, 20).Box(8, 3, 8, true);
            var zone = zoneGo.AddComponent<boss>();
            zone.hp = stats; zone.Timer = 5f; zone.textt = Lbl("ZoneWarning", hud, false);
            // The level 9 boss has 300 HP, speed 2 and maxDistance 2, and it gets a rise clip as
            // Reincarn besides the walk, head, attack and death clips.
            var boss9 = Obj("boss9", levels[8], true, "zombie").At(30, 1, 30).Box(2, 2, 2, true);
            boss9.AddComponent<NavMeshAgent>().speed = 2;
            Anim(boss9);
            var b9 = boss9.AddComponent<AIIBoss9>();
            b9.target = player.transform; b9.maxDistance = 2; b9.ps = stats; b9.MaxHp = 300; b9.CurHp = 300;
            b9.a_Walk = Named<AnimationClip>("walk"); b9.animsHead = Named<AnimationClip>("head"); b9.a_Attack = Named<AnimationClip>("attack");
            b9.anims = Named<AnimationClip>("death"); b9.Reincarn = Named<AnimationClip>("rise");
            b9.bloods = Obj("blood", boss9); b9.bloods.AddComponent<ParticleEmitter>();
            b9.Timer3 = 1f; b9.Timer2 = 2f; b9.Timer = 5f; b9.Timer5 = 1f; b9.expa = level; b9.headshot = headshot;
            b9.Bars = player; b9.UIoff = level.UIlvl; b9.destroycub = Obj("BossRemains", playq, false); b9.cyl = cylinder;
            b9.monstri = monstri; b9.textq = Lbl("Boss9Text", hud);
            // DebugLvl9 is a disabled component on its own object under playq. It points at the
            // boss zone and at its own object, which the boss also holds as DebugObj.
            var debug = Obj("DebugLvl9", playq).AddComponent<DebugLvl9>();
            debug.enabled = false; debug.Timer = 2f; debug.Objj = zoneGo; debug.gamObject = debug.gameObject;
            b9.DebugObj = debug.gameObject;
            var flicker = boss9.AddComponent<boss2>();
            flicker.Timer = 4f; flicker.cubik = cylinder;
            bar9.Char = b9; bar9.mySkin = bar5.mySkin;

            // Level 10 and the escape.
            var startLast = Btn("StartLastLvl", hud, () => { }, false);
            // FirePlace is a 3 by 2 by 3 trigger at (-25, 1, -25) inside level 10, holding offon
            // and the hidden last-level button; FireArrow on the player targets it.
            var firePlace = Obj("FirePlace", levels[9]).At(-25, 1, -25).Box(3, 2, 3, true).AddComponent<signal>();
            firePlace.goo = offon; firePlace.btn = startLast;
            var fireHint = Obj("FireArrow", player).AddComponent<targett>();
            fireHint.Target = firePlace.transform;
            // lvl11 starts inactive with a 15-second timer and holds the helicopter as vertolet.
            var lastLevel = Obj("lvl11", playq, false).AddComponent<lvl11>();
            lastLevel.Timer = 15f;
            var start = startLast.AddComponent<btnStartlvl11>();
            start.lvl11 = lastLevel.gameObject; start.Minbtn = mineCount.gameObject; start.Buildbtn = buildUI;
            // btnStartlvl11 gets a solid 1 by 4 by 10 Wall at (-35, 1, -25), the hidden Fire at
            // the fire place, the mine button, the build UI, offon and the level controller.
            start.cube = Obj("Wall", playq).At(-35, 1, -25).Box(1, 4, 10); start.goo = offon; start.goq = level;
            start.faer = Obj("Fire", playq, false).At(-25, 1, -25);
            // The button was made with an empty listener because Btn needs one up front;
            // StartLastLvl can only be added here, once btnStartlvl11 exists.
            startLast.GetComponent<Button>().onClick.AddListener(start.StartLastLvl);
            // LandingPad is tagged Respawn at (-30, 1, -30); it must exist before the helicopter's
            // Navagent looks it up by name a few lines below.
            Obj("LandingPad", playq, true, "Respawn").At(-30, 1, -30).Box(4, 2, 4, true);
            // The helicopter starts inactive at (-60, 1, -60), and its agent moves at 10 toward
            // the pad.
            var heli = Obj("gyrocopter", playq, false).At(-60, 1, -60).Box(3, 3, 3, true);
            lastLevel.vertolet = heli;
            heli.AddComponent<NavMeshAgent>().speed = 10;
            heli.AddComponent<Navagent>().target = Engine.FindAny("LandingPad").transform;
            var copter = heli.AddComponent<grocopter>();
            copter.anim = heli.AddComponent<Animator>(); copter.camera1 = mainCamera; copter.camera2 = heliCamera; copter.playerl = player;
            copter.camera3 = sniperCamera; copter.canvas = hud;
            // HeliDoor sits on the pad, inactive, as a 2 by 2 by 2 trigger carrying the boarding
            // and sound components; the boarding one gets the copter and the Sun object.
            var heliDoor = Obj("HeliDoor", playq, false).At(-30, 1, -30).Box(2, 2, 2, true);
            copter.triger = heliDoor;
            var boarding = heliDoor.AddComponent<gyrocopter2>();
            boarding.goo = copter; boarding.lig = sun;
            var music = Obj("Music", playq);
            music.AddComponent<AudioSource>();
            var heliSound = heliDoor.AddComponent<gyrosound>();
            heliSound.Fire2 = Named<AudioClip>("helicopter"); heliSound.music = music;
            // The Sun's disabled lightt gets sunLight, dor 0.25, a 1-second timer and the music
            // object, and owns EndCanvas, a hidden root outside playq.
            var fade = sun.AddComponent<lightt>();
            fade.enabled = false; fade.lt = sunLight; fade.dor = 0.25f; fade.Timer = 1f; fade.soundobj = music;
            var endCanvas = fade.canvOn = Obj("EndCanvas", null, false);
            var endButtons = Obj("EndButtons", endCanvas, false);
            var ready = endCanvas.AddComponent<readyloading>();
            ready.Timer = 2f; ready.loads = endButtons;

            // Game over.
            var gameOver = stats.over2 = Obj("GameOver", null, false);
            // Game over is another root outside playq, starting hidden; its WavesText component
            // points at its own object and at the level controller.
            var wavesText = Lbl("WavesText", gameOver).AddComponent<textGameOver>();
            wavesText.textt = wavesText.gameObject; wavesText.yr = level;

            // The control-scheme screen, then the intro and the HUD.
            var controlScreen = Obj("ControlScreen", playq);
            // The control-scheme screen is active inside playq, while GameCanvas with the intro
            // starts hidden. The scheme gets the intro, all four weapons, the player and
            // GameCanvas.
            var scheme = controlScreen.AddComponent<ypravleniedomenu>();
            var gameCanvas = Obj("GameCanvas", playq, false);
            var intro = gameCanvas.AddComponent<nach>();
            intro.Timer = 2f; intro.top = Obj("IntroTop", gameCanvas); intro.down = Obj("IntroBottom", gameCanvas);
            intro.canvasHp = hpPanel; intro.canvasdjoyst = joystickCanvas; intro.canvasKvest = objectives;
            intro.djtwo = joystick2.gameObject; intro.playerr = player; intro.canvas1 = ui1; intro.canvas2 = ui2;
            scheme.djoystickk = intro; scheme.q1 = m4; scheme.q2 = pistol; scheme.q3 = shotgun; scheme.q4 = sniper;
            scheme.playeeer = player; scheme.canvas2 = gameCanvas;
            Btns(controlScreen, scheme, "onedj", "twodj");
            // Each layout, while shown, keeps itself, its stick and its weapon buttons on.
            foreach (var (layout, one) in new[] { (ui1, true), (ui2, false) })
            {
                var keep = layout.AddComponent<settingsDj>();
                // FindAny looks up the weapon-button panels by name, so this must come after the
                // loop that made them; onedj is true for HUD1 only.
                keep.onedj = one; keep.weapons1 = Engine.FindAny("WeaponButtons1"); keep.weapons2 = Engine.FindAny("WeaponButtons2");
                keep.twodj = joystick2.gameObject; keep.ui1 = ui1; keep.ui2 = ui2; keep.playerq = player;
            }

            // Pause.
            var pause = Obj("Pause", playq).AddComponent<pausa>();
            // The PausaOn button sits on the HUD. The pause panel under playq starts hidden, with
            // only PauseMenu active inside it.
            Btns(hud, pause, "PausaOn");
            var pausePanel = pause.UIpausa = Obj("PausePanel", playq, false);
            pause.UImenu = Obj("PauseMenu", pausePanel);
            pause.UIsettings = Obj("PauseSettings", pausePanel, false);
            pause.UIypr = Obj("PauseControls", pausePanel, false);
            Btns(pause.UImenu, pause, "Continie", "Settings", "Restart", "vMenuu", "Exitt", "vkontatke");
            Btns(pause.UIsettings, pause, "Nizkie", "Srednie", "Visokie", "Ypravlenie", "Vmenu");
            Btns(pause.UIypr, pause, "OdinDj", "DvaDj", "Vsettings");
            // Button names repeat across screens, such as Restart in PauseMenu and GameOver or
            // Sniper in both weapon panels and the class screen, so a click by bare name can land
            // on either; a path picks one.
            Btns(gameOver, pause, "Restart", "vMenuu");
            var volume = Obj("Volume", pause.UIsettings);
            // Volume starts at 1 on both the sound component and the slider; moving the slider
            // calls Soundss with the new value.
            var sound = volume.AddComponent<sound>();
            sound.volum = 1f;
            var slider = volume.AddComponent<Slider>();
            slider.value = 1f;
            slider.onValueChanged.AddListener(sound.Soundss);
            // pause receives both gameplay cameras twice, as eff and efff and as camera1 and
            // camera2, the second stick twice, and all four selectable weapons.
            pause.eff = mainCamera; pause.efff = sniperCamera; pause.UII = hud; pause.Joystickk = joystick.gameObject;
            pause.Joystickk2 = joystick2.gameObject; pause.twodj = joystick2.gameObject; pause.ui1 = ui1; pause.ui2 = ui2;
            pause.playerq = player; pause.kosanie = shotgun; pause.kosaniee = m4; pause.kosanieee = sniper; pause.kosanieeee = pistol;
            pause.camera1 = mainCamera; pause.camera2 = sniperCamera;

            // The class screen's texts, buttons and what the perks set.
            choose.textt = Lbl("textt", canvass); choose.textt1 = Lbl("textt1", canvass); choose.textt2 = Lbl("textt2", canvass);
            // Seventeen class-screen labels go on canvass: textt, textt1, textt2, textt4 to
            // textt16 and textt144.
            choose.textt4 = Lbl("textt4", canvass); choose.textt5 = Lbl("textt5", canvass); choose.textt6 = Lbl("textt6", canvass);
            choose.textt7 = Lbl("textt7", canvass); choose.textt8 = Lbl("textt8", canvass); choose.textt9 = Lbl("textt9", canvass);
            choose.textt10 = Lbl("textt10", canvass); choose.textt11 = Lbl("textt11", canvass); choose.textt12 = Lbl("textt12", canvass);
            choose.textt13 = Lbl("textt13", canvass); choose.textt14 = Lbl("textt14", canvass); choose.textt144 = Lbl("textt144", canvass);
            choose.textt15 = Lbl("textt15", canvass); choose.textt16 = Lbl("textt16", canvass);
            // Four more texts, which choose also holds, live on other screens: two on GameOver and
            // two on EndButtons.
            choose.missionfailed = Lbl("missionfailed", gameOver); choose.vmenu = Lbl("vmenu", gameOver);
            choose.missionpassed = Lbl("missionpassed", endButtons); choose.rate = Lbl("rate", endButtons);
            choose.Alert = Obj("Alert", canvass, false);
            // Five class buttons; each reference goes into a choose field, and each click calls
            // the matching method.
            choose.med = Btn("Medic", canvass, choose.Medic); choose.razvedrka = Btn("Razved", canvass, choose.Razved);
            choose.sniperr = Btn("Sniper", canvass, choose.Sniper); choose.minerr = Btn("Miner", canvass, choose.Miner);
            choose.shturm = Btn("Shturmovik", canvass, choose.Shturmovik);
            Btn("Play", canvass, choose.Play);
            // choose reaches playq, the player and its costume, stats twice, the extra medkits,
            // movement, the turret builder, the sniper, the ability, the mine drops, the shotgun
            // and the M4.
            choose.playq = playq; choose.canvass = canvass; choose.playersam = kostum; choose.playert = player;
            choose.MaxHp = stats; choose.regenn = stats; choose.aptechki = extraMedkits; choose.speed = move;
            choose.maxturrelzadaemm = turrets; choose.SniperII = sniper; choose.sposobnost = ability.gameObject;
            choose.MineOn = mineDrops.gameObject; choose.Onn = shotgun; choose.Bolshe = m4;
            var hints = Obj("Hints", hud);
            // Ten hint objects, rus1 to rus5 and eng1 to eng5, all start hidden under Hints.
            choose.rus1 = Obj("rus1", hints, false); choose.rus2 = Obj("rus2", hints, false); choose.rus3 = Obj("rus3", hints, false);
            choose.rus4 = Obj("rus4", hints, false); choose.rus5 = Obj("rus5", hints, false);
            choose.eng1 = Obj("eng1", hints, false); choose.eng2 = Obj("eng2", hints, false); choose.eng3 = Obj("eng3", hints, false);
            choose.eng4 = Obj("eng4", hints, false); choose.eng5 = Obj("eng5", hints, false);
            // Four more references from elsewhere go to choose: offon, both message labels and the
            // sig4 wave label.
            choose.eng10 = offon; choose.enggg = message2; choose.engggg = message; choose.enr = level.sig4;
        }

        /// <summary>
        /// The zombie template is tagged zombie, with a 1 by 2 by 1 trigger, speed 2 on both the
        /// agent and speeed, 45 HP, maxDistance 1.5, a blood particle child and a hidden net child.
        /// Every zombie shares the player, stats, level, headshot and ability passed in.
        /// </summary>
        static GameObject ZombieTemplate(string name, GameObject player, PlayerStats stats, lvl level, sposobnost ability, GameObject headshot, bool noExp)
        {
            var z = Engine.MakePrefab(Obj(name, null, true, "zombie")).Box(1, 2, 1, true);
            z.AddComponent<NavMeshAgent>().speed = 2;
            Anim(z);
            var ai = z.AddComponent<AIl>();
            ai.target = player.transform; ai.maxDistance = 1.5f; ai.ps = stats; ai.MaxHp = 45; ai.CurHp = 45;
            ai.a_Walk = Named<AnimationClip>("walk"); ai.animsHead = Named<AnimationClip>("head");
            ai.a_Attack = Named<AnimationClip>("attack"); ai.anims = Named<AnimationClip>("death");
            ai.bloods = Obj("blood", z); ai.bloods.AddComponent<ParticleEmitter>();
            ai.expa = level; ai.headshot = headshot; ai.speeed = 2; ai.noExp = noExp; ai.setka = Obj("net", z, false);
            ai.Timer = 1f; ai.ata = ability;
            return z;
        }

        /// <summary>
        /// The kamikaze template has no box collider, only a trigger CharacterController. MonsterAI
        /// gets move speed 3, rotation speed 5 and maxDistance 1, and zombiebabax holds k itself,
        /// its model and a hidden explosion child.
        /// </summary>
        static GameObject KamikazeTemplate(GameObject player, PlayerStats stats)
        {
            var k = Engine.MakePrefab(Obj("zmobie_kamik", null, true, "zombie"));
            var cc = k.AddComponent<CharacterController>();
            cc.isTrigger = true; cc.size = new Vector3(1, 2, 1);
            var anim = Anim(k);
            var ai = k.AddComponent<MonsterAI>();
            ai.target = player.transform; ai.moveSpeed = 3; ai.rotationSpeed = 5; ai.maxDistance = 1; ai.ps = stats;
            ai.a_Idle = Named<AnimationClip>("idle"); ai.a_Walk = Named<AnimationClip>("walk"); ai.a_Attack = Named<AnimationClip>("attack");
            var bang = k.AddComponent<zombiebabax>();
            bang.zombabax = k; bang.one = Obj("model", k); bang.two = Obj("explosion", k, false);
            return k;
        }

        /// <summary>
        /// The turret template has a destroyturell root, a radar child with a 2 by 2 by 2 trigger,
        /// and two heads, each with its own gun and shell tag. The head at y 1 is driven by
        /// turrelupdate with a 12-unit attack distance; the one at y 1.5 by turrels, aimed at tag
        /// zombie within 10.
        /// </summary>
        static GameObject TurretTemplate()
        {
            var t = Engine.MakePrefab(Obj("turret"));
            t.AddComponent<destroyturell>();
            Obj("radar", t).Box(2, 2, 2, true).AddComponent<Radar>();
            var head = Obj("head", t).At(0, 1, 0);
            var gun = TurretGun(head, "ShellTurel2");
            var nearest = t.AddComponent<turrelupdate>();
            nearest.turretHead = head.transform; nearest.q1 = gun; nearest.attackMaximumDistance = 12;
            var head2 = Obj("head2", t).At(0, 1.5f, 0);
            var any = head2.AddComponent<turrels>();
            any.q1 = TurretGun(head2, "ShellTurel1"); any.TargetTagName = "zombie"; any.attackRange = 10;
            return t;
        }

        /// <summary>
        /// Adds an audio source and a gun to the head, with its own shell template, a spawn point
        /// one unit forward, a flash, a 0.5 timer, and ammo of 30 of 30 and 100 of 100.
        /// </summary>
        static pistolsturrel TurretGun(GameObject head, string shellTag)
        {
            head.AddComponent<AudioSource>();
            var gun = head.AddComponent<pistolsturrel>();
            gun.bullet = Bullet(shellTag); gun.spawn1 = Spawn(head, "spawn", 0, 1); gun.Muzzlelash = Flash(head);
            gun.Timer = 0.5f; gun.CurAmmoCount = 30; gun.MaxAmmoCount = 30; gun.CurCatrige = 100; gun.MaxCatrige = 100;
            return gun;
        }
    }
}
