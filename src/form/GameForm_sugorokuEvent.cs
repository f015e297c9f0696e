/*
 * Keeps GameForm's list of Dendou entries topped up and pruned, resolves what happens when a
 * sugoroku space is landed on, and draws the JP gauge, the JP particles and the stock and conveyor
 * items. UpdateDendouAll first calls CheckAndAddNewDendou, which adds at most one random entry
 * and, on Sunday or Wednesday, one weekly entry, and then calls CheckAllDendouTerm, which removes
 * expired entries. DoSugorokuEvent changes tiyokoHavePoint_ according to the space kind and
 * records that kind and its color per map space. A "?" space arms a flag that forces the kind of
 * the next event, and JP spaces feed sugorokuJpPoint_ through AddSugorokuJpPoint. Once that gauge
 * reaches 5, UpdateJpEffect spawns particles into the fixed 20-slot jpEffect_ arrays, which
 * DrawJpEffect then renders.
 */
namespace form
{
    using data;
    using game;
    using java.util;
    using kairo.unity.ui;
    using kairo.unity.util;
    using main;
    using System;

    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Builds one random Dendou entry and adds it to availDendouAll_. discoverPoint is built up
        /// in stages. The base comes from needMakeP, the kind adds a bonus, and the vender rolls
        /// may add to it or overwrite it. For example, needMakeP 3 gives 12 and kind 4 raises it to
        /// 14. A vender-1 roll then makes it 15, and a later vender-4 roll resets it to 20 with
        /// kind 3 and needMakeP 5. A final vender-6 roll would add 4 more, giving 24.
        /// </summary>
        public void AddNewDendou()
        {
            // needMakeP falls in 1..5 and kind in 3..5 only if Random(n) yields 0..n-1, which the
            // case labels below expect. A value outside them would leave discoverPoint at its
            // base.
            int needMakeP = AppData.Random(5) + 1;
            int kind = AppData.Random(3) + 3;
            int discoverPoint = 0;
            int vender = 0;
            // The default expiry is the current real time plus 21600 plus up to Random(300). Every
            // vender roll below replaces it with a shorter offset of 1800 or 900.
            long limit = apdat_.GetNowRealTime() + AppData.Random(300) + 0x5460L;
            switch (needMakeP)
            {
                case 1:
                    discoverPoint = 4;
                    break;

                case 2:
                    discoverPoint = 7;
                    break;

                case 3:
                    discoverPoint = 12;
                    break;

                case 4:
                    discoverPoint = 15;
                    break;

                case 5:
                    discoverPoint = 20;
                    break;
            }
            switch (kind)
            {
                case 3:
                    break;

                case 4:
                    discoverPoint += 2;
                    break;

                case 5:
                    discoverPoint += 4;
                    break;
            }
            // Only the first of these three chained rolls that hits takes effect. The rolls after
            // it are not made.
            if (AppData.Random(5) == 1)
            {
                vender = 1;
                limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                discoverPoint++;
            }
            else if (AppData.Random(20) == 1)
            {
                vender = 2;
                limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                discoverPoint += 3;
            }
            else if (AppData.Random(50) == 1)
            {
                vender = 2;
                limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x384L;
                discoverPoint += 10;
            }
            // These two rolls are independent of the chain above. A hit here overwrites vender,
            // limit, discoverPoint, kind and needMakeP outright, so any earlier bonus is
            // discarded.
            if (AppData.Random(3) == 1)
            {
                vender = 4;
                limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                discoverPoint = 20;
                kind = 3;
                needMakeP = 5;
            }
            else if (AppData.Random(6) == 1)
            {
                vender = 5;
                limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x384L;
                discoverPoint = 30;
                kind = 5;
                needMakeP = 5;
            }
            if (AppData.Random(10) == 1)
            {
                // All five results apply the same change: vender 6, a 1800-based limit and +4
                // discoverPoint on top of whatever was set before.
                switch (AppData.Random(5))
                {
                    case 0:
                        vender = 6;
                        limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                        discoverPoint += 4;
                        break;

                    case 1:
                        vender = 6;
                        limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                        discoverPoint += 4;
                        break;

                    case 2:
                        vender = 6;
                        limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                        discoverPoint += 4;
                        break;

                    case 3:
                        vender = 6;
                        limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                        discoverPoint += 4;
                        break;

                    case 4:
                        vender = 6;
                        limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x708L;
                        discoverPoint += 4;
                        break;
                }
            }
            // The entry is kept if its discoverPoint is within GetMakePointLimit(). It is also
            // kept when no current entry has needMakeP_ above that limit. Otherwise it is dropped,
            // so at most one out-of-reach entry tends to build up.
            if ((GetMakePointLimit() >= discoverPoint) || (this.CountCantSelectDendou() < 1))
            {
                availDendouAll_.AddElement(new Dendou(vender, limit, kind, needMakeP, discoverPoint));
            }
        }

        /// <summary>
        /// Adds an entry with the default random values, except that it uses the fixed weekly
        /// values on Sunday, or on Wednesday when no id_ 7 entry exists yet. The weekly values are
        /// vender 7, a limit about 999999999 ahead, discoverPoint 20, kind 5 and needMakeP 3.
        /// </summary>
        public void AddNewDendouSpecialNothing()
        {
            int needMakeP = AppData.Random(5) + 1;
            int kind = AppData.Random(3) + 3;
            int discoverPoint = 0;
            int vender = 0;
            long limit = apdat_.GetNowRealTime() + AppData.Random(300) + 0x5460L;
            // CheckAndAddNewDendou already checks the day and CheckDendouWeeklyExist before
            // calling this method. This test matters when it is called on another day: the entry
            // then keeps vender 0 and discoverPoint 0.
            if (AppData.TodayIsSunday() || (AppData.TodayIsWednesday() && !CheckDendouWeeklyExist()))
            {
                vender = 7;
                limit = apdat_.GetNowRealTime() + AppData.Random(50) + 0x3b9ac9ffL;
                discoverPoint = 20;
                kind = 5;
                needMakeP = 3;
            }
            // The entry is added unconditionally. Unlike AddNewDendou, it skips the make-point
            // limit check.
            availDendouAll_.AddElement(new Dendou(vender, limit, kind, needMakeP, discoverPoint));
        }

        /// <summary>
        /// Raises the JP gauge by add and clamps it to 5, the value at which CheckJpModeNowIs
        /// reports JP mode. For example, 4 + 3 gives 7, which is stored as 5.
        /// </summary>
        public void AddSugorokuJpPoint(int add)
        {
            // flag_list[140] makes the explanatory talk form appear only on the first JP gain.
            if (!flag_list[140])
            {
                base.Push(SubForm.MakeTalkForm("店長!!<br>ﾚｼﾋﾟﾗﾎﾞ挑戦中に<co=0066cc>JPマス</co>目に止まりました。\t私の左に表示されてるJPゲージが5つ満タンになると何やらすごいことが起きそうです!!"));
                flag_list[140] = true;
            }
            sugorokuJpPoint_ += add;
            // drawUpJPEffect_ is a countdown set to 8 on every gain, including gains made while
            // the gauge is already full.
            drawUpJPEffect_ = 8;
            if (sugorokuJpPoint_ > 5)
            {
                sugorokuJpPoint_ = 5;
            }
        }

        /// <summary>
        /// Returns true when the customers already present reach or exceed
        /// GetAvailableCustomerAmount(). For example, 6 present against a capacity of 6 blocks the
        /// command.
        /// </summary>
        public bool CantUseCommandYobikomi()
        {
            bool ans = false;
            int amount = GetAvailableCustomerAmount();
            if (this.GetExistCustomer() >= amount)
            {
                ans = true;
            }
            return ans;
        }

        /// <summary>
        /// Removes every entry whose EraseMySelf reports expiry at the current real time. The loop
        /// runs from the last index down so that RemoveElementAt does not shift entries that are
        /// still to be checked.
        /// </summary>
        public void CheckAllDendouTerm()
        {
            for (int i = availDendouAll_.Size() - 1; i >= 0; i--)
            {
                if (((Dendou) availDendouAll_.ElementAt(i)).EraseMySelf(apdat_.GetNowRealTime()))
                {
                    availDendouAll_.RemoveElementAt(i);
                }
            }
        }

        /// <summary>
        /// Chooses the maximum list size from GetMakePointLimit(): 50 or more gives 12, 40 gives
        /// 10, 30 gives 9, 20 gives 8, and anything lower gives 7. For example, a limit of 35 caps
        /// the list at 9. At most one random entry is added per call, and AddNewDendou may still
        /// discard it.
        /// </summary>
        public void CheckAndAddNewDendou()
        {
            int maxAmount = 0;
            if (GetMakePointLimit() >= 50)
            {
                maxAmount = 12;
            }
            else if (GetMakePointLimit() >= 40)
            {
                maxAmount = 10;
            }
            else if (GetMakePointLimit() >= 30)
            {
                maxAmount = 9;
            }
            else if (GetMakePointLimit() >= 20)
            {
                maxAmount = 8;
            }
            else
            {
                maxAmount = 7;
            }
            if (GetNowAvailDendouAmount() < maxAmount)
            {
                AddNewDendou();
            }
            // On Sunday or Wednesday the weekly entry is added only when none with id_ 7 is
            // present, so repeated calls never duplicate it. The size cap above does not apply to
            // it.
            if (AppData.TodayIsSunday() || AppData.TodayIsWednesday())
            {
                if (!CheckDendouWeeklyExist())
                {
                    AddNewDendouSpecialNothing();
                }
            }
        }

        /// <summary>
        /// Reports whether availDendouAll_ holds an entry with id_ 7. That is the value
        /// AddNewDendouSpecialNothing passes as vender for its weekly entry. The method is static
        /// because availDendouAll_ is shared state.
        /// </summary>
        public static bool CheckDendouWeeklyExist()
        {
            for (int i = availDendouAll_.Size() - 1; i >= 0; i--)
            {
                if (((Dendou) availDendouAll_.ElementAt(i)).id_ == 7)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// JP mode means the gauge is exactly 5. AddSugorokuJpPoint never lets it rise above 5.
        /// </summary>
        public static bool CheckJpModeNowIs()
        {
            return (sugorokuJpPoint_ == 5);
        }

        public static bool CheckSugorokuClear()
        {
            return sugorokuNormaClear_;
        }

        /// <summary>
        /// If no sugoroku run is active, returns true at once. Otherwise, when the quota is not
        /// cleared, it saves the game, shows talk form 130 and copies sugorokuNeedMakePoint_ into
        /// continueMakePoint. This happens before the method returns true.
        /// </summary>
        public bool CheckSugorokuEnd()
        {
            if (!sugorokuNow_)
            {
                return true;
            }
            if (!sugorokuNormaClear_)
            {
                // A failed save is logged and ignored, so the talk form and continueMakePoint are
                // still set.
                try
                {
                    apdat_.SaveGame(true);
                }
                catch (Exception ex)
                {
                    Log.Info(ex);
                }
                string talk = string.Empty;
                // Every branch assigns the same text, so the roll does not change what is shown.
                switch (AppData.Random(5))
                {
                    case 0:
                        talk = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
                        break;

                    case 1:
                        talk = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
                        break;

                    case 2:
                        talk = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
                        break;

                    case 3:
                        talk = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
                        break;

                    case 4:
                        talk = "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。";
                        break;
                }
                base.Push(SubForm.MakeTalkForm(130, talk));
                continueMakePoint = sugorokuNeedMakePoint_;
            }
            return true;
        }

        /// <summary>
        /// Counts entries whose needMakeP_ is above GetMakePointLimit(). AddNewDendou uses the
        /// count to decide whether an entry beyond the limit may still be added.
        /// </summary>
        public int CountCantSelectDendou()
        {
            int count = 0;
            for (int i = availDendouAll_.Size() - 1; i >= 0; i--)
            {
                if (((Dendou) availDendouAll_.ElementAt(i)).needMakeP_ > GetMakePointLimit())
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Recomputes existRegiClerk_ from scratch. It is false unless some clerk has iamRegiNow_
        /// above 0 and exist_ set, and the scan stops at the first such clerk.
        /// </summary>
        public static void CulcAndSetExistRegiClerk()
        {
            existRegiClerk_ = false;
            for (int i = 0; i < clerk_.Size(); i++)
            {
                if ((((Human) clerk_.ElementAt(i)).iamRegiNow_ > 0) && ((Human) clerk_.ElementAt(i)).exist_)
                {
                    existRegiClerk_ = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Applies the effect of the space kind tempMasu to tiyokoHavePoint_. It records the
        /// resulting kind and color for board space mapMasu in sugorokuMapRandomStopKind_ and
        /// sugorokuMapRandomStopColor_. It then sets the display and effect state from the change
        /// in points. The method does nothing while sugorokuNow_ is false.
        /// </summary>
        public void DoSugorokuEvent(int tempMasu, int mapMasu)
        {
            if (sugorokuNow_)
            {
                thisTurnSaikoro_ = 0;
                int tempGet = tempMasu;
                // A "?" space handled on an earlier call leaves one of these flags set, and the
                // flag replaces the landed kind. Mag becomes 18, Plus 15, Minus 17, PlusMinus1 19,
                // PlusMinus2 20 and JP 30. Only the first flag that is set counts.
                if (sugorokuHatenaAllRandomMag_)
                {
                    tempGet = 0x12;
                }
                else if (sugorokuHatenaAllRandomPlus_)
                {
                    tempGet = 15;
                }
                else if (sugorokuHatenaAllRandomMinus_)
                {
                    tempGet = 0x11;
                }
                else if (sugorokuHatenaAllRandomPlusMinus1_)
                {
                    tempGet = 0x13;
                }
                else if (sugorokuHatenaAllRandomPlusMinus2_)
                {
                    tempGet = 20;
                }
                else if (sugorokuHatenaAllRandomJP_)
                {
                    tempGet = 30;
                }
                // All flags are cleared before the switch, so a forced kind lasts for one event
                // only. A case-10 result below can arm a flag again for the next call.
                sugorokuHatenaAllRandomMag_ = false;
                sugorokuHatenaAllRandomPlus_ = false;
                sugorokuHatenaAllRandomMinus_ = false;
                sugorokuHatenaAllRandomPlusMinus1_ = false;
                sugorokuHatenaAllRandomPlusMinus2_ = false;
                sugorokuHatenaAllRandomJP_ = false;
                // tempPoint keeps the value from before the event, so plusAmount below measures
                // the net change of this event alone.
                int tempPoint = tiyokoHavePoint_;
                switch (tempGet)
                {
                    // Kinds 11 and 0 leave points unchanged and only mark the space with color 4.
                    case 11:
                        sugorokuMapRandomStopColor_[mapMasu] = 4;
                        sugorokuMapRandomStopKind_[mapMasu] = 11;
                        break;

                    case 0:
                        sugorokuMapRandomStopColor_[mapMasu] = 4;
                        sugorokuMapRandomStopKind_[mapMasu] = 0;
                        break;

                    case 1:
                        sugorokuMapRandomStopColor_[mapMasu] = 3;
                        sugorokuMapRandomStopKind_[mapMasu] = 1;
                        // The cast truncates. For example, 5 points become 7 rather than 7.5.
                        tiyokoHavePoint_ = (int) (tiyokoHavePoint_ * 1.5);
                        break;

                    case 2:
                        sugorokuMapRandomStopColor_[mapMasu] = 3;
                        sugorokuMapRandomStopKind_[mapMasu] = 2;
                        tiyokoHavePoint_ *= 2;
                        break;

                    case 3:
                        sugorokuMapRandomStopColor_[mapMasu] = 3;
                        sugorokuMapRandomStopKind_[mapMasu] = 3;
                        tiyokoHavePoint_ *= 3;
                        break;

                    case 4:
                        sugorokuMapRandomStopColor_[mapMasu] = 1;
                        sugorokuMapRandomStopKind_[mapMasu] = 4;
                        tiyokoHavePoint_ += GetSugorokuPlusAmount1();
                        break;

                    case 5:
                        sugorokuMapRandomStopColor_[mapMasu] = 1;
                        sugorokuMapRandomStopKind_[mapMasu] = 5;
                        tiyokoHavePoint_ += GetSugorokuPlusAmount2();
                        break;

                    case 6:
                        sugorokuMapRandomStopColor_[mapMasu] = 1;
                        sugorokuMapRandomStopKind_[mapMasu] = 6;
                        tiyokoHavePoint_ += GetSugorokuPlusAmount3();
                        break;

                    case 7:
                        sugorokuMapRandomStopColor_[mapMasu] = 2;
                        sugorokuMapRandomStopKind_[mapMasu] = 7;
                        tiyokoHavePoint_ -= GetSugorokuMinusAmount1();
                        break;

                    case 8:
                        sugorokuMapRandomStopColor_[mapMasu] = 2;
                        sugorokuMapRandomStopKind_[mapMasu] = 8;
                        tiyokoHavePoint_ -= GetSugorokuMinusAmount2();
                        break;

                    case 9:
                        sugorokuMapRandomStopColor_[mapMasu] = 2;
                        sugorokuMapRandomStopKind_[mapMasu] = 9;
                        tiyokoHavePoint_ -= GetSugorokuMinusAmount3();
                        break;

                    case 10:
                        // sugorokuFrame_ % 6 picks which forced kind the next event gets. For
                        // example, frame 40 gives 4, so the next event is forced to kind 20.
                        // Points do not change on this event.
                        switch ((sugorokuFrame_ % 6))
                        {
                            case 0:
                                sugorokuHatenaAllRandomMag_ = true;
                                break;

                            case 1:
                                sugorokuHatenaAllRandomPlus_ = true;
                                break;

                            case 2:
                                sugorokuHatenaAllRandomMinus_ = true;
                                break;

                            case 3:
                                sugorokuHatenaAllRandomPlusMinus1_ = true;
                                break;

                            case 4:
                                sugorokuHatenaAllRandomPlusMinus2_ = true;
                                break;

                            case 5:
                                sugorokuHatenaAllRandomJP_ = true;
                                break;
                        }
                        sugorokuMapRandomStopColor_[mapMasu] = 0;
                        sugorokuMapRandomStopKind_[mapMasu] = 10;
                        break;

                    case 12:
                        sugorokuMapRandomStopColor_[mapMasu] = 5;
                        sugorokuMapRandomStopKind_[mapMasu] = 12;
                        // Integer division rounds down. For example, 7 points halve to 3.
                        tiyokoHavePoint_ /= 2;
                        break;

                    case 13:
                        sugorokuMapRandomStopColor_[mapMasu] = 5;
                        sugorokuMapRandomStopKind_[mapMasu] = 13;
                        tiyokoHavePoint_ /= 3;
                        break;

                    case 15:
                        // (sugorokuFrame_ / 12) % 3 picks one of three amounts, and the stored
                        // kind is the matching fixed kind 4, 5 or 6. For example, frame 40 gives
                        // 40 / 12 = 3 and 3 % 3 = 0, so GetSugorokuPlusAmount1 is used and kind 4
                        // is stored.
                        if (((sugorokuFrame_ / 12) % 3) == 0)
                        {
                            tiyokoHavePoint_ += GetSugorokuPlusAmount1();
                            sugorokuMapRandomStopKind_[mapMasu] = 4;
                        }
                        else if (((sugorokuFrame_ / 12) % 3) == 1)
                        {
                            tiyokoHavePoint_ += GetSugorokuPlusAmount2();
                            sugorokuMapRandomStopKind_[mapMasu] = 5;
                        }
                        else
                        {
                            tiyokoHavePoint_ += GetSugorokuPlusAmount3();
                            sugorokuMapRandomStopKind_[mapMasu] = 6;
                        }
                        sugorokuMapRandomStopColor_[mapMasu] = 1;
                        break;

                    case 0x11:
                        if (((sugorokuFrame_ / 12) % 3) == 0)
                        {
                            tiyokoHavePoint_ -= GetSugorokuMinusAmount1();
                            sugorokuMapRandomStopKind_[mapMasu] = 7;
                        }
                        else if (((sugorokuFrame_ / 12) % 3) == 1)
                        {
                            tiyokoHavePoint_ -= GetSugorokuMinusAmount2();
                            sugorokuMapRandomStopKind_[mapMasu] = 8;
                        }
                        else
                        {
                            tiyokoHavePoint_ -= GetSugorokuMinusAmount3();
                            sugorokuMapRandomStopKind_[mapMasu] = 9;
                        }
                        sugorokuMapRandomStopColor_[mapMasu] = 2;
                        break;

                    case 0x12:
                        // This two-way choice changes each time 12 more frames pass. An even block
                        // doubles the points and stores kind 2. An odd block halves them and
                        // stores kind 12. Both mark the space with color 0.
                        if (((sugorokuFrame_ / 12) % 2) == 0)
                        {
                            tiyokoHavePoint_ *= 2;
                            sugorokuMapRandomStopColor_[mapMasu] = 0;
                            sugorokuMapRandomStopKind_[mapMasu] = 2;
                        }
                        else
                        {
                            tiyokoHavePoint_ /= 2;
                            sugorokuMapRandomStopColor_[mapMasu] = 0;
                            sugorokuMapRandomStopKind_[mapMasu] = 12;
                        }
                        break;

                    case 0x13:
                        // The even block adds GetSugorokuPlusAmount2 and stores kind 5 with color
                        // 1. The odd block subtracts the same amount and stores kind 8 with color
                        // 2.
                        if (((sugorokuFrame_ / 12) % 2) == 0)
                        {
                            tiyokoHavePoint_ += GetSugorokuPlusAmount2();
                            sugorokuMapRandomStopColor_[mapMasu] = 1;
                            sugorokuMapRandomStopKind_[mapMasu] = 5;
                        }
                        else
                        {
                            tiyokoHavePoint_ -= GetSugorokuPlusAmount2();
                            sugorokuMapRandomStopColor_[mapMasu] = 2;
                            sugorokuMapRandomStopKind_[mapMasu] = 8;
                        }
                        break;

                    case 20:
                        if (((sugorokuFrame_ / 12) % 2) == 0)
                        {
                            tiyokoHavePoint_ += GetSugorokuPlusAmount3();
                            sugorokuMapRandomStopColor_[mapMasu] = 1;
                            sugorokuMapRandomStopKind_[mapMasu] = 6;
                        }
                        else
                        {
                            tiyokoHavePoint_ -= GetSugorokuPlusAmount3();
                            sugorokuMapRandomStopColor_[mapMasu] = 2;
                            sugorokuMapRandomStopKind_[mapMasu] = 9;
                        }
                        break;

                    // Kinds 21 and 22 add 1 or 2 JP points and set only the color. The stored kind
                    // keeps whatever value that space already had.
                    case 0x15:
                        this.AddSugorokuJpPoint(1);
                        sugorokuMapRandomStopColor_[mapMasu] = 6;
                        break;

                    case 0x16:
                        this.AddSugorokuJpPoint(2);
                        sugorokuMapRandomStopColor_[mapMasu] = 6;
                        break;

                    case 30:
                        // The three-way frame block adds 1, 2 or 3 JP points and stores kind 21,
                        // 22 or 23 to match.
                        if (((sugorokuFrame_ / 12) % 3) == 0)
                        {
                            this.AddSugorokuJpPoint(1);
                            sugorokuMapRandomStopKind_[mapMasu] = 0x15;
                        }
                        else if (((sugorokuFrame_ / 12) % 3) == 1)
                        {
                            this.AddSugorokuJpPoint(2);
                            sugorokuMapRandomStopKind_[mapMasu] = 0x16;
                        }
                        else
                        {
                            this.AddSugorokuJpPoint(3);
                            sugorokuMapRandomStopKind_[mapMasu] = 0x17;
                        }
                        sugorokuMapRandomStopColor_[mapMasu] = 6;
                        break;
                }
                // Subtractions can drive the points below zero, so they are clamped at 0.
                // plusAmount is computed after the clamp, so a loss larger than the balance
                // reports only the amount actually lost.
                if (tiyokoHavePoint_ < 0)
                {
                    tiyokoHavePoint_ = 0;
                }
                plusAmount = tiyokoHavePoint_ - tempPoint;
                showPlusAmountFrame_ = 0x18;
                // tempRestUpMetal_ accumulates unapplied change across events. tempRestUpMetalVal_
                // is a twentieth of it, truncated toward zero, and is forced to at least ±1 while
                // any balance remains. For example, 13 gives 0, which becomes 1. A balance of -45
                // gives -2.
                tempRestUpMetal_ += plusAmount;
                tempRestUpMetalVal_ = tempRestUpMetal_ / 20;
                if ((tempRestUpMetal_ != 0) && (tempRestUpMetalVal_ == 0))
                {
                    if (tempRestUpMetal_ > 0)
                    {
                        tempRestUpMetalVal_ = 1;
                    }
                    else if (tempRestUpMetal_ < 0)
                    {
                        tempRestUpMetalVal_ = -1;
                    }
                }
                if (plusAmount > 0)
                {
                    // The burst effect level equals the gain, capped at 100. For example, a gain
                    // of 250 bursts at level 100. Gains also start tiyokoJumpFrame_ at 8, and
                    // losses start tiyokoSadFrame_ at 10.
                    int level = plusAmount;
                    if (level > 100)
                    {
                        level = 100;
                    }
                    this.BurstTrendPointEffect(level);
                    tiyokoJumpFrame_ = 8;
                }
                else if (plusAmount < 0)
                {
                    tiyokoSadFrame_ = 10;
                }
            }
        }

        /// <summary>
        /// Draws each item in doughStock_ from the last to the first, so earlier items end up on
        /// top. Each is drawn 8 pixels below its stored y (-18 + 26).
        /// </summary>
        public static void DrawDoughAll(Graphics g)
        {
            for (int i = doughStock_.Size() - 1; i >= 0; i--)
            {
                Dough ddd = (Dough) doughStock_.ElementAt(i);
                ddd.Draw(g, ddd.x_, (ddd.y_ + -18) + 0x1a);
            }
        }

        /// <summary>
        /// Draws the app clock as hours, minutes and seconds, only in debug builds and never while
        /// screenshots are being taken.
        /// </summary>
        public void DrawInnerRealTime(Graphics g)
        {
            if (!kairo.common.cfg.Config.DEBUG)
            {
                return;
            }
            if (cfg.MyConfig.SCREENSHOT_TAKE)
            {
                return;
            }
            long gameclock = AppData.GetInstance().GetAppliTime();
            java.util.JCalendar localClock = java.util.JCalendar.GetInstance(java.util.JTimeZone.GetDefault());
            localClock.SetTime(new java.util.JDate());
            // GetAppliTime is multiplied by 1000 before SetTimeInMillis, so the clock value is
            // treated as whole seconds.
            localClock.SetTimeInMillis(gameclock * 0x3e8L);
            // The field numbers are the calendar's year, month, day-of-month, 24-hour hour, minute
            // and second. Month is zero-based, hence the +1.
            int year = localClock.Get(1);
            int month = localClock.Get(2) + 1;
            int day = localClock.Get(5);
            int hour = localClock.Get(11);
            int minit = localClock.Get(12);
            int second = localClock.Get(13);
            AppData.GetInstance().DrawNumImage(g, 0x38, (long) hour, 0xd0, 1, 4);
            AppData.GetInstance().DrawNumImage(g, 0x38, (long) minit, 0xdf, 1, 4);
            AppData.GetInstance().DrawNumImage(g, 0x38, (long) second, 0xee, 1, 4);
        }

        /// <summary>
        /// In JP mode, draws sprite 336 at (110, 34) with JPDiceRest_ on it at an offset of (19,
        /// 2). On the first frame in JP mode it also pushes a one-time talk form guarded by
        /// flag_list[141].
        /// </summary>
        public void DrawJPRest(Graphics g)
        {
            if (CheckJpModeNowIs())
            {
                if (!flag_list[0x8d])
                {
                    base.Push(SubForm.MakeTalkForm("JPゲージが満タンになりましたよ!!ご覧のようにすごい勢いでレアメタルが湧き出てまいりました。\t目標数の達成も間もなく、と言っても過言ではありませんな。"));
                    flag_list[0x8d] = true;
                }
                int x = 110;
                int y = 0x22;
                AppData.resCom_.DrawSeb(g, (float) x, (float) y, 0x150);
                // The two branches differ only in the extra last argument 4 that is passed to
                // DrawNumImage when Jp() is false.
                if (MyFormBase.Jp())
                {
                    apdat_.DrawNumImage(g, 0x3a, (long) JPDiceRest_, x + 0x13, y + 2);
                }
                else
                {
                    apdat_.DrawNumImage(g, 0x3a, (long) JPDiceRest_, x + 0x13, y + 2, 4);
                }
            }
        }

        public static void DrawJpEffect(Graphics g)
        {
            int frame = apdat_.save_.ints[2] + 1;
            for (int i = 0; i < 20; i++)
            {
                if (jpEffect_[i] > 0)
                {
                    int line = 0;
                    switch (jpEffect_[i])
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            line = 3;
                            break;

                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            line = 2;
                            break;

                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                            line = 1;
                            break;

                        case 15:
                        case 0x10:
                        case 0x11:
                        case 0x12:
                        case 0x13:
                        case 20:
                            line = 0;
                            break;
                    }
                    AppData.resCom_.DrawSeb(g, (float) ((int) jpEffectX_[i]), (float) ((int) jpEffectY_[i]), 0x151, line);
                }
            }
        }

        /// <summary>
        /// Draws each conveyor item whose available_ is false, at its own position and animation
        /// frame.
        /// </summary>
        public static void DrawOkashiOnConveyor(Graphics g)
        {
            int conveWarpTime = 4;
            int topAmount = 0;
            for (int i = 0; i < okashiOnConveyor.Size(); i++)
            {
                TempOkashi ddd = (TempOkashi) okashiOnConveyor.ElementAt(i);
                if (!ddd.available_)
                {
                    ddd.Draw(g, ddd.x_, ddd.y_, ddd.frame_);
                    if (ddd.available_)
                    {
                        conveWarpTime++;
                    }
                }
            }
        }

        /// <summary>
        /// Draws up to 20 available stock items in kagoNo_ order, with one tray sprite under every
        /// group of four. The trays stack 6 pixels higher each time, starting at y 109. For
        /// example, nine items draw trays at 109, 103 and 97.
        /// </summary>
        public static void DrawOkashiStockAndTorei(Graphics g)
        {
            int amStock = 0;
            int bottomAmount = 0;
            // bottomArr maps a kagoNo_ to the item's index in okashiOnConveyor. Each available
            // item's kagoNo_ must therefore be a distinct index below the list size.
            int[] bottomArr = new int[okashiOnConveyor.Size()];
            for (int i = 0; i < okashiOnConveyor.Size(); i++)
            {
                TempOkashi ddd = (TempOkashi) okashiOnConveyor.ElementAt(i);
                if (ddd.available_)
                {
                    bottomArr[ddd.kagoNo_] = i;
                    amStock++;
                }
            }
            int putAmount = 0;
            bool putLine = true;
            for (int i = 0; i < okashiOnConveyor.Size(); i++)
            {
                if ((i < 20) && (i < amStock))
                {
                    TempOkashi ddd = (TempOkashi) okashiOnConveyor.ElementAt(bottomArr[i]);
                    if (ddd.available_)
                    {
                        // putLine is raised after every fourth drawn item, so the next item first
                        // draws a new tray.
                        if (putLine)
                        {
                            AppData.resCom_.DrawSeb(g, 204f, (float) (0x6d - (bottomAmount * 6)), 0x55, 1);
                            bottomAmount++;
                            putLine = false;
                        }
                        ddd.Draw(g, ddd.x_, ddd.y_, ddd.frame_);
                        putAmount++;
                        if ((putAmount % 4) == 0)
                        {
                            putLine = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the gauge frame at (53, 47) and then one segment per JP point, each 3 pixels
        /// higher than the last. For example, 3 points place segments at y 60, 57 and 54.
        /// </summary>
        public void DrawSugorokuJpGauge(Graphics g)
        {
            int x = 0x35;
            int y = 0x2f;
            main.AppData.resCom_.DrawSeb(g, (float) x, (float) y, 0x148, 0);
            for (int i = 0; i < sugorokuJpPoint_; i++)
            {
                main.AppData.resCom_.DrawSeb(g, (float) (x + 1), (float) ((y + 13) - (3 * i)), 0x148, 1);
            }
        }

        public static bool GetExistRegiClerk()
        {
            return existRegiClerk_;
        }

        public static int GetNowAvailDendouAmount()
        {
            return availDendouAll_.Size();
        }

        /// <summary>
        /// The recipe stock limit is 12 plus 6 per expansion. For example, 2 expansions allow 24.
        /// </summary>
        public static int GetNowStockRecipeLimit()
        {
            return (12 + (expandRecipeMaxAmount_ * 6));
        }

        /// <summary>
        /// A countdown of -1 marks the slot as free for SetJpEffect. The -9999 coordinates keep a
        /// freed slot far off screen.
        /// </summary>
        public static void InitJpEffect(int id)
        {
            jpEffect_[id] = -1;
            jpEffectX_[id] = -9999.0;
            jpEffectY_[id] = -9999.0;
            jpEffectDir_[id] = -1;
        }

        public static void InitJpEffectAll()
        {
            for (int i = 0; i < 20; i++)
            {
                InitJpEffect(i);
            }
        }

        /// <summary>
        /// Claims the first free slot of the 20 with a countdown of 20 and a random direction of 0
        /// or 1. If every slot is busy, the request is silently dropped.
        /// </summary>
        public static void SetJpEffect(int x, int y)
        {
            for (int i = 0; i < 20; i++)
            {
                if (jpEffect_[i] == -1)
                {
                    jpEffect_[i] = 20;
                    jpEffectX_[i] = x;
                    jpEffectY_[i] = y;
                    if (AppData.Random(2) == 1)
                    {
                        jpEffectDir_[i] = 0;
                    }
                    else
                    {
                        jpEffectDir_[i] = 1;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Stocks item 66 at most once. A stock of 1 or more returns early, so the talk form and
        /// AddItemStock do not repeat.
        /// </summary>
        public void ShopAddParamLimit()
        {
            int itemNo = 0x42;
            if (shop_item_stock[itemNo] >= 1)
            {
                return;
            }
            // The branch on save_.ints[97] is checked first and caps the parameter limit at 99999,
            // using talk flag 82. Otherwise save_.ints[40] caps it at 9999, using flag 81. When
            // the limit is already at its cap, nothing is stocked.
            if (apdat_.save_.ints[0x61] == 1)
            {
                if (apdat_.GetParamLimit() >= 0x1869f)
                {
                    return;
                }
                if (!flag_list[0x52])
                {
                    base.Push(SubForm.MakeTalkForm(0x47, "おはようございます。<br>ここだけの話ですが、すごい新商品を仕入れました。\t商品レシピのボリューム・おいしさ・香りのパラメータの限界を増やす商品です。\tぜひパンプキン商会へお越しください。"));
                    flag_list[0x52] = true;
                }
                AddItemStock(itemNo, 1);
            }
            else if (apdat_.save_.ints[40] == 1)
            {
                if (apdat_.GetParamLimit() >= 0x270f)
                {
                    return;
                }
                if (!flag_list[0x51])
                {
                    base.Push(SubForm.MakeTalkForm(0x47, "おはようございます。<br>ここだけの話ですが、すごい新商品を仕入れました。\t商品レシピのボリューム・おいしさ・香りのパラメータの限界を増やす商品です。\tぜひパンプキン商会へお越しください。"));
                    flag_list[0x51] = true;
                }
                AddItemStock(itemNo, 1);
            }
        }

        /// <summary>
        /// Picks a title and body text for the current weekday and pushes the weekly bonus mini
        /// form. If no weekday test matches, the form is pushed with empty strings.
        /// </summary>
        public void ShowWeeklyBonus()
        {
            string str = string.Empty;
            string bodyText = string.Empty;
            if (AppData.TodayIsSunday())
            {
                str = "日曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>殿堂ﾁｬﾚﾝｼﾞ ﾚｱｱｲﾃﾑ率UP<co=0000ff><br></co>珍しいｱｲﾃﾑが出やすくなるよ";
            }
            else if (AppData.TodayIsMonday())
            {
                str = "月曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>食材強化経験値UP<co=0000ff><br></co>たくさん経験値がもらえるよ";
            }
            else if (AppData.TodayIsTuesday())
            {
                str = "火曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>コンクール挑戦費用 半額<co=0000ff><br></co>この機会に挑戦してみよう";
            }
            else if (AppData.TodayIsWednesday())
            {
                str = "水曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>ﾚｼﾋﾟﾗﾎﾞ３周目ｽﾀｰﾄ<co=0000ff><br></co>お気に入りのﾚｼﾋﾟを強化してみよう";
            }
            else if (AppData.TodayIsThursday())
            {
                str = "木曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>営業コマンド効果UP<co=0000ff><br></co>たくさん売上ちゃおう";
            }
            else if (AppData.TodayIsFriday())
            {
                str = "金曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>行商のレアアイテム率UP<co=0000ff><br></co>あんなｱｲﾃﾑが手に入っちゃうかも";
            }
            else if (AppData.TodayIsSaturday())
            {
                str = "土曜ﾎﾞｰﾅｽ";
                bodyText = "<co=ccffcc>創作経験値1.5倍<co=0000ff><br></co>産地を育てるチャンス！";
            }
            base.Push(SubForm.MakeSpecialMiniWeeklyBonusForm(str, bodyText));
        }

        /// <summary>
        /// Advances the sugoroku loop count and restarts the extend effect counter at 46.
        /// </summary>
        public void SugorokuLoopExtend()
        {
            nowSugorokuLoop_++;
            sugorokuLoopExtendEffect_ = 0x2e;
        }

        /// <summary>
        /// Adding runs before expiry, so an entry added here and already past its limit is removed
        /// in the same call.
        /// </summary>
        public void UpdateDendouAll(int frame)
        {
            this.CheckAndAddNewDendou();
            this.CheckAllDendouTerm();
        }

        /// <summary>
        /// Moves each live particle one step and counts it down. It then spawns new particles while
        /// a sugoroku run is in JP mode.
        /// </summary>
        public void UpdateJpEffect()
        {
            for (int i = 0; i < 20; i++)
            {
                if (jpEffect_[i] > 0)
                {
                    jpEffect_[i]--;
                    // Directions 1 and 3 drift right and directions 0 and 2 drift left, by 0.3,
                    // 0.2 or 0.1 chosen at random.
                    switch (AppData.Random(3))
                    {
                        case 0:
                            if ((jpEffectDir_[i] == 1) || (jpEffectDir_[i] == 3))
                            {
                                jpEffectX_[i] += 0.3;
                            }
                            if ((jpEffectDir_[i] == 0) || (jpEffectDir_[i] == 2))
                            {
                                jpEffectX_[i] -= 0.3;
                            }
                            break;

                        case 1:
                            if ((jpEffectDir_[i] == 1) || (jpEffectDir_[i] == 3))
                            {
                                jpEffectX_[i] += 0.2;
                            }
                            if ((jpEffectDir_[i] == 0) || (jpEffectDir_[i] == 2))
                            {
                                jpEffectX_[i] -= 0.2;
                            }
                            break;

                        case 2:
                            if ((jpEffectDir_[i] == 1) || (jpEffectDir_[i] == 3))
                            {
                                jpEffectX_[i] += 0.1;
                            }
                            if ((jpEffectDir_[i] == 0) || (jpEffectDir_[i] == 2))
                            {
                                jpEffectX_[i] -= 0.1;
                            }
                            break;
                    }
                    // Each particle rises by 1, 0.5 or 0.3 per step, so it floats upward for its
                    // 20-step life.
                    if (AppData.Random(6) == 1)
                    {
                        jpEffectY_[i]--;
                    }
                    else if (AppData.Random(4) == 1)
                    {
                        jpEffectY_[i] -= 0.5;
                    }
                    else
                    {
                        jpEffectY_[i] -= 0.3;
                    }
                    // A particle that reaches 0 is reset to -1, which frees its slot for
                    // SetJpEffect.
                    if (jpEffect_[i] <= 0)
                    {
                        InitJpEffect(i);
                    }
                }
            }
            if (sugorokuNow_)
            {
                if (CheckJpModeNowIs())
                {
                    // Two independent rolls spawn up to two particles per call at y 40. The first
                    // takes x from 60 upward with a span of Random(120), and the second takes x
                    // from 40 upward with a span of Random(80).
                    if (AppData.Random(10) == 1)
                    {
                        SetJpEffect(AppData.Random(0x78) + 60, 40);
                    }
                    if (AppData.Random(10) == 1)
                    {
                        SetJpEffect(AppData.Random(80) + 40, 40);
                    }
                }
            }
        }
    }
}
