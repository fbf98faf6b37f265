/*
 * A debug window that shows the AI's per-tile evaluation values in a grid and lets the user re-run
 * parts of the AI by hand. Deb_Load writes fixed row labels once. Assess then copies the AI's
 * static arrays into those rows by position, so it must run after the form has loaded and after
 * the AI has filled the arrays. The buttons redraw the grid, recompute the player's decision,
 * reset the call lists and redraw, or append player 0's sorted hand as a code line to a desktop
 * text file. Clicking a column header or a cell highlights that whole column or row for easier
 * reading.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mahjong.Solsarix;
using System.IO;

namespace Mahjong
{
    public partial class Deb : Form
    {
        public Deb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows 0-14 hold the per-tile rows that Assess fills by position, row 15 is a blank
        /// spacer, and rows 16-38 take the 23 AI.yL names. Reordering any of them breaks Assess.
        /// </summary>
        private void Deb_Load(object sender, EventArgs e)
        {
            DGV.Rows.Add();
            DGV.Rows[0].Cells[0].Value = "候補";
            DGV.Rows.Add();
            DGV.Rows[1].Cells[0].Value = "不要度";
            DGV.Rows.Add();
            DGV.Rows[2].Cells[0].Value = "必要度";
            DGV.Rows.Add();
            DGV.Rows[3].Cells[0].Value = "危険0";
            DGV.Rows.Add();
            DGV.Rows[4].Cells[0].Value = "危険1";
            DGV.Rows.Add();
            DGV.Rows[5].Cells[0].Value = "危険2"; 
            DGV.Rows.Add();
            DGV.Rows[6].Cells[0].Value = "危険3"; 
            DGV.Rows.Add();
            DGV.Rows[7].Cells[0].Value = "一向聴"; 
            DGV.Rows.Add();
            DGV.Rows[8].Cells[0].Value = "聴牌"; 
            DGV.Rows.Add();
            DGV.Rows[9].Cells[0].Value = "面子→"; 
            DGV.Rows.Add();
            DGV.Rows[10].Cells[0].Value = "面子←"; 
            DGV.Rows.Add();
            DGV.Rows[11].Cells[0].Value = "頭"; 
            DGV.Rows.Add();
            DGV.Rows[12].Cells[0].Value = "Pon"; 
            DGV.Rows.Add();
            DGV.Rows[13].Cells[0].Value = "Kan"; 
            DGV.Rows.Add();
            DGV.Rows[14].Cells[0].Value = "Chi";
            // This row has no label and is the blank spacer; Assess steps over it, and the name
            // rows below it are addressed as 16 + i.
            DGV.Rows.Add();
            // Adds 23 rows, one per value 0 to 22, at indexes 16 to 38; ToString prints the member
            // name, or the plain number if a value has no named member.
            for (int i = 0; i <= 22; i++)
            {
                DGV.Rows.Add();
                AI.yL yl = (AI.yL)i;
                DGV.Rows[16 + i].Cells[0].Value = yl.ToString();
            }
            // The grid has 17 columns: the label column keeps its designer width of 54, and
            // columns 1 to 16 each take one tile's values.
            for (int i = 1; i <= 16; i++)
            {
                DGV.Columns[i].Width = 30;
            }
        }
        #region Buttons

        private void But_SaveTehai_Click(object sender, EventArgs e)
        {
            // The save button always writes player 0's hand.
            SaveTehai(0);
        }
        private void But_DrawCurrent_Click(object sender, EventArgs e)
        {
            Assess();
        }
        private void But_ReConsider_Click(object sender, EventArgs e)
        {
            // Refresh only repaints; the grid keeps its old values until 表示更新 runs Assess again.
            AI.fRPAI = AI.Consider(AI.cPLAYER);
            AI.Do_Reach(AI.cPLAYER);
            Refresh();
        }

        private void But_ReSetKui_Click(object sender, EventArgs e)
        {
            // Calls AI_SetWaitHaiList with index 0 and both flags false, then redraws at once so
            // the Pon, Kan and Chi rows show the lists it leaves behind.
            AI.AI_SetWaitHaiList(0, false, false);
            Assess();
        }


        #endregion
        #region Cell Mouse Click

        private void DGV_ColumnHeaderMouseClick(object sender,
            DataGridViewCellMouseEventArgs e)
        {
            // Clears the selection first so that only the clicked column stays highlighted,
            // including the label rows.
            DGV.ClearSelection();
            for (int j = 0; j <= DGV.Rows.Count - 1; j++)
            {
                DGV.Rows[j].Cells[e.ColumnIndex].Selected = true;
            }
        }
        private void DGV_CellMouseClick(object sender,
            DataGridViewCellMouseEventArgs e)
        {
            // A header click also raises this event with RowIndex -1; returning here avoids
            // indexing Rows[-1] and leaves the column selection set by the header handler.
            if (e.RowIndex == -1)
            {
                return;
            }
            DGV.ClearSelection();
            for (int j = 0; j <= DGV.Columns.Count - 1; j++)
            {
                DGV.Rows[e.RowIndex].Cells[j].Selected = true;
            }
        }

        #endregion
        #region Assess
        /// <summary>
        /// Each row loop writes column i + 1 for every tile, so AsTehai may hold at most 16
        /// entries. Values are shown as 3-digit hex followed by a space; for example, 26 shows as
        /// "01A ".
        /// </summary>
        public void Assess()
        {
            int i;
            string sTemp = "";
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                // Header text is the tile code as 2-digit hex, so 0x15 shows as "15"; headers past
                // AsTehai.Length keep their old text.
                sTemp = string.Format("{0:X2}", AI.AsTehai[i]);
                DGV.Columns[i + 1].HeaderText = sTemp;
            }
            int ROW = 0;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_手作り[i].理由);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_不要度[i].理由);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_必要度[i]);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_危険度[0][i].dLEVEL);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_危険度[1][i].dLEVEL);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_危険度[2][i].dLEVEL);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_危険度[3][i].dLEVEL);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_一向聴[i].Zan);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_聴牌[i].Zan);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_面子_L[i]);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            for (i = 0; i <= AI.AsTehai.Length - 1; i++)
            {
                sTemp = string.Format("{0:X3} ", AI.w_面子_R[i]);
                DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
            }
            ROW++;
            // The Atama row is written only when 飜牌 is non-null, and then the other three arrays
            // must be non-null too. If 飜牌 is null, the row keeps whatever an earlier call wrote.
            // Only the odd cells 1, 3, 5, 7 and 9 are used.
            if (AI.Atama.飜牌  != null)
            {
                DGV.Rows[ROW].Cells[1].Value = "飜=" + AI.Atama.飜牌.Length.ToString();
                DGV.Rows[ROW].Cells[3].Value = "字=" + AI.Atama.字牌.Length.ToString();
                DGV.Rows[ROW].Cells[5].Value = "19=" + AI.Atama.一九.Length.ToString();
                DGV.Rows[ROW].Cells[7].Value = "中=" + AI.Atama.中張.Length.ToString();
                DGV.Rows[ROW].Cells[9].Value = "面=" + AI.MentuCount.ToString();
            }
            ROW++;
            // Clearing cells 1 to 14 before filling removes entries left by a longer earlier list;
            // cells 15 and 16 are not cleared. Only list 0 is shown, here and in the Kan and Chi
            // rows.
            for (i = 0; i < 14; i++)
            {
                DGV.Rows[ROW].Cells[i + 1].Value = "";
            }
            if (AI.PonList[0] != null)
            {
                for (i = 0; i < AI.PonList[0].Length; i++)
                {
                    sTemp = string.Format("{0:X3} ", AI.PonList[0][i]);
                    DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
                }
            }
            ROW++;
            for (i = 0; i < 14; i++)
            {
                DGV.Rows[ROW].Cells[i + 1].Value = "";
            }
            if (AI.mKanList[0] != null)
            {
                for (i = 0; i < AI.mKanList[0].Length; i++)
                {
                    sTemp = string.Format("{0:X3} ", AI.mKanList[0][i]);
                    DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
                }
            }
            ROW++;
            for (i = 0; i < 14; i++)
            {
                DGV.Rows[ROW].Cells[i + 1].Value = "";
            }
            if (AI.ChiList[0] != null)
            {
                for (i = 0; i < AI.ChiList[0].Length; i++)
                {
                    // Each Chi entry is a structure, and only its pCODE is shown.
                    sTemp = string.Format("{0:X3} ", AI.ChiList[0][i].pCODE);
                    DGV.Rows[ROW].Cells[i + 1].Value = sTemp;
                }
            }

            // Steps past the spacer row. The lock table below does not use ROW, because it writes
            // rows r + 16 directly.
            ROW += 2;
            for (int r = 0; r <= 22; r++)
            {
                // Every yLOCK[r] must have at least 16 entries, because i = 15 is written to grid
                // column 16.
                for (i = 0; i <= 15; i++)
                {
                    sTemp = string.Format("{0:X3} ", AI.yLOCK[r][i]);
                    DGV.Rows[r + 16].Cells[i + 1].Value = sTemp;
                }
            }

            // Repaints the grid and the form right away so the new values appear without waiting
            // for another paint.
            DGV.Refresh();
            this.Refresh();

        }

        #endregion
        #region Save Tehai
        public void SaveTehai(int pID)
        {
            int i;
            // Copies only the first pCOUNT entries of the hand and sorts them in ascending order,
            // so the saved line lists tiles in code order.
            int[] STehai = new int[AI.cPINFO[pID].pCOUNT];

            for (i = 0; i <= AI.cPINFO[pID].pCOUNT - 1; i++)
            {
                STehai[i] = AI.TeHai[pID][i];
            }

            Array.Sort(STehai);
            
            StreamWriter SW;

            // The file TehAI.txt in the user's Desktop folder is opened in append mode (second
            // argument true) as UTF-16, so each save adds a record after the earlier ones.
            string BF = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + @"\";

            SW = Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFileWriter(BF + "TehAI.txt", true, Encoding.Unicode);

            string sTemp = @"AI.Tumikomi(0, new int[]{ ";
            // Writes all but the last sorted tile into the array literal. After the loop, i equals
            // pCOUNT - 1, so the separate argument on the next line is the largest tile. For
            // example, with pCOUNT 14, tiles 0 to 12 go in the array and STehai[13] follows.
            // pCOUNT must be at least 1.
            for (i = 0; i <= AI.cPINFO[pID].pCOUNT - 2; i++)
            {
                sTemp += string.Format("0x{0:X2}, ", STehai[i]);
            }
            sTemp = sTemp.TrimEnd(",".ToCharArray());
            sTemp += "},\r\n";
            sTemp += string.Format(@"            null, 0x{0:X2}, AI.pNULL);", STehai[i]);
            sTemp += "\r\n";

            // sTemp already ends with CRLF and WriteLine adds another, so records are separated by
            // a blank line.
            SW.WriteLine(sTemp);
            SW.Close();
            // A sound and the window title confirm the save; the title keeps this text until
            // something else changes it.
            Mahjong.Sounds.Reach();
            this.Text = "Tehai Saved!"; 
        }
        #endregion

    }
}
