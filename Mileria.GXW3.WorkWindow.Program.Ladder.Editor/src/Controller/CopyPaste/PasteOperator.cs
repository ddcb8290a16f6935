/*
 * Turns clipboard data into ladder elements at a grid position in one block. The constructor maps
 * each copy-paste cell type to a check handler and a paste handler. PasteFromCommonClipBoard
 * handles the shared clipboard format: it reads the parts type, deserializes the matching
 * clipboard object and calls either the LadderModeler or a helper. Variables, instructions,
 * functions and function blocks each take their own path. The FB helpers show an instance dialog
 * and create the element only when the user confirms. PasteFromCommonClipBoard stores the modeler
 * in a field, and the helpers read that field, so it must run before them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Id = Mileria.GXW3.Domain.Managed.Lang.Id;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    internal partial class PasteOperator
    {
        #region constant

        /// <summary>
        /// Threshold counts and fixed grid column indexes, kept as named values rather than
        /// literals.
        /// </summary>
        private const int MAX_COPY_LDBLOCKNUM_CAUTION = 100;
        private const int m_modelPointerCol = 0;
        private const int m_modelBusCol = 1;
        private readonly int COL_GRID_PISTATEMENTCELL = 4;
        private readonly int COL_GRID_POINTER_STATEMENT_CELL = 2;
        private const int m_viewStepNo = 3;
        #endregion

        #region define instance

        /// <summary>
        /// Set once by the constructor and passed to the FB instance dialogs as their view context.
        /// </summary>
        private LadderViewModel m_ladderViewModel;
        private PlatformAdapter m_platformAdapter;
        /// <summary>
        /// Left null by the constructor and set only by PasteFromCommonClipBoard; SetFB and
        /// SetUnitFB call into it, so they depend on that assignment having run.
        /// </summary>
        private LadderModeler m_ladderModeler;
        private GridPos m_viewPos;
        private CopyPasteCells m_copyPasteCells;

        /// <summary>
        /// Body id given at construction; the FB paste paths test it with IsFunPou to reject
        /// pasting function blocks into a function POU.
        /// </summary>
        private ulong pasteBodyId = 0;

        private bool m_ShiftPasteMode;
        DeviceEntity[] copyFromInfos = null;
        bool m_PasteHead = false;

        /// <summary>
        /// Keyed by the runtime type of a copy-paste cell, so each concrete cell class maps to
        /// exactly one handler; the constructor fills both tables with the same nine cell types.
        /// </summary>
        private Dictionary<Type, CheckTo> m_CheckCommandDictionary;
        private Dictionary<Type, PasteTo> m_PasteCommandDictionary;

        #endregion

        /// <summary>
        /// Per-element paste bookkeeping keyed by element Id; the pair of flags is stored per Id.
        /// </summary>
        private Dictionary<Id, Tuple<bool, bool>> m_pasteWrapList = new Dictionary<Id, Tuple<bool, bool>>();
        /// <summary>
        /// Ids of elements already pasted; a set, so recording the same Id twice keeps one entry.
        /// </summary>
        private HashSet<Id> m_pastedIdList = new HashSet<Id>();
        /// <summary>
        /// Label cache in case copy-paste in same pou
        /// </summary>
        private Dictionary<string, CircuitElement> m_circuitElementCasheList = new Dictionary<string, CircuitElement>();

        /// <summary>
        /// Stores its collaborators and builds both dispatch tables; m_ladderModeler stays unset
        /// until a common-clipboard paste supplies it.
        /// </summary>
        internal PasteOperator(ulong bodyId, LadderViewModel ladderViewModel, PlatformAdapter platformAdapter)
        {
            pasteBodyId = bodyId;
            m_ladderViewModel = ladderViewModel;
            m_platformAdapter = platformAdapter;

            // Check table: one validation delegate per cell type, looked up by the cell's runtime
            // type.
            m_CheckCommandDictionary = new Dictionary<Type, CheckTo>()
            {
                { typeof(BlankCellCopyPasteCell)        , new CheckTo(CheckToBlankCellCopyPaste)        },
                { typeof(HLineCellCopyPasteCell)        , new CheckTo(CheckToHLineCellCopyPaste)        },
                { typeof(SingleCellCopyPasteCell)       , new CheckTo(CheckToSingleCellCopyPaste)       },
                { typeof(NoArgCellCopyPasteCell)        , new CheckTo(CheckToNoArgCellCopyPaste)        },
                { typeof(CommandCellCopyPasteCell)      , new CheckTo(CheckToCommandCellCopyPaste)      },
                { typeof(PointerCellCopyPasteCell)      , new CheckTo(CheckToPointerCellCopyPaste)      },
                { typeof(VariableCellCopyPasteCell)     , new CheckTo(CheckToVariableCellCopyPaste)     },
                { typeof(WrapCellCopyPasteCell)         , new CheckTo(CheckToWrapCellCopyPaste)         },
                { typeof(IstCellCopyPasteCell)          , new CheckTo(CheckToIstCellCopyPaste)          }
            };

            // Paste table: one paste delegate per cell type, with the same keys as the check
            // table, so any type that can be checked can also be pasted.
            m_PasteCommandDictionary = new Dictionary<Type, PasteTo>()
            {
                { typeof(BlankCellCopyPasteCell)        , new PasteTo(PasteToBlankCellElement)          },
                { typeof(HLineCellCopyPasteCell)        , new PasteTo(PasteToHLineCellElement)          },
                { typeof(SingleCellCopyPasteCell)       , new PasteTo(PasteToSingleCellElement)         },
                { typeof(NoArgCellCopyPasteCell)        , new PasteTo(PasteToNoArgCellElement)          },
                { typeof(CommandCellCopyPasteCell)      , new PasteTo(PasteToCommandCellElement)        },
                { typeof(PointerCellCopyPasteCell)      , new PasteTo(PasteToPointerCellElement)        },
                { typeof(VariableCellCopyPasteCell)     , new PasteTo(PasteToVariableCellElement)       },
                { typeof(WrapCellCopyPasteCell)         , new PasteTo(PasteToWrapCellElement)           },
                { typeof(IstCellCopyPasteCell)          , new PasteTo(PasteToIstCellElement)            }
            };
        }

        /// <summary>
        /// True when the data object holds either block-unit or cell-unit data; the cell-unit test
        /// only runs when the block-unit test fails.
        /// </summary>
        internal bool CheckPastability(IDataObject dataObject)
        {
            if (IsBlockUnit(dataObject) || IsCellUnit(dataObject))
            {
                return true;
            }
            return false;
        }


        #region Paste from Common ClipBoard
        /// <summary>
        /// Paste from Common ClipBoard
        /// </summary>
        internal void PasteFromCommonClipBoard(LadderModeler ladderModeler, Id blockId, GridPos viewPos, byte[] commonClipBoardData, uint partsType, ulong pouId)
        {
            // Any null input ends the call silently, with no exception and no element created, and
            // before m_ladderModeler is changed.
            if (commonClipBoardData == null || blockId == null || viewPos == null || ladderModeler == null)
            {
                return;
            }
            // Stored before dispatch so the FB helpers below, which use the field, act on the same
            // modeler as the branches that use the parameter.
            m_ladderModeler = ladderModeler;
        
            //device・label・unit label
            if (PartsType.Device == partsType || PartsType.Label == partsType || PartsType.Unit_Label == partsType)
            {
                // Variable parts: the element string is parsed into a Variable to pick its kind,
                // and an undefined label is handled as a device.
                using (var clipboard = new CClipboardElementId())
                {
                    clipboard.Deserialize(commonClipBoardData);
                    Variable variable = m_platformAdapter.UserStringToVariable(clipboard.ElementString, VariableType.COMMON_PARTS_VARIABLE);
                    VariableType variablekind = VariableType.AnyLabel;
                    if (variable is UndefinedLabel)
                    {
                        variablekind = VariableType.DEVICE;
                    }
                    else
                    {
                        variablekind = m_platformAdapter.GetVariableType(variable);
                    }
                        
                    string value = clipboard.ElementString;
                    // Label and unit label values get a leading apostrophe. A device is parsed
                    // again and turned into the back-end input string, so the stored value may
                    // differ from the typed text.
                    if (PartsType.Label == partsType || PartsType.Unit_Label == partsType)
                    {
                        value = "'" + clipboard.ElementString;
                    }
                    //setvariable 
                    else if (PartsType.Device == partsType)
                    {
                        Variable dev = m_platformAdapter.UserStringToVariable(clipboard.ElementString, VariableType.COMMON_PARTS_VARIABLE);
                        value = m_platformAdapter.VariableToBackEndInputString(dev);
                    }
                    // The raw element string and the derived value are both passed on, together
                    // with the chosen variable kind.
                    SetVariableElement(clipboard.ElementString, value, variablekind, blockId, viewPos);
                }
            }
            else if (PartsType.Operator == partsType)
            {
                // Instruction parts: the instruction is expanded with one placeholder per argument
                // and then validated before any element is created.
                using (var clipboard = new CClipboardInstructionId())
                {
                    clipboard.Deserialize(commonClipBoardData);

                    //no argment command & multi instruction
                    HashSet<CommandArgument> argList = new HashSet<CommandArgument>();
                    // The argument count comes from the platform by instruction id; an empty list
                    // gives zero arguments and adds no placeholders.
                    m_platformAdapter.GetInstructionArgList((int)clipboard.InstructId, ref argList);
                    int arglen = 0;
                    if (1 <= argList.Count)
                    {
                        arglen = argList.Count;
                    }

                    string str = clipboard.InstructString;

                    // For example, an instruction with two arguments becomes its name followed by
                    // two space-separated placeholder strings from the resource table.
                    for (int i = 0; i < arglen; i++)
                    {
                        str += " " + Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_SEGMENT148020);   //nondefine
                    }
                    int index = 0;
                    // A result of 0 means the expanded text is accepted; any other value leads to
                    // the INVALID_INSTRUCTION_OR_DEVICE_NAME exception below.
                    int result = m_platformAdapter.InstructionCheck(str, out index);

                    if (result == 0)
                    {
                        // The symbol lookup uses the bare instruction name, not the expanded text
                        // with placeholders.
                        bool isCmd = ViewCommon.CircuitSymbolList.ContainsKey(clipboard.InstructString);
                        // Names that are not circuit symbols, and symbols with two or more
                        // arguments, become command elements. A symbol with no arguments becomes a
                        // no-arg element, and one with one argument becomes a single element.
                        if (false == isCmd || (true == isCmd && 2 <= arglen))
                        {
                            m_ladderModeler.CreateCommandElement(blockId, viewPos, str, false, null);
                        }
                        else
                        {
                            if (0 == arglen)
                            {
                                m_ladderModeler.CreateNoArgElement(blockId, viewPos, str);
                            }
                            else
                            {
                                // The flag is true when the expanded text begins with the OR
                                // symbol's name.
                                m_ladderModeler.CreateSingleElement(blockId, viewPos, str, str.StartsWith(ViewCommon.CircuitSymbol.OR.ToString()), null);
                            }
                        }
                    }
                    else
                    {
                        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
                    }
                }
            }
            else if (PartsType.MLib == partsType || PartsType.SLib == partsType)
            {
                // SFC transition mode rejects this and every later FB or function branch except
                // the unit FB one, which applies only the function-POU check.
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }
                using (var clipboard1 = new CClipboardInstructionId())
                {
                    clipboard1.Deserialize(commonClipBoardData);

                    // The built-in is created first, so the FB/FUN type query and the definition
                    // lookups below can find it.
                    m_platformAdapter.CreateBuildInFunction((int)clipboard1.InstructId);

                    // Only the FB and FUN pou types are handled; any other type ends the branch
                    // without creating an element.
                    int FB_FUNtype = m_platformAdapter.GetFBFunType(clipboard1.InstructId);

                    //fb
                    if (PlatformAdapter.PouType_Fb == FB_FUNtype)
                    {
                        SetFB(clipboard1.InstructString, blockId, viewPos, pouId);
                    }
                    //fun
                    else if (PlatformAdapter.PouType_Fun == FB_FUNtype)
                    {
                        // A null definition from GetFunctionDef is passed straight to CreateFun,
                        // because this branch does no null check.
                        ladderModeler.CreateFun(blockId, m_platformAdapter.GetFunctionDef(clipboard1.InstructString), true);
                    }
                }
            }
            //Fun
            else if (PartsType.Fun == partsType)
            {
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }

                using (var clipboard2 = new CClipboardElementId())
                {
                    clipboard2.Deserialize(commonClipBoardData);
                    ladderModeler.CreateFun(blockId, m_platformAdapter.GetFunctionDef(clipboard2.ElementString), true);
                }
            }
            //fb
            else if (PartsType.Fb == partsType)
            {
                // A function block cannot go into a function POU, so the body id is tested before
                // the SFC mode test.
                if (m_platformAdapter.IsFunPou(this.pasteBodyId))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                }
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }
                using (var clipboard3 = new CClipboardElementId())
                {
                    clipboard3.Deserialize(commonClipBoardData);
                    SetFB(clipboard3.ElementString, blockId, viewPos, pouId);
                }
            }
            //unit fb
            else if (PartsType.Unit_Fb == partsType)
            {
                if (m_platformAdapter.IsFunPou(this.pasteBodyId))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                }

                using (var clipboard4 = new CClipboardUnitFB())
                {
                    clipboard4.Deserialize(commonClipBoardData);
                    // Only the parts name is passed on; SetUnitFB registers the unit FB itself,
                    // after the user confirms the dialog.
                    SetUnitFB(clipboard4.PartsName, blockId, viewPos, pouId);
                }
            }
            //library fb
            else if (PartsType.Library_Fb == partsType)
            {
                if (m_platformAdapter.IsFunPou(this.pasteBodyId))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                }
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }
                using (var clipboard5 = new CClipboardLibrary())
                {
                    clipboard5.Deserialize(commonClipBoardData);
                    // The whole deserialized library clipboard object is handed over, not just a
                    // name.
                    SetLibraryFb(clipboard5, blockId, viewPos, pouId);
                }
            }
            //library fun
            else if (PartsType.Library_Fun == partsType)
            {
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }
                using (var clip = new CClipboardLibrary())
                {
                    clip.Deserialize(commonClipBoardData);
                    string funName = clip.PartsName;

                    // The library function must be added to the project before its definition can
                    // be looked up; if adding fails, nothing is created and no error is raised.
                    if (!m_platformAdapter.AddLibraryFBFun(clip.LibraryFile, funName, pouId))
                    {
                        return;
                    }
                    FunctionDef functionDef = m_platformAdapter.GetFunctionDef(funName);
                    // A missing definition also ends the paste silently, unlike the MLib/SLib and
                    // Fun branches, which pass the lookup result on unchecked.
                    if (null == functionDef)
                    {
                        return;
                    }
                    ladderModeler.CreateFun(blockId, functionDef, true);
                }
            }
            else if (PartsType.Library_MotionControl_Fun == partsType)
            {
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }
                using (var clip = new CClipboardMCPartsLib())
                {
                    // Deserialize reports failure as false here, and the paste then stops
                    // silently.
                    if( false == clip.Deserialize(commonClipBoardData))
                    {
                        return;
                    }

                    ladderModeler.CreateFun(blockId, m_platformAdapter.GetFunctionDef(clip.PartsName), true);
                }
            }
            else if (PartsType.Library_MotionControl_Fb == partsType)
            {
                if (m_platformAdapter.IsFunPou(this.pasteBodyId))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_FUN_IN_FBPROGRAM);
                }
                if (m_platformAdapter.IsSFCTransitionMode())
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_TRAN_IN_FBPROGRAM);
                }
                using (var clip = new CClipboardMCPartsLib())
                {
                    if (false == clip.Deserialize(commonClipBoardData))
                    {
                        return;
                    }
                    SetFB(clip.PartsName, blockId, viewPos, pouId);
                }
            }
        }
        #endregion

        #region Paste FB

        /// <summary>
        /// Creates an FB instance: it looks up the definition, asks the user for an instance label
        /// in a modal dialog, registers that label and places the FB element.
        /// </summary>
        private void SetFB(string fbDefName, Id blockId, GridPos viewPos, ulong pouId)
        {
            FunctionBlockDef fbDef = m_platformAdapter.GetFunctionBlockDef(fbDefName);
            // If the definition name is unknown, the method returns before any dialog is shown, so
            // the user sees nothing.
            if (null == fbDef)
            {
                return;
            }

            // The dialog is given the POU name, the list of non-protected global labels and a
            // suggested instance name built from the POU id and FB data name.
            var param = new FBInstanceDialogParam(null, m_ladderViewModel, m_platformAdapter, pouId, blockId, viewPos, null, Rectangle.Empty, Rectangle.Empty, m_platformAdapter.GetPouElement(pouId).Name, m_platformAdapter.GetDataNameListByNonProtectGlobalLabelAndType(), m_platformAdapter.GetFBInstanceName(pouId, fbDef.DataName), fbDef.DataName);

            // The "add to last row" choice is loaded from the platform, and on success it is
            // written back, so it carries over to the next paste.
            param.IsAddedToLastRow = m_platformAdapter.GetIsAddedToLastRow();

            using (var dialog = new FBInstanceEditForm(param))
            {
                var result = dialog.ShowDialog();

                // Cancel or any other non-OK result ends the paste with no label, no element and
                // no change to the saved choice.
                if (DialogResult.OK != result)
                {
                    return;
                }

                Id HeaderId = m_platformAdapter.PouIdToHeaderId(fbDef.PouId);

                string labelName = "";
                // Global labels are chosen by a one-based index into the dialog's list; for
                // example, LabelIndex 1 reads element 0 and takes its second item as the name.
                if (LabelScope.Global == param.LabelReferences)
                {
                    labelName = param.GlobalLabelName[param.LabelIndex - 1].Item2;
                }
                else
                {
                    labelName = param.LocalLabelName;
                }

                Variable instance = null;
                // The platform fills instance by ref with the labelled variable, which is what
                // CreateFB receives; the header passed in belongs to the FB definition's POU.
                m_platformAdapter.SetFBInstanceLabel(param, HeaderId, labelName, false, ref instance);
                m_ladderModeler.CreateFB(blockId, instance, fbDef, true);
                m_platformAdapter.SetIsAddedToLastRow(param.IsAddedToLastRow);
            }
        }
        #endregion

        #region Paste UnitFB

        /// <summary>
        /// Works like SetFB, except that the dialog opens before the definition exists. The unit FB
        /// is registered only after OK, and only then is its definition looked up.
        /// </summary>
        private void SetUnitFB(string fbDefName, Id blockId, GridPos viewPos, ulong pouId)
        {
            // The suggested instance name comes from the unit-FB naming call, based on the part
            // name rather than a definition's data name.
            var param = new FBInstanceDialogParam(null, m_ladderViewModel, m_platformAdapter, pouId, blockId, viewPos, null, Rectangle.Empty, Rectangle.Empty,m_platformAdapter.GetPouElement(pouId).Name, m_platformAdapter.GetDataNameListByNonProtectGlobalLabelAndType(), m_platformAdapter.GetUnitFBInstanceName(pouId, fbDefName), fbDefName);
            param.IsAddedToLastRow = m_platformAdapter.GetIsAddedToLastRow();

            using (var dialog = new FBInstanceEditForm(param))
            {
                var result = dialog.ShowDialog();

                if (DialogResult.OK != result)
                {
                    return;
                }

                // Registering happens only on OK, so cancelling leaves the project without the
                // unit FB.
                PlatformAdapter.AddUnitFB(fbDefName);
                FunctionBlockDef fbDef = m_platformAdapter.GetFunctionBlockDef(fbDefName);
                // If the definition still cannot be found, the paste ends after the user has
                // already confirmed the dialog; no label is registered and the last-row choice is
                // not saved.
                if (null == fbDef)
                {
                    return;
                }

                string labelName = "";
                // Label selection is the same as in SetFB: one-based index for global labels, the
                // typed local name otherwise.
                if (LabelScope.Global == param.LabelReferences)
                {
                    labelName = param.GlobalLabelName[param.LabelIndex - 1].Item2;
                }
                else
                {
                    labelName = param.LocalLabelName;
                }
                Id headerId = m_platformAdapter.PouIdToHeaderId(fbDef.PouId);

                Variable instance = null;
                // Label registration and element creation happen in the same order as in SetFB,
                // followed by saving the last-row choice.
                m_platformAdapter.SetFBInstanceLabel(param, headerId, labelName, false, ref instance);
                m_ladderModeler.CreateFB(blockId, instance, fbDef, true);
                m_platformAdapter.SetIsAddedToLastRow(param.IsAddedToLastRow);
            }
        }
        #endregion
    }
}
