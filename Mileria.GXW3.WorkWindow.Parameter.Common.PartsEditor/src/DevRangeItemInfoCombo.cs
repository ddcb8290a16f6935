/*
 * Represents a row whose value is one choice from ComboInfo. The choice is stored as its numeric
 * ID, while the grid and the clipboard see its name. InitializeItem parses DefaultValue as the
 * default ID and reads the current ID from the entity at NodeID. Incoming text is matched against
 * names, and outgoing text is looked up by ID. RegistEditValue writes the current ID, or the ID of
 * a given name, back to the entity. Name matching is exact and case-sensitive, and an ID or name
 * missing from the list generally results in no change.
 */
using System;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;



using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///  デバイス割付範囲のコンボItemクラス。
    /// </summary>
    public class DevRangeItemInfoCombo : DevRangeItemInfo
    {
        /// <summary>
        /// An empty DefaultValue leaves this at zero; a non-numeric one fails initialization.
        /// </summary>
        private uint m_dwDefaultValue;        // 選択IDのデフォルト値
        /// <summary>
        /// Selection ID read from the entity and written back by RegistEditValue; nothing here
        /// checks it against the ComboInfo entries.
        /// </summary>
        private uint m_dwEditValue;           // 選択IDの編集値

        #region コンストラクタ

        /// <summary>
        ///  デバイス割付範囲のコンボItemクラスのコンストラクタ
        /// </summary>
        public DevRangeItemInfoCombo(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            m_dwDefaultValue = 0;
            m_dwEditValue = 0;
        }

        /// <summary>
        ///  ダイアログの初期化処理関数。
        /// </summary>
        public override bool InitializeItem()
        {
            //デフォルト値がNULLだった場合０としておく。
            if (string.IsNullOrEmpty(this.DefaultValue) == false)
            {
                // Non-numeric default text makes InitializeItem fail, so CreateItemInfo returns
                // null.
                if (UInt32.TryParse(this.DefaultValue, out m_dwDefaultValue) == false)
                {
                    return false;
                }
            }

            // Reads straight into the edit value; a non-zero status fails initialization.
            UInt32 dwRslt = this.m_EntityAccessor.GetEditingValue_UInteger(NodeID, ref m_dwEditValue);
            if (dwRslt != 0)
            {
                return false;
            }

            return true;
        }

        #endregion //コンストラクタ

        #region implements

        /// <summary>
        ///  編集値の値を文字列表示する処理関数
        /// </summary>
        public override void GetValueString(ref string szString, int iCol = -1)
        {
            // 現在の編集値に対応する項目を検索
            int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return (m_dwEditValue == stComboInfo.dwItemID);
            });

            // When the current ID is not in the list, szString keeps whatever the caller passed
            // in.
            if (-1 != iIndex)
            {
                szString = ComboInfo[iIndex].szItemName;
            }
        }

        /// <summary>
        ///  編集値の値をセットする処理関数
        /// </summary>
        public override EdittingData SetValueString(string szString, int iCol = -1)
        {
            // An unmatched name, or a name whose ID is already selected, returns this operation
            // unfilled.
            EdittingData operation = new EdittingData();

            // パース結果を取得
            int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return (szString == stComboInfo.szItemName);
            });

            // パースが成功したらその値を返す
            if (-1 != iIndex && m_dwEditValue != ComboInfo[iIndex].dwItemID)
            {
                int iBeforeIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                {
                    return (m_dwEditValue == stComboInfo.dwItemID);
                });

                // If the current ID is not in the list, the edit is dropped and nothing changes,
                // because both names are needed for the undo record.
                if (-1 == iBeforeIndex)
                {
                    return operation;
                }

                // Searches again by the chosen ID, so with duplicate IDs the recorded after-name
                // belongs to the first entry carrying that ID, which may differ from the name
                // typed.
                int iAfterIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                {
                    return (ComboInfo[iIndex].dwItemID == stComboInfo.dwItemID);
                });

                if (-1 == iAfterIndex)
                {
                    return operation;
                }

                operation.Col = iCol;
                operation.Row = this.DispRow;
                operation.BeforeString = ComboInfo[iBeforeIndex].szItemName;
                operation.AfterString = ComboInfo[iAfterIndex].szItemName;
                // The ID is updated only after both names for the undo record are known.
                m_dwEditValue = ComboInfo[iIndex].dwItemID;
                Modified = true;
            }

            return operation;
        }

        /// <summary>
        ///  コンボの値を取得
        /// </summary>
        public override void GetValueSelectID(ref uint dwSelectID)
        {

            // Reports the raw ID even when it matches no entry.
            dwSelectID = m_dwEditValue;
        }

        /// <summary>
        ///  編集値をエンティティに反映する処理
        /// </summary>
        public override bool RegistEditValue()
        {
            // エンティティに反映
            UInt32 dwRslt = this.m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref m_dwEditValue);
            // Writes the current ID even if it matches no entry; any non-zero status counts as
            // failure.
            if (dwRslt != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  編集値をエンティティに反映する処理
        /// </summary>
        public override bool RegistEditValue(string szEditValue)
        {
            // 指定文字列に対応する項目を検索
            int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return (szEditValue == stComboInfo.szItemName);
            });

            // An unknown name fails without writing. This path never changes the edit value or
            // Modified.
            if (-1 == iIndex)
            {
                return false;
            }

            UInt32 dwSetValue = ComboInfo[iIndex].dwItemID;

            // エンティティに反映
            UInt32 dwRslt = this.m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref dwSetValue);
            if (dwRslt != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  デフォルト値を、取得し編集値として格納する処理
        /// </summary>
        public override EdittingData RestoreDefaultValue(int iCol = -1)
        {
            EdittingData operation = new EdittingData();

            // Nothing happens when the current ID already equals the default.
            if (m_dwEditValue != m_dwDefaultValue)
            {
                // Set before the lookups, so it stays true even when a lookup below returns early
                // and leaves the ID unchanged.
                Modified = true;

                int iBeforeIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                {
                    return (m_dwEditValue == stComboInfo.dwItemID);
                });

                if (-1 == iBeforeIndex)
                {
                    return operation;
                }

                int iDefaultIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                {
                    return (m_dwDefaultValue == stComboInfo.dwItemID);
                });

                // A default ID missing from the list also stops the restore.
                if (-1 == iDefaultIndex)
                {
                    return operation;
                }

                operation.Col = iCol;
                operation.Row = this.DispRow;
                operation.BeforeString = ComboInfo[iBeforeIndex].szItemName;
                operation.AfterString = ComboInfo[iDefaultIndex].szItemName;
                m_dwEditValue = m_dwDefaultValue;
            }

            return operation;
        }

        /// <summary>
        ///  デフォルト値かどうかを判定する処理。
        /// </summary>
        public override bool IsDefaultValue(int iCol = -1)
        {
            if (m_dwEditValue == m_dwDefaultValue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 入力文字列がコンボの項目に一致するかを判定する関数
        /// 戻り値は、正常なら0
        /// </summary>
        public override uint TryParse(string szString, int iCol,
            bool bMessage, ref string szReviceString)
        {
            // Returns 1 for a name not in the list and leaves szReviceString untouched; a match
            // copies the list's own name back.
            uint dwRetCode = 0;

            string szParseString = szString;

            // Exact, case-sensitive name match.
            int iIndex = ComboInfo.FindIndex(delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
            {
                return (szParseString == stComboInfo.szItemName);
            });

            // パースが失敗ならエラーを返す
            if (-1 == iIndex)
            {
                // 不正文字
                dwRetCode = 1;
            }
            // パースが成功したらその値を返す
            else
            {
                szReviceString = ComboInfo[iIndex].szItemName;
            }

            return dwRetCode;
        }

        /// <summary>
        ///  クリップボードにコピー時の文字列を返す処理
        /// </summary>
        public override string GetClipString(int iCol = -1)
        {
            string szRetValue = "";
            // Uses the displayed name, so an ID with no matching entry copies as an empty string.
            this.GetValueString(ref szRetValue);

            return szRetValue;
        }

        /// <summary>
        ///  リソース上の値を返す処理
        /// </summary>
        public override uint GetValue(int iCol = -1)
        {
            // 選択IDを返す
            uint dwRetValue = 0;
            // The clipboard value is the raw selection ID, not its name. SetValue is not
            // overridden here, so a paste through SetValue leaves this item unchanged.
            GetValueSelectID(ref dwRetValue);

            return dwRetValue;
        }

        #endregion //implements
    }

}
