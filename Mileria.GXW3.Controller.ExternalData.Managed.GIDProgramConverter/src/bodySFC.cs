using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using System.Text;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class bodySFC {

        private object[] itemsField;
        private static string formalParameterSFCStepConnectionPointOut = "1";

        private static string formalParameterSFCStepConnectionPointOutAction = "2";
        private int maxId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("actionBlock", typeof(bodyFBDActionBlock))]
        [System.Xml.Serialization.XmlElementAttribute("block", typeof(bodyFBDBlock))]
        [System.Xml.Serialization.XmlElementAttribute("coil", typeof(bodyLDCoil))]
        [System.Xml.Serialization.XmlElementAttribute("comment", typeof(bodyFBDComment))]
        [System.Xml.Serialization.XmlElementAttribute("connector", typeof(bodyFBDConnector))]
        [System.Xml.Serialization.XmlElementAttribute("contact", typeof(bodyLDContact))]
        [System.Xml.Serialization.XmlElementAttribute("continuation", typeof(bodyFBDContinuation))]
        [System.Xml.Serialization.XmlElementAttribute("error", typeof(bodyFBDError))]
        [System.Xml.Serialization.XmlElementAttribute("inOutVariable", typeof(bodyFBDInOutVariable))]
        [System.Xml.Serialization.XmlElementAttribute("inVariable", typeof(bodyFBDInVariable))]
        [System.Xml.Serialization.XmlElementAttribute("jump", typeof(bodyFBDJump))]
        [System.Xml.Serialization.XmlElementAttribute("jumpStep", typeof(bodySFCJumpStep))]
        [System.Xml.Serialization.XmlElementAttribute("label", typeof(bodyFBDLabel))]
        [System.Xml.Serialization.XmlElementAttribute("leftPowerRail", typeof(bodyLDLeftPowerRail))]
        [System.Xml.Serialization.XmlElementAttribute("macroStep", typeof(bodySFCMacroStep))]
        [System.Xml.Serialization.XmlElementAttribute("outVariable", typeof(bodyFBDOutVariable))]
        [System.Xml.Serialization.XmlElementAttribute("return", typeof(bodyFBDReturn))]
        [System.Xml.Serialization.XmlElementAttribute("rightPowerRail", typeof(bodyLDRightPowerRail))]
        [System.Xml.Serialization.XmlElementAttribute("selectionConvergence", typeof(bodySFCSelectionConvergence))]
        [System.Xml.Serialization.XmlElementAttribute("selectionDivergence", typeof(bodySFCSelectionDivergence))]
        [System.Xml.Serialization.XmlElementAttribute("simultaneousConvergence", typeof(bodySFCSimultaneousConvergence))]
        [System.Xml.Serialization.XmlElementAttribute("simultaneousDivergence", typeof(bodySFCSimultaneousDivergence))]
        [System.Xml.Serialization.XmlElementAttribute("step", typeof(bodySFCStep))]
        [System.Xml.Serialization.XmlElementAttribute("transition", typeof(bodySFCTransition))]
        [System.Xml.Serialization.XmlElementAttribute("vendorElement", typeof(bodyFBDVendorElement))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// SFCプログラムの読み込み
        /// </summary>
        public void ReadContent(XmlExportManager manager, SfcBody body) {
            // SFC構造作成
            if (!BuildStructure(manager, body)) {
                manager.ProgressLogger.Write(LogType.Error, body.LinePosition,
                    Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDSFCDIAGNOSIS_SFCBODY));
                return;
            }

            // SFCプログラムチェック
            if (!Check(manager, body)) return;

            List<object> items = new System.Collections.Generic.List<object>();
            // SFC構造作成成功したら
            foreach (SfcElement element in body.Elements) {
                if (element is SfcStep) {
                    ConvertStep(manager, element as SfcStep, items);
                }
                else if (element is SfcTransition) {
                    ConvertTransition(manager, element as SfcTransition, items);
                }
                else if (element is SfcAction) {
                    ConvertAction(manager, element as SfcAction, items);
                }
                else if (element is SfcDivergence) {
                    if ((element as SfcDivergence).BranchType == SfcBranchType.Selection)
                        ConvertSelectionDivergence(manager, element as SfcDivergence, items);
                    else
                        ConvertSimultaneousDivergence(manager, element as SfcDivergence, items);
                }
                else if (element is SfcConvergence) {
                    if ((element as SfcConvergence).BranchType == SfcBranchType.Selection)
                        ConvertSelectionConvergence(manager, element as SfcConvergence, items);
                    else
                        ConvertSimultaneousConvergence(manager, element as SfcConvergence, items);
                }
            }
            this.Items = items.ToArray();
        }

        #region SFCプログラム構造作成
        /// <summary>
        /// SFCプログラム構造作成
        /// </summary>
        private bool BuildStructure(XmlExportManager manager, SfcBody body) {

            bool retVal = true;

            if (body.Elements.Count > 0) {

                // 初期ステップ
                retVal = CheckInitialSteps(manager, body);

                // マクロステップ
                if (retVal) retVal = ExpandMacroSteps(manager, body);

                // エレメント間の接続情報を作成する
                if (retVal) FillConnectionDataOfElements(manager, body);

                // 接続のないエレメント
                if (retVal) retVal = CheckUnconnectedElements(manager, body);

                // 分岐を作る
                if (retVal) retVal = CreateBranches(body);

                // 動作IDの設定
                if (retVal) SetActionIDs(body);

                if(retVal && RemoveUnsafeJumps(manager, body))
                {
                    //ジャンプが削除された際はステップ・トランジションにもジャンプがある場合下記接続チェックに引っかかるため再度チェック
                    retVal = CheckUnconnectedElements(manager, body);
                }
            }

            return retVal;
        }

        private bool RemoveUnsafeJumps(XmlExportManager manager, SfcBody body)
        {
            IList<SfcConnect> removedJumps = new List<SfcConnect>();

            foreach (var jump in body.Elements.OfType<SfcConnect>().Where(connect => connect.Type == ConnectType.Jump).ToList())
            {
                //チェック対象ジャンプに対応しているジャンプラベルを取得
                SfcConnect jumpLabel = body.Elements.OfType<SfcConnect>().Where(connect => connect.Type == ConnectType.JumpLabel && string.Equals(connect.Name, jump.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if(jumpLabel != null)
                {
                    //ジャンプラベル・ジャンプそれぞれに対応しているステップ・トランジション要素を取得
                    SfcElement jumpParent = GetParentInBranch(jump.TranId, body.Elements, 0);
                    SfcElement jumpLabelParent =  GetParentInBranch(jumpLabel.StepId, body.Elements, 0);
               
                    if (jumpParent != null && jumpLabelParent != null && jumpParent.Id != jumpLabelParent.Id)
                    {
                        removedJumps.Add(jump);
                    }
                }
            }

            foreach(var jump in removedJumps)
            {
                //対象となるジャンプを持っているステップを取得（親情報だけ追加されているトランジションでチェックに引っかかるのを防ぐため）
                SfcStep stepOfJump = body.Elements.OfType<SfcStep>().Where(step => step.Jumps.Any(j => j.Id == jump.Id)).FirstOrDefault();
                SfcTransition tranOfJump = body.Elements.OfType<SfcTransition>().Where(tran => tran.Id == jump.TranId).FirstOrDefault();
                //現状はここはnullになることがないはずだが一応のnullチェック
                if (stepOfJump != null && tranOfJump != null)
                {
                    stepOfJump.Jumps.Remove(jump);
                    manager.ProgressLogger.Write(LogType.Warning, jump.LinePosition,
                        string.Format(
                            Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_CSJUMPBEFORE),
                            jump.Name, tranOfJump.Name, stepOfJump.Name));
                }
            }

            if(removedJumps.Count() > 0)
            {
                body.Elements = body.Elements.Except(removedJumps).ToList();
            }

            return removedJumps.Count() > 0;
        }

        /// <summary>
        /// 親トランジション or 親ステップを取得
        /// </summary>
        /// <param name="id">子要素のID</param>
        /// <param name="elements">全要素リスト</param>
        private SfcElement GetParentInBranch(int id, IList<SfcElement> elements , int branchCnt)
        {
            SfcElement checkElement = elements.Where(e => e.Id == id).FirstOrDefault();
            if (checkElement != null)
            {
                int refLocalId = -1;
                //先頭のエレメントがあるStepかTransitionであれば親品目をそのまま取得可能
                if (checkElement is SfcStep)
                {
                    refLocalId = (checkElement as SfcStep).RefLocalId;
                }else if(checkElement is SfcTransition)
                {
                    refLocalId = (checkElement as SfcTransition).RefLocalId;
                }else if(checkElement is SfcDivergence && (checkElement as SfcDivergence).BranchType == SfcBranchType.Selection)
                {
                    //SelectDivergence以外は無視
                    refLocalId = (checkElement as SfcDivergence).RefLocalId;
                }else if (checkElement is SfcConvergence && (checkElement as SfcConvergence).BranchType == SfcBranchType.Selection)
                {
                    //SelectConvergence以外は無視
                    refLocalId = (checkElement as SfcConvergence).ConnectionPointInRefLocalIds[0].Id;
                }

                //親品目を便りに再帰処理
                if (refLocalId > -1)
                {
                    SfcElement parentElement = elements.Where(e => e.Id == refLocalId).FirstOrDefault();
                    if (parentElement is SfcDivergence )
                    {
                        if((parentElement as SfcDivergence).BranchType == SfcBranchType.Simultaneous)
                        {
                            if( branchCnt == 0)
                            {
                                return checkElement;
                            }
                            return GetParentInBranch((parentElement as SfcDivergence).RefLocalId, elements, --branchCnt);
                        }
                        
                    }
                    if (parentElement is SfcConvergence)
                    {
                        if ((parentElement as SfcConvergence).BranchType == SfcBranchType.Simultaneous)
                        {
                            return GetParentInBranch((parentElement as SfcConvergence).ConnectionPointInRefLocalIds[0].Id, elements, ++branchCnt);
                        }
                        
                    }
                    return GetParentInBranch(refLocalId, elements, branchCnt);
                }
                return checkElement;
            }
            return checkElement;
        }

        /// <summary>
        /// 初期ステップ確認
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="body">SFCプログラムのbody要素</param>
        /// <returns>true：成功／false：失敗</returns>
        private static bool CheckInitialSteps(XmlExportManager manager, SfcBody body) {
            // 先頭ステップを初期ステップにする
            SfcStep firstStep = body.Elements.OfType<SfcStep>().FirstOrDefault();
            if (firstStep != null && firstStep.Type != StepType.InitialStep) {
                firstStep.Type = StepType.InitialStep;
            }

            // 2つ目以降の初期ステップは通常ステップにする
            foreach (SfcStep step in body.Elements.OfType<SfcStep>().Skip(1).Where(s => s.Type == StepType.InitialStep).ToList()) {
                step.Type = StepType.NormalStep;
                manager.ProgressLogger.Write(LogType.Warning, step.LinePosition,
                    string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_MULTIPLE_INITIAL_STEPS), step.Id), false, step.Id);
            }

            return true;
        }

        /// <summary>
        /// マクロステップを展開する
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="body">SFCプログラムのbody要素</param>
        /// <returns>true：成功／false：失敗</returns>
        private static bool ExpandMacroSteps(XmlExportManager manager, SfcBody body) {
            IList<SfcStep> expandedMacroSteps = new List<SfcStep>();

            while (body.Elements.OfType<SfcStep>().Where(s => s.Type == StepType.MacroStep).Count() > 0) {
                expandedMacroSteps.Clear();
                IList<SfcStep> macroSteps = body.Elements.OfType<SfcStep>().Where(s => s.Type == StepType.MacroStep).ToArray();

                for (int index = 0; index < macroSteps.Count; index++) {
                    SfcStep macroStep = macroSteps[index];

                    // マクロ内の先頭ステップ（マクロ内のトランジションから接続されていないステップ）を探す
                    SfcStep firstStep = new SfcStep();
                    foreach (var candidate in body.Elements.OfType<SfcStep>().Where(obj => obj.ParentName == macroStep.Name).ToList()) {
                        if (body.Elements.OfType<SfcTransition>().Where(tran => tran.ParentName == macroStep.Name && tran.ToConnections.Any(con => con.Id == candidate.Id)).Count() == 0) {
                            firstStep = candidate;
                            break;
                        }
                    }

                    if (!body.Elements.Contains(firstStep)) {
                        return false;
                    }

                    if (firstStep.Type != StepType.EntryStep) {
                        manager.ProgressLogger.Write(LogType.Warning, firstStep.LinePosition,
                            string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_INVALID_ENTRY_STEP), firstStep.Name, macroStep.Name), false, macroStep.Id);
                    }

                    // 先頭ステップからの接続をマクロステップのIDに付け替える
                    foreach (var tran in body.Elements.OfType<SfcTransition>().Where(obj => obj.ParentName == macroStep.Name && obj.FromConnections.Any(con => con.Id == firstStep.Id)).ToList()) {
                        tran.FromConnections.Where(con => con.Id == firstStep.Id).FirstOrDefault().Id = macroStep.Id;
                    }

                    // 先頭ステップをマクロステップと置き換える
                    firstStep.Type = StepType.NormalStep;
                    body.Elements.OfType<SfcAction>().Where(act => act.RefLocalId == firstStep.Id).ToList().ForEach(act => act.RefLocalId = macroStep.Id);
                    firstStep.Id = macroStep.Id;
                    body.Elements.OfType<SfcTransition>().Where(obj => obj.ToConnections.Any(con => con.Id == macroStep.Id)).ToList().ForEach(obj => obj.ToConnections.First(con => con.Id == macroStep.Id).Name = firstStep.Name);
                    body.Elements.OfType<SfcConnect>().Where(con => con.Type == ConnectType.JumpLabel && con.StepId == macroStep.Id).ToList().ForEach(con => con.StepName = firstStep.Name);

                    // マクロ内の出口ステップへ接続を付け替える
                    SfcStep exitStep = body.Elements.OfType<SfcStep>().Where(obj => obj.Type == StepType.ExitStep && obj.ParentName == macroStep.Name).FirstOrDefault();
                    if (exitStep == null) {
                        return false;
                    }
                    exitStep.Type = StepType.NormalStep;

                    foreach (var tran in body.Elements.OfType<SfcTransition>().Where(obj => obj.ParentName == "*" && obj.FromConnections.Any(con => con.Id == macroStep.Id)).ToList()) {
                        ConnectionData connection = tran.FromConnections.First(con => con.Id == macroStep.Id);
                        connection.Id = exitStep.Id;
                        connection.Name = exitStep.Name;
                    }

                    foreach (var jump in body.Elements.OfType<SfcConnect>().Where(con => con.Type == ConnectType.Jump && con.StepId == macroStep.Id).ToList()) {
                        jump.StepId = exitStep.Id;
                        jump.StepName = exitStep.Name;
                    }

                    body.Elements.Where(obj => obj.ParentName == macroStep.Name).ToList().ForEach(obj => obj.ParentName = "*");

                    // 先頭ステップとマクロステップの位置を入れ替える
                    expandedMacroSteps.Add(macroStep);
                    int macroStepIndex = body.Elements.IndexOf(macroStep);
                    int firstStepIndex = body.Elements.IndexOf(firstStep);
                    body.Elements[macroStepIndex] = firstStep;
                    body.Elements[firstStepIndex] = macroStep;
                }

                if (expandedMacroSteps.Count() > 0) {
                    body.Elements = body.Elements.Except(expandedMacroSteps).ToList();
                }
            }

            return true;
        }

        /// <summary>
        /// 要素間の接続情報を作成する
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="body">SFCプログラムのbody要素</param>
        /// <returns>true：成功／false：失敗</returns>
        private static bool FillConnectionDataOfElements(XmlExportManager manager, SfcBody body) {
            foreach (var emptyTransition in body.Elements.OfType<SfcTransition>().Where(obj => obj.FromConnections.Count == 0).ToList()) {
                foreach (SfcConnect jump in body.Elements.OfType<SfcConnect>().Where(con => con.Type == ConnectType.Jump && con.TranId == emptyTransition.Id)) {
                    if (jump != null) {
                        ConnectionData connection = new ConnectionData() {
                            Id = jump.StepId,
                            Name = jump.StepName
                        };
                        emptyTransition.FromConnections.Add(connection);
                    }
                }
            }

            foreach (var step in body.Elements.OfType<SfcStep>().ToList()) {
                foreach (SfcTransition tran in body.Elements.OfType<SfcTransition>().Where(obj => obj.ToConnections.Any(con => con.Id == step.Id)).ToList()) {
                    step.FromConnections.Add(new ConnectionData(tran.Id, tran.Name));
                }
                foreach (SfcTransition tran in body.Elements.OfType<SfcTransition>().Where(obj => obj.FromConnections.Any(con => con.Id == step.Id)).ToList()) {
                    step.ToConnections.Add(new ConnectionData(tran.Id, tran.Name));
                }
            }

            // 重複したラベルが存在したらすべてのラベルをエレメント削除
            List<SfcConnect> labelsToDelete = new List<SfcConnect>();

            foreach (var label in body.Elements.OfType<SfcConnect>().Where(obj => obj.Type == ConnectType.JumpLabel).GroupBy(label => label.Name.ToLowerInvariant()).Select(group => group.First()).ToList()) {
                IList<SfcConnect> dupLabels = body.Elements.OfType<SfcConnect>().Where(obj => obj.Type == ConnectType.JumpLabel && obj.Name.Equals(label.Name, StringComparison.OrdinalIgnoreCase) && obj.StepId != label.StepId).ToList();
                if (dupLabels.Any()) {
                    manager.ProgressLogger.Write(LogType.Warning, label.LinePosition, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_DUPLICATE_JUMP_LABELS), label.Name), false, label.StepId);
                    labelsToDelete.AddRange(dupLabels);
                }
            }

            if (labelsToDelete.Any()) {
                body.Elements = body.Elements.Except(labelsToDelete).ToList();
            }

            foreach (var label in body.Elements.OfType<SfcConnect>().Where(obj => obj.Type == ConnectType.JumpLabel)) {
                SfcStep dstStep = body.Elements.OfType<SfcStep>().Where(obj => obj.Id == label.StepId).FirstOrDefault();
                body.Elements.OfType<SfcConnect>().Where(obj => obj.Type == ConnectType.Jump && obj.Name.Equals(label.Name, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(jump => dstStep.Jumps.Add(jump));
            }

            return true;
        }
        /// <summary>
        /// 接続のないエレメント
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="body">SFCプログラムのbody要素</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool CheckUnconnectedElements(XmlExportManager manager, SfcBody body) {
            bool retVal = true;

            // Get the index of the last assigned ID
            this.maxId = body.Elements.OrderByDescending(obj => obj.Id).FirstOrDefault().Id;

            // トランジションの出力接続領域に接続がない場合にエラーとする
            foreach (var tran in body.Elements.OfType<SfcTransition>().Where(tran => tran.ToConnections.Count == 0).ToList()) {

                // トランジションに対するジャンプがあるか
                // あれば処理しない
                if (body.Elements.OfType<SfcStep>().Where(step => step.Jumps.Any(jump => jump.TranId == tran.Id)).Count() == 0) {
                    // eNodeが無くてfNodeが出鱈目ならステップ作成、名前に既存最大noを付与
                    SfcConnect connect = body.Elements.OfType<SfcConnect>().Where(obj => obj.Type == ConnectType.Jump && obj.TranId == tran.Id).FirstOrDefault();
                    if (connect != null && connect.Id != 0 && connect.IsValid) {
                        SfcStep jumpStep = new SfcStep() {
                            Type = StepType.EndStep,
                            Id = connect.Id,
                            Name = connect.Name,
                            RefLocalId = connect.TranId
                        };

                        ConnectionData con = new ConnectionData() {
                            Id = connect.TranId,
                            Name = connect.TranName
                        };
                        jumpStep.FromConnections.Add(con);
                        int connectLPos = connect.LinePosition;

                        body.Elements.Remove(connect);
                        body.Elements.Insert(body.Elements.Count, jumpStep);

                        manager.ProgressLogger.Write(LogType.Info, connectLPos, string.Format(
                                Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDCONVERT_MSG_INSERT_END), jumpStep.Name), false, -1);
                    }
                    else {
                        SfcStep endStep = new SfcStep() {
                            Type = StepType.EndStep,
                            Id = ++maxId,
                            Name = "EndStep" + maxId.ToString(),
                            RefLocalId = tran.Id
                        };

                        ConnectionData frmCon = new ConnectionData() {
                            Id = tran.Id,
                            Name = tran.Name
                        };
                        endStep.FromConnections.Add(frmCon);

                        ConnectionData toCon = new ConnectionData() {
                            Id = endStep.Id,
                            Name = endStep.Name
                        };
                        tran.ToConnections.Add(toCon);

                        // 終了ステップを追加する
                        body.Elements.Insert(body.Elements.Count, endStep);
                        // 不正なジャンプがあれば除去する
                        if (connect != null && !connect.IsValid) {
                            body.Elements.Remove(connect);
                        }

                        manager.ProgressLogger.Write(LogType.Info, tran.LinePosition, string.Format(
                            Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDCONVERT_MSG_ADD_END), endStep.Name), false, -1);
                    }
                }
            }

            int invalidStepCount = body.Elements.OfType<SfcStep>().Where(obj => (obj.Type == StepType.NormalStep || obj.Type == StepType.MacroStep) && (obj.FromConnections.Count == 0 || obj.ToConnections.Count == 0)).Count();
            if ((body.Elements.OfType<SfcTransition>().Where(obj => obj.FromConnections.Count == 0).Count() + invalidStepCount) > 0) {
                manager.ProgressLogger.Write(LogType.Error, body.LinePosition, Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_INVALID_CONNECTION), false);
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// 分岐を作る
        /// </summary>
        /// <param name="body">SFCプログラムのbody要素</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool CreateBranches(SfcBody body) {
            // generate matching ids
            foreach (var step in body.Elements.OfType<SfcStep>().Where(obj => obj.FromConnections.Count == 1).ToList()) {
                step.RefLocalId = step.FromConnections.FirstOrDefault().Id;
            }
            foreach (var tran in body.Elements.OfType<SfcTransition>().Where(obj => obj.FromConnections.Count == 1).ToList()) {
                tran.RefLocalId = tran.FromConnections.FirstOrDefault().Id;
            }

            //At least one branch from Step(selection)
            foreach (var seldivStep in body.Elements.OfType<SfcStep>().Where(obj => obj.ToConnections.Count > 1).ToList()) {
                SfcDivergence selectionDiv = new SfcDivergence(SfcBranchType.Selection) {
                    Id = ++maxId,
                    ConnectionCount = seldivStep.ToConnections.Count,
                    RefLocalId = seldivStep.Id
                };

                body.Elements.Add(selectionDiv);

                int formalParameter = 1;
                foreach (var simdivTran in body.Elements.OfType<SfcTransition>().Where(obj => seldivStep.ToConnections.Any(connection => connection.Id == obj.Id)).ToList()) {
                    simdivTran.RefLocalId = selectionDiv.Id;
                    simdivTran.FormalParameter = formalParameter;
                    formalParameter++;
                }
            }

            //Divergence and convergence markers for Selection for Step
            foreach (var step in body.Elements.OfType<SfcStep>().Where(obj => obj.FromConnections.Count > 1).ToList()) {
                SfcConvergence selectionConv = new SfcConvergence(SfcBranchType.Selection) {
                    Id = ++maxId,
                    ConnectionPointInRefLocalIds = step.FromConnections
                };

                body.Elements.Add(selectionConv);

                step.RefLocalId = selectionConv.Id;
            }

            //At least one branch from Transition(Simultaneous)
            foreach (var simdivTran in body.Elements.OfType<SfcTransition>().Where(obj => obj.ToConnections.Count > 1).ToList()) {
                SfcDivergence simultaneousDiv = new SfcDivergence(SfcBranchType.Simultaneous) {
                    Id = ++maxId,
                    RefLocalId = simdivTran.Id,
                    ConnectionCount = simdivTran.ToConnections.Count
                };

                body.Elements.Add(simultaneousDiv);

                int formalParameter = 1;
                foreach (var seldivStep in body.Elements.OfType<SfcStep>().Where(obj => simdivTran.ToConnections.Any(connection => connection.Id == obj.Id)).ToList()) {
                    seldivStep.RefLocalId = simultaneousDiv.Id;
                    seldivStep.FormalParameter = formalParameter;
                    formalParameter++;
                }
            }

            //Divergence and convergence markers for Simultaneous for Transition
            foreach (var tran in body.Elements.OfType<SfcTransition>().Where(obj => obj.FromConnections.Count > 1).ToList()) {
                SfcConvergence simultaneousConv = new SfcConvergence(SfcBranchType.Simultaneous) {
                    Id = ++maxId,
                    ConnectionPointInRefLocalIds = tran.FromConnections
                };

                body.Elements.Add(simultaneousConv);
                tran.RefLocalId = simultaneousConv.Id;
            }

            return true;
        }
        /// <summary>
        /// 動作IDの設定
        /// </summary>
        private bool SetActionIDs(SfcBody body) {
            // generate new Id
            foreach (var act in body.Elements.OfType<SfcAction>().ToList()) {
                act.Id = ++maxId;
            }

            return true;
        }
        #endregion

        #region チェック
        /// <summary>
        /// SFCプログラムをチェックする
        /// </summary>
        private bool Check(XmlExportManager manager, SfcBody body) {
            return CheckLimits(manager, body) && CheckIds(manager, body) && CheckUniqueStepName(manager, body) && CheckLabelAndJump(manager, body);
        }
        /// <summary>
        /// 上限確認
        /// </summary>
        private bool CheckLimits(XmlExportManager manager, SfcBody body) {
            // ステップ数制限
            if (body.Elements.OfType<SfcStep>().Where(step => step.Type != StepType.EndStep).Count() > 512) {
                manager.ProgressLogger.Write(LogType.Warning, body.LinePosition,
                    Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_INVALID_NUMBER_OF_STEPS));
            }

            // トランジション数制限
            if (body.Elements.OfType<SfcTransition>().Count() > 512) {
                manager.ProgressLogger.Write(LogType.Warning, body.LinePosition,
                    Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_INVALID_NUMBER_OF_TRANS));
            }

            // Contorol worksheet for SFC Action Count
            foreach (var group in body.Elements.OfType<SfcAction>().GroupBy(obj => obj.RefLocalId).Select(group => new { stepId = group.Key, actionCount = group.Count() }).Where(group => group.actionCount > 4).ToList()) {
                SfcStep invalidStep = body.Elements.OfType<SfcStep>().Where(obj => obj.Id == group.stepId).FirstOrDefault();
                if (invalidStep != null) {
                    manager.ProgressLogger.Write(LogType.Warning, invalidStep.LinePosition, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDDIAGNOSIS_INVALID_NUMBER_OF_ACTIONS), invalidStep.Name), false, invalidStep.Id);
                }
            }

            return true;
        }
        /// <summary>
        /// 要素のID確認
        /// </summary>
        private bool CheckIds(XmlExportManager manager, SfcBody body) {
            // 重複確認
            IEnumerable<int> duplIds = body.Elements.GroupBy(elem => elem.Id).Where(g => g.Count() > 1 && g.Key != -1).Select(g => g.Key);
            if (duplIds.Count() > 0) {
                int firstDuplicateId = duplIds.First();
                var element = body.Elements.First(e => e.Id == firstDuplicateId);

                manager.ProgressLogger.Write(LogType.Error, element.LinePosition,
                    string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDCONVERT_DUPLICATED_ELEMENT), firstDuplicateId), false, firstDuplicateId);
                return false;
            }

            return true;
        }
        /// <summary>
        /// ステップ名唯一確認
        /// </summary>
        private bool CheckUniqueStepName(XmlExportManager manager, SfcBody body) {
            // 重複確認
            foreach (string name in
                   body.Elements.OfType<SfcStep>().GroupBy(elem => elem.Name, StringComparer.OrdinalIgnoreCase)
                        .Where(g => g.Count() > 1).Select(g => g.Key)) {
                var element = body.Elements.OfType<SfcStep>().First(e => e.Name == name);

                manager.ProgressLogger.Write(LogType.Warning, element.LinePosition,
                    string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDCONVERT_DUPLICATED_STEPNAME), name), false, element.Id);
            }

            return true;
        }
        /// <summary>
        /// ジャンプとラベルはどちらもあることを確認
        /// </summary>
        private bool CheckLabelAndJump(XmlExportManager manager, SfcBody body) {
            IList<SfcConnect> connectsToRemove = new List<SfcConnect>();

            foreach (var label in body.Elements.OfType<SfcConnect>().Where(connect => connect.Type == ConnectType.JumpLabel).ToList()) {
                if (!body.Elements.OfType<SfcConnect>().Any(connect => connect.Type == ConnectType.Jump && connect.Name.Equals(label.Name, StringComparison.OrdinalIgnoreCase))) {
                    manager.ProgressLogger.Write(LogType.Warning, label.LinePosition,
                        string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.ID_GIDCONVERT_LABEL_WITHOUT_JUMP), label.Name));
                    connectsToRemove.Add(label);
                }
                // ジャンプとラベルがないのは不正なデータのため警告はだしているが処理は続行させる
            }

            if (connectsToRemove.Count() > 0) {
                body.Elements = body.Elements.Except(connectsToRemove).ToList();
            }

            return true;
        }
        #endregion

        #region 変換
        /// <summary>
        /// steps
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">stepエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertStep(XmlExportManager manager, SfcStep element, List<object> items) {
            bool retVal = true;

            bodySFCStep step = new bodySFCStep() {
                localId = (ulong)element.Id,
                name = element.Name,
                initialStep = element.Type == StepType.InitialStep,
                position = new position() { x = 1, y = 1 }
            };

            if (element.RefLocalId != -1 || element.Jumps.Count > 0) {
                step.connectionPointIn = new connectionPointIn();

                List<object> connections = new List<object>();

                if (element.RefLocalId != -1) {
                    connections.Add(new connection() {
                        refLocalId = (UInt64)element.RefLocalId,
                        formalParameter = (element.FormalParameter == 0 ? null : element.FormalParameter.ToString()),
                        position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                    });
                }

                if (element.Jumps.Count > 0) {
                    foreach (SfcConnect connect in element.Jumps) {
                        connections.Add(ConvertConnection(manager, connect));
                    }
                }

                step.connectionPointIn.Items = connections.ToArray();
            }

            step.connectionPointOut = new bodySFCStepConnectionPointOut() {
                formalParameter = formalParameterSFCStepConnectionPointOut
            };
            step.connectionPointOutAction = new bodySFCStepConnectionPointOutAction() {
                formalParameter = formalParameterSFCStepConnectionPointOutAction
            };

            // addData
            stepInformation info = new stepInformation {
                endStep = element.Type == StepType.EndStep,
                startStep = element.Type == StepType.InitialStep,
                stepProperty = string.Empty,
                stepPropertyTarget = string.Empty,
                stepDevice = string.Empty
            };
            step.addData = new List<addDataData>() {
                XmlExportUtility.WriteAddData <stepInformation>(info, null, null, ref manager.StepInfoSerializer)
            }.ToArray();

            // comment
            if (0 < element.Comment.Count) {
                step.documentation = XmlExportUtility.CreateFormattedTextElement(manager, element.Comment); // comment
            }

            items.Add(step);

            return retVal;
        }
        /// <summary>
        /// connection
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">connectionエレメント</param>
        private connection ConvertConnection(XmlExportManager manager, SfcConnect element) {
            connection jump = new connection();
            jump.refLocalId = (UInt64)element.TranId;
            jump.position = new List<position> {
                new position() { x = 0, y = 0 }
            }.ToArray();

            // addData
            connectionInformation info = new connectionInformation { useAutoConnector = false, useUserConnector = true, invisible = false, invisibleSpecified = true };
            jump.addData = new List<addDataData>() {
                XmlExportUtility.WriteAddData<connectionInformation>(info, null, null, ref manager.ConnInfoSerializer)
            }.ToArray();

            return jump;
        }
        /// <summary>
        /// transitions
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">transitionエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertTransition(XmlExportManager manager, SfcTransition element, List<object> items) {
            bool retVal = true;

            bodySFCTransition tran = new bodySFCTransition() {
                localId = (UInt64)element.Id,
                position = new position() { x = 1, y = 1 }
            };

            if (element.RefLocalId != -1) {
                tran.connectionPointIn = new connectionPointIn() {
                    Items = new List<connection>() {
                        new connection() {
                            refLocalId = (UInt64)element.RefLocalId,
                            formalParameter = (element.FormalParameter == 0 ? string.Empty : element.FormalParameter.ToString()),
                            position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                        }
                    }.ToArray()
                };
            }

            tran.condition = new bodySFCTransitionCondition() { Item = new bodySFCTransitionConditionReference() { name = element.Name } };

            // addData
            transitionInformation info = new transitionInformation() { transitionDevice = string.Empty };
            tran.addData = new List<addDataData>() {
                XmlExportUtility.WriteAddData<transitionInformation>(info, null, null, ref manager.TransitionInfoSerializer)
            }.ToArray();

            items.Add(tran);

            return retVal;
        }
        /// <summary>
        /// actions
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">actionエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertAction(XmlExportManager manager, SfcAction element, List<object> items) {
            bool retVal = true;

            bodyFBDActionBlock actionBlock = new bodyFBDActionBlock() {
                localId = (UInt64)element.Id,
                position = new position() { x = 3, y = 3 },
                connectionPointIn = new connectionPointIn() {
                    Items = new List<connection>() {
                        new connection() {
                            refLocalId = (UInt64)element.RefLocalId,
                            formalParameter = formalParameterSFCStepConnectionPointOutAction,
                            position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                        }
                    }.ToArray()
                },
                action = new List<bodyFBDActionBlockAction>() {
                    new bodyFBDActionBlockAction() {
                        localId = 0,
                        reference = new bodyFBDActionBlockActionReference() {
                            name = element.Name
                        }
                    }
                }.ToArray()
            };

            items.Add(actionBlock);

            return retVal;
        }
        /// <summary>
        /// Selection divergences
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">SelectionDivergenceエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertSelectionDivergence(XmlExportManager manager, SfcDivergence element, List<object> items) {
            bool retVal = true;

            bodySFCSelectionDivergence selectionDiv = new bodySFCSelectionDivergence() {
                localId = (UInt64)element.Id,
                position = new position() { x = 0, y = 2 },
                connectionPointIn = new connectionPointIn() {
                    Items = new List<connection>() {
                        new connection() {
                            refLocalId = (UInt64)element.RefLocalId,
                            formalParameter = "1",
                            position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                        }
                    }.ToArray()
                }
            };

            List<bodySFCSelectionDivergenceConnectionPointOut> connectionPointOut = new List<bodySFCSelectionDivergenceConnectionPointOut>();
            for (int counter = 0; counter < element.ConnectionCount; counter++) {
                connectionPointOut.Add(new bodySFCSelectionDivergenceConnectionPointOut() {
                    formalParameter = (counter + 1).ToString()
                });
            }
            selectionDiv.connectionPointOut = connectionPointOut.ToArray();

            items.Add(selectionDiv);

            return retVal;
        }
        /// <summary>
        /// Selection convergences
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">SelectionConvergenceエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertSelectionConvergence(XmlExportManager manager, SfcConvergence element, List<object> items) {
            bool retVal = true;

            bodySFCSelectionConvergence selectionConv = new bodySFCSelectionConvergence();
            selectionConv.localId = (UInt64)element.Id;
            selectionConv.position = new position() { x = 0, y = 2 };
            List<bodySFCSelectionConvergenceConnectionPointIn> connectionPointIn = new List<bodySFCSelectionConvergenceConnectionPointIn>();
            for (int counter = 0; counter < element.ConnectionPointInRefLocalIds.Count; counter++) {
                connectionPointIn.Add(new bodySFCSelectionConvergenceConnectionPointIn() {
                    Items = new List<connection>() {
                        new connection() {
                            refLocalId = (UInt64)element.ConnectionPointInRefLocalIds.ElementAt(counter).Id,
                            formalParameter = string.Empty,
                            position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                        }
                    }.ToArray()
                });
            }
            selectionConv.connectionPointIn = connectionPointIn.ToArray();
            selectionConv.connectionPointOut = new connectionPointOut();

            items.Add(selectionConv);

            return retVal;
        }
        /// <summary>
        /// Simultaneous divergences
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">SimultaneousDivergenceエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertSimultaneousDivergence(XmlExportManager manager, SfcDivergence element, List<object> items) {
            bool retVal = true;

            bodySFCSimultaneousDivergence simDiv = new bodySFCSimultaneousDivergence() {
                localId = (UInt64)element.Id,
                position = new position() { x = 0, y = 2 },
                connectionPointIn = new connectionPointIn() {
                    Items = new List<connection>() {
                        new connection() {
                            refLocalId = (UInt64)element.RefLocalId,
                            formalParameter = string.Empty,
                            position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                        }
                    }.ToArray()
                }
            };

            List<bodySFCSimultaneousDivergenceConnectionPointOut> connectionPointOut = new List<bodySFCSimultaneousDivergenceConnectionPointOut>();
            for (int counter = 0; counter < element.ConnectionCount; counter++) {
                connectionPointOut.Add(new bodySFCSimultaneousDivergenceConnectionPointOut() {
                    formalParameter = (counter + 1).ToString()
                });
            }
            simDiv.connectionPointOut = connectionPointOut.ToArray();

            items.Add(simDiv);

            return retVal;
        }
        /// <summary>
        /// Simultaneous convergences
        /// </summary>
        /// <param name="manager">変換マネージャ</param>
        /// <param name="element">SimultaneousConvergenceエレメント</param>
        /// <param name="items">items</param>
        /// <returns>true：成功／false：失敗</returns>
        private bool ConvertSimultaneousConvergence(XmlExportManager manager, SfcConvergence element, List<object> items) {
            bool retVal = true;

            bodySFCSimultaneousConvergence simConv = new bodySFCSimultaneousConvergence();
            simConv.localId = (UInt64)element.Id;
            simConv.position = new position() { x = 0, y = 2 };
            List<connectionPointIn> connectionPointIn = new List<connectionPointIn>();
            for (int counter = 0; counter < element.ConnectionPointInRefLocalIds.Count; counter++) {
                connectionPointIn.Add(new connectionPointIn() {
                    Items = new List<connection>() {
                        new connection() {
                            refLocalId = (UInt64)element.ConnectionPointInRefLocalIds.ElementAt(counter).Id,
                            formalParameter = "1",
                            position = new List<position> { new position() { x = 0, y = 0 } }.ToArray()
                        }
                    }.ToArray()
                });
            }
            simConv.connectionPointIn = connectionPointIn.ToArray();
            simConv.connectionPointOut = new connectionPointOut();

            items.Add(simConv);

            return retVal;
        }
        #endregion
    }
}
