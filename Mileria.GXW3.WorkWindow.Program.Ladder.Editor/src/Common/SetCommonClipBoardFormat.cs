/*
 * Builds the LD/SFC clipboard payload from a list of selected view cells and attaches it to a
 * Windows Forms data object. SetClipBoardFormat looks up a handler for each cell's renderer key in
 * a static table and collects the serialized entry each handler returns into one CClipboardFormat
 * container. IST cells are handled separately because one IST cell can yield several entries.
 * Handlers reduce a cell to a device, label, instruction, library or function entry through the
 * PlatformAdapter and serialize it with the matching clipboard entry class. Data is placed on the
 * data object only when at least one entry was produced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using IUnknown = System.IntPtr;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using PartsType = Mileria.GXW3.Utility.Managed.ClipboardFormat.PartsType;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using IElement = Mileria.GXW3.Entity.Managed.Framework.IElement;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using Mileria.GXW3.Controller.Action.Managed;
using System.IO;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common
{
    /// <summary>
    /// Class that defines a method to create clipboard data commonly used by LD and SFC.
    /// </summary>
    
    internal class SetCommonClipBoardFormat
    {
        

        /// <summary>
        /// Each handler turns one cell into one serialized clipboard entry, or returns null when
        /// the cell has nothing to copy, in which case the caller adds nothing for it.
        /// </summary>
        delegate byte[] SetClipBoard(ViewCell cell, PlatformAdapter adapter, ulong bodyId);
        /// <summary>
        /// Maps renderer keys to handlers. The nine contact and coil keys share the single-cell
        /// handler because each reduces to a device or label name. Keys absent from this table,
        /// other than the IST key handled in SetClipBoardFormat, are skipped without error. Each
        /// handler checks the cell's concrete type and throws if it does not match the key.
        /// </summary>
        private static Dictionary<LadderViewCellCommon.ViewCellKey, SetClipBoard> m_clipBoardFormat = new Dictionary<LadderViewCellCommon.ViewCellKey, SetClipBoard>()
        {
            { LadderViewCellCommon.ViewCellKey.LDCellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.LDICellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.LDFCellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.LDFICellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.LDPCellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.LDPICellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.EGPCellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.EGFCellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.CoilCellKey, new SetClipBoard(SetClipBoardSingleCell) },
            { LadderViewCellCommon.ViewCellKey.PointerCellKey, new SetClipBoard(SetClipBoardPtr) },
            { LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new SetClipBoard(SetClipBoardArgument) },
            { LadderViewCellCommon.ViewCellKey.VariableCellKey, new SetClipBoard(SetClipBoardFBVar) },
            { LadderViewCellCommon.ViewCellKey.CommandCellKey, new SetClipBoard(SetClipBoardFormatCommand) },
            { LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, new SetClipBoard(SetClipBoardFB) },
            { LadderViewCellCommon.ViewCellKey.FunctionCellKey, new SetClipBoard(SetClipBoardFun) }
        };



        /// <summary>
        /// Set the clipboard data. 
        /// </summary>
        /// <param name="cellList">Copy data</param>
        /// <param name="adapter">PlatformAdapter</param>
        /// <param name="dataObject">DataObject for setting the clipboard data. </param>
        /// <param name="bodyId">Current body ID. </param>
        /// <param name="datatype">data type</param>
        /// <param name="dataTypeName">data type name</param>
        internal static void SetClipBoardFormat(List<ViewCell> cellList, PlatformAdapter adapter,
                                                IDataObject dataObject, ulong bodyId, uint datatype, string dataTypeName)
        {

            // Any exception is caught and discarded and the method returns normally, so one
            // failing cell abandons the whole copy. This includes the programming-error exceptions
            // the handlers throw on a key/type mismatch.
            try
            {
                string bodyName = string.Empty;


                SetClipBoard method = null;
                
                MemoryStream TempStream;
        
                // The container is tagged with the LD body type, the caller's data type and the
                // current process id. The using block disposes it after serialization.
                using (CClipboardFormat clipformat = new CClipboardFormat(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody,
                                                     datatype, (uint)System.Diagnostics.Process.GetCurrentProcess().Id))
                {
                    // Stays false when every cell is unknown, every handler returns null, or every
                    // IST cell yields no device or label entries.
                    bool isSuccess = false;
                    foreach (ViewCell viewCell in cellList)
                    {
                        // A miss in the table falls through to the IST check, and any other
                        // unknown key is ignored.
                        if (m_clipBoardFormat.TryGetValue(viewCell.RendererKey, out method))
                        {
                            byte[] dataArray = method(viewCell, adapter, bodyId);

                            // A null result, for example from a pointer cell whose variable is
                            // unset, adds nothing and leaves isSuccess unchanged.
                            if (dataArray != null)
                            {
                                clipformat.AddBinary(dataArray);
                                isSuccess = true;
                            }
                        }
                        else if (LadderViewCellCommon.ViewCellKey.IstCellKey == viewCell.RendererKey)
                        {
                            // The IST handler fills a list instead of returning one array because
                            // a single IST block can produce several entries. They are appended in
                            // the order produced.
                            List<byte[]> baryList = new List<byte[]>();

                            // The result is OR-ed in. An IST cell that yields no entries keeps
                            // success recorded by earlier cells, and an IST cell that
                            // yields entries sets it even if earlier cells gave nothing.
                            isSuccess |= SetClipBoardIst(viewCell, bodyId, ref baryList);
                            foreach (byte[] strArray in baryList)
                            {
                                clipformat.AddBinary(strArray);
                            }
                        }
                    }              
                    // With no entries, nothing is stored under dataTypeName by this call.
                    if (!isSuccess)
                    {
                        return;
                    }
                    // The serialized container is wrapped in a MemoryStream and stored under the
                    // caller-supplied format name.
                    TempStream = new MemoryStream(clipformat.Serialize());
                    dataObject.SetData(dataTypeName, TempStream);
                }
            }
            catch
            {
            }
             
        }

        /// <summary>
        /// SetClipBoard format ( single cell )
        /// </summary>
        /// <param name="cell">ViewCell</param>
        /// <param name="adapter">PlatformAdapter</param>
        /// <param name="bodyId">bodyId</param>
        /// <returns>byte array</returns>
        private static byte[] SetClipBoardSingleCell(ViewCell cell, PlatformAdapter adapter, ulong bodyId)
        {
            // Fails when the table maps a key to the wrong handler. The exception reaches
            // SetClipBoardFormat's catch and cancels the copy.
            if (cell == null || !(cell is SingleCellElementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            SingleCellElementViewCell singleCell = (SingleCellElementViewCell)cell;

            // Both names are passed on; SetClipBoardText uses the label when it is non-empty and
            // otherwise the device.
            return SetClipBoardText(singleCell.DeviceName, singleCell.LabelName, adapter, bodyId, singleCell.LabelInfo);
        }

        /// <summary>
        /// SetClipBoard format ( argument name )
        /// </summary>
        /// <param name="cell">ViewCell</param>
        /// <param name="adapter">PlatformAdapter</param>
        /// <param name="bodyId">bodyId</param>
        /// <returns>byte array</returns>
        private static byte[] SetClipBoardArgument(ViewCell cell, PlatformAdapter adapter, ulong bodyId)
        {
            if (cell == null || !(cell is ArgumentViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ArgumentViewCell argCell = (ArgumentViewCell)cell;

            return SetClipBoardText(argCell.DeviceName,argCell.LabelName,adapter,bodyId,argCell.LabelInfo);
        }

        /// <summary>
        /// Copies a pointer cell like a single cell, except that a pointer with no variable
        /// assigned yields null and contributes no entry.
        /// </summary>
        private static byte[] SetClipBoardPtr(ViewCell cell, PlatformAdapter adapter, ulong bodyId)
        {
            if (cell == null || !(cell is PointerViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            PointerViewCell argCell = (PointerViewCell)cell;

            if (argCell.Pointer.Variable == null )
            {
                return null;
            }

            return SetClipBoardText(argCell.DeviceName, argCell.LabelName, adapter, bodyId, argCell.LabelInfo);
        }

        /// <summary>
        /// Copies a variable cell as a device or label entry, in the same way as the single-cell
        /// and argument handlers.
        /// </summary>
        private static byte[] SetClipBoardFBVar(ViewCell cell, PlatformAdapter adapter, ulong bodyId)
        {
            if (cell == null || !(cell is VariableViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            VariableViewCell argCell = (VariableViewCell)cell;

            return SetClipBoardText( argCell.DeviceName, argCell.LabelName, adapter, bodyId, argCell.LabelInfo );
        }
        /// <summary>
        /// SetClipBoard format ( Device or label string ) 
        /// </summary>
        /// <param name="dataName">dataName as string</param>
        /// <param name="clipboardDataType">clipboardDataType</param>
        /// <returns>byte array</returns>
        private static byte[] SetClipBoardText(string dataName,uint clipboardDataType)
        {
            // Builds a plain text entry with no element id, tagged with the caller's parts type;
            // in this class it serves process functions.
            using (CClipboardText clipTex = new CClipboardText())
            {
                clipTex.DataType = clipboardDataType;
                clipTex.TextString = dataName;
                return clipTex.Serialize();
            }

        }

        /// <summary>
        /// Builds an element-id entry for a device or label. A null or empty label selects the
        /// device branch, which identifies the entry by the body id; otherwise the label branch
        /// identifies it by a label element id.
        /// </summary>
        private static byte[] SetClipBoardText(string device, string label, PlatformAdapter adapter, ulong ldBodyId, LabelInfo info)
        {
            using (CClipboardElementId clipTex = new CClipboardElementId())
            {
                if (string.IsNullOrEmpty(label))
                {

                    clipTex.ElementId = ldBodyId;
                    clipTex.ElementString = device;
                    clipTex.DataType = PartsType.Device;

                    // If the body's function mode has the SFC action or SFC transition bit set,
                    // the device is tied to the owning POU, so the POU's id replaces the body id.
                    // This applies only when both the body and the parent POU are found.
                    IBody currentBody = adapter.GetBodyElement(ldBodyId);
                    IPou tempParentElement = adapter.GetParentPouElement(ldBodyId);

                    if (tempParentElement != null && currentBody != null
                        && (((IProjectData)currentBody).FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) != 0)
                    {
                        clipTex.ElementId = ((IElement)adapter.GetParentPouElement(ldBodyId)).Id;
                    }
                }
                else
                {
                    // Starts with the id stored in the cell's label info, then prefers the id of
                    // the instance label resolved from the label text when one is found. Without
                    // label info the id is 0 and no lookup is made.
                    if (null != info)
                    {
                        clipTex.ElementId = info.LabelId.ElementId;
                        DefinedLabel lbl = adapter.GetInstanceLabel(adapter.UserStringToVariable(label, VariableType.Label), false);
                        if (lbl != null)
                        {
                            clipTex.ElementId = lbl.Id.ElementId;
                        }
                    }
                    else
                    {
                        clipTex.ElementId = 0;
                    }
                    clipTex.ElementString = label;
                    clipTex.DataType = PartsType.Label;
                }
                return clipTex.Serialize();
            }

        }
        

        /// <summary>
        /// Builds an instruction entry for a command cell. The id is looked up from the cell's
        /// command name, after translator conversion, together with its argument count. The stored
        /// name is rebuilt from the element's operator.
        /// </summary>
        private static byte[] SetClipBoardFormatCommand(ViewCell cell, PlatformAdapter adapter, ulong ldBodyId)
        {
            if (cell == null || !(cell is CommandViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CommandViewCell command = (CommandViewCell)cell;

            string tempCommand = UserStringToCircuitElementTranslator.ConvCommandName(command.CommandName);
            int commandId = adapter.GetInstructionID(tempCommand, command.ArgumentCount);

            return SetClipBoardInstruction(EditorCommon.ConvCommandName(adapter.OperatorToUserString(command.Element.Operator)), (uint)commandId,
                           adapter, PartsType.Instruction);
        }

        /// <summary>
        /// Copies an FB instance cell as a label entry named by the instance name. Its label info
        /// comes from the variable the instance name resolves to.
        /// </summary>
        private static byte[] SetClipBoardFB(ViewCell cell, PlatformAdapter adapter, ulong bodyId)
        {
            if (cell == null || !(cell is FunctionBlockViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            FunctionBlockViewCell functionBlock = (FunctionBlockViewCell)cell;

            Variable funInstanceVariable = adapter.UserStringToVariable(functionBlock.InstanceName, VariableType.Label);

            // For an array element, the whole array is used, so the label info comes from the
            // array's declaration rather than from the element.
            if (funInstanceVariable is ArrayMember)
            {
                funInstanceVariable = (funInstanceVariable as ArrayMember).Array;
            }

            LabelInfo info = adapter.GetLabelInfo((Mileria.GXW3.Domain.Managed.Lang.Label)funInstanceVariable);

            // The device argument is empty, so with a non-empty instance name the label branch of
            // SetClipBoardText is taken.
            return SetClipBoardText(string.Empty, functionBlock.InstanceName,adapter, bodyId, info);
           

        }

        /// <summary>
        /// Classifies the function name in a fixed order: library id first, then process FB/FUN,
        /// then user function id. The first match decides the entry kind.
        /// </summary>
        private static byte[] SetClipBoardFun(ViewCell cell, PlatformAdapter adapter, ulong bodyId)
        {
            if (cell == null || !(cell is FunctionViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            FunctionViewCell function = (FunctionViewCell)cell;
            int mslibId = 0;

            // A name that has a library id becomes an MLib instruction entry, and the later checks
            // are not reached.
            if (adapter.GetMSLibID(function.DataName, out mslibId))
            {
                return SetClipBoardInstruction(function.DataName, (uint)mslibId, adapter, PartsType.MLib);
            }

            if (adapter.IsProcessFBFUN(function.DataName))
            {
                // Process functions are copied as plain text with no id.
                return SetClipBoardText(function.DataName, PartsType.Process_Fun);
            }


            // Any remaining name is treated as a user function and carries the function element
            // id.
            ulong functionId = adapter.GetFunId(function.DataName);

            return SetClipBoardElementID(function.DataName, functionId, adapter, PartsType.Fun);
        }
        /// <summary>
        /// SetClipBoard format ( instructionName with instructionID ) under case of instruction type
        /// </summary>
        /// <param name="instructionName">instruction name</param>
        /// <param name="instructionId">instruction ID</param>
        /// <param name="adapter">PlatformAdapter</param>
        /// <param name="partsType">PartsType</param>
        /// <returns>byte array</returns>
        private static byte[] SetClipBoardInstruction(string instructionName, uint instructionId, PlatformAdapter adapter, uint partsType)
        {
            // Serializes a name plus a numeric instruction id, tagged with the parts type the
            // caller chose (Instruction for commands, MLib for library functions).
            using (CClipboardInstructionId clipInst = new CClipboardInstructionId())
            {
                clipInst.InstructString = instructionName;
                clipInst.InstructId = instructionId;
                clipInst.DataType = partsType;
                return clipInst.Serialize();
            }
        }
        /// <summary>
        /// SetClipBoard format (instructionName with ElementID ) under case of user defined FB or ST instruction type
        /// </summary>
        /// <param name="pouName">name</param>
        /// <param name="elementId">elementId</param>
        /// <param name="adapter">PlatformAdapter</param>
        /// <param name="partsType">PartsType</param>
        /// <returns>byte array</returns>
        private static byte[] SetClipBoardElementID(string pouName, ulong elementId, PlatformAdapter adapter, uint partsType)
        {
            // Serializes a name plus a 64-bit element id; in this class it is used for user
            // functions.
            using (CClipboardElementId clipFB = new CClipboardElementId())
            {
                clipFB.ElementString = pouName;
                clipFB.ElementId = elementId;
                clipFB.DataType = partsType;
                return clipFB.Serialize();
            }

        }


        /// <summary>
        /// SetClipBoard format ( IST Cell )
        /// </summary>
        /// <param name="cell">ViewCell</param>
        /// <param name="bodyId">bodyId</param>
        /// <param name="clipformat">clipboard data list</param>
        /// <returns>true if any data was added</returns>
        private static bool SetClipBoardIst(ViewCell cell, ulong bodyId, ref List<byte[]> clipformat)
        {
            // Becomes true once any device or label entry is appended to the list.
            var isSuccess = false;
            if (cell == null || !(cell is IstViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            var istCell = cell as IstViewCell;
            // The ST editor control exists only to compute the IST block's registration info. It
            // is disposed on both the failure path and the success path.
            StEditorControl stEditerControl = new StEditorControl();
            try
            {
                // The control is created, pointed at the IST block by its id, and only then asked
                // for its registration info.
                stEditerControl.CreateControl();
                stEditerControl.SetStBodyId(istCell.IstBlockId);

                // Each item carries a data kind, a name and an element id, which map directly onto
                // one entry.
                foreach (ST_AUTO_REGIST_INFO info in stEditerControl.CreateRegistInfo())
                {                 
                    using (CClipboardElementId cid = new CClipboardElementId())
                    {
                        // Device entries are sent as devices and labels as labels.
                        // Any other data kind is ignored.
                        if (WatchDataKind.DEVICE == info.DataKind)
                        {                           
                            cid.ElementString = info.DataName;
                            cid.DataType = PartsType.Device;
                            cid.ElementId = info.ElementID;
                            clipformat.Add(cid.Serialize());
                            isSuccess = true;
                        }
                        else if (WatchDataKind.LABEL == info.DataKind)
                        {
                            cid.ElementString = info.DataName;
                            cid.DataType = PartsType.Label;
                            cid.ElementId = info.ElementID;
                            clipformat.Add(cid.Serialize());
                            isSuccess = true;
                        }
                    }
                }
            }
            catch
            {
                stEditerControl.Dispose(); // guard resource leak
                // The rethrown exception reaches SetClipBoardFormat's catch, so entries already
                // added to the list are dropped along with the rest of the copy.
                throw;
            }
           
            stEditerControl.Dispose(); // guard resource leak
            return isSuccess;
        }
    }
}
