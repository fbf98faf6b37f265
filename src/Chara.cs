/*
 * Builds and runs a picker for three opponents out of sixteen characters, with the first eight and
 * the last eight shown in turn on the same grid. Chara_Load creates the picture, name and detail
 * controls in code, and Set_Caras fills them from MF.CharaInfo. Clicks toggle flags in cSelected.
 * Panel_Selected_Paint redraws the chosen faces and recounts csCount, which the click handler
 * reads to limit the picks to three and to enable the start button. On closing, the chosen indices
 * are written after the player's fixed slot into Solsarix.AI.ChanPlayers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mahjong
{
    public partial class Chara : Form
    {
        // コントロール
        PictureBox[] Pic_c;
        /// <summary>
        /// Three arrays hold sixteen entries each, indexed by character number, and are created in
        /// Chara_Load rather than by the designer.
        /// </summary>
        Label[] Lab_Name;
        Label[] Lab_Detail;
        /// <summary>
        /// These are the three name slots under the chosen faces in Panel_Selected.
        /// </summary>
        Label[] Lab_SelectedName;

        /// <summary>
        /// One flag per character index; the click handler refuses a fourth pick, and
        /// But_Auto_Click sets exactly three, so at most three are true.
        /// </summary>
        bool[] cSelected = new Boolean[16];
        /// <summary>
        /// Holds the count taken at the last paint of Panel_Selected, not at the last click, so it
        /// is only current after a repaint has run.
        /// </summary>
        int csCount;

        public Chara()
        {
            InitializeComponent();
        }

        // Formの初期化
        private void Chara_Load(object sender, EventArgs e)
        {
            // Stays true until the start or return button clears it.
            MF.CharaLoaded = true;

            Pic_c = new PictureBox[16]; 
            Lab_Name = new Label[16];
            Lab_Detail = new Label[16];
            Lab_SelectedName = new Label[3];

            this.SuspendLayout();

            int i = 0;

            // Horizontal step between the two columns; it is narrower when MF.NetBook is set.
            int width1 = 240;
            if (MF.NetBook == true)
                width1 = 222;

            for (i = 0; i < 16; i++)
            {
                // ピクチャーボックス
                Pic_c[i] = new PictureBox();
                Pic_c[i].Name = "Pic_c" + String.Format("{0:00}", i);
                Pic_c[i].Size = new System.Drawing.Size(80, 80);
                // Two columns of four rows: for i = 5, i / 4 % 2 = 1 gives x = 240 + 4 = 244 (226
                // on NetBook) and y = 1 * 116 = 116. For i = 13 the same sum gives the same spot,
                // so characters 8–15 sit exactly on top of 0–7.
                Pic_c[i].Location = new System.Drawing.Point((i / 4 % 2) * width1 + 10 - 6, (i % 4) * 116 + 60 - 60);
                Pic_c[i].Visible = true;
                Pic_c[i].Click += new System.EventHandler(Pic_c_Click);
                this.panel.Controls.Add(Pic_c[i]);

                // 名前
                Lab_Name[i] = new Label();
                Lab_Name[i].Name = "Lab_Name" + String.Format("{0:00}", i);
                // y = row * 116 + 82 puts the name 2 pixels under the 80-pixel face.
                Lab_Name[i].Location = new System.Drawing.Point((i / 4 % 2) * width1 + 10 - 6, (i % 4) * 116 + 142 - 60);
                Lab_Name[i].Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                Lab_Name[i].Size = new System.Drawing.Size(80, 22);
                Lab_Name[i].TextAlign = ContentAlignment.TopCenter;
                Lab_Name[i].BackColor = Color.FromArgb(23,16,20);
                Lab_Name[i].ForeColor = Color.White;
                Lab_Name[i].Visible = true;
                this.panel.Controls.Add(Lab_Name[i]);

                // 説明
                Lab_Detail[i] = new Label();
                Lab_Detail[i].Name = "Lab_Detail" + String.Format("{0:00}", i);
                // The description sits 82 pixels right of its face, beside it rather than under
                // it.
                Lab_Detail[i].Location = new System.Drawing.Point((i / 4 % 2) * width1 + 10 - 6 + 82, (i % 4) * 116 + 60 - 60);
                Lab_Detail[i].Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular);
                Lab_Detail[i].Size = new System.Drawing.Size(137, 100);
                Lab_Detail[i].BackColor = Color.FromArgb(23, 16, 20);
                Lab_Detail[i].ForeColor = Color.White;
                Lab_Detail[i].Visible = true;
                this.panel.Controls.Add(Lab_Detail[i]);
            }

            for (i = 0; i < 3; i++)
            {
                    // 名前
                Lab_SelectedName[i] = new Label();
                Lab_SelectedName[i].Name = "Lab_SelectedName" + String.Format("{0:00}", i);
                // Slots at x = 6, 100 and 194 line up under the 60-pixel faces that
                // Panel_Selected_Paint draws at x = 16, 110 and 204.
                Lab_SelectedName[i].Location = new System.Drawing.Point(i * 94 + 6, 91);
                Lab_SelectedName[i].Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
                Lab_SelectedName[i].Size = new System.Drawing.Size(80, 22);
                Lab_SelectedName[i].TextAlign = ContentAlignment.TopCenter;
                Lab_SelectedName[i].BackColor = Color.FromArgb(64, 64, 64);
                Lab_SelectedName[i].ForeColor = Color.White;
                Lab_SelectedName[i].Visible = true;
                Panel_Selected.Controls.Add(Lab_SelectedName[i]);
            }
            this.ResumeLayout(false);

            Set_Caras();

            // The start view shows characters 0–7, which matches the initial "女性→" text that
            // But_ChangeGender_Click tests.
            for (i = 8; i < 16; i++)
            {
                Pic_c[i].Visible = false;
                Lab_Name[i].Visible = false;
                Lab_Detail[i].Visible = false;
            }
            // Index 7 is the human player, so its face is hidden; its name and detail stay visible
            // but Set_Caras leaves them empty.
            Pic_c[7].Visible = false;
        }

        //--------------------------------------------------
        // Botton
        //--------------------------------------------------
        //　終了
        private void Chara_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Slot 0 is always character 7, the player. Slots 1–3 take the selected indices in
            // ascending order.
            Solsarix.AI.ChanPlayers[0] = 7;  // プレイヤー
            int temp = 1;
            // This runs on every close, including a return. Slots after the last selected index
            // keep whatever they held before.
            for (int i = 0; i < 16; i++)
            {
                if (cSelected[i] == true)
                {
                    Solsarix.AI.ChanPlayers[temp++] = i;
                }
            }

        }
        // 終了
        private void But_Close_Click(object sender, EventArgs e)
        {
            MF.RetVal = 1;
            MF.HanChanTaisenJobID = MF.HJOBS.Init;
            MF.CharaLoaded = false;
        }

        // 戻る
        private void But_Return_Click(object sender, EventArgs e)
        {
            MF.RetVal = 0;
            MF.HanChanTaisenJobID = MF.HJOBS.CharaSelect;
            MF.gModeID = MF.GMIDS.Title_ScanMode;
            MF.CharaLoaded = false;
            this.Close();
        }

        // おまかせ
        private void But_Auto_Click(object sender, EventArgs e)
        {
            //人間(7)を除く
            int i = 0;
            // Clears any manual picks first, so the result is always exactly three new choices.
            for (i = 0; i < 16; i++)
            {
                cSelected[i] = false;
            }

            i = 0;
            // Draws random indices and discards 7 and repeats, so it loops until three distinct
            // opponents are flagged.
            while (i < 3)
            {
                int temp = Solsarix.AI.Rnd.Next(16);
                if (temp != 7 && cSelected[temp] == false)
                {
                    cSelected[temp] = true;
                    i++;
                }
            }
            // Only invalidates, so csCount is refreshed at the next paint; the start button is
            // enabled directly because three picks are known.
            Panel_Selected.Invalidate();
            But_Close.Enabled = true;
            But_Close.Focus();
        }

        // 男女切り替え
        private void But_ChangeGender_Click(object sender, EventArgs e)
        {
            int temp;
            // The visible half is told from the button text. The text shows the half that a click
            // will switch to.
            if (But_ChangeGender.Text == "女性→")
            {
                But_ChangeGender.Text = "←男性";
                for (temp = 0; temp < 8; temp++)
                {
                    Pic_c[temp].Visible = false;
                    Lab_Name[temp].Visible = false;
                    Lab_Detail[temp].Visible = false;
                }
                for (temp = 8; temp < 16; temp++)
                {
                    Pic_c[temp].Visible = true;
                    Lab_Name[temp].Visible = true;
                    Lab_Detail[temp].Visible = true;
                }
            }
            else
            {
                But_ChangeGender.Text = "女性→";
                for (temp = 0; temp < 8; temp++)
                {
                    Pic_c[temp].Visible = true;
                    Lab_Name[temp].Visible = true;
                    Lab_Detail[temp].Visible = true;
                }
                // Keeps the player's face hidden whenever the first half is shown.
                Pic_c[7].Visible = false;
                for (temp = 8; temp < 16; temp++)
                {
                    Pic_c[temp].Visible = false;
                    Lab_Name[temp].Visible = false;
                    Lab_Detail[temp].Visible = false;
                }
            }
        }

        private void Pic_c_Click(object sender, EventArgs e)
        {
            int pn = -1;
            // Maps the clicked PictureBox back to its character index by reference.
            for (int i = 0; i < Pic_c.Length; i++)
            {
                if (Pic_c[i].Equals(sender))
                {
                    pn = i;
                    break;
                }
            }

            // A new pick is refused with a beep when three are already counted, while deselecting
            // is always allowed.
            if (cSelected[pn] == false && csCount == 3)
            {
                Sounds.Beep();
                return;
            }

            cSelected[pn] = !cSelected[pn];
            if (cSelected[pn] == true)
                Sounds.Kui();
            else
                Sounds.Nagare();

            // Update forces the pending paint to run now, so Panel_Selected_Paint recounts csCount
            // before the check below reads it.
            Panel_Selected.Invalidate();
            Panel_Selected.Update();

            // Starting is only possible with exactly three opponents.
            if (csCount == 3)
            {
                But_Close.Enabled = true;
            }
            else
                But_Close.Enabled = false;
        }

        private void Panel_Selected_Paint(object sender, PaintEventArgs e)
        {
            // The count is rebuilt from cSelected on each paint, which makes this handler the only
            // place that sets csCount.
            csCount = 0;

            Rectangle rect = new Rectangle(0, 0, 60, 60);

            int i = 0;
            // Clears all three names so that slots freed by a deselect show empty.
            for (; i < 3; i++)
                Lab_SelectedName[i].Text = "";

            for (i = 0; i < 16; i++)
            {
                if (cSelected[i])
                {
                    // The picks are packed left to right in index order: the first chosen face is
                    // at x = 16, the second at 110 and the third at 204, each 60 × 60 at y = 28.
                    rect.X = 6 + 94 * csCount + 10;
                    rect.Y = 28;
                    // Scales the full 80 × 80 source face down into the 60-pixel rectangle, using
                    // the image attributes from MF.iAttr.
                    e.Graphics.DrawImage(Pic_c[i].Image, rect, 0, 0, 80, 80, GraphicsUnit.Pixel, MF.iAttr);
                    Lab_SelectedName[csCount].Text = Lab_Name[i].Text;
                    csCount++;
                }
            }
        }

        //--------------------------------------------------
        private void Set_Caras()
        {
            // Faces and names come from MF.CharaInfo for all sixteen indices. The descriptions
            // below are fixed text.
            for (int i = 0; i < 16; i++)
            {
                Pic_c[i].Image = MF.CharaInfo[i].IMG_Face;
                Lab_Name[i].Text = MF.CharaInfo[i].cName;
            }

            Lab_Detail[0].Text = "基本的に攻撃的だが、考えるべき所は考える。しかし気が短いので、聴牌すると絶対に2巡以上待てない。江戸っ子大工の棟梁。";
            Lab_Detail[1].Text = "無鉄砲を絵に描いたような打ち方をする。降りない、即リーチ等々･･･";
            Lab_Detail[2].Text = "バランス良く打ち回す腕はあるが、気が弱く守りに回る事が多い。理論が先行しすぎ？";
            Lab_Detail[3].Text = "麻雀歴40年。バランス良く打ち回すが、イケイケの性格が災いすることがある。生鮮食品店、「八百八」経営。";
            Lab_Detail[4].Text = "謎の中国人。食堂経営している。4000年の歴史は侮れないが嘘中国語を話すので本当に中国人か怪しい。";
            Lab_Detail[5].Text = "大学生なのに麻雀ばかりやっていてちょっと垢抜けていない。腕はあるが気が弱い。";
            Lab_Detail[6].Text = "サラリーマン。普段接待麻雀ばかりやっているが腕は一流。日本のサラリーマンを侮ってはいけない。";
            // Overrides the loaded name for the player index, so its slot on the grid is blank.
            Lab_Name[7].Text = "";
            Lab_Detail[7].Text = "";
            Lab_Detail[8].Text = "腕はあるが我慢弱いところが弱点。大工棟梁の嫁。";
            Lab_Detail[9].Text = "内縁の夫との生活を続けるため、「引く」「降りる」という言葉を捨ててしまったある意味可哀想な女。";
            Lab_Detail[10].Text = "財閥の令嬢。世間知らず故に貧乏大学教授と結婚してしまった。様々な挫折を味わい心が折れて弱気になってしまった。";
            Lab_Detail[11].Text = "麻雀歴32年。生鮮食品店経営者の妻。しかし実態は全決定権を握っている。";
            Lab_Detail[12].Text = "謎の組織に育てられ2歳の時から牌を握っているらしいが、彼女の中国語も怪しく事実は不明。";
            Lab_Detail[13].Text = "彼氏である大樹に巻き込まれて麻雀を始めた。打ち筋が全く同じ。";
            Lab_Detail[14].Text = "キャリアウーマン。旦那の貞幸よりも収入が多い。日本のキャリアウーマンを侮ってはいけない。";
            Lab_Detail[15].Text = "旦那が他界してから老人クラブのメンバーと毎日卓を囲んでいる。どうやら残りの人生を麻雀に掛けているらしい。";
        }
    }
}
