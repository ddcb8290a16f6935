/*
 * Checks parameter item values by building ST_INTELLIPARAM_CHECK records from the
 * IntelliParameterItemData held in a shared IntelliParameterData, then passing them to an
 * ICheckerController obtained from a ServiceProvider and collecting the records it reports back.
 * CheckIntelliParamInputData, and the first CheckMultipleIntelliParameter overload when given an
 * item and channel, temporarily write a candidate value into the item, run the check and write the
 * previous value back. Records are built by CreateCheckData for every channel or
 * CreateCheckDataOfChannel for one channel. Both filter by access authority and input format and
 * attach range bounds, combo values or an interrupt mode chosen by SetInterruptRange. Other
 * helpers check interrupt unit numbering, check byte length under the configured code page, and
 * turn reference-style range bounds into numbers, merging overlapping ranges. Each controller call
 * is keyed by the element ID returned by the delegate passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
  /// <summary>
  /// パラメータのチェック処理を行うクラスです。
  /// </summary>
  public class ParameterChecker
  {
    /// <summary>
    /// Item lookups in every method go through this shared data, so any value written into an item
    /// here is also seen by the controller until it is restored.
    /// </summary>
    private IntelliParameterData m_ParameterData;

    /// <summary>
    /// ユニットモジュールのエレメントIDを取得します。
    /// </summary>
    /// <returns>エレメントIDです。</returns>
    public delegate ulong GetllIntelliUnitModuleElementID();

    //元に渡す要素IDを取得するメソッド
    private GetllIntelliUnitModuleElementID m_GetElementID;

    //コードページ
    private int m_iCodePage = 0;
    // iniファイルの項目名
    private const string szDefine_String_0 = "0";
    private const string szDefine_String_1 = "1";
    private const string szDefine_Parentheses_Start = "(";
    private const string szDefine_Parentheses_End = ")";
    /// <summary>
    /// Despite the name, this is the period that separates part and data labels in reference range
    /// strings parsed by GetReferenceValue.
    /// </summary>
    private const string szDefine_String_Comma = ".";
    /// <summary>
    /// Range entries whose maximum string starts with this prefix are left out of the check
    /// records.
    /// </summary>
    private const string szDefine_ItemType_Dialog = "DIALOG";
    /// <summary>
    /// Items of this part are checked even with NA access, and their records are kept even when no
    /// bounds were collected.
    /// </summary>
    private const string szDefine_PartName_AutoRefresh = "AutoRefresh";
    /// <summary>
    /// A UVALUE whose m_Type equals this code holds a reference string rather than a number, and
    /// GetReferenceRangeData resolves it through GetReferenceValue.
    /// </summary>
    private const int iDefine_StringType_Reference = 2;

    // 割込み
    private const string Intelli_ParamCheck_InterruptDevice = "InterruptDeviceCheck";
    /// <summary>
    /// SetInterruptRange writes one of these four mode strings into szMinValueList[0].
    /// CreateCheckData reads it back, and only InputCheck and SequentInputCheck force a check of an
    /// empty value.
    /// </summary>
    private const string Intelli_Interrupt_NormalCheck = "NormalCheck";
    private const string Intelli_Interrupt_InputCheck = "InputCheck";
    private const string Intelli_Interrupt_SequentInputCheck = "SequentInputCheck";
    private const string Intelli_Interrupt_SequentCheck = "SequentCheck";

    /// <summary>
    /// インテリパラメータのチェッククラス
    /// </summary>
    /// <param name="ParamData">インテリパラメータデータ</param>
    /// <param name="pGetElement">エレメントIDを取得するメソッド</param>
    /// <param name="iCodePage">コードページ</param>
    public ParameterChecker(IntelliParameterData ParamData, GetllIntelliUnitModuleElementID pGetElement, int iCodePage)
    {
      // The delegate is stored and only invoked when a controller call needs the element ID, so it
      // must still be valid at that point.
      m_ParameterData = ParamData;
      m_GetElementID = pGetElement;
      m_iCodePage = iCodePage;
    }

    /// <summary>
    /// 範囲チェック
    /// </summary>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    /// <param name="formatedValue">確定値</param>
    /// <param name="ItemData">インテリパラメータアイテムデータ</param>
    /// <param name="szErrorMes">警告に表示するメッセージ</param>
    /// <returns>true:正常,false:異常</returns>
    public bool IsRange(int iChannelAxis, string formatedValue, IntelliParameterItemData ItemData, ref string szErrorMes)
    {
      // The input format decides the path: Tool always passes, ComboBox skips the range lookup,
      // and any other format needs at least one range before the controller check runs.
      InputFormat eOutInputFormat = InputFormat.Format_NA;
      ItemData.GetInputFormat(iChannelAxis, ref eOutInputFormat);

      // 入力形式判定
      if (InputFormat.Format_Tool == eOutInputFormat)
      {
        // 9Aは範囲外でも良い
        return true;
      }
      // An empty combo value passes at once. A non-empty one goes straight to the controller
      // check, which compares it against the combo values collected by CreateCheckDataOfChannel.
      if (InputFormat.Format_ComboBox == eOutInputFormat)
      {
        // 未入力で整合性チェック完了ボタンを押して警告が発生ことはないので、
        // 未入力の場合は、範囲チェック出来ている状態を返す。
        if (string.IsNullOrEmpty(formatedValue))
        {
          return true;
        }
      }
      else
      {
        // 範囲取得
        List<ST_RANGE> stRange = new List<ST_RANGE>();
        // If the range lookup fails or returns an empty list, the item has no range constraint and
        // the value is accepted without calling the controller.
        if (false == ItemData.GetRangeValue(iChannelAxis, ref stRange))
        {
          // 取得するものがないので
          return true;
        }

        if (0 >= stRange.Count) { return true; }
      }

      // チェック用データ作成
      List<ST_INTELLIPARAM_CHECK> stTargetParam = new List<ST_INTELLIPARAM_CHECK>();
      // Runs the full controller check for this one channel with formatedValue written into the
      // item for the duration of the check. Any record returned means the value was rejected.
      CheckIntelliParamInputData(ItemData.GetPartLabel(), ItemData.GetLabelName(), iChannelAxis, formatedValue, ref stTargetParam);

      // 範囲外の場合、範囲外を表示
      if (0 == stTargetParam.Count)
      {
        return true;
      }
      // Only the first rejected record's message is passed back, even if the controller reported
      // several.
      szErrorMes = stTargetParam[0].szErrorMes;
      return false;
    }

    /// <summary>
    /// 割込みユニットチェック
    /// 割込みユニットはLSB側から順番に設定していかないといけないので、
    /// 連番かチェックする
    /// </summary>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    /// <param name="formatedValue">確定値</param>
    /// <param name="ItemData">インテリパラメータアイテムデータ</param>
    /// <returns>true : 正常　false : 割込みユニットが正しくない</returns>
    public bool CheckInterruputUnit(int iChannelAxis, string formatedValue, IntelliParameterItemData ItemData)
    {
      // Each entry is a one-character prefix followed by a number. Units must be filled from
      // channel 0 upward with consecutive numbers.
      String szTemp = "";
      // 未入力の場合
      if (string.IsNullOrEmpty(formatedValue))
      {
        // まだ入力していない下位番目のユニットがあればチェック終了
        for (int iLoop1 = iChannelAxis + 1; iLoop1 < ItemData.GetChannelDataCount() - 1; iLoop1++)
        {
          // Clearing a channel is allowed only if no later channel holds a value. The loop stops
          // before the last channel, so with 5 channels and iChannelAxis 1 only channels 2 and 3
          // are inspected.
          ItemData.GetParameterData(iLoop1, ref szTemp);
          if (false == string.IsNullOrEmpty(szTemp))
          {
            return false;
          }
        }
        // No later channel in the scanned range had a value, so clearing is accepted.
        return true;
      }
      // 下位番目のユニットを取得
      for (int iLoop1 = 0; iLoop1 < iChannelAxis; iLoop1++)
      {
        // 空の場合もチェック終了
        ItemData.GetParameterData(iLoop1, ref szTemp);
        // Every earlier channel must already be set, otherwise a gap would appear and the entry is
        // refused.
        if (string.IsNullOrEmpty(szTemp))
        {
          return false;
        }

        // 入力しようとしている番目の下位ユニット
        if (iChannelAxis - 1 == iLoop1)
        {
          // 1文字目を削除する
          szTemp = szTemp.Substring(1);
          // Only the channel just before iChannelAxis is compared numerically. Example:
          // iChannelAxis 2, channel 1 holds "X6", input "X7": iUnitNum 7, 7 - (2 - 1) = 6 equals
          // iPrevValue 6, so the entry is accepted. An input of "X9" gives 8 and is refused.
          int iUnitNum = 0;
          // 入力しようとしている値が数値化できない場合、エラー
          if (false == int.TryParse(formatedValue.Substring(1), out iUnitNum))
          {
            return false;
          }
          // 既設定ユニットが数値化できない場合、エラー
          int iPrevValue = 0;
          // A one-character input leaves an empty string after Substring(1), which fails the
          // earlier TryParse. The stored neighbour must also parse as a number.
          if (false == int.TryParse(szTemp, out iPrevValue))
          {
            return false;
          }
          // 入力しようとしている番目が間違っていた場合止める
          if (iUnitNum - (iChannelAxis - iLoop1) != iPrevValue)
          {
            // 不正な連番
            return false;
          }
        }
      }
      // Reached for channel 0, or when every earlier channel is set and the immediate predecessor
      // is numbered one lower.
      return true;
    }

    /// <summary>
    /// 文字列サイズチェック
    /// </summary>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    /// <param name="formatedValue">確定値</param>
    /// <param name="ItemData">インテリパラメータアイテムデータ</param>
    /// <returns>true:正常,false:サイズ超過</returns>
    public bool CheckStringSize(int iChannelAxis, string formatedValue, IntelliParameterItemData ItemData)
    {
      // 正常で初期化
      bool bResult = true;

      // 入力形式取得
      InputFormat eOutInputFormat = InputFormat.Format_NA;
      // Tool and ComboBox inputs are exempt from the length limit.
      ItemData.GetInputFormat(iChannelAxis, ref eOutInputFormat);

      // 入力形式判定
      if (InputFormat.Format_Tool == eOutInputFormat)
      {
        // ツールは何もしない(文字列長チェックしない)
        return true;
      }
      if (InputFormat.Format_ComboBox == eOutInputFormat)
      {
        // コンボボックスは何もしない(文字列長チェックしない)
        return true;
      }

      // DataSize取得(ビット数）
      uint u32Size = ItemData.GetDataSize(iChannelAxis, false);
      // 1byte = 8bit
      u32Size /= 8;

      // 指定サイズ比較
      if ((uint)Encoding.GetEncoding(m_iCodePage).GetByteCount(formatedValue) > u32Size)
      {
        // The data size is in bits and is divided by 8 with integer division, so 128 bits allows
        // 16 bytes and 12 bits allows only 1. The byte count is measured in the encoding for
        // m_iCodePage, so multibyte characters count more than once.
        bResult = false;
      }
      return bResult;
    }

    /// <summary>
    /// 参照範囲取得
    /// </summary>
    /// <param name="szReferencePart">パート名</param>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    /// <param name="stRangeData">範囲情報</param>
    /// <param name="result">[ref]参照関数を含んだ範囲情報</param>
    public void IncludeReferenceRange(string szReferencePart, int iChannelAxis, List<ST_RANGE> stRangeData, ref List<ST_RANGE> result)
    {
      // Each source range has its bounds resolved to numbers, then it is merged into result: it
      // either widens the first overlapping entry or is appended.
      foreach (ST_RANGE iter in stRangeData)
      {
        // 参照があっても固定値のものがあり、それを取得する必要がある。
        // 範囲算出
        long iMaxValue = 0;
        long iMinValue = 0;
        // A bound that cannot be resolved drops the whole range from the merge.
        if (false == GetReferenceRangeData(szReferencePart, iChannelAxis, iter, ref iMaxValue, ref iMinValue))
        {
          continue; // 参照部が取得できなかったので必要値が無い
        }

        // 一つ目が入っていなければ格納して終了
        if (0 == result.Count)
        {
          // The first resolved range is copied in as a new entry, and later ranges are compared
          // against it.
          ST_RANGE temp = new ST_RANGE();
          temp.uMaxRange = new UVALUE(iMaxValue.ToString());
          temp.uMinRange = new UVALUE(iMinValue.ToString());
          result.Add(temp);
          continue;
        }

        // bSame records whether the current range was absorbed by an existing entry. If it was
        // not, the range is appended after the loop.
        bool bSame = false;

        // 包含関係があった場合大きい範囲に入れ替える
        foreach (ST_RANGE iter2 in result)
        {
          // 範囲外の場合は、比較しない
          if (iter2.uMaxRange.Get() < iMaxValue && iter2.uMaxRange.Get() < iMinValue) { continue; }

          // The previous line skips entries lying wholly below the new range, and this line skips
          // entries lying wholly above it. Example: with an entry 0..20, a new range 30..40 is
          // skipped by the previous line.
          if ((iMinValue < iter2.uMinRange.Get()) && (iMaxValue < iter2.uMinRange.Get())) { continue; }


          // 被ってるかチェック
          if ((iter2.uMaxRange.Get() > iMaxValue) && (iter2.uMinRange.Get() < iMinValue))
          {
            // The new range lies strictly inside the entry, so it is absorbed without change.
            // Example: entry 0..20 and new range 2..8.
            bSame = true;
          }

          // Overlap on the high side widens the entry. Example: entry 0..10 and new range 5..20
          // give maximum 20.
          if (iter2.uMaxRange.Get() < iMaxValue)
          {
            // 大きいほうに書き換える
            iter2.uMaxRange.Set(iMaxValue);
            bSame = true;
          }

          // Overlap on the low side lowers the entry's minimum in the same way. Both bounds can
          // change for one range.
          if (iter2.uMinRange.Get() > iMinValue)
          {
            // 小さいほうに書き換える
            iter2.uMinRange.Set(iMinValue);
            bSame = true;
          }

          //どっかに入ったら End countが上がったことで 数重なっているとまずい。
          if (true == bSame)
          {
            // The loop stops at the first entry that absorbed the range, so one range never widens
            // two entries.
            break;
          }
        }
        //どっにも入らなかった場合
        if (!bSame)
        {
          //最後に追加
          ST_RANGE temp = new ST_RANGE();
          // The range did not touch any existing entry, so it becomes a separate entry at the end.
          temp.uMaxRange = new UVALUE(iMaxValue.ToString());
          temp.uMinRange = new UVALUE(iMinValue.ToString());
          result.Add(temp);
        }
      }
    }

    /// <summary>
    /// 参照部取得
    /// 範囲が数値の場合はそのままリストに追加。参照部の場合は値を取得してリストに追加。
    /// </summary>
    /// <param name="szReferencePart">パート名</param>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    /// <param name="range">範囲</param>
    /// <param name="iMaxValue">範囲最大値</param>
    /// <param name="iMinValue">範囲最小値</param>
    /// <returns>[true]正常終了 [false]異常終了</returns>
    public bool GetReferenceRangeData(string szReferencePart, int iChannelAxis, ST_RANGE range, ref long iMaxValue, ref long iMinValue)
    {
      bool bResult = true;

      // スコープ用変数
      iMaxValue = range.uMaxRange.Get();
      // Both bounds start from their numeric value. Only a bound whose m_Type marks it as a
      // reference is replaced by the value looked up from the reference string.
      iMinValue = range.uMinRange.Get();
      // The raw strings are kept because a reference bound's text is the input that
      // GetReferenceValue parses.
      string strMax = range.uMaxRange.Getstring();
      string strMin = range.uMinRange.Getstring();

      // 最大値のデータ種が参照部だった場合
      if (range.uMaxRange.m_Type == iDefine_StringType_Reference)
      {
        // 参照部の値を取得
        bResult = GetReferenceValue(szReferencePart, iChannelAxis, strMax, ref iMaxValue);
      }

      // 最小値のデータ種が参照部だった場合
      if (range.uMinRange.m_Type == iDefine_StringType_Reference)
      {
        // 参照部の値を取得
        bResult = GetReferenceValue(szReferencePart, iChannelAxis, strMin, ref iMinValue);
      }

      // The result is that of the last reference resolved. When neither bound is a reference it
      // stays true.
      return bResult;
    }

    /// <summary>
    /// 参照値取得
    /// 参照関数文字列から実際の値を取得する
    /// </summary>
    /// <param name="szSectionLabel">[in]自分のセクションラベル</param>
    /// <param name="szReferencePart">参照パートラベル</param>
    /// <param name="szRangeString">範囲の参照文字列</param>
    /// <param name="iGetValue">[ref]取得した参照部分の値</param>
    /// <returns>[true]正常終了 [false]参照エラー</returns>
    public bool GetReferenceValue(string szSectionLabel, string szReferencePart, string szRangeString, ref long iGetValue)
    {
      // This overload finds the channel from szSectionLabel. The other overload uses the channel
      // index it is given.
      bool bRet = false;

      string szPartLabel = "";						//パートラベル
      string szDataLabel = "";						//データラベル
      // A string with no period is not a reference and is rejected at once.
      int iPeriodNum = szRangeString.IndexOf(szDefine_String_Comma);
      if (0 > iPeriodNum) return false;

      //(AINProhibitInput.A1xProhibitInput[1] + 1)の時
      //szDefine_Parentheses_Start ..... "("の位置取得
      //szDefine_String_Comma .... "."の位置取得
      //szDefine_Parentheses_Start + 1 .... パート名は"("の次の文字から始まる!
      //iPeriodNum - 1 - szDefine_Parentheses_Start.... "."の前の文字までがパート名の長さ
      //相対座標ではないのでszDefine_String_Comma - 1 
      szPartLabel = szRangeString.Substring(szRangeString.IndexOf(szDefine_Parentheses_Start) + 1,
        (iPeriodNum - 1 - szRangeString.IndexOf(szDefine_Parentheses_Start)));

      //（AINProhibitInput.A1xProhibitInput[1] + 1）の時
      //szDefine_String_Comma .... "."の位置取得(今回使いまわしている変数が違うものになっている)
      string tempStr = szRangeString.Substring(szRangeString.IndexOf(szDefine_String_Comma) + 1);

      //"."が文字列内にあるかどうか
      iPeriodNum = -1;
      // With a second period, the text between the two periods is the data label. Example:
      // "(AINProhibitInput.A1xProhibitInput[1] + 1)" has only one period, so the branch below
      // runs.
      iPeriodNum = tempStr.IndexOf(szDefine_String_Comma);
      if (0 > iPeriodNum)
      {
        //データラベルだけだったら
        szDataLabel = szPartLabel;
        // With one period, the text between "(" and the period is the data label and the part is
        // szReferencePart. In the example above the data label becomes "AINProhibitInput".
        szPartLabel = szReferencePart;
      }
      else
      {
        szDataLabel = tempStr.Substring(0, tempStr.IndexOf(szDefine_String_Comma));
      }

      //(AINProhibitInput.A1xProhibitInput[1] + 123)の時
      //その値
      string szValue = "";
      long iGetRangeValue = 0;
      // The adjustment is the text after the first ")". For "(A.B)-2" it is "-2". When ")" is the
      // last character it is empty, and no adjustment is applied.
      string szAdjust = szRangeString.Substring(szRangeString.IndexOf(szDefine_Parentheses_End) + 1);

      // インテリ取得用クラスインスタンス生成
      IntelliParameterItemData data = new IntelliParameterItemData();

      // 他パート設定値取得
      // ラベルを指定してインテリパラメータアイテムデータを取得する
      bRet = m_ParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szDataLabel, ref data);
      // An unknown part or data label ends the lookup with false.
      if (!bRet) return bRet;

      // チャンネルを取得しなおす
      int iChannel = data.GetChannelNumForSectionLabel(szSectionLabel);

      // 数値取得
      data.GetParameterData(iChannel, ref szValue);
      // The referenced channel's current setting supplies the base value.
      bRet = long.TryParse(szValue, out iGetValue);
      // 数値でなければ0で確定
      if (false == bRet)
      {
        // A non-numeric referenced value is treated as 0 and still counts as resolved.
        iGetValue = 0;
        return true;
      }

      // 調整分取得
      bRet = long.TryParse(szAdjust, out iGetRangeValue);
      // 調整分がない場合0で確定
      if (false == bRet)
      {
        // With no parseable adjustment, the referenced value is returned unchanged as a success.
        return true;
      }

      // 調整分追加
      iGetValue += iGetRangeValue;

      // Example: referenced value 10 with "(A.B)-2" yields 8.
      return bRet;
    }

    /// <summary>
    /// 参照値取得
    /// 参照関数文字列から実際の値を取得する
    /// </summary>
    /// <param name="szReferencePart">参照パートラベル</param>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    /// <param name="szRangeString">範囲の参照文字列</param>
    /// <param name="iGetValue">[ref]取得した参照部分の値</param>
    /// <returns>[true]正常終了 [false]参照エラー</returns>
    public bool GetReferenceValue(string szReferencePart, int iChannelAxis, string szRangeString, ref long iGetValue)
    {
      //返し値
      bool bRet = false;

      // Parses the reference string the same way as the overload above. The difference is that the
      // referenced item is read at iChannelAxis directly instead of the channel found from a
      // section label.
      string szPartLabel = "";						//パートラベル
      string szDataLabel = "";						//データラベル
      // A period is required. Its position also sets the length of the label taken after "(".
      int iPeriodNum = szRangeString.IndexOf(szDefine_String_Comma);
      if (0 > iPeriodNum) return false;

      //(AINProhibitInput.A1xProhibitInput[1] + 1)の時
      //szDefine_Parentheses_Start ..... "("の位置取得
      //szDefine_String_Comma .... "."の位置取得
      //szDefine_Parentheses_Start + 1 .... パート名は"("の次の文字から始まる!
      //iPeriodNum - 1 - szDefine_Parentheses_Start.... "."の前の文字までがパート名の長さ
      //相対座標ではないのでszDefine_String_Comma - 1 
      szPartLabel = szRangeString.Substring(szRangeString.IndexOf(szDefine_Parentheses_Start) + 1,
        (iPeriodNum - 1 - szRangeString.IndexOf(szDefine_Parentheses_Start)));

      //（AINProhibitInput.A1xProhibitInput[1] + 1）の時
      //szDefine_String_Comma .... "."の位置取得(今回使いまわしている変数が違うものになっている)
      string tempStr = szRangeString.Substring(szRangeString.IndexOf(szDefine_String_Comma) + 1);

      //"."が文字列内にあるかどうか
      iPeriodNum = -1;
      iPeriodNum = tempStr.IndexOf(szDefine_String_Comma);
      if (0 > iPeriodNum)
      {
        //データラベルだけだったら
        szDataLabel = szPartLabel;
        szPartLabel = szReferencePart;
      }
      else
      {
        szDataLabel = tempStr.Substring(0, tempStr.IndexOf(szDefine_String_Comma));
      }

      //(AINProhibitInput.A1xProhibitInput[1] + 123)の時
      //その値
      string szValue = "";
      long iGetRangeValue = 0;
      // Text after the first ")" is the signed adjustment added to the referenced value.
      string szAdjust = szRangeString.Substring(szRangeString.IndexOf(szDefine_Parentheses_End) + 1);

      // インテリ取得用クラスインスタンス生成
      IntelliParameterItemData data = new IntelliParameterItemData();

      // 他パート設定値取得
      // ラベルを指定してインテリパラメータアイテムデータを取得する
      bRet = m_ParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szDataLabel, ref data);
      // Fails when no item matches the resolved part and data labels.
      if (!bRet) return bRet;

      // 数値取得
      data.GetParameterData(iChannelAxis, ref szValue);
      // As in the other overload, a non-numeric referenced value becomes 0 and a missing
      // adjustment leaves the value unchanged. Both count as success.
      bRet = long.TryParse(szValue, out iGetValue);
      // 数値でなければ0で確定
      if (false == bRet)
      {
        iGetValue = 0;
        return true;
      }

      // 調整分取得
      bRet = long.TryParse(szAdjust, out iGetRangeValue);
      // 調整分がない場合0で確定
      if (false == bRet)
      {
        return true;
      }

      // 調整分追加
      iGetValue += iGetRangeValue;

      return bRet;
    }

    /// <summary>
    /// インテリパラメータの入力値チェック(aselinkNo.等の関連項目のチェックあり)
    /// </summary>
    /// <param name="szPartLabel">【入力】[in]パートラベル</param>
    /// <param name="szLabelName">【入力】[in]項目ラベル</param>
    /// <param name="iChannelAxis">【入力】[in]0BASEのチャンネル軸番号</param>
    /// <param name="szSetValue">【入力】[in]チェックしなおしたい入力値</param>
    /// <param name="stResultParam">【出力】[ref]チェックで異常の場合設定データ、正常の場合なし</param>
    public void CheckIntelliParamInputData(string szPartLabel, string szLabelName, int iChannelAxis, string szSetValue, ref List<ST_INTELLIPARAM_CHECK> stResultParam)
    {
      // チェック用データ作成
      List<ST_INTELLIPARAM_CHECK> stTargetParam = new List<ST_INTELLIPARAM_CHECK>();
      // The current setting is saved so the candidate szSetValue can be written in for the check
      // and the original written back afterwards. Results are appended to stResultParam and the
      // list is not cleared.
      string szTemp = "";

      // アイテムデータ取得
      IntelliParameterItemData ItemData = new IntelliParameterItemData();
      // 指定したインテリパラメータ項目データを取得
      m_ParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szLabelName, ref ItemData);

      // 現設定値初期値保持
      ItemData.GetParameterData(iChannelAxis, ref szTemp);

      // 入力データセット
      ItemData.SetParameterData(iChannelAxis, szSetValue);

      // チェック用データ作成
      CreateCheckDataSelectChannel(szPartLabel, szLabelName, ref stTargetParam, iChannelAxis);

      // パラメータのチェック
      CheckIntelliParam(stTargetParam, stResultParam);

      // 保持していた現設定値に戻す
      ItemData.SetParameterData(iChannelAxis, szTemp);
    }

    /// <summary>
    /// インテリパラメータのチェック(パートラベル指定で全チャンネル対象)
    /// </summary>
    /// <param name="szPartLabel">パートラベル</param>
    /// <param name="stResultParam">[ref]設定異常がある場合設定データ、正常の場合なし</param>
    public void CheckIntelliParam(string szPartLabel, ref List<ST_INTELLIPARAM_CHECK> stResultParam)
    {
      // チェック用データ作成
      List<ST_INTELLIPARAM_CHECK> stTargetParam = new List<ST_INTELLIPARAM_CHECK>();

      // チェック用データ作成
      CreateCheckDataSelectLabel(szPartLabel, "", ref stTargetParam);

      // パラメータのチェック
      CheckIntelliParam(stTargetParam, stResultParam);
    }

    /// <summary>
    /// ASLINKトランスポイントのFXV複数項目チェック
    /// </summary>
    /// <param name="stResultParam">[ref]設定異常がある場合設定データ、正常の場合なし</param>
    public void CheckASLinkTransPointsFXV(ref List<ST_INTELLIPARAM_CHECK> stResultParam)
    {
      // 別dllにあるユニットモジュールの仮想フォームコンテナFXVコントロールをチェックするサービス提供クラス取得
      ServiceProvider provider = new ServiceProvider();
      // The controller is looked up on each call. A missing one raises an exception instead of
      // returning an empty result.
      ICheckerController icheckerController;
      provider.ProvideService<ICheckerController>(out icheckerController);
      if (icheckerController == null)
      {
        throw new System.Exception();
      }

      // パラメータのチェック
      List<ST_INTELLIPARAM_CHECK> stResult1 = new List<ST_INTELLIPARAM_CHECK>();
      // The controller returns its records without item IDs, so each one is filled in below.
      icheckerController.CheckASLinkTransPointsFXV(m_GetElementID.Invoke(), out stResult1);

      for (int i = 0; i < stResult1.Count; i++)
      {
        // The item ID is found by looking up the record's own part and label names in the shared
        // data.
        ST_INTELLIPARAM_CHECK stOneData = stResult1[i];

        // インテリ取得用クラスインスタンス生成
        IntelliParameterItemData ItemData = new IntelliParameterItemData();
        // 仮想フォームコンテナFXV項目コントロールから、アイテムID取得(ラベル名でデータ取得インスタンスから問合せ)
        m_ParameterData.GetIntelliParameterItemSelectLabel(stOneData.szPartLabel, stOneData.szLabelName, ref ItemData);
        // 属性値生成
        stOneData.dwItemID = ItemData.m_dwItemID;

        // Results are appended, so entries already in the caller's list are kept.
        stResultParam.Add(stOneData);
      }
    }

    /// <summary>
    /// インテリパラメータはセレクトコンボから呼ばれる(パート名、項目選択済み)
    /// </summary>
    /// <param name="ItemDataList">インテリパラメータアイテム</param>
    /// <param name="stResultParam">項目データ</param>
    public void CheckIntelliParamSelectItem(List<IntelliParameterItemData> ItemDataList, ref List<ST_INTELLIPARAM_CHECK> stResultParam)
    {
      // チェック用データ作成
      List<ST_INTELLIPARAM_CHECK> stTargetParam = new List<ST_INTELLIPARAM_CHECK>();
      // Records are built for every channel of the given items before the shared check runs.
      CreateCheckData(ItemDataList, ref stTargetParam);

      CheckIntelliParam(stTargetParam, stResultParam);
    }

    /// <summary>
    /// インテリパラメータのチェック
    /// </summary>
    /// <param name="stTargetParam">[in]項目毎の入力値セット</param>
    /// <param name="stResultParam">設定異常がある場合設定データ、正常の場合なし</param>
    public void CheckIntelliParam(List<ST_INTELLIPARAM_CHECK> stTargetParam, List<ST_INTELLIPARAM_CHECK> stResultParam)
    {
      // 別dllにあるチェック処理系サービスプロバイダ取得
      ServiceProvider provider = new ServiceProvider();

      // 空は行わない
      if (stTargetParam.Count == 0)
      {
        // An empty target list skips the service lookup and the controller call, leaving
        // stResultParam unchanged.
        return;
      }

      // 別dllにあるチェック処理系サービス提供クラス取得
      ICheckerController icheckerController;
      // A missing checker service is turned into an exception.
      provider.ProvideService<ICheckerController>(out icheckerController);
      if (icheckerController == null)
      {
        throw new System.Exception();
      }

      // パラメータのチェック
      List<ST_INTELLIPARAM_CHECK> stResult;
      // The element ID and the current auto-refresh type are sent with the records, so the
      // controller sees the values currently stored in m_ParameterData.
      icheckerController.CheckIntelliSelectPart(m_GetElementID.Invoke(), m_ParameterData.GetAutoRefreshUIData().GetRefreshType(), stTargetParam, out stResult);
      if (stResult != null)
      {
        // A null result adds nothing. Otherwise all reported records are appended after any
        // already present.
        stResultParam.AddRange(stResult);
      }
    }

    /// <summary>
    /// チェック用データ作成 パートは必ず対象　AutoRefreshは8Aだと対象
    /// パート名しか必要がない場合に使用
    /// </summary>
    /// <param name="szPartLabel">パート名</param>
    /// <param name="szLabelName">項目名</param>
    /// <param name="stTargetParam">作成チェック用データ</param>
    private void CreateCheckDataSelectLabel(string szPartLabel,string szLabelName, ref List<ST_INTELLIPARAM_CHECK> stTargetParam)
    {
      // 選択パートのインテリパラメータアイテムを全て取得
      List<IntelliParameterItemData> pItemData = new List<IntelliParameterItemData>();

      // ラベル指定なしだったら
      if (string.IsNullOrEmpty(szLabelName))
      {
        // パートのインテリパラメータアイテムを全て取得
        m_ParameterData.GetIntelliParameterItemByPartLabel(szPartLabel, pItemData);
      }
      else
      {
        // 指定したインテリパラメータ項目データを取得
        IntelliParameterItemData data = new IntelliParameterItemData();
        // With a label given, exactly one item is looked up, and it is added even if the lookup
        // fails.
        m_ParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szLabelName, ref data);
        // Only that item's channels are turned into records by CreateCheckData.
        pItemData.Add(data);
      }

      // チェック用データ作成
      CreateCheckData(pItemData, ref stTargetParam);
    }

    /// <summary>
    /// チェック用データ作成 パートは必ず対象　AutoRefreshは8Aだと対象
    /// チャンネル指定でパート名、項目名指定している場合に使用
    /// </summary>
    /// <param name="szPartLabel">パート名</param>
    /// <param name="szLabelName">項目名</param>
    /// <param name="stTargetParam">作成チェック用データ</param>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    private void CreateCheckDataSelectChannel(string szPartLabel, string szLabelName, ref List<ST_INTELLIPARAM_CHECK> stTargetParam, int iChannelAxis)
    {
      // 選択パートのインテリパラメータアイテムを全て取得
      List<IntelliParameterItemData> pItemData = new List<IntelliParameterItemData>();

      // ラベル指定なしだったら
      if (string.IsNullOrEmpty(szLabelName))
      {
        // パートのインテリパラメータアイテムを全て取得
        m_ParameterData.GetIntelliParameterItemByPartLabel(szPartLabel, pItemData);
      }
      else
      {
        // 指定したインテリパラメータ項目データを取得
        IntelliParameterItemData data = new IntelliParameterItemData();
        // Records are built only for iChannelAxis, so a single-value check does not pull in other
        // channels.
        m_ParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szLabelName, ref data);
        pItemData.Add(data);
      }

      // チェック用データ作成
      CreateCheckDataOfChannel(pItemData, ref stTargetParam, iChannelAxis);
    }

    /// <summary>
    /// チェック用データ作成
    /// </summary>
    /// <param name="ItemDataList">インテリパラメータアイテム</param>
    /// <param name="stTargetParam">作成チェック用データ</param>
    private void CreateCheckData(List<IntelliParameterItemData> ItemDataList, ref List<ST_INTELLIPARAM_CHECK> stTargetParam)
    {
      // チェック用データ作成
      foreach (IntelliParameterItemData ItemData in ItemDataList)
      {
        // Each channel of each item can yield at most one record.
        for (int iLoop1 = 0; iLoop1 < ItemData.GetChannelDataCount(); iLoop1++)
        {
          // アクセス権取得
          AccessAuthority eOutAccessAuthority = AccessAuthority.Access_NA;
          string szData = "";
          // 入力形式取得
          InputFormat eOutInputFormat = InputFormat.Format_NA;
          // インテリミニCtrlだけスキップはパートラベルを見れば取得可能
          // ST_INTELLIPARAM_CHECK作成
          ST_INTELLIPARAM_CHECK stTemp = new ST_INTELLIPARAM_CHECK();
          // Fresh lists are needed per record because later steps add to them and read
          // szMinValueList[0].
          stTemp.szMaxValueList = new List<string>();
          stTemp.szMinValueList = new List<string>();
          //アクセス権取得
          ItemData.GetAccessAuthority(iLoop1, ref eOutAccessAuthority);
          // Read-only channels are skipped. NA channels are skipped unless the item belongs to the
          // AutoRefresh part. Any other authority goes on to be checked.
          if (AccessAuthority.Access_Read == eOutAccessAuthority || AccessAuthority.Access_NA == eOutAccessAuthority)
          {
            // Attributeが0でかつパートが"AutoRefresh"の場合はチェック対象
            if ((AccessAuthority.Access_NA != eOutAccessAuthority) || (szDefine_PartName_AutoRefresh != ItemData.GetPartLabel()))
            {
              continue; // チェック不要
            }
          }

          // 取得した情報を格納
          stTemp.dwItemID = ItemData.m_dwItemID;
          stTemp.szErrorMes = "";
          stTemp.szPartLabel = ItemData.GetPartLabel();
          stTemp.szLabelName = ItemData.GetLabelName();
          // The index is 1-based, so channel 0 becomes X 1. Y is always 1.
          stTemp.iDataIndexX = iLoop1 + 1;
          stTemp.iDataIndexY = 1;
          // Carries the full data size in bits, not the compressed size.
          stTemp.iDataSize = (int)ItemData.GetDataSize(iLoop1, false); // 圧縮したビット数ではない

          // 項目値取得 populate整合性チェック処理では空の場合、現設定値を渡すようにする。
          ItemData.GetParameterData(iLoop1, ref szData);
          // 前回入力値保持
          stTemp.szDataValue = szData;

          // 項目値取得戻り値の設定は不要　このAPIの実行処理部がその整合性チェック処理にて書き換えた値をset(差分のみ)必要に応じてされる

          // 入力形式取得
          ItemData.GetInputFormat(iLoop1, ref eOutInputFormat);

          // 入力形式判定
          if (default(InputFormat) == eOutInputFormat)
          {
            // 割込みチェック
            if (SpecialCheckPatternKind.InterruptDeviceCheck == ItemData.GetSpecialCheckPattern())
            {
              // The interrupt mode string is now in szMinValueList[0], with the marker in
              // szMaxValueList[0], so the test below can read it safely.
              SetInterruptRange(ref stTemp);
              // 未入力で入力必須でなければチェック不要
              if (string.IsNullOrEmpty(szData)
                && Intelli_Interrupt_InputCheck != stTemp.szMinValueList[0]
                && Intelli_Interrupt_SequentInputCheck != stTemp.szMinValueList[0])
              {
                continue;
              }
            }
            else if (string.IsNullOrEmpty(szData))
            {
              // [and 一覧の値の候補生成処理を実施した場合又は場で指定再実行チェックの場合]していない場合
              // [or 参照先の項目値チェックが必要な場合][PS,AS,CPUのREFERENCE設定]は前回入力値がない場合でもチェックが必要
              switch (ItemData.GetLabelName())
              {
                // [10181] PS SmartSAFETY-IO ASLINKチェック（ 参照元ITEM(PS項目)設定値が有効となった時に範囲ITEMの必須入力チェック＝入力完了促しメッセージ内で警告を上げる）
                //         AS-IF SAFETY-OUTPUT ASLINKチェック（参照元ITEM(AS項目)設定値が有効となった時に範囲ITEMの必須入力チェック＝入力完了促しメッセージ内で警告を上げる）
                //         AS-IO SAFETY-IN/OUT ASLINKチェック（参照元ITEM(AS項目)設定値が有効となった時に範囲ITEMの必須入力チェック＝入力完了促しメッセージ内で警告を上げる）
                //         AS-IO SAFETY-IN ASLINKチェック  （参照元ITEM(AS項目)設定値が有効となった時に範囲ITEMの必須入力チェック＝入力完了促しメッセージ内で警告を上げる）
                //         [PS,AS,CPUのREFERENCE設定]	8A必須設定パラメータ追加	9/21
                case "COMMON_P_SafetyRefIOAddress":
                case "COMMON_P_SafetyRefCPUAddress":
                  // Empty values of these two labels fall through to range collection so they are
                  // still checked.
                  break;
                default:
                  // Any other label with an empty value produces no record.
                  continue; // 参照先の項目値チェックに到達しない
              }
            }
            // チェック用範囲の格納
            List<ST_RANGE> stRange = new List<ST_RANGE>();
            // The return value is ignored, so a failed lookup simply leaves stRange empty.
            ItemData.GetRangeValue(iLoop1, ref stRange);

            // 取得した範囲の数だけループ
            foreach (ST_RANGE range in stRange)
            {
              // DIALOG-prefixed ranges add no bounds. If every range is of that kind, the lists
              // stay empty and the record is dropped below, unless it is AutoRefresh or
              // interrupt-related.
              if (!range.uMaxRange.Getstring().StartsWith(szDefine_ItemType_Dialog, StringComparison.Ordinal))
              {
                if (IntelliCommonDefine.CheckHexParam(ItemData.GetDataType()))
                {
                  //10進数に変換
                  string szChangeString = "";
                  // Hex-typed items have both bounds converted to decimal strings, so "FF" becomes
                  // "255". The max and min lists stay the same length.
                  szChangeString = Convert.ToUInt64(range.uMaxRange.Getstring(), 16).ToString();
                  stTemp.szMaxValueList.Add(szChangeString);
                  szChangeString = Convert.ToUInt64(range.uMinRange.Getstring(), 16).ToString();
                  stTemp.szMinValueList.Add(szChangeString);
                }
                else
                {
                  // Other data types pass the bound strings through unchanged, including
                  // unresolved reference strings.
                  stTemp.szMaxValueList.Add(range.uMaxRange.Getstring());
                  stTemp.szMinValueList.Add(range.uMinRange.Getstring());
                }
              }
            }// for
          }
          else if (InputFormat.Format_ComboBox == eOutInputFormat)
          {
            // 未入力なら無視
            if (string.IsNullOrEmpty(szData))
            {
              // Empty combo values are not checked at all.
              continue;
            }

            // コンボボックスの場合はここに来る
            List<ST_COMBOBOX> stCombo = new List<ST_COMBOBOX>();
            ItemData.GetComboBox(iLoop1, ref stCombo);

            // Each combo option is added as both max and min, so the lists hold the allowed values
            // rather than intervals.
            foreach (ST_COMBOBOX combo in stCombo)
            {
              stTemp.szMaxValueList.Add(combo.strValue);
              stTemp.szMinValueList.Add(combo.strValue);
            }
          }//if comboBox

          // 項目が設定されていなければ追加しない
          if (0 != stTemp.szMaxValueList.Count && 0 != stTemp.szMinValueList.Count || szDefine_PartName_AutoRefresh == stTemp.szPartLabel)
          {
            // && binds tighter than ||, so a record is kept when both lists have entries or its
            // part is AutoRefresh, even with no bounds.
            stTargetParam.Add(stTemp);
          }
        }// for 
      }// foreach IntelliParameterItemData
    }

    /// <summary>
    /// チェック用データ作成
    /// </summary>
    /// <param name="ItemDataList">インテリパラメータアイテム</param>
    /// <param name="stTargetParam">作成チェック用データ</param>
    /// <param name="iChannelAxis">チャネル数・軸数(0オリジン)</param>
    private void CreateCheckDataOfChannel(List<IntelliParameterItemData> ItemDataList, ref List<ST_INTELLIPARAM_CHECK> stTargetParam, int iChannelAxis)
    {
      // チェック用データ作成
      foreach (IntelliParameterItemData ItemData in ItemDataList)
      {
        // アクセス権取得
        AccessAuthority eOutAccessAuthority = AccessAuthority.Access_NA;
        // Follows the same rules as CreateCheckData, applied to one channel of each item.
        string szData = "";
        // 入力形式取得
        InputFormat eOutInputFormat = InputFormat.Format_NA;
        // インテリミニCtrlだけスキップはパートラベルを見れば取得可能
        // ST_INTELLIPARAM_CHECK作成
        ST_INTELLIPARAM_CHECK stTemp = new ST_INTELLIPARAM_CHECK();
        stTemp.szMaxValueList = new List<string>();
        stTemp.szMinValueList = new List<string>();
        //アクセス権取得
        ItemData.GetAccessAuthority(iChannelAxis, ref eOutAccessAuthority);
        if (AccessAuthority.Access_Read == eOutAccessAuthority || AccessAuthority.Access_NA == eOutAccessAuthority)
        {
          // Attributeが0でかつパートが"AutoRefresh"の場合はチェック対象
          if ((AccessAuthority.Access_NA != eOutAccessAuthority) || (szDefine_PartName_AutoRefresh != ItemData.GetPartLabel()))
          {
            continue; // チェック不要
          }
        }

        // 取得した情報を格納
        stTemp.dwItemID = ItemData.m_dwItemID;
        stTemp.szErrorMes = "";
        stTemp.szPartLabel = ItemData.GetPartLabel();
        stTemp.szLabelName = ItemData.GetLabelName();
        // The 1-based index of the chosen channel, matching what CreateCheckData produces for that
        // channel.
        stTemp.iDataIndexX = iChannelAxis + 1;
        stTemp.iDataIndexY = 1;
        stTemp.iDataSize = (int)ItemData.GetDataSize(iChannelAxis, false); // 圧縮したビット数ではない

        // 項目値取得 populate整合性チェック処理では空の場合、現設定値を渡すようにする。
        ItemData.GetParameterData(iChannelAxis, ref szData);
        // 前回入力値保持
        stTemp.szDataValue = szData;

        // 項目値取得戻り値の設定は不要　このAPIの実行処理部がその整合性チェック処理にて書き換えた値をset(差分のみ)必要に応じてされる

        // 入力形式取得
        ItemData.GetInputFormat(iChannelAxis, ref eOutInputFormat);

        // 入力形式判定
        if (default(InputFormat) == eOutInputFormat)
        {
          // 割込みチェック
          if (SpecialCheckPatternKind.InterruptDeviceCheck == ItemData.GetSpecialCheckPattern())
          {
            SetInterruptRange(ref stTemp);
            // 未入力で入力必須でなければチェック不要
            if (string.IsNullOrEmpty(szData)
              && Intelli_Interrupt_InputCheck != stTemp.szMinValueList[0]
              && Intelli_Interrupt_SequentInputCheck != stTemp.szMinValueList[0])
            {
              continue;
            }
          }
          else if (string.IsNullOrEmpty(szData))
          {
            // Unlike CreateCheckData, an empty non-interrupt value is always skipped here, with no
            // label exceptions.
            continue; 
          }
          // チェック用範囲の格納
          List<ST_RANGE> stRange = new List<ST_RANGE>();
          ItemData.GetRangeValue(iChannelAxis, ref stRange);

          // 取得した範囲の数だけループ
          foreach (ST_RANGE range in stRange)
          {
            if (!range.uMaxRange.Getstring().StartsWith(szDefine_ItemType_Dialog, StringComparison.Ordinal))
            {
              if (IntelliCommonDefine.CheckHexParam(ItemData.GetDataType()))
              {
                //10進数に変換
                string szChangeString = "";
                szChangeString = Convert.ToUInt64(range.uMaxRange.Getstring(), 16).ToString();
                stTemp.szMaxValueList.Add(szChangeString);
                szChangeString = Convert.ToUInt64(range.uMinRange.Getstring(), 16).ToString();
                stTemp.szMinValueList.Add(szChangeString);
              }
              else
              {
                stTemp.szMaxValueList.Add(range.uMaxRange.Getstring());
                stTemp.szMinValueList.Add(range.uMinRange.Getstring());
              }
            }
          }// for
        }
        else if (InputFormat.Format_ComboBox == eOutInputFormat)
        {
          // 未入力なら無視
          if (string.IsNullOrEmpty(szData))
          {
            continue;
          }

          // コンボボックスの場合はここに来る
          List<ST_COMBOBOX> stCombo = new List<ST_COMBOBOX>();
          ItemData.GetComboBox(iChannelAxis, ref stCombo);

          foreach (ST_COMBOBOX combo in stCombo)
          {
            stTemp.szMaxValueList.Add(combo.strValue);
            stTemp.szMinValueList.Add(combo.strValue);
          }
        }//if comboBox

        // 項目が設定されていなければ追加しない
        if (0 != stTemp.szMaxValueList.Count && 0 != stTemp.szMinValueList.Count || szDefine_PartName_AutoRefresh == stTemp.szPartLabel)
        {
          // Same keep rule as CreateCheckData: both lists non-empty, or the AutoRefresh part.
          stTargetParam.Add(stTemp);
        }

      }// foreach IntelliParameterItemData
    }

    /// <summary>
    /// 割込み情報の設定
    /// </summary>
    /// <param name="stTemp">チェック用データ</param>
    private void SetInterruptRange(ref ST_INTELLIPARAM_CHECK stTemp)
    {
      // The max list gets the interrupt marker and the min list gets exactly one mode string, so
      // both lists always end with one entry each.
      stTemp.szMaxValueList.Add(Intelli_ParamCheck_InterruptDevice);

      // ShihaiInfo.dllからシリーズ番号を取得。
      IHWInfoProvider ihwinfoProvider;
      var provider = new ServiceProvider();
      provider.ProvideService<IHWInfoProvider>(out ihwinfoProvider);

      // Without the hardware-info service, the mode falls back to NormalCheck.
      if (ihwinfoProvider == null)
      {
        // 非同期割込みに対応しているか
        stTemp.szMinValueList.Add(Intelli_Interrupt_NormalCheck);
        return;
      }

      // The unit's series ID is mapped to a profile series name, and that name is used together
      // with the device category for both lookups below.
      string strProSeries = ihwinfoProvider.ConverterSeriesIdToProfileSeriesNameForIntelliUnit(m_ParameterData.m_iUnitSeries);
      // Modes: required and sequential gives SequentInputCheck, required only gives InputCheck,
      // sequential only gives SequentCheck, neither gives NormalCheck.
      if (ihwinfoProvider.IsMustInterruptSetting(strProSeries, (UInt16)m_ParameterData.m_dwDeviceCategoryID) == true)
      {
#region feat REQ230212 連続入力出来たものはelse
        // 連続入力対応しているか
        if (ihwinfoProvider.IsSequentialInterruptSetting(strProSeries, (UInt16)m_ParameterData.m_dwDeviceCategoryID) == true)
        {
          // Required and sequential, so even an empty value is checked.
          stTemp.szMinValueList.Add(Intelli_Interrupt_SequentInputCheck);
        }
        else
        {
          // Required but not sequential, so even an empty value is checked.
          stTemp.szMinValueList.Add(Intelli_Interrupt_InputCheck);
        }
#endregion
        return;
      }
      else
      {
        // 連続入力対応しているか
        if (ihwinfoProvider.IsSequentialInterruptSetting(strProSeries, (UInt16)m_ParameterData.m_dwDeviceCategoryID) == true)
        {
          // Sequential but not required, so an empty value skips the check in the record builders.
          stTemp.szMinValueList.Add(Intelli_Interrupt_SequentCheck);
        }
        else
        {
        // 非同期割込みに対応しているか
          stTemp.szMinValueList.Add(Intelli_Interrupt_NormalCheck);
        }
        // Neither required nor sequential, so NormalCheck is recorded and an empty value is
        // skipped.
        return;
      }
    }

    /// <summary>
    /// チェック後の結果を引数のリストへ
    /// </summary>
    public void SetTableStatus()
    {
      // 別dllにあるチェック処理系サービスプロバイダ取得
      ServiceProvider provider = new ServiceProvider();
      // 別dllにあるチェック処理系サービス提供クラス取得
      ICheckerController icheckerController;
      provider.ProvideService<ICheckerController>(out icheckerController);

      // Delegates to the controller, which applies the status from the last check.
      icheckerController.SetTableStatus();
    }

    /// <summary>
    /// エラーセルの色をデフォルトに戻す
    /// </summary>
    public void ResetTableStatus()
    {
      // 別dllにあるチェック処理系サービスプロバイダ取得
      ServiceProvider provider = new ServiceProvider();
      // 別dllにあるチェック処理系サービス提供クラス取得
      ICheckerController icheckerController;
      provider.ProvideService<ICheckerController>(out icheckerController);

      // Delegates to the controller, which resets the error cell colours.
      icheckerController.ResetTableStatus();
      return;
    }

    /// <summary>
    /// 複数パラメータを別途依存している項目の整合性チェック
    /// </summary>
    /// <param name="ItemData">補足変更項目の属性値としてセット(セレクトコンボボックス変更時はnull)</param>
    /// <param name="iChannel">変更対象のItemData内の対象FXV ID</param>
    /// <param name="szCheckValue">Chanelで補足指定した項目の設定値の仮セット</param>
    /// <param name="ItemDataList">[ref][in]参照系を依存している補足変更項目属性値(複数)</param>
    /// <param name="stIntelliParamCheckResult">[ref][out]参照系を依存している補足変更項目内の属性値(複数)の内警告が出ている項目</param>
    internal void CheckMultipleIntelliParameter(IntelliParameterItemData ItemData, int iChannel, string szCheckValue,
      ref List<IntelliParameterItemData> ItemDataList,ref List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckResult)
    {
      //ItemDataのチェックを行うかどうか。trueだとチェックする。
      bool bIsItemCheck = false;

      // The value is only written and restored when both an item and a real channel are given. A
      // channel of -1 still lets the item join the list below.
      if (ItemData != null && -1 != iChannel)
      {
        bIsItemCheck = true;
      }

      // Holds the item's setting so the finally block can write it back.
      string stroldValue = string.Empty;

      if (bIsItemCheck)
      {
        //タイミングによって値がかわるのでバックアップ
        if (!ItemData.GetParameterData(iChannel, ref stroldValue))
        {
          // If the current value cannot be read, nothing is changed and no check runs.
          return;
        }

        // If the candidate cannot be written, the method returns before the try block, so the
        // restore in finally is not reached.
        if (!ItemData.SetParameterData(iChannel, szCheckValue))
        {
          return;
        }
      }

      // Stays empty when there is no item, and that makes the check run unconditionally below.
      string szLabelString = string.Empty;

      // version2 休止対象ユニットチェック時(セレクトコンボボックス選択中)は、ItemDataはnullで受けるのでidは使わない
      if (ItemData != null)
      {
        //dll内のITEM_IDをitemdataを次に渡すリストに入れる
        ItemDataList.Add(ItemData);
        //チェックをするItemDataのラベルを保持する
        szLabelString = ItemData.GetLabelName();
      }
      // Exceptions, including a missing service, are caught and discarded, so the caller simply
      // gets no new results. The finally block still restores the value.
      try
      {
        // ミドル層のチェック実施依頼
        ServiceProvider provider = new ServiceProvider();
        ICheckerController icheckerController;
        provider.ProvideService<ICheckerController>(out icheckerController);
        if (icheckerController == null)
        {
          throw new System.Exception();
        }

        // チェック用データ作成
        List<ST_INTELLIPARAM_CHECK> stTargetParam = new List<ST_INTELLIPARAM_CHECK>();
        // ItemDataList may now include ItemData, which the caller sees because the list is passed
        // by reference.
        CreateCheckData(ItemDataList, ref stTargetParam);

        // 参照元からの伝搬チェックの場合は、伝搬先がチェック対象項目にあるかを確認
        if (string.IsNullOrEmpty(szLabelString)||
            stTargetParam.Any(item => item.szLabelName == szLabelString))
        {
          //ユニットモジュールのエレメントIDを取得してチェックする。
          icheckerController.CheckMultipleIntelliParameter(m_GetElementID.Invoke(), szLabelString, stTargetParam,
                                                         ref stIntelliParamCheckResult,bIsItemCheck);
        }
      }
      catch
      {
      }
      finally
      {
        // The original value is written back whether the check succeeded, threw, or was skipped.
        if (bIsItemCheck)
        {
          // Restores the value backed up before the candidate was written.
          ItemData.SetParameterData(iChannel, stroldValue);
        }
      }
    }

    /// <summary>
    /// 複数パラメータを別途依存している項目の整合性チェック
    /// </summary>
    /// <param name="szPartLabelString">チェック対象のパートラベル</param>
    /// <param name="stIntelliParamCheckResult">[ref][out]参照系を依存している補足変更項目内の属性値(複数)の内警告が出ている項目</param>
    internal void CheckMultipleIntelliParameter(string szPartLabelString, ref List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckResult)
    {
      // パートラベル未指定の場合は処理なし
      if (string.IsNullOrEmpty(szPartLabelString))
      {
        // An empty part label means nothing to check, and the result list is left as it is.
        return;
      }

      // ミドル層のチェック実施依頼
      ServiceProvider provider = new ServiceProvider();
      ICheckerController icheckerController;
      provider.ProvideService<ICheckerController>(out icheckerController);
      if (icheckerController == null)
      {
        throw new System.Exception();
      }

      // Collects every item of the part, so records cover all their channels.
      List<IntelliParameterItemData> ItemDataList = new List<IntelliParameterItemData>();
      //dll内のITEM_IDをitemdataを次に渡すリストに入れる
      m_ParameterData.GetIntelliParameterItemByPartLabel(szPartLabelString, ItemDataList);

      // チェック用データ作成
      List<ST_INTELLIPARAM_CHECK> stTargetParam = new List<ST_INTELLIPARAM_CHECK>();
      // Passing an empty label and false skips the target-label test and tells the controller that
      // no item value was changed for this check.
      CreateCheckData(ItemDataList, ref stTargetParam);

      // コンボ変更によって依頼の場合は、伝搬先がチェック対象項目にあるかを確認しない
      icheckerController.CheckMultipleIntelliParameter(m_GetElementID.Invoke(), string.Empty, stTargetParam,
                                                       ref stIntelliParamCheckResult, false);
    }
  }
}
