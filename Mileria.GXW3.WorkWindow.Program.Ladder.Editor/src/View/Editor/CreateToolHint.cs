/*
 * Turns a ladder editor view cell into the text of its tool hint. GetToolHint picks a handler from
 * a static table keyed by the cell's RendererKey, and returns an empty string for keys that are
 * not in the table. Note, statement and PI statement cells return their own text only when it is
 * wider than the given column. The other handlers build a device form or a label form. In both
 * forms each part follows a shared separator and appears only when its toolHint flag is on and its
 * value is not empty. Apart from read-only static fields, calls share no state.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    using System;
    using System.Collections.Generic; // For Dictionary
    using System.Drawing; // For Font
        using System.Windows.Forms; // For TextRenderer

    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model; // For LDEditorToolHint, LDEditorFontColor
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell; // For ViewCell and related classes

    /// <summary>
    ///   ToolHintを生成するクラス
    /// </summary>
    internal class CreateToolHint
    {
        /// <summary> 区切り文字/// </summary>
        private static readonly string ToolHint_Delimit = 
            ResourceControllerFactory.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.StationEditor_ToolHint);

        /// <summary> 文を表示できる文字数の上限/// </summary>
        private static readonly int StatementHintLimit = 1024;
        /// <summary> Statement部が1024文字を超えた場合に文末に付ける省略文字/// </summary>
        private static readonly string EllipticCharacter = "...";

        /// <summary>
        /// Dispatch table from a cell's RendererKey to the handler that builds its hint. The nine
        /// contact, edge and coil keys all share CreateToolHintstringSingleCell, and each remaining
        /// key has its own handler. A ViewCellKey that is not listed here gets no hint from
        /// GetToolHint. Listing a key twice would make the collection initializer's Add throw while
        /// the class is being initialized.
        /// </summary>
        private static Dictionary<LadderViewCellCommon.ViewCellKey, CreateToolHiintstring> m_toolHintCreator 
            = new Dictionary<LadderViewCellCommon.ViewCellKey, CreateToolHiintstring>()
        {
                { LadderViewCellCommon.ViewCellKey.LDCellKey, CreateToolHintstringSingleCell},
                { LadderViewCellCommon.ViewCellKey.LDICellKey, CreateToolHintstringSingleCell},
                { LadderViewCellCommon.ViewCellKey.LDFCellKey, CreateToolHintstringSingleCell},
                { LadderViewCellCommon.ViewCellKey.LDFICellKey, CreateToolHintstringSingleCell},
                { LadderViewCellCommon.ViewCellKey.LDPCellKey, CreateToolHintstringSingleCell},
                { LadderViewCellCommon.ViewCellKey.LDPICellKey, CreateToolHintstringSingleCell},
                { LadderViewCellCommon.ViewCellKey.EGPCellKey, CreateToolHintstringSingleCell },
                { LadderViewCellCommon.ViewCellKey.EGFCellKey, CreateToolHintstringSingleCell },
                { LadderViewCellCommon.ViewCellKey.CoilCellKey, CreateToolHintstringSingleCell },
                { LadderViewCellCommon.ViewCellKey.PointerCellKey, CreateToolHintstringPointer },
                { LadderViewCellCommon.ViewCellKey.ArgumentCellKey, CreateToolHintstringArgment },
                { LadderViewCellCommon.ViewCellKey.VariableCellKey, CreateToolHintstringPouVariable },
                { LadderViewCellCommon.ViewCellKey.NoteCellKey, CreateToolHintNote},
                { LadderViewCellCommon.ViewCellKey.StatementCellKey, CreateToolHintStatement },
                { LadderViewCellCommon.ViewCellKey.PIStatementCellKey, CreateToolHintPistatement },
                { LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, CreateToolHintstringFunctionBlock },
                { LadderViewCellCommon.ViewCellKey.FunctionCellKey, CreateToolHintstringFunction }
        };

        /// <summary>
        /// ViewCellからチップヒントに表示する文字列を作成する。
        /// </summary>
        /// <param name="cell">変換対象となるセル</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">フォントカラー定義</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">ラベルコメントの文字数指定値</param>
        /// <param name="viewColLength">ツールヒントを作成する文字表示領域の長さ指定値</param>
        /// <returns>指定されたセルが表示されている場合には作成したツールヒント表示文字列、そうでない場合にはString.Empty</returns>
        private static string CreateToolHintNote(
                                                    ViewCell cell ,
                                                    LDEditorToolHint toolHint, 
                                                    LDEditorFontColor fontColor, 
                                                    Monitor_Value dispMode, 
                                                    int commentLength, 
                                                    int viewColLength)
        {
            // A null cell is reported as LDSystemException with PROGRAMMING_ERROR before the cast
            // below reads its Text.
            if(cell == null && ! (cell is NoteViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The note's raw text goes to CreateToolHintStringText, which decides from the
            // measured width whether any hint is shown at all.
            return CreateToolHintStringText(((NoteViewCell)cell).Text, toolHint, fontColor, dispMode, commentLength, viewColLength);
        }
        /// <summary>
        /// ViewCellからチップヒントに表示する文字列を作成する。
        /// </summary>
        /// <param name="cell">変換対象となるセル</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">フォントカラー定義</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">ラベルコメントの文字数指定値</param>
        /// <param name="viewColLength">ツールヒントを作成する文字表示領域の長さ指定値</param>
        /// <returns>指定されたセルが表示されている場合には作成したツールヒント表示文字列、そうでない場合にはString.Empty</returns>
        private static string CreateToolHintStatement(
                                                        ViewCell cell, 
                                                        LDEditorToolHint toolHint, 
                                                        LDEditorFontColor fontColor, 
                                                        Monitor_Value dispMode, 
                                                        int commentLength, 
                                                        int viewColLength)
        {
            // This is the same null guard as in the note handler; a null cell raises
            // LDSystemException before the cast.
            if(cell == null && ! (cell is StatementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Statement text goes through the same width test and the same 1024-character cap as
            // note text.
            return CreateToolHintStringText(((StatementViewCell)cell).Text, toolHint, fontColor, dispMode, commentLength, viewColLength);
        }

        /// <summary>
        /// Handler for PI statement cells. It differs from the statement handler only in the cell
        /// type it casts to, so its Text follows the same width-based rule.
        /// </summary>
        private static string CreateToolHintPistatement(
                                                         ViewCell cell, 
                                                         LDEditorToolHint toolHint, 
                                                         LDEditorFontColor fontColor, 
                                                         Monitor_Value dispMode, 
                                                         int commentLength,
                                                         int viewColLength)
        {
            // A null cell raises LDSystemException with PROGRAMMING_ERROR, as in the other
            // handlers.
            if (cell == null && !(cell is PIStatementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            return CreateToolHintStringText(((PIStatementViewCell)cell).Text, toolHint, fontColor, dispMode, commentLength, viewColLength);
        }

        /// <summary>
        /// ViewCellからチップヒントに表示する文字列を作成し取得する。
        /// </summary>
        /// <param name="text">チップヒント表示文字列</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">フォントカラー定義</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">文字の長さ(現在は未使用)</param>
        /// <param name="viewColLength">表示コメント長さ</param>
        /// <returns>ChipViewに表示する文字列</returns>        
        private static string CreateToolHintStringText(
                                                         string text,
                                                         LDEditorToolHint toolHint, 
                                                         LDEditorFontColor fontColor,
                                                         Monitor_Value dispMode, 
                                                         int commentLength,
                                                         int viewColLength)
        {
            // 表示用ｶﾗﾑの長さを求める
            using (Font fnt = new Font(fontColor.StringFontName, fontColor.StringFontSize, fontColor.StringFontStyle))
            {
                // The text is measured with the configured font name, size and style, using
                // NoPadding so the width covers the glyphs alone. Size.Empty puts no proposed size
                // on the measurement. The Font is created on each call and disposed when the using
                // block ends.
                Size textSize = TextRenderer.MeasureText(text, fnt, Size.Empty,
                                        TextFormatFlags.NoPadding);
                // A hint is produced only when the measured text is wider than viewColLength. For
                // example, text that measures 300 against a viewColLength of 200 is returned,
                // while the same text against 400 gives no hint. A width exactly equal to
                // viewColLength counts as fitting.
                if (viewColLength < textSize.Width)
                {
                    // The cap counts characters, not pixels. A 1500-character statement becomes
                    // its first 1024 characters followed by "...", 1027 characters in all, while
                    // one of exactly 1024 characters is returned unchanged.
                    if (text.Length > StatementHintLimit)
                    {
                        text = text.Substring(0, StatementHintLimit) + EllipticCharacter;
                    }
                    // Text that passes the width test is returned whole when it is short enough;
                    // otherwise it is returned in its cut form.
                    return text;
                }
                // Text that fits in the column yields String.Empty, so the caller shows no hint
                // for it.
                return string.Empty;
            }
        }

        ///<summary>
        ///	ViewCellからツールヒントに表示する文字列を取得する。
        /// </summary>
        /// <param name="cell">変換対象となるセル</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">フォントカラー定義</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">ラベルコメントの文字数指定値</param>
        /// <param name="viewColLength">ツールヒントを作成する文字表示領域の長さ指定値</param>
        /// <returns>作成したツールヒント表示文字列、対象外のセルの場合にはString.Empty</returns>
        internal static string GetToolHint(
                                            ViewCell cell, 
                                            LDEditorToolHint toolHint, 
                                            LDEditorFontColor fontColor, 
                                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value dispMode, 
                                            int commentLength, 
                                            int viewColLength)
        {
            // Starts as String.Empty, so a cell whose RendererKey has no entry in
            // m_toolHintCreator gets no hint instead of an error.
            string ret = string.Empty;
            CreateToolHiintstring toolhinter;

            // The cell must be non-null at this point, because its RendererKey is read before any
            // handler runs.
            if (m_toolHintCreator.TryGetValue(
                                                cell.RendererKey,
                                                out toolhinter))
            {
                // All arguments are passed through unchanged; each handler uses only the ones its
                // kind of cell needs.
                ret = toolhinter(cell, toolHint, fontColor, dispMode, commentLength, viewColLength);
            }
            return ret;
        }

        /// <summary>
        /// 接点/コイルの情報を表示文字列にして返す
        /// </summary>
        /// <param name="cell">変換対象となるコイルの情報</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">未使用!</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">ラベルコメントの最大文字数指定値</param>
        /// <param name="viewColLength">未使用!</param>
        /// <returns>表示文字列</returns>
        private static string CreateToolHintstringSingleCell(
                                                                ViewCell cell, 
                                                                LDEditorToolHint toolHint, 
                                                                LDEditorFontColor fontColor, 
                                                                Monitor_Value dispMode, 
                                                                int commentLength, 
                                                                int viewColLength)
        {
            // Shared by all contact, edge and coil keys. A null cell raises LDSystemException with
            // PROGRAMMING_ERROR.
            if (cell == null && !(cell is SingleCellElementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            
            SingleCellElementViewCell tempCell = (SingleCellElementViewCell)cell;
            String returnValue = string.Empty;
            //ラベル有り？
            if (String.IsNullOrEmpty(tempCell.LabelName))
            {
                // With no label name, the hint takes the device form: the device name, then the
                // monitor value formatted for dispMode, then the device comment cut to
                // commentLength characters.
                returnValue = CreateToolHintStringForDevice(
                                                            tempCell.DeviceName,
                                                            GetMonValue(tempCell.MonitorValue, dispMode),
                                                            tempCell.Comment,
                                                            toolHint,
                                                            commentLength);
            }
            else
            {
                // The label details default to empty strings. When LabelInfo is null, only the
                // label name, monitor value and comment can appear, because GetToolhintString
                // drops empty parts.
                String labelClass = String.Empty;
                String labelDataType = String.Empty;
                String labelAllocateDevice = string.Empty;
                String labelConstant = string.Empty;
                String labelRemark = string.Empty;
                // Label class, data type, constant and remark all come from LabelInfo, so all of
                // them depend on this null check.
                if (tempCell.LabelInfo != null)
                {
                    labelClass = tempCell.LabelInfo.GetLabelClassExpression();
                    // VariableType is turned into text with ToString; CreateToolHintStringForLabel
                    // upper-cases it later.
                    labelDataType = tempCell.LabelInfo.VariableType.ToString();
                    // The allocated device is taken from DeviceName only when the cell's
                    // CommentType is not LocalLabel. For local labels it stays empty and is never
                    // shown.
                    if(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel != tempCell.CommentType)
                    {
                        labelAllocateDevice = tempCell.DeviceName;
                    }
                    labelConstant = tempCell.LabelInfo.Constant;
                    labelRemark = tempCell.LabelInfo.Remark;
                }
                // The comment passed here is the cell's own Comment, not one read from LabelInfo.
                returnValue = CreateToolHintStringForLabel(
                                                            tempCell.LabelName,
                                                            GetMonValue(tempCell.MonitorValue, dispMode),
                                                            labelClass,
                                                            labelDataType,
                                                            labelAllocateDevice,
                                                            labelConstant, 
                                                            tempCell.Comment, 
                                                            labelRemark, 
                                                            toolHint,
                                                            commentLength);
            }

            return returnValue;
        }
        /// <summary>
        /// Builds a label-form hint for a function block cell, headed by its instance name and data
        /// name.
        /// </summary>
        private static string CreateToolHintstringFunctionBlock(
                                                                    ViewCell cell,
                                                                    LDEditorToolHint toolHint,
                                                                    LDEditorFontColor fontColor,
                                                                    Monitor_Value dispMode,
                                                                    int commentLength,
                                                                    int viewColLength)
        {
            // A null cell raises LDSystemException with PROGRAMMING_ERROR before the cast.
            if (cell == null && !(cell is FunctionBlockViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            FunctionBlockViewCell tempCell = (FunctionBlockViewCell)cell;
            string content = string.Empty;
            // The heading joins the two names. For example, InstanceName "FB1" and DataName "TON"
            // give "FB1 (TON)".
            string labelName = string.Format("{0} ({1})", tempCell.InstanceName, tempCell.DataName);

            {
                string labelClass = string.Empty;
                string labelDataType = string.Empty;
                string labelAllocateDevice = string.Empty;
                string labelConstant = string.Empty;
                string labelRemark = string.Empty;
                string labelComment = string.Empty;

                // When LabelInfo is null, every detail stays empty, including the comment, even if
                // the cell has an ArrayComment. The hint is then the heading alone.
                if (tempCell.LabelInfo != null)
                {
                    labelClass = tempCell.LabelInfo.GetLabelClassExpression();
                    labelDataType = tempCell.LabelInfo.VariableType.ToString();
                    labelConstant = tempCell.LabelInfo.Constant;

                    // A non-empty ArrayComment takes precedence over the label's own Comment.
                    if (!string.IsNullOrEmpty(tempCell.ArrayComment))
                    {
                        labelComment = tempCell.ArrayComment;
                    }
                    else
                    {
                        labelComment = tempCell.LabelInfo.Comment;
                    }

                    labelRemark = tempCell.LabelInfo.Remark;
                }
                // The monitor is passed as String.Empty and labelAllocateDevice is never filled.
                // Function block hints therefore never show a monitor value or an allocated
                // device, whatever the toolHint flags say.
                content = CreateToolHintStringForLabel(
                                                            labelName,
                                                            string.Empty,
                                                            labelClass,
                                                            labelDataType,
                                                            labelAllocateDevice,
                                                            labelConstant,
                                                            labelComment,
                                                            labelRemark,
                                                            toolHint,
                                                            commentLength);
            }
            return content;
        }

        /// <summary>
        /// Builds the hint for a function cell. Every detail passed to CreateToolHintStringForLabel
        /// is empty, and GetToolhintString drops empty parts, so the result is the DataName text
        /// alone.
        /// </summary>
        private static string CreateToolHintstringFunction(
                                                                ViewCell cell,
                                                                LDEditorToolHint toolHint,
                                                                LDEditorFontColor fontColor,
                                                                Monitor_Value dispMode,
                                                                int commentLength,
                                                                int viewColLength)
        {
            // A null cell raises LDSystemException with PROGRAMMING_ERROR before the cast.
            if (cell == null && !(cell is FunctionViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            FunctionViewCell tempCell = (FunctionViewCell)cell;
            string content = string.Empty;
            string labelName = string.Format("{0}", tempCell.DataName);
			
            {
                string labelClass = string.Empty;
                string labelDataType = string.Empty;
                string labelAllocateDevice = string.Empty;
                string labelConstant = string.Empty;
                string labelRemark = string.Empty;
                string labelComment = string.Empty;
                content = CreateToolHintStringForLabel(
                                                            labelName,
                                                            string.Empty,
                                                            labelClass,
                                                            labelDataType,
                                                            labelAllocateDevice,
                                                            labelConstant,
                                                            labelComment,
                                                            labelRemark,
                                                            toolHint,
                                                            commentLength);
            }
            return content;
        }




        /// <summary>
        /// ポインター表に表示するツールヒントを表示する。
        /// </summary>
        private static string CreateToolHintstringPointer(
                                                            ViewCell cell, 
                                                            LDEditorToolHint toolHint, 
                                                            LDEditorFontColor fontColor, 
                                                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value dispMode, 
                                                            int commentLength, 
                                                            int viewColLength)
        {
            // Pointer cells use the same device and label forms as contact cells, but they never
            // show a monitor value.
            if (cell == null && !(cell is PointerViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            PointerViewCell tempCell = (PointerViewCell)cell;
            String returnValue = string.Empty;
            //ラベル有り？
            if (String.IsNullOrEmpty(tempCell.LabelName))
            {
                // The monitor argument is String.Empty in both branches, so EnableMonitor has no
                // effect on pointer hints.
                returnValue = CreateToolHintStringForDevice(
                                                            tempCell.DeviceName,
                                                            string.Empty,
                                                            tempCell.Comment,
                                                            toolHint,
                                                            commentLength);
            }
            else
            {
                String labelClass = String.Empty;
                String labelDataType = String.Empty;
                String labelAllocateDevice = string.Empty;
                String labelConstant = String.Empty;
                String labelRemark = String.Empty;
                // With no LabelInfo, the label branch shows only the label name and the cell
                // comment.
                if (tempCell.LabelInfo != null)
                {
                    labelClass = tempCell.LabelInfo.GetLabelClassExpression();
                    labelDataType = tempCell.LabelInfo.VariableType.ToString();
                    // As with contacts, a local label shows no allocated device.
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel != tempCell.CommentType)
                    {
                        labelAllocateDevice = tempCell.DeviceName;
                    }
                    labelConstant = tempCell.LabelInfo.Constant;
                    labelRemark = tempCell.LabelInfo.Remark;
                }
                returnValue = CreateToolHintStringForLabel(
                                                            tempCell.LabelName,
                                                            string.Empty,
                                                            labelClass,
                                                            labelDataType,
                                                            labelAllocateDevice,
                                                            labelConstant,
                                                            tempCell.Comment,
                                                            labelRemark,
                                                            toolHint,
                                                            commentLength);
            }
            return returnValue;
        }



        /// <summary>
        /// 引数情報表に表示するツールヒントを表示する。
        /// </summary>
        /// <param name="cell">変換対象となるコイルの情報</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">未使用!</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">ラベルコメントの最大文字数指定値</param>
        /// <param name="viewColLength">未使用!</param>
        /// <returns>表示文字列</returns>
        private static string CreateToolHintstringArgment(
                                                            ViewCell cell, 
                                                            LDEditorToolHint toolHint, 
                                                            LDEditorFontColor fontColor, 
                                                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value dispMode, 
                                                            int commentLength, 
                                                            int viewColLength)
        {
            // Argument cells follow the same rules as CreateToolHintstringSingleCell: the device
            // form without a label, the label form with one, and a monitor value from GetMonValue
            // in both forms.
            if (cell == null && !(cell is ArgumentViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ArgumentViewCell tempCell = (ArgumentViewCell)cell;
            String returnValue = string.Empty;
            //ラベル有り？
            if (String.IsNullOrEmpty(tempCell.LabelName))
            {
                // The device comment is cut to commentLength inside CreateToolHintStringForDevice,
                // not here.
                returnValue = CreateToolHintStringForDevice(
                                                            tempCell.DeviceName,
                                                            GetMonValue(tempCell.MonitorValue, dispMode),
                                                            tempCell.Comment,
                                                            toolHint,
                                                            commentLength);
            }
            else
            {

                String labelClass = String.Empty;
                String labelDataType = String.Empty;
                String labelAllocateDevice = string.Empty;
                String labelConstant = String.Empty;
                String labelRemark = String.Empty;
                // Class, data type, constant, remark and device stay empty unless LabelInfo is
                // present.
                if (tempCell.LabelInfo != null)
                {
                    labelClass = tempCell.LabelInfo.GetLabelClassExpression();
                    labelDataType = tempCell.LabelInfo.VariableType.ToString();
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel != tempCell.CommentType)
                    {
                        labelAllocateDevice = tempCell.DeviceName;
                    }
                    labelConstant = tempCell.LabelInfo.Constant;
                    labelRemark = tempCell.LabelInfo.Remark;
                }
                // The label form receives the same monitor value as the device form, so enabling
                // monitoring affects argument hints in either case.
                returnValue = CreateToolHintStringForLabel(
                                                            tempCell.LabelName,
                                                            GetMonValue(tempCell.MonitorValue, dispMode),
                                                            labelClass,
                                                            labelDataType,
                                                            labelAllocateDevice,
                                                            labelConstant,
                                                            tempCell.Comment,
                                                            labelRemark,
                                                            toolHint,
                                                            commentLength);
            }
            return returnValue;
        }

        /// <summary>
        /// POUローカル/インプット/アウトプット/InOutに表示するツールヒントを表示する。
        /// </summary>
        /// <param name="cell">変換対象となるコイルの情報</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="fontColor">未使用!</param>
        /// <param name="dispMode">表示モード</param>
        /// <param name="commentLength">ラベルコメントの最大文字数指定値</param>
        /// <param name="viewColLength">未使用!</param>
        /// <returns>表示文字列</returns>
        private static string CreateToolHintstringPouVariable(
                                                                ViewCell cell, 
                                                                LDEditorToolHint toolHint, 
                                                                LDEditorFontColor fontColor, 
                                                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value dispMode, 
                                                                int commentLength, 
                                                                int viewColLength)
        {
            // Handler for variable cells. Its logic matches the argument handler step for step and
            // differs only in casting to VariableViewCell.
            if (cell == null && !(cell is VariableViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            VariableViewCell tempCell = (VariableViewCell)cell;
            String returnValue = string.Empty;
            //ラベル有り？
            if (String.IsNullOrEmpty(tempCell.LabelName))
            {
                // Without a label name, only the device name, monitor value and device comment can
                // appear.
                returnValue = CreateToolHintStringForDevice(
                                                            tempCell.DeviceName,
                                                            GetMonValue(tempCell.MonitorValue, dispMode),
                                                            tempCell.Comment,
                                                            toolHint,
                                                            commentLength);
            }
            else
            {

                String labelClass = String.Empty;
                String labelDataType = String.Empty;
                String labelAllocateDevice = string.Empty;
                String labelConstant = String.Empty;
                String labelRemark = String.Empty;
                if (tempCell.LabelInfo != null)
                {
                    labelClass = tempCell.LabelInfo.GetLabelClassExpression();
                    labelDataType = tempCell.LabelInfo.VariableType.ToString();
                    // An allocated device is shown only for cells whose CommentType is not
                    // LocalLabel.
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel != tempCell.CommentType)
                    {
                        labelAllocateDevice = tempCell.DeviceName;
                    }
                    labelConstant = tempCell.LabelInfo.Constant;
                    labelRemark = tempCell.LabelInfo.Remark;
                }
                // The label, its monitor value and the cell's Comment feed the shared label
                // format.
                returnValue = CreateToolHintStringForLabel(
                                                            tempCell.LabelName,
                                                            GetMonValue(tempCell.MonitorValue, dispMode),
                                                            labelClass,
                                                            labelDataType,
                                                            labelAllocateDevice,
                                                            labelConstant,
                                                            tempCell.Comment,
                                                            labelRemark,
                                                            toolHint,
                                                            commentLength);
            }
            return returnValue;
        }

        /// <summary>
        /// 参照先表示文字列を作成する
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="monitor">モニタ値</param>
        /// <param name="labelClass">ラベル区分</param>
        /// <param name="labelDataType">データ型</param>
        /// <param name="labelAllocateDevice">割り付けデバイス</param>
        /// <param name="labelConstant">定数</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="labelComment">ラベルコメント</param>
        /// <param name="labelRemark">ラベル備考</param>
        /// <param name="commentLength">ツールヒントに表示する最大文字数</param>
        /// <returns>チップヒントに表示する文字列</returns>
        private static string CreateToolHintStringForLabel(
                                                            string          labelName,
                                                            string          monitor,
                                                            string          labelClass,
                                                            string          labelDataType,
                                                            string          labelAllocateDevice,
                                                            string          labelConstant,
                                                            string          labelComment,
                                                            string          labelRemark,
                                                            LDEditorToolHint  toolHint,
                                                            int               commentLength)
        {

            // The label name opens the hint with no separator in front of it; every later part
            // gets delimit as a prefix.
            string commentString = labelName;

            // delimit is the separator taken from the string table. Environment.NewLine is added
            // to it when EnableCarrige is set, so each following part starts on a new line.
            string delimit = ToolHint_Delimit;
            if (toolHint.EnableCarrige)
            {
                delimit += Environment.NewLine;
            }

            // Parts are appended in a fixed order: monitor, label class, allocated device, data
            // type, constant, remark, comment. The label class is upper-cased with
            // GXW3CultureInfo.CurrentCulture, so labelClass must not be null.
            commentString = commentString + 
                            GetToolhintString(toolHint.EnableMonitor, monitor, delimit) +
                            GetToolhintString(toolHint.EnableLableClass, labelClass.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture), delimit);

            // An allocated device that contains a colon is blanked, so GetToolhintString leaves it
            // out of the hint.
            if (labelAllocateDevice.Contains(":"))
            {
                labelAllocateDevice = "";
            }

            // The data type is upper-cased in the same culture as the class. labelDataType and
            // labelAllocateDevice must therefore be non-null, since methods are called on both.
            commentString = commentString + GetToolhintString(toolHint.EnableAllocateDevice, labelAllocateDevice, delimit) +
                            GetToolhintString(toolHint.EnableLabelDataType, labelDataType.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture), delimit) +
                            GetToolhintString(toolHint.EnableLabelConstant, labelConstant, delimit) +
                            GetToolhintString(toolHint.EnableRemarks, labelRemark, delimit);
            // The comment is cut to commentLength characters; for example, with commentLength 5
            // the comment "Motor start" becomes "Motor". A comment no longer than commentLength is
            // kept whole. labelComment must not be null, because its Length is read.
            if (commentLength < labelComment.Length)
            {
                labelComment = labelComment.Substring(0, commentLength);
            }
            // The comment is always the last part. For example, label "Start" with class "var",
            // data type "bit" and the comment above, with only those three flags on and
            // EnableCarrige off, gives "Start", separator, "VAR", separator, "BIT", separator,
            // "Motor".
            commentString = commentString + GetToolhintString(toolHint.EnableLabelComment, labelComment, delimit);

            return commentString;
        }

        /// <summary>
        /// Returns the separator followed by the value when the option is on and the value is
        /// non-empty, and String.Empty otherwise. A disabled or blank part therefore leaves no
        /// stray separator in the hint.
        /// </summary>
        private static string GetToolhintString(bool showoption, string toolhintstring, string carrigeString)
        {
            if (showoption && !string.IsNullOrEmpty(toolhintstring))
            {
                return carrigeString + toolhintstring;
            }
            return string.Empty;
        }
        /// <summary>
        /// チップヒントに表示する文字を作成する
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="monitor">モニタ値</param>
        /// <param name="deviceComment">デバイスコメント</param>
        /// <param name="toolHint">ツールヒント表示設定</param>
        /// <param name="commentLength">ツールヒントに表示するコメント最大文字数</param>
        static string CreateToolHintStringForDevice(
                                                    string deviceName,
                                                    string monitor,
                                                    string deviceComment,
                                                    LDEditorToolHint toolHint,
                                                    int commentLength)

        {
            // Device form: the device name, then the monitor value, then the device comment cut to
            // commentLength. Each later part is included only when its flag is on and its value is
            // non-empty.
            string commentString = deviceName;

            // The separator is built the same way as in CreateToolHintStringForLabel, including
            // the optional line break.
            string delimit = ToolHint_Delimit;
            if (toolHint.EnableCarrige)
            {
                delimit += Environment.NewLine;
            }
            commentString = commentString + GetToolhintString(toolHint.EnableMonitor, monitor, delimit);
            // deviceComment must not be null, because its Length is read. With commentLength 3,
            // "Lamp" becomes "Lam"; with 0, the comment becomes empty and is dropped.
            if (commentLength < deviceComment.Length)
            {
                deviceComment = deviceComment.Substring(0, commentLength);
            }
            // The comment here is governed by EnableDeviceCommnet, a flag separate from the
            // EnableLabelComment used by the label form.
            commentString = commentString + GetToolhintString(toolHint.EnableDeviceCommnet, deviceComment, delimit);

            return commentString;
        }

        /// <summary>
        /// モニター値を取得する。
        /// </summary>
        /// <param name="monValue">モニタ値情報</param>
        /// <param name="dispMode">表示モード</param>
        /// <returns>表示モニター値</returns>
        private static string GetMonValue(
                                            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue monValue,
                                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value dispMode)
        {
            string ret = string.Empty;

            // A missing MonitorValue, or one with no DeviceData, yields String.Empty, which
            // GetToolhintString then omits. A cell with no monitoring data simply shows no value.
            if (monValue == null || monValue.DeviceData == null)
            {
                return ret;
            }
            // Otherwise, formatting for the chosen dispMode is left to the MonitorValue itself.
            return monValue.ToDisplayString(dispMode);
        }

    }
}
