/*
 * A WinForms dialog, derived from GraphDialog, that shows a memory capacity breakdown as a
 * two-column grid of name cells and right-aligned value cells, with totals, notes and an
 * extended-memory box below. The constructor builds the controls at fixed pixel positions.
 * SetString fills the captions and also the unit and format strings. SetOutputInfo registers each
 * DataID with the value label it updates, plus either a text formatter (FormatUnit_KW or
 * FormatUnit_MB) or a colour function (SetForeColor). The formatters read ValueFormat, m_UnitKW
 * and m_UnitMB, so they depend on SetString having run first; until then they return an empty
 * string.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 安全デバイス・ラベルメモリ容量ダイアログクラスの定義を行います。<br />
	/// </summary>
	public class SafetyDeviceLabelMemoryConfigrationGraphDialog : Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog
	{
		#region フィールド

		/// <summary>
		/// kWの単位
		/// </summary>
		private string m_UnitKW;

		/// <summary>
		/// MBの単位
		/// </summary>
		private string m_UnitMB;

		/// <summary>
		/// 値ラベルの表示フォーマット
		/// </summary>
		private string ValueFormat;

		#region レイアウトパラメータ

		/// <summary>
		/// 枠線ありの表示の場合のパディング
		/// </summary>
		private const int PADDING = 16;

		/// <summary>
		/// 表示項目間のピクセル数
		/// </summary>
		private const int MARGIN = 8;

		/// <summary>
		/// テキスト高さ
		/// </summary>
		private const int TEXT_HEIGHT = 18;

		/// <summary>
		/// 名称列の幅
		/// </summary>
		private const int NAME_WIDTH = 200;

		/// <summary>
		/// 名称行の高さ
		/// </summary>
		private const int NAME_HEIGHT = TEXT_HEIGHT * 3;

		/// <summary>
		/// 値列の幅
		/// </summary>
		private const int VALUE_WIDTH = 100;

		// デバイス容量の項目位置
		private const int DEVICE_CAPACITY_NAME_LEFT = PADDING;
		/// <summary>
		/// First row: the name cell starts at the padding, and its value cell starts just right of
		/// the 200-pixel name column, at 16 + 200 = 216; both are NAME_HEIGHT = 18 * 3 = 54 tall.
		/// </summary>
		private const int DEVICE_CAPACITY_NAME_TOP = PADDING;
		private const int DEVICE_CAPACITY_NAME_WIDTH = NAME_WIDTH;
		private const int DEVICE_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int DEVICE_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int DEVICE_CAPACITY_VALUE_TOP = PADDING;
		private const int DEVICE_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int DEVICE_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		// デバイスラベル使用メモリ容量の項目位置
		private const int LABEL_CAPACITY_GROUP_LEFT = PADDING;
		/// <summary>
		/// The group cell takes the first 54 pixels of the name column and spans the two rows below
		/// it: its top is 16 + 54 = 70 and its height is 54 * 2 = 108.
		/// </summary>
		private const int LABEL_CAPACITY_GROUP_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT;
		private const int LABEL_CAPACITY_GROUP_WIDTH = NAME_HEIGHT;
		private const int LABEL_CAPACITY_GROUP_HEIGHT = NAME_HEIGHT * 2;

		/// <summary>
		/// Sub-row names are shifted right by the group width, to 16 + 54 = 70, and are 200 - 54 =
		/// 146 wide, so group plus name still fill the 200-pixel column and the value column stays
		/// at 216.
		/// </summary>
		private const int LABEL_CAPACITY_NAME_LEFT = PADDING + LABEL_CAPACITY_GROUP_WIDTH;
		private const int LABEL_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT;
		private const int LABEL_CAPACITY_NAME_WIDTH = NAME_WIDTH - LABEL_CAPACITY_GROUP_WIDTH;
		private const int LABEL_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int LABEL_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int LABEL_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT;
		private const int LABEL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int LABEL_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		/// <summary>
		/// The latch row sits directly under the first sub-row: 70 + 54 = 124.
		/// </summary>
		private const int LATCH_LABEL_CAPACITY_NAME_LEFT = PADDING + LABEL_CAPACITY_GROUP_WIDTH;
		private const int LATCH_LABEL_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_NAME_HEIGHT;
		private const int LATCH_LABEL_CAPACITY_NAME_WIDTH = NAME_WIDTH - LABEL_CAPACITY_GROUP_WIDTH;
		private const int LATCH_LABEL_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int LATCH_LABEL_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int LATCH_LABEL_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_NAME_HEIGHT;
		private const int LATCH_LABEL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int LATCH_LABEL_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		// ファイルストア使用メモリ容量の項目位置
		private const int FILE_STORE_CAPACITY_NAME_LEFT = PADDING;
		/// <summary>
		/// The file store row comes after the whole two-row group, 16 + 54 + 108 = 178, and uses
		/// the full name width because it belongs to no group.
		/// </summary>
		private const int FILE_STORE_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT;
		private const int FILE_STORE_CAPACITY_NAME_WIDTH = NAME_WIDTH;
		private const int FILE_STORE_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int FILE_STORE_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int FILE_STORE_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT;
		private const int FILE_STORE_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int FILE_STORE_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		// 安デ・デバイスラベル使用メモリ容量の項目位置
		private const int SA_DEVICE_LABEL_CAPACITY_GROUP_LEFT = PADDING;
		/// <summary>
		/// The second group starts below the file store row; the trailing NAME_HEIGHT term is that
		/// row's height, giving 178 + 54 = 232, and the height 54 * 3 = 162 spans three sub-rows.
		/// </summary>
		private const int SA_DEVICE_LABEL_CAPACITY_GROUP_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT;
		private const int SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH = NAME_HEIGHT;
		private const int SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT = NAME_HEIGHT * 3;

		/// <summary>
		/// First sub-row of the second group, at 232, indented by the 54-pixel group cell like the
		/// rows of the first group.
		/// </summary>
		private const int SA_DEVICE_CAPACITY_NAME_LEFT = PADDING + SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH;
		private const int SA_DEVICE_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT;
		private const int SA_DEVICE_CAPACITY_NAME_WIDTH = NAME_WIDTH - SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH;
		private const int SA_DEVICE_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int SA_DEVICE_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int SA_DEVICE_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT;
		private const int SA_DEVICE_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int SA_DEVICE_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		/// <summary>
		/// Second sub-row, one row lower: 232 + 54 = 286.
		/// </summary>
		private const int SA_LABEL_CAPACITY_NAME_LEFT = PADDING + SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH;
		private const int SA_LABEL_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + SA_DEVICE_CAPACITY_NAME_HEIGHT;
		private const int SA_LABEL_CAPACITY_NAME_WIDTH = NAME_WIDTH - SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH;
		private const int SA_LABEL_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int SA_LABEL_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int SA_LABEL_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + SA_DEVICE_CAPACITY_NAME_HEIGHT;
		private const int SA_LABEL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int SA_LABEL_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		/// <summary>
		/// Third sub-row: 286 + 54 = 340, the last row covered by the 162-pixel group cell (232 to
		/// 394).
		/// </summary>
		private const int SA_LOCALDEV_CAPACITY_NAME_LEFT = PADDING + SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH;
		private const int SA_LOCALDEV_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + SA_DEVICE_CAPACITY_NAME_HEIGHT + SA_LABEL_CAPACITY_NAME_HEIGHT;
		private const int SA_LOCALDEV_CAPACITY_NAME_WIDTH = NAME_WIDTH - SA_DEVICE_LABEL_CAPACITY_GROUP_WIDTH;
		private const int SA_LOCALDEV_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int SA_LOCALDEV_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int SA_LOCALDEV_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + SA_DEVICE_CAPACITY_NAME_HEIGHT + SA_LABEL_CAPACITY_NAME_HEIGHT;
		private const int SA_LOCALDEV_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int SA_LOCALDEV_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		/// <summary>
		/// The shared label row follows the three-row group at 340 + 54 = 394 and, being outside
		/// the group, starts at the padding with the full 200-pixel name width.
		/// </summary>
		private const int SA_SHARED_LABEL_CAPACITY_NAME_LEFT = PADDING;
		private const int SA_SHARED_LABEL_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + SA_DEVICE_CAPACITY_NAME_HEIGHT + SA_LABEL_CAPACITY_NAME_HEIGHT + SA_LOCALDEV_CAPACITY_NAME_HEIGHT;
		private const int SA_SHARED_LABEL_CAPACITY_NAME_WIDTH = NAME_WIDTH;
		private const int SA_SHARED_LABEL_CAPACITY_NAME_HEIGHT = NAME_HEIGHT;
		private const int SA_SHARED_LABEL_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int SA_SHARED_LABEL_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + SA_DEVICE_CAPACITY_NAME_HEIGHT + SA_LABEL_CAPACITY_NAME_HEIGHT + SA_LOCALDEV_CAPACITY_NAME_HEIGHT;
		private const int SA_SHARED_LABEL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int SA_SHARED_LABEL_CAPACITY_VALUE_HEIGHT = NAME_HEIGHT;

		/// <summary>
		/// A 1-pixel separator across both columns (200 + 100 = 300 wide); the sum adds MARGIN in
		/// the middle, but the order does not matter: 394 + 54 + 8 = 456.
		/// </summary>
		private const int PICTURE_BOX_1_LEFT = PADDING;
		private const int PICTURE_BOX_1_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT;
		private const int PICTURE_BOX_1_WIDTH = NAME_WIDTH + VALUE_WIDTH;
		private const int PICTURE_BOX_1_HEIGHT = 1;

		private const int USED_CAPACITY_NAME_LEFT = PADDING;
		private const int USED_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN;
		private const int USED_CAPACITY_NAME_WIDTH = NAME_WIDTH;
		private const int USED_CAPACITY_NAME_HEIGHT = TEXT_HEIGHT;
		private const int USED_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int USED_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN;
		private const int USED_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int USED_CAPACITY_VALUE_HEIGHT = TEXT_HEIGHT;

		/// <summary>
		/// The total row sits right below the used row: 465 + 18 = 483.
		/// </summary>
		private const int TOTAL_CAPACITY_NAME_LEFT = PADDING;
		private const int TOTAL_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT;
		private const int TOTAL_CAPACITY_NAME_WIDTH = NAME_WIDTH;
		private const int TOTAL_CAPACITY_NAME_HEIGHT = TEXT_HEIGHT;
		private const int TOTAL_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int TOTAL_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT;
		private const int TOTAL_CAPACITY_VALUE_WIDTH = VALUE_WIDTH;
		private const int TOTAL_CAPACITY_VALUE_HEIGHT = TEXT_HEIGHT;

		/// <summary>
		/// Notes start one margin below the total row, 483 + 18 + 8 = 509, and span both columns;
		/// note 1 is two text lines (36).
		/// </summary>
		private const int NOTE_1_LEFT = PADDING;
		private const int NOTE_1_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN;
		private const int NOTE_1_WIDTH = NAME_WIDTH + VALUE_WIDTH;
		private const int NOTE_1_HEIGHT = TEXT_HEIGHT * 2;

		/// <summary>
		/// Note 2 follows note 1: 509 + 36 = 545.
		/// </summary>
		private const int NOTE_2_LEFT = PADDING;
		private const int NOTE_2_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + (TEXT_HEIGHT * 2);
		private const int NOTE_2_WIDTH = NAME_WIDTH + VALUE_WIDTH;
		private const int NOTE_2_HEIGHT = TEXT_HEIGHT * 2;

		/// <summary>
		/// Note 3 starts after the 72 pixels of notes 1 and 2, at 581, and is three text lines (54)
		/// tall.
		/// </summary>
		private const int NOTE_3_LEFT = PADDING;
		private const int NOTE_3_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + (TEXT_HEIGHT * 4);
		private const int NOTE_3_WIDTH = NAME_WIDTH + VALUE_WIDTH;
		private const int NOTE_3_HEIGHT = TEXT_HEIGHT * 3;

		/// <summary>
		/// The bordered box starts two margins below the notes, 509 + 36 + 36 + 54 + 8 + 8 = 651,
		/// and is 34 tall, so it spans 651 to 685.
		/// </summary>
		private const int PICTURE_BOX_2_LEFT = PADDING;
		private const int PICTURE_BOX_2_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + NOTE_1_HEIGHT + NOTE_2_HEIGHT + NOTE_3_HEIGHT + MARGIN + MARGIN;
		private const int PICTURE_BOX_2_WIDTH = NAME_WIDTH + VALUE_WIDTH;
		private const int PICTURE_BOX_2_HEIGHT = 34;

		/// <summary>
		/// The caption starts one margin higher than the box, at 643, and is indented by one margin
		/// to x = 24, so it sits across the box's top border.
		/// </summary>
		private const int EXTENED_MEMORY_LEFT = PADDING + MARGIN;
		private const int EXTENED_MEMORY_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + NOTE_1_HEIGHT + NOTE_2_HEIGHT + NOTE_3_HEIGHT + MARGIN;
		private const int EXTENED_MEMORY_WIDTH = NAME_WIDTH + VALUE_WIDTH;
		private const int EXTENED_MEMORY_HEIGHT = TEXT_HEIGHT;

		/// <summary>
		/// The row inside the box starts at 643 + 16 = 659. The name is 192 wide, so it ends at 24
		/// + 192 = 216, and the value is 92 wide, so it ends at 308, 8 pixels inside the box edge
		/// at 316.
		/// </summary>
		private const int SRAM_CAPACITY_NAME_LEFT = PADDING + MARGIN;
		private const int SRAM_CAPACITY_NAME_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + NOTE_1_HEIGHT + NOTE_2_HEIGHT + NOTE_3_HEIGHT + MARGIN + MARGIN + MARGIN;
		private const int SRAM_CAPACITY_NAME_WIDTH = NAME_WIDTH - MARGIN;
		private const int SRAM_CAPACITY_NAME_HEIGHT = TEXT_HEIGHT;
		private const int SRAM_CAPACITY_VALUE_LEFT = PADDING + NAME_WIDTH;
		private const int SRAM_CAPACITY_VALUE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + NOTE_1_HEIGHT + NOTE_2_HEIGHT + NOTE_3_HEIGHT + MARGIN + MARGIN + MARGIN;
		private const int SRAM_CAPACITY_VALUE_WIDTH = VALUE_WIDTH - MARGIN;
		private const int SRAM_CAPACITY_VALUE_HEIGHT = TEXT_HEIGHT;

		// OKボタンの位置
		private const int CLOSE_LEFT = PADDING + 200;
		/// <summary>
		/// The close button sits one margin below the box, 651 + 34 + 8 = 693, and is left-aligned
		/// with the value column at 16 + 200 = 216.
		/// </summary>
		private const int CLOSE_TOP = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + NOTE_1_HEIGHT + NOTE_2_HEIGHT + NOTE_3_HEIGHT + MARGIN + MARGIN + PICTURE_BOX_2_HEIGHT + MARGIN;
		private const int CLOSE_WIDTH = VALUE_WIDTH;
		private const int CLOSE_HEIGHT = 27;

		// ダイアログの大きさ
		private const int DIALOG_WIDTH = PADDING + NAME_WIDTH + VALUE_WIDTH + PADDING;
		/// <summary>
		/// Width is 16 + 200 + 100 + 16 = 332, and height adds the button and bottom padding, 693 +
		/// 27 + 16 = 736, matching the ClientSize set in InitializeComponent.
		/// </summary>
		private const int DIALOG_HEIGHT = PADDING + DEVICE_CAPACITY_NAME_HEIGHT + LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + MARGIN + SA_DEVICE_LABEL_CAPACITY_GROUP_HEIGHT + NAME_HEIGHT + PICTURE_BOX_1_HEIGHT + MARGIN + USED_CAPACITY_NAME_HEIGHT + TOTAL_CAPACITY_NAME_HEIGHT + MARGIN + NOTE_1_HEIGHT + NOTE_2_HEIGHT + NOTE_3_HEIGHT + MARGIN + MARGIN + PICTURE_BOX_2_HEIGHT + MARGIN + CLOSE_HEIGHT + PADDING;

		#endregion レイアウトパラメータ

		#region コンポーネント宣言

		/// <summary>
		/// コンポーネント変数
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デバイス容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label DeviceCapacityName;

		/// <summary>
		/// デバイス容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label DeviceCapacityValue;

		/// <summary>
		/// ラベル使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label LabelCapacityGroup;

		/// <summary>
		/// ラベル使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label LabelCapacityName;

		/// <summary>
		/// ラベル使用メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label LabelCapacityValue;

		/// <summary>
		/// ラッチ型ラベル使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label LatchLabelCapacityName;

		/// <summary>
		/// ラッチ型ラベル使用メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label LatchLabelCapacityValue;

		/// <summary>
		/// ファイルストア使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label FileStoreCapacityName;

		/// <summary>
		/// ファイルストア使用メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label FileStoreCapacityValue;

		/// <summary>
		/// 安全デバイス容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyDeviceCapacityName;

		/// <summary>
		/// 安全デバイス容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyDeviceCapacityValue;

		/// <summary>
		/// Dual CPU安全デバイス容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyLocalDevCapacityName;

		/// <summary>
		/// Dual CPU安全デバイス容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyLocalDevCapacityValue;

		/// <summary>
		/// 安デ・ラベル使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyDeviceLabelCapacityGroup;

		/// <summary>
		/// 安全デバイス用ラベル使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyLabelCapacityName;

		/// <summary>
		/// 安全デバイス用ラベル使用メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetyLabelCapacityValue;

		/// <summary>
		/// 共有デバイス用ラベル使用メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetySharedLabelCapacityName;

		/// <summary>
		/// 共有デバイス用ラベル使用メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label SafetySharedLabelCapacityValue;

		/// <summary>
		/// 仕切り線ピクチャーボックス1
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// 基本メモリ使用容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label UsedCapacityName;

		/// <summary>
		/// 基本メモリ使用容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label UsedCapacityValue;

		/// <summary>
		/// 使用可能な基本メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label TotalCapacityName;

		/// <summary>
		/// 使用可能な基本メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label TotalCapacityValue;

		/// <summary>
		/// 説明ラベル1
		/// </summary>
		private System.Windows.Forms.Label Note1;

		/// <summary>
		/// 説明ラベル2
		/// </summary>
		private System.Windows.Forms.Label Note2;

		/// <summary>
		/// 説明ラベル3
		/// </summary>
		private System.Windows.Forms.Label Note3;

		/// <summary>
		/// 仕切り線ピクチャーボックス2
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox2;

		/// <summary>
		/// 拡張メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label ExtenedMemory;

		/// <summary>
		/// 拡張メモリ容量の名称ラベル
		/// </summary>
		private System.Windows.Forms.Label SRAMCapacityName;

		/// <summary>
		/// 拡張メモリ容量の値ラベル
		/// </summary>
		private System.Windows.Forms.Label SRAMCapacityValue;

		#endregion コンポーネント宣言

		#endregion フィールド

		#region メソッド

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public SafetyDeviceLabelMemoryConfigrationGraphDialog() : base()
		{
			// Creates and places every label before anything else touches them; SetString and
			// SetOutputInfo dereference these fields, so they must run after this call.
			this.InitializeComponent();
		}

		/// <summary>
		/// 文字列をセットします。<br />
		/// </summary>
		protected override void SetString()
		{
			// タイトル
			this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DLGTITLECAP_CAPACITY);

			// 項目名ラベル
			this.DeviceCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_DEVICE);		// 基本メモリ容量
			// Group cells hold only a heading for the rows beside them; they have no value label
			// and get no entry in SetOutputInfo.
			this.LabelCapacityGroup.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_USEDLABELMEMORY);	// 基本メモリ使用量
			// Captions for the sub-rows inside the first group; their numbers go to
			// LabelCapacityValue and LatchLabelCapacityValue.
			this.LabelCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_LABEL);			// 非ラッチ型ラベル
			this.LatchLabelCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_LATCHLABEL);	// ラッチ型ラベル
			this.FileStoreCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_FILESTORE);		// ファイルストア
			// Sub-row captions of the second group, whose value cells may also be recoloured
			// through SetOutputInfo.
			this.SafetyDeviceCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_SAFETYDEVICE);		// 安全デバイス
			this.SafetyLocalDevCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_SAFETYLOCALDEV);		// Dual CPU安全デバイス
			this.SafetyDeviceLabelCapacityGroup.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_SAFETYUSEDLABELMEMORY);	// 安全デバイス・ラベル使用量
			this.SafetyLabelCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_SAFETYLABEL);		// 安全デバイス用ラベル
			// The shared row lies outside the second group, so it gets its own full-width caption.
			this.SafetySharedLabelCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_SHAREDLABEL);			// 共有デバイス用ラベル

			// Captions for the summary rows below the separator line.
			this.UsedCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_BASICMEMORYUSED);			// 基本メモリ使用容量
			this.TotalCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_USABLEBASICMEMORYCAPACITY);	// 使用可能な基本メモリ容量

			// 説明文
			this.Note1.Text = StringResource.Instance.GetString(GXW3StringID.IDS_SAFETY_DEVICE_LABEL_CAPACITY_NOTE_1);
			// Note 2 uses a general capacity note, while notes 1 and 3 use safety-specific texts.
			this.Note2.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_NOTE);
			this.Note3.Text = StringResource.Instance.GetString(GXW3StringID.IDS_SAFETY_LINK_MEMORY_CAPACITY_NOTE_1);

			// 拡張メモリの名称ラベル
			this.ExtenedMemory.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_EXTENDEDMEMORY);
			// Caption for the single row inside the extended-memory box; its value is formatted in
			// MB, not kW.
			this.SRAMCapacityName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_SRAM);

			// OKボタン
			this.CloseButton.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_CLOSE);

			// m_UnitKW、m_UnitMB にkW、MB単位を代入する
			this.m_UnitKW = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_UNIT_KW);
			// The unit and format strings are stored rather than shown; FormatUnit_KW and
			// FormatUnit_MB read them each time a value is formatted, so they need this method to
			// have run first.
			this.m_UnitMB = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_UNIT_MB);
			// ValueFormat receives the number as argument 0 and the unit text as argument 1 in the
			// formatters below.
			this.ValueFormat = StringResource.Instance.GetString(GXW3StringID.IDS_CAPACITY_VALUE_UNIT);
		}

		/// <summary>
		/// 出力情報を生成します。
		/// </summary>
		protected override void SetOutputInfo()
		{
			// サイズチェックではないので、追加に失敗していたとしても無視する
			// 名称だけの項目は出力情報を渡さない

			// パラメータから独立した情報
			// kW単位
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.DeviceCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.DeviceCapacityValue, FormatUnit_KW, null, null));

			// Each value label is keyed by its DataID cast to uint and gets FormatUnit_KW as its
			// text formatter; the two trailing nulls leave the colour parts unset.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.LabelCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.LabelCapacityValue, FormatUnit_KW, null, null));

			// The latch label value follows the same kW rule as the non-latch one above it.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.LatchLabelCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.LatchLabelCapacityValue, FormatUnit_KW, null, null));

			// File store usage is shown in kW and never recoloured, because it has no Color_ entry
			// further down.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.FileStoreCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.FileStoreCapacityValue, FormatUnit_KW, null, null));

			// The safety device value gets this text entry and also a Color_SafetyDeviceCapacity
			// entry below, so both its text and its colour can change.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.SafetyDeviceCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetyDeviceCapacityValue, FormatUnit_KW, null, null));

			// The local device value is handled the same way, with a matching colour entry below.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.SafetyLocalDevCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetyLocalDevCapacityValue, FormatUnit_KW, null, null));

			// The safety label value also has both a text entry and a colour entry.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.SafetyLabelCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetyLabelCapacityValue, FormatUnit_KW, null, null));

			// The shared label value has a text entry only, so its colour stays whatever it
			// already is.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.SafetySharedCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetySharedLabelCapacityValue, FormatUnit_KW, null, null));

			// The used total is both formatted here and recoloured through Color_UsedCapacity, so
			// an error state can turn it red.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.UsedCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.UsedCapacityValue, FormatUnit_KW, null, null));

			// The usable total is formatted only and has no colour entry.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.TotalCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.TotalCapacityValue, FormatUnit_KW, null, null));

			// MB単位
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.SRAMCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SRAMCapacityValue, FormatUnit_MB, null, null));

			// パラメータに依存する出力情報
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.Color_UsedCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.UsedCapacityValue, null, null, SetForeColor));

			// Colour entries pass null for the formatter and SetForeColor as the last argument, so
			// the same label is registered under two DataIDs: one updates its text and the other
			// its foreground.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.Color_SafetyDeviceCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetyDeviceCapacityValue, null, null, SetForeColor));

			// Colour for the local device value; the data given to SetForeColor is expected to be
			// a ColorType.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.Color_SafetyLocalDevCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetyLocalDevCapacityValue, null, null, SetForeColor));

			// Last colour entry. Labels not registered here, such as LabelCapacityValue, have no
			// colour path in this dialog.
			this.m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommon.DataID.Color_SafetyLabelCapacity,
									  new Mileria.GXW3.WorkWindow.Parameter.Common.GraphDialog.OutputInfo(this.SafetyLabelCapacityValue, null, null, SetForeColor));
		}

		/// <summary>
		/// kW単位を文字列に変換します
		/// </summary>
		/// <param name="data">kW</param>
		/// <returns>kWを切り上げた値+kW</returns>
		public string FormatUnit_KW(object data)
		{
			// Any failure inside, such as a wrong boxed type or ValueFormat still null before
			// SetString, is turned into an empty string instead of an exception.
			try
			{
				// Unboxing requires data to be a boxed ulong; a boxed int or uint throws
				// InvalidCastException here, and that is caught below.
				ulong input = (ulong)data;

				// Converts the raw count to kW by dividing by 1024 in double and passing the
				// result through CommonFunction.Ceiling with 0 as the second argument; for
				// example, 2048 becomes 2.0 and then 2.
				input = (ulong)CommonFunction.Ceiling((double)input / 1024, 0);

				// With the number as argument 0 and the kW unit as argument 1, a result of 2 is
				// placed into the resource format string.
				return string.Format(this.ValueFormat, input, this.m_UnitKW);
			}
			catch (System.Exception)
			{
				// 例外発生時は空文字を返却する
				return string.Empty;
			}
		}

		/// <summary>
		/// MB単位を文字列に変換します。
		/// </summary>
		/// <param name="data">kW</param>
		/// <returns>kWを切り上げた値+MB</returns>
		public string FormatUnit_MB(object data)
		{
			// Same error handling as FormatUnit_KW: any exception gives an empty string.
			try
			{
				// As in FormatUnit_KW, data must be a boxed ulong or the cast throws and the
				// method returns empty.
				ulong input = (ulong)data;

				// Divides by 1024 * 1024 and then multiplies by 2 before rounding; for example,
				// 1048576 becomes 1.0 * 2 = 2.0, which gives 2. The value passes through uint
				// before it is stored back in the ulong.
				input = (uint)CommonFunction.Ceiling((double)input / (double)(1024 * 1024) * 2, 0);

				// Uses the same ValueFormat as the kW path but appends the MB unit.
				return string.Format(this.ValueFormat, input, this.m_UnitMB);
			}
			catch (System.Exception)
			{
				// 例外発生時は空文字を返却する
				return string.Empty;
			}
		}

		/// <summary>
		/// 文字色の取得
		/// </summary>
		/// <param name="data">色種類</param>
		/// <returns>文字色</returns>
		public System.Drawing.Color SetForeColor(object data)
		{
			// Black is the fallback returned for null, a wrong type, or any ColorType other than
			// Normal and Error.
			System.Drawing.Color foreColor = System.Drawing.Color.Black;

			// Unboxing null throws NullReferenceException and a wrong boxed type throws
			// InvalidCastException; both are swallowed, leaving the colour Black.
			try
			{
				// The unbox to ColorType succeeds for a boxed ColorType or a boxed value of its
				// underlying integer type.
				switch ((DeviceLabelMemoryConfigrationCommon.ColorType)data)
				{
					// Normal explicitly maps to Black, the same colour as the fallback.
					case DeviceLabelMemoryConfigrationCommon.ColorType.Normal: // 黒
						foreColor = System.Drawing.Color.Black;
						break;
					// Error is the only case that turns the value red.
					case DeviceLabelMemoryConfigrationCommon.ColorType.Error: // 赤
						foreColor = System.Drawing.Color.Red;
						break;
					// Any other enum value keeps the Black fallback.
					default:
						break;
				}
			}
			catch (System.Exception)
			{
			}

			// Always returns a colour and never throws, so the caller cannot be interrupted by bad
			// data.
			return foreColor;
		}

		/// <summary>
		/// 使用されるすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when disposing is true and it was actually created; for
			// finalizer calls (disposing false), managed objects are not touched.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// The base class disposes the child controls and the form itself; it must be called in
			// both branches.
			base.Dispose(disposing);
		}

		#region コード

		/// <summary>
		/// 画面初期化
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
			this.SafetyDeviceCapacityName = new System.Windows.Forms.Label();
			this.SafetyDeviceCapacityValue = new System.Windows.Forms.Label();
			this.SafetyLocalDevCapacityName = new System.Windows.Forms.Label();
			this.SafetyLocalDevCapacityValue = new System.Windows.Forms.Label();
			this.SafetyDeviceLabelCapacityGroup = new System.Windows.Forms.Label();
			this.SafetyLabelCapacityName = new System.Windows.Forms.Label();
			this.SafetyLabelCapacityValue = new System.Windows.Forms.Label();
			this.SafetySharedLabelCapacityName = new System.Windows.Forms.Label();
			this.SafetySharedLabelCapacityValue = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.UsedCapacityName = new System.Windows.Forms.Label();
			this.UsedCapacityValue = new System.Windows.Forms.Label();
			this.TotalCapacityName = new System.Windows.Forms.Label();
			this.TotalCapacityValue = new System.Windows.Forms.Label();
			this.Note1 = new System.Windows.Forms.Label();
			this.Note2 = new System.Windows.Forms.Label();
			this.Note3 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.ExtenedMemory = new System.Windows.Forms.Label();
			this.SRAMCapacityName = new System.Windows.Forms.Label();
			this.SRAMCapacityValue = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// DeviceCapacityName
			// 
			this.DeviceCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			this.DeviceCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DeviceCapacityName.Location = new System.Drawing.Point(16, 16);
			this.DeviceCapacityName.Name = "DeviceCapacityName";
			this.DeviceCapacityName.Size = new System.Drawing.Size(200, 54);
			this.DeviceCapacityName.TabIndex = 1;
			this.DeviceCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DeviceCapacityValue
			// 
			this.DeviceCapacityValue.Location = new System.Drawing.Point(216, 16);
			this.DeviceCapacityValue.Name = "DeviceCapacityValue";
			this.DeviceCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.DeviceCapacityValue.TabIndex = 2;
			this.DeviceCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelCapacityGroup
			// 
			this.LabelCapacityGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
			this.LabelCapacityGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LabelCapacityGroup.Location = new System.Drawing.Point(16, 70);
			this.LabelCapacityGroup.Name = "LabelCapacityGroup";
			this.LabelCapacityGroup.Size = new System.Drawing.Size(54, 108);
			this.LabelCapacityGroup.TabIndex = 3;
			this.LabelCapacityGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabelCapacityName
			// 
			this.LabelCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(242)))), ((int)(((byte)(102)))));
			this.LabelCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LabelCapacityName.Location = new System.Drawing.Point(70, 70);
			this.LabelCapacityName.Name = "LabelCapacityName";
			this.LabelCapacityName.Size = new System.Drawing.Size(146, 54);
			this.LabelCapacityName.TabIndex = 4;
			this.LabelCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabelCapacityValue
			// 
			this.LabelCapacityValue.Location = new System.Drawing.Point(216, 70);
			this.LabelCapacityValue.Name = "LabelCapacityValue";
			this.LabelCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.LabelCapacityValue.TabIndex = 5;
			this.LabelCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LatchLabelCapacityName
			// 
			this.LatchLabelCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
			this.LatchLabelCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LatchLabelCapacityName.Location = new System.Drawing.Point(70, 124);
			this.LatchLabelCapacityName.Name = "LatchLabelCapacityName";
			this.LatchLabelCapacityName.Size = new System.Drawing.Size(146, 54);
			this.LatchLabelCapacityName.TabIndex = 6;
			this.LatchLabelCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LatchLabelCapacityValue
			// 
			this.LatchLabelCapacityValue.Location = new System.Drawing.Point(216, 124);
			this.LatchLabelCapacityValue.Name = "LatchLabelCapacityValue";
			this.LatchLabelCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.LatchLabelCapacityValue.TabIndex = 7;
			this.LatchLabelCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FileStoreCapacityName
			// 
			this.FileStoreCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(197)))), ((int)(((byte)(143)))));
			this.FileStoreCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FileStoreCapacityName.Location = new System.Drawing.Point(16, 178);
			this.FileStoreCapacityName.Name = "FileStoreCapacityName";
			this.FileStoreCapacityName.Size = new System.Drawing.Size(200, 54);
			this.FileStoreCapacityName.TabIndex = 8;
			this.FileStoreCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FileStoreCapacityValue
			// 
			this.FileStoreCapacityValue.Location = new System.Drawing.Point(216, 178);
			this.FileStoreCapacityValue.Name = "FileStoreCapacityValue";
			this.FileStoreCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.FileStoreCapacityValue.TabIndex = 9;
			this.FileStoreCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SafetyDeviceCapacityName
			// 
			this.SafetyDeviceCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
			this.SafetyDeviceCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SafetyDeviceCapacityName.Location = new System.Drawing.Point(70, 232);
			this.SafetyDeviceCapacityName.Name = "SafetyDeviceCapacityName";
			this.SafetyDeviceCapacityName.Size = new System.Drawing.Size(146, 54);
			this.SafetyDeviceCapacityName.TabIndex = 11;
			this.SafetyDeviceCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SafetyDeviceCapacityValue
			// 
			this.SafetyDeviceCapacityValue.Location = new System.Drawing.Point(216, 232);
			this.SafetyDeviceCapacityValue.Name = "SafetyDeviceCapacityValue";
			this.SafetyDeviceCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.SafetyDeviceCapacityValue.TabIndex = 12;
			this.SafetyDeviceCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SafetyLocalDevCapacityName
			// 
			this.SafetyLocalDevCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
			this.SafetyLocalDevCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SafetyLocalDevCapacityName.Location = new System.Drawing.Point(70, 340);
			this.SafetyLocalDevCapacityName.Name = "SafetyLocalDevCapacityName";
			this.SafetyLocalDevCapacityName.Size = new System.Drawing.Size(146, 54);
			this.SafetyLocalDevCapacityName.TabIndex = 15;
			this.SafetyLocalDevCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SafetyLocalDevCapacityValue
			// 
			this.SafetyLocalDevCapacityValue.Location = new System.Drawing.Point(216, 340);
			this.SafetyLocalDevCapacityValue.Name = "SafetyLocalDevCapacityValue";
			this.SafetyLocalDevCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.SafetyLocalDevCapacityValue.TabIndex = 16;
			this.SafetyLocalDevCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SafetyDeviceLabelCapacityGroup
			// 
			this.SafetyDeviceLabelCapacityGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
			this.SafetyDeviceLabelCapacityGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SafetyDeviceLabelCapacityGroup.Location = new System.Drawing.Point(16, 232);
			this.SafetyDeviceLabelCapacityGroup.Name = "SafetyDeviceLabelCapacityGroup";
			this.SafetyDeviceLabelCapacityGroup.Size = new System.Drawing.Size(54, 162);
			this.SafetyDeviceLabelCapacityGroup.TabIndex = 10;
			this.SafetyDeviceLabelCapacityGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SafetyLabelCapacityName
			// 
			this.SafetyLabelCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(242)))), ((int)(((byte)(102)))));
			this.SafetyLabelCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SafetyLabelCapacityName.Location = new System.Drawing.Point(70, 286);
			this.SafetyLabelCapacityName.Name = "SafetyLabelCapacityName";
			this.SafetyLabelCapacityName.Size = new System.Drawing.Size(146, 54);
			this.SafetyLabelCapacityName.TabIndex = 13;
			this.SafetyLabelCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SafetyLabelCapacityValue
			// 
			this.SafetyLabelCapacityValue.Location = new System.Drawing.Point(216, 286);
			this.SafetyLabelCapacityValue.Name = "SafetyLabelCapacityValue";
			this.SafetyLabelCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.SafetyLabelCapacityValue.TabIndex = 14;
			this.SafetyLabelCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SafetySharedLabelCapacityName
			// 
			this.SafetySharedLabelCapacityName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.SafetySharedLabelCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SafetySharedLabelCapacityName.Location = new System.Drawing.Point(16, 394);
			this.SafetySharedLabelCapacityName.Name = "SafetySharedLabelCapacityName";
			this.SafetySharedLabelCapacityName.Size = new System.Drawing.Size(200, 54);
			this.SafetySharedLabelCapacityName.TabIndex = 17;
			this.SafetySharedLabelCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SafetySharedLabelCapacityValue
			// 
			this.SafetySharedLabelCapacityValue.Location = new System.Drawing.Point(216, 394);
			this.SafetySharedLabelCapacityValue.Name = "SafetySharedLabelCapacityValue";
			this.SafetySharedLabelCapacityValue.Size = new System.Drawing.Size(100, 54);
			this.SafetySharedLabelCapacityValue.TabIndex = 18;
			this.SafetySharedLabelCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBox1.Location = new System.Drawing.Point(16, 456);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(300, 1);
			this.pictureBox1.TabIndex = 19;
			this.pictureBox1.TabStop = false;
			// 
			// UsedCapacityName
			// 
			this.UsedCapacityName.Location = new System.Drawing.Point(16, 465);
			this.UsedCapacityName.Name = "UsedCapacityName";
			this.UsedCapacityName.Size = new System.Drawing.Size(200, 18);
			this.UsedCapacityName.TabIndex = 20;
			this.UsedCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UsedCapacityValue
			// 
			this.UsedCapacityValue.Location = new System.Drawing.Point(216, 465);
			this.UsedCapacityValue.Name = "UsedCapacityValue";
			this.UsedCapacityValue.Size = new System.Drawing.Size(100, 18);
			this.UsedCapacityValue.TabIndex = 21;
			this.UsedCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TotalCapacityName
			// 
			this.TotalCapacityName.Location = new System.Drawing.Point(16, 483);
			this.TotalCapacityName.Name = "TotalCapacityName";
			this.TotalCapacityName.Size = new System.Drawing.Size(200, 18);
			this.TotalCapacityName.TabIndex = 22;
			this.TotalCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TotalCapacityValue
			// 
			this.TotalCapacityValue.Location = new System.Drawing.Point(216, 483);
			this.TotalCapacityValue.Name = "TotalCapacityValue";
			this.TotalCapacityValue.Size = new System.Drawing.Size(100, 18);
			this.TotalCapacityValue.TabIndex = 23;
			this.TotalCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Note1
			// 
			this.Note1.Location = new System.Drawing.Point(16, 509);
			this.Note1.Name = "Note1";
			this.Note1.Size = new System.Drawing.Size(300, 36);
			this.Note1.TabIndex = 24;
			this.Note1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Note2
			// 
			this.Note2.Location = new System.Drawing.Point(16, 545);
			this.Note2.Name = "Note2";
			this.Note2.Size = new System.Drawing.Size(300, 36);
			this.Note2.TabIndex = 25;
			this.Note2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Note3
			// 
			this.Note3.Location = new System.Drawing.Point(16, 581);
			this.Note3.Name = "Note3";
			this.Note3.Size = new System.Drawing.Size(300, 54);
			this.Note3.TabIndex = 26;
			this.Note3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Location = new System.Drawing.Point(16, 651);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(300, 34);
			this.pictureBox2.TabIndex = 27;
			this.pictureBox2.TabStop = false;
			// 
			// ExtenedMemory
			// 
			this.ExtenedMemory.AutoSize = true;
			this.ExtenedMemory.Location = new System.Drawing.Point(24, 643);
			this.ExtenedMemory.Name = "ExtenedMemory";
			this.ExtenedMemory.Size = new System.Drawing.Size(300, 18);
			this.ExtenedMemory.TabIndex = 28;
			this.ExtenedMemory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SRAMCapacityName
			// 
			this.SRAMCapacityName.Location = new System.Drawing.Point(24, 659);
			this.SRAMCapacityName.Name = "SRAMCapacityName";
			this.SRAMCapacityName.Size = new System.Drawing.Size(192, 18);
			this.SRAMCapacityName.TabIndex = 29;
			this.SRAMCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SRAMCapacityValue
			// 
			this.SRAMCapacityValue.Location = new System.Drawing.Point(216, 659);
			this.SRAMCapacityValue.Name = "SRAMCapacityValue";
			this.SRAMCapacityValue.Size = new System.Drawing.Size(92, 18);
			this.SRAMCapacityValue.TabIndex = 30;
			this.SRAMCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(216, 693);
			this.CloseButton.Size = new System.Drawing.Size(100, 27);
			// 
			// SafetyDeviceLabelMemoryConfigrationGraphDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(332, 736);
			this.Controls.Add(this.DeviceCapacityName);
			this.Controls.Add(this.DeviceCapacityValue);
			this.Controls.Add(this.LabelCapacityGroup);
			this.Controls.Add(this.LabelCapacityName);
			this.Controls.Add(this.LabelCapacityValue);
			this.Controls.Add(this.LatchLabelCapacityName);
			this.Controls.Add(this.LatchLabelCapacityValue);
			this.Controls.Add(this.FileStoreCapacityName);
			this.Controls.Add(this.FileStoreCapacityValue);
			this.Controls.Add(this.SafetyDeviceCapacityName);
			this.Controls.Add(this.SafetyDeviceCapacityValue);
			this.Controls.Add(this.SafetyLocalDevCapacityName);
			this.Controls.Add(this.SafetyLocalDevCapacityValue);
			this.Controls.Add(this.SafetyDeviceLabelCapacityGroup);
			this.Controls.Add(this.SafetyLabelCapacityName);
			this.Controls.Add(this.SafetyLabelCapacityValue);
			this.Controls.Add(this.SafetySharedLabelCapacityName);
			this.Controls.Add(this.SafetySharedLabelCapacityValue);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.UsedCapacityName);
			this.Controls.Add(this.UsedCapacityValue);
			this.Controls.Add(this.TotalCapacityName);
			this.Controls.Add(this.TotalCapacityValue);
			this.Controls.Add(this.Note1);
			this.Controls.Add(this.Note2);
			this.Controls.Add(this.Note3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.ExtenedMemory);
			this.Controls.Add(this.SRAMCapacityValue);
			this.Controls.Add(this.SRAMCapacityName);
			this.Name = "SafetyDeviceLabelMemoryConfigrationGraphDialog";
			this.Controls.SetChildIndex(this.DeviceCapacityName, 0);
			this.Controls.SetChildIndex(this.DeviceCapacityValue, 0);
			this.Controls.SetChildIndex(this.LabelCapacityGroup, 0);
			this.Controls.SetChildIndex(this.LabelCapacityName, 0);
			this.Controls.SetChildIndex(this.LabelCapacityValue, 0);
			this.Controls.SetChildIndex(this.LatchLabelCapacityName, 0);
			this.Controls.SetChildIndex(this.LatchLabelCapacityValue, 0);
			this.Controls.SetChildIndex(this.FileStoreCapacityName, 0);
			this.Controls.SetChildIndex(this.FileStoreCapacityValue, 0);
			this.Controls.SetChildIndex(this.SafetyDeviceCapacityName, 0);
			this.Controls.SetChildIndex(this.SafetyDeviceCapacityValue, 0);
			this.Controls.SetChildIndex(this.SafetyLocalDevCapacityName, 0);
			this.Controls.SetChildIndex(this.SafetyLocalDevCapacityValue, 0);
			this.Controls.SetChildIndex(this.SafetyDeviceLabelCapacityGroup, 0);
			this.Controls.SetChildIndex(this.SafetyLabelCapacityName, 0);
			this.Controls.SetChildIndex(this.SafetyLabelCapacityValue, 0);
			this.Controls.SetChildIndex(this.SafetySharedLabelCapacityName, 0);
			this.Controls.SetChildIndex(this.SafetySharedLabelCapacityValue, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.Controls.SetChildIndex(this.UsedCapacityName, 0);
			this.Controls.SetChildIndex(this.UsedCapacityValue, 0);
			this.Controls.SetChildIndex(this.TotalCapacityName, 0);
			this.Controls.SetChildIndex(this.TotalCapacityValue, 0);
			this.Controls.SetChildIndex(this.Note1, 0);
			this.Controls.SetChildIndex(this.Note2, 0);
			this.Controls.SetChildIndex(this.Note3, 0);
			this.Controls.SetChildIndex(this.pictureBox2, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.Controls.SetChildIndex(this.ExtenedMemory, 0);
			this.Controls.SetChildIndex(this.SRAMCapacityName, 0);
			this.Controls.SetChildIndex(this.SRAMCapacityValue, 0);
			this.Controls.SetChildIndex(this.CloseButton, 0);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion コード

		#endregion メソッド
	}
}
