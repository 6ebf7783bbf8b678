/*
 * Builds the main menu: one canvas whose menus component gets the shown men panel, the hidden
 * settings panel and three empty labels. Buttons named after menus methods go into each panel, and
 * two standalone objects are added.
 */
using UnityEngine;
using static Player.Build;

namespace Player
{
    /// <summary>Scene 0, the main menu.</summary>
    static class Scene0
    {
        public static void Build()
        {
            var canvas = Obj("Canvas");
            var m = canvas.AddComponent<menus>();
            m.men = Obj("men", canvas);
            m.settings = Obj("settings", canvas, false);
            m.textt = Label("textt", m.men);
            m.textt2 = Label("textt2", m.men);
            m.textt3 = Label("textt3", m.men);
            Btns(m.men, m, "Play", "Settingss", "Exit", "PlayMarket", "vkontatke", "twitter", "facebook");
            Btns(m.settings, m, "Nizkie", "Srednie", "Visokie", "Nazad");
            Obj("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
            Obj("LanguageController").AddComponent<LanguageController>();
        }
    }
}
