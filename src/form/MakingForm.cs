/*
 * Supplies the layout, render and update hooks of a form: the layout sizes an image from the game
 * view, rendering clears z-sorted objects or sizes the view region, and Update repeats the inner
 * update each frame.
 */
namespace form {
    using kairo.unity.ui;
    using kairo.unity.graphics;
    
    public partial class MakingForm : MyFormBase {
        
        public void GameScreenLayout(out int width, out int height, out kairo.unity.ui.Image.Format format, out kairo.unity.ui.Image.Filter filterMode) {
          // Integer math scales by 100/60 and adds one; a width of 240 gives 24000/60 = 400, so
          // 401.
          width = (view_.GetGameWidth()*100/60)+1;
          height = (view_.GetGameHeight()*100/60)+1;
          format = kairo.unity.ui.Image.Format.RGB565;
          filterMode = Image.Filter.Bilinear;
        }
        
        public bool StaticRender(kairo.unity.ui.Graphics g, Offscreen offscreen) {
          apdat_.ClearZSortObjects();
          
          resetOffscreen_ = false;
          return true;
        }
        
        public bool RenderGameScreen(kairo.unity.ui.Graphics g, Offscreen offscreen) {
          bool bUseSkill_ = (apdat_.save_.ints[MakingForm.USE_SKILL_WAIT]==1);
          
          VIEW_W = (view_.GetGameWidth()-VIEW_X);
          VIEW_H = (view_.GetGameHeight()-VIEW_Y);
          
          // Skips drawing when the offscreen already has content and this form is not on top.
          if ((!(offscreen.IsEmpty)&&!(apdat_.IsTopForm(this)))) {
            return false;
          }
          int savedWidth=VIEW_W;
          int savedHeight=VIEW_H;
          // The finally restores the earlier view size even if an exception is thrown.
          try {
            {
              VIEW_W = GetGameWidth();
              VIEW_H = GetGameHeight();
            }
          }
          finally {
            VIEW_W = savedWidth;
            VIEW_H = savedHeight;
          }
          return true;
        }
        
        private double GetNowScale() {
          double nowScale = (view_.GetWidth()/240d);
          return nowScale;
        }
        
        public override bool Update() {
          bool ret = false;
          
          // Only the last result is returned; with a count of zero or less, _update never runs and
          // the result is false.
          for (int i = 0;(i<MakingForm.frameSkipMakingForm_);i++) {
            ret = _update();
          }
          
          return ret;
        }
    }
}
