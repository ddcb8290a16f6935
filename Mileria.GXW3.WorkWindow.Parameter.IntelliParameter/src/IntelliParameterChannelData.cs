/*
 * Holds the definition and current value of one intelligent-module parameter for one channel:
 * allowed ranges, input format, input increment, unit, access authority, combo box entries,
 * guidance, block label, group ID, device assignment and a few flags. Most members are plain
 * get/set pairs. AddRangeValue and IsRangeValue keep and test a list of inclusive ranges. The
 * string overload of SetMinInc turns increment text such as "100" or "0.01" into a signed digit
 * count. The string overload of SetAccessAuthority maps profile keywords onto AccessAuthority
 * values. Validating setters return false on input they reject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public class IntelliParameterChannelData
    {
        #region 固有情报
        private const string Define_String_0 = "0";
        private const string Define_String_1 = "1";
        private const char Define_Char_1 = '1';
        /// <summary>
        /// A period, used by SetMinInc as the decimal point in increment text.
        /// </summary>
        private const string Define_String_Comma = ".";
        private const char Define_Char_Comma = '.';

        /// <summary>
        /// "NA" has two uses. As the first range's maximum text it makes IsRangeValue accept every
        /// value; as a keyword it is also accepted by SetAccessAuthority.
        /// </summary>
        private const string Define_RangeData_NA = "NA";
        #endregion

        #region メン`バ涫

        /// <summary>
        /// 选p可能なValue范
        /// </summary>
        private List<ST_RANGE> m_stRange;

        /// <summary>
        /// 入力可能なValue fがいの，ユ`Uが指定するValue
        /// </summary>
        private UVALUE m_uDefaultValue;

        /// <summary>
        /// 入力方式
        /// </summary>
        private InputFormat m_iInputFormat;

        /// <summary>
        /// 入力刻み
        /// </summary>
        private int m_iMinInc;

        /// <summary>
        /// 工位
        /// </summary>
        private string m_strEngUnit;

        /// <summary>
        /// アクセス橹
        /// </summary>
        private AccessAuthority m_iAccesssAuthority;

        /// <summary>
        /// コンボボックスの用集合
        /// </summary>
        private List<ST_COMBOBOX> m_stComboBoxData;

        /// <summary>
        /// a明
        /// </summary>
        private string m_strGuidance;

        /// <summary>
        /// O定Value
        /// </summary>
        private string m_strValue;

        /// <summary>
        /// 情蟾嫠伽
        /// </summary>
        private string m_szBlockInfo;

        /// <summary>
        /// 入力切rのパラメ`タ情螭纳偁扭胜筏胜盲颏馈！
        /// L熙膜还ⅳ栅凹めs偿qできたかを判定するために使用工具B可能qなパラメ`タV化@でaに内容@Yした碚摔装罅匹搿
        /// LCDの半角指A化は工具にBって理解不能である榈悚Δく
        /// </summary>
        private int m_iParamGroup;

        /// <summary>
        /// このパラメ`タのDevice情
        /// </summary>
        private ST_INTELLI_DEVICE_DETAIL_INFO m_stAssignDetailInfo;

        /// <summary>
        /// Changed only through SetUpdateByOtherItem and starts false.
        /// </summary>
        private bool bUpdateByOtherItem;

        /// <summary>
        /// バッファメモリパラメ`タかどぅか
        /// </summary>
        private bool bSharedBufferMemory;
	
        // L旧追加2013/04/24
        private bool m_bLinkEntityItem;
        #endregion

        #region 公`な
        /// <summary>
        /// 构造函数
        /// </summary>
        public IntelliParameterChannelData()
        {
            m_stRange = new List<ST_RANGE>();  // 选p可能なValue范
            // Stays null until SetDefaultValue is called, so callers of GetDefaultValue must allow
            // for null.
            m_uDefaultValue = null;            // グリッド下部の初期O定Value
            m_iInputFormat = InputFormat.Format_Edit; // 入力方式
            m_iMinInc = 0;                     // 入力刻み
            m_strEngUnit = "";                 // 工位
            m_iAccesssAuthority = AccessAuthority.Access_NA;  // アクセス橹
            m_stComboBoxData = new List<ST_COMBOBOX>();       // コンボボックスの用集合
            m_strGuidance = "";                // a明
            m_strValue = "";                   // O定Value
            m_szBlockInfo = "";                // ブロック情
            m_iParamGroup = 0;                 // 入力切rのパラメ`タ情
            bUpdateByOtherItem = false;
            // m_bLinkEntityItem and m_stAssignDetailInfo are not set here; they start with their
            // field defaults.
            bSharedBufferMemory = false;       //バッファメモリパラメ`タかどぅか
        }
        #endregion

        #region 入力可能なValue范
        /// <summary>
        /// 入力可能なValue范
        /// </summary>
        /// <param name="stRangeValue">入力可能なValue范</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool AddRangeValue(ST_RANGE stRangeValue)
        {
            // A range whose maximum is below its minimum is rejected unless either bound has
            // m_Type 2u, in which case order is not checked. For example, min 10 and max 5 with
            // neither bound of type 2u returns false and adds nothing. Accepted ranges are
            // appended in call order, with no merging or duplicate check.
            if ((stRangeValue.uMaxRange.Get() < stRangeValue.uMinRange.Get()) &&
                ((stRangeValue.uMaxRange.m_Type != 2u) && (stRangeValue.uMinRange.m_Type != 2u)))
            {
                return false;
            }
            m_stRange.Add(stRangeValue);
            return true;
        }
        /// <summary>
        /// 入力可能なValue范
        /// </summary>
        public void ClearRangeValue()
        {
            m_stRange.Clear();
        }
        /// <summary>
        /// 入力可能ValueかInput Data判定する
        /// </summary>
        /// <param name="uValue">入力Data</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool IsRangeValue(UVALUE uValue)
        {
            // 入力可能なValue范最小が不定は，入力Validityとする
            if ((m_stRange.Count() == 0) || 
                (Define_RangeData_NA == m_stRange[0].uMaxRange.Getstring()))
            {
                // An empty list accepts every value, and so does a first range whose maximum text
                // is "NA". Only the first range is tested for "NA".
                return true;
            }
            // Otherwise a value is valid if any range holds it, bounds included. With ranges 0..10
            // and 20..30, 25 passes and 15 fails.
            foreach (var stRange in m_stRange)
            {
                if ((stRange.uMaxRange.Get() >= uValue.Get()) &&
                    (stRange.uMinRange.Get() <= uValue.Get()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Have Input Range
        /// </summary>
        /// <returns>List of Input Range</returns>
        public List<ST_RANGE> GetRangeValue()
        {
            // Returns the stored list itself, so a caller that changes it changes this parameter's
            // ranges.
            return m_stRange;
        }
        #endregion

        /// <summary>
        /// 入力方式
        /// </summary>
        /// <param name="wInputFormat">method[wInputFormat]</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool SetInputFormat(InputFormat wInputFormat)
        {
            // Only Format_Edit, Format_ComboBox, Format_NA and Format_Tool are accepted. Any other
            // value, such as an integer cast to InputFormat, returns false and keeps the old
            // format.
            if ((wInputFormat != InputFormat.Format_Edit) &&
                (wInputFormat != InputFormat.Format_ComboBox) &&
                (wInputFormat != InputFormat.Format_NA) && 
                (wInputFormat != InputFormat.Format_Tool))
            {
                return false;
            }
            m_iInputFormat = wInputFormat;

            return true;
        }
        /// <summary>
        /// Input Format
        /// </summary>
        /// <returns>m_iInputFormat</returns>
        public InputFormat GetInputFormat()
        {
            return m_iInputFormat;
        }

        /// <summary>
        /// 入力刻み
        /// </summary>
        /// <param name="strMinInc">入力刻み</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool SetMinInc(string strMinInc)
        {
            bool bResult = false;
            if (string.IsNullOrEmpty(strMinInc))
            {
                // Null or empty text means an increment of 0 and counts as success.
                m_iMinInc = 0;
                return true;
            }
            string strFirstChar = strMinInc.Substring(0, 1);
            // A leading "1" means a whole-number step: the text must contain no period and the
            // rest must be zeros, whose count becomes the increment. "100" gives 2 and "1" gives
            // 0. Text starting with any other character except "0" returns false.
            if (Define_String_1 == strFirstChar)          // 小どが XXX.XX形式
            {
                // . が存在しない楹 小点で区切られていない楹 K了
                if (-1 == strMinInc.IndexOf(Define_String_Comma))
                {
                    bResult = CheckMinInc(strMinInc.Substring(1), ref m_iMinInc, true);
                }
            }
            else if (Define_String_0 == strFirstChar)     //小既がXXX_XX形式
            {
                int iCommaIndex = strMinInc.IndexOf(Define_Char_Comma);
                // 10m Now, 未taは位置が不正 "0.~"でない
                // 0.形式でない rまりは小c以下が[0]の形式にqしていない楹 K了
                if ((-1 == iCommaIndex) || (1 != iCommaIndex))
                {
                    // A leading "0" must be followed directly by the period, so "0.01" continues
                    // while "00.1" and "0" fail.
                    return false;
                }
                string strValue = strMinInc.Substring(iCommaIndex + 1);
                int iIndex1 = strValue.IndexOf(Define_Char_1);
                // 最後の文字に1が存在しない楹 小点以下が[0.0]^
                // 最後の文字に1が存在する楹 取り出し前に小点以下の1がt置になければならないためチェック
                if (strValue.Length - 1 != iIndex1)
                {
                    // After the period, the first "1" must also be the last character. "0.01"
                    // leaves "01", with the 1 at index 1, and passes; "0.10" and "0.11" fail.
                    return false;
                }
                strValue = strValue.Remove(iIndex1, 1);    // 1を取り除く

                bResult = CheckMinInc(strValue, ref m_iMinInc, false);

                // The zeros left after removing the 1 are counted as a negative number, and one
                // more is subtracted. "0.01" yields -1 - 1 = -2 and "0.1" yields 0 - 1 = -1, which
                // is the negated number of decimal places.
                m_iMinInc = m_iMinInc - 1;                 // 小点以下分の-1
            }
            return bResult;
        }

        /// <summary>
        /// /入力刻みのチェック
        /// 引数の人`な文字列が0のみかどぅかのチェック
        /// </summary>
        /// <param name="Checkstring">チェック文字列</param>
        /// <param name="iMinInc">Input MinInc</param>
        /// <param name="bPlusValue">ユ`Uの入力刻み値が正钉另抗yかどぅか</param>
        /// <returns>EllError:false/成功:true</returns>
        private bool CheckMinInc(string Checkstring, ref int iMinInc, bool bPlusValue)
        {
            int i;
            // パディングされているのをユ`Uが入力した数に
            for (i = 0; i < Checkstring.Length; i++)
            {
                // Any character other than "0" fails and leaves iMinInc as passed in. On success i
                // equals the string length, e.g. "00" gives 2, or -2 when bPlusValue is false.
                string strSetChar = Checkstring.Substring(i, 1);
                if (Define_String_0 != strSetChar)
                {
                    return false;
                }
            }
            if (bPlusValue == false)
            {
                i = -i;
            }
            iMinInc = i;
            return true;
        }
        /// <summary>
        /// 入力刻みをO定する
        /// </summary>
        /// <param name="iMinInc">入力刻み</param>
        public void SetMinInc(int iMinInc)
        {
            // The int overload stores the value without any validation.
            m_iMinInc = iMinInc;
        }
        /// <summary>
        /// Input increment
        /// </summary>
        /// <returns> Input increment</returns>
        public int GetMinInc()
        {
            return m_iMinInc;
        }

        /// <summary>
        /// 工位をO定する
        /// </summary>
        /// <param name="strEngUnit">工位</param>
        public void SetEngUnit(string strEngUnit)
        {
            m_strEngUnit = strEngUnit;
        }
        /// <summary>
        /// @得工位
        /// </summary>
        /// <returns>工位</returns>
        public string GetEngUnit()
        {
            return m_strEngUnit;
        }

        /// <summary>
        /// アクセス橹をO定する
        /// </summary>
        /// <param name="strAccessAuthority">アクセス橹名</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool SetAccessAuthority(string strAccessAuthority)
        {
            // Keywords are compared exactly and case-sensitively, so "rw" is rejected. Any unknown
            // keyword returns false and keeps the current authority.
            if ("RW" == strAccessAuthority)
            {
                m_iAccesssAuthority = AccessAuthority.Access_ReadWrite;
            }
            else if ("R" == strAccessAuthority)
            {
                m_iAccesssAuthority = AccessAuthority.Access_Read;
            }
            // W,⑴浯呔辘、HIDEはWに同じとする
            else if ("W" == strAccessAuthority || "HIDE" == strAccessAuthority)
            {
                m_iAccesssAuthority = AccessAuthority.Access_Write;
            }
            else if ("UL" == strAccessAuthority)
            {
                m_iAccesssAuthority = AccessAuthority.Access_UL;
            }
            // アクセス橹、N/I(N/A)はRに同じとする
            else if (Define_RangeData_NA == strAccessAuthority)
            {
                m_iAccesssAuthority = AccessAuthority.Access_Read;
            }
            else
            {
                return false;
            }
        	return true;
        }
        /// <summary>
        /// アクセス橹をO定する
        /// </summary>
        /// <param name="wAccessAuthority">アクセス橹名</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool SetAccessAuthority(AccessAuthority wAccessAuthority)
        {
            // Accepts the five named values, Access_NA included. This overload can therefore
            // restore the initial Access_NA, which the string overload never sets.
            if ((wAccessAuthority != AccessAuthority.Access_NA) &&
                (wAccessAuthority != AccessAuthority.Access_Read) &&
                (wAccessAuthority != AccessAuthority.Access_Write) &&
                (wAccessAuthority != AccessAuthority.Access_ReadWrite) &&
                (wAccessAuthority != AccessAuthority.Access_UL))

            {
                return false;
            }
            m_iAccesssAuthority = wAccessAuthority;
            return true;
        }

        /// <summary>
        /// アクセス橹@得
        /// </summary>
        /// <returns>アクセス橹</returns>
        public AccessAuthority GetAccessAuthority()
        {
            return m_iAccesssAuthority;
        }

        /// <summary>
        /// コンボボックスの用集合をO定
        /// </summary>
        /// <param name="stComboBox">コンボボックスの用集合</param>
        /// <returns>EllError:false/成功:true</returns>
        public bool SetComboBox(List<ST_COMBOBOX> stComboBox)
        {
            // The whole list is rejected if any item has null or empty display text; an empty list
            // is accepted. On success the list is stored by reference, so later changes by the
            // caller show through here.
            foreach (var stComboData in stComboBox)
            {
                if (string.IsNullOrEmpty(stComboData.strComboBox))
                {
                    return false;
                }
            }
            m_stComboBoxData = stComboBox;
            return true;
        }
        /// <summary>
        /// コンボボックスの用集合@得
        /// </summary>
        /// <returns>コンボボックスの用集合</returns>
        public List<ST_COMBOBOX> GetComboBox()
        {
            // Returns the stored list itself.
            return m_stComboBoxData;
        }

        // L旧追加 Add Start 2013/04/24
        public bool GetLinkEntityItem()
        {
            return m_bLinkEntityItem;
        }

        public void SetLinkEntityItem()
        {
            // This flag can only be set to true; nothing in this class clears it.
            m_bLinkEntityItem = true;
        }
        // L旧追加 Add End 2013/04/24
        /// <summary>
        /// Input Data
        /// </summary>
        public void SetParameterData(string strValue)
        {
            // Stores the value text as given, with no check against ranges or format; IsRangeValue
            // is a separate call.
            m_strValue = strValue;
        }
        public string GetParameterData()
        {
            return m_strValue;
        }
        /// <summary>
        /// Default Set
        /// </summary>
        public void SetDefaultValue(UVALUE uDefaultValue)
        {
            m_uDefaultValue = uDefaultValue;
        }
        public UVALUE GetDefaultValue()
        {
            return m_uDefaultValue;
        }
        /// <summary>
        /// Guidance
        /// </summary>
        public void SetGuidance(string strGuidance)
        {
            m_strGuidance = strGuidance;
        }
        public string GetGuidance()
        {
            return m_strGuidance;
        }
        /// <summary>
        /// PartName
        /// </summary>
        public void SetSectionLabel(string szSectionLabel)
        {
            // The section label is kept in m_szBlockInfo and starts empty.
            m_szBlockInfo = szSectionLabel;
        }
        public string GetSectionLabel()
        {
            return m_szBlockInfo;
        }
        /// <summary>
        /// パラメータのデバイス情報
        /// </summary>
        public void SetAssignDetailInfo(ST_INTELLI_DEVICE_DETAIL_INFO stAssignDetailInfo)
        {
            // Holds the device assignment built by IntelliModuleDeviceManager; it is a default
            // structure until this is called.
            m_stAssignDetailInfo = stAssignDetailInfo;
        }
        public ST_INTELLI_DEVICE_DETAIL_INFO GetAssignDetailInfo()
        {
            return m_stAssignDetailInfo;
        }
        /// <summary>
        /// 入力切rのパラメータ情報
        /// </summary>
        public void SetParamGroup(int iParamGroupID)
        {
            // The group ID starts at 0 and is stored without validation.
            m_iParamGroup = iParamGroupID;
        }
        public int GetParamGroup()
        {
            return m_iParamGroup;
        }
        /// <summary>
        /// 他パラメータの切り替えの新g
        /// </summary>
        public void SetUpdateByOtherItem(bool bEdittable)
        {
            // Stores the flag passed as bEdittable and returns it unchanged from
            // GetUpdateByOtherItem.
            bUpdateByOtherItem = bEdittable;
        }
        public bool GetUpdateByOtherItem()
        {
            return bUpdateByOtherItem;
        }
        /// <summary>
        /// バッファメモリパラメ`タかどぅか
        /// </summary>
        public void SetSharedBufferMemory(bool sharedFlag)
        {
            // Starts false and is changed only here.
            bSharedBufferMemory = sharedFlag;
        }
        public bool GetSharedBufferMemory()
        {
            return bSharedBufferMemory;
        }
    }
}
