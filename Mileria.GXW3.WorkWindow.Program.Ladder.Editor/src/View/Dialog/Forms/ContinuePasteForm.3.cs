/*
 * Fills and maintains the grid of the continuous paste dialog from the devices found in copied
 * ladder cells, and places the dialog beside the source cell. CreateGridRecord parses each device
 * text of a cell and drops deny-listed symbols, boolean and time literals, wrap symbols and labels
 * the platform marks as not incrementable. The first occurrence of each key becomes a root entity
 * with its own grid row in m_RootEntitys. Later occurrences become children that copy the root's
 * increment settings. For compound variables, CreateIncrementNumListForCompoundVariable walks the
 * variable's structure to build one increment number per incrementable part. FindError later maps
 * grid rows back to those roots through the same key scheme, and the RepeatXxx helpers visit and
 * count the copied cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using ElementType = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation.ElementType;
using DeviceEntity = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation.DeviceEntity;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using static Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;



namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// Continuous paste form.
    /// </summary>
    partial class ContinuePasteForm : Form
    {
        /// <summary>
        /// Appends increment numbers to IncrementNum in traversal order, one per incrementable leaf
        /// of a compound variable; a non-compound var adds nothing. A leaf that may move gets
        /// numeb, a fixed leaf gets 0. Example: A[i] with a plain array label and a plain index,
        /// isAllSetZero false, gives [0, 1]: the array name stays fixed and only the last index is
        /// incremented.
        /// </summary>
        private void CreateIncrementNumListForCompoundVariable(Variable var, List<Nullable<int>> IncrementNum, bool isAllSetZero)
        {
            // numeb is the value given to the leaf that is allowed to move: 0 when the caller asks
            // for everything to stay fixed, otherwise 1.
            int numeb = -1;
            if (isAllSetZero) 
            {
                numeb = 0;
            }
            else
            {
                numeb = 1;
            }

            if (var is CompoundVariable)
            {
                if (var is ArrayMember)
                {
                    // A compound array expression is recursed with isAllSetZero true, so every
                    // leaf inside the array part gets 0; only the index part can receive a
                    // non-zero entry.
                    if ((var as ArrayMember).Array is CompoundVariable) //Recalculation of Array
                    {
                        CreateIncrementNumListForCompoundVariable((var as ArrayMember).Array, IncrementNum, true);
                    }
                    else if (!m_param.PlatformAdapter.IsNotIncrementableLabel((var as ArrayMember).Array))
                    {
                        // A plain array label is always fixed at 0. A label the platform calls not
                        // incrementable adds no entry at all, which shortens the list rather than
                        // inserting a placeholder.
                        IncrementNum.Add(0);
                    }

                    // counter identifies the last index, the only one that may receive numeb.
                    // Example: A[i, j] with plain labels and isAllSetZero false yields [0, 0, 1].
                    int counter = 0;
                    //Recalculation of Index
                    foreach (Variable v in (var as ArrayMember).Indices)
                    {
                        // Count() is re-evaluated on every pass; the result is the same each time
                        // because Indices is only read in this loop.
                        if (counter == (var as ArrayMember).Indices.Count() - 1) //Last index
                        {
                            if (v is CompoundVariable) //Recalculation of Index
                            {
                                // A compound last index keeps the caller's flag, so its own
                                // innermost last leaf can still receive 1.
                                CreateIncrementNumListForCompoundVariable(v, IncrementNum, isAllSetZero);
                            }
                            else if (!m_param.PlatformAdapter.IsNotIncrementableLabel(v))
                            {
                                IncrementNum.Add(numeb);
                            }
                        }
                        else
                        {
                            if (v is CompoundVariable) //Recalculation of Index
                            {
                                // Non-last compound indices are recursed with true, so every leaf
                                // in them stays 0.
                                CreateIncrementNumListForCompoundVariable(v, IncrementNum, true);
                            }
                            else if (!m_param.PlatformAdapter.IsNotIncrementableLabel(v))
                            {
                                IncrementNum.Add(0);
                            }
                        }
                        counter++;
                    }
                }
                else if (var is ModifiedVariable)
                {
                    Variable baseV = (var as ModifiedVariable).Base;
                    Variable modifier = (var as ModifiedVariable).Modifier;

                    //Include CompoundVariable
                    if ((var as ModifiedVariable).Base is CompoundVariable) //Recalculation of Base
                    {
                        // With a DotsConst modifier the base is frozen (recursed with true) and
                        // the modifier itself receives the moving value below. With any other
                        // modifier the base keeps the caller's flag.
                        if ((var as ModifiedVariable).Modifier is DotsConst) //Modifier is DotsConst.
                        {
                            CreateIncrementNumListForCompoundVariable((var as ModifiedVariable).Base, IncrementNum, true);
                        }
                        else
                        {
                            CreateIncrementNumListForCompoundVariable((var as ModifiedVariable).Base, IncrementNum, isAllSetZero);
                        }
                    }

                    else if (!m_param.PlatformAdapter.IsNotIncrementableLabel(baseV))
                    {
                        // A plain incrementable base gets 0 when a DotsConst modifier follows,
                        // otherwise numeb.
                        if ((var as ModifiedVariable).Modifier is DotsConst) //Modifier is DotsConst.
                        {
                            IncrementNum.Add(0);
                        }
                        else
                        {
                            IncrementNum.Add(numeb);
                        }
                    }

                    // The modifier entry comes after all base entries. A DotsConst always adds 1,
                    // even when isAllSetZero is true, and a Device modifier adds 0. Any other
                    // modifier type adds nothing. Example: a plain base with a DotsConst modifier
                    // gives [0, 1].
                    if ((var as ModifiedVariable).Modifier is DotsConst) //Modifier is DotsConst.
                    {
                        IncrementNum.Add(1);
                    }
                    else if (modifier is Device) //Modifier is Device.
                    {
                        IncrementNum.Add(0);
                    }
                }
                else if (var is InstanceMember)
                {
                    // Only the block part of an instance member produces entries; the member
                    // itself adds none.
                    if ((var as InstanceMember).Block is CompoundVariable) //Recalculation of Block
                    {
                        CreateIncrementNumListForCompoundVariable((var as InstanceMember).Block, IncrementNum, isAllSetZero);
                    }
                    else if (!m_param.PlatformAdapter.IsNotIncrementableLabel((var as InstanceMember).Block))
                    {
                        IncrementNum.Add(numeb);
                    }
                }
                else if (var is BlockVariable)
                {
                    // The block part of a BlockVariable is always fixed: it is recursed with true,
                    // or a plain block adds 0 without the incrementable-label check used
                    // elsewhere.
                    Variable blockContainer = (var as BlockVariable).Block;
                    Variable entryContainer = (var as BlockVariable).Entry;

                    //Include CompoundVariable
                    if (blockContainer is CompoundVariable)
                    {
                        CreateIncrementNumListForCompoundVariable(blockContainer, IncrementNum, true);
                    }
                    else
                    {
                        IncrementNum.Add(0);
                    }

                    //Include CompoundVariable
                    if (entryContainer is CompoundVariable)
                    {
                        // The entry part is recursed with false whatever the caller passed, so its
                        // last leaf can receive 1. A plain entry receives numeb instead.
                        CreateIncrementNumListForCompoundVariable(entryContainer, IncrementNum, false);
                    }
                    else
                    {
                        IncrementNum.Add(numeb);
                    }
                }
            }
        }


        /// <summary>
        /// Handles error code.
        /// </summary>
        /// <param name="devEntity">Target data.</param>
        /// <param name="errCode">Error code.</param>
        private void HoldError(DeviceEntity devEntity, LDApplicationException.ErrorCode errCode)
        {
            // Marks the entity as failed. UpdateGridRecord uses HasError to paint the row, and
            // FindError uses it to report ErrCode.
            devEntity.HasError = true;
            devEntity.ErrCode = errCode;
        }

        /// <summary>
        /// Release error code.
        /// </summary>
        /// <param name="devEntity">Tareget data.</param>
        private void ReleaseError(DeviceEntity devEntity)
        {
            // Only the flag is cleared; ErrCode keeps its last value, and it is read only while
            // HasError is true.
            devEntity.HasError = false;
        }


        /// <summary>
        /// Update GridRecord.
        /// </summary>
        /// <param name="row">Tareget index.</param>
        /// <param name="devEntity">Target data.</param>
        private void UpdateGridRecord(int row, DeviceEntity devEntity)
        {
            // On error the row turns red and the incremented-value column shows a resource
            // message. The IncrementNum column is not rewritten, so it keeps whatever was shown
            // before.
            if (devEntity.HasError)
            {
                m_grid.Rows[row].StyleNew.ForeColor = Color.Red;
                m_grid.SetData(row, (int)Column.IncrementedValue, m_ResMng.GetString(GXW3StringID.IDS_2002021));
            }
            else
            {
                m_grid.SetData(row, (int)Column.IncrementedValue, devEntity.IncrementedValue);
                m_grid.SetData(row, (int)Column.IncrementNum, devEntity.IncrementNum);
                // On success both columns are rewritten and the colour is set back to black,
                // undoing any earlier red state of the same row.
                m_grid.Rows[row].StyleNew.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Creates the data.
        /// </summary>
        /// <param name="cell">Target circuit data.</param>
        /// <param name="CommentList">Common comment dictionary.</param>
        private void CreateGridRecord(CopyPasteCell cell, Dictionary<string, string> CommentList)
        {
            try
            {
                DeviceEntity[] devEntities = null;

                // GetEntitys yields the device entities of the cell; a null array or null slots
                // simply produce no rows.
                devEntities = GetEntitys(cell);

                if (devEntities != null)
                {
                    //Whether the project is a safety project.
                    var IsSafetyProject = m_param.PlatformAdapter.IsSafetyProject();

                    // GetLength(0) of this one-dimensional array equals its length.
                    var count = devEntities.GetLength(0);
                    for (int i = 0; i < count; i++)
                    {
                        if (devEntities[i] != null)
                        {
                            // Each device text is parsed into a Variable so the checks below can
                            // look at its structure and symbol.
                            Variable varbiable = m_param.PlatformAdapter.UserStringToVariableNoCashe(devEntities[i].Value, VariableType.NONE);

                            //Additional target exception processing is performed.
                            var isException = false;
                            if (varbiable is AbstractDevice)
                            {
                                // Devices whose symbol is in DenyDeviceSymbol are excluded from
                                // the grid.
                                if (DenyDeviceSymbol.Contains((varbiable as AbstractDevice).Symbol))
                                {
                                    isException = true;
                                }
                                else
                                {
                                    // Literal texts are excluded as well: exactly TRUE or FALSE,
                                    // or anything starting with T# or TIME# in any letter case.
                                    if ((varbiable as AbstractDevice).Text != null && ((varbiable as AbstractDevice).Text.Equals("TRUE") || (varbiable as AbstractDevice).Text.Equals("FALSE") || (varbiable as AbstractDevice).Text.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith("T#") || (varbiable as AbstractDevice).Text.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith("TIME#")))
                                    {
                                        isException = true;
                                    }
                                }
                            }
                            if (!isException)
                            {
                                // The key is the device text, so every repeat of the same text in
                                // the copied cells maps onto a single root row.
                                string key = CreateRootEntitysKey(devEntities[i].DeviceType, devEntities[i].Value); //Keyname of the root element for the dictionary.

                                //Wrap symbols are not incremented.
                                if (devEntities[i].DeviceType != ElementType.WrapSymbol)
                                {
                                    //Labels that cannot be incremented are not listed.
                                    if (!m_param.PlatformAdapter.IsNotIncrementableLabel(varbiable))
                                    {
                                        //Root element
                                        if (!m_RootEntitys.ContainsKey(key))
                                        {
                                            var hasIncValue = false;

                                            //Increment value recorded.
                                            if (ViewData.InclementNums.ContainsKey(key))
                                            {
                                                devEntities[i].IncrementNum = ViewData.InclementNums[key].First().Value;
                                                hasIncValue = true;
                                            }
                                            //Record the common comment corresponding to the root element.
                                            string commonComment = "";
                                            // The common comment is looked up by the raw device
                                            // text; a device without an entry gets an empty
                                            // string.
                                            if (CommentList.ContainsKey(devEntities[i].Value))
                                            {
                                                commonComment = CommentList[devEntities[i].Value];
                                            }
                                            
                                            if (varbiable is CompoundVariable) //Additional CompoundVariable for Submit.
                                            {
                                                if (hasIncValue)
                                                {
                                                    // A saved list is reused as the compound list.
                                                    // Otherwise a fresh list is built from the
                                                    // variable's structure with isAllSetZero false, so
                                                    // the last index or DotsConst part moves.
                                                    devEntities[i].compoundVariableIncrementNum = ViewData.InclementNums[key];
                                                }
                                                else
                                                {
                                                    this.CreateIncrementNumListForCompoundVariable(varbiable, devEntities[i].compoundVariableIncrementNum, false);
                                                }
                                                // Each increment number is copied into a tuple with
                                                // a false flag, which
                                                // SetCompoundVariableChildGridItem uses to build the
                                                // child rows. A null entry would make inc.Value
                                                // throw, which the outer catch turns into
                                                // PROGRAMMING_ERROR.
                                                List<Tuple<int, bool>> compoundVariableIncrementNum = new List<Tuple<int, bool>>();
                                                foreach (var it in devEntities[i].compoundVariableIncrementNum)
                                                {
                                                    var inc = it as Nullable<int>;
                                                    int IncValue = inc.Value;
                                                    compoundVariableIncrementNum.Add(Tuple.Create(IncValue, false));
                                                }
                                                
                                                // A compound variable with no incrementable part
                                                // gets no row, is not stored as a root and is not
                                                // added to DeviceList. A later occurrence with the
                                                // same key therefore goes through this path again.
                                                if (devEntities[i].compoundVariableIncrementNum.Count == 0)
                                                {
                                                    continue;
                                                }
                                                
                                                //It adds the statement of the root.
                                                AddGridItemForCompoundVariable(devEntities[i], m_grid.Rows.Count, true, IsSafetyProject, commonComment);
                                                m_RootEntitys.Add(key, devEntities[i]); //Saves the root element.
                                                int baseIndex = m_grid.Rows.Count - 1;
                                                
                                                //Set Additional Child device.
                                                this.SetCompoundVariableChildGridItem(devEntities[i], compoundVariableIncrementNum, cell, baseIndex, ref varbiable, IsSafetyProject, CommentList);
                                            }
                                            else
                                            {
                                                //Variables that can be Increment.
                                                //It adds the statement of the root.
                                                if (!hasIncValue)
                                                {
                                                    // A plain variable with no saved increment starts at
                                                    // an increment of 1.
                                                    devEntities[i].IncrementNum = 1;
                                                }

                                                bool readOnly = m_param.PlatformAdapter.IsReadOnlyGlobalLabel(varbiable);

                                                this.AddGridItem(devEntities[i], m_grid.Rows.Count, true, IsSafetyProject, readOnly, commonComment);
                                                m_RootEntitys.Add(key, devEntities[i]); //Saves the root element.
                                                // A failure to compute the incremented value is
                                                // recorded on the entity instead of being thrown.
                                                // The row is still added and shown in red, and
                                                // FindError can report it later.
                                                try
                                                {
                                                    this.UpdateIncrementNumber(devEntities[i], devEntities[i].IncrementNum.ToString());
                                                    this.ReleaseError(devEntities[i]);

                                                }
                                                catch (LDApplicationException aex)
                                                {
                                                    this.HoldError(devEntities[i], aex.Code);
                                                }

                                                // The row just added by AddGridItem is always the
                                                // last one, hence Rows.Count - 1.
                                                this.UpdateGridRecord(m_grid.Rows.Count - 1, devEntities[i]);
                                            }
                                        }
                                        else
                                        {
                                            //Childdata of the device.
                                            devEntities[i].IncrementNum = m_RootEntitys[key].IncrementNum;
                                            devEntities[i].IncrementedValue = m_RootEntitys[key].IncrementedValue;
                                            if (m_RootEntitys[key].compoundVariableIncrementNum.Count != 0)
                                            {
                                                devEntities[i].compoundVariableIncrementNum = m_RootEntitys[key].compoundVariableIncrementNum;
                                            }
                                            m_RootEntitys[key].ChildEntity.Add(devEntities[i]); //Saves Child.
                                        }

                                        // Roots and children both go into DeviceList, so every
                                        // copied occurrence is kept, not just the ones shown in
                                        // the grid.
                                        DeviceList.Add(devEntities[i]);
                                    }
                                }
                            }
                        }
                    }
                }
 
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception) //This is a pattern that defines a symbol but does not use it.
            {
                //Derived fromm Unannounced exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }


        /// <summary>
        /// Create key's name of root elements for a Dictionary.
        /// </summary>
        /// <param name="deviceType">Element Information.</param>
        /// <param name="value">Device value.</param>
        /// <returns>Key's name.</returns>
        private string CreateRootEntitysKey(ElementType deviceType, string value)
        {
            string key;
            // Wrap symbols get the WrapPreString prefix, so a wrap symbol and a device with the
            // same text get separate dictionary keys.
            if (deviceType != ElementType.WrapSymbol)
            {
                key = value;
            }
            else
            {
                key = WrapPreString + value;
            }
            return key;
        }
        
        /// <summary>
        /// Create key's name of root elements for a Dictionary.
        /// </summary>
        /// <param name="row">Index of grid.</param>
        /// <returns>Key's name.</returns>
        private string CreateRootEntitysKeyForFromValue(int row)
        {
            // The key is rebuilt from what the grid shows: column 0 holds the caption and column 1
            // the device text. This must agree with CreateRootEntitysKey and with the WrapSymbol
            // caption in GetCaption, or the lookups in FindError fail.
            string deviceType = m_grid.GetData(row, 0).ToString();
            string value = m_grid.GetData(row, 1).ToString();
            string key;
            if (deviceType != m_ResMng.GetString(GXW3StringID.IDS_2002015))
            {
                key = value;
            }
            else
            {
                key = WrapPreString + value;
            }
            return key;
        }

        /// <summary>
        /// Catch Exception of Continuous Paste.
        /// </summary>
        /// <param name="exception">LD Editor Exception.</param>
        private void ExceptionCatcher(System.Exception exception)
        {
            // Application errors are shown with the POU and function mode for context, and the
            // dialog stays open. If showing them runs out of memory, that error is shown instead
            // and the dialog is closed.
            if (exception is LDApplicationException)
            {
                try
                {
                    int funcMode = m_param.PlatformAdapter.GetFunctionMode();
                    var pou = m_param.PlatformAdapter.GetPouElement(m_param.PouID);
                    LDEditorErrorMessage.ShowErrorMessage(exception as LDApplicationException, pou, funcMode);
                }
                catch (OutOfMemoryException ex)
                {
                    LDEditorErrorMessage.ShowErrorMessage(ex);
                    this.Close(); //Close Dialog.
                }
            }
            else if (exception is LDSystemException)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception as LDSystemException);
                this.Close(); //Close Dialog.
            }
            else if (exception is OutOfMemoryException)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception as OutOfMemoryException);
                this.Close(); //Close Dialog.
            }
            else
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                this.Close(); //Close Dialog.
            }
        }

        /// <summary>
        /// It finds the update error part.
        /// Tuple.Item1: Index of grid for error.
        /// Tuple.Item2: ErrorCode for error.
        /// </summary>
        /// <returns>Update error part.</returns>
        private Tuple<int, LDApplicationException.ErrorCode> FindError()
        {
            // The scan starts at row 1, so row 0 is never looked up. Every later row must resolve
            // to a key in m_RootEntitys, otherwise the dictionary indexer throws.
            int count = m_grid.Rows.Count;
            for (int rowIndex = 1; rowIndex < count; rowIndex++)
            {
                string key = CreateRootEntitysKeyForFromValue(rowIndex); //Key's name of root elements for a Dictionary.
                DeviceEntity entity = m_RootEntitys[key];

                // Only the first failing root is reported, together with its row index.
                if (entity.HasError == true)
                {
                    return Tuple.Create(rowIndex, entity.ErrCode);
                }

                //It adds the number of child elements.
                //Because it does not have child elements, error is returned from the preceding process.
                if (entity.CompoundSubEntity.Count != 0)
                {
                    rowIndex += entity.CompoundSubEntity.Count;
                }
            }

            // null means no root row holds an error.
            return null;
        }

        /// <summary>
        /// Judges whether the Return or Escape key may be handled by the form.
        /// 
        /// Return key: OK
        /// ESC key: Cancel
        /// 
        /// false when a button has focus, a combo box is dropped down,
        /// or the grid is being edited.
        /// </summary>
        /// <param name="e">Information on the KeyDown event.</param>
        /// <returns></returns>
        private bool AllowShortcut(KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            // Keys other than Return and Escape are always allowed.
            if (keyCode == Keys.Return || keyCode == Keys.Escape)
            {
                //Response when focus is component
                if (!(this.ActiveControl is Button))//Button
                {
                    if (!(this.ActiveControl is ComboBox) || !(this.ActiveControl as ComboBox).DroppedDown)//ComboBox
                    {
                        //Response when processing editing grid 
                        if (m_grid.Editor == null)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set Location.
        /// </summary>
        /// <param name="ladderRect">Ladder Editor rectangle.</param>
        /// <param name="cellRect">Target Cell rectangle.</param>
        public void SetLocation(System.Drawing.Rectangle ladderRect, System.Drawing.Rectangle cellRect)
        {
            // Manual start position is needed, otherwise Windows Forms ignores the Location set on
            // the next line when the form is shown.
            this.StartPosition = FormStartPosition.Manual;

            this.Location = CalcLocation(ladderRect, cellRect);
        }


        /* Calculation of display position 
         * The dialog is placed below the cell, or above it
         * when there is no room below, and kept inside the
         * displayable area.
        */
        private Point CalcLocation(Rectangle ladderProgramRectangle, Rectangle ladderCellRectangle)
        {
            //Initialization 
            Point point = new Point(0, 0);

            //Find the maximum area of the display in the monitor. 
            Rectangle dialogDesplayPossibleRectangle = GetDialogDesplayPossibleRectangle(ladderProgramRectangle, ladderCellRectangle);

            //Decide the X coordinate of Rectangle. 
            if (ladderCellRectangle.Left + this.Width > dialogDesplayPossibleRectangle.Right)
            {
                point.X = dialogDesplayPossibleRectangle.Right - this.Width;
            }
            else if (ladderCellRectangle.Left < dialogDesplayPossibleRectangle.Left)
            {
                point.X = dialogDesplayPossibleRectangle.Left;
            }
            else
            {
                point.X = ladderCellRectangle.Left + 4;
            }

            //Decide the Y coordinate of Rectangle.
            if (ladderCellRectangle.Top > dialogDesplayPossibleRectangle.Bottom)
            {
                point.Y = dialogDesplayPossibleRectangle.Bottom - this.Height - 4;
            }
            else if (ladderCellRectangle.Bottom + this.Height + 4 > dialogDesplayPossibleRectangle.Bottom)
            {
                point.Y = ladderCellRectangle.Top - this.Height - 4;
            }
            else
            {
                point.Y = ladderCellRectangle.Bottom + 4;
            }

            // Placing the dialog above the cell can push it past the top edge, so Y is clamped to
            // the area's top.
            if (point.Y < dialogDesplayPossibleRectangle.Top)
            {
                point.Y = dialogDesplayPossibleRectangle.Top;
            }

            return point;
        }

        // Calculate the square where the "Continue pasting" screen can be displayed
        private Rectangle GetDialogDesplayPossibleRectangle(Rectangle ladderProgramRectangle, Rectangle ladderCellRectangle)
        {
            // Obtain the working area of the monitor that shows the source cell. 
            Rectangle DialogDesplayRectangle = System.Windows.Forms.Screen.GetWorkingArea(ladderCellRectangle);

            // The area does not go below the bottom of the Ladder editor screen. 
            if (DialogDesplayRectangle.Bottom > ladderProgramRectangle.Bottom)
            {
                // Only the bottom is cut back to the ladder editor's bottom edge; top, left and
                // right stay those of the monitor.
                DialogDesplayRectangle.Height = ladderProgramRectangle.Bottom - DialogDesplayRectangle.Top;
            }

            return DialogDesplayRectangle;
        }

        /// <summary>
        /// Obtainment of number of total repetitions CopyPasteBlocks
        /// 
        /// * Hide repetition process of CopyPasteCell 
        /// CopyPasteBlocks.BlockList 
        ///     CopyCircuitBlock (By None of FB and Fun) 
        ///         CopyPasteCells 
        ///             CopyPasteCell[][Row][Column] 
        ///     FBBlock 
        ///         InstanceCell:CopyPasteCell 
        ///         CopyPasteCell[][Row][Column] 
        ///         OutPutCell:CopyPasteCell[] 
        ///         InputCell:CopyPasteCell[] 
        ///         BalloonCell:CopyPasteCell[] 
        ///     FunBlock 
        ///         CopyPasteCell[][Row][Column] 
        ///         OutPutCell:CopyPasteCell[] 
        ///         InputCell:CopyPasteCell[] 
        ///         BalloonCell:CopyPasteCell[] 
        ///     Resouece:int 
        ///     EmptyRow:int 
        ///     Height:uint 
        ///     Width:uint 
        /// </summary>
        /// <param name="blocks">Target block.</param>
        /// <param name="cellUnitAction">Process of repetession.</param>
        /// <returns>Total data number.</returns>
        private uint RepeatBlockCells(CopyPasteBlocks blocks, Action<CopyPasteCell> cellUnitAction)
        {
            try
            {
                // result is the number of cells visited, summed over all blocks.
                uint result = 0;
                foreach (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block.CopyPasteBlock cpBlcok in blocks.CopyPasteBlockList)
                {
                    // Circuit blocks visit every cell of their grid. Blocks of any type not tested
                    // here add nothing.
                    if (cpBlcok is CopyPasteCircuitBlock) //Circuit block
                    {
                        CopyPasteCircuitBlock cpCircuitBlock = (CopyPasteCircuitBlock)cpBlcok;

                        //Cell management
                        result += RepeatCopyPasteCells(cpCircuitBlock.CopyPasteCells, cellUnitAction);
                    }
                    else if (cpBlcok is CopyPasteFBBlock) //FB block
                    {
                        CopyPasteFBBlock cpFBBlock = (CopyPasteFBBlock)cpBlcok;

                        //Instance cell
                        cellUnitAction.Invoke(cpFBBlock.InstanceCell);
                        result++;

                        //Input
                        foreach (CopyPasteCell[,] inputper in cpFBBlock.InputCellsList)
                        {
                            result += RepeatCopyPasteCells(inputper, cellUnitAction);
                        }

                        //Output
                        foreach (CopyPasteCell[,] outputper in cpFBBlock.OutputCellsList)
                        {
                            result += RepeatCopyPasteCells(outputper, cellUnitAction);
                        }
                    }
                    else if (cpBlcok is CopyPasteFunBlock) //Fun block
                    {
                        // A Fun block has no instance cell, so only its inputs and outputs are
                        // visited.
                        CopyPasteFunBlock cpFunBlock = (CopyPasteFunBlock)cpBlcok;

                        //Input
                        foreach (CopyPasteCell[,] inputper in cpFunBlock.InputCellsList)
                        {
                            result += RepeatCopyPasteCells(inputper, cellUnitAction);
                        }

                        //Output
                        foreach (CopyPasteCell[,] outputper in cpFunBlock.OutputCellsList)
                        {
                            result += RepeatCopyPasteCells(outputper, cellUnitAction);
                        }
                    }   
                }
                return result;
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception) //This is a pattern that defines a symbol but does not use it.
            {
                //Derived fromm Unannounced exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Obtainment of number of total repetitions CopyPasteCells
        /// </summary>
        /// <param name="cells">Target cell.</param>
        /// <param name="cellUnitAction">Process of repetession.</param>
        /// <returns>Total data number.</returns>
        private uint RepeatCopyPasteCells(CopyPasteCell[,] cells, Action<CopyPasteCell> cellUnitAction)
        {
            // Cells are visited column by column, each column from the top row down, so the count
            // is rows times columns. Example: a 2-by-3 array gives 6 visits in the order [0,0],
            // [1,0], [0,1] and so on.
            uint result = 0;

            //[column][row]
            var ColumnLength = cells.GetLength(1);
            var RowLength = cells.GetLength(0);

            for (int column = 0; column < ColumnLength; column++)
            {
                for (int row = 0; row < RowLength; row++)
                {
                    // No null check is made here; the action receives whatever the array holds.
                    cellUnitAction.Invoke(cells[row, column]);
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Obtainment of number of total repetitions CopyPasteCells(Single line)
        /// </summary>
        /// <param name="cpCells">Target multiple cells.</param>
        /// <param name="cellUnitAction">Process of repetession.</param>
        /// <returns>Total data number.</returns>
        private uint RepeatCells(CopyPasteCells cpCells, Action<CopyPasteCell> cellUnitAction)
        {
            try
            {
                uint result = 0;

                // LadderViewCellList is jagged, so the count is the sum of its row lengths,
                // visited row by row.
                foreach (CopyPasteCell[] cells in cpCells.LadderViewCellList)
                {
                    foreach (CopyPasteCell cell in cells)
                    {
                        cellUnitAction.Invoke(cell);
                        result++;
                    }
                }

                return result;
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception) //This is a pattern that defines a symbol but does not use it.
            {
                //Derived fromm Unannounced exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }


        /// <summary>
        /// Obtains the CellType.
        /// </summary>
        /// <param name="type">CellInformation.</param>
        /// <returns>CellType.</returns>
        private string GetCaption(ElementType type, bool isSafetyProject)
        {
            try
            {
                // Maps an element type to the caption shown in the grid's first column.
                // CreateRootEntitysKeyForFromValue compares against the WrapSymbol caption, so
                // that caption must stay distinct.
                switch (type)
                {
                    // Numbers get a single space, so their caption is never empty.
                    case ElementType.Number: return " ";
                    case ElementType.FBInstance: return m_ResMng.GetString(GXW3StringID.IDS_2002014);
                    case ElementType.GlobalLabel:
                        {
                            // Global labels use a different caption in safety projects, so they
                            // can be told apart from common and safety globals.
                            if (isSafetyProject)
                            {
                                return m_ResMng.GetString(GXW3StringID.IDS_2005022); //IDS_2005022 = "Global(Pous)"
                            }
                            else
                            {
                                return m_ResMng.GetString(GXW3StringID.IDS_2002013);
                            }
                        }
                    case ElementType.CommonGlobalLabel: return m_ResMng.GetString(GXW3StringID.IDS_2005024); // IDS_2005024 = "Global(Common)"
                    case ElementType.SafetyGlobalLabel: return m_ResMng.GetString(GXW3StringID.IDS_2005023); // IDS_2005023 = "Global(Safety)"
                    case ElementType.LocalLabel: return m_ResMng.GetString(GXW3StringID.IDS_2002012);
                    case ElementType.Device: return m_ResMng.GetString(GXW3StringID.IDS_2002011);
                    case ElementType.WrapSymbol: return m_ResMng.GetString(GXW3StringID.IDS_2002015);
                    case ElementType.Undefine: return m_ResMng.GetString(GXW3StringID.IDS_2002016);
                    // An unknown type throws PROGRAMMING_ERROR. The catch below replaces it with a
                    // new exception of the same code, as it does for resource lookup failures.
                    default:
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            catch (System.Exception)
            {
                //Derived fromm Unannounced exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }



        /// <summary>
        /// Obtains the CellType.
        /// </summary>
        /// <param name="type">CellInformation.</param>
        /// <param name="arg">Target CellArg.</param>
        /// <returns>Character string of CellType.</returns>
        private string GetCaption(ElementType type, CircuitElementArg arg)
        {
            try
            {
                // Only label, device, number and undefined elements get a display name from the
                // platform. FBInstance and WrapSymbol fall through to PROGRAMMING_ERROR.
                switch (type)
                {
                    case ElementType.Undefine:
                    case ElementType.LocalLabel:
                    case ElementType.GlobalLabel:
                    case ElementType.SafetyGlobalLabel:
                    case ElementType.CommonGlobalLabel:
                    case ElementType.Device:
                    case ElementType.Number: return m_param.PlatformAdapter.GetDspNameByCircuitElementArg(m_param.PouID, arg);
                    default:
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            catch (System.Exception)
            {
                //Derived fromm Unannounced exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
    }
}
