/*
 * Holds the shared static state and record types of a mahjong-playing AI, plus the win-checking
 * steps that read them. Tile codes keep a suited tile's rank 1–9 in the low four bits, with suits
 * spanning 1–9, 17–25 and 33–41, and honors run 49–55; this is why every comparer treats codes of
 * 48 and up as honors and measures suited tiles by their distance from 5. Most arrays have four
 * entries or four rows indexed by the seat number pID, and the methods pass data through static
 * fields rather than parameters. aTeHai is rebuilt by Init_AtehaiAkui, then edited, sorted and
 * scored by Get_AgariResult into pResult, while Mati_Agari lists the current waits up to the first
 * pNULL. Compute_Yaku runs the furiten and missed-win checks before scoring and the after-attached
 * check afterwards, and each failing check overwrites pResult with one fixed penalty entry;
 * Calc_ExpectedPoint repeats the scoring for every wait of every tenpai discard and gathers the
 * results in pResultList.
 */
using System;

namespace Mahjong.Solsarix
{
    public partial class AI
    {
        /// <summary>
        /// None is -1, so Cancel takes 0 and the rest count up from it, ending with Sute at 8;
        /// these values are not bits and cannot be combined the way ACTIONFLAG values can.
        /// </summary>
        public enum ACTIONENUM { None = -1, Cancel, Ron, Tumo, Reach, Pon, Kan, Chi, Nagasu, Sute };
        //行動フラグ
        public enum ACTIONFLAG
        {
            /// <summary>
            /// Each value is a distinct power of two, so several actions can be ORed into one int
            /// and tested with a mask; for example, Ron | Pon is 5, and 5 &amp; Pon is non-zero.
            /// </summary>
            Ron = 1,
            Tumo = 2,
            Pon = 4,
            Kan = 8,
            Chi = 16,
            Nagasu = 32,
            Reach = 64,
        }
        //局面
        public enum KYOKUENUM { None, ロン, ツモ, 流局, 四風連打, 四槓算了, 四人立直, 三家和, 十三不塔, 八種九牌, 九種九牌, チョンボ };
        //プレイヤー情報
        public struct CURRENTINFO
        {
            public ACTIONENUM aTYPE;      //行動種類
            public int aFROM;       //行動対象者
            public int pIDX;        //対象牌Index
            public int pCODE;       //対象牌
            public int pCOUNT;      //持巡目
        }
        /// <summary>
        /// One entry per seat, indexed by pID; Calc_ExpectedPoint passes cPINFO[pID].pCODE to
        /// Get_AgariResult when the given tile already completes the hand.
        /// </summary>
        public static CURRENTINFO[] cPINFO = new CURRENTINFO[4];
        //供託
        public static int ReachBou = 0;
        //四槓子流れ
        public static bool YonKanNagare = false;
        public static ACTIONENUM pAction = ACTIONENUM.None;
        public static int BulLevel = 0;
        public static int MatigaiCounter = 0;
        public static bool PlayerIsBull = false;
        /// <summary>
        /// One slot per tile of a full 136-tile set, that is, 34 kinds with four copies of each.
        /// </summary>
        public static int[] Yama = new int[136];
        //ドラ
        public static int DoraCount = 1;
        /// <summary>
        /// Both indicator arrays hold five slots, written as 1 + 4, and DoraCount starts at 1.
        /// </summary>
        public static int[] Dora = new int[1 + 4];
        //裏ドラ
        public static int[] uDora = new int[1 + 4];
        public static int Oya = 0;
        public static int Chicha = 0;
        public static int Kyoku = 0;
        public static bool[] Human = new bool[4];
        public static int[] ChanPlayers = new int[4];
        //場風
        public static int BaKaze = 49;
        public static int Ryansi = 0;
        //自風
        public static int[] JiKaze = new int[] { 49, 50, 51, 52 };
        //ダブル役満なら２６がはいる
        public static int DoubleYakumanHan = 26;
        //最大得点
        public static int MaxAgariPoint = 0;
        /////////////////////////////////
        //場の情報
        public enum KANTYPEENUM { None, mKan, aKan, kKan };
        /// <summary>
        /// Ordering and equality both use cPoint alone; the other fields do not affect sorting.
        /// </summary>
        public struct RPOINTSTRUCT : System.IComparable
        {
            public int IDX;      //プレイヤーIndex
            public int cPoint;  //総合
            public int pPoint;  //和了得点
            public int bPoint;
            public int Honba;   //本場
            public int Reach;   //立直棒
            public int Top;
            public int Uma;
            /// <summary>
            /// The comparison is negated so Array.Sort puts the highest total first: with 30000
            /// against 25000, the inner CompareTo gives 1, and this returns -1.
            /// </summary>
            public int CompareTo(object obj) { return -1 * this.cPoint.CompareTo(((RPOINTSTRUCT)obj).cPoint); }
            /// <summary>
            /// Equals casts its argument to a boxed int and compares it with cPoint, so passing
            /// anything other than a boxed int throws on the cast.
            /// </summary>
            public override bool Equals(object obj) { return this.cPoint == (int)obj; }
            public override int GetHashCode() { return this.cPoint.GetHashCode(); }
        }
        //和了得点
        public struct APOINTSTRUCT
        {
            public int Agari;
            public int Total;
            public int Tumo0;
            public int Tumo1;
        }
        //カン判定
        public static KANTYPEENUM kTYPE = KANTYPEENUM.None;
        //カンスべき
        public static bool ShouldKanFLAG = false;
        //裏ドラ表示
        public static bool ShowuDora = false;
        //積み込みフラグ
        public static bool TumikomiFLAG = false;
        //本場供託得点管理
        public static RPOINTSTRUCT[] PW = new RPOINTSTRUCT[4];
        /////////////////////////////
        //カン判定基本情報
        public static bool kFLAG = false;
        public static int tCNT = 0;
        public static int iCNT = 0;
        public static int hCNT = 0;
        public static int nCNT = 0;
        public static int tST = 0;
        public static int iST = 0;
        public static int hST = 0;
        public static int nST = 0;
        public static int fPAI = 0;
        //////////////////////////////
        //和了中止
        public static bool AgariCancel = false;
        //////////////////////////////
        public static int dLEVELPOINT = 2;
        /////////////////////////////
        public enum CHANSTYLEENUM { TonNan, TonNanShaPe, TonPu }
        //面子種別（上位4ビット、下位4ビットは同種面子の番号）
        public enum TYPENUM
        {
            /// <summary>
            /// Masking a value with 0xF0 gives the kind and masking with 0x0F gives the number
            /// within that kind; for example, 0x52 is Shuntu number 2.
            /// </summary>
            pNULL = 0x00,
            Toitu = 0x10,       //対子
            Koutu = 0x20,       //刻子・ポン
            mKan = 0x30,        //明槓
            aKan = 0x40,        //暗槓
            Shuntu = 0x50,      //順子・チー
        }
        //役判定関数（YakuCheck の要素。戻り値は飜数、0 なら不成立）
        private delegate int YakuFunc(int pID, int apCODE);
        //配牌手作り関数（Tedukuri_Addr の要素）
        public delegate int TdFunc(int pID);

        //役名（0～51 は Init_YakuCheckAddress の並び順と一致させること）
        public enum yN
        {
            /// <summary>
            /// Values are implicit and count up from 0, so inserting or moving a member shifts
            /// every later number, including the 0–51 range tied to YakuCheck.
            /// </summary>
            h1_ツモ,                    //0
            h1_立直,
            h1_立直一発,
            h1_ダブル立直,
            h1_平和,
            h1_断Y九,
            h1_飜牌,
            h1_ドラ,
            h1_裏ドラ,
            h1_一盃口,
            h1_嶺上開花,                //10
            h1_海底摸月,
            h1_河底撈魚,
            h1_槍槓,
            h1_槓ブリ,
            h1_七対子,
            h2_一気通貫,
            h2_三色同順,
            h2_二盃口,
            h2_混全帯幺九,
            h2_対々和,                  //20
            h2_小三元,
            h2_三暗刻,
            h2_三連刻,
            h2_三槓子,
            h2_混一色,
            h2_混老頭,
            h2_三色同刻,
            h3_門前混一色,
            h3_純全帯幺九,
            h4_清一色,                  //30
            h5_門前清一色,
            h4_流し満貫,
            h4_人和,
            y1_四暗刻,
            y1_四連刻,
            y1_大三元,
            y1_字一色,
            y1_小四喜,
            y1_緑一色,
            y1_大車輪,                  //40
            y1_国士無双,
            y1_九蓮宝燈,
            y1_清老頭,
            y1_地和,
            y1_天和,
            y2_四暗刻単騎,
            y2_大四喜,
            y2_九蓮宝燈九面待ち,
            y2_国士無双十三面待ち,
            y2_四槓子,                  //50
            y1_十三不塔,                //51 （YakuCheck はここまで）
            //役判定テーブル外
            yN_なし,
            //罰符
            b_役ナシ,
            /// <summary>
            /// Set_PenaltyResult stores one of these names: Is_Huriten uses b_フリテン, Is_HuritenReach
            /// uses b_フリテンリーチ, Is_Minogasi uses b_見逃し and Is_Atoduke uses b_後付け.
            /// </summary>
            b_フリテン,
            b_フリテンリーチ,
            b_見逃し,
            /// <summary>
            /// b_後付け is 57, so the following Count evaluates to 58.
            /// </summary>
            b_後付け,
            //要素数（該当なし）
            Count
        }

        //狙い役ロック行（yLOCK の行番号。列15はその狙いのフラグ）
        public enum yL
        {
            飜牌,       //0  NL_飜牌
            断Y,        //1  N_断Y全帯 / L_断Y
            ドラ,       //2  NL_ドラ
            盃口1,      //3  NL_盃口 1組目
            盃口2,      //4  NL_盃口 2組目
            盃口3,      //5  NL_盃口 3組目
            七対,       //6  N_七対 / L_七対
            一通,       //7  NL_一通
            三色,       //8  NL_三色
            全帯,       //9  N_断Y全帯 / L_全帯
            対々,       //10 N_対々 / L_対々
            三元,       //11 N_N三元 / L_三元
            槓子,       //12 L_槓子
            一色,       //13 N_N一色 / L_一色
            老頭,       //14 N_N老頭 / L_老頭
            三刻,       //15 N_三色同刻 / L_三刻
            暗刻,       //16 N_N暗刻 / L_暗刻
            連刻,       //17 N_N連刻 / L_連刻
            四喜,       //18 N_N四喜 / L_四喜
            緑一,       //19 N_緑一色 / L_緑一
            車輪,       //20 N_大車輪 / L_車輪（未実装）
            国士,       //21 N_国士無双 / L_国士
            九蓮        //22 N_九蓮宝燈 / L_九蓮
        }

        //役構造体
        public struct YAKUSTRUCT
        {
            public yN YakuName;     //役名
            public int Han;         //飜数
        }
        //危険度理由（打牌用危険度 KIKENSTRUCT.理由）
        //0 は「読み無し」: Array.Clear で初期化され、[15] の総合理由が != 0 なら危険な読みあり
        public enum dR
        {
            不明 = 0,           //情報無し（一般 ADJ+4）／読み無し
            現物,
            残数,
            壁4,
            スジ,
            壁3,
            早期78通る12,
            特定エリア牌多数,
            混一別種類,
            //[15] 相手全体の読み
            立直,
            混一,
            三個以上喰い,
            三槓子,
            四槓子,
            清老頭,
            混老頭,
            国士無双,
            大三元,
            字一色四喜,
            緑一色,
            //付加フラグ（Set_dCODE で OR する）
            F_ドラ = 0x100,
            F_ソバテン = 0x200,
        }
        //対局状況
        public enum tR
        {
            通常,
            南戦原点目標達成,
            南戦一位目標達成,
            南戦目標不達成,
            オーラス原点目標達成,
            オーラス一位目標達成,
            オーラス目標不達成
        }
        //立直理由
        public enum rR
        {
            /// <summary>
            /// Reasons for not declaring come first (0–7), DN_性格 is 8, and the Do_ reasons take
            /// 9–15.
            /// </summary>
            No_無理由,
            No_国士無双,
            No_フリテン,
            No_危険敵発見,
            No_最低必要点,
            No_役不足,
            No_十分高い,
            No_時期尚早,
            DN_性格,        //性格による（する／しない）
            Do_4人目,
            Do_次萬狙い,
            Do_早い,
            Do_多面待ち,
            Do_字牌待ち,
            Do_スジ,
            Do_壁
        }
        //槓理由
        public enum kR { No_無理由, No_危険, Do_N槓子, Do_字牌, Do_既存刻子 }
        //ポン理由（未使用）
        public enum pR { }
        //チー理由（未使用）
        public enum cR { }
        //最終打牌理由
        public enum fR
        {
            一番牌安牌,
            早すぎ無視,
            高いので勝負,
            役萬なので勝負,
            聴牌保持入れ替え,
            聴牌保持勝負,
            聴牌諦め,
            一向聴保持入れ替え,
            一向聴保持勝負,
            一向聴諦め,
            小悪影響,
            ベタ下り回避勝負,
            ベタ下り,
            無安牌ベタ下り,
            無安牌遺憾勝負,
            無安牌ポン仕掛け,
            残牌ベタ下り
        }
        //和了理由
        public enum aR { No_無理由, No_最低必要点, Do_無理由 }
        //目標結果
        public enum TARGETRESULT
        {
            原点,
            トップ,
            /// <summary>
            /// 一位 shares the value 1 with トップ, so the two compare equal and a switch cannot list
            /// them as separate cases.
            /// </summary>
            一位 = トップ       //オーラス判定用の別名
        }
        //高目性格
        public enum TAKAMEENUM { 条件による, 常に高い手, 常に安目で, 常に待ちの良さ }
        //勝負度（受け入れる危険度の上限 BraveMAX）
        public enum SHOUBUENUM
        {
            常に下りる = 0,     //現物のみ
            条件_弱気 = 2,
            条件_標準 = 3,
            条件_強気 = 4,
            常に勝負 = 100      //全ての危険度
        }
        //裏ドラ種別
        public enum URADORATYPEENUM { NextP }       //表示牌の次
        //手作り理由（理由 の 0x100 以上のビット）
        public enum 理由Enume
        {
            /// <summary>
            /// Each value is its own bit from 0x100 up, so several can be ORed together; for
            /// example, 鍵兼用 | 鍵断_面子不足 is 0x500, and this leaves the low byte of the int free.
            /// </summary>
            鍵兼用 = 0x100,
            鍵字牌安牌 = 0x200,
            鍵断_面子不足 = 0x400,
            鍵片_面子不足 = 0x800
        }
        //雀頭候補の牌情報
        public struct pINFO
        {
            public int pCODE;       //牌Code
            public int pIDX;        //AsTehai上の位置
        }
        //責任払い(大三元・大四喜の包、Winner/Loserは-1で無し)
        public struct SEKININSTRUCT
        {
            public int Winner;      //和了者
            public int Loser;       //責任者(鳴かせた者)
        }
        //ルール設定
        public struct RULESTRUCT
        {
            public bool Allow_Atoduke;              //後付け
            public bool Allow_Kuitan;               //喰い断
            public bool Allow_HuritenReach;         //フリテン立直
            public bool Allow_TumoPinhu;            //ツモ平和
            public bool Allow_Daisharin;            //大車輪
            public bool Allow_DoubleYakuman;        //ダブル役満
            public bool Allow_Ryansi;               //二飜縛り
            public bool Allow_Sanrenkou;            //三連刻
            public bool Allow_Shiisanputou;         //十三不塔
            public bool Allow_Renhou;               //人和
            public bool Allow_NagasiMangan;         //流し満貫
            public bool Allow_Kanburi;              //槓振り
            public bool Allow_KokusiAnkanChankan;   //国士無双の暗槓搶槓
            public bool Allow_TochuRyukyoku;        //途中流局
            public bool AllLas_ReachbouNagare;      //オーラス流局時の供託立直棒を流す
            public CHANSTYLEENUM ChanStyle;         //東南戦・東風戦
            public URADORATYPEENUM Uradora;         //裏ドラ
            public bool PointEnabled;               //真ならトップ賞・ウマの精算を省く
            public int InitialPoint;                //持ち点
            public int Uma0;                        //ウマ(1位+,4位-)
            public int Uma1;                        //ウマ(2位+,3位-)
        }
        /////////////////////////////
        private static int[] Shun = new int[3];
        private static int[] Kou = new int[4];


        public static int fC = 0;
        /// <summary>
        /// Shared scratch hand: every evaluation below calls Init_AtehaiAkui first, then edits and
        /// sorts it, so its contents are only valid until the next evaluation.
        /// </summary>
        public static int[] aTeHai = new int[Size_aTeHai];
        //手牌用牌種別
        public static TYPENUM[] aTYPE = new TYPENUM[Size_aTeHai];
        /// <summary>
        /// Equals compares pCODE with a boxed int, as in CHILISTSTRUCT, PAISTRUCT, KIKENSTRUCT and
        /// the other tile records here; passing a struct instead of an int throws on the cast.
        /// </summary>
        public struct KUISTRUCT
        {
            public TYPENUM TYPE;
            public int From;    //被
            public int pCODE;   //牌Code
            public KUIREASON Reason;
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        public enum KUIREASON
        {
            不明,
            役確定,
            既喰,
            断么,
            全帯,
            対々,
            混一
        }
        public struct CHILISTSTRUCT
        {
            public int pCODE;       //出牌
            public int cCODE0;      //喰い変え禁止対象
            public int cCODE1;      //同上
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        public struct aTESTRUCT : System.IComparable
        {
            public TYPENUM TYPE;
            public int pCODE;
            /// <summary>
            /// Sorts ascending by tile code only; TYPE plays no part in the order.
            /// </summary>
            public int CompareTo(object obj) { return this.pCODE.CompareTo(((aTESTRUCT)obj).pCODE); }
        }
        public static KUISTRUCT[] aKui = new KUISTRUCT[4];
        public static aTESTRUCT[] yTehai = new aTESTRUCT[7];
        public static int[] aToitu = new int[7 + 1];
        public static int[] aAnko = new int[8];
        public static bool[] Menzen = new bool[4];
        public static int aKanHu = 0;
        public static int mKanhu = 0;
        public static int KoutuHu = 0;
        public static int ToituHu = 0;
        public static int MatiHu = 0;
        public static int TumoHu = 0;

        /// <summary>
        /// Compute_Yaku resets this to 0 at the start of each call.
        /// </summary>
        private static int AFC = 0;


        //////////////////////////////////////////////////////////
        public static int[][] Mati_Agari = new int[4][];
        public static int[][] Mati_Pon = new int[4][];
        public static int[][] Mati_Kan3 = new int[4][];
        public static int[][] Mati_Kan4 = new int[4][];
        public static int[][] Mati_Chi_1_23 = new int[4][];
        public static int[][] Mati_Chi_9_87 = new int[4][];
        public static int[][] Mati_Chi_2_13 = new int[4][];
        /// <summary>
        /// Only the four outer rows are created here, so each seat's inner array must be assigned
        /// before use. Has_Toitu reads indices 0 to 13, so a hand row needs at least 14 slots.
        /// </summary>
        public static int[][] TeHai = new int[4][];
        public static KUISTRUCT[][] Kui = new KUISTRUCT[4][];
        public struct PAISTRUCT : System.IComparable
        {
            public int pCODE;
            public PAISTAT STAT;
            /// <summary>
            /// Sorts ascending by pCODE and ignores STAT.
            /// </summary>
            public int CompareTo(object obj) { return this.pCODE.CompareTo(((PAISTRUCT)obj).pCODE); }
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        /// <summary>
        /// Is_DiscardedWait stops at the first pNULL, so discards after an empty slot are never
        /// checked.
        /// </summary>
        public static PAISTRUCT[][] Hou = new PAISTRUCT[4][];
        public struct REACHSTRUCT
        {
            public bool FLAG;
            public bool DOUBLEREACH;
            public bool IPPATU;
            public int[] HouCount;
        }
        public static REACHSTRUCT[] Reach = new REACHSTRUCT[4];
        public enum PAISTAT
        {
            pNULL,
            Closed,
            Open,
            Eaten,
            Pon,
            Chi,
            Kan,
            /// <summary>
            /// ReachedFLAG sits above every state value (0–6), so it can be ORed onto one; for
            /// example, Open | ReachedFLAG is 0x102.
            /// </summary>
            ReachedFLAG = 0x100,
        }
        //国士テンパイ情報
        public static bool[] KokusiTenpai = new bool[4];
        //国士テンパイ牌種別
        public static int TenPaiKuzusi = pNULL;

        ///////////////////////////////////////////////////////
        //全牌合成配列
        public static int[] AsTehai = new int[14 + 1 + 1];
        ///////////////////////////////////////////////////////
        public static int[][] RonList = new int[4][];
        public static int[][] PonList = new int[4][];
        public static int[][] mKanList = new int[4][];
        public static CHILISTSTRUCT[][] ChiList = new CHILISTSTRUCT[4][];
        public static KUIREASON[][] PonReason = new KUIREASON[4][];
        public static KUIREASON[][] ChiReason = new KUIREASON[4][];

        ///////////////////////////////////////////////////////
        //手作り
        public enum MENTUTYPE { 暗刻 = 16, 順子 = 32, 両面 = 48, 嵌張 = 64, 辺張 = 80, 対子 = 96 }
        //手作り推奨用構造体
        public struct RECOSTRUCT : System.IComparable
        {
            public int pCODE;
            public int 理由;
            /// <summary>
            /// Sorts by 理由 ascending first, and only equal reasons fall through to the tile
            /// comparison below.
            /// </summary>
            public int CompareTo(object obj)
            {
                int c = this.理由.CompareTo(((RECOSTRUCT)obj).理由);
                if (c != 0) { return c; }
                //対象牌の比較
                int aP = ((RECOSTRUCT)obj).pCODE;
                // Honor tiles (code 48 and up) score a fixed 5, so they sort before every suited
                // tile. For a 5 the value is 0 and for a 1 it is 4; with equal reasons, the tile
                // farther from the middle of its suit sorts first.
                int aZ = (this.pCODE >= 48) ? 5 : System.Math.Abs((this.pCODE & 0x0F) - 5);
                int aC = (aP >= 48) ? 5 : System.Math.Abs((aP & 0x0F) - 5);
                // With this = 3 (aZ 2) and obj = 7 (aC 2) the result is 0, so 3 and 7 tie;
                // Array.Sort is not stable, so their final order is not fixed.
                return aC.CompareTo(aZ);
            }
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        public static RECOSTRUCT[] w_手作り = new RECOSTRUCT[16];
        //不要度判定用構造体
        public struct FINALSTRUCT : System.IComparable
        {
            public int pCODE;
            public int 理由;
            public int 必要度;
            public int 不要度;
            public int Zan;
            public int SelfZan;
            public FTYPEENUM Type;
            public int MaxPoint;
            public int MinPoint;
            public int MaxHan;
            public int MinHan;
            public int Hu;
            public int[] Mati;
            public int dLEVEL;
            public int dREFpCODE;       //-1不注視
            /// <summary>
            /// Each key decides only when all earlier keys tie. Type, 必要度 and 理由 sort ascending,
            /// while MaxPoint, Zan and 不要度 are negated so larger values come first. Example: two 聴牌
            /// (Type 2) candidates worth 8000 and 3900 put the 8000 one first, whatever their 必要度.
            /// </summary>
            public int CompareTo(object obj)
            {
                // Type 少い方　>　点数　>　必要度　>　残
                int c1 = this.Type.CompareTo(((FINALSTRUCT)obj).Type);
                if (c1 != 0) { return c1; }
                int c2 = this.MaxPoint.CompareTo( ((FINALSTRUCT)obj).MaxPoint );
                if(c2!=0){ return -1*c2; }
                int c3 = 必要度.CompareTo( ((FINALSTRUCT)obj).必要度 );	
                if(c3!=0){ return c3; }
                int c4 = this.Zan.CompareTo(((FINALSTRUCT)obj).Zan);
                if (c4 != 0) { return -1 * c4; }
                int c5 = this.不要度.CompareTo(((FINALSTRUCT)obj).不要度);
                if (c5 != 0) { return -1 * c5; }
                int c6 = this.理由.CompareTo(((FINALSTRUCT)obj).理由);
                if (c6 != 0) { return c6; }
                //対象牌の比較
                int aP = ((FINALSTRUCT)obj).pCODE;
                // Among honors, ordering falls back to SelfZan alone. Any honor sorts before every
                // suited tile, and suited tiles are ranked by their distance from 5 within the low
                // four bits.
                if(this.pCODE >= 48 && aP >= 48) { return SelfZan.CompareTo(((FINALSTRUCT)obj).SelfZan); }
                if(aP >= 48) { return 1; }
                if(this.pCODE >= 48){ return -1; }
                int aZ = System.Math.Abs((this.pCODE & 0x0F) - 5);
                int aC = System.Math.Abs((aP & 0x0F) - 5);
                return aC.CompareTo(aZ);
            }
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        /// <summary>
        /// This array holds RECOSTRUCT, not FINALSTRUCT, so sorting it uses the RECOSTRUCT order:
        /// 理由, then tile.
        /// </summary>
        public static RECOSTRUCT[] w_不要度 = new RECOSTRUCT[16];
        public static int[] w_必要度 = new int[16];
        //打牌用危険度
        public struct KIKENSTRUCT : System.IComparable
        {
            public int pCODE;
            public int dLEVEL;
            public dR 理由;
            /// <summary>
            /// Sorts by dLEVEL ascending, then breaks ties with the same tile rule as RECOSTRUCT:
            /// honors first, then suited tiles farther from 5.
            /// </summary>
            public int CompareTo(object obj)
            {
                int c = this.dLEVEL.CompareTo(((KIKENSTRUCT)obj).dLEVEL);
                if (c != 0) { return c; }
                //対象牌の比較
                int aP = ((KIKENSTRUCT)obj).pCODE;
                int aZ = (this.pCODE >= 48) ? 5 : System.Math.Abs((this.pCODE & 0x0F) - 5);
                int aC = (aP >= 48) ? 5 : System.Math.Abs((aP & 0x0F) - 5);
                return aC.CompareTo(aZ);
            }
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        /// <summary>
        /// Five outer rows are created here; each inner array must be allocated before use.
        /// </summary>
        public static KIKENSTRUCT[][] w_危険度 = new KIKENSTRUCT[5][];
        public struct TENPAISTRUCT : System.IComparable
        {
            public int pCODE;
            public int Zan;
            public int[] Mati;
            public int 必要度;
            /// <summary>
            /// Larger Zan sorts first. On a tie, tiles are graded as honor 3, rank 1 or 9 as 2,
            /// rank 2 or 8 as 1, and others 0, and b.CompareTo(a) puts the higher grade first; for
            /// example, 49 (grade 3) sorts before 5 (grade 0).
            /// </summary>
            public int CompareTo(object obj)
            {
                //待ち数
                int c = this.Zan.CompareTo(((TENPAISTRUCT)obj).Zan);
                if (c != 0) { return -1 * c; }
                //対象牌
                int a = (this.pCODE >= 48) ? 3 : ((((this.pCODE & 0x0F) == 1) || ((this.pCODE & 0x0F) == 9)) ? 2 : ((((this.pCODE & 0x0F) == 2) || ((this.pCODE & 0x0F) == 8)) ? 1 : 0));
                int b = (((TENPAISTRUCT)obj).pCODE >= 48) ? 3 : ((((((TENPAISTRUCT)obj).pCODE & 0x0F) == 1) || (((TENPAISTRUCT)obj).pCODE & 0x0F) == 9) ? 2 : ((((((TENPAISTRUCT)obj).pCODE & 0x0F) == 2) || (((TENPAISTRUCT)obj).pCODE & 0x0F) == 8) ? 1 : 0));
                c = b.CompareTo(a);
                return c;
            }
            public override bool Equals(object obj) { return this.pCODE == (int)obj; }
            public override int GetHashCode() { return this.pCODE.GetHashCode(); }
        }
        public static TENPAISTRUCT[] w_一向聴 = new TENPAISTRUCT[16];
        /// <summary>
        /// Calc_ExpectedPoint reads entries 0–13 as discard candidates and uses slot 15's Zan to
        /// tell whether any tenpai exists.
        /// </summary>
        public static TENPAISTRUCT[] w_聴牌 = new TENPAISTRUCT[16];
        //面子判定用
        public static int[] w_面子_L = new int[16];
        public static int[] w_面子_R = new int[16];
        ///////////////////////////////////////////////////////
        public static DTYPEENUM[] DangerousPlayer = new DTYPEENUM[4];
        public enum DTYPEENUM { 安全, 立直, 染め, 三個以上喰い, 三槓子, 国士無双, 大三元, 字一色, 四槓子, 混老頭, 清老頭 }

        //和了優先順
        public enum FRSMODE { 点数優先, 待ち優先 }
        public static FRSMODE fResultSortMode = FRSMODE.点数優先;
        public static int AIMODE = 2;
        /////////////////////////////////////////////////////////
        //性格性癖タイプ
        /////////////////////////////////////////////////////////
        public struct PERSONALITYSTRUCT
        {
            public int Lvl_手作り;
            public int Lvl_読み;
            public int Lvl_対局;
            public int n_N盃口;
            public int n_七対子;
            public int n_一気通貫;
            public int n_三色同順;
            public int n_全帯幺九;
            public int n_対々和;
            public int n_N一色;
            public int n_N老頭;
            public int n_三色同刻;
            public int n_N三元;
            public int n_N暗刻;
            public int n_三連刻;
            public int n_四連刻;
            public int n_N四喜;
            public int n_緑一色;
            public int n_大車輪;
            public int n_国士無双;

            public REACHCONDSTRUCT c_立直;
            public int p_最低必要点;
            public SHOUBUENUM p_勝負度;
            public TAKAMEENUM p_基本性格;
            public MOODENUM p_高目狙い度;
            public TARGETRESULT p_目標結果;
            public tR p_Taikyoku;
            public bool p_Satisfied;
        }
        public static PERSONALITYSTRUCT[] CharaList = new PERSONALITYSTRUCT[16];
        /// <summary>
        /// One profile per seat, indexed by pID like the other four-entry arrays, while CharaList
        /// has 16 entries.
        /// </summary>
        public static PERSONALITYSTRUCT[] pPar = new PERSONALITYSTRUCT[4];

        public enum MOODENUM { 激安 = -2, 安目 = -1, 通常 = 0, 高目 = 1, 劇高 = 2 }
        //立直条件
        public enum REACHCONDENUM { c_無立直, c_条件_標準, c_条件_高目追求, c_即立直 }
        public struct REACHCONDSTRUCT
        {
            public REACHCONDENUM Condition;
            public int CountMAX;
            public int Count;
        }
        //行動理由
        public struct REAZONSTRUCT
        {
            public kR Kan;
            public pR Pon;
            public cR Chi;
            public rR Reach;
            public aR Agari;
            public tR Taikyoku;
        }
        public enum RSTAT { 保留 = 255 }
        //打牌候補種別
        public enum FTYPEENUM { フリテン頭落し, 地獄待, 聴牌, 暗聴牌, フリテン, 一向聴, 不要牌, 手作り }
        //ツモ扱い
        public enum FIXTUMOSTAT { Never = -1, Depend = 0, Always = 1 }

        public struct ATAMASTRUCT
        {
            public int Count;
            public pINFO[] 飜牌;
            public pINFO[] 字牌;
            public pINFO[] 一九;
            public pINFO[] 中張;
        }

        //和了結果構造体

        public struct RESULTSTRUCT : System.IComparable
        {
            public int Point;
            public int Hu;
            public int Han;
            public int Atama;
            public YAKUSTRUCT[] Yaku;
            /// <summary>
            /// Negated, so sorting puts the highest Point first.
            /// </summary>
            public int CompareTo(object obj) { return -1 * this.Point.CompareTo(((RESULTSTRUCT)obj).Point); }
        }
        //判定過程テーブル
        public struct KRSTRUCT : System.IComparable
        {
            public int mCODE;       //待ち牌
            public int Point;       //得点
            public int Han;         //飜数
            public int Hu;          //符数
            /// <summary>
            /// Negated, so after Array.Sort the highest-scoring wait is at index 0 and the lowest
            /// is last; Calc_ExpectedPoint relies on both ends.
            /// </summary>
            public int CompareTo(object obj) { return -1 * this.Point.CompareTo(((KRSTRUCT)obj).Point); }
        }
        public struct APLISTSTRUCT : System.IComparable
        {
            public int kCODE;   //手放し牌
            public int MaxPoint;
            public int MinPoint;
            public int MaxHan;
            public int MinHan;
            public int Hu;
            public KRSTRUCT[] kRESULT;
            /// <summary>
            /// Sorts by discarded tile code from highest to lowest, not by score.
            /// </summary>
            public int CompareTo(object obj) { return -1 * this.kCODE.CompareTo(((APLISTSTRUCT)obj).kCODE); }
            public override bool Equals(object obj) { return this.kCODE == (int)obj; }
            public override int GetHashCode() { return this.kCODE.GetHashCode(); }
        }
        private static bool DoraFLAG = false;
        private static bool SobatenFLAG = false;
        private static bool HonpaiAnko = false;
        //////////////////////////////////////////////////////////

        private static int[] AsKouho = new int[16];
        public enum FPTYPE { 単騎, 対子, 刻子, 順子, 槓子 }
        public enum FPPLACE { 手牌, 喰牌, 両方 }
        public struct FPSTRUCT
        {
            public bool Exist;
            public int pIDX;
            public int Count;
            public int Zan;
        }

        //国士テンパイ推測用
        private static int kCOUNT = 0;



        private static int[] iKouho = new int[34];
        private static int[] MatiKouho = new int[34];

        //幺九牌
        private static readonly int[] YaochuCodes = { 1, 9, 17, 25, 33, 41, 49, 50, 51, 52, 53, 54, 55 };

        //聴牌時の打牌別得点
        private static int Calc_ExpectedPoint(int pID, int apCODE, ref int[] MATIS)
        {
            // Starts from an empty list, so the -1 return below leaves pResultList empty.
            pResultList = new APLISTSTRUCT[0];
            // A Zan of 0 in the summary slot means no tenpai candidate, and nothing is scored.
            if (w_聴牌[15].Zan == 0) { return -1; }
            if (Is_Agari(pID, apCODE))
            {
                Get_AgariResult(pID, cPINFO[pID].pCODE, FIXTUMOSTAT.Depend);
                pResultList = new APLISTSTRUCT[1];
                pResultList[0].kRESULT = new KRSTRUCT[1];
                pResultList[0].kRESULT[0].mCODE = apCODE;
                pResultList[0].kRESULT[0].Han = pResult[0].Han;
                pResultList[0].kRESULT[0].Hu = pResult[0].Hu;
                pResultList[0].kRESULT[0].Point = pResult[0].Point;
            }
            int listCount = 0;
            int lastCODE = -1;
            // lastCODE starts at -1, so the first entry never counts as a repeat. Only adjacent
            // entries with equal codes are merged: the first one is scored, and each later copy is
            // written back over its predecessor in w_聴牌, which changes the array for later readers
            // but not this loop's result.
            for (int i = 0; i <= 13; i++)
            {
                if (lastCODE == w_聴牌[i].pCODE)
                {
                    if (w_聴牌[i].pCODE != 0) { w_聴牌[i - 1] = w_聴牌[i]; }
                    continue;
                }
                lastCODE = w_聴牌[i].pCODE;
                // Code 0 is treated as an empty slot and skipped.
                if (lastCODE == 0) { continue; }

                // The position found in TeHai is reused as an index into aTeHai, so the two must
                // line up after Init_AtehaiAkui; a code missing from TeHai gives -1 and the write
                // below throws.
                int tIDX = Array.IndexOf(TeHai[pID], lastCODE);
                // The list grows by one entry per distinct discard, copying the previous entries
                // into the new array.
                APLISTSTRUCT[] newList = new APLISTSTRUCT[listCount + 1];
                if (listCount != 0) { Array.Copy(pResultList, newList, listCount); }
                pResultList = newList;
                pResultList[listCount].kCODE = lastCODE;

                int resultCount = 0;
                // For each wait, the hand is rebuilt with the discard replaced by that wait,
                // sorted and then scored.
                for (int m = 0; m <= w_聴牌[i].Mati.Length - 1; m++)
                {
                    int mCODE = w_聴牌[i].Mati[m];
                    Init_AtehaiAkui(pID);
                    aTeHai[tIDX] = mCODE;
                    Array.Sort(aTeHai);
                    int n = 0;
                    // Mati_Agari receives this candidate's waits and is padded with pNULL, because
                    // its readers stop at the first pNULL; it must be at least as long as Mati.
                    for (; n <= w_聴牌[i].Mati.Length - 1; n++) { Mati_Agari[pID][n] = w_聴牌[i].Mati[n]; }
                    for (; n <= Mati_Agari[pID].Length - 1; n++) { Mati_Agari[pID][n] = pNULL; }
                    Get_AgariResult(pID, mCODE, FIXTUMOSTAT.Never);
                    // An empty result for any wait ends the whole call with 0, leaving pResultList
                    // as built so far.
                    if (pResult.Length == 0)
                    {
                        Sounds.Beep();
                        return 0;
                    }
                    KRSTRUCT[] newResult = new KRSTRUCT[resultCount + 1];
                    if (resultCount != 0) { Array.Copy(pResultList[listCount].kRESULT, newResult, resultCount); }
                    pResultList[listCount].kRESULT = newResult;
                    pResultList[listCount].kRESULT[resultCount].mCODE = mCODE;
                    pResultList[listCount].kRESULT[resultCount].Han = pResult[0].Han;
                    pResultList[listCount].kRESULT[resultCount].Hu = pResult[0].Hu;
                    pResultList[listCount].kRESULT[resultCount].Point = pResult[0].Point;
                    resultCount++;
                }
                // Each candidate needs at least one wait, since results[0] is read. Example: waits
                // scoring 2000 and 3900 give MaxPoint 3900 and MinPoint 2000, and Hu comes from
                // the 3900 result.
                Array.Sort(pResultList[listCount].kRESULT);
                KRSTRUCT[] results = pResultList[listCount].kRESULT;
                pResultList[listCount].MaxPoint = results[0].Point;
                pResultList[listCount].MaxHan = results[0].Han;
                pResultList[listCount].Hu = results[0].Hu;
                pResultList[listCount].MinPoint = results[results.Length - 1].Point;
                pResultList[listCount].MinHan = results[results.Length - 1].Han;
                listCount++;
            }
            // Orders the candidates by kCODE descending, after which Adjust_Max_PointAndHu runs
            // and the first entry's MaxPoint is returned.
            Array.Sort(pResultList);
            Adjust_Max_PointAndHu(pID);
            return pResultList[0].MaxPoint;
        }

        //和了役判定
        public static int Compute_Yaku(int pID, int apCODE, FIXTUMOSTAT tSTAT)
        {
            // Clears the previous result and AFC so that an early exit never returns stale data.
            pResult = new RESULTSTRUCT[0];
            AFC = 0;
            // Is_Minogasi runs only when Is_Huriten is false. Either one that returns true has
            // already put a penalty entry in pResult, and scoring is skipped.
            if (!Is_Huriten(pID) && !Is_Minogasi(pID, apCODE))
            {
                // A player who has declared reach gets Set_uDora before scoring.
                if (Reach[pID].FLAG) { Set_uDora(); }
                Init_AtehaiAkui(pID);
                // When pID differs from cPLAYER, apCODE is appended at aTLength and the count
                // grows by one; otherwise the hand is scored as loaded.
                if (cPLAYER != pID)
                {
                    aTeHai[aTLength] = apCODE;
                    aTLength++;
                }
                Array.Sort(aTeHai);
                Get_AgariResult(pID, apCODE, tSTAT);
            }
            // No result at all means no valid win: it beeps and returns 0.
            if (pResult.Length == 0)
            {
                Sounds.Beep();
                return 0;
            }
            // A zero or negative point, including the -8000 penalty, is returned before the
            // after-attached check.
            if (pResult[0].Point <= 0) { return pResult[0].Point; }
            // Is_Atoduke may replace pResult with a penalty, and the return reads pResult
            // afterwards, so such a win yields -8000.
            Is_Atoduke(pID, apCODE);
            return pResult[0].Point;
        }

        //罰符結果
        private static void Set_PenaltyResult(yN yaku)
        {
            // Replaces pResult with one entry: the named yaku, Han -4 and Point -8000. Hu and
            // Atama stay 0.
            pResult = new RESULTSTRUCT[1];
            pResult[0].Yaku = new YAKUSTRUCT[1];
            pResult[0].Yaku[0].YakuName = yaku;
            pResult[0].Han = -4;
            pResult[0].Point = -8000;
        }

        //捨て牌に待ち牌があるか
        private static bool Is_DiscardedWait(int pID)
        {
            // Returns true on the first discard that equals any wait in Mati_Agari, which must
            // already be filled. An empty discard list, with a first slot of pNULL, gives false.
            for (int i = 0; i <= Hou[pID].Length - 1; i++)
            {
                int hCODE = Hou[pID][i].pCODE;
                if (hCODE == pNULL) { return false; }
                for (int m = 0; m <= Mati_Agari[pID].Length - 1; m++)
                {
                    if (Mati_Agari[pID][m] == pNULL) { break; }
                    if (hCODE == Mati_Agari[pID][m]) { return true; }
                }
            }
            return false;
        }

        //フリテン立直
        public static bool Is_HuritenReach(int pID)
        {
            // When the rule allows furiten reach, it returns false without checking. Otherwise, a
            // wait found among the player's own discards sets the penalty result as a side effect.
            if (Rule.Allow_HuritenReach) { return false; }
            if (!Is_DiscardedWait(pID)) { return false; }
            Set_PenaltyResult(yN.b_フリテンリーチ);
            return true;
        }

        //フリテン
        private static bool Is_Huriten(int pID)
        {
            // Only a pID other than cPLAYER is checked; for cPLAYER it returns false.
            if (cPLAYER == pID) { return false; }
            if (!Is_DiscardedWait(pID)) { return false; }
            Set_PenaltyResult(yN.b_フリテン);
            return true;
        }

        //見逃し
        private static bool Is_Minogasi(int pID, int apCODE)
        {
            // Applies only to a player other than cPLAYER who has declared reach. Generate_gLIST
            // fills gLIST, and any wait other than apCODE found there sets the penalty.
            if (cPLAYER == pID) { return false; }
            if (!Reach[pID].FLAG) { return false; }
            Generate_gLIST(pID);
            for (int m = 0; m <= Mati_Agari[pID].Length - 1; m++)
            {
                int mCODE = Mati_Agari[pID][m];
                if (mCODE != apCODE && Array.IndexOf(gLIST, mCODE) != -1)
                {
                    Set_PenaltyResult(yN.b_見逃し);
                    return true;
                }
            }
            return false;
        }

        //後付け
        private static bool Is_Atoduke(int pID, int apCODE)
        {
            // Returns false without checking when the rule allows it, when there is only one wait
            // (slot 1 is pNULL), when pID is cPLAYER, or when no tile is given.
            if (Rule.Allow_Atoduke) { return false; }
            if (Mati_Agari[pID][1] == pNULL) { return false; }
            if (pID == cPLAYER) { return false; }
            if (apCODE == pNULL) { return false; }
            // The count of waits before the first pNULL; if there is no pNULL, IndexOf gives -1
            // and the loop does not run.
            int matiCount = Array.IndexOf(Mati_Agari[pID], pNULL);
            // Saves the real win's result, because each trial Get_AgariResult below overwrites
            // pResult.
            RESULTSTRUCT[] agariResult = pResult;
            for (int m = 0; m <= matiCount - 1; m++)
            {
                int mCODE = Mati_Agari[pID][m];
                // Example: with waits 3 and 6 and a win on 6, only 3 is tried; if 3 scores 0 or
                // less, the penalty applies.
                if (mCODE == apCODE) { continue; }
                Init_AtehaiAkui(pID);
                aTeHai[aTLength] = mCODE;
                aTLength++;
                Array.Sort(aTeHai);
                // Each other wait is tried in turn, won on that tile. If any of them would score
                // nothing, this claimed win is voided; a tile that gives no result is no win.
                Get_AgariResult(pID, mCODE, FIXTUMOSTAT.Depend);
                if (pResult.Length != 0 && pResult[0].Point <= 0)
                {
                    Set_PenaltyResult(yN.b_後付け);
                    return true;
                }
            }
            // The claimed win keeps its own result.
            pResult = agariResult;
            return false;
        }

        //国士無双聴牌判定
        private static int Is_国士Tenpai(int pID, ref int[] kMati)
        {
            // The flag is set only on the single-wait path further down; a 13-way wait returns
            // with it still false.
            KokusiTenpai[pID] = false;
            // Any called set in the first Kui slot rules out this hand.
            if (Kui[pID][0].pCODE != pNULL) { return 0; }
            int count = 0;
            int missing = pNULL;
            foreach (int code in YaochuCodes)
            {
                if (Array.IndexOf(TeHai[pID], code) != -1) { count++; }
                else { missing = code; }
            }
            // Fewer than 12 of the 13 terminals and honors cannot be one tile from a win.
            if (count < 12) { return 0; }
            // All 13 codes are present: kMati receives all 13 and the rest is padded with pNULL,
            // so kMati needs at least 13 slots.
            if (count == 13)
            {
                int k = 0;
                for (; k < YaochuCodes.Length; k++) { kMati[k] = YaochuCodes[k]; }
                for (; k < kMati.Length; k++) { kMati[k] = pNULL; }
                return 13;
            }
            // With exactly 12 codes present, missing holds the one absent code. Example: lacking
            // 55 and holding a second 1 gives a single wait on 55; without a pair the hand is not
            // one tile away.
            if (!Has_Toitu(pID)) { return 0; }
            kMati[0] = missing;
            for (int k = 1; k < kMati.Length; k++) { kMati[k] = pNULL; }
            KokusiTenpai[pID] = true;
            return 1;
        }

        //国士無双聴牌判定(結果のみ)
        private static int Is_国士TenpaiHS(int pID)
        {
            // Gives the same counts as Is_国士Tenpai (0, 1 or 13) but writes neither kMati nor
            // KokusiTenpai.
            if (Kui[pID][0].pCODE != pNULL) { return 0; }
            int count = 0;
            foreach (int code in YaochuCodes)
            {
                if (Array.IndexOf(TeHai[pID], code) != -1) { count++; }
            }
            if (count < 12) { return 0; }
            if (count == 13) { return 13; }
            if (!Has_Toitu(pID)) { return 0; }
            return 1;
        }

        //手牌に対子があるか
        private static bool Has_Toitu(int pID)
        {
            // Compares each tile with its neighbour, so a pair is found only when equal codes are
            // adjacent, as in a sorted hand. It stops at the first pNULL and reads up to index 13.
            for (int i = 0; i <= 12; i++)
            {
                int code = TeHai[pID][i];
                if (code == pNULL) { break; }
                if (TeHai[pID][i + 1] == code) { return true; }
            }
            return false;
        }
    }
}
