using System;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    [Collection("Engine")]
    public class WinTests
    {
        // Seat 1, which has already discarded an East, wins by ron on tile from seat 2.
        static int Ron(int[] hand, int[] kui, int tile, bool atoduke)
        {
            return EngineTests.Win(0, hand, kui, tile, false, () =>
            {
                AI.Rule.Allow_Atoduke = atoduke;
                AI.Hou[1][0].pCODE = 0x31;
                AI.Hou[1][1].pCODE = AI.pNULL;
            });
        }

        static bool Has(AI.yN yaku) { return Array.Exists(AI.pResult[0].Yaku, y => y.YakuName == yaku); }

        [Fact]
        public void RonIsScoredOnItsOwnTileWhenAtodukeIsBarred()
        {
            // 22334m 567p 345s 88s on 4m: the 1m wait also has a yaku, so the 4m win keeps its 3 han.
            Assert.True(Ron(EngineTests.Hand4m, null, 0x04, false) > 0);
            Assert.Equal(3, AI.pResult[0].Han);
            Assert.True(Has(AI.yN.h1_一盃口));
            // 23m 567m 456p 678s 99p on 4m: the 1m wait wins with 平和 on 1m itself, so no penalty.
            Assert.True(Ron(new[] { 0x02, 0x03, 0x05, 0x06, 0x07, 0x14, 0x15, 0x16, 0x19, 0x19, 0x26, 0x27, 0x28 }, null, 0x04, false) > 0);
            Assert.True(Has(AI.yN.h1_平和));
        }

        [Fact]
        public void ASplitWithYakuIsKeptWhenAnEarlierSplitHasNone()
        {
            // Pon of 5s, 111222333p 9m on 9m: the sequence split has no yaku, the triplet split 対々和.
            Assert.True(Ron(new[] { 0x09, 0x11, 0x11, 0x11, 0x12, 0x12, 0x12, 0x13, 0x13, 0x13 }, new[] { (int)AI.TYPENUM.Koutu, 0x25 }, 0x09, true) > 0);
            Assert.True(Has(AI.yN.h2_対々和));
        }

        [Fact]
        public void OldReadyCheckJudgesThePlayersOwnHand()
        {
            EngineTests.NewHand(0);
            AI.AIMODE = 2;
            AI.Tumikomi(1, new[] { 0x02, 0x03, 0x05, 0x06, 0x07, 0x14, 0x15, 0x16, 0x19, 0x19, 0x26, 0x27, 0x28 }, null, AI.pNULL, AI.pNULL);
            AI.Tumikomi(2, new[] { 0x01, 0x04, 0x07, 0x11, 0x14, 0x17, 0x21, 0x24, 0x27, 0x31, 0x33, 0x35, 0x37 }, null, AI.pNULL, AI.pNULL);
            // Seat 2's scattered hand is the last one loaded; seat 1's ready hand must still be judged ready.
            Assert.False(AI.Is_Agari(2, AI.pNULL));
            Assert.True(AI.Is_TenpaiHS(1));
            // Six pairs and a single wait on seven pairs.
            AI.Tumikomi(1, new[] { 0x01, 0x01, 0x05, 0x05, 0x09, 0x09, 0x14, 0x14, 0x18, 0x18, 0x23, 0x23, 0x37 }, null, AI.pNULL, AI.pNULL);
            Assert.True(AI.Is_TenpaiHS(1));
        }
    }
}
