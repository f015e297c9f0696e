// Plain stand-in for the framework's form manager: the current form at the bottom of a stack of
// pushed forms. Each frame only the top form is updated; every form is drawn, bottom first.
using System.Collections.Generic;

namespace kairo.unity.ui
{
    public class FormManager
    {
        public const int FPS = 30;

        private static FormManager instance_;

        // forms_[0] is the current form; the last one is the top form.
        private readonly List<FormBase> forms_ = new List<FormBase>();

        public static FormManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new FormManager();
            }
            return instance_;
        }

        public FormBase GetCurrentForm()
        {
            return forms_.Count > 0 ? forms_[0] : null;
        }

        public FormBase GetTopForm()
        {
            return forms_.Count > 0 ? forms_[forms_.Count - 1] : null;
        }

        public int GetFormsNum()
        {
            return forms_.Count;
        }

        public FormBase GetForm(int index)
        {
            return forms_[index];
        }

        /// <summary>
        /// Replaces the whole stack with form. The forms that leave are finished when finish is
        /// true, otherwise only suspended, so they can come back as they were.
        /// </summary>
        public bool ChangeCurrentForm(FormBase form, bool finish)
        {
            List<FormBase> old = new List<FormBase>(forms_);
            forms_.Clear();
            forms_.Add(form);
            for (int i = old.Count - 1; i >= 0; i--)
            {
                if (old[i] == form)
                {
                    continue;
                }
                if (finish)
                {
                    old[i].Finish();
                }
                else
                {
                    old[i].Suspend();
                }
            }
            form.Resume();
            return true;
        }

        public bool Push(FormBase form)
        {
            return Push(GetTopForm(), form);
        }

        /// <summary>
        /// Puts form directly above parent (which must be on the stack), so the forms one parent
        /// pushes in a row come up in the order they were pushed.
        /// </summary>
        public bool Push(FormBase parent, FormBase form)
        {
            int index = forms_.IndexOf(parent);
            if (form == null || index < 0)
            {
                return false;
            }
            FormBase covered = GetTopForm();
            forms_.Insert(index + 1, form);
            if (GetTopForm() == form)
            {
                covered.Suspend();
                form.Resume();
            }
            return true;
        }

        /// <summary>Takes form, and every form above it, off the stack.</summary>
        public bool Pop(FormBase form)
        {
            int index = forms_.IndexOf(form);
            if (index < 0)
            {
                return false;
            }
            FinishFrom(index);
            FormBase top = GetTopForm();
            if (top != null)
            {
                top.Resume();
            }
            return true;
        }

        public bool RemoveAllForms()
        {
            FinishFrom(0);
            return true;
        }

        /// <summary>Finishes and removes the forms from index up, top first.</summary>
        private void FinishFrom(int index)
        {
            while (forms_.Count > index)
            {
                FormBase removed = forms_[forms_.Count - 1];
                forms_.RemoveAt(forms_.Count - 1);
                removed.Finish();
            }
        }

        public int GetFps()
        {
            return FPS;
        }

        /// <summary>The stand-in never captures the screen.</summary>
        public bool IsCapturing()
        {
            return false;
        }

        /// <summary>
        /// One frame's input and logic: the keys, then the taps, then the top form's Update.
        /// </summary>
        public void Update()
        {
            Canvas.GetInstance().UpdateKeys();
            global::surface.GameView.GetInstance().DispatchTouches();
            FormBase top = GetTopForm();
            if (top != null)
            {
                top.Update();
            }
        }

        /// <summary>
        /// Draws every form on the stack, bottom first, collecting their touch areas. A form with an
        /// offscreen game screen first renders its scene into it.
        /// </summary>
        public void Draw(Graphics g)
        {
            global::surface.GameView view = global::surface.GameView.GetInstance();
            view.BeginPaint();
            foreach (FormBase form in forms_.ToArray())
            {
                view.SetPainter(form);
                global::kairo.unity.graphics.IGameScreen screen = form as global::kairo.unity.graphics.IGameScreen;
                global::kairo.unity.graphics.Offscreen offscreen = screen != null ? screen.GetGameScreen() : null;
                if (offscreen != null)
                {
                    screen.RenderGameScreen(offscreen.GetGraphics(), offscreen);
                }
                form.Draw(g);
            }
            view.SetPainter(null);
        }
    }
}
