// Members of PlatformAdapter written from their callers in 089 (editor grid model, comment/continue-paste
// dialogs, paste operators, StatementTreeController), beside the adapter's own getters they mirror.
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter
    {
        // Continue-paste options the dialog sets for this editor's session.
        private bool m_isAddedToLastRow;
        private bool m_labelEditorShowFlag;

        /// <summary>
        /// The editor's colour/font data from the user root (the default root when requestDefault).
        /// </summary>
        internal ColorFontData GetColorFontData(Boolean requestDefault = false)
        {
            IColorFontInfo element = this.GetColorFontElement(requestDefault);
            if (element == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            ColorFontData data;
            element.GetColorFontData(this.COLOR_FONT_DATA_ID, out data);
            return data;
        }

        /// <summary>Whether labels the continue paste registers go to the last row of the label list.</summary>
        internal bool GetIsAddedToLastRow()
        {
            return this.m_isAddedToLastRow;
        }

        internal void SetIsAddedToLastRow(bool isAddedToLastRow)
        {
            this.m_isAddedToLastRow = isAddedToLastRow;
        }

        /// <summary>Whether the label editor opens after a continue paste registers labels.</summary>
        internal bool GetLabelEditorShowFlag()
        {
            return this.m_labelEditorShowFlag;
        }

        internal void SetLabelEditorShowFlag(bool labelEditorShowFlag)
        {
            this.m_labelEditorShowFlag = labelEditorShowFlag;
        }

        /// <summary>
        /// Deletes the tree-view statement of the block and drops it from the project/tree-view bridge.
        /// </summary>
        internal bool DeleteTreeViewStatement(ulong bodyId, Id blockId)
        {
            IElement statement = this.GetTreeViewStatement(bodyId, blockId) as IElement;
            if (statement == null)
            {
                return false;
            }
            ulong elementId = statement.Id;
            bool res = m_provider.DeleteElement(ref statement);
            if (res)
            {
                DeleteElementsToBridge(bodyId, elementId);
            }
            return res;
        }

        /// <summary>
        /// Creates the tree-view statement end under the body (once the body's first statement
        /// appears) and registers it in the project/tree-view bridge. The entity's statement end
        /// carries no block id, so the END block's id is not stored on it.
        /// </summary>
        internal bool CreateTreeViewStatementEnd(ulong bodyId, Id endBlockId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ILdBody ldBody = TranslateProjectToTreeView(bodyId);
            IElement statementEnd = m_provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.StatementEnd, string.Empty, ldBody);
            if (statementEnd == null)
            {
                return false;
            }
            AddElementsToBridge(bodyId, statementEnd.Id);
            return true;
        }
    }
}
