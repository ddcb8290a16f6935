namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class projectTypesPouInterface {
        
        private dataType returnTypeField;
        
        private varList[] itemsField;
        
        private addDataData[] addDataField;
        
        private System.Xml.XmlElement documentationField;

        public void ReadContent(XmlExportManager manager, Pou pou) {
            manager.SetProgressLoggerSubType(ProjectElementType.Header);
            System.Collections.Generic.List<varListPlainVariable> varList = new System.Collections.Generic.List<varListPlainVariable>();
            System.Collections.Generic.List<varListPlainVariable> varConstantList = new System.Collections.Generic.List<varListPlainVariable>();
            System.Collections.Generic.List<varListPlainVariable> varInputList = new System.Collections.Generic.List<varListPlainVariable>();
            System.Collections.Generic.List<varListPlainVariable> varOutputList = new System.Collections.Generic.List<varListPlainVariable>();
            System.Collections.Generic.List<varListPlainVariable> varInOutList = new System.Collections.Generic.List<varListPlainVariable>();
            this.GetLocalVariableData(manager, pou.Header, varList, varConstantList, varInputList, varOutputList, varInOutList);

            System.Collections.Generic.List<varList> varLists = new System.Collections.Generic.List<varList>(){
                (varList)this.CreateVariableList<projectTypesPouInterfaceLocalVars>(manager, varList, false, false),
                (varList)this.CreateVariableList<projectTypesPouInterfaceLocalVars>(manager, varConstantList, true, false),
                (varList)this.CreateVariableList<projectTypesPouInterfaceInputVars>(manager, varInputList, false, false),
                (varList)this.CreateVariableList<projectTypesPouInterfaceOutputVars>(manager, varOutputList, false, false),
                (varList)this.CreateVariableList<projectTypesPouInterfaceInOutVars>(manager, varInOutList, false, false)
             };
            this.Items = varLists.ToArray();

            if (pou.PouType == PouType.FUN) {
                this.returnType = new dataType();
                this.returnType.ReadContent(manager, pou);
            }
        }

        private void GetLocalVariableData(XmlExportManager manager, System.Collections.Generic.IList<LocalVariable> localVariableList, System.Collections.Generic.List<varListPlainVariable> varList, System.Collections.Generic.List<varListPlainVariable> varConstantList, System.Collections.Generic.List<varListPlainVariable> varInputList, System.Collections.Generic.List<varListPlainVariable> varOutputList, System.Collections.Generic.List<varListPlainVariable> varInOutList) {
            foreach (LocalVariable local in localVariableList) {
                if (5120 <= varList.Count
                    + varConstantList.Count
                    + varInputList.Count
                    + varOutputList.Count
                    + varInOutList.Count) {
                    manager.ProgressLogger.Write(Utility.Managed.GIDProgramConverter.LogType.Error, local.LinePosition,
                        Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_11));

                    break;
                }

                varListPlainVariable variable;

                if (!XmlExportUtility.CheckLabelName(manager, local)) {
                    LocalVariable tempLocal = new LocalVariable();
                    tempLocal.LineIndex = local.LineIndex;
                    variable = new varListPlainVariable();
                    variable.ReadContent(manager, tempLocal);
                    varList.Add(variable);
                    continue;
                }

                variable = new varListPlainVariable();
                variable.ReadContent(manager, local);
                switch (local.ClassType) {
                    case VariableClassType.VAR_INPUT:
                        varInputList.Add(variable);
                        break;
                    case VariableClassType.VAR_OUTPUT:
                        varOutputList.Add(variable);
                        break;
                    case VariableClassType.VAR_INOUT:
                        varInOutList.Add(variable);
                        break;
                    case VariableClassType.VAR_CONSTANT:
                        varConstantList.Add(variable);
                        break;
                    case VariableClassType.VAR:
                        varList.Add(variable);
                        break;
                    default:
                        varList.Add(variable);
                        break;
                }
            }
        }

        private T CreateVariableList<T>(XmlExportManager manager, System.Collections.Generic.List<varListPlainVariable> varList, bool isConstant, bool isRetain) where T : varList, new() {
            T result = null;
            if (varList.Count > 0) {
                result = new T();
                result.ReadContent(manager, null, varList, isConstant, isRetain);
            }
            return result;
        }

        public dataType returnType {
            get {
                return this.returnTypeField;
            }
            set {
                this.returnTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("accessVars", typeof(varList))]
        [System.Xml.Serialization.XmlElementAttribute("externalVars", typeof(projectTypesPouInterfaceExternalVars))]
        [System.Xml.Serialization.XmlElementAttribute("globalVars", typeof(projectTypesPouInterfaceGlobalVars))]
        [System.Xml.Serialization.XmlElementAttribute("inOutVars", typeof(projectTypesPouInterfaceInOutVars))]
        [System.Xml.Serialization.XmlElementAttribute("inputVars", typeof(projectTypesPouInterfaceInputVars))]
        [System.Xml.Serialization.XmlElementAttribute("localVars", typeof(projectTypesPouInterfaceLocalVars))]
        [System.Xml.Serialization.XmlElementAttribute("outputVars", typeof(projectTypesPouInterfaceOutputVars))]
        [System.Xml.Serialization.XmlElementAttribute("tempVars", typeof(projectTypesPouInterfaceTempVars))]
        public varList[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
    }
}
