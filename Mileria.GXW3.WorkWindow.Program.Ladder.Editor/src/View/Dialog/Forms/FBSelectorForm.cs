/*
 * Function block version of the POU selector dialog, built on PouSelectorForm. It supplies the
 * base form with function block image data, definition lookup and resource strings. On load it
 * cancels the dialog when no definitions are available. When a definition is chosen, it finds the
 * edited block from the dialog parameters, creates or renames the block instance's member label,
 * and then asks the processor to apply the new definition together with that label.
 */
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// FBïŋ―Iïŋ―ïŋ―ïŋ―pSelectorControlFormïŋ―Nïŋ―ïŋ―ïŋ―X
    /// </summary>
	internal class FBSelectorForm : PouSelectorForm
	{
        #region ïŋ―Cïŋ―ïŋ―ïŋ―Xïŋ―^ïŋ―ïŋ―ïŋ―Xïŋ―ïŋ―ïŋ―\ïŋ―bïŋ―h

        /// <summary>
        /// ïŋ―Rïŋ―ïŋ―ïŋ―Xïŋ―gïŋ―ïŋ―ïŋ―Nïŋ―^
        /// </summary>
        /// <param name="param">ïŋ―ïŋ―ïŋ―Cïŋ―Aïŋ―Eïŋ―gïŋ―\ïŋ―zïŋ―pïŋ―ïŋ―ïŋ―[ïŋ―^</param>
        internal FBSelectorForm(FollowCellDialogParam param)
            : base(param)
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
            // UnitFBïŋ―ïŋ―ïŋ―ïŋ―ïŋ―Ýą `ïŋ―`ïŋ―F
            if (0 >= base.m_pouDefineListcount)
            {
                // UnitFBïŋ―ïŋ―ïŋ―ïŋ― `ïŋ―`ïŋ―Ýïŋ―ïŋ―eïŋ―ïŋ―ïŋ―Âïŋ―ïŋ―ÜĩÄ
                // ïŋ―tïŋ―@ïŋ―Cïŋ―ïŋ―ïŋ―Éïŋ―ïŋ―s
                base.ShowMessage(LDApplicationException.ErrorCode.UNDEFINED_FBDEFINE_IMAGE_DATA, (List<string>)null);
                // With a non-positive definition count the dialog is set to Cancel right after the
                // message, so the caller gets Cancel instead of an empty selector; setting
                // DialogResult also closes a form shown with ShowDialog.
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
        /// Defineïŋ―ÌIïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ĖGïŋ―fïŋ―Bïŋ―^ïŋ―ïŋ―Deviceïŋ―Xïŋ―Vïŋ―Vïŋ―Rïŋ―ïŋ―
        /// </summary>
        /// <param name="fbDefineName">Defineïŋ―ïŋ―</param>
        protected override void ChangeDefineInfo(string fbDefineName)
        {
            // A name with no matching function block definition is treated as an internal
            // programming error, not as a message to the user.
            FunctionBlockDef fbDef = base.m_commonControl.GetFbDef(fbDefineName);
            if (fbDef == null)
            {                
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The block is looked up through the view model's ladder model by the block ID held in
            // the dialog parameters, not passed in directly.
            LadderBlockGrid block = m_followCellDialogParam.ViewModel.LadderModel.GetLadderBlock(m_followCellDialogParam.BlockID);
            // Only function block composite grids are changed; for any other block kind the method
            // returns without touching labels or the block.
            if (block is FunctionBlockCompositeGrid)
            {
                FunctionBlockCompositeGrid fbBlock = block as FunctionBlockCompositeGrid;
				// InstanceLabelInfoïŋ―ïŋ―ïŋ―æū
                LabelInfo labelInfo = base.m_param.PlatformAdapter.GetLabelInfo(fbBlock.FunctionBlock.Instance);
                // The definition's POU id is converted to a header id because the new member
                // label's FunctionBlockTypeInfo is built from the header id in both branches
                // below.
                Id pouHeaderId = base.m_param.PlatformAdapter.PouIdToHeaderId(fbDef.PouId);
                Label memberLabel;
                // No label info for the instance means a new member label is made in local scope
                // under the name GetUnitFBInstanceName gives for this POU and definition, with an
                // empty string where the other branch passes the parent POU id.
                if (labelInfo == null)
                {
                    // ïŋ―Ïïŋ―ïŋ―\ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―w LabelInfoïŋ―XVïŋ―Æïŋ―ïŋ―ïŋ―ïŋ―ÉÎïŋ―ïŋ―ïŋ―ïŋ―?
                    string fbInstanceName =
                        base.m_param.PlatformAdapter.GetUnitFBInstanceName(base.m_param.PouID, fbDefineName);
                    // ïŋ―ïŋ―ïŋ―ïŋ― FBInstanceïŋ―Ėïŋ―ïŋ― \ïŋ―ïŋ―ïŋ―́ĘIïŋ―ïŋ―ïŋ― LabelInfoïŋ―ïŋ― \ïŋ―ïŋ―
                    memberLabel = base.m_param.PlatformAdapter.AddMemberLabelByName(LabelScope.Local, fbInstanceName,
                                                                                  new FunctionBlockTypeInfo(pouHeaderId),
                                                                                  AccessModifier.Public, "",
                                                                                  Persistence.Non);
                }
                else
                {
                    // With existing label info, the parent POU element id is taken from the
                    // label's domain, and the label is renamed before AddMemberLabel so the new
                    // member label uses the new instance name in the same scope under that parent.
                    ulong parentpouId = (labelInfo.DomainInfo.DomainId as PouId).ElementId;
                    // FBïŋ―ïŋ―ïŋ―ĖÏïŋ―ïŋ―\ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―wïŋ―z FB ïŋ―Ė\ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―LabelInfoïŋ―XV
                    labelInfo.Name = base.m_param.PlatformAdapter.GetUnitFBInstanceName(base.m_param.PouID, fbDefineName);
                    // ïŋ―ïŋ―ïŋ―ïŋ― FBInstanceïŋ―Ėïŋ―ïŋ― \ïŋ―ïŋ―ïŋ―Ėïŋ― FBlabelInfo[FB(x);
                    memberLabel = base.m_param.PlatformAdapter.AddMemberLabel(labelInfo.DomainInfo.GetScope(), labelInfo.Name,
                                                                            new FunctionBlockTypeInfo(pouHeaderId),
                                                                            AccessModifier.Public, parentpouId,
                                                                            Persistence.Non);
                }
                // The change bundles the chosen definition with the base form's current input and
                // output argument information, and the member label from above is passed along to
                // the processor.
                PouChangeInfomation pouChangeInfo = new PouChangeInfomation(fbDef, this.InputArgInfomation, this.OutputArgInfomation);
                // ïŋ―ïŋ―ïŋ―tïŋ―ïŋ― ïŋ―uïŋ―ïŋ―ïŋ―bïŋ―Nïŋ―ÏX
                base.m_followCellDialogParam.Processor.ChangeFBDefineInfo(base.m_followCellDialogParam.BlockID, base.m_followCellDialogParam.CellPos, pouChangeInfo, base.m_followCellDialogParam.ViewOriginator, memberLabel);
            }
        }

        /// <summary>
        /// PouDefineImageDataïŋ―ïŋ―Pouïŋ―ïŋ―Ípouïŋ―zïŋ―ïŋ―ïŋ―æū
        /// </summary>
        /// <returns>PouDefineImageDataïŋ―z??</returns>
        protected override PouDefineImageData[] GetPouDefineImage()
        {
            // Function block image data from the platform adapter; the function selector reads
            // GetFunImageData here instead.
            return this.m_followCellDialogParam.PlatformAdapter.GetFBImageData();
        }

        /// <summary>
        /// ïŋ―wïŋ―iDefineïŋ―ïŋ―ïŋ―ïŋ―PouDefïŋ―æū
        /// </summary>
        /// <param name="name">Defineïŋ―ïŋ―</param>
        /// <returns>PouDef</returns>
        protected override PouDef GetPouDef(string name)
        {
            // Uses the same GetFbDef lookup as ChangeDefineInfo, so a name resolves to the same
            // definition for both.
            return m_commonControl.GetFbDef(name);
        }

        /// <summary>
        /// ïŋ―xïŋ―ïŋ―ïŋ―bïŋ―Zïŋ―[ïŋ―Wïŋ―ÖKStringTable IDïŋ―ïŋ―ÔïŋĄ
        /// </summary>
        /// <returns>StringTable IDïŋ―ïŋ―ïŋ―i[ïŋ―ïŋ―ïŋ―ïŋ―string</returns>
        protected override string GetWarrningMessageResource()
        {
            // Version warning text specific to function blocks, looked up from the string table at
            // call time.
            return this.m_resourceController.GetString(GXW3StringID.IDS_LDPROG_FBVERSIONWARNING);
        }
        #endregion

    }
}
