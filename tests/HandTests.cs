using System.Reflection;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>Minipoints and the hand search helpers of the scoring pass.</summary>
    [Collection("Engine")]
    public class HandTests
    {
        static object Call(string name, params object[] args)
        {
            return typeof(AI).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void MinipointsFollowTheWaitAndTheOpenMinimum()
        {
            // 234m 567p 白白白 22s 88s, ron on 8s: a double-pair wait adds nothing, 30+8+2 = 40.
            Assert.True(EngineTests.Win(0, new[] { 0x02, 0x03, 0x04, 0x15, 0x16, 0x17, 0x22, 0x22, 0x28, 0x28, 0x35, 0x35, 0x35 }, null, 0x28, false) > 0);
            Assert.Equal(40, AI.pResult[0].Hu);

            // 23m 234m 567p 345s 88s, self-draw on 4m: all sequences by self-draw is 20.
            Assert.True(EngineTests.Win(0, EngineTests.Hand4m, null, 0x04, true) > 0);
            Assert.Contains(AI.pResult[0].Yaku, y => y.YakuName == AI.yN.h1_平和);
            Assert.Equal(20, AI.pResult[0].Hu);

            // Chi 234m, 55p 678p 345s 67s, ron on 8s: an open hand is raised from 20 to 30.
            Assert.True(EngineTests.Win(0, new[] { 0x15, 0x15, 0x16, 0x17, 0x18, 0x23, 0x24, 0x25, 0x26, 0x27 }, new[] { (int)AI.TYPENUM.Shuntu, 0x02 }, 0x28, false) > 0);
            Assert.Equal(30, AI.pResult[0].Hu);
        }

        [Fact]
        public void HandSearchesFindEveryCodeAndGroup()
        {
            // Chi 234m, 55p 678p 345s 678s: 2m lies only in the call, behind larger hand tiles.
            EngineTests.Win(0, new[] { 0x15, 0x15, 0x16, 0x17, 0x18, 0x23, 0x24, 0x25, 0x26, 0x27 }, new[] { (int)AI.TYPENUM.Shuntu, 0x02 }, 0x28, false);
            // Any group holding 2m is found in the call.
            Assert.True((bool)Call("aTExist", new[] { 0x02 }, AI.TYPENUM.pNULL, 0, true));
            // The call is a sequence by its own kind, not by the hand's first tile (a pair).
            Assert.True((bool)Call("aTExist", new[] { 0x02 }, AI.TYPENUM.Shuntu, 0, true));

            // 223344m 567p 345s 88s, self-draw on 4m.
            EngineTests.Win(0, EngineTests.Hand4m, null, 0x04, true);
            // Two equal sequences hold two 2m and two 3m.
            Assert.Equal(4, (int)Call("aTCount", new[] { 0x02, 0x03 }, false));
            // No 1p sequence, so the pair of codes is not all found although 345s is.
            Assert.False((bool)Call("yTExist", new[] { 0x12, 0x23 }, AI.TYPENUM.Shuntu, 0, false));
            Assert.True((bool)Call("yTExist", new[] { 0x15, 0x23 }, AI.TYPENUM.Shuntu, 0, false));

            // Thirteen orphans with a 1m pair: a thirteen-way wait only when 1m won it.
            int[] kokushi = { 0x01, 0x01, 0x09, 0x11, 0x19, 0x21, 0x29, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37 };
            EngineTests.NewHand(0);
            AI.Tumikomi(1, kokushi, null, AI.pNULL, AI.pNULL);
            Assert.True(AI.Is_Agari(1, 0x01));
            Assert.Equal(13, (int)Call("Is_y2_国士無双十三面待ち", 1, 0x01));
            Assert.Equal(0, (int)Call("Is_y2_国士無双十三面待ち", 1, 0x37));
        }
    }
}
