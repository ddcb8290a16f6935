/*
 * Function version of the POU selector dialog, built on PouSelectorForm. It gives the base form
 * function image data, definition lookup by name and resource strings, and cancels the dialog on
 * load when no definitions exist. Choosing a definition builds a change record from that
 * definition and the current argument information, then passes it to the processor. Unlike the
 * function block form, no instance label is created or renamed.
 */
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
	/// <summary>
	/// Funïŋ―Iïŋ―ïŋ―ïŋ―pSelectorControlFormïŋ―Nïŋ―ïŋ―ïŋ―X
	/// </summary>
	internal class FunSelectorForm : PouSelectorForm
	{
        #region ïŋ―Cïŋ―ïŋ―ïŋ―Xïŋ―^ïŋ―ïŋ―ïŋ―Xïŋ―ïŋ―ïŋ―\ïŋ―bïŋ―h

        /// <summary>
		/// ïŋ―Rïŋ―ïŋ―ïŋ―Xïŋ―gïŋ―ïŋ―ïŋ―Nïŋ―^
		/// </summary>
		/// <param name="param">ïŋ―ïŋ―ïŋ―Cïŋ―Aïŋ―Eïŋ―gïŋ―\ïŋ―zïŋ―pïŋ―ïŋ―ïŋ―[ïŋ―^</param>
		internal FunSelectorForm(FollowCellDialogParam param): base(param)
		{
		}

        #endregion

        #region static protectedïŋ―Cïŋ―xïŋ―ïŋ―ïŋ―g???\

        /// <summary>
		/// ïŋ―tïŋ―Hïŋ―[ïŋ―Ėïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ÎIF-ïŋ―ïŋ―ïŋ―ÄÝïŋ―Üïŋ―ïŋ―ĖŊïŋ―[ïŋ―vïŋ―ïŋ―ïŋ―[ïŋ―Ė\ïŋ―ïŋ―
		/// </summary>
		/// <param name="sender">ïŋ―Cïŋ―xïŋ―ïŋ―ïŋ―gïŋ―ïŋ―ïŋ―oïŋ―ïŋ―ïŋ―Iïŋ―uïŋ―Wïŋ―Fïŋ―Nïŋ―g</param>
		/// <param name="e">ïŋ―Cïŋ―xïŋ―ïŋ―ïŋ―gïŋ―ïŋ―ïŋ―ïŋ―</param>
		protected override void OnLoad(object sender, System.EventArgs e)
		{
            // UnitFUNïŋ―ïŋ―ïŋ―ïŋ―ïŋ―Ýą `ïŋ―`ïŋ―F
            if (0 >= base.m_pouDefineListcount)
            {
                // UnitFUN ïŋ―ïŋ― `ïŋ―`ïŋ―Ýïŋ―ïŋ―eïŋ―ïŋ―ïŋ―Âïŋ―ïŋ―ÜĩÄ
                // ïŋ―tïŋ―@ïŋ―Cïŋ―ïŋ―ïŋ―Éïŋ―ïŋ―s
                base.ShowMessage(LDApplicationException.ErrorCode.UNDEFINED_FUNDEFINE_IMAGE_DATA, (List<string>)null);
                // A zero or negative definition count ends the dialog as Cancel right after the
                // message, so the caller never sees an empty list; setting DialogResult also
                // closes a form shown with ShowDialog.
                base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
		}

        /// <summary>
        /// ïŋ―Åïŋ―ïŋ―ĘIF-ïŋ―ïŋ―ïŋ―\ïŋ―[ïŋ―Xïŋ―Ýïŋ―Zïŋ―bïŋ―gïŋ―ïŋ―\ïŋ―ïŋ―
        /// </summary>
        protected override void InitializeSettingResource()
        {
            // ïŋ―tïŋ―Hïŋ―[ïŋ―ïŋ―
            this.m_name.Caption = this.m_resourceController.GetString(GXW3StringID.IDS_LDPROG_FBDEFNAME);
            this.m_title.Caption = this.m_resourceController.GetString(GXW3StringID.IDS_LDPROG_FBDEFTITLE);
            // OKïŋ―{ïŋ―^ïŋ―ïŋ―
            this.m_okButton.Text = this.m_resourceController.GetString(GXW3StringID.IDS_LDPROG_OK);
            // ïŋ―Lïŋ―ïŋ―ïŋ―ïŋ―ïŋ―Zïŋ―ïŋ―ïŋ―{ïŋ―^ïŋ―ïŋ―
            this.m_cancelButton.Text = this.m_resourceController.GetString(GXW3StringID.IDS_LDPROG_CANCEL);
        }

        /// <summary>
        /// ïŋ―wïŋ―iDefineïŋ―ïŋ―ïŋ―ïŋ―PouDefïŋ―æū
        /// </summary>
        /// <param name="name">Defineïŋ―ïŋ―</param>
        /// <returns>PouDef</returns>
        protected override PouDef GetPouDef(string name)
        {
            // Uses the same GetFunDef lookup as ChangeDefineInfo, so both resolve a name to the
            // same definition.
            return m_commonControl.GetFunDef(name);
        }

        /// <summary>
        /// Defineïŋ―ÌIïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ĖGïŋ―fïŋ―Bïŋ―^ïŋ―ïŋ―Eachïŋ―Xïŋ―Vïŋ―Vïŋ―Rïŋ―ïŋ―
        /// </summary>
        /// <param name="funDefineName">Defineïŋ―ïŋ―</param>
        protected override void ChangeDefineInfo(string funDefineName)
        {
            // A name with no matching function definition is treated as an internal programming
            // error rather than a user message.
            FunctionDef funDef = m_commonControl.GetFunDef(funDefineName);
            if(funDef == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The chosen definition is combined with the input and output argument information
            // currently held by the base form.
            PouChangeInfomation pouChangeInfo = new PouChangeInfomation(funDef, this.InputArgInfomation, this.OutputArgInfomation);
            // ïŋ―ïŋ―ïŋ―tïŋ―ïŋ― ŠĶïŋ―ïŋ―ïŋ―ïŋ―Tïŋ―ïŋ―ïŋ―ïŋ―ïŋ―sïŋ―ÏX
            base.m_followCellDialogParam.Processor.ChangeFunDefineInfo(base.m_followCellDialogParam.BlockID, base.m_followCellDialogParam.CellPos, pouChangeInfo, base.m_followCellDialogParam.ViewOriginator);
        }

        /// <summary>
        /// PouDefineImageDataïŋ―ïŋ―Pouïŋ―ïŋ―Ípouïŋ―zïŋ―ïŋ―ïŋ―æū
        /// </summary>
        /// <returns>PouDefineImageDataïŋ―z??</returns>
        protected override PouDefineImageData[] GetPouDefineImage()
        {
            // Function image data from the platform adapter, in place of the function block data
            // the other selector reads.
            return this.m_followCellDialogParam.PlatformAdapter.GetFunImageData();
        }

        /// <summary>
        /// ïŋ―xïŋ―ïŋ―ïŋ―bïŋ―Zïŋ―[ïŋ―Wïŋ―ÖKStringTable IDïŋ―ïŋ―ÔïŋĄ
        /// </summary>
        /// <returns>StringTable IDïŋ―ïŋ―ïŋ―i[ïŋ―ïŋ―ïŋ―ïŋ―string</returns>
        protected override string GetWarrningMessageResource()
        {
            // Version warning text specific to functions, fetched from the string table each time
            // it is requested.
            return this.m_resourceController.GetString(GXW3StringID.IDS_LDPROG_FUNVERSIONWARNING);
        }

        #endregion
    }
}
