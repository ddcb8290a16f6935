/*
 * Compares two ladder program bodies, either as a quick same/different check or as a detailed
 * line-by-line listing. CompareSimple first checks the contact-count option. It then compares raw
 * ladder block strings, then normalized XML from the program converter, and finally writes both
 * XML texts to temp files for TalderoManager.SimpleVerify. CompareDetail makes sure both bodies
 * have MIL blocks, flattening each body's MIL into CompareItem lines with step numbers. It diffs
 * the two text lists with DiffTool and writes numbered rows into the result element's list. Bodies
 * and their MIL storages are opened before reading and closed in finally blocks. The overflow flag
 * is instance state written by MakeResultList and read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.DiffTool;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Resource.StringTable.Managed;

using TalderoManager = Mileria.GXW3.Controller.Comparison.Managed.Comparers.TalderoManager;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder
{
	/// <summary>
	/// Acts as the IComparer for ladder bodies and as an IService/IVersionable created through
	/// ServiceProvider. Each instance keeps its own entity provider, service provider and adapter
	/// factory. Its list-overflow flag therefore describes the last detailed comparison that
	/// instance made.
	/// </summary>
	public class LDDataComparer: IComparer, IService, IVersionable
    {
        /// <summary>
        /// One line of the flattened ladder listing: the step number shown for it, its display
        /// text, its SrcItemType kind and the MIL block it came from. Operand lines produced for a
        /// command reuse that command's step, type and block id.
        /// </summary>
        public struct CompareItem
        {
            public int Step
            {
                get;
                set;

            }
            public string Text
            {
                get;
                set;
            }
            public int Type
            {
                get;
                set;
            }
            public Id BlockId
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Used as the type text for a user structure argument when the structure's defining
        /// element cannot be found in the requested root.
        /// </summary>
        private const string constDeletedDefineString = "?";
        /// <summary>
        /// Return codes of TalderoManager.SimpleVerify. Only Accept makes CompareSimpleLdBody
        /// report the bodies as the same. Deny can also raise a one-time message box.
        /// </summary>
        private const int TalderoResultAccept = 1;
        private const int TalderoResultDeny = 2;
        /// <summary>
        /// Set by MakeResultList when the diff has more rows than m_iMaxCompareListCount. It is
        /// reset at the start of every MakeResultList, so it reflects only the latest detailed
        /// comparison.
        /// </summary>
        public bool m_bOverCompareListflg;
        /// <summary>
        /// Row limit for a full listing. Above 300000 diff rows, only differing rows are written,
        /// and writing stops after 1000 of them.
        /// </summary>
        protected const int m_iMaxCompareListCount = 300000;
        protected EntityProvider m_eProvider = new EntityProvider();
        protected ServiceProvider m_sProvider = new ServiceProvider();
        protected EntityAdapterFactory m_factory = new EntityAdapterFactory();
        /// <summary>
        /// Operator translator kept per instance alongside the providers; the MIL text conversion
        /// itself goes through m_milText.
        /// </summary>
        protected MilOperatorToUserStringTranslator m_o2s = new MilOperatorToUserStringTranslator();
        /// <summary>
        /// Shared converter behind TextFromMilCommand; every MIL command line in both comparison
        /// modes passes through it.
        /// </summary>
        private readonly MilToListTranslator m_milText = new MilToListTranslator();

        public bool m_bCompiledFlag = true;

       /// <summary>
        /// ༯ؒͥ૞˗ۮıছ
        /// </summary>
        protected int TalderoDataType
        {
            get
            {
                // Passed to SimpleVerify as the data-type code, marking the exported files as
                // ladder programs.
                return (int)MirrorValueExtractionToolDataType.LadderProgram;
            }
        }

        /// <summary>
        /// ֣นڃཷܚຠᔑೞ
        /// </summary>
        protected int TalderoCaller
        {
            get
            {
                // Passed to SimpleVerify as the caller code for program comparison.
                return (int)MirrorValueExtractionToolCaller.ProgramComparisonExecute;
            }
        }
        /// <summary>
        /// Maps a function's declared return type name to the VariableType name printed in argument
        /// text. For example, a function returning WORD is listed with type text "UINT_WORD"; names
        /// not in the map are printed unchanged.
        /// </summary>
        protected Dictionary<string, string> m_functionReturnTypeConvertDictionary
            = new Dictionary<string, string>(){
                {"WORD", VariableType.UINT_WORD.ToString()},
                {"DWORD", VariableType.UDINT_DWORD.ToString()}
        };
        /// <summary>
        /// Instance version.
        /// </summary>
        protected Version _instVersion = new Version(1, 0, 100, 0);

        /// <summary>
        /// Minimum application version.
        /// </summary>
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);

        /// <summary>
        /// Maximum application version.
        /// </summary>
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);
        /// <summary>
        /// Static, so the three id-handler translators are activated by the first CompareSimple in
        /// the process rather than once per instance. CompareDetail does not perform this
        /// activation itself.
        /// </summary>
        private static bool m_bActivateTranslator = false;

        #region IService Members

        /// <summary>
        /// Gets the instance version.
        /// </summary>
        /// <value>
        /// Instance version.
        /// </value>
        public Version InstanceVersion
        {
            get { return _instVersion; }
        }

        /// <summary>
        /// Gets the minimum version of the application. If application has smaller version than this, ServiceProvider doesn't create service.
        /// </summary>
        /// <value>
        /// Minimum application version.
        /// </value>
        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        /// <summary>
        /// Gets the maximum version of the application. If application has larger version than this, ServiceProvider doesn't create service.
        /// </summary>
        /// <value>
        /// Maximum application version.
        /// </value>
        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion
        #region IComparer メンバ
        /// <summary>
        /// 指定したオブジェクトを比較し、一方がもう一方より小さいかどうか、
        /// 等しいかどうか、または大きいかどうかを示す符号付き数値を返します。
        /// </summary>
        /// <param name="lhs">IEntity</param>
        /// <param name="rhs">IEntity</param>
        /// <param name="info">none</param>
        /// <returns>比較の結果。</returns>
        public int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            // ActivateTranslatorの呼び出し
            if (!m_bActivateTranslator)
            {
                // The label, integer and POU id translators are switched on before any element
                // lookup or XML conversion below depends on them.
                LabelIdHandler.ActivateTranslator();
                IntIdHandler.ActivateTranslator();
                PouIdHandler.ActivateTranslator();
                m_bActivateTranslator = true;
            }

            // Stays 0 only if IsComparable returns true, and in that case it is immediately
            // replaced by Same or Different.
            int status = 0;
            try
            {
                // The as-cast turns an element that is not a ladder body into null. IsComparable
                // then maps that to OnlyFirst, OnlySecond or Unknown.
                ILdBody srcLdBody = m_eProvider.FindElement(lhs) as ILdBody;
                ILdBody destLdBody = m_eProvider.FindElement(rhs) as ILdBody;

                if (IsComparable(srcLdBody, destLdBody, ref status))
                {
                    status = CompareSimpleLdBody(srcLdBody, destLdBody) ? ComparisonStatus.Same : ComparisonStatus.Different;
                }

                return status;

            }
            catch
            {
                // Any exception from lookup, option reading or conversion is reported as Unknown
                // instead of reaching the caller.
                return ComparisonStatus.Unknown;
            }
        }

        /// <summary>
        /// 実行前処理
        /// 比較時に固有の実行前処理
        /// </summary>
        /// <param name="result">暗号化された比較結果リスト</param>
        /// <param name="info">none</param>
        public void PrepareForCompare(ulong result, object info) {/*処理なし0*/}

        /// <summary>
        /// Compares the two ladder bodies the result element names line by line and fills its list
        /// (LdResultKey columns). Same or Different; -1 when the list was too long and holds only
        /// the differences; OnlyFirst, OnlySecond or Unknown when a body or the result is missing.
        /// </summary>
        public int CompareDetail(ulong id)
        {
            // The result element carries SrcId and DestId of the two bodies and owns the list that
            // receives the rows.
            ILdResult result = m_eProvider.FindElement(id) as ILdResult;
            if (result == null)
            {
                return ComparisonStatus.Unknown;
            }
            int status = ComparisonStatus.Unknown;
            try
            {
                ILdBody srcLdBody = m_eProvider.FindElement(result.SrcId) as ILdBody;
                ILdBody destLdBody = m_eProvider.FindElement(result.DestId) as ILdBody;
                // When a body is missing, the status chosen by IsComparable is returned and the
                // result list is left as it was.
                if (!IsComparable(srcLdBody, destLdBody, ref status))
                {
                    return status;
                }
                // Makes sure each body has MIL blocks before they are listed. Its boolean result
                // is not checked, so a missing PLC read controller simply leaves the bodies as
                // they are.
                TranslateAll(srcLdBody, destLdBody);

                List<CompareItem> srcItemList, destItemList;
                MakeComapreItemList(srcLdBody, out srcItemList);
                MakeComapreItemList(destLdBody, out destItemList);
                // An empty source listing means the source body produced no MIL items, so
                // SrcCompiled becomes false.
                result.SrcCompiled = srcItemList.Count > 0;

                // DiffTool returns one tuple per aligned row: source text, destination text and a
                // ComparisonStatus. MakeResultList uses the status to step through both item lists
                // in parallel and recover each row's step and type.
                List<Tuple<string, string, int>> comparedList = DiffTool.DiffTool.Compare(
                    srcItemList.Select(i => i.Text).ToList(), destItemList.Select(i => i.Text).ToList());
                IListResult listResult = result;
                bool same = MakeResultList(comparedList, srcItemList, destItemList, ref listResult);
                // On overflow the method returns -1 whether or not the rows matched. Callers can
                // also read the same condition through GetOverCompareListflg.
                if (m_bOverCompareListflg)
                {
                    return -1;
                }
                return same ? ComparisonStatus.Same : ComparisonStatus.Different;
            }
            catch (System.Exception)
            {
                // A failure while listing or diffing gives Unknown; rows already written to the
                // list stay there.
                return ComparisonStatus.Unknown;
            }
        }
        #endregion
        /// <summary>
        /// 子ページ比較の有無を返す（なし）
        /// </summary>
        public bool HasChildPage()
        {
            // Ladder bodies have no child pages to compare.
            return false;
        }
        private bool CompareSimpleLdBody(ILdBody srcLdBody, ILdBody destLdBody)
        {
            try
            {
                List<LadderBlock> srcLadderBlockData, destLadderBlockData;
                EntityLabelDatabase srcLabelDB;
                IEnumerable<LadderBlockGrid> srcLBlockGrid;
                EntityLabelDatabase destLabelDB;
                IEnumerable<LadderBlockGrid> destLBlockGrid;


                // Ladder options are read from each body's own root. If both exist and their
                // contact counts differ, the bodies are reported different at once. If either
                // option is missing, this check is skipped.
                ILadderOption ladderoption = GetOptionElement("Ladder", srcLdBody.RootName) as ILadderOption;
                ILadderOption ladderoption1 = GetOptionElement("Ladder", destLdBody.RootName) as ILadderOption;
                if (ladderoption != null && ladderoption1 != null)
                {
                    if (ladderoption.ContactCount != ladderoption1.ContactCount)
                    {
                        return false;
                    }
                }

                // Each call opens and closes its body itself.
                srcLadderBlockData = GetLadderBlockData(srcLdBody);
                destLadderBlockData = GetLadderBlockData(destLdBody);

                // Fast path: true only when the raw block strings match exactly. A false here does
                // not mean different; it just moves on to the XML comparison.
                if (CompareSimpleLadderBlockData(srcLadderBlockData, destLadderBlockData))
                {
                    return true;
                }

                // The label database is built from the body's header id in the body's own root, so
                // label names resolve against that root.
                srcLabelDB = new EntityLabelDatabase(m_factory.GetHeaderId(srcLdBody.ElemId), m_factory, srcLdBody.RootName,
                                                     false);
                // GetLadderBlockGrid is an iterator, so nothing is translated yet. Translation
                // runs while the converter enumerates the grids inside GetXmlData.
                srcLBlockGrid = GetLadderBlockGrid(srcLdBody, srcLabelDB, srcLadderBlockData);

                destLabelDB = new EntityLabelDatabase(m_factory.GetHeaderId(destLdBody.ElemId), m_factory,
                                                      destLdBody.RootName, false);
                destLBlockGrid = GetLadderBlockGrid(destLdBody, destLabelDB, destLadderBlockData);

                string srcXml, destXml;

                // Normalized, text-readable XML without row sizes is requested for both sides, so
                // identical strings are enough to call the bodies the same.
                GetXmlData(srcLdBody, srcLBlockGrid, srcLabelDB, true, GIDProgramConvertOption.TextReadable, null, out srcXml);
                GetXmlData(destLdBody, destLBlockGrid, destLabelDB, true, GIDProgramConvertOption.TextReadable, null, out destXml);

                if (string.Equals(srcXml, destXml))
                {
                    return true;
                }

                string srcFilePath, destFilePath;

                // Each XML text goes into a new temporary .xml file whose path is passed to the
                // external verification.
                ExportToXmlFile(srcXml, out srcFilePath);
                ExportToXmlFile(destXml, out destFilePath);

                // The verification gets caller and data-type codes along with both file paths.
                int talderoResult = TalderoManager.SimpleVerify(TalderoCaller, srcFilePath, destFilePath, TalderoDataType);

                // TalderoResultがDenyでまだメッセージボックスを出していなければメッセージを出す
                if (Status.IsShownSimpleVerifyDenyRequestMessage && TalderoResultDeny == talderoResult)
                {
                    using (StringTableSwitcherWrapper stringTableSwitcherWrapper = new StringTableSwitcherWrapper())
                    {
                        System.Windows.Forms.MessageBox.Show(stringTableSwitcherWrapper.GetString((GXW3StringID)StringID.IDS_COMMON_MSG_TALDERO_SHOWING_DIALOG), stringTableSwitcherWrapper.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        Status.IsShownSimpleVerifyDenyRequestMessage = false;
                    }
                }
                // Deny and any other result code count as not the same.
                return TalderoResultAccept == talderoResult;
            }
            catch (System.Exception)
            {
                // Any failure in the chain, including conversion errors rethrown by GetXmlData,
                // makes the bodies count as different.
                return false;
            }
        }

        /// <summary>
        /// Returns true only when both lists have equal length and every block pair has the same
        /// type and identical data string. Any block whose data contains either marker string also
        /// forces false. For example, two empty lists give true, while equal lists whose first
        /// block contains "I+ST" give false.
        /// </summary>
        private bool CompareSimpleLadderBlockData(List<LadderBlock> srcLadderBlockData, List<LadderBlock> destLadderBlockData)
        {
            // ラダーブロック数の比較
            if (srcLadderBlockData.Count != destLadderBlockData.Count)
            {
                return false;
            }

            // ラダーブロックごとの比較
            for (int block = 0; block < srcLadderBlockData.Count; block++)
            {
                // ブロック種別比較
                if (srcLadderBlockData[block].BlockType != destLadderBlockData[block].BlockType)
                {
                    return false;
                }
                // 何かしらのステートメントを指定していた場合は比較しない
                if (srcLadderBlockData[block].Data.Contains("_lid/") || destLadderBlockData[block].Data.Contains("_lid/"))
                {
                    return false;
                }

                // ラベルを指定していた場合は比較しない
                if (srcLadderBlockData[block].Data.Contains("I+ST") || destLadderBlockData[block].Data.Contains("I+ST"))
                {
                    return false;
                }

                // データ比較
                if (!string.Equals(srcLadderBlockData[block].Data, destLadderBlockData[block].Data))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the body, reads every block forward from index 0 with a neutral scale tuple, and
        /// closes the body in finally even when reading throws.
        /// </summary>
        public List<LadderBlock> GetLadderBlockData(ILdBody ldBody)
        {
            try
            {
                ldBody.Open();

                // The count returned for an empty filter is used as the number of blocks read from
                // the start.
                int blockCount = ldBody.GetLadderStorage().GetBlockCount("");
                return ldBody.GetLadderStorage().GetBlockItemsList(0, blockCount, SearchDirection.Forward, true, new Tuple<bool, double, double>(false, 0, 0));
            }
            finally
            {
                ldBody.Close();
            }
        }

        /// <summary>
        /// Lazily yields one grid per non-null block. A block with empty data yields an empty,
        /// unbroken CircuitBlockGrid. A block whose POU definition is missing yields a broken grid
        /// holding one pointer cell at (0,0). Other translation exceptions reach whoever enumerates
        /// the sequence.
        /// </summary>
        public IEnumerable<LadderBlockGrid> GetLadderBlockGrid(ILdBody ldBody, AbstractLabelDatabase labelDB,
                                                        List<LadderBlock> ladderBlockData)
        {
            LadderBlockGrid ladderBlockGrid = null;
            // The translator context and the function and function block databases are built once
            // per enumeration and shared by every block in it.
            TranslatorContext translatorContext = new RootSpecifiedEntityTranslatorContext(ldBody.RootName);
            AbstractFunctionBlockDatabase functionBlockDB = new EntityFunctionBlockDatabase(m_factory, ldBody.RootName);
            AbstractFunctionDatabase functionDB = new EntityFunctionDatabase(m_factory, ldBody.RootName);

            ScriptToGridTranslator translator =
                new ScriptToGridTranslator(labelDB, functionBlockDB, functionDB, translatorContext);

            foreach (LadderBlock ladderBlock in ladderBlockData)
            {
                if (ladderBlock == null)
                {
                    continue;
                }

                Id id = ladderBlock.Id;
                string data = ladderBlock.Data;
                // Default result for a block with no data; it is replaced when translation
                // succeeds.
                ladderBlockGrid = new CircuitBlockGrid(id, 0) { IsBroken = false };

                try
                {
                    if (!string.IsNullOrEmpty(data))
                    {
                        ladderBlockGrid = translator.Translate(id, data, ldBody.RootName);
                    }
                }
                catch (PouDefNotFoundException)
                {
                    // A missing POU definition does not stop the enumeration; the block is shown
                    // as broken with a single null pointer cell so later blocks still convert.
                    ladderBlockGrid = new CircuitBlockGrid(id, 0) { IsBroken = true };
                    ladderBlockGrid.SetCell(
                    new GridPos(0, 0),
                    new PointerCell(new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer((Variable)null)));
                }

                // Id, Translated and ConvTarget are copied from the stored block after
                // translation, so they are correct even on a grid the translator created itself.
                ladderBlockGrid.Id = id;
                ladderBlockGrid.Translated = ladderBlock.Translated;
                ladderBlockGrid.ConvTarget = ladderBlock.ConvTarget;

                yield return ladderBlockGrid;
            }
        }

        /// <summary>
        /// Builds the per-block row sizes keyed by block id and converts to XML without
        /// normalization. Dictionary.Add throws if two stored blocks share an id.
        /// </summary>
        public void GetXmlData(ILdBody ldBody, uint option, out string xml)
        {
            EntityLabelDatabase labelDB = new EntityLabelDatabase(m_factory.GetHeaderId(ldBody.ElemId), m_factory, ldBody.RootName,
                                                       false);
            List<LadderBlock> ladderBlocks = GetLadderBlockData(ldBody);
            IEnumerable<LadderBlockGrid> ladderBlockGrids = GetLadderBlockGrid(ldBody, labelDB, ladderBlocks);
            Dictionary<Id, int> rowsizeDb = new Dictionary<Id, int>();
            foreach (LadderBlock block in ladderBlocks)
            {
                rowsizeDb.Add(block.Id, block.RowSize);
            }
            // Unlike the comparison path, this call passes row sizes and asks for non-normalized
            // XML with the caller's option.
            GetXmlData(ldBody, ladderBlockGrids, labelDB, false, option, rowsizeDb, out xml);    //#1932
        }

        /// <summary>
        /// Gets the program converter through a fresh ServiceProvider and converts the grids to
        /// XML. A false result from the converter becomes a Gxw3ApplicationException. Any exception
        /// clears xml and is rethrown to the caller.
        /// </summary>
        public void GetXmlData(ILdBody ldBody, IEnumerable<LadderBlockGrid> ladderBlocks, AbstractLabelDatabase labelDB, bool bNormalizedXml, uint option, Dictionary<Id, int> rowsizeDb, out string xml)    //#1932
        {
            try
            {
                ServiceProvider serviceProvider = new ServiceProvider();
                IGIDProgramConverter iGIDProgramConverter;
                serviceProvider.ProvideService(out iGIDProgramConverter);
                // The converter enumerates ladderBlocks, so translation exceptions from
                // GetLadderBlockGrid surface here.
                if (!iGIDProgramConverter.ConvertMelsecLdProgram(ldBody.Id, labelDB, ladderBlocks, bNormalizedXml, option, rowsizeDb, out xml))   //#1932
                {
                    throw new Gxw3ApplicationException();
                }
            }
            catch
            {
                // The out value is emptied before rethrowing, so any partial text from the
                // converter is discarded.
                xml = string.Empty;
                throw;
            }
        }

        /// <summary>
        /// ラダー同士の比較を行い、比較結果を返す。
        /// </summary>
        /// <param name="srcLdBody">検索側のラダー</param>
        /// <param name="destLdBody">判定側のラダー</param>
        /// <returns>ステートメント変換後の文字列が一致していればtrue。</returns>
        private bool CompareLdBody(ILdBody srcLdBody, ILdBody destLdBody)
        {
            // Block counts from both MIL storages; a difference ends the comparison before any
            // blocks are read.
            int src = srcLdBody.GetMilStorage().GetBlockCount("");
            int dest = destLdBody.GetMilStorage().GetBlockCount("");

            if (src != dest)
            {
                return false;
            }

            Id srcId = m_factory.GetHeaderId(srcLdBody.ElemId);
            Id destId = m_factory.GetHeaderId(destLdBody.ElemId);

            // Both label databases use the Project root, whatever root the bodies belong to.
            EntityLabelDatabase srcLabelDB = new EntityLabelDatabase(srcId, m_factory, RootNames.Project);
            EntityLabelDatabase destLabelDB = new EntityLabelDatabase(destId, m_factory, RootNames.Project);
            VariableToUserStringTranslator srcV2s = new VariableToUserStringTranslator(srcLabelDB);
            VariableToUserStringTranslator destV2s = new VariableToUserStringTranslator(destLabelDB);

            // The translator context is switched to the body's root before GetBlocks, so the
            // blocks are read in that root's context.
            srcLdBody.GetMilStorage().ChangeTranslatorContextByRoot(srcLdBody.RootName);
            List<MilBlock> srcMilBlocks = srcLdBody.GetMilStorage().GetBlocks(0, src);
            var destMilStorage = destLdBody.GetMilStorage();
            destMilStorage.ChangeTranslatorContextByRoot(destLdBody.RootName);
            List<MilBlock> destMilBlocks = destMilStorage.GetBlocks(0, dest);

            // 以下の条件で比較を行う
            //   ・ブロック数が等しい
            //   ・MILの順番が等しい
            //   ・文字の種類と値が等しい
            for (int i = 0; i < src; i++)
            {
                MilSequence srcMil = srcMilBlocks[i].Mil;
                MilSequence destMil = destMilBlocks[i].Mil;

                RemoveIgnoreMilAnnotation(ref srcMil);
                RemoveIgnoreMilAnnotation(ref destMil);

                if (srcMil.Elements.Count != destMil.Elements.Count)
                {
                    return false;
                }

                // Toggles at every IST start or end marker; annotations between a pair are not
                // compared. For example, Start, Note, End skips the note, while two Starts in a
                // row switch the flag back off.
                bool iststart = false;
                for (int j = 0; j < srcMil.Elements.Count; j++)
                {
                    MilElement srcElement = srcMil.Elements[j];
                    MilElement destElement = destMil.Elements[j];

                    if ((srcElement is MilCommand) && (destElement is MilCommand))
                    { 
                        MilCommand srcCommand = srcElement as MilCommand;
                        MilCommand destCommand = destElement as MilCommand;
                        //行間のステートメント情報をシミュレートのみ除外する
                        List<string> srcIstList = new List<string>();
                        List<string> destIstList = new List<string>();
                        // Operand lines of each command are collected into separate lists and
                        // compared in order after the command text.
                        System.String srcFormattedText = TextFromMilCommand(
                           srcCommand, srcV2s, srcLabelDB, srcIstList, srcLdBody.RootName);

                        System.String destFormattedText = TextFromMilCommand(
                            destCommand, destV2s, destLabelDB, destIstList, destLdBody.RootName);

                        if (srcFormattedText != destFormattedText)
                        {
                            return false;
                        }
                        if (!srcIstList.SequenceEqual(destIstList))
                        {
                            return false;
                        }
                    }
                    else if ((srcElement is MilAnnotation) && (destElement is MilAnnotation))
                    {
                        MilAnnotation srcAnnotation = srcElement as MilAnnotation;
                        MilAnnotation destAnnotation = destElement as MilAnnotation;

                        if (IsIstStartOrEnd(srcElement))
                        {
                            // 文字列の場合は除外フラグを反転させる
                            // (文字列開始、文字列終了は反転しなくても差分が出ないが、
                            // 文字列が連続でISTA文字列開始が2回続くなどの異常動作の場合に差分を出す。)
                            iststart = !iststart;
                        }
                        else if (!iststart)
                        {
                            // Annotations that CheckAnnotation rejects compare as empty text, so
                            // only accepted kinds can produce a difference here.
                            string formattedText1 = string.Empty;
                            if (CheckAnnotation(srcAnnotation))
                            {
                                formattedText1 = TextFromMilAnnotation(srcAnnotation, srcLdBody.RootName);
                            }
                            string formattedText2 = string.Empty;
                            if (CheckAnnotation(destAnnotation))
                            {
                                formattedText2 = TextFromMilAnnotation(destAnnotation, destLdBody.RootName);
                            }
                            if (formattedText1 != formattedText2)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A command in one body against an annotation in the other at the same
                        // position is a difference.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// IListResult の中身を作成する
        /// </summary>
        /// <param name="comparedList"></param>
        /// <param name="srcItemList"></param>
        /// <param name="destItemList"></param>
        /// <param name="listResult"></param>
        /// <returns>比較結果がすべて一致しているかどうか。</returns>
        private bool MakeResultList(
                              List<Tuple<string, string, int>> comparedList,
                              List<CompareItem> srcItemList,   //#24803
                              List<CompareItem> destItemList,   //#24803
                              ref IListResult listResult)
        {
            // Row number written to every row, starting at 1.
            Int32 ActNumber = 1;              //比較結果リスト　通し番号
            int srcIndex = 0; //検索側のインデックス
            int destIndex = 0; //判定側のインデックス
            bool bEquivalent = true; //等価かどうか。

            // Reset here, so the flag describes only this diff.
            m_bOverCompareListflg = false;      //#23765

            int comparedCount = comparedList.Count();       //#23765
            // For example, 300001 diff rows set the flag and switch to writing only differing
            // rows.
            if (comparedCount > m_iMaxCompareListCount)     //#23765
            {                                               //#23765
                m_bOverCompareListflg = true;               //#23765
            }                                               //#23765

            // The result list is emptied before rows are appended, so each detailed comparison
            // replaces the previous listing.
            listResult.ResultList.ItemClear();
            // Counts rows that are neither Same nor TalderoAccept while the overflow flag is set.
            int tempCount = 0;
            foreach (Tuple<string, string, int> result in comparedList)
            {
                //明細データの準備
                Dictionary<string, string> addInfo = new Dictionary<string, string>();

                //一時退避用に変数に値を格納する
                String Result1 = result.Item1;
                String Result2 = result.Item2;
                int Status = result.Item3;

                // Step and type stay empty or Unknown for the side a row does not consume, for
                // example the destination side of an OnlyFirst row.
                string srcStep = "";     //#24803
                string destStep = "";    //#24803
                int srcType = SrcItemType.Unknown;  //#25743
                int destType = SrcItemType.Unknown; //#25743

                CompareItem srcItem = new CompareItem();
                // Once a side's items are used up, a placeholder with step 0, empty text and
                // Unknown type stands in.
                if (srcItemList.Count > srcIndex)
                {
                    srcItem = srcItemList[srcIndex];
                }
                else
                {
                    srcItem.Step = 0;
                    srcItem.Text = String.Empty;
                    srcItem.Type = SrcItemType.Unknown;
                }

                CompareItem destItem = new CompareItem();
                if (destItemList.Count > destIndex)
                {
                    destItem = destItemList[destIndex];
                }
                else
                {
                    destItem.Step = 0;
                    destItem.Text = String.Empty;
                    destItem.Type = SrcItemType.Unknown;
                }
                // Same and Different rows consume one item from each side. OnlyFirst consumes only
                // a source item and OnlySecond only a destination item; other statuses consume
                // none.
                if (ComparisonStatus.Same == Status || Status == ComparisonStatus.Different)
                {
                    srcType = srcItem.Type;      //#25743
                    destType = destItem.Type;    //#25743
                    srcStep = srcItem.Step.ToString();     //#24803
                    destStep = destItem.Step.ToString();    //#24803
                    // Equal text with different item kinds is still a difference. For example,
                    // "ABC" as a note on one side and as a statement on the other becomes
                    // Different.
                    if (ComparisonStatus.Same == Status && srcItem.Type != destItem.Type)    //#25743
                    {
                        Status = ComparisonStatus.Different;
                    }
                    srcIndex++;
                    destIndex++;
                }
                else if (ComparisonStatus.OnlyFirst == Status)
                {
                    srcType = srcItem.Type;      //#25743
                    srcStep = srcItem.Step.ToString();     //#24803
                    srcIndex++;
                }
                else if (ComparisonStatus.OnlySecond == Status)                    //#24803
                {
                    destType = destItem.Type;    //#25743
                    destStep = destItem.Step.ToString();    //#24803
                    destIndex++;
                }

                // A single non-Same row makes the whole result Different.
                if (ComparisonStatus.Same != Status)
                {
                    bEquivalent = false;
                }

                // Inline ST items are shown as "STB" instead of their source text; this uses the
                // item at the current index on each side.
                if (SrcItemType.InlineST == srcItem.Type)
                {
                    Result1 = "STB";
                }
                if (SrcItemType.InlineST == destItem.Type)
                {
                    Result2 = "STB";
                }
                //明細データに値を詰める
                addInfo.Add(LdResultKey.Number, ActNumber.ToString());
                addInfo.Add(LdResultKey.SrcStep, srcStep);        //#25744
                addInfo.Add(LdResultKey.SrcText, Result1);
                addInfo.Add(LdResultKey.DestStep, destStep);      //#25744
                addInfo.Add(LdResultKey.DestText, Result2);
                addInfo.Add(LdResultKey.ResultStatus, Status.ToString());
                addInfo.Add(LdResultKey.SrcType, srcType.ToString());    //#25743
                addInfo.Add(LdResultKey.DestType, destType.ToString());  //#25743

                // Normal case: each row goes to a new index equal to the current count, and every
                // column is set on that index.
                if (m_bOverCompareListflg == false)
                {
                    //取得した明細データを一件ずつ、SetItemで登録する。
                    int i = listResult.ResultList.GetCount();
                    foreach (KeyValuePair<string, string> item in addInfo)
                    {
                        listResult.ResultList.SetItem(i, item.Key, item.Value);
                    }
                }
                else
                {
                    if (m_bOverCompareListflg == true)
                    {
                        //取得した明細データを一件ずつ、SetItemで登録する。
                        if (ComparisonStatus.Different == Status
                            || ComparisonStatus.OnlyFirst == Status
                            || ComparisonStatus.OnlySecond == Status
                            || ComparisonStatus.TalderoDeny == Status
                            || ComparisonStatus.TalderoCompare == Status)
                        {
                            int i = listResult.ResultList.GetCount();
                            foreach (KeyValuePair<string, string> item in addInfo)
                            {
                                listResult.ResultList.SetItem(i, item.Key, item.Value);
                            }
                        }
                        // Every status other than Same and TalderoAccept adds to the count of
                        // difference rows.
                        switch (Status)
                        {
                            case ComparisonStatus.Same:
                                break;
                            case ComparisonStatus.TalderoAccept:
                                break;
                            default:
                                tempCount++;
                                break;
                        }
                        // After 1000 counted rows the walk stops. Result is already false because
                        // a counted row cannot be Same.
                        if (1000 <= tempCount)
                            break;
                    }
                }

                // Increments for every row, written or not, so Number keeps each row's position in
                // the full diff.
                ActNumber++;
            }
            return bEquivalent;
        }

        /// <summary>
        /// Flattens a body's MIL into CompareItem lines. The body and its MIL database are opened,
        /// and step data is loaded through the step info controller or, for M2G projects, through
        /// the source position controller. Each block's elements become items: accepted annotations
        /// outside IST regions, NOP runs expanded to one item per count, and commands followed by
        /// one item per operand line. Everything is closed and the source position cache is cleared
        /// in finally.
        /// </summary>
        public void MakeComapreItemList(ILdBody ldBody, out List<CompareItem> itemList)
        {
            itemList = new List<CompareItem>();
            ISourcePositionInfoController spiController = null;
            // Id of the POU whose source position cache is cleared in finally; it stays 0 if no
            // data was loaded under it.
            ulong releaseTraceabilityID = 0;
            try
            {
                //ラダー BODYオープン
                ldBody.Open();

                //ラダー(MIL)DBオープン
                ldBody.GetMilStorage().Open(ldBody.GetMilDBFullPath());

                //文字から変数に変換する際に使用。
                EntityLabelDatabase labelDB = new EntityLabelDatabase(m_factory.GetHeaderId(ldBody.ElemId), m_factory, RootNames.Project);
                VariableToUserStringTranslator v2s = new VariableToUserStringTranslator(labelDB);

                IStepInfoController stepInfoCont = null;
                // The step info controller is always requested; the source position controller
                // only for M2G projects.
                m_sProvider.ProvideService(out stepInfoCont);
                bool isM2G = false;
                if (IsM2GProject())
                {
                    isM2G = true;
                    m_sProvider.ProvideService(out spiController);
                }

                //ラダーブロック対応　ここから
                //MILデータからステップ数を取得
                IMilStorage milStorage = ldBody.GetMilStorage();

                ILadderStorage ladStorage = ldBody.GetLadderStorage();
                Tuple<bool, double, double> scaleData = new Tuple<bool, double, double>(false, 0.0, 0.0);

                int ladBlockCount = ladStorage.GetBlockCount("");
                ladStorage.GetBlockItemsList(0, ladBlockCount, SearchDirection.Forward, true, scaleData);//#25093

                // Context switch before GetBlocks so the MIL is read in the body's own root.
                milStorage.ChangeTranslatorContextByRoot(ldBody.RootName);

                //全ブロック取得
                int milBlockSize = milStorage.GetBlockCount("");
                List<MilBlock> milBlocks = milStorage.GetBlocks(0, milBlockSize);
                //ステップ番号
                int step = -1;
                //前回と同じステップ番号の重複カウント
                int dupCount = 0;

                // Step data is loaded per parent POU. LD bodies use either source positions or MIL
                // step sizes. SFC bodies load MIL step sizes for their SfcBody child's
                // traceability id. Other language types and non-POU parents load nothing here.
                IPou pou = ldBody.Parent as IPou;
                if (pou != null)
                {
                    switch (pou.LangType)
                    {
                        case POU_LANG_TYPE.LD:
                            if (isM2G && spiController != null)
                            {
                                spiController.LoadAllData(pou.ElemId);
                                releaseTraceabilityID = pou.ElemId;
                            }
                            else
                            {
                                stepInfoCont.GetAllMilStepSize(pou.ElemId);
                            }
                            break;
                        case POU_LANG_TYPE.SFC:
                            IElement iLadBody = pou.FindFirstChild(ProjectTypes.SfcBody);
                            if (iLadBody != null)
                            {
                                stepInfoCont.GetAllMilStepSize(pou.ElemId, iLadBody.TraceabilityId);
                            }
                            break;
                    }
                }

                #region 全ブロック数、全要素情報取得処理
                foreach (MilBlock milBlk in milBlocks)
                {
                    // Restarts for each block and advances for every element, skipped ones
                    // included. It therefore always equals the element's position in the block's
                    // MIL, which is what the step lookups expect.
                    int blkIndex = 0;

                    bool iststart = false;

                    foreach (MilElement milElem in milBlk.Mil.Elements)
                    {
                        //文字列開始と終了の場合
                        if (IsIstStartOrEnd(milElem))
                        {
                            //文字列の場合は除外フラグを反転させる
                            //(文字列開始、文字列終了は反転しなくても差分が出ないが、
                            //文字列が連続でISTA文字列開始が2回続くなどの異常動作の場合に差分を出す。)
                            iststart = !iststart;
                            // IST markers and everything between them produce no items, but still
                            // advance the position index.
                            blkIndex++;
                        }
                        //1行間のステートメント情報の場合
                        else if (iststart)
                        {
                            blkIndex++;
                        }
                        else if (milElem is MilAnnotation)
                        {
                            MilAnnotation milAnnotation = milElem as MilAnnotation;
                            // Annotation kinds outside the accepted set are skipped without an
                            // item.
                            if (!CheckAnnotation(milAnnotation))
                            {
                                blkIndex++;
                                continue;
                            }
                            // A NOP annotation stands for a run of NOP lines whose length is
                            // stored in its properties.
                            if (MilDef.NopTag == milAnnotation.Key)
                            {
                                int operand = 1;
                                //行間ステートメント情報を保持
                                int.TryParse(milAnnotation.Properties[MilDef.NopNumberKey], out operand);

                                if (isM2G && spiController != null)
                                {
                                    UInt32 offset = 0;
                                    // For M2G projects the step is the MIL offset of this block
                                    // and element position.
                                    spiController.GetMilOffset(ldBody.Parent.ElemId, (GuidId)milBlk.BlockId, (uint)blkIndex, out offset);
                                    step = (int)offset;
                                    releaseTraceabilityID = pou.ElemId;
                                }
                                else
                                {
                                    // Otherwise the step info controller updates step by reference
                                    // for this block and position.
                                    stepInfoCont.GetStepNum(ldBody.Parent.ElemId, (GuidId)milBlk.BlockId, blkIndex, ref step);
                                }

                                if (-1 == step)
                                {
                                    step = dupCount;
                                }
                                // Consecutive steps are given to the run. For example, a count of
                                // 3 at step 20 yields NOP items at 20, 21 and 22, leaving dupCount
                                // at 22.
                                for (int i = 0; i < operand; ++i)
                                {
                                    CompareItem element = new CompareItem();
                                    element.Text = TextFromMilAnnotation(milAnnotation, ldBody.RootName);
                                    element.Step = step;
                                    element.Type = GetItemType(milAnnotation);
                                    element.BlockId = milBlk.BlockId;
                                    itemList.Add(element);
                                    dupCount = step;
                                    step++;
                                }
                                blkIndex++;
                            }
                            else
                            {
                                if (isM2G && spiController != null)
                                {
                                    UInt32 offset = 0;
                                    spiController.GetMilOffset(ldBody.Parent.ElemId, (GuidId)milBlk.BlockId, (uint)blkIndex, out offset);
                                    step = (int)offset;
                                    releaseTraceabilityID = pou.ElemId;
                                }
                                else
                                {
                                    stepInfoCont.GetStepNum(ldBody.Parent.ElemId, (GuidId)milBlk.BlockId, blkIndex, ref step);
                                }

                                if (-1 == step)
                                {
                                    step = dupCount;
                                }

                                // Other accepted annotations give one item at the looked-up step,
                                // using the text and kind derived from their key.
                                CompareItem element = new CompareItem();
                                element.Text = TextFromMilAnnotation(milAnnotation, ldBody.RootName);
                                element.Step = step;
                                element.Type = GetItemType(milAnnotation);
                                element.BlockId = milBlk.BlockId;
                                itemList.Add(element);

                                dupCount = step;
                                blkIndex++;
                            }
                        }
                        else if (milElem is MilCommand)
                        {
                            MilCommand milCommand = milElem as MilCommand;

                            if (isM2G && spiController != null)
                            {
                                UInt32 offset = 0;
                                spiController.GetMilOffset(ldBody.Parent.ElemId, (GuidId)milBlk.BlockId, (uint)blkIndex, out offset);
                                step = (int)offset;
                                releaseTraceabilityID = pou.ElemId;
                            }
                            else
                            {
                                stepInfoCont.GetStepNum(ldBody.Parent.ElemId, (GuidId)milBlk.BlockId, blkIndex, ref step);
                            }
                            if (-1 == step)
                            {
                                step = dupCount;
                            }

                            CompareItem element = new CompareItem();
                            List<string> argItem = new List<string>();
                            //MILを文字に変換
                            element.Text = TextFromMilCommand(milCommand, v2s, labelDB, argItem, ldBody.RootName);
                            element.Step = step;
                            element.Type = GetItemType(milCommand);
                            element.BlockId = milBlk.BlockId;
                            itemList.Add(element);

                            dupCount = step;

                            // Operand lines follow their command directly, with the same step,
                            // type and block id. This keeps them aligned in the diff.
                            int cnt = argItem.Count;
                            if (cnt > 0)
                            {
                                List<CompareItem> additionalList = new List<CompareItem>();
                                foreach (string s in argItem)
                                {
                                    CompareItem argElement = new CompareItem();
                                    argElement.Text = s;
                                    argElement.Step = element.Step;
                                    argElement.Type = element.Type;
                                    argElement.BlockId = milBlk.BlockId;
                                    additionalList.Add(argElement);
                                }
                                itemList.AddRange(additionalList);
                            }
                            blkIndex++;
                        }
                    }
                }
                #endregion
                // The finally block below runs on this return as well as on exceptions.
                return;
            }
            finally
            {
                //ラダー BODYクローズ　ここから
                ldBody.Close();

                //ラダー(MIL)DBクローズ　ここから
                ldBody.GetMilStorage().Close();
                // The cache is cleared only when the source position controller was obtained,
                // using the last POU id recorded while reading.
                if (spiController != null)
                {
                    spiController.ClearAllCache(releaseTraceabilityID);
                }
            }
        }

        /// <summary>
        /// True only for annotations whose key is the IST start tag or the IST end tag; commands
        /// and other annotations give false.
        /// </summary>
        private bool IsIstStartOrEnd(MilElement milElement)
        {
            bool command = false;
            if (milElement is MilAnnotation)
            {
                MilAnnotation milA = milElement as MilAnnotation;
                if (MilDef.IstStartTag == milA.Key)
                {
                    command = true;
                }
                else if (MilDef.IstEndTag == milA.Key)
                {
                    command = true;
                }
            }
            return command;
        }

        /// <summary>
        /// Maps annotation keys to SrcItemType values. Commands, NOP and unknown keys all become
        /// Other.
        /// </summary>
        private int GetItemType(MilElement element)
        {
            int type = SrcItemType.Other;
            if (element is MilCommand)
            {
                type = SrcItemType.Other;
            }
            else if (element is MilAnnotation)
            {
                MilAnnotation annotation = element as MilAnnotation;
                if (MilDef.PIStatementTag == annotation.Key)
                {
                    type = SrcItemType.PIStatement;
                }
                else if (MilDef.StatementTag == annotation.Key)
                {
                    type = SrcItemType.Statement;
                }
                else if (MilDef.NoteTag == annotation.Key)
                {
                    type = SrcItemType.Note;
                }
                else if (MilDef.SrcInfoTag == annotation.Key)
                {
                    type = SrcItemType.InlineST;
                }
                else if (MilDef.FunctionBlockStartTag == annotation.Key)
                {
                    type = SrcItemType.FBStart;
                }
                else if (MilDef.FunctionBlockEndTag == annotation.Key)
                {
                    type = SrcItemType.FBEnd;
                }
                else if (MilDef.FunctionStartTag == annotation.Key)
                {
                    type = SrcItemType.FUNStart;
                }
                else if (MilDef.FunctionEndTag == annotation.Key)
                {
                    type = SrcItemType.FUNEnd;
                }
                else
                {
                    type = SrcItemType.Other;
                }
            }
            return type;
        }

        /// <summary>
        /// The nine annotation kinds that take part in comparison. RemoveIgnoreMilAnnotation drops
        /// other kinds, and the listing skips them.
        /// </summary>
        private bool CheckAnnotation(MilAnnotation mil)
        {
            if (MilDef.FunctionBlockStartTag == mil.Key ||
                MilDef.FunctionBlockEndTag == mil.Key ||
                MilDef.FunctionStartTag == mil.Key ||
                MilDef.FunctionEndTag == mil.Key ||
                MilDef.SrcInfoTag == mil.Key ||
                MilDef.StatementTag == mil.Key ||
                MilDef.PIStatementTag == mil.Key ||
                MilDef.NoteTag == mil.Key ||
                MilDef.NopTag == mil.Key)
            {
                return true;
            }
            return false;
        }

        private void MakeArgTextList(IPou pou, List<string> argTextList)
        {
            // The caller's list is cleared first, so it holds only this POU's arguments
            // afterwards.
            argTextList.Clear();
            IFbPou fbPou = pou as IFbPou;
            IFunPou funPou = pou as IFunPou;
            if (fbPou != null || funPou != null)
            {
                // Argument labels are looked up in the Project root through the POU's header id.
                EntityLabelDatabase labelDB = new EntityLabelDatabase(m_factory.PouIdToHeaderId(pou.ElemId), m_factory, RootNames.Project);

                List<Label> inputLabels = labelDB.FilterLabel(
                    info => ((info is ArgLabelInfo) && (IoMode.In == (info as ArgLabelInfo).IoMode || IoMode.InOut == (info as ArgLabelInfo).IoMode)));
                List<Label> returnLabels = labelDB.FilterLabel(
                    info => ((info is ArgLabelInfo) && (IoMode.Out == (info as ArgLabelInfo).IoMode || IoMode.InOut == (info as ArgLabelInfo).IoMode || IoMode.Return == (info as ArgLabelInfo).IoMode)));

                List<string> inputArgs = new List<string>();
                List<string> returnArgs = new List<string>();
                foreach (Label label in inputLabels)
                {
                    LabelInfo labelInfo = labelDB.Lookup(label);
                    string inItemText = labelInfo.Name + " IN:";
                    inItemText += MakeArgTypeText(labelInfo as ArgLabelInfo, pou.RootName);
                    inputArgs.Add(inItemText);
                }
                foreach (Label label in returnLabels)
                {
                    string outItemText = string.Empty;
                    string outTypeText = string.Empty;
                    // For example, a function ADD2 returning DWORD is printed as "ADD2
                    // OUT:UDINT_DWORD".
                    if(funPou != null && ((label as DefinedLabel).Id as LabelId).RowId == -1)
                    {
                        if(funPou.FunctionReturnType == "@VOID")
                        {
                            continue;
                        }
                        outItemText += funPou.Name;
                        System.String returnType = funPou.FunctionReturnType;
                        if(m_functionReturnTypeConvertDictionary.ContainsKey(returnType))
                        {
                          returnType = m_functionReturnTypeConvertDictionary[returnType];
                        }
                        outTypeText = returnType;

                    }
                    else
                    {
                        LabelInfo labelInfo = labelDB.Lookup(label);
                        outItemText += labelInfo.Name;
                        outTypeText = MakeArgTypeText(labelInfo as ArgLabelInfo, pou.RootName);
                    }
                    outItemText += " OUT:";
                    outItemText += outTypeText;
                    returnArgs.Add(outItemText);
                }
                argTextList.AddRange(inputArgs);
                argTextList.AddRange(returnArgs);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Produces the type text for one argument. Simple types print their type name and string
        /// types add "(length)". System structures print their structure type and user structures
        /// print the defining POU's name, or "?" when it cannot be found. Array dimensions are
        /// appended as "(min..max,...)". Any other TypeInfo throws ArgumentOutOfRangeException.
        /// </summary>
        private string MakeArgTypeText(ArgLabelInfo argInfo, string rootName)
        {
            string typeText = string.Empty;
            TypeInfo typeInfo = argInfo.LabelType;
            if (typeInfo is SimpleTypeInfo)
            {
                typeText = typeInfo.Type.ToString();
            }
            else if (typeInfo is StringTypeInfo)
            {
                StringTypeInfo stringInfo = typeInfo as StringTypeInfo;
                typeText = typeInfo.Type.ToString() + "(" + stringInfo.Length.ToString() + ")";
            }
            else if (typeInfo is StructTypeInfo)
            {
                if (typeInfo is SystemStructTypeInfo)
                {
                    typeText = (typeInfo as SystemStructTypeInfo).SystemStructType.ToString();
                }
                else
                {
                    PouId structPouId = (typeInfo as StructTypeInfo).StructId as PouId;
                    IElement structPou = m_eProvider.FindElement(structPouId.ElementId);
                    // Outside the Project root, the structure is found again by traceability id so
                    // its name comes from the requested root.
                    if (RootNames.Project != rootName)
                    {
                        structPou = m_eProvider.FindElement(structPou.TraceabilityId, rootName);
                    }
                    if (structPou == null)
                    {
                        typeText = constDeletedDefineString;
                    }
                    else
                    {
                        typeText = structPou.Name;
                    }
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            if (0 < typeInfo.Dimensions.Count())
            {
                int dimCnt = 1;
                int maxCnt = typeInfo.Dimensions.Count();

                typeText += "(";
                foreach (IndexRange indexRange in typeInfo.Dimensions)
                {
                    // The upper bound is derived from start and size; for example, MinIndex 0 with
                    // Size 10 gives "0..9".
                    long maxIndex = indexRange.MinIndex + indexRange.Size - 1;
                    typeText += indexRange.MinIndex.ToString() + ".." + maxIndex.ToString();
                    // Commas go between dimensions only; for example, two ranges give
                    // "(0..9,1..4)".
                    if (maxCnt > dimCnt)
                    {
                        typeText += ",";
                    }
                    dimCnt++;
                }
                typeText += ")";
            }
            return typeText;
        }

        /// <summary>The list text of one MIL command, its operands' lines going to argTextList.</summary>
        private string TextFromMilCommand(MilCommand mil, VariableToUserStringTranslator v2s, EntityLabelDatabase labelDB,
                                          List<string> argTextList, string rootName)
        {
            return m_milText.TextFromMilCommand(mil, v2s, labelDB, argTextList, rootName);
        }

        /// <summary>
        /// Produces the comparable text of one annotation. Function and function block markers map
        /// to fixed texts. Inline source info loads the ST program source, or "" on any failure.
        /// Statements and notes return their text, prefixed with "*" when their type property is
        /// "s". NOP returns "NOP", and every other key returns "".
        /// </summary>
        private string TextFromMilAnnotation(MilAnnotation mil, string rootName)
        {
            string text = "";

            //空行かキャンセル用の文字を比較したくないため、--> "" なのには理由がある
            if (MilDef.FunctionBlockStartTag == mil.Key)
            {
                text = "*;FB BLK START";
            }
            else if (MilDef.FunctionBlockEndTag == mil.Key)
            {
                text = "*;FB BLK END";
            }
            else if (MilDef.FunctionStartTag == mil.Key)
            {
                text = "*;FUN BLK START";
            }
            else if (MilDef.FunctionEndTag == mil.Key)
            {
                text = "*;FUN BLK END";
            }
            else if (MilDef.SrcInfoTag == mil.Key)
            {
                ulong elementId;
                // A non-numeric element id becomes 0 through TryParse. If the element found is not
                // an IIstBlock, the as-cast gives null and the next call throws, which the catch
                // turns into empty text.
                ulong.TryParse(mil.Properties[MilDef.StorageTypeKey], out elementId);
                IIstBlock istBlock = m_eProvider.FindElement(elementId, rootName) as IIstBlock;

                IStStorage stStorage = null;
                try
                {
                    stStorage = istBlock.GetStStorage();
                    stStorage.Open();
                    text = stStorage.GetProgramSource();
                }
                catch
                {
                    // なにもしない #25111
                    text = "";
                }
                finally
                {
                    // The storage is closed only when it was obtained, including after a failed
                    // Open.
                    if (stStorage != null)
                    {
                        stStorage.Close();
                    }
                }
            }
            else if (MilDef.StatementTag == mil.Key || MilDef.PIStatementTag == mil.Key)
            {
                text = mil.Properties[MilDef.StatementTextKey];
                if ("s" == mil.Properties[MilDef.StatementTypeKey])
                {
                    // For example, statement text "pump start" with type "s" becomes "*pump
                    // start".
                    text = text.Insert(0, "*");
                }
            }
            else if (MilDef.NoteTag == mil.Key)
            {
                text = mil.Properties[MilDef.NoteTextKey];
                if ("s" == mil.Properties[MilDef.NoteTypeKey])
                {
                    text = text.Insert(0, "*");
                }
            }
            else if (MilDef.NopTag == mil.Key)
            {
                text = "NOP";
            }
            return text;
        }

        /// <summary>
        /// ラダーの検索ページ、判定ページの比較可否判定処理（nullチェック）
        /// </summary>
        /// <param name="srcLdBody"></param>
        /// <param name="destLdBody"></param>
        /// <param name="status">nullチェック結果</param>
        /// <returns>null比較の結果がOKの場合は”true”、NGの場合は”false”</returns>
        private bool IsComparable(ILdBody srcLdBody, ILdBody destLdBody, ref int status)
        {
            bool ret = true;
            if (srcLdBody == null && destLdBody == null)
            {
                status = ComparisonStatus.Unknown;
                ret = false;
            }
            else if (srcLdBody == null)
            {
                status = ComparisonStatus.OnlySecond;
                ret = false;
            }
            else if (destLdBody == null)
            {
                status = ComparisonStatus.OnlyFirst;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reports whether the last MakeResultList exceeded the row limit.
        /// </summary>
        public bool GetOverCompareListflg()
        {
            return m_bOverCompareListflg;
        }

        /// <summary>
        /// MILの中から、無視すべき情報を削除する。
        /// </summary>
        /// <param name="targetMilSeq">MILシーケンス</param>
        private void RemoveIgnoreMilAnnotation(ref MilSequence targetMilSeq)
        {
            bool iststart = false;
            for (int j = targetMilSeq.Elements.Count - 1; j >= 0; j--)
            {
                MilElement srcElement = targetMilSeq.Elements[j];

                //文字列開始と終了の場合
                if (IsIstStartOrEnd(srcElement))
                {
                    //文字列の場合は除外フラグを反転させる
                    //(文字列開始、文字列終了は反転しなくても差分が出ないが、
                    //文字列が連続でISTA文字列開始が2回続くなどの異常動作の場合に差分を出す。)
                    iststart = !iststart;
                }
                //除外フラグがTrueの項目は無視する
                else if (!iststart)
                {
                    if (srcElement is MilAnnotation)
                    {
                        MilAnnotation srcAnnotation = srcElement as MilAnnotation;
                        if (!CheckAnnotation(srcAnnotation))
                        {
                            targetMilSeq.Elements.RemoveAt(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens both bodies and MIL databases, then returns false if no PLC read controller is
        /// available. For each body whose MIL storage has no block ids, the body is closed, the
        /// controller translates it, and it is reopened. The source is translated in the Project
        /// root and the destination in its own root. Everything is closed in finally.
        /// </summary>
        protected bool TranslateAll(ILdBody srcLdBody, ILdBody destLdBody)
        {
            if (srcLdBody == null || destLdBody == null)
            {
                return false;
            }
            bool ret = false;
            try
            {
                srcLdBody.Open();
                destLdBody.Open();

                srcLdBody.GetMilStorage().Open(srcLdBody.GetMilDBFullPath());
                destLdBody.GetMilStorage().Open(destLdBody.GetMilDBFullPath());

                IPLCDataOperationReadController iPLCDataOperationReadController = null;
                m_sProvider.ProvideService(out iPLCDataOperationReadController);
                if (iPLCDataOperationReadController == null)
                {
                    return ret;
                }

                if (srcLdBody.GetMilStorage().GetBlockIdList().Count == 0)
                {
                    // The inner finally reopens the body even if translation throws, so the outer
                    // finally always closes a body that was open.
                    try
                    {
                        srcLdBody.Close();
                        srcLdBody.GetMilStorage().Close();

                        iPLCDataOperationReadController.PLCReadTranslateAll(srcLdBody.ElemId, RootNames.Project);
                    }
                    finally
                    {
                        srcLdBody.Open();
                        srcLdBody.GetMilStorage().Open(srcLdBody.GetMilDBFullPath());
                    }
                }

                if (destLdBody.GetMilStorage().GetBlockIdList().Count == 0)
                {
                    try
                    {
                        destLdBody.Close();
                        destLdBody.GetMilStorage().Close();

                        string destRootname = destLdBody.RootName;
                        iPLCDataOperationReadController.PLCReadTranslateAll(destLdBody.ElemId, destRootname);
                    }
                    finally
                    {
                        destLdBody.Open();
                        destLdBody.GetMilStorage().Open(destLdBody.GetMilDBFullPath());
                    }
                }

                // True only when the controller was available and every needed translation
                // finished without throwing.
                ret = true;
            }
            finally
            {
                srcLdBody.Close();
                destLdBody.Close();
                srcLdBody.GetMilStorage().Close();
                destLdBody.GetMilStorage().Close();
            }
            return ret;
        }

        public void ExportToXmlFile(string xml, out string xmlFilePath)
        {
            // GetTempFileName creates an empty file. It is renamed by appending ".xml", for
            // example "tmp1A2B.tmp" to "tmp1A2B.tmp.xml", and then overwritten as UTF-8 with a
            // byte order mark.
            System.String tempFilePath = System.IO.Path.GetTempFileName();
            xmlFilePath = tempFilePath + ".xml";
            System.IO.File.Move(tempFilePath, xmlFilePath);
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(xmlFilePath, false, new UTF8Encoding(true)))
            {
                sw.Write(xml);
            }
        }

        /// <summary>
        /// ツール⇒オプション設定で指定されている値を取得する
        /// </summary>
        /// <param name="elementName"></param>
        /// <param name="szRootName"></param>
        /// <returns></returns>
        protected IOption GetOptionElement(string elementName, string szRootName)
        {
            try
            {
                IRoot project = m_eProvider.FindRoot(szRootName);
                if (project == null)
                {
                    return null;
                }
                IElement[] folders = project.FindDescendants(OptionTypes.OptionFolder);
                if (folders == null || folders.Length < 1)
                {
                    return null;
                }
                IElement elem = folders[0].FindChild(elementName);
                if ((elem is IOption) == false)
                {
                    return null;
                }
                return elem as IOption;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks the PC series of the first Project element under the Project root, whatever root
        /// the compared bodies belong to. A separate EntityProvider is used and disposed when the
        /// check ends.
        /// </summary>
        private bool IsM2GProject()
        {
            bool ret = false;
            // Writeカレントを前提とする
            using (EntityProvider eProvider = new EntityProvider())
            {
                IRoot project = eProvider.FindRoot(RootNames.Project);
                if (project != null)
                {
                    IElement[] projects = project.FindDescendants(ProjectTypes.Project);
                    if (projects != null)
                    {
                        IProject prj = (IProject)projects[0];
                        if (PcSeries.M2GSeries == prj.PCSeries)
                        {
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }
    }
}
