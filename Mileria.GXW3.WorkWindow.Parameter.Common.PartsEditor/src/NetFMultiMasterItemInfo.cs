/*
 * Drives the multi-master settings grid of a parts editor. It links to the stored parameter
 * entity, loads the station rows into a MultiMasterControl, and answers the grid's cell reads,
 * writes, default checks and error queries. InitializeItemInfo is the entry point and must succeed
 * first: it connects the EntityAccessor and keeps the window info whose node ID keys every load
 * and save. Grid rows become list indexes by subtracting m_iDispEnableStartIndex, and cell edits,
 * restores and the Modified flag all pass through m_EditControl. TryParse range-checks and rounds
 * input, per-cell error flags live in m_bItemError, and RegistEditValue writes the rows back to
 * the entity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>MultiMasterItemInfo</summary>
    public partial class NetFMultiMasterItemInfo
    {
        /// <summary>EntityAccessorクラスのインスタンス</summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>WindowInfo取得結果</summary>
        private ST_PARAM_WNDINFO_MULTIMASTER_ITEM m_stWndStructInfo;

        /// <summary>Modifiedフラグ</summary>
        private bool m_bModified;

        /// <summary>編集有効エリア</summary>
        public MultiMasterControl m_EditControl;

        /// <summary>入力エラー配列（値ﾁｪｯｸで利用）</summary>
        private bool[,] m_bItemError;

        /// <summary>
        /// wndinfo情報は親パーツエディタから渡される
        /// </summary>
        public NetFMultiMasterItemInfo()
        {
            // 構造体要素の初期化
             m_stWndStructInfo.Clear();

            // クラスとして初期化しておく
            m_EntityAccessor = new EntityAccessor();

            m_EditControl = new MultiMasterControl();

            m_bModified = false;
            // The second dimension is m_iTitleMultiRWrwLastCol + 1 so grid column numbers index it
            // directly. The first dimension is the list index from ConvRowToIndex.
            m_bItemError = new bool[m_iDispUseAreaCount, m_iTitleMultiRWrwLastCol + 1];
            // エラー配列初期化
            ClearError();
        }



        /// <summary>NetFMulti接続処理を行う</summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">Child Element Name</param>
        /// <returns>TRUE：成功／FALSE：失敗</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // Loading and saving both go through this accessor, so they depend on this connection
            // succeeding.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }



        #region ■ ﾌﾟﾛﾊﾟﾃｨ



        /// <summary>
        /// ノードID
        /// </summary>
        public uint NodeID
        {
            // Taken from the window info stored by InitializeItemInfo. It selects the node for
            // GetEditingValue_MultiMaster and SetEditingValue_MultiMaster, so it is only
            // meaningful after that call.
            get { return m_stWndStructInfo.dwNodeID; }
        }

        /// <summary>CMN Network No説明文</summary>
        public string DescriptionNetworkNo
        {
            get { return StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_PARTS_EDITOR_MULTI_NETWORKNO); }
        }
        /// <summary>CMN RX/RY送信ポイント説明文</summary>
        public string DescriptionRXYPoint
        {
            get { return StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_PARTS_EDITOR_MULTI_RXRYPOINT); }
        }
        /// <summary>CMN RWr/RWw送信ポイント説明文</summary>
        public string DescriptionRWrwPoint
        {
            get { return StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_PARTS_EDITOR_MULTI_RWRWPOINT); }
        }

        /// <summary>マルチマスタ機能の子局数</summary>
        public uint MultiMasterCount
        {
            // Number of rows InitializeItem asks MultiMasterControl to create.
            get { return 4; }
        }
        /// <summary>RXY末尾ｱﾄﾞﾚｽ</summary>
        public uint RXYLastAddress
        {
            // Highest RX/RY address. Reallocation packs blocks downward from it, and CheckMinMax
            // accepts point counts up to this plus one, 0x4000.
            get { return 0x3FFF; }
        }
        /// <summary>RWw/RWr末尾ｱﾄﾞﾚｽ</summary>
        public uint RWrwLastAddress
        {
            // Highest RWw/RWr address. Point counts up to this plus one, 0x2000, pass CheckMinMax.
            get { return 0x1FFF; }
        }
        /// <summary>RX/RY ﾈｯﾄﾜｰｸ番号単位ﾋﾞｯﾄ数</summary>
        public uint RXYInputUnit
        {
            // TryParse rounds RX/RY point counts up to a multiple of this. The limit 0x4000 is
            // itself a multiple of 16, so a count that passed the range check never rounds past
            // it.
            get { return 16; }
        }
        /// <summary>RWw/RWr ﾈｯﾄﾜｰｸ番号単位ﾜｰﾄﾞ数</summary>
        public uint RWrwInputUnit
        {
            // Rounding unit for RWw/RWr point counts. 0x2000 is a multiple of 4, so rounding stays
            // within range.
            get { return 4; }
        }

        /// <summary>
        /// パラメータ変更フラグ
        /// </summary>
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }
        #endregion

        #region ■ メソッド郡



        /// <summary>
        /// NetFMultiダイアログ 初期値セット
        /// </summary>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        public virtual bool InitializeItem()
        {
            //編集対象エリアﾘｽﾄに必要な編集領域ｵﾌﾞｼﾞｪｸﾄを作成
            m_EditControl.InitializeItem(MultiMasterCount, RXYLastAddress, RWrwLastAddress);
            // The rows must exist before loading, because SetEditValueList writes into existing
            // rows by index.
            return LoadEditingValue();
        }

        /// <summary>
        /// 各アイテムの初期値取得
        /// </summary>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        private bool LoadEditingValue()
        {
            List<ST_PARAM_MULTIMASTERFUNC_SETTING> EditValueList= new List<ST_PARAM_MULTIMASTERFUNC_SETTING>();
            //編集対象情報を取得
            uint result = m_EntityAccessor.GetEditingValue_MultiMaster(NodeID, ref EditValueList);
            // On failure the rows keep the blank values they were created with, and false is
            // returned.
            if (result != ParamErr.Success)
            {
                return false;
            }
            //編集対象エリアﾘｽﾄに値を設定
            m_EditControl.SetEditValueList(EditValueList);
            return true;
        }

        /// <summary>
        /// 各アイテムの値を編集領域情報に保存
        /// </summary>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        private bool SaveEditingValue()
        {
            // Filled from the current rows, with blanks already mapped to 0 or 0xFFFF, then
            // written to the entity for NodeID.
            List<ST_PARAM_MULTIMASTERFUNC_SETTING> EditValueList;
            //画面から編集対象エリアﾘｽﾄに値を取得
            m_EditControl.GetEditValueList(out EditValueList);

            //編集対象情報に登録する
            uint result = m_EntityAccessor.SetEditingValue_MultiMaster(NodeID, ref EditValueList);
            if (result != ParamErr.Success)
            {
                // SaveEditingValue never touches Modified, so a failed write leaves the flag as it
                // was.
                return false;
            }
            return true;
        }


        /// <summary>
        /// セル位置から設定値の文字列を取得
        /// </summary>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        /// <param name="szDst">[ O]設定値(文字列)</param>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        public virtual bool GetValueString(int iRow, int iCol, out string szDst)
        {
            // Preset so a row outside the display area returns false with an empty string.
            szDst = string.Empty;

            int iListIndex = 0;

            if (!ConvRowToIndex((int)iRow, out iListIndex)) { return false; }

            m_EditControl.GetValueString(iListIndex, (int)iCol, out szDst);


            return true;
        }


        /// <summary>
        /// 文字列を設定値にセル位置から設定
        /// </summary>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        /// <param name="szSrc">[I ]設定値(文字列)</param>
        /// <returns>編集前後情報</returns>
        public virtual EdittingData SetValueString(int iRow, int iCol, string szSrc)
        {
            //戻る値
            EdittingData EditData = new EdittingData();

            // ReadOnlyの列なら、処理を終了
            if (IsReadOnlyCol(iCol)) { return EditData; }

            //行数をたしてForm上の行＞リストインデックスへ変換
            int iListIndex = 0;
            // Read-only columns and rows outside the display area return EditData with no Row, Col
            // or AfterString filled in, and Modified is not set.
            if (!ConvRowToIndex((int)iRow, out iListIndex)) { return EditData; }


            //文字列から設定値に変換する
            if (m_EditControl.SetValueString(iListIndex, (int)iCol, szSrc))
            {
                // 編集情報を作成し、問題なければModifiedﾌﾗｸﾞを立てる
                if (CheckValueString(iRow, iCol, iListIndex, szSrc, ref EditData))
                {
                    // 編集した場合は、Modifyﾌﾗｸﾞをonする
                    Modified = true;
                }
            }
            //編集情報を返す
            return EditData;
        }




        /// <summary>
        /// 設定値文字列の正当性を判定
        /// </summary>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        /// <param name="iListIndex">[I ]編集アイテム内のID</param>
        /// <param name="szString">[I ]設定値文字列</param>
        /// <param name="EditData">[IO]編集情報</param>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        private bool CheckValueString(int iRow, int iCol, int iListIndex, string szString, ref EdittingData EditData)
        {
            // Always returns true because it only fills the edit record, so every change
            // MultiMasterControl accepts in SetValueString sets Modified. BeforeString is left as
            // the caller passed it in.
            bool bRet = true;

            // 文字列入力なしの場合
            if (string.IsNullOrEmpty(szString))
            {
                // Clearing a cell to empty is recorded as an edit with an empty value.
                szString = string.Empty;
            }

            // 編集情報を作成
            EditData.Col = iCol;
            EditData.Row = iRow;
            // Records the text as typed, not the normalized form stored in the row, so 032 stays
            // 032 here.
            EditData.AfterString = szString;

            // 正常終了

            return bRet;
        }


        /// <summary>
        /// 各アイテムの値を保存
        /// </summary>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        public bool RegistEditValue()
        {
            // EntityAccessorで編集内容をEntityに転写
            return SaveEditingValue();
        }


        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        /// <param name="iRowCount">[I ]行数</param>
        /// <param name="iColCount">[I ]列数</param>
        /// <returns>編集内容</returns>
        public OperationData RestoreDefaultValue(int iRow = -1, int iCol = -1, int iRowCount = 1, int iColCount = 1)
        {
            // Collects one EdittingData per cleared cell so the caller gets every change in one
            // operation.
            OperationData OperationData = new OperationData();

            // 行、列指定があれば指定箇所のみ更新する
            // 未指定の場合は全行、全項目を更新する
            int iSrcRowIndex = (iRow == -1) ? m_iDispEnableStartIndex : iRow ;
            // With no row given, this starts at the first display row and covers as many rows as
            // the list holds. With a row, it covers iRowCount rows starting there.
            int iEndRow      = (iRow == -1) ? m_EditControl.m_EditValueList.Count : iRowCount;
            for (int i = iSrcRowIndex; i < iEndRow + iSrcRowIndex; i++)
            {
                //行数をたしてForm上の行＞リストインデックスへ変換
                int iListIndex = 0;
                // The first row outside the display area ends the whole operation and returns the
                // cells cleared so far.
                if (!ConvRowToIndex((int)i, out iListIndex)) { return OperationData; }

                int iSrcColIndex = (iCol == -1) ? 1 : iCol;
                // With no column given, the loop runs m_iTitleMultiRWrwLastCol columns starting at
                // 1, which covers columns 1 through m_iTitleMultiRWrwLastCol.
                int iEndCol      = (iCol == -1) ? m_iTitleMultiRWrwLastCol : iColCount;
                for (int j = iSrcColIndex; j < iEndCol + iSrcColIndex; j++)
                {
                    //入力禁止欄はデフォルト値に戻しても意味がない
                    if ( !IsReadOnlyCol(j) )
                    {

                        string szOriginalText = "";
                        // Read before clearing so the old text can be recorded as BeforeString.
                        m_EditControl.GetValueString(iListIndex, j, out szOriginalText);
                        //対象のセルに値がある場合だけ戻す
                        if (!string.IsNullOrEmpty(szOriginalText))
                        {
                            // Set as soon as any non-empty editable cell is found.
                            Modified = true;

                            // 戻した結果を1件ずつｵﾍﾟﾚｰｼｮﾝ情報に登録する
                            EdittingData EdittingData = new EdittingData();
                            EdittingData.Col = j;
                            EdittingData.Row = i;
                            EdittingData.BeforeString = szOriginalText;
                            EdittingData.AfterString = string.Empty;
                            // Clearing a point column through m_EditControl also blanks that row's
                            // addresses and reallocates the other rows. Those address changes are
                            // not added to OperationData.
                            OperationData.AddData(EdittingData);

                            // 編集ﾘｽﾄの内容をｸﾘｱ
                            m_EditControl.SetValueString(iListIndex, j, string.Empty);
                        }
                    }
                }
            }
            return OperationData;
        }



        /// <summary>
        /// 指定した項目がデフォルト値になっているかどうか
        /// </summary>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        /// <returns>
        ///  true  : デフォルト値もしくは未入力
        ///  false : デフォルト値でない
        /// </returns>
        public virtual bool IsDefaultValue(int iRow = -1, int iCol = -1)
        {
            bool bRet = true;

            // 指定行が有れば指定行、無ければ全行、全項目をチェック
            int iRowBeginIndex = (iRow == -1) ? m_iDispEnableStartIndex : iRow ;
            // Both end indexes are inclusive. With no row given, m_iDispUseAreaCount rows are
            // checked. Read-only address columns are included in the check.
            int iRowEndIndex   = (iRow == -1) ? m_iDispEnableStartIndex + m_iDispUseAreaCount - 1 : iRow ;
            int iColBeginIndex = (iCol == -1) ? 1 :iCol;
            int iColEndIndex   = (iCol == -1) ? m_iTitleMultiRWrwLastCol : iCol;

            for (int i = iRowBeginIndex; i <= iRowEndIndex ; ++i)
            {
                int iListIndex = 0;
                if (!ConvRowToIndex(i, out iListIndex))
                {
                    // A row outside the display area ends the check as default; rows before it
                    // were already found empty.
                    return true;
                }

                for (int j = iColBeginIndex; j <= iColEndIndex ; ++j)
                {
                    string szString = "";

                    m_EditControl.GetValueString(iListIndex, j, out szString);

                    // 入力されている項目があればfalseを返す
                    if (!string.IsNullOrEmpty(szString))
                    {
                        return false;
                    }
                }
            }

            return bRet;
        }



        /// <summary>
        /// 入力欄チェック
        /// </summary>
        /// <param name="iCol">列</param>
        /// <param name="szTarget">文字列</param>
        /// <returns>入力チェック結果</returns>
        public virtual MultiMasterErrorCode TryParse(int iCol, ref string szTarget)
        {
            // 入力可能範囲チェック
            MultiMasterErrorCode errcode = CheckMinMax(szTarget, iCol);
            // A range or parse error is returned before any rounding, leaving szTarget as typed.
            if (MultiMasterErrorCode.NoError != errcode)
            {
                return errcode;
            }

            if (m_iTitleMultiNetWorkNoCol == iCol)
            {
                // Network numbers only need the range check, not rounding.
                return MultiMasterErrorCode.NoError;
            }

            // Any column other than RX/RY uses the RWw/RWr unit.
            uint uiByteUnit = (m_iTitleMultiRxYCol == iCol) ? RXYInputUnit : RWrwInputUnit;

            uint uiNum = 0;
            // Only point columns and empty input reach this line. Empty input gives 0, which
            // divides evenly and leaves szTarget unchanged.
            uint.TryParse(szTarget, out uiNum);
            uint uiSub = uiNum % uiByteUnit;
            // Example: RX/RY 20 with unit 16 leaves 4, so 12 is added and szTarget becomes 32;
            // RWw/RWr 5 becomes 8. The rounded text goes back through ref and is shown in a
            // message, and NoError is still returned.
            if (0 != uiSub)
            {
                // 入力単位で割り切れない場合は、端数を自動で繰り上げる
                uint uiAdd = uiNum;
                uiAdd += (uiByteUnit - uiSub);
                szTarget = uiAdd.ToString();
                MessageBox.Show(string.Format(StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_PARTS_EDITOR_MULTI_NOTIFICATIONINDIVISIBLE), uiByteUnit, szTarget), StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.STR_PARTS_EDITOR_PARTS_EDITOR),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return MultiMasterErrorCode.NoError;
        }



        /// <summary>
        /// 入力欄範囲チェック
        /// </summary>
        /// <param name="szTarget">審査文字列</param>
        /// <param name="iCol">列</param>
        /// <returns>入力範囲チェック結果</returns>
        private MultiMasterErrorCode CheckMinMax(string szTarget, int iCol)
        {
            // 空文字列の場合は、入力可能範囲でチェックしない
            if (string.IsNullOrEmpty(szTarget))
            {
                // Empty means not set and is accepted for every column, including ones the switch
                // below does not handle.
                return MultiMasterErrorCode.NoError;
            }

            uint uiNum = 0;
            // uint.TryParse fails on non-digits, negative numbers and values too large for uint,
            // so all of these are reported as the column's range error.
            if (!uint.TryParse(szTarget, out uiNum))
            {
                // 数値変換できないエラーも当該項目エラー
                if (m_iTitleMultiNetWorkNoCol == iCol)
                {
                    return MultiMasterErrorCode.NetworkRangeError;
                }
                else if (m_iTitleMultiRxYCol == iCol)
                {
                    return MultiMasterErrorCode.RXRYRangeError;
                }
                // 残りはRWとする
                return MultiMasterErrorCode.RWrwRangeError;
            }

            MultiMasterErrorCode code = MultiMasterErrorCode.NoError;
            switch (iCol)
            {
                // 入力最小値は1固定
                case m_iTitleMultiNetWorkNoCol:
                    {
                        if (1 > uiNum || 239 < uiNum)
                        {
                            code = MultiMasterErrorCode.NetworkRangeError;
                        }
                    }
                    break;
                case m_iTitleMultiRxYCol:
                    {
                        // Accepts 1 to 16384 (0x4000).
                        if (1 > uiNum || (RXYLastAddress + 1) < uiNum)
                        {
                            code = MultiMasterErrorCode.RXRYRangeError;
                        }
                    }
                    break;
                case m_iTitleMultiRWrwCol:
                    {
                        // Accepts 1 to 8192 (0x2000).
                        if (1 > uiNum || (RWrwLastAddress + 1) < uiNum)
                        {
                            code = MultiMasterErrorCode.RWrwRangeError;
                        }
                    }
                    break;
                default:
                    // Numeric input in any column other than the three editable ones is reported
                    // as UnKnown.
                    code = MultiMasterErrorCode.UnKnown;
                    break;
            }
            return code;
        }



        /// <summary>
        /// 編集値を適用する
        /// </summary>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        public virtual bool ApplyEditValue()
        {
            //変更フラグを降ろす
            Modified = false;

            // ｴﾗｰ配列をクリアしておく
            ClearError();
            //文字列の値チェック済み
            return true;
        }

        /// <summary>
        /// Modifiedフラグをゲットする
        /// </summary>
        /// <returns>
        ///  true  : ダイアログ削除許可
        ///  false : ダイアログ削除拒否
        /// </returns>
        public virtual bool IsModified()
        {
            return Modified;
        }

        /// <summary>
        /// 説明テキストを表示させる
        /// </summary>
        /// <param name="iCol">[I ]列</param>
        /// <returns>説明文</returns>
        /// <remarks>全行に対しての説明文</remarks>
        public virtual string GetDescription(int iCol)
        {
            //入力禁止欄説明文は空白であることが必要
            if (IsReadOnlyCol(iCol)) { return string.Empty; }

            // Editable columns that have no description of their own also return empty.
            string szDesc = string.Empty;
            switch (iCol)
            {
                case m_iTitleMultiNetWorkNoCol:
                    szDesc = DescriptionNetworkNo;
                    break;
                case m_iTitleMultiRxYCol:
                    szDesc = DescriptionRXYPoint;
                    break;
                case m_iTitleMultiRWrwCol:
                    szDesc = DescriptionRWrwPoint;
                    break;
            }

            return szDesc;
        }

        /// <summary>
        /// エディタ入力状態を取得する
        /// </summary>
        /// <returns>
        ///  EDITITEM_NONE_INPUT  : 未入力
        ///  EDITITEM_ORIGINAL    : 入力状態
        ///  EDITITEM_INVALID     : 不正値
        /// </returns>
        public virtual UInt16 CheckDataStatus()
        {
            // 全体エラーチェック
            if (IsError())
            {
                // Any flagged cell makes the whole grid invalid before the default check runs.
                return (ushort)DataStatus.EDITITEM_INVALID;
            }

            // ﾃﾞﾌｫﾙﾄ変更判定
            if (IsDefaultValue(-1, -1) == false)
            {
                return (ushort)DataStatus.EDITITEM_ORIGINAL;
            }

            return (ushort)DataStatus.EDITITEM_NONE_INPUT;
        }

        /// <summary>
        /// 指定列が入力禁止項目かどうかを判定
        /// </summary>
        /// <param name="iCol">列</param>
        /// <remarks>
        /// true  : 入力禁止
        /// false : 入力可能
        /// </remarks>
        public virtual bool IsReadOnlyCol(int iCol)
        {
            // The station header column and all four address columns are read-only. Addresses are
            // only written by MultiMasterControl's reallocation.
            if (m_iTitleStationsHeaderCol == iCol
                || m_iTitleMultiRxYBeginCol == iCol
                || m_iTitleMultiRxYLastCol == iCol
                || m_iTitleMultiRWrwBeginCol == iCol
                || m_iTitleMultiRWrwLastCol == iCol)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// アイテム情報を初期化する
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">Child Element Name</param>
        /// <param name="stWndInfo">WindowInfo</param>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常
        /// </returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName, ST_PARAM_WNDINFO_MULTIMASTER_ITEM stWndInfo)
        {
            // Order matters: the accessor must connect and the window info must be stored before
            // InitializeItem, because loading uses both the accessor and NodeID.
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }

            // WindowInfoを保持する
            m_stWndStructInfo = new ST_PARAM_WNDINFO_MULTIMASTER_ITEM(stWndInfo);

            // Returns InitializeItem's result, so a failed load also fails initialization, though
            // the accessor stays connected.
            return InitializeItem();
        }

        /// <summary>
        /// 行数をたしてForm上の行＞リストインデックスへ変換
        /// </summary>
        /// <param name="iRow">行数</param>
        /// <param name="iListIndex">リストインデックス</param>
        /// <returns>インデックス取得最終結果</returns>
        private bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Formのデータ行番号をリストIndexに変換
            iListIndex = iRow -m_iDispEnableStartIndex;

            // 取得ｴﾘｱ外の番号が送られてきた場合はｴﾗｰで抜ける

            bool bRet = 0 <= iListIndex && iListIndex < m_iDispUseAreaCount;

            // Example: if m_iDispEnableStartIndex were 1, row 1 would map to index 0. Rows before
            // the start, or mapping to m_iDispUseAreaCount or beyond, give false, though
            // iListIndex is still set.
            return bRet;
        }


        /// <summary>
        /// チェック結果の位置情報を解析する
        /// </summary>
        /// <param name="checkResultPos">チェック結果情報</param>
        /// <param name="iRow">解析後の行(参照引数)</param>
        /// <param name="iCol">解析後の列(参照引数)</param>
        /// <returns>解析最終結果</returns>
        public bool AnalysisCellPosition(ParamEventArgs checkResultPos, ref int iRow, ref int iCol)
        {
            // 局数でチェック
            if (0 <= checkResultPos.dwParam2 && checkResultPos.dwParam2 < m_EditControl.m_EditValueList.Count)
            {
                // param2は0始点 行情報に考慮して行書き込み
                iRow = (int)checkResultPos.dwParam2 + m_iDispEnableStartIndex;
            }
            else
            {
                // dwParam2 is a zero-based station index; one outside the row list cannot be
                // mapped to a grid row.
                return false;
            }

            // dwParam3 selects the column. Code 1 is the network number, 3 and 5 are the RWw/RWr
            // and RX/RY point counts, and 2 and 4 are their start addresses. Any other code fails.
            switch (checkResultPos.dwParam3)
            {
                case 1: iCol = m_iTitleMultiNetWorkNoCol; break;
                case 2: iCol = m_iTitleMultiRWrwBeginCol; break;
                case 3: iCol = m_iTitleMultiRWrwCol; break;
                case 4: iCol = m_iTitleMultiRxYBeginCol; break;
                case 5: iCol = m_iTitleMultiRxYCol; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// 指定行、及び項目のエラー状態をセットする
        /// </summary>
        /// <param name="value">[I ]ｾｯﾄする値</param>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        public void SetError(bool value, int iRow = -1, int iCol = -1)
        {
            // With no row given, this covers m_iDispUseAreaCount rows from the first display row;
            // with a row, only that row. With no column given, it covers columns 1 through
            // m_iTitleMultiRWrwLastCol; with a column, only that one.
            int iSrcRowIndex = (iRow == -1) ? m_iDispEnableStartIndex : iRow;
            int iEndRow      = (iRow == -1) ? m_iDispUseAreaCount : 1;
            int iSrcColIndex = (iCol == -1) ? 1 : iCol;
            int iEndCol      = (iCol == -1) ? m_iTitleMultiRWrwLastCol : 1;

            for (int i = iSrcRowIndex; i < iEndRow + iSrcRowIndex; i++)
            {
                // Formのデータ行の番号をリストIndexに変換
                int index = 0;
                if (!ConvRowToIndex(i, out index))
                {
                    // Stops silently at the first row outside the display area.
                    return; // 範囲外は処理終了
                }

                for (int j = iSrcColIndex; j < iEndCol + iSrcColIndex; j++)
                {
                    // 入力禁止欄の項目はﾁｪｯｸしない
                    if (!IsReadOnlyCol(j))
                    {
                        // Read-only columns are skipped, so their flags stay false and IsError
                        // never finds them set.
                        m_bItemError[index, j] = value;
                    }
                }
            }
        }

        /// <summary>
        /// エラー情報をクリアする
        /// </summary>
        public void ClearError()
        {
            // Also called from the constructor, so every flag starts false.
            SetError(false, -1, -1);
        }

        /// <summary>
        /// 指定行にエラーが発生しているかどうか
        /// </summary>
        /// <param name="iRow">[I ]行</param>
        /// <param name="iCol">[I ]列</param>
        /// <returns>
        /// true  : エラー
        /// false : 正常
        /// </returns>
        public bool IsError(int iRow = -1, int iCol = -1)
        {
            // Uses the same row and column ranges as SetError.
            int iSrcRowIndex = (iRow == -1) ? m_iDispEnableStartIndex : iRow;
            int iEndRow      = (iRow == -1) ? m_iDispUseAreaCount : 1;
            int iSrcColIndex = (iCol == -1) ? 1 : iCol;
            int iEndCol      = (iCol == -1) ? m_iTitleMultiRWrwLastCol : 1;

            for (int i = iSrcRowIndex; i < iEndRow + iSrcRowIndex; i++)
            {
                // Formのデータ行の番号をリストIndexに変換
                int index = 0;
                if (!ConvRowToIndex(i, out index))
                {
                    // A row outside the display area ends the search as no error; an error in a
                    // row already scanned would have returned true first.
                    return false; // 範囲外は処理終了
                }
                for (int j = iSrcColIndex; j < iEndCol + iSrcColIndex; j++)
                {
                    if (m_bItemError[index, j])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 決定、保存の単純ﾁｪｯｸを行う
        /// </summary>
        /// <param name="Checker">親パーツエディタのCheckerAccessor</param>
        /// <returns>前提ﾁｪｯｸ結果(簡易チェック結果)</returns>
        public bool CheckBeforeCheckSimpleParameter(CheckerAccessor Checker)
        {
            // ｴﾗｰ配列をクリアしておく
            ClearError();

            bool bRet = true;
            // エラーチェック処理開始
            for (uint uiId = 0; uiId < m_EditControl.m_EditValueList.Count; ++uiId)
            {
                //簡易チェック
                // ネットワーク番号未入力で送信ポイントが入力されている場合はエラー
                if ( string.IsNullOrEmpty( m_EditControl.m_EditValueList[(int)uiId].szNetworkNo ) )
                {
                    // Only catches a blank network number with either point count filled in. Value
                    // ranges are checked separately by TryParse.
                    if (!string.IsNullOrEmpty(m_EditControl.m_EditValueList[(int)uiId].szRXYPoint)
                     || !string.IsNullOrEmpty(m_EditControl.m_EditValueList[(int)uiId].szRWrwPoint))
                    {                       
                        // エラー列と行のナンバリング
                        // リストインデックスに表示開始行を足す
                        int iRow = (int)uiId + m_iDispEnableStartIndex;
                        // The error is placed on the network number cell, not on the point cell
                        // that was filled.
                        int iCol = m_iTitleMultiNetWorkNoCol;

                        // Formの当該行のエラーフラグを立てる
                        SetError(true, iRow, iCol);

                        // 複数エラーがある場合は最初の1件のみ通知する
                        if (bRet)
                        {  
                            bRet = false;
                            // Equals uiId, so the checker receives the zero-based station index
                            // rather than the grid row.
                            int uiRow = iRow - m_iDispEnableStartIndex;
                            int uiCol = iCol;

                            //エラー番号は未入力時のエラー番号(LACK_VALUE = 10)を使う
                            Checker.MakeUIError(10, (uint)NodeID, (uint)uiRow, (uint)uiCol);

                        }
                        
                    }
                }
             }
             // False if any row was flagged. Only the first was reported to Checker, but every
             // offending row has its flag set for IsError and CheckDataStatus.
             return bRet;
        }




        #endregion


    }
}
