// Plain stand-in for the framework's contract with a form that draws its game screen into an
// offscreen: each frame the form manager renders the scene into the form's offscreen before the
// form's Draw copies it to the screen.
using kairo.unity.ui;

namespace kairo.unity.graphics
{
    public interface IGameScreen
    {
        /// <summary>The offscreen the form copies to the screen, or null while it has none.</summary>
        Offscreen GetGameScreen();

        /// <summary>Draws the scene into the offscreen; false when it kept the last one.</summary>
        bool RenderGameScreen(Graphics g, Offscreen offscreen);
    }
}
