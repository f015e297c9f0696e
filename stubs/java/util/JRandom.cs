namespace java.util
{
    /// <summary>
    /// Pseudo-random numbers with a settable seed.
    /// </summary>
    public class JRandom
    {
        private System.Random random_;

        public JRandom()
        {
            random_ = new System.Random();
        }

        public void SetSeed(long seed)
        {
            random_ = new System.Random((int)(seed ^ (seed >> 32)));
        }

        /// <summary>
        /// Any int, negative ones included.
        /// </summary>
        public int NextInt()
        {
            return (int)(uint)random_.NextInt64(0x100000000L);
        }
    }
}
