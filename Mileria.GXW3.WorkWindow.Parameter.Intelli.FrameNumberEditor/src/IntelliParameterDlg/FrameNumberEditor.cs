/*
 * Shows a modal picker for a communication frame number. The caller passes a parameter dictionary
 * to Initialize, the dialog lists the frame tables that fit the dialog type in a read-only grid,
 * and GetOutputData returns the chosen number as a single decimal string. Initialize must run
 * before the form is shown: it parses the inputs, fixes the code page of the shared CommFrameItem,
 * fills the combo and then the grid, and only then hooks the change handlers. Choosing a category
 * in the combo or toggling the string/hex radios rebuilds the grid through DispGrid, and a row
 * change copies that row's number and hidden comment into the text box and label. Bit 14 of the
 * frame number carries the ASCII/binary flag; it is split off on input and merged back on output.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.Common;
using StringID = Mileria.GXW3.Resource.Common.StringID;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Device.Comment.Editor;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Intelli.FrameNumberEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
  public partial class FrameNumberEditor : Form, ISpecialToolDialog
  {
    #region Enum
    /// <summary>
    /// Integer codes of the dialog type parameter. m_dialogType holds the raw parsed value and is
    /// compared against these casts, so a value outside 0 to 5 falls to the default branches, which
    /// offer only the control-code system.
    /// </summary>
    private enum DialogType
    {
      Ondemand = 0,
      Recive = 1,
      Send = 2,
      MedemIni = 3,
      ModemConn = 4,
      CallBack = 5,
    }
    #endregion

    #region CodePageの定数値

    // 日本語Windows
    private const int CodePage_JP = 932;
    
    // 英語Windows
    private const int CodePage_EN = 1252;
    
    // 簡体字中国語Windows
    private const int CodePage_CN = 936;
    
    // 繁体字中国語Windows
    private const int CodePage_TW = 950;
    
    // 韓国語Windows
    private const int CodePage_KO = 949;
    
    // ドイツ語
    private const int CodePage_DE = 20106;

    // イタリア語
    private const int CodePage_IT = 131252;

    #endregion

    #region 定数

    /// <summary>
    /// These are instance readonly fields, not constants. Their initializers run before the
    /// constructor body, so InitializeComponent can already size columns with ColFrameNum and
    /// WidthFrameNum. The designer hides column 0 and the comment column 3, so the comment appears
    /// only through commentLabel. Each MaxRow value is the exact number of rows a SetGrid method
    /// writes and reads from its source list. NumUserFrame and NumUserInit are the first numbers of
    /// the 200 user frames (1000 to 1199) and the 30 init rows (2500 to 2529). AscBinFlgOn is
    /// 0x4000 and AscBinFlgOff is 0xBFFF, its 16-bit complement.
    /// </summary>
    private readonly int ColCount = 4;

    // 列番号
    private readonly int ColNo = 0;

    // 列フレーム番号
    private readonly int ColFrameNum = 1;

    // 列データコード
    private readonly int ColDataCode = 2;

    // 列コメント
    private readonly int ColComment = 3;

    // 列フレーム番号の幅
    private readonly int WidthFrameNum = 100;

    // 列データコードの幅
    private readonly int WidthDataCode = 380;

    // 行バッファ状態転送エリアの最大数
    private readonly int MaxRowBuffArea = 1;

    // 行CPU起因のフレームの最大数
    private readonly int MaxRowCpu = 14;

    // 行XG3固定フレームの最大数
    private readonly int MaxRowDefault = 272;

    // 行フラッシュ接続状態制御計用の最大数
    private readonly int MaxRowFlash = 30;

    // 行OSの初期化データの最大数
    private readonly int MaxRowOs = 13;

    // 行ユーザフレームの最大数
    private readonly int MaxRowUserFrame = 200;

    // 行バッファ区切りコードの最大数
    private readonly int MaxRowUserBuff = 31;

    // 行OS未定義の初期化データの最大数
    private readonly int MaxRowUserInit = 30;

    // 行制御コード体系の最大数
    private readonly int MaxRowZeroFrame = 1;

    // NumUserFrameの定義
    private readonly int NumUserFrame = 1000;

    // NumUserInitの定義
    private readonly int NumUserInit = 2500;

    // 区切り文字
    private readonly string DivToken = " ";

    // ON用のASCBINのエンコード値
    private readonly int AscBinFlgOn = 16384;

    // OFF用のASCBINのエンコード値
    private readonly int AscBinFlgOff = 49151;

    // 標準・ASCBINフラグ取得
    private readonly int AscBinFlgGet = 0x0001;

      // 制御文字コード開始値
      private readonly int StartCtrl = 0x0000;

      // 制御文字コード終了値
      private readonly int EndCtrl = 0x001F;

      // 数字開始値
      private readonly int StartNum = 0x0030;

      // 数字終了値
      private readonly int EndNum = 0x0039;

      // 大文字開始値
      private readonly int StartLAlpha = 0x0041;

      // 大文字終了値
      private readonly int EndLAlpha = 0x005A;

      // 小文字開始値
      private readonly int StartSAlpha = 0x0061;

      // 小文字終了値
      private readonly int EndSAlpha = 0x007A;

      // 制御DEL開始値
      private readonly int CtrlDel = 0x007F;

      // 制御終端開始値
      private readonly int StartWord = 0x00A6;

      // 制御終端終了値
      private readonly int EndWord = 0x00DF;

      // フレーム未設定用の名称
      private readonly string NoAttach = "FFFF";

    #endregion

    #region フィールド

    // StringTableアクセスオブジェクト
    private StringTable m_resourceMgr;

    // グリッドの項目
    private GridItemList m_gridList;

    // 共通フレームアイテム
    private CommFrameItem m_frameItem;

    // パラメータ文字列リスト
    private List<string> m_paraKey;

    // 先に動作する命令のデバイスXY番号
    private string m_topXy;

    // 対象ユニット名
    private string m_unitName;

    // ダイアログ形式
    private int m_dialogType;

    // 最初に表示する行
    private int m_selectedNum;

    // ASCBINフラグ(「0」だとチェックなし、「1」だとチェック有り)
    private string m_ascBinFlag;

    // ASCBINフラグがオンかどうか
    private bool m_ascBinStat;

    // ユーザフレーム(表示用)
    private List<string> m_userRegistFrame;

    // ユーザ未定義の初期化データ(表示用)
    private List<string> m_userInitData;

    // 出力用データ
    private Dictionary<string, List<string>> m_outputDic;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// Field defaults here (-1 for type and row, empty strings and lists) are placeholders until
    /// Initialize overwrites them from the caller's dictionary.
    /// </summary>
    public FrameNumberEditor()
    {
      // The string table is created first because GridItemList and every caption below read their
      // text from it.
      m_resourceMgr = StringTable.CreateStringTable(this);
      m_gridList = new GridItemList(m_resourceMgr);

      // Captions are assigned only after this call, because the controls are created inside
      // InitializeComponent.
      InitializeComponent();

      this.numberLabel.Text = m_resourceMgr.GetString(GXW3StringID.NUMBER);
      this.typeLabel.Text = m_resourceMgr.GetString(GXW3StringID.TYPE_OF_VALUE);
      this.typeCombo.Text = m_resourceMgr.GetString(GXW3StringID.TYPE_TEXT);
      this.strHexLabel.Text = m_resourceMgr.GetString(GXW3StringID.TYPE_TEXT);
      this.strRadio.Text = m_resourceMgr.GetString(GXW3StringID.STR);
      this.hexRadio.Text = m_resourceMgr.GetString(GXW3StringID.HEXA);
      // Row 0 is the fixed header row; every SetGrid method writes its data from row 1 on and sets
      // Rows.Count to its maximum plus one.
      this.mainGrid[0, ColFrameNum] = m_resourceMgr.GetString(GXW3StringID.MESSAGE_NUM);
      this.mainGrid[0, ColDataCode] = m_resourceMgr.GetString(GXW3StringID.DATA_CODE);
      this.mainGrid.Cols.Count = ColCount;

      this.ascBinCheck.Text = m_resourceMgr.GetString(GXW3StringID.USE_ASC);
      this.okButton.Text = m_resourceMgr.GetString(GXW3StringID.OK);
      this.cancelButton.Text = m_resourceMgr.GetString(GXW3StringID.CANCEL);

      // Parameter names are localized strings, so the caller's dictionary keys must come from the
      // same string table. AnalysisInputData reads positions 0 to 6 in this order, and position 3
      // is also the only key written to the output.
      m_paraKey = new List<string>()
      {
        m_resourceMgr.GetString(GXW3StringID.TOP_INSTRUCTION_DEVICE_TEXT),
        m_resourceMgr.GetString(GXW3StringID.UNIT_NAME),
        m_resourceMgr.GetString(GXW3StringID.COM_DIALOG_TYPE),
        m_resourceMgr.GetString(GXW3StringID.COM_FRM_NUM),
        m_resourceMgr.GetString(GXW3StringID.ON_OFF),
        m_resourceMgr.GetString(GXW3StringID.USER_REGIST_FRAME),
        m_resourceMgr.GetString(GXW3StringID.USER_INIT_DATA),
      };

      this.m_topXy = "";
      this.m_unitName = "";
      this.m_dialogType = -1;
      this.m_selectedNum = -1;
      this.m_ascBinFlag = "";
      this.m_ascBinStat = false;
      this.m_userRegistFrame = new List<string>();
      this.m_userInitData = new List<string>();

      this.m_outputDic = new Dictionary<string, List<string>>();

      // One CommFrameItem is shared by MakeControlStr and SetGridUserFrame. Each use clears it
      // before inserting a code, so an earlier conversion never leaks into the next one.
      this.m_frameItem = new CommFrameItem();
    }
    #endregion

    #region 外部公開メソッド

    /// <summary>
    /// 初期化処理
    /// </summary>
    /// <param name="inputDataDic">初期化データ（パラメータ群）</param>
    /// <returns>初期化処理の結果 成功:True 失敗:False</returns>
    public bool Initialize(Dictionary<string, List<string>> inputDataDic)
    {
      //　初期化パラメータの解析
      bool result = AnalysisInputData(inputDataDic);
      // Parsing stops at the first missing parameter. Fields read before that point stay set, but
      // the combo, grid, checkbox and handlers are never set up.
      if (result == false)
      {
        return false;
      }

      // For example, the device "0010" and a unit named "U1" give the localized title followed by
      // " 0010:U1".
      string title = m_resourceMgr.GetString(GXW3StringID.TITLE);
      this.Text = title + " " + m_topXy + ":" + m_unitName;

      // 初期化
      DataAdapter dataAd = new DataAdapter();
      string culture = dataAd.GetCurrentCultureName();
      int wCodePage = CodePage.GetCodePage(culture);
      // The Japanese, simplified Chinese, traditional Chinese and Korean code pages are kept.
      // Every other code page, listed or not, is reduced to the English one, so only five values
      // ever reach SetCodePage.
      switch (wCodePage)
      {
        case CodePage_JP:
        case CodePage_CN:
        case CodePage_KO:
        case CodePage_TW:
          break;
        case CodePage_EN:
        case CodePage_DE:
        case CodePage_IT:
          wCodePage = CodePage_EN;
          break;
        default:
          wCodePage = CodePage_EN;
          break;
      }
      // This must come before DispCombo and DispGrid, because user frames and the fixed-frame
      // comments are converted to display text through m_frameItem.
      m_frameItem.SetCodePage(wCodePage);

      // コンボボックスの設定
      DispCombo();

      // グリッドの設定
      DispGrid();

      // ASCBINフラグを表示・非表示
      if ((int)DialogType.Send == m_dialogType)
      {
        // Only the Send dialog offers the ASCII/binary checkbox. It starts checked when bit 14 of
        // the incoming number was set.
        this.ascBinCheck.Enabled = true;
        this.ascBinCheck.Show();

        if (this.m_ascBinFlag == "1")
        {
          this.ascBinCheck.Checked = true;
        }
        else
        {
          this.ascBinCheck.Checked = false;
        }
      }
      else
      {
        // Other dialog types clear the box as well as hide it, so the flag is never merged into
        // their output.
        this.ascBinCheck.Checked = false;
        this.ascBinCheck.Enabled = false;
        this.ascBinCheck.Hide();
      }

      // This seeds the output with the incoming number, so closing with Cancel still leaves a
      // value. With input 16389 (0x4005), a Send dialog returns 16389 again, while other types
      // return 5 because their box is unchecked.
      SetOutputDic(m_selectedNum, this.ascBinCheck.Checked);

      // Handlers are attached last because DispCombo sets SelectedIndex above. Attached earlier,
      // TypeCombo_SelectedIndexChanged would run then and jump to row 1 instead of the incoming
      // row.
      this.strRadio.CheckedChanged += new EventHandler(Radio_CheckedChanged);
      this.hexRadio.CheckedChanged += new EventHandler(Radio_CheckedChanged);
      this.typeCombo.SelectedIndexChanged += new EventHandler(TypeCombo_SelectedIndexChanged);

      return true;
    }

    /// <summary>
    /// ダイアログが閉じたときに呼ばれるメソッド
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, List<string>> GetOutputData()
    {
      // Returns the live dictionary: the value seeded by Initialize until OK replaces it. It holds
      // one entry, keyed by the frame-number parameter name, whose list holds one decimal string.
      return m_outputDic;
    }

    /// <summary>
    /// ダイアログ終了時の終了処理
    /// </summary>
    public void Terminate()
    {
    }

    #endregion

    #region 内部メソッド

    /// <summary>
    /// 入力値のチェック
    /// </summary>
    /// <param name="inputDataDic">初期化データ（パラメータ群）</param>
    /// <returns>入力データのチェック結果</returns>
    private bool AnalysisInputData(Dictionary<string, List<string>> inputDataDic)
    {
      // 先に動作する命令のデバイスXY番号
      if (IsParamExist(inputDataDic, m_paraKey[0]))
      {
        // "FFFF" in any letter case means no device and is shown as the localized no-attach text.
        // Other values are left-padded with zeros to four characters, so "10" becomes "0010".
        if (NoAttach == inputDataDic[m_paraKey[0]][0].ToUpper())
        {
          m_topXy = m_resourceMgr.GetString(GXW3StringID.NO_ATTACH);
        }
        else
        {
          m_topXy = inputDataDic[m_paraKey[0]][0].PadLeft(4, '0');
        }
      }
      else
      {
        return false;
      }

      // 対象ユニット名
      if (IsParamExist(inputDataDic, m_paraKey[1]))
      {
        m_unitName = inputDataDic[m_paraKey[1]][0];
      }
      else
      {
        return false;
      }

      // ダイアログ形式
      if (IsParamExist(inputDataDic, m_paraKey[2]))
      {
        // Convert.ToInt32 throws on non-numeric text rather than making this method return false.
        m_dialogType = Convert.ToInt32(inputDataDic[m_paraKey[2]][0]);
      }
      else
      {
        return false;
      }

      // 最初に表示する行
      if (IsParamExist(inputDataDic, m_paraKey[3]))
      {
        int temp = Convert.ToInt32(inputDataDic[m_paraKey[3]][0]);
        // One integer is split in two. Masking with 0xBFFF clears bit 14 to give the frame number,
        // and shifting right by 14 reads that bit as "0" or "1". For example, 16389 (0x4005) gives
        // row number 5 and flag "1"; 32769 (0x8001) has bit 14 clear, so it stays 32769 with flag
        // "0".
        m_selectedNum = temp & this.AscBinFlgOff;
        m_ascBinFlag = ((temp >> 14) & this.AscBinFlgGet).ToString();
      }
      else
      {
        return false;
      }

      // ASCIIかBINARYかOFF
      if (IsParamExist(inputDataDic, m_paraKey[4]))
      {
        // Only exactly "0" counts as off; any other text, including "00", sets m_ascBinStat.
        if (inputDataDic[m_paraKey[4]][0] == "0")
        {
          m_ascBinStat = false;
        }
        else
        {
          m_ascBinStat = true;
        }
      }
      else
      {
        return false;
      }

      // ユーザ登録フレーム
      if (IsParamExist(inputDataDic, m_paraKey[5]))
      {
        // The lists are later indexed by position: user frames need at least 200 entries and the
        // init data at least 30 for their grids to fill.
        m_userRegistFrame = inputDataDic[m_paraKey[5]];
      }
      else
      {
        return false;
      }

      // ユーザ未定義の初期化データ
      if (IsParamExist(inputDataDic, m_paraKey[6]))
      {
        m_userInitData = inputDataDic[m_paraKey[6]];
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 指定したパラメータ名があるかどうか判定する
    /// </summary>
    /// <param name="dic">Dictionary<string, List<string>>型のディクショナリ[パラメータ名, 値]</param>
    /// <param name="key">判定する文字列</param>
    /// <returns>パラメ－タが存在すればTrue、存在しなければFalseを返す</returns>
    private bool IsParamExist(Dictionary<string, List<string>> dic, string key)
    {
      bool result = false;

      // A key counts as present only if its list has at least one entry, so an empty list is
      // treated like a missing parameter.
      if (dic.ContainsKey(key) && 0 < dic[key].Count)
      {
        result = true;
      }

      return result;
    }

    /// <summary>
    /// 出力用データを作る
    /// </summary>
    /// <param name="frameNumber">デバイス値</param>
    /// <param name="ascBinFlag">フレームのチェックボックスの有無（true:チェックあり）</param>
    private void SetOutputDic(int frameNumber, bool ascBinFlag)
    {
      // Clearing first keeps exactly one entry in the dictionary, however often it is rebuilt.
      this.m_outputDic.Clear();

      // デバイス値 Asc/Bin:0x4000
      if (frameNumber != 0)
      {
        // Frame 0 never takes the flag. With the box checked, 5 becomes 5 | 0x4000 = 16389, but 0
        // stays 0.
        if (ascBinFlag)
        {
          //Asc/Bin
          frameNumber = frameNumber | AscBinFlgOn;
        }
      }

      //出力用データディクショナリを作る
      List<string> strOutput = new List<string>();
      // The value is stored as decimal text, such as "16389", in a fresh list under the
      // frame-number key.
      strOutput.Add(frameNumber.ToString());
      this.m_outputDic.Add(m_paraKey[3], strOutput);
    }

    /// <summary>
    /// 種類によって、テキストボックスの表示を切り替える関数
    /// </summary>
    private void MainGrid_AfterRowColChange(object sender, RangeEventArgs e)
    {
      // Frame cells read "<decimal> (<hex>h)", so the text before the first space is the decimal
      // frame number; "1000 (3E8h)" gives "1000".
      string frameNo = this.mainGrid[this.mainGrid.RowSel, ColFrameNum].ToString();

      this.numberText.Text = frameNo.Substring(0, frameNo.IndexOf(DivToken));
      this.commentLabel.Text = this.mainGrid[this.mainGrid.RowSel, ColComment].ToString();
    }

    /// <summary>
    /// グリッド編集不可
    /// </summary>
    private void MainGrid_BeforeEditor(object sender, RowColEventArgs e)
    {
      // Cancelling every edit keeps the grid display-only; row selection still works and drives
      // the text box and label.
      e.Cancel = true;
    }

    /// <summary>
    /// ラジオボタンによって、グリッドを変える関数
    /// </summary>
    private void Radio_CheckedChanged(object sender, EventArgs e)
    {
      // Switching radios raises CheckedChanged on both buttons. Only the button that became
      // checked passes this test, so the grid is rebuilt once.
      if ((sender.Equals(this.strRadio) && this.strRadio.Checked) ||
        (sender.Equals(this.hexRadio) && this.hexRadio.Checked))
      {
        // The row is saved because DispGrid rewrites the cells and selection. Restoring the same
        // index is valid because only the data-code text of user frames differs between string and
        // hex mode.
        int index = this.mainGrid.RowSel;

        DispGrid();
        this.mainGrid.Row = index;
        this.mainGrid.TopRow = index;
      }
    }

    /// <summary>
    /// OKボタンクリック
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
      // ASCBINフラグのチェックがはずれているのに、値が0でなく、ASCBINにチェックが入っている場合
      if ((int)DialogType.Send == m_dialogType &&
        !this.m_ascBinStat && "0" != this.numberText.Text && this.ascBinCheck.Checked)
      {
        // The Send dialog refuses OK when the incoming on/off parameter was "0", a non-zero number
        // is chosen and the box is checked. The message is shown and the dialog stays open.
        MessageBox.Show(m_resourceMgr.GetString(GXW3StringID.MESSAGE),
          m_resourceMgr.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
          MessageBoxButtons.OK,
          MessageBoxIcon.Asterisk);
        return;
      }

      // The number is read back from the read-only text box, which is filled only with the decimal
      // part of a grid row, so it holds digits only.
      SetOutputDic(Convert.ToInt32(this.numberText.Text), this.ascBinCheck.Checked);

      // Setting DialogResult before Close makes ShowDialog report OK.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// キャンセルボタンクリック
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// 制御コードを表示用の文字に変更する
    /// </summary>
    /// <param name="strCode">16進コード</param>
    private string MakeControlStr(string strCode)
    {
      // Parses the code as hexadecimal. The ranges below cover control codes 00 to 1F, digits,
      // upper- and lower-case letters, 7F, and A6 to DF. Only codes in these ranges are turned
      // into display text; any other code is returned as it came in.
      int wCode = Convert.ToInt32(strCode, 16);

      // 制御体系のコードに変更する
      if ((StartCtrl <= wCode && EndCtrl >= wCode) ||
          (StartNum <= wCode && EndNum >= wCode) ||
          (StartLAlpha <= wCode && EndLAlpha >= wCode) ||
          (StartSAlpha <= wCode && EndSAlpha >= wCode) ||
          CtrlDel == wCode || (StartWord <= wCode & EndWord >= wCode))
      {
        // Clearing first leaves only this one code in the shared item, so the first display entry
        // belongs to it.
        m_frameItem.DeleteDataAll();
        m_frameItem.InsertHexData(0, ref strCode);
        List<string> asciiData = new List<string>();
        m_frameItem.GetAsciiDispData(ref asciiData);

        // Only the first display entry is returned, since exactly one code was inserted.
        return asciiData[0];
      }

      return strCode;
    }

    /// <summary>
    /// グリッドにバッファ状態転送エリアをセットする
    /// </summary>
    private void SetGridBuffTransArea()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowBuffArea + 1;

      List<GridColumn> buffArea = this.m_gridList.GetBuffArea();

      for (int i = 0; i < this.MaxRowBuffArea; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = Convert.ToInt32(buffArea[i].num, 16);
        // Buffer-area numbers are hex text, so a source value of "1F" becomes 31 and is shown as
        // "31 (1Fh)".
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = buffArea[i].dataCode;
        this.mainGrid[i + 1, ColComment] = buffArea[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにCPU起因のフレームをセットする
    /// </summary>
    private void SetGridCpuFrame()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowCpu + 1;

      List<GridColumn> cpuFrame = this.m_gridList.GetCpuFrame();

      for (int i = 0; i < this.MaxRowCpu; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        // CPU frame numbers are parsed as decimal, unlike the hex-coded buffer and delimiter
        // tables.
        int num = Convert.ToInt32(cpuFrame[i].num);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = cpuFrame[i].dataCode;
        this.mainGrid[i + 1, ColComment] = cpuFrame[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにXG3固定フレームをセットする
    /// </summary>
    private void SetGridDefaultFrame()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowDefault + 1;

      List<GridColumn> defaultFrame = this.m_gridList.GetDefaultFrame();
      string dataCodeStr = "";
      string commentStr = "";

      // 作成したデータを代入
      for (int index = 0; index < this.MaxRowDefault; index++)
      {
        this.mainGrid[index + 1, ColNo] = (index + 1);
        int num = Convert.ToInt32(defaultFrame[index].num);
        this.mainGrid[index + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[index + 1, ColDataCode] = defaultFrame[index].dataCode;

        commentStr = "";
        // A comment of "0" means the comment is built from the data code itself; any other comment
        // is used as it stands.
        if (defaultFrame[index].comment == "0")
        {
          string[] strCodeAry = defaultFrame[index].dataCode.Split(new Char[] { ',' });
          foreach (string strCode in strCodeAry)
          {
            // Each comma-separated item loses its "h" before conversion. A result that starts with
            // "[" loses its first and last character, so "[ab]" becomes "ab".
            dataCodeStr = MakeControlStr(strCode.Replace("h", ""));
            if (dataCodeStr.IndexOf("[") == 0)
            {
              dataCodeStr = dataCodeStr.Substring(1, dataCodeStr.Length - 2);
            }

            commentStr += dataCodeStr + ",";
          }

          // Drops the comma added after the last item.
          commentStr = commentStr.Substring(0, commentStr.Length - 1);
        }
        else
        {
          commentStr = defaultFrame[index].comment;
        }

        // Every fixed-frame comment, whether built or taken from the source, is prefixed with the
        // localized sending text.
        this.mainGrid[index + 1, ColComment] = m_resourceMgr.GetString(GXW3StringID.SENDING_TEXT) + commentStr;

        this.mainGrid.AutoSizeRow(index + 1);
      }
    }

    /// <summary>
    /// グリッドにフラッシュ接続状態制御計用をセットする
    /// </summary>
    private void SetGridFlashConnect()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowFlash + 1;

      List<GridColumn> flashConnect = this.m_gridList.GetFlashConnect();

      for (int i = 0; i < this.MaxRowFlash; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = Convert.ToInt32(flashConnect[i].num);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        // The data-code cell is the template text with the raw number string appended.
        this.mainGrid[i + 1, ColDataCode] = flashConnect[i].dataCode + flashConnect[i].num;
        this.mainGrid[i + 1, ColComment] = flashConnect[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにOSの初期化データをセットする
    /// </summary>
    private void SetGridOSInit()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowOs + 1;

      List<GridColumn> osInit = this.m_gridList.GetOsInit();

      for (int i = 0; i < this.MaxRowOs; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = Convert.ToInt32(osInit[i].num);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = osInit[i].dataCode;
        this.mainGrid[i + 1, ColComment] = osInit[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにユーザフレームをセットする
    /// </summary>
    private void SetGridUserFrame()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowUserFrame + 1;

      for (int i = 0; i < this.MaxRowUserFrame; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        // Rows 1 to 200 map to frames 1000 to 1199; row i + 1 shows entry i of m_userRegistFrame.
        int num = this.NumUserFrame + i;
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        string dataCode = "";
        // Hex mode shows the stored code as it is. String mode converts it through m_frameItem and
        // joins all display pieces with no separator.
        if (this.hexRadio.Checked)
        {
          dataCode = m_userRegistFrame[i];
        }
        else
        {
          m_frameItem.DeleteDataAll();
          string code = m_userRegistFrame[i];
          m_frameItem.InsertHexData(0, ref code);
          List<string> asciiData = new List<string>();
          m_frameItem.GetAsciiDispData(ref asciiData);
          foreach (string str in asciiData)
          {
            dataCode += str;
          }
        }

        this.mainGrid[i + 1, ColDataCode] = dataCode;
        this.mainGrid[i + 1, ColComment] = "";

        // Frame-number and data-code cells of user frames are left-aligned, using the style the
        // designer registers as "LeftAlign".
        this.mainGrid.SetCellStyle(i + 1, ColFrameNum, "LeftAlign");
        this.mainGrid.SetCellStyle(i + 1, ColDataCode, "LeftAlign");
        this.mainGrid.AutoSizeRow(i + 1);
      }

      // The string/hex controls are shown only here. DispGrid hides and disables them before every
      // rebuild, so they stay hidden for every other category.
      this.strHexLabel.Show();
      this.strRadio.Show();
      this.hexRadio.Show();

      this.strHexLabel.Enabled = true;
      this.strRadio.Enabled = true;
      this.hexRadio.Enabled = true;
    }

    /// <summary>
    /// グリッドにバッファ区切りコードをセットする
    /// </summary>
    private void SetGridUserFrameBuff()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowUserBuff + 1;

      List<GridColumn> userBuff = this.m_gridList.GetUserBuff();

      for (int i = 0; i < this.MaxRowUserBuff; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        // Delimiter numbers are hex text. The data-code cell appends the number back in upper-case
        // hex, so "1F" becomes 31, and the template gets "1F" appended.
        int num = Convert.ToInt32(userBuff[i].num, 16);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = userBuff[i].dataCode + string.Format("{0:X}", num);
        this.mainGrid[i + 1, ColComment] = userBuff[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにユーザ未定義の初期化データをセットする
    /// </summary>
    private void SetGridUserInit()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowUserInit + 1;

      for (int i = 0; i < this.MaxRowUserInit; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = this.NumUserInit + i;
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        // Init data is shown as stored, with no string/hex choice; rows 1 to 30 are frames 2500 to
        // 2529.
        this.mainGrid[i + 1, ColDataCode] = m_userInitData[i];
        this.mainGrid[i + 1, ColComment] = "";

        this.mainGrid.SetCellStyle(i + 1, ColFrameNum, "LeftAlign");
        this.mainGrid.SetCellStyle(i + 1, ColDataCode, "LeftAlign");
        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドに制御コード体系をセットする
    /// </summary>
    private void SetGridZeroFrame()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowZeroFrame + 1;

      // Fills the single control-code row. The modem and callback variants below differ only in
      // which GridItemList table they read.
      List<GridColumn> zeroFrame = this.m_gridList.GetZeroFrame();

      for (int i = 0; i < this.MaxRowZeroFrame; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = Convert.ToInt32(zeroFrame[i].num);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = zeroFrame[i].dataCode;
        this.mainGrid[i + 1, ColComment] = zeroFrame[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにモデム初期化制御体系をセットする
    /// </summary>
    private void SetGridZeroFrameModem()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowZeroFrame + 1;

      List<GridColumn> zeroModem = this.m_gridList.GetZeroModem();

      for (int i = 0; i < this.MaxRowZeroFrame; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = Convert.ToInt32(zeroModem[i].num);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = zeroModem[i].dataCode;
        this.mainGrid[i + 1, ColComment] = zeroModem[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// グリッドにコールバック用制御体系をセットする
    /// </summary>
    private void SetGridZeroFrameCall()
    {
      // 領域を合わせる＋１は1行目を固定にするため
      this.mainGrid.Rows.Count = this.MaxRowZeroFrame + 1;

      List<GridColumn> zeroCall = this.m_gridList.GetZeroCallback();

      for (int i = 0; i < this.MaxRowZeroFrame; i++)
      {
        this.mainGrid[i + 1, ColNo] = (i + 1);
        int num = Convert.ToInt32(zeroCall[i].num);
        this.mainGrid[i + 1, ColFrameNum] = String.Format(@"{0} ({1:X}h)", num, num);
        this.mainGrid[i + 1, ColDataCode] = zeroCall[i].dataCode;
        this.mainGrid[i + 1, ColComment] = zeroCall[i].comment;

        this.mainGrid.AutoSizeRow(i + 1);
      }
    }

    /// <summary>
    /// ダイアログの種類によって、コンボボックスを決める関数
    /// </summary>
    private void DispCombo()
    {
      // 初期化
      this.typeCombo.Items.Clear();

      // Rebuilds the category list for the dialog type and preselects the category whose number
      // range contains m_selectedNum. A number in no range falls back to index 0, the control-code
      // system. For example, 1050 in the Recive dialog selects index 2.
      switch (m_dialogType)
      {
        case (int)DialogType.Ondemand:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CONTROL_CODE_SYSTEM));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.XGA_FIXED_FRAME));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_FRAME));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CPU_ORGIN_FRAME));

          //表示するコンボボックスを選択
          if (m_selectedNum == 0)
          {
            this.typeCombo.SelectedIndex = 0;
          }
          else if (1 <= m_selectedNum && 287 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 1;
          }
          else if (1000 <= m_selectedNum && 1199 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 2;
          }
          else if (32769 <= m_selectedNum && 32799 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 3;
          }
          else
          {
            this.typeCombo.SelectedIndex = 0;
          }
          break;
        case (int)DialogType.Recive:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CONTROL_CODE_SYSTEM));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.XG3_FIXED_FRAME));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_DEFINITON_FRAME));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CPU_ORIGIN_FRAME));

          //表示するコンボボックスを選択
          if (m_selectedNum == 0)
          {
            this.typeCombo.SelectedIndex = 0;
          }
          else if (1 <= m_selectedNum && 287 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 1;
          }
          else if (1000 <= m_selectedNum && 1199 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 2;
          }
          else if (32769 <= m_selectedNum && 32799 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 3;
          }
          else
          {
            this.typeCombo.SelectedIndex = 0;
          }
          break;
        case (int)DialogType.Send:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CONTROL_CODE_SYSTEM));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.XG3_FIXED_FRAME_SENDING));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_DEFINITION_SENDING));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.BUFFER_TRANSITION_AREA));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CPU_ORIGIN_FRAME_SENDING));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.OS_INIT_DATA));
          // When the unit name equals the localized CPU unit text, the user-defined init data item
          // is left out, which moves the last item from index 7 to index 6.
          if (m_resourceMgr.GetString(GXW3StringID.UNIT_CPU) != m_unitName)
          {
            this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_DEFINITION_INIT_DATA));
          }
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_FRAME_SENDING));

          //表示するコンボボックスを選択
          if (m_selectedNum == 0)
          {
            this.typeCombo.SelectedIndex = 0;
          }
          else if (1 <= m_selectedNum && 287 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 1;
          }
          else if (1000 <= m_selectedNum && 1199 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 2;
          }
          else if (32768 == m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 3;
          }
          else if (32769 <= m_selectedNum && 32799 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 4;
          }
          else if (2000 <= m_selectedNum && 2013 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 5;
          }
          else if (2500 <= m_selectedNum && 2529 >= m_selectedNum &&
            m_resourceMgr.GetString(GXW3StringID.UNIT_CPU) != m_unitName)
          {
            // The range 2500 to 2529 maps here only when the init item exists. For the CPU unit,
            // such a number falls through to the final else and index 0.
            this.typeCombo.SelectedIndex = 6;
          }
          else if (45057 <= m_selectedNum && 45186 >= m_selectedNum)
          {
            // Using the last index picks user frame sending whether or not the init data item was
            // added.
            this.typeCombo.SelectedIndex = this.typeCombo.Items.Count - 1;
          }
          else
          {
            this.typeCombo.SelectedIndex = 0;
          }
          break;
        case (int)DialogType.MedemIni:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.MODEM_INIT_CONTROL_CODE_SYSTEM));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.MODEM_OS_INIT_DATA));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.MODEM_USER_DEFINITION_INIT_DATA));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.MODEM_USER_FRAME));

          //表示するコンボボックスを選択
          if (m_selectedNum == 0)
          {
            this.typeCombo.SelectedIndex = 0;
          }
          else if (2000 <= m_selectedNum && 2013 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 1;
          }
          else if (2500 <= m_selectedNum && 2529 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 2;
          }
          else if (32769 <= m_selectedNum && 32799 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 3;
          }
          else
          {
            this.typeCombo.SelectedIndex = 0;
          }
          break;
        case (int)DialogType.ModemConn:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CONTROL_CODE_SYSTEM));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.FLASH_CONNECTCTOL));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_DEFINITION_CONNECT));

          //表示するコンボボックスを選択
          if (m_selectedNum == 0)
          {
            this.typeCombo.SelectedIndex = 0;
          }
          else if (3000 <= m_selectedNum && 3029 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 1;
          }
          else if (32769 <= m_selectedNum && 32799 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 2;
          }
          else
          {
            this.typeCombo.SelectedIndex = 0;
          }
          break;
        case (int)DialogType.CallBack:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CONTROL_CODE_SYSTEM));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.FLASH_CONTROL));
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.USER_DEFINITION_FRAME));

          //表示するコンボボックスを選択
          if (m_selectedNum == 0)
          {
            this.typeCombo.SelectedIndex = 0;
          }
          else if (3000 <= m_selectedNum && 3029 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 1;
          }
          else if (32769 <= m_selectedNum && 32799 >= m_selectedNum)
          {
            this.typeCombo.SelectedIndex = 2;
          }
          else
          {
            this.typeCombo.SelectedIndex = 0;
          }
          break;
        // An unknown dialog type gets only the control-code system, and DispGrid shows its zero
        // frame.
        default:
          //種類を追加
          this.typeCombo.Items.Add(m_resourceMgr.GetString(GXW3StringID.CONTROL_CODE_SYSTEM));
          //表示するコンボボックスを選択
          this.typeCombo.SelectedIndex = 0;
          break;
      }
    }

    /// <summary>
    /// コンボボックスの内容によって、グリッドを決める関数
    /// </summary>
    private void DispGrid()
    {
      // 初期化
      this.strHexLabel.Hide();
      this.strRadio.Hide();
      this.hexRadio.Hide();

      // The string/hex controls are reset before each rebuild; only SetGridUserFrame turns them
      // back on.
      this.strHexLabel.Enabled = false;
      this.strRadio.Enabled = false;
      this.hexRadio.Enabled = false;

      // 制御体系, XG3固定フレーム, ユーザフレーム
      switch (this.m_dialogType)
      {
        case (int)DialogType.Ondemand:
        case (int)DialogType.Recive:
          // 制御体系
          if (typeCombo.SelectedIndex == 0)
          {
            SetGridZeroFrame();
          }
          // XG3固定フレーム
          else if (1 == typeCombo.SelectedIndex)
          {
            SetGridDefaultFrame();
          }
          // ユーザフレーム
          else if (2 == typeCombo.SelectedIndex)
          {
            SetGridUserFrame();
          }
          // CPU起因のフレーム
          else
          {
            // Index 3 in these two dialog types loads the delimiter table from GetUserBuff.
            SetGridUserFrameBuff();
          }
          break;
        case (int)DialogType.Send:
          // 制御体系　
          if (typeCombo.SelectedIndex == 0)
          {
            SetGridZeroFrame();
          }
          // XG3固定フレーム　
          else if (1 == typeCombo.SelectedIndex)
          {
            SetGridDefaultFrame();
          }
          // ユーザ定義　
          else if (2 == typeCombo.SelectedIndex)
          {
            SetGridUserFrame();
          }
          // バッファ状態転送エリア　
          else if (3 == typeCombo.SelectedIndex)
          {
            SetGridBuffTransArea();
          }
          // CPU起因のフレーム　
          else if (4 == typeCombo.SelectedIndex)
          {
            SetGridUserFrameBuff();
          }
          // OSの初期化データ　
          else if (5 == typeCombo.SelectedIndex)
          {
            SetGridOSInit();
          }
          // ユーザ未定義の初期化データ　
          else if (6 == typeCombo.SelectedIndex)
          {
            // For the CPU unit there are only seven items, so index 6 is the last one and loads
            // the same CPU frame table that index 7 loads otherwise.
            if (m_resourceMgr.GetString(GXW3StringID.UNIT_CPU) != m_unitName)
            {
              SetGridUserInit();
            }
            else
            {
              SetGridCpuFrame();
            }
          }
          // CPU起因のフレーム　
          else
          {
            SetGridCpuFrame();
          }
          break;
        case (int)DialogType.MedemIni:
          // 制御体系　
          if (this.typeCombo.SelectedIndex == 0)
          {
            // The modem-init dialog reads its own zero-frame table, and its last category loads
            // the delimiter table from GetUserBuff.
            SetGridZeroFrameModem();
          }
          // OSの初期化データ　
          else if (1 == typeCombo.SelectedIndex)
          {
            SetGridOSInit();
          }
          // ユーザ未定義の初期化データ　
          else if (2 == typeCombo.SelectedIndex)
          {
            SetGridUserInit();
          }
          // ユーザ定義　
          else
          {
            SetGridUserFrameBuff();
          }
          break;
        case (int)DialogType.ModemConn:
          // 制御体系　
          if (typeCombo.SelectedIndex == 0)
          {
            SetGridZeroFrame();
          }
          // フラッシュ接続状態制御計用　
          else if (1 == typeCombo.SelectedIndex)
          {
            SetGridFlashConnect();
          }
          // ユーザ定義　
          else
          {
            SetGridUserFrameBuff();
          }
          break;
        case (int)DialogType.CallBack:
          // 制御体系　
          if (typeCombo.SelectedIndex == 0)
          {
            // The callback dialog reads the callback zero-frame table instead of the common one.
            SetGridZeroFrameCall();
          }
          // フラッシュ接続状態制御計用　
          else if (1 == typeCombo.SelectedIndex)
          {
            SetGridFlashConnect();
          }
          // ユーザ定義　
          else
          {
            SetGridUserFrameBuff();
          }
          break;
        default:
          // 制御体系　
          SetGridZeroFrame();
          break;
      }

      // Looks for the row whose decimal number equals m_selectedNum, scrolls it to the top, and
      // copies its number and comment. m_selectedNum keeps the value from Initialize, so later
      // rebuilds still look for that original number.
      int subLenth = 0;
      string retStr = "";
      for (int i = 1; i < this.mainGrid.Rows.Count; i++)
      {
        subLenth = this.mainGrid[i, ColFrameNum].ToString().IndexOf(DivToken);
        retStr = this.mainGrid[i, ColFrameNum].ToString().Substring(0, subLenth);
        if (retStr == m_selectedNum.ToString())
        {
          this.mainGrid.Row = i;
          this.mainGrid.TopRow = i;

          this.numberText.Text = retStr;

          this.commentLabel.Text = this.mainGrid[i, ColComment].ToString();

          break;
        }
      }

      // If no row matched and the text box is still empty, the first data row fills it. On later
      // rebuilds the box already holds a number, so this branch is skipped and the previous text
      // stays.
      if (this.numberText.Text == "")
      {
        subLenth = this.mainGrid[1, ColFrameNum].ToString().IndexOf(DivToken);
        this.numberText.Text = this.mainGrid[1, ColFrameNum].ToString().Substring(0, subLenth);

        this.commentLabel.Text = this.mainGrid[1, ColComment].ToString();
      }
    }

    /// <summary>
    /// 種類によって、グリッドを変える関数
    /// </summary>
    private void TypeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Unlike a radio change, a new category always starts at row 1. The text box and label are
      // set explicitly afterwards because DispGrid may have kept the old number.
      DispGrid();
      this.mainGrid.Row = 1;
      this.mainGrid.TopRow = 1;

      string frameNo = this.mainGrid[this.mainGrid.RowSel, ColFrameNum].ToString();

      this.numberText.Text = frameNo.Substring(0, frameNo.IndexOf(DivToken));
      this.commentLabel.Text = this.mainGrid[this.mainGrid.RowSel, ColComment].ToString();
    }

    #endregion
  }
}
