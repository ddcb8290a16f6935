namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class varListPlainVariable {
        
        private dataType typeField;
        
        private value initialValueField;
        
        private addDataData[] addDataField;
        
        private System.Xml.XmlElement documentationField;
        
        private string nameField;
        
        private string addressField;
        
        private string globalIdField;

        public void ReadContent(XmlExportManager manager, Variable var) {
            manager.SetProgressLoggerSubName(var.LineIndex.ToString());
            name = var.Name;
            type = new dataType();
            this.type.ReadContent(manager, var);

            // check for variable comment length
            if (!XmlExportUtility.CheckComment(var.Comment, 1024u)) {
                manager.ProgressLogger.Write(Utility.Managed.GIDProgramConverter.LogType.Warning, var.LinePosition,
                    string.Format(Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_21),
                    var.Name));
            }

            // global stuff
            if (var is GlobalVariable) {
                GlobalVariable global = var as GlobalVariable;

                // check for variable remark length
                if (!XmlExportUtility.CheckComment(global.Remark, 1024u)) {
                    manager.ProgressLogger.Write(Utility.Managed.GIDProgramConverter.LogType.Warning, var.LinePosition,
                        string.Format(Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_22),
                        var.Name));
                }

                // validate device address
                if (0 < global.MELSECAddr.Length) {
                    Checker.Managed.CheckResults checkResults;
                    manager.CheckerController.DeviceCheck(manager.CpuTypeId, global.MELSECAddr, out checkResults);

                    if (0 < checkResults.GetSize()
                        && (checkResults.GetErrorCode(0) == 303042563)) {
                        manager.ProgressLogger.Write(Utility.Managed.GIDProgramConverter.LogType.Warning, var.LinePosition,
                            string.Format(Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_23),
                            var.Name));
                    }
                }

                // structure stuff:
                // do not include address if structure
                // do not include any structure devices
                if (!global.IsSdtType && !string.IsNullOrEmpty(global.MELSECAddr)) {
                    this.address = global.MELSECAddr;
                }
            }

            // initial value
            if (!string.IsNullOrEmpty(var.Initial)) {
                this.initialValue = (IsInitializableType() == false ? null : new value() {
                    Item = new valueSimpleValue() {
                        value = var.Initial
                    }
                });

                if (CheckInitialValue() == false) {
                    this.initialValue = null;

                    manager.ProgressLogger.Write(Utility.Managed.GIDProgramConverter.LogType.Warning, var.LinePosition,
                        string.Format(Standard.Managed.Singleton<Resource.StringTable.Managed.StringResource>.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.PROMPT_MESSAGE_CONVERT_POU_04),
                        var.Name, var.Initial));
                }
            }

            this.addData = new System.Collections.Generic.List<addDataData>() {
                XmlExportUtility.WriteGxw3AddData<variableLineNumber>(this.GetLineNumber(var.LineIndex),
                null,
                ref manager.VariableLineNumberSerializer),
                XmlExportUtility.WriteGxw3AddData<variableComments>(this.GetComments(manager, var),
                null,
                ref manager.VariableCommentsSerializer),
                XmlExportUtility.WriteGxw3AddData<variableRemark>(this.GetRemark(manager, var),
                null,
                ref manager.VariableRemarkSerializer),
                XmlExportUtility.WriteGxw3AddData<variableDtv>(this.GetDtv(manager, var),
                null, ref manager.VariableDtvSerializer),
                XmlExportUtility.WriteGxw3AddData<structDeviceAssignment>(this.GetStructDeviceAssignment(manager, var),
                "variableStructDeviceAssignment",
                ref manager.StructDeviceAssignmentSerializer)
            }.ToArray();
        }

        private bool CheckInitialValue() {
            bool result = true;

            // only concerned with non derived types; structure initial values are not supported
            if (this.initialValue != null && this.type.ItemElementName != ItemChoiceType1.derived) {
                string value = ((valueSimpleValue)this.initialValue.Item).value.ToString();
                ItemChoiceType1 itemChoiceType = this.type.ItemElementName;

                if (this.type.ItemElementName == ItemChoiceType1.array) {
                    itemChoiceType = (this.type.Item as dataTypeArray).baseType.ItemElementName;
                }

                switch (itemChoiceType) {
                    case ItemChoiceType1.BOOL:
                        bool temp;
                        result = bool.TryParse(value, out temp);
                        break;
                    case ItemChoiceType1.INT:
                        short tempShort;
                        result = short.TryParse(value, out tempShort);
                        break;
                    case ItemChoiceType1.WORD:
                        ushort tempUShort;
                        result = ushort.TryParse(value, out tempUShort);
                        break;
                    case ItemChoiceType1.DINT:
                        int tempInt;
                        result = int.TryParse(value, out tempInt);
                        break;
                    case ItemChoiceType1.DWORD:
                        uint tempUint;
                        result = uint.TryParse(value, out tempUint);
                        break;
                    case ItemChoiceType1.REAL:
                        float temp0;
                        System.Globalization.NumberStyles temp1 = System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent;
                        System.Globalization.CultureInfo temp2 = System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");
                        result = float.TryParse(value, temp1, temp2, out temp0);
                        break;
                    case ItemChoiceType1.TIME:
                        if (value.StartsWith("T#") == false) {
                            result = false;
                            break;
                        }

                        string pattern = "^(T#-?)(\\d+(?:\\.\\d+)?d)?(\\d+(?:\\.\\d+)?h)?(\\d+(?:\\.\\d+)?m)?(\\d+(?:\\.\\d+)?s)?(\\d+(?:\\.\\d+)?ms)?$";

                        System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(value, pattern, Standard.Managed.Globalization.GXW3RegexOptions.IgnoreCase);

                        if (0 < matches.Count) {
                            string findPattern = "0";
                            int lIndex = 0;
                            int dIndex = 0;

                            // look for match in following sequence groups: d, h, m, s, ms
                            for (int group = 2; group <= 6; group++) {
                                if (String.IsNullOrEmpty(matches[0].Groups[group].Value)) {
                                    findPattern += "0";
                                    continue;
                                }

                                findPattern += "1";
                                lIndex = group;

                                if ((dIndex == 0)
                                    && (-1 != matches[0].Groups[group].Value.IndexOf('.'))) {
                                    dIndex = group;
                                }
                            }

                            result = System.Text.RegularExpressions.Regex.Matches(findPattern, "01").Count == 1;

                            if ((result) && (0 != dIndex) && (dIndex != lIndex)) {
                                result = false;
                            }
                        } else {
                            result = false;
                        }

                        break;
                    case ItemChoiceType1.@string:
                        if (value.StartsWith("'") == false
                            || value.EndsWith("'") == false) {
                            result = false;
                            break;
                        }

                        result = true;
                        break;
                    default:
                        result = false;
                        break;
                }
            }

            return result;
        }

        private bool IsInitializableType() {
            ItemChoiceType1 itemChoiceType = this.type.ItemElementName;

            if (this.type.ItemElementName == ItemChoiceType1.array) {
                itemChoiceType = (this.type.Item as dataTypeArray).baseType.ItemElementName;
            }

            return itemChoiceType != ItemChoiceType1.derived;
        }

        private variableLineNumber GetLineNumber(int lineNumber) {
            return new variableLineNumber() {
                number = lineNumber
            };
        }

        private variableComments GetComments(XmlExportManager manager, Variable var) {
            variableComments comments = new variableComments();
            if (!comments.ReadContent(manager, var)) {
                comments = null;
            }
            return comments;
        }

        private variableRemark GetRemark(XmlExportManager manager, Variable var) {
            if (var is GlobalVariable) {
                variableRemark remark = new variableRemark();
                if (!remark.ReadContent(manager, var as GlobalVariable)) {
                    remark = null;
                }
                return remark;
            }
            return null;
        }

        private variableDtv GetDtv(XmlExportManager manager, Variable variable) {
            if (variable is LocalVariable) {
                variableDtv dtv = new variableDtv();
                if (!dtv.ReadContent(variable as LocalVariable)) {
                    dtv = null;
                }
                return dtv;
            }
            return null;
        }

        private structDeviceAssignment GetStructDeviceAssignment(XmlExportManager manager, Variable var) {
            structDeviceAssignment structDeviceAssignment = new structDeviceAssignment();
            if (!structDeviceAssignment.ReadContent(manager, var)) {
                structDeviceAssignment = null;
            }
            return structDeviceAssignment;
        }

        public dataType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public value initialValue {
            get {
                return this.initialValueField;
            }
            set {
                this.initialValueField = value;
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
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
