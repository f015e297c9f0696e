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
    }
}
