/*
 * Keeps the data behind a waveform-making dialog: a list of waveform patterns, each with a 150 by
 * 50 preview bitmap, and a grid of channel settings addressed by 1-based row (seven settings) and
 * column (channel). Callers read cell text, colour, edit permission and guidance, and write edits
 * through SetChannelData. SetChannelData validates the text and, for a waveform-number edit,
 * normalises input such as "3-5" to "3,4,5" and recomputes every channel's point count from its
 * patterns' sizes. CheckAndCountData checks the distinct channel layouts for address limit, total
 * size, overlap and contiguity. Initialize must run first; ReleaseResource disposes the bitmaps
 * and drops all lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

using System.Drawing;
using Mileria.GXW3.Resource.Common;

// The waveform dialog controller of the R type tool, written from its dialog's calls on the base of
// 091's (FXV) controller, which holds the channel settings grid of the same data.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// 波形作成ツールダイアログコントロールクラス
    /// </summary>
    public partial class MakeWaveformDlgCtrl
    {
		#region メンバ定義

        /// <summary> 
        /// メインウィンドウの波形表示用BitMap
        /// </summary> 
        private List<Bitmap> m_graphBitmapList = null;

        /// <summary> 
        /// メインウィンドウの波形表示用Graphic
        /// </summary> 
        private List<Graphics> m_drawToBitmapList = null;

        /// <summary> 
        /// デジタル値範囲表示用リスト
        /// </summary> 
        private List<String> m_digitalValueRangeList = null;

        /// <summary> 
        /// データ無し表示文字列
        /// </summary> 
        private string m_nonDataStr = "";

        /// <summary> 
        /// 出力方式設定リスト
        /// </summary> 
        private List<String> m_outputList = null;

        /// <summary> 
        /// 0～255データのグラフ情報
        /// </summary> 
        List<MakeWaveformCommon.WaveInfEx> m_waveInfoList = null;

        /// <summary> 
        /// 各CHの設定情報
        /// </summary> 
        private List<MakeWaveformCommon.WfChSetting> m_channelInfoList = null;

        /// <summary> 
        /// ガイダンスリスト
        /// </summary> 
        private List<string> m_guidanceList = null;

        /// <summary>  
        /// 共通メッセージ用文字列テーブル
        /// </summary>
        private StringTable m_stringTable = null;

        /// <summary> 
        /// データ変更フラグ
        /// </summary>
        private bool m_dataChange = false;

        /// <summary> 
        /// 各CHの初期化データ保存用
        /// </summary> 
        private MakeWaveformCommon.WfChSetting m_initValueOfChSetting;

        #endregion

        #region メンバ（共通パラメータ関連）

        /// <summary> 
        /// チャンネル数
        /// </summary> 
        private int m_channelCount;
        /// <summary> 
        /// 0～255データ最大値
        /// </summary> 
        private readonly int WAVE_PT_MAX = MakeWaveformCommon.WF_PTNO_MAX;
        /// <summary> 
        /// チャンネル最大値
        /// </summary> 
        private int CHANNEL_MAX = MakeWaveformCommon.CHANNEL_MAX;
        /// <summary> 
        /// チャンネル4CH
        /// </summary> 
        private int CHANNEL_4CH = MakeWaveformCommon.CHANNEL_4CH;
        /// <summary> 
        /// 波形No．初期値
        /// </summary> 
        private readonly string WF_PTNO_INIT = "";
        /// <summary> 
        /// 出力方式設定 設定値初期値
        /// </summary> 
        private readonly int WF_SETTING_MODE_INIT = MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MIN;
        /// <summary> 
        /// 出力方式設定 設定値最小値
        /// </summary> 
        private readonly int WF_SETTING_MODE_MIN = MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MIN;
        /// <summary> 
        /// 出力方式設定 設定値最大値
        /// </summary> 
        private readonly int WF_SETTING_MODE_MAX = MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MAX;

        /// <summary> 
        /// 開始位置or規定数値 設定値初期値
        /// </summary> 
        private readonly int WF_SETTING_INIT = MakeWaveformCommon.WF_STDATASETTING_ZERO;
        /// <summary> 
        /// 開始位置or規定数値 設定値最小値
        /// </summary> 
        private readonly int WF_SETTING_MIN = MakeWaveformCommon.WF_STDATASETTING_MIN;
        /// <summary> 
        /// 開始位置or規定数値 設定値最大値
        /// </summary> 
        private readonly int WF_SETTING_MAX = MakeWaveformCommon.WF_STDATASETTING_MAX;

        /// <summary> 
        /// 波形表データ先頭アドレス 設定値初期値
        /// </summary> 
        private readonly int WF_START_ADDRESS_INIT = MakeWaveformCommon.WF_STARTADDR_MIN;
        /// <summary> 
        /// 波形表データ先頭アドレス 設定値最小値
        /// </summary> 
        private readonly int WF_START_ADDRESS_MIN  = MakeWaveformCommon.WF_STARTADDR_MIN;
        /// <summary> 
        /// 波形表データ先頭アドレス 設定値最大値
        /// </summary> 
        private int WF_START_ADDRESS_MAX = MakeWaveformCommon.WF_STARTADDR_MAX;

        /// <summary> 
        /// 波形データ点数 設定値初期値
        /// </summary> 
        private readonly int WF_PT_SIZE_INIT = MakeWaveformCommon.WF_PTSIZE_MIN;
        /// <summary> 
        /// 波形データ点数 設定値最小値
        /// </summary> 
        private readonly int WF_PT_SIZE_MIN  = MakeWaveformCommon.WF_PTSIZE_MIN;
        /// <summary> 
        /// 波形データ点数 設定値最大値
        /// </summary> 
        private int WF_PT_SIZE_MAX = MakeWaveformCommon.WF_PTSIZE_MAX;

        /// <summary> 
        /// 波形出力回数 設定値初期値
        /// </summary> 
        private readonly int WF_COUNT_INIT = MakeWaveformCommon.WF_OUTPUTCOUNT_MIN;
        /// <summary> 
        /// 波形出力回数 設定値最小値
        /// </summary> 
        private readonly int WF_COUNT_MIN = MakeWaveformCommon.WF_OUTPUTCOUNT_MIN;
        /// <summary> 
        /// 波形出力回数 設定値最大値
        /// </summary> 
        private readonly int WF_COUNT_MAX = MakeWaveformCommon.WF_OUTPUTCOUNT_MAX;
        /// <summary> 
        /// 波形出力回数 無限値
        /// </summary> 
        private readonly int WF_COUNT_UNLIMIT = MakeWaveformCommon.WF_OUTPUTCOUNT_UNLIMIT;

        /// <summary> 
        /// 波形出力時定数/修正比 設定値初期値
        /// </summary> 
        private readonly int WF_CYCLE_INIT = MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MIN;
        /// <summary> 
        /// 波形出力時定数/修正比 設定値最小値
        /// </summary> 
        private readonly int WF_CYCLE_MIN = MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MIN;
        /// <summary> 
        /// 波形出力時定数/修正比 設定値最大値
        /// </summary> 
        private readonly int WF_CYCLE_MAX = MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MAX;

        #endregion

        #region 構造体

        /// <summary> 
        /// 情報変更対象リスト
        /// </summary> 
        public struct CellListItem
        {
            /// <summary>
            /// 行情報
            /// </summary>
            public int rowNo;
            /// <summary>
            /// 列情報
            /// </summary>
            public int colNo;
        }
        #endregion

        #region メソッド

        /// <summary> 
        /// コンストラクタ
        /// </summary>
        public MakeWaveformDlgCtrl()
        {
        }

        /// <summary> 
        /// MakeWaveformDlgCtrl 初期化処理
        /// </summary>
        public bool Initialize()
        {
            // The R type units hold the full channel count.
            m_channelCount = CHANNEL_MAX;

            //データ変更フラグ 初期化
            m_dataChange = false;

            //共通メッセージ用文字列テーブル取得
            m_stringTable = StringTable.CreateStringTable(this);

            //メインウィンドウの波形表示用BitMap生成(0～255)
            m_graphBitmapList = new List<Bitmap>();
            // Each waveform pattern gets an entry at the same index in three parallel lists: a
            // preview bitmap, a Graphics that draws on it, and the pattern data. Index i holds
            // waveform number i + 1, which is why the column-based getters subtract 1.
            m_drawToBitmapList = new List<Graphics>();
            m_waveInfoList = new List<MakeWaveformCommon.WaveInfEx>();
            for (int i = 0; i < WAVE_PT_MAX; i++)
            {
                // The preview is a fixed 150 by 50 pixel, 24-bit RGB image; the same bitmap object
                // is later handed to the pattern dialog in ShowPtDialog.
                Bitmap bitmap  = new Bitmap(150, 50, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                m_graphBitmapList.Add(bitmap);
                // The Graphics is created from the bitmap just added, so it draws straight into
                // that pattern's preview; both are disposed in ReleaseResource.
                m_drawToBitmapList.Add(Graphics.FromImage(m_graphBitmapList[i]));

                MakeWaveformCommon.WaveInfEx waveInfo = new MakeWaveformCommon.WaveInfEx();
                // Each pattern gets its own point list, so DeleteWfPt can clear one pattern's
                // points without touching another's.
                waveInfo.graphPoint.wavePointAry = new List<MakeWaveformCommon.WavePoint>();

                m_waveInfoList.Add(waveInfo);
            }

            // 消去・初期化設定用のデータ初期化
            m_initValueOfChSetting = new MakeWaveformCommon.WfChSetting();
            // This template holds the initial value of every channel field; DeleteInChSetting
            // copies single fields back from it when a cell is erased.
            InitChSettingStruct(ref m_initValueOfChSetting);

            //各CHの設定情報 チャンネル最大数分生成
            m_channelInfoList = new List<MakeWaveformCommon.WfChSetting>();
            for (int i = 0; i < CHANNEL_MAX; i++)
            {
                MakeWaveformCommon.WfChSetting chSetting = new MakeWaveformCommon.WfChSetting();
                // Every channel starts with an empty waveform number, which the rest of the class
                // reads as "no waveform", and the initial value of each numeric setting, the same
                // values as the template.
                InitChSettingStruct(ref chSetting);

                //リストに追加
                m_channelInfoList.Add(chSetting);
            }

            //ガイダンスリスト生成
            m_guidanceList = new List<string>();
            // This call must follow the creation of m_stringTable, because UpdateGuidanceList
            // reads all its texts from it.
            UpdateGuidanceList();

            //デジタル値範囲リスト生成
            m_digitalValueRangeList = new List<string>();
            // Index 0 is the text for range number 1 and index 1 the text for range number 2;
            // GetPatternStr subtracts 1 from digitalValueRangeNo to pick one.
            m_digitalValueRangeList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_PTSETTINGGRID_POINT_UNSIGNED_VALUE));
            m_digitalValueRangeList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_PTSETTINGGRID_POINT_SIGNED_VALUE));
            
            //データ無し表示文字列取得
            m_nonDataStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_DATALESS);             //－－－
            
            //出力方式設定リスト生成
            m_outputList = new List<string>();
            // The position of each text is its output mode number: SetChannelData stores the index
            // of the chosen text, GetInfoStr uses the stored mode as an index back into this list,
            // and IsEditableChSetting treats mode 2, the one-shot text, specially.
            m_outputList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_COMBOBOX_CONTINUOUSOUTPUT));         //連続出力
            m_outputList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_COMBOBOX_REPETITIVEOUTPUT));          //繰返し出力
            m_outputList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_COMBOBOX_ONESHOTOUTPUT));             //ワンショット出力
      
            return true;
        }

        /// <summary> 
        /// ガイダンス文字列を返す
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <returns>ガイダンス文字列</returns>
        public string GetGuidanceString(int rowNo)
        {
            // rowNo is the 1-based grid row; rows 1 to 7 map to the seven texts built by
            // UpdateGuidanceList, and any other number throws ArgumentOutOfRangeException from the
            // list indexer.
            return m_guidanceList[rowNo - 1];
        }

        /// <summary> 
        /// テーブルの編集可否を返す
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <returns>true：編集可能　false：編集不可</returns>
        public bool IsEditableChSetting(int rowNo, int colNo)
        {
            // colNo is the 1-based channel column; column 0 and any column above CHANNEL_4CH are
            // never editable.
            bool rtnCode = false;

            //チャンネルテーブルの項目数より多い場合は終了
            if (colNo > MakeWaveformCommon.CHANNEL_4CH)
            {
                return rtnCode;
            }

            //チャンネルテーブル列番号
            int chNo = colNo - 1;

            if (0 > chNo)
            {
                return rtnCode;
            }

            // Each row is one setting of the channel in column colNo; apart from row 1, a cell
            // stays locked while its channel has no waveform number, so settings cannot be typed
            // for an unused channel.
            switch (rowNo)
            {
                case 1:     //波形No.
                    //編集可能
                    rtnCode = true;
                    break;

                // Row 3 unlocks only for output mode 2, the index of the one-shot text in
                // m_outputList; for the other two modes it stays locked even when a waveform is
                // assigned.
                case 3:     //開始位置or規定の値
                    //波形No.が設定され、出力方式が2の場合、編集可能
                    if ((m_channelInfoList[chNo].wfPtNo != "") &&
                        (m_channelInfoList[chNo].outputWfStDataSettingMode == 2))
                    {
                        rtnCode = true;
                    }
                    break;

                // The point count is never typed: AutoSettingWDDataArea recomputes it from the
                // sizes of the referenced waveforms whenever waveform numbers or patterns change.
                case 5:     //波形データ点数 ⇒波形No.記入欄に応じて自動設定
                    //編集不可
                    rtnCode = false;
                    break;

                // Rows 2, 4, 6 and 7 need only a waveform number in the same channel, whatever the
                // output mode.
                case 2:     //出力方式
                case 4:     //波形表データ先頭アドレス
                case 6:     //波形出力回数
                case 7:     //波形出力時定数/修正比
                    //個々のChにおいて、波形No.欄が空欄でない場合、編集可能
                    if (m_channelInfoList[chNo].wfPtNo != "")
                    {
                        rtnCode = true;
                    }
                    break;

                // Row numbers outside 1 to 7 are locked.
                default:
                    rtnCode = false;        //編集不可
                    break;
            }
            return rtnCode;
        }

        /// <summary> 
        /// テーブルセルの色を返す
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <param name="foreColor">前景色(ref)</param>
        /// <param name="backColor">背景色(ref)</param>
        /// <returns>なし</returns>
        public void GetChSettingCellColor(int rowNo, int colNo, ref Color foreColor, ref Color backColor)
        {
            // Colour follows IsEditableChSetting, so a cell changes colour as soon as its
            // channel's waveform number or output mode changes; editable cells alternate by row
            // parity, odd rows getting the alternate colours.
            if (IsEditableChSetting(rowNo, colNo))
            {
                //選択可能
                if (1 == rowNo % 2)
                {
                    //奇数行（色強調）
                    foreColor = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
                    backColor = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;
                }
                else
                {
                    //偶数行
                    foreColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
                    backColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
                }
            }
            else
            {
                //選択不可
                foreColor = MakeWaveformCommon.CELL_MASK_FORECOLOR;
                // Locked cells get the mask colours whatever their row.
                backColor = MakeWaveformCommon.CELL_MASK_BACKCOLOR;
            }
        }

        /// <summary> 
        /// 出力方式設定リスト文字列を返す
        /// </summary>
        /// <returns>出力方式設定リスト文字列</returns>
        public string GetOutputComboList()
        {
            // Builds the combo-box item text by joining the output texts with "|", e.g. texts A, B
            // and C give "A|B|C"; an empty list gives an empty string.
            string outputStr = "";
            for(int i = 0; i < m_outputList.Count; i++)
            {
                if(i == 0)
                {
                    outputStr = m_outputList[i];
                }
                else
                {
                    outputStr = outputStr + "|" + m_outputList[i];
                }
            }
            return outputStr;
        }

        /// <summary> 
        /// 波形情報を返す
        /// </summary>
        /// <param name="colNo">列番号</param>
        /// <param name="waveInfEx">波形情報</param>
        public void GetWaveInfoData(int colNo, ref MakeWaveformCommon.WaveInfEx waveInfEx)
        {
            // colNo is a 1-based waveform number. A value past the end of the list leaves the
            // caller's other fields as they were and only zeroes wfDataSize, which callers read as
            // "no data"; a value of 0 or less throws from the list indexer.
            if (colNo <= m_waveInfoList.Count)
            {
                // The point list the caller receives is the same List object the stored entry
                // holds, so clearing it empties the stored pattern's points too.
                waveInfEx = m_waveInfoList[colNo - 1];
            }
            else
            {
                waveInfEx.wavePtnInfo.wfDataSize = 0;
            }
        }

        /// <summary> 
        /// 波形（パターン）に関する文字列を返す
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <returns>文字列</returns>
        public string GetPatternStr(int rowNo, int colNo)
        {
            // colNo here is a pattern column, so column n shows waveform n.
            int wfPtNo = colNo - 1; //波形No.
            string returnValue;

            // Row 1, rows above 5, indexes past the list and patterns with wfDataSize 0 all keep
            // this no-data text, so a deleted pattern shows only the no-data text in every row.
            returnValue = m_nonDataStr;     //デフォルト値を「データ無し」で初期化

            //未初期化対策
            if ((wfPtNo < m_waveInfoList.Count) &&                  //要素番号指定
                (m_waveInfoList[wfPtNo].wavePtnInfo.wfDataSize != 0))     //波形データ点数 >= 1
            {
                switch (rowNo)
                {
                    case 2:     //差込み名
                        returnValue = m_waveInfoList[wfPtNo].wavePtnInfo.wfPtName;
                        break;

                    case 3:     //デジタル値範囲
                        // Range numbers 1 and 2 become the unsigned and signed texts, e.g. 2 picks
                        // m_digitalValueRangeList[1]; any other number, such as 0 or 3, is shown
                        // as the bare number.
                        if ((m_waveInfoList[wfPtNo].wavePtnInfo.digitalValueRangeNo >= 1) && (m_waveInfoList[wfPtNo].wavePtnInfo.digitalValueRangeNo <= m_digitalValueRangeList.Count))
                        {
                            returnValue = m_digitalValueRangeList[m_waveInfoList[wfPtNo].wavePtnInfo.digitalValueRangeNo-1];
                        }
                        else
                        {
                            //それ以外の値は番号のまま表示する
                            returnValue = m_waveInfoList[wfPtNo].wavePtnInfo.digitalValueRangeNo.ToString();
                        }
                        break;
  
                    case 4:     //波形データ点数
                        returnValue = m_waveInfoList[wfPtNo].wavePtnInfo.wfDataSize.ToString();
                        break;

                    case 5:     //コメント
                        returnValue = m_waveInfoList[wfPtNo].wavePtnInfo.wfPtComment;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary> 
        /// グリッドデータの返す（文字列）
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <param name="outParaFlag">true:波形作成ツールパラメータ出力時 false:それ以外</param>
        /// <returns>文字列</returns>
        public string GetInfoStr(int rowNo, int colNo, Boolean outParaFlag = false)
        {
            // chNo is the 0-based channel index; colNo must be at least 1, and columns beyond
            // CHANNEL_4CH give an empty string instead of a value.
            int chNo = colNo - 1; //CH No.
            string returnValue = "";

            // 値チェック
            if (chNo >= MakeWaveformCommon.CHANNEL_4CH)
            {
                return returnValue;
            }

            switch (rowNo)
            {
                case 1:   // 波形No.
                    returnValue = m_channelInfoList[chNo].wfPtNo;
                    // An unassigned channel shows the no-data text rather than an empty cell,
                    // while rows 2 to 7 of that channel still show their stored values.
                    if (returnValue == "")
                    {
                        returnValue = m_nonDataStr;     //「－－－」表示
                    }
                    break;

                case 2:   // 出力方式
                    // Parameter output writes the mode number itself; screen display uses the
                    // stored mode as an index into the three-item m_outputList, so it must be 0, 1
                    // or 2 there.
                    if (outParaFlag == true)
                    {
                        // 波形作成ツールパラメータ出力時は数値出力
                        returnValue = m_channelInfoList[chNo].outputWfStDataSettingMode.ToString();
                    }
                    else
                    {
                        // 画面表示使用時は文字列表示
                       returnValue = m_outputList[m_channelInfoList[chNo].outputWfStDataSettingMode];
                    }
                    break;

                case 3:   // 開始位置or規定の値
                    // Rows 3 to 7 are plain integer text with no formatting added.
                    returnValue = m_channelInfoList[chNo].outputWfStDataSetting.ToString();
                    break;

                case 4:   // 波形表データ先頭アドレス
                    returnValue = m_channelInfoList[chNo].wfPtStartAddress.ToString();
                    break;

                case 5:   // 波形データ点数
                    returnValue = m_channelInfoList[chNo].wFPtSize.ToString();
                    break;

                case 6:   // 波形出力回数
                    returnValue = m_channelInfoList[chNo].outputWFCount.ToString();
                    break;

                case 7:   // 波形出力時定数/修正比
                    returnValue = m_channelInfoList[chNo].outputWFCovCycleConstant.ToString();
                    break;
            }
            return returnValue;
        }

        /// <summary> 
        /// 波形描画済みのグラフ
        /// </summary>
        /// <param name="colNo">Wnの数値</param>
        /// <returns></returns>
        public Bitmap GetGraphBitmap(int colNo)
        {
            // colNo is the 1-based waveform number, so column n returns the preview bitmap of
            // waveform n created in Initialize.
            return m_graphBitmapList[colNo - 1];
        }

        /// <summary> 
        /// 波形描画オブジェクト
        /// </summary>
        /// <param name="colNo">Wnの数値</param>
        /// <returns></returns>
        public Graphics GetGraphics(int colNo)
        {
            // Returns the Graphics bound to the same bitmap that GetGraphBitmap returns for this
            // column.
            return m_drawToBitmapList[colNo - 1];
        }

        /// <summary> 
        /// 波形表データ先頭アドレスと波形データ点数の自動設定
        /// </summary>
        public void AutoSettingWDDataArea()
        {
            // Recomputes each channel's point count as the sum of wfDataSize over the waveforms
            // its number text lists. E.g. "3,4,5" with pattern sizes 100, 0 and 50 gives wFPtSize
            // 150, and an empty text gives 0.
            List<int> ptNoValueList = new List<int>(); //波形No.数値リスト
            string ptNoString;

            for (int i = 0; i < m_channelInfoList.Count; i++)
            {
                ptNoString = m_channelInfoList[i].wfPtNo;    //波形No.
                ptNoString.Trim();

                // Text written by SetChannelData is a comma list, for which the conversion reports
                // SUCCESS; a non-success code stops the whole loop, leaving later channels with
                // their previous sizes.
                uint rtnCode = CnvWfPtNoStrToValueData(ptNoString, ref ptNoValueList);

                if (MakeWaveformCommon.SUCCESS != rtnCode)
                {
                    break;
                }

                int wfPtSize = 0;
                for (int j = 0; j < ptNoValueList.Count; j++)
                {
                    int ptNo = ptNoValueList[j];
                    // A zero would index -1 below, so it is skipped.
                    if (ptNo != 0)
                    {
                        // Waveform n's size sits at index n - 1.
                        wfPtSize += m_waveInfoList[ptNo - 1].wavePtnInfo.wfDataSize;
                    }
                }

                // The setting is changed on a local and stored back at index i, so the list holds
                // the new size.
                MakeWaveformCommon.WfChSetting chSetting = m_channelInfoList[i];
                chSetting.wFPtSize = wfPtSize;

                m_channelInfoList[i] = chSetting;
            }
        }

        /// <summary> 
        /// 値設定
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <param name="valueString">値設定文字列</param>
        /// <returns></returns>
        public void SetChannelData(int rowNo, int colNo, string valueString)
        {
            //改行確認
            int indexNum = valueString.IndexOf(Environment.NewLine);

            // Text containing Environment.NewLine, such as a multi-line paste, is refused with a
            // message and nothing changes.
            if(indexNum >= 0)     //改行文字が含まれている
            {
                ShowMessage(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_IS_CR_LF);
                return;
            }
 
            // colNo must be a valid 1-based channel column; 0 or a column past the list throws
            // from the indexer before any validation.
            int chNo = colNo - 1;        //CH No.
            MakeWaveformCommon.WfChSetting chSetting = m_channelInfoList[chNo];
            // checkRtn stays SUCCESS for row 2, whose text is matched against the combo list
            // below; for row 1, CheckWfNoStr also rewrites valueString in normalised form, e.g.
            // "3-5" becomes "3,4,5" and "07" becomes "7", so the stored text is empty or a comma
            // list.
            uint checkRtn = MakeWaveformCommon.SUCCESS; //確認処理結果

            //波形No.
            if (rowNo == 1)
            {
                //波形No.入力確認
                checkRtn = CheckWfNoStr(ref valueString);
            }
            //開始位置or規定の値、出力回数、時定数/修正比
            else if (rowNo >= 3)
            {
                //入力値チェック
                checkRtn = CheckSettingData(rowNo, valueString);
            }

            //エラーチェック
            if (checkRtn != MakeWaveformCommon.SUCCESS)
            {
                //エラー処理
                string errStr = GetErrStr(checkRtn, rowNo);
                // The text depends on both the code and the row, see GetErrStr; on error nothing
                // is stored and m_dataChange is left as it was.
                ShowMessage(errStr);    //メッセージボックスを表示する
                return;
            }

            switch (rowNo)
            {
                case 1:     //波形No.
                    // A lone dash is stored as the empty string, the value the rest of the class
                    // reads as a channel with no waveform.
                    if ("-" == valueString)
                    {
                        valueString = "";
                    }
                    //文字列設定
                    chSetting.wfPtNo = valueString;
                    break;

                case 2:     //出力方式
                    //指定された文字列のリストのインデックスを算出し、入力値とする
                    int outputSettingModeNum = 0;
  
                    // The text is compared exactly with each list entry; text matching no entry
                    // leaves the mode unchanged, while the steps after the switch still run.
                    for (outputSettingModeNum = 0; outputSettingModeNum < m_outputList.Count; outputSettingModeNum++)
                    {
                        if (m_outputList[outputSettingModeNum] == valueString)
                        {
                            chSetting.outputWfStDataSettingMode = outputSettingModeNum;     //数値設定
                            break;
                        }
                    }
                    break;

                case 3:     //開始位置or規定の値
                    // int.Parse here relies on CheckSettingData having already parsed the same
                    // text with TryParse for rows 3 to 7.
                    chSetting.outputWfStDataSetting = int.Parse(valueString);
                    break;

                case 4:     //波形表データ先頭アドレス
                    chSetting.wfPtStartAddress = int.Parse(valueString);
                    break;

                case 5:     //波形データ点数
                    chSetting.wFPtSize = int.Parse(valueString);
                    break;

                case 6:     //波形出力回数
                    chSetting.outputWFCount = int.Parse(valueString);
                    break;

                case 7:     //波形出力時定数/修正比
                    chSetting.outputWFCovCycleConstant = int.Parse(valueString);
                    break;
            }

            // Storing the local copy back is what makes the edit visible to the other methods.
            m_channelInfoList[chNo] = chSetting;        //変更を反映
            
            // Marks unsaved changes so that CanCancel asks before they are discarded.
            m_dataChange = true;                        //データ変更済みとする

            //波形No.の場合
            if (rowNo == 1)
            {
                // A new waveform number changes which patterns the channel uses, so every
                // channel's point count is recomputed.
                AutoSettingWDDataArea();     //先頭番号と点数を制御
            }
        }

        /// <summary> 
        /// 入力内容チェック
        /// </summary>
        /// <param name="dataCount">使用データ点数(ref)</param>
        /// <param name="freeCount">残りデータ点数(ref)</param>
        /// <param name="errorCellList">エラー対象情報</param>
        /// <returns>総データ量超過の判定結果（true:超過あり false:超過なし）</returns>
        public bool CheckAndCountData(ref int dataCount, ref int freeCount, ref List<CellListItem> errorCellList)
        {
            // Parallel lists of distinct channel layouts: entry k of each list comes from the same
            // channel, and a channel is added only when no earlier kept channel has the same
            // expanded waveform list, point count and start address.
            List<string> wfNoList = new List<string>();             //重複なし波形No保持用
            List<int> wfPtSizeList = new List<int>();               //重複なし波形データ点数保持用
            List<int> wfPtStAddList = new List<int>();              //重複なし開始アドレス保持用
            List<int> addrInf = new List<int>();                    //アドレス情報設定用
            List<int> targetAddrInf = new List<int>();              //重複判定用アドレス情報退避

            // Per-layout results for address limit, overlap and contiguity are gathered in a first
            // pass and reported in a second pass, once the total size and the minimum-address test
            // are known.
            bool wdLimitOver = false;                               //WD領域最大値判定用
            bool overlap = false;                                   //重複判定用
            bool roundEnd = true;                                   //循環判定用（2波形データ以上）
            bool dataOver = false;                                  //総データ量超過判定用
            bool startAddOver = false;                              //波形表データ先頭アドレス最小値を使用している状態かを示す
            int wfAreaMax = 0;                                      //WD領域として使用しているデータ量
            List<bool> wDLimitOver = null;                          //WD領域最大値判定結果保持用
            List<bool> wdOverlap = null;                            //重複判定用
            List<bool> roundEndList = null;                         //循環判定用（2波形データ以上）結果用

            //重複を除いた設定を抽出
            for (int baseWfSetCount = 0; baseWfSetCount < m_channelInfoList.Count; baseWfSetCount++)
            {
                // Channels are read in column order, so among identical layouts the leftmost
                // channel is the one kept.
                string wfPtNo = m_channelInfoList[baseWfSetCount].wfPtNo;
                int pointDatSize = m_channelInfoList[baseWfSetCount].wFPtSize;
                int pointDatStAdd = m_channelInfoList[baseWfSetCount].wfPtStartAddress;

                //波形No.欄が空欄でない場合チェックを行う
                if (wfPtNo != "")
                {
                    //入力された波形No.を分解
                    CnvWfPtNoStrToValueData(wfPtNo, ref addrInf);

                    //指定された波形Noの波形情報取得用
                    MakeWaveformCommon.WaveInfEx dtMsg = new MakeWaveformCommon.WaveInfEx();

                    // A referenced waveform without data marks row 1 of this channel as an error;
                    // the break stops at the first one, so a channel is reported at most once
                    // here.
                    for (int cnt = 0; cnt < addrInf.Count; cnt++)
                    {
                        // 指定された波形Noにデータが無い場合
                        GetWaveInfoData(addrInf[cnt], ref dtMsg);

                        if (dtMsg.wavePtnInfo.wfDataSize == 0)
                        {
                            // 対象を設定箇所として、エラー対象項番に追加する
                            CellListItem item = new CellListItem();
                            // errorCellList belongs to the caller: this method only appends to it
                            // and never clears it, so a list reused across calls keeps earlier
                            // items.
                            item.rowNo = 1;
                            item.colNo = (baseWfSetCount + 1);       
                            errorCellList.Add(item);
                            break;
                        }
                    }

                    //波形No、開始アドレス、波形データ点数が重複してないかをチェックする
                    bool isDuplicated = true;   //重複確認用
                    // isDuplicated starts true, meaning "not seen yet", and turns false only when
                    // an earlier kept layout matches in all three respects; two channels with the
                    // same waveforms but different start addresses are both kept.
                    for (int cnt = 0; cnt < wfNoList.Count; cnt++)
                    {
                        string wfNoItem = wfNoList[cnt];                  //波形No
                        int wfSizeItem = wfPtSizeList[cnt];               //波形データ点数
                        int wfStartPosItem = wfPtStAddList[cnt];          //開始アドレス

                        //波形No.を分解
                        CnvWfPtNoStrToValueData(wfNoItem, ref targetAddrInf);

                        bool isPtNoDuplicated = true;       //波形No確認用
                        // Two waveform lists match only with the same length and the same numbers
                        // in the same order.
                        if (addrInf.Count == targetAddrInf.Count)
                        {
                            for (int cnt2 = 0; cnt2 < addrInf.Count; cnt2++)
                            {
                                if (addrInf[cnt2] != targetAddrInf[cnt2])
                                {
                                    isPtNoDuplicated = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            isPtNoDuplicated = false;
                        }

                        //波形No、開始アドレス、波形データ点数が重複してないかをチェックする
                        if (
                            isPtNoDuplicated &&
                            (pointDatSize == wfSizeItem) &&
                            (pointDatStAdd == wfStartPosItem)
                            )
                        {
                            isDuplicated = false;
                            break;
                        }
                    }
                    // Only new layouts are kept, so channels repeating a layout add its points to
                    // the total once.
                    if (isDuplicated)
                    {
                        //重複確認用に退避
                        wfNoList.Add(wfPtNo);
                        wfPtSizeList.Add(pointDatSize);
                        wfPtStAddList.Add(pointDatStAdd);
                    }
                }
            }

            // WD領域最大値、循環、重複を判定する
            wDLimitOver = new List<bool>();
            wdOverlap = new List<bool>();
            roundEndList = new List<bool>();
            // Example: two kept layouts of 100 and 50 points give wfAreaMax 150; with more than
            // one layout, the contiguity result is also stored per layout, and with one layout
            // roundEndList stays empty.
            for (int eachWfCount = 0; eachWfCount < wfNoList.Count; eachWfCount++)
            {
                //総データ量集計
                wfAreaMax = wfAreaMax + wfPtSizeList[eachWfCount];

                //WD領域最大値より大きいかを比較する
                int ofset = wfPtStAddList[eachWfCount] + wfPtSizeList[eachWfCount] - 1;
                // ofset is the last address used, start + size - 1: a start of
                // WF_START_ADDRESS_MAX - 9 with 10 points ends exactly at WF_START_ADDRESS_MAX and
                // passes, while 11 points exceed it.
                if (ofset > WF_START_ADDRESS_MAX)
                {
                    wdLimitOver = true;
                }
                else
                {
                    wdLimitOver = false;
                }

                //判定結果をリストに保存
                wDLimitOver.Add(wdLimitOver);

                //重複判定
                overlap = IsDuplicateWfData(eachWfCount, wfNoList, wfPtSizeList, wfPtStAddList);

                //判定結果をリストに保存
                wdOverlap.Add(overlap);
 
                //設定が2件以上の場合のみ循環判定を行う
                if (wfNoList.Count > 1)
                {
                    //循環判定
                    roundEnd = IsContinuousWfData(eachWfCount, wfNoList, wfPtSizeList, wfPtStAddList);

                    //判定結果をリストに保存
                    roundEndList.Add(roundEnd);
                }

                //先頭アドレスが最小値の設定があるか
                if (WF_START_ADDRESS_MIN == wfPtStAddList[eachWfCount])
                {
                    // startAddOver becomes true once any kept layout begins at
                    // WF_START_ADDRESS_MIN; if none does, every layout is flagged in the second
                    // pass.
                    startAddOver = true;
                }
            }

            //総データ量チェック
            if (wfAreaMax > WF_PT_SIZE_MAX)
            {
                // A total over WF_PT_SIZE_MAX flags every layout and is also the method's return
                // value.
                dataOver = true;
            }

            //出力値
            dataCount = wfAreaMax;
            // freeCount never goes negative: it is 0 when the total is over the limit and
            // WF_PT_SIZE_MAX minus the total otherwise, while dataCount is reported even when
            // over.
            if (dataOver)
            {
                freeCount = 0;
            }
            else
            {
                freeCount = WF_PT_SIZE_MAX - dataCount;
            }

            //エラー対象のセル情報を作成する
            for (int eachWfCount = 0; eachWfCount < wfNoList.Count; eachWfCount++)
            {
                //WD領域最大値判定
                wdLimitOver = wDLimitOver[eachWfCount];

                //重複判定
                overlap = wdOverlap[eachWfCount];

                //設定が1件の場合は循環判定しない
                if (wfNoList.Count > 1)
                {
                    // roundEndList lines up with wfNoList because the first pass added one result
                    // per layout under the same count condition; a single layout counts as
                    // contiguous.
                    roundEnd = roundEndList[eachWfCount];
                }
                else
                {
                    roundEnd = true;
                }

                // A layout is flagged if any single test fails; a total over the limit or no
                // layout at the minimum address flags all of them at once.
                if (dataOver || wdLimitOver || overlap || !roundEnd || !startAddOver)
                {
                    addrInf.Clear();
                    targetAddrInf.Clear();

                    //今回確認している値を退避しておく
                    string currentDataNo = wfNoList[eachWfCount];
                    int currentPointsStAdd = wfPtStAddList[eachWfCount];
                    int pointSize = wfPtSizeList[eachWfCount];
     
                    //波形No.を分解
                    CnvWfPtNoStrToValueData(currentDataNo, ref targetAddrInf);

                        // Every channel sharing the flagged layout is marked, not just the kept
                        // one, because each kept entry stands for all its duplicates.
                        for (int i = 0; i < m_channelInfoList.Count; i++)
                        {
                            string wfPtNo = m_channelInfoList[i].wfPtNo;
                            int wfPtStAdd = m_channelInfoList[i].wfPtStartAddress;
                            int wfPtSize = m_channelInfoList[i].wFPtSize;
  
                            //波形No.欄が空欄でない場合チェックを行う
                            if (wfPtNo != "")
                            {
                                //入力された波形No.は分解しておく
                                CnvWfPtNoStrToValueData(wfPtNo, ref addrInf);

                                //先ほど分解したものと比較する
                                if (targetAddrInf.Count == addrInf.Count)
                                {
                                    bool isEqual = true;
                                    for (int cnt2 = 0; cnt2 < targetAddrInf.Count; cnt2++)
                                    {
                                        if (targetAddrInf[cnt2] != addrInf[cnt2])
                                        {
                                            isEqual = false;
                                            break;
                                        }
                                    }
                                    //波形No、開始アドレス、波形データ点数が一致する設定をエラー対象とする
                                    if (isEqual && (currentPointsStAdd == wfPtStAdd) && (pointSize == wfPtSize))
                                    {
                                        CellListItem item = new CellListItem();
                                        // Rows 4 (start address) and 5 (point count) define the
                                        // layout's address range, so both cells of each matching
                                        // channel are added.
                                        item.rowNo = 4;
                                        item.colNo = (i + 1);            // 対象を設定箇所として、エラー対象項番に追加する
                                        errorCellList.Add(item);

                                        item.rowNo = 5;
                                        item.colNo = (i + 1);            // 対象を設定箇所として、エラー対象項番に追加する
                                        errorCellList.Add(item);
                                    }
                                }
                            }
                    }
                }
            }
            // Only the total-size excess is returned; every other problem reaches the caller
            // through errorCellList.
            return dataOver;
        }

        /// <summary> 
        /// 波形No.（未設定箇所）の有無判定
        /// </summary>        
        /// <returns>true：全て未設定 false：設定箇所あり</returns>
        public bool IsNonSettingWFNo()
        {
            // True when every channel's waveform number is empty, including when the channel list
            // is empty.
            bool rtnCode = true;
            //どれか１件でも設定されていれば判定終了して良い
            for (int i = 0; i < m_channelInfoList.Count; i++)
            {
                if (m_channelInfoList[i].wfPtNo != "")
                {
                    rtnCode = false;
                    break;
                }
            }
            return rtnCode;
        }

        /// <summary> 
        /// 表示リソースのメッセージ表示（メッセージ書式付き）
        /// </summary>
        /// <param name="resourceId">メッセージ番号</param>
        /// <param name="dispButton">ボタン表示指定</param>
        /// <param name="dispIcon">アイコン表示指定</param>
        /// <returns>ダイアログの戻り値</returns>
        public DialogResult ShowConfirmMessage(GXW3StringID resourceId, MessageBoxButtons dispButton, MessageBoxIcon dispIcon)
        {
            string rescString;
            string captionStr;
            MessageBoxDefaultButton defaultButton;

            //共通部でメッセージ管理
            //タイトル部
            captionStr = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            //データ部メッセージ
            rescString = m_stringTable.GetString(resourceId);

            // Enter picks the second button, e.g. No in a YesNo box; for YesNoCancel the first
            // button, Yes, is the default instead.
            defaultButton = MessageBoxDefaultButton.Button2;
            if (dispButton == MessageBoxButtons.YesNoCancel)
            {
                defaultButton = MessageBoxDefaultButton.Button1;
            }
            return MessageBox.Show(rescString, captionStr, dispButton, dispIcon, defaultButton);
        }


        /// <summary> 
        /// 表示リソースのメッセージを表示
        /// </summary>
        /// <param name="resourceId">表示リソースID</param>
        /// <param name="dispButton">ボタン表示指定</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        /// <param name="addArgument">挿入する文字列</param>
        /// <returns></returns>
        public DialogResult ShowConfirmMessage(GXW3StringID resourceId, MessageBoxButtons dispButton, MessageBoxDefaultButton defaultButton, string addArgument)
        {
            string rescString;
            string captionStr;
            
            //共通部でメッセージ管理
            //タイトル部
            captionStr = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            //データ部メッセージ
            rescString = m_stringTable.GetString(resourceId);

            // The resource text is used as a composite format string with addArgument as its {0},
            // e.g. the waveform number in DeleteWfPt's prompts; the icon is always the exclamation
            // mark.
            return MessageBox.Show(string.Format(rescString, addArgument), captionStr, dispButton, MessageBoxIcon.Exclamation, defaultButton);
        }

        /// <summary> 
        /// メッセージを表示
        /// </summary>
        /// <param name="messageStr">メッセージ文字列</param>
        /// <returns></returns>
        public void ShowMessage(string messageStr)
        {
            string rescString;
            string captionStr;

            //共通部でメッセージ管理
            //タイトル部
            captionStr = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            //データ部メッセージ
            rescString = messageStr;
            // The text is shown as given without a resource lookup, as SetChannelData does with
            // texts from GetErrStr.
            MessageBox.Show(rescString, captionStr, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary> 
        /// メッセージを表示
        /// </summary>
        /// <param name="resourceId">表示リソースID</param>
        /// <returns></returns>
        public void ShowMessage(GXW3StringID resourceId)
        {
            string rescString;
            string captionStr;

            // 共通部でメッセージ管理
            // タイトル部
            captionStr = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            // データ部メッセージ
            rescString = m_stringTable.GetString(resourceId);
            // The text comes from the string table, with an OK button and the information icon,
            // under the application-name caption.
            MessageBox.Show(rescString, captionStr, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary> 
        /// メッセージを表示
        /// </summary>
        /// <param name="resourceId">表示リソースID</param>
        /// <param name="addArgument">挿入する文字列</param>
        /// <returns></returns>
        public void ShowMessage(GXW3StringID resourceId, string addArgument)
        {
            string rescString;
            string captionStr;

            //共通部でメッセージ管理
            //タイトル部
            captionStr = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            //データ部メッセージ
            rescString = m_stringTable.GetString(resourceId);
            // The resource text is formatted with addArgument as {0} before display.
            MessageBox.Show(string.Format(rescString, addArgument), captionStr, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary> 
        /// 画面を終了できるかの判定
        /// </summary>
        /// <param name="errCount">エラー個数</param>
        /// <returns>保存可能ならばtrue</returns>
        private bool CanClose(int errCount)
        {
            //保存不可能な場合はメッセージを出す
            if (errCount != 0)
            {
                // Any error count blocks closing after a notice, before unused waveforms are
                // looked at.
                ShowConfirmMessage(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_DATASET_OVER,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            //波形No.使用しない波形データ存在チェック
            bool[] notSetData = IsNotsetPatternNo();
            // null means every waveform with data is named by some channel, so closing goes ahead
            // without a prompt.
            if (notSetData != null)
            {
                //未使用の波形データのメッセージ作成
                string strMessage = "";
                for (int i = 0; i < notSetData.Length; i++)
                {
                    if (notSetData[i])
                    {
                        // Each unused waveform appends the formatted text for its number i + 1,
                        // directly after the previous one.
                        strMessage += string.Format(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_PATTERNGRID_POINT_NAME), i + 1);
                    }
                }

                // The collected text is inserted into the confirmation; No, the default button,
                // keeps the dialog open.
                DialogResult btn = ShowConfirmMessage(
                    GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_CONFIRM_ABANDON_CONTINUE,
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, strMessage);

                if (btn == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary> 
        /// ウインドウをCancelで閉じた際の確認メッセージ
        /// </summary>
        /// <returns>true 破棄 false 取消し</returns>
        public bool CanCancel()
        {
            // With no recorded change the dialog may close without a prompt; m_dataChange is set
            // by SetChannelData, DeleteWfPt and an accepted ShowPtDialog.
            if (!m_dataChange)
            {
                return true;
            }
            DialogResult btn = ShowConfirmMessage(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_TO_CHECK_BEFORE_CLOSE,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            //NO（取消し）
            if (btn == DialogResult.No)
            {
                return false;
            }
            else
            {
                //YES（破棄）
                return true;
            }
        }

        /// <summary> 
        /// ch設定の消去
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <returns></returns>
        public void DeleteInChSetting(int rowNo, int colNo)
        {
            int chNo = colNo - 1;        //CH No.
            MakeWaveformCommon.WfChSetting chSetting = m_channelInfoList[chNo];

            // Each row restores just its own field from the template; row 5 has no case because
            // the point count is derived, and other rows write back the unchanged copy.
            switch (rowNo)
            {
                case 1:     //波形No.
                    chSetting.wfPtNo = m_initValueOfChSetting.wfPtNo;
                    break;

                case 2:     //出力方式
                    chSetting.outputWfStDataSettingMode = m_initValueOfChSetting.outputWfStDataSettingMode;
                    break;

                case 3:     //開始位置or規定の値
                    chSetting.outputWfStDataSetting = m_initValueOfChSetting.outputWfStDataSetting;
                    break;

                case 4:     //波形データ先頭アドレス
                    chSetting.wfPtStartAddress = m_initValueOfChSetting.wfPtStartAddress;
                    break;

                case 6:     //波形出力回数
                    chSetting.outputWFCount = m_initValueOfChSetting.outputWFCount;
                    break;

                case 7:     //波形出力時定数/修正比
                    chSetting.outputWFCovCycleConstant = m_initValueOfChSetting.outputWFCovCycleConstant;
                    break;
            }

            m_channelInfoList[chNo] = chSetting;        //変更を反映

            //波形No.の場合
            if (rowNo == 1)
            {
                // Clearing the waveform number empties the channel's list, so its recomputed point
                // count becomes 0.
                AutoSettingWDDataArea();        //先頭番号と点数を制御
            }
        }

        /// <summary> 
        /// 不正入力チェック
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="inputChar">入力（予定）文字</param>
        /// <param name="editString">入力中の文字列</param>
        /// <returns>true：不正である false：正しい</returns>
        public bool IsIllegalInput(int rowNo, char inputChar, string editString)
        {
            // Judges one typed character against the text already in the cell; true rejects the
            // key.
            string inputString = inputChar.ToString();

            //空文字やコントロールキー（空白未満の文字コード）は「不正でない」とする
              if ((inputString.Length < 1) ||
                  (inputChar < ' '))
            {
             // Characters below a space, such as backspace, are let through so editing keys keep
             // working.
             return false;
            }

            // Row 1 accepts digits, "-" and ","; every other row accepts digits and "-" only.
            if (rowNo == 1)
            {
                int chk = 0;
                //０～９と記号以外の文字はエラー
                if ((inputString != "-") && (inputString != ",") &&
                    (!int.TryParse(inputString, out chk)))
                {
                    return true;    //不正文字列あり
                }
                else    // 正常の文字だが、そのつなぎ方として、適切ではない入力を拒否する
                {

                    int cntDash = 0;
                    int cntComma = 0;
                    // The tests run inside the scan, so a second "-" is refused once one is found
                    // and a third "," once two are found; placement and mixing of the two are left
                    // to CheckWfNoStr when the value is committed.
                    for (int i = 0; i < editString.Length; i++)
                    {
                        string str = editString.Substring(i, 1);

                        //入力済みのデータ中で、「-」、「,」が入力されているか数える
                        if (str == "-")
                        {
                            cntDash++;
                        }

                        else if (str == ",")
                        {
                            cntComma++;
                        }

                        //「-」が既に入力済みの場合
                        if ((cntDash > 0) && (inputString == "-"))
                        {
                            return true;    //不正文字列あり
                        }

                        //「,」が既に2つ以上入力済みの場合
                        if ((cntComma > 1) && (inputString == ","))
                        {
                            return true;    //不正文字列あり
                        }
                    }
                }

            }
            else
            {
                // Other rows allow "-" at any position; the numeric range is checked only in
                // CheckSettingData.
                int chk = 0;

                //「-」と０～９以外の文字はエラー
                if ((inputString != "-") &&
                    !int.TryParse(inputString, out chk))
                {
                    return true;    //不正文字列あり
                }
            }

            return false;
        }

        /// <summary>
        /// 最大文字数を返す
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <returns>最大文字数</returns>
        public int GetChSettingMaxLength(int rowNo)
        {
            int maxLength = 0;

            // Row 1 allows 8 characters, enough for "100-102" or "10,20,30"; rows 2 and 5 and any
            // row outside 1 to 7 get 0.
            switch (rowNo)
            {
                case 1:
                    maxLength = 8;
                    break;

                case 3:
                    maxLength = 6;
                    break;

                case 4:
                case 6:
                    maxLength = 5;
                    break;

                case 7:
                    maxLength = 4;
                    break;

                default:        // default処理なし
                    break;
            }

            return maxLength;
        }

        /// <summary> 
        /// 波形パターンの消去
        /// </summary>
        /// <param name="wfPtNo">波形No</param>
        /// <returns>true OK false NG</returns>
        public bool DeleteWfPt(int wfPtNo)
        {
            //波形No範囲確認
            if ((wfPtNo < 1) || (wfPtNo > WAVE_PT_MAX))
            {
                // wfPtNo is 1-based and must lie within the WAVE_PT_MAX patterns made in
                // Initialize.
                return false;
            }

            //対象の波形情報取得
            MakeWaveformCommon.WaveInfEx waveInfEx = new MakeWaveformCommon.WaveInfEx();
            GetWaveInfoData(wfPtNo, ref waveInfEx);

            //データ無しなら終了
            if (waveInfEx.wavePtnInfo.wfDataSize == 0)
            {
                // Deleting an empty pattern returns false with no prompt.
                return false;
            }

            //削除確認メッセージ表示
            DialogResult btnResult;
            // The prompt differs when a channel still names the waveform; channels keep their
            // waveform numbers either way, their point counts drop the pattern's size, and
            // CheckAndCountData then marks their row 1.
            if (CheckWfPtIsUsedChannel(wfPtNo))
            {
                //使用の場合
                btnResult = ShowConfirmMessage(GXW3StringID.IDS_WAVE_DATA_USE_DELETE, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, wfPtNo.ToString());
            }
            else
            {
                //非使用の場合
                btnResult = ShowConfirmMessage(GXW3StringID.IDS_WAVE_DATA_NONUSE_DELETE, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, wfPtNo.ToString());
            }
            // Only Yes deletes; No is the default button.
            if (btnResult != DialogResult.Yes)
            {
                //NOの場合
                return false;
            }

            //波形情報を削除する
            waveInfEx.wavePtnInfo.wfDataSize = 0;
            // A size of 0 is what marks the slot empty for every other method; name, comment and
            // points are cleared too, the point list in place since the stored entry shares it.
            waveInfEx.wavePtnInfo.wfPtName = "";
            waveInfEx.wavePtnInfo.wfPtComment = "";
            waveInfEx.graphPoint.wavePointAry.Clear();
            m_waveInfoList[wfPtNo - 1] = waveInfEx;

            // Channels using this waveform lose its points from their sizes.
            AutoSettingWDDataArea();     //先頭番号と点数を制御

            m_dataChange = true;

            return true;
        }

        /// <summary> 
        /// 波形差込データの作成画面表示
        /// </summary>
        /// <param name="colNo">画面表示するパターン番号（Wn）</param>
        /// <returns>true：波形作成ダイアログがOK false：キャンセル</returns>
        public bool ShowPtDialog(int colNo)
        {
            // colNo is the 1-based waveform number and ptNo its list index.
            int ptNo = colNo - 1;

            //Wn設定時の未設定データ対策
            if ((m_waveInfoList.Count <= ptNo) && (ptNo >= m_waveInfoList.Count))
            {
                MakeWaveformCommon.WaveInfEx waveInfEx;
                waveInfEx = new MakeWaveformCommon.WaveInfEx();
                waveInfEx.wavePtnInfo.wfDataSize = 0;

                // Empty entries with wfDataSize 0 are appended until the index exists, e.g. a list
                // of N entries and colNo N + 2 gets two more.
                while (ptNo >= m_waveInfoList.Count)
                {
                    m_waveInfoList.Add(waveInfEx);
                }
            }

            //M040 Mod-S
            //波形作成ダイアログで波形作成を行うと、波形の点列が表示されなかった問題の対応
            //M040 Add-S 改修前の処理が不正な為、理由コメントを付け直し
            //理由：WF作成ダイアログで画面表示する際、波形の点列を表示するために必要なWfNo情報が不足している為
            MakeWaveformCommon.WaveInfEx tmpWaveInfEx = m_waveInfoList[ptNo];
            // The number goes into the stored entry, because the dialog is built from
            // m_waveInfoList[ptNo] below, not from this copy.
            tmpWaveInfEx.wavePtnInfo.wfPtNo = colNo;
            m_waveInfoList[ptNo] = tmpWaveInfEx;
            //M040 Add-E

            MakeWaveformPtDlg waveformPtDlg = new MakeWaveformPtDlg(m_waveInfoList[ptNo], m_unitCode, m_unitCoreCode, m_graphBitmapList[ptNo], null, null);
            //M040 Mod-E
            DialogResult btn = waveformPtDlg.ShowDialog();

            if (btn == DialogResult.OK)
            {
                // On OK the dialog's result replaces the whole entry; on both paths the dialog is
                // released and disposed before returning.
                m_waveInfoList[ptNo] = waveformPtDlg.GetWaveData();
                waveformPtDlg.ReleaseResource();
                waveformPtDlg.Dispose();
                waveformPtDlg = null;

                m_dataChange = true;                    //データ更新済みとする
                // Channels using this waveform may change size with the new data.
                AutoSettingWDDataArea();                 //先頭番号と点数を制御
                return true;
            }
            else
            {
                // On cancel the stored entry keeps its data apart from the wfPtNo written above,
                // and m_dataChange is left as it was.
                waveformPtDlg.ReleaseResource();
                waveformPtDlg.Dispose();
                waveformPtDlg = null;
                return false;
            }
        }
        /// <summary> 
        /// リリース処理
        /// </summary>
        public void ReleaseResource()
        {
            // Disposes every preview bitmap and Graphics and drops all lists; afterwards the
            // list-based members throw NullReferenceException until Initialize runs again, while a
            // second call is harmless because each list is null-checked.
            if (m_graphBitmapList != null)
            {
                for(int i = 0; i < m_graphBitmapList.Count; i++)
                {
                    if (m_graphBitmapList[i] != null)
                    {
                        m_graphBitmapList[i].Dispose();
                    }
                    m_graphBitmapList[i] = null;
                }
                m_graphBitmapList.Clear();
            }
            m_graphBitmapList = null;

            if (m_drawToBitmapList != null)
            {
                for(int i = 0; i < m_drawToBitmapList.Count; i++)
                {
                    if (m_drawToBitmapList[i] != null)
                    {
                        m_drawToBitmapList[i].Dispose();
                    }
                    m_drawToBitmapList[i] = null;
                }
                m_drawToBitmapList.Clear();
            }
            m_drawToBitmapList = null;

            if (m_digitalValueRangeList != null)
            {
                m_digitalValueRangeList.Clear();
            }
            m_digitalValueRangeList = null;

            if (m_outputList != null)
            {
                m_outputList.Clear();
            }
            m_outputList = null;

            if (m_waveInfoList != null)
            {
                m_waveInfoList.Clear();
            }
            m_waveInfoList = null;

            if (m_channelInfoList != null)
            {
                m_channelInfoList.Clear();
            }
            m_channelInfoList = null;

            if (m_guidanceList != null)
            {
                m_guidanceList.Clear();
            }
            m_guidanceList = null;
        }

        /// <summary> 
        /// エラー文字列の取得
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <param name="rowNo">行番号</param>
        /// <returns></returns>
        private String GetErrStr(uint errCode, int rowNo)
        {
            string errStr = "";

            // The range-error code gets a row-specific message for rows 3, 4, 6 and 7, row 4
            // carrying WF_START_ADDRESS_MAX; any other row, and any code not listed, yields the
            // empty string.
            switch (errCode)
            {
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkCanNotUseTDScope:  //入力値範囲外
                    switch (rowNo)
                    {
                        case 3:      //開始位置or規定の値
                            errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_RANGE_ERROR);
                            break;

                        case 4:      //波形表データ先頭アドレス
                            errStr = String.Format(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_ADDRESS_RANGE_ERROR), WF_START_ADDRESS_MAX);
                            break;

                        case 6:      //波形出力回数
                            errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_OUTPUT_ITERATION_COUNT_ERROR);
                            break;

                        case 7:      //波形出力時定数/修正比
                            errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_OUTPUT_TIME_CONSTANT_ERROR);
                            break;
                    }
                    break;

                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkSineWaveEdit:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_MAKE_WINDOW_SINE_ATAREA_ADDR);
                    break;

                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkForcedChangeSineWave:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_MAKE_WINDOW_SINE_ATAREA);
                    break;

                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkCanNotEditSinWave:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_MAKE_WINDOW_SINE_DPCIRCUIT);
                    break;

                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkFactchecktWaveType:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_MAKE_WINDOW_FUNCTION_WFCHANGE);
                    break;

                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkPTMemoryOverFlow:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_WDGRID_DATA_OVER);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkMakeCkt:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_IS_CIRCULAR_ERROR);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkKijyunIchi:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_STARTPOS);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkMakeChk:              //波形No.指定数超過
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_MAKEERROR);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce:         //波形No.エラー
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_WFNO_CONTROLSPECIALCHAR_ERROR);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkNonChnWavePt:         //波形データ未作成の波形No.指定
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_WFNO_NO_SELECT);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkOverlap:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_OUTPUTWFSETTINGGRID_OVERLAP);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkCircuitWorkWaveConst:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_MAKE_WINDOW_SINE_CIRIUTSETTING_GUID);
                    break;
                case (uint)MakeWaveformCommon.ErrorPriority.Error_ChkCommonAreaSyoukyo:
                    errStr = m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_DATASET_OVER);
                    break;
            }
            return errStr;
        }

        /// <summary> 
        /// CH設定構造体の初期化
        /// </summary>
        private void InitChSettingStruct(ref MakeWaveformCommon.WfChSetting chSetting)
        {
            // All seven fields are set, so the struct passed in needs no earlier values;
            // Initialize uses this for both the template and every channel.
            chSetting.wfPtNo = WF_PTNO_INIT;
            chSetting.outputWfStDataSettingMode = WF_SETTING_MODE_INIT;
            chSetting.outputWfStDataSetting = WF_SETTING_INIT;
            chSetting.wfPtStartAddress = WF_START_ADDRESS_INIT;
            chSetting.wFPtSize = WF_PT_SIZE_INIT;
            chSetting.outputWFCount = WF_COUNT_INIT;
            chSetting.outputWFCovCycleConstant = WF_CYCLE_INIT;
        }

        /// <summary>
        /// 波形No.の確認
        /// </summary>
        /// <param name="checkStr">確認する文字列（正常時はカンマ区切りに整形して返す）</param>
        /// <returns>SUCCESS：正常 それ以外：エラーコード</returns>
        private uint CheckWfNoStr(ref string checkStr)
        {
            //エラーコードの初期化
            uint rtnCode = MakeWaveformCommon.SUCCESS;

            // Accepts empty text, one number, up to three numbers joined by "," or a range "a-b"
            // of at most three numbers, then rewrites checkStr as a comma list. Numbers are
            // collected into addrInf slots, and chkHenk counts how many were found.
            string chkStr0 = "";      //1つ前の文字確認用
            string chkStr1 = "";      //現在扱う文字列比較用
            string numStr = "";       //数値変換用
            int chkHenk = 0;          //数値の個数
            int cntDash = 0;          //ダッシュが入力された回数
            int cntComma = 0;         //カンマが入力された回数
            int data_limit_count = 0;

            //数値の格納先
            List<int> addrInf = new List<int>();

            //数値結果を 0～255 の範囲で確保しておく（0：対象となるデータ無し）
            for (int i = 0; i < MakeWaveformCommon.WF_PTNO_MAX; i++)
            {
                // addrInf gets WF_PTNO_MAX zero slots, so unused slots read 0; later steps stop at
                // the first 0, relying on waveform numbers being 1 or more.
                addrInf.Add(0);
            }

            //・１文字目の"-"は単独の場合のみ許可、１文字目の","はエラー
            for (int i = 0; i < checkStr.Length; i++)
            {
                //1つ前の文字を退避しておく
                chkStr0 = chkStr1;

                //指定位置の文字列を1文字切り出し
                chkStr1 = checkStr.Substring(i, 1);

                //-の場合の処理
                if ("-" == chkStr1)
                {
                    //先頭の判定
                    if (i == 0)
                    {
                        //１文字以上ある時、エラー
                        if (checkStr.Length != 1)
                        {
                            // A leading "-" is accepted only as the whole text, so "-5" and "-1,2"
                            // fail here.
                            rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                            break;
                        }

                        numStr = "";
                        //数値の個数を数えておく
                        ++chkHenk;

                        //-が入力された事を数えておく
                        ++cntDash;
                    }
                    //先頭以外の判定
                    else
                    {
                        //前の文字がコンマの場合
                        if ("," == chkStr0)
                        {
                            // A "-" straight after ",", as in "1,-3", fails.
                            rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                            break;
                        }
                        //数値変換できるか
                        if (!int.TryParse(numStr, out data_limit_count))
                        {
                            // numStr holds the characters since the last separator; a non-number,
                            // including an empty string, fails.
                            rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                            break;
                        }

                        // Each separator closes the number before it: for "3-5" slot 0 gets 3 here
                        // and slot 1 gets 5 after the loop.
                        addrInf[chkHenk] = data_limit_count;

                        //作成した数値文字列を初期化
                        numStr = "";

                        //数値の個数を数えておく
                        ++chkHenk;

                        //-が入力された事を数えておく
                        ++cntDash;
                    }
                }
                //,の場合の処理
                else if ("," == chkStr1)
                {
                    //最初の文字が「,」の場合はエラー
                    if (i == 0)
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                        break;
                    }

                    //数値変換できるか
                    if (!int.TryParse(numStr, out data_limit_count))
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                        break;
                    }

                    addrInf[chkHenk] = data_limit_count;

                    //作成した数値文字列を初期化
                    numStr = "";

                    //数値の個数を数えておく
                    ++chkHenk;

                    //カンマが入力された事を数えておく
                    ++cntComma;
                }
                //それ以外の場合
                else
                {
                    //数値文字列を結合する
                    numStr += chkStr1;
                }
            }

            //最後の文字の処理
            if ((chkStr1 == "-") || (chkStr1 == ","))
            {
                if (chkHenk != 1)
                {
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                }
            }
            else
            {
                // The last number has no separator after it and is stored here, e.g. the 5 of
                // "3-5" or the whole of "12".
                if ("" != numStr)
                {
                    if (!int.TryParse(numStr, out data_limit_count))
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                    }
                    else
                    {
                        addrInf[chkHenk] = int.Parse(numStr);
                        ++chkHenk;
                    }
                }
            }

            //最後の文字が「-」か「,」の場合
            if (checkStr.Length > 0)
            {
                // Any text ending in "-" or ",", such as "3-" or "1,2,", fails.
                string tmpStr = checkStr.Substring(checkStr.Length - 1, 1);
                if (("-" == tmpStr) || ("," == tmpStr))
                {
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                }
            }

            if (MakeWaveformCommon.SUCCESS == rtnCode)
            {
                //「-」単独の場合は正常
                if ((1 == cntDash) && (1 == chkHenk) &&
                    (addrInf[0] == 0) &&
                    (addrInf[1] == 0) &&
                    (addrInf[2] == 0))
                {
                    return MakeWaveformCommon.SUCCESS;
                }
                // A range needs two non-zero ends, so "0-3" fails.
                if (cntDash == 1 && chkHenk == 2)
                {
                    if ((addrInf[0] == 0) || (addrInf[1] == 0))
                    {
                        return (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                    }
                }
                //「-」と「,」の混在はエラー
                if ((1 <= cntDash) && (1 <= cntComma))
                {
                    // Mixing range and list, as in "1-3,5", fails.
                    return (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                }
            }

            //指定数の判定
            if (MakeWaveformCommon.SUCCESS == rtnCode)
            {
                //数値は３つまで
                if (chkHenk > 3)
                {
                    // More than three numbers, more than two commas or more than one dash fail
                    // with the count error rather than the format error, e.g. "1,2,3,4".
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkMakeChk;
                }

                //,は２つまで
                if (cntComma > 2)
                {
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkMakeChk;
                }

                //-は１つまで
                if (cntDash > 1)
                {
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkMakeChk;
                }
            }

            if (MakeWaveformCommon.SUCCESS == rtnCode && (cntDash == 1))
            {
                // A range may span at most three numbers: "3-5" passes, while "3-7" fails with the
                // count error when 7 is a valid waveform number and with the format error when the
                // end lies outside 1 to WAVE_PT_MAX.
                if ((addrInf[1] - addrInf[0]) > 2)
                {
                    if ((1 > addrInf[1]) || (WAVE_PT_MAX < addrInf[1]))
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                    }
                    else
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkMakeChk;
                    }
                }

                // A descending range such as "5-3" fails.
                if (addrInf[0] > addrInf[1])
                {
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;     //入力された数値の範囲がおかしい。
                }

                if (MakeWaveformCommon.SUCCESS == rtnCode)
                {

                    //最初の数値と最後の数値の連続領域を検出し、addrInfに設定しなおす
                    int startNum = addrInf[0];
                    // For "3-5", startNum 3 and count 3 refill slots 0 to 2 with 3, 4 and 5, and
                    // chkHenk becomes 3.
                    int count = addrInf[1] - addrInf[0];
                    count++;

                    //一旦、保持していた情報を削除する
                    addrInf[0] = 0;
                    addrInf[1] = 0;
                    addrInf[2] = 0;

                    //確認用
                    int chnCnt = 0;

                    //最初の数値から最後の数値までを展開して保存しなおす
                    for (int i = 0; i < count; i++)
                    {
                        addrInf[i] = startNum;
                        ++chnCnt;
                        ++startNum;
                    }
                    chkHenk = chnCnt;
                }
            }

            if (MakeWaveformCommon.SUCCESS == rtnCode)
            {
                //指定された波形No.の範囲と波形データの有無を確認する
                for (int i = 0; i < chkHenk; i++)
                {
                    // Each number must lie within 1 to WAVE_PT_MAX and name a pattern that has
                    // data; the first failure stops the scan.
                    if ((1 > addrInf[i]) || (WAVE_PT_MAX < addrInf[i]))
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                        break;
                    }

                    //波形データ未作成の場合
                    int pointSettingNo = addrInf[i] - 1;
                    if (pointSettingNo < m_waveInfoList.Count)
                    {
                        if (m_waveInfoList[pointSettingNo].wavePtnInfo.wfDataSize != 0)
                        {
                            continue;
                        }
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkNonChnWavePt;
                        break;
                    }
                    else
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkNonChnWavePt;
                        break;
                    }
                }
            }

            //カンマ区切りの文字列に整形する
            if (MakeWaveformCommon.SUCCESS == rtnCode)
            {
                string tmp = "";
                if (cntDash == 1)
                {
                    // For a range the expanded slots are read up to the first 0, giving e.g.
                    // "3,4,5".
                    foreach (int addrData in addrInf) //データ部
                    {
                        if (addrData == 0)    //0に達したらこの先は見る必要なし
                        {
                            break;
                        }
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            tmp += ",";
                        }
                        tmp += addrData.ToString();
                    }
                }
                else
                {
                    // A list or single number joins the first chkHenk slots, so "07,2" becomes
                    // "7,2"; empty input leaves chkHenk 0 and gives an empty result, which clears
                    // the channel.
                    if (0 < chkHenk)
                    {
                        tmp = addrInf[0].ToString();
                        for (int i = 1; i < chkHenk; i++)
                        {
                            tmp += ",";
                            tmp += addrInf[i].ToString();
                        }

                    }
                }
                // checkStr is rewritten only on success; on error the caller's text is left as
                // typed and SetChannelData stores nothing.
                checkStr = tmp;
            }

            return rtnCode;
        }

        /// <summary>
        /// 開始位置or規定の値、波形表データ先頭アドレス、波形出力回数、波形出力時定数/修正比の入力値チェック
        /// </summary>
        /// <param name="rowNo">入力行</param>
        /// <param name="inputString">入力値</param>
        /// <returns>入力値チェック結果（正常/エラーコード）</returns>
        private uint CheckSettingData(int rowNo, string inputString)
        {
            int settingData = 0;        //数値変換用

            //入力文字列を数値に変換できない場合はエラー
            if (!int.TryParse(inputString, out settingData))
            {
                // Text that is not an int, including empty text or a value beyond the int range,
                // reports the range error.
                return (uint)MakeWaveformCommon.ErrorPriority.Error_ChkCanNotUseTDScope;
            }

            // The range-error code is the default, so any row without a case below also fails.
            uint rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error_ChkCanNotUseTDScope;       //数値範囲エラー時に返す値

            switch (rowNo)
            {
                case 3:        //開始位置or規定の値
                    //設定範囲内であるかを判定
                    if ((WF_SETTING_MIN <= settingData) && (WF_SETTING_MAX >= settingData))
                    {
                        rtnCode = MakeWaveformCommon.SUCCESS;
                    }
                    break;

                case 4:        //波形表データ先頭アドレス
                    //設定範囲内であるかを判定
                    if ((WF_START_ADDRESS_MIN <= settingData) && (WF_START_ADDRESS_MAX >= settingData))
                    {
                        rtnCode = MakeWaveformCommon.SUCCESS;
                    }
                    break;

                case 6:        //波形出力回数
                    //設定範囲内であるか、無限数であるかを判定
                    if ((WF_COUNT_UNLIMIT == settingData) || ((WF_COUNT_MIN <= settingData) && (WF_COUNT_MAX >= settingData)))
                    {
                        rtnCode = MakeWaveformCommon.SUCCESS;
                    }
                    break;

                case 7:        //波形出力時定数/修正比
                    //設定範囲内であるかを判定
                    if ((WF_CYCLE_MIN <= settingData) && (WF_CYCLE_MAX >= settingData))
                    {
                        rtnCode = MakeWaveformCommon.SUCCESS;
                    }
                    break;
            }
            return rtnCode;
        }

        /// <summary> 
        /// 波形表データの領域重複チェック
        /// </summary>
        /// <param name="dataNo">対象の設定のインデックス</param>
        /// <param name="wfNoList">波形No.文字列のリスト</param>
        /// <param name="wfPtSizeList">波形データ点数のリスト</param>
        /// <param name="wfPtStAddList">波形表データ先頭アドレスのリスト</param>
        /// <returns>true：アドレスが重複している false：重複していない</returns>
        private bool IsDuplicateWfData(int dataNo, List<string> wfNoList, List<int> wfPtSizeList, List<int> wfPtStAddList)
        {
            bool rtnCode = false;

            int startAdr = 0;
            int endAdr = 0;
            int tgtStartAdr = wfPtStAddList[dataNo];
            // Ranges are inclusive: start S with n points covers S to S + n - 1.
            int tgtEndAdr = tgtStartAdr + wfPtSizeList[dataNo] - 1;

            for (int i = 0; i < wfNoList.Count; i++)
            {
                //チェック対象自身は比較する必要はない
                if (i != dataNo)
                {
                    //比較対象とする波形の先頭アドレスと最終アドレス
                    startAdr = wfPtStAddList[i];
                    endAdr = startAdr + wfPtSizeList[i] - 1;

                    //先頭または最終アドレスが比較対象の範囲に含まれる場合、判定をtrueにしてループを抜ける
                    if (((startAdr <= tgtStartAdr) && (endAdr >= tgtStartAdr)) ||
                        ((startAdr <= tgtEndAdr) && (endAdr >= tgtEndAdr)))
                    {
                        rtnCode = true;
                        break;
                    }
                }
            }
            return rtnCode;
        }

        /// <summary> 
        /// 波形表データの連続（循環）チェック
        /// </summary>
        /// <param name="dataNo">対象の設定のインデックス</param>
        /// <param name="wfNoList">波形No.文字列のリスト</param>
        /// <param name="wfPtSizeList">波形データ点数のリスト</param>
        /// <param name="wfPtStAddList">波形表データ先頭アドレスのリスト</param>
        /// <returns>true：連続領域あり false：連続領域なし</returns>
        private bool IsContinuousWfData(int dataNo, List<string> wfNoList, List<int> wfPtSizeList, List<int> wfPtStAddList)
        {
            // Example with M = WF_START_ADDRESS_MIN: layouts at M, M + 10 and M + 15 with 10, 5
            // and 5 points all pass, the first being followed, the middle preceded and followed,
            // the last preceded; layouts at M (10 points) and M + 20 (5 points) touch nothing and
            // both fail.
            bool rtnCode = false;

            int startAdr = 0;
            int endAdr = 0;
            int targetStartAdr = wfPtStAddList[dataNo];
            // targetEndAdr is one past the last address, where the next layout must start to
            // follow on directly.
            int targetEndAdr = targetStartAdr + wfPtSizeList[dataNo];

            // Finds the layout with the highest start address; on a tie the earliest index wins
            // because the comparison is strict, and endAdr holds that index for now.
            for (int i = 0; i < wfPtStAddList.Count; i++)
            {
                if (i == 0)
                {
                    startAdr = wfPtStAddList[i];
                    endAdr = i;
                }
                else if (startAdr < wfPtStAddList[i])
                {
                    startAdr = wfPtStAddList[i];
                    endAdr = i;
                }
            }
            // startAdr becomes one past the end of that last layout.
            startAdr += wfPtSizeList[endAdr];
            // A target ending at the same place counts as the last layout and only needs some
            // layout that ends exactly at its start.
            if (startAdr == targetEndAdr)
            {
                //最後尾の波形の場合、直前に続く波形があるか
                for (int i = 0; i < wfNoList.Count; i++)
                {
                    endAdr = wfPtStAddList[i] + wfPtSizeList[i];
                    if (targetStartAdr == endAdr)
                    {
                        rtnCode = true;
                        break;
                    }
                }
            }
            //最後尾の波形ではない場合
            else
            {
                //直後に続く波形があるか
                for (int i = 0; i < wfNoList.Count; i++)
                {
                    // Any other target needs another layout that starts exactly where it ends.
                    if (i != dataNo)
                    {
                        startAdr = wfPtStAddList[i];
                        if (targetEndAdr == startAdr)
                        {
                            rtnCode = true;
                            break;
                        }
                    }
                }
                // A target not at WF_START_ADDRESS_MIN must also be preceded directly by another
                // layout, while one starting at the minimum address needs only a follower.
                if (rtnCode && (WF_START_ADDRESS_MIN != targetStartAdr))
                {
                    //直前に続く波形があるか
                    bool noCntContinue = false;
                    for (int i = 0; i < wfNoList.Count; i++)
                    {
                        if (i != dataNo)
                        {
                            endAdr = wfPtStAddList[i] + wfPtSizeList[i];
                            if (targetStartAdr == endAdr)
                            {
                                noCntContinue = true;
                                break;
                            }
                        }
                    }
                    if (!noCntContinue)
                    {
                        rtnCode = false;
                    }
                }
            }
            return rtnCode;
        }

        /// <summary> 
        /// 波形No.文字列を値リストに変換
        /// </summary>
        /// <param name="ptNo">入力された波形No.</param>
        /// <param name="resultDataList">変換結果リスト(ref)</param>
        private uint CnvWfPtNoStrToValueData(string ptNo, ref List<int> resultDataList)
        {
            // Splits waveform-number text into numbers without the format tests of CheckWfNoStr,
            // so it expects text that has passed them; a malformed piece makes int.Parse throw.
            int cntComma = 0;         //カンマが入力された回数
            int cntDash = 0;          //ダッシュが入力された回数
            string numStr = "";
            List<int> addrInf = new List<int>();

            for (int i = 0; i < ptNo.Length; i++)
            {
                string chkStr = ptNo.Substring(i, 1);
                if ("-" == chkStr)
                {
                    if (i == 0)
                    {
                        numStr = "";
                        ++cntDash;
                    }
                    else
                    {
                        // Each separator ends the number before it; a leading "-" has no number
                        // before it and is only counted.
                        addrInf.Add(int.Parse(numStr));
                        numStr = "";
                        ++cntDash;
                    }
                }
                else if ("," == chkStr)
                {
                    addrInf.Add(int.Parse(numStr));
                    numStr = "";
                    ++cntComma;
                }
                else
                {
                    numStr += chkStr;
                }
            }

            //残りの数値文字列を数値に変換しておく
            if ("" != numStr)
            {
                addrInf.Add(int.Parse(numStr));
            }

            uint rtnCode = MakeWaveformCommon.SUCCESS;
            //範囲指定の場合
            if (1 == cntDash)
            {
                if ((addrInf[1] - addrInf[0]) > 2)
                {
                    if ((1 > addrInf[1]) || (WAVE_PT_MAX < addrInf[1]))
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;
                    }
                    else
                    {
                        rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce;             //入力された数値の範囲がおかしい。
                    }
                }

                if (addrInf[0] > addrInf[1])
                {
                    rtnCode = (uint)MakeWaveformCommon.ErrorPriority.Error__ChkDataSetOnce; //最初の値より小さい値を選んでいる
                }

                if (MakeWaveformCommon.SUCCESS == rtnCode)
                {
                    //最初の数値と最後の数値の連続領域を検出し、addrInfに設定しなおす。
                    int startNum = addrInf[0];
                    int count = addrInf[1] - addrInf[0] + 1;

                    //一旦、保持していた情報を削除する
                    addrInf.Clear();

                    //最初の数値から最後の数値までを展開して保存しなおす
                    for (int i = 0; i < count; i++)
                    {
                        addrInf.Add(startNum);
                        ++startNum;
                    }
                }
            }

            // The caller's list is replaced by a new copy rather than filled in place, so a list
            // the caller holds elsewhere keeps its contents.
            resultDataList = new List<int>(addrInf);
            return rtnCode;
        }

        /// <summary> 
        /// 波形パターンの使用チェック
        /// </summary>
        /// <param name="wfPtNo">波形No</param>
        /// <returns>true：使用あり false：使用なし</returns>
        private bool CheckWfPtIsUsedChannel(int wfPtNo)
        {
            // True as soon as any channel's expanded waveform list contains wfPtNo; empty channels
            // give an empty list and never match.
            for (int i = 0; i < m_channelInfoList.Count; i++)
            {
                string ptNo = m_channelInfoList[i].wfPtNo;         //波形No

                List<int> chkDataList = new List<int>();

                CnvWfPtNoStrToValueData(ptNo, ref chkDataList);

                for (int j = 0; j < chkDataList.Count; j++)
                {
                    if (wfPtNo == chkDataList[j])
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary> 
        /// ガイダンス文字列の更新
        /// </summary>
        private void UpdateGuidanceList()
        {
            // Seven texts in row order 1 to 7, read by GetGuidanceString with rowNo - 1; rows 4
            // and 5 embed the current WF_START_ADDRESS_MAX and WF_PT_SIZE_MAX, so the list has to
            // be rebuilt if those fields change.
            m_guidanceList.Clear();
            m_guidanceList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_WFNO_GUID));
            m_guidanceList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_SET_START_GUID));
            m_guidanceList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_SETTING_RANGE_GUID));
            m_guidanceList.Add(string.Format(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_STADS_GUID), WF_START_ADDRESS_MAX));
            m_guidanceList.Add(string.Format(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_AREA_GUID), WF_PT_SIZE_MAX));
            m_guidanceList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_LOOPCONS_GUID));
            m_guidanceList.Add(m_stringTable.GetString(GXW3StringID.IDS_WAVE_FORM_MAKE_TOOL_FORMS_GUID));
        }

        /// <summary> 
        /// 波形情報ありの波形No.
        /// </summary>
        /// <returns>true：波形設定済み false：波形未設定</returns>
        private bool[] GetWaveSetDataNo()
        {
            // Index i stands for waveform i + 1 and is true where that pattern has data.
            bool[] waveSetted = new bool[m_waveInfoList.Count];
            for (int i = 0; i < m_waveInfoList.Count; i++)
            {
                waveSetted[i] = false;
                if (m_waveInfoList[i].wavePtnInfo.wfDataSize != 0)
                {
                    waveSetted[i] = true;
                }
            }
            return waveSetted;
        }

        /// <summary> 
        /// 使用中の波形No.
        /// </summary>
        /// <returns>true：波形使用あり false：波形使用なし</returns>
        private bool[] GetSelectPatternNo()
        {
            bool[] useWaves = new bool[m_waveInfoList.Count];
            for (int i = 0; i < m_channelInfoList.Count; i++)
            {
                useWaves[i] = false;
            }

            for (int i = 0; i < m_channelInfoList.Count; i++)
            {
                // Splitting on "," relies on stored waveform numbers being comma lists; an empty
                // text splits into one empty piece, which fails TryParse and is skipped.
                string[] wfNoStrList = m_channelInfoList[i].wfPtNo.Split(',');     //カンマ区切りの場合
                for (int j = 0; j < wfNoStrList.Length; j++)
                {
                    int wfNo = 0;
                    if (int.TryParse(wfNoStrList[j], out wfNo))
                    {
                        // Waveform n marks index n - 1; numbers stored through CheckWfNoStr lie
                        // within 1 to WAVE_PT_MAX.
                        useWaves[wfNo - 1] = true;
                    }
                }
            }
            return useWaves;
        }

        /// <summary> 
        /// 使用してない波形No.の確認
        /// </summary>
        /// <returns>未使用の波形No.の判定配列（未使用が無い場合はnull）</returns>
        private bool[] IsNotsetPatternNo()
        {
            //波形情報の有無
            bool[] waveSetted = GetWaveSetDataNo();
            //使用しているかどうか
            bool[] useWaves = GetSelectPatternNo();

            // A waveform is reported when it has data but no channel names it.
            bool[] rtnList = new bool[waveSetted.Length];

            for (int i = 0; i < waveSetted.Length; i++)
            {
                rtnList[i] = false;
                if ((waveSetted[i]) && (!useWaves[i]))
                {
                    rtnList[i] = true;
                }
            }
            waveSetted = null;
            useWaves = null;

            // The full array, true at each unused waveform, is returned only when at least one
            // exists; otherwise null, which CanClose reads as nothing to confirm.
            for (int i = 0; i < rtnList.Length; i++)
            {
                // Trueが一つでもあれば配列を返す
                if (rtnList[i])
                {
                    return rtnList;
                }
            }
            //Trueがない場合はnull
            return null;
        }

        #endregion
    }
}
