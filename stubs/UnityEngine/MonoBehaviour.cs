// Engine stand-in: the base of the class the engine starts (main.Main). The engine calls Start()
// once, then Update() once a frame; here example/Player plays the engine.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
