/*
 * Plays the title's tournament mode through its windows inside Ui.Run, where each step is a
 * function polled until it returns true. The static mf is set by Ui.Run's make delegate and read
 * lazily by every step, so the steps can be built before the window exists. StartTable presses the
 * one enabled start button on the Tounament panel, PlayTable answers MF's states until the table
 * ends and, at ChanEnd, overwrites the points so the player finishes in a chosen place, and
 * ResultSays checks the panel's result label and closes it. The static TnmCount and TnmPlayers
 * carry progress between tables and are reset by NewTournament and checked once a run has ended.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Mahjong.Solsarix;
using Xunit;

namespace Mahjong.Tests
{
    /// <summary>The title's トーナメント戦: MF plays each table that the Tounament panel starts.</summary>
    [Collection("Engine")]
    public class TournamentTests
    {
        static MF mf;

        /// <summary>
        /// The lambda reads mf only when polled, after Run has built the window.
        /// </summary>
        static readonly Func<bool> Title = Ui.Title(() => mf);

        /// <summary>Starts the table the panel offers, checking that it is the only one enabled.</summary>
        static Func<bool> StartTable(int button)
        {
            return () =>
            {
                Tounament t = Ui.Open<Tounament>();
                if (t == null) { return false; }
                Button[] b = Ui.Get<Button[]>(t, "But_Start");
                // Activated, which sets the buttons, may come after the panel shows.
                if (b[0] == null || Array.FindAll(b, x => x.Enabled && x.Visible).Length != 1) { return false; }
                // The one enabled button must be the expected table.
                for (int i = 0; i < 4; i++) { Assert.True((i == button) == (b[i].Enabled && b[i].Visible), "button " + i + " at TnmCount " + MF.TnmCount); }
                Ui.Click(t, "But_Start_Click");
                return true;
            };
        }

        /// <summary>
        /// Plays the table through MF's handlers: the player discards the drawn tile, wins when
        /// offered and passes on calls; at the end the player's final place is set to place.
        /// </summary>
        static Func<bool> PlayTable(int place)
        {
            return () =>
            {
                // The table is played only once MF reports Playing; until then the step is polled
                // again.
                if (MF.TounamentJobID != MF.TJOBS.Playing) { return false; }
                for (int i = 0; i < 200000; i++)
                {
                    switch (mf.kStat)
                    {
                        case MF.KSTAT.End:
                            return true;
                        case MF.KSTAT.ActWait:
                            // Tsumo is taken when offered; otherwise the drawn tile, the last in
                            // the hand, is discarded, or index 0 when there is no drawn tile, as
                            // after a call.
                            if (Ui.Get<Button>(mf, "But_Tumo").Visible) { Ui.Click(mf, "But_Tumo_Click"); }
                            else { mf.Click_Hai(AI.cPINFO[0].pCODE != AI.pNULL ? AI.cPINFO[0].pCOUNT - 1 : 0); }
                            break;
                        case MF.KSTAT.NakiWait:
                            Ui.Click(mf, Ui.Get<Button>(mf, "But_Ron").Visible ? "But_Ron_Click" : "But_Pass_Click");
                            break;
                        case MF.KSTAT.ChiWait:
                            Ui.Click(mf, "But_Pass_Click");
                            break;
                        case MF.KSTAT.Result:
                            ClickTable();
                            break;
                        case MF.KSTAT.ChanEnd:
                            // Only the player's table gets rigged points; computer-only tables
                            // step on to their own end.
                            if (AI.Human[0])
                            {
                                int[] points = { 50000, 30000, 15000, 5000 };
                                AI.PW[0].cPoint = points[place];
                                // The other seats take the remaining values in order, skipping the
                                // player's: for place 2 the player gets 15000 and seats 1 to 3 get
                                // 50000, 30000 and 5000.
                                for (int p = 1, k = 0; p < 4; p++, k++) { AI.PW[p].cPoint = points[k == place ? ++k : k]; }
                                ClickTable();
                            }
                            else { mf.Step(); }
                            break;
                        default:
                            mf.Step();
                            break;
                    }
                }
                throw new Exception("table did not end");
            };
        }

        static void ClickTable()
        {
            // Ui.Click passes EventArgs.Empty, so the mouse handler is called here with a left
            // click at 0,0.
            typeof(MF).GetMethod("MF_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mf, new object[] { mf, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        static Func<bool> ResultSays(string text)
        {
            return () =>
            {
                Tounament t = Ui.Open<Tounament>();
                if (t == null) { return false; }
                Assert.Contains(text, Ui.Get<Label>(t, "Lab_TnmResult").Text);
                Ui.Click(t, "But_Close_Click");
                return true;
            };
        }

        static void NewTournament()
        {
            // Clearing the home folder removes any trial count and saved tournament.
            Ui.CleanHome();
            AI.Init_Solsarix();
            AI.Init_Rule(-1);
            MF.TnmCount = 0;
        }

        static Func<bool> Act(Action a) { return () => { a(); return true; }; }

        [Fact]
        public void PlayerWinsThroughQualifiersSemifinalAndFinal()
        {
            NewTournament();
            // Three opening steps, two per table for seven tables, and two closing steps.
            Func<bool>[] steps = new Func<bool>[3 + 7 * 2 + 2];
            int n = 0;
            steps[n++] = Ui.StartTrial();
            steps[n++] = Title;
            steps[n++] = Act(() => { AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonPu; Ui.Click(mf, "But_Tounament_Click"); });
            // The enabled button expected for each of the seven tables, in order.
            int[] buttons = { 0, 1, 2, 3, 0, 1, 0 };
            foreach (int b in buttons)
            {
                steps[n++] = StartTable(b);
                steps[n++] = PlayTable(0);
            }
            steps[n++] = ResultSays("優勝");
            steps[n++] = Title;
            Ui.Run(() => mf = new MF(), steps);
            Assert.Equal(7, MF.TnmCount);
            Assert.Equal(7, MF.TnmPlayers[0][0].pID);
        }

        [Fact]
        public void ThirdPlaceIsKnockedOutAndAbortReturnsToTitle()
        {
            NewTournament();
            Ui.Run(() => mf = new MF(), Ui.StartTrial(), Title,
                Act(() => { AI.Rule.ChanStyle = AI.CHANSTYLEENUM.TonPu; Ui.Click(mf, "But_Tounament_Click"); }),
                () =>
                {
                    // Tables before the player's are started in turn and play on their own.
                    if (Ui.Open<Tounament>() == null || MF.TounamentJobID != MF.TJOBS.PanelShown) { return false; }
                    // StartTable runs first in the && below, so tables without the player (id 7)
                    // are started and play on their own, and this step ends only once the player's
                    // table is started.
                    bool mine = Array.FindIndex(MF.TnmPlayers[MF.TnmCount], p => p.pID == 7) != -1;
                    return StartTable(MF.TnmCount)() && mine;
                },
                PlayTable(2),
                ResultSays("残念"),
                Title,
                Act(() => Ui.Click(mf, "But_Tounament_Click")),
                () =>
                {
                    Tounament t = Ui.Open<Tounament>();
                    if (t == null) { return false; }
                    // After the knockout the count is back at 0.
                    Assert.Equal(0, MF.TnmCount);
                    // The confirmation box is answered Yes as soon as it opens.
                    System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
                    yes.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            foreach (Control c in f.Controls)
                            {
                                if (c is Button && f != t && f != mf && (c.Text.Contains("Yes") || c.Text.Contains("はい"))) { yes.Stop(); ((Button)c).PerformClick(); return; }
                            }
                        }
                    };
                    yes.Start();
                    Ui.Click(t, "But_Abort_Click");
                    return true;
                },
                Title);
            // After the abort there is nothing to continue.
            Assert.Equal(-1, MF.CanContinue);
        }

        [Fact]
        public void SavedTournamentResumesInANewWindow()
        {
            NewTournament();
            int[] first = new int[4];
            Ui.Run(() => mf = new MF(), Ui.StartTrial(), Title,
                Act(() => Ui.Click(mf, "But_Tounament_Click")),
                () =>
                {
                    Tounament t = Ui.Open<Tounament>();
                    if (t == null) { return false; }
                    // Progress is set to the third table and the first table's players are kept
                    // before saving.
                    MF.TnmCount = 2;
                    for (int j = 0; j < 4; j++) { first[j] = MF.TnmPlayers[0][j].pID; }
                    Ui.Click(t, "mMenu_Save_Click");
                    return true;
                });
            // The in-memory state is cleared so the checks can pass only if the second window
            // loads the saved file, which stays in the home folder between runs.
            MF.TnmCount = 0;
            MF.TnmPlayers[0][0].pID = -1;
            Ui.Run(() => mf = new MF(), Ui.StartTrial(), Title,
                Act(() => Ui.Click(mf, "But_Tounament_Click")),
                StartTable(2));
            Assert.Equal(2, MF.TnmCount);
            for (int j = 0; j < 4; j++) { Assert.Equal(first[j], MF.TnmPlayers[0][j].pID); }
        }
    }
}
