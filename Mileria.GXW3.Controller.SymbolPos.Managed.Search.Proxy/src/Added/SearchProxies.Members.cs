using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Framework = Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;

// The members of the search proxies the decompiler left out, and the native search object's work
// they forwarded to. The native search runs, for each element asked for, the string search engine
// the element names (IProjectData.SearchEngineKey, provided through the ServiceBus as the LD and ST
// engines are; 191's StringSearchEngineProxy is the native face of such an engine) and gathers the
// records into one result list of the symbol position engine (185's proxies over the stand-in).
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>The search options of a native search object and the engine run over one element.</summary>
    internal sealed unsafe class NativeSearch
    {
        public int SearchDirection;
        public bool CaseSensitive;
        public bool WordSearch;
        public bool IgnoreComment;

        private const string StEngineKey = "Mileria.GXW3.Controller.SymbolPos.Managed.St.IStSearchEngineGenerator";
        private const string LdEngineKey = "Mileria.GXW3.Controller.SymbolPos.Managed.Ld.ILdSearchEngineGenerator";

        /// <summary>
        /// The engine the element names (an ST or LD body that names none takes its language's
        /// engine), set up with these options; null for an element no engine searches.
        /// </summary>
        public IStringSearchEngine EngineFor(ulong elemId, FindReplaceLangOption option)
        {
            string key;
            using (var provider = new EntityProvider())
            {
                object element = provider.FindElement(elemId);
                IProjectData data = element as IProjectData;
                key = data == null ? null : data.SearchEngineKey;
                if (string.IsNullOrEmpty(key))
                {
                    key = element is IStBody ? StEngineKey : element is ILdBody ? LdEngineKey : null;
                }
            }
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            IStringSearchEngineGenerator generator;
            if (!new ServiceProvider().ProvideService(out generator, key) || generator == null)
            {
                return null;
            }
            IStringSearchEngine engine = option == null ? generator.Generate() : generator.Generate(option);
            engine.SearchDirection = SearchDirection;
            engine.CaseSensitive = CaseSensitive;
            engine.WordSearch = WordSearch;
            engine.IgnoreComment = IgnoreComment;
            return engine;
        }

        public static IResultLocalList NewList(string searchFor, string replaceWith)
        {
            IResultLocalList list = new ResultLocalListProxy((IntPtr)Native.Search.IResultLocalList.Create());
            list.SearchFor = searchFor;
            list.ReplaceWith = replaceWith ?? string.Empty;
            return list;
        }

        public static IResultRecord NewRecord(string searchFor, string replaceWith, ulong elemId)
        {
            IResultRecord record = new ResultRecordProxy((IntPtr)Native.Search.IResultRecord.Create());
            record.SearchFor = searchFor;
            record.ReplaceWith = replaceWith ?? string.Empty;
            record.SearchForElementId = elemId;
            return record;
        }

        /// <summary>Every record of searchFor in the elements, in their order.</summary>
        public IResultLocalList SearchAll(string searchFor, List<ulong> elemIds)
        {
            IResultLocalList results = NewList(searchFor, null);
            foreach (ulong id in elemIds)
            {
                IStringSearchEngine engine = EngineFor(id, null);
                if (engine == null)
                {
                    continue;
                }
                results.SearchForElementId = id;
                engine.SearchAll(ref results);
                engine.AfterSearchAll();
            }
            results.DoneRunning();
            return results;
        }

        /// <summary>The next hit in one element between the positions: its record and position; null when none.</summary>
        public Tuple<IResultRecord, string> Search(string searchFor, string replaceWith, ulong elemId, string startPos, string endPos)
        {
            IStringSearchEngine engine = EngineFor(elemId, null);
            if (engine == null)
            {
                return null;
            }
            IResultRecord record = NewRecord(searchFor, replaceWith, elemId);
            string hit = engine.Search(ref record, startPos, endPos, false);
            return string.IsNullOrEmpty(hit) ? null : Tuple.Create(record, hit);
        }

        /// <summary>Replaces the next hit in one element: its record and the replaced text; null when none.</summary>
        public Tuple<IResultRecord, string> Replace(string searchFor, string replaceWith, ulong elemId, string startPos, string endPos)
        {
            IStringSearchEngine engine = EngineFor(elemId, null);
            if (engine == null)
            {
                return null;
            }
            IResultRecord record = NewRecord(searchFor, replaceWith, elemId);
            if (string.IsNullOrEmpty(engine.Search(ref record, startPos, endPos, false)))
            {
                return null;
            }
            return Tuple.Create(record, engine.Replace(ref record));
        }

        public IResultLocalList ReplaceAll(string searchFor, string replaceWith, List<ulong> elemIds, FindReplaceLangOption option)
        {
            IResultLocalList results = NewList(searchFor, replaceWith);
            foreach (ulong id in elemIds)
            {
                IStringSearchEngine engine = EngineFor(id, option);
                if (engine == null)
                {
                    continue;
                }
                results.SearchForElementId = id;
                engine.SearchAndReplaceAll(ref results);
                engine.AfterSearchAndReplaceAll();
            }
            results.DoneRunning();
            return results;
        }

        /// <summary>(element, symbol position, target) of each record.</summary>
        public static List<Tuple<ulong, string, string>> Positions(IResultLocalList results)
        {
            var list = new List<Tuple<ulong, string, string>>();
            foreach (IResultRecord record in results.Records)
            {
                list.Add(Tuple.Create(record.SearchForElementId, record.SymbolPosition, record.Target));
            }
            return list;
        }
    }

    public partial class StringSearchProxy
    {
        private readonly NativeSearch m_search = new NativeSearch();

        public StringSearchProxy()
        {
            _native = new NativeStringHandle();
        }

        public int SearchDirection { set { m_search.SearchDirection = value; } }
        public bool CaseSensitive { set { m_search.CaseSensitive = value; } }
        public bool WordSearch { set { m_search.WordSearch = value; } }
        public bool IgnoreComment { set { m_search.IgnoreComment = value; } }

        public void Search(ref Tuple<IResultRecord, string> result, string searchFor, ulong searchForElemId, string startPos, string endPos)
        {
            result = m_search.Search(searchFor, null, searchForElemId, startPos, endPos);
        }

        public IResultLocalList SearchAll(string searchFor, List<ulong> searchForElemIds)
        {
            return m_search.SearchAll(searchFor, searchForElemIds);
        }

        public Tuple<IResultRecord, string> Replace(string searchFor, string replacwith, ulong searchForElemId, string startPos, string endPos)
        {
            return m_search.Replace(searchFor, replacwith, searchForElemId, startPos, endPos);
        }

        public IResultLocalList ReplaceAll(string searchFor, string replacewith, List<ulong> searchForElemIds, FindReplaceLangOption replaceOption)
        {
            return m_search.ReplaceAll(searchFor, replacewith, searchForElemIds, replaceOption);
        }
    }

    /// <summary>A device search is a whole-word search of the device name.</summary>
    public partial class DeviceSearchProxy
    {
        private readonly NativeSearch m_search = new NativeSearch { WordSearch = true };
        private bool m_multipleWord, m_digit, m_commentLinking;
        private ulong m_range;

        public DeviceSearchProxy()
        {
            _native = new NativeEntryHandle();
        }

        public int SearchDirection { set { m_search.SearchDirection = value; } }
        public bool EnableMultipleWord { set { m_multipleWord = value; } }
        public bool EnableDigit { set { m_digit = value; } }
        public bool EnableDeviceCommentLinking { set { m_commentLinking = value; } }
        public ulong DeviceRange { set { m_range = value; } }

        public void Search(ref Tuple<IResultRecord, string> result, string searchFor, ulong searchForElemId, string startPos, string endPos)
        {
            result = m_search.Search(searchFor, null, searchForElemId, startPos, endPos);
        }

        public List<Tuple<ulong, string, string>> SearchAll(string searchFor, List<ulong> searchForElemIds)
        {
            return NativeSearch.Positions(m_search.SearchAll(searchFor, searchForElemIds));
        }

        public Tuple<IResultRecord, string> Replace(string searchFor, string replacwith, ulong searchForElemId, string startPos, string endPos)
        {
            return m_search.Replace(searchFor, replacwith, searchForElemId, startPos, endPos);
        }

        public IResultLocalList ReplaceAll(string searchFor, string replacewith, List<ulong> searchForElemIds, FindReplaceLangOption replaceOption)
        {
            return m_search.ReplaceAll(searchFor, replacewith, searchForElemIds, replaceOption);
        }
    }

    /// <summary>An instruction search is a whole-word search of the instruction and its arguments.</summary>
    public partial class InstructionSearchProxy
    {
        private readonly NativeSearch m_search = new NativeSearch { WordSearch = true };

        public InstructionSearchProxy()
        {
            _native = new NativeItemHandle();
        }

        public int SearchDirection { set { m_search.SearchDirection = value; } }

        private static string Text(string inst, string args)
        {
            return string.IsNullOrEmpty(args) ? inst : inst + " " + args;
        }

        public void Search(ref Tuple<IResultRecord, string> result, string searchForInst, string searchForArgs, ulong searchForElemId, string startPos, string endPos)
        {
            result = m_search.Search(Text(searchForInst, searchForArgs), null, searchForElemId, startPos, endPos);
        }

        public void SearchAll(ref List<Tuple<ulong, string, string>> resultList, string searchForInst, string searchForArgs, List<ulong> searchForElemIds)
        {
            resultList = NativeSearch.Positions(m_search.SearchAll(Text(searchForInst, searchForArgs), searchForElemIds));
        }
    }

    /// <summary>
    /// The DTV list comes from the native label engine, which is not here: no FB program yields
    /// one, so the list stays as given and the search reports nothing found.
    /// </summary>
    public partial class DtvSearchProxy
    {
        public DtvSearchProxy()
        {
            _native = new NativeCellHandle();
        }

        public bool GetDtvList(List<ulong> usedFbdPrgPouBodyList, ref List<DtvInformation> dtvList)
        {
            return false;
        }
    }

    public partial class StringSearchGeneratorProxy
    {
        public StringSearchGeneratorProxy() { _native = new NativeServiceHandle(); }

        public IStringSearch Generate() { return new StringSearchProxy(); }
    }

    public partial class DeviceSearchGeneratorProxy
    {
        public DeviceSearchGeneratorProxy() { _native = new DeviceSearchServiceInfo(); }

        public IDeviceSearch Generate() { return new DeviceSearchProxy(); }
    }

    public partial class InstructionSearchGeneratorProxy
    {
        public InstructionSearchGeneratorProxy() { _native = new InstructionSearchServiceInfo(); }

        public IInstructionSearch Generate() { return new InstructionSearchProxy(); }
    }

    public partial class DtvSearchGeneratorProxy
    {
        public DtvSearchGeneratorProxy() { _native = new DtvSearchServiceInfo(); }

        public IDtvSearch Generate() { return new DtvSearchProxy(); }
    }

    /// <summary>
    /// The device list: the devices of one kind (deviceString, e.g. "M") that the ST program text
    /// of the POUs or bodies asked for names outside its comments and strings, by number. (The
    /// native symbol index the list comes from is not here; the ST text is read instead, so devices
    /// of LD bodies are not listed.)
    /// </summary>
    public partial class DeviceListGeneratorProxy
    {
        public DeviceListGeneratorProxy() { _native = new DeviceListServiceInfo(); }

        private static readonly char[] Separators = " \t\r\n,;:=()[]+-*/<>&|^.".ToCharArray();

        /// <summary>The comments and strings of ST text as the ST editor's lexer (305's STLexer) reads
        /// them: (* *), /* */ and // to the line end; '...' and "..." (escapes $$, $' and $") end at
        /// their quote or the line end.</summary>
        private static readonly Regex CommentsAndStrings = new Regex(@"\(\*[\s\S]*?(\*\)|$)|/\*[\s\S]*?(\*/|$)|//[^\n]*|'(\$[$']|[^'\n])*['\n]?|""(\$[$""]|[^""\n])*[""\n]?");

        private static SortedDictionary<long, string> UsedDevices(string deviceString, List<ulong> prgPouList)
        {
            var used = new SortedDictionary<long, string>();
            using (var provider = new EntityProvider())
            {
                foreach (ulong id in prgPouList)
                {
                    Framework.IElement element = provider.FindElement(id);
                    if (element == null)
                    {
                        continue;
                    }
                    var bodies = new List<Framework.IElement>(element.FindDescendants(Types.StBody));
                    bodies.Add(element);
                    foreach (Framework.IElement body in bodies)
                    {
                        IStBody stBody = body as IStBody;
                        if (stBody == null)
                        {
                            continue;
                        }
                        foreach (string word in CommentsAndStrings.Replace(stBody.ProgramSource ?? string.Empty, " ").Split(Separators, StringSplitOptions.RemoveEmptyEntries))
                        {
                            Entity.Native.DeviceName name = Entity.Native.DeviceNameAnalyzer.Analyze(word);
                            if (name != null && name.Symbol == deviceString && !used.ContainsKey(name.Number))
                            {
                                used.Add(name.Number, name.Name);
                            }
                        }
                    }
                }
            }
            return used;
        }

        public virtual HashSet<ulong> GenerateUsedDeviceList(string deviceString, List<ulong> prgPouList)
        {
            var set = new HashSet<ulong>();
            foreach (long number in UsedDevices(deviceString, prgPouList).Keys)
            {
                set.Add((ulong)number);
            }
            return set;
        }

        /// <summary>
        /// Records of the used devices (the device range of the unused ones is the native engine's
        /// and not known here: Unused lists none).
        /// </summary>
        public virtual List<IDeviceListRecord> GenerateDeviceList(string deviceString, List<ulong> prgPouList, bool isSafetyDevice, DeviceListDisplayMode mode)
        {
            var records = new List<IDeviceListRecord>();
            if (mode == DeviceListDisplayMode.Unused)
            {
                return records;
            }
            foreach (string name in UsedDevices(deviceString, prgPouList).Values)
            {
                records.Add(new DeviceListRecord { m_normalizeName = name, m_comment = string.Empty });
            }
            return records;
        }
    }
}
