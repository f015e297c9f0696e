using kairo.unity.ui;
using surface;
using data;
using main;
#pragma warning disable 108, 114

namespace form {
    /// <summary>
    /// The friends' menu (フレンド in the system window): the friends the game's server names, and
    /// each one's shop (他の店舗), whose recommended sweet comes to the recipes as a consignment
    /// recipe.
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        internal const int TYPE_LIST_FRIEND = 170;
        internal const int TYPE_FRIEND_SHOP = 171;

        // The friend (slot 0 to 9) whose shop is shown.
        static int friendShopNow_;

        /// <summary>
        /// The friends' list; customers sent by friends the server no longer names come as plain
        /// customers from now on. With no friend it says so.
        /// </summary>
        public static SubForm MakeFriendListForm() {
            apdat_.frmGame_.CheckAndDestroyMissFriendAll();
            for (int n = 0; n < 10; n++) {
                if (GameForm.GetFriendIdIfExist(n) != 0) {
                    return NewList(TYPE_LIST_FRIEND, MENU_STR[48]);
                }
            }
            return MakeTalkForm(LT("フレンドはまだいません。"));
        }

        static void AddFriendRows(System.Collections.Generic.List<string> rows, System.Collections.Generic.List<int> ids) {
            for (int n = 0; n < 10; n++) {
                if (GameForm.GetFriendIdIfExist(n) != 0) {
                    rows.Add(GameForm.GetFriendShopNameAll()[n] + " " + GameForm.GetFriendNameAll()[n]);
                    ids.Add(n);
                }
            }
        }

        /// <summary>The friend's shop as the server hands it, its shelves full of the friend's recommended sweet.</summary>
        void DrawFriendShop(Graphics g) {
            int n = friendShopNow_;
            Sweets sweets = GameForm.GetFriendSweetsAll()[n];
            GameForm.DrawFriendShopInterior(g, sweets, GameForm.GetFriendInteriorAll()[n], VIEW_H, GameForm.GetFriendDendouPointAll()[n]);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(MENU_STR[49] + " " + GameForm.GetFriendShopNameAll()[n], 10f, 8f);
            apdat_.DrawCommand(g, sweets.name_, 120, 220, 2, true, 8, false, this, loopCounter_);
            GameView.AddTouch(g, 11, 7, 26, 224, 210, Tv(TOUCH_DECIDE, 0));
            SetSoftLabel(null, AppData.softLabels_[3], null, null);
        }

        /// <summary>SELECT takes the friend's recommended sweet, while the server still names the friend.</summary>
        void UpdateFriendShop(bool touched) {
            int n = friendShopNow_;
            if (touched || Pulse(KEY_SELECT)) {
                Close(0);
                if (GameForm.GetFriendIdIfExist(n) == 0) {
                    formMan_.Push(MakeTalkForm(LT("もうフレンドではありません。")));
                    return;
                }
                GameForm.AddNewRecipe(GameForm.GetFriendSweetsAll()[n], false, true, GameForm.GetFriendNameAll()[n], GameForm.GetFriendShopNameAll()[n]);
                apdat_.AddPopup(GameForm.GetFriendSweetsAll()[n].name_, 40);
            } else if (BackPushed()) {
                Close(-1);
            }
        }
    }
}
