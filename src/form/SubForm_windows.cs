using kairo.unity.ui;
using kairo.unity.surface;
using surface;
using kairo.unity;
using data;
using game;
using main;
using kairo.unity.util;
using kairo;
#pragma warning disable 108, 114

namespace form {
    /// <summary>
    /// The windows _draw2 leaves to _draw3, the bodies of the Draw…Window methods _draw2 calls,
    /// and their input: a list window shows rows_ (rebuilt from the game data every frame),
    /// moves its cursor with up and down and acts on SELECT or a tap on a row; a notice shows
    /// its text and closes on a tap.
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        internal const int TYPE_SELECT_SHELF = 155;
        internal const int TYPE_LIST_BUY = 156;
        internal const int TYPE_LIST_CLERK = 157;
        internal const int TYPE_LIST_EDUCATE = 158;
        internal const int TYPE_LIST_RECIPE = 159;
        internal const int TYPE_LIST_DENDOU = 160;
        internal const int TYPE_LIST_MAIL_ORDER = 161;
        internal const int TYPE_MAIL_ORDER_RESULT = 162;
        internal const int TYPE_CONTEST = 163;
        internal const int TYPE_MOVE_SALES_LOG = 165;

        // The talk of the live contest: closing it brings the judges' verdict.
        internal bool contestLive_;

        const int ROWS_PER_PAGE = 8;
        const int ROW_H = 18;

        // The id behind each row of rows_ (a recipe, item, place, design …).
        internal int[] rowIds_;
        // The concours picked in a contest window, -1 before one is picked.
        internal int contestConcour_ = -1;
        // The kind of the shelf being added, -1 before one is picked (then its recipe).
        internal int shelfKind_ = -1;
        // The recipe picked in the recipe lab, -1 before one is picked.
        internal int laboRecipe_ = -1;
        // The step of the peddling order: three sweets, the place, the trip length.
        internal int orderStep_;

        //--------------------------------------------------------------------
        // Drawing of the types _draw2 does not handle

        void _draw3(Graphics g) {
            switch (type_) {
            case 22:
            case TYPE_NEW_CUSTOMER:
                DrawTalk(g);
                break;
            case TYPE_DIALOG:
            case TYPE_TICKET_DIALOG:
            case TYPE_SAVE:
                DrawDialog(g);
                break;
            case TYPE_EVENT:
            case TYPE_LABO_EVENT_NG:
            case TYPE_LABO_EVENT_OK:
            case TYPE_LABO_EVENT_CHALLENGE:
            case TYPE_GET_NEW_MATERIAL:
                DrawNotice(g, null);
                if (type_ == TYPE_GET_NEW_MATERIAL) {
                    DrawProductionLvUpSpecialHanabi(g);
                }
                break;
            case 23:
            case 42:
            case 70:
            case 100:
            case 111:
            case TYPE_OKASHI_MOVESALE_INFO_SET:
            case TYPE_OKASHI_OSUSUME_INFO:
                DrawOkashiInfo(g);
                break;
            case 9:
                DrawNews(g);
                break;
            case 49:
            case TYPE_CLEARPOINT:
            case TYPE_HIGH_SCORE:
            case TYPE_MAIL_ORDER_RESULT:
                DrawInfo(g, title_ != null ? title_ : MENU_STR[29], InfoLines());
                break;
            case TYPE_CLERK_INFO:
                DrawHuman(g, MENU_STR[14]);
                SetSoftLabel(AppData.softLabels_[40], AppData.softLabels_[3], null, null);
                break;
            case TYPE_FRIEND_SHOP:
                DrawFriendShop(g);
                break;
            default:
                DrawList(g);
                break;
            }
        }

        /// <summary>The talk window of types 22 and new customer: text pages and a tap to go on.</summary>
        void DrawTalk(Graphics g) {
            apdat_.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
            apdat_.DrawBox(g, 26, TYPE_INTERIOR_SELECT_KADAN, 213, 158);
            textLay_.Draw(g, 36f, 90f);
            GameView.AddTouch(2);
        }

        /// <summary>The question and one button a choice, side by side under it.</summary>
        void DrawDialog(Graphics g) {
            apdat_.DrawWindow(g, 204, 132, 0, title_ != null ? title_ : "確認");
            apdat_.DrawBox(g, 26, TYPE_INTERIOR_SELECT_KADAN, 213, 150);
            textLay_.Draw(g, 36f, 90f);
            int n = choices_.Length;
            for (int j = 0; j < n; j++) {
                int[] area = apdat_.GetEvenlyDivisionArea(30, 210, 10, j, n);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                int[] box = apdat_.DrawCommand(g, choices_[j], (area[0] + area[1]) / 2, 160, 2, select_ == j, 8, false, this, loopCounter_);
                GameView.AddTouch(g, 8, box[0], box[1] - 4, box[2], box[3] + 8, Tv(TOUCH_DECIDE, j));
            }
            if (type_ == TYPE_TICKET_DIALOG) {
                apdat_.DrawPlatinumMedal(g, 150, 36);
            }
        }

        /// <summary>A notice: the title and the text, closed by a tap anywhere.</summary>
        void DrawNotice(Graphics g, string title) {
            apdat_.DrawWindow(g, 204, 100, 0, title != null ? title : "お知らせ");
            textLay_.Draw(g, 36f, 92f);
            GameView.AddTouch(20);
        }

        /// <summary>The news: one page of the text at a time.</summary>
        void DrawNews(Graphics g) {
            int[] r = DrawWindow(g, 200, 170, "ニュース", 10, 4, 8, 1, page_, pagesNum_);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            g.DrawString(tempNewsTopic, (float)(r[7] + 6), (float)(r[4] + 4));
            textLay_.Draw(g, (float)(r[7] + 6), (float)(r[4] + 22));
            GameView.AddTouch(g, 9, 0, r[4] + 22, 120, 102, 16);
            GameView.AddTouch(g, 9, 120, r[4] + 22, 120, 102, 18);
            GameView.AddTouch(g, 9, 0, r[6], 240, 40, 20);
        }

        /// <summary>A sweet: popularity on the left, details on the right, pages for the trends.</summary>
        void DrawOkashiInfo(Graphics g) {
            // The factories with a sweet copy it to infoSweets_ and set infoNow_.
            Sweets sweets = Sweets.infoNow_ ? infoSweets_ : Sweets.GetInstance();
            int[] r = DrawWindow(g, 224, 200, sweets.name_, 2, 2, 2, 0, infoPage_, 2);
            if (infoPage_ == 0) {
                DrawOkashiPop(g, sweets, -6);
                DrawOkashiMoreDetail(g, sweets);
            } else {
                DrawAllTrendBoostWindow(g, sweets);
            }
            GameView.AddTouch(g, 10, 0, r[1] + r[3], 240, 40, 20);
            if (infoTarget_ != null) {
                SetSoftLabel(AppData.softLabels_[17], AppData.softLabels_[3], null, null);
            }
        }

        /// <summary>A window of text lines with no cursor; a tap closes it.</summary>
        void DrawInfo(Graphics g, string title, string[] lines) {
            int[] r = DrawWindow(g, 220, 40 + lines.Length * ROW_H, title, 6, 4, 8, 1, 0, 0);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            for (int i = 0; i < lines.Length; i++) {
                g.DrawString(lines[i], (float)(r[7] + 8), (float)(r[4] + 5 + i * ROW_H));
            }
            GameView.AddTouch(20);
        }

        /// <summary>
        /// The list window: title_, one page of rows_ with the cursor row highlighted, each row a
        /// touch area that picks it.
        /// </summary>
        void DrawList(Graphics g) {
            if (type_ == TYPE_LIST_MAIL_ORDER) {
                DrawMoveOrderSelect(g, true);
            }
            string title = title_ != null ? title_ : TitleFor(type_);
            if (type_ == TYPE_LIST_RECIPE) {
                // The box's fill and the SP held.
                title += " " + GameForm.GetHaveRecipeAmount() + "/" + GameForm.GetNowStockRecipeLimit() + " " + LT("所持") + apdat_.GetRecyclePoint() + "SP";
            }
            DrawList(g, title);
        }

        /// <summary>The title of windows whose factory names none.</summary>
        static string TitleFor(int type) {
            switch (type) {
            case 46: return MENU_STR[27];
            case 33: return MENU_STR[20];
            case 29: return MENU_STR[18];
            case TYPE_ITEM_USE_CLERK: return MENU_STR[47];
            default: return string.Empty;
            }
        }

        void DrawList(Graphics g, string title) {
            BuildRows();
            int count = rows_.Length;
            int pages = (count + ROWS_PER_PAGE - 1) / ROWS_PER_PAGE;
            int page = count == 0 ? 0 : select_ / ROWS_PER_PAGE;
            int[] r = DrawWindow(g, 220, 40 + ROWS_PER_PAGE * ROW_H, title, 6, 4, 8, 1, page, pages);
            if (count == 0) {
                g.SetColor(AppData.COLOR_TEXT_GRAY);
                g.DrawString("－", 120f, (float)(r[4] + 8), 2);
            }
            for (int i = page * ROWS_PER_PAGE; i < count && i < (page + 1) * ROWS_PER_PAGE; i++) {
                int y = r[4] + 5 + (i - page * ROWS_PER_PAGE) * ROW_H;
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                apdat_.DrawCommand(g, rows_[i], r[7] + 10, y, 0, select_ == i, 2, select_ == i, this, loopCounter_);
                GameView.AddTouch(g, 11, r[7], y - 3, r[5] - r[7], ROW_H, Tv(TOUCH_DECIDE, i));
            }
            SetSoftLabel(type_ == TYPE_LIST_RECIPE ? LT("売却") : null, AppData.softLabels_[3], null, null);
        }

        //--------------------------------------------------------------------
        // Input of list windows, notices and info windows

        void UpdateWindow(bool touched) {
            switch (type_) {
            case TYPE_FRIEND_SHOP:
                UpdateFriendShop(touched);
                return;
            case TYPE_CLERK_INFO when apdat_.IsPushSoftLabel(40):
                // 強化 trains the clerk shown, and the window stays open.
                Educate(humanId_);
                return;
            case 9:
            case 41:
            case 49:
            case 35:
            case 31:
            case TYPE_CLEARPOINT:
            case TYPE_HIGH_SCORE:
            case TYPE_CLERK_INFO:
            case 32 when singleHuman_:
            case TYPE_MAIL_ORDER_RESULT:
            case TYPE_SHOP_RANKING:
            case TYPE_ITEM_COMPOTISION_INFO:
            case TYPE_MOVE_SALES_RESULT:
            case TYPE_MOVE_SALES_TRESURE_RESULT:
            case TYPE_GET_DENDOU_TRESURE_RESULT:
            case TYPE_GET_CONCOUR_TRESURE_RESULT:
                if (Pulse(KEY_SELECT | KEY_TALK) || BackPushed()) {
                    if (type_ == TYPE_SHOP_RANKING) {
                        // The entry made at the invitation has had its result and its prize.
                        int medal = GameForm.GiveAwardPrize(apdat_.save_.ints[0x66]);
                        apdat_.save_.ints[0x66] = 0;
                        Close(0);
                        if (medal > 0) {
                            apdat_.frmGame_.Push(MakeTalkForm(LT("満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました", "" + medal)));
                        }
                        return;
                    } else if (type_ == 41) {
                        // The sampling is over: the live contest follows (GameForm.contestNow_).
                        GameForm.contestNow_ = true;
                    } else if (type_ == TYPE_MOVE_SALES_RESULT) {
                        // The trip is over: its log goes to the past logs, the takings are paid
                        // (half when it was cut short) and the log is emptied for the next one.
                        GameForm.SaveLogToPastLog();
                        GameForm.GetMoveSalesMoney();
                        GameForm.allMoveSellOccurenece_.RemoveAllElements();
                        ReturnEquip();
                        GameForm.SetAutoSave();
                    }
                    Close(0);
                }
                return;
            case 23:
            case 42:
            case 70:
            case 100:
            case 111:
            case TYPE_OKASHI_MOVESALE_INFO_SET:
            case TYPE_OKASHI_OSUSUME_INFO:
                UpdateOkashiInfo();
                return;
            }
            BuildRows();
            int count = rows_.Length;
            // Rows can go (an item sold out), so the cursor is kept on the list.
            select_ = count == 0 ? 0 : Clamp(select_, 0, count - 1);
            if (pageMove_ != 0) {
                select_ += pageMove_ * ROWS_PER_PAGE;
                pageMove_ = 0;
                select_ = count == 0 ? 0 : Clamp(select_, 0, count - 1);
            }
            if (count > 0) {
                if (Repeat(KEY_UP)) {
                    select_ = (select_ + count - 1) % count;
                } else if (Repeat(KEY_DOWN)) {
                    select_ = (select_ + 1) % count;
                } else if (Repeat(KEY_LEFT)) {
                    select_ = Clamp(select_ - ROWS_PER_PAGE, 0, count - 1);
                } else if (Repeat(KEY_RIGHT)) {
                    select_ = Clamp(select_ + ROWS_PER_PAGE, 0, count - 1);
                }
            }
            if (type_ == TYPE_LIST_RECIPE && Pulse(KEY_SOFT1) && count > 0 && rowIds_[select_] >= 0) {
                SellRecipe(select_, rowIds_[select_]);
            } else if ((touched || Pulse(KEY_SELECT)) && count > 0) {
                Decide(select_, rowIds_[select_]);
            } else if (BackPushed()) {
                if (type_ == TYPE_SELECT_EQUIP) {
                    // The order is called off: what was taken along goes back.
                    ReturnEquip();
                } else if (type_ == TYPE_GATYA_MENU) {
                    // The medals and the creation-point limit the lots won are credited now.
                    apdat_.frmGame_.AddSlotEstimateMedal();
                    apdat_.frmGame_.AddSlotEstimateSousakuPointUp();
                }
                Close(-1);
            }
        }

        /// <summary>Left and right turn the page; SELECT takes the sweet where the window offers it.</summary>
        void UpdateOkashiInfo() {
            if (pageMove_ != 0 || Repeat(KEY_LEFT | KEY_RIGHT)) {
                infoPage_ ^= 1;
                pageMove_ = 0;
            }
            if (infoTarget_ != null && apdat_.IsPushSoftLabel(17)) {
                infoTarget_.SetName(true);
                // The window draws its copy of the sweet: it takes the new name at once.
                infoSweets_.name_ = infoTarget_.name_;
            }
            bool pick = type_ == 42 || type_ == TYPE_OKASHI_MOVESALE_INFO_SET || type_ == TYPE_OKASHI_OSUSUME_INFO || type_ == 111;
            if (Pulse(KEY_SELECT | KEY_TALK)) {
                Close(pick ? 0 : -1);
            } else if (BackPushed()) {
                Close(-1);
            }
        }

        /// <summary>What picking row index (with its id) does in each list.</summary>
        void Decide(int index, int id) {
            switch (type_) {
            case 90:
                DecideSystemMenu(index);
                return;
            case TYPE_SELECT_SHELF when shelfKind_ < 0:
                // First the kind of the new shelf, then the recipe to display on it.
                shelfKind_ = id;
                select_ = 0;
                return;
            case TYPE_SELECT_SHELF:
                // The shelf code puts the shared sweet on GameForm.selectShelf_, as it does
                // with a sweet just made; the shelf takes the kind picked first.
                selected_ = id;
                nowSetShelf_ = true;
                nowSetShelfId_ = GameForm.selectShelf_;
                ((Sweets)GameForm.allRecipe_.ElementAt(id)).CopySweets(Sweets.GetInstance());
                GameForm.SetOkashiToShelf();
                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).SetMaxAboutKind(shelfKind_);
                break;
            case TYPE_LIST_RECIPE when id < 0:
                // The box widened by six, paid in SP.
                if (!apdat_.SubRecyclePoint(RECIPE_BOX_EXPAND_SP)) {
                    Push(MakeTalkForm(LT("SPが足りません。BOXの拡張には<0>SP必要です。", "" + RECIPE_BOX_EXPAND_SP)));
                    return;
                }
                GameForm.expandRecipeMaxAmount_++;
                GameForm.SetAutoSave();
                apdat_.AddPopup(LT("ﾚｼﾋﾟBOXが<0>個になりました", "" + GameForm.GetNowStockRecipeLimit()), 40);
                return;
            case TYPE_LIST_RECIPE:
                selected_ = id;
                Push(MakeOkashiInfoWindow(string.Empty, (Sweets)GameForm.allRecipe_.ElementAt(id)));
                return;
            case TYPE_LIST_FRIEND:
                friendShopNow_ = id;
                Push(NewForm(TYPE_FRIEND_SHOP));
                return;
            case TYPE_MOVE_SALES_PAST_LOG: {
                java.util.Vector[] logs = { GameForm.movePastLog1_, GameForm.movePastLog2_, GameForm.movePastLog3_, GameForm.movePastLog4_ };
                Push(MakeMoveSalesLogForm(logs[id]));
                return;
            }
            case TYPE_LIST_CLERK when id < 0:
                // A candidate: hired into the first free place, if the shop has one.
                if (!GameForm.CheckAddClerkOK()) {
                    return;
                }
                for (int i = 0; i < GameForm.clerkManage_.Length; i++) {
                    if (GameForm.clerkManage_[i] < 0) {
                        GameForm.clerkManage_[i] = -id;
                        break;
                    }
                }
                GameForm.SetAutoSave();
                apdat_.AddPopup(CharaName(-id), 40);
                return;
            case TYPE_LIST_CLERK:
            case 32:
                if (!singleHuman_) {
                    humanId_ = id;
                    SubForm one = new SubForm(type_ == 32 ? 32 : TYPE_CLERK_INFO);
                    clerkSelectNow_ = GetClerkSelectNowFromHumanId(id);
                    Push(one);
                    return;
                }
                break;
            case TYPE_LIST_MAIL_ORDER:
                DecideOrder(id);
                return;
            case TYPE_RECIPE_LABO:
                if (laboRecipe_ < 0) {
                    laboRecipe_ = id;
                    select_ = 0;
                    return;
                }
                if (!StartLabo(laboRecipe_, id)) {
                    return;
                }
                break;
            case TYPE_KYOUKA_RECIPE:
                DecideKyouka(id);
                return;
            case TYPE_CONTEST:
                if (contestConcour_ < 0) {
                    // First the concours, then the sweet to enter.
                    contestConcour_ = id;
                    select_ = 0;
                    return;
                }
                Close(index);
                EnterContest(contestConcour_, id);
                return;
            case TYPE_LIST_BUY:
                if (!Buy(id)) {
                    return;
                }
                break;
            case TYPE_TEST_WAIRO_SHOP:
                // The purchase goes to the store's billing; an unpaid one delivers nothing.
                if (MyBilling.GetInstance().Purchase(id)) {
                    apdat_.AddPopup(rows_[index], 40);
                } else {
                    apdat_.AddPopup(MENU_STR[50] + " ×", 40);
                }
                return;
            case TYPE_TAP_JOY:
                // The offer-wall stand-in never completes an offer: nothing is added.
                apdat_.AddPopup(MENU_STR[51] + " ×", 40);
                return;
            case 34:
                if (id != (int)apdat_.save_.ints[38]) {
                    apdat_.SetReserveProduction(id);
                }
                GameForm.DeleteNewProduction(id);
                break;
            case 46:
                if (!StartInvest(id)) {
                    return;
                }
                break;
            case 27:
                selected_ = index;
                GameForm.DeleteNewMaterial(((Material)mateList.ElementAt(index)).id_);
                Push(MakeMaterialDetailWindow());
                return;
            case TYPE_MATERIAL_USE_ITEM_LIST:
                // The ingredient first, then the item to use on it.
                selected_ = index;
                Push(MakeItemUseForm(string.Empty, index));
                return;
            case 29:
                UseItemOnMaterial(id);
                return;
            case TYPE_CLERK_USE_ITEM_LIST:
                Push(MakeItemUseClerkForm(string.Empty, GetClerkSelectNowFromHumanId(id)));
                return;
            case TYPE_ITEM_USE_CLERK:
                UseItemOnClerk(id);
                return;
            case 75:
                // The item that comes out of the combining shows.
                if (Compose(id)) {
                    Push(NewForm(TYPE_ITEM_COMPOTISION_INFO));
                }
                return;
            case TYPE_GATYA_MENU:
                DrawLot();
                return;
            case TYPE_LIST_DENDOU:
                // The challenge opens the making screen; with too few points a talk says so.
                nowDendouSelect_ = id;
                Close(index);
                if (!MakingForm.StartDendou(id)) {
                    formMan_.Push(MakeTalkForm("創作ﾎﾟｲﾝﾄが足りません。"));
                }
                return;
            case TYPE_CHARA_MAKE_UPPER:
                // The manager's figure as friends see it takes the look of the one picked; the
                // save keeps it (the load reads it back into GameForm.myself_*).
                if (id >= 0 && id < GameForm.charas_.Size()) {
                    Character look = (Character)GameForm.charas_.ElementAt(id);
                    apdat_.save_.ints[AppData.SAVEI_MYSELF_HEAD] = GameForm.myself_head = look.head_;
                    apdat_.save_.ints[AppData.SAVEI_MYSELF_UPPER] = GameForm.myself_upper = look.bodyUpper_;
                    apdat_.save_.ints[AppData.SAVEI_MYSELF_LOWER] = GameForm.myself_lower = look.bodyLower_;
                }
                break;
            case TYPE_SHOP_RANKING_INVITATION:
                // The award entered; its result comes with the ranking window (CheckEntryAward).
                rankingSelect_ = id;
                // The rows are clerk, satisfaction, material, each at its tier; the entry is saved as
                // AppData's ENTRY_AWARD_ value (nothing for a kind whose four tiers are all won).
                apdat_.save_.ints[0x66] = GameForm.GetAwardEntry(new int[] { 0, 2, 1 }[id]);
                break;
            case TYPE_SELECT_OSUSUME_MENU: {
                // The shop's recommended sweet, shown to friends.
                Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(id);
                GameForm.SetMyShopOsusumeSweets(s);
                apdat_.save_.ints[AppData.SAVEI_OSUSUME_RECIPEID] = s.recipeId_;
                break;
            }
            case TYPE_SELECT_PLACE:
                thisPlaceIdSelect_ = id;
                thisPlaceId_ = id;
                SetNowAppearCustomer();
                break;
            case TYPE_SELECT_TIME:
                planSelect_ = id;
                thisPlanTime_ = planTimeAll[id];
                break;
            case TYPE_SELECT_EQUIP:
                // An item picked fills the next slot and leaves the stock while it travels;
                // the first row, or the last slot filled, sends the truck off.
                if (id >= 0) {
                    equipItemNow_[equipItemSelect_] = id;
                    GameForm.SubNewMoveItem(id);
                    equipItemSelect_++;
                    if (equipItemSelect_ < GameForm.GetNowItemSlotAmount() && HoldsMoveItem()) {
                        return;
                    }
                }
                Close(index);
                Depart();
                return;
            case TYPE_INTERIOR_SELECT_GENKAN:
                tempReserveSelectGenkan_ = id;
                break;
            case TYPE_INTERIOR_SELECT_HASHIRA:
                tempReserveSelectHashira_ = id;
                break;
            case TYPE_INTERIOR_SELECT_HISASHI:
                tempReserveSelectHisashi_ = id;
                break;
            case TYPE_INTERIOR_SELECT_KADAN:
                tempReserveSelectKadan_ = id;
                break;
            case TYPE_INTERIOR_SELECT_SHUTTER:
                tempReserveSelectShutter_ = id;
                break;
            case TYPE_INTERIOR_SELECT_TABLE:
                tempReserveSelectTable_ = id;
                break;
            case TYPE_INTERIOR_SELECT_YANE:
                tempReserveSelectYane_ = id;
                break;
            case TYPE_INTERIOR_SELECT_INNER_SHOP:
                tempReserveSelectInnerShop_ = id;
                break;
            default:
                selected_ = id;
                break;
            }
            Close(index);
        }

        /// <summary>
        /// An item used on the ingredient picked before (mateList[selected_]), to grow it: the
        /// nowUseItemAmount_ items leave the stock and the ingredient gains a level for each
        /// rarity point of each one (the rarity is an item's only figure), up to 99. The level is
        /// one byte an ingredient in the system data (SYSSAVEB_MATERIAL_LV) and shows in a popup;
        /// the sweets made with the ingredient gain with it (GameForm.AddMaterialLvToSweets).
        /// An ingredient already at 99 takes no item. The window stays open for more.
        /// </summary>
        void UseItemOnMaterial(int itemId) {
            Material m = (Material)mateList.ElementAt(selected_);
            int n = Clamp(nowUseItemAmount_, 1, GameForm.haveEquipItemAll_[itemId]);
            sbyte[] lv = apdat_.sys_.bins[AppData.SYSSAVEB_MATERIAL_LV];
            if (lv == null || lv.Length < Material.MATERIAL_MAX) {
                sbyte[] all = new sbyte[Material.MATERIAL_MAX];
                if (lv != null) {
                    System.Array.Copy(lv, all, lv.Length);
                }
                lv = all;
                apdat_.sys_.bins[AppData.SYSSAVEB_MATERIAL_LV] = lv;
            }
            int before = lv[m.id_];
            int after = System.Math.Min(99, before + MoveItem.GetRare(itemId) * n);
            if (after == before) {
                return;
            }
            GameForm.SubNewMoveItem(itemId, n);
            lv[m.id_] = (sbyte)after;
            itemUseNowLevelUpSum = after - before;
            GameForm.AddMaterialLvToSweets(m.id_, after - before);
            apdat_.AddPopupMaterialLv(m.name_ + " Lv" + after, 40, m);
            GameForm.SetAutoSave();
        }

        /// <summary>Save, settings, high scores, the shop's info, the customers, back to the title.</summary>
        void DecideSystemMenu(int index) {
            switch (index) {
            case 0:
                Close(0);
                Save();
                break;
            case 1:
                // Closing pops this window and all above it, so the next window goes on after.
                Close(1);
                formMan_.Push(new SubForm(TYPE_CONFIG));
                break;
            case 2:
                Close(2);
                SubForm score = NewForm(TYPE_HIGH_SCORE);
                score.title_ = MENU_STR[4];
                formMan_.Push(score);
                break;
            case 3:
                Close(3);
                formMan_.Push(MakeShopInfoForm());
                break;
            case 4:
                // Every customer who comes; picking one shows that customer.
                Close(4);
                formMan_.Push(MakeCustomerDataForm());
                break;
            case 5:
                Close(5);
                formMan_.Push(MakeFriendListForm());
                break;
            default:
                Close(6);
                AppData.RemoveAllSubForms();
                formMan_.ChangeCurrentForm(apdat_.frmTitle_, false);
                break;
            }
        }

        /// <summary>
        /// One step of the peddling order. After the trip length the sweets are loaded, the
        /// trip is worked out (GameForm.CulcMoveSaleAll) and the truck sets off.
        /// </summary>
        void DecideOrder(int id) {
            switch (orderStep_) {
            case 0:
                nowMoveOkashi_1 = id;
                break;
            case 1:
                nowMoveOkashi_2 = id;
                break;
            case 2:
                nowMoveOkashi_3 = id;
                break;
            case 3:
                thisPlaceIdSelect_ = id;
                thisPlaceId_ = id;
                SetNowAppearCustomer();
                break;
            default:
                planSelect_ = id;
                thisPlanTimeSelectId_ = id;
                thisPlanTime_ = planTimeAll[id];
                GameForm.SetMoveSalesOkashi(1, (Sweets)GameForm.allRecipe_.ElementAt(nowMoveOkashi_1));
                GameForm.SetMoveSalesOkashi(2, (Sweets)GameForm.allRecipe_.ElementAt(nowMoveOkashi_2));
                GameForm.SetMoveSalesOkashi(3, (Sweets)GameForm.allRecipe_.ElementAt(nowMoveOkashi_3));
                planNow_[0] = 0;
                for (int i = 1; i < planNow_.Length; i++) {
                    planNow_[i] = -1;
                }
                Close(0);
                // With peddling items held, the truck takes some along first (the equip window
                // paints over the order, _draw2).
                for (int i = 0; i < equipItemNow_.Length; i++) {
                    equipItemNow_[i] = -1;
                }
                equipItemSelect_ = 0;
                if (HoldsMoveItem()) {
                    formMan_.Push(NewForm(TYPE_SELECT_EQUIP));
                    return;
                }
                Depart();
                return;
            }
            orderStep_++;
            select_ = 0;
        }

        /// <summary>A new trip: the last one's log and figures go, the trip is worked out ahead,
        /// it ends after the plan's length and the truck drives off.</summary>
        void Depart() {
            GameForm.InitAllMovaSalesParam();
            GameForm.CulcMoveSaleAll();
            GameForm.SetMoveSalesEndTime(apdat_.GetAppliTime() + (long)GetPlanNeedTime(0) * (GameForm.event_minute_to_second ? 1 : 60));
            GameForm.nowMoveStartFrame_ = 0;
            GameForm.SetAutoSave();
        }

        static bool HoldsMoveItem() {
            return System.Array.Exists(GameForm.haveEquipItemAll_, n => n > 0);
        }

        /// <summary>
        /// The items taken along go back to the stock (GetBackEquipItem) and the slots empty.
        /// </summary>
        static void ReturnEquip() {
            GameForm.GetBackEquipItem();
            for (int i = 0; i < equipItemNow_.Length; i++) {
                equipItemNow_[i] = -1;
            }
        }

        // SP a recipe sells for and SP the box's six more places cost: figures the code does not
        // state, invented.
        const int RECIPE_SELL_SP = 10;
        const int RECIPE_BOX_EXPAND_SP = 30;

        /// <summary>
        /// A recipe of the list (row index, slot id) sold for SP: its slot in the box is freed.
        /// One on a shelf is not sold.
        /// </summary>
        void SellRecipe(int index, int id) {
            Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(id);
            if (s.sellingNow_) {
                Push(MakeTalkForm("棚に並んでいるﾚｼﾋﾟは売却できません。"));
                return;
            }
            GameForm.EraseSelectRecipe(index);
            apdat_.AddRecyclePoint(RECIPE_SELL_SP);
            apdat_.AddPopup(LT("<0>SPもらいました！", "" + RECIPE_SELL_SP), 40);
            GameForm.SetAutoSave();
        }

        /// <summary>Medals one lot costs; the first lot is free.</summary>
        const int GATYA_COST = 100;

        /// <summary>Medals a lot can win (a figure made for this build).</summary>
        const int GATYA_MEDAL_PRIZE = 150;

        /// <summary>
        /// One lot: a design of the renovation the player does not own yet, medals, or one more
        /// point of the creation-point limit, each kind as likely as the others. The medals and
        /// the limit are credited as the lottery closes, so each is offered only while what is
        /// already won still fits under its limit. Too few medals, or nothing left to win, and a
        /// talk says so.
        /// </summary>
        void DrawLot() {
            var prizes = new System.Collections.Generic.List<int>();
            for (int kind = 0; kind < 8; kind++) {
                bool[] avail = InteriorAvail(InteriorType(kind));
                for (int i = 0; i < avail.Length; i++) {
                    if (!avail[i] && AppData.GetInteriorName(kind, i).Length > 0) {
                        prizes.Add(kind * 100 + i);
                    }
                }
            }
            var kinds = new System.Collections.Generic.List<int>();
            if (prizes.Count > 0) {
                kinds.Add(0);
            }
            if (apdat_.GetMedal() + apdat_.GetGetMedalEstimate() + GATYA_MEDAL_PRIZE <= 2999) {
                kinds.Add(1);
            }
            if (!apdat_.GetFlagGatyaGetSousakuPointUp() && GameForm.GetMakePointLimit() < 99) {
                kinds.Add(2);
            }
            bool free = !GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE];
            if (kinds.Count == 0) {
                formMan_.Push(MakeTalkForm("もう当たる景品がありません。"));
                return;
            }
            if (!free && !apdat_.SubMedal(GATYA_COST)) {
                formMan_.Push(MakeTalkForm("満足ﾒﾀﾞﾙが足りません。"));
                return;
            }
            GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE] = true;
            int won = kinds[AppData.Random(kinds.Count)];
            if (won == 1) {
                apdat_.AddGetMedalEstimate(GATYA_MEDAL_PRIZE);
                thisSlotGetInteriorName_ = LT("満足ﾒﾀﾞﾙ") + GATYA_MEDAL_PRIZE;
            } else if (won == 2) {
                apdat_.SetFlagGatyaGetSousakuPointUp(true);
                thisSlotGetInteriorName_ = LT("創作ﾎﾟｲﾝﾄ上限+1");
            } else {
                int prize = prizes[AppData.Random(prizes.Count)];
                AppData.EnableInterior(prize / 100, prize % 100);
                thisSlotGetInteriorName_ = AppData.GetInteriorName(prize / 100, prize % 100);
            }
            formMan_.Push(MakeEventForm(LT("「<0>」を<br>もらいました！", thisSlotGetInteriorName_)));
            GameForm.SetAutoSave();
        }

        /// <summary>
        /// The cost row of the lab's tables (11 rows of three courses) for a recipe: the higher
        /// its figures, the lower the row (row 0 asks the most). Every 200 of appearance, taste
        /// and flavour together is one row.
        /// </summary>
        static int LaboRank(int recipe) {
            Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(recipe);
            int total = s.finalAppearance_ + s.finalTaste_ + s.finalFlavor_;
            return 10 - Clamp(total / 200, 0, 10);
        }

        /// <summary>
        /// Starts the dice board of the recipe lab for a recipe and a course: the creation points
        /// are paid, the rare metal to dig is set, and the board runs (GameForm.UpdateSugoroku).
        /// Too few creation points and nothing starts.
        /// </summary>
        bool StartLabo(int recipe, int course) {
            int row = LaboRank(recipe) * 3 + course;
            int need = KYOUKA_NEED_MAKE_POINT[row];
            if (GameForm.GetMakePointNow() < need) {
                apdat_.AddPopup(LT("創作ﾎﾟｲﾝﾄが足りません"), 40);
                return false;
            }
            GameForm.SubMakePoint(need);
            // A fresh board, and its month of mining starts now.
            apdat_.frmGame_.SugorokuInit();
            GameForm.sugorokuTimeEla_ = 0;
            ((Sweets)GameForm.allRecipe_.ElementAt(recipe)).CopySweets(tempKyoukaSweets);
            kyoukaCourseRank_ = course;
            GameForm.sugorokuRewardPoint_ = pointReward_[course];
            GameForm.sugorokuNeedMakePoint_ = need;
            GameForm.tiyokoPointNorma_ = KYOUKA_NEED_RAREMETAL[row];
            GameForm.tiyokoHavePoint_ = 0;
            GameForm.sugorokuNormaClear_ = false;
            GameForm.sugorokuNow_ = true;
            GameForm.SetAutoSave();
            return true;
        }

        /// <summary>
        /// The upgrade after the dice board: each point won goes to a figure (a tenth more,
        /// at least 1); the last row puts the points on the recipe and closes.
        /// </summary>
        void DecideKyouka(int row) {
            if (row < 3) {
                if (nowRestKyoukaPoint_ <= 0) {
                    return;
                }
                nowRestKyoukaPoint_--;
                if (row == 0) {
                    kyoukaUpVolume++;
                } else if (row == 1) {
                    kyoukaUpTaste++;
                } else {
                    kyoukaUpFlavor++;
                }
                return;
            }
            int index = tempKyoukaSweets.recipeId_;
            if (index >= 0 && index < GameForm.allRecipe_.Size()) {
                Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(index);
                s.finalAppearance_ += kyoukaUpVolume * System.Math.Max(1, s.finalAppearance_ / 10);
                s.finalTaste_ += kyoukaUpTaste * System.Math.Max(1, s.finalTaste_ / 10);
                s.finalFlavor_ += kyoukaUpFlavor * System.Math.Max(1, s.finalFlavor_ / 10);
                GameForm.CheckRecipeRankGrant(s);
            }
            Close(0);
            InitKyoukaSweets();
            GameForm.SetAutoSave();
        }

        /// <summary>Saves the game and says so.</summary>
        void Save() {
            apdat_.SaveGame(false);
            apdat_.AddPopup(LT("セーブしました"), 40);
        }

        /// <summary>Buys one of a shop item: money down, stock down, the item to the player.</summary>
        bool Buy(int id) {
            int price = GameForm.GetPrice(id);
            if (id != 1 && GameForm.shop_item_stock[id] <= 0) {
                return false;
            }
            if (apdat_.GetNowMoney() < price) {
                apdat_.AddPopup(LT("お金が足りません"), 40);
                return false;
            }
            apdat_.SubMoney(price);
            if (id == 1) {
                // The builder's visit, at its listed price, stays on sale: the shop goes into
                // reform mode, where the new parts are paid in medals (soft label 41).
                GameForm.nowReformMode_ = true;
                return true;
            }
            GameForm.shop_item_stock[id]--;
            if (id == 37) {
                GameForm.AddHaveMakeMaxUp();
            } else {
                GameForm.AddHaveItem(id);
            }
            apdat_.AddPopup(GameForm.GetName(id), 40);
            return true;
        }

        /// <summary>
        /// A business plan picked: its price is paid and it runs from INVEST_COUNT_START
        /// (GameForm.DoInvestDevelop moves it on each business hour until it is done).
        /// </summary>
        bool StartInvest(int id) {
            int price = Invest.GetPrice(id);
            if (apdat_.GetNowMoney() < price) {
                apdat_.AddPopup(LT("お金が足りません"), 40);
                return false;
            }
            apdat_.SubMoney(price);
            apdat_.AddThisMonthInvestCost(price);
            GameForm.investAvailable_[id] = GameForm.INVEST_COUNT_START;
            GameForm.DeleteNewInvest(id);
            GameForm.SetAutoSave();
            apdat_.AddPopup(LT(Invest.GetName(id)), 40);
            return true;
        }

        //--------------------------------------------------------------------
        // Rows of each list

        void SetRows(System.Collections.Generic.List<string> rows, System.Collections.Generic.List<int> ids) {
            rows_ = rows.ToArray();
            rowIds_ = ids.ToArray();
        }

        void BuildRows() {
            var rows = new System.Collections.Generic.List<string>();
            var ids = new System.Collections.Generic.List<int>();
            switch (type_) {
            case 90: {
                string[] items = SystemMenuRows();
                for (int i = 0; i < items.Length; i++) {
                    rows.Add(items[i]);
                    ids.Add(i);
                }
                break;
            }
            case TYPE_RECIPE_LABO:
                if (laboRecipe_ >= 0) {
                    // The three courses: points won, creation points asked.
                    int rank = LaboRank(laboRecipe_);
                    for (int c = 0; c < 3; c++) {
                        rows.Add(pointReward_[c] + "P  " + LT("創作ﾎﾟｲﾝﾄ") + KYOUKA_NEED_MAKE_POINT[rank * 3 + c]);
                        ids.Add(c);
                    }
                    break;
                }
                goto case TYPE_LIST_RECIPE;
            case TYPE_KYOUKA_RECIPE: {
                // One row a figure of the sweet, with the points put on it so far.
                string[] names = { LT("ﾎﾞﾘｭｰﾑ"), LT("おいしさ"), LT("香り") };
                int[] ups = { kyoukaUpVolume, kyoukaUpTaste, kyoukaUpFlavor };
                for (int i = 0; i < 3; i++) {
                    rows.Add(names[i] + " +" + ups[i]);
                    ids.Add(i);
                }
                rows.Add(LT("残り") + " " + nowRestKyoukaPoint_ + "P");
                ids.Add(3);
                break;
            }
            case TYPE_CONTEST:
                if (contestConcour_ < 0) {
                    for (int i = 0; i < GameForm.availConcours_.Length; i++) {
                        if (GameForm.availConcours_[i] > 0) {
                            rows.Add(Concours.GetName(i) + " Lv" + System.Math.Min(GameForm.availConcours_[i], 3));
                            ids.Add(i);
                        }
                    }
                    break;
                }
                goto case TYPE_LIST_RECIPE;
            case TYPE_LIST_MAIL_ORDER:
                if (orderStep_ == 3) {
                    goto case TYPE_SELECT_PLACE;
                }
                if (orderStep_ == 4) {
                    goto case TYPE_SELECT_TIME;
                }
                for (int i = 0; i < GameForm.allRecipe_.Size(); i++) {
                    Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(i);
                    bool taken = (orderStep_ > 0 && nowMoveOkashi_1 == i) || (orderStep_ > 1 && nowMoveOkashi_2 == i);
                    if (s.recipeAvailable_ && !taken) {
                        rows.Add(s.name_);
                        ids.Add(i);
                    }
                }
                break;
            case TYPE_SELECT_SHELF when shelfKind_ < 0:
                // The open kinds, with the goods each holds and its cost a day.
                for (int k = 0; k < Shelf.KIND_MAX; k++) {
                    if (GameForm.availShelfKind_[k]) {
                        Shelf open = new Shelf();
                        open.SetMaxAboutKind(k);
                        rows.Add(LT(Shelf.GetKindName(k)) + " " + open.maxAmountsOfGoods_ + LT("個") + " " + open.upkeepCost_ + apdat_.GetCurrncy() + "/" + LT("日"));
                        ids.Add(k);
                    }
                }
                break;
            case TYPE_SELECT_SHELF:
            case 33:
            case TYPE_LIST_RECIPE:
            case TYPE_SELECT_OSUSUME_MENU:
                for (int i = 0; i < GameForm.allRecipe_.Size(); i++) {
                    Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(i);
                    if (!s.recipeAvailable_) {
                        continue;
                    }
                    // A friend's sweet goes on a shelf only while a permit is free for it.
                    if (type_ == TYPE_SELECT_SHELF && (s.sellingNow_ || s.CheckFriendSweets() && !GameForm.CheckSetFriendSetable())) {
                        continue;
                    }
                    // The recommended sweet picked last is marked.
                    bool osusume = type_ == TYPE_SELECT_OSUSUME_MENU && GameForm.myselfSweets.recipeAvailable_ && s.recipeId_ == apdat_.save_.ints[AppData.SAVEI_OSUSUME_RECIPEID];
                    rows.Add(osusume ? s.name_ + " " + LT("(ｵｽｽﾒ)") : s.name_);
                    ids.Add(i);
                }
                if (type_ == TYPE_LIST_RECIPE) {
                    // The last row widens the box by six places.
                    rows.Add(LT("BOX拡張") + " +6  " + RECIPE_BOX_EXPAND_SP + "SP");
                    ids.Add(-1);
                }
                break;
            case TYPE_LIST_BUY: {
                int[] list = GameForm.GetAvailShopAmountList();
                for (int i = 0; i < list.Length && list[i] != -1; i++) {
                    rows.Add(GameForm.GetName(list[i]) + " " + AppData.CommaSeparate(GameForm.GetPrice(list[i])) + apdat_.GetCurrncy());
                    ids.Add(list[i]);
                }
                break;
            }
            case TYPE_TEST_WAIRO_SHOP:
            case TYPE_TAP_JOY:
                rows.Add(LT("ﾌﾟﾚﾐｱﾁｹｯﾄ") + " ×1");
                ids.Add(1);
                break;
            case TYPE_SHOP_RANKING_INVITATION:
                rows.Add(new string[] { AWARD_NAME_CLERK_1, AWARD_NAME_CLERK_2, AWARD_NAME_CLERK_3, AWARD_NAME_CLERK_4, AWARD_NAME_CLERK_5 }[GameForm.GetAwardTier(0) - 1]);
                rows.Add(new string[] { AWARD_NAME_SATIS_1, AWARD_NAME_SATIS_2, AWARD_NAME_SATIS_3, AWARD_NAME_SATIS_4, AWARD_NAME_SATIS_5 }[GameForm.GetAwardTier(2) - 1]);
                rows.Add(new string[] { AWARD_NAME_MATERIAL_1, AWARD_NAME_MATERIAL_2, AWARD_NAME_MATERIAL_3, AWARD_NAME_MATERIAL_4, AWARD_NAME_MATERIAL_5 }[GameForm.GetAwardTier(1) - 1]);
                ids.Add(0);
                ids.Add(1);
                ids.Add(2);
                break;
            case TYPE_LIST_DENDOU:
                // The open challenges and the creation points each asks.
                for (int i = 0; i < GameForm.availDendouAll_.Size(); i++) {
                    Dendou d = (Dendou)GameForm.availDendouAll_.ElementAt(i);
                    rows.Add(MENU_STR[43] + " " + (i + 1) + "  " + LT("創作ﾎﾟｲﾝﾄ") + d.needMakeP_);
                    ids.Add(i);
                }
                break;
            case TYPE_GATYA_MENU:
                rows.Add(GameForm.MAIN_MENU_SHOP_GATYA + " " + (GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE] ? LT("満足ﾒﾀﾞﾙ") + GATYA_COST : "0"));
                ids.Add(0);
                break;
            case 28: {
                var seen = new System.Collections.Generic.Dictionary<int, int>();
                for (int i = 0; i < GameForm.haveItem_.Size(); i++) {
                    int id = ((ItemData)GameForm.haveItem_.ElementAt(i)).id_;
                    if (seen.ContainsKey(id)) {
                        seen[id]++;
                    } else {
                        seen[id] = 1;
                        ids.Add(id);
                    }
                }
                foreach (int id in ids) {
                    rows.Add(GameForm.GetName(id) + " ×" + seen[id]);
                }
                break;
            }
            case TYPE_SELECT_EQUIP:
                rows.Add(LT("出発"));
                ids.Add(-1);
                goto case 29;
            case 29:
            case TYPE_ITEM_USE_CLERK:
            case 75:
                // The peddling items held (the lists MakeItemUseForm and MakeItemUseClerkForm
                // build from haveEquipItemAll_).
                for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++) {
                    if (GameForm.haveEquipItemAll_[i] > 0) {
                        rows.Add(MoveItem.GetName(i) + " ×" + GameForm.haveEquipItemAll_[i]);
                        ids.Add(i);
                    }
                }
                break;
            case 27:
            case TYPE_MATERIAL_USE_ITEM_LIST:
                for (int i = 0; i < mateList.Size(); i++) {
                    rows.Add(((Material)mateList.ElementAt(i)).name_);
                    ids.Add(i);
                }
                break;
            case 32:
                if (singleHuman_ || nowAvailCustomerList_ == null) {
                    if (humanId_ >= 0) {
                        rows.Add(CharaName(humanId_));
                        ids.Add(humanId_);
                    }
                    break;
                }
                for (int i = 0; i < nowAvailCustomerList_.Length && nowAvailCustomerList_[i] != -1; i++) {
                    rows.Add(CharaName(nowAvailCustomerList_[i]));
                    ids.Add(nowAvailCustomerList_[i]);
                }
                break;
            case TYPE_LIST_CLERK:
                // The clerks in the shop, then the candidates that can be hired.
                for (int i = 0; i < GameForm.clerkManage_.Length; i++) {
                    if (GameForm.clerkManage_[i] > 0) {
                        rows.Add(CharaName(GameForm.clerkManage_[i]));
                        ids.Add(GameForm.clerkManage_[i]);
                    }
                }
                for (int i = 0; i < GameForm.availableClerkList_.Length; i++) {
                    int cand = GameForm.availableClerkList_[i];
                    if (cand > 0 && System.Array.IndexOf(GameForm.clerkManage_, cand) < 0) {
                        rows.Add(CharaName(cand) + " " + LT("(候補)"));
                        ids.Add(-cand);
                    }
                }
                break;
            case TYPE_LIST_FRIEND:
                AddFriendRows(rows, ids);
                break;
            case TYPE_LIST_EDUCATE:
            case TYPE_CLERK_USE_ITEM_LIST:
                // The clerks in the shop with their level.
                for (int i = 0; i < GameForm.clerkManage_.Length; i++) {
                    if (GameForm.clerkManage_[i] > 0) {
                        Human h = Clerk(GameForm.clerkManage_[i]);
                        rows.Add(CharaName(h.id_) + " Lv " + h.money_lv_);
                        ids.Add(h.id_);
                    }
                }
                break;
            case TYPE_CHARA_MAKE_UPPER:
                for (int i = 0; i < GameForm.clerk_.Size(); i++) {
                    Human h = (Human)GameForm.clerk_.ElementAt(i);
                    rows.Add(CharaName(h.id_));
                    ids.Add(h.id_);
                }
                break;
            case 34: {
                int[] list = GameForm.GetAvailProductAmountList();
                for (int i = 0; i < list.Length && list[i] != -1; i++) {
                    rows.Add(GameForm.GetProductionName(list[i]));
                    ids.Add(list[i]);
                }
                break;
            }
            case 46:
                for (int i = 0; i < GameForm.nowInvestAmount_; i++) {
                    rows.Add(Invest.GetName(GameForm.nowInvestIdOrder_[i]) + " " + AppData.CommaSeparate(Invest.GetPrice(GameForm.nowInvestIdOrder_[i])) + apdat_.GetCurrncy());
                    ids.Add(GameForm.nowInvestIdOrder_[i]);
                }
                break;
            case TYPE_SELECT_PLACE:
                for (int i = 0; i < 11; i++) {
                    rows.Add(MoveSellOccurence.GetPlaceName(i) + " " + CulcMoveSellPlaceAchievement(i) + "%");
                    ids.Add(i);
                }
                break;
            case TYPE_SELECT_TIME:
            case TYPE_SELECT_PLAN:
                for (int i = 0; i < planTimeAll.Length; i++) {
                    rows.Add(LT("<0>分", "" + planTimeAll[i]));
                    ids.Add(i);
                }
                break;
            case TYPE_MOVE_SALES_LOG:
                // What has happened on the trip so far, newest first.
                for (int i = nowLogVector_.Size() - 1; i >= 0; i--) {
                    MoveSellOccurence o = (MoveSellOccurence)nowLogVector_.ElementAt(i);
                    if (!o.acted_) {
                        continue;
                    }
                    rows.Add(o.releaseTimeHour_ + ":" + (o.releaseTimeMinute_ < 10 ? "0" : "") + o.releaseTimeMinute_ + " " + MoveSellOccurence.GetPlaceName((int)o.placeID_) + " " + MoveSellOccurence.GetEventName(o.textId_));
                    ids.Add(i);
                }
                break;
            case TYPE_MOVE_SALES_PAST_LOG: {
                // The last four trips, newest first, by the place they went to.
                java.util.Vector[] logs = { GameForm.movePastLog1_, GameForm.movePastLog2_, GameForm.movePastLog3_, GameForm.movePastLog4_ };
                for (int i = 0; i < logs.Length; i++) {
                    if (logs[i].Size() > 0) {
                        MoveSellOccurence first = (MoveSellOccurence)logs[i].ElementAt(0);
                        rows.Add((i + 1) + ". " + MoveSellOccurence.GetPlaceName((int)first.placeID_));
                        ids.Add(i);
                    }
                }
                break;
            }
            default:
                int kind = InteriorKind(type_);
                if (kind >= 0) {
                    bool[] avail = InteriorAvail(type_);
                    for (int i = 0; avail != null && i < avail.Length; i++) {
                        if (avail[i]) {
                            rows.Add(AppData.GetInteriorName(kind, i) + " " + InteriorCost(kind, i));
                            ids.Add(i);
                        }
                    }
                }
                break;
            }
            SetRows(rows, ids);
        }

        /// <summary>The designs the player owns for the part a renovation window picks.</summary>
        static bool[] InteriorAvail(int type) {
            switch (type) {
            case TYPE_INTERIOR_SELECT_GENKAN: return AppData.interiorAvailGenkan_;
            case TYPE_INTERIOR_SELECT_HASHIRA: return AppData.interiorAvailHashira_;
            case TYPE_INTERIOR_SELECT_HISASHI: return AppData.interiorAvailHisashi_;
            case TYPE_INTERIOR_SELECT_KADAN: return AppData.interiorAvailKadan_;
            case TYPE_INTERIOR_SELECT_SHUTTER: return AppData.interiorAvailShutter_;
            case TYPE_INTERIOR_SELECT_TABLE: return AppData.interiorAvailTable_;
            case TYPE_INTERIOR_SELECT_YANE: return AppData.interiorAvailYane_;
            case TYPE_INTERIOR_SELECT_INNER_SHOP: return AppData.interiorAvailInnerShop_;
            }
            return null;
        }

        /// <summary>The part numbers of the renovation (0 roof … 7 shutter), -1 for other windows.</summary>
        static int InteriorKind(int type) {
            switch (type) {
            case TYPE_INTERIOR_SELECT_YANE: return 0;
            case TYPE_INTERIOR_SELECT_HISASHI: return 1;
            case TYPE_INTERIOR_SELECT_HASHIRA: return 2;
            case TYPE_INTERIOR_SELECT_GENKAN: return 3;
            case TYPE_INTERIOR_SELECT_INNER_SHOP: return 4;
            case TYPE_INTERIOR_SELECT_KADAN: return 5;
            case TYPE_INTERIOR_SELECT_TABLE: return 6;
            case TYPE_INTERIOR_SELECT_SHUTTER: return 7;
            }
            return -1;
        }

        static int InteriorType(int kind) {
            int[] types = {
                TYPE_INTERIOR_SELECT_YANE, TYPE_INTERIOR_SELECT_HISASHI, TYPE_INTERIOR_SELECT_HASHIRA, TYPE_INTERIOR_SELECT_GENKAN,
                TYPE_INTERIOR_SELECT_INNER_SHOP, TYPE_INTERIOR_SELECT_KADAN, TYPE_INTERIOR_SELECT_TABLE, TYPE_INTERIOR_SELECT_SHUTTER,
            };
            return types[kind];
        }

        static int InteriorCost(int kind, int id) {
            switch (kind) {
            case 0: return AppData.GetInteriorCostYane(id);
            case 1: return AppData.GetInteriorCostHisashi(id);
            case 2: return AppData.GetInteriorCostHashira(id);
            case 3: return AppData.GetInteriorCostGenkan(id);
            case 4: return AppData.GetInteriorCostInnerShop(id);
            case 5: return AppData.GetInteriorCostKadan(id);
            case 6: return AppData.GetInteriorCostTable(id);
            default: return AppData.GetInteriorCostShutter(id);
            }
        }

        /// <summary>
        /// Enters the sweet (recipe index) for the concours at its level; the concours is held
        /// at the next 14:00 (GameForm.ProgressTime pushes the sampling window). A new entry
        /// replaces the last one.
        /// </summary>
        void EnterContest(int concour, int recipe) {
            GameForm.nowConcourId_ = concour;
            GameForm.nowConcourLv_ = System.Math.Min(GameForm.availConcours_[concour], 3);
            samplingSweets_ = new Sweets();
            ((Sweets)GameForm.allRecipe_.ElementAt(recipe)).CopySweets(samplingSweets_);
            GameForm.flag_list[GameForm.CONCOUR_REGIST] = true;
            formMan_.Push(MakeTalkForm(LT("<0>にエントリーしました。14時に開催されます!!", Concours.GetName(concour))));
            GameForm.SetAutoSave();
        }

        /// <summary>
        /// The judges taste the entered sweet against the concours' two rivals at its level: the
        /// sum of appearance, taste and flavour must beat both. A win raises the concours'
        /// level (4 when all three are won); the first win at level 3 wins over the rivals' clerks.
        /// The first win or loss, the seventh win and every concours won bring their news a little
        /// later (GameForm's delay timers).
        /// </summary>
        static string JudgeContest() {
            int concour = GameForm.nowConcourId_;
            int lv = GameForm.nowConcourLv_;
            string name = Concours.GetName(concour);
            if (com_my_end > com_rival_1_end && com_my_end > com_rival_2_end) {
                if (GameForm.availConcours_[concour] < 4) {
                    GameForm.availConcours_[concour]++;
                }
                // Several at once come one after another (the news windows share one topic).
                int wait = 0;
                if (!GameForm.flag_list[GameForm.FLAG_FIRST_CONCOUR_WIN]) {
                    wait += GameForm.CONCOUR_NEWS_WAIT;
                    GameForm.delay_time_list[GameForm.DELAY_CONCOUR_WIN] = (short)wait;
                }
                if (++apdat_.save_.ints[AppData.SAVEI_WIN_CONTEST_AMOUNT] == 7) {
                    wait += GameForm.CONCOUR_NEWS_WAIT;
                    GameForm.delay_time_list[GameForm.DELAY_CONCOUR_WIN_3] = (short)wait;
                }
                if (System.Array.TrueForAll(GameForm.availConcours_, c => c > 3)) {
                    wait += GameForm.CONCOUR_NEWS_WAIT;
                    GameForm.delay_time_list[GameForm.DELAY_CONCOUR_WIN_51] = (short)wait;
                }
                // Beaten at the top level, the rivals' two clerks ask to join the shop a little
                // later (GameForm: delay_time_list[11], SetRivalEmployable).
                if (lv == 3 && !apdat_.CheckRivalEmployable() && GameForm.delay_time_list[11] == 0) {
                    GameForm.delay_time_list[11] = 100;
                }
                return LT("<0>で優勝しました!!", name);
            }
            if (!GameForm.flag_list[GameForm.FLAG_FIRST_CONCOUR_LOSE]) {
                GameForm.delay_time_list[GameForm.DELAY_CONCOUR_LOSE] = GameForm.CONCOUR_NEWS_WAIT;
            }
            return LT("<0>で優勝できませんでした…", name);
        }

        /// <summary>
        /// The live contest (GameForm.contestNow_, once the sampling is over): the judges taste
        /// the two rivals' sweets and the entry, one page each with its points (com_*_end,
        /// rivalSweets_1/2). When it closes the judges' verdict follows (GameForm.ExamNow_).
        /// </summary>
        static SubForm MakeLiveContest() {
            int concour = GameForm.nowConcourId_;
            int lv = GameForm.nowConcourLv_;
            rivalSweets_1 = Concours.GetRivalSweets(concour, lv, 1);
            rivalSweets_2 = Concours.GetRivalSweets(concour, lv, 2);
            com_rival_1_end = rivalSweets_1.finalAppearance_ + rivalSweets_1.finalTaste_ + rivalSweets_1.finalFlavor_;
            com_rival_2_end = rivalSweets_2.finalAppearance_ + rivalSweets_2.finalTaste_ + rivalSweets_2.finalFlavor_;
            com_my_end = samplingSweets_.finalAppearance_ + samplingSweets_.finalTaste_ + samplingSweets_.finalFlavor_;
            string page = "審査員が<0>を試食します…<br><co=0066cc><1>点</co>";
            SubForm subForm = MakeTalkForm(LT("<0>が始まりました!!", Concours.GetName(concour))
                + "\t" + StringUtil.Replace(LT(page, rivalSweets_1.name_), "<1>", "" + com_rival_1_end)
                + "\t" + StringUtil.Replace(LT(page, rivalSweets_2.name_), "<1>", "" + com_rival_2_end)
                + "\t" + StringUtil.Replace(LT(page, samplingSweets_.name_), "<1>", "" + com_my_end));
            subForm.contestLive_ = true;
            return subForm;
        }

        /// <summary>The customer or clerk with that character id, or null.</summary>
        static Human FindHuman(int id) {
            for (int i = 0; i < GameForm.humans_.Size(); i++) {
                Human h = (Human)GameForm.humans_.ElementAt(i);
                if (h.id_ == id) {
                    return h;
                }
            }
            for (int i = 0; i < GameForm.clerk_.Size(); i++) {
                Human h = (Human)GameForm.clerk_.ElementAt(i);
                if (h.id_ == id) {
                    return h;
                }
            }
            return null;
        }

        static string CharaName(int id) {
            if (GameForm.charas_ == null || id < 0 || id >= GameForm.charas_.Size()) {
                return string.Empty;
            }
            return ((Character)GameForm.charas_.ElementAt(id)).name_;
        }

        /// <summary>The lines of the info windows.</summary>
        string[] InfoLines() {
            switch (type_) {
            case TYPE_HIGH_SCORE:
                return new string[] {
                    LT("ｸﾘｱﾎﾟｲﾝﾄ") + " " + AppData.CommaSeparate(apdat_.GetHighScore()),
                    LT("所持金") + " " + AppData.CommaSeparate(apdat_.GetMoneyHighScore()) + apdat_.GetCurrncy(),
                };
            case TYPE_CLEARPOINT:
                return new string[] {
                    LT("ｸﾘｱﾎﾟｲﾝﾄ") + " " + AppData.CommaSeparate(GameForm.CulcClearPoint()),
                    LT("所持金") + " " + AppData.CommaSeparate(apdat_.GetNowMoney()) + apdat_.GetCurrncy(),
                    LT("満足ﾒﾀﾞﾙ") + " " + apdat_.GetMedal(),
                };
            case TYPE_CLERK_INFO:
            case 32: {
                // A clerk's window shows the clerk of clerk_ (humans_ holds a customer twin of each clerk id)
                // and what its next training step costs.
                Human h = type_ == TYPE_CLERK_INFO ? Clerk(humanId_) : FindHuman(humanId_);
                if (h == null) {
                    return new string[] { CharaName(humanId_) };
                }
                return new string[] { CharaName(humanId_), "Lv " + h.money_lv_ + (type_ == TYPE_CLERK_INFO ? "  " + AppData.CommaSeparate(EducateCost(h)) + apdat_.GetCurrncy() : "") };
            }
            default:
                return new string[] {
                    AppData.CommaSeparate(apdat_.GetNowMoney()) + apdat_.GetCurrncy(),
                    LT("満足ﾒﾀﾞﾙ") + " " + apdat_.GetMedal(),
                    MENU_STR[28] + " " + CountIds(nowAvailCustomerList_),
                };
            }
        }

        static int CountIds(int[] list) {
            int n = 0;
            for (int i = 0; list != null && i < list.Length && list[i] != -1; i++) {
                n++;
            }
            return n;
        }

        /// <summary>Fills mateList with the ingredients the player can use.</summary>
        static void SetMateList() {
            mateList.RemoveAllElements();
            for (int i = 0; i < GameForm.materialAll_.Size() && i < GameForm.availList_.Length; i++) {
                if (GameForm.availList_[i]) {
                    mateList.AddElement(GameForm.materialAll_.ElementAt(i));
                }
            }
        }

        //--------------------------------------------------------------------
        // The Draw…Window bodies _draw2 calls

        public void DrawSamplingWindow(Graphics g) {
            DrawNotice(g, MENU_STR[13]);
            if (samplingSweets_ != null) {
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(samplingSweets_.name_, 120f, 130f, 2);
            }
        }

        public void DrawShopRankingWindow(Graphics g) {
            DrawInfo(g, MENU_STR[29], new string[] { LT("<0>位", "" + GameForm.rankingNow_) });
        }

        public void DrawCompositionInfoWindow(Graphics g) {
            DrawInfo(g, MoveItem.GetName(compInfoItemId_), new string[] { MoveItem.GetName(compInfoItemId_) + " ×" + GameForm.haveEquipItemAll_[compInfoItemId_] });
        }

        public void DrawSelectCompositionWindow(Graphics g) {
            DrawList(g);
        }

        /// <summary>The order being put together: place and trip length, above the pickers.</summary>
        public void DrawMoveOrderSelect(Graphics g, bool active) {
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            apdat_.DrawBox(g, 10, 2, 230, 22);
            g.DrawString(MoveSellOccurence.GetPlaceName(thisPlaceIdSelect_), 16f, 6f);
            g.DrawString(LT("<0>分", "" + thisPlanTime_), 224f, 6f, 4);
        }

        public void DrawSelectEquipWindow(Graphics g) {
            DrawList(g, MENU_STR[41]);
        }

        /// <summary>What a making gave the production area: the experience, the level and quality reached.</summary>
        public void DrawProductionGetExpWindow(Graphics g) {
            DrawInfo(g, GameForm.GetProductionName(nowProExpId_), new string[] {
                LT("見た目") + " +" + productUpExpRest_App_TempSum,
                LT("味") + " +" + productUpExpRest_Tas_TempSum,
                LT("風味") + " +" + productUpExpRest_Fla_TempSum,
                "Lv " + beforeProductionLv_ + " → " + (GameForm.productionLv_[nowProExpId_] + 1) + (productionLvUpDone_ ? " " + LT("レベルアップ!!") : string.Empty),
                LT("品質") + " " + beforeQuality_ + " → " + nowQuality_ });
            DrawProductionLvUpSpecialHanabi(g);
            if (productionLvUpSpecialHanabi_ > 0) {
                productionLvUpSpecialHanabi_--;
            }
        }

        /// <summary>The small notice of the special windows: header_ over text_.</summary>
        public void DrawMiniWindow(Graphics g) {
            apdat_.DrawWindow(g, 200, 90, 0, header_ != null ? header_ : string.Empty);
            string text = text_ != null ? text_ : string.Empty;
            TextLayout.Draw(g, text, 34f, 100f, 172f, 60f, Graphics.GetColorOfRGB(7, 7, 7), 4, 0);
        }

        public void DrawSelectPlaceWindow(Graphics g) {
            DrawList(g, MENU_STR[41]);
        }

        /// <summary>What the trip took in; the treasure bubble shows while its frames run.</summary>
        public void DrawMoveSalesResult(Graphics g) {
            int takings = GameForm.GetMoveSalesUriageSum();
            if (!successMoveSale) {
                takings = takings / 2 + AppData.RoundNum(takings / 2);
            }
            DrawInfo(g, MENU_STR[41], new string[] {
                MoveSellOccurence.GetPlaceName(thisPlaceId_),
                AppData.CommaSeparate(takings) + apdat_.GetCurrncy(),
            });
            if (tresureFukidashiFrame_ > 0) {
                tresureFukidashiFrame_--;
                AppData.resCom_.DrawSeb(g, 200f, 60f, 5, tresureFukidashi_ & 3);
            }
        }

        /// <summary>Medals and tickets held, at the top of the view.</summary>
        public void DrawMedalInfo(Graphics g, int x, int y) {
            apdat_.DrawMedal(g, x + 4, y + 2);
            apdat_.DrawPlatinumMedal(g, x + 120, y + 2);
        }

        public void DrawMoveSalesTresureResult(Graphics g) {
            DrawInfo(g, MENU_STR[41], new string[] { GameForm.tresureItemBuf });
        }

        public void DrawGetDendouTresureResult(Graphics g) {
            DrawNotice(g, MENU_STR[43]);
        }

        public void DrawGetConcourTresureResult(Graphics g) {
            DrawNotice(g, MENU_STR[13]);
        }

        public void DrawSelectTimeWindow(Graphics g) {
            DrawList(g, MENU_STR[41]);
        }

        public void DrawSelectPlanWindow(Graphics g) {
            DrawList(g, MENU_STR[27]);
        }

        public void DrawShopRankingInvitationWindow(Graphics g) {
            DrawList(g, LT("エントリー"));
        }

        public void DrawMaterialInfo(Graphics g) {
            DrawList(g, MENU_STR[17]);
        }

        public void DrawMaterialDetail(Graphics g) {
            int[] r = DrawWindow(g, 224, 200, tempDetailMaterial.name_, 2, 2, 2, 0, 0, 0);
            DrawMaterialMoreDetail(g, tempDetailMaterial);
            GameView.AddTouch(20);
        }

        /// <summary>The shelves in use and what each sells.</summary>
        public void DrawShelfInfo(Graphics g) {
            var lines = new System.Collections.Generic.List<string>();
            for (int i = 0; i < GameForm.shelf_.Size(); i++) {
                Shelf shelf = (Shelf)GameForm.shelf_.ElementAt(i);
                if (shelf.available_) {
                    lines.Add((i + 1) + " " + shelf.goods_.name_);
                }
            }
            if (lines.Count == 0) {
                NotAvailDraw(g);
                return;
            }
            DrawInfo(g, MENU_STR[22], lines.ToArray());
        }

        /// <summary>The list of customers, or the one tapped with its figure.</summary>
        public void DrawCustomerData(Graphics g) {
            if (!singleHuman_) {
                DrawList(g, MENU_STR[28]);
                return;
            }
            DrawHuman(g, MENU_STR[28]);
        }

        void DrawHuman(Graphics g, string title) {
            DrawInfo(g, title, InfoLines());
            if (GameForm.charas_ != null && humanId_ >= 0 && humanId_ < GameForm.charas_.Size()) {
                ((Character)GameForm.charas_.ElementAt(humanId_)).DrawWaitMove(g, 190, 130, loopCounter_ / 12 % 2);
            }
        }

        public void DrawDevelopWindow(Graphics g) {
            DrawList(g, MENU_STR[24]);
            if (rowIds_.Length > 0) {
                DrawProductionFigures(g, rowIds_[select_]);
            }
        }

        public void DrawAllOkashiWindow(Graphics g) {
            DrawList(g, MENU_STR[20]);
        }

        public void DrawHaveItem(Graphics g) {
            DrawList(g, MENU_STR[18]);
        }

        public void DrawUseItem(Graphics g) {
            DrawList(g, MENU_STR[18]);
        }

        public void DrawSystemWindow(Graphics g) {
            DrawList(g, MENU_STR[0]);
        }

        public void DrawTestWairoShop(Graphics g) {
            DrawList(g, MENU_STR[50]);
        }

        public void DrawUseItemClerk(Graphics g) {
            DrawList(g, MENU_STR[47]);
        }

        public void DrawSelectInterior(Graphics g, int type) {
            DrawList(g, MENU_STR[36]);
        }
    }
}
