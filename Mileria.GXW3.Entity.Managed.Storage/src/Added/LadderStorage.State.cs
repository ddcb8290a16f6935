// The rest of ILadderStorage that no piece of the ladder storage holds, written from its callers:
// the editor's selection and jump positions (089), the translator context of the project the
// body belongs to (089's comparison model, 123's platform adapter), the change notice after a
// whole-ladder rewrite and the connection's thread check (123), and the program database CRC the
// pieces check when the storage opens and refresh when it closes (the body's, 258).
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// The position the jump window starts from: a block and a cell in it.
    /// </summary>
    internal class jumpHistoryInfo
    {
        public string BlockId;
        public int Col;
        public int Row;
    }

    /// <summary>
    /// An entry of the storage's MC/MCR table id list (the list is declared by the pieces and not
    /// filled by them).
    /// </summary>
    internal class mcMcrTableId
    {
    }

    public partial class LadderStorage
    {
        public void SetSelectionPosList(List<Tuple<Id, GridPos>> idList, List<Tuple<Id, GridPos>> errorSelectionPosList)
        {
            m_selectionPosList = new List<Tuple<Id, GridPos>>(idList ?? new List<Tuple<Id, GridPos>>());
            m_errorPosList = new List<Tuple<Id, GridPos>>(errorSelectionPosList ?? new List<Tuple<Id, GridPos>>());
        }

        public List<Tuple<Id, GridPos>> GetSelectionPosList()
        {
            return m_selectionPosList;
        }

        public List<Tuple<Id, GridPos>> GetErrorPosList()
        {
            return m_errorPosList;
        }

        public void ClearSelectionPosList()
        {
            m_selectionPosList.Clear();
            m_errorPosList.Clear();
        }

        /// <summary>
        /// The saved jump position (block id, column, row); null until one is saved.
        /// </summary>
        public Tuple<string, int, int> GetJumpHistoryPosition()
        {
            return null == m_jumpHistoryInfo ? null : Tuple.Create(m_jumpHistoryInfo.BlockId, m_jumpHistoryInfo.Col, m_jumpHistoryInfo.Row);
        }

        public void SetJumpHistoryPosition(string blockId, int col, int row)
        {
            m_jumpHistoryInfo = new jumpHistoryInfo { BlockId = blockId, Col = col, Row = row };
        }

        /// <summary>
        /// Ids are translated in the context of the named project from now on (the body's blocks
        /// name labels and POUs of that project).
        /// </summary>
        public void ChangeTranslatorContextByRoot(string rootName)
        {
            m_TranslatorContext = new RootSpecifiedEntityTranslatorContext(rootName);
            DbBlockStorage storage = m_orderedBlockStorage.BaseBlockStorage as DbBlockStorage;
            if (null != storage)
            {
                storage.TranslatorContext = m_TranslatorContext;
            }
        }

        /// <summary>
        /// Tells the storage's listeners that the blocks changed as a whole.
        /// </summary>
        public void AfterChange(ModificationType type)
        {
            lock (this)
            {
                m_query.Clear();
                m_orderedBlockStorage.AfterChange(type);
            }
        }

        public bool IsOwnThreadOpenedConnection(int threadId)
        {
            return m_orderedBlockStorage.IsOwnThreadOpenedConnection((uint)threadId);
        }

        /// <summary>
        /// The ladder storage holds no text document whose changed lines are marked (the ST
        /// storage does): the ladder editor's rows carry no marks.
        /// </summary>
        public void SetLineModificationMarking()
        {
        }

        public void ClearLineModificationMarking()
        {
        }

        /// <summary>
        /// Whether the program database still matches the CRC its body stored; a mismatch keeps the
        /// CRC from being refreshed when the storage closes.
        /// </summary>
        private void CheckProgramDbCrc()
        {
            IBody body = new EntityProvider().FindElement(ElementID) as IBody;
            m_bIsDbCRCCheckError = null != body && !body.CheckProgramDbCrc();
        }

        private void UpdateProgramDbCrc()
        {
            IBody body = new EntityProvider().FindElement(ElementID) as IBody;
            if (null != body)
            {
                body.UpdateProgramDbCrc();
            }
        }

        // No part calls the members below (the native callers of the first commit are not built):
        // section statement renaming and pasting, the export and import of the body's file, the
        // uncompiled-block marking and the decryption of inline ST data.

        public Tuple<string, string, string, string> GetSectionStatementInfo(Id blockId, string data)
        {
            throw new NotSupportedException();
        }

        public void ChangeSectionStatementName(string blockId, string newName)
        {
            throw new NotSupportedException();
        }

        public bool PasteSectionStatements(string szDataCopyArea, string targetBlockId, List<PasteBlockInfo> pasteInfoList, Dictionary<string, List<McMcrInfo>> mcMcrInfoList, ref List<SectionBlockInfo> sectionBlockInfoList, ref List<IstInfo> istBlockIdList)
        {
            throw new NotSupportedException();
        }

        public bool ExportFile(string szDatabaseName, string szFilePath)
        {
            throw new NotSupportedException();
        }

        public bool ImportFile(string szDatabaseName, string szFilePath, string szRootName)
        {
            throw new NotSupportedException();
        }

        public void GetBlockIdList(string szDatabaseName, ref List<string> blockIdList)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Nothing was exported, so there is no exported file to release.
        /// </summary>
        public bool ReleaseExportedFile()
        {
            return false;
        }

        public void SetUncompileBlockStorage(List<string> szBlockIds)
        {
            throw new NotSupportedException();
        }

        public string DecryptIstData(string szEncryptedData, string szPassword, string szSalt)
        {
            throw new NotSupportedException();
        }
    }
}
