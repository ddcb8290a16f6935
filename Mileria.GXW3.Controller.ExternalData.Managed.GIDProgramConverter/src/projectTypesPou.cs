namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="pou", Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class projectTypesPou {
        
        private projectTypesPouInterface interfaceField;
        
        private projectTypesPouAction[] actionsField;
        
        private projectTypesPouTransition[] transitionsField;
        
        private body[] bodyField;
        
        private addDataData[] addDataField;
        
        private System.Xml.XmlElement documentationField;
        
        private string nameField;
        
        private pouType pouTypeField;
        
        private string globalIdField;

        public void Serialize(XmlExportManager manager, Pou pou) {
            manager.RefreshProgress();
            manager.SetProgressLoggerSubType(ProjectElementType.Body);
            manager.SetProgressLoggerSubName(pou.Name);

            manager.SetProcessStatus(Utility.Managed.GIDProgramConverter.LogType.Status, string.Format(
                Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_01),
                pou.Name));

            this.name = pou.Name;
            this.ReadDocumentation(manager, pou);
            this.ReadPouType(manager, pou);

            if (pou.Body != null) {
                manager.SetProgressLoggerSubName(pou.Body.Name);

                if (pou is IlMilPou) {
                    this.SerializeIlMilBody(manager, pou);
                }
                else {
                    body body = new body();
                    body.ReadContent(manager, pou.Body, pou);
                    this.body = new body[] { body };
                }

                if (pou is SfcPou) {
                    SfcPou sfcPou = pou as SfcPou;

                    if (sfcPou.Actions != null && 0 < sfcPou.Actions.Count) {
                        System.Collections.Generic.List<projectTypesPouAction> projectTypesPouActionList = new System.Collections.Generic.List<projectTypesPouAction>();
                        foreach (Body actionBody in sfcPou.Actions) {
                            projectTypesPouAction projectTypesPouAction = new projectTypesPouAction();
                            projectTypesPouAction.ReadContent(manager, actionBody, pou);

                            projectTypesPouActionList.Add(projectTypesPouAction);
                        }

                        this.actions = projectTypesPouActionList.ToArray();
                    }

                    if (sfcPou.Transitions != null && 0 < sfcPou.Transitions.Count) {
                        System.Collections.Generic.List<projectTypesPouTransition> projectTypesPouTransitionList = new System.Collections.Generic.List<projectTypesPouTransition>();
                        foreach (Body transitionBody in sfcPou.Transitions) {
                            projectTypesPouTransition projectTypesPouTransition = new projectTypesPouTransition();
                            projectTypesPouTransition.ReadContent(manager, transitionBody, pou);

                            projectTypesPouTransitionList.Add(projectTypesPouTransition);
                        }

                        this.transitions = projectTypesPouTransitionList.ToArray();
                    }
                }
            }

            if (0 < pou.Header.Count
                || !string.IsNullOrEmpty(pou.ReturnType)) {
                this.@interface = new projectTypesPouInterface();
                this.@interface.ReadContent(manager, pou);
            }

            this.addData =  new System.Collections.Generic.List<addDataData>(){
                XmlExportUtility.WriteGxw3AddData<pouProperties>(this.GetProperties(manager, pou)
                , null
                , ref manager.PouPropertiesSerializer),
                XmlExportUtility.WriteGxw3AddData<pouFolder>(this.GetFolder(manager, pou)
                , null
                , ref manager.PouFolderSerializer)
            }.ToArray();

            manager.ProjectTypesPouSerializer.Serialize(manager.Writer, this);
            manager.Writer.Flush();
        }

        private void SerializeIlMilBody(XmlExportManager manager, Pou pou) {
            body body = new body();

            int networksPerChunk = 4000;
            List<LdFbdNetwork> networks = null;

            List<body> bodyList = new System.Collections.Generic.List<body>();
            int iWorksheetNum = 1;

            body.ReadIlContent(manager, pou.Body, pou, out networks);

            int iNumNetworks = networks.Count;

            if (networks.Count > 4096) {
                networksPerChunk = Math.Max(networksPerChunk, Math.Min(iNumNetworks / 32, 4096));

                while (networks.Count > 0 && iWorksheetNum <= 32) {
                    if (networks.Count < 4096) {
                        networksPerChunk = networks.Count;
                    }

                    body = new body();
                    List<LdFbdNetwork> networkSubset = networks.GetRange(0, Math.Min(networksPerChunk, networks.Count));
                    networks.RemoveRange(0, networkSubset.Count);

                    if (iWorksheetNum > 1) {
                        int yOffset = networkSubset.First().NetworkBody.Min((b) => b.Top);

                        yOffset = Math.Max(8, yOffset - 8);

                        int firstID = Int32.MaxValue;
                        // move subsequent networks up
                        foreach (LdFbdNetwork l in networkSubset) {
                            foreach (LdFbdElement b in l.NetworkBody.Where((LdFbdElement elem) => elem.Top > yOffset)) {
                                b.Top = b.Top - yOffset;
                                b.Bottom = b.Bottom - yOffset;
                            }

                            if (firstID == Int32.MaxValue) {
                                var startingBoxes = l.NetworkBody.OfType<LdFbdBox>().Where((LdFbdBox b) => b.LocalId > 0);
                                if (startingBoxes.Count() > 0) {
                                    var localIds = startingBoxes.Min((LdFbdBox b) => b.LocalId);
                                    if (localIds < firstID) {
                                        firstID = localIds;
                                    }
                                }
                            }
                        }

                        if (firstID != Int32.MaxValue) {
                            manager.ProgressLogger.ChangeJumpDataSubName(firstID, "WorkSheet" + (iWorksheetNum).ToString());
                            manager.SetProgressLoggerSubName("WorkSheet" + (iWorksheetNum).ToString());
                        }
                    }

                    body.CreateXmlFromIlConversion(manager, networkSubset);
                    body.WorksheetName = "WorkSheet" + (iWorksheetNum).ToString();
                    bodyList.Add(body);
                    iWorksheetNum++;
                }

                if (networks.Count > 0) {
                    manager.SetProgressLoggerSubName(body.WorksheetName);
                    manager.SetProcessStatus(Utility.Managed.GIDProgramConverter.LogType.Error, string.Format(
                        Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_32),
                        131072, networks.Count),
                        pou.LinePosition);
                }

                this.body = bodyList.ToArray();
                return;
            }

            body.CreateXmlFromIlConversion(manager, networks);
            this.body = new body[] { body };
        }

        private void ReadDocumentation(XmlExportManager manager, Pou pou) {
            if (0 < pou.Comment.Count) {
                this.documentation = XmlExportUtility.CreateFormattedTextElement(manager, pou.Comment);
            }
        }

        public void ReadPouType(XmlExportManager manager, Pou pou) {
            if (pou.PouType == PouType.FUN) {
                this.pouType = global::Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter.pouType.function;
            }
            else if (pou.PouType == PouType.FB) {
                this.pouType = global::Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter.pouType.functionBlock;
            }
            else if (pou.PouType == PouType.PRG) {
                this.pouType = global::Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter.pouType.program;
            }
        }

        private pouProperties GetProperties(XmlExportManager manager, Pou pou) {
            pouProperties properties = new pouProperties();
            properties.ReadContent(manager, pou);
            return properties;
        }

        private pouFolder GetFolder(XmlExportManager manager, Pou pou) {
            pouFolder pouFolder = new pouFolder();
            if (!pouFolder.ReadContent(manager, pou)) {
                pouFolder = null;
            }
            return pouFolder;
        }

        public projectTypesPouInterface @interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("action", IsNullable=false)]
        public projectTypesPouAction[] actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("transition", IsNullable=false)]
        public projectTypesPouTransition[] transitions {
            get {
                return this.transitionsField;
            }
            set {
                this.transitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("body")]
        public body[] body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("data", IsNullable=false)]
        public addDataData[] addData {
            get {
                return this.addDataField;
            }
            set {
                this.addDataField = value;
            }
        }
        
        public System.Xml.XmlElement documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public pouType pouType {
            get {
                return this.pouTypeField;
            }
            set {
                this.pouTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string globalId {
            get {
                return this.globalIdField;
            }
            set {
                this.globalIdField = value;
            }
        }
    }
}
