/*
 * Supplies a ladder platform adapter for printing, whose display options come from the project's
 * saved ladder print data rather than from the editor. The constructor installs a
 * LadderOptionPrint, which reads the first PrintDataLadder element under the "Project" root once
 * and caches the values in fields. Most of its overridden properties then return those cached
 * values and discard assignments. On the adapter side, the mode and scale setters do nothing, the
 * mode getter reports LMT_ST and no scope block is returned. The print range numbers and Ids are
 * the only option values a caller can write.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public class PlatformAdapterPrint : PlatformAdapter
    {
        #region  define value
        /// <summary>
        /// PrintRange value for which the statement and note display follow the editor's own
        /// options instead of the stored print flag.
        /// </summary>
        protected const int printRangeParts = 2;
        #endregion
        public PlatformAdapterPrint(UInt64 id)
            : base(id)
        {
            // Replaces the option object the base constructor set, so option lookups through
            // m_ladderOption read the print settings.
            m_ladderOption = new LadderOptionPrint(RootName);
        }
        internal override void SetPrgMode(ulong ldBodyId, Project.LD_MODE_TYPE type)
        {
            // Does nothing, so the program mode passed in is not kept anywhere.
            return;
        }

        internal override Project.LD_MODE_TYPE GetPrgMode(ulong ldBodyId)
        {
            // Reports LMT_ST whatever ldBodyId is given.
            return Project.LD_MODE_TYPE.LMT_ST;
        }
        internal override void SetLdBodyScale(ulong ldBodyId, int scale)
        {
            return;
        }
        internal override Id GetScopeBlockId(ulong bodyId)
        {
            // No scope block exists for printing, so callers receive null.
            return null;
        }

        /// <summary>
        /// Option set filled once from the saved print data. Getters return what the constructor
        /// read, and each setter with an empty body discards the assigned value.
        /// </summary>
        internal class LadderOptionPrint : LadderOption
        {
            #region Private Field
            // ラダー出力オプション     // Print設定画面でのOption保持
            private bool m_bDispDeviceComment;
            private bool m_bDispLabelDevice;
            private bool m_bBlockPrint;
            private int m_iPrintRange;
            private uint m_uiPrintRangeStartNo;
            private uint m_uiPrintRangeEndNo;
            private uint m_uiEditPrintRangeStartNo;
            private uint m_uiEditPrintRangeEndNo;
            private bool m_bDispStatement;
            private bool m_bDispNote;
            private bool m_bPrintDispStateNote;
            
            /// <summary>
            /// Starts true, so IST printing stays on when no print data is found, while the other
            /// flags stay false.
            /// </summary>
            private bool m_bISTPrint = true;
            // ブロック印刷オプション設定
            private Id m_idPrintRangeStart;
            private Id m_idPrintRangeEnd;
            #endregion

            /// <summary>
            /// Row and column counts for device comments and the row count for label wrapping. A
            /// stored value of 255 makes the matching property fall back to the base option value.
            /// </summary>
            private int    m_uiDevCmtRowNum;
            private int    m_uiDevCmtColNum;
            private bool   m_bDevLabelReturn;
            private int    m_uiDevLabelReturnRowNum;

            internal LadderOptionPrint(string szRootName)
                : base(szRootName)
            {
                // オプションの値を取得。
                try
                {
                    // 編集画面の保存情報を抽出
                    using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                    {
                        // If the project root is absent, every field keeps its default value.
                        IRoot root = provider.FindRoot("Project");
                        if (root != null)
                        {
                            // Takes the first PrintDataLadder descendant found under the root.
                            IPrintDataLadder ladderPrint = (IPrintDataLadder)root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataLadder)[0];
                            if (ladderPrint != null)
                            {
                                // オプション値を指定
                                m_bDispDeviceComment = ladderPrint.DispDeviceComment;
                                // This single stored flag backs both ShowPrintStatementOption and
                                // ShowPrintNoteOption.
                                m_bPrintDispStateNote = ladderPrint.DispStatementNote;
                                // 印刷Optionの設定：ネットコメント、ステートメントを編集画面に合わせて設定。
                                if (PlatformAdapterPrint.printRangeParts == ladderPrint.PrintRange)
                                {
                                    // Example: with PrintRange 2, statements and notes follow the
                                    // editor's display options read through the base class; with
                                    // PrintRange 0 or 1, both take the DispStatementNote value.
                                    m_bDispStatement = OriginalShowStatementOption;
                                    m_bDispNote = OriginalShowNoteOption;
                                }
                                else
                                {
                                    m_bDispStatement = ladderPrint.DispStatementNote;
                                    m_bDispNote = ladderPrint.DispStatementNote;
                                }


                                m_bDispLabelDevice = ladderPrint.DispLabelDevice;
                                m_bBlockPrint = ladderPrint.BlockPrint;

                                m_bISTPrint = ladderPrint.ISTPrint;

                                m_iPrintRange = ladderPrint.PrintRange;

                                // The stored range numbers go only to the Edit fields.
                                // PrintRangeStartNo and PrintRangeEndNo stay zero until a caller
                                // sets them.
                                m_uiEditPrintRangeStartNo = ladderPrint.PrintRangeStartNo;
                                m_uiEditPrintRangeEndNo = ladderPrint.PrintRangeEndNo;

                                m_uiDevCmtRowNum  = ladderPrint.DevCmtRowNum;
                                m_uiDevCmtColNum  = ladderPrint.DevCmtColNum;
                                m_bDevLabelReturn = ladderPrint.DevLabelReturn;
                                m_uiDevLabelReturnRowNum = ladderPrint.DevLabelReturnRowNum;
                            }
                        }
                    }
                }
                catch (OutOfMemoryException e)
                {
                    // Only an out-of-memory failure is caught. Fields assigned before it keep
                    // their values, and the rest keep their defaults.
                    LDEditorErrorMessage.ShowErrorMessage(e);
                }
            }

            internal override bool ShowNoteOption
            {
                get { return m_bDispNote; }
                set { ; }
            }

            internal override bool ShowStatementOption
            {
                get { return m_bDispStatement; }
                set { ; }
            }

            internal override bool ShowDeviceCommentOption
            {
                get { return m_bDispDeviceComment; }
                set { ; }
            }

            internal override bool DispDeviceAndLabel
            {
                get { return m_bDispLabelDevice; }
                set { ; }
            }

            protected internal bool BlockPrint
            {
                get { return m_bBlockPrint; }
                set { ; }
            }

            protected internal bool ISTPrint
            {
                get { return m_bISTPrint; }
                set { ; }
            }

            protected internal int PrintRange
            {
                get { return m_iPrintRange; }
                set { ; }
            }

            /// <summary>
            /// Writable, unlike the flags above. The constructor never sets it, so it reads zero
            /// until assigned.
            /// </summary>
            protected internal uint PrintRangeStartNo
            {
                get { return m_uiPrintRangeStartNo; }
                set { m_uiPrintRangeStartNo = value; }
            }

            protected internal uint PrintRangeEndNo
            {
                get { return m_uiPrintRangeEndNo; }
                set { m_uiPrintRangeEndNo = value; }
            }

            protected internal uint EditPrintRangeStartNo
            {
                get { return m_uiEditPrintRangeStartNo; }
                set { ; }
            }

            protected internal uint EditPrintRangeEndNo
            {
                get { return m_uiEditPrintRangeEndNo; }
                set { ; }
            }

            internal bool ShowPrintStatementOption
            {
                get { return m_bPrintDispStateNote; }
                set { ; }
            }

            /// <summary>
            /// Returns the same field as ShowPrintStatementOption, so the two always agree.
            /// </summary>
            internal bool ShowPrintNoteOption
            {
                get { return m_bPrintDispStateNote; }
                set { ; }
            }

            /// <summary>
            /// Start and end Ids of the print range, null until a caller assigns them.
            /// </summary>
            internal Id PrintRangeStartID
            {
                get { return m_idPrintRangeStart; }
                set { m_idPrintRangeStart = value; }
            }
            internal Id PrintRangeEndID
            {
                get { return m_idPrintRangeEnd; }
                set { m_idPrintRangeEnd = value; }
            }

            internal override int CommentRowStrLength
            {
                get
                {
                    // Example: a stored row count of 20 returns 20, while 255 returns the base
                    // option's length.
                    if (255 == m_uiDevCmtRowNum) { return base.CommentRowStrLength; }
                    return m_uiDevCmtRowNum;
                }
            }

            internal override int CommentColStrLength
            {
                get
                {
                    if (255 == m_uiDevCmtColNum) { return base.CommentColStrLength; }
                    return m_uiDevCmtColNum;
                }
            }

            internal bool DevLabelReturn
            {
                get { return m_bDevLabelReturn; }
            }

            internal override int Label_Line
            {
                get
                {
                    // Same fallback rule as the comment lengths: 255 defers to the base label line
                    // count, and any other value is returned as stored.
                    if (255 == m_uiDevLabelReturnRowNum) { return base.Label_Line; }
                    return m_uiDevLabelReturnRowNum;
                }
            }
            
            
            /// <summary>
            /// These read the base class values directly, bypassing this class's overrides. The
            /// constructor needs them because the overridden ShowNoteOption and ShowStatementOption
            /// return the very fields it is still filling.
            /// </summary>
            internal bool OriginalShowNoteOption { get { return base.ShowNoteOption; } }
            internal bool OriginalShowStatementOption { get { return base.ShowStatementOption; } }
        }
    }
}
