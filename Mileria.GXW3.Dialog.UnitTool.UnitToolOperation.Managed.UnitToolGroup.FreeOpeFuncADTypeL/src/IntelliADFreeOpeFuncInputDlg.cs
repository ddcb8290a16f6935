/*
 * Shows a modal dialog for editing one numbered free-operation entry: an expression of up to 39
 * characters plus five value rows, A to E. Each row has an input-type combo, a value text box of
 * up to 6 characters, and a point combo. The constructor copies the caller's data into
 * m_stInputData. The Load handler fills the combos and draws that data through RedrawInputArea.
 * The type-combo handlers enable or disable rows in a chain, so a row stays usable only while the
 * row above it has a non-zero type. On OK, the screen contents are copied back into m_stInputData
 * and validated through IntelliADFreeOpeFuncDataMng. The caller then reads the result with
 * GetInputTotalData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
	/// <summary>
	/// The form is built in the constructor, but its fonts, combo items and values are set only in
	/// OnInitDialog, which runs on Load. Most setup is therefore done only once the dialog is
	/// shown.
	/// </summary>
	public class IntelliADFreeOpeFuncInputDlg : Form
	{
		private const uint SUCCESS = 0;
		private const bool FALSE = false;
		private const bool TRUE = true;

		/// <summary>
		/// Bundles the three controls of one value row so that loops can walk rows A to E by index.
		/// The array index matches the index into aryOneValue.
		/// </summary>
		private struct ST_ADFOF_INPUT_CTRL_TBL
		{
			public ComboBox nCmbSelect        ;   
			public TextBox  nValue            ;   
			public ComboBox nCmbPoint         ;   

			public ST_ADFOF_INPUT_CTRL_TBL(ComboBox nCmbSelect, TextBox nValue, ComboBox nCmbPoint)
			{
				this.nCmbSelect = nCmbSelect;
				this.nValue = nValue;
				this.nCmbPoint = nCmbPoint;
			}
		}

		/// <summary>
		/// Validator that ChackAllInputData runs over the expression and the values. It is disposed
		/// with the form.
		/// </summary>
		private IntelliADFreeOpeFuncDataMng m_clsWorkFreeOpeDM;
		private int m_Num;
		/// <summary>
		/// The dialog's working copy of the entry. It is filled from the constructor argument,
		/// overwritten from the controls on OK, and handed out by GetInputTotalData.
		/// </summary>
		private IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA m_stInputData;
		/// <summary>
		/// Holds five real rows followed by an all-null entry. Every loop in this class stops at
		/// the first entry whose nCmbSelect is null, so the loops run for indexes 0 to 4.
		/// </summary>
		private readonly ST_ADFOF_INPUT_CTRL_TBL[] stInputCtrlTbl;
		/// <summary>
		/// Bold font, two points larger than the form font, created in OnInitDialog and shared by
		/// the five row labels. The form owns it and disposes it in Dispose.
		/// </summary>
		private Font m_acSelectFont;
		private StringTable m_stringTable;
		/// <summary>
		/// Each of these five fields holds the index its type combo had before the latest change. A
		/// handler compares against it to tell a real change from a repeat event, and restores it
		/// when the user declines the prompt.
		/// </summary>
		private int m_cmbALastVal;
		private int m_cmbBLastVal;
		private int m_cmbCLastVal;
		private int m_cmbDLastVal;
		private int m_cmbELastVal;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnInteliFreeOpeClrea;
		private System.Windows.Forms.Label stInteliFreeOpeGuidance;
		private System.Windows.Forms.TextBox editInteliFreeOpeLastOperation;
		private System.Windows.Forms.Label stInteliFreeOpeLabel;
		private System.Windows.Forms.GroupBox grpCompValue;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeValE2;
		private System.Windows.Forms.TextBox editInteliFreeOpeValE;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeInTypeE;
		private System.Windows.Forms.Label stInteliFreeOpeValE;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeValD2;
		private System.Windows.Forms.TextBox editInteliFreeOpeValD;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeInTypeD;
		private System.Windows.Forms.Label stInteliFreeOpeValD;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeValC2;
		private System.Windows.Forms.TextBox editInteliFreeOpeValC;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeInTypeC;
		private System.Windows.Forms.Label stInteliFreeOpeValC;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeValB2;
		private System.Windows.Forms.TextBox editInteliFreeOpeValB;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeInTypeB;
		private System.Windows.Forms.Label stInteliFreeOpeValB;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeValA2;
		private System.Windows.Forms.TextBox editInteliFreeOpeValA;
		private System.Windows.Forms.ComboBox cmbInteliFreeOpeInTypeA;
		private System.Windows.Forms.Label stInteliFreeOpeValA;
		private System.Windows.Forms.Label stDecimalPointPos;
		private System.Windows.Forms.Label stPointPos;
		private System.Windows.Forms.Label stInputMethod;
		private System.Windows.Forms.Label stInteliFreeOpeHelp;

		/// <summary>
		/// Identity helper that returns its argument unchanged.
		/// </summary>
		public string _T(string s) { return s; }

		/// <summary>
		/// nNum is shown in the title. stTotalData supplies the starting expression and row values.
		/// </summary>
		public IntelliADFreeOpeFuncInputDlg(int nNum, IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA stTotalData)
		{
			m_clsWorkFreeOpeDM = new IntelliADFreeOpeFuncDataMng();
			m_stInputData = new IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA();
			m_stringTable = StringTable.CreateStringTable<IntelliADFreeOpeFuncInputDlg>(this);
			FontSizeAdjustment.ChangeFontName((Control)this, m_stringTable.GetFontName());
			// Korean and Traditional Chinese cultures get an 8-point form font. This runs before
			// InitializeComponent, so the designer-created controls, which set no font of their
			// own, take the form font as their ambient font.
			if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
			{
				const int IPPANFORM_FONT_SIZE = 8; 
				Font = new Font(Font.Name, IPPANFORM_FONT_SIZE, Font.Style, GraphicsUnit.Point,
					Font.GdiCharSet, Font.GdiVerticalFont);
			}

			// Must run before stInputCtrlTbl is built, because the control fields are still null
			// until InitializeComponent creates them.
			InitializeComponent();

			// The final null entry ends every row loop.
			stInputCtrlTbl = new ST_ADFOF_INPUT_CTRL_TBL[] {
				new ST_ADFOF_INPUT_CTRL_TBL(cmbInteliFreeOpeInTypeA, editInteliFreeOpeValA, cmbInteliFreeOpeValA2  ), 
				new ST_ADFOF_INPUT_CTRL_TBL(cmbInteliFreeOpeInTypeB, editInteliFreeOpeValB, cmbInteliFreeOpeValB2  ),    
				new ST_ADFOF_INPUT_CTRL_TBL(cmbInteliFreeOpeInTypeC, editInteliFreeOpeValC, cmbInteliFreeOpeValC2  ), 
				new ST_ADFOF_INPUT_CTRL_TBL(cmbInteliFreeOpeInTypeD, editInteliFreeOpeValD, cmbInteliFreeOpeValD2  ), 
				new ST_ADFOF_INPUT_CTRL_TBL(cmbInteliFreeOpeInTypeE, editInteliFreeOpeValE, cmbInteliFreeOpeValE2  ), 
				new ST_ADFOF_INPUT_CTRL_TBL(null, null, null)  
			};

			// m_Num is used only in the title format in OnInitDialog.
			m_Num = nNum;
// 治具対応 ----->
			m_stInputData.StructDataCopy(stTotalData);
// 治具対応 <-----
		}

		/// <summary>
		/// components and the shared label font are released only on an explicit dispose. The data
		/// manager is disposed whenever it is still set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing && (m_acSelectFont != null))
			{
				m_acSelectFont.Dispose();
				m_acSelectFont = null;
			}
			// Clearing the field after disposal makes a second Dispose call skip it.
			if (m_clsWorkFreeOpeDM != null)
			{ 
				m_clsWorkFreeOpeDM.Dispose();
				m_clsWorkFreeOpeDM = null;
			}
			base.Dispose(disposing);
		}

		#region "擬似PreTranslateMessage対応"
		/// <summary>
		/// Hooked to KeyDown of the expression box and the five value boxes. It drops unwanted
		/// keystrokes by setting SuppressKeyPress, which keeps the character out of the text box.
		/// </summary>
		private void PreTranslateMessage(object sender, KeyEventArgs e)
		{
			// Expression box: letters A to E (0x41–0x45) and the numeric-keypad operator keys are
			// always let through.
			if (sender == editInteliFreeOpeLastOperation)
			{
				if( 0x41 <= (int)e.KeyCode && 0x45 >= (int)e.KeyCode
				 || Keys.Multiply == e.KeyCode || Keys.Add == e.KeyCode || Keys.Subtract == e.KeyCode || Keys.Divide == e.KeyCode)
				{
				}
				else if(Keys.OemMinus == e.KeyCode || Keys.OemQuestion == e.KeyCode)
				{/// '-'  '/'
					// Plain minus and slash keys are accepted. The same keys with Shift or Ctrl
					// are dropped.
					if( true == e.Shift || true == e.Control)
					{
						e.SuppressKeyPress = true;
						return;
					}
				}/// '-'  '/'
				else if (Keys.D8 == e.KeyCode || Keys.D9 == e.KeyCode || Keys.OemSemicolon == e.KeyCode || Keys.Oemplus == e.KeyCode)
				{/// '*'  '('  ')'  '+'
					// The 8, 9, semicolon and plus keys are accepted only with Shift, so that they
					// type symbols, not digits or other characters.
					if( true != e.Shift)
					{
						e.SuppressKeyPress = true;
						return;
					}
				}/// '*'  '('  ')'  '+'
				else if (e.KeyData == (Keys.I | Keys.Alt) || e.KeyData == (Keys.F4 | Keys.Alt)
				||      (0x08 <= (int)e.KeyCode && 0x2f >= (int)e.KeyCode && Keys.Space != e.KeyCode))
				{
				}
				else
				{
					// Anything not matched above is dropped. Alt+I, Alt+F4 and key codes 0x08–0x2F
					// other than Space are the matched keys; in the Keys enumeration that range
					// covers editing and navigation keys such as Back, Tab, Enter, Shift, the
					// arrows and Delete.
					e.SuppressKeyPress = true;
					return;
				}
			}/// editInteliFreeOpeLastOperation
			else if (sender == editInteliFreeOpeValA || sender == editInteliFreeOpeValB
			||      sender ==  editInteliFreeOpeValC  || sender == editInteliFreeOpeValD
			||      sender ==  editInteliFreeOpeValE)
			{
				// Value boxes: top-row digits (0x30–0x39), keypad digits (0x60–0x69) and both
				// minus keys are accepted when no Shift or Ctrl is held. For example, Shift+8 is
				// dropped here, while Shift alone (0x10) passes through the later range check.
				if( 0x30 <= (int)e.KeyCode && 0x39 >= (int)e.KeyCode
				 || 0x60 <= (int)e.KeyCode && 0x69 >= (int)e.KeyCode
				 || Keys.Subtract == e.KeyCode || Keys.OemMinus == e.KeyCode)
				{/// '0' ～ '9'  '０' ～ '９'  '-'  '－'
					// With Shift or Ctrl, these keys would yield symbols or shortcuts, not digits.
					if( true == e.Shift || true == e.Control)
					{
						e.SuppressKeyPress = true;
						return;
					}
				}/// '0' ～ '9'  '０' ～ '９'  '-'  '－'
				else if (e.KeyData == (Keys.I | Keys.Alt) || e.KeyData == (Keys.X | Keys.Alt)
				||       e.KeyData == (Keys.A | Keys.Alt) || e.KeyData == (Keys.B | Keys.Alt)
				||       e.KeyData == (Keys.C | Keys.Alt) || e.KeyData == (Keys.D | Keys.Alt)
				||       e.KeyData == (Keys.E | Keys.Alt) || e.KeyData == (Keys.F4 | Keys.Alt)
                ||      (0x08 <= (int)e.KeyCode && 0x2f >= (int)e.KeyCode && Keys.Space != e.KeyCode))
				{
				}
				else
				{
					// Suppressed keys fall through to the method's end. Here that has the same
					// effect as the returns in the expression branch.
					e.SuppressKeyPress = true;
				}
			}/// editInteliFreeOpeValA～Ｅ
		}
		#endregion "擬似PreTranslateMessage対応"

		#region "ダイアログ生成時の処理"
		/// <summary>
		/// Load handler. The order inside matters: the combos are filled and the last-value fields
		/// are set before RedrawInputArea selects anything in the combos.
		/// </summary>
		private void OnInitDialog(object sender, EventArgs e)
		{
// 表示する文字列をセット ----->
			string szTitle = string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString((GXW3StringID)2000283), m_Num);
            // The title is a localized format string with m_Num inserted using
            // NumberFormat.DefaultInfo.
            this.Text = szTitle;
// 表示する文字列をセット <-----

			this.stInteliFreeOpeHelp.Text	 	= m_stringTable.GetString((GXW3StringID)1000102);
			this.stInteliFreeOpeLabel.Text	 	= m_stringTable.GetString((GXW3StringID)1000103);
			this.stInteliFreeOpeGuidance.Text	= m_stringTable.GetString((GXW3StringID)1000104);
			this.stInteliFreeOpeGuidance.Text	= m_stringTable.GetString((GXW3StringID)1000104);
			this.grpCompValue.Text	            = m_stringTable.GetString((GXW3StringID)1000105);
			this.stInputMethod.Text	 	        = m_stringTable.GetString((GXW3StringID)1000106);
			this.stPointPos.Text	 	        = m_stringTable.GetString((GXW3StringID)1000107);
			this.stDecimalPointPos.Text	 	    = m_stringTable.GetString((GXW3StringID)1000108);
			this.stInteliFreeOpeValA.Text		= m_stringTable.GetString((GXW3StringID)1000109);
			this.stInteliFreeOpeValB.Text		= m_stringTable.GetString((GXW3StringID)1000110);
			this.stInteliFreeOpeValC.Text		= m_stringTable.GetString((GXW3StringID)1000111);
			this.stInteliFreeOpeValD.Text		= m_stringTable.GetString((GXW3StringID)1000112);
			this.stInteliFreeOpeValE.Text		= m_stringTable.GetString((GXW3StringID)1000113);
			this.btnInteliFreeOpeClrea.Text	    = m_stringTable.GetString((GXW3StringID)1000114);
			this.btnOK.Text	 	                = m_stringTable.GetString((GXW3StringID)1000115);
			this.btnCancel.Text	 	            = m_stringTable.GetString((GXW3StringID)1000116);
            
			float nFontSize;

			// Base size plus two points. For example, a 9-point form font gives an 11-point bold
			// label font.
			nFontSize = this.Font.Size + 2;
			m_acSelectFont = new Font(Font.Name, nFontSize, FontStyle.Bold);

			this.stInteliFreeOpeValA.Font			= m_acSelectFont;
			this.stInteliFreeOpeValA.Refresh();

			this.stInteliFreeOpeValB.Font        	= m_acSelectFont;
			this.stInteliFreeOpeValB.Refresh();

			this.stInteliFreeOpeValC.Font        	= m_acSelectFont;
			this.stInteliFreeOpeValC.Refresh();

			this.stInteliFreeOpeValD.Font        	= m_acSelectFont;
			this.stInteliFreeOpeValD.Refresh();

			this.stInteliFreeOpeValE.Font        	= m_acSelectFont;
			this.stInteliFreeOpeValE.Refresh();
    
			// Index 0 of every type combo is this empty entry. Choosing index 0 is what turns a
			// row off in the selection handlers.
			string szNonSelect = _T("");
			string szPortMod   = _T("");
			string szVarMod    = _T("");

			szPortMod = m_stringTable.GetString((GXW3StringID)2000235);
			szVarMod  = m_stringTable.GetString((GXW3StringID)2000236);

			this.cmbInteliFreeOpeInTypeA.Items.Clear();
			this.cmbInteliFreeOpeInTypeB.Items.Clear();
			this.cmbInteliFreeOpeInTypeC.Items.Clear();
			this.cmbInteliFreeOpeInTypeD.Items.Clear();
			this.cmbInteliFreeOpeInTypeE.Items.Clear();

			// Each type combo ends up with three items, so valid SelectedIndex values are 0, 1 and
			// 2.
			this.cmbInteliFreeOpeInTypeA.Items.Add(szNonSelect);
			this.cmbInteliFreeOpeInTypeA.Items.Add(szPortMod);
			this.cmbInteliFreeOpeInTypeA.Items.Add(szVarMod);
			this.cmbInteliFreeOpeInTypeB.Items.Add(szNonSelect);
			this.cmbInteliFreeOpeInTypeB.Items.Add(szPortMod);
			this.cmbInteliFreeOpeInTypeB.Items.Add(szVarMod);
			this.cmbInteliFreeOpeInTypeC.Items.Add(szNonSelect);
			this.cmbInteliFreeOpeInTypeC.Items.Add(szPortMod);
			this.cmbInteliFreeOpeInTypeC.Items.Add(szVarMod);
			this.cmbInteliFreeOpeInTypeD.Items.Add(szNonSelect);
			this.cmbInteliFreeOpeInTypeD.Items.Add(szPortMod);
			this.cmbInteliFreeOpeInTypeD.Items.Add(szVarMod);
			this.cmbInteliFreeOpeInTypeE.Items.Add(szNonSelect);
			this.cmbInteliFreeOpeInTypeE.Items.Add(szPortMod);
			this.cmbInteliFreeOpeInTypeE.Items.Add(szVarMod);
    
			string szPntPos = _T("");

			this.cmbInteliFreeOpeValA2.Items.Clear();
			this.cmbInteliFreeOpeValB2.Items.Clear();
			this.cmbInteliFreeOpeValC2.Items.Clear();
			this.cmbInteliFreeOpeValD2.Items.Clear();
			this.cmbInteliFreeOpeValE2.Items.Clear();

			// Each point combo gets the same five localized entries in the same order, so a stored
			// sDecPoint of 0 to 4 selects the same item in every row.
			szPntPos = m_stringTable.GetString((GXW3StringID)2000243);
			this.cmbInteliFreeOpeValA2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValB2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValC2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValD2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValE2.Items.Add(szPntPos);

			szPntPos = m_stringTable.GetString((GXW3StringID)2000244);
			this.cmbInteliFreeOpeValA2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValB2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValC2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValD2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValE2.Items.Add(szPntPos);

			szPntPos = m_stringTable.GetString((GXW3StringID)2000245);
			this.cmbInteliFreeOpeValA2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValB2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValC2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValD2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValE2.Items.Add(szPntPos);

			szPntPos = m_stringTable.GetString((GXW3StringID)2000246);
			this.cmbInteliFreeOpeValA2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValB2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValC2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValD2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValE2.Items.Add(szPntPos);

			szPntPos = m_stringTable.GetString((GXW3StringID)2000247);
			this.cmbInteliFreeOpeValA2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValB2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValC2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValD2.Items.Add(szPntPos);
			this.cmbInteliFreeOpeValE2.Items.Add(szPntPos);

			// The last-value fields are set to the stored input types before the redraw. When
			// RedrawInputArea then sets each type combo, the handler sees no change, so it neither
			// prompts nor overwrites the loaded value with "0".
			m_cmbALastVal = m_stInputData.aryOneValue[0].sInputType;
			m_cmbBLastVal = m_stInputData.aryOneValue[1].sInputType;
			m_cmbCLastVal = m_stInputData.aryOneValue[2].sInputType;
			m_cmbDLastVal = m_stInputData.aryOneValue[3].sInputType;
			m_cmbELastVal = m_stInputData.aryOneValue[4].sInputType;

			// These limits repeat the designer values: 39 characters for the expression and 6 for
			// each value.
			this.editInteliFreeOpeLastOperation.MaxLength = 39;
			this.editInteliFreeOpeValA.MaxLength = 6;
			this.editInteliFreeOpeValB.MaxLength = 6;
			this.editInteliFreeOpeValC.MaxLength = 6;
			this.editInteliFreeOpeValD.MaxLength = 6;
			this.editInteliFreeOpeValE.MaxLength = 6;

			// Pushes m_stInputData into the controls and applies the row enabling chain.
			RedrawInputArea();

			IntelliTextRenderCtrl.ChgTextRender(Controls);
		}
		#endregion "ダイアログ生成時の処理"

		#region "IDC_D_INTELI_FREE_OP_INPUT_BTN_CLREA()    クリアボタン押下"
		/// <summary>
		/// Clears all input after a Yes/No warning. The default button is No, so pressing Enter
		/// keeps the data.
		/// </summary>
		private void OnBnClickedFreeOpeBtnClrea(object sender, EventArgs e)
		{
			DialogResult nRet = DialogResult.None;

			nRet = MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000268),
				                             m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
											 MessageBoxButtons.YesNo,
											 MessageBoxIcon.Warning,
											 MessageBoxDefaultButton.Button2);

			if (DialogResult.Yes == nRet)
			{
				ResetInputArea();
			}

			return;
		}

		/// <summary>
		/// The last values are zeroed before the redraw. When the fresh entries carry input type 0,
		/// selecting index 0 then matches them, so no per-row confirmation appears.
		/// </summary>
		private void ResetInputArea()
		{
			m_cmbALastVal = 0; m_cmbBLastVal = 0;
			m_cmbCLastVal = 0; m_cmbDLastVal = 0;
			m_cmbELastVal = 0;

			// Each of the five rows gets a freshly constructed value entry.
			for (int i = 0; stInputCtrlTbl[i].nCmbSelect != null; i++)
			{
				m_stInputData.aryOneValue[i] = new IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_ONE_VALUE();
			}

			m_stInputData.szExpression = _T("");

			RedrawInputArea();

			return;
		}

		/// <summary>
		/// Copies m_stInputData into the controls row by row, then sets the expression box.
		/// </summary>
		private void RedrawInputArea()
		{
			string szExp = _T("");
			IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_ONE_VALUE stVal;

// 治具対応 ----->
			for (int i = 0; stInputCtrlTbl[i].nCmbSelect != null; i++)
			{
				stVal = m_stInputData.aryOneValue[i];

				// Setting SelectedIndex raises that row's SelectedIndexChanged handler
				// immediately. That handler may reset this row's or the next row's text and point
				// combo before the lines below run.
				stInputCtrlTbl[i].nCmbSelect.SelectedIndex = stVal.sInputType;

				stInputCtrlTbl[i].nValue.Text = stVal.szValue;

				// The point index is set after the handler has run, so the stored value wins over
				// any reset the handler made.
				stInputCtrlTbl[i].nCmbPoint.SelectedIndex = stVal.sDecPoint;
// 治具対応 <-----
			}

			// The expression is written as stored, with no check here.
			editInteliFreeOpeLastOperation.Text = m_stInputData.szExpression;

			// Called directly in A-to-E order. A combo whose SelectedIndex is set to the value it
			// already has does not raise SelectedIndexChanged, so this reapplies the enabled
			// states regardless. Going top-down lets a disabled row cascade into the rows below
			// it.
			OnCbnSelchangeInteliFreeOpeCmbInTypeA(null, null);
			OnCbnSelchangeInteliFreeOpeCmbInTypeB(null, null);
			OnCbnSelchangeInteliFreeOpeCmbInTypeC(null, null);
			OnCbnSelchangeInteliFreeOpeCmbInTypeD(null, null);
			OnCbnSelchangeInteliFreeOpeCmbInTypeE(null, null);
		}
		#endregion "IDC_D_INTELI_FREE_OP_INPUT_BTN_CLREA()    クリアボタン押下"

		#region "入力メソッドの制御（インテリジェントフリーオペレーションファンクション専用）"
		/// <summary>
		/// Row A type handler, also called with null arguments from RedrawInputArea. The handlers
		/// for B, C and D repeat this logic one row lower, and E has no next row.
		/// </summary>
		private void OnCbnSelchangeInteliFreeOpeCmbInTypeA(object sender, EventArgs e)
		{
			int nCmbSel = 0;
			string sz0 = _T("");

			sz0 = _T("0");

			// Read here, not from sender, so the null-argument calls work.
			nCmbSel = cmbInteliFreeOpeInTypeA.SelectedIndex;

			// The block below runs only on a real change, not when the event repeats the
			// remembered index.
			if ( m_cmbALastVal != nCmbSel )
			{
			    // Moving to the empty entry asks the user to confirm, because this row and those
			    // below it will be reset.
			    if( nCmbSel == 0 )
			    {
			    	DialogResult nRet = DialogResult.None;

			    	nRet = MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000277),
			    		                             m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
			    									 MessageBoxButtons.YesNo,
			    									 MessageBoxIcon.Warning,
			    									 MessageBoxDefaultButton.Button2);

			    	if (DialogResult.No == nRet)
			    	{
			    		// Restoring the old index raises this handler again. That second call
			    		// finds the selection equal to the last value and only reapplies the
			    		// enabled state, so it cannot loop. The last value is left untouched.
			    		cmbInteliFreeOpeInTypeA.SelectedIndex = m_cmbALastVal;
			    		return;
			    	}
			    }

			    // Any accepted type change resets the value to "0" and the point combo to its
			    // first entry.
			    editInteliFreeOpeValA.Text = sz0;
			    cmbInteliFreeOpeValA2.SelectedIndex = 0;
			}/// bChange
    
			// Index 0 disables this row's inputs and the next row's label and type combo. Indexes
			// 1, 2 and anything else enable them.
			switch (nCmbSel) {
				case 0:
		 			editInteliFreeOpeValA.Enabled  = false;
		 			cmbInteliFreeOpeValA2.Enabled  = false;

		 			// The next row's last value is zeroed before its combo is set to 0. Its
		 			// handler then sees no change, so it skips the prompt but still disables that
		 			// row and cascades further down. For example, if A changes to 0 while B is 1
		 			// and C is 2, one prompt appears, and then B, C, D and E are all set to type 0
		 			// and disabled.
		 			m_cmbBLastVal = 0;
		 			stInteliFreeOpeValB.Enabled			= false;
		 			cmbInteliFreeOpeInTypeB.Enabled    	= false;
		 			editInteliFreeOpeValB.Text  		= sz0;
		 			cmbInteliFreeOpeValB2.SelectedIndex = 0;
		 			// This assignment raises row B's handler.
		 			cmbInteliFreeOpeInTypeB.SelectedIndex = 0;
				    break;
				case 1:
				case 2:
				// Enabling the next row does not change its selection or value. The user must
				// choose its type separately.
				default:
		 			editInteliFreeOpeValA.Enabled  = true;
		 			cmbInteliFreeOpeValA2.Enabled  = true;

		 			stInteliFreeOpeValB.Enabled  		= true;
		 			cmbInteliFreeOpeInTypeB.Enabled    	= true;
				    break;
			}

			// Updated only on the non-declined path, after the switch has run.
			m_cmbALastVal = nCmbSel;
		}

		/// <summary>
		/// Same as row A's handler, but it reads row B and cascades into row C.
		/// </summary>
		private void OnCbnSelchangeInteliFreeOpeCmbInTypeB(object sender, EventArgs e)
		{
			int nCmbSel = 0;
			string sz0 = _T("");

			sz0 = _T("0");

			nCmbSel = cmbInteliFreeOpeInTypeB.SelectedIndex;

			if ( m_cmbBLastVal != nCmbSel )
			{
			    if( nCmbSel == 0 )
			    {
			    	DialogResult nRet = DialogResult.None;

			    	nRet = MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000277),
			    		                             m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
			    									 MessageBoxButtons.YesNo,
			    									 MessageBoxIcon.Warning,
			    									 MessageBoxDefaultButton.Button2);

			    	if (DialogResult.No == nRet)
			    	{
			    		cmbInteliFreeOpeInTypeB.SelectedIndex = m_cmbBLastVal;
			    		return;
			    	}
			    }

			    editInteliFreeOpeValB.Text = sz0;
			    cmbInteliFreeOpeValB2.SelectedIndex = 0;
			}/// bChange
    
			switch (nCmbSel) {
				case 0:
		 			editInteliFreeOpeValB.Enabled  = false;
		 			cmbInteliFreeOpeValB2.Enabled  = false;

		 			m_cmbCLastVal = 0;
		 			stInteliFreeOpeValC.Enabled			= false;
		 			cmbInteliFreeOpeInTypeC.Enabled    	= false;
		 			editInteliFreeOpeValC.Text  		= sz0;
		 			cmbInteliFreeOpeValC2.SelectedIndex = 0;
		 			cmbInteliFreeOpeInTypeC.SelectedIndex = 0;
				    break;
				case 1:
				case 2:
				default:
		 			editInteliFreeOpeValB.Enabled  = true;
		 			cmbInteliFreeOpeValB2.Enabled  = true;

		 			stInteliFreeOpeValC.Enabled  		= true;
		 			cmbInteliFreeOpeInTypeC.Enabled    	= true;
				    break;
			}

			m_cmbBLastVal = nCmbSel;
		}

		/// <summary>
		/// Same as row A's handler, but it reads row C and cascades into row D.
		/// </summary>
		private void OnCbnSelchangeInteliFreeOpeCmbInTypeC(object sender, EventArgs e)
		{
			int nCmbSel = 0;
			string sz0 = _T("");

			sz0 = _T("0");

			nCmbSel = cmbInteliFreeOpeInTypeC.SelectedIndex;

			if ( m_cmbCLastVal != nCmbSel )
			{
			    if( nCmbSel == 0 )
			    {
			    	DialogResult nRet = DialogResult.None;

			    	nRet = MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000277),
			    		                             m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
			    									 MessageBoxButtons.YesNo,
			    									 MessageBoxIcon.Warning,
			    									 MessageBoxDefaultButton.Button2);

			    	if (DialogResult.No == nRet)
			    	{
			    		cmbInteliFreeOpeInTypeC.SelectedIndex = m_cmbCLastVal;
			    		return;
			    	}
			    }

			    editInteliFreeOpeValC.Text = sz0;
			    cmbInteliFreeOpeValC2.SelectedIndex = 0;
			}/// bChange
    
			switch (nCmbSel) {
				case 0:
		 			editInteliFreeOpeValC.Enabled  = false;
		 			cmbInteliFreeOpeValC2.Enabled  = false;

		 			m_cmbDLastVal = 0;
		 			stInteliFreeOpeValD.Enabled			= false;
		 			cmbInteliFreeOpeInTypeD.Enabled    	= false;
		 			editInteliFreeOpeValD.Text  		= sz0;
		 			cmbInteliFreeOpeValD2.SelectedIndex = 0;
		 			cmbInteliFreeOpeInTypeD.SelectedIndex = 0;
				    break;
				case 1:
				case 2:
				default:
		 			editInteliFreeOpeValC.Enabled  = true;
		 			cmbInteliFreeOpeValC2.Enabled  = true;

		 			stInteliFreeOpeValD.Enabled  		= true;
		 			cmbInteliFreeOpeInTypeD.Enabled    	= true;
				    break;
			}

			m_cmbCLastVal = nCmbSel;
		}

		/// <summary>
		/// Same as row A's handler, but it reads row D and cascades into row E.
		/// </summary>
		private void OnCbnSelchangeInteliFreeOpeCmbInTypeD(object sender, EventArgs e)
		{
			int nCmbSel = 0;
			string sz0 = _T("");

			sz0 = _T("0");

			nCmbSel = cmbInteliFreeOpeInTypeD.SelectedIndex;

			if ( m_cmbDLastVal != nCmbSel )
			{
			    if( nCmbSel == 0 )
			    {
			    	DialogResult nRet = DialogResult.None;

			    	nRet = MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000277),
			    		                             m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
			    									 MessageBoxButtons.YesNo,
			    									 MessageBoxIcon.Warning,
			    									 MessageBoxDefaultButton.Button2);

			    	if (DialogResult.No == nRet)
			    	{
			    		cmbInteliFreeOpeInTypeD.SelectedIndex = m_cmbDLastVal;
			    		return;
			    	}
			    }

			    editInteliFreeOpeValD.Text = sz0;
			    cmbInteliFreeOpeValD2.SelectedIndex = 0;
			}/// bChange
    
			switch (nCmbSel) {
				case 0:
		 			editInteliFreeOpeValD.Enabled  = false;
		 			cmbInteliFreeOpeValD2.Enabled  = false;

		 			m_cmbELastVal = 0;
		 			stInteliFreeOpeValE.Enabled			= false;
		 			cmbInteliFreeOpeInTypeE.Enabled    	= false;
		 			editInteliFreeOpeValE.Text  		= sz0;
		 			cmbInteliFreeOpeValE2.SelectedIndex = 0;
		 			cmbInteliFreeOpeInTypeE.SelectedIndex = 0;
				    break;
				case 1:
				case 2:
				default:
		 			editInteliFreeOpeValD.Enabled  = true;
		 			cmbInteliFreeOpeValD2.Enabled  = true;

		 			stInteliFreeOpeValE.Enabled  		= true;
		 			cmbInteliFreeOpeInTypeE.Enabled    	= true;
				    break;
			}

			m_cmbDLastVal = nCmbSel;
		}
    
		/// <summary>
		/// Row E is the last row. Index 0 disables only its own value and point combo, with no
		/// further cascade.
		/// </summary>
		private void OnCbnSelchangeInteliFreeOpeCmbInTypeE(object sender, EventArgs e)
		{
			int nCmbSel = 0;
			string sz0 = _T("");

			sz0 = _T("0");

			nCmbSel = cmbInteliFreeOpeInTypeE.SelectedIndex;

			if ( m_cmbELastVal != nCmbSel )
			{
			    if( nCmbSel == 0 )
			    {
			    	DialogResult nRet = DialogResult.None;

			    	nRet = MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000277),
			    		                             m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
			    									 MessageBoxButtons.YesNo,
			    									 MessageBoxIcon.Warning,
			    									 MessageBoxDefaultButton.Button2);

			    	if (DialogResult.No == nRet)
			    	{
			    		cmbInteliFreeOpeInTypeE.SelectedIndex = m_cmbELastVal;
			    		return;
			    	}
			    }
			    editInteliFreeOpeValE.Text = sz0;
			    cmbInteliFreeOpeValE2.SelectedIndex = 0;
			}/// bChange
    
			// Only this row's own controls are switched here.
			switch (nCmbSel) {
				case 0:
		 			editInteliFreeOpeValE.Enabled  = false;
		 			cmbInteliFreeOpeValE2.Enabled  = false;
				    break;
				case 1:
				case 2:
				default:
		 			editInteliFreeOpeValE.Enabled  = true;
		 			cmbInteliFreeOpeValE2.Enabled  = true;
				    break;
			}

			m_cmbELastVal = nCmbSel;
		}
		#endregion "入力メソッドの制御（インテリジェントフリーオペレーションファンクション専用）"

		#region "ＯＫボタン押下"
		/// <summary>
		/// The dialog closes only when ChackAllInputData returns true. Otherwise it stays open,
		/// with focus on the field that failed.
		/// </summary>
		private void OnBnClickedOk(object sender, EventArgs e)
		{
// 治具対応 ----->
			if (!ChackAllInputData())
// 治具対応 <-----
			{
				return;
			}

			// Setting DialogResult before Close lets a caller using ShowDialog receive OK.
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion "ＯＫボタン押下"

		#region "ＣＡＮＣＥＬボタン押下"
		/// <summary>
		/// Closes without setting DialogResult. A form shown with ShowDialog reports Cancel when
		/// closed this way.
		/// </summary>
		private void OnBnClickedCancel(object sender, EventArgs e)
		{
			Close();
		}
		#endregion "ＣＡＮＣＥＬボタン押下"

		#region "全値のチェック処理"
		/// <summary>
		/// Copies the controls into m_stInputData, checks the expression first and the values
		/// second, and stops at the first failure. Each check result keeps a category in its upper
		/// bits and a detail in its low four bits.
		/// </summary>
		private bool ChackAllInputData()
		{
			bool bRet = true;
			uint nRet = SUCCESS;

// 治具対応 ----->
			IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_ONE_VALUE stVal;
			stVal = new IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_ONE_VALUE();

			// m_stInputData is overwritten before any check, so after a failed OK it holds what is
			// on screen, not the data the dialog opened with.
			for (int i = 0; stInputCtrlTbl[i].nCmbSelect != null; i++)
			{
				stVal.sInputType = (short)stInputCtrlTbl[i].nCmbSelect.SelectedIndex;
				stVal.szValue = stInputCtrlTbl[i].nValue.Text;
				stVal.sDecPoint = (short)stInputCtrlTbl[i].nCmbPoint.SelectedIndex;

				// The combo indexes are cast to short. An unselected combo would store -1.
				m_stInputData.aryOneValue.SetAt(i, stVal);
			}

			// The expression check takes m_stInputData by ref, so the callee can change it before
			// the value check reads it.
			m_stInputData.szExpression = editInteliFreeOpeLastOperation.Text;
// 治具対応 <-----

// 治具対応 ----->
			nRet = m_clsWorkFreeOpeDM.ChackInputOpeExpression(ref m_stInputData);
// 治具対応 <-----
			switch (nRet & 0xfffffff0)
			{
				// Masking with 0xfffffff0 clears the low four bits. For example, 0x20023 is
				// matched as 0x20020 and shows message 2000273.
				case SUCCESS:
					break;
				// Each expression category shows its own informational message. Unlisted codes
				// show nothing but still count as failures below.
				case 0x20010:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000272),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				case 0x20020:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000273),
                                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				case 0x20030:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000274),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				case 0x20040:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000275),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				// Both of these categories share one message.
				case 0x20050:
				case 0x20060:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000276),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				default:
	                break;
			}

			// Any non-zero result, whether or not a message was shown, stops here. Focus goes to
			// the expression box, and the value check is skipped.
			if (nRet != SUCCESS)
			{
// 治具対応 ----->
				editInteliFreeOpeLastOperation.Focus();
				return false;
			}

			// Runs only once the expression check has returned SUCCESS.
			nRet = m_clsWorkFreeOpeDM.ChackInputOpeValue(m_stInputData);
// 治具対応 <-----
			switch (nRet & 0xfffffff0)
			{
				case SUCCESS:
					break;
				// The value categories 0x10010 to 0x10030 each show their own message. As with the
				// expression codes, the low nibble is ignored here.
				case 0x10010:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000269),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				case 0x10020:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000270),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;
				case 0x10030:
					MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000271),
										m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
					break;

                default:
                    break;
			}

			// Any non-zero value result fails the check, even one with no matching message.
			if (nRet != SUCCESS)
			{
// 治具対応 ----->
				stInputCtrlTbl[nRet % 16].nValue.Focus();
				bRet = false;
// 治具対応 <-----
			}

			return bRet;
		}
		#endregion "全値のチェック処理"
// 治具対応 ----->
		public void GetInputTotalData(ref IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA stTotalData)
		{
			// The copy is skipped for a null argument. Call this after ShowDialog returns OK to
			// receive the edited entry.
			if (stTotalData != null)
			{
				stTotalData.StructDataCopy(m_stInputData);
			}
		}
// 治具対応 <-----

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnInteliFreeOpeClrea = new System.Windows.Forms.Button();
			this.stInteliFreeOpeGuidance = new System.Windows.Forms.Label();
			this.editInteliFreeOpeLastOperation = new System.Windows.Forms.TextBox();
			this.stInteliFreeOpeLabel = new System.Windows.Forms.Label();
			this.grpCompValue = new System.Windows.Forms.GroupBox();
			this.cmbInteliFreeOpeValE2 = new System.Windows.Forms.ComboBox();
			this.editInteliFreeOpeValE = new System.Windows.Forms.TextBox();
			this.cmbInteliFreeOpeInTypeE = new System.Windows.Forms.ComboBox();
			this.stInteliFreeOpeValE = new System.Windows.Forms.Label();
			this.cmbInteliFreeOpeValD2 = new System.Windows.Forms.ComboBox();
			this.editInteliFreeOpeValD = new System.Windows.Forms.TextBox();
			this.cmbInteliFreeOpeInTypeD = new System.Windows.Forms.ComboBox();
			this.stInteliFreeOpeValD = new System.Windows.Forms.Label();
			this.cmbInteliFreeOpeValC2 = new System.Windows.Forms.ComboBox();
			this.editInteliFreeOpeValC = new System.Windows.Forms.TextBox();
			this.cmbInteliFreeOpeInTypeC = new System.Windows.Forms.ComboBox();
			this.stInteliFreeOpeValC = new System.Windows.Forms.Label();
			this.cmbInteliFreeOpeValB2 = new System.Windows.Forms.ComboBox();
			this.editInteliFreeOpeValB = new System.Windows.Forms.TextBox();
			this.cmbInteliFreeOpeInTypeB = new System.Windows.Forms.ComboBox();
			this.stInteliFreeOpeValB = new System.Windows.Forms.Label();
			this.cmbInteliFreeOpeValA2 = new System.Windows.Forms.ComboBox();
			this.editInteliFreeOpeValA = new System.Windows.Forms.TextBox();
			this.cmbInteliFreeOpeInTypeA = new System.Windows.Forms.ComboBox();
			this.stInteliFreeOpeValA = new System.Windows.Forms.Label();
			this.stDecimalPointPos = new System.Windows.Forms.Label();
			this.stPointPos = new System.Windows.Forms.Label();
			this.stInputMethod = new System.Windows.Forms.Label();
			this.stInteliFreeOpeHelp = new System.Windows.Forms.Label();
			this.grpCompValue.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(522, 187);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(135, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "button3";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.OnBnClickedCancel);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(369, 187);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(135, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "button2";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OnBnClickedOk);
			// 
			// btnInteliFreeOpeClrea
			// 
			this.btnInteliFreeOpeClrea.Location = new System.Drawing.Point(17, 185);
			this.btnInteliFreeOpeClrea.Name = "btnInteliFreeOpeClrea";
			this.btnInteliFreeOpeClrea.Size = new System.Drawing.Size(147, 23);
			this.btnInteliFreeOpeClrea.TabIndex = 6;
			this.btnInteliFreeOpeClrea.Text = "button1";
			this.btnInteliFreeOpeClrea.UseVisualStyleBackColor = true;
			this.btnInteliFreeOpeClrea.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnClrea);
			// 
			// stInteliFreeOpeGuidance
			// 
			this.stInteliFreeOpeGuidance.AutoSize = true;
			this.stInteliFreeOpeGuidance.Location = new System.Drawing.Point(15, 59);
			this.stInteliFreeOpeGuidance.Name = "stInteliFreeOpeGuidance";
			this.stInteliFreeOpeGuidance.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeGuidance.TabIndex = 3;
			this.stInteliFreeOpeGuidance.Text = "label2";
			// 
			// editInteliFreeOpeLastOperation
			// 
			this.editInteliFreeOpeLastOperation.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.editInteliFreeOpeLastOperation.Location = new System.Drawing.Point(129, 32);
			this.editInteliFreeOpeLastOperation.MaxLength = 39;
			this.editInteliFreeOpeLastOperation.Name = "editInteliFreeOpeLastOperation";
			this.editInteliFreeOpeLastOperation.Size = new System.Drawing.Size(159, 19);
			this.editInteliFreeOpeLastOperation.TabIndex = 4;
			this.editInteliFreeOpeLastOperation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTranslateMessage);
			// 
			// stInteliFreeOpeLabel
			// 
			this.stInteliFreeOpeLabel.AutoSize = true;
			this.stInteliFreeOpeLabel.Location = new System.Drawing.Point(15, 32);
			this.stInteliFreeOpeLabel.Name = "stInteliFreeOpeLabel";
			this.stInteliFreeOpeLabel.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeLabel.TabIndex = 2;
			this.stInteliFreeOpeLabel.Text = "label1";
			// 
			// grpCompValue
			// 
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeValE2);
			this.grpCompValue.Controls.Add(this.editInteliFreeOpeValE);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeInTypeE);
			this.grpCompValue.Controls.Add(this.stInteliFreeOpeValE);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeValD2);
			this.grpCompValue.Controls.Add(this.editInteliFreeOpeValD);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeInTypeD);
			this.grpCompValue.Controls.Add(this.stInteliFreeOpeValD);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeValC2);
			this.grpCompValue.Controls.Add(this.editInteliFreeOpeValC);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeInTypeC);
			this.grpCompValue.Controls.Add(this.stInteliFreeOpeValC);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeValB2);
			this.grpCompValue.Controls.Add(this.editInteliFreeOpeValB);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeInTypeB);
			this.grpCompValue.Controls.Add(this.stInteliFreeOpeValB);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeValA2);
			this.grpCompValue.Controls.Add(this.editInteliFreeOpeValA);
			this.grpCompValue.Controls.Add(this.cmbInteliFreeOpeInTypeA);
			this.grpCompValue.Controls.Add(this.stInteliFreeOpeValA);
			this.grpCompValue.Controls.Add(this.stDecimalPointPos);
			this.grpCompValue.Controls.Add(this.stPointPos);
			this.grpCompValue.Controls.Add(this.stInputMethod);
			this.grpCompValue.Location = new System.Drawing.Point(299, 5);
			this.grpCompValue.Name = "grpCompValue";
			this.grpCompValue.Size = new System.Drawing.Size(356, 170);
			this.grpCompValue.TabIndex = 5;
			this.grpCompValue.TabStop = false;
			this.grpCompValue.Text = "groupBox1";
			// 
			// cmbInteliFreeOpeValE2
			// 
			this.cmbInteliFreeOpeValE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeValE2.FormattingEnabled = true;
			this.cmbInteliFreeOpeValE2.Location = new System.Drawing.Point(260, 137);
			this.cmbInteliFreeOpeValE2.Name = "cmbInteliFreeOpeValE2";
			this.cmbInteliFreeOpeValE2.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeValE2.TabIndex = 23;
			// 
			// editInteliFreeOpeValE
			// 
			this.editInteliFreeOpeValE.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.editInteliFreeOpeValE.Location = new System.Drawing.Point(152, 137);
			this.editInteliFreeOpeValE.MaxLength = 6;
			this.editInteliFreeOpeValE.Name = "editInteliFreeOpeValE";
			this.editInteliFreeOpeValE.Size = new System.Drawing.Size(100, 19);
			this.editInteliFreeOpeValE.TabIndex = 22;
			this.editInteliFreeOpeValE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editInteliFreeOpeValE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTranslateMessage);
			// 
			// cmbInteliFreeOpeInTypeE
			// 
			this.cmbInteliFreeOpeInTypeE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeInTypeE.FormattingEnabled = true;
			this.cmbInteliFreeOpeInTypeE.Location = new System.Drawing.Point(66, 137);
			this.cmbInteliFreeOpeInTypeE.Name = "cmbInteliFreeOpeInTypeE";
			this.cmbInteliFreeOpeInTypeE.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeInTypeE.TabIndex = 21;
			this.cmbInteliFreeOpeInTypeE.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeInteliFreeOpeCmbInTypeE);
			// 
			// stInteliFreeOpeValE
			// 
			this.stInteliFreeOpeValE.AutoSize = true;
			this.stInteliFreeOpeValE.Location = new System.Drawing.Point(9, 137);
			this.stInteliFreeOpeValE.Name = "stInteliFreeOpeValE";
			this.stInteliFreeOpeValE.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeValE.TabIndex = 20;
			this.stInteliFreeOpeValE.Text = "label6";
			// 
			// cmbInteliFreeOpeValD2
			// 
			this.cmbInteliFreeOpeValD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeValD2.FormattingEnabled = true;
			this.cmbInteliFreeOpeValD2.Location = new System.Drawing.Point(260, 111);
			this.cmbInteliFreeOpeValD2.Name = "cmbInteliFreeOpeValD2";
			this.cmbInteliFreeOpeValD2.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeValD2.TabIndex = 19;
			// 
			// editInteliFreeOpeValD
			// 
			this.editInteliFreeOpeValD.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.editInteliFreeOpeValD.Location = new System.Drawing.Point(152, 111);
			this.editInteliFreeOpeValD.MaxLength = 6;
			this.editInteliFreeOpeValD.Name = "editInteliFreeOpeValD";
			this.editInteliFreeOpeValD.Size = new System.Drawing.Size(100, 19);
			this.editInteliFreeOpeValD.TabIndex = 18;
			this.editInteliFreeOpeValD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editInteliFreeOpeValD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTranslateMessage);
			// 
			// cmbInteliFreeOpeInTypeD
			// 
			this.cmbInteliFreeOpeInTypeD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeInTypeD.FormattingEnabled = true;
			this.cmbInteliFreeOpeInTypeD.Location = new System.Drawing.Point(66, 111);
			this.cmbInteliFreeOpeInTypeD.Name = "cmbInteliFreeOpeInTypeD";
			this.cmbInteliFreeOpeInTypeD.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeInTypeD.TabIndex = 17;
			this.cmbInteliFreeOpeInTypeD.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeInteliFreeOpeCmbInTypeD);
			// 
			// stInteliFreeOpeValD
			// 
			this.stInteliFreeOpeValD.AutoSize = true;
			this.stInteliFreeOpeValD.Location = new System.Drawing.Point(9, 111);
			this.stInteliFreeOpeValD.Name = "stInteliFreeOpeValD";
			this.stInteliFreeOpeValD.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeValD.TabIndex = 16;
			this.stInteliFreeOpeValD.Text = "label6";
			// 
			// cmbInteliFreeOpeValC2
			// 
			this.cmbInteliFreeOpeValC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeValC2.FormattingEnabled = true;
			this.cmbInteliFreeOpeValC2.Location = new System.Drawing.Point(260, 85);
			this.cmbInteliFreeOpeValC2.Name = "cmbInteliFreeOpeValC2";
			this.cmbInteliFreeOpeValC2.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeValC2.TabIndex = 15;
			// 
			// editInteliFreeOpeValC
			// 
			this.editInteliFreeOpeValC.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.editInteliFreeOpeValC.Location = new System.Drawing.Point(152, 85);
			this.editInteliFreeOpeValC.MaxLength = 6;
			this.editInteliFreeOpeValC.Name = "editInteliFreeOpeValC";
			this.editInteliFreeOpeValC.Size = new System.Drawing.Size(100, 19);
			this.editInteliFreeOpeValC.TabIndex = 14;
			this.editInteliFreeOpeValC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editInteliFreeOpeValC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTranslateMessage);
			// 
			// cmbInteliFreeOpeInTypeC
			// 
			this.cmbInteliFreeOpeInTypeC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeInTypeC.FormattingEnabled = true;
			this.cmbInteliFreeOpeInTypeC.Location = new System.Drawing.Point(66, 85);
			this.cmbInteliFreeOpeInTypeC.Name = "cmbInteliFreeOpeInTypeC";
			this.cmbInteliFreeOpeInTypeC.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeInTypeC.TabIndex = 13;
			this.cmbInteliFreeOpeInTypeC.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeInteliFreeOpeCmbInTypeC);
			// 
			// stInteliFreeOpeValC
			// 
			this.stInteliFreeOpeValC.AutoSize = true;
			this.stInteliFreeOpeValC.Location = new System.Drawing.Point(9, 85);
			this.stInteliFreeOpeValC.Name = "stInteliFreeOpeValC";
			this.stInteliFreeOpeValC.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeValC.TabIndex = 12;
			this.stInteliFreeOpeValC.Text = "label6";
			// 
			// cmbInteliFreeOpeValB2
			// 
			this.cmbInteliFreeOpeValB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeValB2.FormattingEnabled = true;
			this.cmbInteliFreeOpeValB2.Location = new System.Drawing.Point(260, 59);
			this.cmbInteliFreeOpeValB2.Name = "cmbInteliFreeOpeValB2";
			this.cmbInteliFreeOpeValB2.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeValB2.TabIndex = 11;
			// 
			// editInteliFreeOpeValB
			// 
			this.editInteliFreeOpeValB.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.editInteliFreeOpeValB.Location = new System.Drawing.Point(152, 59);
			this.editInteliFreeOpeValB.MaxLength = 6;
			this.editInteliFreeOpeValB.Name = "editInteliFreeOpeValB";
			this.editInteliFreeOpeValB.Size = new System.Drawing.Size(100, 19);
			this.editInteliFreeOpeValB.TabIndex = 10;
			this.editInteliFreeOpeValB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editInteliFreeOpeValB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTranslateMessage);
			// 
			// cmbInteliFreeOpeInTypeB
			// 
			this.cmbInteliFreeOpeInTypeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeInTypeB.FormattingEnabled = true;
			this.cmbInteliFreeOpeInTypeB.Location = new System.Drawing.Point(66, 59);
			this.cmbInteliFreeOpeInTypeB.Name = "cmbInteliFreeOpeInTypeB";
			this.cmbInteliFreeOpeInTypeB.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeInTypeB.TabIndex = 9;
			this.cmbInteliFreeOpeInTypeB.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeInteliFreeOpeCmbInTypeB);
			// 
			// stInteliFreeOpeValB
			// 
			this.stInteliFreeOpeValB.AutoSize = true;
			this.stInteliFreeOpeValB.Location = new System.Drawing.Point(9, 59);
			this.stInteliFreeOpeValB.Name = "stInteliFreeOpeValB";
			this.stInteliFreeOpeValB.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeValB.TabIndex = 8;
			this.stInteliFreeOpeValB.Text = "label6";
			// 
			// cmbInteliFreeOpeValA2
			// 
			this.cmbInteliFreeOpeValA2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeValA2.FormattingEnabled = true;
			this.cmbInteliFreeOpeValA2.Location = new System.Drawing.Point(260, 32);
			this.cmbInteliFreeOpeValA2.Name = "cmbInteliFreeOpeValA2";
			this.cmbInteliFreeOpeValA2.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeValA2.TabIndex = 7;
			// 
			// editInteliFreeOpeValA
			// 
			this.editInteliFreeOpeValA.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.editInteliFreeOpeValA.Location = new System.Drawing.Point(152, 32);
			this.editInteliFreeOpeValA.MaxLength = 6;
			this.editInteliFreeOpeValA.Name = "editInteliFreeOpeValA";
			this.editInteliFreeOpeValA.Size = new System.Drawing.Size(100, 19);
			this.editInteliFreeOpeValA.TabIndex = 6;
			this.editInteliFreeOpeValA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editInteliFreeOpeValA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTranslateMessage);
			// 
			// cmbInteliFreeOpeInTypeA
			// 
			this.cmbInteliFreeOpeInTypeA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInteliFreeOpeInTypeA.FormattingEnabled = true;
			this.cmbInteliFreeOpeInTypeA.Location = new System.Drawing.Point(66, 32);
			this.cmbInteliFreeOpeInTypeA.Name = "cmbInteliFreeOpeInTypeA";
			this.cmbInteliFreeOpeInTypeA.Size = new System.Drawing.Size(80, 20);
			this.cmbInteliFreeOpeInTypeA.TabIndex = 5;
			this.cmbInteliFreeOpeInTypeA.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeInteliFreeOpeCmbInTypeA);
			// 
			// stInteliFreeOpeValA
			// 
			this.stInteliFreeOpeValA.AutoSize = true;
			this.stInteliFreeOpeValA.Location = new System.Drawing.Point(9, 32);
			this.stInteliFreeOpeValA.Name = "stInteliFreeOpeValA";
			this.stInteliFreeOpeValA.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeValA.TabIndex = 4;
			this.stInteliFreeOpeValA.Text = "label6";
			// 
			// stDecimalPointPos
			// 
			this.stDecimalPointPos.Location = new System.Drawing.Point(260, 14);
			this.stDecimalPointPos.Name = "stDecimalPointPos";
			this.stDecimalPointPos.Size = new System.Drawing.Size(80, 14);
			this.stDecimalPointPos.TabIndex = 3;
			this.stDecimalPointPos.Text = "label5";
			this.stDecimalPointPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stPointPos
			// 
			this.stPointPos.Location = new System.Drawing.Point(152, 14);
			this.stPointPos.Name = "stPointPos";
			this.stPointPos.Size = new System.Drawing.Size(100, 14);
			this.stPointPos.TabIndex = 2;
			this.stPointPos.Text = "label4";
			this.stPointPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stInputMethod
			// 
			this.stInputMethod.Location = new System.Drawing.Point(66, 14);
			this.stInputMethod.Name = "stInputMethod";
			this.stInputMethod.Size = new System.Drawing.Size(80, 14);
			this.stInputMethod.TabIndex = 1;
			this.stInputMethod.Text = "label3";
			this.stInputMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stInteliFreeOpeHelp
			// 
			this.stInteliFreeOpeHelp.AutoSize = true;
			this.stInteliFreeOpeHelp.Location = new System.Drawing.Point(12, 9);
			this.stInteliFreeOpeHelp.Name = "stInteliFreeOpeHelp";
			this.stInteliFreeOpeHelp.Size = new System.Drawing.Size(35, 12);
			this.stInteliFreeOpeHelp.TabIndex = 1;
			this.stInteliFreeOpeHelp.Text = "label1";
			// 
			// IntelliADFreeOpeFuncInputDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(667, 222);
			this.Controls.Add(this.stInteliFreeOpeHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnInteliFreeOpeClrea);
			this.Controls.Add(this.stInteliFreeOpeGuidance);
			this.Controls.Add(this.editInteliFreeOpeLastOperation);
			this.Controls.Add(this.stInteliFreeOpeLabel);
			this.Controls.Add(this.grpCompValue);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IntelliADFreeOpeFuncInputDlg";
			this.Text = "IntelliADFreeOpeFuncInputDlg";
			this.Load += new System.EventHandler(this.OnInitDialog);
			this.grpCompValue.ResumeLayout(false);
			this.grpCompValue.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}
		#endregion
	}
}
