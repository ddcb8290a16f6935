/*
 * Holds the editing state of the email send address list. It keeps one string per grid row,
 * normally padded to MailAddressMaxNum (10) entries, plus a modified flag and an error flag. Grid
 * rows are 1-based and map to list index row minus 1 through ConvRowToIndex. Rows outside the list
 * read as an empty string, and writes to them are ignored. InitializeItemInfo connects the class's
 * own EntityAccessor and loads the list, and RegistEditValue writes the list back. The row setters
 * return EdittingData that describes the change for callers to record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class EmailAddressItemInfo
    {
        /// <summary>
        /// The accessor must be connected, through InitializeEntityAccessor, before InitializeItem
        /// or RegistEditValue can reach the entity.
        /// </summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>
        /// The list starts empty, so any row lookup before InitializeItem falls out of range and
        /// yields an empty string.
        /// </summary>
        private List<string> m_szEditValueList { get; set; }

        private bool m_bItemError;
        private uint m_MailAddressMaxNum;

        public EmailAddressItemInfo()
        {
            m_EntityAccessor = new EntityAccessor();
            // The maximum is fixed here and sets both the padding length and the number of rows
            // RestoreDefaultValue visits.
            m_MailAddressMaxNum = 10;
            SetError(false);
            m_szEditValueList = new List<string>();
        }

        /// <summary>
        /// Entityアクセスクラスを接続する　
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">子エレメント名</param>
        /// <returns>true：成功</returns>
        /// <returns>false：失敗</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>
        /// アイテムID取得
        /// </summary>
        /// <returns>項目ID</returns>
        public uint ItemID
        {
            get { return 0x00000064; }
        }

        /// <summary>
        /// 項目名取得
        /// </summary>
        public string ItemName
        {
            get
            {
                StringResource StrRes = StringResource.Instance;
                return (StrRes.GetString(GXW3StringID.ID_STR_SIMPLEEDITOR_EMAIL_ADDRESS_SEND_ADDRESS_LIST));
            }
        }

        /// <summary>
        /// NodeID取得
        /// </summary>
        public uint NodeID
        {
            get { return NID.ENET_Email_SendAddressList; }
        }

        /// <summary>
        /// 説明文取得
        /// </summary>
        public string Description
        {
            get
            {
                StringResource StrRes = StringResource.Instance;
                return (StrRes.GetString(GXW3StringID.ID_STR_SIMPLEEDITOR_EMAIL_ADDRESS_SEND_ADDRESS_LIST_DESCRIPTION));
            }
        }

        /// <summary>
        /// デフォルト値取得
        /// </summary>
        public string DefaultValue
        {
            // The empty string is the default that IsDefaultValue, RestoreDefaultValue and
            // CheckDataStatus compare against.
            get { return string.Empty; }
        }

        /// <summary>
        /// 値が変更されているかを保持
        /// </summary>
        /// <value>true：変更あり</value>
        /// <value>false：変更なし</value>
        public bool Modified
        {
            get;
            set;
        }

        /// <summary>
        /// メールアドレスの最大数
        /// </summary>
        public uint MailAddressMaxNum
        {
            get { return m_MailAddressMaxNum; }
        }

        /// <summary>
        /// アイテム情報を編集値で初期化
        /// 指定要素の編集値をアイテム情報へ読み込み、最大数まで空文字で埋める
        /// </summary>
        /// <returns>false：初期化失敗</returns>
        /// <returns>true：初期化成功</returns>
        public bool InitializeItem()
        {
            List<string> szEdittingValueList = new List<string>();
            // A non-zero return is a failure. In that case the current list is left untouched.
            uint ret = m_EntityAccessor.GetEditingValue_MailAddressList(this.NodeID, ref szEdittingValueList);
            if (ret != 0)
            {
                return false;
            }

            // Pads the list with empty strings up to the maximum. Example: 3 stored addresses gain
            // 7 blanks, giving 10 entries. A list already longer than the maximum is kept as it
            // is.
            for (int i = szEdittingValueList.Count; i < MailAddressMaxNum; i++)
            {
                szEdittingValueList.Add("");
            }

            // The list is replaced only after a successful read, so a failed reload keeps the
            // previous edits.
            m_szEditValueList = szEdittingValueList;

            return true;
        }

        /// <summary>
        /// 文字列取得
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="szString">引数文字列</param>
        public void GetValueString(int iRow, ref string szString)
        {
            szString = GetmEditValueData(iRow);
        }

        /// <summary>
        /// 文字列取得
        /// </summary>
        public List<string> GetValueString()
        {
            return m_szEditValueList;
        }

        /// <summary>
        /// 文字列設定
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="szString">設定文字列</param>
        public EdittingData SetValueString(int iRow, string szString)
        {
            EdittingData edittingdata = new EdittingData();
            // An unchanged value leaves the EdittingData as newly constructed, and Modified keeps
            // its state.
            if (szString != GetmEditValueData(iRow))
            {
                edittingdata.Col = 1;
                edittingdata.Row = iRow;
                // The old value is read before the list is overwritten, so BeforeString holds the
                // previous address.
                edittingdata.BeforeString = GetmEditValueData(iRow);
                edittingdata.AfterString = szString;
                SetmEditValueData(iRow, szString);
                Modified = true;
            }

            return edittingdata;
        }

        /// <summary>
        /// アイテム編集値をエンティティ編集値へ書き込む
        /// </summary>
        /// <returns>true：成功</returns>
        /// <returns>false：失敗</returns>
        public bool RegistEditValue()
        {
            List<string> sendAdresselist = new List<string>();
            bool IsSameAddress = true;
            foreach (string mailaddress in m_szEditValueList)
            {
                // Every entry, blanks included, is copied in row order.
                sendAdresselist.Add((String)mailaddress);
                if (!mailaddress.Equals(""))
                {
                    IsSameAddress = false;
                }
            }

            // If every entry is blank, an empty list is sent instead of 10 empty strings. If any
            // entry has text, all entries are sent, blanks included.
            if (IsSameAddress)
            {
                sendAdresselist.Clear();
            }

            uint ret = m_EntityAccessor.SetEditingValue_MailAddressList(this.NodeID, ref sendAdresselist);
            if (ret != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デフォルト値に復帰
        /// </summary>
        public EdittingData RestoreDefaultValue(int iRow, int iCol = 1)
        {
            EdittingData edittingdata = new EdittingData();
            // Only rows that differ from the default produce a filled EdittingData and set
            // Modified.
            if (!IsDefaultValue(iRow))
            {
                edittingdata.Col = iCol;
                edittingdata.Row = iRow;
                edittingdata.BeforeString = GetmEditValueData(iRow);
                edittingdata.AfterString = DefaultValue;
                SetmEditValueData(iRow, DefaultValue);
                Modified = true;
            }

            return edittingdata;
        }

        /// <summary>
        /// 編集値がデフォルト値と一致するか判定する
        /// 特に指定がない場合は全行をチェック
        /// 編集値とデフォルト値との比較
        /// </summary>
        /// <returns>true：一致する</returns>
        /// <returns>false：一致しない</returns>
        public virtual bool IsDefaultValue(int iRow = -1)
        {
            bool bRetCode = true;
            // With iRow -1, the result is true only when every entry is empty, which includes an
            // empty list. For a single row, an out-of-range row also counts as default, because
            // bRetCode stays true.
            if (-1 == iRow)
            {
                foreach (string szStr in m_szEditValueList)
                {
                    if (DefaultValue != szStr)
                    {
                        bRetCode = false;
                        break;
                    }
                }
            }
            else
            {
                int GridListIndex = 0;
                if (ConvRowToIndex(iRow, out GridListIndex))
                {
                    bRetCode = DefaultValue == m_szEditValueList[GridListIndex];
                }
            }

            return bRetCode;
        }

        /// <summary>
        /// 文字列の解析
        /// 外部モジュールから受け取った文字列を解析して入力チェック
        /// （この時点では編集値の代入は行わない。）
        /// </summary>
        /// <param name="szString">引数文字列</param>
        /// <param name="szReviceString">修正後文字列</param>
        /// <returns>解析エラー情報</returns>
        public uint TryParse(string szString, ref string szReviceString)
        {
            // この項目にはチェックをしないで完了にする。
            uint dwResult = 0;
            // No check is done: the revised string equals the input and the result is always 0.
            szReviceString = szString;

            return dwResult;
        }

        /// <summary> 変更状態とエラー状態を解除する </summary>
        /// <returns>false：反映失敗</returns>
        /// <returns>true：反映成功</returns>
        public bool ApplyEditValue()
        {
            // Only the flags are reset; the entity is written by RegistEditValue, not here.
            Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 値が変更されているか評価したものを返却する
        /// 各アイテムは変更したら、それが判るようにしておく
        /// </summary>
        /// <returns>true：変更あり</returns>
        /// <returns>false：変更なし</returns>
        public bool IsModified()
        {
            return Modified;
        }     

        /// <summary> 説明文を返却する </summary>
        /// <returns>説明文</returns>
        public string GetDescription()
        {
            return Description;
        }

        /// <summary>
        /// 状態取得
        /// </summary>
        /// <returns>0： PAD_DATA_OK</returns>
        /// <returns>1： PAD_DATA_CHANGE</returns>
        /// <returns>2： PAD_DATA_ERROR</returns>
        public ushort CheckDataStatus()
        {
            // The error flag takes priority over the values. Example: a single filled row with no
            // error gives WARNING.
            if (IsError())
            {
                return (ushort)EnErrStatus.ERROR;
            }

            if (!IsDefaultValue())
            {
                return (ushort)EnErrStatus.WARNING;
            }

            return (ushort)EnErrStatus.NORMAL;
        }

        /// <summary>
        /// クリップボードへの出力文字列取得　
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>クリップボードへの文字列</returns>
        public string GetClipString(int iRow, int iCol)
        {
            string szClipString = string.Empty;
            int GridListIndex = 0;
            // A row outside the list gives an empty string for every column.
            if (!ConvRowToIndex(iRow, out GridListIndex))
            {
                return string.Empty;
            }

            switch (iCol)
            {
                //1列目にシーケンス番号をコピー
                case 0:
                    // Example: row 3 copies as "3", matching the sequence number shown in column
                    // 0.
                    szClipString = iRow.ToString();
                    break;
                case 1:
                    szClipString = m_szEditValueList[GridListIndex].ToString();
                    break;
                default:
                    szClipString = string.Empty;
                    break;
            }
            return szClipString;
        }

        /// <summary>
        /// 読み取り専用カラム判定処理
        /// </summary>
        /// <param name="iCol">列</param>
        /// <returns>false：編集可能</returns>
        /// <returns>true：編集不可</returns>
        public virtual bool IsReadOnlyCol(int iCol = -1)
        {
            // Only column 0, the sequence number, is read-only. The default argument of -1 returns
            // false.
            if (0 == iCol)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 項目情報初期化
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">子エレメント名</param>
        /// <returns>false：失敗</returns>
        /// <returns>true：成功</returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // The item is loaded only once the accessor has connected.
            if (!this.InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            return this.InitializeItem();
        }

        /// <summary>
        /// 行番号からリスト添え字へ変換する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iListIndex">リスト添え字へ変換済</param>
        /// <returns>true：変換済</returns>
        /// <returns>false：範囲外</returns>
        private bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Example: row 1 maps to index 0. Row 0 gives -1 and returns false, and row 11 with 10
            // entries gives index 10 and also returns false.
            iListIndex = iRow - 1;
            return m_szEditValueList.Count > iListIndex && !(0 > iListIndex);
        }

        /// <summary>
        /// メールアドレスの編集値を取得する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <returns>メールアドレス</returns>
        private string GetmEditValueData(int iRow)
        {
            int GridListIndex = 0;
            if (ConvRowToIndex(iRow, out GridListIndex))
            {
                return m_szEditValueList[GridListIndex];
            }

            return "";
        }

        /// <summary>
        /// メールアドレスの編集値をクラス変数に設定する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="szString">変更するメールアドレス</param>
        private void SetmEditValueData(int iRow, string szString)
        {
            int GridListIndex = 0;
            if (ConvRowToIndex(iRow, out GridListIndex))
            {
                m_szEditValueList[GridListIndex] = szString;
            }
        }

        public void SetError(bool value)
        {
            // Only the flag is stored. ApplyEditValue clears it, and the controller sets it from
            // checker results.
            m_bItemError = value;
        }

        public bool IsError()
        {
            return m_bItemError;
        }



    }
}
