/*
 * Checks the main menu before any game starts: button labels chosen by the session's system
 * locale, the settings panel with its quality buttons, the outside link buttons, and the Play and
 * Exit buttons. Results are read from what Run prints and from scene state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.Session;

namespace Tests
{
    public class MenuTests
    {
        [Fact]
        public void MainMenuRunsFromItsButtons()
        {
            var s = new Session("ru_RU.UTF-8");
            Assert.Equal("Играть", Get<Text>("textt").text);
            Assert.Equal("Настройки", Get<Text>("textt2").text);
            Assert.Equal("Выход", Get<Text>("textt3").text);
            s.Run("click Settingss");
            Assert.False(Obj("men").activeSelf);
            Assert.True(Obj("settings").activeSelf);
            // Clicking the buttons in a different order from the pause test shows that each button
            // sets its own level, whatever the previous one was.
            foreach (var (button, level) in new[] { ("Srednie", 2), ("Visokie", 3), ("Nizkie", 1) })
            {
                s.Run("click " + button);
                Assert.Equal(level, QualitySettings.GetQualityLevel());
            }
            s.Run("click Nazad");
            Assert.True(Obj("men").activeSelf);
            Assert.False(Obj("settings").activeSelf);
            string links = s.Run("click PlayMarket", "click vkontatke", "click twitter", "click facebook");
            Assert.Equal(4, links.Split("open https://").Length - 1);
            string play = s.Run("click Play");
            Assert.DoesNotContain("interstitial", play); // nothing answers the request here
            Assert.Contains("scene 1", play);
            // Application.loadedLevel confirms the switch to scene 1, not just the printed line.
            Assert.Equal(1, Application.loadedLevel);
        }

        [Fact]
        public void ExitQuits()
        {
            var s = new Session();
            Assert.Contains("quit", s.Run("click Exit"));
            Assert.True(s.Ended);
        }

        /// <summary>
        /// be_BY gets the same label as ru_RU, while uk_UA falls back to Play.
        /// </summary>
        [Theory]
        [InlineData("be_BY.UTF-8", "Играть")]
        [InlineData("uk_UA.UTF-8", "Play")]
        public void MenuLanguageFollowsTheSystem(string lang, string play)
        {
            new Session(lang);
            Assert.Equal(play, Get<Text>("textt").text);
        }
    }
}
