/*
 * Turns the indexing data of an ST body into symbol handles and relation pairs on a SymbolRequest.
 * OnGenerate acts only on an "IndexingDataChanged" request: it locks the provider just long enough
 * to find the element, then calls InsertSymbol outside the lock, and disposes every handle in
 * AddList if that fails. InsertSymbol walks the indexing entries in key order, dispatches each by
 * index type to a generator, and records where each entry's handles land in AddList. Those
 * recorded positions are then used to build instruction relations and dataflow relations.
 * OnPrepareSearch waits for the semantic parser to go idle and disables it; OnCleanSearch and
 * OnFinalize enable it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.TextEditCtrl;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    public partial class StIndexer : ProgramIndexer
    {
        /// <summary>
        /// Device-name analyzer used by the device and octal generators to normalize names, detect
        /// indirection and suffixes, and step device numbers; each indexer owns its own instance.
        /// </summary>
        private CDeviceAnalyzerProxy _devAnalyzer = new CDeviceAnalyzerProxy();

        protected CDeviceAnalyzerProxy Analyzer
        {
            get { return _devAnalyzer; }
        }

        public StIndexer()
            : base()
        {
        }

        public override void OnInitialGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request)
        {
        }

        /// <summary>
        /// Requests without the "IndexingDataChanged" argument leave the request untouched.
        /// </summary>
        public override void OnGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request)
        {
            if (args.ContainsKey("IndexingDataChanged"))
            {
                IIndexable elem = null;
                bool isLock = false;
                try
                {
                    // Retries TryLock every 100 ms, calling InterruptTest between tries; isLock
                    // makes sure the finally block unlocks only a lock that was actually taken.
                    isLock = _provider.TryLock();
                    while (isLock == false)
                    {
                        Wait(100);
                        InterruptTest();
                        isLock = _provider.TryLock();
                    }

                    elem = _provider.FindElement(sender) as IIndexable;
                    if (elem == null)
                    {
                        // Returning here still runs the finally block, so the provider lock is
                        // released.
                        return;
                    }
                }
                finally
                {
                    if (isLock)
                        _provider.Unlock();
                }

                try
                {
                    IStBody stBody = elem as IStBody;
                    // The body's own id serves as both DelElement and the jumpId given to every
                    // symbol created below.
                    request.DelElement = (stBody as IElement).Id;

                    InsertSymbol(stBody, (stBody as IElement).Id, ref request);
                }
                catch
                {
                    // Every handle in AddList is disposed and the list cleared before rethrowing,
                    // so a failed request carries no handles.
                    foreach (IntPtr ptr in request.AddList)
                    {
                        DisposeSymbol(ptr);
                    }
                    request.AddList.Clear();
                    throw;
                }
            }
        }

		public override void OnFinalize()
        {
            TextEditParserService.SemanticParserEnabled = true;
        }

        /// <summary>
        /// Busy-waits in 100 ms steps until the semantic parser is idle, then disables it for the
        /// search; OnCleanSearch or OnFinalize turn it back on.
        /// </summary>
        public override void OnPrepareSearch(List<IIndexable> e)
        {
            while (TextEditParserService.IsSemanticParserBusy)
            {
                Wait(100);
            }
            TextEditParserService.SemanticParserEnabled = false;
        }

        public override void OnCleanSearch(List<IIndexable> e)
        {
            TextEditParserService.SemanticParserEnabled = true;
        }

        /// <summary>
        /// Returns with no changes when IndexingData is null. When insertPi is non-empty and the
        /// converter is an IstPositionConverter, positions are computed against the parent
        /// element's id plus insertPi; otherwise they use the body's own id.
        /// </summary>
        public virtual void InsertSymbol(IStBody stBody, ulong jumpId, ref SymbolRequest request, string insertPi = null)
        {
            if (stBody.IndexingData == null) return;

            IMultilineTextPositionConverter tmpPosConverter = GetPositionConverter(stBody);
            SubroutineCallCache storage = new SubroutineCallCache((IStBody)stBody);

            // Each key packs the row in its upper 32 bits and the column in its lower 32, so key
            // (3 << 32) | 5 is row 3, column 5. Item1 is the face name, Item2 the index type,
            // Item3 the used type, Item4 the access type and Item5 the length.
            SortedDictionary<ulong, Tuple<string, int, int, int, int>> indexingData = new SortedDictionary<ulong, Tuple<string, int, int, int, int>>(storage.IndexingData);
            // Maps each indexing key to the absolute positions of its handles in request.AddList;
            // relations are later built from these positions, not from the keys.
            Dictionary<ulong?/*key*/, List<int>/*AddList中的位置*/> keyAddList = new Dictionary<ulong?, List<int>>();

            foreach (KeyValuePair<ulong, Tuple<string, int, int, int, int>> data in indexingData)
            {
                try
                {
                    List<IntPtr> symList = new List<IntPtr>();
                    // Seek runs before any generator so that the storage queries made later in
                    // this iteration follow this key.
                    storage.Seek(data.Key);
                    MultilineTextPosition localPos = new MultilineTextPosition { Row = (int)(data.Key >> 32), Column = (int)(data.Key & 0xffffffff), Length = data.Value.Item5 };
                    string symPos = tmpPosConverter is IstPositionConverter && !string.IsNullOrEmpty(insertPi) ?
                        ((IstPositionConverter)tmpPosConverter).ToSymbolPosition(localPos, ((IElement)stBody).Parent.Id, insertPi) :
                        tmpPosConverter.ToSymbolPosition(localPos, ((IElement)stBody).Id);
                    switch (data.Value.Item2)
                    {
                        case (int)IndexType.Device:
                            if (storage.GetDeviceOctFlag() == true)
                            {
                                symList.AddRange(GenerateDeviceDataOct(data.Value.Item1, data.Value.Item3, data.Value.Item4, jumpId, symPos, storage));
                            }
                            else
                            {
                                symList.Add(GenerateDeviceData(data.Value.Item1, data.Value.Item3, data.Value.Item4, jumpId, symPos, storage));
                            }
                            break;
                        case (int)IndexType.LocalLabel:
                            symList.Add(GenerateLabelData(data.Value.Item1, data.Value.Item3, data.Value.Item4, jumpId, symPos, true, storage));
                            break;
                        case (int)IndexType.GlobalLabel:
                            symList.Add(GenerateLabelData(data.Value.Item1, data.Value.Item3, data.Value.Item4, jumpId, symPos, false, storage));
                            break;
                        case (int)IndexType.Function:
                            symList.Add(CreateFunction(data.Value.Item1, jumpId, symPos));
                            break;
                        case (int)IndexType.NumericConstant:
                            symList.Add(CreateNumericConstant(data.Value.Item1, jumpId, symPos));
                            break;
                        case (int)IndexType.StringConstant:
                            symList.Add(CreateStringConstant(data.Value.Item1, jumpId, symPos));
                            break;
                        // Unknown index types skip the entry entirely, including the InterruptTest
                        // at the end of the loop body.
                        default:
                            continue;
                    }


                    if (symList.Count == 0)
                    {
                        InterruptTest();
                        continue;
                    }
                    // Keys come from a dictionary, so each key is added here at most once.
                    keyAddList.Add(data.Key, new List<int>());
                    foreach (IntPtr symPtr in symList)
                    {
                        request.AddList.Add(symPtr);
                        // Count - 1 right after Add is the handle's index in AddList, which
                        // includes any entries added before this call.
                        keyAddList[data.Key].Add(request.AddList.Count - 1);
                    }

                    ulong? fbKey = storage.GetFbFunIndexKey();
                    // The function key must already be in keyAddList, which means an entry visited
                    // earlier in ascending key order. Each handle of this entry is paired with
                    // each handle of that key; octal device entries never get instruction
                    // relations.
                    if (storage.GetArgumentInfo() != null && fbKey.HasValue && keyAddList.ContainsKey(fbKey) && storage.GetDeviceOctFlag() == false)
                    {
                        request.InstructionRelations.AddRange(CreateRelations(keyAddList[data.Key], keyAddList[fbKey]));
                    }
                }
                catch (System.Exception)
                {
                    //ST程序在编辑中可能会出现语法错误
                }
                // A failing entry is skipped without undoing its handles, and the loop continues.
                InterruptTest();
            }

            // The outer key is an indexing key; the inner map goes from a relation name to a list
            // of indexing keys. Entries under "AccessType" are gathered into CalledWithList, and
            // ToDictionary throws if one outer key yields two such values.
            Dictionary<ulong/*data1*/, Dictionary<string/*data2*/, List<ulong>/*data3*/>> dataflowRelationData = stBody.GetStStorage().DataflowRelationData as Dictionary<ulong, Dictionary<string, List<ulong>>>;
            Dictionary<ulong/*CalledWithList的Key*/, ulong/*CalledWithList的Value*/> CalledWithList = (from data4 in (from data1 in dataflowRelationData from data2 in data1.Value select new { data1, data2 })
                                                                                                     from data3 in data4.data2.Value
                                                                                                     where string.Compare("AccessType", data4.data2.Key) == 0
                                                                                                     select new KeyValuePair<ulong/*key*/, ulong/*AccessType*/>(data4.data1.Key, data3)).ToDictionary(x => x.Key, x => x.Value);

            // Every non-"AccessType" relation becomes a list of AddList position pairs. Each
            // listed target key must exist in indexingData, because its Item4 is read as the
            // fallback access type.
            foreach (var dataflowRelation in new List<List<Tuple<int, int>>>(from data4 in (from data1 in dataflowRelationData from data2 in data1.Value select new { data1, data2 })
                                                                             from data3 in data4.data2.Value
                                                                             where string.Compare("AccessType", data4.data2.Key) != 0
                                                                             select GenerateDataflowRelations(data4.data2.Key.ToString(), data4.data1.Key, data3, CalledWithList, indexingData[data3].Item4, keyAddList)))
            {
                request.DataRelations.AddRange(dataflowRelation);
            }
        }

        private IntPtr GenerateDeviceData(string faceName, int usedType, int accessType, ulong elemId, string position, SubroutineCallCache relationAnalyzer)
        {
            string name = Analyzer.Normalize(faceName);

            // Ranges by case: an indirect bit-specified name gets 32 minus its bit number, so bit
            // 5 gives 27, and other indirect names get 2. A Float, Double or UnsignedInt suffix
            // gives 2, SignedLong gives 4, and any other suffix type keeps 1. Names that are
            // neither indirect nor suffixed take their range from the call cache.
            int range = 1;
            if (Analyzer.IsIndirect(faceName))
            {
                range = Analyzer.IsBitSpecified(faceName) ? 32 - Analyzer.GetSpecifiedNo(faceName) : 2;    // (bit)32 - n = 32bit - BitNo | (word)2 = [A][A+1]
            }
            else if (Analyzer.HasSuffix(faceName))
            {
                switch (Analyzer.GetSuffixDataType(faceName))
                {
                    case DataType.Float:
                    case DataType.Double:
                    case DataType.UnsignedInt:
                        range = 2;
                        break;
                    case DataType.SignedLong:
                        range = 4;
                        break;
                }
            }
            else
            {
                range = relationAnalyzer.GetDeviceRange();
            }
            return CreateDevice(name, elemId, position, faceName, usedType, range, accessType);
        }

        /// <summary>
        /// Splits the accessed range into chunks of at most 8 and creates one device per chunk. For
        /// example, a range of 20 yields chunks of 8, 8 and 4. A range of zero or less yields an
        /// empty list, and the caller then skips the entry.
        /// </summary>
        private List<IntPtr> GenerateDeviceDataOct(string faceName, int usedType, int accessType, ulong elemId, string position, SubroutineCallCache relationAnalyzer)
        {
            List<IntPtr> oct = new List<IntPtr>();

            int accessRange = relationAnalyzer.GetDeviceRange();
            int range = 8;

            string name = Analyzer.Normalize(faceName);

            // 去掉前面的"U0\"
            if (Analyzer.IsDigit(name))
            {
                name = name.Substring(2); // 去掉"U0"
            }

            // 如果是2个设备第一个设备生成symbol，第二个设备在生成时patch修改设备名
            if (Analyzer.HasIndexForDevice(name))
            {
                // Cuts the name at the first "Z" only when that "Z" is not the first character.
                int n = name.IndexOf("Z");
                if (n > 0)
                {
                    name = name.Substring(0, n);
                }
            }

            while (0 < accessRange)
            {
                
                if (accessRange < range)
                {
                    range = accessRange;
                }

                IntPtr o1 = this.CreateDevice(name, elemId, position, faceName, usedType, range, accessType);
                oct.Add(o1);

                // The next chunk's device name comes from IncreaseDeviceNo with argument 10.
                name = Analyzer.IncreaseDeviceNo(name, 10);

                accessRange -= range;
            }

            return oct;
        }

        /// <summary>
        /// The label name is the face name up to its first '[' or '.', with one leading k1 to k8
        /// removed regardless of case. The number is the integer after the last '.', or -1. For
        /// example, "k4Foo.3" gives "Foo" and 3, while "arr[2]" gives "arr" and -1.
        /// </summary>
        private IntPtr GenerateLabelData(string faceName, int usedType, int accessType, ulong elemId, string position, bool global, SubroutineCallCache relationAnalyzer)
        {
            int n = faceName.IndexOfAny(new char[] { '[', '.' });
            string faceLabelName = -1 == n ? faceName : faceName.Substring(0, n);
            var reg = new Regex("^k[1-8]", GXW3RegexOptions.IgnoreCase);
            faceLabelName = reg.Replace(faceLabelName, string.Empty, 1);
            int faceLabelNo = -1;
            n = faceName.LastIndexOf('.');
            if (-1 != n)
            {
                if (!int.TryParse(faceName.Substring(n + 1), out faceLabelNo))
                {
                    faceLabelNo = -1;
                }
            }
            if (!global)
            {
                // Local labels always get a range of 1; global labels take their range from the
                // call cache.
                return CreateLocalLabel(faceLabelName, elemId, position, faceName, usedType, 1, faceLabelNo, accessType);
            }
            else
            {
                return CreateGlobalLabel(faceLabelName, elemId, position, faceName, usedType, relationAnalyzer.GetDeviceRange(), faceLabelNo, accessType);
            }
        }

        /// <summary>
        /// Returns an empty list unless both keys produced handles. "Assignment" pairs the handles
        /// of key1 with those of key2. "CalledWith" picks a direction from key2's access type:
        /// Input gives key1 to key2, Output gives key2 to key1, InOut gives both, and any other
        /// value gives none. Other relation names produce nothing.
        /// </summary>
        private List<Tuple<int, int>> GenerateDataflowRelations(string relation, ulong indexKey1, ulong indexKey2,
                                                                Dictionary<ulong, ulong> accessTypeList,
                                                                int indexingDataAccessType,
                                                                Dictionary<ulong?/*key*/, List<int>/*AddList中的位置*/> keyAddList)
        {
            List<Tuple<int, int>> result = new List<Tuple<int, int>>();
            if (!keyAddList.Keys.Contains(indexKey1) || !keyAddList.Keys.Contains(indexKey2))
            {
                return result;
            }
            if (string.Compare("Assignment", relation) == 0)
            {
                result.AddRange(CreateRelations(keyAddList[indexKey1], keyAddList[indexKey2]));
            }
            else if (string.Compare("CalledWith", relation) == 0)
            {//indexKey1:输入、indexKey2:子程序
                ulong accessType = 0;
                // Falls back to the access type stored with the indexing entry when key2 has no
                // "AccessType" entry.
                if (!accessTypeList.TryGetValue(indexKey2, out accessType))
                {
                    accessType = (ulong)indexingDataAccessType;
                }

                if ((ulong)AccessType.Input == accessType)
                {
                    result.AddRange(CreateRelations(keyAddList[indexKey1], keyAddList[indexKey2]));
                }
                else if ((ulong)AccessType.Output == accessType)
                {
                    result.AddRange(CreateRelations(keyAddList[indexKey2], keyAddList[indexKey1]));
                }
                else if ((ulong)AccessType.InOut == accessType)
                {
                    result.AddRange(CreateRelations(keyAddList[indexKey1], keyAddList[indexKey2]));
                    result.AddRange(CreateRelations(keyAddList[indexKey2], keyAddList[indexKey1]));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the cross product with inputs in the outer loop, so lists of 2 and 3 items give
        /// 6 pairs, and an empty list on either side gives none.
        /// </summary>
        private List<Tuple<T, T>> CreateRelations<T>(List<T> inputList, List<T> outputList)
        {
            List<Tuple<T, T>> result = new List<Tuple<T, T>>();
            foreach (T input in inputList)
            {
                foreach (T output in outputList)
                {
                    result.Add(new Tuple<T, T>(input, output));
                }
            }
            return result;
        }
    }
}
