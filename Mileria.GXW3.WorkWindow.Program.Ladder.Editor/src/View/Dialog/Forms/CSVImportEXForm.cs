/*
 * Asks the user to confirm reading a MELSEC CSV-format file and to pick how invalid instructions
 * found in it are converted. The constructor builds the Designer controls. Initialize then
 * replaces their texts and the combo items with resource strings and selects index 0, and the font
 * is adjusted last. Yes saves the chosen index under the current user's registry key and closes
 * with DialogResult.Yes. No, Esc and Enter all close with DialogResult.Cancel. Callers read
 * ConversionMethod once the dialog has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// MELSEC#csv形式の読み出し確認フォーム
    /// </summary>
    public partial class CSVImportEXForm : Form
    {
        /// <summary>
        /// 不正命令の変換方法
        /// </summary>
        public ConversionMethodType    ConversionMethod
        {
            // SelectedIndex is cast directly to the enum, so the order of the combo items must
            // match ConversionMethodType. Initialize selects index 0, so the value stays 0 until
            // the user changes it.
            get { return  (ConversionMethodType)m_comboConversionMethod.SelectedIndex; }
        }

        /// <summary>
        /// 不正命令の変換方法の読込・保存先
        /// : Registry (HKEY_CURRENT_USER)
        /// </summary>
        private readonly string m_keyPath = @"Software\MELVIRIX\SWnDN-GPPW3\MainFrame\FileIOFunction\MLD";

        /// <summary>
        /// 不正命令の変換方法を保存するレジストリキーの名前 (String)
        /// "ConversionMethod" 値0 = 「OUT SM4095」に変換、値1 = 行間ステートメントに変換 (Reg_Bin [4 bytes])
        /// </summary>
        private readonly string m_keyName = "ConversionMethod";

        /// <summary>
        /// CSVImportEXForm Constructor
        /// </summary>
        public CSVImportEXForm()
        {
            this.InitializeComponent();
            this.Initialize();

            // Runs last, after InitializeComponent has created the controls and Initialize has
            // replaced their texts.
            FontSizeAdjustment.ChangeFontInControl( this, Singleton<ResourceControllerFactory>.Instance.Create().GetFontName() );
        }
        
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Each Designer default text below is overwritten with a resource string, so the
            // Japanese literals in the Designer file are not what the user sees.
            this.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.Common1000001);

            IHWInfoProvider  hwInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // The message resource depends on whether this support query returns exactly 2. Any
            // other value uses the default message.
            int uFlag = hwInfoProvider.GetSupportInfo(1UL, 25700UL);
            if(uFlag == 2)
            {
                m_lblImportExMessage.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000122);
            }
            else
            {
                m_lblImportExMessage.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000101);
            }
            m_groupExSetting     .Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000102);
            m_groupConversionMethod.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000103);

            // Clears the two Designer items, so the list holds only the resource items and index 0
            // is the first of them.
            m_comboConversionMethod.Items.Clear();

            string listItem = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000104);
            // The resource is one tab-separated string. For example, "A\tB" yields two items, A at
            // index 0 and B at index 1.
            m_comboConversionMethod.Items.AddRange( listItem.Split('\t'));
            m_labelConversionMethod.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000103);

            //初期値で「"OUT SM4095」に変換を選択していることにする
            m_comboConversionMethod.SelectedIndex = 0;
            
            m_groupDescription.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000105);
            m_lblDescription.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000106);

            m_btnYes.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000108);
            m_btnNo.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor8000109);

            // The Designer also sets AcceptButton to m_btnNo, so both Esc and Enter end in
            // btnNo_Click. Only a click on Yes confirms.
            CancelButton = m_btnNo;
            // Redraws the system exclamation icon, scaled to the panel's client rectangle, on
            // every paint.
            this.m_panelWarnIcon.Paint += (sender,args) => {
                args.Graphics.DrawIcon(SystemIcons.Exclamation, this.m_panelWarnIcon.ClientRectangle);
            };

            //フォーカスをはじめに「いいえ」にする
            m_btnNo.Select();
        }

        /// <summary>
        /// Closeするイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if absent. The using
            // block releases the key handle.
            using(var key = Microsoft. Win32.Registry.CurrentUser.CreateSubKey(m_keyPath))
            {
                // BitConverter gives the index's four bytes in machine byte order. For example,
                // index 1 on a little-endian machine is stored as 01 00 00 00.
                var bin = BitConverter.GetBytes(m_comboConversionMethod.SelectedIndex);
                key.SetValue(this.m_keyName, bin, Microsoft.Win32.RegistryValueKind.Binary);
            }

            // The choice is written before DialogResult is set, so it is saved whenever Yes closes
            // the dialog.
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Closeするイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_Click (object sender, EventArgs e)
        {
            // Cancel here also covers Enter and Esc, because both AcceptButton and CancelButton
            // point to this button.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
