// The members of LdBody whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares; those
// that ILadderStorage declares (Open, DeleteBlock, Undo, Redo, InsertBlock, UpdateBlock) go to
// the ladder storage (203's LadderStorage, made by GetLadderStorage) as the members of LdBody.cs do.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class LdBody
    {
        public virtual void AddIndexing(string strIndexScript)
        {
            string key = "Indexing";
            var list = GetIndexing();
            list.Add(strIndexScript);
            SetValue(key, list);
        }

        public virtual bool AutoScaling
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("AutoScaling", default(bool)); }
            set { SetValue("AutoScaling", value); }
        }

        public virtual void CallDeleteSectionStatementsEvent(global::System.Collections.Generic.List<global::Mileria.GXW3.Domain.Managed.Lang.Id> blockIds)
        {
            // The blocks were deleted while the storage held their notices: the statement
            // listeners of the body's ladder storage are told of each deletion now.
            var callBack = GetLadderStorage().GetCallLadderStorageChangeForStatement();
            if (null == callBack) return;
            foreach (var blockId in blockIds)
            {
                callBack(Id, blockId, global::Mileria.GXW3.Domain.Managed.Lang.ModificationType.Delete);
            }
        }

        public virtual bool ChangeSecurityInfo()
        {
            // Left plain: no ladder storage work stands behind it (no ILadderStorage member does it).
            return default(bool);
        }

        public virtual void CreateMement()
        {
            // Left plain: no ladder storage work stands behind it (no ILadderStorage member does it).
        }

        public virtual void DeleteBlock(global::Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            GetLadderStorage().DeleteBlock(blockId);
        }

        public virtual void DeleteIndexing()
        {
            string key = "Indexing";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE DevLblDispType
        {
            get { return GetValue("DevLblDispType", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE)); }
            set { SetValue("DevLblDispType", value); }
        }

        public virtual bool DisplayComment
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DisplayComment", default(bool)); }
            set { SetValue("DisplayComment", value); }
        }

        public virtual bool DisplayDevice
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DisplayDevice", default(bool)); }
            set { SetValue("DisplayDevice", value); }
        }

        public virtual bool DisplayNote
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DisplayNote", default(bool)); }
            set { SetValue("DisplayNote", value); }
        }

        public virtual bool DisplayStatement
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DisplayStatement", default(bool)); }
            set { SetValue("DisplayStatement", value); }
        }

        public virtual bool ExistsDb()
        {
            return global::System.IO.File.Exists(GetLdDBFileName());
        }

        public virtual bool GetBitMonitorMode()
        {
            string key = "BitMonitorMode";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void GetColWidth(out global::System.Collections.Generic.List<int> lColWidthList)
        {
            string key = "ColWidth";
            lColWidthList = new global::System.Collections.Generic.List<int>(GetValue(key, new global::System.Collections.Generic.List<int>()));
        }

        public virtual int GetCursorCol()
        {
            string key = "CursorCol";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetCursorRow()
        {
            string key = "CursorRow";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual global::Mileria.GXW3.Utility.Managed.Storage.Base.DbBlockStorage GetBlockStorage()
        {
            return m_blockStorage;
        }

        public virtual global::System.Collections.Generic.List<string> GetIndexing()
        {
            string key = "Indexing";
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        /// <summary>
        /// The body's ladder storage: one handed to the element (under "LadderStorage") is used as
        /// it is; else the body makes its own, over the SQLite block storage of its database file.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage GetLadderStorage()
        {
            string key = "LadderStorage";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage));
            if (null != result)
            {
                return result;
            }
            if (null == m_lpLadderStorage)
            {
                m_blockStorage = new EntityProviderDbBlockStorage(new EntityTranslatorContext());
                m_lpLadderStorage = new LadderStorage(m_blockStorage, Id);
            }
            return m_lpLadderStorage;
        }

        /// <summary>
        /// The full path of the body's ladder database: a file named after the element (kept in
        /// "LdDBFileName") in the project's work folder.
        /// </summary>
        public virtual string GetLdDBFileName()
        {
            string key = "LdDBFileName";
            string name = GetValue(key, "");
            if ("" == name)
            {
                name = Id.ToString("X16") + ".db";
                SetValue(key, name);
            }
            return global::System.IO.Path.Combine(GetWorkAreaPath(), name);
        }

        /// <summary>The ladder database is the program database whose CRC the ladder storage checks.</summary>
        protected override string GetProgramDbFullPath()
        {
            return GetLdDBFileName();
        }

        public virtual int GetTopRow()
        {
            string key = "TopRow";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual void InitializeIndexer()
        {
            // Left plain: no ladder storage work stands behind it (no ILadderStorage member does it).
        }

        public virtual global::System.Tuple<bool, double> InsertBlock(global::Mileria.GXW3.Domain.Managed.Lang.Id blockId, global::Mileria.GXW3.Domain.Managed.Lang.Id prevBlockId, int blockCount, bool monitorMode, bool simulationMode, int rowCount, int remainingRowCount, bool writing)
        {
            // The editor (089) calls it as the storage's insert: the target block, the new block's
            // id, its type, translated, conversion target, position step, paste count and whether
            // it is the first of a continued paste.
            return GetLadderStorage().InsertBlock(blockId, prevBlockId, (BlockType)blockCount, monitorMode, simulationMode, rowCount, remainingRowCount, writing);
        }

        public virtual bool IsUpdateWrapCircuit()
        {
            string key = "UpdateWrapCircuit";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool IsUsedUndefinedLabel()
        {
            string key = "UsedUndefinedLabel";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LABEL_NAME_DISP_TYPE LabelNameDispType
        {
            get { return GetValue("LabelNameDispType", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LABEL_NAME_DISP_TYPE)); }
            set { SetValue("LabelNameDispType", value); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE Mode
        {
            get { return GetValue("Mode", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE)); }
            set { SetValue("Mode", value); }
        }

        public virtual void NotifyReplace()
        {
            // Left plain: no ladder storage work stands behind it (no ILadderStorage member does it).
        }

        public virtual void Open(bool startTransaction)
        {
            GetLadderStorage().Open(GetLdDBFileName(), startTransaction);
        }

        public virtual bool OverwriteMode
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("OverwriteMode", default(bool)); }
            set { SetValue("OverwriteMode", value); }
        }

        public virtual void RebuildSectionStatementInNavigation()
        {
            // Left plain: no ladder storage work stands behind it (no ILadderStorage member does it).
        }

        public virtual void Redo(int selectMode)
        {
            GetLadderStorage().Redo(selectMode);
        }

        public virtual void SaveSelectionBlock()
        {
            // Left plain: no ladder storage work stands behind it (no ILadderStorage member does it).
        }

        public virtual string ScopeBlockId
        {
            get { return GetValue("ScopeBlockId", ""); }
            set { SetValue("ScopeBlockId", value); }
        }

        public virtual void SetBitMonitorMode(bool bBitMonitorMode)
        {
            string key = "BitMonitorMode";
            SetValue(key, bBitMonitorMode);
        }

        public virtual void SetColWidth(global::System.Collections.Generic.List<int> lColWidthList)
        {
            string key = "ColWidth";
            SetValue(key, lColWidthList == null ? null : new global::System.Collections.Generic.List<int>(lColWidthList));
        }

        public virtual void SetCursorCol(int iCursorCol)
        {
            string key = "CursorCol";
            SetValue(key, iCursorCol);
        }

        public virtual void SetCursorRow(int iCursorRow)
        {
            string key = "CursorRow";
            SetValue(key, iCursorRow);
        }

        public virtual void SetSkipCRCCheck(bool bSkipCRCCheck)
        {
            string key = "SkipCRCCheck";
            SetValue(key, bSkipCRCCheck);
        }

        public virtual void SetTopRow(int iTopRow)
        {
            string key = "TopRow";
            SetValue(key, iTopRow);
        }

        public virtual void SetUpdateWrapCircuit(bool bUpdateWrapCircuit)
        {
            string key = "UpdateWrapCircuit";
            SetValue(key, bUpdateWrapCircuit);
        }

        public virtual void Undo(int selectMode)
        {
            GetLadderStorage().Undo(selectMode);
        }

        public virtual void UpdateBlock(global::Mileria.GXW3.Domain.Managed.Lang.Id blockId, string milCodeString, int noProcessingCount, int remainingRowCount, bool monitorMode, bool simulationMode)
        {
            // The editor (089) calls it as the storage's update: the block's script, its row
            // count, its type (255 keeps the stored one), translated and conversion target.
            GetLadderStorage().UpdateBlock(blockId, milCodeString, noProcessingCount, remainingRowCount, monitorMode, simulationMode);
        }

        public virtual void UpdateContactCountIndexer()
        {
        }

        public virtual void UpdateModifiedDate()
        {
        }

        public virtual void UpdateProgramDbCrc(bool bCheckSecurityVersion)
        {
            // The security version the flag asks to check is not kept by this body.
            UpdateProgramDbCrc();
        }

        public virtual void UpdateUndoRedoIndexer()
        {
        }

        public virtual string WorkAreaPath
        {
            get { return GetValue("WorkAreaPath", ""); }
        }
    }
}
