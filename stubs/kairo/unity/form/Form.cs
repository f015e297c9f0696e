// Plain stand-in for the framework's form class that the game's forms build on.
using kairo.unity.ui;

namespace kairo.unity.form
{
    public class Form : FormBase
    {
        public Form()
        {
        }

        public Form(int id) : base(id)
        {
        }
    }
}
