/*
 * Shows a zoom dialog where the user picks a display percentage from five preset radio buttons, an
 * automatic option, or a value typed into a numeric up-down, plus a checkbox for changing the
 * other rulers as well. The constructor builds the controls, replaces their captions with
 * string-table text, and hooks the up-down's inner text box. From then on, each keystroke selects
 * Specify and is range-checked, with a tooltip shown for bad input. Initialize should run before
 * the dialog is shown: it keeps the IZoomInfo, sets the range before the value, and sets the
 * automatic choice last. Clicking OK writes AutoZoom, DispScale and AllChangeScale back to that
 * same IZoomInfo.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Globalization;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.Zoom.Managed.Impl
{
    using StringID = Mileria.GXW3.Resource.Common.StringID;
    // 倍率ダイアログ画面
    public class ZoomDialog : Form, IZoomDialog
    {
        // 倍率情報
        private IZoomInfo m_zoomInfo;

        // 倍率ダイアログを閉じます
        public bool Close()
        {
            // Delegates to Form.Close, which raises FormClosing, so a handler can still cancel the
            // close even though this method reports true.
            base.Close();

            // Always returns true.
            return true;
        }

        // 倍率ダイアログをモーダルダイアログとして表示します
        public DialogResult DoModal()
        {
            // Blocks until the form closes; the result comes from the pressed button's
            // DialogResult, and Escape maps to Cancel through CancelButton.
            return this.ShowDialog();
        }

        // 倍率ダイアログをモーダレスダイアログとして表示します
        public bool DoModeless(IntPtr Parent)
        {
            // Parent is not used; the dialog is shown without an owner.
            base.Show();

            // Show returns at once, so true here means only that the form was shown; values are
            // written back later, when OK is clicked.
            return true;
        }

        // ダイアログ初期化
        // zoomInfo = 倍率データ取得 I/F
        // bCheckEnable = trueのとき、「その他の定規もあわせて変更」の入力を可能とする
        public void Initialize(IZoomInfo zoomInfo, bool bCheckEnable)
        {
            // 倍率情報を保持
            this.m_zoomInfo = zoomInfo;
            
            // 数量変更範囲を指定
            this.SetScaleRange(zoomInfo.DispScaleMin, zoomInfo.DispScaleMax);

            // 自動倍率選択時の状態
            this.AutoScaleEnable = zoomInfo.AutoZoomEnable;

            // 表示倍率
            this.Scale = zoomInfo.DispScale;

            // 自動倍率
            this.AutoScale = zoomInfo.AutoZoom;

            // trueのとき、「その他の定規もあわせて変更」の入力を可能とする
            if (bCheckEnable) { 
                // When disabled, the checkbox keeps whatever ZoomSetting holds, and that value is
                // still saved on OK.
                this.checkAllEditor.Enabled = true; 
            }
            else { 
                // A disabled checkbox cannot be toggled by the user, but ZoomSetting can still
                // change it from code.
                this.checkAllEditor.Enabled = false; 
            }
        }

        /// <summary>
        /// 倍率指定時の変更可能範囲を指定します
        /// 下限未達あるいは上限超過の場合は、上限値もしくは下限値に丸める形で調整あるいは入力禁止処理を行う
        /// </summary>
        /// <param name="uiMin">変更下限値[%]</param>
        /// <param name="uiMax">変更上限値[%]</param>
        public void SetScaleRange(uint uiMin, uint uiMax)
        {
            // Setting Minimum first means a new minimum above the old maximum raises Maximum, and
            // the current value is clamped into the range before Maximum is set.
            this.numericUpDownSpecify.Minimum = uiMin;
            // If uiMax is below the new Minimum, NumericUpDown lowers Minimum to match; for
            // example, 300 and 200 leave both bounds at 200.
            this.numericUpDownSpecify.Maximum = uiMax;
        }


        // 倍率
        public uint Scale
        {
            get
            {
                // Preset buttons take priority; when Specify or Automatic is checked, the up-down
                // value is returned, so Automatic still yields the last entered number.
                if (this.radioButton200percent.Checked)
                {
                    return 200;
                }
                if (this.radioButton150percent.Checked)
                {
                    return 150;
                }
                if (this.radioButton100percent.Checked)
                {
                    return 100;
                }
                if (this.radioButton75percent.Checked)
                {
                    return 75;
                }
                if (this.radioButton50percent.Checked)
                {
                    return 50;
                }
                // The explicit decimal-to-uint cast drops any fraction, so an up-down value of
                // 10.5 is reported as 10.
                return (uint)this.numericUpDownSpecify.Value;
            }
            // The uint converts implicitly to decimal. Setting a value inside the range before
            // AutoScale is applied is why Initialize orders these calls as it does.
            set
            {
                // Outside Minimum..Maximum this throws; a value that differs from the current one
                // raises ValueChanged and checks Specify.
                this.numericUpDownSpecify.Value = value;
            }
        }

        // 自動倍率選択時の状態
        public bool AutoScaleEnable
        {
            get
            {
                // This reports whether the button can be clicked, not whether it is selected;
                // AutoScale reads the selection.
                return this.radioButtonAutomatic.Enabled;
            }
            set
            {
                // Disabling the button does not uncheck it, so AutoScale can still read true while
                // this is false.
                this.radioButtonAutomatic.Enabled = value;
            }
        }

        // 自動倍率
        public bool AutoScale
        {
            get
            {
                return this.radioButtonAutomatic.Checked;
            }
            set
            {
                // Checking this radio button unchecks its siblings in radioButtonPanel. Setting
                // false when it was checked can leave no radio button checked, and Scale then
                // falls back to the up-down value.
                this.radioButtonAutomatic.Checked = value;
            }
        }

        // ズーム設定 （其の他の定規も合せて変更）
        public bool ZoomSetting
        {
            get
            {
                // On OK this value is copied to IZoomInfo.AllChangeScale, whether or not the
                // checkbox is enabled.
                return this.checkAllEditor.Checked;
            }
            set
            {
                this.checkAllEditor.Checked = value;
            }
        }

        // コンストラクタ
        public ZoomDialog()
        {
            // デザイナの初期化
            this.InitializeComponent();

            // 目盛設定表示倍率の TextBox にイベント登録
            this.ChangeCulture();
            // ValueChanged fires only when the value is committed, so the inner TextBox's
            // TextChanged is hooked to check the Specify button and validate on each keystroke.
            foreach (Control control in this.numericUpDownSpecify.Controls)
            {
                // Only children that are TextBox instances are hooked; the spin-button child fails
                // the cast and is skipped.
                var objText = control as TextBox;
                if (objText != null)
                {
                    objText.TextChanged += new EventHandler(this.numericUpDownSpecify_TextChanged);
                }
            }
        }

        /// <summary>
        /// This also fires for values set from code through the Scale setter. Initialize therefore
        /// sets AutoScale after Scale, so that an automatic choice is not replaced by Specify.
        /// </summary>
        private void numericUpDownSpecify_ValueChanged(object sender, EventArgs e)
        {
            // 目盛設定表示倍率の値が変更された場合、ラジオボタンを 1:指定倍率 にしたい
            radioButtonSpecify.Checked = true;
        }

        /// <summary>
        /// Wired to all seven radio buttons, and raised both for the button that gains the check
        /// and for the one that loses it.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.radioButtonSpecify && this.radioButtonSpecify.Checked)
            {
                // 目盛設定表示倍率にフォーカスを合わせて読取り専用を解除する
                this.numericUpDownSpecify.Focus();
                // Focus comes first so the caret is in the box as soon as Specify is chosen.
                this.numericUpDownSpecify.ReadOnly = false;
            }

            // 「自動倍率」ラジオボタンが選択されている場合は読取り専用とし、それ以外の場合は読取り専用を解除する
            if (sender == this.radioButtonAutomatic && this.radioButtonAutomatic.Checked)
            {
                // Only Automatic becoming checked makes the box read-only; every other event,
                // including Automatic losing its check, clears read-only.
                this.numericUpDownSpecify.ReadOnly = true;
            }
            else
            {
                this.numericUpDownSpecify.ReadOnly = false;
            }
        }

        // OK ボタンが押されたときの処理
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A null reference here means Initialize was not called, so there is no target to
            // write into.
            var zoomInfo = this.m_zoomInfo;
            // If Initialize was never called nothing is saved, yet the OK button's DialogResult
            // still closes the dialog with OK.
            if (zoomInfo != null)
            {
                // AutoZoom is written on every OK; DispScale is written only when a fixed scale
                // was chosen.
                zoomInfo.AutoZoom = this.AutoScale;
                if (!this.AutoScale)
                {
                    // The narrowing cast assumes the range stays within ushort; DispScale is left
                    // unchanged while automatic zoom is chosen.
                    zoomInfo.DispScale = (ushort)(this.Scale);
                }

                // The checkbox state is saved even when Initialize disabled the checkbox.
                zoomInfo.AllChangeScale = this.ZoomSetting;
            }
        }

        // 目盛設定表示倍率TextBoxの文字列チェック
        private bool SpecifyTextValidate(string text, out string message)
        {
            // Starts as valid and becomes false only on a parse failure or an out-of-range number;
            // message stays null when the text is valid.
            var result = true;
            decimal num;
            message = null;
            // Text that does not parse, including empty text, gets the invalid-input message;
            // parsed text is compared as decimal, so 10.5 passes a 10..200 range and 250 fails it.
            if (decimal.TryParse(text, NumberStyles.Number, NumberFormat.DefaultInfo, out num))
            {
                // NumberStyles.Number accepts a sign, so "-5" parses and then fails the range
                // check against the current Minimum.
                if (num < this.numericUpDownSpecify.Minimum || this.numericUpDownSpecify.Maximum < num)
                {
                    // The string table is created only when a message is needed, and the using
                    // block disposes of it afterwards.
                    using (var stringTable = StringTable.CreateStringTable<ZoomDialog>(this))
                    {
                        // The message is the over-range text followed by the allowed bounds, for
                        // example 10 and 200.
                        message = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_INPUT_VALUE_OVER_RANGE)
                            + string.Format(NumberFormat.DefaultInfo, stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_ANNOUNCE_VALIDATE_RANGE_MANAGED),
                                            this.numericUpDownSpecify.Minimum, this.numericUpDownSpecify.Maximum);
                        result = false;
                    }
                }
            }
            else
            {
                using (var stringTable = StringTable.CreateStringTable<ZoomDialog>(this))
                {
                    // Text that is empty or not a number gets the invalid-input text, without the
                    // range bounds.
                    message = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_INPUT_VALUE_INVALID);
                    result = false;
                }
            }

            // Callers show the tooltip when this is false and hide it when this is true.
            return result;
        }

        // 目盛設定表示倍率の TextBox が変更された場合に "指定倍率" のラジオボタンを選択状態にする
        private void numericUpDownSpecify_TextChanged(object sender, EventArgs e)
        {
            // Only the inner text box hooked in the constructor is expected as the sender; any
            // other sender leaves the dialog unchanged.
            if (!(sender is TextBox objText))
            {
                return;
            }
            // ラジオボタン [指定倍率] を選択状態にする
            radioButtonSpecify.Checked = true;

            // Filled by SpecifyTextValidate; it stays null for valid text and is used only in the
            // failure branch.
            var message = default(String);
            // The tooltip is kept active only while the text is invalid, so it does not pop up
            // over valid input.
            if (this.SpecifyTextValidate(objText.Text, out message))
            {
                // チップヘルプ非表示
                numericUpDownSpecifyToolTip.Active = false;
                numericUpDownSpecifyToolTip.Hide(this.numericUpDownSpecify);
            }
            else
            {
                // チップヘルプ表示
                numericUpDownSpecifyToolTip.Active = true;
                // The message appears over the up-down itself, so it stays next to the value being
                // typed.
                numericUpDownSpecifyToolTip.Show(message, this.numericUpDownSpecify);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        // カルチャによる表示文字列の変更
        protected void ChangeCulture()
        {
            // Runs after InitializeComponent, so these string-table captions replace the resource
            // captions applied by the designer code.
            using (var stringTable = StringTable.CreateStringTable<ZoomDialog>(this))
            {
                // The font is applied before any caption is set, so every localized string is
                // drawn with the string table's font.
                FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());

                // フォーム名
                this.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_CAPTION);

                // フォーム上のボタンの文言変更
                this.buttonOK.Text = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
                this.buttonCancel.Text = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);

                // グループボックスタイトル
                this.groupMagnificationRatio.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_GB_TITLE);
                this.groupOption.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_GB_OPTION);

                // ラジオボタン
                this.radioButton200percent.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_200_PERCENT);
                this.radioButton150percent.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_150_PERCENT);
                this.radioButton100percent.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_100_PERCENT);
                this.radioButton75percent.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_75_PERCENT);
                this.radioButton50percent.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_50_PERCENT);
                this.radioButtonAutomatic.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_PAGE_FITTING);
                this.radioButtonSpecify.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_RB_MAGNIFICATION);

                // ラベル
                this.labelSpecifyPercent.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_LBL_RATIO_PERCENT);

                // チェックボックス
                this.checkAllEditor.Text = stringTable.GetString((GXW3StringID)StringID.IDS_ZOOM_CB_ADJUST_RULER);
            }
        }

        // 使用されているリソースに、すべてのクリーンアップを実行します
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip created with this container, so disposing of it also
            // releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call releases the form and its child controls.
            base.Dispose(disposing);
        }

        // ウィンドウ デザイナ サポートに必要なメソッドです。
        // このメソッドの内容をコード エディタで変更しないでください。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomDialog));
            this.groupMagnificationRatio = new GroupBox();
            this.labelSpecifyPercent = new Label();
            this.numericUpDownSpecify = new Mileria.GXW3.Standard.Managed.NumericUpDownEx();
            this.radioButtonSpecify = new RadioButton();
            this.radioButtonAutomatic = new RadioButton();
            this.radioButton50percent = new RadioButton();
            this.radioButton75percent = new RadioButton();
            this.radioButton100percent = new RadioButton();
            this.radioButton150percent = new RadioButton();
            this.radioButton200percent = new RadioButton();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.numericUpDownSpecifyToolTip = new ToolTip(this.components);
            this.radioButtonPanel = new System.Windows.Forms.Panel();
            this.groupOption = new System.Windows.Forms.GroupBox();
            this.checkAllEditor = new System.Windows.Forms.CheckBox();
            this.groupMagnificationRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpecify)).BeginInit();
            this.radioButtonPanel.SuspendLayout();
            this.groupOption.SuspendLayout();
            this.SuspendLayout();
            //
            // groupMagnificationRatio
            //
            this.groupMagnificationRatio.Controls.Add(this.labelSpecifyPercent);
            this.groupMagnificationRatio.Controls.Add(this.numericUpDownSpecify);
            this.groupMagnificationRatio.Controls.Add(this.radioButtonPanel);
            resources.ApplyResources(this.groupMagnificationRatio, "groupMagnificationRatio");
            this.groupMagnificationRatio.Name = "groupMagnificationRatio";
            this.groupMagnificationRatio.TabStop = false;
            //
            // labelSpecifyPercent
            //
            resources.ApplyResources(this.labelSpecifyPercent, "labelSpecifyPercent");
            this.labelSpecifyPercent.Name = "labelSpecifyPercent";
            //
            // numericUpDownSpecify
            //
            resources.ApplyResources(this.numericUpDownSpecify, "numericUpDownSpecify");
            this.numericUpDownSpecify.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownSpecify.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSpecify.Name = "numericUpDownSpecify";
            this.numericUpDownSpecify.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSpecify.ValueChanged += new System.EventHandler(this.numericUpDownSpecify_ValueChanged);
            //
            // radioButtonSpecify
            //
            resources.ApplyResources(this.radioButtonSpecify, "radioButtonSpecify");
            this.radioButtonSpecify.Checked = true;
            this.radioButtonSpecify.Name = "radioButtonSpecify";
            this.radioButtonSpecify.TabStop = true;
            this.radioButtonSpecify.UseVisualStyleBackColor = true;
            this.radioButtonSpecify.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // radioButtonAutomatic
            //
            resources.ApplyResources(this.radioButtonAutomatic, "radioButtonAutomatic");
            this.radioButtonAutomatic.Name = "radioButtonAutomatic";
            this.radioButtonAutomatic.UseVisualStyleBackColor = true;
            this.radioButtonAutomatic.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // radioButton50percent
            //
            resources.ApplyResources(this.radioButton50percent, "radioButton50percent");
            this.radioButton50percent.Name = "radioButton50percent";
            this.radioButton50percent.UseVisualStyleBackColor = true;
            this.radioButton50percent.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // radioButton75percent
            //
            resources.ApplyResources(this.radioButton75percent, "radioButton75percent");
            this.radioButton75percent.Name = "radioButton75percent";
            this.radioButton75percent.UseVisualStyleBackColor = true;
            this.radioButton75percent.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // radioButton100percent
            //
            resources.ApplyResources(this.radioButton100percent, "radioButton100percent");
            this.radioButton100percent.Name = "radioButton100percent";
            this.radioButton100percent.UseVisualStyleBackColor = true;
            this.radioButton100percent.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // radioButton150percent
            //
            resources.ApplyResources(this.radioButton150percent, "radioButton150percent");
            this.radioButton150percent.Name = "radioButton150percent";
            this.radioButton150percent.UseVisualStyleBackColor = true;
            this.radioButton150percent.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // radioButton200percent
            //
            resources.ApplyResources(this.radioButton200percent, "radioButton200percent");
            this.radioButton200percent.Name = "radioButton200percent";
            this.radioButton200percent.UseVisualStyleBackColor = true;
            this.radioButton200percent.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // radioButtonPanel
            //
            this.radioButtonPanel.Controls.Add(this.radioButton200percent);
            this.radioButtonPanel.Controls.Add(this.radioButtonSpecify);
            this.radioButtonPanel.Controls.Add(this.radioButton150percent);
            this.radioButtonPanel.Controls.Add(this.radioButtonAutomatic);
            this.radioButtonPanel.Controls.Add(this.radioButton100percent);
            this.radioButtonPanel.Controls.Add(this.radioButton50percent);
            this.radioButtonPanel.Controls.Add(this.radioButton75percent);
            resources.ApplyResources(this.radioButtonPanel, "radioButtonPanel");
            this.radioButtonPanel.Name = "radioButtonPanel";
            //
            // groupOption
            //
            this.groupOption.Controls.Add(this.checkAllEditor);
            resources.ApplyResources(this.groupOption, "groupOption");
            this.groupOption.Name = "groupOption";
            this.groupOption.TabStop = false;
            //
            // checkAllEditor
            //
            resources.ApplyResources(this.checkAllEditor, "checkAllEditor");
            this.checkAllEditor.Name = "checkAllEditor";
            this.checkAllEditor.UseVisualStyleBackColor = true;
            //
            // ZoomDialog
            //
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupOption);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupMagnificationRatio);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupMagnificationRatio.ResumeLayout(false);
            this.groupMagnificationRatio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpecify)).EndInit();
            this.radioButtonPanel.ResumeLayout(false);
            this.radioButtonPanel.PerformLayout();
            this.groupOption.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// This container owns the tooltip and is disposed of in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupMagnificationRatio;
        /// <summary>
        /// Checked at design time, so a dialog shown without Initialize starts with Specify
        /// selected.
        /// </summary>
        private RadioButton radioButtonSpecify;
        /// <summary>
        /// Selecting this button makes the up-down read-only; its Enabled flag is exposed as
        /// AutoScaleEnable.
        /// </summary>
        private RadioButton radioButtonAutomatic;
        private RadioButton radioButton50percent;
        private RadioButton radioButton75percent;
        private RadioButton radioButton100percent;
        private RadioButton radioButton150percent;
        private RadioButton radioButton200percent;
        /// <summary>
        /// The designer code sets this to 10..200 with a value of 100, until SetScaleRange and
        /// Scale replace those settings.
        /// </summary>
        private NumericUpDownEx numericUpDownSpecify;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelSpecifyPercent;
        /// <summary>
        /// Active only while the typed text is invalid; it is toggled in
        /// numericUpDownSpecify_TextChanged.
        /// </summary>
        private ToolTip numericUpDownSpecifyToolTip;
        /// <summary>
        /// Holding all seven radio buttons in one panel keeps them mutually exclusive.
        /// </summary>
        private System.Windows.Forms.Panel radioButtonPanel;
        private GroupBox groupOption;
        /// <summary>
        /// Backs ZoomSetting; Initialize decides whether the user can change it.
        /// </summary>
        private CheckBox checkAllEditor;
    }
}
