/*
 * Supplies the label-specific behaviour of a GridItemDrawUserControl-based comparison grid by
 * overriding its hooks. It sets the status bar text and colour and builds a '|'-separated list of
 * difference kinds from the GridItemDiff.BitDiffSub bitmask, recording each kind in
 * HistoryListDiffSub. It also sets the column captions, builds a comma-separated jump argument
 * string for a selected row, and centres or auto-sizes individual rows. Grid rows are offset by
 * two from GridItemDiff.DiffResultList indexes because grid rows 0 and 1 are header rows, so
 * result index i is shown on grid row i + 2.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.Taldero.CLI;
using Mileria.Taldero.Entity;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// ラベル 画面相違箇所一覧処理クラス
    /// </summary>
    public partial class LabelDrawUserControl : GridItemDrawUserControl
    {
        /// <summary>
        /// ラベル名の最大文字列
        /// </summary>
        protected const string MaxLabelName = "GR_stLabel20480.lstdLabel5120";

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelDrawUserControl()
        {
            // ImageManager is not assigned here, yet the COMMENT branch of GetDiffSubString and
            // GetJumpInfo both read ImageManager.VerifyInfo, so those paths depend on it having
            // been assigned.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image">VerifyImageManager</param>
        public LabelDrawUserControl(VerifyImageManager image)
        {
            InitializeComponent();

            // The manager's VerifyInfo supplies the comment title dictionary used for COMMENT
            // entries and the data type written into jump arguments.
            ImageManager = image;
        }
        #endregion

        /// <summary>
        /// ステータスバー表示文言設定
        /// </summary>
        protected override void SetStatusBar()
        {
            // Only the caption label is set; StatusInconsistencyNumber is left unchanged by this
            // method.
            StatusInconsistency.Text = Properties.Resources.IDS_STATUSBAR_INCONSISTENCY;
            // The background colour comes from the IniFileEntity singleton rather than the fixed
            // colour given in InitializeComponent.
            StatusInconsistency.BackColor = IniFileEntity.Instance.IncColor;
        }

        /// <summary>
        /// 相違内容種類コンボリスト 設定
        /// </summary>
        protected override string SetDiffSubComboList()
        {
            // Each matching bit prepends its text, so the string ends up in descending bit order.
            // For example, bitDiff = 5 gives "Name|" after bit 1, then "Class|Name|" after bit 4,
            // and "|Class|Name|" after the final prefix.
            string retString = string.Empty;
            int bitDiff = GridItemDiff.BitDiffSub;

            // 選択項目フィルタで利用する数字
            // 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536, 131072, 262144

            if (1 == (1 & bitDiff))
            {
                // Entries are added in ascending bit order, which is the reverse of their order in
                // the returned string. Each entry uses comment number 0.
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.NAME, 0));
                retString = GetDiffSubString(DiffSubType.NAME) + "|" + retString;
            }
            if (2 == (2 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.DATATYPE, 0));
                retString = GetDiffSubString(DiffSubType.DATATYPE) + "|" + retString;
            }
            if (4 == (4 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.CLASS, 0));
                retString = GetDiffSubString(DiffSubType.CLASS) + "|" + retString;
            }
            if (8 == (8 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.ASSIGN, 0));
                retString = GetDiffSubString(DiffSubType.ASSIGN) + "|" + retString;
            }
            if (16 == (16 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.WORDADDRESS, 0));
                retString = GetDiffSubString(DiffSubType.WORDADDRESS) + "|" + retString;
            }
            if (32 == (32 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.WORDOFFSET, 0));
                retString = GetDiffSubString(DiffSubType.WORDOFFSET) + "|" + retString;
            }
            if (64 == (64 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.WORDUSEBIT, 0));
                retString = GetDiffSubString(DiffSubType.WORDUSEBIT) + "|" + retString;
            }
            if (128 == (128 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.BITADDRESS, 0));
                retString = GetDiffSubString(DiffSubType.BITADDRESS) + "|" + retString;
            }
            if (256 == (256 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.BITOFFSET, 0));
                retString = GetDiffSubString(DiffSubType.BITOFFSET) + "|" + retString;
            }
            if (512 == (512 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.CONSTVALUE, 0));
                retString = GetDiffSubString(DiffSubType.CONSTVALUE) + "|" + retString;
            }
            if (1024 == (1024 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.INIVALUE, 0));
                retString = GetDiffSubString(DiffSubType.INIVALUE) + "|" + retString;
            }
            // Bit 2048 adds no HistoryListDiffSub entry of its own here. SetDiffSubComment's
            // result is prepended as is, without the "|" that every other bit appends.
            if (2048 == (2048 & bitDiff))
            {
                retString = SetDiffSubComment() + retString;
            }
            if (4096 == (4096 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.REMARK, 0));
                retString = GetDiffSubString(DiffSubType.REMARK) + "|" + retString;
            }
            if (8192 == (8192 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.SYSTEMLABEL_RELATION, 0));
                retString = GetDiffSubString(DiffSubType.SYSTEMLABEL_RELATION) + "|" + retString;
            }
            if (16384 == (16384 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.SYSTEMLABEL_NAME, 0));
                retString = GetDiffSubString(DiffSubType.SYSTEMLABEL_NAME) + "|" + retString;
            }
            if (32768 == (32768 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.ATTRIBUTE, 0));
                retString = GetDiffSubString(DiffSubType.ATTRIBUTE) + "|" + retString;
            }
            if (65536 == (65536 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.EXACCESS, 0));
                retString = GetDiffSubString(DiffSubType.EXACCESS) + "|" + retString;
            }
            if (131072 == (131072 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.DTV, 0));
                retString = GetDiffSubString(DiffSubType.DTV) + "|" + retString;
            }
            if (262144 == (262144 & bitDiff))
            {
                HistoryListDiffSub.Add(new HistoryDiffSub(DiffSubType.HNE, 0));
                retString = GetDiffSubString(DiffSubType.HNE) + "|" + retString;
            }

            // The result always starts with "|". When no bit is set it is just "|".
            retString = "|" + retString;

            return retString;
        }

        /// <summary>
        /// 一覧の表示列の列タイトル設定
        /// </summary>
        protected override void SetColTitle()
        {
            // The captions go to fixed column indexes 0 to 5: number, label name, setting item,
            // source, destination and main screen.
            FlexGridCtrl.Cols[0].Caption = Properties.Resources.IDS_GRIDITEM_FLEXGRID_TITLE_NO;
            FlexGridCtrl.Cols[1].Caption = Properties.Resources.IDS_GRIDITEM_FLEXGRID_TITLE_LABELNAME;
            FlexGridCtrl.Cols[2].Caption = Properties.Resources.IDS_GRIDITEM_FLEXGRID_TITLE_SETTINGITEM;
            FlexGridCtrl.Cols[3].Caption = Properties.Resources.Source;
            FlexGridCtrl.Cols[4].Caption = Properties.Resources.Destination;
            FlexGridCtrl.Cols[5].Caption = Properties.Resources.MainScreen;
        }

        /// <summary>
        /// 相違内容種類コンボリストの文字列を返す
        /// </summary>
        /// <param name="type">DiffSubType</param>
        /// <param name="commentNum">コメント番号</param>
        protected override string GetDiffSubString(DiffSubType type, int commentNum)
        {
            // COMMENT titles are looked up in DicCmntTitle by commentNum. A missing key throws a
            // plain Exception, for example commentNum 3 when the dictionary has no key 3. Every
            // other type ignores commentNum and uses the single-argument overload.
            string retString = string.Empty;

            if (DiffSubType.COMMENT == type)
            {
                if (false == ImageManager.VerifyInfo.DicCmntTitle.TryGetValue(commentNum, out retString))
                {
                    throw new System.Exception();
                }
            }
            else
            {
                retString = GetDiffSubString(type);
            }

            return retString;
        }

        /// <summary>
        /// 各列のデフォルト列幅の設定
        /// </summary>
        protected override void SetDefaultColWidth()
        {
            // 行No.
            if (GridItemDiff.DiffResultList.Count < 100000)
            {
                // 10万行未満の場合は自動で調整
                FlexGridCtrl.AutoSizeCol((int)GridItemDraw.Col.LINENUM);
            }
            else
            {
                // 10万行以上の場合は最大文字数分の幅を設定
                FlexGridCtrl.Cols[(int)GridItemDraw.Col.LINENUM].Width = (int)(Math.Ceiling(GetStringSize(MaxRowNum).Width)) + 5;
            }

            // ラベル名
            FlexGridCtrl.Cols[(int)GridItemDraw.Col.NAME].Width = (int)(Math.Ceiling(GetStringSize(MaxLabelName).Width)) + 5;

            // 設定項目
            FlexGridCtrl.Cols[(int)GridItemDraw.Col.DIFFSUB].Width = (int)(Math.Ceiling(GetStringSize(Properties.Resources.IDS_LABEL_ITEM_ASSIGN).Width)) + 5;

            // 31900.入出力情報×MELDASとGOTとのラベル通信に対応
            // データ型
            FlexGridCtrl.Cols[(int)GridItemDraw.Col.SRC].Width = (int)(Math.Ceiling(GetStringSize(Properties.Resources.IDS_LABEL_DATATYPE_DWORD).Width)) + 5;
            // データ型
            FlexGridCtrl.Cols[(int)GridItemDraw.Col.DST].Width = FlexGridCtrl.Cols[(int)GridItemDraw.Col.SRC].Width;

            // 詳細
            FlexGridCtrl.Cols[(int)GridItemDraw.Col.DETAIL].Width = (int)(Math.Ceiling(GetStringSize(Properties.Resources.IDS_DIFFRESULT_SRCINCONSISTENCY).Width)) + 5;
        }

        /// <summary>
        /// 指定された行のJumpの引数情報を取得
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="jumpInfo">Jumpの引数</param>
        protected override void GetJumpInfo(Int32 rowIndex, out string jumpInfo)
        {
            // Every early return leaves jumpInfo as an empty string, never null.
            jumpInfo = "";

            // 行Indexが2未満(0と1はFlexGridのヘッダー行)または行数以上の場合は処理しない
            if (2 > rowIndex || FlexGridCtrl.Rows.Count <= rowIndex )
            {
                return;
            }

            // 移動先がない場合は処理しない
            if (DiffTypeKind.DestinationOnly == GridItemDiff.DiffResultList[rowIndex - 2].ResultType)
            {
                // A result of type DestinationOnly produces no jump arguments.
                return;
            }

            // JumpParam作成
            int tmpRow = GridItemDiff.DiffResultList[rowIndex - 2].RowNumber;
            int tmpCol = (int)GridItemDiff.DiffResultList[rowIndex - 2].ColID;
            int tmpDT = (int)ImageManager.VerifyInfo.DataType;
            // Commas in Elem are replaced by backslashes because the argument string uses commas
            // as separators. For example, "A,B" becomes "A\B".
            string tmpElem = GridItemDiff.DiffResultList[rowIndex - 2].Elem.Replace(",", @"\");

            // CSV出力
            System.Text.StringBuilder sbJumpBuilder = new System.Text.StringBuilder();
            // The output looks like "DataType=3,ROW=10,COL=2,ELEM=A\B", where the ELEM part is
            // omitted when the element text is empty.
            sbJumpBuilder.Append("DataType=" + tmpDT.ToString());
            sbJumpBuilder.Append(",ROW=" + tmpRow.ToString());
            sbJumpBuilder.Append(",COL=" + tmpCol.ToString());
            if (false == string.IsNullOrEmpty(tmpElem))
            {
                sbJumpBuilder.Append(",ELEM=" + tmpElem);
            }

            // 呼出し側で利用する引数を作成
            jumpInfo = sbJumpBuilder.ToString();
        }

        /// <summary>
        /// 相違内容種類コンボリストの文字列を返す
        /// </summary>
        /// <param name="diffSub">DiffSubType</param>
        protected string GetDiffSubString(DiffSubType diffSub)
        {
            // Types without a case, COMMENT among them, return an empty string.
            string retString = string.Empty;
            switch (diffSub)
            {
                case DiffSubType.NAME: { retString = Properties.Resources.IDS_LABEL_ITEM_LABELNAME; } break;
                case DiffSubType.DATATYPE: { retString = Properties.Resources.IDS_LABEL_ITEM_DATATYPE; } break;
                case DiffSubType.CLASS: { retString = Properties.Resources.IDS_LABEL_ITEM_CLASS; } break;
                case DiffSubType.ASSIGN: { retString = Properties.Resources.IDS_LABEL_ITEM_ASSIGN; } break;
                case DiffSubType.WORDADDRESS: { retString = Properties.Resources.IDS_LABEL_ITEM_WORDADDRESS; } break;
                case DiffSubType.WORDOFFSET: { retString = Properties.Resources.IDS_LABEL_ITEM_WORDOFFSET; } break;
                case DiffSubType.WORDUSEBIT: { retString = Properties.Resources.IDS_LABEL_ITEM_WORDUSEBIT; } break;
                case DiffSubType.BITADDRESS: { retString = Properties.Resources.IDS_LABEL_ITEM_BITADDRESS; } break;
                case DiffSubType.BITOFFSET: { retString = Properties.Resources.IDS_LABEL_ITEM_BITOFFSET; } break;
                case DiffSubType.CONSTVALUE: { retString = Properties.Resources.IDS_LABEL_ITEM_CONSTVALUE; } break;
                case DiffSubType.INIVALUE: { retString = Properties.Resources.IDS_LABEL_ITEM_INIVALUE; } break;
                case DiffSubType.REMARK: { retString = Properties.Resources.IDS_LABEL_ITEM_REMARKS; } break;
                case DiffSubType.SYSTEMLABEL_RELATION: { retString = Properties.Resources.IDS_LABEL_ITEM_SYSLBLRELATION; } break;
                case DiffSubType.SYSTEMLABEL_NAME: { retString = Properties.Resources.IDS_LABEL_ITEM_SYSLBLNAME; } break;
                case DiffSubType.ATTRIBUTE: { retString = Properties.Resources.IDS_LABEL_ITEM_SYSLBLATTRIBUTE; } break;
                case DiffSubType.EXACCESS: { retString = Properties.Resources.IDS_LABEL_ITEM_EXTDEVACCESS; } break;
                case DiffSubType.DTV: { retString = Properties.Resources.IDS_LABEL_ITEM_DTV; } break;
                case DiffSubType.HNE: { retString = Properties.Resources.IDS_LABEL_ITEM_HNE; } break;
            }

            return retString;
        }
        /// <summary>
        /// 特定の相違内容に該当する行の表示を調整する。
        /// </summary>
        /// <param name="resultIndex">検索結果インデックス</param>
        protected override void AdjustDiffResult(int resultIndex)
        {
            // resultIndex indexes DiffResultList. The matching grid row is resultIndex + 2.
            switch (GridItemDiff.DiffResultList[resultIndex].DiffSub)
            {
                // WORDUSEBIT, EXACCESS and DTV fall through to shared code that centres both the
                // source and destination cells of the row.
                case DiffSubType.WORDUSEBIT:
                    // 27955.テキストのみの場合に相違内容に使用ビットが表示されてしまう
                case DiffSubType.EXACCESS:
                    // 31900.入出力情報×MELDASとGOTとのラベル通信に対応
                case DiffSubType.DTV:
                    {
                        // データ型が使用不可能な項目
                        // 中央寄せ設定
                        FlexGridCtrl.SetCellStyle(resultIndex + 2, (int)GridItemDraw.Col.SRC, CellStyleAlignCenter);
                        FlexGridCtrl.SetCellStyle(resultIndex + 2, (int)GridItemDraw.Col.DST, CellStyleAlignCenter);
                    }
                    break;
                case DiffSubType.REMARK: // 操作性向上
                case DiffSubType.COMMENT:
                    // The condition is true when the source or destination value is non-empty and
                    // contains a line feed. For example, SrcValue "a\nb" with an empty DstValue
                    // qualifies, while single-line values leave the row height unchanged.
                    if ((!(string.IsNullOrEmpty(GridItemDiff.DiffResultList[resultIndex].SrcValue) || -1 == GridItemDiff.DiffResultList[resultIndex].SrcValue.IndexOf('\n')))
                     || (!(string.IsNullOrEmpty(GridItemDiff.DiffResultList[resultIndex].DstValue) || -1 == GridItemDiff.DiffResultList[resultIndex].DstValue.IndexOf('\n'))))
                    {
                        FlexGridCtrl.AutoSizeRow(resultIndex + 2);
                        // MultiLineList stores the grid row index, not the result index.
                        MultiLineList.Add(resultIndex + 2);

                    }
                    break;
                default:
                    break;
            }
        }
    }
}
