/*
 * Fills a GraphDialog with the latch/label area capacity figures. SetString loads the captions,
 * plus the unit text and value format that the formatters depend on, and adjusts two label widths
 * and one label position. SetOutputInfo maps each LatchConfigrationCommonFXV.DataID to a label,
 * paired with a text formatter, a back-color callback or a fore-color callback. UsedCapacityValue
 * is registered twice, once for its text and once for its color. The formatters turn byte counts
 * into K, one with a decimal place and one in whole units. The color callbacks map enum values to
 * colors and fall back to a default on bad input.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Graph dialog for the latch/label area. Each DataID entry is registered in SetOutputInfo and
    /// mapped to a label with a formatter, back-color or fore-color callback.
    /// </summary>
    public class LatchConfigrationGraphDialogFXV : GraphDialog {
        /// <summary>
        /// Unit text appended by both KW formatters as the second format argument. It stays null
        /// until SetString assigns it.
        /// </summary>
        private string m_UnitKW;
        /// <summary>
        /// Shared by Format_Double_KW and FormatUnit_KW. While it is null, String.Format throws
        /// ArgumentNullException. Format_Double_KW and the "--" path of FormatUnit_KW do not catch
        /// that exception.
        /// </summary>
        private string ValueFormat;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Caption at the top of the dialog. SetString shifts it relative to its current position
        /// instead of setting an absolute one.
        /// </summary>
        private System.Windows.Forms.Label LoLatchName;
        private System.Windows.Forms.Label LatchDeviceTotalName;
        /// <summary>
        /// Serves both as a caption and as the coloured area bar. Its designer back color is
        /// replaced whenever SetBackColor's result for DataID.LatchLabelAreaGray is applied.
        /// </summary>
        private System.Windows.Forms.Label LatchLabelAreaName;
        private System.Windows.Forms.Label LatchDeviceTotalValue;
        private System.Windows.Forms.Label LatchLabelAreaValue;
        /// <summary>
        /// A 270 by 1 pixel strip in ControlDark that draws the separator line between the area
        /// figures and the capacity totals.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLine;
        private System.Windows.Forms.Label UsedCapacityName;
        /// <summary>
        /// Target of two DataID entries. UsedCapaValue sets its text and Color_UsedCapacity sets
        /// its fore color, so the value and its warning colour share one label.
        /// </summary>
        private System.Windows.Forms.Label UsedCapacityValue;
        private System.Windows.Forms.Label AreaCapacityName;
        private System.Windows.Forms.Label AreaCapacityValue;
        /// <summary>
        /// Shows the note text unchanged through SetNote. It is 308 pixels wide and does not
        /// AutoSize, so longer text is clipped.
        /// </summary>
        private System.Windows.Forms.Label Note;

		#region コンストラクタ
		/// <summary>
		/// ラッチモジュールコンフィグレーションのグラフダイアログクラスのコンストラクタです。
		/// </summary>
		public LatchConfigrationGraphDialogFXV()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // Runs after InitializeComponent, because the font change can only reach controls that
            // already exist and have been added to this form.
            StringResource.Instance.ChangeFontInControl(this);
		}
        #endregion
        #region ラベル設定
        /// <summary>
        /// 各種文言の設定を行います。
        /// </summary>
        protected override void SetString()
        {
            // ダイアログタイトルの設定
            this.Text = StringResource.Instance.GetString(GXW3StringID.ID_33437);

            // 文言設定
            LoLatchName.Text                = StringResource.Instance.GetString(GXW3StringID.ID_33438);
            // LatchDeviceTotalName does not AutoSize, so its width stays at the designer's 190
            // pixels. The resize below therefore widens the used and area capacity captions from
            // 80 to 190 pixels.
            LatchDeviceTotalName.Text        = StringResource.Instance.GetString(GXW3StringID.ID_33439);
            LatchLabelAreaName.Text        = StringResource.Instance.GetString(GXW3StringID.ID_33409);
            UsedCapacityName.Text           = StringResource.Instance.GetString(GXW3StringID.ID_33435);
            AreaCapacityName.Text           = StringResource.Instance.GetString(GXW3StringID.ID_33436);

            // m_UnitKW and ValueFormat are read here, so the formatters below give usable text
            // only after SetString has run.
            m_UnitKW                        = StringResource.Instance.GetString(GXW3StringID.ID_33403);
            // ValueFormat takes two arguments, the value first and the unit second.
            ValueFormat                     = StringResource.Instance.GetString(GXW3StringID.ID_33413);

            // 閉じるボタン設定
            CloseButton.Text = StringResource.Instance.GetString(GXW3StringID.ID_33412);

            // ラベルのサイズと位置を微調整
            UsedCapacityName.Size = new System.Drawing.Size(LatchDeviceTotalName.Size.Width, 18);
            // The name labels for used and area capacity take the width of the latch device total
            // label, so the captions line up with the bars.
            AreaCapacityName.Size = new System.Drawing.Size(LatchDeviceTotalName.Size.Width, 18);

            // LoLatchName is moved up 2 pixels from its designer position.
            int yPos = -1 * 2;
            // With the designer's Y of 10, the label lands at 8. Each further call to SetString
            // moves it up by another 2 pixels, so the layout holds only if SetString runs once.
            LoLatchName.Location = new System.Drawing.Point(LoLatchName.Location.X, LoLatchName.Location.Y + yPos);

        }
        #endregion

        #region 出力情報の設定
        /// <summary>
        /// 出力のリストを設定する。
        /// </summary>
        protected override void SetOutputInfo()
        {
        
            //ラッチ/ラベルエリアバー
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.LatchLabelAreaGray,
                                 new OutputInfo(LatchLabelAreaName,
                                                null,
                                                SetBackColor,
                                                null));

            // The latch device total and the used capacity are shown with one decimal place. The
            // label area and the area capacity are shown as whole numbers.
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.LatchDevHiTotal,
                                 new OutputInfo(LatchDeviceTotalValue,
                                                Format_Double_KW,
                                                null,
                                                null));
            
            //ラッチ/ラベルエリア
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.LatchLabelArea,
                                 new OutputInfo(LatchLabelAreaValue,
                                                FormatUnit_KW,
                                                null,
                                                null));

           //使用容量
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.UsedCapaValue,
                                new OutputInfo(UsedCapacityValue,
                                            Format_Double_KW,
                                            null,
                                            null));

            //エリア容量
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.AreaCapaValue,
                                new OutputInfo(AreaCapacityValue,
                                                FormatUnit_KW,
                                                null,
                                                null));
            // 注意文
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.Note,
                                new OutputInfo(Note,
                                               SetNote,
                                               null,
                                               null));

            //使用容量(文字色)
            m_OutputInfoList.Add((uint)LatchConfigrationCommonFXV.DataID.Color_UsedCapacity, 
                                new OutputInfo(UsedCapacityValue, 
                                               null, 
                                               null, 
                                               SetForeColor));
        
        }
        #endregion

        #region KW単位変換処理
        //=================================================================
        /// <summary>
        /// DataIDに対応する単位をKWに変換し、フォーマット変換する
        /// </summary>
        /// <param name="data">取得したデータ</param>
        /// <returns>変換したフォーマット</returns>
        //=================================================================
        public string Format_Double_KW(object data)
        {
             // Bytes are converted to K and rounded up to one decimal place. For example, 1536
             // bytes is 1.5 and 1600 bytes is 1.6. A data value that is not a boxed double throws
             // here, and nothing catches it.
             double ud = CommonFunction.Ceiling((double)((double)data / (double)LatchConfigrationCommonFXV.UNIT_KILO), 1);    

            //ラベル/ラッチ（表示はエリア合計の値なので、0Bでもラベルエリアがあるので0.5KB）
            return String.Format(NumberFormat.DefaultInfo, ValueFormat, ud, m_UnitKW);
        }
        
        //=================================================================
        /// <summary>
        /// 注意文の設定
        /// </summary>
        /// <param name="data">注意文文字列</param>		
        /// <returns>注意文文字列</returns>
        //=================================================================
        public string SetNote(object data)
        {   
            // The note text is passed through unchanged. A data value that is not a string throws
            // an InvalidCastException.
            return (string)data;
        }
        /// <summary>
        /// KW単位へのフォーマット変換を実施する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string FormatUnit_KW(object data)
        {
            // The "--" placeholder is shown with the unit and is not converted. The string
            // comparison is false for non-string data, because "as" gives null.
            if(data as string == LatchConfigrationCommonFXV.LatchLabelAreaDataNone)
            {
                // This path runs before the try block. A null ValueFormat therefore throws here
                // instead of returning an empty string. No format provider is passed, so the
                // current culture is used, unlike the NumberFormat.DefaultInfo that
                // Format_Double_KW passes.
                return String.Format(ValueFormat, data as string, m_UnitKW);
            }     
        
            // The try block covers the unboxing, the rounding and the formatting. A failure in any
            // of them ends in the same empty result.
            try
            {
                // The unboxing cast needs a boxed UInt64. Any other type, including uint, throws,
                // and the catch below then returns an empty string.
                UInt64 uiData = (UInt64)data;

                // Bytes are rounded up to whole K. For example, 0 gives 0, 1 gives 1, and 12288
                // gives 12.
                uiData = (UInt64)CommonFunction.Ceiling((double)uiData / (double)LatchConfigrationCommonFXV.UNIT_KILO,0);

                // The value is a whole number of K, so no decimal part reaches the format. The
                // current culture formats it, as on the placeholder path.
                return String.Format(ValueFormat, uiData, m_UnitKW);
            }
            catch (System.Exception)
            {
                // Wrong-type data or a failing format gives empty text instead of an exception
                // escaping to the caller.
                return String.Empty;
            }
        }
        //=================================================================
        /// <summary>
        /// 容量値の文字色を返す
        /// </summary>
        /// <param name="data">比較対象データ（装置ラベル総容量）</param>
        /// <returns>対象データに対する容量値文字色</returns>
        //=================================================================
        public System.Drawing.Color SetForeColor(object data)
        {
            // Black is the result for Normal, for any enum value not listed below and for data
            // that fails the cast.
            System.Drawing.Color foreColor = System.Drawing.Color.Black;
            // The cast unboxes. A boxed FgColorType, or a boxed value of its exact underlying
            // type, passes. Any other type throws InvalidCastException, and null throws
            // NullReferenceException. The empty catch swallows both.
            try 
            {
                // A value that is not a FgColorType is caught, and the text stays black. An
                // unlisted enum value also stays black.
                switch((LatchConfigrationCommonFXV.FgColorType)data)
                {
                    case LatchConfigrationCommonFXV.FgColorType.Normal:
                        foreColor = System.Drawing.Color.Black;
                    break;
                        
                    // Only Error changes the colour. It turns the used capacity text red, while
                    // the label's text is set separately through the UsedCapaValue entry.
                    case LatchConfigrationCommonFXV.FgColorType.Error:
                        foreColor = System.Drawing.Color.Red;
                    break;
                }
            }
            catch (System.Exception) {}
            
            // This method never throws, and it always returns one of the two colours.
            return foreColor;
        }

        //=================================================================
        /// <summary>
        /// ラッチ/ラベルエリアの背景色を返す
        /// </summary>
        /// <param name="data">割り当て判定（有効／無効）</param>
        /// <returns></returns>
        //=================================================================
        public System.Drawing.Color SetBackColor(object data)
        {
            // LightGray is the fallback for data that is not a BgColorType and for values not
            // listed below. BgColorType.Gray does not use this fallback and maps to
            // ColorBg_Invaild instead.
            System.Drawing.Color backColor = System.Drawing.Color.LightGray;
            // As in SetForeColor, the cast unboxes. A wrong type or null is caught, and the
            // fallback colour remains.
            try 
            {
                // A value that is not a BgColorType is caught, and the color falls back to
                // LightGray.
                switch((LatchConfigrationCommonFXV.BgColorType)data)
                {
                    // Blue and Gray take their colours from LatchConfigrationCommonFXV. These
                    // replace the fixed light-blue back colour the designer gave
                    // LatchLabelAreaName.
                    case LatchConfigrationCommonFXV.BgColorType.Blue:
                        backColor = LatchConfigrationCommonFXV.ColorBg_LatchLabelAreaCapa;                       
                    break;
                    
                    case LatchConfigrationCommonFXV.BgColorType.Gray:
                        backColor = LatchConfigrationCommonFXV.ColorBg_Invaild;
                    break;
                }

            }
            catch (System.Exception) {}
            
            // This method never throws, so the back-color entry always gets a colour to apply.
            return backColor;
        }
        #endregion
        
		
		#region Dispose

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose. The finalizer path skips
			// managed cleanup.
			if( disposing )
			{
				// The null check keeps Dispose from throwing when no component container was
				// assigned.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This runs on both the Dispose and the finalizer path, so the base class can release
			// its own resources and the child controls.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を、コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.LoLatchName = new System.Windows.Forms.Label();
            this.LatchDeviceTotalName = new System.Windows.Forms.Label();
            this.LatchLabelAreaName = new System.Windows.Forms.Label();
            this.LatchDeviceTotalValue = new System.Windows.Forms.Label();
            this.LatchLabelAreaValue = new System.Windows.Forms.Label();
            this.pictureBoxLine = new System.Windows.Forms.PictureBox();
            this.UsedCapacityName = new System.Windows.Forms.Label();
            this.UsedCapacityValue = new System.Windows.Forms.Label();
            this.AreaCapacityName = new System.Windows.Forms.Label();
            this.AreaCapacityValue = new System.Windows.Forms.Label();
            this.Note = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //			
            // LoLatchName
            //
            this.LoLatchName.AutoSize = true;
            this.LoLatchName.Location = new System.Drawing.Point(10, 10);
            this.LoLatchName.Name = "LoLatchName";
            this.LoLatchName.Size = new System.Drawing.Size(60, 10);
            this.LoLatchName.TabIndex = 1;
            this.LoLatchName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //			
            // LatchDeviceTotalName
            //
            this.LatchDeviceTotalName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(209)), ((System.Byte)(209)));
            this.LatchDeviceTotalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LatchDeviceTotalName.Location = new System.Drawing.Point(28, 25);
            this.LatchDeviceTotalName.Name = "LatchDeviceTotalName";
            this.LatchDeviceTotalName.Size = new System.Drawing.Size(190, 28);
            this.LatchDeviceTotalName.TabIndex = 2;
            this.LatchDeviceTotalName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //			
            // LatchLabelAreaName
            //
            this.LatchLabelAreaName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(235)), ((System.Byte)(250)));
            this.LatchLabelAreaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LatchLabelAreaName.Location = new System.Drawing.Point(28, 53);
            this.LatchLabelAreaName.Name = "LatchLabelAreaName";
            this.LatchLabelAreaName.Size = new System.Drawing.Size(190, 28);
            this.LatchLabelAreaName.TabIndex = 3;
            this.LatchLabelAreaName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //			
            // LatchDeviceTotalValue
            //
            this.LatchDeviceTotalValue.Location = new System.Drawing.Point(228, 25);
            this.LatchDeviceTotalValue.Name = "LatchDeviceTotalValue";
            this.LatchDeviceTotalValue.Size = new System.Drawing.Size(80, 28);
            this.LatchDeviceTotalValue.TabIndex = 4;
            this.LatchDeviceTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //			
            // LatchLabelAreaValue
            //
            this.LatchLabelAreaValue.Location = new System.Drawing.Point(228, 53);
            this.LatchLabelAreaValue.Name = "LatchLabelAreaValue";
            this.LatchLabelAreaValue.Size = new System.Drawing.Size(80, 28);
            this.LatchLabelAreaValue.TabIndex = 5;
            this.LatchLabelAreaValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //			
            // pictureBoxLine
            //
            this.pictureBoxLine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBoxLine.Location = new System.Drawing.Point(28, 87);
            this.pictureBoxLine.Name = "pictureBoxLine";
            this.pictureBoxLine.Size = new System.Drawing.Size(270, 1);
            this.pictureBoxLine.TabIndex = 6;
            this.pictureBoxLine.TabStop = false;
            //			
            // UsedCapacityName
            //
            this.UsedCapacityName.Location = new System.Drawing.Point(30, 97);
            this.UsedCapacityName.Name = "UsedCapacityName";
            this.UsedCapacityName.Size = new System.Drawing.Size(80, 18);
            this.UsedCapacityName.TabIndex = 7;
            this.UsedCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //			
            // UsedCapacityValue
            //
            this.UsedCapacityValue.Location = new System.Drawing.Point(228, 97);
            this.UsedCapacityValue.Name = "UsedCapacityValue";
            this.UsedCapacityValue.Size = new System.Drawing.Size(80, 18);
            this.UsedCapacityValue.TabIndex = 8;
            this.UsedCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //			
            // AreaCapacityName
            //
            this.AreaCapacityName.Location = new System.Drawing.Point(30, 117);
            this.AreaCapacityName.Name = "AreaCapacityName";
            this.AreaCapacityName.Size = new System.Drawing.Size(80, 18);
            this.AreaCapacityName.TabIndex = 9;
            this.AreaCapacityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //			
            // AreaCapacityValue
            //
            this.AreaCapacityValue.Location = new System.Drawing.Point(228, 117);
            this.AreaCapacityValue.Name = "AreaCapacityValue";
            this.AreaCapacityValue.Size = new System.Drawing.Size(80, 18);
            this.AreaCapacityValue.TabIndex = 10;
            this.AreaCapacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //			
            // Note
            //
            this.Note.Location = new System.Drawing.Point(20, 137);
            this.Note.Name = "Note";
            this.Note.Size = new System.Drawing.Size(308, 18);
            this.Note.TabIndex = 11;
            this.Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //			
            // CloseButton
            //
            this.CloseButton.Location = new System.Drawing.Point(220, 157);
            this.CloseButton.Size = new System.Drawing.Size(100, 27);
            //			
            // Form1Base
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(332, 202);
            this.Name = "Form1";
            this.ResumeLayout(false);
            this.Controls.Add(this.LoLatchName);
            this.Controls.SetChildIndex(this.LoLatchName, 0);
            this.Controls.Add(this.LatchDeviceTotalName);
            this.Controls.SetChildIndex(this.LatchDeviceTotalName, 0);
            this.Controls.Add(this.LatchLabelAreaName);
            this.Controls.SetChildIndex(this.LatchLabelAreaName, 0);
            this.Controls.Add(this.LatchDeviceTotalValue);
            this.Controls.SetChildIndex(this.LatchDeviceTotalValue, 0);
            this.Controls.Add(this.LatchLabelAreaValue);
            this.Controls.SetChildIndex(this.LatchLabelAreaValue, 0);
            this.Controls.Add(this.pictureBoxLine);
            this.Controls.SetChildIndex(this.pictureBoxLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine)).EndInit();
            this.Controls.Add(this.UsedCapacityName);
            this.Controls.SetChildIndex(this.UsedCapacityName, 0);
            this.Controls.Add(this.UsedCapacityValue);
            this.Controls.SetChildIndex(this.UsedCapacityValue, 0);
            this.Controls.Add(this.AreaCapacityName);
            this.Controls.SetChildIndex(this.AreaCapacityName, 0);
            this.Controls.Add(this.AreaCapacityValue);
            this.Controls.SetChildIndex(this.AreaCapacityValue, 0);
            this.Controls.Add(this.Note);
            this.Controls.SetChildIndex(this.Note, 0);

		}
		#endregion
	}
    #endregion
}
