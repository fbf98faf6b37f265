using System;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    [Collection("Engine")]
    public class YakuTests
    {
        static bool Has(AI.yN yaku)
        {
            return Array.Exists(AI.pResult[0].Yaku, y => y.YakuName == yaku);
        }

        [Fact]
        public void LastTileWinsScoreTheirOwnYaku()
        {
            // Self-draw of the last wall tile: 海底摸月, not 河底撈魚.
            Assert.True(EngineTests.Win(0, EngineTests.Hand4m, null, 0x04, true, () => AI.NokoriHai = 0) > 0);
            Assert.True(Has(AI.yN.h1_海底摸月));
            Assert.False(Has(AI.yN.h1_河底撈魚));
            // Ron on the last discard: 河底撈魚, not 海底摸月.
            Assert.True(EngineTests.Win(0, EngineTests.Hand4m, null, 0x04, false, () => AI.NokoriHai = 0) > 0);
            Assert.True(Has(AI.yN.h1_河底撈魚));
            Assert.False(Has(AI.yN.h1_海底摸月));
        }

        [Fact]
        public void HandWithoutYakuBeforeTheFirstDiscardKeepsItsFu()
        {
            // 111m 999p 234s 56s 88p, ron on 7s with an empty discard pile: no yaku, and the fu
            // still count both concealed terminal triplets (30 + 8 + 8, rounded to 50).
            int[] hand = { 0x01, 0x01, 0x01, 0x18, 0x18, 0x19, 0x19, 0x19, 0x22, 0x23, 0x24, 0x25, 0x26 };
            Assert.True(EngineTests.Win(0, hand, null, 0x27, false) < 0);
            Assert.Equal(AI.pNULL, AI.Hou[1][0].pCODE);
            Assert.True(Has(AI.yN.b_役ナシ));
            Assert.Equal(50, AI.pResult[0].Hu);
        }

        [Fact]
        public void RenhouOnlyBeforeTheWinnersFirstDiscard()
        {
            // Ron on the dealer's first discard before seat 1 has discarded: 人和.
            EngineTests.Win(0, EngineTests.Hand4m, null, 0x04, false, () => Discard(0));
            Assert.True(Has(AI.yN.h4_人和));
            // Ron on seat 2's first discard after seat 1's own first discard: no 人和.
            EngineTests.Win(0, EngineTests.Hand4m, null, 0x04, false, () => { Discard(0); Discard(1); Discard(2); });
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
            EngineTests.Win(0, new[] { 0x11, 0x11, 0x12, 0x12, 0x13, 0x13, 0x14, 0x14, 0x15, 0x15, 0x16, 0x16, 0x17 }, null, 0x17, false);
            Assert.False(Has(AI.yN.y1_大車輪));
            // Seven pairs 2p to 8p: 大車輪.
            EngineTests.Win(0, new[] { 0x12, 0x12, 0x13, 0x13, 0x14, 0x14, 0x15, 0x15, 0x16, 0x16, 0x17, 0x17, 0x18 }, null, 0x18, false);
            Assert.True(Has(AI.yN.y1_大車輪));
        }
    }
}
