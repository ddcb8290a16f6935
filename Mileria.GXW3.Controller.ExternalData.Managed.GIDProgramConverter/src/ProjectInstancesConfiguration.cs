namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{

    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using Mileria.GXW3.Entity.Managed;
    using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;


    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [Serializable]
    public class projectInstancesConfiguration
    {

        #region <<  フィールド  >>

        private projectInstancesConfigurationResource[] resourceField;

        private varList[] globalVarsField;

        private varListAccess accessVarsField;

        private varListConfig configVarsField;

        private addDataData[] addDataField;

        private XmlElement documentationField;

        private string nameField;

        private string globalIdField;

        #endregion

        #region <<  プロパティ  >>

        /// <summary>resource要素</summary>
        [XmlElement("resource")]
        public projectInstancesConfigurationResource[] resource
        {
            get { return this.resourceField; }
            set { this.resourceField = value; }
        }

        /// <summary>globalVars要素</summary>
        [XmlElement("globalVars")]
        public varList[] globalVars
        {
            get { return this.globalVarsField; }
            set { this.globalVarsField = value; }
        }

        /// <summary>accessVars要素</summary>
        public varListAccess accessVars
        {
            get { return this.accessVarsField; }
            set { this.accessVarsField = value; }
        }

        /// <summary>configVars要素</summary>
        public varListConfig configVars
        {
            get { return this.configVarsField; }
            set { this.configVarsField = value; }
        }

        /// <summary>addData要素</summary>
        [XmlArrayItem("data", IsNullable = false)]
        public addDataData[] addData
        {
            get { return this.addDataField; }
            set { this.addDataField = value; }
        }

        /// <summary>documentation要素</summary>
        public XmlElement documentation
        {
            get { return this.documentationField; }
            set { this.documentationField = value; }
        }

        /// <summary>name属性</summary>
        [XmlAttribute]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <summary>globalId属性</summary>
        [XmlAttribute(DataType = "ID")]
        public string globalId
        {
            get { return this.globalIdField; }
            set { this.globalIdField = value; }
        }

        #endregion

        #region <<  メソッド  >>

        /// <summary>PLCOpen_XML形式シリアライズ処理</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        public void Serialize(XmlExportManager manager)
        {
            if ((0 < manager.ProjectData.Tasks.Count) || (0 < manager.ProjectData.GVL.Count))
            {
                // configurationタグの書き込み
                manager.Writer.WriteStartElement("configuration");

                // nameアトリビュート
                manager.Writer.WriteAttributeString("name", string.Empty);

                // resourceタグ
                SerializeResource(manager);

                // グローバル変数定義
                SerializeGlobalVars(manager);

                // タグ終了
                manager.Writer.WriteEndElement();
            }
        }

        //----------

        /// <summary>リソースの情報からPLCOpen形式のリソースタグ部分を作成</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        private void SerializeResource(XmlExportManager manager)
        {
            // 進捗ログ用
            manager.SetProgressLoggerMainType(ProjectElementType.Task);

            if (0 < manager.ProjectData.Tasks.Count)
            {
                // タスクの変数リストの開始の設定
                int prgCounter = manager.Constraints.PrgFileMaxNumber;

                // タスクの上限がいっぱいになったら以降のタスクは無視する
                foreach (Task task in manager.ProjectData.Tasks)
                {
                    if (manager.ProgressDialog.CancelButtonPressed)
                    {
                        return;
                    }

                    if (0 < prgCounter)
                    {
                        manager.SetProgressLoggerMainName(task.Name);

                        if (this.CheckTaskName(manager, task))
                        {
                            if (!XmlExportUtility.CheckComment(task.Comment, 5120u))
                            {
                                manager.ProgressLogger.Write(LogType.Warning, task.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000251));
                            }

                            // タスクを読み込んで、アレイに追加する
                            --prgCounter;

                            // タグ追加処理
                            projectInstancesConfigurationResource result = new projectInstancesConfigurationResource();
                            result.Serialize(manager, task);
                        }
                    }
                    else
                    {
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, task.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000359));
                        break;
                    }
                }
            }
        }

        //----------

        /// <summary>Taskの名前を検査する (ユーザーメンテ)</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="task">Task</param>
        /// <returns>成否判定</returns>
        private bool CheckTaskName(XmlExportManager manager, Task task)
        {
            // 読み込もうとしているタスクの名前を検査結果用の変数で取得します
            CheckResults checkResults;

            // タスク名の検査
            manager.CheckerController.CheckDataName(task.Name, "Project", ProjectInfo.Project.Types.ProgramFile, manager.CpuTypeId, out checkResults);

            if (0 < checkResults.GetSize())
            {
                switch ((uint)checkResults.GetErrorCode(0))
                {
                    case 0x050D0016:
                    case 0x500E0003:
                    case 0x500E0005:
                        // 進捗ログ用無視
                        manager.ProgressLogger.SetDoNotCheckElement();
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, task.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000362));
                        break;
                    case 0x500E0001:
                        // 進捗ログ用無視
                        manager.ProgressLogger.SetDoNotCheckElement();
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, task.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000360));
                        break;
                    case 0x500E0002:
                    case 0x500E0004:
                        break;
                    // その他
                    default:
                        break;
                }

                return false;
            }
            else
            {
                // 問題なければリターン
                return true;
            }
        }

        //----------

        /// <summary>MELSEC GIDProjectDataから作成したGlobalVarListからPLCOpenXML形式に変更</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        private void SerializeGlobalVars(XmlExportManager manager)
        {
            if (manager.ProgressDialog.CancelButtonPressed)
            {
                return;
            }

            manager.SetProgressLoggerMainType(ProjectElementType.GVL);

            // MELSEC変数を分割
            foreach (GVL gvl in manager.ProjectData.GVL)
            {
                manager.SetProgressLoggerMainName(gvl.Name);
                manager.SetProgressLoggerSubName(StringResource.Instance.GetString(GXW3StringID.MessageString_1000415));

                // コメントの検査
                if (!XmlExportUtility.CheckComment(gvl.Comment, 5120u))
                {
                    manager.ProgressLogger.Write(LogType.Warning, gvl.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000249));
                }

                manager.SetProgressLoggerSubName(StringResource.Instance.GetString(GXW3StringID.MessageString_1000416));

                if (0 < gvl.GlobalVars.Count)
                {
                    manager.RefreshProgress();
                    manager.SetProcessStatus(LogType.Info, StringResource.Instance.GetString(GXW3StringID.INFO_MSG_000003));

                    List<varListPlainVariable> varGlobalList = new List<varListPlainVariable>();
                    List<varListPlainVariable> varGlobalConstantList = new List<varListPlainVariable>();
                    List<varListPlainVariable> varGlobalDtvList = new List<varListPlainVariable>();

                    // GlobalVarListの分類及びPLCOpenXML形式への変換
                    this.GetGlobalVariableLists(manager, gvl, varGlobalList, varGlobalConstantList, varGlobalDtvList);

                    // GlobalVarリストの変数を分別して整理（VAR_GLOBAL、VAR_GLOBAL_CONSTANT、DTV）
                    // GlobalVar変数
                    if (0 < varGlobalList.Count)
                    {
                        this.SerializeVariableList(manager, varGlobalList, gvl, false, false);
                    }

                    // GlobalVarConstant変数
                    if (0 < varGlobalConstantList.Count)
                    {
                        this.SerializeVariableList(manager, varGlobalConstantList, gvl, true, false);
                    }

                    // GlobalVarDTV変数
                    if (0 < varGlobalDtvList.Count)
                    {
                        GVL dtvGvl = new GVL();

                        dtvGvl.Name = "DTV";

                        using (EntityProvider ep = new EntityProvider())
                        {
                            IRoot prj = ep.FindRoot("Project");
                            if (prj != null)
                            {
                                IElement[] arrProjectGVL = prj.FindDescendants(ProjectInfo.Project.Types.GlobalLabel);
                                bool exists = false;

                                ProjectInfo.Project.IGlobalLabel globalVar = (ProjectInfo.Project.IGlobalLabel)arrProjectGVL.FirstOrDefault((gl) => { return gl.Name == dtvGvl.Name; });

                                if (globalVar != null)
                                {
                                    List<ProjectInfo.Project.IRowData> rows = new List<ProjectInfo.Project.IRowData>();
                                    globalVar.GetRowDataAll(rows);
                                    exists = rows.Count() != 0;
                                }

                                if (exists)
                                {
                                    string newName;

                                    int i = 0;

                                    // "_"に連番を付加した新しい名前を用意
                                    do
                                    {
                                        i++;

                                        newName = dtvGvl.Name + "_" + i.ToString();
                                    }
                                    while (arrProjectGVL.Any((gl) =>
                                        {
                                            return string.Equals(gl.Name, newName, StringComparison.OrdinalIgnoreCase);
                                        }));

                                    dtvGvl.Name = newName;
                                }

                                manager.ProgressLogger.ChangeJumpDataMainName(ProjectElementType.DTV_GVL, gvl.Name, dtvGvl.Name);
                            }
                        }

                        this.SerializeVariableList(manager, varGlobalDtvList, dtvGvl, false, false);
                    }
                }
            }
        }

        //----------

        /// <summary>Projectから取得したGlobalVarListを分類してPLCOpenXml形式に変換します。</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="gvl">GlobalVarList</param>
        /// <param name="varGlobalList">VAR_GLOBAL</param>
        /// <param name="varGlobalConstantList">VAR_GLOBAL_CONSTANT</param>
        /// <param name="varGlobalDtvList">DTV</param>
        private void GetGlobalVariableLists(XmlExportManager manager, GVL gvl, List<varListPlainVariable> varGlobalList, List<varListPlainVariable> varGlobalConstantList, List<varListPlainVariable> varGlobalDtvList)
        {
            int globalIndex = 1;
            int dtvIndex = 1;

            manager.SetProgressLoggerMainName(gvl.Name);

            // GlobalVariableデータを分割して、それぞれのリストへ
            foreach (GlobalVariable gVar in gvl.GlobalVars)
            {
                if (manager.ProgressDialog.CancelButtonPressed)
                {
                    return;
                }

                manager.SetProgressLoggerMainType(gVar.DTV ? ProjectElementType.DTV_GVL : ProjectElementType.GVL);

                if ((!gVar.DTV && ((20480 > (varGlobalList.Count + varGlobalConstantList.Count)))) ||
                    (gVar.DTV && (20480 > varGlobalDtvList.Count)))
                {
                    // ラベル名の検査
                    if (XmlExportUtility.CheckLabelName(manager, gVar))
                    {
                        // ラベル名が正常な場合
                        gVar.LineIndex = !gVar.DTV ? globalIndex++ : dtvIndex++;

                        varListPlainVariable plainVar = new varListPlainVariable();
                        // Plain_Variable取得処理
                        plainVar.ReadContent(manager, gVar);

                        // 変数クラス種別判定処理
                        switch (gVar.ClassType)
                        {
                            case VariableClassType.VAR_GLOBAL_CONSTANT:
                                varGlobalConstantList.Add(plainVar);
                                break;
                            case VariableClassType.VAR_GLOBAL:
                            default:
                                if (gVar.DTV)
                                {
                                    varGlobalDtvList.Add(plainVar);
                                }
                                else
                                {
                                    varGlobalList.Add(plainVar);
                                }
                                break;
                        }
                    }
                    // ラベル名が重複が存在するとき
                    else
                    {
                        // ジャンプデータを分けるのに使用するためデータそのものを変更しない
                        GlobalVariable discardedGlobalVariable = new GlobalVariable();
                        discardedGlobalVariable.LineIndex = globalIndex++;

                        varListPlainVariable plainVar = new varListPlainVariable();
                        // Plain_Variable取得処理
                        plainVar.ReadContent(manager, discardedGlobalVariable);

                        varGlobalList.Add(plainVar);
                    }
                }
                else
                {
                    // 進捗ログ用
                    manager.ProgressLogger.Write(LogType.Error, gvl.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000349));
                    break;
                }
            }
        }

        //----------

        /// <summary>PLCOpenXML形式に変換したGlobalVarListをTypesにパッケージしてシリアライズ化します。</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="varList">変数のリスト</param>
        /// <param name="gvl">GVL</param>
        /// <param name="isConstant">定数</param>
        /// <param name="isRetain">リテイン</param>
        private void SerializeVariableList(XmlExportManager manager, List<varListPlainVariable> varList, GVL gvl, bool isConstant, bool isRetain)
        {
            // GVLにはTypesがない代わりにvarListブロックで変数を囲んで定義する
            varList varListBlock = new varList();
            varListBlock.ReadContent(manager, gvl.Name, varList, isConstant, isRetain);

            // コメント取得
            if (0 < gvl.Comment.Count)
            {
                varListBlock.documentation = XmlExportUtility.CreateFormattedTextElement(manager, gvl.Comment);
            }

            // シリアライズ化
            manager.GlobalVarsSerializer.Serialize(manager.Writer, varListBlock);
            manager.Writer.Flush();
        }
        #endregion
    }

    //>>

    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [XmlRoot(Namespace = "http://www.plcopen.org/xml/tc6_0201", ElementName = "resource")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [Serializable]
    public class projectInstancesConfigurationResource
    {

        #region <<  フィールド  >>

        private projectInstancesConfigurationResourceTask[] taskField;

        private varList[] globalVarsField;

        private pouInstance[] pouInstanceField;

        private addDataData[] addDataField;

        private XmlElement documentationField;

        private string nameField;

        private string globalIdField;

        #endregion

        #region <<  プロパティ  >>

        /// <summary>task要素</summary>
        [XmlElement("task")]
        public projectInstancesConfigurationResourceTask[] task
        {
            get { return this.taskField; }
            set { this.taskField = value; }
        }

        /// <summary>globalVars要素</summary>
        [XmlElement("globalVars")]
        public varList[] globalVars
        {
            get { return this.globalVarsField; }
            set { this.globalVarsField = value; }
        }

        /// <summary>pouInstance要素</summary>
        [XmlElement("pouInstance")]
        public pouInstance[] pouInstance
        {
            get { return this.pouInstanceField; }
            set { this.pouInstanceField = value; }
        }

        /// <summary>addData要素</summary>
        [XmlArrayItem("data", IsNullable = false)]
        public addDataData[] addData
        {
            get { return this.addDataField; }
            set { this.addDataField = value; }
        }

        /// <summary>documentation要素</summary>
        public XmlElement documentation
        {
            get { return this.documentationField; }
            set { this.documentationField = value; }
        }

        /// <summary>name属性</summary>
        [XmlAttribute]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <summary>globalId属性</summary>
        [XmlAttribute(DataType = "ID")]
        public string globalId
        {
            get { return this.globalIdField; }
            set { this.globalIdField = value; }
        }

        #endregion

        #region <<  メソッド  >>

        /// <summary>リソース内のタグを作成</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="task">Task</param>
        public void Serialize(XmlExportManager manager, Task task)
        {
            manager.RefreshProgress();

            // プログレスログ用
            manager.SetProgressLoggerMainType(ProjectElementType.Task);
            manager.SetProgressLoggerMainName(task.Name);
            manager.SetProcessStatus(LogType.Info, string.Format(StringResource.Instance.GetString(GXW3StringID.INFO_MSG_000004), task.Name));

            // タスク名
            this.name = task.Name;

            // TaskDataから関連付けられたPrgを検索し、プログラムインスタンスとしてPLCOpenXML形式のコードを作成
            this.ReadPouInstances(manager, task);

            // コメント
            this.ReadDocumentation(manager, task);

            // タスクのアトリビュート情報をElement化
            this.addData = new List<addDataData>() { XmlExportUtility.WriteGxw3AddData<resourceExecutionType>(this.GetExecutionType(manager, task), null, ref manager.ResourceExecutionTypeSerializer) }.ToArray();

            // シリアライズ化
            manager.ProjectInstancesConfigurationResourceSerializer.Serialize(manager.Writer, this);
            manager.Writer.Flush();

        }
        #endregion

        #region <Private Methods>

        //----------

        /// <summary>Task内のdocumentation要素を作成</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="task">任意のTask</param>
        private void ReadDocumentation(XmlExportManager manager, Task task)
        {
            if (0 < task.Comment.Count)
            {
                this.documentation = XmlExportUtility.CreateFormattedTextElement(manager, task.Comment);
            }
        }

        //----------

        /// <summary>Taskに含まれるTaskDataから各Prgを取得してXML用の情報を作成</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="task">Task</param>
        private void ReadPouInstances(XmlExportManager manager, Task task)
        {
            IList<TaskData> nonExisting = task.TaskData.Where((pou)=>{ return !manager.ProjectData.POUs.Any((prg) => { return string.Equals(prg.Name, pou.Name, StringComparison.InvariantCultureIgnoreCase); }); }).ToList();

            task.TaskData = task.TaskData.Except(nonExisting).ToList();

            foreach (TaskData pou in nonExisting)
            {
                manager.SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.MessageString_1000256), pou.Name));
            }

            if (0 < task.TaskData.Count)
            {
                List<pouInstance> pouInstanceList = new List<pouInstance>();

                // TaskData中の各PRGの処理
                foreach (TaskData pou in task.TaskData)
                {
                    pouInstance instance = new pouInstance();

                    // pouInstanceのパラメータ(nameと簡易実行制御)取得
                    instance.ReadContent(manager, pou);

                    // リストで保持
                    pouInstanceList.Add(instance);
                }
                this.pouInstance = pouInstanceList.ToArray();
            }
        }
        #endregion

        #region <Private Methods>

        //----------

        /// <summary>Taskのパラメータ情報をplcopenXML用のresourceExecutionTypeに格納</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="task">Task</param>
        /// <returns>resourceExecutionType</returns>
        private resourceExecutionType GetExecutionType(XmlExportManager manager, Task task)
        {
            resourceExecutionType taskInformation = new resourceExecutionType();

            // タスクのパラメータ情報を取得
            taskInformation.ReadContent(manager, task);

            // Element化を待つ
            return taskInformation;
        }
        #endregion
    }

    //>>

    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [Serializable]
    public class projectTypes
    {

        #region <<  フィールド  >>

        private projectTypesDataType[] dataTypesField;

        private projectTypesPou[] pousField;

        #endregion

        #region <<  プロパティ  >>

        /// <summary>dataTypes要素</summary>
        [XmlArrayItem("dataType", IsNullable = false)]
        public projectTypesDataType[] dataTypes
        {
            get { return this.dataTypesField; }
            set { this.dataTypesField = value; }
        }

        /// <summary>pous要素</summary>
        [XmlArrayItem("pou", IsNullable = false)]
        public projectTypesPou[] pous
        {
            get { return this.pousField; }
            set { this.pousField = value; }
        }

        #endregion

        #region <<  メソッド  >>

        /// <summary>タグの開始終了書き込み</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        public void Serialize(XmlExportManager manager)
        {
            // typesタグの開始
            manager.Writer.WriteStartElement("types");

            // dataTypeタグ
            this.SerializeDataTypes(manager);

            // Programタグ
            this.SerializePous(manager);

            // typesタグの終了
            manager.Writer.WriteEndElement();
        }

        //----------

        /// <summary>変換したデータタイプ情報を、PLCOpenXML形式に変更</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        private void SerializeDataTypes(XmlExportManager manager)
        {
            // 進捗ログ用
            manager.SetProgressLoggerMainType(ProjectElementType.DUT);
            manager.Writer.WriteStartElement("dataTypes");

            // SDTノードがあったら続行
            if (0 < manager.ProjectData.SDTs.Count)
            {
                // 読み込んだSDT数のカウンタを設定、上限数に達したら以降のSDTは読み込まない。
                int sdtCounter = manager.Constraints.SdtMaxNumber;

                // SDTの数だけループ
                foreach (StructuredDataType sdt in manager.ProjectData.SDTs.Values)
                {
                    if (manager.ProgressDialog.CancelButtonPressed)
                    {
                        break;
                    }

                    // 進捗ログ用
                    manager.SetProgressLoggerMainName(sdt.Name);

                    // カウンタが上限に達しているかどうか
                    if (0 < sdtCounter)
                    {
                        // SDT名の検査 OKならばリターンしてきます。
                        if (this.CheckSDTName(manager, sdt))
                        {
                            manager.SetProgressLoggerSubName(StringResource.Instance.GetString(GXW3StringID.MessageString_1000415));

                            if (!XmlExportUtility.CheckComment(sdt.Comment, 5120u))
                            {
                                manager.ProgressLogger.Write(LogType.Warning, sdt.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000252));
                            }

                            manager.SetProgressLoggerSubName(StringResource.Instance.GetString(GXW3StringID.MessageString_1000416));

                            // SDTを読み込んで、アレイに追加する
                            --sdtCounter;

                            // タグ追加処理
                            projectTypesDataType result = new projectTypesDataType();
                            result.Serialize(manager, sdt);
                        }
                    }
                    else
                    {
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, sdt.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000355));
                        break;
                    }
                }
            }

            // dataTypeタグ終了
            manager.Writer.WriteEndElement();
        }

        //----------

        /// <summary>変換したPOU情報を、PLCOpenXML形式に変更</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        private void SerializePous(XmlExportManager manager)
        {
            // 進捗ログ用
            manager.SetProgressLoggerMainType(ProjectElementType.Program);
            manager.Writer.WriteStartElement("pous");

            // PRG、FB、FUNを含むポインタリストが存在したら続行
            if (0 < manager.ProjectData.POUs.Count)
            {
                // 読み込んだPRG数のカウンタを設定、上限数に達したら以降のPRGは読み込まない。
                int prgCounter = manager.Constraints.PrgPouMaxNumber;
                int funfbCounter = manager.Constraints.FunFbPouMaxNumber;

                // PRG、FB、FUNの数だけループ
                foreach (Pou pou in manager.ProjectData.POUs)
                {
                    if (manager.ProgressDialog.CancelButtonPressed)
                    {
                        break;
                    }

                    switch (pou.PouType)
                    {
                        case PouType.PRG:
                            // 進捗ログ用
                            manager.SetProgressLoggerMainType(ProjectElementType.Program);
                            break;

                        case PouType.FB:
                            // 進捗ログ用
                            manager.SetProgressLoggerMainType(ProjectElementType.FunctionBlock);
                            break;

                        case PouType.FUN:
                            // 進捗ログ用
                            manager.SetProgressLoggerMainType(ProjectElementType.Function);
                            break;
                    }

                    // 進捗ログ用
                    manager.SetProgressLoggerMainName(pou.Name);

                    // カウンタが上限に達しているかどうか
                    if (0 < (pou.PouType == PouType.PRG ? prgCounter : funfbCounter))
                    {
                        // PRG名の検査
                        if (this.CheckPOUName(manager, pou))
                        {
                            manager.SetProgressLoggerSubName(StringResource.Instance.GetString(GXW3StringID.MessageString_1000415));

                            if (!XmlExportUtility.CheckComment(pou.Comment, 5120u))
                            {
                                manager.ProgressLogger.Write(LogType.Warning, pou.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000253));
                            }

                            manager.SetProgressLoggerSubName(StringResource.Instance.GetString(GXW3StringID.MessageString_1000416));

                            // PRGまたはFB,FUNを読み込んで、アレイに追加する
                            if ((pou.PouType == PouType.FB) || (pou.PouType == PouType.FUN))
                            {
                                --funfbCounter;
                            }
                            else
                            {
                                --prgCounter;
                            }

                            // タグ追加処理
                            projectTypesPou result = new projectTypesPou();
                            result.Serialize(manager, pou);
                        }
                        else
                        {
                            // 繰り返しによるエラーを防止するためにTaskから除外
                            foreach (var task in manager.ProjectData.Tasks)
                            {
                                var ignoreTaskdata = task.TaskData.Where((o) => { return o.Name.Equals(pou.Name, StringComparison.OrdinalIgnoreCase); }).ToList();

                                task.TaskData = task.TaskData.Except(ignoreTaskdata).ToList();
                            }
                        }
                    }
                    else
                    {
                        // 重複の回避
                        if (0 == prgCounter)
                        {
                            manager.ProgressLogger.Write(LogType.Error, pou.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000351));
                            --prgCounter;
                        }
                        if (0 == funfbCounter)
                        {
                            manager.ProgressLogger.Write(LogType.Error, pou.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000352));
                            --funfbCounter;
                        }

                        if (0 > prgCounter && 0 > funfbCounter)
                        {
                            break;
                        }
                    }
                }
            }

            // pousタグ終了
            manager.Writer.WriteEndElement();
        }

        //----------

        /// <summary>SDTの名前を検査する (ユーザーメンテ)</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="sdt">StructuredDataType</param>
        /// <returns>成否判定</returns>
        private bool CheckSDTName(XmlExportManager manager, StructuredDataType sdt)
        {
            // 読み込もうとしているSDTの名前を検査結果用の変数で取得します
            CheckResults checkResults;

            // SDT名の検査
            manager.CheckerController.CheckDataName(sdt.Name, "Project", ProjectInfo.Project.Types.StructureData, manager.CpuTypeId, out checkResults);

            if (0 < checkResults.GetSize())
            {
                switch ((uint)checkResults.GetErrorCode(0))
                {
                    case 0x050D0016:
                    case 0x500E0003:
                        // 進捗ログ用無視
                        manager.ProgressLogger.SetDoNotCheckElement();
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, sdt.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000362));
                        break;

                    case 0x500E0001:
                        // 進捗ログ用無視
                        manager.ProgressLogger.SetDoNotCheckElement();
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, sdt.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000357));
                        break;

                    // その他
                    default:

                        break;
                }

                return false;
            }
            else
            {
                // 問題なければリターン
                return true;
            }
        }

        //----------

        /// <summary>POUの名前を検査する (ユーザーメンテ)</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="pou">Pou</param>
        /// <returns>成否判定</returns>
        private bool CheckPOUName(XmlExportManager manager, Pou pou)
        {
            // 読み込もうとしているPRGの名前を検査結果用の変数で取得します
            CheckResults checkResults;

            // POU名の検査
            manager.CheckerController.CheckDataName(pou.Name, "Project", GetElementType(pou), manager.CpuTypeId, out checkResults);

            if (0 < checkResults.GetSize())
            {
                switch ((uint)checkResults.GetErrorCode(0))
                {
                    case 0x050D0005:
                    case 0x050D0016:
                    case 0x050D0023:
                    case 0x500E0003:
                        // 進捗ログ用無視
                        manager.ProgressLogger.SetDoNotCheckElement();
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, pou.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000362));
                        break;
                    case 0x500E0001:
                        // 進捗ログ用無視
                        manager.ProgressLogger.SetDoNotCheckElement();
                        // 進捗ログ用
                        manager.ProgressLogger.Write(LogType.Error, pou.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000353));
                        break;
                    // その他
                    default:
                        break;
                }
                return false;
            }
            else
            {
                // 問題なければリターン
                return true;
            }
        }

        //----------

        /// <summary>UDFBのPOUタイプを、GIDのdeviceタイプへ変換する</summary>
        /// <param name="pou">確認するpou</param>
        /// <returns>plcopenXMLとGID(modelに設定してよいかのチェックはswからの値)での共通値</returns>
        private uint GetElementType(Pou pou)
        {
            uint targetType = ProjectInfo.Project.Types.Pou;

            switch (pou.PouType)
            {
                case PouType.FB:
                    targetType = ProjectInfo.Project.Types.FbPou;
                    break;

                case PouType.FUN:
                    targetType = ProjectInfo.Project.Types.FunPou;
                    break;

                case PouType.PRG:
                    targetType = ProjectInfo.Project.Types.PrgPou;
                    break;

                default:
                    break;
            }

            return targetType;
        }

        #endregion
    }

    //>>

    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [XmlRoot(Namespace = "http://www.plcopen.org/xml/tc6_0201", ElementName = "dataType")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [Serializable]
    public class projectTypesDataType
    {

        #region <<  フィールド  >>

        private dataType baseTypeField;

        private value initialValueField;

        private addDataData[] addDataField;

        private XmlElement documentationField;

        private string nameField;

        #endregion

        #region <<  プロパティ  >>

        /// <summary>baseType要素</summary>
        public dataType baseType
        {
            get { return this.baseTypeField; }
            set { this.baseTypeField = value; }
        }

        /// <summary>initialValue要素</summary>
        public value initialValue
        {
            get { return this.initialValueField; }
            set { this.initialValueField = value; }
        }

        /// <summary>addData要素</summary>
        [XmlArrayItem("data", IsNullable = false)]
        public addDataData[] addData
        {
            get { return this.addDataField; }
            set { this.addDataField = value; }
        }

        /// <summary>documentation要素</summary>
        public XmlElement documentation
        {
            get { return this.documentationField; }
            set { this.documentationField = value; }
        }

        /// <summary>name属性</summary>
        [XmlAttribute]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        #endregion

        #region <<  メソッド  >>

        /// <summary>dataType内容をパッケージして書き込む</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="sdt">任意のStructuredDataType</param>
        public void Serialize(XmlExportManager manager, StructuredDataType sdt)
        {
            manager.RefreshProgress();
            manager.SetProcessStatus(LogType.Info, string.Format(StringResource.Instance.GetString(GXW3StringID.INFO_MSG_000005), sdt.Name));

            // dataTypeに入る要素設定
            // タグ名
            this.name = sdt.Name;

            // baseTypeにはaddDataとstructを格納
            this.baseType = new dataType();
            this.baseType.ItemElementName = ItemChoiceType1.@struct;

            // documentation
            this.ReadDocumentation(manager, sdt);

            // struct 構造体格納用リスト
            List<varListPlainVariable> varList = new List<varListPlainVariable>();
            // struct名、メンバ変数名の検査
            foreach (Variable v in sdt.Members)
            {
                if (5120 > varList.Count)
                {
                    // ラベル名の検査
                    if (XmlExportUtility.CheckLabelName(manager, v))
                    {
                        // ラベル名が正常な場合

                        varListPlainVariable plainVar = new varListPlainVariable();
                        // Plain_Variable取得処理
                        plainVar.ReadContent(manager, v);

                        varList.Add(plainVar);
                    }
                    // ラベル名が重複が存在するとき
                    else
                    {
                        // SDTはMemberで行番号がなく、ジャンプデータを分けるのに使用するため動的に行番号を保持
                        Variable discardedSdt = new Variable();
                        discardedSdt.LineIndex = v.LineIndex;

                        varListPlainVariable plainVar = new varListPlainVariable();
                        // Plain_Variable取得処理
                        plainVar.ReadContent(manager, discardedSdt);

                        varList.Add(plainVar);
                    }
                }
                else
                {
                    // 進捗ログ用
                    manager.ProgressLogger.Write(LogType.Error, v.LinePosition, StringResource.Instance.GetString(GXW3StringID.MessageString_1000356));
                    break;
                }
            }

            // varListをreadContentに代入
            this.baseType.Item = new varListPlain();
            ((varListPlain)this.baseType.Item).variable = varList.ToArray();

            // シリアライズ化
            manager.ProjectTypesDataTypeSerializer.Serialize(manager.Writer, this);
            manager.Writer.Flush();
        }

        //----------

        /// <summary>documentation要素を作成</summary>
        /// <param name="manager">XMLエクスポートマネージャ</param>
        /// <param name="sdt">StructuredDataType</param>
        private void ReadDocumentation(XmlExportManager manager, StructuredDataType sdt)
        {
            if (0 < sdt.Comment.Count)
            {
                this.documentation = XmlExportUtility.CreateFormattedTextElement(manager, sdt.Comment);
            }
        }
        #endregion
    }
}
