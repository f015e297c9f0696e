using kairo.unity.ui;
using main;
#pragma warning disable 108, 114

namespace form {
    /// <summary>The figures of a production area under the list of areas (産地変更).</summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        /// <summary>
        /// Under the list: the caption of area id, its quality and level, the experience it has
        /// towards the next level (each of the three figures needs as much) and its cost a day.
        /// </summary>
        void DrawProductionFigures(Graphics g, int id) {
            int need = GameForm.GetProductionNeedExp(id);
            string[] lines = {
                LT(GameForm.GetProductionCaption(id)),
                LT("品質") + " " + GameForm.GetProductionQuality(id) + "  Lv " + (GameForm.productionLv_[id] + 1),
                LT("経験値") + " " + LT("見た目") + GameForm.productionNeedExpVolume_[id] + " " + LT("味") + GameForm.productionNeedExpTaste_[id]
                    + " " + LT("風味") + GameForm.productionNeedExpFlavor_[id],
                LT("次のLvまで") + " " + (need == int.MaxValue ? "－" : LT("各") + need),
                LT("維持費") + " " + AppData.CommaSeparate(GameForm.GetProductionContract(id)) + apdat_.GetCurrncy() + "/" + LT("日"),
            };
            apdat_.DrawBox(g, 10, 206, 230, 214 + lines.Length * ROW_H);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            for (int i = 0; i < lines.Length; i++) {
                g.DrawString(lines[i], 16f, (float)(211 + i * ROW_H));
            }
        }
    }
}
