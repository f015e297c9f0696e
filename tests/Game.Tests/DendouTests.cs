/*
 * Tests of the hall-of-fame challenge, run through the Player driver. Open starts a new game with
 * ten logins and waits for the main form to be on top. It then calls CheckAppearDendou, which
 * fills GameForm.availDendouAll_. PickFirst opens the first challenge from the menu. Each test
 * reads that challenge's needMakeP_ and kind_, then checks make points, medals and the offer count
 * against them. Judges' likes are written straight into MakingForm's static arrays after the
 * making form opens and before SELECT moves on.
 */
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>The hall-of-fame challenge (job 22): pick a challenge, make a sweet, the judges taste it.</summary>
    public class DendouTests
    {
        static bool OnTop(Player p, FormBase form) => FormManager.GetInstance().GetTopForm() == form;

        /// <summary>A new game with the hall of fame open (ten logins) and its challenges come.</summary>
        static Player Open()
        {
            Player p = SystemTests.NewGame();
            p.Data.SetTotalLoginAmount(10);
            p.Data.frmGame_.CheckLoginAmount();
            // CheckAppearDendou is called only once the main form is back on top, waiting at most
            // 30 runs.
            SystemTests.RunUntil(p, () => OnTop(p, p.Data.frmGame_), 30);
            p.Data.frmGame_.CheckAppearDendou();
            return p;
        }

        /// <summary>Tab 0, the hall of fame, then the first challenge.</summary>
        static void PickFirst(Player p)
        {
            p.Tap(30, 380);
            p.Wait(2);
            p.TapText(GameForm.MAIN_MENU_DENDOU);
            // The row's text, trailing spaces included, must match exactly for TapText to find it.
            SystemTests.RunUntil(p, () => p.Shows("殿堂 1  "), 10);
            p.TapText("殿堂 1  ");
            p.Wait(2);
        }

        [Fact]
        public void AChallengeCostsItsPointsAndPleasedJudgesGiveMedals()
        {
            Player p = Open();
            data.Dendou d = (data.Dendou)GameForm.availDendouAll_.ElementAt(0);
            int offers = GameForm.availDendouAll_.Size();
            int medals = p.Data.GetMedal();
            PickFirst(p);
            Assert.True(OnTop(p, p.Data.frmMaking_));
            // Picking the challenge takes needMakeP_ from the 10 make points a new game has here;
            // needMakeP_ 3 would leave 7.
            Assert.Equal(10 - d.needMakeP_, GameForm.GetMakePointNow());
            // The number of judges is the challenge's kind_.
            Assert.Equal(d.kind_, MakingForm.dendouJudgeMax_);
            Assert.True(p.Shows("審査員の好み"));
            Assert.True(GameForm.availSauce_.Size() + GameForm.availDeco_.Size() > 0);

            // The first judge wants the sweet both hot and cold (no single main is); the others take anything.
            MakingForm.dendouJudge1_like[0] = 10;
            MakingForm.dendouJudge1_like[1] = 11;
            MakingForm.dendouJudge2_like[0] = 7;
            MakingForm.dendouJudge3_like[0] = 7;
            MakingForm.dendouJudge4_like[0] = 7;
            MakingForm.dendouJudge5_like[0] = 7;
            // SELECT takes the offered main, then both later choices are set to none.
            p.Key(Key.SELECT);
            p.TapText("なし");
            p.TapText("なし");
            p.WaitFor("できあがり!!");
            // Each pleased judge is worth needMakeP_ medals; with kind_ 3 and needMakeP_ 4, two
            // judges are pleased, so the prize is 8.
            int prize = (d.kind_ - 1) * d.needMakeP_;
            Assert.True(p.Shows("審査員" + d.kind_ + "人中" + (d.kind_ - 1) + "人が満足!! ﾒﾀﾞﾙ+" + prize));
            Assert.Equal(d.kind_ - 1, p.Data.secureDendouP_.Get());
            Assert.Equal(offers - 1, GameForm.availDendouAll_.Size());
            Assert.Equal(0, GameForm.GetHaveRecipeAmount());

            p.Key(Key.SELECT);
            Assert.True(OnTop(p, p.Data.frmGame_));
            // The prize goes into getDendouMedal_ and reaches the medal total over the following
            // frames; prize + 2 waits are enough for it to drain to 0.
            p.Wait(prize + 2);
            Assert.Equal(0, GameForm.getDendouMedal_);
            Assert.Equal(medals + prize, p.Data.GetMedal());
        }

        [Fact]
        public void TooFewPointsRefuseAChallengeAndLeavingItGivesThemBack()
        {
            Player p = Open();
            data.Dendou d = (data.Dendou)GameForm.availDendouAll_.ElementAt(0);
            int offers = GameForm.availDendouAll_.Size();
            // Subtracting 11 - needMakeP_ from 10 leaves one point short; needMakeP_ 4 leaves 3.
            GameForm.SubMakePoint(11 - d.needMakeP_);
            PickFirst(p);
            Assert.True(p.Shows("創作ﾎﾟｲﾝﾄが足りません"));
            Assert.Equal(d.needMakeP_ - 1, GameForm.GetMakePointNow());

            SystemTests.RunUntil(p, () => OnTop(p, p.Data.frmGame_), 10);
            // One more point reaches needMakeP_ exactly, so the second pick succeeds and leaves 0.
            GameForm.AddMakePoint(1);
            PickFirst(p);
            Assert.True(OnTop(p, p.Data.frmMaking_));
            Assert.Equal(0, GameForm.GetMakePointNow());
            // Backing out with 戻る refunds the points and keeps the challenge on offer.
            p.TapText("戻る");
            Assert.True(OnTop(p, p.Data.frmGame_));
            Assert.Equal(d.needMakeP_, GameForm.GetMakePointNow());
            Assert.Equal(offers, GameForm.availDendouAll_.Size());
        }

        [Fact]
        public void AJudgeWhoLikesWafuIsOfferedWafuAndNotPleasedByAWesternSweet()
        {
            Player p = Open();
            data.Dendou d = (data.Dendou)GameForm.availDendouAll_.ElementAt(0);
            PickFirst(p);
            // The first judge likes 和風 (a positive wayou_); the others take anything.
            MakingForm.dendouJudge1_like[0] = 4;
            MakingForm.dendouJudge2_like[0] = 7;
            MakingForm.dendouJudge3_like[0] = 7;
            MakingForm.dendouJudge4_like[0] = 7;
            MakingForm.dendouJudge5_like[0] = 7;
            // The first main is Western (wayou_ below 0), so the judge who likes 和風 is not
            // pleased.
            Assert.True(((data.Material)GameForm.availMain_.ElementAt(0)).wayou_ < 0);
            p.Key(Key.SELECT);
            p.TapText("なし");
            p.TapText("なし");
            p.WaitFor("できあがり!!");
            Assert.True(p.Shows("審査員" + d.kind_ + "人中" + (d.kind_ - 1) + "人が満足"));

            // Judges who all like 和風 are offered 和風 sauces and toppings only.
            MakingForm.dendouJudge2_like[0] = 4;
            MakingForm.dendouJudge3_like[0] = 4;
            MakingForm.dendouJudge4_like[0] = 4;
            MakingForm.dendouJudge5_like[0] = 4;
            // The sauce and topping lists are rebuilt with every judge now liking 和風.
            GameForm.CheckAvailableDendouOkashi(1, 0);
            Assert.NotEqual(0, GameForm.availSauce_.Size() + GameForm.availDeco_.Size());
            foreach (java.util.Vector list in new[] { GameForm.availDeco_, GameForm.availSauce_ })
            {
                for (int i = 0; i < list.Size(); i++)
                {
                    Assert.True(((data.Material)list.ElementAt(i)).wayou_ > 0);
                }
            }
        }
    }
}
