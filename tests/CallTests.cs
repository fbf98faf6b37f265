using System;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>Calls and quads as MF drives them through the engine.</summary>
    [Collection("Engine")]
    public class CallTests
    {
        /// <summary>Deals the dealer, seat 0, a stacked hand and melds, then draws the given tile as MF does.</summary>
        static void Deal(int[] hand, int[] kui, int draw)
        {
            EngineTests.NewHand(0);
            AI.Tumikomi(0, hand, kui, draw, AI.pNULL);
            Array.Sort(AI.TeHai[0]);
            AI.Set_cPINFO(0);
            AI.AI_SetWaitHaiList(0, false, false);
            AI.cPLAYER = 0;
            AI.kTYPE = AI.KANTYPEENUM.None;
            AI.pTumo(0);
        }

        [Fact]
        public void ComputerDeclaresQuads()
        {
            // Added quad: a pon of East called after a chi still becomes a quad on the drawn East.
            Deal(new[] { 0x11, 0x13, 0x15, 0x22, 0x25, 0x28, 0x37 }, new[] { (int)AI.TYPENUM.Shuntu, 0x02, (int)AI.TYPENUM.Koutu, 0x31 }, 0x31);
            Assert.Equal(AI.ACTIONENUM.Kan, AI.AI_SelectSutehai(0));
            Assert.Equal(AI.TYPENUM.mKan, AI.Kui[0][1].TYPE);
            Assert.Equal(AI.KANTYPEENUM.kKan, AI.kTYPE);

            // Concealed quad of four White held before drawing East: the action names White.
            Deal(new[] { 0x02, 0x05, 0x08, 0x12, 0x15, 0x18, 0x22, 0x25, 0x28, 0x35, 0x35, 0x35, 0x35 }, null, 0x31);
            Assert.Equal(AI.ACTIONENUM.Kan, AI.AI_SelectSutehai(0));
            Assert.Equal(AI.TYPENUM.aKan, AI.Kui[0][0].TYPE);
            Assert.Equal(0x35, AI.cPINFO[0].pCODE);

            // A hand whose only meld is that concealed quad is still closed.
            Assert.True(AI.Is_門前(0));
            Assert.True(AI.Is_kui門前(0));
        }
    }
}
