/*
 * Keeps "new" markers for the invest, shop, concour, material, production, kyaku and clerk
 * categories and for eight interior groups, and draws the bottom main menu that shows these
 * markers. Each category uses two static bool arrays indexed by item id. SetTemp* writes the
 * pending (temp) array, and the Check* queries read the visible array. SetUpdateNewFlag arms a
 * one-shot request, and the next SwapAllTempNewFlag moves pending marks into view. DrawMainMenu
 * saves the graphics origin, dispatches on nowAndroidMenuSelect_ to a page drawer, overlays invest
 * progress and a weekday banner, then restores the origin; page drawers register touch areas and
 * blink an icon beside entries that CheckDrawNewIcon flags.
 */
using main;
using surface;
using kairo.unity.util;
using kairo.unity.ui;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        //
        //新規表示用.
        //

        public static void InitAllNewIcon()
        {
            // Clears every visible array so that no Check* query reports anything new.
            // swapAllNewFlag_ is not touched, so a swap that is already armed still runs later but
            // finds nothing to promote.
            for (int n = 0; n < newFlagInvest_.Length; n++)
            {
                newFlagInvest_[n] = false;
            }
            for (int n = 0; n < newFlagShop_.Length; n++)
            {
                newFlagShop_[n] = false;
            }
            for (int n = 0; n < newFlagConcour_.Length; n++)
            {
                newFlagConcour_[n] = false;
            }
            for (int n = 0; n < newFlagMaterial_.Length; n++)
            {
                newFlagMaterial_[n] = false;
            }
            for (int n = 0; n < newFlagProduction_.Length; n++)
            {
                newFlagProduction_[n] = false;
            }
            for (int n = 0; n < newFlagKyaku_.Length; n++)
            {
                newFlagKyaku_[n] = false;
            }
            for (int n = 0; n < newFlagClerk_.Length; n++)
            {
                newFlagClerk_[n] = false;
            }

            // The interior groups keep separate arrays so each group can be queried alone.
            // CheckNewInteriorExist combines them by scanning all eight.
            for (int n = 0; n < newFlagInteriorGenkan_.Length; n++)
            {
                newFlagInteriorGenkan_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorHashira_.Length; n++)
            {
                newFlagInteriorHashira_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorHisashi_.Length; n++)
            {
                newFlagInteriorHisashi_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorInnerShop_.Length; n++)
            {
                newFlagInteriorInnerShop_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorKadan_.Length; n++)
            {
                newFlagInteriorKadan_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorShutter_.Length; n++)
            {
                newFlagInteriorShutter_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorTable_.Length; n++)
            {
                newFlagInteriorTable_[n] = false;
            }
            for (int n = 0; n < newFlagInteriorYane_.Length; n++)
            {
                newFlagInteriorYane_[n] = false;
            }

            //temp.

            for (int n = 0; n < newTempFlagInvest_.Length; n++)
            {
                // The pending arrays are cleared as well. A pending mark that survived a reset
                // would reappear as new at the next armed swap.
                newTempFlagInvest_[n] = false;
            }
            for (int n = 0; n < newTempFlagShop_.Length; n++)
            {
                newTempFlagShop_[n] = false;
            }
            for (int n = 0; n < newTempFlagConcour_.Length; n++)
            {
                newTempFlagConcour_[n] = false;
            }
            for (int n = 0; n < newTempFlagMaterial_.Length; n++)
            {
                newTempFlagMaterial_[n] = false;
            }
            for (int n = 0; n < newTempFlagProduction_.Length; n++)
            {
                newTempFlagProduction_[n] = false;
            }
            for (int n = 0; n < newTempFlagKyaku_.Length; n++)
            {
                newTempFlagKyaku_[n] = false;
            }
            for (int n = 0; n < newTempFlagClerk_.Length; n++)
            {
                newTempFlagClerk_[n] = false;
            }

            for (int n = 0; n < newTempFlagInteriorGenkan_.Length; n++)
            {
                newTempFlagInteriorGenkan_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorHashira_.Length; n++)
            {
                newTempFlagInteriorHashira_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorHisashi_.Length; n++)
            {
                newTempFlagInteriorHisashi_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorInnerShop_.Length; n++)
            {
                newTempFlagInteriorInnerShop_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorKadan_.Length; n++)
            {
                newTempFlagInteriorKadan_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorShutter_.Length; n++)
            {
                newTempFlagInteriorShutter_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorTable_.Length; n++)
            {
                newTempFlagInteriorTable_[n] = false;
            }
            for (int n = 0; n < newTempFlagInteriorYane_.Length; n++)
            {
                newTempFlagInteriorYane_[n] = false;
            }
        }

        /// <summary>
        /// Only raises the request flag; nothing moves until SwapAllTempNewFlag runs. Calling this
        /// several times before a swap has the same effect as calling it once.
        /// </summary>
        public static void SetUpdateNewFlag()
        {
            swapAllNewFlag_ = true;
        }
        
        /// <summary>
        /// Returns without work unless SetUpdateNewFlag armed it. Each index whose pending flag is
        /// true is set true in the visible array of the same category, and its pending flag is
        /// cleared; visible flags already true stay true, so a swap only adds marks. Each pending
        /// array is indexed into its visible partner, so the two arrays of a category must be at
        /// least as long on the visible side. Example: pending shop {false,true} and visible
        /// {true,false} give visible {true,true} and pending {false,false}.
        /// </summary>
        public static void SwapAllTempNewFlag()
        {
            if(swapAllNewFlag_){
                for (int n = 0; n < newTempFlagInvest_.Length; n++)
                {
                    // Indices with no pending mark are skipped, so a visible mark that was already
                    // set or cleared is left exactly as it was.
                    if (!newTempFlagInvest_[n]) { continue; }
                    newTempFlagInvest_[n] = false;
                    newFlagInvest_[n] = true;
                }
                for (int n = 0; n < newTempFlagShop_.Length; n++)
                {
                    if (!newTempFlagShop_[n]) { continue; }
                    newTempFlagShop_[n] = false;
                    newFlagShop_[n] = true;
                }
                for (int n = 0; n < newTempFlagConcour_.Length; n++)
                {
                    if (!newTempFlagConcour_[n]) { continue; }
                    newTempFlagConcour_[n] = false;
                    newFlagConcour_[n] = true;
                }
                for (int n = 0; n < newTempFlagMaterial_.Length; n++)
                {
                    if (!newTempFlagMaterial_[n]) { continue; }
                    newTempFlagMaterial_[n] = false;
                    newFlagMaterial_[n] = true;
                }
                for (int n = 0; n < newTempFlagProduction_.Length; n++)
                {
                    if (!newTempFlagProduction_[n]) { continue; }
                    newTempFlagProduction_[n] = false;
                    newFlagProduction_[n] = true;
                }
                for (int n = 0; n < newTempFlagKyaku_.Length; n++)
                {
                    if (!newTempFlagKyaku_[n]) { continue; }
                    newTempFlagKyaku_[n] = false;
                    newFlagKyaku_[n] = true;
                }
                for (int n = 0; n < newTempFlagClerk_.Length; n++)
                {
                    if (!newTempFlagClerk_[n]) { continue; }
                    newTempFlagClerk_[n] = false;
                    newFlagClerk_[n] = true;
                }

                // The eight interior groups are promoted the same way as the plain categories,
                // each pending array into its own visible array.
                for (int n = 0; n < newTempFlagInteriorGenkan_.Length; n++)
                {
                    if (!newTempFlagInteriorGenkan_[n]) { continue; }
                    newTempFlagInteriorGenkan_[n] = false;
                    newFlagInteriorGenkan_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorHashira_.Length; n++)
                {
                    if (!newTempFlagInteriorHashira_[n]) { continue; }
                    newTempFlagInteriorHashira_[n] = false;
                    newFlagInteriorHashira_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorHisashi_.Length; n++)
                {
                    if (!newTempFlagInteriorHisashi_[n]) { continue; }
                    newTempFlagInteriorHisashi_[n] = false;
                    newFlagInteriorHisashi_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorInnerShop_.Length; n++)
                {
                    if (!newTempFlagInteriorInnerShop_[n]) { continue; }
                    newTempFlagInteriorInnerShop_[n] = false;
                    newFlagInteriorInnerShop_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorKadan_.Length; n++)
                {
                    if (!newTempFlagInteriorKadan_[n]) { continue; }
                    newTempFlagInteriorKadan_[n] = false;
                    newFlagInteriorKadan_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorShutter_.Length; n++)
                {
                    if (!newTempFlagInteriorShutter_[n]) { continue; }
                    newTempFlagInteriorShutter_[n] = false;
                    newFlagInteriorShutter_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorTable_.Length; n++)
                {
                    if (!newTempFlagInteriorTable_[n]) { continue; }
                    newTempFlagInteriorTable_[n] = false;
                    newFlagInteriorTable_[n] = true;
                }
                for (int n = 0; n < newTempFlagInteriorYane_.Length; n++)
                {
                    if (!newTempFlagInteriorYane_[n]) { continue; }
                    newTempFlagInteriorYane_[n] = false;
                    newFlagInteriorYane_[n] = true;
                }
                // Disarms the request, so calls made every frame cost only this bool test until
                // SetUpdateNewFlag is called again.
                swapAllNewFlag_ = false;
            }
        }

        //投資.

        //新規の投資があるか.
        public static bool CheckNewInvestExist()
        {
            // Linear scan that returns at the first true flag. An empty array yields false.
            for (int n = 0; n < newFlagInvest_.Length; n++)
            {
                if (newFlagInvest_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定の投資に新規があるか.
        public static bool CheckNewInvestId(int id)
        {
            // No range check is done: an id outside newFlagInvest_ throws
            // IndexOutOfRangeException, so callers must pass a valid investment index.
            if (newFlagInvest_[id])
            {
                return true;
            }
            return false;
        }

        //特定の投資を新規にセット.
        public static void SetTempNewInvest(int id)
        {
            // Marks the id in the pending array only. CheckNewInvestExist and CheckNewInvestId
            // stay false for it until an armed SwapAllTempNewFlag promotes it.
            newTempFlagInvest_[id] = true;
        }
        public static void SetNewInvest(int id)
        {
            // Writes the visible array directly, so the mark shows at once without waiting for a
            // swap.
            newFlagInvest_[id] = true;
        }

        //特定の投資を新規から削除.
        public static void DeleteNewInvest(int id)
        {
            // Clears only the visible flag. A pending mark for the same id is kept and will mark
            // the item again at the next armed swap.
            newFlagInvest_[id] = false;
        }

        //店内置物.

        //新規の店内置物があるか.
        public static bool CheckNewInteriorExist()
        {
            // True if any of the eight interior groups has a visible mark. This gives the same
            // result as OR-ing the eight per-group checks below, and it stops at the first hit.
            for (int n = 0; n < newFlagInteriorGenkan_.Length; n++)
            {
                if (newFlagInteriorGenkan_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorHashira_.Length; n++)
            {
                if (newFlagInteriorHashira_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorHisashi_.Length; n++)
            {
                if (newFlagInteriorHisashi_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorInnerShop_.Length; n++)
            {
                if (newFlagInteriorInnerShop_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorKadan_.Length; n++)
            {
                if (newFlagInteriorKadan_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorShutter_.Length; n++)
            {
                if (newFlagInteriorShutter_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorTable_.Length; n++)
            {
                if (newFlagInteriorTable_[n])
                {
                    return true;
                }
            }
            for (int n = 0; n < newFlagInteriorYane_.Length; n++)
            {
                if (newFlagInteriorYane_[n])
                {
                    return true;
                }
            }

            return false;
        }

        //新規の置物があるか.
        public static bool CheckNewInteriorGenkanExist()
        {
            // Per-group scans that follow the same pattern as CheckNewInteriorExist, so a caller
            // can flag just one interior group. Each returns false when its array is empty.
            for (int n = 0; n < newFlagInteriorGenkan_.Length; n++)
            {
                if (newFlagInteriorGenkan_[n])
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckNewInteriorHashiraExist()
        {
            for (int n = 0; n < newFlagInteriorHashira_.Length; n++)
            {
                if (newFlagInteriorHashira_[n])
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckNewInteriorHisashiExist()
        {
            for (int n = 0; n < newFlagInteriorHisashi_.Length; n++)
            {
                if (newFlagInteriorHisashi_[n])
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckNewInteriorInnerShopExist()
        {
            for (int n = 0; n < newFlagInteriorInnerShop_.Length; n++)
            {
                if (newFlagInteriorInnerShop_[n])
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckNewInteriorKadanExist()
        {
            for (int n = 0; n < newFlagInteriorKadan_.Length; n++)
            {
                if (newFlagInteriorKadan_[n])
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Scans only the shutter group's visible array.
        /// </summary>
        public static bool CheckNewInteriorShutterExist()
        {
            for (int n = 0; n < newFlagInteriorShutter_.Length; n++)
            {
                if (newFlagInteriorShutter_[n])
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckNewInteriorTableExist()
        {
            for (int n = 0; n < newFlagInteriorTable_.Length; n++)
            {
                if (newFlagInteriorTable_[n])
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckNewInteriorYaneExist()
        {
            for (int n = 0; n < newFlagInteriorYane_.Length; n++)
            {
                if (newFlagInteriorYane_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //商材.

        //新規の商材があるか.
        public static bool CheckNewShopExist()
        {
            // Linear scan of the visible shop array that stops at the first true flag.
            for (int n = 0; n < newFlagShop_.Length; n++)
            {
                if (newFlagShop_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定の商材に新規があるか.
        public static bool CheckNewShopId(int id)
        {
            // Unchecked index: an out-of-range id throws IndexOutOfRangeException.
            if (newFlagShop_[id])
            {
                return true;
            }
            return false;
        }

        //新規マークダマをチェックして更新.
        public static bool CheckNewGatyaExist()
        {
            // Does not use the flag arrays at all. The answer comes entirely from
            // AppData.CheckNewGatya, so the swap and init methods here have no effect on it.
            return AppData.CheckNewGatya();
        }

        //特定の商材を新規にセット.
        public static void SetTempNewShop(int id)
        {
            // Pending only; the mark becomes visible after an armed swap.
            newTempFlagShop_[id] = true;
        }
        public static void SetNewShop(int id)
        {
            newFlagShop_[id] = true;
        }

        //特定の商材を新規から削除.
        public static void DeleteNewShop(int id)
        {
            // Clears the visible flag and leaves any pending mark for the id in place.
            newFlagShop_[id] = false;
        }

        //コンクール.

        //新規のコンクールがあるか.
        public static bool CheckNewConcourExist()
        {
            // Linear scan of the visible concour array, false when nothing is marked or the array
            // is empty.
            for (int n = 0; n < newFlagConcour_.Length; n++)
            {
                if (newFlagConcour_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定のコンクールに新規があるか.
        public static bool CheckNewConcourId(int id)
        {
            if (newFlagConcour_[id])
            {
                return true;
            }
            return false;
        }

        //特定のコンクールを新規にセット.
        public static void SetTempNewConcour(int id)
        {
            // Concour marks set through this method go into the pending array and appear only
            // after SwapAllTempNewFlag promotes them.
            newTempFlagConcour_[id] = true;
        }

        //特定のコンクールを新規から削除.
        public static void DeleteNewConcour(int id)
        {
            // Clears the visible concour flag; a pending mark for the id can still bring it back
            // at the next swap.
            newFlagConcour_[id] = false;
        }

        //食材.

        //新規の食材があるか.
        public static bool CheckNewMaterialExist()
        {
            // Linear scan of the visible material array, returning at the first marked index.
            for (int n = 0; n < newFlagMaterial_.Length; n++)
            {
                if (newFlagMaterial_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定の食材に新規があるか.
        public static bool CheckNewMaterialId(int id)
        {
            if (newFlagMaterial_[id])
            {
                return true;
            }
            return false;
        }

        //特定の食材を新規にセット.
        public static void SetTempNewMaterial(int id)
        {
            // Pending path: the material stays unmarked for queries until the next armed swap.
            newTempFlagMaterial_[id] = true;
        }
        public static void SetNewMaterial(int id)
        {
            newFlagMaterial_[id] = true;
        }

        //特定の食材を新規から削除.
        public static void DeleteNewMaterial(int id)
        {
            // Visible flag only; the pending flag is untouched.
            newFlagMaterial_[id] = false;
        }

        //創作.

        //新規の創作があるか.
        public static bool CheckNewProductionExist()
        {
            // Linear scan of the visible production array.
            for (int n = 0; n < newFlagProduction_.Length; n++)
            {
                if (newFlagProduction_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定の創作に新規があるか.
        public static bool CheckNewProductionId(int id)
        {
            if (newFlagProduction_[id])
            {
                return true;
            }
            return false;
        }

        //特定の創作を新規にセット.
        public static void SetTempNewProduction(int id)
        {
            // Pending path; use SetNewProduction to mark the item immediately.
            newTempFlagProduction_[id] = true;
        }
        public static void SetNewProduction(int id)
        {
            newFlagProduction_[id] = true;
        }

        //特定の創作を新規から削除.
        public static void DeleteNewProduction(int id)
        {
            // Visible flag only; the pending flag is untouched.
            newFlagProduction_[id] = false;
        }

        //お客様の嗜好.

        //新規のお客様の嗜好があるか.
        public static bool CheckNewKyakuExist()
        {
            // Linear scan of the visible kyaku array.
            for (int n = 0; n < newFlagKyaku_.Length; n++)
            {
                if (newFlagKyaku_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定のお客様の嗜好に新規があるか.
        public static bool CheckNewKyakuId(int id)
        {
            if (newFlagKyaku_[id])
            {
                return true;
            }
            return false;
        }

        //特定のお客様の嗜好を新規にセット.
        public static void SetTempNewKyaku(int id)
        {
            // Pending path; use SetNewKyaku to mark the item immediately.
            newTempFlagKyaku_[id] = true;
        }
        public static void SetNewKyaku(int id)
        {
            newFlagKyaku_[id] = true;
        }

        //特定のお客様の嗜好を新規から削除.
        public static void DeleteNewKyaku(int id)
        {
            newFlagKyaku_[id] = false;
        }

        //店員.

        //新規の店員があるか.
        public static bool CheckNewClerkExist()
        {
            // Linear scan of the visible clerk array.
            for (int n = 0; n < newFlagClerk_.Length; n++)
            {
                if (newFlagClerk_[n])
                {
                    return true;
                }
            }
            return false;
        }

        //特定の店員に新規があるか.
        public static bool CheckNewClerkId(int id)
        {
            if (newFlagClerk_[id])
            {
                return true;
            }
            return false;
        }

        //特定の店員を新規にセット.
        public static void SetTempNewClerk(int id)
        {
            // Pending path; use SetNewClerk to mark the item immediately.
            newTempFlagClerk_[id] = true;
        }
        public static void SetNewClerk(int id)
        {
            newFlagClerk_[id] = true;
        }

        //特定の店員を新規から削除.
        public static void DeleteNewClerk(int id)
        {
            // Visible flag only; the pending flag is untouched.
            newFlagClerk_[id] = false;
        }

        public void DrawMainMenu(Graphics g)
        {
            // In reform mode nothing is drawn and no menu touch areas are registered for this
            // frame.
            if (nowReformMode_)
            {
                return;
            }

            if (!Jp())
            {
                // Outside Japanese mode menu_w is replaced in the field itself, so the change
                // persists. Page drawers use it both as the touch width and to center each label
                // at menu_x + menu_w / 2.
                menu_w = FLAG_ACHIEVE_GAMECENTER_1;
            }

            //メニュー描画.
            int save_org_x = g.GetOriginX();
            int save_org_y = g.GetOriginY();

            int click_area_y = view_.GetGameHeight() - 53;
            g.SetOrigin(0, click_area_y - menu_h);
            // Values of nowAndroidMenuSelect_ outside 0 to 4 draw no page. The two range checks
            // below then also skip invest progress and the weekday banner.
            switch (nowAndroidMenuSelect_)
            {
                case 0:
                    DrawMainMenu_1(g);
                    break;
                case 1:
                    DrawMainMenu_2(g);
                    break;
                case 2:
                    DrawMainMenu_3(g);
                    break;
                case 3:
                    DrawMainMenu_4(g);
                    break;
                case 4:
                    DrawMainMenu_5(g);
                    break;
            }
            if (nowAndroidMenuSelect_ >= 0 && nowAndroidMenuSelect_ <= 4)
            {
                DrawInvestProgress(g);
            }

            //曜日.
            if (nowAndroidMenuSelect_ >= 0 && nowAndroidMenuSelect_ <= 4)
            {
                int save2_org_x = g.GetOriginX();
                int save2_org_y = g.GetOriginY();
                // The banner uses absolute screen coordinates, so the origin is set to 0,0. It is
                // then put back to the page origin before the outer restore.
                g.SetOrigin(0, 0);

                // The banner sprite is drawn at x 71 in Japanese mode and at x 50 otherwise, with
                // the current weekday as its frame.
                if (Jp())
                {
                    AppData.resCom_.DrawSeb(g, 71, 49, 359, apdat_.GetNowYoubi());
                }
                else
                {
                    AppData.resCom_.DrawSeb(g, 50, 49, 359, apdat_.GetNowYoubi());
                }

                string youbi_text = GetYoubiInfo(apdat_.GetNowYoubi());
                // en-US uses a different text format than every other language. Both branches draw
                // the same outlined text.
                if (kairo.unity.util.Language.GetLanguageCode() == "en-US")
                {
                    // The text is drawn four times in the light color, shifted one pixel left,
                    // right, up and down, and then once at the center in the dark color. The
                    // center pass must come last so the fill sits on top of the outline.
                    g.SetColor(184, 251, 194);
                    g.DrawString(LF("9,-6,+2"), youbi_text, 182, 53, 2);
                    g.DrawString(LF("9,-6,+2"), youbi_text, 184, 53, 2);
                    g.DrawString(LF("9,-6,+2"), youbi_text, 183, 52, 2);
                    g.DrawString(LF("9,-6,+2"), youbi_text, 183, 54, 2);
                    g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
                    g.DrawString(LF("9,-6,+2"), youbi_text, 183, 53, 2);
                }
                else
                {
                    g.SetColor(184, 251, 194);
                    g.DrawString(LF("9,-20,+2"), youbi_text, 182, 53, 2);
                    g.DrawString(LF("9,-20,+2"), youbi_text, 184, 53, 2);
                    g.DrawString(LF("9,-20,+2"), youbi_text, 183, 52, 2);
                    g.DrawString(LF("9,-20,+2"), youbi_text, 183, 54, 2);
                    g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
                    g.DrawString(LF("9,-20,+2"), youbi_text, 183, 53, 2);
                }

                g.SetOrigin(save2_org_x, save2_org_y);
            }
            g.SetOrigin(save_org_x, save_org_y);
        }

        public static string GetYoubiInfo(int youbi)
        {
            // Weekdays 0 to 6 each map to a fixed label; any other value returns string.Empty,
            // which callers still pass to DrawString.
            string str = string.Empty;
            switch (youbi)
            {
                case 0:
                    str = "殿堂ﾚｱｱｲﾃﾑ率UP";
                    break;
                case 1:
                    str = "食材強化経験値UP";
                    break;
                case 2:
                    str = "ｺﾝｸｰﾙ費用半額";
                    break;
                case 3:
                    str = "ﾚｼﾋﾟﾗﾎﾞ3周目ｽﾀｰﾄ";
                    break;
                case 4:
                    str = "営業ｺﾏﾝﾄﾞ効果UP";
                    break;
                case 5:
                    str = "行商ﾚｱｱｲﾃﾑ率UP";
                    break;
                case 6:
                    str = "創作経験値1.5倍";
                    break;
            }
            return str;
        }

        public static void DrawYoubiInfo2(Graphics g, int x, int y, int youbi)
        {
            // Unlike the main menu banner, this draws at a caller-given position with sprite 358.
            // Outside Japanese mode the sprite is shifted 8 pixels left.
            if (Jp())
            {
                AppData.resCom_.DrawSeb(g, x, y, 358, youbi);
            }
            else
            {
                AppData.resCom_.DrawSeb(g, x - 8, y, 358, youbi);
            }

            // The font size is changed on the font object and reapplied. The size is set back to 0
            // and reapplied at the end so text drawn after this call does not keep size 10.
            Font font = g.GetFont((Font)null);
            font.SetSize(10, true);
            g.SetFont(font);
            g.SetColor(184, 251, 194);

            if (Jp())
            {
                // The text is anchored 100 pixels right of x and 3 down, and uses the same
                // four-offset outline followed by a center fill as DrawMainMenu.
                g.DrawString(GetYoubiInfo(youbi), x + 100 - 1, y + 3, 2);
                g.DrawString(GetYoubiInfo(youbi), x + 100 + 1, y + 3, 2);
                g.DrawString(GetYoubiInfo(youbi), x + 100, y - 1 + 3, 2);
                g.DrawString(GetYoubiInfo(youbi), x + 100, y + 1 + 3, 2);
                g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
                g.DrawString(GetYoubiInfo(youbi), x + 100, y + 3, 2);
            }
            else
            {
                // Outside Japanese mode the text uses an explicit format of size 9, or 8 for
                // weekday 3, and moves 6 more pixels right. Example: x = 20 gives outline passes
                // at 125 and 127 and the fill at 126.
                int font_size = 9;
                if (youbi == 3)
                {
                    font_size = 8;
                }
                g.DrawString(TextFormat.Create("" + font_size), GetYoubiInfo(youbi), x + 100 - 1 + 6, y + 3, 2);
                g.DrawString(TextFormat.Create("" + font_size), GetYoubiInfo(youbi), x + 100 + 1 + 6, y + 3, 2);
                g.DrawString(TextFormat.Create("" + font_size), GetYoubiInfo(youbi), x + 100 + 6, y - 1 + 3, 2);
                g.DrawString(TextFormat.Create("" + font_size), GetYoubiInfo(youbi), x + 100 + 6, y + 1 + 3, 2);
                g.SetColor(10, FLAG_ACHIEVE_SPACE_2, 59);
                g.DrawString(TextFormat.Create("" + font_size), GetYoubiInfo(youbi), x + 100 + 6, y + 3, 2);
            }
            // Restores the size so later text on this Graphics is not drawn at the size set above.
            font.SetSize(0, true);
            g.SetFont(font);
        }

        /// <summary>
        /// Draws menu page 1 as a column that grows upward. Entries whose flag in
        /// GetNowMenuList_1() is true are drawn from the highest index down, and the k-th drawn
        /// entry sits at menu_y - menu_step * k. Example: flags {true,false,true} put index 2 at
        /// menu_y and index 0 at menu_y - menu_step, and index 1 is skipped.
        /// </summary>
        public void DrawMainMenu_1(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_1 = 0;
            }
            else
            {
                menu_x_1 = 0;
            }

            menu_x_1 = 0;

            int save_org_x = g.GetOriginX();
            int save_org_y = g.GetOriginY();
            // A touch area covering width 240, down to 53 pixels above the bottom, is registered
            // at origin 0,0 before the entries are drawn. SetTouchHealMakePoint is also called
            // here, and then the menu origin is restored for the entries.
            g.SetOrigin(0, 0);

            GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight() - 53, 22, TouchOption.Create(4));

            SetTouchHealMakePoint(g);

            g.SetOrigin(save_org_x, save_org_y);

            // This first pass only counts the visible entries. The drawing pass needs that count
            // to know which entry is drawn last, at the top of the column.
            int writeCount = 0;
            for (int n = GetNowMenuList_1().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_1()[n]) { continue; }
                writeCount++;
            }
            int drawCount = 0;

            for (int n = GetNowMenuList_1().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_1()[n]) { continue; }
                int menuNo = 2;
                string menu_text = GetMenuText_1(n);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                // The selected entry is compared by list index n, not by draw position. It is
                // drawn with sprite frame 3 and white text instead of frame 2 and black.
                if (subMenuSelect_ == n)
                {
                    menuNo = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_1, menu_y - menu_step * drawCount, 9, menuNo);

                // The Dendou entry is only grayed when server time has not been obtained. Its
                // touch area is still registered below.
                if (menu_text == MAIN_MENU_DENDOU && !apdat_.CheckGetServerTimeIs())
                {
                    g.SetColor(AppData.COLOR_TEXT_GRAY);
                }
                g.DrawString(LF("10"), menu_text, menu_x_1 + menu_w / 2, menu_y - menu_step * drawCount + 7, 2);

                // Only the last drawn entry, the top of the column, gets 10 as its third Margin
                // value; every other entry gets 0 there.
                if (drawCount == writeCount - 1)
                {
                    // The touch id ORs a fixed base value with the list index n. The handler
                    // therefore receives the list index even when entries below it are hidden.
                    GameView.AddTouch(g, 2, menu_x_1, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(g, 2, menu_x_1, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 0, 0));
                }

                if (CheckDrawNewIcon(menu_text))
                {
                    // frameDrawNew_ / 10 % 2 switches the icon frame every 10 counts. Counts 0 to
                    // 9 give frame 0, and counts 10 to 19 give frame 1.
                    int exec_num = (frameDrawNew_ / 10) % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_1 + 2, menu_y - menu_step * drawCount + 2, FLAG_FIRST_SP_GATYA, exec_num);
                }

                drawCount++;
            }
        }

        /// <summary>
        /// Page 2 uses the same layout, selection, touch and new-icon logic as page 1, but takes
        /// its entries from GetNowMenuList_2() and GetMenuText_2 and never grays an entry.
        /// </summary>
        public void DrawMainMenu_2(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_2 = 36;
            }
            else
            {
                menu_x_2 = FIRST_ROLE_CHANGE;
            }

            menu_x_2 = 36;

            int save_org_x = g.GetOriginX();
            int save_org_y = g.GetOriginY();
            g.SetOrigin(0, 0);

            // The same full-area touch region and SetTouchHealMakePoint call as page 1, registered
            // at origin 0,0.
            GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight() - 53, 22, TouchOption.Create(4));

            SetTouchHealMakePoint(g);

            g.SetOrigin(save_org_x, save_org_y);

            int writeCount = 0;
            for (int n = GetNowMenuList_2().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_2()[n]) { continue; }
                writeCount++;
            }
            int drawCount = 0;

            for (int n = GetNowMenuList_2().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_2()[n]) { continue; }
                int menuNo = 2;
                string menu_text = GetMenuText_2(n);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == n)
                {
                    menuNo = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_2, menu_y - menu_step * drawCount, 9, menuNo);

                // Labels are drawn in whatever color was set above: black, or white for the
                // selected entry.
                g.DrawString(LF("10"), menu_text, menu_x_2 + menu_w / 2, menu_y - menu_step * drawCount + 7, 2);

                if (drawCount == writeCount - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_2, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(g, 2, menu_x_2, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 0, 0));
                }

                if (CheckDrawNewIcon(menu_text))
                {
                    int exec_num = (frameDrawNew_ / 10) % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_2 + 2, menu_y - menu_step * drawCount + 2, FLAG_FIRST_SP_GATYA, exec_num);
                }

                drawCount++;
            }
        }

        /// <summary>
        /// Page 3 uses the same layout as page 1 and takes its entries from GetNowMenuList_3() and
        /// GetMenuText_3.
        /// </summary>
        public void DrawMainMenu_3(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_3 = FLAG_ACHIEVE_PARK_1;
            }
            else
            {
                menu_x_3 = FLAG_SELECT_MAKE_FIRST;
            }

            menu_x_3 = FLAG_ACHIEVE_PARK_1;

            int save_org_x = g.GetOriginX();
            int save_org_y = g.GetOriginY();
            g.SetOrigin(0, 0);

            GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight() - 53, 22, TouchOption.Create(4));

            SetTouchHealMakePoint(g);

            g.SetOrigin(save_org_x, save_org_y);

            int writeCount = 0;
            for (int n = GetNowMenuList_3().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_3()[n]) { continue; }
                writeCount++;
            }
            int drawCount = 0;

            for (int n = GetNowMenuList_3().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_3()[n]) { continue; }
                int menuNo = 2;
                string menu_text = GetMenuText_3(n);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == n)
                {
                    menuNo = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_3, menu_y - menu_step * drawCount, 9, menuNo);

                // The sales log, order and past log entries are grayed while server time has not
                // been obtained. As with Dendou, only the color changes and the entry stays
                // touchable.
                if (menu_text == MAIN_MENU_MOVE_SALES_LOG || menu_text == MAIN_MENU_MOVE_ORDER || menu_text == MAIN_MENU_MOVE_PAST_LOG)
                {
                    if (!apdat_.CheckGetServerTimeIs())
                    {
                        g.SetColor(AppData.COLOR_TEXT_GRAY);
                    }
                }
                g.DrawString(LF("10"), menu_text, menu_x_3 + menu_w / 2, menu_y - menu_step * drawCount + 7, 2);

                if (drawCount == writeCount - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_3, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(g, 2, menu_x_3, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 0, 0));
                }

                if (CheckDrawNewIcon(menu_text))
                {
                    // The icon blinks in sync across all pages because every page derives its
                    // frame from the same frameDrawNew_ counter.
                    int exec_num = (frameDrawNew_ / 10) % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_3 + 2, menu_y - menu_step * drawCount + 2, FLAG_FIRST_SP_GATYA, exec_num);
                }

                drawCount++;
            }
        }

        /// <summary>
        /// Page 4 uses the same layout, touch and new-icon logic as page 1, with entries from
        /// GetNowMenuList_4() and GetMenuText_4 and no grayed entries.
        /// </summary>
        public void DrawMainMenu_4(Graphics g)
        {
            if (CheckHaveItem(FLAG_ADD_SHOP_SUPER_BOOST_SKILL))
            {
                menu_x_4 = FLAG_GYOUSYOU_NEWS_2;
            }
            else
            {
                menu_x_4 = FLAG_SELECT_MAKE_FIRST;
            }

            menu_x_4 = FLAG_GYOUSYOU_NEWS_2;

            int save_org_x = g.GetOriginX();
            int save_org_y = g.GetOriginY();
            g.SetOrigin(0, 0);

            GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight() - 53, 22, TouchOption.Create(4));

            SetTouchHealMakePoint(g);

            g.SetOrigin(save_org_x, save_org_y);

            // The visible entries are counted first so the topmost entry can get its distinct
            // touch margin in the drawing pass.
            int writeCount = 0;
            for (int n = GetNowMenuList_4().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_4()[n]) { continue; }
                writeCount++;
            }
            int drawCount = 0;

            for (int n = GetNowMenuList_4().Length - 1; n >= 0; n--)
            {
                if (!GetNowMenuList_4()[n]) { continue; }

                int menuNo = 2;
                string menu_text = GetMenuText_4(n);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                if (subMenuSelect_ == n)
                {
                    menuNo = 3;
                    g.SetColor(AppData.COLOR_TEXT_WHITE);
                }
                AppData.resCom_.DrawSeb(g, menu_x_4, menu_y - menu_step * drawCount, 9, menuNo);

                g.DrawString(LF("10"), menu_text, menu_x_4 + menu_w / 2, menu_y - menu_step * drawCount + 7, 2);

                if (drawCount == writeCount - 1)
                {
                    GameView.AddTouch(g, 2, menu_x_4, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 10, 0));
                }
                else
                {
                    GameView.AddTouch(g, 2, menu_x_4, menu_y - menu_step * drawCount, menu_w, menu_h, 1835008 | n, TouchOption.Create(4).Margin(10, 10, 0, 0));
                }

                if (CheckDrawNewIcon(menu_text))
                {
                    int exec_num = (frameDrawNew_ / 10) % 2;
                    AppData.resCom_.DrawSeb(g, menu_x_4 + 2, menu_y - menu_step * drawCount + 2, FLAG_FIRST_SP_GATYA, exec_num);
                }

                // drawCount advances only for drawn entries, so hidden list indices leave no gap
                // in the column.
                drawCount++;
            }
        }
    }
}
