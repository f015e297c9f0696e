/*
 * Collects shared helpers for the AppData partial class: numeric clamping and min/max, soft-key
 * checks, window and box drawing, comma formatting, random numbers, sound playback, money updates,
 * form-stack cleanup, resource reset and drawing numbers as sprite digits. Drawing helpers take
 * sprites and images from the shared resCom_ resources, and sound helpers index resSound_.sound
 * through the BGM and SE index tables. Money lives in secureMoney_, which is replaced by a new
 * SecureLong on each change, and AddMoney may push a new high score into sys_. The number
 * renderers share one layout scheme: count the cells, turn the count into a pixel width, shift x
 * and y by the anchor bits, then draw header, optional prefix or minus cell, digits and footer
 * from left to right.
 */
namespace main
{
    using kairo.unity.io;
    using kairo.unity.ui;
    using kairo.unity.ui.input;
    using java.lang;
    using System;
    using form;
    using kairo.unity.util;
    /**
     * アプリケーション上で使う汎用変数、関数を
     * 集める場合に使います
     */
    public partial class AppData
    {
        /*####################################*/
        /*	常用関数						  */
        /*####################################*/
        /**
         * Value Clamp Max
         * @param val		値
         * @param max		最大値
         * @return	maxで制限された値
         */
        public static int Clamp(int val, int min, int max)
        {
            // The upper bound is applied before the lower one, so when min is greater than max the
            // result is always min; for example Clamp(5, 10, 3) first becomes 3 and then 10.
            if (val > max)
            {
                val = max;
            }

            if (val < min)
            {
                val = min;
            }
            return val;
        }

        /// <summary>
        /// Same order as the int version; a NaN val fails both comparisons and is returned
        /// unchanged.
        /// </summary>
        public static float Clamp(float val, float min, float max)
        {
            if (val > max)
            {
                val = max;
            }
            if (val < min)
            {
                val = min;
            }
            return val;
        }

        /// <summary>
        /// Long version of the same two-step clamp, with max checked first and min winning when the
        /// bounds cross.
        /// </summary>
        public static long Clamp(long val, long min, long max)
        {
            if (val > max)
            {
                val = max;
            }

            if (val < min)
            {
                val = min;
            }
            return val;
        }

        /// <summary>
        /// One-sided clamps: values equal to the bound pass through unchanged.
        /// </summary>
        public static int ClampMin(int val, int min)
        {
            if (val < min)
            {
                return min;
            }
            return val;
        }

        public static int ClampMax(int val, int max)
        {
            if (val > max)
            {
                return max;
            }
            return val;
        }

        public static long ClampMin(long val, long min)
        {
            if (val < min)
            {
                return min;
            }
            return val;
        }

        public static long ClampMax(long val, long max)
        {
            if (val > max)
            {
                return max;
            }
            return val;
        }

        /// <summary>
        /// On a tie v1 is returned.
        /// </summary>
        public static int Max(int v1, int v2)
        {
            if (v1 < v2)
            {
                return v2;
            }
            return v1;
        }

        /// <summary>
        /// On a tie v2 is returned, since the test is a strict less-than.
        /// </summary>
        public static int Min(int v1, int v2)
        {
            if (v1 < v2)
            {
                return v1;
            }
            return v2;
        }

        /**
         * ソフトキーのプッシュをチェック
         * @param softlabel		チェックするソフトラベルの先頭文字
         * @return	押された場合はtrue
         */
        public bool IsPushSoftLabel(int softlabel)
        {
            // Forwards with 0 as the extra key mask, so only the soft-key path or whatever
            // CheckKeyPulse(0) reports can make this true.
            return IsPushSoftLabel(softlabel, 0);
        }

        /**
         * ソフトキーのプッシュをチェック
         * @param softlabel		チェックするソフトラベルの先頭文字
         * @param key			KEY_MASK
         * @return	押された場合はtrue
         */
        public bool IsPushSoftLabel(int softlabel, int key)
        {
            // The current left and right soft labels are read on each call and compared by string
            // equality with the softLabels_ entry indexed by softlabel.
            String label_l = canvas_.GetSoftLabelL();
            String label_r = canvas_.GetSoftLabelR();
            // Because && binds tighter than ||, this reads as (left label matches and SOFT1
            // pulsed) or key pulsed; a pulse on key returns true whatever the labels are.
            if (label_l.Equals(softLabels_[softlabel]) && canvas_.CheckKeyPulse(Key.SOFT1)	// ソフトキー1
                || canvas_.CheckKeyPulse(key))
            {
                return true;
            }
            // Right-hand soft key: the label must match softLabels_[softlabel] and SOFT2 must
            // pulse, with the same key fallback as above.
            if (label_r.Equals(softLabels_[softlabel]) && canvas_.CheckKeyPulse(Key.SOFT2)	// ソフトキー2
                || canvas_.CheckKeyPulse(key))
            {
                return true;
            }
            return false;
        }

        public void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, String T_S)
        {
            // Uses 120 as the x around which the title text is centered.
            DrawWindow(g, GWidth, GHeight, GTop, T_S, 120);
        }

        /**
         * 窓枠を描画
         *
         * @param	g		Graphicsコンテキスト
         * @param	GWidth	窓枠の横幅
         * @param	GHeight	窓枠の高さ
         * @param	T_S		窓枠内の文字列
         */
        public void DrawWindow(Graphics g, int GWidth, int GHeight,
            int GTop, String T_S, int center)
        {
            // フォント保存
            Font boldFont = g.GetFont(null);
            // Both width and height take RESCOM_SEB_TASSEIRITU, so the window is centered on the
            // point (half of it, half of it) and then moved down by GTop.
            int width = RESCOM_SEB_TASSEIRITU;
            int height = RESCOM_SEB_TASSEIRITU;
            g.SetColor(Graphics.GetColorOfRGB(77, 62, 56));
            // Dark outline one pixel outside the fill on every side; it is drawn first so the
            // later fill and borders sit inside it.
            g.DrawRect(width / 2 - GWidth / 2 - 1
                , height / 2 - GHeight / 2 - 1 + GTop - 1,
                GWidth + 1, GHeight + 2);
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_MOVE_MENU_BUTTON,
                RESCOM_SEB_NUM_MOVE_SALE_PARAM, RESCOM_SEB_TRESURE_BOTTOM_GET));
            g.FillRect(width / 2 - GWidth / 2
                , height / 2 - GHeight / 2 - 1 + GTop,
                GWidth, GHeight - 1);
            // The clip keeps the 30-pixel tiles below from spilling past the window's right edge
            // when GWidth is not a multiple of 30.
            g.PushClip(width / 2 - GWidth / 2, height / 2 - GHeight / 2
                + GTop, GWidth, GHeight);
            // Tiles sprite 78 along the window's top row, starting at the left edge and stepping
            // 30 pixels; for GWidth 100 it draws at offsets 0, 30, 60 and 90, the last one cut by
            // the clip.
            for (int ix = (width / 2 - GWidth / 2);
                ix < (width / 2 - GWidth / 2 + GWidth); ix += 30)
            {
                resCom_.DrawSeb(g, ix, height / 2 - GHeight / 2 + GTop,
                        78);
            }
            // Must pair with the PushClip above, or the clip would stay on for everything drawn
            // later on g.
            g.PopClip();
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_NUMBER_OKASHI_PARAM_GREEN, 128, 85));
            // Two border rectangles in different colours, the second one pixel narrower and
            // shorter, give the bottom and right edges a two-tone line.
            g.DrawRect(width / 2 - GWidth / 2, height / 2 - GHeight / 2 - 1
                + GTop, GWidth - 1, GHeight);		// 外枠下線
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_TOKEI, RESCOM_SEB_RED_FLAG, 128));
            g.DrawRect(width / 2 - GWidth / 2, height / 2 - GHeight / 2 - 1
                + GTop, GWidth - 2, GHeight - 1);	// 外枠右線
            // Frame 0 of seb[11] supplies the image index (ints[1]) and the height (ints[5]) of
            // the interior strip, which is drawn GWidth - 2 wide.
            int[] ints = resCom_.seb[11].GetSprite(0, 0);
            g.DrawImage(resCom_.img[ints[1]]
                , width / 2 - GWidth / 2 + 1
                , height / 2 - GHeight / 2 + GTop
                , 0, 0, GWidth - 2, ints[5]);	// 内部
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_NUMBER_OKASHI_PARAM_GREEN, 128, 85));
            // Two one-pixel lines, 16 and 17 pixels below the window top, form the separator under
            // the title row.
            g.FillRect(width / 2 - GWidth / 2, height / 2 - GHeight / 2 + GTop
                + 16, GWidth - 2, 1);	// 区切り線上部
            g.SetColor(Graphics.GetColorOfRGB(170, 125, 101));
            g.FillRect(width / 2 - GWidth / 2, height / 2 - GHeight / 2 + GTop
                + 16 + 1, GWidth - 2, 1);	// 区切り線下部
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_TYOUTYO_YELLOW,
                RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_WEIGHT_OVER));
            // The font from g is used only to measure T_S, so the text's midpoint lands on center;
            // for a 40-pixel-wide title and center 120 it starts at x = 100.
            g.DrawString(T_S, center - boldFont.StringWidth(T_S) / 2, height / 2
                - GHeight / 2 - 1 + GTop + 3);	// 窓枠内の文字
        }

        /**
         * 枠を描画
         *
         * @param	g		Graphicsコンテキスト
         * @param	BoxX1	左上X座標
         * @param	BoxY1	左上Y座標
         * @param	BoxX2	右下X座標
         * @param	BoxY2	右下Y座標
         */
        public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2)
        {
            // Forwards with head 0, so the corners use frames 0 to 3 of seb[76].
            DrawBox(g, BoxX1, BoxY1, BoxX2, BoxY2, 0);
        }

        /**
         * 枠を描画
         *
         * @param	g		Graphicsコンテキスト
         * @param	BoxX1	左上X座標
         * @param	BoxY1	左上Y座標
         * @param	BoxX2	右下X座標
         * @param	BoxY2	右下Y座標
         * @param	head	角の先頭フレーム番号
         */
        public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2,
            int BoxY2, int head)
        {
            // Reversed coordinates give a zero width or height rather than a negative one.
            int width = BoxX2 - BoxX1;
            int height = BoxY2 - BoxY1;
            width = (width < 0) ? 0 : width;
            height = (height < 0) ? 0 : height;
            // The inner fill size is two pixels smaller and also floored at 0, so boxes under 2
            // pixels get no fill.
            int width2 = width - 2;
            int height2 = height - 2;
            width2 = (width2 < 0) ? 0 : width2;
            height2 = (height2 < 0) ? 0 : height2;
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_MOVE_MENU_BUTTON,
                RESCOM_SEB_ANDROID_EIGYOU_COMMAND, RESCOM_SEB_NUM_LOG_PLUS));
            // The fill starts 2 pixels in but keeps the full width minus 2, so it ends on BoxX2
            // and BoxY2; for (10,20)-(50,40) it covers x 12 to 50 and y 22 to 40.
            g.FillRect(BoxX1 + 2, BoxY1 + 2, width2, height2);
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_OPEN_CLERK, 171, 140));
            // Outer edge lines stop 4 pixels short of each corner, leaving room for the corner
            // frames drawn last.
            g.DrawLine(BoxX1 + 4, BoxY1, BoxX2 - 4, BoxY1, 1);
            g.DrawLine(BoxX1 + 4, BoxY2, BoxX2 - 4, BoxY2, 1);
            g.DrawLine(BoxX1, BoxY1 + 4, BoxX1, BoxY2 - 4, 1);
            g.DrawLine(BoxX2, BoxY1 + 4, BoxX2, BoxY2 - 4, 1);
            g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_PLAN_TITLE_FRAME,
                RESCOM_SEB_INTEREST_FIRE, 207));
            // A second, lighter set of edge lines runs one pixel inside the outer ones, with the
            // same 4-pixel corner gaps.
            g.DrawLine(BoxX1 + 4, BoxY1 + 1, BoxX2 - 4, BoxY1 + 1, 1);
            g.DrawLine(BoxX1 + 4, BoxY2 - 1, BoxX2 - 4, BoxY2 - 1, 1);
            g.DrawLine(BoxX1 + 1, BoxY1 + 4, BoxX1 + 1, BoxY2 - 4, 1);
            g.DrawLine(BoxX2 - 1, BoxY1 + 4, BoxX2 - 1, BoxY2 - 4, 1);
            // Corner frames head, head+1, head+2 and head+3 go to the top-left, top-right,
            // bottom-right and bottom-left corners; the right and bottom ones are placed 4 pixels
            // in from BoxX2 and BoxY2.
            resCom_.seb[76].DrawFrame(g, BoxX1, BoxY1
                , resCom_.img, head, -1);
            resCom_.seb[76].DrawFrame(g, BoxX2 - 4, BoxY1
                , resCom_.img, head + 1, -1);
            resCom_.seb[76].DrawFrame(g, BoxX2 - 4, BoxY2 - 4
                , resCom_.img, head + 2, -1);
            resCom_.seb[76].DrawFrame(g, BoxX1, BoxY2 - 4
                , resCom_.img, head + 3, -1);
        }

        /**
         * 数値コンマ区切りの文字列生成
         * @param	value	変換する値
         * @return	コンマ区切りの数値
         */
        public static String CommaSeparate(long value)
        {
            // The sign is removed first so grouping works on digits only, and put back as a
            // leading "-" at the end.
            bool isMinus = value < 0;
            if (isMinus)
            {
                value = -value;
            }

            String tmp = "" + value;
            String ret = "";

            int cnt = 0;
            // Digits are taken from the right, and a comma is added before every group of three
            // once at least one group is done; 1234567 builds 567, then 234,567, then 1,234,567.
            for (int i = StringEx.Length(tmp) - 1; i >= 0; --i)
            {
                if (cnt > 0 && cnt % 3 == 0)
                {
                    ret = ',' + ret;
                }
                ret = StringEx.CharAt(tmp, i) + ret;
                cnt++;
            }

            if (isMinus)
            {
                ret = "-" + ret;
            }

            return ret;
        }

        /**
         * 乱数生成
         * @param	n	最大値
         * @return	生成された値
         */
        public static int Random(int n)
        {
            // ゼロ割を防ぐため
            int max = (n == 0) ? 1 : n;
            // Taking the remainder and then its absolute value gives a result from 0 to |n| - 1; n
            // of 0 or 1 always gives 0.
            return JMath.Abs(random_.NextInt() % max);
        }

        public static void SetRandomSeed(long seed)
        {
            // Reseeds the shared random_, so the Random calls that follow depend on this seed.
            random_.SetSeed(seed);
        }

        /**
         * BGMの演奏
         * @param	bgm		演奏するBGM番号
         */
        public void PlayBgm(int bgm)
        {
            // -1 means stop: each BGM entry whose sound reports state 2 is stopped, and nothing
            // new is played.
            if (bgm == -1)
            {
                for (int ix = 0; ix < BGM.Length; ix++)
                {
                    if (resSound_.sound[BGM[ix]].GetState() == 2)
                    {
                        resSound_.sound[BGM[ix]].Stop();
                    }
                }
                return;
            }
            // If the requested track already reports state 2, it returns at once, so asking for
            // the current BGM again does not restart it.
            if (resSound_.sound[bgm].GetState() == 2)
            {
                return;
            }
            // Any other BGM in state 2 is stopped before the new one starts, so at most the
            // requested track is left running from this list.
            for (int ix = 0; ix < BGM.Length; ix++)
            {
                if (resSound_.sound[BGM[ix]].GetState() == 2)
                {
                    resSound_.sound[BGM[ix]].Stop();
                }
            }
            SoundPlayer player = SoundPlayer.GetInstance();
            player.Play(resSound_.sound[bgm]);
        }

        /**
         * SEの演奏
         */
        public void PlaySe(int se)
        {
            // -1 stops each SE entry in state 2, as PlayBgm does for BGM.
            if (se == -1)
            {
                for (int ix = 0; ix < SE.Length; ix++)
                {
                    if (resSound_.sound[SE[ix]].GetState() == 2)
                    {
                        resSound_.sound[SE[ix]].Stop();
                    }
                }
                return;
            }
            // No state check is made here, so every call hands the sound to the player again.
            SoundPlayer player = SoundPlayer.GetInstance();
            player.Play(resSound_.sound[se]);
        }

        public void PlayJingle(int jingle)
        {
            // The sound is registered through Main.SetJingle with 20 before being played by
            // PlaySe.
            Main.SetJingle(resSound_.sound[jingle], 20);
            PlaySe(jingle);
        }

        /**
         * 所持金に加算し、加算後の値を取る
         * @param	add	加算する値
         * @return	加算後の値
         */
        public long AddMoney(int add)
        {
            // A new SecureLong replaces the old one instead of being changed in place; add is an
            // int, but the sum is formed as a long, and a negative add lowers the total.
            secureMoney_
                = new SecureLong(secureMoney_.Get() + add);

            //随時更新
            if (save_.ints[76] == 0
                && secureMoney_.Get() > sys_.lngs[2])
            {
                // Runs only while save_.ints[76] is 0 and the new total beats sys_.lngs[2].
                // sys_.strs[1] is set from save_.strs[0] before SetMoneyHighScore.
                sys_.strs[1] = save_.strs[0];
                SetMoneyHighScore(secureMoney_.Get());
            }
            // The returned value is read back from the new SecureLong, not from the local sum.
            return secureMoney_.Get();
        }

        /**
         * 所持金から減算し、減算後の値を取る
         * @param	sub	減算する値
         * @return	減算後の値
         */
        public long SubMoney(int sub)
        {
            // Subtracts with no lower bound and no high-score check, so the balance can go below
            // zero.
            secureMoney_
                = new SecureLong(secureMoney_.Get() - sub);
            return secureMoney_.Get();
        }

        /**
         * FormBaseが最上位フォームか調べる
         */
        public bool IsTopForm(FormBase formBase)
        {
            FormManager manager = FormManager.GetInstance();
            // Compares references, so only the exact instance on top counts.
            return formBase == manager.GetTopForm();
        }

        public bool RemoveAllMenuForms()
        {
            FormManager manager = FormManager.GetInstance();
            // Walks from the highest index down to 0, so removing a form does not move any index
            // still to be visited.
            int index = manager.GetFormsNum();
            while (--index >= 0)
            {
                FormBase formBase = manager.GetForm(index);
                // Only forms whose GetId() is 4 are treated as SubForm; the cast relies on that
                // id.
                if (formBase.GetId() != 4)
                {
                    continue;
                }
                SubForm sub = (SubForm)formBase;
                // Id-4 forms that are not menus are kept.
                if (sub.IsMenu() == false)
                {
                    continue;
                }
                // Always returns true once the loop ends, whether or not anything was removed.
                manager.Pop(sub);
            }
            return true;
        }

        public static bool RemoveAllSubForms()
        {
            FormManager manager = FormManager.GetInstance();
            // Same backward walk as RemoveAllMenuForms, but every id-4 form is popped whether or
            // not it is a menu.
            int index = manager.GetFormsNum();
            while (--index >= 0)
            {
                FormBase formBase = manager.GetForm(index);
                if (formBase.GetId() != 4)
                {
                    continue;
                }
                SubForm sub = (SubForm)formBase;
                manager.Pop(sub);
            }
            return true;
        }

        /**
         * 素材の再DLを行うためのフラグが立つ
         */
        public void ResourceReDownload()
        {
            if (kairo.common.cfg.Config.APPLI_TYPE == 1)
            {
                return;	// アホアホ版はdaunloadをやらない
            }
            // Clears flag 1 in sys_.ints[1] and zeroes sys_.ints[8] before the stored resources
            // are wiped.
            sys_.ints[1] = BitUtil.Off(sys_.ints[1], 1);
            sys_.ints[8] = 0;
            RecordStore resStore = null;
            try
            {
                // Record store 1 is opened and all its records are removed; if either call throws,
                // the exception still leaves the method after the finally block runs.
                resStore = RecordStore.OpenRecordStore(1);
                resStore.RemoveAllRecord();
            }
            finally
            {
                // The store is closed whether or not removal worked, and any exception from
                // closing is ignored so that SaveSystem is still reached.
                if (resStore != null)
                {
                    try
                    {
                        resStore.CloseRecordStore();
                    }
                    catch (Exception)
                    {
                    }
                }
                resStore = null;
                // Runs inside finally, so the cleared sys_ values are saved even when the record
                // store calls fail.
                SaveSystem();
            }
        }

        /**
         * ガベージコレクションの要求・スレッド優先順位の譲渡を実行する
         */
        public static void Gc()
        {
            // Requests a collection, gives up the processor, then sleeps for 100 on the calling
            // thread; an exception from the sleep is ignored.
            JSystem.Gc();
            JThread.Yield();
            try
            {
                JThread.Sleep(100);
            }
            catch (Exception)
            {
            }
        }


        // ---------- 画像数字　通常描画　---------- //

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNumImage(Graphics g, int seb, long value, int x, int y)
        {
            // The shorter overloads all forward to the nine-argument version; where anchor is not
            // given it is 1, which has none of bits 2, 4, 32 or 64, so x and y are used as given.
            DrawNumImage(g, seb, "", value, "", x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	anchor	アンカー
         */
        public void DrawNumImage(Graphics g, int seb, long value,
            int x, int y, int anchor)
        {
            DrawNumImage(g, seb, "", value, "", x, y, 0, anchor);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNumImage(Graphics g, int seb, long value, int x, int y,
            int padding, int anchor)
        {
            DrawNumImage(g, seb, "", value, "", x, y, padding, anchor);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNumImage(Graphics g, int seb, String header, long value,
            String footer, int x, int y)
        {
            DrawNumImage(g, seb, header, value, footer, x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         */
        public void DrawNumImage(Graphics g, int seb, String header, long value,
            String footer, int x, int y, int padding)
        {
            DrawNumImage(g, seb, header, value, footer, x, y, padding, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNumImage(Graphics g, int seb, String header, long value,
            String footer, int x, int y, int padding, int anchor)
        {
            // Frame 0 of the sprite gives the cell size: ints[4] is the width and ints[5] the
            // height used for every character cell.
            int[] ints = resCom_.seb[seb].GetSprite(0, 0);
            int img_width = ints[4];
            int img_height = ints[5];

            // The sign is noted and the value made positive; the minus gets its own cell later.
            bool isMinus = value < 0;
            if (value < 0)
            {
                value = -value;
            }

            // 描画する桁数
            long length = 1;
            // Counts digits and builds n as the place value of the top digit; 3045 gives length 4
            // and n 1000, and 0 gives length 1 and n 1, so a single zero is drawn.
            long n = 1;
            long tmp_value = value;
            while ((tmp_value / 10) > 0)
            {
                tmp_value /= 10;
                n = n * 10;
                length++;
            }

            // Layout counts whole cells: digits, one per header and footer character, and one more
            // for a minus.
            long area_length = length;
            area_length += StringEx.Length(header);
            area_length += StringEx.Length(footer);

            if (isMinus)
            {
                area_length++;
            }
            if (isMinus == false)
            {
                // Non-negative values in these four sprite sets get one extra leading cell, which
                // is drawn after the header further down.
                if (seb == RESCOM_SEB_NUMBER00_BLUE
                        || seb == RESCOM_SEB_NUMBER00_BLUE_2
                            || seb == RESCOM_SEB_NUMBER00_GREEN_2
                                || seb == RESCOM_SEB_MOVE_SALE_NUMBER_BLUE_2)
                {
                    area_length += 1;
                }
            }

            // Cells become pixels with padding only between cells; 4 cells of width 8 and padding
            // 1 give 4 * 9 - 1 = 35.
            area_length = area_length * (img_width + padding) - padding;

            // Bit 2 centers horizontally and bit 4 right-aligns; 2 is tested first, so if both are
            // set only centering applies. With width 35, bit 2 moves x left by 17.
            if ((anchor & 2) != 0)
            {
                x -= (int)(area_length / 2);
            }
            else if ((anchor & 4) != 0)
            {
                x -= (int)area_length;
            }

            // Bit 32 centers vertically on the cell height and bit 64 puts y at the bottom; 32
            // takes priority.
            if ((anchor & 32) != 0)
            {
                y -= img_height / 2;
            }
            else if ((anchor & 64) != 0)
            {
                y -= img_height;
            }

            // Each header character is drawn as frame c - '0', so '0' to '9' pick frames 0 to 9;
            // spaces draw nothing but still take a cell.
            for (int i = 0; i < StringEx.Length(header); i++)
            {
                char c = StringEx.CharAt(header, i);
                if (c != ' ')
                {
                    resCom_.seb[seb].DrawFrame(g, x, y,
                            resCom_.img, c - '0', -1);
                }
                x += img_width + padding;
            }

            if (isMinus == false)
            {
                // The extra cell for these four sets is drawn with DrawSeb frame 10 + 1 one pixel
                // left of the cell, and it fills the cell counted in area_length.
                if (seb == RESCOM_SEB_NUMBER00_BLUE)
                {
                    resCom_.DrawSeb(g, x - 1, y,
                        RESCOM_SEB_NUMBER00_BLUE // 素材番号
                        , 10 + 1);
                    x += img_width + padding;
                }
                if (seb == RESCOM_SEB_NUMBER00_BLUE_2)
                {
                    resCom_.DrawSeb(g, x - 1, y,
                        RESCOM_SEB_NUMBER00_BLUE_2 // 素材番号
                        , 10 + 1);
                    x += img_width + padding;
                }
                if (seb == RESCOM_SEB_NUMBER00_GREEN_2)
                {
                    resCom_.DrawSeb(g, x - 1, y,
                        RESCOM_SEB_NUMBER00_GREEN_2 // 素材番号
                        , 10 + 1);
                    x += img_width + padding;
                }
                if (seb == RESCOM_SEB_MOVE_SALE_NUMBER_BLUE_2)
                {
                    resCom_.DrawSeb(g, x - 1, y,
                        RESCOM_SEB_MOVE_SALE_NUMBER_BLUE_2 // 素材番号
                        , 10 + 1);
                    x += img_width + padding;
                }
            }

            // A minus uses frame 45 when the sprite has more than 45 frames; otherwise only the
            // listed sets have a fallback drawn through DrawSeb.
            if (isMinus)
            {
                if (resCom_.seb[seb].GetMaxFrame() > 45)
                {
                    resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, 45, -1);
                }
                else if (seb == 58)
                {
                    resCom_.DrawSeb(g, x, y, 58, 10 + 2);
                }
                else if (seb == 120)
                {
                    resCom_.DrawSeb(g, x, y, 120, 10 + 2);
                }
                else if (seb == RESCOM_SEB_NUMBER00_RED)
                {
                    resCom_.DrawSeb(g, x, y, RESCOM_SEB_NUMBER00_RED, 10 + 2);
                }
                else if (seb == RESCOM_SEB_NUMBER00_GREEN_2)
                {
                    resCom_.DrawSeb(g, x, y, RESCOM_SEB_NUMBER00_GREEN_2, 10 + 2);
                }
                else if (seb == RESCOM_SEB_MOVE_SALE_NUMBER_RED_2)
                {
                    resCom_.DrawSeb(g, x, y, RESCOM_SEB_MOVE_SALE_NUMBER_RED_2 // 素材番号
                    , 10 + 1);
                }
                // The cell is advanced even when no minus was drawn, matching the cell already
                // counted in the width.
                x += img_width + padding;
            }

            // Digits come out from the top down: 3045 gives 3045 / 1000 = 3, then 45 / 100 = 0, 45
            // / 10 = 4 and 5 / 1 = 5, with n falling by a factor of 10 each step.
            tmp_value = value;
            for (int i = 0; i < length; i++)
            {
                resCom_.seb[seb].DrawFrame(g, x, y,
                        resCom_.img, (int)(tmp_value / n), -1);
                tmp_value %= n;
                n /= 10;
                x += img_width + padding;
            }

            // Footer characters use the same c - '0' frame mapping and space rule as the header.
            for (int i = 0; i < StringEx.Length(footer); i++)
            {
                char c = StringEx.CharAt(footer, i);
                if (c != ' ')
                {
                    resCom_.seb[seb].DrawFrame(g, x, y,
                            resCom_.img, c - '0', -1);
                }
                x += img_width + padding;
            }
        }

        /**
         * 渡された値を数値に変換して描画(数字デザインを少し接続気味に)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNumImageTight(Graphics g, int seb, long value, int x, int y)
        {
            // Tight overloads forward with the same defaults as DrawNumImage: padding 0 where not
            // given and anchor 1 where not given.
            DrawNumImageTight(g, seb, "", value, "", x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画(数字デザインを少し接続気味に)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	anchor	アンカー
         */
        public void DrawNumImageTight(Graphics g, int seb, long value,
            int x, int y, int anchor)
        {
            DrawNumImageTight(g, seb, "", value, "", x, y, 0, anchor);
        }

        /**
         * 渡された値を数値に変換して描画(数字デザインを少し接続気味に)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNumImageTight(Graphics g, int seb, long value, int x, int y,
            int padding, int anchor)
        {
            DrawNumImageTight(g, seb, "", value, "", x, y, padding, anchor);
        }

        /**
         * 渡された値を数値に変換して描画(数字デザインを少し接続気味に)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNumImageTight(Graphics g, int seb, String header, long value,
            String footer, int x, int y)
        {
            DrawNumImageTight(g, seb, header, value, footer, x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画(数字デザインを少し接続気味に)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         */
        public void DrawNumImageTight(Graphics g, int seb, String header, long value,
            String footer, int x, int y, int padding)
        {
            DrawNumImageTight(g, seb, header, value, footer, x, y, padding, 1);
        }

        /**
         * 渡された値を数値に変換して描画(数字デザインを少し接続気味に)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNumImageTight(Graphics g, int seb, String header,
            long value, String footer, int x, int y, int padding, int anchor)
        {
            // Same layout steps as DrawNumImage, but with a narrower cell.
            int[] ints = resCom_.seb[seb].GetSprite(0, 0);
            int img_width = ints[4];
            int img_height = ints[5];

            // One pixel less per cell makes neighbouring digits overlap by a pixel; with sprite
            // width 8 and padding 0, cells start every 7 pixels.
            img_width--; // この素材に限り、ひとつが二つ一緒に読むのでその分の調整

            bool isMinus = value < 0;
            if (value < 0)
            {
                value = -value;
            }

            // 描画する桁数
            long length = 1;
            long n = 1;
            long tmp_value = value;
            while ((tmp_value / 10) > 0)
            {
                tmp_value /= 10;
                n *= 10;
                length++;
            }

            long area_length = length;
            area_length += StringEx.Length(header);
            area_length += StringEx.Length(footer);

            if (isMinus)
            {
                area_length++;
            }
            // Here only RESCOM_SEB_NUMBER00_BLUE gets the extra leading cell for non-negative
            // values.
            if (isMinus == false)
            {
                if (seb == RESCOM_SEB_NUMBER00_BLUE)
                {
                    area_length += 1;
                }
            }

            area_length = area_length * (img_width + padding) - padding;

            if ((anchor & 2) != 0)
            {
                x -= (int)(area_length / 2);
            }
            else if ((anchor & 4) != 0)
            {
                x -= (int)area_length;
            }

            if ((anchor & 32) != 0)
            {
                y -= img_height / 2;
            }
            else if ((anchor & 64) != 0)
            {
                y -= img_height;
            }

            for (int i = 0; i < StringEx.Length(header); i++)
            {
                char c = StringEx.CharAt(header, i);
                if (c != ' ')
                {
                    resCom_.seb[seb].DrawFrame(g, x, y,
                            resCom_.img, c - '0', -1);
                }
                x += img_width + padding;
            }

            if (isMinus == false)
            {
                if (seb == RESCOM_SEB_NUMBER00_BLUE)
                {
                    resCom_.DrawSeb(g, x - 1, y,
                        RESCOM_SEB_NUMBER00_BLUE // 素材番号
                        , 10 + 1);
                    x += img_width + padding;
                }
            }

            // The minus fallbacks match DrawNumImage except that RESCOM_SEB_NUMBER00_GREEN_2 has
            // none here, so that set shows an empty minus cell when it lacks frame 45.
            if (isMinus)
            {
                if (resCom_.seb[seb].GetMaxFrame() > 45)
                {
                    resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, 45, -1);
                }
                else if (seb == 58)
                {
                    resCom_.DrawSeb(g, x, y, 58, 10 + 2);
                }
                else if (seb == 120)
                {
                    resCom_.DrawSeb(g, x, y, 120, 10 + 2);
                }
                else if (seb == RESCOM_SEB_NUMBER00_RED)
                {
                    resCom_.DrawSeb(g, x, y, RESCOM_SEB_NUMBER00_RED, 10 + 2);
                }
                else if (seb == RESCOM_SEB_MOVE_SALE_NUMBER_RED_2)
                {
                    resCom_.DrawSeb(g, x, y, RESCOM_SEB_MOVE_SALE_NUMBER_RED_2 // 素材番号
                    , 10 + 1);
                }
                x += img_width + padding;
            }

            // Same top-down digit extraction as DrawNumImage, stepping by the narrowed cell.
            tmp_value = value;
            for (int i = 0; i < length; i++)
            {
                resCom_.seb[seb].DrawFrame(g, x, y,
                        resCom_.img, (int)(tmp_value / n), -1);
                tmp_value %= n;
                n /= 10;
                x += img_width + padding;
            }

            for (int i = 0; i < StringEx.Length(footer); i++)
            {
                char c = StringEx.CharAt(footer, i);
                if (c != ' ')
                {
                    resCom_.seb[seb].DrawFrame(g, x, y,
                            resCom_.img, c - '0', -1);
                }
                x += img_width + padding;
            }
        }


        // ---------- 図形数字　通常描画　---------- //

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNumMoneyImage(Graphics g, int seb, long value, int x, int y)
        {
            // Money overloads forward with padding 0 where not given and anchor 1 where not given.
            DrawNumMoneyImage(g, seb, "", value, "", x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         */
        public void DrawNumMoneyImage(Graphics g, int seb, long value,
            int x, int y, int padding)
        {
            DrawNumMoneyImage(g, seb, "", value, "", x, y, padding, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNumMoneyImage(Graphics g, int seb, long value,
            int x, int y, int padding, int anchor)
        {
            DrawNumMoneyImage(g, seb, "", value, "", x, y, padding, anchor);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNumMoneyImage(Graphics g, int seb,
            String header, long value, String footer, int x, int y)
        {
            DrawNumMoneyImage(g, seb, header, value, footer, x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         */
        public void DrawNumMoneyImage(Graphics g, int seb,
            String header, long value, String footer, int x, int y, int padding)
        {
            DrawNumMoneyImage(g, seb, header, value, footer,
                x, y, padding, 1);
        }

        /**
         * 渡された値を数値に変換して描画
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNumMoneyImage(Graphics g, int seb, String header,
            long value, String footer, int x, int y, int padding, int anchor)
        {
            // Same cell layout as DrawNumImage without any extra leading cell; the currency sprite
            // is added after the digits.
            int[] ints = resCom_.seb[seb].GetSprite(0, 0);
            int img_width = ints[4];
            int img_height = ints[5];

            bool isMinus = value < 0;
            if (value < 0)
            {
                value = -value;
            }

            // 描画する桁数
            long length = 1;
            long n = 1;
            long tmp_value = value;
            while ((tmp_value / 10) > 0)
            {
                tmp_value /= 10;
                n *= 10;
                length++;
            }

            long area_length = length;
            area_length += StringEx.Length(header);
            area_length += StringEx.Length(footer);

            // Only the minus adds a cell; no sprite set gets the extra leading cell here.
            if (isMinus)
            {
                area_length++;
            }

            area_length = area_length * (img_width + padding) - padding;

            if ((anchor & 2) != 0)
            {
                x -= (int)(area_length / 2);
            }
            else if ((anchor & 4) != 0)
            {
                x -= (int)area_length;
            }

            if ((anchor & 32) != 0)
            {
                y -= img_height / 2;
            }
            else if ((anchor & 64) != 0)
            {
                y -= img_height;
            }

            for (int i = 0; i < StringEx.Length(header); i++)
            {
                char c = StringEx.CharAt(header, i);
                if (c != ' ')
                {
                    resCom_.seb[seb].DrawFrame(g, x, y,
                            resCom_.img, c - '0', -1);
                }
                x += img_width + padding;
            }

            if (isMinus)
            {
                // Without frame 45, the minus is drawn as text instead of a sprite.
                if (resCom_.seb[seb].GetMaxFrame() > 45)
                {
                    resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, 45, -1);
                }
                else
                {
                    // The "-" is drawn twice, first one pixel right and down in the lighter colour
                    // and then in black at the cell position, giving a shadowed sign.
                    g.SetColor(Graphics.GetColorOfRGB(RESCOM_SEB_MOVE_MEDAL_FRAME,
                        RESCOM_SEB_MOVE_MEDAL_FRAME, RESCOM_SEB_MOVE_MEDAL_FRAME));
                    g.DrawString("-", x + 1, y
                    + 1, 17);

                    g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                    g.DrawString("-", x, y, 17);
                }
                x += img_width + padding;
            }

            tmp_value = value;
            for (int i = 0; i < length; i++)
            {
                resCom_.seb[seb].DrawFrame(g, x, y,
                        resCom_.img, (int)(tmp_value / n), -1);
                tmp_value %= n;
                n /= 10;
                x += img_width + padding;
            }

            // The currency sprite goes at the position right after the last digit, but x is not
            // advanced and the sprite is not counted in area_length, so a footer starts on top of
            // it and anchored widths exclude it.
            resCom_.seb[RESCOM_SEB_CURRENCY_GOLD].Draw(g, x, y, resCom_.img, -1);

            for (int i = 0; i < StringEx.Length(footer); i++)
            {
                char c = StringEx.CharAt(footer, i);
                if (c != ' ')
                {
                    resCom_.seb[seb].DrawFrame(g, x, y,
                            resCom_.img, c - '0', -1);
                }
                x += img_width + padding;
            }
        }

        /**
         * 渡された値を数値に変換して描画( 3桁ごとのコンマ付き)
         * @param	g				Graphicsコンテキスト
         * @param	res				resource
         * @param	seb				数字用の素材番号
         * @param	header_seb		頭用の素材番号(不要ならint.MaxValueを指定)
         * @param	value			値
         * @param	footer_seb		お尻用の素材番号(不要ならint.MaxValueを指定)
         * @param	x				Xの位置
         * @param	y				Yの位置
         * @param	padding			padding
         * @param	anchor			anchor
         */
        public static void DrawNumCommaImage(Graphics g, ResourceManager res,
            int seb, int header_seb, long value, int footer_seb,
            int x, int y, int padding, int anchor)
        {
            // Frame 10 gives the comma's width and frame 0 the digit width, so the separator can
            // be narrower than a digit.
            int commaWidth = res.seb[seb].GetSprite(10, 0)[4];
            int imgWidth = res.seb[seb].GetSprite(0, 0)[4];

            // Same digit count and top place value as the other renderers; for 1234567 this gives
            // 7 digits and n = 1000000.
            int valueLength = 1;
            long n = 1;

            long tmp_value = value;
            while ((tmp_value / 10) > 0)
            {
                tmp_value /= 10;
                n *= 10;
                valueLength++;
            }

            /* on screen length */
            int length = 0;
            // Each header or footer sprite set other than int.MaxValue adds one digit-width cell.
            if (header_seb != int.MaxValue)
            {
                length++;
            }

            if (footer_seb != int.MaxValue)
            {
                length++;
            }

            length += valueLength;
            // Width is cells times (width + padding) minus one padding, plus one comma width per
            // full group after the first; 1234567 with width 8, padding 0 and comma width 4 gives
            // 56 + 8 = 64.
            length = length * (imgWidth + padding) - padding;
            length += commaWidth * ((valueLength - 1) / 3);

            // Only horizontal anchoring is applied here: 2 halves the width and 4 shifts by all of
            // it, and y is never adjusted.
            if (BitUtil.Check(anchor, 2))
            {
                x -= length / 2;
            }
            else if (BitUtil.Check(anchor, 4))
            {
                x -= length;
            }

            // A header draws frame 0 of its own sprite set and takes a full digit-width cell.
            if (header_seb != int.MaxValue)
            {
                res.seb[header_seb].DrawFrame(g, x, y, res.img, 0, -1);
                x += imgWidth + padding;
            }

            tmp_value = value;
            // cnt is the index of the digit after which the first comma falls: 7 digits give 7 - 6
            // - 1 = 0, so 1,234,567, and 5 digits give 5 - 3 - 1 = 1, so 12,345.
            int cnt = valueLength - (valueLength - 1) / 3 * 3 - 1;
            for (int i = 0; i < valueLength; i++)
            {
                res.seb[seb].DrawFrame(g, x, y, res.img, (int)(tmp_value / n), -1);
                tmp_value %= n;
                n /= 10;
                x += imgWidth + padding;
                // After each comma cnt moves three digits on; the i < valueLength - 1 test stops a
                // comma after the last digit, for example with 123, where cnt is 2.
                if (i == cnt && i < valueLength - 1)
                {
                    res.seb[seb].DrawFrame(g, x, y, res.img, 10, -1);
                    cnt += 3;
                    x += commaWidth + padding;
                }
            }

            // A footer draws frame 0 of its own sprite set after the digits.
            if (footer_seb != int.MaxValue)
            {
                res.seb[footer_seb].DrawFrame(g, x, y, res.img, 0, -1);
                x += imgWidth + padding;
            }
        }

        /**
         * 渡された値を数値に変換して描画( 3桁ごとのコンマ、通貨記号付き)
         * @param	g				Graphicsコンテキスト
         * @param	res				resource
         * @param	seb				数字用の素材番号
         * @param	header_seb		頭用の素材番号(不要ならint.MaxValueを指定)
         * @param	value			値
         * @param	footer_seb		お尻用の素材番号(不要ならint.MaxValueを指定)
         * @param	x				Xの位置
         * @param	y				Yの位置
         * @param	padding			padding
         * @param	anchor			anchor
         */
        public static void DrawNumMoneyCommaImage(Graphics g, ResourceManager res,
            int seb, int header_seb, long value, int footer_seb,
            int x, int y, int padding, int anchor)
        {
            // Same layout and drawing as DrawNumCommaImage, followed by a currency sprite.
            int commaWidth = res.seb[seb].GetSprite(10, 0)[4];
            int imgWidth = res.seb[seb].GetSprite(0, 0)[4];

            int valueLength = 1;
            long n = 1;

            long tmp_value = value;
            while ((tmp_value / 10) > 0)
            {
                tmp_value /= 10;
                n *= 10;
                valueLength++;
            }

            /* on screen length */
            int length = 0;
            if (header_seb != int.MaxValue)
            {
                length++;
            }

            if (footer_seb != int.MaxValue)
            {
                length++;
            }

            length += valueLength;
            length = length * (imgWidth + padding) - padding;
            length += commaWidth * ((valueLength - 1) / 3);

            if (BitUtil.Check(anchor, 2))
            {
                x -= length / 2;
            }
            else if (BitUtil.Check(anchor, 4))
            {
                x -= length;
            }

            if (header_seb != int.MaxValue)
            {
                res.seb[header_seb].DrawFrame(g, x, y, res.img, 0, -1);
                x += imgWidth + padding;
            }

            tmp_value = value;
            int cnt = valueLength - (valueLength - 1) / 3 * 3 - 1;
            for (int i = 0; i < valueLength; i++)
            {
                res.seb[seb].DrawFrame(g, x, y, res.img, (int)(tmp_value / n), -1);
                tmp_value %= n;
                n /= 10;
                x += imgWidth + padding;
                if (i == cnt && i < valueLength - 1)
                {
                    res.seb[seb].DrawFrame(g, x, y, res.img, 10, -1);
                    cnt += 3;
                    x += commaWidth + padding;
                }
            }

            if (footer_seb != int.MaxValue)
            {
                res.seb[footer_seb].DrawFrame(g, x, y, res.img, 0, -1);
                x += imgWidth + padding;
            }

            // The currency sprite comes from resCom_ rather than res, is placed after any footer,
            // and is not counted in the anchored width.
            resCom_.seb[RESCOM_SEB_CURRENCY_GOLD].Draw(g,
                x, y, resCom_.img, -1);
        }

        /**
         * 渡された値を数値に変換して描画(VM_Faceの絵だけの時)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNehudaNumImage(Graphics g, int seb, long value, int x, int y)
        {
            // The Nehuda overloads forward to the nine-argument version with padding 0 where not
            // given and anchor 1 where not given.
            DrawNehudaNumImage(g, seb, "", value, "", x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画(VM_Faceの絵だけの時)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	anchor	アンカー
         */
        public void DrawNehudaNumImage(Graphics g, int seb, long value,
            int x, int y, int anchor)
        {
            // Passes anchor through and uses padding 0.
            DrawNehudaNumImage(g, seb, "", value, "", x, y, 0, anchor);
        }

        /**
         * 渡された値を数値に変換して描画(VM_Faceの絵だけの時)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	value	値
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         * @param	anchor	アンカー
         */
        public void DrawNehudaNumImage(Graphics g, int seb, long value, int x, int y,
            int padding, int anchor)
        {
            // Passes both padding and anchor through unchanged.
            DrawNehudaNumImage(g, seb, "", value, "", x, y, padding, anchor);
        }

        /**
         * 渡された値を数値に変換して描画(VM_Faceの絵だけの時)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         */
        public void DrawNehudaNumImage(Graphics g, int seb, String header, long value,
            String footer, int x, int y)
        {
            // Keeps header and footer and uses padding 0 and anchor 1.
            DrawNehudaNumImage(g, seb, header, value, footer,
                x, y, 0, 1);
        }

        /**
         * 渡された値を数値に変換して描画(VM_Faceの絵だけの時)
         * @param	g		Graphicsコンテキスト
         * @param	seb		素材番号
         * @param	header	先頭の文字列
         * @param	value	値
         * @param	footer	末尾の文字列
         * @param	x		X座標
         * @param	y		Y座標
         * @param	padding	数字と数字の間隔
         */
        public void DrawNehudaNumImage(Graphics g, int seb, String header,
            long value, String footer, int x, int y, int padding)
        {
            // Keeps header, footer and padding and uses anchor 1.
            DrawNehudaNumImage(g, seb, header, value, footer,
                x, y, padding, 1);
        }
    }
}
