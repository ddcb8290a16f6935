using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// EDS[Modular] Class
    /// </summary>
    public class ModularSection : SectionBase
    {
        // Member variables 
        /// <summary>Field of DefineSlotsInRack</summary>
        private SingleFieldEntry<UINTField> m_defineSlotsInRack = null;
        /// <summary>Field of SlotDisplayRule</summary>
        private SingleFieldEntry<RefParamField> m_slotDisplayRule = null;
        /// <summary>Entry of Width</summary>
        private WidthEntry m_width = null;
        /// <summary>List of Rack</summary>
        private List<RackEntry> m_rackList = null;

        // for Create Entrys
        /// <summary>Factory of Entry</summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates;

        // For dispose processing
        /// <summary>For dispose processing</summary>
        private bool m_disposed = false;

        /// <summary>
        /// Property of DefineSlotsInRack
        /// </summary>
        public SingleFieldEntry<UINTField> DefineSlotsInRack
        {
            get { return m_defineSlotsInRack; }
        }

        /// <summary>
        /// Property of SlotDisplayRule
        /// </summary>
        public SingleFieldEntry<RefParamField> SlotDisplayRule
        {
            get { return m_slotDisplayRule; }
        }

        /// <summary>
        /// Property of Width
        /// </summary>
        public WidthEntry Width
        {
            get { return m_width; }
        }

        /// <summary>
        /// Property of List of Rack
        /// </summary>
        public List<RackEntry> RackList
        {
            get { return m_rackList; }
        }

        internal ModularSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
        }

        static ModularSection()
        {
            // Entry Function Set
            m_creates = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
                {{ParseConstant.DefineSlotsInRack, (k, val, number) => new SingleFieldEntry<UINTField>(k, val, number)},
                 {ParseConstant.SlotDisplayRule, (k, val, number) => new SingleFieldEntry<RefParamField>(k, val, number)},
                 {ParseConstant.Width, (k, val, number) => new WidthEntry(k, val, number)},
                 {ParseConstant.Rack, (k, val, number) => new RackEntry(k, val, number)}};
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Whether included in IDispose</param>
        protected override void Dispose(bool disposing)
        {
            if (m_disposed == true)
            {
                return;
            }

            if (disposing == true)
            {
                m_rackList = null;
                m_width = null;
                m_slotDisplayRule = null;
                m_defineSlotsInRack = null;
            }

            m_disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Build Parse Result of Entry in Structure
        /// </summary>
        /// <returns>Parse Result</returns>
        internal override ParseState Parse()
        {
            // Unlike the other sections, the base call sits inside the try, so an exception from
            // base parsing also becomes SystemError.
            try
            {
                // Basiek operation of base class Parse
                ParseState ret = base.Parse();
                if (ret != ParseState.Normal)
                {
                    return ret;
                }

                EntryBase ent = null;

                // DefineSlotsInRack
                if (EntryDictionary.TryGetValue(ParseConstant.DefineSlotsInRack, out ent) == true)
                {
                    m_defineSlotsInRack = (SingleFieldEntry<UINTField>)ent;
                }

                // SlotDisplayRule
                if (EntryDictionary.TryGetValue(ParseConstant.SlotDisplayRule, out ent) == true)
                {
                    m_slotDisplayRule = (SingleFieldEntry<RefParamField>)ent;
                }

                // Width
                if (EntryDictionary.TryGetValue(ParseConstant.Width, out ent) == true)
                {
                    m_width = (WidthEntry)ent;
                }

                // Rack
                m_rackList = ExtractionEntry<RackEntry>();

                // check error
                bool isDefineSlotsDefined = m_defineSlotsInRack != null;
                // Width alone is not enough; the Width plus Rack layout needs at least one Rack
                // entry.
                bool isWidthRackDefined = m_width != null && 1 <= m_rackList.Count;
                
                // DefineSlotsInRackエントリと[Width + Rack]は、どちらかのみが存在する
                if ((isDefineSlotsDefined == false && isWidthRackDefined == false) ||
                    (isDefineSlotsDefined == true && isWidthRackDefined == true))
                {
                    // Parse Error
                    return ParseState.FileParseError;
                }
                // DefineSlotsInRack 存在時は、[Width + Rack]は0個である
                if(m_defineSlotsInRack != null)
                {
                    // Even a Width without racks, or racks without Width, is rejected when
                    // DefineSlotsInRack is present.
                    if(m_width != null || 1 <= m_rackList.Count)
                    {
                        // Parse Error
                        return ParseState.FileParseError;
                    }
                }
            }
            catch
            {
                // System Error
                return ParseState.SystemError;
            }

            // Normal
            return ParseState.Normal;
        }

        /// <summary>
        /// Create Entry
        /// </summary>
        /// <param name="key">Entry keyword</param>
        /// <param name="fieldstringList">Field string list of Entry come from EDS file</param>
        /// <param name="entry">Class that implements the IEntry interface(Return parameter)</param>
        /// <returns>Parse Result</returns>
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            entry = null;
            try
            {
                if (fieldstringList == null || fieldstringList.Count == 0)
                {
                    // This Entry is null. Stop parsing.
                    entry = null;
                    return ParseState.Normal;
                }
                // Check Factory's dictionary
                if (m_creates == null)
                {
                    // Can not create instance.
                    entry = null;
                    return ParseState.SystemError;
                }
                // Parse the keyword, [DefineSlotsInRack] is a keyword
                string keyWordP = null;
                int number;
                // Numbered keywords such as Rack entries are split into base name and number, and
                // the factory is looked up by the base name.
                ParseState state = ParseEntryKeyword(key, out keyWordP, out number);
                if (state != ParseState.Normal)
                {
                    entry = null;
                    return state;
                }
                // Create Entry Instance
                Func<string, List<string>, int, EntryBase> createEntry = null;
                if (m_creates.TryGetValue(keyWordP, out createEntry) == true)
                {
                    // Generate instance.
                    entry = createEntry(key, fieldstringList, number);
                    return ParseState.Normal;
                }
                else
                {
                    // Base class method call (Unknown access)
                    ParseState parseState = base.CreateEntry(key, fieldstringList, out entry);
                    if (parseState != ParseState.Normal)
                    {
                        entry = null;
                        return parseState;
                    }
                }
            }
            catch (Exception)
            {
                // Can not create instance.
                entry = null;
                return ParseState.SystemError;
            }

            // Normal
            return ParseState.Normal;
        }

        /// <summary>
        /// 设置SlotDisplayRule 参数的引用
        /// </summary>
        /// <param name="cParamsSection">引用的ParamsSection类</param>
        /// <returns>成功则返回成功标志</returns>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                ParseState state = ParseState.Normal;

                // SlotDisplayRule is optional; without it there is no reference to resolve and the
                // result is Normal.
                if (m_slotDisplayRule != null)
                {
                    // Must run after both this section and the ParamsSection have been parsed,
                    // since it resolves the rule's parameter reference against that section.
                    state = m_slotDisplayRule.Field.SetReference(cParamsSection);
                    if (state != ParseState.Normal)
                    {
                        return state;
                    }
                }
            }

            catch
            {
                // System Error
                return ParseState.SystemError;
            }

            // Normal
            return ParseState.Normal;
        }
    }
}
