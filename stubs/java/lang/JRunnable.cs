// Plain stand-in for java.lang.Runnable. The code only names it as an interface a form
// implements and never runs one through it, so it declares nothing.
namespace java.lang
{
    public interface JRunnable
    {
    }
}
