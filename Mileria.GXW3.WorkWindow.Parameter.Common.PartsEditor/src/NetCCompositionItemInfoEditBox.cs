/*
 * Holds one unsigned setting as the decimal text m_szEditValue, which is loaded at initialisation,
 * edited through the string API and written back to the entity on registration. InitializeItem
 * reads the value from the entity node or, for other model kinds, parses the default text.
 * SetValueString and RestoreDefaultValue record before and after text in an EdittingData, mark the
 * item modified and raise a change event for the MNETH kind. RegistEditValue then converts the
 * text back to a number and stores it at NodeID. CreateItemInfo must have set the category, model
 * kind and accessor before InitializeItem runs.
 */
using System;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>構成編成情報格納パーツベースクラス</summary>
    public class NetCCompositionItemInfoEditBox : NetCCompositionItemInfo
    {
        /// <summary>デフォルト値</summary>
        private string m_szDefaultValue;
        /// <summary>設置パーツの編集値</summary>
        private string m_szEditValue;

        /// <summary>コンストラクタ</summary>
        public NetCCompositionItemInfoEditBox(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            m_szDefaultValue = "";
            m_szEditValue = "";
        }

        /// <summary>デフォルト値</summary>
        public string DefaultValue
        {
            get { return m_stWndStructItemInfo.stSetItemData[0].szDefaultValue; }
        }

        /// <summary>追加情報１</summary>
        public int SubInfo1
        {
            get { return m_stWndStructItemInfo.stSetItemData[0].iSubInfo1; }
        }

        /// <summary>追加情報２</summary>
        public int SubInfo2
        {
            get { return m_stWndStructItemInfo.stSetItemData[0].iSubInfo2; }
        }
        /// <summary>初期化処理</summary>
        public override bool InitializeItem()
        {
            // The default text is captured once here, and RestoreDefaultValue and IsDefaultValue
            // compare against this copy.
            m_szDefaultValue = DefaultValue;
            uint dwValue = 0;

            if (NetCCompositionCompareKind.IsNetCComposition(ModuleFuncKindValue, CategoryID) || NetCCompositionCompareKind.IsMasterStation(ModuleFuncKindValue))
            {

                // For composition or master-station kinds, the current value is read from the
                // entity node. A non-zero error code fails initialisation, so CreateItemInfo
                // returns null for this item.
                uint dwErrCode = m_EntityAccessor.GetEditingValue_UInteger(NodeID, ref dwValue);
                if (0 != dwErrCode)
                {
                    return false;
                }
            }
            else
            {
                // An empty or non-numeric default leaves dwValue at 0, so the item starts as "0".
                uint.TryParse(DefaultValue, out dwValue);
            }
			// The stored text is always the decimal form of dwValue; for example, an entity value
			// of 12 becomes "12".
			m_szEditValue = dwValue.ToString(); // データ設定
            return true;
        }

        /// <summary>表示値取得</summary>
        public override void GetValueString(ref string szString, int iRow = -1, int iCol = -1)
        {
            szString = m_szEditValue;
        }

        /// <summary>表示値設定</summary>
        public override EdittingData SetValueString(string szString, int iRow = -1, int iCol = -1)
        {
            EdittingData edit = new EdittingData();
            String szReviceString = szString;
            uint dwValue = 0;

            // The parse result code is not checked. szReviceString starts as the raw input, and
            // TryParse replaces it only for empty input, which becomes "0", or for input that
            // parses.
            TryParse(szString, iRow, iCol, false, ref szReviceString, ref dwValue);
            // Text equal to the current value produces no change. The returned EdittingData then
            // keeps its default fields and no event is raised.
            if (szReviceString != m_szEditValue)
            {
                // 変更を通知
                edit.Col = (int)ItemID;
                // A single value has no row, so the row is -1 and the item ID stands in for the
                // column.
                edit.Row = -1;
                edit.BeforeString = m_szEditValue;
                edit.AfterString = szReviceString;

                m_szEditValue = szReviceString;

                // 構成編成情報の変更内容を記憶
                if (NetCCompositionCompareKind.IsNetCComposition(ModuleFuncKindValue, CategoryID))
                {
                    // Only the composition kind sets the modified mark here, whereas
                    // RestoreDefaultValue sets it for every kind.
                    Modified = true;
                }

                // The event carries the adjusted text, for example "0" when the user cleared the
                // box.
                NotifyChange(szReviceString);
            }

            return edit;
        }

        /// <summary>編集データ登録</summary>
        public override bool RegistEditValue()
        {
            return RegistValue(m_szEditValue);
        }

        /// <summary>編集データ登録</summary>
        public override bool RegistEditValue(string szEditValue, int iStaIndex = -1, int iCol = -1)
        {
            return RegistValue(szEditValue);
        }

        /// <summary>標準値戻し</summary>
        public override EdittingData RestoreDefaultValue(int iRow = -1, int iCol = -1)
        {
            // 初期値取得
            EdittingData edit = new EdittingData();

            // Restoring does nothing when the value already equals the default captured at
            // initialisation.
            if (m_szEditValue != m_szDefaultValue)
            {
                Modified = true;
                edit.Col = (int)ItemID;
                edit.Row = -1;
                edit.BeforeString = m_szEditValue;
                edit.AfterString = m_szDefaultValue;
                m_szEditValue = m_szDefaultValue;

                NotifyChange(m_szEditValue);
            }

            return edit;
        }

        /// <summary>初期値判定</summary>
        public override bool IsDefaultValue(int iRow = -1, int iCol = -1)
        {
            // 局別全体の設定
            if (NetCCompositionCompareKind.IsStationInherentSetting(ModuleFuncKindValue, this.CategoryID))
            {
                // A station-inherent setting always counts as default, so CheckDataStatus reports
                // 0 for it unless an error flag is set.
                return true;
            }

            return (m_szEditValue == m_szDefaultValue) ? true : false;
        }

        /// <summary>文字列データ解析</summary>
        public override uint TryParse(string szString, int iStaIndex, int iCol, bool bMessage, ref string szReviceString, ref uint dwValue)
        {
            uint iErrorCode = 0;
            string szData = szString;

            // Empty input yields "0" with result code 0, and dwValue keeps the caller's value.
            if (string.IsNullOrEmpty(szData))
            {
                //空文字の場合には、0とする.
                szReviceString = "0";
            }
            else
            {
                uint dwDataValue = 0;

                // uint.TryParse fails on text such as "-1", "abc" or anything above 4294967295.
                // Result code 2 is returned, and szReviceString and dwValue are left unchanged.
                if (!uint.TryParse(szData, out dwDataValue))
                {
                    iErrorCode = 2;
                }
                else
                {
                    // The text is upper-cased with the culture from GXW3CultureInfo before being
                    // stored as the revised string.
                    szReviceString = szData.ToUpper(GXW3CultureInfo.CurrentCulture);  // 小文字を大文字に変換して設定する
                    dwValue = dwDataValue;
                }
            }

            return iErrorCode;
        }

        /// <summary>コピー時使用項目文字列取得</summary>
        public override string GetClipString(int iStaIndex = 0, int iCol = -1)
        {
            return m_szEditValue;
        }

        /// <summary>データ取得</summary>
        public override uint GetValue(int iStaIndex = 0, int iCol = -1)
        {
            uint dwData = 0;
            // Text that does not parse as an unsigned integer is reported as 0.
            uint.TryParse(m_szEditValue, out dwData);
            return dwData;
        }

        /// <summary>データ設定</summary>
        public override EdittingData SetValue(uint dwSetValue, int iStaIndex = 0, int iCol = -1)
        {
            // Unlike SetValueString, this overwrites the value without marking the item modified,
            // raising an event or recording before and after text.
            m_szEditValue = dwSetValue.ToString();
            return new EdittingData();
        }

        /// <summary>テキストボックス内容変更時チェック</summary>
        public override bool CheckChangeEdit(string szEditStr)
        {
            // 前バージョンのシステムでは、前局前列参照処理を行っていたが
            // GXW3に於いては、入力規則(InputAssist)を適用したため
            // 必要がなくなったため、当該メソッドは単純に比較を行うように変更

            if (szEditStr != m_szEditValue)
            {
                // The result is true whenever the typed text differs from the stored value, and
                // false when it is identical.
                return true;
            }
            return false;
        }
        /// <summary>説明文取得</summary>
        public override string GetDescription(int iCol=0)
        {
            // Unlike the other members, which always read row 0, this indexes the row list by
            // iCol, so an iCol beyond the list throws.
            return m_stWndStructItemInfo.stSetItemData[iCol].szDescription;
        }
        #region プライベートメソッド

        /// <summary>登録値編集登録</summary>
        private bool RegistValue(string szValue)
        {
            // 局別全体の設定
            if (NetCCompositionCompareKind.IsStationInherentSetting(ModuleFuncKindValue, CategoryID))
            {
                // Station-inherent settings report success without writing anything to the entity.
                return true;
            }
            
            if (string.IsNullOrEmpty(szValue))
            {
                // Empty text is rejected before anything is written, so the entity keeps its
                // previous value.
                return false;
            }

            uint dwValue = 0;
            // A string that does not parse is written as 0.
            uint.TryParse(szValue, out dwValue);
            // エンティティに編集値を設定
            uint dwErrCode = m_EntityAccessor.SetEditingValue_UInteger(NodeID, ref dwValue);
            // A non-zero code from the entity write makes registration fail.
            if (0 != dwErrCode)
            {
                return false;
            }

            return true;
        }

        /// <summary>変更通知</summary>
        private void NotifyChange(string data)
        {
            // Events are raised only for the MNETH composition kind, and only when the event
            // transfer has this node registered under the connected element ID.
            if (NetCCompositionCompareKind.IsNetCComposition_MNETH(ModuleFuncKindValue, CategoryID))
            {
                if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID))
                {
                    ParamEventArgs eventargs = new ParamEventArgs();
                    eventargs.String = data;

                    m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, eventargs);
                }
            }
        }
        #endregion
    }
}
