using System;
using System.Globalization;

using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザー設定事項情報を制御するクラス。
    /// </summary>
    public class UserDefinedSettingItemController
    {
        /// <summary>
        /// ユーザー設定引出ID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// 子要素名称
        /// </summary>
        private String m_szChildElementName;

        /// <summary>
        /// イベント伝達クラスのインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// ユーザー設定事項情報を保持するコンテナ
        /// </summary>
        private UserDefinedSettingItemInfo ItemInfo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether modified.
        /// </summary>
        /// <value>
        ///   <c>true</c> if modified; otherwise, <c>false</c>.
        /// </value>
        public bool Modified { get; set; }

        /// <summary>
        /// UserDefinedSettingItemControllerクラスのコンストラクタです。
        /// </summary>
        /// <param name="EventTransferInstance">イベント伝達クラスのインスタンス</param>
        /// <remarks>
        /// デフォルトのコンストラクタが呼ばれることはありませんので、定義しない。
        /// </remarks>
        public UserDefinedSettingItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            ItemInfo = new UserDefinedSettingItemInfo();
        }

        /// <summary>
        /// ユーザー設定事項内包数を取得する
        /// </summary>
        /// <value>
        /// ユーザー設定事項内包数
        /// </value>
        public int ItemCount
        {
            get
            {
                return ItemInfo.ItemCount;
            }
        }

        /// <summary>
        /// データを初期化する
        /// </summary>
        /// <param name="llElementID">Unit列挙ID</param>
        /// <param name="szChildElementName">子要素名称</param>
        /// <returns>初期化できたか(true:できた,false:出来なかった)</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            return true;
        }

        /// <summary>
        /// 編集情報ユニットを構築する(1回しか呼ばれない想定で作ってます)
        /// </summary>
        /// <returns>構築できたか(true:できた,false:出来なかった)</returns>
        public bool BuildItemInfoArray()
        {
            // This uses the element ID and child name stored by Initialize, so Initialize must run
            // first or the zero ID and empty name are used.
            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
        }

        /// <summary>
        /// 編集データを制御部に登録する
        /// </summary>
        /// <returns>登録できたか(true:できた,false:出来なかった)</returns>
        public bool RegistEditValue()
        {
            return ItemInfo.RegistEditValue();
        }

        /// <summary>
        /// セルの値を設定する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szString">値</param>
        /// <returns>編集情報データクラスのインスタンス</returns>
        public EdittingData SetValueString(int iRow, int iCol, String szString)
        {
            // Rows are 1-based on the grid side and indexes are 0-based in ItemInfo, so row 1 maps
            // to index 0.
            int iIndex = iRow - 1;
            EdittingData Edit = new EdittingData();

            String szBeforeWord = ItemInfo.GetValueString(iIndex);
            // The value is upper-cased before comparing, so typing "ff" over "FF" is seen as no
            // change and records no edit.
            String szAfterWord = szString.ToUpper(GXW3CultureInfo.CurrentCulture);

            // Only column 1 holds an editable value; edits to other columns and unchanged values
            // return an empty EdittingData instead of null.
            if ((szBeforeWord != szAfterWord) && (iCol == 1))
            {
                ItemInfo.SetValueString(iIndex, szAfterWord);
                Edit = CreateEdittingData(iRow, iCol, szBeforeWord, szAfterWord);
            }
            return Edit;
        }

        /// <summary>
        /// 値を取得する
        /// </summary>
        /// <param name="iRow">取得を行いたい行</param>
        /// <returns>行に対応した値</returns>
        public String GetValueString(int iRow)
        {
            int iIndex = iRow - 1;
            return ItemInfo.GetValueString(iIndex);
        }

        /// <summary>
        /// デフォルト値に復元する
        /// </summary>
        /// <param name="iRow1">デフォルトに戻す範囲の始まり、初期値は-1(指定なしの場合は全部)</param>
        /// <param name="iRow2">デフォルトに戻す範囲の終わり、初期値は-1(指定なしで、R1にだけ値が入っている場合は当該行のみになる)</param>
        /// <returns>操作データのインスタンス</returns>
        public OperationData RestoreDefaultValue(int iRow1 = -1, int iRow2 = -1)
        {
            // With no arguments the whole range 1..ItemCount is restored. With only iRow1 given,
            // iEnd falls back to iRow1, so only that row is restored. With ItemCount
            // 0 the loop does not run.
            int iStart = (iRow1 == -1) ? 1 : iRow1;
            int iEnd = (iRow2 == -1) ? ((iRow1 == -1) ? 1 + ItemCount - 1 : iRow1) : iRow2;
            OperationData OperationData = new OperationData();

            for (int i = iStart; i <= iEnd; i++)
            {
                int iIndex = i - 1;

                // Rows already at the default add no entry, so the returned OperationData holds
                // only real changes and may be empty.
                if (ItemInfo.DefaultValue != ItemInfo.GetValueString(iIndex))
                {
                    // The edit record is made before the value is overwritten so that BeforeString
                    // keeps the old value for undo.
                    EdittingData Edit = CreateEdittingData(i, 1, ItemInfo.GetValueString(iIndex), ItemInfo.DefaultValue);
                    OperationData.AddData(Edit);

                    ItemInfo.SetValueString(iIndex, ItemInfo.DefaultValue);
                }
            }
            return OperationData;
        }

        /// <summary>
        /// 編集データをまとめるクラスを作る
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="beforeString">変更前文字列</param>
        /// <param name="afterString">変更後文字列</param>
        /// <returns>編集情報データクラスのインスタンス</returns>
        private EdittingData CreateEdittingData(int row, int col, string beforeString, string afterString)
        {
            // Any recorded edit marks the controller as modified; the flag is never cleared here.
            Modified = true;

            EdittingData data = new EdittingData()
            {
                Col = col,
                Row = row,
                BeforeString = beforeString,
                AfterString = afterString
            };

            return data;
        }

        /// <summary>
        /// デフォルト値であるか
        /// </summary>
        /// <returns>デフォルト値であるか(true:デフォルト値と同じ,false:デフォルト値と同じでは無い)</returns>
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue();
        }

        /// <summary>
        /// データ編集状態ステータスを取得
        /// </summary>
        /// <returns>データ編集状態ステータス</returns>
        public UInt16 CheckDataStatus()
        {
            UInt16 Ret = (UInt16)EnErrStatus.NORMAL;

            // Only two states are reported here: Valid when every value equals the default,
            // otherwise Modified.
            if (IsDefaultValue() == false)
            {    // 変更時
                Ret = (UInt16)EnErrStatus.WARNING;
            }

            return Ret;
        }

        /// <summary>
        /// 指定されたNodeIDを持っているかチェックする
        /// </summary>
        /// <param name="dwNodeID">NodeID</param>
        /// <returns>処理結果(true:NodeIDを持っている,false:NodeIDを持っていない)</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            return dwNodeID == ItemInfo.NodeID;
        }

        /// <summary>
        /// 入力文字列チェック（0x0000～0xFFFF）
        /// </summary>
        /// <param name="szInputData">入力文字列</param>
        /// <returns>処理結果(true:OK,false:NG)</returns>
        public bool CheckInputString(String szInputData)
        {
            UInt32 dwValue = 0;

            // Null or empty input counts as valid, so clearing a cell is never refused here.
            if (string.IsNullOrEmpty(szInputData))
            {
                return true;
            }

            // NumberStyles.HexNumber takes only hex digits with optional surrounding white space,
            // so "0x" prefixes and signs fail the parse. Values above FFFF parse as UInt32 and are
            // then rejected by the range check, e.g. "10000" gives 0x10000 and returns false.
            if (UInt32.TryParse(szInputData, NumberStyles.HexNumber, null, out dwValue) == true  &&
                0x0000FFFF >= dwValue)
            {

                return true;
            }

            return false;
        }
    }
}
