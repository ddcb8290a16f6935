using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// textbox override class
	/// </summary>
	class CamWndTextBox : TextBox
	{
		/// <summary>
		/// Input Check Enum
		/// </summary>
		public TexBoxCheckMode ckMode;
		/// <summary>
		/// Input minValue
		/// </summary>
		public double dValMin;
		/// <summary>
		/// Input maxValue
		/// </summary>
		public double dValMax;
		/// <summary>
		/// deciaml place
		/// </summary>
		public ushort wDecDigit;
		/// <summary>
		/// integer place
		/// </summary>
		public ushort wIntDigit;
		
		public int ID;
		
		public int w1CycleDecLen = -1;
		public string m_szBeforeText;

		/// <summary>
		/// -Use Flag
		/// </summary>
		private bool m_bEnableMinus;
		/// <summary>
		/// decimal Flag
		/// </summary>
		private bool m_bEnableDecimal;
		/// <summary>
		/// KeyDown Flag
		/// </summary>
		private bool m_bKeyDownFlag;
		/// <summary>
		/// input message off
		/// </summary>
		protected bool  m_bInputflag;
		private bool m_bShowMessages = true;
		/// <summary>
		/// AERO profile Type
		/// </summary>
		private int m_iProfileType = -1;
		/// <summary>
		/// GetFocus returns the native handle of the window holding keyboard focus for this thread;
		/// OnTextChanged maps it back to a control to tell whether the text is being set from
		/// outside the box.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		internal static extern IntPtr GetFocus();

		/// <summary>
		/// default constructor
		/// </summary>
		public CamWndTextBox()
		{
			ID = -1;
			ckMode = TexBoxCheckMode.minmax;
			wIntDigit = 15;
			wDecDigit = 6;

			this.ImeMode = ImeMode.Disable;
		}

		/// <summary>
		/// control the display of the validation eror message
		/// </summary>
		/// <param name="bShow">False: disable error message</param>
		public void IsShowMessageBox(bool bShow)
		{
			this.m_bShowMessages = bShow;
		}

		/// <summary>
		/// using "-" flag fumction
		/// </summary>
		/// <param name="value">delite "-"</param>
		public void EnableMinusSign(bool value)
		{
			m_bEnableMinus = value;
			if (!m_bEnableMinus)
			{
				this.Text = this.Text.Replace("-", "");
			}
		}

		/// <summary>
		/// using "." flag fumction
		/// </summary>
		/// <param name="value">delite ".""</param>
		public void EnableDecimal(bool value)
		{
			m_bEnableDecimal = value;
			if (!m_bEnableDecimal)
			{
				this.Text = this.Text.Replace(".", "");
			}
		}

		/// <summary>
		/// focus override control
		/// </summary>
		/// <param name="e"> </param>
		protected override void OnEnter(EventArgs e)
		{
			// Whole text is selected on entry so the first typed digit replaces the value instead
			// of appending to it.
			this.SelectAll();
			base.OnEnter(e);
			this.m_bKeyDownFlag = false;
			// Snapshot of the text at focus entry; every failed check restores this value, and
			// OnLeave skips validation when the text still equals it.
			m_szBeforeText = this.Text;
			
		}
		
		/// <summary>
		/// KeyPress override
		/// </summary>
		/// <param name="e"> </param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// input "BackSpace"
			if (8 == e.KeyChar)
			{
				e.Handled = false;
			}
			// Input numbers 0 to 9
			else if (('0' <= e.KeyChar) && '9' >= e.KeyChar)
			{
				e.Handled = false;
			}
			// input "."
			else if ('.' == e.KeyChar)
			{
				// decimal and have not ".", and selection.start is not zero, then return false
				if (!this.m_bEnableDecimal || 0 == this.SelectionStart || -1 != this.Text.IndexOf('.') || this.MaxLength == this.SelectionStart + 1)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
			// input "-"
			else if ('-' == e.KeyChar)
			{
				// If not Minus, returns false
				if (!this.m_bEnableMinus)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
			// input " " or "."
			else if (' ' == e.KeyChar || '.' == e.KeyChar)
			{
				// input on return false
				e.Handled = true;
			}
			else
			{
				// input on return false
				e.Handled = true;
			}

			if (false == e.Handled)
			{
				// Marks the next TextChanged as caused by typing, so OnTextChanged passes it
				// through without range checking.
				this.m_bInputflag = true;
				base.OnKeyPress(e);
			}
		}

		/// <summary>
		/// validation override
		/// </summary>
		protected virtual Boolean TextBoxExtremumCheck()
		{
			string szValue = this.Text;
			Boolean bRes = true;
			double dTmpValue;

			bRes = Double.TryParse(szValue, out dTmpValue);
			if(!bRes)
			{
				this.Text = this.m_szBeforeText;
				// A text that does not parse as a number (including empty text) is rolled back
				// even when messages are suppressed or the mode is none.
				ProfileDataMngMessageBox.ShowRangErrorMsg(this.dValMin, this.dValMax, 1e-15, 1e-15, -1);
			}
			else
			{
				// Make a comparison between the valid value
				if (TexBoxCheckMode.none != this.ckMode)
				{
					if (TexBoxCheckMode.minmax == this.ckMode)
					{
						double dMinValue = this.dValMin;
						double dMaxValue = this.dValMax;
						double dTmp = dTmpValue;
						bool isError = false;

						try
						{
							// The decimal casts below would throw outside decimal's range, so such
							// values are treated as out of range first; comparing as decimal
							// avoids binary rounding at the limits, e.g. 0.1 against a bound of
							// 0.1.
							if (((double)decimal.MaxValue > dTmp) && ((double)decimal.MinValue < dTmp))
							{
								if (((decimal)dTmp < (decimal)dMinValue) || ((decimal)dTmp > (decimal)dMaxValue))
								{
									isError = true;
								}
							}
							else
							{
								isError = true;
							}
						}
						catch
						{
							isError = true;
						}

						if(isError)
						{
							this.Text = this.m_szBeforeText;
							if (this.m_bShowMessages)
							{
								ProfileDataMngMessageBox.ShowRangErrorMsg(this.dValMin, this.dValMax, 1e-15, 1e-15, -1);
							}
							// When a mismatch value is entered
							bRes = false;
						}
					}
				}
			}
			return bRes;
		}

		/// <summary>
		/// KeyDown override
		/// </summary>
		/// <param name="e"> </param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keys.Return == e.KeyCode)
			{
				// Set for the duration of the check so that a focus change triggered by the error
				// message box does not make OnLeave validate the same text a second time.
				m_bKeyDownFlag = true;
				if (this.TextBoxExtremumCheck())
				{
					// Return is passed on to handlers only when the value is accepted; other keys
					// are never forwarded to base.OnKeyDown.
					base.OnKeyDown(e);
				}
				m_bKeyDownFlag = false;
			}
		}

		/// <summary>
		/// when leave override
		/// </summary>
		/// <param name="e"> </param>
		protected override void OnLeave(EventArgs e)
		{
			if (m_bKeyDownFlag)
			{
				return;
			}

			// Unchanged text is not rechecked and base.OnLeave is not raised, so Leave handlers
			// only see edited, valid values.
			if (this.Text != this.m_szBeforeText)
			{
				if (this.TextBoxExtremumCheck())
				{
					base.OnLeave(e);
				}
			}
		}

		/// <summary>
		/// WndProc override
		/// </summary>
		/// <param name="m"> </param>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// Custom messages (WM_USER + n) let other windows drive clipboard operations and
				// set the profile type without a direct reference to this control.
				case 0x400 + 8:
					this.Copy();
					break;
				case 0x400 + 9:
					this.Cut();
					break;
				case 0x400 + 16:
					this.Paste();
					break;
				case 0x400 + 17:
					// The profile type arrives in WParam; 99 turns on the range check in
					// OnTextChanged.
					m_iProfileType = (int)m.WParam;
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}

		/// <summary>
		/// TextChanged override
		/// </summary>
		/// <param name="e"> </param>
		protected override void OnTextChanged(EventArgs e)
		{
			bool bUpdated = false;
			if (m_bInputflag)
			{
				m_bInputflag = false;
				bUpdated = true;
			}
			else if (m_szBeforeText == null)
			{
				bUpdated = true;
			}
			else if (TexBoxCheckMode.minmax == this.ckMode)
			{
				double tmpValue;
				// Empty text is allowed through here so the field can be cleared while editing;
				// TryParse leaves tmpValue at 0 in that case.
				if (!Double.TryParse(this.Text, out tmpValue)  && this.Text != string.Empty)
				{
					this.Text = this.m_szBeforeText;
				}
				else if (double.IsNaN(tmpValue))
				{
					this.Text = this.m_szBeforeText;
				}
				else
				{
					double dMinValue = this.dValMin;
					double dMaxValue = this.dValMax;
					double dTmp = tmpValue;

					Control focusControl = null;

					IntPtr focHandle = CamWndTextBox.GetFocus();
					if (focHandle != IntPtr.Zero)
					{
						focusControl = Control.FromChildHandle(focHandle);
					}

					// For profile type 99, text set programmatically while another control has
					// focus is checked against the range and rolled back silently; while this box
					// itself has focus the value is left for OnKeyDown/OnLeave to check.
					if (m_iProfileType == 99)
					{
						if ((focusControl != null) && (this.Name != focusControl.Name))
						{
							if (((double)decimal.MaxValue <= dTmp) || ((double)decimal.MinValue >= dTmp)
								|| ((decimal)dTmp < (decimal)dMinValue) || ((decimal)dTmp > (decimal)dMaxValue))
							{
								this.Text = m_szBeforeText;
								return;
							}
						}
					}
			
					bUpdated = true;
				}
			}
			
			// TextChanged is raised to listeners only for accepted changes; rolled-back text
			// raises its own TextChanged that runs through this method again.
			if (bUpdated)
			{
				base.OnTextChanged(e);
			}
		}
	}
}
