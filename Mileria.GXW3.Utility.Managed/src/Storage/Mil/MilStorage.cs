// The MIL block storage: its class is in no part of the first commit. The body (258) makes it over
// the SQLite block storage of its MIL database file; the ladder and ST converters (123, 126) write
// each block's MIL into it under the block's Id with a position value, and the comparison, the
// CSV export and the backward converter read it back in position order. Each MilSequence is kept
// as the script text MilToScriptTranslator writes and ScriptToMilTranslator reads.
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

namespace Mileria.GXW3.Utility.Managed.Storage.Mil
{
    public partial class MilStorage : IMilStorage
    {
        /// <summary>Column of the MIL script text.</summary>
        public const string MilColumn = "mil";
        /// <summary>Column of the conversion target flag (ConvTargetValue).</summary>
        public const string ConvTargetColumn = "ConvTarget";
        private const string m_tableName = "MilBlocks";

        private readonly BlockStorage.TableDef m_tableDef;
        private readonly OrderedBlockStorage m_orderedBlockStorage;
        private TranslatorContext m_TranslatorContext = new EntityTranslatorContext();

        /// <summary>Opens not yet matched by a Close: the storage closes with the last one.</summary>
        private int m_OpenCounter;

        /// <summary>Whether PrepareMilCache asked for the blocks to be kept in memory.</summary>
        private bool m_cacheEnabled;
        /// <summary>The stored blocks by Id while the cache is on; null until first read.</summary>
        private Dictionary<Id, MilBlock> m_milCache;

        public MilStorage(DbBlockStorage blockStorage)
        {
            GuidIdHandler.ActivateGenerator();
            GuidIdHandler.ActivateTranslator();
            LabelIdHandler.ActivateTranslator();
            PouIdHandler.ActivateTranslator();
            m_tableDef = OrderedBlockStorage.CreateDef(new BlockStorage.TableDef(m_tableName));
            m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(MilColumn, "TEXT", false, false));
            m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(ConvTargetColumn, "INTEGER", false, false));
            m_orderedBlockStorage = new OrderedBlockStorage(blockStorage);
        }

        private DbBlockStorage DbStorage
        {
            get { return (DbBlockStorage)m_orderedBlockStorage.BaseBlockStorage; }
        }

        public void Open(string databaseName)
        {
            lock (this)
            {
                if (m_OpenCounter <= 0)
                {
                    m_orderedBlockStorage.Open(databaseName, true);
                    m_OpenCounter = 0;
                }
                m_OpenCounter++;
            }
        }

        public void Close()
        {
            lock (this)
            {
                m_OpenCounter--;
                if (m_OpenCounter <= 0)
                {
                    m_orderedBlockStorage.Close();
                    m_OpenCounter = 0;
                    m_milCache = null;
                }
            }
        }

        public void CreateTable()
        {
            m_orderedBlockStorage.CreateTable(m_tableDef);
        }

        public void Clear()
        {
            m_orderedBlockStorage.Clear(m_tableDef);
            m_milCache = m_cacheEnabled ? new Dictionary<Id, MilBlock>() : null;
        }

        public void Delete(List<Id> BlockIDList)
        {
            if (null == BlockIDList || 0 == BlockIDList.Count)
            {
                return;
            }
            m_orderedBlockStorage.Delete(m_tableDef, BlockIDList);
            if (null != m_milCache)
            {
                BlockIDList.ForEach(id => m_milCache.Remove(id));
            }
        }

        public int GetBlockCount(string condition)
        {
            return m_orderedBlockStorage.GetBlockCount(m_tableDef, condition);
        }

        /// <summary>
        /// Stores the block under its Id, marked as a conversion target. A block already stored
        /// under the Id is replaced: the ST converter stores its body's main block again on each
        /// translation, and the ladder converter stores an error block over the one it updates.
        /// </summary>
        public void Insert(Id id, MilSequence mil, double pos)
        {
            if (null != m_orderedBlockStorage.GetBlock(m_tableDef, id))
            {
                m_orderedBlockStorage.Delete(m_tableDef, id);
            }
            m_orderedBlockStorage.Insert(m_tableDef, new BlockStorage.Block(id,
                new BlockStorage.Block.RealBlockItem(OrderedBlockStorage.PosColumn, pos),
                new BlockStorage.Block.TextBlockItem(MilColumn, ToScript(mil)),
                new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, ConvTargetValue.IsTarget)));
            CacheBlock(id, mil, pos);
        }

        /// <summary>
        /// Replaces the sequence and position of a stored block; a block not stored under the Id
        /// raises MilStorageUpdateException.
        /// </summary>
        public void Update(Id id, MilSequence mil, double pos)
        {
            if (null == m_orderedBlockStorage.GetBlock(m_tableDef, id))
            {
                throw new MilStorageUpdateException();
            }
            m_orderedBlockStorage.Update(m_tableDef, new BlockStorage.Block(id,
                new BlockStorage.Block.RealBlockItem(OrderedBlockStorage.PosColumn, pos),
                new BlockStorage.Block.TextBlockItem(MilColumn, ToScript(mil))));
            CacheBlock(id, mil, pos);
        }

        public List<MilBlock> GetBlocks(int offset, int count)
        {
            return ToMilBlocks(m_orderedBlockStorage.GetBlocks(m_tableDef, offset, count));
        }

        public List<MilBlock> GetBlock(int offset, int count, string strGuidBlockId)
        {
            return ToMilBlocks(m_orderedBlockStorage.GetBlock(m_tableDef, offset, count, strGuidBlockId));
        }

        public void SetConvertTargetFlag(Id BlockId, int flag)
        {
            m_orderedBlockStorage.Update(m_tableDef, new BlockStorage.Block.BlockItems(
                new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, flag)), BlockId);
        }

        public void SetConvertTargetFlagList(List<stConvertTargetFlags> BlockIds)
        {
            foreach (stConvertTargetFlags target in BlockIds)
            {
                SetConvertTargetFlag(target.blockId, target.flag);
            }
        }

        public void Commit()
        {
            m_orderedBlockStorage.Commit();
        }

        /// <summary>The Ids of the stored blocks in position order (from the cache when it is on).</summary>
        public List<Id> GetBlockIdList()
        {
            if (m_cacheEnabled)
            {
                return MilCache().Values.OrderBy(b => b.Pos).Select(b => b.BlockId).ToList();
            }
            return GetBlocks(0, -1).Select(b => b.BlockId).ToList();
        }

        public int GetBlockIndex(Id BlockId)
        {
            return m_orderedBlockStorage.GetBlockIndex(m_tableDef, BlockId);
        }

        public double GetBlockPos(Id BlockId)
        {
            return m_orderedBlockStorage.GetBlockPos(m_tableDef, BlockId);
        }

        public void CreateCheckpoint()
        {
            m_orderedBlockStorage.CreateCheckpoint();
        }

        /// <summary>Returns the blocks to the state of the last checkpoint.</summary>
        public void RollbackToCheckpoint()
        {
            m_orderedBlockStorage.Undo(1);
            m_milCache = null;
        }

        /// <summary>
        /// Ids (and the labels the MIL names) are translated in the context of the named project
        /// from now on.
        /// </summary>
        public void ChangeTranslatorContextByRoot(string rootName)
        {
            m_TranslatorContext = new RootSpecifiedEntityTranslatorContext(rootName);
            DbStorage.TranslatorContext = m_TranslatorContext;
        }

        public void PrepareMilCache()
        {
            m_cacheEnabled = true;
        }

        public void ReleaseMilCache()
        {
            m_cacheEnabled = false;
            m_milCache = null;
        }

        /// <summary>Empties the cache; it is filled again from the storage on its next use.</summary>
        public void ClearMilCache()
        {
            m_milCache = null;
        }

        /// <summary>
        /// A parts conversion needs no mode of its own here: the blocks it stores again replace
        /// those under the same Id (Insert), and its changes are kept by Commit or left by Close.
        /// </summary>
        public bool StartConvertParts()
        {
            return true;
        }

        public bool FinishConvertParts()
        {
            return true;
        }

        private Dictionary<Id, MilBlock> MilCache()
        {
            if (null == m_milCache)
            {
                m_milCache = GetBlocks(0, -1).ToDictionary(b => b.BlockId);
            }
            return m_milCache;
        }

        private void CacheBlock(Id id, MilSequence mil, double pos)
        {
            if (null != m_milCache)
            {
                m_milCache[id] = new MilBlock(mil) { BlockId = id, Pos = pos };
            }
        }

        private string ToScript(MilSequence mil)
        {
            return new MilToScriptTranslator(m_TranslatorContext).Translate(mil);
        }

        /// <summary>Blocks as read from the table (none when the table is not there yet).</summary>
        private List<MilBlock> ToMilBlocks(List<BlockStorage.Block> blocks)
        {
            var reader = new ScriptToMilTranslator(m_TranslatorContext);
            return (blocks ?? new List<BlockStorage.Block>()).Select(b => new MilBlock(reader.Translate((string)b.GetItemValue(MilColumn)))
            {
                BlockId = b.Id,
                Pos = (double)b.GetItemValue(OrderedBlockStorage.PosColumn),
            }).ToList();
        }
    }
}
