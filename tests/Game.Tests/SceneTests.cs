using form;
using Xunit;

namespace Game.Tests
{
    /// <summary>The shop scene, drawn into the offscreen game screen and copied to the screen.</summary>
    public class SceneTests
    {
        [Fact]
        public void CoffeeBoughtWithMedalsShowsItsStockInTheShop()
        {
            Player p = new Player();
            p.WaitFor("はじめから");
            p.TapText("はじめから");
            p.WaitFor("いらっしゃいませ!!");
            for (int i = 0; i < 40 && p.Shows("会話ウィンドウ"); i++)
            {
                p.Tap(120, 120);
                p.Wait(10);
            }
            // A new game opens at night; the commands wait for the morning.
            for (int i = 0; i < 3000 && p.Data.GetTime() / 3600 != 9; i++)
            {
                p.Wait(1);
            }
            GameForm.AddHaveItem(38);
            p.Wait(1);
            // The left soft key turns the bottom bar to the medal commands; coffee is the fourth,
            // picked by one tap and run by the next.
            p.Key(1 << 21);
            p.Tap(3 * 60 + 30, 375);
            p.Tap(3 * 60 + 30, 375);
            p.Wait(2);
            Assert.Equal(1, p.Data.GetCoffeeStockAmount());
            // The stock by the cup in the shop, top right of the counter.
            Assert.Contains(p.Screen, s => s.Digits && s.Text == "1" && s.X > 160 && s.X < 200 && s.Y > 60 && s.Y < 90);
        }
    }
}
