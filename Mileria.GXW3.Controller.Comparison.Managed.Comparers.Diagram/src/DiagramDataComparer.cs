using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Mileria.GXW3.Controller.Comparison.Managed.Comparers.DiffTool;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

using ProgramFile = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram
{
    /// <summary>
    /// Compares two program bodies (FBD, SFC, ...) by their converted MIL: each command and each
    /// compared annotation becomes one line of text, and the two lists are lined up by DiffTool.
    /// CompareSimple answers whether the two bodies are the same; CompareDetail writes the lined
    /// up lines into the result element's list (DiagramResultKey columns, eDiagramResult status).
    /// A body without MIL is compared by its program source through the verify viewer.
    /// </summary>
    public class DiagramDataComparer : IComparer, IService
    {
        /// <summary>One line of a program as compared and shown.</summary>
        public struct CompareItem
        {
            /// <summary>The line's number in its program (its position in the list).</summary>
            public int Step { get; set; }
            public string Text { get; set; }
            /// <summary>The kind of line (SrcItemType).</summary>
            public int Type { get; set; }
            /// <summary>The block of the program the line stands in (for a jump), or empty.</summary>
            public string Pos { get; set; }
        }

        /// <summary>Above this many rows only the differences are listed, up to 1000 of them.</summary>
        protected const int m_iMaxCompareListCount = 300000;
        private const int m_iMaxOverflowRows = 1000;
        private const int TalderoCaller = 1;

        protected EntityProvider m_eProvider = new EntityProvider();
        protected ServiceProvider m_sProvider = new ServiceProvider();
        protected EntityAdapterFactory m_factory = new EntityAdapterFactory();

        private readonly MilToListTranslator m_milText = new MilToListTranslator();
        /// <summary>The program source of each body read before its MIL, by element id.</summary>
        private readonly Dictionary<ulong, string> m_sourceXml = new Dictionary<ulong, string>();

        /// <summary>The verify viewer's data type of this program kind.</summary>
        protected virtual int TalderoDataType
        {
            get { return 0; }
        }

        /// <summary>Whether generated system code is left out of the comparison.</summary>
        protected virtual bool HideSystemCode
        {
            get { return false; }
        }

        #region IComparer

        public int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            IDiagramData src = m_eProvider.FindElement(lhs) as IDiagramData;
            IDiagramData dest = m_eProvider.FindElement(rhs) as IDiagramData;
            int status;
            if (!IsComparable(src, dest, out status))
            {
                return status;
            }
            try
            {
                return CompareDiagramData(src, dest) ? ComparisonStatus.Same : ComparisonStatus.Different;
            }
            catch (System.Exception)
            {
                return ComparisonStatus.Unknown;
            }
        }

        /// <summary>
        /// Compares the two bodies the result element names and fills its list. Same or Different;
        /// -1 when the list was too long and holds only the differences; Unknown when there is no
        /// result element or the comparison fails.
        /// </summary>
        public int CompareDetail(ulong id)
        {
            IDiagramResult result = m_eProvider.FindElement(id) as IDiagramResult;
            if (result == null)
            {
                return ComparisonStatus.Unknown;
            }
            IListResult listResult = result;
            try
            {
                CacheCompareDetailOption();
                IBody src = m_eProvider.FindElement(result.SrcId) as IBody;
                IBody dest = m_eProvider.FindElement(result.DestId) as IBody;
                if (src == null)
                {
                    result.CompareResult = (int)ComparisonResult.ComparisonResult_SrcDataEmpty;
                    return ComparisonStatus.OnlySecond;
                }
                if (dest == null || src.Type != dest.Type)
                {
                    result.CompareResult = (int)ComparisonResult.ComparisonResult_NotCompare;
                    return dest == null ? ComparisonStatus.OnlyFirst : ComparisonStatus.Different;
                }
                if (result.VerifyType == VerifyType.Sequencer && BlockCount(dest) == 0)
                {
                    PLCReadTranslateAll(dest.ElemId, dest.RootName);
                }

                List<CompareItem> srcItems;
                List<CompareItem> destItems;
                bool srcData = false;
                bool destData = false;
                MakeCompareItemList(src, out srcItems, ref srcData, true);
                MakeCompareItemList(dest, out destItems, ref destData);
                result.SrcCompiled = srcData;
                result.SrcJumpFlg = srcData;
                if (!srcData)
                {
                    result.CompareResult = (int)ComparisonResult.ComparisonResult_SrcNotConverted;
                }
                else if (!destData)
                {
                    result.CompareResult = (int)ComparisonResult.ComparisonResult_DestNotConverted;
                }
                else
                {
                    result.CompareResult = (int)ComparisonResult.ComparisonResult_Success;
                }

                List<Tuple<string, string, int>> comparedList = DiffTool.DiffTool.Compare(
                    srcItems.Select(i => i.Text).ToList(), destItems.Select(i => i.Text).ToList());
                bool over = false;
                bool same = MakeResultList(comparedList, srcItems, destItems, ref listResult, ref over, srcData, destData);
                if (over)
                {
                    return -1;
                }
                return same ? ComparisonStatus.Same : ComparisonStatus.Different;
            }
            catch (System.Exception)
            {
                return ComparisonStatus.Unknown;
            }
            finally
            {
                ClearCompareDetailOption();
            }
        }

        public void PrepareForCompare(ulong id, object info)
        {
        }

        public bool HasChildPage()
        {
            return false;
        }

        #endregion

        #region Options and controller read

        /// <summary>Reads the detail comparison's options (Tools > Options) before a detail comparison.</summary>
        protected virtual void CacheCompareDetailOption()
        {
        }

        /// <summary>Sets the detail comparison's options back after it.</summary>
        protected virtual void ClearCompareDetailOption()
        {
        }

        /// <summary>Translates the program read from the controller into MIL; false when it can't.</summary>
        protected virtual bool PLCReadTranslateAll(ulong ElementID, string szRootName)
        {
            return false;
        }

        #endregion

        #region Comparison

        /// <summary>
        /// True when both bodies hold the same program: the lines of their MIL in order (system
        /// code left out with HideSystemCode), or, where a side holds no MIL, the same program
        /// source (verify viewer).
        /// </summary>
        protected virtual bool CompareDiagramData(IDiagramData srcDiagramData, IDiagramData destDiagramData)
        {
            if (BlockCount(srcDiagramData) == 0 || BlockCount(destDiagramData) == 0)
            {
                return CompareProgramSource(srcDiagramData, destDiagramData);
            }
            if (!MilTexts(srcDiagramData).SequenceEqual(MilTexts(destDiagramData)))
            {
                return false;
            }
            return CompareAnnotations(srcDiagramData, destDiagramData);
        }

        /// <summary>
        /// Whether the comparison of an annotation pair (the n-th compared annotation of each side)
        /// goes on (true) or finds the two different (false).
        /// </summary>
        protected virtual bool CompareDiagramDataForAnnotation(MilAnnotation srcMilAnnno, string srcRootName,
                                                               MilAnnotation destMilAnnno, string destRootName)
        {
            return true;
        }

        private bool CompareAnnotations(IDiagramData src, IDiagramData dest)
        {
            List<MilAnnotation> srcAnnotations = ComparedAnnotations(src);
            List<MilAnnotation> destAnnotations = ComparedAnnotations(dest);
            for (int i = 0; i < Math.Min(srcAnnotations.Count, destAnnotations.Count); i++)
            {
                if (!CompareDiagramDataForAnnotation(srcAnnotations[i], src.RootName, destAnnotations[i], dest.RootName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The compared lines of a body's MIL, block by block; with HideSystemCode the generated
        /// system code is left out first (RemoveFromComparisonMil).
        /// </summary>
        private List<string> MilTexts(IDiagramData diagramData)
        {
            var texts = new List<string>();
            ReadMil(diagramData, (block, seq, labelDB, v2s) =>
            {
                if (HideSystemCode)
                {
                    RemoveFromComparisonMil(labelDB, v2s, diagramData, ref seq);
                }
                foreach (MilElement element in seq.Elements)
                {
                    if (element is MilCommand)
                    {
                        var args = new List<string>();
                        texts.Add(TextFromMilCommand((MilCommand)element, v2s, labelDB, args, diagramData.RootName));
                        texts.AddRange(args);
                    }
                    else if (element is MilAnnotation && CheckAnnotation((MilAnnotation)element))
                    {
                        texts.Add(ItemType((MilAnnotation)element) + ":" + TextFromMilAnnotation((MilAnnotation)element));
                    }
                }
            });
            return texts;
        }

        private List<MilAnnotation> ComparedAnnotations(IBody body)
        {
            var annotations = new List<MilAnnotation>();
            ReadMil(body, (block, seq, labelDB, v2s) =>
            {
                annotations.AddRange(seq.Elements.OfType<MilAnnotation>().Where(CheckAnnotation));
            });
            return annotations;
        }

        private bool CompareProgramSource(IDiagramData src, IDiagramData dest)
        {
            string srcXml = ProgramSource(src);
            string destXml = ProgramSource(dest);
            if (string.Equals(srcXml, destXml))
            {
                return true;
            }
            string srcPath;
            string destPath;
            ExportXmlFile(src.ElemId, srcXml, out srcPath);
            ExportXmlFile(dest.ElemId, destXml, out destPath);
            return TalderoManager.ResultSame == TalderoManager.SimpleVerify(TalderoCaller, srcPath, destPath, TalderoDataType);
        }

        private static bool IsComparable(IDiagramData src, IDiagramData dest, out int status)
        {
            status = ComparisonStatus.Same;
            if (src == null && dest == null)
            {
                status = ComparisonStatus.Unknown;
            }
            else if (src == null)
            {
                status = ComparisonStatus.OnlySecond;
            }
            else if (dest == null)
            {
                status = ComparisonStatus.OnlyFirst;
            }
            else if (src.Type != dest.Type)
            {
                status = ComparisonStatus.Different;
            }
            return status == ComparisonStatus.Same;
        }

        #endregion

        #region Item lists

        /// <summary>
        /// The lines of a body: each MIL command (with its extra operand lines) and each compared
        /// annotation, numbered in program order. diagramDataFlg tells whether the body holds MIL;
        /// with createJumpInfoFlg each line keeps its block for a jump.
        /// </summary>
        protected virtual void MakeCompareItemList(IBody iBodyData, out List<CompareItem> itemList,
                                                   ref bool diagramDataFlg, bool createJumpInfoFlg = false)
        {
            var items = new List<CompareItem>();
            bool hasData = false;
            ReadMil(iBodyData, (block, seq, labelDB, v2s) =>
            {
                hasData = true;
                string pos = createJumpInfoFlg && block.BlockId != null ? block.BlockId.ToString() : string.Empty;
                foreach (MilElement element in seq.Elements)
                {
                    if (element is MilCommand)
                    {
                        var args = new List<string>();
                        string text = TextFromMilCommand((MilCommand)element, v2s, labelDB, args, iBodyData.RootName);
                        items.Add(new CompareItem { Text = text, Type = SrcItemType.Other, Step = items.Count, Pos = pos });
                        foreach (string arg in args)
                        {
                            items.Add(new CompareItem { Text = arg, Type = SrcItemType.Other, Step = items.Count, Pos = pos });
                        }
                    }
                    else if (element is MilAnnotation && CheckAnnotation((MilAnnotation)element))
                    {
                        MilAnnotation annotation = (MilAnnotation)element;
                        items.Add(new CompareItem { Text = TextFromMilAnnotation(annotation), Type = ItemType(annotation), Step = items.Count, Pos = pos });
                        MakeComapreItemListForAnnotation(annotation, iBodyData.RootName, items);
                    }
                }
            });
            itemList = items;
            diagramDataFlg = hasData;
        }

        /// <summary>Adds to the line just made for an annotation (the last one of argItemList).</summary>
        protected virtual void MakeComapreItemListForAnnotation(MilAnnotation srcMilAnnno, string srcRootName,
                                                                List<CompareItem> argItemList)
        {
        }

        /// <summary>Keeps the program source of a body, read before its MIL is, for its export.</summary>
        protected void CacheXMLForPreviousCompile(IBody iBodyData)
        {
            IDiagramData diagramData = iBodyData as IDiagramData;
            if (diagramData == null)
            {
                return;
            }
            try
            {
                m_sourceXml[diagramData.ElemId] = ReadProgramSource(diagramData);
            }
            catch (System.Exception)
            {
                m_sourceXml.Remove(diagramData.ElemId);
            }
        }

        /// <summary>Leaves out of a block's MIL what is not compared: the annotations of other kinds.</summary>
        protected virtual void RemoveFromComparisonMil(EntityLabelDatabase labelDB, VariableToUserStringTranslator v2s,
                                                       IDiagramData diagramData, ref MilSequence milSeq)
        {
            milSeq.Elements.RemoveAll(e => e is MilAnnotation && !CheckAnnotation((MilAnnotation)e));
        }

        /// <summary>The list text of a MIL command; its further operand lines go to argTextList.</summary>
        protected string TextFromMilCommand(MilCommand mil, VariableToUserStringTranslator v2s, EntityLabelDatabase labelDB,
                                            List<string> argTextList, string rootName)
        {
            return m_milText.TextFromMilCommand(mil, v2s, labelDB, argTextList, rootName);
        }

        private delegate void MilBlockReader(MilBlock block, MilSequence seq, EntityLabelDatabase labelDB, VariableToUserStringTranslator v2s);

        private void ReadMil(IBody body, MilBlockReader read)
        {
            IMilStorage storage = body == null ? null : body.GetMilStorage();
            if (storage == null)
            {
                return;
            }
            storage.Open(body.GetMilDBFullPath());
            try
            {
                storage.ChangeTranslatorContextByRoot(body.RootName);
                EntityLabelDatabase labelDB = new EntityLabelDatabase(m_factory.GetHeaderId(body.ElemId), m_factory, body.RootName);
                VariableToUserStringTranslator v2s = new VariableToUserStringTranslator(labelDB);
                int count = storage.GetBlockCount(string.Empty);
                foreach (MilBlock block in storage.GetBlocks(0, count))
                {
                    read(block, block.Mil ?? new MilSequence(), labelDB, v2s);
                }
            }
            finally
            {
                storage.Close();
            }
        }

        private int BlockCount(IBody body)
        {
            int count = 0;
            IMilStorage storage = body.GetMilStorage();
            if (storage == null)
            {
                return 0;
            }
            storage.Open(body.GetMilDBFullPath());
            try
            {
                count = storage.GetBlockCount(string.Empty);
            }
            finally
            {
                storage.Close();
            }
            return count;
        }

        private static bool CheckAnnotation(MilAnnotation mil)
        {
            return MilDef.FunctionBlockStartTag == mil.Key || MilDef.FunctionBlockEndTag == mil.Key ||
                   MilDef.FunctionStartTag == mil.Key || MilDef.FunctionEndTag == mil.Key ||
                   MilDef.StatementTag == mil.Key || MilDef.PIStatementTag == mil.Key ||
                   MilDef.NoteTag == mil.Key || MilDef.NopTag == mil.Key ||
                   MilDef.ImportTag == mil.Key;
        }

        private static int ItemType(MilAnnotation annotation)
        {
            if (MilDef.PIStatementTag == annotation.Key) return SrcItemType.PIStatement;
            if (MilDef.StatementTag == annotation.Key) return SrcItemType.Statement;
            if (MilDef.NoteTag == annotation.Key) return SrcItemType.Note;
            if (MilDef.FunctionBlockStartTag == annotation.Key) return SrcItemType.FBStart;
            if (MilDef.FunctionBlockEndTag == annotation.Key) return SrcItemType.FBEnd;
            if (MilDef.FunctionStartTag == annotation.Key) return SrcItemType.FUNStart;
            if (MilDef.FunctionEndTag == annotation.Key) return SrcItemType.FUNEnd;
            return SrcItemType.Other;
        }

        private static string TextFromMilAnnotation(MilAnnotation mil)
        {
            string text;
            if (MilDef.FunctionBlockStartTag == mil.Key) return "*;FB BLK START";
            if (MilDef.FunctionBlockEndTag == mil.Key) return "*;FB BLK END";
            if (MilDef.FunctionStartTag == mil.Key) return "*;FUN BLK START";
            if (MilDef.FunctionEndTag == mil.Key) return "*;FUN BLK END";
            if (MilDef.NopTag == mil.Key) return "NOP";
            if (MilDef.StatementTag == mil.Key || MilDef.PIStatementTag == mil.Key)
            {
                mil.Properties.TryGetValue(MilDef.StatementTextKey, out text);
                return text ?? string.Empty;
            }
            if (MilDef.NoteTag == mil.Key)
            {
                mil.Properties.TryGetValue(MilDef.NoteTextKey, out text);
                return text ?? string.Empty;
            }
            return mil.Key;
        }

        #endregion

        #region Result list

        /// <summary>
        /// Writes the lined up rows into the result list (one row a line: number, steps, texts,
        /// eDiagramResult status). A side whose flag is false shows no step numbers. Above
        /// m_iMaxCompareListCount rows only the differing ones are written (overCompareListflg).
        /// True when every row is the same.
        /// </summary>
        protected virtual bool MakeResultList(List<Tuple<string, string, int>> comparedList, List<CompareItem> srcItemList,
                                              List<CompareItem> destItemList, ref IListResult listResult,
                                              ref bool overCompareListflg, bool srcItemListFlg, bool destItemListFlg)
        {
            overCompareListflg = comparedList.Count > m_iMaxCompareListCount;
            listResult.ResultList.ItemClear();
            bool equivalent = true;
            int srcIndex = 0;
            int destIndex = 0;
            int number = 1;
            int written = 0;
            foreach (Tuple<string, string, int> compared in comparedList)
            {
                int status = compared.Item3;
                string srcStep = string.Empty;
                string destStep = string.Empty;
                string srcPos = string.Empty;
                if (status != ComparisonStatus.OnlySecond && srcIndex < srcItemList.Count)
                {
                    CompareItem item = srcItemList[srcIndex++];
                    srcStep = srcItemListFlg ? item.Step.ToString() : string.Empty;
                    srcPos = item.Pos ?? string.Empty;
                }
                if (status != ComparisonStatus.OnlyFirst && destIndex < destItemList.Count)
                {
                    CompareItem item = destItemList[destIndex++];
                    destStep = destItemListFlg ? item.Step.ToString() : string.Empty;
                }
                if (status != ComparisonStatus.Same)
                {
                    equivalent = false;
                }
                if (!overCompareListflg || status != ComparisonStatus.Same)
                {
                    int row = listResult.ResultList.GetCount();
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRNumber, number.ToString());
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRSrcStep, srcStep);
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRSrcText, compared.Item1);
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRDestStep, destStep);
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRDestText, compared.Item2);
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRResultStatus, status.ToString());
                    listResult.ResultList.SetItem(row, DiagramResultKey.DRSrcPos, srcPos);
                    if (overCompareListflg && ++written >= m_iMaxOverflowRows)
                    {
                        break;
                    }
                }
                number++;
            }
            return equivalent;
        }

        #endregion

        #region Export

        /// <summary>Writes both bodies' program sources to files for the verify viewer.</summary>
        public void ExportXmlFile(ulong srcEleId, ulong destEleId, ref string srcXmlFilePath, ref string dstXmlFilePath)
        {
            ExportXmlFile(srcEleId, SourceOf(srcEleId), out srcXmlFilePath);
            ExportXmlFile(destEleId, SourceOf(destEleId), out dstXmlFilePath);
        }

        /// <summary>Writes one body's program source (sourceXmlData) to a new file.</summary>
        protected virtual void ExportXmlFile(ulong elementID, string sourceXmlData, out string xmlFilePath)
        {
            CreateXmlFile(out xmlFilePath);
            File.WriteAllText(xmlFilePath, sourceXmlData ?? string.Empty, new UnicodeEncoding(false, true));
        }

        /// <summary>Creates a new empty .xml file in the temporary folder.</summary>
        protected void CreateXmlFile(out string xmlFilePath)
        {
            string tempFilePath = Path.GetTempFileName();
            xmlFilePath = tempFilePath + ".xml";
            File.Move(tempFilePath, xmlFilePath);
        }

        private string SourceOf(ulong elementId)
        {
            string xml;
            if (m_sourceXml.TryGetValue(elementId, out xml))
            {
                return xml;
            }
            IDiagramData diagramData = m_eProvider.FindElement(elementId) as IDiagramData;
            return diagramData == null ? string.Empty : ProgramSource(diagramData);
        }

        private string ProgramSource(IDiagramData diagramData)
        {
            string xml;
            return m_sourceXml.TryGetValue(diagramData.ElemId, out xml) ? xml : ReadProgramSource(diagramData);
        }

        private static string ReadProgramSource(IDiagramData diagramData)
        {
            using (IDiagramStorage storage = diagramData.GetStorage())
            {
                if (storage == null)
                {
                    return string.Empty;
                }
                storage.Open();
                try
                {
                    return storage.GetProgramSource() ?? string.Empty;
                }
                finally
                {
                    storage.Close();
                }
            }
        }

        #endregion

        /// <summary>The program file the body's POU stands in, or null.</summary>
        protected ProgramFile GetProgramFileElement(IDiagramData diagramData)
        {
            for (IElement e = diagramData == null ? null : diagramData.Parent; e != null; e = e.Parent)
            {
                if (e is ProgramFile)
                {
                    return (ProgramFile)e;
                }
            }
            return null;
        }
    }
}
