using System;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>
    /// The engine is all static state, so every test that touches it runs in this one collection.
    /// </summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection { }

    [Collection("Engine")]
    public class EngineTests
    {
        /// <summary>Deals a hand through MF's loop, with oya as the dealer.</summary>
        internal static void NewHand(int oya)
        {
            MF mf = TableTests.NewTable(0, 1, 2, 3);
            mf.Start_Chan();
            AI.Oya = AI.Chicha = oya;
            mf.Step();
        }

        /// <summary>234m 23m 567p 345s 88s: won on 4m it is 平和 断么九 一盃口, 30 fu 3 han as a ron.</summary>
        internal static readonly int[] Hand4m = { 0x02, 0x02, 0x03, 0x03, 0x04, 0x15, 0x16, 0x17, 0x23, 0x24, 0x25, 0x28, 0x28 };

        /// <summary>
        /// With oya dealing, seat 1 holds hand (and calls) and wins on tile: by self-draw from the
        /// wall, or by ron off seat 2. setup runs just before the win is scored; 東 is the only dora.
        /// </summary>
        internal static int Win(int oya, int[] hand, int[] kui, int tile, bool tumo, Action setup = null)
        {
            NewHand(oya);
            AI.Tumikomi(1, hand, kui, AI.pNULL, AI.pNULL);
            if (kui != null) { AI.Menzen[1] = false; }
            for (int i = 0; i < 4; i++) { AI.Dora[i] = AI.pNULL; }
            AI.Dora[0] = 0x31;
            AI.Set_cPINFO(1);
            AI.AI_SetWaitHaiList(1, false, false);
            AI.cPLAYER = tumo ? 1 : 2;
            if (tumo)
            {
                AI.Yama[AI.yC] = tile;
                AI.pTumo(1);
            }
            else
            {
                AI.cPINFO[2].pCODE = tile;
            }
            setup?.Invoke();
            return AI.Compute_Yaku(1, tile, AI.FIXTUMOSTAT.Depend);
        }

        [Fact]
        public void RonIsScoredByHanAndFu()
        {
            foreach (int oya in new[] { 0, 1 })
            {
                Assert.True(Win(oya, Hand4m, null, 0x04, false) > 0);
                Assert.Equal(3, AI.pResult[0].Han);
                Assert.Equal(30, AI.pResult[0].Hu);
                Assert.Contains(AI.pResult[0].Yaku, y => y.YakuName == AI.yN.h1_一盃口);
                Assert.Contains(AI.pResult[0].Yaku, y => y.YakuName == AI.yN.h1_平和);
                AI.Calc_ChanPoint(1, 2);
                // The worked example: 3900 for a non-dealer ron, 5800 for the dealer.
                int paid = oya == 1 ? 5800 : 3900;
                Assert.Equal(new[] { 25000, 25000 + paid, 25000 - paid, 25000 }, Points());
            }
        }

        [Fact]
        public void ExhaustiveDrawPaysTenpaiSeats()
        {
            NewHand(0);
            for (int p = 0; p < 4; p++) { AI.Mati_Agari[p][0] = AI.pNULL; }
            AI.Mati_Agari[2][0] = 0x05;
            AI.Calc_ChanPoint(-1, -1);
            Assert.Equal(new[] { 24000, 24000, 28000, 24000 }, Points());

            AI.Mati_Agari[3][0] = 0x31;
            AI.Calc_ChanPoint(-1, -1);
            Assert.Equal(new[] { 22500, 22500, 29500, 25500 }, Points());

            // Everyone tenpai: nothing changes hands.
            AI.Mati_Agari[0][0] = 0x11;
            AI.Mati_Agari[1][0] = 0x21;
            AI.Calc_ChanPoint(-1, -1);
            Assert.Equal(new[] { 22500, 22500, 29500, 25500 }, Points());
        }

        [Fact]
        public void ARefusedSelfDrawDropsItsPairForItsOwnPlayerOnly()
        {
            // Seat 3 has ponned 5m and draws 1m to 234p 567s 789s 1m: a win with no yaku, refused.
            NewHand(0);
            AI.Tumikomi(3, new[] { 0x01, 0x12, 0x13, 0x14, 0x25, 0x26, 0x27, 0x27, 0x28, 0x29 }, new[] { (int)AI.TYPENUM.Koutu, 0x05 }, AI.pNULL, AI.pNULL);
            AI.Menzen[3] = false;
            Array.Sort(AI.TeHai[3]);
            AI.Set_cPINFO(3);
            AI.AI_SetWaitHaiList(3, false, false);
            // Seat 1 is in riichi, seat 3 always pushes and has seven discards behind it.
            AI.Hou[1][0].pCODE = 0x37;
            AI.Hou[1][0].STAT = AI.PAISTAT.ReachedFLAG;
            AI.Hou[1][1].pCODE = AI.pNULL;
            AI.Set_Reach(1);
            for (int i = 0; i < 7; i++) { AI.Hou[3][i].pCODE = 0x31 + i; }
            AI.Hou[3][7].pCODE = AI.pNULL;
            AI.pPar[3].p_勝負度 = AI.SHOUBUENUM.常に勝負;
            AI.cPLAYER = 3;
            AI.Yama[AI.yC] = 0x01;
            AI.pTumo(3);
            Assert.Equal(AI.ACTIONENUM.Sute, AI.AI_SelectSutehai(3));
            // It pushes on by dropping a 1m of its pair.
            Assert.Equal(0x01, AI.TenPaiKuzusi);
            Assert.Equal(0x01, AI.cPINFO[3].pCODE);
            AI.pSute(3);
            // Seat 0, without a 1m, then weighs its own discard.
            AI.Tumikomi(0, new[] { 0x02, 0x03, 0x04, 0x15, 0x16, 0x17, 0x23, 0x24, 0x25, 0x28, 0x28, 0x33, 0x36 }, null, AI.pNULL, AI.pNULL);
            AI.Set_cPINFO(0);
            AI.AI_SetWaitHaiList(0, false, false);
            AI.cPLAYER = 0;
            AI.pTumo(0);
            Assert.Contains(AI.Consider(0).pCODE, AI.TeHai[0]);
        }

        static int[] Points()
        {
            int[] r = new int[4];
            for (int p = 0; p < 4; p++) { r[p] = AI.PW[p].cPoint; }
            return r;
        }

        [Fact]
        public void DoraIsTheTileAfterTheIndicator()
        {
            NewHand(0);
            int last = AI.Yama.Length - 1;
            int[][] cases =
            {
                new[] { 0x05, 0x06 }, new[] { 0x19, 0x11 }, new[] { 0x29, 0x21 },
                new[] { 0x34, 0x31 }, new[] { 0x32, 0x33 }, new[] { 0x37, 0x35 },
            };
            foreach (int[] c in cases)
            {
                AI.Yama[last] = c[0];
                AI.DoraCount = 1;
                AI.Set_Dora();
                Assert.Equal(c[1], AI.Dora[0]);
                Assert.Equal(AI.pNULL, AI.Dora[1]);
            }
        }

        [Fact]
        public void ComputerChoosesADiscardFromItsHand()
        {
            NewHand(2);
            AI.cPLAYER = 2;
            AI.pTumo(2);
            AI.ACTIONENUM act = AI.AI_SelectSutehai(2);
            Assert.Contains(act, new[] { AI.ACTIONENUM.Sute, AI.ACTIONENUM.Reach, AI.ACTIONENUM.Tumo, AI.ACTIONENUM.Kan });
            if (act == AI.ACTIONENUM.Sute)
            {
                Assert.Equal(AI.cPINFO[2].pCODE, AI.TeHai[2][AI.cPINFO[2].pIDX]);
                Assert.Equal(14, Array.IndexOf(AI.TeHai[2], AI.pNULL));
            }
        }
    }
}
