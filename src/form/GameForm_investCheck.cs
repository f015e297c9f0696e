/*
 * Checks game progress for GameForm and unlocks new invest items, concours and clerks, and also
 * runs the medal-paid commands. Most Check* methods read shelf, material, money or save state and
 * call OnNewInvestFlag for one investAddFlag_ slot only while that slot is still 0.
 * InvestConditionCheck runs these checks together. CheckAddNewConcour opens concours tier by tier
 * from availConcours_ and pushes talk forms with each unlock. The Get*List helpers pack matching
 * indexes or ids at the front of a -1 filled array, and ActMedalActAllShelf spends medals to start
 * a command whose timers UpdateCommandTime counts down.
 */
namespace form
{
    using data;
    using game;
    using kairo.common.cfg;
    using kairo.unity.ui;
    using main;
    using System;

    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Returns false when the customer tied to an invest id already has a positive
        /// comeAmountLimit_, and true otherwise. Where a case uses a literal index, that index is
        /// the id plus 18: id 6 reads human 0x18 (24), and id 0x20 (32) reads human 50. The other
        /// cases index through named constants.
        /// </summary>
        public static bool CheckInvestAvail(int id)
        {
            // Stays true for any id that has no case, such as 0–5, 26–28, 49, 50 and anything
            // above 51, because those ids fall straight through the switch.
            bool available = true;
            switch (id)
            {
                case 6:
                    if (((Human) humans_.ElementAt(0x18)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 7:
                    if (((Human) humans_.ElementAt(0x19)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 8:
                    if (((Human) humans_.ElementAt(0x1a)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 9:
                    if (((Human) humans_.ElementAt(0x1b)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 10:
                    if (((Human) humans_.ElementAt(0x1c)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 11:
                    if (((Human) humans_.ElementAt(0x1d)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 12:
                    if (((Human) humans_.ElementAt(30)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 13:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_B_PDING)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 14:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_KAIRO)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 15:
                    if (((Human) humans_.ElementAt(0x21)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x10:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_BABAROA)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x11:
                    if (((Human) humans_.ElementAt(0x23)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x12:
                    if (((Human) humans_.ElementAt(0x24)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x13:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_BAUMU)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 20:
                    if (((Human) humans_.ElementAt(0x26)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x15:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_J_PAFE)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x16:
                    if (((Human) humans_.ElementAt(40)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x17:
                    if (((Human) humans_.ElementAt(0x29)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x18:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_WAFFLE)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x19:
                    if (((Human) humans_.ElementAt(DISCOVER_PROG_ROLE)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x1d:
                    if (((Human) humans_.ElementAt(FLAG_FIRST_EVOLVED)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 30:
                    if (((Human) humans_.ElementAt(0x30)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x1f:
                    if (((Human) humans_.ElementAt(FLAG_MEDAL_INFO)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x20:
                    if (((Human) humans_.ElementAt(50)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x21:
                    if (((Human) humans_.ElementAt(CONCOUR_REGIST)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x22:
                    if (((Human) humans_.ElementAt(FIRST_AURA)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x23:
                    if (((Human) humans_.ElementAt(0x35)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x24:
                    if (((Human) humans_.ElementAt(FIRST_ROLE_CHANGE)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x25:
                    if (((Human) humans_.ElementAt(FLAG_SET_OKASHI)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x26:
                    if (((Human) humans_.ElementAt(FLAG_LOSE_AND_ORG_100)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x27:
                    if (((Human) humans_.ElementAt(SHOP_ADD_RECIPE)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 40:
                    if (((Human) humans_.ElementAt(FLAG_ADD_CLERK_16)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x29:
                    if (((Human) humans_.ElementAt(0x3b)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x2a:
                    if (((Human) humans_.ElementAt(FLAG_CONCOUR_WIN_51)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x2b:
                    if (((Human) humans_.ElementAt(FLAG_MAKE_KAIRO)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x2c:
                    if (((Human) humans_.ElementAt(0x3e)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x2d:
                    if (((Human) humans_.ElementAt(FLAG_SET_ALL_SHELF)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x2e:
                    if (((Human) humans_.ElementAt(FLAG_HISYOKO_INVEST)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x2f:
                    if (((Human) humans_.ElementAt(FLAG_FIRST_RESULT_TRESURE)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x30:
                    if (((Human) humans_.ElementAt(FLAG_AWARD_FIRST)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;

                case 0x33:
                    if (((Human) humans_.ElementAt(FLAG_MAKE_S)).comeAmountLimit_ > 0)
                    {
                        available = false;
                    }
                    break;
            }
            return available;
        }

        public void CheckAddConcour234()
        {
        }

        /// <summary>
        /// Unlocks concours in tiers from the progress values in availConcours_. Each unlock first
        /// pushes its talk forms and then calls AddAvailConcour, and it is guarded by the target
        /// concour's entry still being 0.
        /// </summary>
        public void CheckAddNewConcour()
        {
            // First tier: concours 2, 3, 4, 8 and 9 must each be at 3 or more to open concour 12.
            if ((((((availConcours_[2] >= 3) && (availConcours_[3] >= 3)) && (availConcours_[4] >= 3)) && (availConcours_[8] >= 3)) && (availConcours_[9] >= 3)) && (availConcours_[12] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！私たちの功績が、認められ・・・"));
                base.Push(SubForm.MakeTalkForm("日本随一のｺﾝｸｰﾙから招待状が届きました！"));
                this.AddAvailConcour(12);
            }
            // Second tier is independent of the first: concours 5, 6, 7, 10 and 11 at 3 or more
            // open concour 13.
            if ((((((availConcours_[5] >= 3) && (availConcours_[6] >= 3)) && (availConcours_[7] >= 3)) && (availConcours_[10] >= 3)) && (availConcours_[11] >= 3)) && (availConcours_[13] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！私たちの功績が、認められ・・・"));
                base.Push(SubForm.MakeTalkForm("ついにお菓子の本場ﾌﾗﾝｽからｺﾝｸｰﾙの招待状が届きました!!"));
                this.AddAvailConcour(13);
            }
            // Concour 14 needs both 12 and 13 at 3 or more.
            if (((availConcours_[12] >= 3) && (availConcours_[13] >= 3)) && (availConcours_[14] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！"));
                base.Push(SubForm.MakeTalkForm("うちのお菓子の評判を聞きつけた石油王からｺﾝｸｰﾙの招待状が送られてきました!!"));
                this.AddAvailConcour(14);
            }
            // From here the threshold is stricter. The loop clears the flag for any entry at 3 or
            // below, so every concour from 0 to 14 must reach 4 or more. Example: if all entries
            // are 4 except entry 7 at 3, concour 15 stays locked.
            bool allAboveThree = true;
            for (int i = 0; i < 15; i++)
            {
                if (availConcours_[i] <= 3)
                {
                    allAboveThree = false;
                }
            }
            if (allAboveThree && (availConcours_[15] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！ｶｲﾛ島の住民からｺﾝｸｰﾙの招待状が届きました。"));
                base.Push(SubForm.MakeTalkForm("ただ食べたいだけじゃないかというウワサもありますよ。"));
                this.AddAvailConcour(15);
            }
            // The chain 15 → 16 → 17 opens one step at a time, and each step needs the previous
            // concour at 4 or more.
            if ((availConcours_[15] >= 4) && (availConcours_[0x10] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！なんと動物園からｺﾝｸｰﾙの招待状が届きました!!"));
                base.Push(SubForm.MakeTalkForm("なかなかのグルメ揃いらしいので、気を引き締めていきましょう!!"));
                this.AddAvailConcour(0x10);
            }
            if ((availConcours_[0x10] >= 4) && (availConcours_[0x11] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！なんと天国から招待状が届きました!?"));
                base.Push(SubForm.MakeTalkForm("いったい誰が審査をするのでしょうか…"));
                this.AddAvailConcour(0x11);
            }
            // Concour 17 at 4 or more opens 18 with messages and 19 silently. Each has its own
            // zero guard, so either one is added alone if only that one is still 0.
            if (availConcours_[0x11] >= 4)
            {
                if (availConcours_[0x12] == 0)
                {
                    base.Push(SubForm.MakeTalkForm("店長！全コンクールを制覇して喜んでる所ですみませんが、見るからに怪しげな手紙が届きました!!"));
                    base.Push(SubForm.MakeTalkForm("なんと他の惑星の住民を対象とした裏コンクールが開催されるようです!!満足させられるでしょうか…"));
                    this.AddAvailConcour(0x12);
                }
                if (availConcours_[0x13] == 0)
                {
                    this.AddAvailConcour(0x13);
                }
            }
            // Reuses the flag for entries 0–19, again requiring each to be above 3, before opening
            // concour 20 with messages and concour 21 silently.
            allAboveThree = true;
            for (int j = 0; j < 20; j++)
            {
                if (availConcours_[j] <= 3)
                {
                    allAboveThree = false;
                }
            }
            if (allAboveThree)
            {
                if (availConcours_[20] == 0)
                {
                    base.Push(SubForm.MakeTalkForm("店長！"));
                    base.Push(SubForm.MakeTalkForm("他の惑星から新たな刺客が送り込まれてきたようです。コンクールを開催して満足させてやりましょう！"));
                    this.AddAvailConcour(20);
                }
                if (availConcours_[0x15] == 0)
                {
                    this.AddAvailConcour(0x15);
                }
            }
            // The last check spans entries 0–21 (loop bound 0x16 = 22) and opens concour 22.
            allAboveThree = true;
            for (int k = 0; k < 0x16; k++)
            {
                if (availConcours_[k] <= 3)
                {
                    allAboveThree = false;
                }
            }
            if (allAboveThree && (availConcours_[0x16] == 0))
            {
                base.Push(SubForm.MakeTalkForm("店長！"));
                base.Push(SubForm.MakeTalkForm("全宇宙を統率するモチポン博士がついにコンクールに乗り出しくるそうです!!"));
                this.AddAvailConcour(0x16);
            }
        }

        public void CheckAddShopMochiMochi()
        {
        }

        /// <summary>
        /// Sets invest flag 0x2e once any available shelf holds goods with finalAppearance_ of 900
        /// or more. The loop has no break and the guard is read only before the loop. If several
        /// shelves qualify in one pass, OnNewInvestFlag is called once per qualifying shelf.
        /// </summary>
        public void CheckAllShelfAppearance()
        {
            if (investAddFlag_[0x2e] == 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (((Shelf) shelf_.ElementAt(i)).available_ && (((Shelf) shelf_.ElementAt(i)).goods_.finalAppearance_ >= 900))
                    {
                        OnNewInvestFlag(0x2e);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the appearance check but tests finalFlavor_ ≥ 800 and sets flag 20. It does
        /// not test available_, so goods on all seven shelves count.
        /// </summary>
        public void CheckAllShelfFlavor()
        {
            if (investAddFlag_[20] == 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (((Shelf) shelf_.ElementAt(i)).goods_.finalFlavor_ >= 800)
                    {
                        OnNewInvestFlag(20);
                    }
                }
            }
        }

        /// <summary>
        /// Sets flag DISCOVER_PROG_WAFFLE when any of the seven shelves, available or not, sells
        /// its goods at 3000 or more.
        /// </summary>
        public void CheckAllShelfPrice()
        {
            if (investAddFlag_[DISCOVER_PROG_WAFFLE] == 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (((Shelf) shelf_.ElementAt(i)).goods_.sellPrice_ >= 3000)
                    {
                        OnNewInvestFlag(DISCOVER_PROG_WAFFLE);
                    }
                }
            }
        }

        /// <summary>
        /// Sums sweet_ over all seven shelves, available or not, and sets flag 12 once the total
        /// reaches 0x23 (35). Seven shelves at 5 each give exactly 35. The test sits after the
        /// loop, so this check makes at most one call per pass.
        /// </summary>
        public void CheckAllShelfSweetSum()
        {
            if (investAddFlag_[12] == 0)
            {
                int sweetSum = 0;
                for (int i = 0; i < 7; i++)
                {
                    sweetSum += ((Shelf) shelf_.ElementAt(i)).goods_.sweet_;
                }
                if (sweetSum >= 0x23)
                {
                    OnNewInvestFlag(12);
                }
            }
        }

        /// <summary>
        /// Sets flag 13 when any of the seven shelves has finalTaste_ of 400 or more.
        /// </summary>
        public void CheckAllShelfTaste()
        {
            if (investAddFlag_[13] == 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (((Shelf) shelf_.ElementAt(i)).goods_.finalTaste_ >= 400)
                    {
                        OnNewInvestFlag(13);
                    }
                }
            }
        }

        /// <summary>
        /// Counts available shelves whose trendBoost_ is 4 or more and sets flag 9 when at least
        /// three qualify. A boost on an unavailable shelf does not count.
        /// </summary>
        public void CheckAllShelfTrend()
        {
            if (investAddFlag_[9] == 0)
            {
                int trendShelves = 0;
                for (int i = 0; i < 7; i++)
                {
                    if (((Shelf) shelf_.ElementAt(i)).available_ && (((Shelf) shelf_.ElementAt(i)).trendBoost_ >= 4))
                    {
                        trendShelves++;
                    }
                }
                if (trendShelves >= 3)
                {
                    OnNewInvestFlag(9);
                }
            }
        }

        /// <summary>
        /// Sets flag 0x13 once the number of true entries in availList_ reaches the value of
        /// FLAG_CONCOUR_WIN_51, which serves here as a count threshold.
        /// </summary>
        public void CheckAvailMaterialAmount()
        {
            if (investAddFlag_[0x13] == 0)
            {
                if (this.GetAvailableMaterialAmount() >= FLAG_CONCOUR_WIN_51)
                {
                    OnNewInvestFlag(0x13);
                }
            }
        }

        /// <summary>
        /// Second material milestone: sets flag DISCOVER_PROG_BABAROA at 30 or more available
        /// materials.
        /// </summary>
        public void CheckAvailMaterialAmount2()
        {
            if (investAddFlag_[DISCOVER_PROG_BABAROA] == 0)
            {
                if (this.GetAvailableMaterialAmount() >= 30)
                {
                    OnNewInvestFlag(DISCOVER_PROG_BABAROA);
                }
            }
        }

        /// <summary>
        /// Sets flag 0x12 once seven or more entries of prouctionAvailable_ are true.
        /// </summary>
        public void CheckAvailProductionAmount()
        {
            if (investAddFlag_[0x12] == 0)
            {
                if (this.GetAvailProductionAmount() >= 7)
                {
                    OnNewInvestFlag(0x12);
                }
            }
        }

        public void CheckCookAndEnableShelf()
        {
        }

        /// <summary>
        /// Sets flag DISCOVER_PROG_J_PAFE as soon as any one of the six listed availList_ entries
        /// is true.
        /// </summary>
        public void CheckHaveMaterial()
        {
            if (investAddFlag_[DISCOVER_PROG_J_PAFE] == 0)
            {
                if (availList_[DISCOVER_PROG_WAFFLE] || availList_[DISCOVER_PROG_TIRAMISU] || availList_[0x2e] || availList_[FLAG_FIRST_EVOLVED] || availList_[0x30] || availList_[CONCOUR_REGIST])
                {
                    OnNewInvestFlag(DISCOVER_PROG_J_PAFE);
                }
            }
        }

        /// <summary>
        /// Sets flag 0x26 once current money reaches 120000.
        /// </summary>
        public void CheckMoney()
        {
            if (investAddFlag_[0x26] == 0)
            {
                if (apdat_.GetNowMoney() >= 120000L)
                {
                    OnNewInvestFlag(0x26);
                }
            }
        }

        /// <summary>
        /// Uses flag_list as its once-only guard instead of investAddFlag_. When money reaches
        /// 0x989680 (10,000,000), it unlocks clerk 15 and sets flag_list[FLAG_ADD_CLERK_16], so the
        /// popup is not shown again on later checks.
        /// </summary>
        public void CheckMoneyAddClerk()
        {
            if (!flag_list[FLAG_ADD_CLERK_16])
            {
                if (apdat_.GetNowMoney() >= 0x989680L)
                {
                    SetClerkAvailable(15);
                    flag_list[FLAG_ADD_CLERK_16] = true;
                }
            }
        }

        /// <summary>
        /// Flips a negative entry in availableClerkList_ to its positive value and leaves a
        /// positive or zero entry unchanged. The popup and SetTempNewClerk run on every call, even
        /// for a clerk already unlocked. SetTempNewClerk receives the stored value, so -7 becomes 7
        /// and 7 is passed on.
        /// </summary>
        public static void SetClerkAvailable(int id)
        {
            if (availableClerkList_[id] < 0)
            {
                availableClerkList_[id] *= -1;
            }
            apdat_.AddPopup("店員候補が追加されました", 40);
            SetTempNewClerk(availableClerkList_[id]);
        }

        /// <summary>
        /// Acts only when the computed hour is from 9 through 17 (above 8 and below 0x12 = 18). It
        /// subtracts a random amount from this month's sales and, if save slot FIRST_AURA is not
        /// positive, resets the current event charge.
        /// </summary>
        public void CheckSuddenEvent()
        {
            int time = apdat_.GetTime();
            // Integer division by 0xe10 (3600) turns the time value into whole hours, so 36000
            // gives hour 10.
            int hour = time / 0xe10;
            if ((hour > 8) && (hour < 0x12))
            {
                int lostSales = main.AppData.Random(5);
                apdat_.SubThisMonthSellAmount(lostSales);
                if (apdat_.save_.ints[FIRST_AURA] <= 0)
                {
                    apdat_.InitNowEventCharge();
                }
            }
        }

        /// <summary>
        /// Sets flag DISCOVER_PROG_KAIRO once save slot 12 reaches 0x1f4 (500).
        /// </summary>
        public void CheckVisitorAll()
        {
            if (investAddFlag_[DISCOVER_PROG_KAIRO] == 0)
            {
                if (apdat_.save_.ints[12] >= 0x1f4)
                {
                    OnNewInvestFlag(DISCOVER_PROG_KAIRO);
                }
            }
        }

        public void CheckWinContestAmount()
        {
        }

        public void DebugAllClapDraw(kairo.unity.ui.Graphics g)
        {
        }

        /// <summary>
        /// Debug-only overlay that returns at once unless Config.DEBUG is set. It decodes
        /// debugDrawRivalSweetsSelect_ into a rival id and level and writes both as outlined text.
        /// It then labels two rival slots and draws both rival sweets from Concours.GetRivalSweets.
        /// </summary>
        public void DebugDrawRival(kairo.unity.ui.Graphics g)
        {
            if (!Config.DEBUG)
            {
                return;
            }
            int rivalId = 0;
            int rivalLevel = 0;
            int select = debugDrawRivalSweetsSelect_;
            // Maps values from 0 to 0x44 (68) three levels per id: id = select/3 + 1 and level =
            // select%3 + 1. Select 7 gives id 3, level 2, and select 68 gives id 23, level 3.
            // Out-of-range values leave both at 0.
            if ((select >= 0) && (select <= 0x44))
            {
                rivalId = (select / 3) + 1;
                rivalLevel = (select % 3) + 1;
            }
            string idText = "t_id : " + rivalId;
            string levelText = "t_lv : " + rivalLevel;
            // Draws each label four times in white, offset one pixel left, right, up and down,
            // then once in red at the exact spot. The result is red text with a white outline.
            g.SetColor(0xff, 0xff, 0xff);
            g.DrawString(idText, 9f, 30f);
            g.DrawString(idText, 11f, 30f);
            g.DrawString(idText, 10f, 29f);
            g.DrawString(idText, 10f, 31f);
            g.DrawString(levelText, 9f, 50f);
            g.DrawString(levelText, 11f, 50f);
            g.DrawString(levelText, 10f, 49f);
            g.DrawString(levelText, 10f, 51f);
            g.SetColor(0xff, 0, 0);
            g.DrawString(idText, 10f, 30f);
            g.DrawString(levelText, 10f, 50f);
            int rival1X = FLAG_MAKE_SSS;
            int rival1Y = 0xe4;
            int rival2X = 0xb6;
            int rival2Y = 0xe4;
            g.SetColor(0xff, 0xff, 0xff);
            g.DrawString("ﾗｲﾊﾞﾙ1", (float) (rival1X - 1), (float) rival1Y);
            g.DrawString("ﾗｲﾊﾞﾙ1", (float) (rival1X + 1), (float) rival1Y);
            g.DrawString("ﾗｲﾊﾞﾙ1", (float) rival1X, (float) (rival1Y - 1));
            g.DrawString("ﾗｲﾊﾞﾙ1", (float) rival1X, (float) (rival1Y + 1));
            g.SetColor(0xff, 0, 0);
            g.DrawString("ﾗｲﾊﾞﾙ1", (float) rival1X, (float) rival1Y);
            g.SetColor(0xff, 0xff, 0xff);
            g.DrawString("ﾗｲﾊﾞﾙ2", (float) (rival2X - 1), (float) rival2Y);
            g.DrawString("ﾗｲﾊﾞﾙ2", (float) (rival2X + 1), (float) rival2Y);
            g.DrawString("ﾗｲﾊﾞﾙ2", (float) rival2X, (float) (rival2Y - 1));
            g.DrawString("ﾗｲﾊﾞﾙ2", (float) rival2X, (float) (rival2Y + 1));
            g.SetColor(0xff, 0, 0);
            g.DrawString("ﾗｲﾊﾞﾙ2", (float) rival2X, (float) rival2Y);
            // The last argument picks rival 1 or rival 2 for the same id and level. Both sweets
            // are drawn at y 50.
            Sweets rival1 = Concours.GetRivalSweets(rivalId, rivalLevel, 1);
            Sweets rival2 = Concours.GetRivalSweets(rivalId, rivalLevel, 2);
            rival1.DrawWithoutEffect(g, 30, 50);
            rival2.DrawWithoutEffect(g, FLAG_FIRST_STOP_JP, 50);
        }

        /// <summary>
        /// Counts humans whose comeAmountLimit_ is positive, from index 0x15 (21) up to but not
        /// including FLAG_ACHIEVE_PARK_2. It scans the same range with the same test as
        /// GetAvailableCustomerList, so the count equals the number of ids that list packs.
        /// </summary>
        public static int GetAvailableCustomerAmount()
        {
            int availableCustomers = 0;
            for (int i = 0x15; i < FLAG_ACHIEVE_PARK_2; i++)
            {
                if (((Human) humans_.ElementAt(i)).comeAmountLimit_ > 0)
                {
                    availableCustomers++;
                }
            }
            return availableCustomers;
        }

        /// <summary>
        /// Returns the shared static retGetAvail array rather than a new one. Each call overwrites
        /// the previous result, so a caller holding the array sees it change on the next call. The
        /// first FLAG_HISYOKO_INVEST slots are reset to -1, then matching human id_ values are
        /// packed from slot 0, so the first -1 marks the end of the list.
        /// </summary>
        public static int[] GetAvailableCustomerList()
        {
            for (int i = 0; i < FLAG_HISYOKO_INVEST; i++)
            {
                retGetAvail[i] = -1;
            }
            int packedCount = 0;
            for (int j = 0x15; j < FLAG_ACHIEVE_PARK_2; j++)
            {
                if (((Human) humans_.ElementAt(j)).comeAmountLimit_ > 0)
                {
                    retGetAvail[packedCount] = ((Human) humans_.ElementAt(j)).id_;
                    packedCount++;
                }
            }
            return retGetAvail;
        }

        /// <summary>
        /// Counts true entries in availList_; an empty array gives 0.
        /// </summary>
        public int GetAvailableMaterialAmount()
        {
            int availableMaterials = 0;
            for (int i = 0; i < availList_.Length; i++)
            {
                if (availList_[i])
                {
                    availableMaterials++;
                }
            }
            return availableMaterials;
        }

        /// <summary>
        /// Builds a new array the length of investAvailable_, fills it with -1, then packs at the
        /// front the indexes whose value is exactly 1. Example: {0, 1, 2, 1} gives {1, 3, -1, -1},
        /// and the 2 is skipped because only 1 counts. Callers read up to the first -1 or the end.
        /// </summary>
        public static int[] GetAvailInvestAmountList()
        {
            int[] investIds = new int[investAvailable_.Length];
            for (int j = 0; j < investAvailable_.Length; j++)
            {
                investIds[j] = -1;
            }
            int packedCount = 0;
            for (int i = 0; i < investAvailable_.Length; i++)
            {
                if (investAvailable_[i] == 1)
                {
                    investIds[packedCount] = i;
                    packedCount++;
                }
            }
            return investIds;
        }

        /// <summary>
        /// Counts true entries in prouctionAvailable_; an empty array gives 0.
        /// </summary>
        public int GetAvailProductionAmount()
        {
            int availableProductions = 0;
            for (int i = 0; i < prouctionAvailable_.Length; i++)
            {
                if (prouctionAvailable_[i])
                {
                    availableProductions++;
                }
            }
            return availableProductions;
        }

        /// <summary>
        /// Packs indexes the same way as GetAvailInvestAmountList but keeps those whose stock is 1
        /// or more. Stock {0, 3, 1} gives {1, 2, -1}.
        /// </summary>
        public static int[] GetAvailShopAmountList()
        {
            int[] itemIds = new int[shop_item_stock.Length];
            for (int j = 0; j < shop_item_stock.Length; j++)
            {
                itemIds[j] = -1;
            }
            int packedCount = 0;
            for (int i = 0; i < shop_item_stock.Length; i++)
            {
                if (shop_item_stock[i] >= 1)
                {
                    itemIds[packedCount] = i;
                    packedCount++;
                }
            }
            return itemIds;
        }

        /// <summary>
        /// Runs the invest condition checks in a fixed order. Each check guards itself, so calling
        /// this repeatedly raises only flags that are not yet set. CheckMoneyAddClerk runs last and
        /// tracks its own flag in flag_list.
        /// </summary>
        public void InvestConditionCheck()
        {
            this.CheckAllShelfTrend();
            this.CheckAllShelfSweetSum();
            this.CheckAllShelfTaste();
            this.CheckAvailProductionAmount();
            this.CheckAvailMaterialAmount();
            this.CheckAllShelfFlavor();
            this.CheckVisitorAll();
            this.CheckAvailMaterialAmount2();
            this.CheckHaveMaterial();
            this.CheckAllShelfPrice();
            this.CheckWinContestAmount();
            this.CheckMoney();
            this.CheckMoneyAddClerk();
        }

        /// <summary>
        /// Returns how many of the two timed sales are active, from 0 to 2. UpdateCommandTime
        /// counts their timers down.
        /// </summary>
        public static int GetNowSales()
        {
            int runningSales = 0;
            if (sale_concour_ > 0)
            {
                runningSales++;
            }
            if (sale_halfPrice_ > 0)
            {
                runningSales++;
            }
            return runningSales;
        }

        /// <summary>
        /// For id 3, picks a random index from GetHaveRecipeAmount, calls CopySweets on that recipe
        /// with a fresh Sweets, then returns the result of pushing dialog_. Id 0 and every other id
        /// return true and do nothing.
        /// </summary>
        public bool ActSuddenEvent(int id)
        {
            if (id != 0)
            {
                if (id == 3)
                {
                    int recipeAmount = GetHaveRecipeAmount();
                    int index = main.AppData.Random(recipeAmount);
                    Sweets vecParam = new Sweets();
                    ((Sweets) allRecipe_.ElementAt(index)).CopySweets(vecParam);
                    return base.Push(this.dialog_);
                }
            }
            return true;
        }

        /// <summary>
        /// Medal-paying overload that passes noMedal as false.
        /// </summary>
        public void ActMedalActAllShelf(int commandSelect)
        {
            this.ActMedalActAllShelf(commandSelect, false);
        }

        /// <summary>
        /// Maps the menu selection to a command type, works out the medal cost and runs the
        /// per-command guards before any medals are spent. The command runs only if SubMedal
        /// reports success.
        /// </summary>
        public void ActMedalActAllShelf(int commandSelect, bool noMedal)
        {
            // Selections 0–3 keep their number, 4 becomes 100 and 5 becomes
            // FLAG_ACHIEVE_RESIDENTIAL_2. Any other value leaves type 0, the rare-mochi command.
            int type = 0;
            if (commandSelect == 0)
            {
                type = 0;
            }
            if (commandSelect == 1)
            {
                type = 1;
            }
            if (commandSelect == 2)
            {
                type = 2;
            }
            if (commandSelect == 3)
            {
                type = 3;
            }
            if (commandSelect == 4)
            {
                type = 100;
            }
            if (commandSelect == 5)
            {
                type = FLAG_ACHIEVE_RESIDENTIAL_2;
            }
            // Types 0–3 replace this default cost in the switch below. Type 100 and
            // FLAG_ACHIEVE_RESIDENTIAL_2 keep the value from save slot CONCOUR_REGIST.
            int amountCarryByMedalType = apdat_.save_.ints[CONCOUR_REGIST];
            switch (type)
            {
                case 0:
                    amountCarryByMedalType = 1;
                    break;

                case 1:
                    amountCarryByMedalType = 1;
                    break;

                // The cost scales with open shelves: 1–2 shelves cost 1, 3–4 cost 2, 5–7 cost 3,
                // and no open shelves cost 0. Five available shelves give a cost of 3.
                case 2:
                {
                    int availableShelves = 0;
                    for (int i = 0; i < 7; i++)
                    {
                        if (((Shelf) shelf_.ElementAt(i)).available_)
                        {
                            availableShelves++;
                        }
                    }
                    amountCarryByMedalType = 0;
                    if (availableShelves == 1)
                    {
                        amountCarryByMedalType = 1;
                    }
                    if (availableShelves == 2)
                    {
                        amountCarryByMedalType = 1;
                    }
                    if (availableShelves == 3)
                    {
                        amountCarryByMedalType = 2;
                    }
                    if (availableShelves == 4)
                    {
                        amountCarryByMedalType = 2;
                    }
                    if (availableShelves == 5)
                    {
                        amountCarryByMedalType = 3;
                    }
                    if (availableShelves == 6)
                    {
                        amountCarryByMedalType = 3;
                    }
                    if (availableShelves == 7)
                    {
                        amountCarryByMedalType = 3;
                    }
                    break;
                }
                case 3:
                    amountCarryByMedalType = 5;
                    break;

                default:
                    break;
            }
            // The free path zeroes the cost after the switch, so SubMedal is called with 0.
            if (noMedal)
            {
                amountCarryByMedalType = 0;
            }
            // When paid with medals, the charge command is refused while any available shelf still
            // has a positive jumpTime_. The free path skips this wait.
            if (type == 2)
            {
                if (!noMedal)
                {
                    int jumpingShelves = 0;
                    for (int j = 0; j < 7; j++)
                    {
                        if (((Shelf) shelf_.ElementAt(j)).available_ && (((Shelf) shelf_.ElementAt(j)).jumpTime_ > 0))
                        {
                            jumpingShelves++;
                        }
                    }
                    if (jumpingShelves > 0)
                    {
                        return;
                    }
                }
            }
            // Both the paid and the free charge are refused when no available shelf is below its
            // maxAmountsOfGoods_.
            if (type == 2)
            {
                bool shelfHasRoom = false;
                for (int k = 0; k < 7; k++)
                {
                    if (((Shelf) shelf_.ElementAt(k)).available_ && (((Shelf) shelf_.ElementAt(k)).amountsOfGoods_ < ((Shelf) shelf_.ElementAt(k)).maxAmountsOfGoods_))
                    {
                        shelfHasRoom = true;
                    }
                }
                if (!shelfHasRoom)
                {
                    return;
                }
            }
            // Coffee is refused once stock reaches 0x3e7 (999).
            if (type == 3)
            {
                int coffeeStock = apdat_.GetCoffeeStockAmount();
                if (coffeeStock >= 0x3e7)
                {
                    return;
                }
            }
            if ((type == 1) && this.CantUseCommandYobikomi())
            {
                return;
            }
            // Every guard returns before this point, so medals are taken only when the command can
            // run. After a command runs, all four pushCommand counters are cleared and only the
            // one for that command is set to 20.
            if (apdat_.SubMedal(amountCarryByMedalType))
            {
                switch (type)
                {
                    case 0:
                        DoCommandAddRareMochi();
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Mochi = 20;
                        break;

                    case 1:
                        this.DoCommandYobikomi(noMedal);
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Customer = 20;
                        break;

                    case 2:
                        this.DoCommandCharge();
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Charge = 20;
                        break;

                    case 3:
                        this.DoCommandCoffee();
                        this.pushCommand_Mochi = 0;
                        this.pushCommand_Customer = 0;
                        this.pushCommand_Coffee = 0;
                        this.pushCommand_Charge = 0;
                        this.pushCommand_Coffee = 20;
                        makeCoffeeEffect = 10;
                        break;
                }
                // Sound 0x15 and showCommandEffect_ follow any successful SubMedal. This includes
                // types 100 and FLAG_ACHIEVE_RESIDENTIAL_2, which have no case in the switch.
                main.AppData.GetInstance().PlaySe(0x15);
                showCommandEffect_ = true;
            }
        }

        /// <summary>
        /// Counts each command timer down by one per call, stopping at 0. An active sale sets
        /// paperSnowOn_ to 2 before the general decrement, so it reads 1 after the call. Example:
        /// sale_concour_ at 1 ends the call with the sale at 0 and paperSnowOn_ at 1, and the next
        /// call clears the effect.
        /// </summary>
        public void UpdateCommandTime()
        {
            if (sale_concour_ > 0)
            {
                sale_concour_--;
                paperSnowOn_ = 2;
            }
            if (sale_halfPrice_ > 0)
            {
                sale_halfPrice_--;
                paperSnowOn_ = 2;
            }
            if (paperSnowOn_ > 0)
            {
                paperSnowOn_--;
            }
            if (coffeeTime_ > 0)
            {
                coffeeTime_--;
            }
            if (priceUpTime_ > 0)
            {
                priceUpTime_--;
            }
        }
    }
}
