using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイス/ラベルメモリの設定グラフダイアログです。<br />
    /// </summary>
    public class DeviceLabelMemoryConfigrationGraphDialog : Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog
    {
        /// <summary>
        /// 使用容量単位
        /// </summary>
        private string m_UnitKW;
        /// <summary>
        /// 使用容量単位
        /// </summary>
        private string m_UnitMB;
        /// <summary>
        /// 使用容量書式
        /// </summary>
        private string ValueFormat;
        /// <summary>
        /// 機重パターン
        /// </summary>
        private int m_iPattern;

        /// <summary>
        /// 余白
        /// </summary>
        private const int PADDING = 16;

        /// <summary>
        /// コントロール間余白
        /// </summary>
        private const int MARGIN = 8;

        /// <summary>
        /// 文字列高さ
        /// </summary>
        private const int TEXT_HEIGHT = 18;

        /// <summary>
        /// 項目名称幅
        /// </summary>
        private const int NAME_WIDTH = 200;

        /// <summary>
        /// 項目名称高さ
        /// </summary>
        private const int NAME_HEIGHT = TEXT_HEIGHT * 3;

        /// <summary>
        /// 値表示幅
        /// </summary>
        private const int VALUE_WIDTH = 100;

        /// <summary>
        /// デバイスメモリ項目名称左位置
        /// </summary>
        private const int DEVICE_CAPACITY_NAME_LEFT = PADDING;

        /// <summary>
        /// デバイスメモリ項目名称上位置
        /// </summary>
        private const int DEVICE_CAPACITY_NAME_TOP = PADDING;

        /// <summary>
        /// デバイスメモリ項目名称幅
        /// </summary>
        private const int DEVICE_CAPACITY_NAME_WIDTH = NAME_WIDTH;

        /// <summary>
        /// デバイスメモリ項目名称高さ
        /// </summary>
        private const int DEVICE_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;

        /// <summary>
        /// デバイスメモリ値表示左位置
        /// </summary>
        private const int DEVICE_CAPACITY_VALUE_LEFT = DEVICE_CAPACITY_NAME_LEFT + DEVICE_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// デバイスメモリ値表示上位置
        /// </summary>
        private const int DEVICE_CAPACITY_VALUE_TOP = PADDING;

        /// <summary>
        /// デバイスメモリ値表示幅
        /// </summary>
        private const int DEVICE_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;

        /// <summary>
        /// デバイスメモリ値表示高さ
        /// </summary>
        private const int DEVICE_CAPACITY_VALUE_HEIGHT = DEVICE_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ラベルメモリ容量グループ左位置
        /// </summary>
        private const int LABEL_CAPACITY_GROUP_LEFT = PADDING;

        /// <summary>
        /// ラベルメモリ容量グループ上位置
        /// </summary>
        private const int LABEL_CAPACITY_GROUP_TOP = LABEL_CAPACITY_NAME_TOP;

        /// <summary>
        /// ラベルメモリ容量グループ幅
        /// </summary>
        private const int LABEL_CAPACITY_GROUP_WIDTH = NAME_HEIGHT;

        /// <summary>
        /// ラベルメモリ容量グループ高さ
        /// </summary>
        private const int LABEL_CAPACITY_GROUP_HEIGHT = LABEL_CAPACITY_NAME_HEIGHT + LATCH_LABEL_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ラベルメモリ容量項目名称左位置
        /// </summary>
        private const int LABEL_CAPACITY_NAME_LEFT = LABEL_CAPACITY_GROUP_LEFT + LABEL_CAPACITY_GROUP_WIDTH;

        /// <summary>
        /// ラベルメモリ容量項目名称上位置
        /// </summary>
        private const int LABEL_CAPACITY_NAME_TOP = DEVICE_CAPACITY_NAME_TOP + DEVICE_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ラベルメモリ容量項目名称幅
        /// </summary>
        private const int LABEL_CAPACITY_NAME_WIDTH = NAME_WIDTH - LABEL_CAPACITY_GROUP_WIDTH;

        /// <summary>
        /// ラベルメモリ容量項目名称高さ
        /// </summary>
        private const int LABEL_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;

        /// <summary>
        /// ラベルメモリ容量値表示左位置
        /// </summary>
        private const int LABEL_CAPACITY_VALUE_LEFT = LABEL_CAPACITY_NAME_LEFT + LABEL_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// ラベルメモリ容量値表示上位置
        /// </summary>
        private const int LABEL_CAPACITY_VALUE_TOP = LABEL_CAPACITY_NAME_TOP;

        /// <summary>
        /// ラベルメモリ容量値表示幅
        /// </summary>
        private const int LABEL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;

        /// <summary>
        /// ラベルメモリ容量値表示高さ
        /// </summary>
        private const int LABEL_CAPACITY_VALUE_HEIGHT = LABEL_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ラッチラベルメモリ容量項目名称左位置
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_NAME_LEFT = LABEL_CAPACITY_NAME_LEFT;

        /// <summary>
        /// ラッチラベルメモリ容量項目名称上位置
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_NAME_TOP = LABEL_CAPACITY_NAME_TOP + LABEL_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ラッチラベルメモリ容量項目名称幅
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_NAME_WIDTH = LABEL_CAPACITY_NAME_WIDTH;
        
        /// <summary>
        /// ラッチラベルメモリ容量項目名称高さ
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;

        /// <summary>
        /// ラッチラベルメモリ容量値表示左位置
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_VALUE_LEFT = LATCH_LABEL_CAPACITY_NAME_LEFT + LATCH_LABEL_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// ラッチラベルメモリ容量値表示上位置
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_VALUE_TOP = LATCH_LABEL_CAPACITY_NAME_TOP;

        /// <summary>
        /// ラッチラベルメモリ容量値表示幅
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;

        /// <summary>
        /// ラッチラベルメモリ容量値表示高さ
        /// </summary>
        private const int LATCH_LABEL_CAPACITY_VALUE_HEIGHT = LATCH_LABEL_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ファイル保存メモリ容量項目名称左位置
        /// </summary>
        private const int FILE_STORE_CAPACITY_NAME_LEFT = PADDING;
        
        /// <summary>
        /// ファイル保存メモリ容量項目名称上位置
        /// </summary>
        private const int FILE_STORE_CAPACITY_NAME_TOP = LABEL_CAPACITY_GROUP_TOP + LABEL_CAPACITY_GROUP_HEIGHT;
        
        /// <summary>
        /// ファイル保存メモリ容量項目名称幅
        /// </summary>
        private const int FILE_STORE_CAPACITY_NAME_WIDTH = NAME_WIDTH;

        /// <summary>
        /// ファイル保存メモリ容量項目名称高さ
        /// </summary>
        private const int FILE_STORE_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;

        /// <summary>
        /// ファイル保存メモリ容量値表示左位置
        /// </summary>
        private const int FILE_STORE_CAPACITY_VALUE_LEFT = FILE_STORE_CAPACITY_NAME_LEFT + FILE_STORE_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// ファイル保存メモリ容量値表示上位置
        /// </summary>
        private const int FILE_STORE_CAPACITY_VALUE_TOP = FILE_STORE_CAPACITY_NAME_TOP;

        /// <summary>
        /// ファイル保存メモリ容量値表示幅
        /// </summary>
        private const int FILE_STORE_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;

        /// <summary>
        /// ファイル保存メモリ容量値表示高さ
        /// </summary>
        private const int FILE_STORE_CAPACITY_VALUE_HEIGHT = FILE_STORE_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// ピクチャボックス１左位置
        /// </summary>
        private const int PICTURE_BOX_1_LEFT = PADDING;

        /// <summary>
        /// ピクチャボックス１上位置
        /// </summary>
        private const int PICTURE_BOX_1_TOP = FILE_STORE_CAPACITY_NAME_TOP + FILE_STORE_CAPACITY_NAME_HEIGHT + MARGIN;

        /// <summary>
        /// ピクチャボックス１幅
        /// </summary>
        private const int PICTURE_BOX_1_WIDTH = FILE_STORE_CAPACITY_NAME_WIDTH + VALUE_WIDTH;

        /// <summary>
        /// ピクチャボックス１高さ
        /// </summary>
        private const int PICTURE_BOX_1_HEIGHT = 1;

        /// <summary>
        /// 使用容量項目名称左位置
        /// </summary>
        private const int USED_CAPACITY_NAME_LEFT = PADDING;

        /// <summary>
        /// 使用容量項目名称上位置
        /// </summary>
        private const int USED_CAPACITY_NAME_TOP = PICTURE_BOX_1_TOP + PICTURE_BOX_1_HEIGHT + MARGIN;

        /// <summary>
        /// 使用容量項目名称幅
        /// </summary>
        private const int USED_CAPACITY_NAME_WIDTH = NAME_WIDTH;

        /// <summary>
        /// 使用容量項目名称高さ
        /// </summary>
        private const int USED_CAPACITY_NAME_HEIGHT = TEXT_HEIGHT;

        /// <summary>
        /// 使用容量値表示左位置
        /// </summary>
        private const int USED_CAPACITY_VALUE_LEFT = USED_CAPACITY_NAME_LEFT + USED_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// 使用容量値表示上位置
        /// </summary>
        private const int USED_CAPACITY_VALUE_TOP = USED_CAPACITY_NAME_TOP;

        /// <summary>
        /// 使用容量値表示幅
        /// </summary>
        private const int USED_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;

        /// <summary>
        /// 使用容量値表示高さ
        /// </summary>
        private const int USED_CAPACITY_VALUE_HEIGHT = USED_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// 空き容量項目名称左位置
        /// </summary>
        private const int TOTAL_CAPACITY_NAME_LEFT = USED_CAPACITY_NAME_LEFT;

        /// <summary>
        /// 空き容量項目名称上位置
        /// </summary>
        private const int TOTAL_CAPACITY_NAME_TOP = USED_CAPACITY_NAME_TOP + USED_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// 空き容量項目名称幅
        /// </summary>
        private const int TOTAL_CAPACITY_NAME_WIDTH = USED_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// 空き容量項目名称高さ
        /// </summary>
        private const int TOTAL_CAPACITY_NAME_HEIGHT = USED_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// 空き容量値表示左位置
        /// </summary>
        private const int TOTAL_CAPACITY_VALUE_LEFT = TOTAL_CAPACITY_NAME_LEFT + TOTAL_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// 空き容量値表示上位置
        /// </summary>
        private const int TOTAL_CAPACITY_VALUE_TOP = TOTAL_CAPACITY_NAME_TOP;

        /// <summary>
        /// 空き容量値表示幅
        /// </summary>
        private const int TOTAL_CAPACITY_VALUE_WIDTH = USED_CAPACITY_VALUE_WIDTH;

        /// <summary>
        /// 空き容量値表示高さ
        /// </summary>
        private const int TOTAL_CAPACITY_VALUE_HEIGHT = TOTAL_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// 備考1左位置
        /// </summary>
        private const int NOTE_1_LEFT = PADDING;

        /// <summary>
        /// 備考1上位置
        /// </summary>
        private const int NOTE_1_TOP = TOTAL_CAPACITY_NAME_TOP + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN;

        /// <summary>
        /// 備考1幅
        /// </summary>
        private const int NOTE_1_WIDTH = FILE_STORE_CAPACITY_NAME_WIDTH + VALUE_WIDTH;

        /// <summary>
        /// 備考1高さ
        /// </summary>
        private const int NOTE_1_HEIGHT = NAME_HEIGHT;

        /// <summary>
        /// 備考2左位置
        /// </summary>
        private const int NOTE_2_LEFT = PADDING;

        /// <summary>
        /// 備考2上位置
        /// </summary>
        private const int NOTE_2_TOP = NOTE_1_TOP + NOTE_1_HEIGHT;

        /// <summary>
        /// 備考2幅
        /// </summary>
        private const int NOTE_2_WIDTH = FILE_STORE_CAPACITY_NAME_WIDTH + VALUE_WIDTH;

        /// <summary>
        /// 備考2高さ
        /// </summary>
        private const int NOTE_2_HEIGHT = TEXT_HEIGHT;

        /// <summary>
        /// ピクチャボックス2左位置
        /// </summary>
        private const int PICTURE_BOX_2_LEFT = PADDING;

        /// <summary>
        /// ピクチャボックス2上位置
        /// </summary>
        private const int PICTURE_BOX_2_TOP = NOTE_2_TOP + NOTE_2_HEIGHT + PADDING;

        /// <summary>
        /// ピクチャボックス2幅
        /// </summary>
        private const int PICTURE_BOX_2_WIDTH = FILE_STORE_CAPACITY_NAME_WIDTH + VALUE_WIDTH;

        /// <summary>
        /// ピクチャボックス2高さ
        /// </summary>
        private const int PICTURE_BOX_2_HEIGHT = 34;

        /// <summary>
        /// 拡張メモリ左位置
        /// </summary>
        private const int EXTENED_MEMORY_LEFT = PADDING + MARGIN;

        /// <summary>
        /// 拡張メモリ上位置
        /// </summary>
        private const int EXTENED_MEMORY_TOP = PICTURE_BOX_2_TOP - MARGIN;

        /// <summary>
        /// 拡張メモリ幅
        /// </summary>
        private const int EXTENED_MEMORY_WIDTH = FILE_STORE_CAPACITY_NAME_WIDTH + VALUE_WIDTH;

        /// <summary>
        /// 拡張メモリ高さ
        /// </summary>
        private const int EXTENED_MEMORY_HEIGHT = TEXT_HEIGHT;

        /// <summary>
        /// SRAM容量項目名称左位置
        /// </summary>
        private const int SRAM_CAPACITY_NAME_LEFT = PADDING + MARGIN;

        /// <summary>
        /// SRAM容量項目名称上位置
        /// </summary>
        private const int SRAM_CAPACITY_NAME_TOP = PICTURE_BOX_2_TOP + MARGIN;

        /// <summary>
        /// SRAM容量項目名称幅
        /// </summary>
        private const int SRAM_CAPACITY_NAME_WIDTH = NAME_WIDTH - MARGIN;

        /// <summary>
        /// SRAM容量項目名称高さ
        /// </summary>
        private const int SRAM_CAPACITY_NAME_HEIGHT = TEXT_HEIGHT;

        /// <summary>
        /// SRAM容量値表示左位置
        /// </summary>
        private const int SRAM_CAPACITY_VALUE_LEFT = SRAM_CAPACITY_NAME_LEFT + SRAM_CAPACITY_NAME_WIDTH;

        /// <summary>
        /// SRAM容量値表示上位置
        /// </summary>
        private const int SRAM_CAPACITY_VALUE_TOP = SRAM_CAPACITY_NAME_TOP;

        /// <summary>
        /// SRAM容量値表示幅
        /// </summary>
        private const int SRAM_CAPACITY_VALUE_WIDTH = VALUE_WIDTH - MARGIN;

        /// <summary>
        /// SRAM容量値表示高さ
        /// </summary>
        private const int SRAM_CAPACITY_VALUE_HEIGHT = SRAM_CAPACITY_NAME_HEIGHT;

        /// <summary>
        /// 閉じるボタン左位置
        /// </summary>
        private const int CLOSE_LEFT = DEVICE_CAPACITY_VALUE_LEFT;
        
        /// <summary>
        /// 閉じるボタン上位置
        /// </summary>
        private const int CLOSE_TOP = PICTURE_BOX_2_TOP + PICTURE_BOX_2_HEIGHT + MARGIN;

        /// <summary>
        /// 閉じるボタン幅
        /// </summary>
        private const int CLOSE_WIDTH = VALUE_WIDTH;

        /// <summary>
        /// 閉じるボタン高さ
        /// </summary>
        private const int CLOSE_HEIGHT = TEXT_HEIGHT + TEXT_HEIGHT / 2;

        /// <summary>
        /// ダイアログ幅
        /// </summary>
        private const int DIALOG_WIDTH = NAME_WIDTH + VALUE_WIDTH + PADDING + PADDING;

        /// <summary>
        /// ダイアログ高さ
        /// </summary>
        private const int DIALOG_HEIGHT = CLOSE_TOP + CLOSE_HEIGHT + PADDING;
        
        #region メンバ変数

        /// <summary>
        /// Designer のメンバ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デバイスメモリ項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label DeviceCapacityName;

        /// <summary>
        /// デバイスメモリ値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label DeviceCapacityValue;

        /// <summary>
        /// ラベルメモリ容量グループを設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label LabelCapacityGroup;

        /// <summary>
        /// ラベルメモリ容量項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label LabelCapacityName;

        /// <summary>
        /// ラベルメモリ容量値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label LabelCapacityValue;

        /// <summary>
        /// ラッチラベルメモリ容量項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label LatchLabelCapacityName;

        /// <summary>
        /// ラッチラベルメモリ容量値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label LatchLabelCapacityValue;

        /// <summary>
        /// ファイル保存メモリ項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label FileStoreCapacityName;

        /// <summary>
        /// ファイル保存メモリ値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label FileStoreCapacityValue;

        /// <summary>
        /// ピクチャボックス１を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// 使用容量項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label UsedCapacityName;

        /// <summary>
        /// 使用容量値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label UsedCapacityValue;

        /// <summary>
        /// 空き容量項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label TotalCapacityName;

        /// <summary>
        /// 空き容量値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label TotalCapacityValue;

        /// <summary>
        /// 備考1値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label Note1;

        /// <summary>
        /// 備考2値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label Note2;

        /// <summary>
        /// ピクチャボックス２を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox2;

        /// <summary>
        /// 拡張メモリ表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label ExtenedMemory;

        /// <summary>
        /// SRAM項目名称を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label SRAMCapacityName;

        /// <summary>
        /// SRAM値表示を設定又は取得します。
        /// </summary>
        private System.Windows.Forms.Label SRAMCapacityValue;

        #endregion

        public DeviceLabelMemoryConfigrationGraphDialog()
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider HWInfoProvider;
            
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            
            serviceProvider.ProvideService(out HWInfoProvider);
            
            m_iPattern = HWInfoProvider.GetSupportInfo(Mileria.GXW3.Common.LibraryID.ParameterEditors, Mileria.GXW3.HardwareInfo.Managed.Enum.OID.OtherParameterMemoryConfigurationGraph);
            
            InitializeComponent();
        }

        /// <summary>
        /// SRAMコントロールを削除する。<br />
        /// </summary>
        public void RemoveSRAMControl()
        {
            this.Controls.Remove(this.pictureBox2);
            this.pictureBox2.Dispose();
            this.pictureBox2 = null;

            this.Controls.Remove(this.ExtenedMemory);
            this.ExtenedMemory.Dispose();
            this.ExtenedMemory = null;

            this.Controls.Remove(this.SRAMCapacityValue);
            this.SRAMCapacityValue.Dispose();
            this.SRAMCapacityValue = null;

            this.Controls.Remove(this.SRAMCapacityName);
            this.SRAMCapacityName.Dispose();
            this.SRAMCapacityName = null;

            this.Controls.Remove(this.Note2);
            this.Note2.Dispose();
            this.Note2 = null;

            this.TotalCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_REMAIN_MEMORY);
        }

        /// <summary>
        /// 文字列を全画面設定する。<br />
        /// </summary>
        protected override void SetString()
        {
            this.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_DLG_SHOW_MEMORY_CAPACIRY);

            this.TotalCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_SETTING_VALUE);
            this.UsedCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_USED);
            this.DeviceCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_DEVICE_MEMORY);
            LabelCapacityGroup.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_OTHER_MEMORY);
            this.LabelCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_LABEL_MEMORY);
            this.LatchLabelCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_LATCH_LABEL_MEMORY);
            this.FileStoreCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_FILE_STORE);
            this.CloseButton.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_BTN_CLOSE);
            this.Note1.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_MEMORY_TOTAL_CALC_1);
            this.Note2.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_SRAM_UPPER_MAX_CAPACITY);
            
            m_UnitKW = StringResource.Instance.GetString(GXW3StringID.ID_LANG_SETTING_ST_FILE_SIZE_KB);
            m_UnitMB = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_UNIT_CAPACITY_MB);
            ValueFormat = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_USED_CAPACITY_FORMAT);

            if (3 != this.m_iPattern)
            {
                if (this.SRAMCapacityName != null)
                {
                    this.SRAMCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_SRAM_MEMORY);
                }

                if (this.ExtenedMemory != null)
                {
                    this.ExtenedMemory.Text = StringResource.Instance.GetString(GXW3StringID.ID_LANG_PARAM_ST_EXTENED_MEMORY);
                }
            }
        }
        
        /// <summary>
        /// 出力設定を行います。<br />
        /// </summary>
        protected override void SetOutputInfo()
        {
            //空き容量の値は必ずセットする
            this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.TotalCapacity, new OutputInfo(this.TotalCapacityValue, new FormatFunction(FormatUnit_KW), null, null));

            //使用容量の値は必ずセット
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.UsedCapacity, new OutputInfo(this.UsedCapacityValue, new FormatFunction(FormatUnit_KW), null, null));

            //機能拡張(SRAM有り)かどうか調べる
            if ((3 != this.m_iPattern) && (this.SRAMCapacityValue != null))
            {
                //SRAM使用容量値の出力設定
                this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.SRAMCapacity, new OutputInfo(this.SRAMCapacityValue, new FormatFunction(FormatUnit_MB), null, null));
            }
            
            //デバイスメモリ容量値の出力設定
            this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.DeviceCapacity, new OutputInfo(this.DeviceCapacityValue, new FormatFunction(FormatUnit_KW), null, null));
            
            //ラベルメモリ容量値の出力設定
            this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.LabelCapacity, new OutputInfo(this.LabelCapacityValue, new FormatFunction(FormatUnit_KW), null, null));
            
            //ラッチラベルメモリ容量値の出力設定
            this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.LatchLabelCapacity, new OutputInfo(this.LatchLabelCapacityValue, new FormatFunction(FormatUnit_KW), null, null));
            
            //ファイル格納エリア容量値の出力設定
            this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.FileStoreCapacity, new OutputInfo(this.FileStoreCapacityValue, new FormatFunction(FormatUnit_KW), null, null));
            
            //使用容量値の背景色と文字色更新出力する
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.Color_UsedCapacity, new OutputInfo(this.UsedCapacityValue, null, null, new ColorFunction(SetForeColor)));
        }
        
        /// <summary>
        /// KWフォーマットを実施します。<br />
        /// </summary>
        /// <param name="data">KW単位に出力する値</param>
        /// <returns>KWフォーマットされた文字列</returns>
        public string FormatUnit_KW(object data)
        {
            string format = string.Empty;

            try
            {
                ulong convertedValue = (ulong)data;
                
                //パラメータの値をキロワード単位に変換し、切り上げる。
                convertedValue = (ulong)CommonFunction.Ceiling(convertedValue / 1024d, 0);

                //書式に従って表示する
                format = string.Format(ValueFormat, convertedValue, m_UnitKW);
            }
            catch (System.Exception)
            {
            }

            return format;
        }

        /// <summary>
        /// MBフォーマットを実施します。<br />
        /// </summary>
        /// <param name="data">MB単位に出力する値</param>
        /// <returns>MBフォーマットされた文字列</returns>
        public string FormatUnit_MB(object data)
        {
            string format = string.Empty;

            try
            {
                ulong convertedValue = (ulong)data;
                
                //パラメータの値をMB単位に変換し、切り上げる。
                convertedValue = (uint)CommonFunction.Ceiling(convertedValue / (1024d * 1024d) * 2d, 0);

                //書式に従って表示する
                format = string.Format(ValueFormat, convertedValue, m_UnitMB);
            }
            catch (System.Exception)
            {
            }

            return format;
        }
        
        /// <summary>
        /// 使用容量値の文字色を設定する。<br />
        /// </summary>
        /// <param name="data">文字色設定用データ</param>
        /// <returns>文字色</returns>
        public System.Drawing.Color SetForeColor(object data)
        {
            System.Drawing.Color foreColor = System.Drawing.Color.Black;

            try
            {
                switch ((DeviceLabelMemoryConfigrationCommon.ColorType)data)
                {
                    case DeviceLabelMemoryConfigrationCommon.ColorType.Normal:// 通常
                        {
                            foreColor = System.Drawing.Color.Black;
                            break;
                        }
                    case DeviceLabelMemoryConfigrationCommon.ColorType.Error:// エラー
                        {
                            foreColor = System.Drawing.Color.Red;
                            break;
                        }
                }
            }
            catch
            {
            }
            return foreColor;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.DeviceCapacityName = new System.Windows.Forms.Label();
            this.DeviceCapacityValue = new System.Windows.Forms.Label();
            this.LabelCapacityGroup = new System.Windows.Forms.Label();
            this.LabelCapacityName = new System.Windows.Forms.Label();
            this.LabelCapacityValue = new System.Windows.Forms.Label();
            this.LatchLabelCapacityName = new System.Windows.Forms.Label();
            this.LatchLabelCapacityValue = new System.Windows.Forms.Label();
            this.FileStoreCapacityName = new System.Windows.Forms.Label();
            this.FileStoreCapacityValue = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.UsedCapacityName = new System.Windows.Forms.Label();
            this.UsedCapacityValue = new System.Windows.Forms.Label();
            this.TotalCapacityName = new System.Windows.Forms.Label();
            this.TotalCapacityValue = new System.Windows.Forms.Label();
            this.Note1 = new System.Windows.Forms.Label();
            this.Note2 = new System.Windows.Forms.Label();
            if( 3 != this.m_iPattern )
            {
                this.pictureBox2 = new System.Windows.Forms.PictureBox();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
                this.ExtenedMemory = new System.Windows.Forms.Label();
                this.SRAMCapacityName = new System.Windows.Forms.Label();
                this.SRAMCapacityValue = new System.Windows.Forms.Label();
            }
            this.SuspendLayout();
            // 
            // DeviceCapacityName
            // 
            this.DeviceCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.DeviceCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DeviceCapacityName.Location = new System.Drawing.Point(DEVICE_CAPACITY_NAME_LEFT, DEVICE_CAPACITY_NAME_TOP);
            this.DeviceCapacityName.Name = "DeviceCapacityName";
            this.DeviceCapacityName.Size = new System.Drawing.Size(DEVICE_CAPACITY_NAME_WIDTH, DEVICE_CAPACITY_NAME_HEIGHT);
            this.DeviceCapacityName.TabIndex = 1;
            this.DeviceCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceCapacityValue
            // 
            this.DeviceCapacityValue.Location = new System.Drawing.Point(DEVICE_CAPACITY_VALUE_LEFT, DEVICE_CAPACITY_VALUE_TOP);
            this.DeviceCapacityValue.Name = "DeviceCapacityValue";
            this.DeviceCapacityValue.Size = new System.Drawing.Size(DEVICE_CAPACITY_VALUE_WIDTH, DEVICE_CAPACITY_VALUE_HEIGHT);
            this.DeviceCapacityValue.TabIndex = 2;
            this.DeviceCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelCapacityGroup
            // 
            this.LabelCapacityGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.LabelCapacityGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelCapacityGroup.Location = new System.Drawing.Point(LABEL_CAPACITY_GROUP_LEFT, LABEL_CAPACITY_GROUP_TOP);
            this.LabelCapacityGroup.Name = "LabelCapacityGroup";
            this.LabelCapacityGroup.Size = new System.Drawing.Size(LABEL_CAPACITY_GROUP_WIDTH, LABEL_CAPACITY_GROUP_HEIGHT);
            this.LabelCapacityGroup.TabIndex = 3;
            this.LabelCapacityGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCapacityName
            // 
            this.LabelCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(242)))), ((int)(((byte)(102)))));
            this.LabelCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelCapacityName.Location = new System.Drawing.Point(LABEL_CAPACITY_NAME_LEFT, LABEL_CAPACITY_NAME_TOP);
            this.LabelCapacityName.Name = "LabelCapacityName";
            this.LabelCapacityName.Size = new System.Drawing.Size(LABEL_CAPACITY_NAME_WIDTH, LABEL_CAPACITY_NAME_HEIGHT);
            this.LabelCapacityName.TabIndex = 4;
            this.LabelCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCapacityValue
            // 
            this.LabelCapacityValue.Location = new System.Drawing.Point(LABEL_CAPACITY_VALUE_LEFT, LABEL_CAPACITY_VALUE_TOP);
            this.LabelCapacityValue.Name = "LabelCapacityValue";
            this.LabelCapacityValue.Size = new System.Drawing.Size(LABEL_CAPACITY_VALUE_WIDTH, LABEL_CAPACITY_VALUE_HEIGHT);
            this.LabelCapacityValue.TabIndex = 5;
            this.LabelCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LatchLabelCapacityName
            // 
            this.LatchLabelCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
            this.LatchLabelCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LatchLabelCapacityName.Location = new System.Drawing.Point(LATCH_LABEL_CAPACITY_NAME_LEFT, LATCH_LABEL_CAPACITY_NAME_TOP);
            this.LatchLabelCapacityName.Name = "LatchLabelCapacityName";
            this.LatchLabelCapacityName.Size = new System.Drawing.Size(LATCH_LABEL_CAPACITY_NAME_WIDTH, LATCH_LABEL_CAPACITY_NAME_HEIGHT);
            this.LatchLabelCapacityName.TabIndex = 6;
            this.LatchLabelCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LatchLabelCapacityValue
            // 
            this.LatchLabelCapacityValue.Location = new System.Drawing.Point(LATCH_LABEL_CAPACITY_VALUE_LEFT, LATCH_LABEL_CAPACITY_VALUE_TOP);
            this.LatchLabelCapacityValue.Name = "LatchLabelCapacityValue";
            this.LatchLabelCapacityValue.Size = new System.Drawing.Size(LATCH_LABEL_CAPACITY_VALUE_WIDTH, LATCH_LABEL_CAPACITY_VALUE_HEIGHT);
            this.LatchLabelCapacityValue.TabIndex = 7;
            this.LatchLabelCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileStoreCapacityName
            // 
            this.FileStoreCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(197)))), ((int)(((byte)(143)))));
            this.FileStoreCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileStoreCapacityName.Location = new System.Drawing.Point(FILE_STORE_CAPACITY_NAME_LEFT, FILE_STORE_CAPACITY_NAME_TOP);
            this.FileStoreCapacityName.Name = "FileStoreCapacityName";
            this.FileStoreCapacityName.Size = new System.Drawing.Size(FILE_STORE_CAPACITY_NAME_WIDTH, FILE_STORE_CAPACITY_NAME_HEIGHT);
            this.FileStoreCapacityName.TabIndex = 8;
            this.FileStoreCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FileStoreCapacityValue
            // 
            this.FileStoreCapacityValue.Location = new System.Drawing.Point(FILE_STORE_CAPACITY_VALUE_LEFT, FILE_STORE_CAPACITY_VALUE_TOP);
            this.FileStoreCapacityValue.Name = "FileStoreCapacityValue";
            this.FileStoreCapacityValue.Size = new System.Drawing.Size(FILE_STORE_CAPACITY_VALUE_WIDTH, FILE_STORE_CAPACITY_VALUE_HEIGHT);
            this.FileStoreCapacityValue.TabIndex = 9;
            this.FileStoreCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Location = new System.Drawing.Point(PICTURE_BOX_1_LEFT, PICTURE_BOX_1_TOP);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(PICTURE_BOX_1_WIDTH, PICTURE_BOX_1_HEIGHT);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // UsedCapacityName
            // 
            this.UsedCapacityName.Location = new System.Drawing.Point(USED_CAPACITY_NAME_LEFT, USED_CAPACITY_NAME_TOP);
            this.UsedCapacityName.Name = "UsedCapacityName";
            this.UsedCapacityName.Size = new System.Drawing.Size(USED_CAPACITY_NAME_WIDTH, USED_CAPACITY_NAME_HEIGHT);
            this.UsedCapacityName.TabIndex = 11;
            this.UsedCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UsedCapacityValue
            // 
            this.UsedCapacityValue.Location = new System.Drawing.Point(USED_CAPACITY_VALUE_LEFT, USED_CAPACITY_VALUE_TOP);
            this.UsedCapacityValue.Name = "UsedCapacityValue";
            this.UsedCapacityValue.Size = new System.Drawing.Size(USED_CAPACITY_VALUE_WIDTH, USED_CAPACITY_VALUE_HEIGHT);
            this.UsedCapacityValue.TabIndex = 12;
            this.UsedCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TotalCapacityName
            // 
            this.TotalCapacityName.Location = new System.Drawing.Point(TOTAL_CAPACITY_NAME_LEFT, TOTAL_CAPACITY_NAME_TOP);
            this.TotalCapacityName.Name = "TotalCapacityName";
            this.TotalCapacityName.Size = new System.Drawing.Size(TOTAL_CAPACITY_NAME_WIDTH, TOTAL_CAPACITY_NAME_HEIGHT);
            this.TotalCapacityName.TabIndex = 13;
            this.TotalCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TotalCapacityValue
            // 
            this.TotalCapacityValue.Location = new System.Drawing.Point(TOTAL_CAPACITY_VALUE_LEFT, TOTAL_CAPACITY_VALUE_TOP);
            this.TotalCapacityValue.Name = "TotalCapacityValue";
            this.TotalCapacityValue.Size = new System.Drawing.Size(TOTAL_CAPACITY_VALUE_WIDTH, TOTAL_CAPACITY_VALUE_HEIGHT);
            this.TotalCapacityValue.TabIndex = 14;
            this.TotalCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Note1
            // 
            this.Note1.Location = new System.Drawing.Point(NOTE_1_LEFT, NOTE_1_TOP);
            this.Note1.Name = "Note1";
            this.Note1.Size = new System.Drawing.Size(NOTE_1_WIDTH, NOTE_1_HEIGHT);
            this.Note1.TabIndex = 15;
            this.Note1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Note2
            // 
            this.Note2.Location = new System.Drawing.Point(NOTE_2_LEFT, NOTE_2_TOP);
            this.Note2.Name = "Note2";
            this.Note2.Size = new System.Drawing.Size(NOTE_2_WIDTH, NOTE_2_HEIGHT);
            this.Note2.TabIndex = 16;
            this.Note2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            if (3 != this.m_iPattern)
            {
                // 
                // pictureBox2
                // 
                this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pictureBox2.Location = new System.Drawing.Point(PICTURE_BOX_2_LEFT, PICTURE_BOX_2_TOP);
                this.pictureBox2.Name = "pictureBox2";
                this.pictureBox2.Size = new System.Drawing.Size(PICTURE_BOX_2_WIDTH, PICTURE_BOX_2_HEIGHT);
                this.pictureBox2.TabIndex = 17;
                this.pictureBox2.TabStop = false;
                // 
                // ExtenedMemory
                // 
                this.ExtenedMemory.AutoSize = true;
                this.ExtenedMemory.Location = new System.Drawing.Point(EXTENED_MEMORY_LEFT, EXTENED_MEMORY_TOP);
                this.ExtenedMemory.Name = "ExtenedMemory";
                this.ExtenedMemory.Size = new System.Drawing.Size(EXTENED_MEMORY_WIDTH, EXTENED_MEMORY_HEIGHT);
                this.ExtenedMemory.TabIndex = 18;
                this.ExtenedMemory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // SRAMCapacityName
                // 
                this.SRAMCapacityName.Location = new System.Drawing.Point(SRAM_CAPACITY_NAME_LEFT, SRAM_CAPACITY_NAME_TOP);
                this.SRAMCapacityName.Name = "SRAMCapacityName";
                this.SRAMCapacityName.Size = new System.Drawing.Size(SRAM_CAPACITY_NAME_WIDTH, SRAM_CAPACITY_NAME_HEIGHT);
                this.SRAMCapacityName.TabIndex = 19;
                this.SRAMCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // SRAMCapacityValue
                // 
                this.SRAMCapacityValue.Location = new System.Drawing.Point(SRAM_CAPACITY_VALUE_LEFT, SRAM_CAPACITY_VALUE_TOP);
                this.SRAMCapacityValue.Name = "SRAMCapacityValue";
                this.SRAMCapacityValue.Size = new System.Drawing.Size(SRAM_CAPACITY_VALUE_WIDTH, SRAM_CAPACITY_VALUE_HEIGHT);
                this.SRAMCapacityValue.TabIndex = 20;
                this.SRAMCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            }
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(CLOSE_LEFT, CLOSE_TOP);
            this.CloseButton.Size = new System.Drawing.Size(CLOSE_WIDTH, CLOSE_HEIGHT);
            // 
            // DeviceLabelMemoryConfigrationGraphDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(DIALOG_WIDTH,DIALOG_HEIGHT);
            this.Controls.Add(this.DeviceCapacityName);
            this.Controls.Add(this.DeviceCapacityValue);
            this.Controls.Add(this.LabelCapacityGroup);
            this.Controls.Add(this.LabelCapacityName);
            this.Controls.Add(this.LabelCapacityValue);
            this.Controls.Add(this.LatchLabelCapacityName);
            this.Controls.Add(this.LatchLabelCapacityValue);
            this.Controls.Add(this.FileStoreCapacityName);
            this.Controls.Add(this.FileStoreCapacityValue);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.UsedCapacityName);
            this.Controls.Add(this.UsedCapacityValue);
            this.Controls.Add(this.TotalCapacityName);
            this.Controls.Add(this.TotalCapacityValue);
            this.Controls.Add(this.Note1);
            this.Controls.Add(this.Note2);
            if (3 != this.m_iPattern)
            {
                this.Controls.Add(this.pictureBox2);
                this.Controls.Add(this.ExtenedMemory);
                this.Controls.Add(this.SRAMCapacityValue);
                this.Controls.Add(this.SRAMCapacityName);
            }
            this.Name = "DeviceLabelMemoryConfigrationGraphDialog";
            this.Controls.SetChildIndex(this.DeviceCapacityName, 0);
            this.Controls.SetChildIndex(this.DeviceCapacityValue, 0);
            this.Controls.SetChildIndex(this.LabelCapacityGroup, 0);
            this.Controls.SetChildIndex(this.LabelCapacityName, 0);
            this.Controls.SetChildIndex(this.LabelCapacityValue, 0);
            this.Controls.SetChildIndex(this.LatchLabelCapacityName, 0);
            this.Controls.SetChildIndex(this.LatchLabelCapacityValue, 0);
            this.Controls.SetChildIndex(this.FileStoreCapacityName, 0);
            this.Controls.SetChildIndex(this.FileStoreCapacityValue, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Controls.SetChildIndex(this.UsedCapacityName, 0);
            this.Controls.SetChildIndex(this.UsedCapacityValue, 0);
            this.Controls.SetChildIndex(this.TotalCapacityName, 0);
            this.Controls.SetChildIndex(this.TotalCapacityValue, 0);
            this.Controls.SetChildIndex(this.Note1, 0);
            this.Controls.SetChildIndex(this.Note2, 0);
            if (3 != this.m_iPattern)
            {
                this.Controls.SetChildIndex(this.pictureBox2, 0);
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
                this.Controls.SetChildIndex(this.ExtenedMemory, 0);
                this.Controls.SetChildIndex(this.SRAMCapacityName, 0);
                this.Controls.SetChildIndex(this.SRAMCapacityValue, 0);
            }
            this.Controls.SetChildIndex(this.CloseButton, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
