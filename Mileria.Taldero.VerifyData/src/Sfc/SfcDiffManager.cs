/*
 * Compares two SFC programs, a source and a destination, read from project XML files, and records
 * which parts and circuit blocks were added, deleted or changed. DoDiff loads both sides and then
 * runs a fixed sequence of steps: match the contents, collect and sort each side's parts, pair
 * parts by a strict LCS, pair networks, repair pairs with a loose LCS, align the networks
 * vertically, and mark diff types and counts. While a project loads, the overrides in this class
 * prune it to one POU and one worksheet body. They also merge the networks that reference each SFC
 * element into one network, and build each network's draw region, local positions and parts order.
 * Both sides share state through SrcProjectIf and DestProjectIf, SourcePou and DestinationPou, and
 * the counters on the source side's Sfc object. That state is filled in step by step, so a later
 * step reads what an earlier one wrote.
 */
using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Mileria.Taldero;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData.PcsXml;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.LCS;
using Mileria.Taldero.Entity;
using System.Threading.Tasks;

namespace Mileria.Taldero.VerifyData.Sfc
{
    /// <summary>
    /// Specialisation of the XML diff manager for SFC bodies, where each POU's first body exposes
    /// its Sfc object wherever the base class expects an LdIF.
    /// </summary>
    public class SfcDiffManager : PcsXmlDataDiffManager
    {
        /// <summary>プログラムが持つ回路のリスト／照合元</summary>
        public override LdIF SourceLd
        {
            get
            {
                // Only the first body is considered, because LoadXML has already removed every
                // body whose worksheet name differs. A missing POU or a POU with no bodies both
                // give null rather than throwing.
                BodyIF sourceBody = (null == this.SourcePou) ? null : this.SourcePou.Bodies.FirstOrDefault();
                if (null == sourceBody)
                {
                    return null;
                }
                return sourceBody.Sfc;
            }
        }

        /// <summary>プログラムが持つ回路のリスト／照合先</summary>
        public override LdIF DestinationLd
        {
            get
            {
                BodyIF destinationBody = (null == this.DestinationPou) ? null : this.DestinationPou.Bodies.FirstOrDefault();
                if (null == destinationBody)
                {
                    return null;
                }
                return destinationBody.Sfc;
            }
        }

        /// <summary>差分件数(変更件数)</summary>
        public override int ResultUnmatchNum
        {
            get
            {
                // All four result counters are read from the source side only, because
                // DoDiffCheckPart increments every counter on the source Sfc, including the count
                // of destination-only parts. The destination Sfc's counters are never touched by
                // this class.
                PouIF pou = this.SourcePou;
                BodyIF body = (null != pou) ? pou.Bodies.FirstOrDefault() : null;
                if (null == body)
                {
                    return 0;
                }
                return body.Sfc.ChangedNum;
            }
        }

        /// <summary>差分件数(照合先のみ存在する物の件数)</summary>
        public override int ResultOnlyDestinationNum
        {
            get
            {
                PouIF pou = this.SourcePou;
                BodyIF body = (null != pou) ? pou.Bodies.FirstOrDefault() : null;
                if (null == body)
                {
                    return 0;
                }
                // AddedNum is raised once for each comparable source part that has no PairPart at
                // the end of pairing.
                return body.Sfc.AddedNum;
            }
        }

        /// <summary>差分件数(照合元のみ存在する物の件数)</summary>
        public override int ResultOnlySourceNum
        {
            get
            {
                PouIF pou = this.SourcePou;
                BodyIF body = (null != pou) ? pou.Bodies.FirstOrDefault() : null;
                if (null == body)
                {
                    return 0;
                }
                // DeletedNum is raised once for each comparable destination part that is left
                // without a PairPart, even though the counter lives on the source Sfc.
                return body.Sfc.DeletedNum;
            }
        }

        /// <summary>差分件数(総合計件数)</summary>
        public override int ResultTotalUnmatchNum
        {
            get
            {
                PouIF pou = this.SourcePou;
                BodyIF body = (null != pou) ? pou.Bodies.FirstOrDefault() : null;
                if (null == body)
                {
                    return 0;
                }
                // UnmatchNum is incremented together with each of the other three counters, so it
                // equals their sum. For example, 2 changed, 1 added and 3 deleted give 6.
                return body.Sfc.UnmatchNum;
            }
        }
        /// <summary>表示対象パーツのリスト／照合元</summary>
        protected override List<SizeIF> TargetSourceParts
        {
            get
            {
                // Any null link in the chain (no POU, no body, no Sfc) raises a
                // NullReferenceException, which the catch turns into a null result.
                try
                {
                    return this.SourcePou.Bodies.FirstOrDefault().Sfc.Parts;
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>表示対象パーツのリスト／照合先</summary>
        protected override List<SizeIF> TargetDestinationParts
        {
            get 
            {
                try
                {
                    // The destination parts are reached through the source POU's PairPou rather
                    // than through DestinationPou. So until the POUs are paired, this returns null
                    // through the catch.
                    return this.SourcePou.PairPou.Bodies.FirstOrDefault().Sfc.Parts;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SfcDiffManager()
        { }

        /// <summary>
        /// 差分処理準備
        /// </summary>
        /// <returns>TRUE:成功</returns>
        public override bool StartProc()
        {
            // No preparation is needed, so this always reports success.
            return true;
        }

        /// <summary>
        /// 差分検出処理
        /// </summary>
        /// <param name="verifyInfo">照合情報</param>
        /// <returns>差分検出エラーコード　0(差分検出 正常終了)</returns>
        public override ReturnCodes DoDiff(ref VerifyImageViewForm.VerifyInfo verifyInfo)
        {
            // The ref parameter cannot be captured by the task lambdas below, so a local copy is
            // taken for them to read.
            VerifyImageViewForm.VerifyInfo info;
            this.SourcePath = verifyInfo.SrcFilePath; 
            this.DestinationPath = verifyInfo.DstFilePath;
            // The error fields are cleared before each run so that values from an earlier failed
            // run do not survive a successful one.
            this.ErrorCode = 0;
            this.ErrorFunction = "";
            this.ErrorMsg = "";

            DebugLog.LogWrite("SFC差分処理開始");
            DebugLog.LogWrite("照合元プロジェクトファイルパス：" + this.SourcePath);
            DebugLog.LogWrite("照合先プロジェクトファイルパス：" + this.DestinationPath);

            // Only the exact string "OFF" selects parallel loading of the two projects. Any other
            // value, including a different case, loads them one after the other on this thread.
            if (IniFileEntity.Instance.Synchronized == "OFF")
            {
                info = verifyInfo;
                try
                {
                    List<Task<bool>> Tasks = new List<Task<bool>>()
                    {
                        Task.Factory.StartNew(() =>
                        {
                            // compSide 0 marks the source and 1 the destination. Each task writes
                            // its own out field, so the two tasks never share a target.
                            return this.PrepareToMatch(info.SrcFilePath, info.SrcDataName, info.SrcDataNameAddInfo, 0, false, out this.SrcProjectIf);
                        }),
                        Task.Factory.StartNew(() =>
                        {
                            return this.PrepareToMatch(info.DstFilePath, info.DstDataName, info.DstDataNameAddInfo, 1, false, out this.DestProjectIf);
                        })
                    };

                    // If either load throws, WaitAll raises an AggregateException that wraps the
                    // load's exception.
                    Task.WaitAll(Tasks.ToArray());
                }
                catch (AggregateException e)
                {
                    // Throwing inside Handle rethrows the first inner exception unwrapped. Because
                    // this happens outside the try below, a load failure reaches the caller as is
                    // and is not turned into TalderoVeirfyEngineInternalException.
                    e.Handle(x =>
                    {
                        throw x;
                    });
                }
            }
            else
            {
                // On the sequential path a load exception propagates directly, without any
                // AggregateException wrapping, and before the try below.
                PrepareToMatch(verifyInfo.SrcFilePath, verifyInfo.SrcDataName, verifyInfo.SrcDataNameAddInfo, 0, false, out this.SrcProjectIf);
                PrepareToMatch(verifyInfo.DstFilePath, verifyInfo.DstDataName, verifyInfo.DstDataNameAddInfo, 1, false, out this.DestProjectIf);
            }

            // Every step after loading is wrapped, so a failure anywhere in matching, pairing or
            // marking is logged and reported as the engine's internal exception.
            try
            {
                DebugLog.LogWrite("照合元／先コンテンツマッチング開始");
                this.MatchContents();
                DebugLog.LogWrite("照合元／先コンテンツマッチング終了");

                DebugLog.LogWrite("照合元LCSのための全部品の収集開始");
                // ColectAllParts fills each Sfc.Parts list and builds the LCS strings. DoDiffByLcs
                // reads both, so this must run first.
                this.ColectAllParts(this.SrcProjectIf);
                DebugLog.LogWrite("照合元LCSのための全部品の収集終了");
                DebugLog.LogWrite("照合元LCSのための全部品の収集開始");
                this.ColectAllParts(this.DestProjectIf);
                DebugLog.LogWrite("照合元LCSのための全部品の収集終了");

                // The strict pass pairs parts across the whole program and then pairs networks
                // from those part pairs. The next call drops part pairs that cross network pairs
                // and retries the gaps with the loose comparison.
                this.DoDiffByLcs();
                this.DoDiffBetweenNetworkByLcs();
                // NW検索で照合元／先が１：１になっていない回路ブロックからペアを作成する
                MakePairFromNoPairNetworks();

                DebugLog.LogWrite("照合元／先回路ブロック縦整列開始");
                // SetJumpedNetwork and SetDiffResult both read AlignedNetworks, so they must
                // follow this alignment step.
                this.AlignmentVertically();
                this.SetJumpedNetwork(this.SrcProjectIf);
                this.SetJumpedNetwork(this.DestProjectIf);
                DebugLog.LogWrite("照合元／先回路ブロック縦整列終了");

                DebugLog.LogWrite("照合元／先差分抽出開始");
                // DoDiffCheck sets each part's DiffType and the source-side counters that the
                // Result properties report.
                this.DoDiffCheck();
                DebugLog.LogWrite("照合元／先差分抽出開始");

                DebugLog.LogWrite("照合元回路ブロック差分結果設定開始");
                this.SetDiffResult(this.SrcProjectIf);
                DebugLog.LogWrite("照合元回路ブロック差分結果設定終了");
                DebugLog.LogWrite("照合先回路ブロック差分結果設定開始");
                this.SetDiffResult(this.DestProjectIf);
                DebugLog.LogWrite("照合先回路ブロック差分結果設定終了");
                // The debug dumps are written only after the diff types are final, so they show
                // the result rather than an intermediate state.
                DebugFile.OutputLcsString(this.SrcProjectIf, "src");
                DebugFile.OutputLcsString(this.DestProjectIf, "dest");
                DebugFile.OutputDebugFile(this.SrcProjectIf, 2, "source_after_diff");
                DebugFile.OutputDebugFile(this.DestProjectIf, 2, "destination_after_diff");
                DebugLog.LogWrite("SFC差分処理終了");
                return ReturnCodes.Success;
            }
            catch (System.Exception ex)
            {
                // This records "DoDiff" as the failing function, together with a fixed resource
                // message, for the caller to read after the exception.
                ErrorFunction = MethodInfo.GetCurrentMethod().Name;
                ErrorMsg = Properties.Resources.ErrorMessage_5;
                DebugLog.LogWrite(ErrorFunction);
                DebugLog.LogWrite(ErrorMsg);
                DebugLog.LogWrite(ex.StackTrace);
                DebugLog.LogWrite(ex.Message);
                // The new exception carries no inner exception, so the original message and stack
                // trace survive only in the log lines written above.
                throw new Mileria.Taldero.Exception.TalderoVeirfyEngineInternalException();
            }
        }

        /// <summary>
        /// 差分処理後片付け
        /// </summary>
        /// <returns>TRUE:成功 FALSE:失敗</returns>
        public override bool EndProc()
        {
            // Nothing needs cleaning up, so this always reports success.
            return true;
        }

        #region IDisposable メンバー

        /// <summary>
        /// The class holds no unmanaged resources of its own, so there is nothing to dispose.
        /// </summary>
        public override void Dispose()
        {
        }
        #endregion

        #region インターフェース実装
        /// <summary>照合元／照合先の表示リストを更新します。</summary>
        /// <param name="drawing">表示クラス</param>
        /// <param name="filter">表示フィルター</param>
        public override void UpdateDisplayList(DrawingBase drawing, DisplayFilterType filter)
        {
            // This reads AlignedNetworks on both sides, so it is only meaningful after DoDiff has
            // aligned them. It needs both POUs to have a first body, or it throws.
            this.DisplaySrcBlocks = drawing.CreateDisplayList<NetworkIF>(this.SourcePou.Bodies.FirstOrDefault().Sfc.AlignedNetworks, filter);
            this.DisplayDstBlocks = drawing.CreateDisplayList<NetworkIF>(this.DestinationPou.Bodies.FirstOrDefault().Sfc.AlignedNetworks, filter);
        }
        #endregion

        #region 差分処理
        /// <summary>プロジェクトファイルの読み込み</summary>
        protected override ProjectIF LoadXML(string programName, string filePath, string worksheetName)
        {
            ProjectIF Project = null;
            // The file is decoded as UTF-16 (Encoding.Unicode) before it is handed to the
            // inherited serializer. The reader is closed when the using block ends, on success or
            // on a validation throw.
            using (StreamReader reader = new StreamReader(filePath, Encoding.Unicode))
            {
                Project = (ProjectIF)serializer.Deserialize(reader);

                // The three checks reject a project with no Types section, no POU list or an empty
                // POU list, each with its own resource message.
                if (null == Project.Types)
                {
                    throw new System.Exception(Properties.Resources.ErrorMessage_2_1);
                }
                if (null == Project.Types.Pous)
                {
                    throw new System.Exception(Properties.Resources.ErrorMessage_2_2);
                }
                if (0 == Project.Types.Pous.Count)
                {
                    throw new System.Exception(Properties.Resources.ErrorMessage_2_3);
                }

                // The loop runs backwards so that Remove only shifts elements that have already
                // been visited. An empty programName takes the last POU's name. For example, with
                // Pous [A, B, C] and an empty name, C is kept and B and A are removed. If no POU
                // matches, the list ends up empty and nothing is thrown.
                for (int idx = Project.Types.Pous.Count - 1; 0 <= idx; idx--)
                {
                    if (string.IsNullOrEmpty(programName))
                    {
                        programName = Project.Types.Pous[idx].Name;
                    }

                    if (Project.Types.Pous[idx].Name == programName)
                    {
                        // Only a POU that is kept has to have bodies. POUs that are about to be
                        // removed are not checked.
                        if (null == Project.Types.Pous[idx].Bodies || 0 == Project.Types.Pous[idx].Bodies.Count)
                        {
                            throw new System.Exception(Properties.Resources.ErrorMessage_2_4);
                        }

                        // Bodies are pruned the same way: an empty worksheetName takes the last
                        // body's name, bodies with another name are removed, and each kept body
                        // must have an Sfc. If no body matches, the POU is left with no bodies and
                        // nothing is thrown.
                        for (int bIdx = Project.Types.Pous[idx].Bodies.Count - 1; 0 <= bIdx; bIdx--)
                        {
                            if (string.IsNullOrEmpty(worksheetName))
                            {
                                worksheetName = Project.Types.Pous[idx].Bodies[bIdx].WorksheetName;
                            }

                            if (Project.Types.Pous[idx].Bodies[bIdx].WorksheetName != worksheetName)
                            {
                                Project.Types.Pous[idx].Bodies.Remove(Project.Types.Pous[idx].Bodies[bIdx]);
                            }
                            else
                            {
                                if (null == Project.Types.Pous[idx].Bodies[bIdx].Sfc)
                                {
                                    throw new System.Exception(Properties.Resources.ErrorMessage_2_5);
                                }
                            }
                        }
                    }
                    else
                    {
                        Project.Types.Pous.Remove(Project.Types.Pous[idx]);
                    }
                }
            }
            return Project;
        }

        /// <summary>回路ブロックを作成</summary>
        protected override void CreateNetwork(ProjectIF project, int compSide)
        {
            // The order of calls matters. Each call scans the network list as it stands, and the
            // SFC calls from CreateNetworkStep onward can merge networks that the inherited calls
            // above them created, removing the merged ones. Labels and comments are built without
            // a compSide.
            foreach (PouIF pou in project.Types.Pous)
            {
                DebugLog.LogWrite("Program：" + pou.Name);

                // ステップとステップに紐づくアクションブロック
                this.CreateNetworkBlock(pou.Bodies.FirstOrDefault().Sfc, compSide);

                // インタフェース変数
                this.CreateNetworkInVariable(pou.Bodies.FirstOrDefault().Sfc, compSide);
                this.CreateNetworkInOutVariable(pou.Bodies.FirstOrDefault().Sfc, compSide);
                this.CreateNetworkOutVariable(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // ジャンプ
                this.CreateNetworkJump(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // コネクタ
                this.CreateNetworkConnector(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // ラベル
                this.CreateNetworkLabel(pou.Bodies.FirstOrDefault().Sfc);
                // 戻す
                this.CreateNetworkReturn(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // 左電源線
                this.CreateNetworkLeftPowerRail(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // ａ接点
                this.CreateNetworkContact(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // コイル
                this.CreateNetworkCoil(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // コメント
                this.CreateNetworkComment(pou.Bodies.FirstOrDefault().Sfc);

                // ステップ
                this.CreateNetworkStep(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // アクションブロック
                this.CreateNetworkActionBlock(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // トランジション
                this.CreateNetworkTransition(pou.Bodies.FirstOrDefault().Sfc, compSide);
                // 選択分岐、選択収束、並列分岐、並列収束
                this.CreateNetworkSelectionDivergence(pou.Bodies.FirstOrDefault().Sfc, compSide);
                this.CreateNetworkSelectionConvergence(pou.Bodies.FirstOrDefault().Sfc, compSide);
                this.CreateNetworkSimultaneousDivergence(pou.Bodies.FirstOrDefault().Sfc, compSide);
                this.CreateNetworkSimultaneousConvergence(pou.Bodies.FirstOrDefault().Sfc, compSide);
            }
        }

        /// <summary>回路ブロックを作成(ステップ)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkStep(SfcIF sfc, int compSide)
        {
            // The algorithm below, shared by the other element builders, gives each step exactly
            // one network. The first network that references the step, or that holds an element
            // the step's input connects to, receives the step. Every later match is merged into
            // that first network and queued for removal. For example, if network N1 references
            // step 10 and N3 holds the transition that feeds step 10, then N1 gets the step and
            // N3's contents, and N3 is removed.
            DebugLog.LogWrite("回路ブロック生成処理(ステップ)開始");

            foreach (StepIF step in sfc.Steps)
            {
                DebugLog.LogWrite("ローカルID：" + step.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    // findFlag stops the input-connection test from matching a network again once
                    // it was already matched by reference, so that network is not appended a
                    // second time.
                    if (IsReferencedByNetwork(step.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(step, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    // Here the common parts are not searched (false is passed), so only SFC
                    // elements in the network count as connected to the step's input.
                    if (null != step.ConnectionPointIn && null != step.ConnectionPointIn.Connections && false == findFlag)
                    {
                        Boolean refFlag = false;
                        foreach (ConnectionIF connection in step.ConnectionPointIn.Connections)
                        {
                            // Finding one connection into this network is enough, so the scan
                            // stops at the first hit.
                            if (true == IsReferenceNetwork(connection.RefLocalId, network, false))
                            {
                                refFlag = true;
                                break;
                            }
                        }

                        if (true == refFlag)
                        {
                            // A second or later match is merged into the first match, so every
                            // element linked to this step ends up in one network.
                            if (true == flag)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergeNetworkList.Add(network);
                            }
                            else
                            {
                                AppendNetwork(step, network);
                                flag = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    // A step that no network touches is given to the list overload, which receives
                    // the whole network list so that a block for the step can be added there.
                    AppendNetwork(step, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                // Removal is deferred until after the scan, because removing from sfc.Networks
                // inside its own foreach would throw an InvalidOperationException.
                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(ステップ)終了");
        }
        /// <summary>回路ブロックを作成(アクションブロック)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkActionBlock(SfcIF sfc, int compSide)
        {
            // Action blocks use the same reference and input tests as steps, so an action block
            // joins the network of the step it is connected to, if that network was already built.
            DebugLog.LogWrite("回路ブロック生成処理(アクションブロック)開始");

            foreach (ActionBlockIF actionblock in sfc.ActionBlocks)
            {
                DebugLog.LogWrite("ローカルID：" + actionblock.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    if (IsReferencedByNetwork(actionblock.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(actionblock, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    if (null != actionblock.ConnectionPointIn && null != actionblock.ConnectionPointIn.Connections && false == findFlag)
                    {
                        Boolean refFlag = false;
                        foreach (ConnectionIF connection in actionblock.ConnectionPointIn.Connections)
                        {
                            if (true == IsReferenceNetwork(connection.RefLocalId, network, false))
                            {
                                refFlag = true;
                                break;
                            }
                        }

                        if (true == refFlag)
                        {
                            if (true == flag)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergeNetworkList.Add(network);
                            }
                            else
                            {
                                AppendNetwork(actionblock, network);
                                flag = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    AppendNetwork(actionblock, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(アクションブロック)終了");
        }
        /// <summary>回路ブロックを作成(トランジション)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkTransition(SfcIF sfc, int compSide)
        {
            // Transitions differ from the other elements in two ways: their inputs are tested with
            // common parts included (true), and their condition input is tested as well. This lets
            // FBD logic that drives a condition join the transition's network.
            DebugLog.LogWrite("回路ブロック生成処理(トランジション)開始");

            foreach (TransitionIF trans in sfc.Transitions)
            {
                DebugLog.LogWrite("ローカルID：" + trans.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    if (IsReferencedByNetwork(trans.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(trans, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    if(false == findFlag)
                    {
                        if (null != trans.ConnectionPointIn && null != trans.ConnectionPointIn.Connections)
                        {
                            Boolean refFlag = false;
                            foreach (ConnectionIF connection in trans.ConnectionPointIn.Connections)
                            {
                                // Passing true makes the inherited common-parts check run first,
                                // so non-SFC parts feeding the transition also count as a
                                // connection.
                                if (true == IsReferenceNetwork(connection.RefLocalId, network, true))
                                {
                                    refFlag = true;
                                    break;
                                }
                            }

                            if (true == refFlag)
                            {
                                if (true == flag)
                                {
                                    AppendNetwork(appendNetwork, network);
                                    mergeNetworkList.Add(network);
                                }
                                else
                                {
                                    AppendNetwork(trans, network);
                                    flag = true;
                                    appendNetwork = network;
                                }
                            }
                        }

                        // The condition input is checked only when this network does not
                        // already hold the transition, so a network is never merged into itself.
                        if (appendNetwork != network && null != trans.Condition && null != trans.Condition.ConnectionPointIn && null != trans.Condition.ConnectionPointIn.Connections)
                        {
                            // The condition test is a separate block, so in one pass over a
                            // network both the plain input and the condition can cause a match,
                            // and the same network can be appended from either.
                            Boolean refFlag = false;
                            foreach (ConnectionIF connection in trans.Condition.ConnectionPointIn.Connections)
                            {
                                if (true == IsReferenceNetwork(connection.RefLocalId, network, true))
                                {
                                    refFlag = true;
                                    break;
                                }
                            }

                            if (true == refFlag)
                            {
                                if (true == flag)
                                {
                                    AppendNetwork(appendNetwork, network);
                                    mergeNetworkList.Add(network);
                                }
                                else
                                {
                                    AppendNetwork(trans, network);
                                    flag = true;
                                    appendNetwork = network;
                                }
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    AppendNetwork(trans, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(トランジション)終了");
        }
        /// <summary>回路ブロックを作成(選択分岐上端)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkSelectionDivergence(SfcIF sfc, int compSide)
        {
            // Selection divergences follow the step algorithm unchanged, using their single input
            // connection point.
            DebugLog.LogWrite("回路ブロック生成処理(選択分岐上端)開始");

            foreach (SelectionDivergenceIF sd in sfc.SelectionDivergences)
            {
                DebugLog.LogWrite("ローカルID：" + sd.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    if (IsReferencedByNetwork(sd.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(sd, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    if (null != sd.ConnectionPointIn && null != sd.ConnectionPointIn.Connections && false == findFlag)
                    {
                        Boolean refFlag = false;
                        foreach (ConnectionIF connection in sd.ConnectionPointIn.Connections)
                        {
                            if (true == IsReferenceNetwork(connection.RefLocalId, network, false))
                            {
                                refFlag = true;
                                break;
                            }
                        }

                        if (true == refFlag)
                        {
                            if (true == flag)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergeNetworkList.Add(network);
                            }
                            else
                            {
                                AppendNetwork(sd, network);
                                flag = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    AppendNetwork(sd, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(選択分岐上端)終了");
        }
        /// <summary>回路ブロックを作成(選択分岐下端)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkSelectionConvergence(SfcIF sfc, int compSide)
        {
            // Convergences have several input points. Each point is tried in turn, and the first
            // point with a connection into the network decides the match.
            DebugLog.LogWrite("回路ブロック生成処理(選択分岐下端)開始");

            foreach (SelectionConvergenceIF sc in sfc.SelectionConvergences)
            {
                DebugLog.LogWrite("ローカルID：" + sc.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    if (IsReferencedByNetwork(sc.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(sc, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    // This tests the count only. An empty ConnectionPointIns list skips the input
                    // test entirely.
                    if (0 != sc.ConnectionPointIns.Count && false == findFlag)
                    {
                        foreach (ConnectionPointInIF pointIn in sc.ConnectionPointIns)
                        {
                            Boolean refFlag = false;
                            foreach (ConnectionIF connection in pointIn.Connections)
                            {
                                if (true == IsReferenceNetwork(connection.RefLocalId, network, false))
                                {
                                    refFlag = true;
                                    break;
                                }
                            }

                            if (true == refFlag)
                            {
                                if (true == flag)
                                {
                                    AppendNetwork(appendNetwork, network);
                                    mergeNetworkList.Add(network);
                                    // The break leaves the loop over input points, so a network is
                                    // appended at most once per convergence, however many of its
                                    // inputs connect to it.
                                    break;
                                }
                                else
                                {
                                    AppendNetwork(sc, network);
                                    flag = true;
                                    appendNetwork = network;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    AppendNetwork(sc, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(選択分岐下端)終了");
        }
        /// <summary>回路ブロックを作成(並列分岐上端)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkSimultaneousDivergence(SfcIF sfc, int compSide)
        {
            // Simultaneous divergences use the step algorithm with their single input connection
            // point.
            DebugLog.LogWrite("回路ブロック生成処理(並列分岐上端)開始");

            foreach (SimultaneousDivergenceIF sd in sfc.SimultaneousDivergences)
            {
                DebugLog.LogWrite("ローカルID：" + sd.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    if (IsReferencedByNetwork(sd.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(sd, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    if (null != sd.ConnectionPointIn && null != sd.ConnectionPointIn.Connections && false == findFlag)
                    {
                        Boolean refFlag = false;
                        foreach (ConnectionIF connection in sd.ConnectionPointIn.Connections)
                        {
                            if (true == IsReferenceNetwork(connection.RefLocalId, network, false))
                            {
                                refFlag = true;
                                break;
                            }
                        }

                        if (true == refFlag)
                        {
                            if (true == flag)
                            {
                                AppendNetwork(appendNetwork, network);
                                mergeNetworkList.Add(network);
                            }
                            else
                            {
                                AppendNetwork(sd, network);
                                flag = true;
                                appendNetwork = network;
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    AppendNetwork(sd, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(並列分岐上端)終了");
        }
        /// <summary>回路ブロックを作成(並列分岐下端)</summary>
        /// <param name="sfc">SFC回路のLDIF</param>
        /// <param name="compSide">照合元(0)／照合先(1)区分</param>
        protected void 　CreateNetworkSimultaneousConvergence(SfcIF sfc, int compSide)
        {
            // Simultaneous convergences use the multi-input form of the algorithm, the same as
            // selection convergences.
            DebugLog.LogWrite("回路ブロック生成処理(並列分岐下端)開始");

            foreach (SimultaneousConvergenceIF sc in sfc.SimultaneousConvergences)
            {
                DebugLog.LogWrite("ローカルID：" + sc.LocalId.ToString());
                Boolean flag = false;
                NetworkIF appendNetwork = null;
                List<NetworkIF> mergeNetworkList = new List<NetworkIF>();

                foreach (NetworkIF network in sfc.Networks)
                {
                    Boolean findFlag = false;
                    if (IsReferencedByNetwork(sc.LocalId, network, compSide))
                    {
                        if (true == flag)
                        {
                            AppendNetwork(appendNetwork, network);
                            mergeNetworkList.Add(network);
                        }
                        else
                        {
                            AppendNetwork(sc, network);
                            flag = true;
                            appendNetwork = network;
                        }
                        findFlag = true;
                    }

                    if (0 != sc.ConnectionPointIns.Count && false == findFlag)
                    {
                        foreach (ConnectionPointInIF pointIn in sc.ConnectionPointIns)
                        {
                            Boolean refFlag = false;
                            foreach (ConnectionIF connection in pointIn.Connections)
                            {
                                if (true == IsReferenceNetwork(connection.RefLocalId, network, false))
                                {
                                    refFlag = true;
                                    break;
                                }
                            }

                            if (true == refFlag)
                            {
                                if (true == flag)
                                {
                                    AppendNetwork(appendNetwork, network);
                                    mergeNetworkList.Add(network);
                                    break;
                                }
                                else
                                {
                                    AppendNetwork(sc, network);
                                    flag = true;
                                    appendNetwork = network;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (false == flag)
                {
                    AppendNetwork(sc, sfc.Networks);
                    DebugLog.LogWrite("回路ブロック参照なし");
                }

                foreach (NetworkIF mergeNetwork in mergeNetworkList)
                {
                    sfc.Networks.Remove(mergeNetwork);
                }
            }
            DebugLog.LogWrite("回路ブロック生成処理(並列分岐下端)終了");
        }
        /// <summary>指定されたネットワークによって参照されていることを調べる</summary>
        /// <param name="localId">ローカルID</param>
        /// <param name="network">回路ブロック</param>
        /// <param name="needsCheckCommonParts">共通部品も調べるかどうか</param>
        /// <returns>
        /// true  : 参照している。
        /// false : 参照していない。
        /// </returns>
        protected Boolean IsReferenceNetwork(int localId, NetworkIF network, Boolean needsCheckCommonParts)
        {
            // The inherited check for common parts runs only when asked. After it, the network's
            // SFC lists are searched one kind at a time, and the first kind that holds an element
            // with localId answers true. Each search sorts the network's list in place as a side
            // effect.
            if (needsCheckCommonParts && base.IsReferenceNetwork(localId, network))
            {
                return true;
            }

            // The probe object exists only to carry localId into the comparer-based binary search.
            if (null != SearchStep(new StepIF(localId), network.Steps))
            {
                DebugLog.LogWrite("ステップに回路ブロック参照あり");
                return true;
            }
            if (null != SearchActionBlock(new ActionBlockIF(localId), network.ActionBlocks))
            {
                DebugLog.LogWrite("アクションブロックに回路ブロック参照あり");
                return true;
            }
            if (null != SearchTransition(new TransitionIF(localId), network.Transitions))
            {
                DebugLog.LogWrite("トランジションに回路ブロック参照あり");
                return true;
            }
            if (null != SearchSelectionDivergence(new SelectionDivergenceIF(localId), network.SelectionDivergences))
            {
                DebugLog.LogWrite("選択分岐 上端に回路ブロック参照あり");
                return true;
            }
            if (null != SearchSelectionConvergence(new SelectionConvergenceIF(localId), network.SelectionConvergences))
            {
                DebugLog.LogWrite("選択分岐 下端に回路ブロック参照あり");
                return true;
            }
            if (null != SearchSimultaneousDivergence(new SimultaneousDivergenceIF(localId), network.SimultaneousDivergences))
            {
                DebugLog.LogWrite("並列分岐 上端に回路ブロック参照あり");
                return true;
            }
            if (null != SearchSimultaneousConvergence(new SimultaneousConvergenceIF(localId), network.SimultaneousConvergences))
            {
                DebugLog.LogWrite("並列分岐 下端に回路ブロック参照あり");
                return true;
            }
            return false;
        }

        /// <summary>回路ブロックに回路部品を追加する</summary>
        /// <param name="obj">回路部品</param>
        /// <param name="network">回路ブロック</param>
        protected override void AppendNetwork(BaseIF obj, NetworkIF network)
        {
            // The base overload runs first, for its own bookkeeping. The exact runtime type, not
            // an is-test, then picks the typed list, so an object of a type not listed is only
            // seen by the base overload.
            base.AppendNetwork(obj, network);

            if (obj.GetType() == typeof(StepIF))
            {
                network.Steps.Add((StepIF)obj);
            }
            else if (obj.GetType() == typeof(SfcActionBlockIF))
            {
                network.ActionBlocks.Add((ActionBlockIF)obj);
            }
            else if (obj.GetType() == typeof(TransitionIF))
            {
                network.Transitions.Add((TransitionIF)obj);
            }
            else if (obj.GetType() == typeof(SelectionDivergenceIF))
            {
                network.SelectionDivergences.Add((SelectionDivergenceIF)obj);
            }
            else if (obj.GetType() == typeof(SelectionConvergenceIF))
            {
                network.SelectionConvergences.Add((SelectionConvergenceIF)obj);
            }
            else if (obj.GetType() == typeof(SimultaneousDivergenceIF))
            {
                network.SimultaneousDivergences.Add((SimultaneousDivergenceIF)obj);
            }
            else if (obj.GetType() == typeof(SimultaneousConvergenceIF))
            {
                network.SimultaneousConvergences.Add((SimultaneousConvergenceIF)obj);
            }
        }

        /// <summary>回路ブロックに回路ブロックを結合する</summary>
        /// <param name="network1">追加側 回路ブロック</param>
        /// <param name="network2">結合側 回路ブロック</param>
        protected override void AppendNetwork(NetworkIF network1, NetworkIF network2)
        {
            // Merging re-adds each element of network2 to network1 through the element overload,
            // so network1's typed lists and the base's bookkeeping stay consistent. network2
            // itself is left as it is, and callers remove it from sfc.Networks afterwards.
            base.AppendNetwork(network1, network2);

            foreach (BaseIF step in network2.Steps)
            {
                AppendNetwork(step, network1);
            }
            foreach (BaseIF actionblock in network2.ActionBlocks)
            {
                AppendNetwork(actionblock, network1);
            }
            foreach (BaseIF trans in network2.Transitions)
            {
                AppendNetwork(trans, network1);
            }
            foreach (BaseIF sd in network2.SelectionDivergences)
            {
                AppendNetwork(sd, network1);
            }
            foreach (BaseIF sc in network2.SelectionConvergences)
            {
                AppendNetwork(sc, network1);
            }
            foreach (BaseIF sd in network2.SimultaneousDivergences)
            {
                AppendNetwork(sd, network1);
            }
            foreach (BaseIF sc in network2.SimultaneousConvergences)
            {
                AppendNetwork(sc, network1);
            }
        }

        /// <summary>プログラムが持つ全プロジェクトファイルから、回路部品の位置を修正</summary>
        protected override void AdjustmentPosition(ProjectIF project)
        {
            // Only the first POU and its first body are adjusted. A project without either is left
            // unchanged.
            PouIF Pou = project.Types.Pous.FirstOrDefault();
            BodyIF body = (null == Pou) ? null : Pou.Bodies.FirstOrDefault();
            if (null == body)
            {
                return;
            }
            foreach (BlockIF block in body.Sfc.Blocks)
            {
                AdjustmentBlockPosition(block);
            }
            // The loop runs over a ToArray copy so that Remove on the live list is allowed during
            // the loop. Divergences whose Invisible is exactly "true" or "TRUE" are dropped, and
            // any other spelling is kept.
            foreach (SimultaneousDivergenceIF item in body.Sfc.SimultaneousDivergences.ToArray())
            {
                if (null != item.AddData && null != item.AddData.Data && null!= item.AddData.Data.BranchInformation)
                {
                    if ("true" == item.AddData.Data.BranchInformation.Invisible || "TRUE" == item.AddData.Data.BranchInformation.Invisible)
                    {
                        body.Sfc.SimultaneousDivergences.Remove(item);
                    }
                }
            }
            foreach (SelectionDivergenceIF item in body.Sfc.SelectionDivergences.ToArray())
            {
                if (null != item.AddData && null != item.AddData.Data && null != item.AddData.Data.BranchInformation)
                {
                    if ("true" == item.AddData.Data.BranchInformation.Invisible || "TRUE" == item.AddData.Data.BranchInformation.Invisible)
                    {
                        body.Sfc.SelectionDivergences.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// プログラムが持つ全プロジェクトファイルから、回路ブロックの表示領域を計算
        /// </summary>
        protected override void SetNetworkRegion(ProjectIF project)
        {
            foreach (PouIF pou in project.Types.Pous)
            {
                // Each POU's first-body network list is passed to the inherited list overload,
                // which is expected to call the per-network override below.
                CalcNetworkRegion(pou.Bodies.FirstOrDefault().Sfc.Networks);
            }
        }

        /// <summary>回路ブロック全体の表示領域のサイズを計算</summary>
        /// <param name="network">対象回路ブロック</param>
        protected override void CalcNetworkRegion(NetworkIF network)
        {
            // After the base part, the region grows to hold each SFC element's original box and
            // every routing point of its input connections.
            base.CalcNetworkRegion(network);

            foreach (StepIF step in network.Steps)
            {
                CalcNetworkRegion(network, step.Position.OriginalX, step.Position.OriginalY, step.OriginalWidth, step.OriginalHeight);
                if (null != step.ConnectionPointIn && null != step.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in step.ConnectionPointIn.Connections)
                    {
                        // Step connections marked invisible do not widen the region. The
                        // comparison lower-cases Invisible with the application's culture, so
                        // "True" and "TRUE" also count as invisible.
                        if("true" != connection.AddData.Data.ConnectionInformation.Invisible.ToLower(GXW3CultureInfo.CurrentCulture))
                        {
                            foreach(PositionIF position in connection.Positions)
                                CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                        }
                    }
                }
            }
            foreach (ActionBlockIF actionBlock in network.ActionBlocks)
            {
                CalcNetworkRegion(network, actionBlock.Position.OriginalX, actionBlock.Position.OriginalY, actionBlock.OriginalWidth, actionBlock.OriginalHeight);
                if (null != actionBlock.ConnectionPointIn && null != actionBlock.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in actionBlock.ConnectionPointIn.Connections)
                    {
                        foreach(PositionIF position in connection.Positions)
                            CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                    }
                }
            }
            foreach (TransitionIF trans in network.Transitions)
            {
                CalcNetworkRegion(network, trans.Position.OriginalX, trans.Position.OriginalY, trans.OriginalWidth, trans.OriginalHeight);
                if (null != trans.ConnectionPointIn && null != trans.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in trans.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                            CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                    }
                }
            }
            foreach (SelectionDivergenceIF selectionDivergence in network.SelectionDivergences)
            {
                CalcNetworkRegion(network, selectionDivergence.Position.OriginalX, selectionDivergence.Position.OriginalY, selectionDivergence.OriginalWidth, selectionDivergence.OriginalHeight);
                if (null != selectionDivergence.ConnectionPointIn && null != selectionDivergence.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in selectionDivergence.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                            CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                    }
                }
            }
            foreach (SelectionConvergenceIF selectionConvergence in network.SelectionConvergences)
            {
                CalcNetworkRegion(network, selectionConvergence.Position.OriginalX, selectionConvergence.Position.OriginalY, selectionConvergence.OriginalWidth, selectionConvergence.OriginalHeight);
                // Convergences may have several input points. Points whose Connections is null are
                // skipped here.
                if (0 != selectionConvergence.ConnectionPointIns.Count)
                {
                    foreach (ConnectionPointInIF pointIn in selectionConvergence.ConnectionPointIns)
                    {
                        if (null != pointIn.Connections)
                        {
                            foreach (ConnectionIF connection in pointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                    CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                            }
                        }
                    }
                }
            }
            foreach (SimultaneousDivergenceIF simultaneousDivergence in network.SimultaneousDivergences)
            {
                CalcNetworkRegion(network, simultaneousDivergence.Position.OriginalX, simultaneousDivergence.Position.OriginalY, simultaneousDivergence.OriginalWidth, simultaneousDivergence.OriginalHeight);
                if (null != simultaneousDivergence.ConnectionPointIn && null != simultaneousDivergence.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in simultaneousDivergence.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                            CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                    }
                }
            }
            foreach (SimultaneousConvergenceIF simultaneousConvergence in network.SimultaneousConvergences)
            {
                CalcNetworkRegion(network, simultaneousConvergence.Position.OriginalX, simultaneousConvergence.Position.OriginalY, simultaneousConvergence.OriginalWidth, simultaneousConvergence.OriginalHeight);
                if (0 != simultaneousConvergence.ConnectionPointIns.Count)
                {
                    foreach (ConnectionPointInIF pointIn in simultaneousConvergence.ConnectionPointIns)
                    {
                        if (null != pointIn.Connections)
                        {
                            foreach (ConnectionIF connection in pointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                    CalcNetworkRegion(network, position.OriginalX, position.OriginalY);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// プログラムが持つ回路ブロック内の回路部品の始点座標を計算
        /// </summary>
        protected override void CalcNetworkLocalPosition(NetworkIF network)
        {
            // After the base part, every SFC element's position and every routing point, including
            // a transition's condition input, is converted with CalcLocalPosition against the
            // network's OriginalX and OriginalY.
            base.CalcNetworkLocalPosition(network);

            foreach (StepIF step in network.Steps)
            {
                step.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (null != step.ConnectionPointIn && null != step.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in step.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (ActionBlockIF actionBlock in network.ActionBlocks)
            {
                actionBlock.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (null != actionBlock.ConnectionPointIn && null != actionBlock.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in actionBlock.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (TransitionIF trans in network.Transitions)
            {
                trans.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (null != trans.ConnectionPointIn && null != trans.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in trans.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
                if (null != trans.Condition && null != trans.Condition.ConnectionPointIn && null != trans.Condition.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in trans.Condition.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (SelectionDivergenceIF selectionDivergence in network.SelectionDivergences)
            {
                selectionDivergence.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (null != selectionDivergence.ConnectionPointIn && null != selectionDivergence.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in selectionDivergence.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (SelectionConvergenceIF selectionConvergence in network.SelectionConvergences)
            {
                selectionConvergence.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (0 != selectionConvergence.ConnectionPointIns.Count)
                {
                    foreach (ConnectionPointInIF pointIn in selectionConvergence.ConnectionPointIns)
                    {
                        if (null != pointIn.Connections)
                        {
                            foreach (ConnectionIF connection in pointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                                }
                            }
                        }
                    }
                }
            }
            foreach (SimultaneousDivergenceIF simultaneousDivergence in network.SimultaneousDivergences)
            {
                simultaneousDivergence.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (null != simultaneousDivergence.ConnectionPointIn && null != simultaneousDivergence.ConnectionPointIn.Connections)
                {
                    foreach (ConnectionIF connection in simultaneousDivergence.ConnectionPointIn.Connections)
                    {
                        foreach (PositionIF position in connection.Positions)
                        {
                            position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                        }
                    }
                }
            }
            foreach (SimultaneousConvergenceIF simultaneousConvergence in network.SimultaneousConvergences)
            {
                simultaneousConvergence.Position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                if (0 != simultaneousConvergence.ConnectionPointIns.Count)
                {
                    foreach (ConnectionPointInIF pointIn in simultaneousConvergence.ConnectionPointIns)
                    {
                        if (null != pointIn.Connections)
                        {
                            foreach (ConnectionIF connection in pointIn.Connections)
                            {
                                foreach (PositionIF position in connection.Positions)
                                {
                                    position.CalcLocalPosition(network.OriginalX, network.OriginalY);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ソートのための情報を作成
        /// </summary>
        protected override void MakeLcsString(SizeIF obj, Dictionary<int, SizeIF> dic)
        {
            // Three strings are built for each part. The strict one and the compare string use the
            // network's part-id dictionary, and the loose one does not. CompareString is what
            // DoDiffCheckPart later compares to decide between changed and unchanged.
            obj.MakeLcsStringStrict(dic);
            obj.MakeLcsStringLoose();
            obj.MakeCompareString(dic);
        }

        /// <summary>回路ブロック内の回路部品を出力順にソート</summary>
        /// <param name="network">回路ブロック</param>
        private void SortNetworkParts(NetworkIF network)
        {
            // ステップ＆トランジション＆アクションブロックがあるか？
            var descr = network.Parts.Where(x => x is StepIF || x is TransitionIF);
            // The presence of any step or transition selects SFC ordering. Otherwise the parts are
            // ordered as FBD, and a single part, or none, is left as it is.
            if ((null != descr) && (0 < descr.Count()))
            {
                SortSfcNetworkParts(network);
            }
            else
            {
                if (1 < network.Parts.Count)
                {
                    SortFbdNetworkParts(network);
                }
            }
        }

        /// <summary>回路ブロック内の回路部品を逐次型の順にソート</summary>
        /// <param name="network">回路ブロック</param>
        private void SortSfcNetworkParts(NetworkIF network)
        {
            // The sort keys come only from the SFC elements other than action blocks. Action
            // blocks and FBD parts are placed later, beside the step or transition that owns them.
            List<SizeIF> main = network.Parts.Where(x => (x.PartsCategory == BaseIF.Category.Sfc) && !(x is ActionBlockIF)).ToList();

            foreach (SizeIF item in main)
            {
                if (item is StepIF)
                {
                    // Steps are keyed by their centre, transitions by their half height and branch
                    // elements by their left edge, so that elements of different shapes line up on
                    // a comparable axis before the sort.
                    item.Position.SetSortKeyPosition(PositionIF.SortKeyKind.Center, item.OriginalWidth, item.OriginalHeight, 5, 5);
                }
                else if (item is TransitionIF)
                {
                    item.Position.SetSortKeyPosition(PositionIF.SortKeyKind.HalfHeight, item.OriginalWidth, item.OriginalHeight, 5, 5);
                }
                else
                {
                    item.Position.SetSortKeyPosition(PositionIF.SortKeyKind.Left, item.OriginalWidth, item.OriginalHeight, 5, 5);
                }
            }

            SizeIFCompareSortAxis sortAxis = new SizeIFCompareSortAxis();
            main.Sort(sortAxis);

            // The walk goes backwards so that each InsertRange only shifts items already handled.
            // For example, sorted [S1, T1, S2], where S1 owns A1 and A2 and T1 owns F1, becomes
            // [S1, A1, A2, T1, F1, S2].
            for (int idx = main.Count - 1; 0 <= idx; idx--)
            {
                SizeIF item = main[idx];
                if (item is StepIF && 0 < (item as StepIF).ActionBlocks.Count)
                {
                    main.InsertRange(idx + 1, (item as StepIF).ActionBlocks);
                }
                else if (item is TransitionIF && 0 < (item as TransitionIF).FbdParts.Count)
                {
                    main.InsertRange(idx + 1, (item as TransitionIF).FbdParts);
                }
            }

            // Parts is replaced by this list, so an action block not owned by a step, or an FBD
            // part not owned by a transition, is no longer in the network's Parts.
            network.Parts = main;
        }

        /// <summary>回路ブロック内の回路部品を出力順にソート</summary>
        /// <param name="network">回路ブロック</param>
        private void SortFbdNetworkParts(NetworkIF network)
        {
            // Only FBD-category parts with a LocalId of 0 or more take part, so any other part is
            // dropped from Parts by the replacement below.
            List<PartsRefInfo> partsRefInfos = CreateFbdPartsRefInfo(network);

            List<PartsRefInfo> sortedRefInfos = SortFbdPartsInExecutionOrder(partsRefInfos);

            List<SizeIF> sortedParts = new List<SizeIF>();
            foreach (PartsRefInfo refInfo in sortedRefInfos)
            {
                sortedParts.Add(refInfo.Parts);
            }
            network.Parts = sortedParts;
        }

        /// <summary>プログラムが持つ回路部品のリストを作成</summary>
        protected override void ColectAllParts(ProjectIF project)
        {
            // For each POU, every network is processed in list order and its sorted parts are
            // appended to Sfc.Parts. The concatenation is the sequence the strict LCS compares. A
            // POU without a body ends the loop for all later POUs as well.
            foreach (PouIF pou in project.Types.Pous)
            {
                BodyIF body = pou.Bodies.FirstOrDefault();
                if (null == body)
                {
                    return;
                }
                SfcIF sfc = body.Sfc;
                foreach (NetworkIF network in sfc.Networks)
                {
                    foreach (SizeIF part in network.Parts)
                    {
                        // The LCS strings are built before MakeChildPartsList and the sort, so
                        // each part present at this point gets its strings, even if sorting later
                        // drops it from Parts.
                        MakeLcsString(part, network.PartIdDic);
                    }
                    MakeChildPartsList(network);
                    SortNetworkParts(network);
                    sfc.Parts.AddRange(network.Parts);
                }
            }
        }

        /// <summary>
        /// SortSfcNetworkParts reads the ownership lists built here (step action blocks and
        /// transition FBD parts), so this must run before sorting.
        /// </summary>
        protected void MakeChildPartsList(NetworkIF network)
        {
            if (0 < network.Steps.Count)
            {
                this.SetActionBlockToStep(network);
            }

            if (0 < network.Transitions.Count)
            {
                this.SetFbdPartsToTransition(network);
            }
        }

        protected void SetActionBlockToStep(NetworkIF network)
        {
            // Action blocks with a negative LocalId are left out of the ref infos, so they are
            // never attached to a step.
            List<PartsRefInfo> actionBlockRefInfos = CreateActionBlockPartsRefInfo(network);

            SetActionBlockPartsToStep(network, actionBlockRefInfos);
        }

        protected List<PartsRefInfo> CreateActionBlockPartsRefInfo(NetworkIF network)
        {
            List<PartsRefInfo> actionBlockRefInfos = new List<PartsRefInfo>();

            foreach (SizeIF part in network.Parts.Where(x => x is ActionBlockIF))
            {
                PartsRefInfo refInfo = part.GetPartsRefInfo();
                if (0 <= refInfo.LocalId)
                {
                    actionBlockRefInfos.Add(refInfo);
                }
            }

            return actionBlockRefInfos;
        }

        protected void SetActionBlockPartsToStep(NetworkIF network, List<PartsRefInfo> partsRefs)
        {
            // Each step collects every action block whose references include the step's LocalId,
            // top to bottom by Y. An action block that references two steps is added to both of
            // them.
            foreach (StepIF step in network.Parts.Where(x => x is StepIF))
            {
                IOrderedEnumerable<PartsRefInfo> refActionBlocks =
                    partsRefs.Where(x => x.RefLocalIds.Contains(step.LocalId)).
                    OrderBy(y => y.Parts.Position.Y);

                if (refActionBlocks != null && 0 < refActionBlocks.Count())
                {
                    foreach (PartsRefInfo refActionBlock in refActionBlocks)
                    {
                        step.ActionBlocks.Add(refActionBlock.Parts as ActionBlockIF);
                    }
                }
            }
        }

        protected void SetFbdPartsToTransition(NetworkIF network)
        {
            // Connected FBD parts are grouped first, so that a transition which references one
            // part of a group receives the whole group.
            List<PartsRefInfo> fbdRefInfos = CreateFbdPartsRefInfo(network);

            MakePartsGroup(fbdRefInfos);

            SetFbdPartsToTransition(network, fbdRefInfos);
        }

        protected List<PartsRefInfo> CreateFbdPartsRefInfo(NetworkIF network)
        {
            List<PartsRefInfo> refInfos = new List<PartsRefInfo>();

            foreach (SizeIF part in network.Parts.Where(x => x.PartsCategory == BaseIF.Category.Fbd))
            {
                PartsRefInfo refInfo = part.GetPartsRefInfo();
                if (0 <= refInfo.LocalId)
                {
                    refInfos.Add(refInfo);
                }
            }

            return refInfos;
        }

        protected void SetFbdPartsToTransition(NetworkIF network, List<PartsRefInfo> partsRefs)
        {
            // For each transition that references any FBD part, the groups of the parts it
            // references directly are looked up, and every part in those groups is attached in
            // execution order. For example, if a transition references part 20 of group 2 and
            // parts 18, 19 and 20 are in group 2, all three are attached.
            foreach (PartsRefInfo transRefInfo in CreateTransitionPartsRefInfo(network))
            {
                if (0 != transRefInfo.RefLocalIds.Count)
                {
                    IEnumerable<Int32> groupIds =
                        partsRefs.Where(x => transRefInfo.RefLocalIds.Contains(x.LocalId)).
                        Select(y => y.GroupId);
                    List<PartsRefInfo> groupedFbdRefInfos = partsRefs.Where(x => groupIds.Contains(x.GroupId)).
                        Distinct().ToList();
                    if (0 != groupedFbdRefInfos.Count())
                    {
                        List<PartsRefInfo> sortedRefInfos = SortFbdPartsInExecutionOrder(groupedFbdRefInfos);

                        TransitionIF transIfObj = transRefInfo.Parts as TransitionIF;
                        foreach (PartsRefInfo refInfo in sortedRefInfos)
                        {
                            transIfObj.FbdParts.Add(refInfo.Parts);
                        }
                    }
                }
            }
        }

        protected List<PartsRefInfo> SortFbdPartsInExecutionOrder(List<PartsRefInfo> fbdRefInfos)
        {
            // Parts with an execution order come first, in ascending order. Unordered parts are
            // then inserted one at a time, lowest LocalId first, relative to the ordered parts
            // they are linked to.
            List<PartsRefInfo> sortedRefInfos = fbdRefInfos.Where(x => x.ExecutionOrderId != PartsRefInfo.UnsetOrderId).
                OrderBy(y => y.ExecutionOrderId).ToList();
            foreach (PartsRefInfo connector in fbdRefInfos.Where(x => x.ExecutionOrderId == PartsRefInfo.UnsetOrderId).OrderBy(y => y.LocalId))
            {
                try
                {
                    if (0 < connector.RefLocalIds.Count)   // Connectorの場合
                    {
                        // A part that references others is placed just after the last entry that
                        // has the highest order among the parts it references. For example, with
                        // A(1), B(2), C(3) and a connector referencing B, the result is A, B,
                        // connector, C.
                        int orderId = sortedRefInfos.Where(x => connector.RefLocalIds.Contains(x.LocalId)).
                            Max(y => y.ExecutionOrderId);
                        var refInfo = sortedRefInfos.Where(x => x.ExecutionOrderId == orderId).Last();
                        sortedRefInfos.Insert(sortedRefInfos.IndexOf(refInfo) + 1, connector);
                    }
                    else
                    {
                        // A part that references nothing is placed just before the first entry
                        // that has the lowest order among the parts referencing it, so its value
                        // is in place before its first consumer.
                        int orderId = sortedRefInfos.Where(x => x.RefLocalIds.Contains(connector.LocalId)).
                            Min(y => y.ExecutionOrderId);
                        var refInfo = sortedRefInfos.Where(x => x.ExecutionOrderId == orderId).First();
                        sortedRefInfos.Insert(sortedRefInfos.IndexOf(refInfo), connector);
                    }
                }
                catch
                {
                    // When no linked entry exists, Max or Min on an empty sequence throws
                    // InvalidOperationException, and the part goes to the front instead.
                    sortedRefInfos.Insert(0, connector);
                }
            }
            return sortedRefInfos;
        }

        protected List<PartsRefInfo> CreateTransitionPartsRefInfo(NetworkIF network)
        {
            List<PartsRefInfo> transitionRefInfos = new List<PartsRefInfo>();

            foreach (SizeIF part in network.Parts.Where(x => x is TransitionIF))
            {
                PartsRefInfo refInfo = part.GetPartsRefInfo();
                if (0 <= refInfo.LocalId)
                {
                    transitionRefInfos.Add(refInfo);
                }
            }

            return transitionRefInfos;
        }

        protected void MakePartsGroup(List<PartsRefInfo> partsRefs)
        {
            Int32 groupId = 1;  // 0は未設定扱いにする
            foreach (PartsRefInfo partsRef in partsRefs)
            {
                // connectedParts is the set of parts that reference this part. Together with the
                // relabelling below, parts linked by a reference in either direction, directly or
                // through others, are merged into one group id.
                IEnumerable<PartsRefInfo> connectedParts = partsRefs.Where(x => x.RefLocalIds.Contains(partsRef.LocalId));
                if (null != connectedParts)
                {
                    Int32 localGroupId = 0;
                    try
                    {
                        // The smallest group already used by a referencing part wins. If none has
                        // a group, Min throws on the empty sequence and the catch chooses a new id
                        // or the part's own id.
                        localGroupId = connectedParts.Where(x => x.GroupId != PartsRefInfo.UnsetGroupId).Min(y => y.GroupId);
                    }
                    catch
                    {
                        if (PartsRefInfo.UnsetGroupId == partsRef.GroupId)
                        {
                            // A new id is taken only when this part has no group yet. For example,
                            // the first such part gets 1 and the next unconnected part gets 2.
                            localGroupId = groupId;
                            groupId++;
                        }
                        else
                        {
                            localGroupId = partsRef.GroupId;
                        }
                    }

                    foreach (PartsRefInfo connectedPart in connectedParts)
                    {
                        // A referencing part in another group causes that whole group to be
                        // relabelled, so two groups that meet through this part become one.
                        if (localGroupId != connectedPart.GroupId)
                        {
                            if (PartsRefInfo.UnsetGroupId == connectedPart.GroupId)
                            {
                                connectedPart.GroupId = localGroupId;
                            }
                            else
                            {
                                UpdatePartsGroupId(partsRefs, connectedPart.GroupId, localGroupId);
                            }
                        }
                    }

                    // This part either takes the chosen id or, if it already had a group, moves
                    // that whole group to the chosen id.
                    if (PartsRefInfo.UnsetGroupId == partsRef.GroupId)
                    {
                        partsRef.GroupId = localGroupId;
                    }
                    else
                    {
                        UpdatePartsGroupId(partsRefs, partsRef.GroupId, localGroupId);
                    }
                }
            }
        }

        protected void UpdatePartsGroupId(List<PartsRefInfo> partsRefs, Int32 srcGroupId, Int32 dstGroupId)
        {
            // Only the GroupId property changes, not the list, so relabelling while enumerating
            // the Where result is allowed. Every entry that had srcGroupId now has dstGroupId.
            foreach (PartsRefInfo partsRef in partsRefs.Where(x => x.GroupId == srcGroupId))
            {
                partsRef.GroupId = dstGroupId;
            }
        }

        /// <summary>差分結果を代入する</summary>
        /// <param name="project">Projectファイルのインタフェース</param>
        protected override void SetDiffResult(ProjectIF project)
        {
            foreach (PouIF pou in project.Types.Pous)
            {
                // A POU's DiffType is 1 as soon as any of its aligned networks differs, and 0
                // otherwise.
                pou.DiffType = this.SetDiffResultNetwork(pou.Bodies.FirstOrDefault().Sfc);
            }
        }

        protected override int SetDiffResultNetwork(LdIF ld)
        {
            // The tests run in a fixed priority: blank, then added, then deleted, and only then
            // match or change. A network that passes an earlier test never reaches the later ones.
            int result = 0;
            foreach (NetworkIF network in ld.AlignedNetworks)
            {
                if (IsBlankNetwork(network))
                {
                    network.DiffType = 3;           //BLANK or 余白
                    result = 1;
                }
                else if (IsAppendNetwork(network))
                {
                    network.DiffType = 8;           //追加
                    result = 1;
                }
                else if (IsDeleteNetwork(network))
                {
                    network.DiffType = 4;           //削除
                    result = 1;
                }
                else
                {
                    // IsMatchNetwork decides between unchanged (0) and changed (1). Only a change
                    // raises the POU-level result.
                    network.DiffType = IsMatchNetwork(network) ? 0 : 1;
                    if (network.DiffType != 0)
                    {
                        result = 1;
                    }
                }
            }

            return result;
        }

        /// <summary>回路ブロックを縦に整列する</summary>
        protected override void AlignmentVertically()
        {
            foreach (PouIF pou in this.SrcProjectIf.Types.Pous)
            {
                // Every source POU must have a PairPou with a first body, because the aligning
                // helper receives both Sfc objects.
                this.AlignmentVerticallyAlgo(pou.Bodies.FirstOrDefault().Sfc, pou.PairPou.Bodies.FirstOrDefault().Sfc);
            }
        }
        
        /// <summary>変更点を検出する</summary>
        protected override void DoDiffCheck()
        {
            DebugLog.LogWrite("差分チェック開始");
            // The inherited POU-level check runs first. POUs whose DiffType is 8 are skipped
            // below, because they have no destination counterpart to compare parts with.
            DoDiffCheckPOU(this.SrcProjectIf.Types.Pous, this.DestProjectIf.Types.Pous);

            foreach (PouIF pou in this.SrcProjectIf.Types.Pous)
            {
                DebugLog.LogWrite("Program：" + pou.Name);
                if (8 != pou.DiffType)
                {
                    PouIF pairPou = pou.PairPou;
                    this.DoDiffCheckPart(pou.Bodies.FirstOrDefault().Sfc, pairPou.Bodies.FirstOrDefault().Sfc);
                }
            }
            DebugLog.LogWrite("差分チェック終了");
        }

        /// <summary>回路部品の変更点を検出する</summary>
        /// <param name="srcLd">照合元回路のLDIF</param>
        /// <param name="dstLd">照合先回路のLDIF</param>
        protected override void DoDiffCheckPart(LdIF srcLd, LdIF dstLd)
        {
            DebugLog.LogWrite("回路部品差分チェック処理開始");
            // Source parts are classified first and destination parts second. For example, with P1
            // paired and equal, P2 paired and different, P3 unpaired, and D4 unpaired on the
            // destination, P1 gets 0, P2 and its partner get 1, P3 gets 8 and D4 gets 4. The
            // counters end at changed 1, added 1, deleted 1 and unmatched 3.
            foreach (SizeIF srcPart in srcLd.Parts)
            {
                if (!this.CheckEnableCompareObject(srcPart))
                {
                    continue;
                }

                SizeIF dstPart = srcPart.PairPart;
                if (null == dstPart)
                {
                    srcPart.DiffType = 8;   // 追加
                    srcLd.AddedNum++;
                    srcLd.UnmatchNum++;
                }
                else
                {
                    // Parts that are paired are compared only by CompareString. Position and the
                    // LCS strings play no part at this stage.
                    if (srcPart.CompareString != dstPart.CompareString)
                    {
                        srcPart.DiffType = 1;   // 変更
                        dstPart.DiffType = 1;   // 変更
                        srcLd.ChangedNum++;
                        srcLd.UnmatchNum++;
                    }
                    else
                    {
                        srcPart.DiffType = 0;   // 変更無
                        dstPart.DiffType = 0;   // 変更無
                    }
                }
            }
            foreach (SizeIF dstPart in dstLd.Parts)
            {
                if (this.CheckEnableCompareObject(dstPart))
                {
                    // Destination parts that have a pair were already marked by the source loop,
                    // so only unpaired ones are handled here.
                    if (null == dstPart.PairPart)
                    {
                        dstPart.DiffType = 4;   // 削除
                        srcLd.DeletedNum++;
                        srcLd.UnmatchNum++;
                    }
                }
            }
            DebugLog.LogWrite("回路部品差分チェック処理終了");
        }

        /// <summary>オブジェクトが処理対象か返します。</summary>
        /// <param name="obj">調査対象オブジェクト</param>
        private Boolean CheckEnableCompareObject(SizeIF obj)
        {
            // The four branch element kinds are never counted or marked. Their DiffType keeps
            // whatever value it had before this check.
            if ((obj is SelectionConvergenceIF)
                || (obj is SelectionDivergenceIF)
                || (obj is SimultaneousConvergenceIF)
                || (obj is SimultaneousDivergenceIF))
            {
                return false;
            }
            return true;
        }

        /// <summary>回路ブロック指定されたステップが回路に含まれているかどうかチェックする</summary>
        protected StepIF SearchStep(StepIF step, List<StepIF> steps)
        {
            // The list is sorted in place on every call, which reorders the network's Steps as a
            // side effect. A negative BinarySearch result means no match. With duplicate keys, any
            // one of the equal elements may be returned.
            StepIFCompare compararer = new StepIFCompare();
            steps.Sort(compararer);
            int idx = steps.BinarySearch(step, compararer);
            if (0 > idx)
            {
                return null;
            }
            return steps[idx];
        }

        /// <summary>回路ブロック指定されたアクションブロックが回路に含まれているかどうかチェックする</summary>
        protected ActionBlockIF SearchActionBlock(ActionBlockIF actionBlock, List<ActionBlockIF> actionBlocks)
        {
            // Same pattern as SearchStep: the network's ActionBlocks list is reordered in place.
            ActionBlockIFCompare compare = new ActionBlockIFCompare();
            actionBlocks.Sort(compare);
            int idx = actionBlocks.BinarySearch(actionBlock, compare);
            if (0 > idx)
            {
                return null;
            }
            return actionBlocks[idx];
        }

        /// <summary>回路ブロック指定されたトランジションが回路に含まれているかどうかチェックする</summary>
        protected TransitionIF SearchTransition(TransitionIF transition, List<TransitionIF> transitions)
        {
            TransitionIFCompare compare = new TransitionIFCompare();
            transitions.Sort(compare);
            int idx = transitions.BinarySearch(transition, compare);
            if (0 > idx)
            {
                return null;
            }
            return transitions[idx];
        }

        /// <summary>回路ブロック指定された選択分岐上端が回路に含まれているかどうかチェックする</summary>
        protected SelectionDivergenceIF SearchSelectionDivergence(SelectionDivergenceIF selectionDivergence, List<SelectionDivergenceIF> selectionDivergences)
        {
            // Both divergence kinds share one comparer, and both convergence kinds share another.
            // Each search still sorts the list it is given in place.
            DivergenceIFCompare compare = new DivergenceIFCompare();
            selectionDivergences.Sort(compare);
            int idx = selectionDivergences.BinarySearch(selectionDivergence, compare);
            if (0 > idx)
            {
                return null;
            }
            return selectionDivergences[idx];
        }

        /// <summary>回路ブロック指定された選択分岐下端が回路に含まれているかどうかチェックする</summary>
        protected SelectionConvergenceIF SearchSelectionConvergence(SelectionConvergenceIF selectionConvergence, List<SelectionConvergenceIF> selectionConvergences)
        {
            ConvergenceIFCompare compare = new ConvergenceIFCompare();
            selectionConvergences.Sort(compare);
            int idx = selectionConvergences.BinarySearch(selectionConvergence, compare);
            if (0 > idx)
            {
                return null;
            }
            return selectionConvergences[idx];
        }

        /// <summary>回路ブロック指定された並列分岐上端が回路に含まれているかどうかチェックする</summary>
        protected SimultaneousDivergenceIF SearchSimultaneousDivergence(SimultaneousDivergenceIF simultaneousDivergence, List<SimultaneousDivergenceIF> simultaneousDivergences)
        {
            DivergenceIFCompare compare = new DivergenceIFCompare();
            simultaneousDivergences.Sort(compare);
            int idx = simultaneousDivergences.BinarySearch(simultaneousDivergence, compare);
            if (0 > idx)
            {
                return null;
            }
            return simultaneousDivergences[idx];
        }

        /// <summary>回路ブロック指定された並列分岐下端が回路に含まれているかどうかチェックする</summary>
        protected SimultaneousConvergenceIF SearchSimultaneousConvergence(SimultaneousConvergenceIF simultaneousConvergence, List<SimultaneousConvergenceIF> simultaneousConvergences)
        {
            ConvergenceIFCompare compare = new ConvergenceIFCompare();
            simultaneousConvergences.Sort(compare);
            int idx = simultaneousConvergences.BinarySearch(simultaneousConvergence, compare);
            if (0 > idx)
            {
                return null;
            }
            return simultaneousConvergences[idx];
        }

        /// <summary>1つのプログラムのLdIFを取得する</summary>
        protected override LdIF GetTargetLdIf(ProjectIF projectIf)
        {
            try
            {
                // First throws when there are no POUs or no bodies, and the catch turns that into
                // null, as it does for a null Types.
                return projectIf.Types.Pous.First().Bodies.First().Sfc;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>子要素ツリーを作成する</summary>
        /// <param name="ldIf">ldIF</param>
        /// <param name="compSide">照合元／先</param>
        protected override void CreateChildrenTree(LdIF ldIf, Int32 compSide)
        {
            // The base relations come first. The SFC ones are then added to the tree for the side
            // given: 0 selects the source tree, and any other value the destination tree.
            base.CreateChildrenTree(ldIf, compSide);

            SfcIF sfc = ldIf as SfcIF;
            if (null == sfc)
            {
                return;
            }

            Dictionary<Int32, HashSet<Int32>> childrenTree;
            if (0 == compSide)
            {
                childrenTree = this.SrcChildrenTree;
            }
            else
            {
                childrenTree = this.DstChildrenTree;
            }
            foreach (StepIF obj in sfc.Steps)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    // Each id that the element references is recorded with the element's own
                    // LocalId as the second argument. The same pattern repeats for every SFC
                    // element kind below.
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
            foreach (ActionBlockIF obj in sfc.ActionBlocks)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
            foreach (TransitionIF obj in sfc.Transitions)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
            foreach (SelectionDivergenceIF obj in sfc.SelectionDivergences)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
            foreach (SelectionConvergenceIF obj in sfc.SelectionConvergences)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
            foreach (SimultaneousDivergenceIF obj in sfc.SimultaneousDivergences)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
            foreach (SimultaneousConvergenceIF obj in sfc.SimultaneousConvergences)
            {
                foreach (Int32 localId in obj.GetRefLocalId())
                {
                    SetChildrenTree(localId, obj.LocalId, ref childrenTree);
                }
            }
        }

        /// <summary>差分前に回路ブロックの表示順を決める(SFC特有の整列を行う)</summary>
        /// <param name="project">整列対象のDIF</param>
        protected override void SortNetworks(ProjectIF project)
        {
            foreach (PouIF pou in project.Types.Pous)
            {
                // The POU's network list is replaced by the list that the inherited SortNetwork
                // returns, not sorted in place.
                pou.Bodies.FirstOrDefault().Sfc.Networks = SortNetwork(pou.Bodies.FirstOrDefault().Sfc.Networks);
            }
        }

        /// <summary>比較側を合わせる</summary>
        protected override void SetCompareSide(ProjectIF project, Int32 compSide)
        {
            // The side is stamped on the project, each POU and each network of its first body. The
            // parts are not stamped here.
            project.CompSide = compSide;
            foreach (PouIF pou in project.Types.Pous)
            {
                pou.CompSide = compSide;
                foreach (NetworkIF network in pou.Bodies.FirstOrDefault().Sfc.Networks)
                {
                    network.CompSide = compSide;
                }
            }
        }

        /// <summary>対象回路に指定されたネットワークを探す</summary>
        protected override void SetJumpedNetwork(ProjectIF project)
        {
            foreach (PouIF pou in project.Types.Pous)
            {
                SfcIF sfc = pou.Bodies.FirstOrDefault().Sfc;
                // The first aligned network becomes the jump target. With no aligned networks,
                // JumpedNetwork is left unchanged.
                if (0 < sfc.AlignedNetworks.Count)
                {
                    sfc.JumpedNetwork = sfc.AlignedNetworks.FirstOrDefault();
                }
            }
        }

        /// <summary>LCSによるプログラム間の回路ブロック差分比較処理</summary>
        /// <returns>差分情報</returns>
        protected override int DoDiffByLcs()
        {
            // Only SourcePou and its PairPou are compared, so the strict LCS runs over the two
            // whole-program part sequences built by ColectAllParts.
            PouIF pou = this.SourcePou;
            PouIF pairPou = pou.PairPou;
            List<SizeIF> srcObject = pou.Bodies.FirstOrDefault().Sfc.Parts;
            List<SizeIF> dstObject = pairPou.Bodies.FirstOrDefault().Sfc.Parts;
            DoDiffByLcs(srcObject, dstObject, BaseIF.LcsStrictCompareMethod);

            List<NetworkIF> srcNetworks = pou.Bodies.FirstOrDefault().Sfc.Networks;
            foreach (NetworkIF srcNetwork in srcNetworks)
            {
                MakePairNetworkPriorityOrder(srcNetwork);
            }
            List<NetworkIF> destNetworks = pairPou.Bodies.FirstOrDefault().Sfc.Networks;
            foreach (NetworkIF destNetwork in destNetworks)
            {
                MakePairNetworkPriorityOrder(destNetwork);
            }

            // A source network pairs with the first candidate in its table, best first, whose own
            // table ranks this source network at the top. For example, if S1 has {D2:5, D1:2} and
            // D2 ranks S1 first, then S1 and D2 pair. If D2 ranks S3 first, S1 tries D1 next. Each
            // destination network names only one top source, so no destination is paired twice by
            // this loop.
            foreach (NetworkIF srcNetwork in srcNetworks)
            {
                if (null == srcNetwork.PairNetworkPriorityOrderTable)
                {
                    continue;
                }
                foreach (KeyValuePair<Int32, Int32> srcPriority in srcNetwork.PairNetworkPriorityOrderTable)
                {
                    Int32 dstNo = srcPriority.Key;
                    NetworkIF dstNetwork = SearchNetwork(dstNo, destNetworks);
                    if (null == dstNetwork)
                    {
                        continue;
                    }
                    if (null == dstNetwork.PairNetworkPriorityOrderTable)
                    {
                        continue;
                    }
                    // First() is the destination network's best candidate, which is the source
                    // network holding most of its paired parts.
                    Int32 srcNo = dstNetwork.PairNetworkPriorityOrderTable.First().Key;
                    if (srcNetwork.No == srcNo)
                    {
                        srcNetwork.PairNetwork = dstNetwork;
                        dstNetwork.PairNetwork = srcNetwork;
                        break;
                    }
                }
            }

            return 0;
        }

        /// <summary>優先順位表を作成</summary>
        private void MakePairNetworkPriorityOrder(NetworkIF network)
        {
            // パーツのペアが持つ回路ブロック情報を参照して、ネットワークペア情報を構築
            Dictionary<Int32, Int32> networkPairs = new Dictionary<int, int>();
            // The table maps each partner network's No to the number of this network's parts
            // paired into it. For example, pairs in D2, D2 and D1 give {D2:2, D1:1}, ordered by
            // descending count. A network with no paired parts keeps its previous table.
            Dictionary<Int32, NetworkIF> networkInstances = new Dictionary<int, NetworkIF>();

            foreach (SizeIF part in network.Parts)
            {
                if (null != part.PairPart)
                {
                    SizeIF pairPart = part.PairPart;
                    if (networkPairs.ContainsKey(pairPart.ParentNetwork.No))
                    {
                        int count = networkPairs[pairPart.ParentNetwork.No];
                        networkPairs[pairPart.ParentNetwork.No] = ++count;
                    }
                    else
                    {
                        networkPairs[pairPart.ParentNetwork.No] = 1;
                    }
                }
            }
            if (0 != networkPairs.Count)
            {
                network.PairNetworkPriorityOrderTable = networkPairs.OrderByDescending(selector => selector.Value);
            }
        }

        /// <summary>LCSによるプログラム間の回路ブロック差分比較処理</summary>
        /// <returns>差分情報</returns>
        protected int DoDiffBetweenNetworkByLcs()
        {
            PouIF srcPou = this.SourcePou;
            PouIF dstPou = this.DestinationPou;

            foreach (NetworkIF srcNetwork in srcPou.Bodies.FirstOrDefault().Sfc.Networks)
            {
                // A network left without a partner loses all its part pairs on this side. The
                // destination loop below clears the reverse links by the same network test.
                if (null == srcNetwork.PairNetwork)
                {
                    // ペアがない場合
                    foreach (SizeIF srcPart in srcNetwork.Parts)
                    {
                        srcPart.PairPart = null;
                    }
                    continue;
                }
                foreach (SizeIF srcPart in srcNetwork.Parts)
                {
                    if (null != srcPart.PairPart)
                    {
                        // A part pair that lands outside the partner network is dropped, so every
                        // remaining pair stays within one network pair.
                        if (srcPart.PairPart.ParentNetwork.No != srcNetwork.PairNetwork.No)
                        {
                            srcPart.PairPart = null;
                        }
                    }
                }
                // The loose pass runs after cleanup of the source side only, so it sees the source
                // pairs already restricted to the network pair.
                MakePairFromNoPairPartsByLooseLcs(srcNetwork);
            }

            foreach (NetworkIF dstNetwork in dstPou.Bodies.FirstOrDefault().Sfc.Networks)
            {
                if (null == dstNetwork.PairNetwork)
                {
                    // ペアがない場合
                    foreach (SizeIF dstPart in dstNetwork.Parts)
                    {
                        dstPart.PairPart = null;
                    }
                    continue;
                }

                foreach (SizeIF dstPart in dstNetwork.Parts)
                {
                    if (null != dstPart.PairPart)
                    {
                        if (dstPart.PairPart.ParentNetwork.No != dstNetwork.PairNetwork.No)
                        {
                            dstPart.PairPart = null;
                        }
                    }
                }
            }
            return 0;
        }

        private void MakePairFromNoPairPartsByLooseLcs(NetworkIF srcNetwork)
        {
            // Parts still paired into the partner network serve as anchors. Between consecutive
            // anchors, the unpaired source parts and the destination parts scanned before the
            // anchor's partner form one gap, and each gap is retried with the loose LCS.
            NetworkIF dstNetwork = srcNetwork.PairNetwork;

            if (null == dstNetwork)
            {
                return;
            }

            List<SizeIF> srcObject = new List<SizeIF>();
            List<SizeIF> dstObject = new List<SizeIF>();

            Int32 srcIdx = 0;
            Int32 dstIdx = 0;

            // The loop runs Count + 1 times. The extra pass has a null srcPart, and its inner loop
            // collects every remaining destination part for the trailing gap.
            while (srcIdx <= srcNetwork.Parts.Count)
            {
                SizeIF srcPart = (srcIdx < srcNetwork.Parts.Count) ?
                    srcNetwork.Parts[srcIdx] :
                    null;
                srcIdx++;
                if (null == srcPart)
                {
                    // nullの場合は残りの照合先部品をすべて収集する
                }
                else if (null == srcPart.PairPart || dstNetwork.No != srcPart.PairPart.ParentNetwork.No)
                {
                    // ペアのない部品は照合元リストへ追加する
                    srcObject.Add(srcPart);
                    // Unpaired source parts only accumulate. The destination scan happens when the
                    // next anchor or the final null pass arrives.
                    continue;
                }

                // The scan stops at the current anchor's partner. For example, with source [A, x,
                // B, y] and destination [A', p, q, B', r], the gaps compared are [x] with [p, q]
                // and [y] with [r]. If the partner lies before dstIdx, the scan runs to the end of
                // the destination list.
                while (dstIdx < dstNetwork.Parts.Count)
                {
                    SizeIF dstPart = dstNetwork.Parts[dstIdx];
                    dstIdx++;
                    if (null != srcPart && srcPart == dstPart.PairPart)
                    {
                        break;
                    }
                    dstObject.Add(dstPart);
                }

                // A gap with parts on only one side is skipped, because there is nothing to pair.
                if (0 != srcObject.Count && 0 != dstObject.Count)
                {
                    // LCS結果から差分一致があった場合、 差分情報を設定する
                    DoDiffByLcs(srcObject, dstObject, BaseIF.LcsLooseCompareMethod);
                }

                // List初期化
                srcObject.Clear();
                // Both lists are emptied so that each gap is compared on its own.
                dstObject.Clear();
            }
        }

        /// <summary>ペアが抜け落ちている回路ブロックを作成する</summary>
        /// <remarks>
        /// なるべくペアを作成し、それでも抜けが発生するなら新規回路ブロックを作成する。
        /// </remarks>
        private void MakePairFromNoPairNetworks()
        {
            List<NetworkIF> srcNetworks = null;
            List<NetworkIF> dstNetworks = null;

            PouIF srcPou = this.SourcePou;
            // ToList copies are passed in, so the inherited overload works on lists separate from
            // the Sfc's own Networks lists.
            srcNetworks = srcPou.Bodies.FirstOrDefault().Sfc.Networks.ToList();

            PouIF dstPou = srcPou.PairPou;
            dstNetworks = dstPou.Bodies.FirstOrDefault().Sfc.Networks.ToList();

            IEnumerable<NetworkIF> pairs = MakePairFromNoPairNetworks(srcNetworks, dstNetworks);
            foreach (NetworkIF network in pairs)
            {
                // Each network returned gets the loose pass. A network still without a PairNetwork
                // returns from it at once.
                this.MakePairFromNoPairPartsByLooseLcs(network);
            }
        }
        #endregion
    }
}
