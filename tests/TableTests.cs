/*
 * Drives MF's table state machine by calling Step directly instead of waiting for its timer, and
 * checks the kStat states it passes through. NewTable resets the static engine and rules and sets
 * the seat players before MF is built; each test then calls Start_Chan and steps. The first test
 * lets four computer seats play to End, the second stacks hands and wall tiles and answers calls
 * through MF's private click handlers, and the third runs a real message loop so the debug window
 * can be opened on a live hand.
 */
using System;
using System.Linq;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>MF's table loop, driven step by step as its timer drives it.</summary>
    [Collection("Engine")]
    public class TableTests
    {
        /// <summary>
        /// Engine state is static, so every table starts from Init_Solsarix and Init_Rule; in these
        /// tests the player list 0,1,2,3 leaves seat 0 a computer, while 7,1,2,3 makes it human.
        /// </summary>
        internal static MF NewTable(params int[] players)
        {
            AI.Init_Solsarix();
            AI.Init_Rule(-1);
            MF.gModeID = MF.GMIDS.HanChanTaisen;
            AI.ChanPlayers = players;
            MF mf = new MF();
            return mf;
        }

        [Theory]
        [InlineData(AI.CHANSTYLEENUM.TonNan, 8)]
        [InlineData(AI.CHANSTYLEENUM.TonPu, 4)]
        public void ComputersPlayAHalfGameToItsEnd(AI.CHANSTYLEENUM style, int hands)
        {
            MF mf = NewTable(0, 1, 2, 3);
            AI.Rule.ChanStyle = style;
            mf.Start_Chan();
            Assert.False(AI.Human[0]);
            int results = 0;
            // The 200000-step cap turns a stuck loop into a failure instead of a hang.
            for (int steps = 0; mf.kStat != MF.KSTAT.End; steps++)
            {
                Assert.True(steps < 200000);
                if (mf.kStat == MF.KSTAT.Result)
                {
                    results++;
                    Assert.NotEqual(AI.KYOKUENUM.None, AI.KyokuEndStat);
                    // Riichi sticks move points into ReachBou, so points plus pot must stay 4
                    // times the initial points after every hand.
                    Assert.Equal(4 * AI.Rule.InitialPoint, AI.PW.Sum(p => p.cPoint) + AI.ReachBou);
                }
                if (mf.kStat == MF.KSTAT.ChanEnd)
                {
                    // At ChanEnd the hand index equals the number of hands in the style: 8 for
                    // TonNan, 4 for TonPu.
                    Assert.Equal(hands, AI.Kyoku);
                }
                mf.Step();
            }
            // Every step spent in Result is counted, so only a lower bound is checked.
            Assert.True(results >= hands);
            Assert.Equal(MF.GMIDS.Title_ScanMode, MF.gModeID);
        }

        /// <summary>
        /// The dealer, seat 1, is in riichi and draws 5p then 4s; the player pons the 5p, discards
        /// 8s and wins on the 4s with 断么九.
        /// </summary>
        [Fact]
        public void PlayerPonsDiscardsAndWinsByRon()
        {
            MF mf = NewTable(7, 1, 2, 3);
            AI.Rule.Allow_TochuRyukyoku = false;
            mf.Start_Chan();
            Assert.True(AI.Human[0]);
            // Seat 1 is made dealer after Start_Chan but before the first Step, so the first Tumo
            // (asserted below) belongs to seat 1.
            AI.Oya = AI.Chicha = 1;
            mf.Step();
            Assert.Equal(MF.KSTAT.Tumo, mf.kStat);
            AI.Tumikomi(1, new[] { 0x11, 0x12, 0x13, 0x19, 0x31, 0x31, 0x31, 0x32, 0x32, 0x32, 0x33, 0x33, 0x33 }, null, AI.pNULL, AI.pNULL);
            AI.Tumikomi(2, new[] { 0x01, 0x01, 0x05, 0x05, 0x09, 0x09, 0x14, 0x14, 0x16, 0x17, 0x18, 0x21, 0x25 }, null, AI.pNULL, AI.pNULL);
            AI.Tumikomi(3, new[] { 0x26, 0x26, 0x26, 0x29, 0x29, 0x29, 0x34, 0x34, 0x35, 0x35, 0x36, 0x36, 0x37 }, null, AI.pNULL, AI.pNULL);
            AI.Tumikomi(0, new[] { 0x02, 0x03, 0x04, 0x06, 0x07, 0x08, 0x15, 0x15, 0x22, 0x23, 0x27, 0x27, 0x28 }, null, AI.pNULL, AI.pNULL);
            // The next two wall tiles are 5p and then 4s; the asserts at each NakiWait check that
            // seat 1 drew and discarded them.
            AI.Yama[AI.yC] = 0x15;
            AI.Yama[AI.yC + 1] = 0x24;
            for (int p = 0; p < 4; p++)
            {
                // After stacking, each hand is sorted and its cPINFO and wait lists rebuilt, as
                // after any change of hand.
                Array.Sort(AI.TeHai[p]);
                AI.Set_cPINFO(p);
                AI.AI_SetWaitHaiList(p, false, true);
            }
            // Seat 1 declared riichi with a 中 already in its pile.
            AI.Hou[1][0].pCODE = 0x37;
            // The flag marks the 中 as the riichi discard, and pNULL at index 1 ends the pile.
            AI.Hou[1][0].STAT = AI.PAISTAT.ReachedFLAG;
            AI.Hou[1][1].pCODE = AI.pNULL;
            AI.Set_Reach(1);
            AI.AI_SetWaitHaiList(1, true, false);

            StepUntil(mf, MF.KSTAT.NakiWait);
            Assert.Equal(0x15, AI.cPINFO[1].pCODE);
            Ui.Click(mf, "But_Pon_Click");
            StepUntil(mf, MF.KSTAT.ActWait);
            Assert.Equal(AI.TYPENUM.Koutu, AI.Kui[0][0].TYPE);
            Assert.Equal(0x15, AI.Kui[0][0].pCODE);
            Assert.Equal(1, AI.Kui[0][0].From);
            Assert.False(AI.Menzen[0]);
            // The ponned 5p is seat 1's second discard, so the Eaten bit is set at index 1.
            Assert.Equal(AI.PAISTAT.Eaten, AI.Hou[1][1].STAT & AI.PAISTAT.Eaten);

            // After the pon the hand is 234m 678m 23s 77s 8s; dropping 8s leaves a 1s-4s wait, and
            // 4s gives 234m 678m 555p 234s 77s, all simples.
            mf.Click_Hai(Array.IndexOf(AI.TeHai[0], 0x28));
            Assert.Equal(0x28, AI.Hou[0][0].pCODE);
            StepUntil(mf, MF.KSTAT.NakiWait);
            Assert.Equal(0x24, AI.cPINFO[1].pCODE);
            Ui.Click(mf, "But_Ron_Click");
            StepUntil(mf, MF.KSTAT.Result);

            Assert.Equal(AI.KYOKUENUM.ロン, AI.KyokuEndStat);
            Assert.Equal(0, AI.Winner);
            Assert.Contains(AI.pResult[0].Yaku, y => y.YakuName == AI.yN.h1_断Y九);
            // Seat 1 paid 1000 for riichi, so it starts from 24000; the player's gain is its
            // payment plus the 1000 pot, which leaves ReachBou at 0.
            int won = AI.PW[0].cPoint - 25000;
            Assert.True(won > 1000);
            Assert.Equal(won - 1000, 24000 - AI.PW[1].cPoint);
            Assert.Equal(0, AI.ReachBou);
        }

        [Fact]
        public void DebugViewWorksOnARunningHand()
        {
            Ui.CleanHome();
            MF mf = null;
            Ui.Run(() => mf = new MF(), Ui.StartTrial(), Ui.Title(() => mf),
                () =>
                {
                    // With Timer_Scan off, MF advances only when the script calls Step.
                    Ui.Get<System.Windows.Forms.Timer>(mf, "Timer_Scan").Enabled = false;
                    AI.ChanPlayers = new[] { 7, 1, 2, 3 };
                    mf.Start_Chan();
                    // The player passes on calls; a hand that ends before the player's turn is dealt anew.
                    while (mf.kStat != MF.KSTAT.ActWait)
                    {
                        // Step returns false when MF waits for input: a finished hand is
                        // restarted, any other wait is a call offer and is passed.
                        if (mf.Step()) { continue; }
                        if (mf.kStat == MF.KSTAT.Result) { mf.Start_Chan(); } else { Ui.Click(mf, "But_Pass_Click"); }
                    }
                    Ui.Click(mf, "mMenu_Deb_Click");
                    return true;
                },
                () =>
                {
                    Deb d = Ui.Open<Deb>();
                    // Returning false makes Ui.Run poll this step again until the debug window is
                    // open.
                    if (d == null) { return false; }
                    foreach (string h in new[] { "But_DrawCurrent_Click", "But_ReConsider_Click", "But_ReSetKui_Click", "But_SaveTehai_Click" }) { Ui.Click(d, h); }
                    Assert.Equal("Tehai Saved!", d.Text);
                    return true;
                });
            // The save button writes TehAI.txt to the desktop, holding a Tumikomi call for seat 0.
            string saved = System.IO.File.ReadAllText(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "TehAI.txt"));
            Assert.Contains("AI.Tumikomi(0, new int[]{ ", saved);
        }

        /// <summary>
        /// Fails if the state is not reached within 20 steps or if any step stops to wait for
        /// input, naming the state it stopped at.
        /// </summary>
        static void StepUntil(MF mf, MF.KSTAT s)
        {
            for (int i = 0; mf.kStat != s; i++)
            {
                Assert.True(i < 20, "stuck at " + mf.kStat);
                Assert.True(mf.Step(), "waiting at " + mf.kStat);
            }
        }
    }
}
