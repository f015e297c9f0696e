// Plain stand-in for the engine's texture formats.
namespace UnityEngine
{
    public enum TextureFormat { RGB565 }
}
