/*
 * Builds a Windows Forms dialog that shows how device and label memory capacity is split across a
 * fast-access panel and a standard-access panel. Each panel has rows for device capacity, label
 * area, latch label area, used capacity and remaining capacity. SetString fills the captions from
 * the string table and shifts the two panel titles. SetOutputInfo registers, per data ID in
 * m_OutputInfoList, which label receives a value and which function turns that value into text or
 * a colour. FormatUnit_KW, SetForeColor and SetBackColor are those functions, and
 * InitializeComponent places the controls at fixed pixel positions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイス・ラベルメモリ容量の配分確認を行うダイアログクラスです（FXV用）。
    /// </summary>
    public partial class DeviceLabelMemoryConfigrationGraphDialogFXV : GraphDialog 
    {
        /// <summary>kW単位</summary>
        private string m_UnitKW;
        /// <summary>値用フォーマット</summary>
        private string ValueFormat;
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DeviceLabelMemoryConfigrationGraphDialogFXV()
        {
            // Creates every Hi and Lo control; the control fields stay null until this returns, so
            // any member that writes to them depends on this call having run first.
            InitializeComponent();
            // Runs after InitializeComponent so the font change reaches the controls the designer
            // code has just added.
            StringResource.Instance.ChangeFontInControl(this);
        }

		/// <summary>
        /// 文字列取得クラスから表示する文字列を取得します。
        /// </summary>
        protected override void SetString()
        {
            // Captions are read from the string table so the dialog follows the current language;
            // the Hi and Lo panels share the same IDs for the matching rows.
            this.Text							= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33400);	// ステップ容量配分確認
            // The device captions are an exception to the shared IDs: Hi reads 33432 here and Lo
            // reads 33434, and the two speed captions likewise use 33431 and 33433.
            HiDeviceCapacityName.Text			= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33432);	// DEV
            // HiSpeedArea has AutoSize set, so its width follows the localized text while its left
            // edge stays fixed at x 30.
            HiSpeedArea.Text					= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33431);	// 高速アクセス
            // The same ID is read again for LoLabelCapacityGroup, so one string-table change
            // updates both panels.
            HiLabelCapacityGroup.Text			= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33418);	// LABEL
            HiLabelCapacityArea.Text			= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33407);	// ラベルエリア
            HiLatchLabelCapacityArea.Text		= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33409);	// 停電保持ラベルエリア
            // These name labels are left-aligned at x 30, while the numbers they describe appear
            // in the right-aligned value column at x 228.
            HiUsedCapacityName.Text				= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33435);	// 使用中容量
            HiAreaCapacityName.Text				= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33436);	// 残容量

            // The Lo captions mirror the Hi block in the same order, which keeps each pair easy to
            // compare when an ID changes.
            LoDeviceCapacityName.Text			= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33434);	// DEV
            LoSpeedArea.Text					= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33433);	// 標準アクセス
            LoLabelCapacityGroup.Text			= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33418);	// LABEL
            LoLabelCapacityArea.Text			= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33407);	// ラベルエリア
            LoLatchLabelCapacityArea.Text		= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33409);	// 停電保持ラベルエリア
            LoUsedCapacityName.Text				= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33435);	// 使用中容量
            LoAreaCapacityName.Text				= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33436);	// 残容量

            // The unit and format strings are stored because FormatUnit_KW reads them each time it
            // formats a value; they must be set before any value is formatted.
            m_UnitKW							= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33403);	// KW
            // The format takes the value as {0} and the unit as {1}; a localized format string has
            // to keep both placeholders.
            ValueFormat							= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33413);	// {0}{1}

            // CloseButton's position and size are set in InitializeComponent at (220, 405), below
            // both panels in the 450-high client area.
            CloseButton.Text					= StringResource.Instance.GetString(GXW3StringID.WRKW_68_6_33412);	// 閉じる
			
			// 位置補正
            int adjust = -3;
            // Moves the caption up by 3 pixels after its text is set; both captions get the same
            // offset so the fast and standard panels stay aligned.
            HiSpeedArea.Location        = new Point(HiSpeedArea.Location.X, HiSpeedArea.Location.Y + adjust);
            // With the designer positions this gives Hi 10 to 7 and Lo 153 to 150; each further
            // call to SetString shifts them by another 3 pixels.
            LoSpeedArea.Location        = new Point(LoSpeedArea.Location.X, LoSpeedArea.Location.Y + adjust);
        }

        /// <summary>
        /// 出力情報を追加します。
        /// </summary>
        protected override void SetOutputInfo()
        {
            // Each key pairs one display label with a formatter, a back-colour function or a
            // fore-colour function; the two panels use matching Hi and Lo index values.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.DevCapaHi,				new OutputInfo(HiDeviceValue,			FormatUnit_KW ));
            // Every value entry uses FormatUnit_KW, so each raw count shown in the dialog is
            // rounded up to whole K units the same way.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaHi,				new OutputInfo(HiLabelValue,			FormatUnit_KW ));
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaHi,			new OutputInfo(HiLatchLabelValue,		FormatUnit_KW ));
            // Colour-only entries pass null for the formatter, so these area labels keep the text
            // set in SetString and only their background changes with the data.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaGroupHiGray,	new OutputInfo(HiLabelCapacityGroup,	null,		 new ColorFunction(SetBackColor)  ));
            // Background colour for the Hi label-area row comes from SetBackColor, which falls
            // back to LightGray for anything it cannot match.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaHiGray,	new OutputInfo(HiLabelCapacityArea,		null,		 new ColorFunction(SetBackColor)  ));
            // The latch label area row gets its background the same way, from its own data ID.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaHiGray, new OutputInfo(HiLatchLabelCapacityArea, null,		 new ColorFunction(SetBackColor)  ));
            // Used capacity, shown in K units; its colour is set by the Color_UsedCapacityHi
            // entry.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.UsedCapaHi,		new OutputInfo(HiUsedCapacityValue,		FormatUnit_KW ));
            // Remaining capacity in the fast panel, formatted like the other values.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.AreaCapaHi,		new OutputInfo(HiAreaCapacityValue,		FormatUnit_KW ));
            // Uses the same label as the used-capacity entry above but only supplies a fore-colour
            // function, so the text comes from that entry and only the colour comes from this one;
            // the red colour marks the over-capacity case.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.Color_UsedCapacityHi,	new OutputInfo(HiUsedCapacityValue,		null,		null, new ColorFunction(SetForeColor)));

            // The Lo entries repeat the Hi ones with the Lo data IDs and labels; adding a row
            // means adding matching entries in both blocks.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.DevCapaLo,				new OutputInfo(LoDeviceValue,			FormatUnit_KW ));
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaLo,				new OutputInfo(LoLabelValue,			FormatUnit_KW ));
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaLo,			new OutputInfo(LoLatchLabelValue,		FormatUnit_KW ));
            // Background of the Lo label group, driven by its own gray-state data ID.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaGroupLoGray,	new OutputInfo(LoLabelCapacityGroup,	null,		 new ColorFunction(SetBackColor)  ));
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaLoGray,	new OutputInfo(LoLabelCapacityArea,		null,		 new ColorFunction(SetBackColor)  ));
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaLoGray, new OutputInfo(LoLatchLabelCapacityArea, null,		 new ColorFunction(SetBackColor)  ));
            // Used capacity for the standard panel; its fore colour comes from
            // Color_UsedCapacityLo below.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.UsedCapaLo,		new OutputInfo(LoUsedCapacityValue,		FormatUnit_KW ));
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.AreaCapaLo,		new OutputInfo(LoAreaCapacityValue,		FormatUnit_KW ));
            // Shares LoUsedCapacityValue with the entry above in the same way: that entry sets the
            // text, this one sets only the fore colour.
            m_OutputInfoList.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.Color_UsedCapacityLo,		new OutputInfo(LoUsedCapacityValue,		null,		null, new ColorFunction(SetForeColor)));
        }

        /// <summary>
        /// KW単位にして文字列を返します。
        /// </summary>
        /// <param name="data">値</param>
        /// <returns>変換後文字列</returns>
        public string FormatUnit_KW(object data)
        {
            // The "--" placeholder string is passed through unchanged with the unit appended, so
            // it bypasses the numeric conversion that would otherwise fail on a string.
            if( data as string == "--" )
            {
                // With a format of {0}{1} and a unit of KW, "--" is shown as "--KW".
                return string.Format(ValueFormat ,data ,m_UnitKW);
            }

            // Any exception inside this block is swallowed, whether it comes from the cast, from
            // Ceiling or from string.Format.
            try
            {
                // The unboxing cast succeeds only when the boxed value is exactly a ulong; a boxed
                // int or uint throws here, and the catch below turns that into an empty string.
                ulong value = (ulong)data;
                // Divides by 1024 and rounds up to whole kilowords, so any non-zero remainder
                // counts as one more unit: 1025 gives 2, 1024 gives 1, and 0 gives 0.
                value   = (ulong)CommonFunction.Ceiling(value / 1024.0, 0);
                // With a {0}{1} format and a KW unit, 3072 becomes 3.0 and is shown as "3KW"; 3073
                // becomes "4KW".
                return string.Format(ValueFormat ,value ,m_UnitKW);
            }
            catch(System.Exception)
            {
            }
            // Reached when the cast fails, including for null, so the value label shows nothing
            // instead of raising an error.
            return string.Empty;
        }

        /// <summary>
        /// Label文字色を変更するのに必要な色を返します。
        /// </summary>
        /// <param name="data">値（MemoryConfigrationCommon.FgColorType）</param>
        /// <returns>Color。該当しない場合 Color.Black(通常色)。</returns>
        /// <remarks>
        /// PictureBoxのバックカラープロパティを色取得するように設定すると、参照不能エラーが表示される事象に対応
        /// </remarks>
        public Color SetForeColor(object data)
        {
            // Black is the result for Normal, for any enum value not listed, and for data that
            // cannot be cast.
            Color color = Color.Black;
            // Any exception in the cast leaves the colour at its initial black.
            try
            {
                // Unboxing to the enum throws for null or for a boxed value of another type; the
                // catch then leaves the colour black.
                switch( (DeviceLabelMemoryConfigrationCommonFXV.FgColorType)data )
                {
                // Normal is listed even though it matches the default, so the mapping stays
                // explicit.
                case DeviceLabelMemoryConfigrationCommonFXV.FgColorType.Normal :	color = Color.Black;	break;
                // Error is the only value that changes the text colour.
                case DeviceLabelMemoryConfigrationCommonFXV.FgColorType.Error :		color = Color.Red;		break;
                }
            }
            catch(System.Exception)
            {
            }
            // The caller gets Black unless the data unboxed to Error.
            return color;
        }

        /// <summary>
        /// Label背景色を変更するのに必要な色を返します。
        /// </summary>
        /// <param name="data">値（BarColorType）</param>
        /// <returns>Color。該当しない場合 Color.LightGray。</returns>
        /// <remarks>
        /// PictureBoxのバックカラープロパティを色取得するように設定すると、参照不能エラーが表示される事象に対応
        /// </remarks>
        public Color SetBackColor(object data)
        {
            // LightGray is the result for any value not matched below and for data that cannot be
            // cast to BgColorType.
            Color color = Color.LightGray;
            // Any exception leaves the LightGray default.
            try
            {
                // Four enum members are mapped; any other value keeps LightGray.
                switch( (DeviceLabelMemoryConfigrationCommonFXV.BgColorType)data )
                {
                // Each enum member maps to a shared colour constant, so changing a colour there
                // also changes it here and in any other dialog that uses that constant.
                case DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Yellow :	color = DeviceLabelMemoryConfigrationCommonFXV.ColorBg_LabelAreaGroup;		break;
                // Green maps to the label-area capacity colour.
                case DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Green :		color = DeviceLabelMemoryConfigrationCommonFXV.ColorBg_LabelAreaCapa;		break;
                // Blue maps to the latch label-area capacity colour.
                case DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Blue :		color = DeviceLabelMemoryConfigrationCommonFXV.ColorBg_LatchLabelAreaCapa;	break;
                // Gray maps to the constant used for an area that does not apply.
                case DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray :		color = DeviceLabelMemoryConfigrationCommonFXV.ColorBg_Invaild;				break;
                }
            }
            catch(System.Exception)
            {
            }
            // Returns either one of the four shared constants or LightGray.
            return color;
        }

        /// <summary>
        /// 使用するリソースを解除します。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the controls on the form are released
            // by the base class through its Controls collection.
            if( disposing && ( components != null ) )
            {   // コンテインした Components を破棄
                // InitializeComponent never assigns components, so this branch runs only if
                // something else sets it.
                components.Dispose();
            }
        
            // 基本クラスを破棄
            base.Dispose( disposing );
        }

		#region デザイナで生成されたコード
        /// <summary>
        /// Stays null unless assigned elsewhere, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windowsフォーム デザイナで生成されたコード

        // 変更しないでください

        private System.Windows.Forms.PictureBox pictureBoxHiSpeed;
        /// <summary>
        /// Title of the fast panel, drawn over the top border of pictureBoxHiSpeed and moved up 3
        /// pixels in SetString.
        /// </summary>
        private System.Windows.Forms.Label HiSpeedArea;
        private System.Windows.Forms.Label HiDeviceCapacityName;
        /// <summary>
        /// The value labels form a right-aligned column 80 wide at x 228, next to the 200-wide name
        /// column.
        /// </summary>
        private System.Windows.Forms.Label HiDeviceValue;
        private System.Windows.Forms.Label HiLabelCapacityGroup;
        private System.Windows.Forms.Label HiLabelCapacityArea;
        private System.Windows.Forms.Label HiLatchLabelCapacityArea;
        private System.Windows.Forms.Label HiLabelValue;
        private System.Windows.Forms.Label HiLatchLabelValue;
        /// <summary>
        /// A one-pixel-high PictureBox filled with ControlDark, used as a separator line at y 100
        /// above the totals.
        /// </summary>
        private System.Windows.Forms.PictureBox HiLine;
        private System.Windows.Forms.Label HiUsedCapacityName;
        private System.Windows.Forms.Label HiAreaCapacityName;
        private System.Windows.Forms.Label HiUsedCapacityValue;
        private System.Windows.Forms.Label HiAreaCapacityValue;

        /// <summary>
        /// The standard panel box is 230 high, compared with 130 for the fast panel, because its
        /// rows are 54 pixels high instead of 18.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLoSpeed;
        private System.Windows.Forms.Label LoSpeedArea;
        private System.Windows.Forms.Label LoDeviceCapacityName;
        private System.Windows.Forms.Label LoDeviceValue;
        private System.Windows.Forms.Label LoLabelCapacityGroup;
        private System.Windows.Forms.Label LoLabelCapacityArea;
        private System.Windows.Forms.Label LoLatchLabelCapacityArea;
        private System.Windows.Forms.Label LoLabelValue;
        private System.Windows.Forms.Label LoLatchLabelValue;
        /// <summary>
        /// Separator for the standard panel at y 338, above its used and remaining rows.
        /// </summary>
        private System.Windows.Forms.PictureBox LoLine;
        private System.Windows.Forms.Label LoUsedCapacityName;
        private System.Windows.Forms.Label LoAreaCapacityName;
        /// <summary>
        /// Receives both the formatted used value and a fore colour from SetForeColor, through two
        /// separate entries in m_OutputInfoList.
        /// </summary>
        private System.Windows.Forms.Label LoUsedCapacityValue;
        private System.Windows.Forms.Label LoAreaCapacityValue;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタでこのメソッドの内容
        /// を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.HiDeviceCapacityName = new System.Windows.Forms.Label();
            this.pictureBoxHiSpeed = new System.Windows.Forms.PictureBox();
            this.HiSpeedArea = new System.Windows.Forms.Label();
            this.HiDeviceValue = new System.Windows.Forms.Label();
            this.HiLabelCapacityGroup = new System.Windows.Forms.Label();
            this.HiLabelCapacityArea = new System.Windows.Forms.Label();
            this.HiLatchLabelCapacityArea = new System.Windows.Forms.Label();
            this.HiLabelValue = new System.Windows.Forms.Label();
            this.HiLatchLabelValue = new System.Windows.Forms.Label();
            this.HiLine = new System.Windows.Forms.PictureBox();
            this.HiUsedCapacityName = new System.Windows.Forms.Label();
            this.HiAreaCapacityName = new System.Windows.Forms.Label();
            this.HiUsedCapacityValue = new System.Windows.Forms.Label();
            this.HiAreaCapacityValue = new System.Windows.Forms.Label();

            this.LoDeviceCapacityName = new System.Windows.Forms.Label();
            this.pictureBoxLoSpeed = new System.Windows.Forms.PictureBox();
            this.LoSpeedArea = new System.Windows.Forms.Label();
            this.LoDeviceValue = new System.Windows.Forms.Label();
            this.LoLabelCapacityGroup = new System.Windows.Forms.Label();
            this.LoLabelCapacityArea = new System.Windows.Forms.Label();
            this.LoLatchLabelCapacityArea = new System.Windows.Forms.Label();
            this.LoLabelValue = new System.Windows.Forms.Label();
            this.LoLatchLabelValue = new System.Windows.Forms.Label();
            this.LoLine = new System.Windows.Forms.PictureBox();
            this.LoUsedCapacityName = new System.Windows.Forms.Label();
            this.LoAreaCapacityName = new System.Windows.Forms.Label();
            this.LoUsedCapacityValue = new System.Windows.Forms.Label();
            this.LoAreaCapacityValue = new System.Windows.Forms.Label();
            this.SuspendLayout();

			// 
            // pictureBoxHiSpeed
            // 
            this.pictureBoxHiSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxHiSpeed.Location = new System.Drawing.Point( 18, 16 );
            this.pictureBoxHiSpeed.Name = "pictureBoxHiSpeed";
            this.pictureBoxHiSpeed.Size = new System.Drawing.Size( 300, 130 );
            this.pictureBoxHiSpeed.TabIndex = 1;
            this.pictureBoxHiSpeed.TabStop = false;
            // 
            // HiSpeedArea
            // 
            this.HiSpeedArea.AutoSize = true;
            this.HiSpeedArea.Location = new System.Drawing.Point( 30, 10 );
            this.HiSpeedArea.Name = "HiSpeedArea";
            this.HiSpeedArea.Size = new System.Drawing.Size( 60, 10 );
            this.HiSpeedArea.TabIndex = 2;
            this.HiSpeedArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HiDeviceCapacityName
            // 
            this.HiDeviceCapacityName.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 209 ) ) ) ), ( (int)( ( (byte)( 209 ) ) ) ) );
            this.HiDeviceCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HiDeviceCapacityName.Location = new System.Drawing.Point( 28, 28 );
            this.HiDeviceCapacityName.Name = "HiDeviceCapacityName";
            this.HiDeviceCapacityName.Size = new System.Drawing.Size( 200, 30 );
            this.HiDeviceCapacityName.TabIndex = 3;
            this.HiDeviceCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HiDeviceValue
            // 
            this.HiDeviceValue.Location = new System.Drawing.Point( 228, 34 );
            this.HiDeviceValue.Name = "HiDeviceValue";
            this.HiDeviceValue.Size = new System.Drawing.Size( 80, 18 );
            this.HiDeviceValue.TabIndex = 4;
            this.HiDeviceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HiLabelCapacityGroup
            // 
            this.HiLabelCapacityGroup.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 153 ) ) ) ) );
            this.HiLabelCapacityGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HiLabelCapacityGroup.Location = new System.Drawing.Point( 28, 58 );
            this.HiLabelCapacityGroup.Name = "LabelCapacityGroup";
            this.HiLabelCapacityGroup.Size = new System.Drawing.Size( 60, 36 );
            this.HiLabelCapacityGroup.TabIndex = 5;
            this.HiLabelCapacityGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HiLabelCapacityArea
            // 
            this.HiLabelCapacityArea.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 203 ) ) ) ), ( (int)( ( (byte)( 242 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
            this.HiLabelCapacityArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HiLabelCapacityArea.Location = new System.Drawing.Point( 88, 58 );
            this.HiLabelCapacityArea.Name = "LabelCapacityGroup";
            this.HiLabelCapacityArea.Size = new System.Drawing.Size( 140, 18 );
            this.HiLabelCapacityArea.TabIndex = 6;
            this.HiLabelCapacityArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HiLatchLabelCapacityArea
            // 
            this.HiLatchLabelCapacityArea.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 180 ) ) ) ), ( (int)( ( (byte)( 235 ) ) ) ), ( (int)( ( (byte)( 250 ) ) ) ) );
            this.HiLatchLabelCapacityArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HiLatchLabelCapacityArea.Location = new System.Drawing.Point( 88, 76 );
            this.HiLatchLabelCapacityArea.Name = "LabelCapacityGroup";
            this.HiLatchLabelCapacityArea.Size = new System.Drawing.Size( 140, 18 );
            this.HiLatchLabelCapacityArea.TabIndex = 7;
            this.HiLatchLabelCapacityArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HiLabelValue
            // 
            this.HiLabelValue.Location = new System.Drawing.Point( 228, 58 );
            this.HiLabelValue.Name = "DeviceHiSpeedValue";
            this.HiLabelValue.Size = new System.Drawing.Size( 80, 18 );
            this.HiLabelValue.TabIndex = 8;
            this.HiLabelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HiLatchLabelValue
            // 
            this.HiLatchLabelValue.Location = new System.Drawing.Point( 228, 76 );
            this.HiLatchLabelValue.Name = "DeviceHiSpeedValue";
            this.HiLatchLabelValue.Size = new System.Drawing.Size( 80, 18 );
            this.HiLatchLabelValue.TabIndex = 9;
            this.HiLatchLabelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HiLine
            // 
            this.HiLine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.HiLine.Location = new System.Drawing.Point( 28, 100 );
            this.HiLine.Name = "HiLine";
            this.HiLine.Size = new System.Drawing.Size( 270, 1 );
            this.HiLine.TabIndex = 10;
            this.HiLine.TabStop = false;
            // 
            // HiUsedCapacityName
            // 
            this.HiUsedCapacityName.Location = new System.Drawing.Point( 30, 105 );
            this.HiUsedCapacityName.Name = "HiUsedCapacityName";
            this.HiUsedCapacityName.Size = new System.Drawing.Size( 190, 18 );
            this.HiUsedCapacityName.TabIndex = 11;
            this.HiUsedCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HiAreaCapacityName
            // 
            this.HiAreaCapacityName.Location = new System.Drawing.Point( 30, 125 );
            this.HiAreaCapacityName.Name = "HiUsedCapacityName";
            this.HiAreaCapacityName.Size = new System.Drawing.Size( 190, 18 );
            this.HiAreaCapacityName.TabIndex = 12;
            this.HiAreaCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HiUsedCapacityValue
            // 
            this.HiUsedCapacityValue.Location = new System.Drawing.Point( 228, 105 );
            this.HiUsedCapacityValue.Name = "HiUsedCapacityValue";
            this.HiUsedCapacityValue.Size = new System.Drawing.Size( 80, 18 );
            this.HiUsedCapacityValue.TabIndex = 13;
            this.HiUsedCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HiAreaCapacityValue
            // 
            this.HiAreaCapacityValue.Location = new System.Drawing.Point( 228, 125 );
            this.HiAreaCapacityValue.Name = "HiAreaCapacityValue";
            this.HiAreaCapacityValue.Size = new System.Drawing.Size( 80, 18 );
            this.HiAreaCapacityValue.TabIndex = 14;
            this.HiAreaCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // pictureBoxLoSpeed
            // 
            this.pictureBoxLoSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLoSpeed.Location = new System.Drawing.Point( 18, 159 );
            this.pictureBoxLoSpeed.Name = "pictureBoxLoSpeed";
            this.pictureBoxLoSpeed.Size = new System.Drawing.Size( 300, 230 );
            this.pictureBoxLoSpeed.TabIndex = 15;
            this.pictureBoxLoSpeed.TabStop = false;
            // 
            // LoSpeedArea
            // 
            this.LoSpeedArea.AutoSize = true;
            this.LoSpeedArea.Location = new System.Drawing.Point( 30, 153 );
            this.LoSpeedArea.Name = "LoSpeedArea";
            this.LoSpeedArea.Size = new System.Drawing.Size( 60, 10 );
            this.LoSpeedArea.TabIndex = 16;
            this.LoSpeedArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LoDeviceCapacityName
            // 
            this.LoDeviceCapacityName.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 209 ) ) ) ), ( (int)( ( (byte)( 209 ) ) ) ) );
            this.LoDeviceCapacityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoDeviceCapacityName.Location = new System.Drawing.Point( 28, 170 );
            this.LoDeviceCapacityName.Name = "LoDeviceCapacityName";
            this.LoDeviceCapacityName.Size = new System.Drawing.Size( 200, 54 );
            this.LoDeviceCapacityName.TabIndex = 17;
            this.LoDeviceCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoDeviceValue
            // 
            this.LoDeviceValue.Location = new System.Drawing.Point( 228, 170 );
            this.LoDeviceValue.Name = "LoDeviceValue";
            this.LoDeviceValue.Size = new System.Drawing.Size( 80, 54 );
            this.LoDeviceValue.TabIndex = 18;
            this.LoDeviceValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LoLabelCapacityGroup
            // 
            this.LoLabelCapacityGroup.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 153 ) ) ) ) );
            this.LoLabelCapacityGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoLabelCapacityGroup.Location = new System.Drawing.Point( 28, 224 );
            this.LoLabelCapacityGroup.Name = "LoLabelCapacityGroup";
            this.LoLabelCapacityGroup.Size = new System.Drawing.Size( 60, 108 );
            this.LoLabelCapacityGroup.TabIndex = 19;
            this.LoLabelCapacityGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoLabelCapacityArea
            // 
            this.LoLabelCapacityArea.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 203 ) ) ) ), ( (int)( ( (byte)( 242 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
            this.LoLabelCapacityArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoLabelCapacityArea.Location = new System.Drawing.Point( 88, 224 );
            this.LoLabelCapacityArea.Name = "LoLabelCapacityArea";
            this.LoLabelCapacityArea.Size = new System.Drawing.Size( 140, 54 );
            this.LoLabelCapacityArea.TabIndex = 20;
            this.LoLabelCapacityArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoLatchLabelCapacityArea
            // 
            this.LoLatchLabelCapacityArea.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 180 ) ) ) ), ( (int)( ( (byte)( 235 ) ) ) ), ( (int)( ( (byte)( 250 ) ) ) ) );
            this.LoLatchLabelCapacityArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoLatchLabelCapacityArea.Location = new System.Drawing.Point( 88, 278 );
            this.LoLatchLabelCapacityArea.Name = "LoLatchLabelCapacityArea";
            this.LoLatchLabelCapacityArea.Size = new System.Drawing.Size( 140, 54 );
            this.LoLatchLabelCapacityArea.TabIndex = 21;
            this.LoLatchLabelCapacityArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoLabelValue
            // 
            this.LoLabelValue.Location = new System.Drawing.Point( 228, 224 );
            this.LoLabelValue.Name = "LoLabelValue";
            this.LoLabelValue.Size = new System.Drawing.Size( 80, 54 );
            this.LoLabelValue.TabIndex = 22;
            this.LoLabelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LoLatchLabelValue
            // 
            this.LoLatchLabelValue.Location = new System.Drawing.Point( 228, 278 );
            this.LoLatchLabelValue.Name = "LoLatchLabelValue";
            this.LoLatchLabelValue.Size = new System.Drawing.Size( 80, 54 );
            this.LoLatchLabelValue.TabIndex = 23;
            this.LoLatchLabelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LoLine
            // 
            this.LoLine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.LoLine.Location = new System.Drawing.Point( 28, 338 );
            this.LoLine.Name = "LoLine";
            this.LoLine.Size = new System.Drawing.Size( 270, 1 );
            this.LoLine.TabIndex = 24;
            this.LoLine.TabStop = false;
            // 
            // LoUsedCapacityName
            // 
            this.LoUsedCapacityName.Location = new System.Drawing.Point( 30, 348 );
            this.LoUsedCapacityName.Name = "LoUsedCapacityName";
            this.LoUsedCapacityName.Size = new System.Drawing.Size( 200, 18 );
            this.LoUsedCapacityName.TabIndex = 25;
            this.LoUsedCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LoAreaCapacityName
            // 
            this.LoAreaCapacityName.Location = new System.Drawing.Point( 30, 368 );
            this.LoAreaCapacityName.Name = "LoAreaCapacityName";
            this.LoAreaCapacityName.Size = new System.Drawing.Size( 200, 18 );
            this.LoAreaCapacityName.TabIndex = 26;
            this.LoAreaCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LoUsedCapacityValue
            // 
            this.LoUsedCapacityValue.Location = new System.Drawing.Point( 228, 348 );
            this.LoUsedCapacityValue.Name = "LoUsedCapacityValue";
            this.LoUsedCapacityValue.Size = new System.Drawing.Size( 80, 18 );
            this.LoUsedCapacityValue.TabIndex = 27;
            this.LoUsedCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LoAreaCapacityValue
            // 
            this.LoAreaCapacityValue.Location = new System.Drawing.Point( 228, 368 );
            this.LoAreaCapacityValue.Name = "LoAreaCapacityValue";
            this.LoAreaCapacityValue.Size = new System.Drawing.Size( 80, 18 );
            this.LoAreaCapacityValue.TabIndex = 28;
            this.LoAreaCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point( 220 , 405 );
            this.CloseButton.Size = new System.Drawing.Size( 100 , 27 );

            // 
            // DeviceLabelMemoryConfigrationGraphDialogFXV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );

            this.ClientSize = new System.Drawing.Size( 332, 450 );
            this.Name = "Form1";			

            this.ResumeLayout( false );

            this.Controls.Add( this.pictureBoxHiSpeed );
            this.Controls.SetChildIndex( this.pictureBoxHiSpeed, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBoxHiSpeed ) ).EndInit();
            
            this.Controls.Add( this.HiDeviceCapacityName );
            this.Controls.SetChildIndex( this.HiDeviceCapacityName, 0 );
            this.Controls.Add( this.HiSpeedArea );
            this.Controls.SetChildIndex( this.HiSpeedArea, 0 );
            this.Controls.Add( this.HiDeviceValue );
            this.Controls.SetChildIndex( this.HiDeviceValue, 0 );
            this.Controls.Add( this.HiLabelCapacityGroup );
            this.Controls.SetChildIndex( this.HiLabelCapacityGroup, 0 );
            this.Controls.Add( this.HiLabelCapacityArea );
            this.Controls.SetChildIndex( this.HiLabelCapacityArea, 0 );
            this.Controls.Add( this.HiLatchLabelCapacityArea );
            this.Controls.SetChildIndex( this.HiLatchLabelCapacityArea, 0 );
            this.Controls.Add( this.HiLabelValue );
            this.Controls.SetChildIndex( this.HiLabelValue, 0 );
            this.Controls.Add( this.HiLatchLabelValue );
            this.Controls.SetChildIndex( this.HiLatchLabelValue, 0 );
            this.Controls.Add( this.HiLine );
            this.Controls.SetChildIndex( this.HiLine, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.HiLine ) ).EndInit();
            this.Controls.Add( this.HiUsedCapacityName );
            this.Controls.SetChildIndex( this.HiUsedCapacityName, 0 );
            this.Controls.Add( this.HiAreaCapacityName );
            this.Controls.SetChildIndex( this.HiAreaCapacityName, 0 );
            this.Controls.Add( this.HiUsedCapacityValue );
            this.Controls.SetChildIndex( this.HiUsedCapacityValue, 0 );
            this.Controls.Add( this.HiAreaCapacityValue );
            this.Controls.SetChildIndex( this.HiAreaCapacityValue, 0 );
			
            this.Controls.Add( this.pictureBoxLoSpeed );
            this.Controls.SetChildIndex( this.pictureBoxLoSpeed, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBoxLoSpeed ) ).EndInit();
            this.Controls.Add( this.LoDeviceCapacityName );
            this.Controls.SetChildIndex( this.LoDeviceCapacityName, 0 );
            this.Controls.Add( this.LoSpeedArea );
            this.Controls.SetChildIndex( this.LoSpeedArea, 0 );
            this.Controls.Add( this.LoDeviceValue );
            this.Controls.SetChildIndex( this.LoDeviceValue, 0 );
            this.Controls.Add( this.LoLabelCapacityGroup );
            this.Controls.SetChildIndex( this.LoLabelCapacityGroup, 0 );
            this.Controls.Add( this.LoLabelCapacityArea );
            this.Controls.SetChildIndex( this.LoLabelCapacityArea, 0 );
            this.Controls.Add( this.LoLatchLabelCapacityArea );
            this.Controls.SetChildIndex( this.LoLatchLabelCapacityArea, 0 );
            this.Controls.Add( this.LoLabelValue );
            this.Controls.SetChildIndex( this.LoLabelValue, 0 );
            this.Controls.Add( this.LoLatchLabelValue );
            this.Controls.SetChildIndex( this.LoLatchLabelValue, 0 );
            this.Controls.Add( this.LoLine );
            this.Controls.SetChildIndex( this.LoLine, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.LoLine ) ).EndInit();
            this.Controls.Add( this.LoUsedCapacityName );
            this.Controls.SetChildIndex( this.LoUsedCapacityName, 0 );
            this.Controls.Add( this.LoAreaCapacityName );
            this.Controls.SetChildIndex( this.LoAreaCapacityName, 0 );
            this.Controls.Add( this.LoUsedCapacityValue );
            this.Controls.SetChildIndex( this.LoUsedCapacityValue, 0 );
            this.Controls.Add( this.LoAreaCapacityValue );
            this.Controls.SetChildIndex( this.LoAreaCapacityValue, 0 );
			
        }
        #endregion
        #endregion
    }
}
