/*
 * Picks the AI's discard from the shared candidate array fResult and sets up game, round and hand
 * state. Final_Step2 marks single-wait candidates, links pairs of neighbouring tiles through
 * dREFpCODE, flags furiten tenpai candidates, then sorts fResult and keeps one entry per tile
 * code. Final_Step3 must run after it because it reads that sorted, linked list; it returns the
 * chosen index, records the reason in fRID and ORs flags into ShoubuStat, and falls back on
 * Beta_Ori when nothing fits. Init_Game allocates the per-seat arrays that Init_Chan, Init_Kyoku
 * and the AI steps use, and Init_PersonalData fills CharaList, which Set_PersonalData copies into
 * pPar by seat.
 */
using System;
using System.Windows.Forms;

namespace Mahjong.Solsarix
{
    public partial class AI
    {

/// <summary>
/// Refines fResult in place for seat pID using the static hand, pond and danger data. It works in
/// four passes: single-wait marking, pair linking, furiten marking, then sort and de-duplication.
/// The array may come back shorter than it went in.
/// </summary>
private static void Final_Step2(Int32 pID)
{
  Int32 a = 0, e = 0, t = 0;

    // ■地獄待ち判定
    if (tCNT != 0 && tCNT == 2)
    {
      // Only when there are exactly two tenpai candidates and the first two entries each have
      // exactly one wait.
      if (fResult[0].Mati.Length == 1 && fResult[1].Mati.Length == 1)
      {
        t = fResult[0].Mati[0];
        a = Array.IndexOf(TeHai[pID], t);
        if (a != -1)
            {
              // Requires the first wait tile to be in the hand exactly once, since its first and
              // last index match. The second candidate's test below runs inside this same block.
              if (a == Array.LastIndexOf(TeHai[pID], t))
                {
                  if (t >= 48)
                    {
                      a = Count_Zan(pID, t);
                      // Count_Zan must return 1 or 2, and the tile must not be in this seat's own
                      // pond, before the candidate is marked 地獄待.
                      if (a == 1 || a == 2)
                        {
                          if (Array_IndexOf_Hou(pID, t, 0, Size_Hou) == -1)
                            {
                              fResult[0].Type = FTYPEENUM.地獄待;
                            }
                        }
                    }
                  t = fResult[1].Mati[0];
                  if (t >= 48)
                    {
                      a = Count_Zan(pID, t);
                      if (a == 1 || a == 2)
                        {
                          if (Array_IndexOf_Hou(pID, t, 0, Size_Hou) == -1)
                            {
                              fResult[1].Type = FTYPEENUM.地獄待;
                            }
                        }
                    }
                }
        }
      }
    }

    // ■一枚牌 --> 入れ替え
    if (kFLAG && nCNT != 0)
    {
        t = 0;
        // Walks the sorted hand AsTehai, stopping at the first pNULL or at the first code of 48 or
        // more. Only codes below 48 are linked.
        for (a = 0; a <= 13; a++)
        {
            if (AsTehai[a] == pNULL) { break; }
            t = AsTehai[a];
            if (t >= 48) { break; }
            // The low four bits pick the case. For example, t = 17 gives 1, so tiles with low bits
            // 0 to 2 look forward to the next tile and tiles with 8 or more look back.
            if ((t & 15) <= 2)
            {
              // The next tile must be different but at most 2 higher. The previous tile must not
              // be t or t - 1, so t is not part of a pair or run with its lower neighbour.
              if (AsTehai[a + 1] != t && AsTehai[a + 1] - t <= 2 && (a == 0 || AsTehai[a - 1] != t) && (a == 0 || AsTehai[a - 1] != t - 1))
              {
                var z1 = Array_IndexOf_fResult(t, 0, fResult.Length);
                var z2 = Array_IndexOf_fResult(AsTehai[a + 1], 0, fResult.Length);
                // Exactly one of the two tiles must have a danger level within dLEVELPOINT. When
                // the higher tile is the dangerous one, the tile after it must be more than 2
                // away.
                if ((fResult[z1].dLEVEL <= dLEVELPOINT || fResult[z2].dLEVEL <= dLEVELPOINT) && (fResult[z1].dLEVEL > dLEVELPOINT || fResult[z2].dLEVEL > dLEVELPOINT) && (fResult[z2].dLEVEL <= dLEVELPOINT || AsTehai[a + 2] - AsTehai[a + 1] > 2))
                {
                    // Each tile stores the other's code, so that Final_Step3 accepts one of them
                    // only when its partner is also within the danger limit.
                    fResult[z1].dREFpCODE = fResult[z2].pCODE;
                    fResult[z2].dREFpCODE = fResult[z1].pCODE;
                }
              }
            }
            else if ((t & 15) >= 8)
            {
              // a must be non-zero because this branch reads AsTehai[a - 1]. The a < 2 test below
              // likewise guards AsTehai[a - 2].
              if (a != 0)
                {
                  if (AsTehai[a - 1] != t && t - AsTehai[a - 1] <= 2 && AsTehai[a + 1] != t && AsTehai[a + 1] != t + 1)
                    {
                      var z1 = Array_IndexOf_fResult(t, 0, fResult.Length);
                      var z2 = Array_IndexOf_fResult(AsTehai[a - 1], 0, fResult.Length);
                      if (fResult[z1].dLEVEL <= dLEVELPOINT || fResult[z2].dLEVEL <= dLEVELPOINT)
                        {
                          if (fResult[z1].dLEVEL > dLEVELPOINT || fResult[z2].dLEVEL > dLEVELPOINT)
                            {
                              if (a < 2 || fResult[z2].dLEVEL <= dLEVELPOINT || AsTehai[a - 1] - AsTehai[a - 2] > 2)
                                {
                                  fResult[z1].dREFpCODE = fResult[z2].pCODE;
                                  fResult[z2].dREFpCODE = fResult[z1].pCODE;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    // ■テンパイフリテン？
    if (tCNT != 0)
    {
      // A 聴牌 candidate becomes フリテン if the tile it discards is one of its own waits, or if any
      // wait is already in this seat's pond.
      for (e = 0; e <= fResult.Length - 1; e++)
      {
        if (fResult[e].Type == FTYPEENUM.聴牌)
        {
          for (a = 0; a <= fResult[e].Mati.Length - 1; a++)
          {
            if (fResult[e].pCODE == fResult[e].Mati[a])
            {
              fResult[e].Type = FTYPEENUM.フリテン;
            }
            else if (Array_IndexOf_Hou(pID, fResult[e].Mati[a], 0, Size_Hou) != -1)
            {
              fResult[e].Type = FTYPEENUM.フリテン;
            }
          }
        }
      }
    }

    // Sorting uses FINALSTRUCT's own comparison. De-duplication relies on it, because the earliest
    // entry for a code is the one kept.
    System.Array.Sort(fResult);

    // ■ソートしてから価値重複削除
    for (e = 0; e < fResult.Length; e++)
    {
        if (e >= fResult.Length)
        {
          return;
        }
        t = fResult[e].pCODE;
        // Searches only the entries after e for the same pCODE and repeats until none remain. For
        // example, [A, B, A, C] first shifts to [A, B, C, C] and then shrinks to [A, B, C].
        for (a = Array_IndexOf_fResult(t, e + 1, fResult.Length - (e + 1)); a != -1; a = Array_IndexOf_fResult(t, e + 1, fResult.Length - (e + 1)))
        {
            // Shifts every later entry one place left, overwriting the duplicate. A shorter copy
            // then drops the now-repeated last slot.
            for (; a < fResult.Length - 1; a++) { fResult[a] = fResult[a + 1]; }             // 末尾の要素を削除する配列に縮小する
            {
                FINALSTRUCT[] w_fResult = new FINALSTRUCT[fResult.Length - 1];
                Array.Copy(fResult, w_fResult, fResult.Length - 1);
                fResult = w_fResult;
            }
        }
    }
}


/// <summary>
/// Returns the index of the chosen fResult entry, or -1 when no entry of the needed tenpai or
/// iishanten type exists. It also sets fRID and builds ShoubuStat as a bit set: 1 and 2 for a high
/// hand value, 4 for tenpai, 8 for iishanten, 16 for high danger, 32 for ippatsu, 64 for too early,
/// 128 for a safe fold and 256 for no safe tile.
/// </summary>
private static Int32 Final_Step3(Int32 pID)
{
  var ShoubuFlag = false;

  // When kFLAG is false, index 0 is returned and fRID is left untouched.
  if (!kFLAG)
  {
    return 0;
  }

  // ■とりあえず危険度少ない物あればそれ
  if (fResult[0].dLEVEL < dLEVELPOINT)
  {
      // The first sorted entry is already below dLEVELPOINT, so it is taken without any
      // push-or-fold reasoning.
      fRID = fR.一番牌安牌;
      return 0;
  }

  // The first empty slot in the pond equals the number of discards made so far.
  var SutehaiCount = Array_IndexOf_Hou(pID, pNULL, 0, Size_Hou);

  // ■基本的な勝負度数
  var BraveMAX = (Int32)pPar[pID].p_勝負度;

  Int32 BESTP = 0;
  ShoubuStat = 0;

  if (pPar[pID].p_勝負度 == SHOUBUENUM.条件_弱気 || pPar[pID].p_勝負度 == SHOUBUENUM.条件_標準 || pPar[pID].p_勝負度 == SHOUBUENUM.条件_強気)       // 条件があった場合
  {
    if (pPar[pID].p_Satisfied)
    {
      // A satisfied character accepts only danger 2 or less and never pushes.
      BraveMAX = 2;
      ShoubuFlag = false;
    }
    else
    {
      if (tCNT != 0) {
        // The top candidate's MaxPoint raises the limit. For example, 8000 is at least 7700 but
        // below 24000, so BraveMAX becomes 5, BESTP becomes 1 and bit 2 is set. At 24000 or more,
        // the limit of 100 accepts nearly any tile.
        if (fResult[0].MaxPoint >= 24000) {
          BraveMAX = 100;
          BESTP = 2;
          ShoubuStat = ShoubuStat | 1;
        } else if (fResult[0].MaxPoint >= 7700) {
          BraveMAX = 5;
          BESTP = 1;
          ShoubuStat = ShoubuStat | 2;
        }
      }

      // Gives a value from 0 to 99, drawn even when a branch below ignores it.
      var DiceRoll = Rnd.Next(100);

      // ■プレイヤーが Bull --> 勝負
      if (pID != 0 && Human[0] && PlayerIsBull) {
        ShoubuFlag = true;
      } else if (w_危険度[4][15].dLEVEL >= 6) {
        ShoubuFlag = false;
        ShoubuStat = ShoubuStat | 16;
      } else {
        // ■リーチ一発中 --> 安い手は勝負しない
        Boolean IppatuFlag = false;
        // Checks all four seats, so any riichi still in its ippatsu turn sets bit 32.
        for (var i = 0; i <= 3; i++)
        {
          if (Reach[i].FLAG)
          {
            if (Reach[i].IPPATU)
            {
              IppatuFlag = true;
              ShoubuStat = ShoubuStat | 32;
            }
          }
        }
        if (IppatuFlag && fResult[0].MaxHan < 3) {
          ShoubuFlag = false;
        } else if (pPar[pID].p_勝負度 == SHOUBUENUM.条件_弱気 && DiceRoll <= 25) {
          ShoubuFlag = true;
        } else if (pPar[pID].p_勝負度 == SHOUBUENUM.条件_標準 && DiceRoll <= 50) {
          ShoubuFlag = true;
        } else if (pPar[pID].p_勝負度 == SHOUBUENUM.条件_強気 && DiceRoll <= 75) {
          ShoubuFlag = true;
        } else if (pPar[pID].p_勝負度 == SHOUBUENUM.常に勝負) {
          ShoubuFlag = true;
        }
      }
    }
  }
  else if (pPar[pID].p_勝負度 == SHOUBUENUM.常に下りる)       // 下りる条件があった場合
  {
    ShoubuFlag = false;
  }
  else
  {
    // Any rank other than the three conditional ones and 常に下りる pushes unconditionally.
    ShoubuFlag = true;
  }

  int tIDX = 0;

  Boolean Suspend = false;

  // Before the seventh discard, an unsatisfied character keeps index 0 when its danger is 5 or
  // less, skipping every branch below.
  if (!pPar[pID].p_Satisfied && SutehaiCount <= 6 && fResult[0].dLEVEL <= 5)
  {
      fRID = fR.早すぎ無視;
      ShoubuStat = ShoubuStat | 64;
  }
  else if (tCNT != 0)
  {
    ShoubuStat = ShoubuStat | 4;
    tST = -1;
    // tST records the first tenpai-type entry, and the first one within BraveMAX is taken.
    for (var i = 0; i <= fResult.Length - 1; i++)
    {
      // A hell wait is tenpai like 聴牌. Dama and furiten tenpai, and dropping a refused win's pair,
      // also count as tenpai here, but they turn pushing off.
      if (fResult[i].Type == FTYPEENUM.地獄待 || fResult[i].Type == FTYPEENUM.聴牌 || fResult[i].Type == FTYPEENUM.暗聴牌 || fResult[i].Type == FTYPEENUM.フリテン || fResult[i].Type == FTYPEENUM.フリテン頭落し)
      {
        if (fResult[i].Type != FTYPEENUM.聴牌 && fResult[i].Type != FTYPEENUM.地獄待)
        {
          ShoubuFlag = false;
        }
        if (tST == -1)
        {
          tST = i;
        }
        if (fResult[i].dLEVEL <= BraveMAX)
        {
          tIDX = i;
          // Taking the first tenpai entry reports the reason from BESTP. A later one reports a
          // swap that keeps tenpai.
          if (tIDX == tST)
          {
            if (BESTP == 0)
            {
              fRID = fR.一番牌安牌;
            }
            else if (BESTP == 1)
            {
              fRID = fR.高いので勝負;
            }
            else
            {
              fRID = fR.役萬なので勝負;
            }
          }
          else { fRID = fR.聴牌保持入れ替え; }
          Suspend = true;
            break;
        }
      }
    }

    // ■聴牌：拾えるものはひろう
    if (Suspend == false)
    {
      // Pushing discards the first tenpai entry whatever its danger.
      if (ShoubuFlag)
      {
        tIDX = tST;
        fRID = fR.聴牌保持勝負;
      }
      else
      {
        for (var i = 0; i <= fResult.Length - 1; i++)
        {
          // Any non-聴牌 entry counts, including 地獄待 and フリテン ones. Entries with 理由 255 are never
          // taken here.
          if (fResult[i].Type != FTYPEENUM.聴牌 && fResult[i].理由 != 255 && fResult[i].dLEVEL <= BraveMAX)
          {
            // A dREFpCODE of 0 means the entry has no linked partner. Otherwise the partner found
            // by code must also be within BraveMAX.
            if (fResult[i].dREFpCODE == 0 || fResult[Array_IndexOf_fResult(fResult[i].dREFpCODE, 0, fResult.Length)].dLEVEL <= BraveMAX)
            {
              tIDX = i;
              fRID = fR.聴牌諦め;
              Suspend = true;
              break;
            }
          }
        }

        // ■聴牌：最終手段
        if (Suspend == false)
        {
            if (ShoubuFlag)
            {
                tIDX = tST;
                fRID = fR.ベタ下り回避勝負;
            }
            else
            {
                // The tenpai index is passed so that Beta_Ori can return it when no tile is safe.
                tIDX = Beta_Ori(pID, BraveMAX, tST);
            }
        }
      }
    }
  }
  // ■一向聴：拾えるものはひろう
  else if (iCNT != 0)
  {
    ShoubuStat = ShoubuStat | 8;
    iST = -1;
    for (var i = 0; i <= fResult.Length - 1; i++)
    {
      if (fResult[i].Type == FTYPEENUM.一向聴)
      {
        if (iST == -1)
        {
          iST = i;
        }
        if (fResult[i].dLEVEL <= BraveMAX)
        {
          if (fResult[i].dREFpCODE == 0 || fResult[Array_IndexOf_fResult(fResult[i].dREFpCODE, 0, fResult.Length)].dLEVEL <= BraveMAX)
          {
            tIDX = i;
            if (tIDX == iST)
            {
              if (BESTP == 0)
              {
                fRID = fR.一番牌安牌;
              }
              else if (BESTP == 1)
              {
                fRID = fR.高いので勝負;
              }
              else
              {
                fRID = fR.役萬なので勝負;
              }
            }
            else { fRID = fR.一向聴保持入れ替え; }
            Suspend = true;
            break;
          }
        }
      }
    }

    if (Suspend == false)
    {
      // Pushing from iishanten also needs at least 4 tiles left in NokoriHai.
      if (NokoriHai >= 4 && ShoubuFlag == true)
      {
        tIDX = iST;
        fRID = fR.一向聴保持勝負;
      }
      else
      {
        for (var i = 0; i <= fResult.Length - 1; i++)
        {
          // Any entry of a type other than 一向聴, under the same 理由 and partner rules, can be
          // discarded to give up on the hand.
          if (fResult[i].Type != FTYPEENUM.一向聴 && fResult[i].理由 != 255 && fResult[i].dLEVEL <= BraveMAX)
          {
            if (fResult[i].dREFpCODE == 0 || fResult[Array_IndexOf_fResult(fResult[i].dREFpCODE, 0, fResult.Length)].dLEVEL <= BraveMAX)
            {
              tIDX = i;
              fRID = fR.一向聴諦め;
              Suspend = true;
                break;
            }
          }
        }

        if (Suspend == false)
        {
          if (NokoriHai >= 4 && ShoubuFlag == true)
          {
            tIDX = iST;
            fRID = fR.ベタ下り回避勝負;
          }
          else
          {
            tIDX = Beta_Ori(pID, BraveMAX, iST);
          }
        }
      }
    }
  }
  else
  {
    if (fResult[0].dLEVEL < BraveMAX)
    {
      if (BESTP == 0)
      {
        fRID = fR.一番牌安牌;
      }
      else if (BESTP == 1)
      {
        fRID = fR.高いので勝負;
      }
      else
      {
        fRID = fR.役萬なので勝負;
      }
    }

      // ■一通りみて拾えるものあればひろっちゃう
      for (var i = 0; i <= fResult.Length - 1; i++)
      {
          // Without tenpai or iishanten, the first entry within BraveMAX whose linked partner is
          // also within limit is taken.
          if (fResult[i].理由 != 255 && fResult[i].dLEVEL <= BraveMAX)
          {
              if (fResult[i].dREFpCODE == 0 || fResult[Array_IndexOf_fResult(fResult[i].dREFpCODE, 0, fResult.Length)].dLEVEL <= BraveMAX)
              {
                  tIDX = i;
                  fRID = fR.小悪影響;
                  Suspend = true;
                  break;
              }
          }
      }

      if (Suspend == false)
      {
        if (NokoriHai >= 4 && ShoubuFlag == true)
        {
          tIDX = 0;
          fRID = fR.ベタ下り回避勝負;
        }
        else
        {
          // Passing 0 means that, with no safe tile, Beta_Ori falls back to the first entry.
          tIDX = Beta_Ori(pID, BraveMAX, 0);
        }
      }
  }

  // tIDX is -1 only when tST or iST stayed -1 because no entry of that type was found. The beep is
  // the only signal, and -1 is still returned.
  if (tIDX == -1)
  {
      Sounds.Beep();
  }

  return tIDX;
}

        /// <summary>
        /// Returns the index of the safest fold discard. It sets fRID and bits 128 or 256 of
        /// ShoubuStat, and StartIDX is the index it returns in the one case where it gives up.
        /// </summary>
        private static Int32 Beta_Ori(Int32 pID, Int32 BraveMAX, Int32 StartIDX)
{
  // ■一番危険度の一番少ないもの選ぶ
  Int32 IDX = 0, LEVEL = 100;
  var KikenHai = new int[0];

  // Each opponent whose slot 15 reason matches a listed hand replaces KikenHai. The last matching
  // seat in order 0 to 3 therefore decides the list.
  for (var tl = 0; tl <= 3; tl++)
  {
    if (tl != pID)
    {
      switch (w_危険度[tl][15].理由)
      {
        case dR.国士無双:
          KikenHai = YaochuCodes;
          break;
        case dR.大三元:
          KikenHai = new int[] { 53, 54, 55 };
          break;
        case dR.字一色四喜:
          KikenHai = new int[] { 49, 50, 51, 52, 53, 54, 55 };
          break;
        case dR.混老頭:
        case dR.清老頭:
          KikenHai = YaochuCodes;
          break;
        case dR.緑一色:
          KikenHai = new int[] { 34, 35, 36, 38, 40, 54 };
          break;
      }
    }
  }
  for (var i = 0; i <= fResult.Length - 1; i++)
  {
    // Tiles in KikenHai are never returned from this loop, and they never count as the lowest
    // danger either.
    if (Array.IndexOf(KikenHai, fResult[i].pCODE) == -1)
    {
      // The first allowed entry within BraveMAX wins immediately, in sorted order.
      if (fResult[i].dLEVEL <= BraveMAX)
      {
        {
          fRID = fR.ベタ下り;
          ShoubuStat = ShoubuStat | 128;
          return i;
        }
      }
      // The strict `>` keeps the earliest entry on ties. If no allowed entry has danger below 100,
      // IDX stays 0.
      if (LEVEL > fResult[i].dLEVEL)
      {
          LEVEL = fResult[i].dLEVEL;
          IDX = i;
      }
    }
  }

  ShoubuStat = ShoubuStat | 256;
  // For an unsatisfied character with no KikenHai list, it returns StartIDX rather than the least
  // dangerous entry.
  if (!pPar[pID].p_Satisfied)
  {
    if (KikenHai.Length != 0)
    {
      fRID = fR.無安牌ベタ下り;
      return IDX;
    }
    else
    {
      fRID = fR.無安牌遺憾勝負;
      return StartIDX;
    }
  }
  // A satisfied character always returns IDX. The count of remaining tiles only changes the reason
  // code.
  if (NokoriHai >= 4)
  {
    fRID = fR.無安牌ベタ下り;
  }
  else
  {
    fRID = fR.残牌ベタ下り;
  }
  return IDX;
}

/// <summary>
/// Allocates the per-seat arrays that the other Init methods and the AI steps reuse. It must run
/// before them, since Init_Kyoku only clears these arrays and does not create them.
/// </summary>
public static void Init_Game()
{
  Int32 i, ii;
  for (i = 0; i < 4; i++)
    {
      TeHai[i] = new Int32[Size_Te];
      Hou[i] = new PAISTRUCT[Size_Hou];
      Mati_Agari[i] = new Int32[16];
      Mati_Pon[i] = new Int32[8];
      Mati_Kan3[i] = new Int32[8];
      Mati_Kan4[i] = new Int32[8];
      Mati_Chi_1_23[i] = new Int32[16];
      Mati_Chi_9_87[i] = new Int32[16];
      Mati_Chi_2_13[i] = new Int32[16];
      {
        {
          Reach[i].HouCount = new Int32[4];
        }

        Kui[i] = new KUISTRUCT[Size_Kui];
        for (ii = 0; ii < Size_Kui; ii++)
        {
          // Every meld slot starts as pNULL in both code and type.
          Kui[i][ii].pCODE = pNULL;
          Kui[i][ii].TYPE = TYPENUM.pNULL;
        }
      }

      w_危険度[i] = new KIKENSTRUCT[16];
      PW[i].cPoint = Rule.InitialPoint;
      PW[i].IDX = i;
      Menzen[i] = true;
    }

    // One more danger table sits after the four seat tables and is read by Final_Step3 as
    // w_危険度[4][15].
    w_危険度[4] = new KIKENSTRUCT[16];
    // A table of 23 rows with 16 entries each.
    yLOCK = new Int32[23][];
      for (ii = 0; ii < 23; ii++)
      {
        yLOCK[ii] = new int[16];
      }

    // Builds the character templates that Init_Chan later copies into pPar through
    // Set_PersonalData.
    Init_PersonalData();
}

/// <summary>
/// Resets round counters and scores, places the four entries of ChanPlayers into random seats,
/// loads their parameters and draws the starting dealer.
/// </summary>
public static void Init_Chan()
{
  Int32 i, ii;
  Int32[] t = new Int32[4];

  Kyoku = 0;
  BulLevel = 0;
  MatigaiCounter = 0;
  ReachBou = 0;

  Honba = 0;
  for (i = 0; i < 4; i++)
    {
      PW[i].cPoint = Rule.InitialPoint;
      PW[i].IDX = i;
    }

  // A value of -1 marks a seat as still free during the placement below.
  t[0] = -1;
  t[1] = -1;
  t[2] = -1;
  t[3] = -1;

  // ■席順をランダムに決める
  if (Array.IndexOf(ChanPlayers, 7) != -1)
  {
    // Character 7 takes seat 0 as the human, and the others are placed randomly in seats 1 to 3.
    Human[0] = true;
    t[0] = 7;
    for (i = 0; i < 4; i++)
      {
        if (ChanPlayers[i] != 7)
        {
          // Retries until it hits a free seat. At most three entries differ from 7, so a free seat
          // always remains and the loop ends.
          do { ii = Rnd.Next(3) + 1; }
          while (t[ii] != -1);

          {
            t[ii] = ChanPlayers[i];
          }
        }
      }
  }
  else
  {
    Human[0] = false;
    for (i = 0; i < 4; i++)
      {
        // With no human, each entry retries over all four seats until one is free.
        do { ii = Rnd.Next(4); }
        while (t[ii] != -1);

        t[ii] = ChanPlayers[i];
      }
  }

  {
    Array.Copy(t, ChanPlayers, 4);
  }

  Set_PersonalData();

  // ■起家を決める
  Chicha = Rnd.Next(4);
  // The dealer starts as the randomly drawn starting seat.
  Oya = Chicha;
}

/// <summary>
/// Resets per-hand state for all four seats but keeps arrays, scores and seat order from the
/// earlier Init calls.
/// </summary>
public static void Init_Kyoku()
{
  Int32 i;

  DoraCount = 1;
  ShowuDora = false;
  kTYPE = KANTYPEENUM.None;
  ChankanFlag = false;
  AgariPoint = 0;
  YonKanNagare = false;
  KanCount = 0;
  kFLAG = false;
  TenPaiKuzusi = pNULL;
  Kuikae0 = 0;
  Kuikae1 = 0;

    for (i = 0; i < 4; i++)
    {
      // The arrays must already exist from Init_Game. Array.Clear only resets their contents.
      Array.Clear(TeHai[i], 0, Size_Te);
      Array.Clear(Hou[i], 0, Size_Hou);
      Array.Clear(Kui[i], 0, Size_Kui);
      Reach[i].FLAG = false;
      Reach[i].DOUBLEREACH = false;
      Reach[i].IPPATU = false;
      Menzen[i] = true;
      // Only the first slot of each wait list is set to pNULL. The other entries keep their old
      // values.
      Mati_Agari[i][0] = pNULL;
      Mati_Pon[i][0] = pNULL;
      Mati_Kan3[i][0] = pNULL;
      Mati_Kan4[i][0] = pNULL;
      Mati_Chi_1_23[i][0] = pNULL;
      Mati_Chi_9_87[i][0] = pNULL;
      Mati_Chi_2_13[i][0] = pNULL;
      PW[i].bPoint = 0;
      PW[i].Honba = 0;
      PW[i].pPoint = 0;
      PW[i].Reach = 0;
      PW[i].Top = 0;
      PW[i].Uma = 0;
      // A riichi count of -1 is set for every seat at the start of each hand.
      pPar[i].c_立直.Count = -1;
      DangerousPlayer[i] = DTYPEENUM.安全;
    }
}

/// <summary>
/// Fills pPar in seat order from CharaList using ChanPlayers, so it needs Init_PersonalData and the
/// seat shuffle in Init_Chan to have run first.
/// </summary>
public static void Set_PersonalData()
{
  if (Human[0])
  {
    // A human at seat 0 always gets character 7's parameters.
    pPar[0] = CharaList[7];
  }
  else
  {
    pPar[0] = CharaList[ChanPlayers[0]];
  }
  pPar[1] = CharaList[ChanPlayers[1]];
  pPar[2] = CharaList[ChanPlayers[2]];
  pPar[3] = CharaList[ChanPlayers[3]];

  // When AIMODE is non-zero, every AI seat gets a CountMAX 2 higher and a push rank one step
  // nearer 常に下りる. For example, 条件_強気 becomes 条件_標準, and 常に下りる stays as it is.
  if (AIMODE != 0)
  {
    for (Int32 i = 0; i < 4; i++)
    {
      if (i != 0 || !Human[0])
      {
        pPar[i].c_立直.CountMAX += 2;

        if (pPar[i].p_勝負度 == SHOUBUENUM.常に勝負)
        {
          pPar[i].p_勝負度 = SHOUBUENUM.条件_強気;
        }
        else if (pPar[i].p_勝負度 == SHOUBUENUM.条件_強気)
        {
          pPar[i].p_勝負度 = SHOUBUENUM.条件_標準;
        }
        else if (pPar[i].p_勝負度 == SHOUBUENUM.条件_標準)
        {
          pPar[i].p_勝負度 = SHOUBUENUM.条件_弱気;
        }
        else if (pPar[i].p_勝負度 == SHOUBUENUM.条件_弱気)
        {
          pPar[i].p_勝負度 = SHOUBUENUM.常に下りる;
        }
      }
    }
  }
}


// ■コンピュータ基本性格設定
public static void Init_PersonalData()
{
  // Characters i and i + 8 get identical settings for i from 0 to 7. Each first receives the
  // general values and then its own riichi, push, style and goal settings.
  Set_GeneralParameta(0);
  CharaList[0].c_立直.Condition = REACHCONDENUM.c_条件_高目追求;
  CharaList[0].c_立直.CountMAX = 1;
  CharaList[0].p_勝負度 = SHOUBUENUM.条件_強気;
  CharaList[0].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[0].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(8);
  CharaList[8].c_立直.Condition = REACHCONDENUM.c_条件_高目追求;
  CharaList[8].c_立直.CountMAX = 1;
  CharaList[8].p_勝負度 = SHOUBUENUM.条件_強気;
  CharaList[8].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[8].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(1);
  CharaList[1].c_立直.Condition = REACHCONDENUM.c_即立直;
  CharaList[1].c_立直.CountMAX = 0;
  CharaList[1].p_勝負度 = SHOUBUENUM.常に勝負;
  CharaList[1].p_基本性格 = TAKAMEENUM.常に高い手;
  CharaList[1].p_目標結果 = TARGETRESULT.トップ;

  Set_GeneralParameta(9);
  CharaList[9].c_立直.Condition = REACHCONDENUM.c_即立直;
  CharaList[9].c_立直.CountMAX = 0;
  CharaList[9].p_勝負度 = SHOUBUENUM.常に勝負;
  CharaList[9].p_基本性格 = TAKAMEENUM.常に高い手;
  CharaList[9].p_目標結果 = TARGETRESULT.トップ;

  Set_GeneralParameta(2);
  CharaList[2].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[2].c_立直.CountMAX = 3;
  CharaList[2].p_勝負度 = SHOUBUENUM.条件_弱気;
  CharaList[2].p_基本性格 = TAKAMEENUM.常に待ちの良さ;
  CharaList[2].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(10);
  CharaList[10].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[10].c_立直.CountMAX = 3;
  CharaList[10].p_勝負度 = SHOUBUENUM.条件_弱気;
  CharaList[10].p_基本性格 = TAKAMEENUM.常に待ちの良さ;
  CharaList[10].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(3);
  CharaList[3].c_立直.Condition = REACHCONDENUM.c_条件_高目追求;
  CharaList[3].c_立直.CountMAX = 1;
  CharaList[3].p_勝負度 = SHOUBUENUM.条件_強気;
  CharaList[3].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[3].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(11);
  CharaList[11].c_立直.Condition = REACHCONDENUM.c_条件_高目追求;
  CharaList[11].c_立直.CountMAX = 1;
  CharaList[11].p_勝負度 = SHOUBUENUM.条件_強気;
  CharaList[11].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[11].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(4);
  CharaList[4].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[4].c_立直.CountMAX = 3;
  CharaList[4].p_勝負度 = SHOUBUENUM.条件_標準;
  CharaList[4].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[4].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(12);
  CharaList[12].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[12].c_立直.CountMAX = 3;
  CharaList[12].p_勝負度 = SHOUBUENUM.条件_標準;
  CharaList[12].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[12].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(5);
  CharaList[5].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[5].c_立直.CountMAX = 2;
  CharaList[5].p_勝負度 = SHOUBUENUM.条件_弱気;
  CharaList[5].p_基本性格 = TAKAMEENUM.常に待ちの良さ;
  CharaList[5].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(13);
  CharaList[13].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[13].c_立直.CountMAX = 2;
  CharaList[13].p_勝負度 = SHOUBUENUM.条件_弱気;
  CharaList[13].p_基本性格 = TAKAMEENUM.常に待ちの良さ;
  CharaList[13].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(6);
  CharaList[6].c_立直.Condition = REACHCONDENUM.c_条件_高目追求;
  CharaList[6].c_立直.CountMAX = 1;
  CharaList[6].p_勝負度 = SHOUBUENUM.条件_強気;
  CharaList[6].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[6].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(14);
  CharaList[14].c_立直.Condition = REACHCONDENUM.c_条件_高目追求;
  CharaList[14].c_立直.CountMAX = 1;
  CharaList[14].p_勝負度 = SHOUBUENUM.条件_強気;
  CharaList[14].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[14].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(7);
  CharaList[7].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[7].c_立直.CountMAX = 2;
  CharaList[7].p_勝負度 = SHOUBUENUM.条件_標準;
  CharaList[7].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[7].p_目標結果 = TARGETRESULT.原点;

  Set_GeneralParameta(15);
  CharaList[15].c_立直.Condition = REACHCONDENUM.c_条件_標準;
  CharaList[15].c_立直.CountMAX = 2;
  CharaList[15].p_勝負度 = SHOUBUENUM.条件_標準;
  CharaList[15].p_基本性格 = TAKAMEENUM.条件による;
  CharaList[15].p_目標結果 = TARGETRESULT.原点;

}

/// <summary>
/// Sets the skill levels to 0 and gives every character the same fixed n_ values, which
/// Init_PersonalData never changes afterwards.
/// </summary>
private static void Set_GeneralParameta(Int32 CharaIDX)
{
  CharaList[CharaIDX].Lvl_手作り = 0;
  CharaList[CharaIDX].Lvl_読み = 0;
  CharaList[CharaIDX].Lvl_対局 = 0;

  CharaList[CharaIDX].n_N盃口 = 15;
  CharaList[CharaIDX].n_七対子 = 30;
  CharaList[CharaIDX].n_一気通貫 = 21;
  CharaList[CharaIDX].n_三色同順 = 21;
  CharaList[CharaIDX].n_全帯幺九 = 24;
  CharaList[CharaIDX].n_対々和 = 30;
  CharaList[CharaIDX].n_N一色 = 28;
  CharaList[CharaIDX].n_N老頭 = 30;
  CharaList[CharaIDX].n_三色同刻 = 24;
  CharaList[CharaIDX].n_N三元 = 9;
  CharaList[CharaIDX].n_N暗刻 = 30;
  CharaList[CharaIDX].n_三連刻 = 18;
  CharaList[CharaIDX].n_四連刻 = 30;
  CharaList[CharaIDX].n_N四喜 = 27;
  CharaList[CharaIDX].n_緑一色 = 30;
  CharaList[CharaIDX].n_大車輪 = 18;
  CharaList[CharaIDX].n_国士無双 = 27;
}
    }
}
