/*
 * Drives a real MF through Ui.Run. Each test starts with Ui.CleanHome, builds the window and
 * passes step lambdas that check open forms, click handlers by name and return false while the
 * form they need is not up yet. The assertions after Run read MF and AI statics such as RetVal,
 * ChanPlayers and Rule. That shared state is why the class joins the non-parallel Engine
 * collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>The main window as Program starts it: the licence dialog, the title and its dialogs.</summary>
    [Collection("Engine")]
    public class ProgramTests
    {
        /// <summary>
        /// Name of the file under Ui.Home whose first line this test seeds before the window opens
        /// and reads back after it closes.
        /// </summary>
        const string CountFile = "555cccbf-c13e-4091-a3a7-1e566227b20d.pny";

        [Fact]
        public void LastTrialLeavesStartDisabledAndExitEndsTheProgram()
        {
            Ui.CleanHome();
            // Written before MF is built, so it is in place when MF_Load shows Activate.
            File.WriteAllText(Path.Combine(Ui.Home, CountFile), "OJPPLS6901\n");
            MF mf = null;
            Ui.Run(() => mf = new MF(),
                () =>
                {
                    Activate a = Ui.Open<Activate>();
                    if (a == null) { return false; }
                    Assert.False(Ui.Get<Button>(a, "but_GameStart").Enabled);
                    Ui.Click(a, "but_Exit_Click");
                    return true;
                },
                () => false);
            // RetVal -1 is what sends MF_Load down its queued Close path without showing the
            // title, which leaves the window disposed.
            Assert.Equal(-1, MF.RetVal);
            Assert.True(mf.IsDisposed);
            Assert.Equal("OJPPLS6900", File.ReadAllLines(Path.Combine(Ui.Home, CountFile))[0]);
        }

        [Fact]
        public void CharacterSelectReturnsAndStartsWithThreeOpponents()
        {
            Ui.CleanHome();
            MF mf = null;
            Ui.Run(() => mf = new MF(),
                Ui.StartTrial(),
                Ui.Title(() => mf),
                () => { Ui.Click(mf, "But_HanChan_Click"); return true; },
                () => Ui.Open<Chara>() != null,
                () =>
                {
                    Chara c = Ui.Open<Chara>();
                    Label[] names = Ui.Get<Label[]>(c, "Lab_Name");
                    Assert.Equal(15, names.Count(l => l.Text.Length > 0));
                    // Returning has to bring the title back, which MF's timer does in
                    // Title_ScanMode while the title panel is hidden.
                    Ui.Click(c, "But_Return_Click");
                    return true;
                },
                () => Ui.Open<Chara>() == null && Ui.Title(() => mf)(),
                () => { Ui.Click(mf, "But_HanChan_Click"); return true; },
                () => Ui.Open<Chara>() != null,
                () =>
                {
                    Chara c = Ui.Open<Chara>();
                    // Closing Chara is what fills AI.ChanPlayers, and MF reaches HJOBS.Playing
                    // only through its Init step.
                    Ui.Click(c, "But_Auto_Click");
                    Ui.Click(c, "But_Close_Click");
                    return true;
                },
                () => Ui.Open<Chara>() == null && MF.HanChanTaisenJobID == MF.HJOBS.Playing);
            // Four distinct character indexes within CharaInfo's 0-15, one of them 7, with seat 0
            // marked human.
            Assert.Contains(7, AI.ChanPlayers);
            Assert.Equal(4, AI.ChanPlayers.Distinct().Count());
            Assert.All(AI.ChanPlayers, p => Assert.InRange(p, 0, 15));
            Assert.True(AI.Human[0]);
        }

        [Fact]
        public void RuleControlsWriteTheRulesAndReopeningKeepsThem()
        {
            Ui.CleanHome();
            MF mf = null;
            bool tonPuShown = false, tonNanShown = false, ruleOpen = false;
            // ShowDialog blocks, so the click runs after this step; ruleOpen clears once it returns.
            Func<bool> openRule = () =>
            {
                ruleOpen = true;
                // ruleOpen stays true until the modal dialog returns, so the step after each
                // dialog waits on !ruleOpen before the next one opens.
                mf.BeginInvoke(new MethodInvoker(() => { Ui.Click(mf, "But_Rule_Click"); ruleOpen = false; }));
                return true;
            };
            Ui.Run(() => mf = new MF(), Ui.StartTrial(), Ui.Title(() => mf), openRule,
                () =>
                {
                    Rule r = Ui.Open<Rule>();
                    if (r == null) { return false; }
                    Ui.Get<CheckBox>(r, "Chk_Allow_Kuitan").Checked = false;
                    Ui.Get<RadioButton>(r, "RBut_TonPuSen").Checked = true;
                    Ui.Get<RadioButton>(r, "RBut_30000").Checked = true;
                    // One uma button sets two values: 20000 for Uma0 and 10000 for Uma1, as
                    // asserted after reopening.
                    Ui.Get<RadioButton>(r, "RBut_Uma20000").Checked = true;
                    Ui.Click(r, "But_Close_Click");
                    return true;
                },
                () => !ruleOpen, openRule,
                () =>
                {
                    Rule r = Ui.Open<Rule>();
                    if (r == null) { return false; }
                    tonPuShown = Ui.Get<RadioButton>(r, "RBut_TonPuSen").Checked;
                    // These read AI.Rule itself, showing that closing the dialog stored the
                    // choices, not only that the controls redisplay them.
                    Assert.False(AI.Rule.Allow_Kuitan);
                    Assert.Equal(AI.CHANSTYLEENUM.TonPu, AI.Rule.ChanStyle);
                    Assert.Equal(30000, AI.Rule.InitialPoint);
                    Assert.Equal(20000, AI.Rule.Uma0);
                    Assert.Equal(10000, AI.Rule.Uma1);
                    // The general preset is 東南戦: its button shows checked.
                    Ui.Click(r, "But_GeneralRule_Click");
                    tonNanShown = Ui.Get<RadioButton>(r, "RBut_TonNanSen").Checked;
                    Ui.Click(r, "But_Close_Click");
                    return true;
                },
                () => !ruleOpen);
            Assert.True(tonPuShown);
            Assert.True(tonNanShown);
            // After the preset and Close, AI.Rule holds 東南戦 again, so Close stores what the
            // controls show.
            Assert.Equal(AI.CHANSTYLEENUM.TonNan, AI.Rule.ChanStyle);
        }

        [Fact]
        public void SavedRulesAndTournamentComeBackInANewWindow()
        {
            Ui.CleanHome();
            // Non-default rules and a mid-tournament state (TnmCount 3, CanContinue 1) are saved,
            // so LoadAllWork in the new window returns true and restores them.
            AI.Init_Rule(-1);
            AI.Rule.Uma0 = 20000;
            AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonPu;
            AI.Rule.Allow_Kuitan = false;
            MF.TnmCount = 3;
            MF.CanContinue = 1;
            MF.TnmPlayers[2][1].pID = 7;
            MF.TnmPlayers[2][1].Point = 31000;
            MF.SaveAllWork(true);

            // Resetting memory after the save means the asserted values can only come from the
            // file read in MF_Load.
            AI.Init_Rule(-1);
            MF.TnmCount = 0;
            MF.TnmPlayers[2][1] = new MF.TNMPLAYERSTRUCT();
            MF mf = null;
            Ui.Run(() => mf = new MF(), Ui.StartTrial(), Ui.Title(() => mf));
            Assert.Equal(20000, AI.Rule.Uma0);
            Assert.Equal(AI.CHANSTYLEENUM.TonPu, AI.Rule.ChanStyle);
            Assert.False(AI.Rule.Allow_Kuitan);
            Assert.Equal(3, MF.TnmCount);
            Assert.Equal(7, MF.TnmPlayers[2][1].pID);
            Assert.Equal(31000, MF.TnmPlayers[2][1].Point);
        }
    }
}
