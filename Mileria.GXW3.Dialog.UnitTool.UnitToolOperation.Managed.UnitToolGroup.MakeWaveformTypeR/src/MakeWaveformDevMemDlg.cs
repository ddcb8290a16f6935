/*
 * A modal dialog that picks a device memory and a head device number, then stores the waveform
 * channel and point data there or reads it back. The constructor takes the two data lists and a
 * mode flag, then runs OnInitDialog, which fills the name list and computes the number of points
 * the data needs. When OK is pressed, the handler validates the input and checks the end of the
 * data against a capacity table keyed by CPU series, CPU type and the value from GetExtSRAM. It
 * then asks the user to confirm before it records the name, the head device and whether the memory
 * must be created. ReadDevice and WriteDevice use that recorded state, so the caller calls them
 * after the dialog has closed with OK. The mode flag picks the title, the guidance text, whether
 * the name can be typed, whether the write range is shown and what the No answer does.
 */
#region using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL;
#endregion
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
	#region MakeWaveformDevMemDlg
	/// <summary>
    /// 波形データ作成デバイスメモリダイアログクラス
    /// </summary>
	public partial class MakeWaveformDevMemDlg : Form
	{
        #region private struct
        /// <summary>
        /// fileRegister空き容量確認情報
        /// </summary>
        struct FileRegisterJudgeInfo
        {
            /// <summary>
            /// One row of the capacity table: CPUSeries, CPUType and ExtSRAM form the key that
            /// GetMaxDevCount matches exactly, and MaxDevCount is the largest end point allowed for
            /// that key.
            /// </summary>
            public int CPUSeries;       //CPUシリーズ
            public int CPUType;         //CPU型式
            public uint ExtSRAM;        //拡張SRAMカセット
            public int MaxDevCount;     //最大点数

            /// <summary>
            /// Fills and returns a new struct and leaves the receiver untouched, so it can be
            /// chained straight onto "new FileRegisterJudgeInfo()" when the table is built.
            /// </summary>
            public FileRegisterJudgeInfo SetData(int cpuSeries, int cpuType, uint extSRAM, int maxDevCount)
            {
                FileRegisterJudgeInfo data = new FileRegisterJudgeInfo();
                data.CPUSeries = cpuSeries;
                data.CPUType = cpuType;
                data.ExtSRAM = extSRAM;
                data.MaxDevCount = maxDevCount;

                return data;
            }
        }

        #endregion

		#region メンバ変数
        //波形チャンネル設定情報データ
        private List<MakeWaveformCommon.WfChSetting> m_wfChData;
        //波形点設定情報データ
        private List<MakeWaveformCommon.WaveInfEx> m_wfPtData;
        //デバイスメモリ作成フラグ
        private bool m_createDevMem;
        //出力レジスタ開始番号
        private uint m_outputRegStartNo;
        //出力レジスタ点数
        private uint m_outputRegDataCount;
        //デバイスメモリ名
        private string m_devMemName;
        //ダイアログ／全体出力フラグ
        private bool m_dlgMode;
        //指標リソース取得オブジェクト
        private readonly StringTable m_stringTable;
        //前の先頭デバイス
        private string m_szTempRegNo;
        //デバイスメモリアクセスオブジェクト
        MakeWaveformDevMemData m_makeWaveformDevMemData;

		#endregion

        #region 定数定義

        /// <summary>
        /// Element names used to find the project root in GetProject and to keep only the device
        /// memories whose parent folder has this name.
        /// </summary>
        private readonly string PROJECT_ELEMENT_NAME = "Project";
        private readonly string DEVICESET_ELEMENT_NAME = "DeviceSettings";
        private readonly string DEVICE_ELEMENT_NAME = "DeviceMemoryFolder";
        /// <summary>
        /// Limits both the characters the editable combo box accepts and the byte size of the name
        /// checked on OK, where multibyte characters can count as more than one.
        /// </summary>
        private readonly int DEVICE_NAME_MAX_LEN = 8;
        /// <summary>
        /// Eight digits allow at most 99999999, which still fits in the uint that the head device
        /// text is parsed into.
        /// </summary>
        private readonly int HEAD_DEVICE_MAX_LEN = 8;

        private readonly uint EXSRAM_NODE_ID = 1008;
        /// <summary>
        /// Series values matched against project.PCSeries; the capacity table uses both of them,
        /// and only RCPU_CPU_SERIES adds extra text to the over-capacity message.
        /// </summary>
        private readonly int RCPU_CPU_SERIES = 10;
        private readonly int MX_CPU_SERIES = 13;
        private readonly int R00_CPU_TYPE = 4609;
        private readonly int R01_CPU_TYPE = 4610;
        private readonly int R02_CPU_TYPE = 4611;
        private readonly int R04_CPU_TYPE = 4097;
        private readonly int R08_CPU_TYPE = 4098;
        private readonly int R16_CPU_TYPE = 4099;
        private readonly int R32_CPU_TYPE = 4100;
        private readonly int R120_CPU_TYPE = 4101;
        private readonly int R04EN_CPU_TYPE = 4104;
        private readonly int R08EN_CPU_TYPE = 4105;
        private readonly int R16EN_CPU_TYPE = 4106;
        private readonly int R32EN_CPU_TYPE = 4107;
        private readonly int R120EN_CPU_TYPE = 4108;
        private readonly int R08P_CPU_TYPE = 4354;
        private readonly int R16P_CPU_TYPE = 4355;
        private readonly int R32P_CPU_TYPE = 4356;
        private readonly int R120P_CPU_TYPE = 4357;
        private readonly int R08PSF_CPU_TYPE = 4369;
        private readonly int R16PSF_CPU_TYPE = 4370;
        private readonly int R32PSF_CPU_TYPE = 4371;
        private readonly int R120PSF_CPU_TYPE = 4372;
        private readonly int R08SF_CPU_TYPE = 4386;
        private readonly int R16SF_CPU_TYPE = 4387;
        private readonly int R32SF_CPU_TYPE = 4388;
        private readonly int R120SF_CPU_TYPE = 4389;
        private readonly int MXR300_16_CPU_TYPE = 7690;
        private readonly int MXR300_32_CPU_TYPE = 7691;
        private readonly int MXR300_64_CPU_TYPE = 7692;
        private readonly int MXR500_128_CPU_TYPE = 7695;
        private readonly int MXR500_256_CPU_TYPE = 7696;

        #endregion

		#region コンストラクタ
        /// <summary>
        /// 波形データ作成デバイスメモリダイアログクラス
        /// </summary>
        /// <param name="dlgMode">ダイアログ／全体出力フラグ</param>
        /// <param name="wfChData">波形チャンネル設定情報データ</param>
        /// <param name="wfPtData">波形点設定情報データ</param>
		public MakeWaveformDevMemDlg(bool dlgMode,
            List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData)
		{
            // The string table comes first because the font name, the culture check and every
            // label text below depend on it.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<MakeWaveformDevMemDlg>(this);
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            // For the Korean and Traditional Chinese cultures the form font is set to 8 points
            // before InitializeComponent, so the controls created there take the smaller font from
            // the form.
            if (("ko-KR" == m_stringTable.GetCulture()) || ("zh-TW" == m_stringTable.GetCulture()))
            {
                int fontsize = 8;
                this.Font = new System.Drawing.Font(this.Font.Name, fontsize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }
            //コンポーネントの初期化
            InitializeComponent();
            // Runs after InitializeComponent because it works on the control collection, which is
            // empty until the designer code has added the controls.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
            
            //波形チャンネル設定情報データ取得
            this.m_wfChData = wfChData;
            //波形点設定情報データ取得
            this.m_wfPtData = wfPtData;
            //デバイスメモリ作成フラグを初期化
            this.m_createDevMem = false;
            //出力レジスタ開始番号を初期化
            this.m_outputRegStartNo = 0;
            //出力レジスタ点数を初期化
            this.m_outputRegDataCount = 0;
            //ダイアログ／全体出力フラグ取得
            this.m_dlgMode = dlgMode;

            //ダイアログメッセージ表示のレジスタメモリ文字列を初期化
            this.m_devMemName = string.Empty;
            // Last head device text that parsed as a number; textHeadDevice_TextChanged restores
            // it when new text fails to parse.
            this.m_szTempRegNo = "0";

            //リソース文字列設定
            SetResourceString();

            //ボタンのイベントハンドラを追加
            buttonOk.Click += new EventHandler(OnBnClickedOK);
            // These handlers are attached before OnInitDialog, so setting the head device text to
            // "0" there already runs textHeadDevice_TextChanged, while m_outputRegDataCount is
            // still 0; OnInitDialog rewrites the range label once the real count is known.
            buttonCancel.Click += new EventHandler(OnBnClickedCancel);

            //先頭デバイス
            textHeadDevice.KeyPress += new KeyPressEventHandler(textHeadDevice_KeyPress);
            // KeyPress lets only digits and backspace through, and TextChanged removes leading
            // zeros and rejects text that does not parse, such as pasted letters.
            textHeadDevice.TextChanged += new EventHandler(textHeadDevice_TextChanged);

            //キープレビューフラグをオン
            this.KeyPreview = true;
            //キープレスイベントハンドラを追加
            this.KeyPress += new KeyPressEventHandler(MakeWaveformDevMemDlg_KeyPress);
            //ダイアログの表示位置を決定
            StartPosition = FormStartPosition.CenterParent;

            //デバイスメモリアクセスオブジェクトの作成
            this.m_makeWaveformDevMemData = new MakeWaveformDevMemData();
            
            //ダイアログ初期化
            OnInitDialog();
        }

		#endregion

        /// <summary>
        /// デバイスメモリから波形点設定読込
        /// </summary>
        /// <param name="wfChData">波形チャンネル設定情報データ</param>
        /// <param name="wfPtData">波形点設定情報データ</param>
        /// <param name="unitInfo">プロファイル情報</param>
        /// <returns>
        /// 処理結果
        /// </returns>
        public uint ReadDevice(ref List<MakeWaveformCommon.WfChSetting> wfChData, ref List<MakeWaveformCommon.WaveInfEx> wfPtData, MakeWaveformCommon.ProfileUnitInfo unitInfo)
        {
            // Reads into the caller's lists using m_devMemName, which stays empty unless OK has
            // been accepted, and the head device parsed again from the text box; a failed parse
            // leaves it at 0.
            uint ret = MakeWaveformCommon.SUCCESS;
            int headDevice = 0;

            //先頭デバイス取得
            int.TryParse(textHeadDevice.Text.ToString(), out headDevice);

            //デバイスメモリから読込
            ret = m_makeWaveformDevMemData.ReadDeviceMemory(m_devMemName, headDevice, ref wfChData, ref wfPtData, unitInfo.chNum);

            return ret;
        }

        /// <summary>
        /// デバイスメモリに波形点設定書込
        /// </summary>
        /// <returns>
        /// 処理結果
        /// </returns>
        public uint WriteDevice()
        {
            // When OK chose a name that does not exist, the memory is created first; each failure
            // of the count check or the creation returns the same fixed code without writing
            // anything.
            uint ret = MakeWaveformCommon.SUCCESS;

            //デバイスメモリ作成フラグオン
            if (true == m_createDevMem)
            {
                //デバイスメモリを作成可能かチェック
                if (false == CanCreateDevice())
                {
                    return 16776985u;
                }

                //デバイスメモリを作成してから全体出力を行う
                if (false == CreateDevice())
                {
                    return 16776985u;
                }
            }
            // The head device is parsed again from the text box rather than taken from
            // m_outputRegStartNo, and the point count is the one computed in OnInitDialog.
            int headDevice = 0;

            //先頭デバイス取得
            int.TryParse(textHeadDevice.Text.ToString(), out headDevice);

            //デバイスメモリに書込
            ret = m_makeWaveformDevMemData.WriteDeviceMemory(m_devMemName, headDevice, (int)m_outputRegDataCount, 
                m_wfChData, m_wfPtData);

            return ret;
        }

		#region privateメソッド

		#region OnInitDialog
        /// <summary>
        /// ダイアログ初期化
        /// </summary>
		private bool OnInitDialog()
		{
			//「デバイスメモリの作成」で起動された？
			if (m_dlgMode == true)
			{
				//ダイアログのタイトル
				this.Text = m_stringTable.GetString((GXW3StringID.WAVE_DEV_MEM_TITLE));
				//案内文字列
				this.labelGuidance.Text = m_stringTable.GetString((GXW3StringID.IDS_MAKE_WF_DATA_DEV));
			}
			else
			{
				//ダイアログのタイトル
                this.Text = m_stringTable.GetString((GXW3StringID.MAKE_WF_DATA_DEV_TITLE));
				//案内文字列
				this.labelGuidance.Text = m_stringTable.GetString((GXW3StringID.IDS_GUID_SET_WF_DEV));
			}

			// In the mode flag's true case only existing names can be chosen; otherwise the user
			// may type a new name of up to DEVICE_NAME_MAX_LEN characters, which OK may then
			// create.
			if (m_dlgMode == true)
			{
				//変更不可能なドロップダウンリスト
				comboDevMemName.DropDownStyle = ComboBoxStyle.DropDownList;
			}
			else
			{
				//変更可能なドロップダウンリスト
				comboDevMemName.DropDownStyle = ComboBoxStyle.DropDown;
				//8バイトまで
				comboDevMemName.MaxLength = DEVICE_NAME_MAX_LEN;
			}

			//デバイスメモリの列挙
            foreach (IElement element in MakeWaveformCommon.GetDevMemElement())
			{
				// Only device memories whose parent is the device memory folder are listed;
				// CanCreateDevice and CheckDuplicateRegName use the same parent-name filter.
				IDeviceMemory devMem = element as IDeviceMemory;

				//デバイスメモリフォルダ以下のものか？
                if (DEVICE_ELEMENT_NAME == devMem.Parent.Name)
				{
					//コンボボックスに追加
					this.comboDevMemName.Items.Add(devMem.Name);
				}
			}

            //一番上のデバイスメモリ名を選択
            if (this.comboDevMemName.Items.Count > 0)
            {
                // Selects the first listed name; when the list is empty nothing is selected, and
                // OK then reports that no name was entered.
                this.comboDevMemName.SelectedIndex = 0;
            }
            
            //頭デバイスを0に初期化
            this.textHeadDevice.Text = "0";

            //先頭デバイスの最大長
            textHeadDevice.MaxLength = HEAD_DEVICE_MAX_LEN;

            //デバイスメモリに記録されるデータ数
            m_outputRegDataCount = CalculateAllPointSizeForWFData();

            //デバイスメモリの終了位置
            uint endDevice = m_outputRegDataCount - 1;

            //書込デバイス範囲の表示切替
            if (m_dlgMode == true)
            {
                // The write range is shown only when the mode flag is false, the same case in
                // which textHeadDevice_TextChanged keeps the label updated.
                labelWriteDevice.Visible = false;
                labelWriteDeviceRange.Visible = false;
            }
            else
            {
                labelWriteDevice.Visible = true;
                labelWriteDeviceRange.Visible = true;

                //書込デバイス範囲を表示する
                uint nStart = 0;
                uint nEnd = endDevice;

                // The range always starts at 0 here because the head device has just been set to
                // "0"; for example, a count of 1000 gives the range 0 to 999.
                string range = string.Format(m_stringTable.GetString((GXW3StringID.IDS_WRIE_DEV_POINT)), nStart, nEnd);
                labelWriteDeviceRange.Text = range;
            }

			return true;
		}

		#endregion

		#region OnBnClickedOk
        /// <summary>
        /// OKボタン押下
        /// </summary>
		private void OnBnClickedOK(object sender, EventArgs e)
		{
            // The head device is parsed before trimming, which is safe because the text box
            // handlers keep it digits only; a failed parse leaves 0.
            uint headDevice = 0;
			//デバイスメモリ名文字列取得
			string devMemName = comboDevMemName.Text;
			string message;
			//先頭デバイス文字列取得
			string textHeadDev = textHeadDevice.Text;
            //先頭デバイス数値取得
            uint.TryParse(textHeadDev, out headDevice);
            //点数取得
            string outputRegDataString = labelWriteDeviceRange.Text;

            //前後の余白を削除
            devMemName = devMemName.Trim();
            // The trimmed range label text is later put into the overwrite confirmation message.
            textHeadDev = textHeadDev.Trim();
            outputRegDataString = outputRegDataString.Trim();

            //デバイスメモリ名文字列入力チェック
            if (string.Empty == devMemName)
			{
				// Input checks run in this order, and the first one that fails shows its message
				// and leaves the dialog open: empty name, empty head device, name byte length,
				// reserved name, keyword check.
				ShowMessage((GXW3StringID.IDS_NOT_ENTERED_DEVMEM), MessageBoxButtons.OK);
				return;
			}

            //先頭デバイス入力チェック
            if (string.Empty == textHeadDev)
            {
                ShowMessage((GXW3StringID.MAKE_WAVE_WAN_NOT_INPUT_HEADDEV), MessageBoxButtons.OK);
                return;
            }

            //デバイスメモリ名長さチェック
            if (DEVICE_NAME_MAX_LEN < MakeWaveformCommon.GetMbscByteSize(devMemName))
			{
				// The length is measured in multibyte bytes, so a name within the combo box
				// character limit can still fail here.
				ShowMessage((GXW3StringID.IDS_INVALID_NAME_LENGTH_MULTIBLE), MessageBoxButtons.OK);
				return;
			}

			//予約名？
			if (MakeWaveformCommon.IsReserveDeviceName(devMemName))
			{
                // The reserved-name message has a placeholder that is filled with the name that
                // was rejected.
                message = string.Format(this.m_stringTable.GetString((GXW3StringID.IDS_RESERVED_DEVNAME)), devMemName);
				ShowMessage(message, MessageBoxButtons.OK); 
				return;
			}

			//キーワードチェック
			if (!KeywordCheck(devMemName))
			{
				// The checker service reports this name as invalid for a device memory folder.
				ShowMessage((GXW3StringID.IDS_INVALID_DEVMEM_NAME), MessageBoxButtons.OK);
				return;
			}

			//プロジェクト取得
			IProject project = GetProject();
            //拡張SRAM容量取得
            uint extSRAM = this.GetExtSRAM();

            //ファイルレジスタ空き容量判定用リストを取得
            List<FileRegisterJudgeInfo> fileRegInfoList = this.CreateFileRegisterJudgeInfoList();

            //ファイルレジスタ空き容量判定
            int maxDevCount = GetMaxDevCount(fileRegInfoList, project.PCSeries, project.PCType, extSRAM);

			//全体出力？
            if (m_dlgMode == true)						
            {
                // The capacity limit comes from the table row matching the project's series and
                // type and the expansion SRAM value; the caption is only used by the confirmation
                // box in this branch.
                string caption = this.m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                // The uint sum is compared against the int limit after both become long, so it
                // cannot wrap. For example, 1000 points at head 98000 against a limit of 98304
                // gives 99000, which is rejected.
                if ((m_outputRegDataCount + headDevice) > maxDevCount)
                {
                    // The notice string has one placeholder: for the R series it is filled with a
                    // second resource string, and for any other series with an empty string.
                    string noticeMessage = m_stringTable.GetString((GXW3StringID.MAKE_WAVE_DLG_MESS2));
                    if (project.PCSeries == RCPU_CPU_SERIES)
                    {
                        //レジスタ数メッセージ
                        message = string.Format(noticeMessage,
                            m_stringTable.GetString((GXW3StringID.MAKE_WAVE_DLG_MESS1)));
                    }
                    else
                    {
                        message = string.Format(noticeMessage, string.Empty);
                    }
                    ShowMessage(message, MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    //レジスタメモリを上書きして良いか？
                    message = this.m_stringTable.GetString((GXW3StringID.IDS_INF_CONFIRM_PATTERN));

                    // No is the default button. In this mode No closes the dialog without setting
                    // DialogResult to OK, so the caller does not get a confirmed selection.
                    DialogResult ret = MessageBox.Show(message, caption, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    //いいえ？
                    if (ret == DialogResult.No)
                    {
                        //ダイアログを閉じる
                        Close();
                        //終了
                        return;
                    }
                }
            }
            else
            {
                //デバイスメモリ名文字列をもとに既存のファイルレジスタか確認
                if (CheckDuplicateRegName(devMemName) == true)
                {
                    //デバイスメモリ上書き
                    message = String.Format(this.m_stringTable.GetString((GXW3StringID.IDS_WRIE_DEV_POINT_CONF)), outputRegDataString);
                    // The name is checked against the existing names before the capacity test, so
                    // the confirmation text and m_createDevMem are set even when the capacity test
                    // then stops the OK.
                    m_createDevMem = false;
                }
                else
                {
                    //デバイスメモリ作成
                    message = String.Format(this.m_stringTable.GetString((GXW3StringID.IDS_WRIE_CRETATE_DEV_POINT_CONF)), devMemName);
                    // The name does not exist yet, so WriteDevice will first check the count limit
                    // and then create the memory before it writes.
                    m_createDevMem = true;
                }

                //点数オーバー？
                if ((m_outputRegDataCount + headDevice) > maxDevCount)
                {
                    // The capacity check and the message are the same as in the other mode, but
                    // here an existing name and a new name take the same path.
                    string noticeMessage = m_stringTable.GetString((GXW3StringID.MAKE_WAVE_DLG_MESS2));
                    if (project.PCSeries == RCPU_CPU_SERIES)
                    {
                        //レジスタ数メッセージ
                        message = string.Format(noticeMessage,
                            m_stringTable.GetString((GXW3StringID.MAKE_WAVE_DLG_MESS1)));
                    }
                    else
                    {
                        message = string.Format(noticeMessage, string.Empty);
                    }
                    ShowMessage(message, MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    // Unlike the other mode, No keeps the dialog open so the user can change the
                    // name or the head device.
                    string caption = this.m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

                    // The message shown is either the overwrite text with the write range or the
                    // create text with the new name, chosen above.
                    DialogResult ret = MessageBox.Show(message, caption, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    //いいえ？
                    if (ret == DialogResult.No)
                    {
                        //ダイアログを閉じない
                        //終了
                        return;
                    }
                }
            }
            //出力レジスタ開始番号設定
            m_outputRegStartNo = headDevice;

			//デバイスメモリ名代入
			this.m_devMemName = devMemName;

			//OKで閉じる
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#endregion

		#region KeywordCheck
        /// <summary>
        /// キーワードチェック
        /// </summary>
		/// <param name="keyword">キーワード</param>
		private bool KeywordCheck(string keyword)
		{
			// The checker controller is obtained from a new ServiceProvider on each call rather
			// than kept in a field.
			ICheckerController checkerCtrl;
			ServiceProvider serviceProvider = new ServiceProvider();
			serviceProvider.ProvideService(out checkerCtrl);
						
            CheckResults result;
            IProject project = GetProject();
            // Checks the keyword against the project's PCType for the device memory folder type;
            // any entry in the results means the name is rejected.
            checkerCtrl.KeywordCheck(project.PCType, 0xffff, 1, Types.DeviceMemoryFolder, keyword, out result);
			if (0 != result.GetSize())
			{
				return false;
			}

			return true;
		}
		#endregion

		#region GetProject
        /// <summary>
        /// プロジェクト取得
        /// </summary>
		/// <returns>
		/// プロジェクト情報
		/// </returns>
		private IProject GetProject()
		{
			// Returns null when no root named PROJECT_ELEMENT_NAME is found; otherwise it takes
			// the first descendant of the Project type.
			IProject project = null;

			using(EntityProvider entityProvider = new EntityProvider())
			{
                IRoot root = entityProvider.FindRoot(PROJECT_ELEMENT_NAME);
				if (null != root)
				{
					project = root.FindDescendants(Types.Project)[0] as IProject;
				}
			}

			return project;

		}

		#endregion

		#region CreateDevice
        /// <summary>
        /// デバイスメモリ作成
        /// </summary>
		/// <returns>
		/// true:成功
        /// false:失敗
        /// </returns>
		private bool CreateDevice()
		{
            // Creates a device memory with the name recorded on OK and returns the result of
            // MakeWaveformDevMemData.CreateDeviceMemory.
            return m_makeWaveformDevMemData.CreateDeviceMemory(m_devMemName);
		}
		#endregion

        #region CanCreateDevice
        /// <summary>
        /// デバイスメモリ作成可否判定
        /// </summary>
        /// <returns>
        /// 判定結果
        /// </returns>
        private bool CanCreateDevice()
        {
            // Counts the existing device memories with the same folder filter as the combo box and
            // compares the count with the maximum from the data operation proxy.
            int nExisting = 0;
            int nMax = 0;

            foreach (IElement element in MakeWaveformCommon.GetDevMemElement())
            {
                IDeviceMemory devMem = element as IDeviceMemory;

                if (DEVICE_ELEMENT_NAME == devMem.Parent.Name)
                {
                    nExisting++;
                }
            }

            IDataOperationController dcCtrl;
            dcCtrl = new DataOperationProxy();
            if (null != dcCtrl)
            {
                nMax = dcCtrl.GetMaxDevMemCount();
            }

            // Equal counts also block creation; for example, a maximum of 10 with 10 existing
            // returns false, because one more would go over the limit.
            if (nMax <= nExisting)
            {
                return false;
            }

            return true;
        }

        #endregion

		#region OnBnClickedCancel
        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
		private void OnBnClickedCancel(object sender, EventArgs e)
		{
			//ダイアログを閉じる
			Close();
		}

		#endregion

		#region CheckDuplicateRegName
        /// <summary>
        /// デバイスメモリ重複チェック
        /// </summary>
		/// <param name="devMemName">デバイスメモリ名</param>
		private bool CheckDuplicateRegName(string devMemName)
		{
            // Exact, case-sensitive comparison of the trimmed name against device memories in the
            // device memory folder; names in other folders do not count.
            foreach (IElement element in MakeWaveformCommon.GetDevMemElement())
            {
                IDeviceMemory devMem = element as IDeviceMemory;

                if ((DEVICE_ELEMENT_NAME == devMem.Parent.Name) && (devMemName == devMem.Name))
                {
                    return true;
                }
            }

            return false;
		}

		#endregion

		#region CalculateAllPointSizeForWFData()
        /// <summary>
        /// 波形データ全点数計算
        /// </summary>
		private uint CalculateAllPointSizeForWFData()
		{
			// Returns the number of points that WriteDevice is told to write, and OnInitDialog and
			// textHeadDevice_TextChanged use it to work out the end of the write range.
			uint allPointSize = 0;

            // With no channels and no points there is nothing to write, so 0 is returned before
            // the header length is added.
            if (m_wfChData.Count == 0 && m_wfPtData.Count == 0)
            {
                return 0;
            }
				
			//チャンネルデータ
            allPointSize += (uint)(MakeWaveformCommon.CH_DATA_LENGTH + 1);

			// The header of CH_DATA_LENGTH + 1 points is counted once, before any channel.
			bool bValid = true;

            MakeWaveformCommon.WfChSetting data, data2;
			// A channel's point size is added only if no later channel with a valid waveform
			// selection has the same point start address, so a shared block is counted once, under
			// the last channel that uses it.
			for (int i = 0 ; i < m_wfChData.Count; i++)
			{
				bValid = true;

				string result = "";
				data = m_wfChData[i];

				// Only later channels are compared (j starts at i), which keeps the last of each
				// group of duplicates and drops the earlier ones.
				for (int j=i ; j < m_wfChData.Count ; j++)
				{
					if (i != j)
					{
						data2 = m_wfChData[j];

                        // The waveform number is looked up for the later channel j (numbered from
                        // 1), so the validity that matters is the later channel's, not channel
                        // i's.
                        MakeWaveformCommon.GetChWfNoData(m_wfChData, (uint)(j + 1), ref result);

                        if (MakeWaveformCommon.WF_NON_DATA_STR != result && string.Empty != result)
						{							
							// 有効な波形選択かつ波形点先頭アドレスの重複時は出力データは1回分
							if (data.wfPtStartAddress == data2.wfPtStartAddress) 
							{
								// One valid duplicate is enough to skip channel i, so the inner
								// loop stops at the first one.
								bValid = false;
								break;
							}
						}
					}
				}
				
				if (bValid == true)
				{
					allPointSize += (uint)data.wFPtSize;
				}
			}

			// One is taken off the total. For example, with a header length L and two channels of
			// 100 points each that share a start address, where the second channel is valid, the
			// result is L + 1 + 100 - 1 = L + 100.
			allPointSize--;

			return allPointSize;
		}

		#endregion

        #region SetResourceString
        /// <summary>
        /// リソース文字列設定
        /// </summary>
        private void SetResourceString()
        {
            // Sets the texts that do not depend on the mode; the title and the guidance text are
            // set in OnInitDialog according to the mode flag.
            this.labelDevMemName.Text = m_stringTable.GetString((GXW3StringID.WAVE_DEV_MEM_DEV_MEMNAME));
            this.labelHeadDevice.Text = m_stringTable.GetString((GXW3StringID.WAVE_DEV_MEM_HEAD_DEVICE));
            this.labelZR.Text = m_stringTable.GetString((GXW3StringID.WAVE_DEV_MEM_ZR));
            this.labelWriteDevice.Text = m_stringTable.GetString((GXW3StringID.WAVE_WRITE_INDEX_DEVICE));

            this.buttonOk.Text = m_stringTable.GetString((GXW3StringID.IDS_BTN_OK));
            this.buttonCancel.Text = m_stringTable.GetString((GXW3StringID.IDS_BTN_CANCEL));
        }
        #endregion

        #region ShowMessage
        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="resourceId">リソースID</param>
        /// <param name="button">ボタン</param>
        /// <returns>
        /// DialogResult
        /// </returns>
        private DialogResult ShowMessage(GXW3StringID resourceId, MessageBoxButtons button)
        {
            // Looks up the message text by resource ID and shows it with the application name as
            // caption and an information icon.
            string caption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            return MessageBox.Show(m_stringTable.GetString(resourceId),
                caption, button, MessageBoxIcon.Information);
        }
        #endregion

        #region ShowMessage
        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="messageStr">メッセージ</param>
        /// <param name="button">ボタン</param>
        /// <returns>
        /// DialogResult
        /// </returns>
        private DialogResult ShowMessage(string messageStr, MessageBoxButtons button)
        {
            // Same as the resource-ID overload but for text that has already been formatted, such
            // as messages with a filled-in name.
            string caption = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            return MessageBox.Show(messageStr, caption, button, MessageBoxIcon.Information);
        }
        #endregion

        #region textHeadDevice_KeyPress
        /// <summary>
        /// 先頭デバイスキープレスイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void textHeadDevice_KeyPress(object sender, KeyPressEventArgs e)
        {
            //0～9まで文字入力を許可し、それ以外は不許可
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '\b'))
            {
                // Marking the key handled stops any character other than a digit or backspace from
                // reaching the text box; pasted text does not go through this check, so
                // TextChanged handles it.
                e.Handled = true;
            }
        }
        #endregion

        #region textHeadDevice_TextChanged
        /// <summary>
        /// 先頭デバイスチェックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void textHeadDevice_TextChanged(object sender, System.EventArgs e)
        {
            // Removes leading zeros one at a time. Each assignment to Text raises this handler
            // again, so for example "007" becomes "07" and then "7", and "000" becomes "0".
            string value = this.textHeadDevice.Text.ToString();

            uint nValue;
            if (value.Length > 1)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if ("0" != value.Substring(0, 1))
                    {
                        break;
                    }
                    value = value.Substring(1, value.Length - 1);
                    this.textHeadDevice.Text = value;
                }
            }

            value = this.textHeadDevice.Text.ToString();
            // An empty box is set to "0" so the head device always has a value; this assignment
            // also raises the handler again.
            if (string.Empty == value)
            {
                this.textHeadDevice.Text = "0";
            }

            nValue = 0;
            // Text that does not parse as uint, such as pasted letters, is replaced by the last
            // good value, and the range label is left as it was.
            if (false == uint.TryParse(this.textHeadDevice.Text.ToString(), out nValue))
            {
                //元の数値に戻す
                this.textHeadDevice.Text = this.m_szTempRegNo;
                return;
            }
            // Records the accepted text so a later failed parse can return to it.
            this.m_szTempRegNo = this.textHeadDevice.Text;

            // The range is updated only in the mode where it is shown. For example, head 100 with
            // 50 points gives 100 to 149.
            if (m_dlgMode == false)
            {
                //最大デバイス
                uint nMxDevice = nValue + m_outputRegDataCount - 1;

                string range = this.m_stringTable.GetString((GXW3StringID.IDS_WRIE_DEV_POINT));
                this.labelWriteDeviceRange.Text = string.Format(range, nValue, nMxDevice);
            }
        }
        #endregion

        #region MakeWaveformDevMemDlg_KeyPress
        /// <summary>
        /// 波形データ作成デバイスメモリダイアログキープレスイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void MakeWaveformDevMemDlg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees character 27, the ASCII escape code, even when a
            // child control has focus, and closes the dialog without setting OK.
            if (27 == e.KeyChar)
            {
                Close();
            }
        }
        #endregion

        /// <summary>
        /// ファイルレジスタ空き容量判定用リスト作成
        /// </summary>
        /// <returns>
        /// ファイルレジスタ空き容量判定用リスト
        /// </returns>
        private List<FileRegisterJudgeInfo> CreateFileRegisterJudgeInfoList()
        {
            //ファイルレジスタ空き容量確認リストのリストを生成
            List<FileRegisterJudgeInfo> infoList = new List<FileRegisterJudgeInfo>();
            // Each row is keyed by series, type and expansion SRAM value. R series types have rows
            // for ExtSRAM 0 and 1, MX series types only for 0, and any other combination has no
            // row.
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R00_CPU_TYPE, 0, 98304));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R01_CPU_TYPE, 0, 98304));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R02_CPU_TYPE, 0, 98304));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R04_CPU_TYPE, 0, 163840));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R04_CPU_TYPE, 1, 8552448));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08_CPU_TYPE, 0, 557056));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08_CPU_TYPE, 1, 8945664));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16_CPU_TYPE, 0, 819200));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16_CPU_TYPE, 1, 9207808));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32_CPU_TYPE, 0, 1114112));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32_CPU_TYPE, 1, 9502720));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120_CPU_TYPE, 0, 1638400));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120_CPU_TYPE, 1, 10027008));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R04EN_CPU_TYPE, 0, 163840));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R04EN_CPU_TYPE, 1, 8552448));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08EN_CPU_TYPE, 0, 557056));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08EN_CPU_TYPE, 1, 8945664));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16EN_CPU_TYPE, 0, 819200));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16EN_CPU_TYPE, 1, 9207808));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32EN_CPU_TYPE, 0, 1114112));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32EN_CPU_TYPE, 1, 9502720));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120EN_CPU_TYPE, 0, 1638400));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120EN_CPU_TYPE, 1, 10027008));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08P_CPU_TYPE, 0, 557056));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08P_CPU_TYPE, 1, 8945664));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16P_CPU_TYPE, 0, 819200));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16P_CPU_TYPE, 1, 9207808));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32P_CPU_TYPE, 0, 1114112));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32P_CPU_TYPE, 1, 9502720));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120P_CPU_TYPE, 0, 1638400));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120P_CPU_TYPE, 1, 10027008));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08PSF_CPU_TYPE, 0, 557056));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08PSF_CPU_TYPE, 1, 4751360));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16PSF_CPU_TYPE, 0, 819200));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16PSF_CPU_TYPE, 1, 5013504));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32PSF_CPU_TYPE, 0, 1114112));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32PSF_CPU_TYPE, 1, 5308416));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120PSF_CPU_TYPE, 0, 1638400));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120PSF_CPU_TYPE, 1, 5832704));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08SF_CPU_TYPE, 0, 557056));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R08SF_CPU_TYPE, 1, 4751360));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16SF_CPU_TYPE, 0, 819200));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R16SF_CPU_TYPE, 1, 5013504));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32SF_CPU_TYPE, 0, 1114112));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R32SF_CPU_TYPE, 1, 5308416));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120SF_CPU_TYPE, 0, 1638400));
            infoList.Add(new FileRegisterJudgeInfo().SetData(RCPU_CPU_SERIES, R120SF_CPU_TYPE, 1, 5832704));
            // MX series rows exist only for ExtSRAM 0, so an MX project with any other expansion
            // SRAM value finds no row in GetMaxDevCount.
            infoList.Add(new FileRegisterJudgeInfo().SetData(MX_CPU_SERIES, MXR300_16_CPU_TYPE, 0, 8355840));
            infoList.Add(new FileRegisterJudgeInfo().SetData(MX_CPU_SERIES, MXR300_32_CPU_TYPE, 0, 8355840));
            infoList.Add(new FileRegisterJudgeInfo().SetData(MX_CPU_SERIES, MXR300_64_CPU_TYPE, 0, 8355840));
            infoList.Add(new FileRegisterJudgeInfo().SetData(MX_CPU_SERIES, MXR500_128_CPU_TYPE, 0, 10452992));
            infoList.Add(new FileRegisterJudgeInfo().SetData(MX_CPU_SERIES, MXR500_256_CPU_TYPE, 0, 10452992));

            // A new list is built on each OK press; nothing keeps it between calls.
            return infoList;
        }

        /// <summary>
        /// 最大デバイス数取得
        /// </summary>
        /// <param name="list">ファイルレジスタ空き容量判定確認用リスト</param>
        /// <param name="cpuSeries">cpuシリーズ</param>
        /// <param name="cpuType">cpu型式</param>
        /// <param name="extSRAM">拡張SRAMカセット</param>
        private int GetMaxDevCount(List<FileRegisterJudgeInfo> list,int cpuSeries,int cpuType, uint extSRAM)
        {
            // List.Find returns the first row matching all three keys. When none matches it
            // returns a default struct, so MaxDevCount is 0 and any non-zero point count fails the
            // capacity check on OK.
            return list.Find(x => x.CPUSeries == cpuSeries && x.CPUType == cpuType && x.ExtSRAM == extSRAM).MaxDevCount;
        }

		#endregion
	}
	#endregion
}
