namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class resourceExecutionType {
        private bool typeFieldSpecified;

        private executionType typeField;

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public executionType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public bool ReadContent(XmlExportManager manager, Task task)
        {
            manager.SetProgressLoggerMainName(task.Name);

            bool isSetValue = true;
            //実行契機判定により、生成するExecutionTypeを切り替える

            if (string.Compare(task.Name, "MELSEC_FIRST", StringComparison.OrdinalIgnoreCase) == 0
                || task.Name.StartsWith("MELSEC_FIRST_", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(task.Name.Remove(0, "MELSEC_FIRST".Length + 1), out int result))
            {
                //①タスク名がMELSEC_FIRST
                this.type = executionType.initial;
            }
            else if ((string.Compare(task.Event, "TRUE", StringComparison.OrdinalIgnoreCase) == 0) && (string.Compare(task.Interval, "0", StringComparison.OrdinalIgnoreCase) == 0))
            {
                //②イベントTRUE且つ間隔0
                this.type = executionType.scan;
            }
            else if ((string.Compare(task.Event, "FALSE", StringComparison.OrdinalIgnoreCase) == 0) && (string.Compare(task.Interval, "0", StringComparison.OrdinalIgnoreCase) != 0))
            {
                //③イベントFALSE且つ間隔0以外
                manager.SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.String_1000222), task.Interval), task.LinePosition);
                this.type = executionType.fixedScan;
            }
            else if ((string.Compare(task.Event, "FALSE", StringComparison.OrdinalIgnoreCase) != 0) && (string.Compare(task.Event, "TRUE", StringComparison.OrdinalIgnoreCase) != 0))
            {
                //④イベント指定がFALSE/TRUEの何れでもない場合
                manager.SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.String_1000223), task.Event), task.LinePosition);
                this.type = executionType.@event;
            }
            else
            {
                //イベントTRUEかつ間隔0以外の場合
                manager.SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.String_1000224), task.LinePosition);
                this.type = executionType.noExecution;
            }

            this.typeSpecified = true;
            return isSetValue;
        }
    }
}
