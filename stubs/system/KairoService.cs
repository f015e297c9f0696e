// Plain stand-in for the game-server client. There is no server: the client's state is an opaque
// block that the save stores (WriteGame) and hands back on load (LoadGame), unchanged.
// Server time comes from kairo.unity.util.ClockTime (the machine clock).
namespace system
{
    public class KairoService
    {
        private static readonly KairoService instance_ = new KairoService();

        private sbyte[] state_ = new sbyte[0];

        private KairoService()
        {
        }

        public static KairoService GetInstance()
        {
            return instance_;
        }

        /// <summary>A copy of the client's state, for the save.</summary>
        public sbyte[] WriteGame()
        {
            return (sbyte[])state_.Clone();
        }

        /// <summary>Takes back the state a save held; null (an old save without it) leaves it empty.</summary>
        public void LoadGame(sbyte[] state)
        {
            state_ = state != null ? (sbyte[])state.Clone() : new sbyte[0];
        }
    }
}
