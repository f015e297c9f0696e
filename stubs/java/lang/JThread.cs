// Plain stand-in for java.lang.Thread: the static calls the code makes on the current thread.
namespace java.lang
{
    public class JThread
    {
        public static void Yield()
        {
            System.Threading.Thread.Yield();
        }

        public static void Sleep(int millis)
        {
            System.Threading.Thread.Sleep(millis);
        }
    }
}
