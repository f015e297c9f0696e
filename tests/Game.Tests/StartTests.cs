/*
 * Drives a Player through the boot and a new game by tapping. Each test checks which form
 * FormManager holds and what text the shop screen shows.
 */
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void BootGoesOnToTheTitle()
        {
            Player p = new Player();
            p.WaitFor("はじめから");
            Assert.Same(p.Data.frmTitle_, kairo.unity.ui.FormManager.GetInstance().GetTopForm());
        }

        [Fact]
        public void NewGameByTapsOpensTheShopWithItsMoneyAndDate()
        {
            Player p = new Player();
            p.WaitFor("はじめから");
            p.TapText("はじめから");
            p.WaitFor("いらっしゃいませ!!");
            Assert.True(p.Shows("30,000"));
            // The top bar shows the month: a new game opens in April.
            Assert.Contains(p.Screen, s => s.Digits && s.Text == "4" && s.Y < 24);
            // Once the shop opens, the game form is the form at index 0 of FormManager.
            Assert.Same(p.Data.frmGame_, kairo.unity.ui.FormManager.GetInstance().GetForm(0));
        }
    }
}
