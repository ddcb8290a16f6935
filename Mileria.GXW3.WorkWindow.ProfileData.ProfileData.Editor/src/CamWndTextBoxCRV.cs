using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// Curve"P"column extends class of the textbox control
	/// </summary>
	class CamWndTextBoxCRV : CamWndTextBox
	{
		#region property
		/// <summary>
		/// Error message display resources
		/// </summary>
		public string szMessageRange { get; set; }
		#endregion

		#region method
		/// <summary>
		/// TextChanged event
		/// </summary>
		/// <param name="e"> </param>
		protected override void OnTextChanged(EventArgs e)
		{
			if (this.m_bInputflag)
			{
				this.m_bInputflag = false;
				base.OnTextChanged(e);
				return;
			}
			else if (m_szBeforeText == null)
			{
				base.OnTextChanged(e);
				return;
			}
			else if (!string.IsNullOrEmpty(this.Text))
			{
				// Accepts only unsigned decimal text such as "12", "12.", ".5" or "12.5"; a sign,
				// exponent or second point restores the previous text without a message.
				if (!Regex.IsMatch(this.Text, @"^[0-9]*\.?[0-9]+$")
					 && !Regex.IsMatch(this.Text, @"^[0-9]+\.?[0-9]*$"))
				{
					this.Text = this.m_szBeforeText;
					return;
				}
			}

			base.OnTextChanged(e);
		}

		/// <summary>
		/// override the input range check (validation)
		/// </summary>
		/// <returns> </returns>
		protected override Boolean TextBoxExtremumCheck()
		{
			string szValue = this.Text;
			double dTmpValue;

			if (!Double.TryParse(szValue, out dTmpValue))
			{
				this.Text = this.m_szBeforeText;
				ProfileDataMngMessageBox.ShowCurvePRangeErrorMsg(this.szMessageRange);
				return false;
			}

			return true;
		}
		#endregion
	}
}
