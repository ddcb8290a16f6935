using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading.Tasks;

using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.LCS;
using System.Xml.Serialization;
using Mileria.Taldero.Utility;
using Mileria.Taldero.Entity;

namespace Mileria.Taldero.VerifyData.PcsXml
{
    /// <summary>
    /// Holds the state of one comparison: the two loaded projects, a reverse reference map for each
    /// side and the network lists shown for each side. The concrete steps for loading, network
    /// creation and diffing come from the abstract members below.
    /// </summary>
    public abstract class PcsXmlDataDiffManager : DiffManager
    {
        /// <summary>
        /// Root element name and namespace passed to the shared serializer that the static
        /// constructor builds.
        /// </summary>
        protected const string XmlRoot = "project";
        protected const string RootNamespace = "http://www.plcopen.org/xml/tc6_0201";
        /// <summary>
        /// Vertical trim applied by AdjustmentBlockPosition. A block's top moves down by this
        /// amount, its height shrinks by the same amount, and its pin offsets move up by it.
        /// </summary>
        protected const int AjustBlockY = 2;
        /// <summary>
        /// One serializer for the ProjectIF type, created once in the static constructor and shared
        /// by every instance and subclass.
        /// </summary>
        protected static readonly XmlSerializer serializer;
        /// <summary>
        /// Loaded project for each side. PrepareToMatch writes it through its out parameter, and
        /// MatchContents, SourcePou, DestinationPou and the simple diff read it afterwards.
        /// </summary>
        protected ProjectIF SrcProjectIf;
        protected ProjectIF DestProjectIf;
        /// <summary>
        /// Reverse reference map for each side. The key is a referenced localId, and the value is
        /// the set of localIds of the parts whose connections point at it. CreateChildrenTree fills
        /// it and IsReferencedByNetwork reads it.
        /// </summary>
        protected Dictionary<int, HashSet<int>> SrcChildrenTree;
        protected Dictionary<int, HashSet<int>> DstChildrenTree;
        /// <summary>
        /// Network lists shown for each side. Zoom, jump navigation, HasDisplayBlock and
        /// GetNearNetworkInfo read these lists, and SourceNetworks and DestinationNetworks expose
        /// them.
        /// </summary>
        public List<NetworkIF> DisplaySrcBlocks;
        public List<NetworkIF> DisplayDstBlocks;
        /// <summary>
        /// Format string with three placeholders, used when logging one differing attribute.
        /// </summary>
        public string LogMsg = "差異属性：{0}({1}, {2})";

        #region プロパティ
        public override string Extension
        {
            get { return ".XML"; }
        }
        /// <summary>
        /// Name of the source side's first POU, or an empty string when no POU can be read.
        /// </summary>
        public string ProgramName
        {
            get
            {
                var pou = this.SourcePou;
                return pou != null ? pou.Name : "";
            }
        }
        /// <summary>
        /// Worksheet name from the first body of the source POU. It is empty when there is no POU
        /// or when the POU has no bodies.
        /// </summary>
        public string WorksheetName
        {
            get
            {
                var pou = this.SourcePou;
                var first = pou != null ? pou.Bodies.FirstOrDefault() : null;
                return first != null ? first.WorksheetName : "";
            }
        }
        public ProjectIF SourceProject
        {
            get { return this.SrcProjectIf; }
        }
        public ProjectIF DestinationProject
        {
            get { return this.DestProjectIf; }
        }
        /// <summary>
        /// Missing project parts give null instead of an exception. The same holds for
        /// DestinationPou.
        /// </summary>
        public PouIF SourcePou
        {
            get {
                try
                {
                    // A null anywhere along SrcProjectIf, Types or Pous throws
                    // NullReferenceException here, and the catch turns it into a logged null. An
                    // empty Pous list gives null through FirstOrDefault.
                    return SrcProjectIf.Types.Pous.FirstOrDefault();
                }
                catch (NullReferenceException e)
                {
                    DebugLog.LogWrite(e.Message);
                    return null;
                }
                catch (ArgumentOutOfRangeException e)
                {
                    DebugLog.LogWrite(e.Message);
                    return null;
                }
            }
        }
        public PouIF DestinationPou
        {
            get { 
                try
                {
                    return DestProjectIf.Types.Pous.FirstOrDefault();
                }
                catch (NullReferenceException e)
                {
                    DebugLog.LogWrite(e.Message);
                    return null;
                }
                catch (ArgumentOutOfRangeException e)
                {
                    DebugLog.LogWrite(e.Message);
                    return null;
                }
            }
        }
        public List<NetworkIF> SourceNetworks
        {
            get { return this.DisplaySrcBlocks; }
        }
        public List<NetworkIF> DestinationNetworks
        {
            get { return this.DisplayDstBlocks; }
        }
        public override bool HasDisplayBlock
        {
            // Display is possible only after the source display list exists and has at least one
            // network.
            get { return this.DisplaySrcBlocks != null && 0 < this.DisplaySrcBlocks.Count; }
        }
        /// <summary>
        /// Ladder body for each side as chosen by the subclass. Jump navigation reads and updates
        /// its JumpedNetwork.
        /// </summary>
        public abstract LdIF SourceLd
        {
            get;
        }
        public abstract LdIF DestinationLd
        {
            get;
        }
        /// <summary>
        /// Flat part lists for each side, read by the simple diff after ColectAllParts. The
        /// comparison is index by index, so the order of these lists decides the result as much as
        /// their contents.
        /// </summary>
        protected abstract List<SizeIF> TargetSourceParts
        {
            get;
        }
        protected abstract List<SizeIF> TargetDestinationParts
        {
            get;
        }
        #endregion

        #region 抽象メソッド
        /// <summary>
        /// PrepareToMatch calls these steps for one side in a fixed order: LoadXML,
        /// AdjustmentPosition, GetTargetLdIf (for the reference map), CreateNetwork,
        /// SetCompareSide, SetNetworkRegion and SortNetworks. An implementation can therefore rely
        /// on the earlier steps having run.
        /// </summary>
        protected abstract LdIF GetTargetLdIf(ProjectIF projectIf);
        protected abstract ProjectIF LoadXML(string programName, string filePath, string worksheetName);
        protected abstract void CreateNetwork(ProjectIF project, int compSide);
        protected abstract void AdjustmentPosition(ProjectIF project);
        protected abstract void SetNetworkRegion(ProjectIF project);
        protected abstract void MakeLcsString(SizeIF obj, Dictionary<int, SizeIF> dic);
        protected abstract void ColectAllParts(ProjectIF project);
        protected abstract void SetDiffResult(ProjectIF project);
        protected abstract int SetDiffResultNetwork(LdIF ld);
        protected abstract void AlignmentVertically();
        protected abstract void DoDiffCheck();
        protected abstract void DoDiffCheckPart(LdIF srcLd, LdIF dstLd);
        protected abstract void SortNetworks(ProjectIF project);
        protected abstract void SetCompareSide(ProjectIF project, int compSide);
        protected abstract void SetJumpedNetwork(ProjectIF project);
        protected abstract int DoDiffByLcs();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// A single serializer is shared by all instances, rooted at the "project" element in the
        /// PLCopen TC6 namespace. Documents with another root or namespace fail to deserialize.
        /// </summary>
        static PcsXmlDataDiffManager()
        {
            XmlRootAttribute root = new XmlRootAttribute(XmlRoot);
            root.Namespace = RootNamespace;
            serializer = new XmlSerializer(typeof(ProjectIF), root);
        }

        /// <summary>
        /// Both maps start empty. Each call to CreateChildrenTree adds entries to the map for the
        /// side it is given.
        /// </summary>
        public PcsXmlDataDiffManager()
        {
            this.SrcChildrenTree = new Dictionary<int, HashSet<int>>();
            this.DstChildrenTree = new Dictionary<int, HashSet<int>>();
        }
        #endregion

        #region 主要メソッド
        /// <summary>
        /// No start-up work is needed, so the method returns true.
        /// </summary>
        public override bool StartProc()
        {
            return true;
        }
        /// <summary>
        /// 照合前処理
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="pouName"></param>
        /// <param name="sheetName"></param>
        /// <param name="compSide"></param>
        /// <param name="simpleMode">簡易照合かどうか</param>
        /// <returns>正常ならtrue、それ以外false</returns>
        protected virtual bool PrepareToMatch(string filePath, string pouName, string sheetName, int compSide, bool simpleMode, out ProjectIF projectIf)
        {
            // An out parameter has to be assigned on every path. It stays null when the file
            // checks fail or LoadXML throws. A failure in the later processing stage leaves the
            // loaded, partly processed project assigned while the method reports failure.
            projectIf = null;
            // ファイル存在確認
            if (!this.FileExists(filePath))
            {
                // Every failure is first recorded in ErrorFunction and ErrorMsg and logged. In
                // simple mode it is then reported as false; otherwise it becomes a typed exception
                // for the caller. The same pattern repeats for each check below.
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = global::Mileria.Taldero.Properties.Resources.ErrorMessage_1;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                if (simpleMode) return false;
                throw new Exception.TalderoFileNotFoundException(filePath);
            }
            // XMLファイル拡張子チェック
            if (!this.IsFileExtensionSupported(filePath))
            {
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = global::Mileria.Taldero.Properties.Resources.ErrorMessage_3;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                if (simpleMode) return false;
                throw new Exception.TalderoFileExtentionNotSupportedException(filePath);
            }

            // XML読のエラー処理はエラーログ出力のみ
            try
            {
                //照合元XMLファイル読込
                DebugLog.LogWrite("照合元XMLファイル読込み処理開始");
                // Any exception from LoadXML, including one from the XML reader, lands in the
                // catch below. That catch deletes the file as well and reports the file as
                // invalid.
                projectIf = this.LoadXML(pouName, filePath, sheetName);
                DebugLog.LogWrite("照合元XMLファイル読込み処理終了");

                //照合元／先XMLファイル削除
                DebugLog.LogWrite("照合元／先XMLファイル削除開始");
                // The input file is deleted after loading, and in the catch below also on failure,
                // so a second call with the same path fails the existence check.
                this.DeleteInputFile(filePath);
                DebugLog.LogWrite("照合元／先XMLファイル削除終了");
            }
            catch (System.Exception e)
            {
                // The input is removed on failure too, so the file is gone whether or not loading
                // succeeded.
                this.DeleteInputFile(filePath);
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = global::Mileria.Taldero.Properties.Resources.ErrorMessage_2;
                this.ErrorMsgDetail = e.Message;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                DebugLog.LogWrite(e.Message);
                if (simpleMode) return false;
                throw new Exception.TalderoFileInvalidException(Mileria.Taldero.Exception.ErrorCodes.VerifyFileInvalid);
            }

            // This stage runs only after a successful load. Any exception in it is reported as an
            // internal engine error instead of an invalid file, which separates bad input from
            // processing problems.
            try
            {
                DebugLog.LogWrite("照合元部品位置調整開始");
                // Positions are adjusted first, so the reference map, the networks, the regions
                // and the sort all work on the adjusted coordinates.
                this.AdjustmentPosition(projectIf);
                DebugLog.LogWrite("照合元部品位置調整終了");

                //子部品の親部品を参照するためのIDツリー作成
                CreateChildrenTree(GetTargetLdIf(projectIf), compSide);

                //照合元ネットワーク生成
                DebugLog.LogWrite("照合元ネットワーク生成開始");
                this.CreateNetwork(projectIf, compSide);
                this.SetCompareSide(projectIf, compSide);
                DebugLog.LogWrite("照合元ネットワーク生成終了");

                //照合元ネットワーク領域情報設定
                DebugLog.LogWrite("照合元ネットワーク領域情報設定開始");
                this.SetNetworkRegion(projectIf);
                DebugLog.LogWrite("照合元ネットワーク領域情報設定終了");

                // Debug dumps are written at fixed points and carry a label naming the stage, so
                // the project state can be compared before and after sorting.
                DebugFile.OutputDebugFile(projectIf, 0, "source_after_load");

                //ソートおよび回路番号付与
                DebugLog.LogWrite("照合元ネットワークソート開始");
                this.SortNetworks(projectIf);
                DebugLog.LogWrite("照合元ネットワークソート終了");
                DebugFile.OutputDebugFile(projectIf, 0, "source_after_sort");

                DebugFile.OutputDebugFile(projectIf, 1, "source_after_sort");
            }
            catch (System.Exception e)
            {
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = global::Mileria.Taldero.Properties.Resources.ErrorMessage_5;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                DebugLog.LogWrite(e.StackTrace);
                DebugLog.LogWrite(e.Message);
                if (simpleMode) return false;
                throw new Exception.TalderoVeirfyEngineInternalException();
            }

            return true;
        }

        /// <summary>
        /// Builds a reverse map for one side from every part kind: referenced localId to the set of
        /// parts whose connections point at it. IsReferencedByNetwork reads this map, so it must be
        /// filled before CreateNetwork runs. Source and destination use separate dictionaries, so
        /// the two sides can be prepared in parallel tasks.
        /// </summary>
        protected virtual void CreateChildrenTree(LdIF ldIf, int compSide)
        {
            // Picks the map for the side being prepared. Any value other than Source selects the
            // destination map.
            Dictionary<int, HashSet<int>> dic;
            if (compSide == (int)VerifyDataGroup.CompareSide.Source)
            {
                dic = this.SrcChildrenTree;
            }
            else
            {
                dic = this.DstChildrenTree;
            }
            // Every part kind is scanned in the same way: for each id returned by the part's
            // GetRefLocalId, the part's own localId is added under that id. Example: a contact 7
            // whose input refers to ids 1 and 3 adds 7 to the sets under keys 1 and 3.
            foreach (BlockIF obj in ldIf.Blocks)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }

            foreach (CoilIF obj in ldIf.Coils)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (ConnectorIF obj in ldIf.Connectors)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (ContactIF obj in ldIf.Contacts)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (InOutVariableIF obj in ldIf.InOutVariables)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (InVariableIF obj in ldIf.InVariables)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (JumpIF obj in ldIf.Jumps)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (LabelIF obj in ldIf.Labels)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (LeftPowerRailIF obj in ldIf.LeftPowerRails)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            foreach (OutVariableIF obj in ldIf.OutVariables)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
            // Comments get no loop here, so they add nothing to the map and cannot join a network
            // through a reference.
            foreach (ReturnIF obj in ldIf.Returns)
            {
                foreach (int refId in obj.GetRefLocalId())
                {
                    //参照データ、ローカルID
                    SetChildrenTree(refId, obj.LocalId, ref dic);
                }
            }
        }

        /// <summary>
        /// Adds localId under dicKey, creating the set on first use. A repeated reference is
        /// ignored by the HashSet.
        /// </summary>
        protected void SetChildrenTree(int dicKey, int localId, ref Dictionary<int, HashSet<int>> t)
        {
            HashSet<int> tt;
            if (t.TryGetValue(dicKey, out tt))
            {
                tt.Add(localId);
                return;
            }
            tt = new HashSet<int>();
            tt.Add(localId);
            t.Add(dicKey, tt);
        }

        /// <summary>
        /// 簡易照合の実行
        /// </summary>
        /// <returns></returns>
        public override bool DoSimpleDiff(VerifyImageViewForm.VerifyInfo verifyInfo)
        {
            // The paths are stored before preparation, so the log lines below and later readers of
            // SourcePath and DestinationPath refer to this run's files.
            SourcePath = verifyInfo.SrcFilePath;
            DestinationPath = verifyInfo.DstFilePath;

            // Error state from an earlier run is cleared first, so a false result from this call
            // carries only this run's error function and message.
            ErrorCode = 0;
            ErrorFunction = "";
            ErrorMsg = "";
            DebugLog.LogWrite("差分処理開始");
            DebugLog.LogWrite("照合元プロジェクトファイルパス：" + SourcePath);
            DebugLog.LogWrite("照合先プロジェクトファイルパス：" + DestinationPath);
            // The setting chooses between preparing both sides in parallel tasks and preparing
            // them one after the other. Only the exact string OFF selects the parallel path.
            if (IniFileEntity.Instance.Synchronized == "OFF")
            {
                try
                {
                    // Each task writes a different field through its out argument and fills its
                    // own reference map, because PrepareToMatch chooses the map from the compare
                    // side.
                    var taskList = new List<Task<bool>>();
                    taskList.Add(
                        Task.Factory.StartNew(() =>
                        {
                            return PrepareToMatch(verifyInfo.SrcFilePath, verifyInfo.SrcDataName,
                                                  verifyInfo.SrcDataNameAddInfo, (int)VerifyDataGroup.CompareSide.Source,
                                                  true, out SrcProjectIf);
                        })
                    );
               
                    taskList.Add(
                    Task.Factory.StartNew(() =>
                    {
                        return PrepareToMatch(verifyInfo.DstFilePath, verifyInfo.DstDataName,
                                              verifyInfo.DstDataNameAddInfo, (int)VerifyDataGroup.CompareSide.Destination,
                                               true, out DestProjectIf);
                    })
                    );
                   
                    var taskArray = taskList.ToArray();
                    // WaitAll blocks until both sides finish. If either task ended with an
                    // exception, WaitAll rethrows it as an AggregateException, and the catch below
                    // turns that into false.
                    Task.WaitAll(taskArray);
                    // PrepareToMatch runs in simple mode here, so failures come back as false
                    // rather than as exceptions.
                    var failCount = taskList.Where(e => !e.Result).Count();
                    if (failCount != 0)
                        return false;
                }
                catch
                {
                    // Covers exceptions escaping the tasks, such as those from calls in
                    // PrepareToMatch that sit outside its own try blocks.
                    return false;
                }
            }
            else
            {
                // Both sides are prepared even when the source fails, because the two results are
                // checked only after both calls have returned.
                var sourceResult = PrepareToMatch(verifyInfo.SrcFilePath, verifyInfo.SrcDataName,
                                                  verifyInfo.SrcDataNameAddInfo, (int)VerifyDataGroup.CompareSide.Source,
                                                  true, out SrcProjectIf);

                var destResult = PrepareToMatch(verifyInfo.DstFilePath, verifyInfo.DstDataName,
                                                verifyInfo.DstDataNameAddInfo, (int)VerifyDataGroup.CompareSide.Destination,
                                                true, out DestProjectIf);
                if (!sourceResult || !destResult)
                    return false;
            }

            try
            {

                //コンテンツマッチング
                DebugLog.LogWrite("照合元／先コンテンツマッチング開始");
                // POU pairing reads both projects, so it runs only after both sides were prepared
                // successfully.
                this.MatchContents();
                DebugLog.LogWrite("照合元／先コンテンツマッチング終了");

                //全部品要素取得
                DebugLog.LogWrite("照合元LCSのための全部品の収集開始");
                // ColectAllParts runs once per side before the comparison reads TargetSourceParts
                // and TargetDestinationParts.
                this.ColectAllParts(SrcProjectIf);
                DebugLog.LogWrite("照合元LCSのための全部品の収集終了");
                //全部品要素取得
                DebugLog.LogWrite("照合元LCSのための全部品の収集開始");
                this.ColectAllParts(DestProjectIf);
                DebugLog.LogWrite("照合元LCSのための全部品の収集終了");

                // The result is true only when both sides have the same number of parts and equal
                // CompareString values at every index, so the part order must be the same on both
                // sides.
                return DoSimpleDiff(TargetSourceParts, TargetDestinationParts);

            }
            catch (System.Exception e)
            {
                // Any failure during pairing, collection or comparison is logged with its stack
                // trace and reported as false rather than thrown.
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = global::Mileria.Taldero.Properties.Resources.ErrorMessage_5;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                DebugLog.LogWrite(e.StackTrace);
                DebugLog.LogWrite(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Part-by-part comparison in list order; a different count fails at once.
        /// </summary>
        private bool DoSimpleDiff(List<SizeIF> srcList, List<SizeIF> dstList)
        {

            //部品数チェック
            if (srcList.Count != dstList.Count) return false;

            //ひたすら、比較用の文字列が一致しているかどうかで判定
            for (int i = 0; i < srcList.Count; i++)
            {
                // Example: compare values [a, b, c] against [a, x, c] fail at index 1. The same
                // values in another order fail as well, because positions are compared and not
                // sets.
                SizeIF src = srcList[i];
                SizeIF dst = dstList[i];
                if (src.CompareString != dst.CompareString) return false;
            }

            return true;
        }
        
        /// <summary>
        /// 照合後処理
        /// </summary>
        /// <returns>正常終了ならtrue。それ以外false</returns>
        public override bool EndProc()
        {
            return true;
        }
        public override void Dispose()
        {
            // Only the project references are dropped. The reference maps and the display lists
            // keep their contents.
            this.SrcProjectIf = null;
            this.DestProjectIf = null;
        }

        // 印刷用
        public NetworkIF GetNearNetworkInfo(NetworkIF comp)
        {
            // With no reference network, the first source network is returned, or null when the
            // list is missing or empty.
            if (comp == null)
            {
                if (this.SourceNetworks != null)
                {
                    return this.SourceNetworks.FirstOrDefault();
                }
                return null;
            }
            // Returns the first network whose NetworkNo.No is not below the reference number,
            // otherwise the last network that is lower. Example: numbers {1, 3, 5} and reference 4
            // give 5; reference 7 gives 5 through prev; reference 0 gives 1. An empty list gives
            // null. The result is the nearest network when the list is in ascending number order.
            NetworkIF prev = null;
            foreach (NetworkIF network in this.SourceNetworks)
            {
                if (network.NetworkNo.No < comp.NetworkNo.No)
                {
                    prev = network;
                    continue;
                }
                else
                {
                    return network;
                }

            }
            return prev;
        }

        public override ReturnCodes ZoomDefault(DrawingBase drawing)
        {
            try
            {
                // Resets the scale to 100 and redraws both sides with the same value.
                this.Scale = 100;
                drawing.Zoom<NetworkIF>(this.DisplaySrcBlocks, this.DisplayDstBlocks, this.Scale);
                return ReturnCodes.Success;
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return ReturnCodes.SystemError;
            }
        }

        /// <summary>
        /// 拡大
        /// </summary>
        /// <returns></returns>
        public override ReturnCodes ZoomIn(DrawingBase drawing)
        {
            try
            {

                // 50,200
                this.Scale = this.Scale + 10;

                // 10で切り下げ
                this.Scale = (int)(Math.Floor((float)this.Scale / 10) * 10);

                // Upper limit 200. The float cast makes the division fractional, so Floor rounds
                // down to a multiple of 10. Example: 95 + 10 = 105 floors to 100; 195 + 10 = 205
                // floors to 200; 200 + 10 = 210 stays 210 and is capped to 200.
                this.Scale = (this.Scale > 200) ? 200 : this.Scale;

                drawing.Zoom<NetworkIF>(this.DisplaySrcBlocks, this.DisplayDstBlocks, this.Scale);
                return ReturnCodes.Success;
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return ReturnCodes.SystemError;
            }
        }

        /// <summary>
        /// 縮小
        /// </summary>
        /// <returns></returns>
        public override ReturnCodes ZoomOut(DrawingBase drawing)
        {
            try
            {
                // 50,200
                this.Scale = this.Scale + (-10);

                // 10で切り上げ
                this.Scale = (int)(Math.Ceiling((float)this.Scale / 10) * 10);

                // Lower limit 10, with Ceiling rounding up to a multiple of 10. Example: 95 - 10 =
                // 85 becomes 90; 15 - 10 = 5 becomes 10; 10 - 10 = 0 stays 0 and is raised to 10.
                this.Scale = (this.Scale < 10) ? 10 : this.Scale;

                drawing.Zoom<NetworkIF>(this.DisplaySrcBlocks, this.DisplayDstBlocks, this.Scale);
                return ReturnCodes.Success;
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return ReturnCodes.SystemError;
            }
        }

        /// <summary>
        /// The scale is used as given, with no rounding or limits, unlike ZoomIn and ZoomOut.
        /// </summary>
        public override void Zoom(DrawingBase drawing, int scale)
        {
            try
            {
                this.Scale = scale;
                drawing.Zoom<NetworkIF>(this.DisplaySrcBlocks, this.DisplayDstBlocks, this.Scale);
            }
            catch (System.Exception e)
            {
                // Failures are only recorded in the error fields, because this method has no
                // return value to report them.
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
            }
        }



        /// <summary>
        /// 次の差分へ移動
        /// </summary>
        /// <returns></returns>
        public override bool HasJumpNext(object selectedObject = null)
        {
            try
            {
                // Checks whether a jump would succeed without moving. GetJumpNext leaves
                // JumpedNetwork unchanged, unlike JumpNext. The check always uses the source side.
                // The direct cast throws for a selection that is not a NetworkIF, and the catch
                // reports that as false.
                if (this.GetJumpNext(this.SourceLd, this.DisplaySrcBlocks, (NetworkIF)selectedObject) != null)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return false;
            }
        }
        /// <summary>
        /// 前の差分へ移動
        /// </summary>
        /// <returns></returns>
        public override bool HasJumpPrevious(object selectedObject = null)
        {
            try
            {
                // Same check in the backward direction, also on the source side only.
                if (this.GetJumpPrevious(this.SourceLd, this.DisplaySrcBlocks, (NetworkIF)selectedObject) != null)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return false;
            }
        }
        #endregion

        #region 各種設定

        /// <summary>
        /// Places each block into a circuit. The first network linked to the block, by a reference
        /// or through its input or in-out variables, receives the block. Every later linked network
        /// is merged into that first one and removed afterwards, because ld.Networks cannot change
        /// while it is being enumerated. A block with no link starts a new network.
        /// </summary>
        protected virtual void CreateNetworkBlock(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(ブロック)開始");
            foreach (BlockIF block in ld.Blocks)
            {
                DebugLog.LogWrite("ローカルID：" + block.LocalId);
                // flg records whether the block has already joined a network during this scan.
                // appendNetwork is that first network, and mergedNetworks collects the networks
                // folded into it.
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();
                foreach (NetworkIF network in ld.Networks)
                {
                    bool isExists = false;
                    //子部品の検索
                    if (this.IsReferencedByNetwork(block.LocalId, network, compSide))
                    {
                        // The first linked network takes the block, and each later linked network
                        // has its parts copied into the first. Example: block 10 is linked to N1
                        // and N3. It joins N1, N3's parts are copied into N1, and N3 is removed
                        // after the scan.
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(block, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }

                    // The block's pin tests run only when the reference test failed for this
                    // network. The in-out test is also skipped once the input test matched, so one
                    // network is folded in at most once per block.
                    if (!isExists)
                    {
                        //入力変数
                        if (IsReferenceNetwork(block.InputVariables, network))
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(block, network);
                                flg = true;
                                appendNetwork = network;
                            }
                            isExists = true;
                        }

                        //入出力変数
                        if (!isExists && IsReferenceNetwork(block.InOutVariables, network))
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(block, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }
                // No existing network is linked, so the part becomes a network of its own.
                if (!flg)
                {
                    AppendNetwork(block, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                // Removal is done after the scan; merging changes which parts later networks see
                // only through the first network's PartIdDic.
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(ブロック)終了");
        }
        /// <summary>
        /// Input variables join by the reference test only. A network holding any part that refers
        /// to the variable takes it, and further such networks are merged into that first one. A
        /// variable nobody refers to gets a network of its own.
        /// </summary>
        protected virtual void CreateNetworkInVariable(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(入力変数)開始");
            foreach (InVariableIF obj in ld.InVariables)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                    }
                }
                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(入力変数)終了");
        }
        /// <summary>
        /// Links in both directions: a network qualifies when it holds a part that refers to this
        /// variable, or, failing that, a part that the variable's input connects to. Every
        /// qualifying network after the first is merged into the first.
        /// </summary>
        protected virtual void CreateNetworkInOutVariable(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(入出力変数)開始");
            foreach (InOutVariableIF obj in ld.InOutVariables)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }

                    // The second link test asks whether the network already holds a part this
                    // object's input connects to. It is skipped when the object was already
                    // matched by reference, so one network is never merged twice.
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        // Example: an in-out variable 20 whose input connects to contact 5 joins
                        // the network that already holds 5, even if no part refers to 20.
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(入出力変数)終了");
        }
        /// <summary>
        /// Same two-way test as for in-out variables. Because the input connections drive the
        /// second test, an output variable lands in the network that feeds it even when nothing
        /// refers back to it.
        /// </summary>
        protected virtual void CreateNetworkOutVariable(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(出力変数)開始");
            foreach (OutVariableIF obj in ld.OutVariables)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(出力変数)終了");
        }
        /// <summary>
        /// Jumps use the same two-way test. A jump that nothing refers to, and whose input sources
        /// are in no network yet, starts a network of its own numbered after the current highest.
        /// </summary>
        protected virtual void CreateNetworkJump(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(ジャンプ)開始");
            foreach (JumpIF obj in ld.Jumps)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(ジャンプ)終了");
        }
        /// <summary>
        /// Connectors follow the same pattern. Merges happen per connector, so one connector can
        /// pull several networks built in earlier passes into a single network.
        /// </summary>
        protected virtual void CreateNetworkConnector(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(コネクタ)開始");
            foreach (ConnectorIF obj in ld.Connectors)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(コネクタ)終了");
        }
        /// <summary>
        /// Labels never join an existing network, and each one always gets a new network.
        /// </summary>
        protected virtual void CreateNetworkLabel(LdIF ld)
        {
            DebugLog.LogWrite("回路ブロック生成処理(ラベル)開始");
            foreach (LabelIF obj in ld.Labels)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                //常に新規として配置する。
                AppendNetwork(obj, ld.Networks);
            }
            DebugLog.LogWrite("回路ブロック生成処理(ラベル)終了");
        }
        /// <summary>
        /// Returns follow the same two-way test. A return whose input source already sits in a
        /// network ends up in that network.
        /// </summary>
        protected virtual void CreateNetworkReturn(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(リターン)開始");
            foreach (ReturnIF obj in ld.Returns)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(リターン)終了");
        }
        /// <summary>
        /// Power rails join only through the reference test: a network holding a part that refers
        /// to the rail takes it, and other such networks are merged into it. A rail nobody refers
        /// to forms a network alone.
        /// </summary>
        protected virtual void CreateNetworkLeftPowerRail(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(左母線)開始");
            foreach (LeftPowerRailIF obj in ld.LeftPowerRails)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                    }
                }
                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(左母線)終了");
        }
        /// <summary>
        /// Contacts use the same two-way test. The network that receives a contact is the first
        /// qualifying one in ld.Networks order, so the order of the list decides which network
        /// absorbs the others.
        /// </summary>
        protected virtual void CreateNetworkContact(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(接点)開始");
            foreach (ContactIF obj in ld.Contacts)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(接点)終了");
        }
        /// <summary>
        /// Coils use the same two-way test, linking through parts that refer to the coil and
        /// through the sources of its input connections.
        /// </summary>
        protected virtual void CreateNetworkCoil(LdIF ld, int compSide)
        {
            DebugLog.LogWrite("回路ブロック生成処理(コイル)開始");
            foreach (CoilIF obj in ld.Coils)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                bool flg = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergedNetworks = new List<NetworkIF>();

                foreach (NetworkIF network in ld.Networks)
                {
                    //子部品の検索
                    bool isExists = false;
                    if (this.IsReferencedByNetwork(obj.LocalId, network, compSide))
                    {
                        if (flg)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergedNetworks.Add(network);
                        }
                        else
                        {
                            AppendNetwork(obj, network);
                            flg = true;
                            appendNetwork = network;
                        }
                        isExists = true;
                    }
                    if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null && !isExists)
                    {
                        bool haveRefLocalId = false;
                        foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                        {
                            if (this.IsReferenceNetwork(conn.RefLocalId, network))
                            {
                                haveRefLocalId = true;
                                break;
                            }
                        }
                        if (haveRefLocalId)
                        {
                            if (flg)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergedNetworks.Add(network);
                            }
                            else
                            {
                                AppendNetwork(obj, network);
                                flg = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (!flg)
                {
                    AppendNetwork(obj, ld.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }
                foreach (NetworkIF network in mergedNetworks)
                {
                    ld.Networks.Remove(network);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(コイル)終了");
        }
        /// <summary>
        /// Comments never join an existing network, and each one always gets a new network.
        /// </summary>
        protected virtual void CreateNetworkComment(LdIF ld)
        {
            DebugLog.LogWrite("回路ブロック生成処理(コメント)開始");
            foreach (CommentIF obj in ld.Comments)
            {
                DebugLog.LogWrite("ローカルID：" + obj.LocalId);
                //常に新規として配置する。
                AppendNetwork(obj, ld.Networks);
            }
            DebugLog.LogWrite("回路ブロック生成処理(コメント)終了");
        }



        /// <summary>
        /// Checks, with the reverse map of the given side, whether the network already holds a part
        /// that refers to localId. Example: map entry 4 → {9, 12} and a network with parts 12 and
        /// 15 give true. Any exception is swallowed and reported as false.
        /// </summary>
        protected virtual bool IsReferencedByNetwork(int localId, NetworkIF network, int compSide)
        {
            try
            {
                Dictionary<int, HashSet<int>> tree;
                if (compSide == (int)VerifyDataGroup.CompareSide.Source)
                    tree = this.SrcChildrenTree;
                else
                    tree = this.DstChildrenTree;
                HashSet<int> children;
                // An id that nobody references never joins an existing network this way.
                if (!tree.TryGetValue(localId, out children)) return false;
                if (children == null) return false;

                // Walks the network's ids and probes the set, so the cost grows with the size of
                // the network.
                foreach (int childLocalId in network.PartIdDic.Keys)
                {
                    if (children.Contains(childLocalId)) return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// True when any of the given variables has an input connection to a part already in the
        /// network. Variables with no input point or no connections are skipped, and an empty list
        /// gives false.
        /// </summary>
        protected virtual bool IsReferenceNetwork(List<VariableIF> vars, NetworkIF network)
        {
            foreach (var var in vars)
            {
                if (var.ConnectionPointIn != null && var.ConnectionPointIn.Connections != null)
                {
                    foreach (var conn in var.ConnectionPointIn.Connections)
                    {
                        if (network.PartIdDic.ContainsKey(conn.RefLocalId)) return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True when a part with this localId is already registered in the network.
        /// </summary>
        protected virtual bool IsReferenceNetwork(int localId, NetworkIF network)
        {
            return network.PartIdDic.ContainsKey(localId);
        }
        /// <summary>
        /// Registers the part in the network's flat Parts list, its id dictionary and the list for
        /// its own kind, and sets its ParentNetwork. PartIdDic.Add throws if the same local id is
        /// added to one network twice.
        /// </summary>
        protected virtual void AppendNetwork(BaseIF obj, NetworkIF network)
        {
            obj.ParentNetwork = network;
            network.Parts.Add((SizeIF)obj);
            // The key comes from GetLocalId, which is the id that IsReferenceNetwork and
            // IsReferencedByNetwork look up.
            network.PartIdDic.Add(((SizeIF)obj).GetLocalId(), (SizeIF)obj);
            // The kind chain only decides which typed list also receives the part. A part of none
            // of these kinds is still registered in Parts and PartIdDic.
            if (obj is BlockIF)
            {
                network.Blocks.Add(obj as BlockIF);
            }
            else if (obj is InVariableIF)
            {
                network.InVariables.Add(obj as InVariableIF);
            }
            else if (obj is InOutVariableIF)
            {
                network.InOutVariables.Add(obj as InOutVariableIF);
            }
            else if (obj is OutVariableIF)
            {
                network.OutVariables.Add(obj as OutVariableIF);
            }
            else if (obj is JumpIF)
            {
                network.Jumps.Add(obj as JumpIF);
            }
            else if (obj is ConnectorIF)
            {
                network.Connectors.Add(obj as ConnectorIF);
            }
            else if (obj is LeftPowerRailIF)
            {
                network.LeftPowerRails.Add(obj as LeftPowerRailIF);
            }
            else if (obj is ContactIF)
            {
                network.Contacts.Add(obj as ContactIF);
            }
            else if (obj is CoilIF)
            {
                network.Coils.Add(obj as CoilIF);
            }
            else if (obj is LabelIF)
            {
                network.Labels.Add(obj as LabelIF);
            }
            else if (obj is ReturnIF)
            {
                network.Returns.Add(obj as ReturnIF);
            }
            else if (obj is CommentIF)
            {
                network.Comments.Add(obj as CommentIF);
            }
        }
        /// <summary>
        /// New network number = current highest No + 1, or 1 for an empty list. Example: Nos {1, 4}
        /// give 5.
        /// </summary>
        protected virtual void AppendNetwork(BaseIF obj, List<NetworkIF> networks)
        {
            // No set here is the construction number used for pairing and lookups. NetworkNo.No is
            // a separate value assigned later during alignment.
            NetworkIF network = new NetworkIF();
            if (0 < networks.Count)
            {
                network.No = networks.Max(x => x.No) + 1;
            }
            else
            {
                network.No = 1;
            }
            AppendNetwork(obj, network);
            networks.Add(network);
        }
        /// <summary>
        /// Copies every part of network2 into network1 and moves each part's ParentNetwork to
        /// network1. network2 itself is not removed here; the caller does that.
        /// </summary>
        protected virtual void AppendNetwork(NetworkIF network1, NetworkIF network2)
        {
            // Each part goes through the single-part overload, so ParentNetwork and all
            // registrations follow the same path, including the throw on a duplicate localId in
            // network1.
            foreach (BaseIF obj in network2.Blocks) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.InVariables) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.InOutVariables) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.OutVariables) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Jumps) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Connectors) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.LeftPowerRails) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Contacts) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Coils) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Labels) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Returns) AppendNetwork(obj, network1);
            foreach (BaseIF obj in network2.Comments) AppendNetwork(obj, network1);
        }
        /// <summary>
        /// Moves the block top down by AjustBlockY and reduces its height by the same amount, so
        /// the bottom edge stays put. Pin offsets are relative to the block top, so they are moved
        /// up by the same amount to keep their absolute position. Example: block Y=100, H=40, pin
        /// rel Y=10 becomes Y=102, H=38, pin rel Y=8; the pin stays at absolute 110.
        /// </summary>
        protected virtual void AdjustmentBlockPosition(BlockIF block)
        {
            //黄色で囲われた、実線表示部分
            block.Position.OriginalY = block.Position.OriginalY + (AjustBlockY * 1);
            //左辺（実線部分＋入力変数側辺）
            block.OriginalHeight = block.OriginalHeight + (AjustBlockY * (-1));

            // Input pins have only an in point and output pins only an out point, while in-out
            // pins carry both. Each point that is present gets the same shift.
            foreach (VariableIF obj in block.InputVariables)
            {
                if (obj.ConnectionPointIn != null)
                {
                    obj.ConnectionPointIn.RelPosition.OriginalY = obj.ConnectionPointIn.RelPosition.OriginalY + (AjustBlockY * (-1));
                }
            }
            foreach (VariableIF obj in block.InOutVariables)
            {
                if (obj.ConnectionPointIn != null)
                {
                    obj.ConnectionPointIn.RelPosition.OriginalY = obj.ConnectionPointIn.RelPosition.OriginalY + (AjustBlockY * (-1));
                }
                if (obj.ConnectionPointOut != null)
                {
                    obj.ConnectionPointOut.RelPosition.OriginalY = obj.ConnectionPointOut.RelPosition.OriginalY + (AjustBlockY * (-1));
                }
            }
            foreach (VariableIF obj in block.OutputVariables)
            {
                if (obj.ConnectionPointOut != null)
                {
                    obj.ConnectionPointOut.RelPosition.OriginalY = obj.ConnectionPointOut.RelPosition.OriginalY + (AjustBlockY * (-1));
                }
            }

            //coilはブロック化できない
            //配下にconnectorは引っかからない
        }

        /// <summary>
        /// Sizes each network and then makes its parts relative to it; the region must be final
        /// before the offsets are taken.
        /// </summary>
        protected virtual void CalcNetworkRegion(List<NetworkIF> networks)
        {
            foreach (NetworkIF network in networks)
            {
                CalcNetworkRegion(network);
                CalcNetworkLocalPosition(network);
            }
        }
        /// <summary>
        /// The region is the bounding box of every part and of every connection path point inside
        /// the network. It has to be complete before CalcNetworkLocalPosition subtracts its origin.
        /// </summary>
        protected virtual void CalcNetworkRegion(NetworkIF network)
        {
            foreach (BlockIF obj in network.Blocks)
            {
                // A block contributes its own box and, through its pins, the path points of every
                // wire attached on either side.
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                //ブロック位置調整をかけているので、ブロック自体計算するよりは入力変数を走査
                CalcVariableNetworkRegion(network, obj.InputVariables);
                CalcVariableNetworkRegion(network, obj.InOutVariables);
                CalcVariableNetworkRegion(network, obj.OutputVariables);
            }
            // Input variables contribute only their box.
            foreach (InVariableIF obj in network.InVariables)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
            }
            foreach (InOutVariableIF obj in network.InOutVariables)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                // Wire path points also extend the region, so a wire bending outside the part
                // boxes still lies inside its network.
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (OutVariableIF obj in network.OutVariables)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (LabelIF obj in network.Labels)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
            }
            foreach (ReturnIF obj in network.Returns)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (JumpIF obj in network.Jumps)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (ConnectorIF obj in network.Connectors)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (LeftPowerRailIF obj in network.LeftPowerRails)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                // A rail can have several output points, and wire path points are read from every
                // one of them.
                if (obj.ConnectionPointOuts != null)
                {
                    foreach (ConnectionPointIF connPoint in obj.ConnectionPointOuts)
                    {
                        foreach (ConnectionIF conn in connPoint.Connections)
                        {
                            foreach (PositionIF pos in conn.Positions)
                            {
                                CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                            }
                        }
                    }
                }
            }
            foreach (ContactIF obj in network.Contacts)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (CoilIF obj in network.Coils)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }

            // Comments add only their box.
            foreach (CommentIF obj in network.Comments)
            {
                CalcNetworkRegion(network, obj.Position.OriginalX, obj.Position.OriginalY, obj.OriginalWidth, obj.OriginalHeight);
            }
        }
        /// <summary>
        /// Adds every wire path point of the given pins, first from their in connections and then
        /// from their out connections. A null list is ignored, and pins with no point or no
        /// connections are skipped.
        /// </summary>
        private void CalcVariableNetworkRegion(NetworkIF network, List<VariableIF> variables)
        {
            if (variables == null) return;
            foreach (VariableIF var in variables)
            {
                if (var.ConnectionPointIn != null && var.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in var.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
            foreach (VariableIF var in variables)
            {
                if (var.ConnectionPointOut != null && var.ConnectionPointOut.Connections != null)
                {
                    foreach (ConnectionIF conn in var.ConnectionPointOut.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            CalcNetworkRegion(network, pos.OriginalX, pos.OriginalY);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A negative OriginalX or OriginalY means the region is still empty; the first part sets
        /// the origin and size. Otherwise the box only grows. Example: region X=10, W=20 and a part
        /// at x=5 gives X=5, W=25. A part at x=25, w=10 gives W=25 (right edge 35). Because the
        /// grow checks are else-if, a part that moves the left edge does not also extend the right
        /// edge in the same call.
        /// </summary>
        protected virtual void CalcNetworkRegion(NetworkIF network, int x, int y, int width, int height)
        {
            //ネットワーク未設定
            if (network.OriginalX < 0)
            {
                network.OriginalWidth = width;
                network.OriginalX = x;
            }
            else if (network.OriginalX > x)
            {
                network.OriginalWidth = network.OriginalWidth + (network.OriginalX - x);
                network.OriginalX = x;
            }
            else if (network.OriginalX + network.OriginalWidth < x + width)
            {
                network.OriginalWidth = network.OriginalWidth + ((x + width) - (network.OriginalX + network.OriginalWidth));
            }
            //ネットワーク未設定
            if (network.OriginalY < 0)
            {
                network.OriginalHeight = height;
                network.OriginalY = y;
                return;
            }
            // Example: region Y=10, H=20 and a part at y=4 give Y=4, H=26. A part at y=25 with
            // h=10 then gives H=25, with the bottom at 35.
            if (network.OriginalY > y)
            {
                network.OriginalHeight = network.OriginalHeight + (network.OriginalY - y);
                network.OriginalY = y;
            }
            else if (network.OriginalY + network.OriginalHeight < y + height)
            {
                network.OriginalHeight = network.OriginalHeight + ((y + height) - (network.OriginalY + network.OriginalHeight));
            }
        }
        /// <summary>
        /// Point version used for connection path points, which have no size. Example: region Y=10,
        /// H=5 and a point at y=20 gives H=10.
        /// </summary>
        protected virtual void CalcNetworkRegion(NetworkIF network, int x, int y)
        {
            // When the region is still unset, the same expression is used as for growing to the
            // left.
            if (network.OriginalX < 0 || network.OriginalX > x)
            {
                network.OriginalWidth = network.OriginalWidth + (network.OriginalX - x);
                network.OriginalX = x;
            }
            else if (network.OriginalX + network.OriginalWidth < x)
            {
                // Example: region X=10, W=20 and a point at x=40 give W=30, so the right edge
                // reaches 40.
                network.OriginalWidth = network.OriginalWidth + (x - (network.OriginalX + network.OriginalWidth));
            }
            if (network.OriginalY < 0 || network.OriginalY > y)
            {
                network.OriginalHeight = network.OriginalHeight + (network.OriginalY - y);
                network.OriginalY = y;
            }
            else if (network.OriginalY + network.OriginalHeight < y)
            {
                network.OriginalHeight = network.OriginalHeight + (y - (network.OriginalY + network.OriginalHeight));
            }
        }
        /// <summary>
        /// ネットワーク領域情報を設定
        /// </summary>
        /// <param name="network"></param>
        protected virtual void CalcNetworkLocalPosition(NetworkIF network)
        {
            // Each part origin and each wire path point gets CalcLocalPosition with the network's
            // region origin. Pin RelPositions are already given relative to their part, so they
            // get a zero origin instead. The region must be final before this runs.
            foreach (BlockIF obj in network.Blocks)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                foreach (VariableIF var in obj.InputVariables)
                {
                    if (var.ConnectionPointIn != null)
                    {
                        //位置情報は元々相対指定なので、追加補正はかけない
                        var.ConnectionPointIn.RelPosition.CalcLocalPosition(0, 0);

                        if (var.ConnectionPointIn.Connections != null)
                        {
                            foreach (ConnectionIF conn in var.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF pos in conn.Positions)
                                {
                                    pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                                }
                            }
                        }
                    }
                }
                foreach (VariableIF var in obj.InOutVariables)
                {
                    if (var.ConnectionPointIn != null)
                    {
                        var.ConnectionPointIn.RelPosition.CalcLocalPosition(0, 0);
                        if (var.ConnectionPointIn.Connections != null)
                        {
                            foreach (ConnectionIF conn in var.ConnectionPointIn.Connections)
                            {
                                foreach (PositionIF pos in conn.Positions)
                                {
                                    pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                                }
                            }
                        }
                    }
                    if (var.ConnectionPointOut != null)
                    {
                        var.ConnectionPointOut.RelPosition.CalcLocalPosition(0, 0);
                        if (var.ConnectionPointOut.Connections != null)
                        {
                            foreach (ConnectionIF conn in var.ConnectionPointOut.Connections)
                            {
                                foreach (PositionIF pos in conn.Positions)
                                {
                                    pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                                }
                            }
                        }
                    }
                }
                foreach (VariableIF var in obj.OutputVariables)
                {
                    if (var.ConnectionPointOut != null)
                    {
                        var.ConnectionPointOut.RelPosition.CalcLocalPosition(0, 0);
                        if (var.ConnectionPointOut.Connections != null)
                        {
                            foreach (ConnectionIF conn in var.ConnectionPointOut.Connections)
                            {
                                foreach (PositionIF pos in conn.Positions)
                                {
                                    pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                                }
                            }
                        }
                    }
                }
            }
            foreach (InVariableIF obj in network.InVariables)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
            }
            foreach (InOutVariableIF obj in network.InOutVariables)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (OutVariableIF obj in network.OutVariables)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (LabelIF obj in network.Labels)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
            }
            foreach (ReturnIF obj in network.Returns)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (JumpIF obj in network.Jumps)
            {
                //ジャンプは左配下にconnectorが付くので、自分の座標情報とコネクタの座標情報が一致しない
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);

                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (ConnectorIF obj in network.Connectors)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            // Only the rail's output pin RelPositions are processed here, each with a zero origin.
            foreach (LeftPowerRailIF obj in network.LeftPowerRails)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointOuts != null)
                {
                    foreach (ConnectionPointIF connPoint in obj.ConnectionPointOuts)
                    {
                        connPoint.RelPosition.CalcLocalPosition(0, 0);
                    }
                }
            }
            foreach (ContactIF obj in network.Contacts)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (CoilIF obj in network.Coils)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (obj.ConnectionPointIn != null && obj.ConnectionPointIn.Connections != null)
                {
                    foreach (ConnectionIF conn in obj.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF pos in conn.Positions)
                        {
                            pos.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (CommentIF obj in network.Comments)
            {
                obj.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
            }
        }

        protected bool IsBlankNetwork(NetworkIF network)
        {
            //ペア無しで空の場合のみを判定
            if (network.IsBlank())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 完全追加ネットワークか返す。同一DOCに表示されているネットワークなのでPairNetworkがnull
        /// </summary>
        /// <param name="network"></param>
        /// <returns></returns>
        protected bool IsAppendNetwork(NetworkIF network)
        {
            if (network.PairNetwork != null)
            {
                // If network is confirmed matching original networks, DiffType would be changed to Match instantly.
                // So here the network always unmatch. We just handle the blank network.  
                if (network.PairNetwork.IsBlank() && network.CompSide == (int)VerifyDataGroup.CompareSide.Source)
                {
                    return true;
                }
                return false;
            }
            // With no pair, the network is an append only if every part is Append. An empty Parts
            // list passes the loop and counts as an append.
            foreach (SizeIF obj in network.Parts)
            {
                //部品で追加以外が発見されたら追加ではないと判断する
                if (obj.DiffType != (int)VerifyDiffTypeResults.Append)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 完全削除ネットワークか返す。同一DOCに表示されているネットワークなのでPairNetworkがnull
        /// </summary>
        /// <param name="network"></param>
        /// <returns></returns>
        protected bool IsDeleteNetwork(NetworkIF network)
        {
            if (network.PairNetwork != null)
            {
                // If network is confirmed matching original networks, DiffType would be changed to Match instantly.
                // So here the network always unmatch. We just handle the blank network.                
                if (network.PairNetwork.IsBlank() && network.CompSide == (int)VerifyDataGroup.CompareSide.Destination)
                {
                    return true;
                }
                return false;
            }
            // With no pair, the network is a delete only if every part is Delete. An empty Parts
            // list also returns true.
            foreach (SizeIF obj in network.Parts)
            {
                //部品で削除以外が発見されたら削除ではないと判断する
                if (obj.DiffType != (int)VerifyDiffTypeResults.Delete)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Compares parts by index against the pair network, so both Parts lists must be in the
        /// same order. A part that is not yet Match becomes Match only when its partner already
        /// points back at it and it has no pair yet. Any other unmatched part makes the whole
        /// network a mismatch.
        /// </summary>
        protected bool IsMatchNetwork(NetworkIF network)
        {
            //ペア情報があるなら、部品数チェック
            if (network.PairNetwork != null)
            {
                if (network.PairNetwork.Parts.Count != network.Parts.Count)
                {
                    return false;
                }
            }
            else if (0 < network.Parts.Count)
            {
                // An unpaired network matches only when it has no parts. With no parts, the loop
                // below never reads the missing pair.
                return false;
            }
            //全部品の照合
            for (int i = 0; i < network.Parts.Count; i++)
            {
                SizeIF srcPart = network.Parts[i];
                SizeIF dstPart = network.PairNetwork.Parts[i];

                //変更の無い部品なら次のやつチェック
                if (srcPart.DiffType == (int)VerifyDiffTypeResults.Match)
                {
                    continue;
                }
                //変更している部品が見つかったら、ペア部品と紐づける。
                if (srcPart.PairPart == null && dstPart.PairPart == srcPart)
                {
                    // Parts confirmed before a failing index keep the Match set here, because the
                    // method returns without undoing them. Example: P0 is confirmed and P1 is
                    // unpaired, so P0 becomes Match and the method still returns false.
                    srcPart.PairPart = dstPart;
                    srcPart.DiffType = (int)VerifyDiffTypeResults.Match;
                }
                else
                {
                    //紐づけの無い部品があったら、別物と判断
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Walks both network lists at once and fills AlignedNetworks so that index i on each side
        /// is a pair. A BlankNetworkIF is inserted wherever one side has no partner. NetworkNo is
        /// numbered from 1 in the aligned order and is shared by both members of a pair. The loop
        /// expects PairNetwork to have been set beforehand by the pairing step.
        /// </summary>
        protected void AlignmentVerticallyAlgo(LdIF srcLd, LdIF dstLd)
        {
            int si = 0;
            int di = 0;

            //最終的な並び順は、比較元にあわせた結果で統一するため、同一手法だとこれで終了
            int networkNo = 1;

            // Example: src [S1, S2, S3], where S1 is paired to D2, S2 is unpaired and S3 is paired
            // to D3, against dst [D1, D2, D3]. The rows come out as [blank | D1], [S1 | D2], [S2 |
            // blank], [S3 | D3], numbered 1 to 4. The loop ends once both indexes have run past
            // their lists.
            while (true)
            {
                NetworkIF srcNetwork = (si < srcLd.Networks.Count) ? srcLd.Networks[si] : null;
                NetworkIF dstNetwork = (di < dstLd.Networks.Count) ? dstLd.Networks[di] : null;
                if (srcNetwork == null && dstNetwork == null)
                {
                    break;
                }
                else if (srcNetwork == null)
                {
                    // The source list is used up, so each remaining destination gets a blank
                    // source partner.
                    var addNetwork = new BlankNetworkIF(dstNetwork, (int)VerifyDataGroup.CompareSide.Source);
                    srcLd.AlignedNetworks.Add(addNetwork);
                    dstLd.AlignedNetworks.Add(dstNetwork);
                    addNetwork.NetworkNo.No = networkNo;
                    dstNetwork.NetworkNo.No = networkNo;
                    addNetwork.PairNetwork = dstNetwork;
                    dstNetwork.PairNetwork = addNetwork;
                    di++;
                    networkNo++;
                    continue;
                }
                else if (dstNetwork == null)
                {
                    // The destination list is used up, so each remaining source gets a blank
                    // partner, and any earlier pair of that source is replaced.
                    srcLd.AlignedNetworks.Add(srcNetwork);
                    var addNetwork = new BlankNetworkIF(srcNetwork, (int)VerifyDataGroup.CompareSide.Destination);
                    dstLd.AlignedNetworks.Add(addNetwork);
                    srcNetwork.NetworkNo.No = networkNo;
                    addNetwork.NetworkNo.No = networkNo;
                    srcNetwork.PairNetwork = addNetwork;
                    addNetwork.PairNetwork = srcNetwork;
                    si++;
                    networkNo++;
                    continue;
                }
                else if (srcNetwork.PairNetwork == null)
                {
                    //比較元にまとめがある場合
                    srcLd.AlignedNetworks.Add(srcNetwork);
                    var addNetwork = new BlankNetworkIF(srcNetwork, (int)VerifyDataGroup.CompareSide.Destination);
                    dstLd.AlignedNetworks.Add(addNetwork);
                    srcNetwork.NetworkNo.No = networkNo;
                    addNetwork.NetworkNo.No = networkNo;
                    srcNetwork.PairNetwork = addNetwork;
                    addNetwork.PairNetwork = srcNetwork;
                    si++;
                    networkNo++;
                    continue;
                }
                else if (srcNetwork.PairNetwork.No == dstNetwork.No)
                {
                    //照合元・照合先の回路番号が一緒
                    srcLd.AlignedNetworks.Add(srcNetwork);
                    dstLd.AlignedNetworks.Add(dstNetwork);
                    srcNetwork.NetworkNo.No = networkNo;
                    dstNetwork.NetworkNo.No = networkNo;
                    srcNetwork.PairNetwork = dstNetwork;
                    dstNetwork.PairNetwork = srcNetwork;
                    si++;
                    di++;
                    networkNo++;
                    continue;
                }
                else 
                {
                    //まだ出てきてないdstの開始index
                    int dstIndex = di;
                    // Looks ahead from di for the first destination whose construction No equals
                    // the partner's No. Matching is by No and not by reference.
                    while (true)
                    {
                        NetworkIF tmpNetwork = (dstIndex < dstLd.Networks.Count) ? dstLd.Networks[dstIndex] : null;
                        if (tmpNetwork == null)
                        {
                            // -1 marks that the scan reached the end of the list without finding
                            // the partner's No.
                            dstIndex = -1;
                            break;
                        }
                        else if (srcNetwork.PairNetwork.No == tmpNetwork.No)
                        {
                            //存在している
                            break;
                        }
                        dstIndex++;
                    }
                    //存在していない
                    if (dstIndex == -1)
                    {
                        // The partner was not found at or after di, for example because it was
                        // placed in an earlier row. The source is shown against a blank, and its
                        // pair is replaced.
                        srcLd.AlignedNetworks.Add(srcNetwork);
                        var addNetwork = new BlankNetworkIF(srcNetwork, (int)VerifyDataGroup.CompareSide.Destination);
                        dstLd.AlignedNetworks.Add(addNetwork);
                        srcNetwork.NetworkNo.No = networkNo;
                        addNetwork.NetworkNo.No = networkNo;
                        srcNetwork.PairNetwork = addNetwork;
                        addNetwork.PairNetwork = srcNetwork;
                        si++;
                        networkNo++;
                    }
                    else
                    {
                        // Every destination before the partner is emitted against a blank source.
                        // The partner itself is not consumed here, so the next pass takes the
                        // equal-No branch for it.
                        for (; di < dstIndex; di++)
                        {
                            dstNetwork = dstLd.Networks[di];
                            var addNetwork = new BlankNetworkIF(dstNetwork, (int)VerifyDataGroup.CompareSide.Source);
                            srcLd.AlignedNetworks.Add(addNetwork);
                            dstLd.AlignedNetworks.Add(dstNetwork);
                            addNetwork.PairNetwork = dstNetwork;
                            dstNetwork.PairNetwork = addNetwork;
                            addNetwork.NetworkNo.No = networkNo;
                            dstNetwork.NetworkNo.No = networkNo;
                            networkNo++;
                        }
                    }

                    continue;
                }

            }
        }
        /// <summary>
        /// Only the POU pairing decides these results. A source POU without a pair is Append, and a
        /// destination POU without a pair is Delete.
        /// </summary>
        protected void DoDiffCheckPOU(List<PouIF> srcPous, List<PouIF> dstPous)
        {
            foreach (PouIF pou in srcPous)
            {
                if (pou.PairPou == null)
                {
                    pou.DiffType = (int)VerifyDiffTypeResults.Append;
                    DebugLog.LogWrite("POU照合元のみ");
                }
            }
            foreach (PouIF pou in dstPous)
            {
                if (pou.PairPou == null)
                {
                    pou.DiffType = (int)VerifyDiffTypeResults.Delete;
                    DebugLog.LogWrite("POU照合先のみ");
                }
            }
        }
        /// <summary>
        /// Linear scan that returns the first POU with equal Name and PouType, or null when none
        /// matches.
        /// </summary>
        protected PouIF SearchPou(PouIF pou, List<PouIF> pous)
        {
            foreach (PouIF tmpPou in pous)
            {
                // POUs match only when both the name and the POU type are equal.
                if (pou.Name.Equals(tmpPou.Name) && pou.PouType.Equals(tmpPou.PouType))
                {
                    return tmpPou;
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the first network with this construction number No, not the aligned NetworkNo,
        /// or null.
        /// </summary>
        protected NetworkIF SearchNetwork(int no, List<NetworkIF> networks)
        {
            foreach (NetworkIF network in networks)
            {
                if (network.No == no) return network;
            }
            return null;
        }
        /// <summary>
        /// Searches the typed lists one kind after another and returns the first part with this
        /// localId, or null. Comments are not among the kinds searched.
        /// </summary>
        protected SizeIF SearchNetworkParts(int refLocalId, NetworkIF network)
        {
            foreach (BlockIF obj in network.Blocks)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (InVariableIF obj in network.InVariables)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (InOutVariableIF obj in network.InOutVariables)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (OutVariableIF obj in network.OutVariables)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (LabelIF obj in network.Labels)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (ReturnIF obj in network.Returns)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (JumpIF obj in network.Jumps)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (ConnectorIF obj in network.Connectors)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (LeftPowerRailIF obj in network.LeftPowerRails)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (ContactIF obj in network.Contacts)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            foreach (CoilIF obj in network.Coils)
            {
                if (obj.LocalId == refLocalId) return obj;
            }
            return null;
        }

        /// <summary>
        /// Sorts the caller's list in place before the binary search, so the list order changes
        /// after this call. The search uses BlockIFCompare's ordering, so a hit means equal under
        /// that comparer, not the same object. The same applies to the other Search methods below.
        /// </summary>
        protected BlockIF SearchBlock(BlockIF block, List<BlockIF> blocks)
        {
            BlockIFCompare compare = new BlockIFCompare();
            blocks.Sort(compare);
            // When several entries are equal under the comparer, BinarySearch can return any one
            // of them. A negative index means no entry is equal.
            int i = blocks.BinarySearch(block, compare);
            if (i < 0) return null;
            return blocks[i];
        }
        protected InVariableIF SearchInVariable(InVariableIF inVariable, List<InVariableIF> inVariables)
        {
            InVariableIFCompare compare = new InVariableIFCompare();
            inVariables.Sort(compare);
            int i = inVariables.BinarySearch(inVariable, compare);
            if (i < 0) return null;
            return inVariables[i];
        }
        protected InOutVariableIF SearchInOutVariable(InOutVariableIF inOutVariable, List<InOutVariableIF> inOutVariables)
        {
            InOutVariableIFCompare compare = new InOutVariableIFCompare();
            inOutVariables.Sort(compare);
            int i = inOutVariables.BinarySearch(inOutVariable, compare);
            if (i < 0) return null;
            return inOutVariables[i];
        }
        protected OutVariableIF SearchOutVariable(OutVariableIF outVariable, List<OutVariableIF> outVariables)
        {
            OutVariableIFCompare compare = new OutVariableIFCompare();
            outVariables.Sort(compare);
            int i = outVariables.BinarySearch(outVariable, compare);
            if (i < 0) return null;
            return outVariables[i];
        }
        protected LabelIF SearchLabel(LabelIF label, List<LabelIF> labels)
        {
            LabelIFCompare compare = new LabelIFCompare();
            labels.Sort(compare);
            int i = labels.BinarySearch(label, compare);
            if (i < 0) return null;
            return labels[i];
        }
        protected ReturnIF SearchReturn(ReturnIF obj, List<ReturnIF> returns)
        {
            ReturnIFCompare compare = new ReturnIFCompare();
            returns.Sort(compare);
            int i = returns.BinarySearch(obj, compare);
            if (i < 0) return null;
            return returns[i];
        }
        protected JumpIF SearchJump(JumpIF jump, List<JumpIF> jumps)
        {
            JumpIFCompare compare = new JumpIFCompare();
            jumps.Sort(compare);
            int i = jumps.BinarySearch(jump, compare);
            if (i < 0) return null;
            return jumps[i];
        }
        protected ConnectorIF SearchConnector(ConnectorIF connector, List<ConnectorIF> connectors)
        {
            ConnectorIFCompare compare = new ConnectorIFCompare();
            connectors.Sort(compare);
            int i = connectors.BinarySearch(connector, compare);
            if (i < 0) return null;
            return connectors[i];
        }
        protected LeftPowerRailIF SearchLeftPowerRail(LeftPowerRailIF leftPowerRail, List<LeftPowerRailIF> leftPowerRails)
        {
            LeftPowerRailIFCompare compare = new LeftPowerRailIFCompare();
            leftPowerRails.Sort(compare);
            int i = leftPowerRails.BinarySearch(leftPowerRail, compare);
            if (i < 0) return null;
            return leftPowerRails[i];
        }
        protected ContactIF SearchContact(ContactIF contact, List<ContactIF> contacts)
        {
            ContactIFCompare compare = new ContactIFCompare();
            contacts.Sort(compare);
            int i = contacts.BinarySearch(contact, compare);
            if (i < 0) return null;
            return contacts[i];
        }
        protected CoilIF SearchCoil(CoilIF coil, List<CoilIF> coils)
        {
            CoilIFCompare compare = new CoilIFCompare();
            coils.Sort(compare);
            int i = coils.BinarySearch(coil, compare);
            if (i < 0) return null;
            return coils[i];
        }
        protected CommentIF SearchComment(CommentIF comment, List<CommentIF> comments)
        {
            CommentIFCompare compare = new CommentIFCompare();
            comments.Sort(compare);
            int i = comments.BinarySearch(comment, compare);
            if (i < 0) return null;
            return comments[i];
        }

        /// <summary>
        /// Sorts the list in place and returns the same instance.
        /// </summary>
        protected List<NetworkIF> SortNetwork(List<NetworkIF> networks)
        {
            NetworkIFComparePosition compare = new NetworkIFComparePosition();
            networks.Sort(compare);
            return networks;
        }

        /// <summary>
        /// Only the first POU of each project is paired. Other POUs keep a null PairPou and are
        /// classed as Append or Delete by DoDiffCheckPOU.
        /// </summary>
        protected void MatchContents()
        {
            //POU（コンテンツ）は、１つのみのはずなので、ペア決定だけしておく
            if (0 < this.SrcProjectIf.Types.Pous.Count &&
                0 < this.DestProjectIf.Types.Pous.Count)
            {
                // Index 0 is read only after both counts were checked, so an empty POU list on
                // either side leaves both first POUs unpaired.
                PouIF src = this.SrcProjectIf.Types.Pous[0];
                PouIF dst = this.DestProjectIf.Types.Pous[0];

                src.PairPou = dst;
                dst.PairPou = src;
            }
        }

        /// <summary>
        /// Returns the first network after the selected one whose DiffType is not Match. When no
        /// network is selected, the last jump target is used instead. It returns null when the
        /// selection is not in the list or no further difference follows.
        /// </summary>
        protected NetworkIF GetJumpNext(LdIF ld, List<NetworkIF> networks, NetworkIF selectedNetwork)
        {
            // When there is no selection and no earlier jump, selectedNetwork stays null. A list
            // without null entries then never sets isFind, and the result is null.
            if (selectedNetwork == null) selectedNetwork = ld.JumpedNetwork;
            bool isFind = false;
            NetworkIF target = null;

            // Example: networks [A Match, B, C Match, D]. With A selected the result is B. With B
            // selected, C is skipped and D is returned. With D selected nothing follows, so the
            // result is null.
            foreach (var network in networks)
            {
                if (isFind)
                {
                    if (network.DiffType == (int)VerifyDiffTypeResults.Match) continue;
                    target = network;
                    break;
                }
                if (selectedNetwork == network)
                {
                    isFind = true;
                }
            }
            return target;
        }

        /// <summary>
        /// Same as GetJumpNext, scanning from the end of the list toward the start.
        /// </summary>
        protected NetworkIF GetJumpPrevious(LdIF ld, List<NetworkIF> networks, NetworkIF selectedNetwork)
        {
            if (selectedNetwork == null) selectedNetwork = ld.JumpedNetwork;
            bool isFind = false;
            NetworkIF target = null;

            // Example: the same list [A Match, B, C Match, D] with D selected gives B. With B
            // selected the result is null, because A is a match.
            for (int i = networks.Count - 1; 0 <= i; i--)
            {
                NetworkIF network = networks[i];
                if (isFind)
                {
                    if (network.DiffType == (int)VerifyDiffTypeResults.Match) continue;
                    target = network;
                    break;
                }
                if (selectedNetwork == network)
                {
                    isFind = true;
                }
            }
            return target;
        }

        /// <summary>
        /// Remembers the target so the next call without a selection continues from it. A failed
        /// jump leaves the previous target in place.
        /// </summary>
        protected NetworkIF JumpNext(LdIF ld, List<NetworkIF> networks, NetworkIF selectedNetwork)
        {
            NetworkIF target = GetJumpNext(ld, networks, selectedNetwork);
            if (target != null) ld.JumpedNetwork = target;
            return target;
        }

        /// <summary>
        /// Backward counterpart of JumpNext. On success it updates JumpedNetwork in the same way.
        /// </summary>
        protected NetworkIF JumpPrevious(LdIF ld, List<NetworkIF> networks, NetworkIF selectedNetwork)
        {
            NetworkIF target = GetJumpPrevious(ld, networks, selectedNetwork);
            if (target != null) ld.JumpedNetwork = target;
            return target;
        }

        /// <summary>
        /// 次の差分へ移動
        /// </summary>
        /// <returns></returns>
        public override object JumpNext(int compSide = 0, object selectedObject = null)
        {
            try
            {
                // compSide picks both the ladder body and the display list, and any value other
                // than Source selects the destination side. The selection is taken with as, so an
                // object that is not a NetworkIF counts as no selection.
                LdIF ld = (compSide == (int)VerifyDataGroup.CompareSide.Source) ? this.SourceLd : this.DestinationLd;
                List<NetworkIF> networks = (compSide == (int)VerifyDataGroup.CompareSide.Source) ?
                    this.DisplaySrcBlocks : this.DisplayDstBlocks;
                return JumpNext(ld, networks, selectedObject as NetworkIF);
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return null;
            }
        }

        /// <summary>
        /// 前の差分へ移動
        /// </summary>
        /// <returns></returns>
        public override object JumpPrevious(int compSide = 0, object selectedObject = null)
        {
            try
            {
                LdIF ld = (compSide == (int)VerifyDataGroup.CompareSide.Source) ? this.SourceLd : this.DestinationLd;
                List<NetworkIF> networks = (compSide == (int)VerifyDataGroup.CompareSide.Source) ?
                    this.DisplaySrcBlocks : this.DisplayDstBlocks;
                // A direct cast is used here, so a selection that is not a NetworkIF throws. The
                // catch then returns null with the error fields set.
                return JumpPrevious(ld, networks, (NetworkIF)selectedObject);
            }
            catch (System.Exception e)
            {
                Utility.DebugLog.LogWrite(e.Message);
                this.ErrorCode = (int)ReturnCodes.SystemError;
                this.ErrorMsg = e.Message;
                this.ErrorFunction = System.Reflection.MethodBase.GetCurrentMethod().Name;
                return null;
            }
        }

        #endregion
        #region LCSを用いた照合
        /// <summary>
        /// LCSを用いた照合
        /// </summary>
        /// <param name="srcList">LCS・照合元</param>
        /// <param name="destList">LCS・照合先</param>
        /// <remarks>再帰アルゴリズム</remarks>
        protected int DoDiffByLcs(List<SizeIF> srcList, List<SizeIF> destList, Lcs<SizeIF>.DelegateLcsCompare compareMethod)
        {
            // Pairs parts by the longest common run, then recurses separately on the parts before
            // and after that run. Pairs are therefore never crossed. Example: src [A,B,C,D] and
            // dst [X,B,C,Y] pair B and C first, then try [A] against [X] and [D] against [Y].
            // Parts never paired keep PairPart unchanged. The return value is always 0.
            Lcs<SizeIF> lcs = new Lcs<SizeIF>(compareMethod);
            // Exec fills Result with the start index in each list and the length of the common
            // run, judged by compareMethod.
            lcs.Exec(srcList, destList);

            // A zero-length result means nothing in common, so neither the pairing nor the
            // recursion runs.
            if (lcs.Result.Count != 0)
            {

                // LCSから部品を取り出
                List<SizeIF> lcsSource = srcList.GetRange(lcs.Result.SrcIdx, lcs.Result.Count);
                // GetRange returns new lists that hold the same part objects, so PairPart set
                // below changes the parts themselves while the recursion works on the copied
                // ranges.
                List<SizeIF> lcsDest = destList.GetRange(lcs.Result.DestIdx, lcs.Result.Count);

                //LCSで抜き出した部分の紐づけ
                for (int i = 0; i < lcs.Result.Count; i++)
                {

                    // Within one top-level call the ranges handled by the recursion do not
                    // overlap, so each part is paired at most once. A PairPart from an earlier
                    // call is overwritten when the part falls in a run.
                    SizeIF src = lcsSource[i];
                    SizeIF dst = lcsDest[i];

                    //照合元に照合先をセット
                    src.PairPart = dst;
                    dst.PairPart = src;
                }

                //抜き出した部分から、前の部分
                List<SizeIF> src1 = (lcs.Result.SrcIdx != 0) ? srcList.GetRange(0, lcs.Result.SrcIdx) : null;
                // Example: SrcIdx 1 and DestIdx 1 give src1 = [A] and dst1 = [X]. An index of 0
                // yields null and ends that branch.
                List<SizeIF> dst1 = (lcs.Result.DestIdx != 0) ? destList.GetRange(0, lcs.Result.DestIdx) : null;

                // A prefix is only recursed into when both sides have parts before the run; a part
                // with nothing opposite stays unpaired.
                if (src1 != null && dst1 != null)
                {
                    DoDiffByLcs(src1, dst1, compareMethod);
                }

                //抜き出した部分から、後の部分
                List<SizeIF> src2 =
                    ((lcs.Result.SrcIdx + lcs.Result.Count) < srcList.Count)
                     ? srcList.GetRange(lcs.Result.SrcIdx + lcs.Result.Count, srcList.Count - (lcs.Result.SrcIdx + lcs.Result.Count)) :
                     null;
                // Example: a run of Count 2 at index 1 in lists of length 4 leaves a suffix that
                // starts at index 3 with length 1. A run that ends at the last element gives null.
                List<SizeIF> dst2 =
                    ((lcs.Result.DestIdx + lcs.Result.Count) < destList.Count)
                     ? destList.GetRange(lcs.Result.DestIdx + lcs.Result.Count, destList.Count - (lcs.Result.DestIdx + lcs.Result.Count)) :
                     null;
                if (src2 != null && dst2 != null)
                {
                    DoDiffByLcs(src2, dst2, compareMethod);
                }
            }
            return 0;
        }

        #endregion
        #region ネットワークペアリング
        /// <summary>
        /// Pairs source networks that have no pair yet with destination networks by counting parts
        /// of the same runtime type, keeping the pairs in the same order on both sides. Returns the
        /// source networks paired by this call, in source order. Example: src [S1 paired to D2, S2,
        /// S3] and dst [D1, D2, D3, D4]: S2 searches only [D3, D4], and if it takes D3, S3 searches
        /// only [D4].
        /// </summary>
        protected List<NetworkIF> MakePairFromNoPairNetworks(List<NetworkIF> srcNetworks, List<NetworkIF> dstNetworks)
        {
            // Scores destination networks for one unpaired source network. The scan runs in
            // destination order and stops at the first destination that already has a pair, so a
            // match is never looked for beyond an existing pairing. Parts are matched by runtime
            // type only, and each destination part is consumed once.
            var func = new Func<NetworkIF, List<NetworkIF>, NetworkIF>((srcNw, dstNws) =>
            {
                // Holds each destination with at least one type match, together with its match
                // count.
                var candidateList = new Dictionary<NetworkIF, int>();
                foreach (var dstNw in dstNws)
                {
                    if (dstNw.PairNetwork != null)
                    {
                        break;
                    }
                    var tmpList = dstNw.Parts.ToList();
                    // Edge case: a source with no parts has srcCount 0. The first unpaired
                    // destination then ends the scan without becoming a candidate, and the result
                    // is null.
                    int srcCount = srcNw.Parts.Count();
                    int pairCount = 0;
                    foreach (var srcPart in srcNw.Parts)
                    {
                        // Each destination part can be counted for only one source part, because
                        // it is removed from tmpList once matched. Example: a source with two
                        // contacts against a destination with one contact counts 1, not 2.
                        var dstPart = tmpList.FirstOrDefault(part => srcPart.GetType() == part.GetType());
                        if (dstPart != null)
                        {
                            pairCount++;
                            tmpList.Remove(dstPart);
                        }
                    }
                    if (0 < pairCount)
                    {
                        candidateList.Add(dstNw, pairCount);
                    }
                    // A destination that matches every source part by type cannot be beaten, so
                    // the scan ends early.
                    if (srcCount == pairCount)
                    {
                        break;
                    }
                }
                // Picks the candidate with the most type matches. OrderBy sorts the counts
                // ascending, so LastOrDefault takes the highest count. Among equal counts,
                // ThenByDescending by position puts the earliest network last, so the earliest one
                // wins. Example: counts {A:3, B:5, C:5} with B before C gives B. When there are no
                // candidates the default pair has a null Key and the method returns null.
                var best = candidateList.OrderBy(nw => nw.Value).ThenByDescending(nw => nw.Key, new NetworkIFComparePosition()).LastOrDefault();
                if (best.Key == null)
                {
                    return null;
                }
                return best.Key;
            });

            var removeNetworks = new Action<List<NetworkIF>, NetworkIF>((networks, target) =>
            {
                // With no anchor yet the target is null. IndexOf then returns -1 for a list
                // without null entries, and nothing is removed.
                int index = networks.IndexOf(target);
                if (-1 == index)
                {
                    return;
                }
                // Drops everything up to and including the anchor network. Later pairings can then
                // only land after it, which keeps the pairs in the same order on both sides.
                networks.RemoveRange(0, index + 1);
            });

            var compare = new NetworkIFComparePosition();
            var result = new List<NetworkIF>();

            // Works on a copy, because removeNetworks trims the list. The caller's destination
            // list is left unchanged.
            dstNetworks = dstNetworks.ToList();

            NetworkIF firstPairedNetwork = null;
            foreach (var srcNw in srcNetworks)
            {
                if (srcNw.PairNetwork != null)
                {
                    // Keeps the furthest-placed destination already paired with an earlier source
                    // network as the anchor. Unpaired sources that follow are only matched after
                    // that anchor.
                    if (firstPairedNetwork == null || 0 < compare.Compare(srcNw.PairNetwork, firstPairedNetwork))
                    {
                        firstPairedNetwork = srcNw.PairNetwork;
                    }
                    continue;
                }
                // Trimming happens before every search. After a source that found no partner, the
                // anchor is already gone from the list, so IndexOf finds nothing and the window
                // stays as it is.
                removeNetworks(dstNetworks, firstPairedNetwork);
                var dstNw = func(srcNw, dstNetworks);
                if (dstNw == null)
                {
                    // An unmatched source stays unpaired and is not added to the result, and the
                    // anchor stays where it was.
                    continue;
                }
                srcNw.PairNetwork = dstNw;
                dstNw.PairNetwork = srcNw;
                // The new pair becomes the anchor, so the next unpaired source searches only after
                // this destination.
                firstPairedNetwork = dstNw;
                result.Add(srcNw);
            }
            return result;
        }

        #endregion

    }
}
