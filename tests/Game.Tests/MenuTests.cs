/*
 * Checks three parts of the main screen with a test `Player`: the customer list opened from the
 * system window, the new mark on a menu, and the medal command bar worked by the arrow keys.
 * `WaitHour` runs the game until a given clock hour, which is needed because the new mark appears
 * only when an hour begins. The tests read static state on `GameForm` and `SubForm` to see the
 * result of each key or tap.
 */
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>The customer list, the menus' new marks and the medal bar by keys (jobs 7, 11, 12).</summary>
    public class MenuTests
    {
        /// <summary>
        /// Whole hours, from the day's time in seconds: 37800 gives 10.
        /// </summary>
        static int Hour(Player p) => p.Data.GetTime() / 3600;

        static void WaitHour(Player p, int hour)
        {
            // Fails after 3000 steps if the hour is not reached.
            SystemTests.RunUntil(p, () => Hour(p) == hour, 3000);
        }

        [Fact]
        public void TheSystemWindowListsTheCustomersAndOneOpensTheirWindow()
        {
            Player p = SystemTests.NewGame();
            p.Key(Key.SOFT2);
            p.TapText("お客一覧");
            p.Wait(1);
            SubForm list = Assert.IsType<SubForm>(FormManager.GetInstance().GetTopForm());
            // The list's window is type 32.
            Assert.Equal(32, list.type_);
            int first = GameForm.GetAvailableCustomerList()[0];
            string name = ((data.Character)GameForm.charas_.ElementAt(first)).name_;
            p.TapText(name);
            p.Wait(1);
            SubForm one = Assert.IsType<SubForm>(FormManager.GetInstance().GetTopForm());
            Assert.NotSame(list, one);
            // The customer's window opens as a second `SubForm` for the first customer who is
            // available.
            Assert.Equal(first, SubForm.humanId_);
        }

        [Fact]
        public void ANewMarkComesUpWhenTheNextHourBegins()
        {
            Player p = SystemTests.NewGame();
            WaitHour(p, 10);
            p.Wait(5);
            Assert.False(GameForm.CheckNewClerkExist());
            GameForm.SetClerkAvailable(1);
            p.Wait(5);
            // A clerk made available during the hour gives no mark yet.
            Assert.False(GameForm.CheckNewClerkExist());
            WaitHour(p, 11);
            p.Wait(1);
            // The mark appears once 11:00 begins and is drawn on the clerk menu.
            Assert.True(GameForm.CheckNewClerkExist());
            Assert.True(p.Data.frmGame_.CheckDrawNewIcon(GameForm.MAIN_MENU_CLERK_DATA));
        }

        [Fact]
        public void UpOpensTheMedalBarAndLeftAndRightPickTheCommand()
        {
            Player p = SystemTests.NewGame();
            WaitHour(p, 10);
            p.Key(Key.UP);
            // Without item 38, UP does not open the bar.
            Assert.False(GameForm.bottom_command_show);
            GameForm.AddHaveItem(38);
            p.Key(Key.UP);
            Assert.True(GameForm.bottom_command_show);
            // The bar's first opening brings its talk.
            p.WaitFor("右上に表示されている満足メダ", 10);
            SystemTests.RunUntil(p, () => FormManager.GetInstance().GetTopForm() == p.Data.frmGame_, 100);
            int at = GameForm.command_select;
            p.Key(Key.RIGHT);
            // Four commands with wrap-around: RIGHT gives (at + 1) % 4, and LEFT twice gives (at +
            // 3) % 4. From 0, that is 3.
            Assert.Equal((at + 1) % 4, GameForm.command_select);
            p.Key(Key.LEFT);
            Assert.Equal(at, GameForm.command_select);
            p.Key(Key.LEFT);
            Assert.Equal((at + 3) % 4, GameForm.command_select);
            // SELECT runs the picked command: 0, rare dough, costs a medal.
            p.Key(Key.RIGHT);
            Assert.Equal(0, GameForm.command_select);
            p.Key(Key.SELECT);
            // The medal count drops to 4.
            Assert.Equal(4, p.Data.GetMedal());
            p.Key(Key.DOWN);
            // DOWN closes the bar.
            Assert.False(GameForm.bottom_command_show);
        }
    }
}
