/*
 * Ladder platform adapter whose display options are fixed rather than read from any settings. Both
 * constructors run the base constructor first and then install a LadderOptionCheckIdentify in
 * place of the base option object. That option set always shows notes and statements, hides device
 * comments and the outline, and reports a CircuitContact value of 11.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public class PlatformAdaspterCheckIdentify : PlatformAdapter
    {
        public PlatformAdaspterCheckIdentify(UInt64 id)
            : base(id)
        {
            m_ladderOption = new LadderOptionCheckIdentify(RootName);
        }

        public PlatformAdaspterCheckIdentify(UInt64 id, bool bConsume)
            : base(id, bConsume)
        {
            m_ladderOption = new LadderOptionCheckIdentify(RootName);
        }

        /// <summary>
        /// Every setter here has an empty body, so the fixed values hold whatever a caller assigns.
        /// </summary>
        protected internal class LadderOptionCheckIdentify : LadderOption
        {
            internal LadderOptionCheckIdentify(string szRootName) : base(szRootName) { }
            internal override bool ShowNoteOption
            {
                get { return true; }
                set { ; }
            }

            internal override bool ShowStatementOption
            {
                get { return true; }
                set { ; }
            }

            internal override bool ShowDeviceCommentOption
            {
                get { return false; }
                set { ; }
            }

            internal override bool Disp_Outline
            {
                get { return false; }
                set { ; }
            }

            internal override int CircuitContact
            {
                get { return 11; }
            }
        }
    }
}
