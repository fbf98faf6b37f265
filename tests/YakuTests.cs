using System;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    [Collection("Engine")]
    public class YakuTests
    {
        /// <summary>Seat 1 holds hand (13 tiles) and wins on tile, by ron from seat 2 or by self-draw.</summary>
        static int Win(int[] hand, int tile, bool tumo, int nokori = 50, Action setup = null)
        {
            EngineTests.NewHand(0);
            AI.Tumikomi(1, hand, null, AI.pNULL, AI.pNULL);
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
            AI.NokoriHai = nokori;
            setup?.Invoke();
            return AI.Compute_Yaku(1, tile, AI.FIXTUMOSTAT.Depend);
        }

        static bool Has(AI.yN yaku)
        {
            return Array.Exists(AI.pResult[0].Yaku, y => y.YakuName == yaku);
        }

        static readonly int[] Hand4m = { 0x02, 0x02, 0x03, 0x03, 0x04, 0x15, 0x16, 0x17, 0x23, 0x24, 0x25, 0x28, 0x28 };

        [Fact]
        public void LastTileWinsScoreTheirOwnYaku()
        {
            // Self-draw of the last wall tile: 海底摸月, not 河底撈魚.
            Assert.True(Win(Hand4m, 0x04, true, 0) > 0);
            Assert.True(Has(AI.yN.h1_海底摸月));
            Assert.False(Has(AI.yN.h1_河底撈魚));
            // Ron on the last discard: 河底撈魚, not 海底摸月.
            Assert.True(Win(Hand4m, 0x04, false, 0) > 0);
            Assert.True(Has(AI.yN.h1_河底撈魚));
            Assert.False(Has(AI.yN.h1_海底摸月));
        }

        [Fact]
        public void HandWithoutYakuBeforeTheFirstDiscardKeepsItsFu()
        {
            // 111m 999p 234s 56s 88p, ron on 7s with an empty discard pile: no yaku, and the fu
            // still count both concealed terminal triplets (30 + 8 + 8, rounded to 50).
            int[] hand = { 0x01, 0x01, 0x01, 0x18, 0x18, 0x19, 0x19, 0x19, 0x22, 0x23, 0x24, 0x25, 0x26 };
            Assert.True(Win(hand, 0x27, false) < 0);
            Assert.Equal(AI.pNULL, AI.Hou[1][0].pCODE);
            Assert.True(Has(AI.yN.b_役ナシ));
            Assert.Equal(50, AI.pResult[0].Hu);
        }

        [Fact]
        public void RenhouOnlyBeforeTheWinnersFirstDiscard()
        {
            // Ron on the dealer's first discard before seat 1 has discarded: 人和.
            Win(Hand4m, 0x04, false, 50, () => Discard(0));
            Assert.True(Has(AI.yN.h4_人和));
            // Ron on seat 2's first discard after seat 1's own first discard: no 人和.
            Win(Hand4m, 0x04, false, 50, () => { Discard(0); Discard(1); Discard(2); });
            Assert.False(Has(AI.yN.h4_人和));
        }

        /// <summary>A first discard for seat p in an untouched deal.</summary>
        static void Discard(int p)
        {
            AI.TumikomiFLAG = false;
            AI.Hou[p][0].pCODE = 0x37;
            AI.Hou[p][1].pCODE = AI.pNULL;
        }

        [Fact]
        public void DaisharinIsTwoToEightOfCircles()
        {
            // Seven pairs 1p to 7p: no 大車輪.
            Win(new[] { 0x11, 0x11, 0x12, 0x12, 0x13, 0x13, 0x14, 0x14, 0x15, 0x15, 0x16, 0x16, 0x17 }, 0x17, false);
            Assert.False(Has(AI.yN.y1_大車輪));
            // Seven pairs 2p to 8p: 大車輪.
            Win(new[] { 0x12, 0x12, 0x13, 0x13, 0x14, 0x14, 0x15, 0x15, 0x16, 0x16, 0x17, 0x17, 0x18 }, 0x18, false);
            Assert.True(Has(AI.yN.y1_大車輪));
        }
    }
}
