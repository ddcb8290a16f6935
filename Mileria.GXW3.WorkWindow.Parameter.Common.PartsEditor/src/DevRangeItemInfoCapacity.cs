/*
 * Holds a capacity setting as display text: exact multiples of 1024 are written as a count of K,
 * and other values as plain numbers. InitializeItem reads the unsigned value at NodeID through the
 * entity accessor and converts it to text. SetValueString, RestoreDefaultValue and SetValue change
 * that text and raise Modified, and RegistEditValue converts the text back to a number and writes
 * it to the entity. SetValue also announces the new number on the event bus when the node is
 * registered there. The item relies on CreateItemInfo storing the window info and connecting the
 * accessor before InitializeItem runs.
 */
using System;


using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;



using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///  デバイス割付範囲の容量Itemクラス。
    /// </summary>
    public class DevRangeItemInfoCapacity : DevRangeItemInfo
    {
        /// <summary>
        /// Taken verbatim from DefaultValue, not normalized, so IsDefaultValue compares text: a
        /// default of "2048" is not equal to an edit value of "2K".
        /// </summary>
        private string m_szDefaultValue;    // 項目のデフォルト状態値
        /// <summary>
        /// Normalized text such as "2K" or "1500", which every display, clipboard and save path
        /// works from.
        /// </summary>
        private string m_szEditValue;       // 編集値

        #region コンストラクタ

        public DevRangeItemInfoCapacity(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            m_szDefaultValue = "";
            m_szEditValue = "";
        }

        /// <summary>
        ///  ダイアログの初期化処理関数。
        /// </summary>
        public override bool InitializeItem()
        {
            m_szDefaultValue = this.DefaultValue;

            UInt32 dwGetValue = 0;
            // A non-zero result from the entity read fails initialization, and CreateItemInfo then
            // drops the item.
            UInt32 dwRslt = this.m_EntityAccessor.GetEditingValue_UInteger(NodeID, ref dwGetValue);
            if (dwRslt != 0)
            {
                return false;
            }

            // For example, a stored 2048 becomes "2K" and 1500 stays "1500".
            this.ConvertCapRange_CodeToString(dwGetValue, ref m_szEditValue);
            return true;
        }
            #endregion

        #region implements

        /// <summary>
        ///  編集値の値を文字列表示する処理関数
        /// </summary>
        public override void GetValueString(ref string szString, int iCol = -1)
        {
            szString = m_szEditValue;
            if (string.IsNullOrEmpty(UnitStr) == false)
            {
                // The unit follows after a single space, and only when UnitStr is non-empty.
                szString = szString + " " + UnitStr;
            }
        }

        /// <summary>
        ///  編集値の値をセットする処理関数
        /// </summary>
        public override EdittingData SetValueString(string szString, int iCol = -1)
        {
            EdittingData operation = new EdittingData();

            // Starts as the raw input, and stays so when TryParse rejects it, so rejected text is
            // what gets compared and stored below.
            string szReceiveString = szString;

            // 入力文字列を解析し、表示用の文字列に整形する
            this.TryParse(szString, iCol, false, ref szReceiveString);

            // When the normalized text equals the current value, such as typing "2048" over "2K",
            // no EdittingData fields are filled and Modified is left alone.
            if (szReceiveString != m_szEditValue)
            {
                operation.Col = iCol;
                operation.Row = this.DispRow;
                operation.BeforeString = m_szEditValue;
                operation.AfterString = szReceiveString;
                // The value is replaced only after the before and after strings have been captured
                // for undo.
                m_szEditValue = szReceiveString;
                // 編集フラグをセット
                Modified = true;
            }

            return operation;
        }


        /// <summary>
        ///  編集値をエンティティに反映する処理
        /// </summary>
        public override bool RegistEditValue()
        {
            return RegistValue(m_szEditValue);
        }


        /// <summary>
        ///  編集値をエンティティに反映する処理
        /// </summary>
        public override bool RegistEditValue(string szEditValue)
        {
            return RegistValue(szEditValue);
        }

        /// <summary>
        ///  デフォルト値を、取得し編集値として格納する処理
        /// </summary>
        public override EdittingData RestoreDefaultValue(int iCol = -1)
        {
            EdittingData operation = new EdittingData();

            // Restoring compares text, so nothing happens when the edit text already equals the
            // stored default string.
            if (m_szEditValue != m_szDefaultValue)
            {
                Modified = true;
                //容量ラベルの行のみ格納しない
                if (ITEM_TYPE_CAPACITY != this.ItemType)
                {
                    operation.Col = iCol;
                    operation.Row = this.DispRow;
                    operation.BeforeString = m_szEditValue;
                    operation.AfterString = m_szDefaultValue;
                }
                // The reset happens for every item type, including capacity rows whose operation
                // stays unfilled.
                m_szEditValue = m_szDefaultValue;
            }

            return operation;
        }

        /// <summary>
        ///  デフォルト値かどうかを判定する処理。
        /// </summary>
        public override bool IsDefaultValue(int iCol = -1)
        {
            if (m_szEditValue == m_szDefaultValue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 入力文字列が正常なのかを判定する関数
        /// 戻り値は、正常なら0
        /// szStringが正常なデータならば、整形した文字列をszReviceStringに返す
        /// </summary>
        /// <param name="szString">入力文字列</param>
        /// <param name="szReviceString">整形後の文字列</param>
        public override uint TryParse(string szString, int iCol,
            bool bMessage, ref string szReviceString)
        {
            uint dwRetCode = 0;

            string szParseString = szString;

            // Null or empty input is accepted as "0" with success code 0.
            if (string.IsNullOrEmpty(szParseString) == true)
            {
                szReviceString = "0";
            }
            else
            {
                string szParseValue = "";
                string szUnit = "";
                // .kと1024単位の物であれば、変換して処理
                DivideDevPointString(szParseString, ref szParseValue, ref szUnit);

                // Non-numeric text, negative numbers, fractions and numbers above the UInt32 range
                // fail here and return code 2, leaving szReviceString unchanged.
                UInt32 dwParseValue = 0;

                // 文字列を数値に変換できなかった場合
                if (UInt32.TryParse(szParseValue, out dwParseValue) == false)
                {
                    // 不正文字
                    dwRetCode = 2;
                }
                else
                {
                    // 文字列が.kだった場合
                    if ("K" == szUnit)
                    {
                        // K-suffixed input keeps its count as typed, so "016k" becomes "016K".
                        // Plain numbers are re-rendered below, so "2048" becomes "2K".
                        szReviceString = szParseValue.ToUpper(GXW3CultureInfo.CurrentCulture) + szUnit;
                    }
                    else
                    {
                        //それ以外の場合はコードから文字列化
                        ConvertCapRange_CodeToString(dwParseValue, 
                                                     ref szReviceString);
                    }
                }
            }

            return dwRetCode;
        }

        /// <summary>
        ///  クリップボードにコピー時の文字列を返す処理
        /// </summary>
        public override string GetClipString(int iCol = -1)
        {
            // Copies the normalized text without the unit that GetValueString adds.
            return m_szEditValue;
        }

        /// <summary>
        ///  リソース上の値を返す処理
        /// </summary>
        public override uint GetValue(int iCol = -1)
        {
            UInt32 dwRetValue = 0;
            // Parses the edit text back to a number: "2K" gives 2048, and text that does not parse
            // gives 0.
            this.ConvertCapRange_StringToCode(m_szEditValue, ref dwRetValue);

            return dwRetValue;
        }

        /// <summary>
        ///  リソースに値をセットする処理
        /// </summary>
        public override void SetValue(uint dwSetValue, int iCol = -1)
        {
            string szEditSetValue = "";

            ConvertCapRange_CodeToString(dwSetValue, ref szEditSetValue);

            // Modified is raised only when the rendered text differs, but the change notification
            // below is sent either way.
            if (szEditSetValue != m_szEditValue)
            {
                this.Modified = true;
            }

            m_szEditValue = szEditSetValue;

            NotifyChange(dwSetValue);
        }

        #endregion

        #region module

        private bool RegistValue(string szValue)
        {
            // Empty text fails before anything is written to the entity.
            if (string.IsNullOrEmpty(szValue) == true)
            {
                return false;
            }

            UInt32 dwValue = 0;
            // Text that does not parse becomes 0 and is still written.
            this.ConvertCapRange_StringToCode(szValue, ref dwValue);

            // エンティティに反映
            UInt32 dwRslt = this.m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref dwValue);
            // Any non-zero status from the entity write makes registration fail.
            if (dwRslt != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  コードの文字列化処理
        /// </summary>
        private void ConvertCapRange_CodeToString(UInt32 dwValue, ref string szCapRangeString)
        {
            // Zero is excluded so that it renders as "0" rather than "0K". For example, 3072 gives
            // "3K" and 3000 gives "3000".
            if ((dwValue != 0) && ((dwValue % 1024) == 0))
            {
                UInt32 dwK = dwValue / 1024;
                szCapRangeString = dwK.ToString() + "K";
            }
            else
            {
                szCapRangeString = dwValue.ToString();
            }
        }

        private void ConvertCapRange_StringToCode(string szCapString, ref uint  dwValue)
        {
            
            string szParseString = "";
            string szUnit = "";
            // .kと1024単位の物であれば、変換して処理
            DivideDevPointString(szCapString, ref szParseString, ref szUnit);

            bool blRet; 
            // UInt32.TryParse sets dwValue to 0 on failure, so a bad string yields 0 rather than
            // keeping the caller's value.
            blRet = UInt32.TryParse(szParseString, out dwValue);

            if (blRet == true && "K" == szUnit)
            {
                // Scaling applies only after a successful parse with a K suffix: "2K" gives 2048.
                dwValue = dwValue * 1024;
            }
        }

        #region 変更通知

        ///<summary>
        /// 変更をバスへ送信
        ///</summary>
        protected void NotifyChange(uint dwValue)
        {
            // Nothing is sent unless this element and node are registered with the bus.
            if (this.m_EventTransferInstance.
                IsRegistNode(m_EntityAccessor.ConnectElementID, this.NodeID) == true)
            {
                // The value travels as an unsigned intermediate parameter inside
                // ParamEventArgs.IntParam.
                CGCParam_IntermediateParam_UInteger UInterParam = new CGCParam_IntermediateParam_UInteger();
                UInterParam.SetUInteger(dwValue);

                // paramを生成
                ParamEventArgs param = new ParamEventArgs();
                param.IntParam = UInterParam;
                this.m_EventTransferInstance.
                    FireNotify(m_EntityAccessor.ConnectElementID, this.NodeID, param);
            }
        }
        #endregion
        #endregion

    }
}
