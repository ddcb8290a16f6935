namespace Mileria.SOLNORIA.Protocol.EIP.Properties {
    using System.Diagnostics.CodeAnalysis;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mileria.SOLNORIA.Protocol.EIP.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_CONNECTIONSETTING {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_CONNECTIONSETTING", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_DEVICENAME {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_DEVICENAME", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_IPADDRESS {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_IPADDRESS", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_MODULESETTING {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_MODULESETTING", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_NO {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_NO", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_RESERVESTATION {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_RESERVESTATION", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_SLOTCOUNTER {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_SLOTCOUNTER", resourceCulture);
            }
        }

        internal static string COLUMN_TEXT_UNITNAME {
            get {
                return ResourceManager.GetString("COLUMN_TEXT_UNITNAME", resourceCulture);
            }
        }

        internal static string CONNECTION_ADDEDIT_CANCELBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_ADDEDIT_CANCELBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_ADDEDIT_OKBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_ADDEDIT_OKBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_ADDEDIT_SELECTLABEL {
            get {
                return ResourceManager.GetString("CONNECTION_ADDEDIT_SELECTLABEL", resourceCulture);
            }
        }

        internal static string CONNECTION_ADDEDIT_TITLE {
            get {
                return ResourceManager.GetString("CONNECTION_ADDEDIT_TITLE", resourceCulture);
            }
        }

        internal static string CONNECTION_DEFOLTE_TAGNAME {
            get {
                return ResourceManager.GetString("CONNECTION_DEFOLTE_TAGNAME", resourceCulture);
            }
        }

        internal static string CONNECTION_DEFOLTE_TAGNAME_SUBID {
            get {
                return ResourceManager.GetString("CONNECTION_DEFOLTE_TAGNAME_SUBID", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_ATTRIBUTE_ID_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_ATTRIBUTE_ID_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CHECK_MAJOR_REVISION_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CHECK_MAJOR_REVISION_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CHECK_MINOR_REVISION_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CHECK_MINOR_REVISION_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CHECK_MODE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CHECK_MODE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CHECK_PROD_CODE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CHECK_PROD_CODE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CHECK_PROD_TYPE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CHECK_PROD_TYPE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CHECK_VENDOR_CODE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CHECK_VENDOR_CODE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CLASS_ID_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CLASS_ID_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_4 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_4", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_COMMENT_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_COMMENT_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CONNECTION_NAME_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CONNECTION_NAME_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_CONNECTION_NO_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_CONNECTION_NO_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_2_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_2_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_2_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_2_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_4 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_4", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_5 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_5", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_DATATYPE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_DATATYPE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INHIBIT_TIME_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INHIBIT_TIME_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INHIBIT_TIME_MODE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INHIBIT_TIME_MODE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_1_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_1_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_1_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_1_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_1_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_1_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_4 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_4", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_LARGE_FORWARD_OPEN_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_LARGE_FORWARD_OPEN_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_LINK_ADDRESS_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_LINK_ADDRESS_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_OT_CONNECTION_TYPE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_OT_CONNECTION_TYPE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_PORT_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_PORT_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_PRIORITY_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_PRIORITY_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_PRIORITY_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_PRIORITY_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_4 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_4", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_RPI_1_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_RPI_1_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_RPI_1_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_RPI_1_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_RPI_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_RPI_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_RPI_3_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_RPI_3_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_RPI_3_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_RPI_3_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SERVICE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SERVICE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SERVICE_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SERVICE_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SIZE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SIZE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_SIZE_2 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_SIZE_2", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_TAG_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_TAG_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_TAG_SIZE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_TAG_SIZE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_TIMEOUT_MULTIPLIER_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_TIMEOUT_MULTIPLIER_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_TO_CONNECTION_TYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_TO_CONNECTION_TYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_TRIGGER_TYPE_1 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_TRIGGER_TYPE_1", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_DESCRIPTION_TRIGGER_TYPE_3 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_DESCRIPTION_TRIGGER_TYPE_3", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_APPLICATION_TYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_APPLICATION_TYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_ATTRIBUTE_ID {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_ATTRIBUTE_ID", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CATEGORY_CONFIGURATION_SETTING {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CATEGORY_CONFIGURATION_SETTING", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CATEGORY_ID_CHECK_RULE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CATEGORY_ID_CHECK_RULE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CATEGORY_OT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CATEGORY_OT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CATEGORY_OT_INPUT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CATEGORY_OT_INPUT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CATEGORY_TO {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CATEGORY_TO", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CHECK_MAJOR_REVISION {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CHECK_MAJOR_REVISION", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CHECK_MINOR_REVISION {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CHECK_MINOR_REVISION", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CHECK_MODE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CHECK_MODE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CHECK_PROD_CODE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CHECK_PROD_CODE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CHECK_PROD_TYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CHECK_PROD_TYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CHECK_VENDOR_CODE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CHECK_VENDOR_CODE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CLASS_ID {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CLASS_ID", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_COMM_METHOD {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_COMM_METHOD", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_COMMENT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_COMMENT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CONFIGURATION_INSTANCE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CONFIGURATION_INSTANCE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CONNECTION_NAME {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CONNECTION_NAME", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_CONNECTION_NO {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_CONNECTION_NO", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_DATA_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_DATA_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_DATATYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_DATATYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_INHIBIT_TIME {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_INHIBIT_TIME", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_INHIBIT_TIME_MODE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_INHIBIT_TIME_MODE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_INSTANCE_ID {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_INSTANCE_ID", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_LARGE_FORWARD_OPEN {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_LARGE_FORWARD_OPEN", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_LINK_ADDRESS {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_LINK_ADDRESS", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_OT_CONNECTION_TYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_OT_CONNECTION_TYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_PORT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_PORT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_PRIORITY {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_PRIORITY", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_REALTIMEFORMAT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_REALTIMEFORMAT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_RPI {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_RPI", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_SERVICE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_SERVICE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_TAG_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_TAG_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_TIMEOUT_MULTIPLIER {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_TIMEOUT_MULTIPLIER", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_TO_CONNECTION_TYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_TO_CONNECTION_TYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_NAME_TRIGGER_TYPE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_NAME_TRIGGER_TYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_UNIT_BYTE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_UNIT_BYTE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_UNIT_MICRO_SECOND {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_UNIT_MICRO_SECOND", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_UNIT_MILLI_SECOND {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_UNIT_MILLI_SECOND", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_UNIT_NONE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_UNIT_NONE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_UNIT_STRING_LENGTH {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_UNIT_STRING_LENGTH", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_ALWAYS_USE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_ALWAYS_USE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_EXCLUSIVE_OWNER {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_EXCLUSIVE_OWNER", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_LISTEN_ONLY {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_LISTEN_ONLY", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_AUTO_USE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_AUTO_USE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_COMM_METHOD_INSTANCE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_COMM_METHOD_INSTANCE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_COMM_METHOD_MESSAGE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_COMM_METHOD_MESSAGE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_COMM_METHOD_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_COMM_METHOD_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_MULTICAST {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_MULTICAST", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_P2P {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_P2P", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_DATATYPE_DINT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_DATATYPE_DINT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_DATATYPE_INT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_DATATYPE_INT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_CUSTOM {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_CUSTOM", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_DEFAULT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_DEFAULT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_UN_ACTIVATED {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_UN_ACTIVATED", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_INVALID {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_INVALID", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_PORT_BACKPLANE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_PORT_BACKPLANE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_PORT_UNUSE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_PORT_UNUSE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_PRIORITY_HIGH {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_PRIORITY_HIGH", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_PRIORITY_LOW {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_PRIORITY_LOW", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_PRIORITY_SCHEDULED {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_PRIORITY_SCHEDULED", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_PRIORITY_URGENT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_PRIORITY_URGENT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_32BIT_HEADER {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_32BIT_HEADER", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_HEARTBEAT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_HEARTBEAT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_MODELESS {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_MODELESS", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_ZERO_DATA_FORMAT {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_ZERO_DATA_FORMAT", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_SERVICE_READ {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_SERVICE_READ", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_SERVICE_WRITE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_SERVICE_WRITE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X128 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X128", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X16 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X16", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X256 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X256", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X32 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X32", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X4 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X4", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X512 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X512", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X64 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X64", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X8 {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X8", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_APPLICATION_TRIGGER {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_APPLICATION_TRIGGER", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CHANGE_OF_STATE {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CHANGE_OF_STATE", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CYCLIC {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CYCLIC", resourceCulture);
            }
        }

        internal static string CONNECTION_DETAIL_VALUE_VALID {
            get {
                return ResourceManager.GetString("CONNECTION_DETAIL_VALUE_VALID", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_ADDCONNECTIONBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_ADDCONNECTIONBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_APPLYBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_APPLYBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_CANCELBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_CANCELBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_DELETECONNECTIONBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_DELETECONNECTIONBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_LISTVIEW {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_LISTVIEW", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_OKBUTTON {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_OKBUTTON", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_PPSLIMITVIEW {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_PPSLIMITVIEW", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_PPSSUM_LIMITLABEL {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_PPSSUM_LIMITLABEL", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_PPSTABLETABPAGE {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_PPSTABLETABPAGE", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_TABLETABPAGE {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_TABLETABPAGE", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_TITLE {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_TITLE", resourceCulture);
            }
        }

        internal static string CONNECTION_EDIT_TREETABPAGE {
            get {
                return ResourceManager.GetString("CONNECTION_EDIT_TREETABPAGE", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_CLASS {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_CLASS", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_COMMENT {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_COMMENT", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_CONNECTIONNO {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_CONNECTIONNO", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_IPADDRESS {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_IPADDRESS", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_MODULENAME {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_MODULENAME", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_PPS {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_PPS", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_SCANLISTTYPE {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_SCANLISTTYPE", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_SLOTNO {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_SLOTNO", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDCOLUMN_UNITNAME {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDCOLUMN_UNITNAME", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDITEM_ADAPTER {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDITEM_ADAPTER", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDITEM_SCANNER {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDITEM_SCANNER", resourceCulture);
            }
        }

        internal static string CONNECTION_GRIDITEM_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_GRIDITEM_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_NAME_ADAPTER_INSTANCE {
            get {
                return ResourceManager.GetString("CONNECTION_NAME_ADAPTER_INSTANCE", resourceCulture);
            }
        }

        internal static string CONNECTION_NAME_ADAPTER_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_NAME_ADAPTER_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_NAME_CLASS3_MESSAGE {
            get {
                return ResourceManager.GetString("CONNECTION_NAME_CLASS3_MESSAGE", resourceCulture);
            }
        }

        internal static string CONNECTION_NAME_CLASS3_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_NAME_CLASS3_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_NAME_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_NAME_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_NO_FORMAT {
            get {
                return ResourceManager.GetString("CONNECTION_NO_FORMAT", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_ASSEMBLY_SECTION {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_ASSEMBLY_SECTION", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_MEMBER_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_MEMBER_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_O_T {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_O_T", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_O_T_FORMAT {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_O_T_FORMAT", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_O_T_RPI {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_O_T_RPI", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_O_T_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_O_T_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_T_O {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_T_O", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_T_O_FORMAT {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_T_O_FORMAT", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_T_O_RPI {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_T_O_RPI", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_T_O_SIZE {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_T_O_SIZE", resourceCulture);
            }
        }

        internal static string CONNECTION_OUTPUT_VARIABLE_SIZE_SUPPORTED {
            get {
                return ResourceManager.GetString("CONNECTION_OUTPUT_VARIABLE_SIZE_SUPPORTED", resourceCulture);
            }
        }

        internal static string CONNECTION_PPS_DESCRIPTION1 {
            get {
                return ResourceManager.GetString("CONNECTION_PPS_DESCRIPTION1", resourceCulture);
            }
        }

        internal static string CONNECTION_PPS_DESCRIPTION2 {
            get {
                return ResourceManager.GetString("CONNECTION_PPS_DESCRIPTION2", resourceCulture);
            }
        }

        internal static string CONNECTION_PPS_DESCRIPTION3 {
            get {
                return ResourceManager.GetString("CONNECTION_PPS_DESCRIPTION3", resourceCulture);
            }
        }

        internal static string CONNECTION_PPS_DESCRIPTIONLABEL {
            get {
                return ResourceManager.GetString("CONNECTION_PPS_DESCRIPTIONLABEL", resourceCulture);
            }
        }

        internal static string CONNECTION_PPSGRIDITEM_CLASS1 {
            get {
                return ResourceManager.GetString("CONNECTION_PPSGRIDITEM_CLASS1", resourceCulture);
            }
        }

        internal static string CONNECTION_PPSGRIDITEM_CLASS3 {
            get {
                return ResourceManager.GetString("CONNECTION_PPSGRIDITEM_CLASS3", resourceCulture);
            }
        }

        internal static string CONNECTION_PPSGRIDITEM_CLASS3UCMM {
            get {
                return ResourceManager.GetString("CONNECTION_PPSGRIDITEM_CLASS3UCMM", resourceCulture);
            }
        }

        internal static string CONNECTION_PPSGRIDITEM_PPSFORMAT {
            get {
                return ResourceManager.GetString("CONNECTION_PPSGRIDITEM_PPSFORMAT", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_ADAPTER {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_ADAPTER", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_CONNECTION {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_CONNECTION", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_HOSTSTATION {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_HOSTSTATION", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_MODULE {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_MODULE", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_SCANNER {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_SCANNER", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_TAG {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_TAG", resourceCulture);
            }
        }

        internal static string CONNECTION_TREEITEM_UNIT {
            get {
                return ResourceManager.GetString("CONNECTION_TREEITEM_UNIT", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMALL {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMALL", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMBOTTTOM {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMBOTTTOM", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMCHECK {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMCHECK", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMCONNECTION {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMCONNECTION", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMCOPY {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMCOPY", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMDELETE {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMDELETE", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMMODULE {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMMODULE", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMONLINE {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMONLINE", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMPASTE {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMPASTE", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMSYSTEM {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMSYSTEM", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMSYSTEMFORM {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMSYSTEMFORM", resourceCulture);
            }
        }

        internal static string CONTEXTSTRIPMENUITEMVERTICAL {
            get {
                return ResourceManager.GetString("CONTEXTSTRIPMENUITEMVERTICAL", resourceCulture);
            }
        }

        internal static string DETAILED_SETTING_CELL {
            get {
                return ResourceManager.GetString("DETAILED_SETTING_CELL", resourceCulture);
            }
        }

        internal static string DETECTDEVICE_BUTTON {
            get {
                return ResourceManager.GetString("DETECTDEVICE_BUTTON", resourceCulture);
            }
        }

        internal static string DETECTDEVICE_PROGRESS_DECRIPTION {
            get {
                return ResourceManager.GetString("DETECTDEVICE_PROGRESS_DECRIPTION", resourceCulture);
            }
        }

        internal static string DETECTDEVICE_PROGRESS_TITLE {
            get {
                return ResourceManager.GetString("DETECTDEVICE_PROGRESS_TITLE", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_CLASS {
            get {
                return ResourceManager.GetString("ENTRY_NAME_CLASS", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_CONNECTION {
            get {
                return ResourceManager.GetString("ENTRY_NAME_CONNECTION", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_CONSTRUCTED_PARAMETER {
            get {
                return ResourceManager.GetString("ENTRY_NAME_CONSTRUCTED_PARAMETER", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_ENUMERATION {
            get {
                return ResourceManager.GetString("ENTRY_NAME_ENUMERATION", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_FIXED {
            get {
                return ResourceManager.GetString("ENTRY_NAME_FIXED", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_GROUP {
            get {
                return ResourceManager.GetString("ENTRY_NAME_GROUP", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PARAMETER {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PARAMETER", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXIED_CONNECTION {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXIED_CONNECTION", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXIED_ENUMERATION {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXIED_ENUMERATION", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXIED_PARAM {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXIED_PARAM", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXIED_RANGES {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXIED_RANGES", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXIEDCONSTRUCTED_PARAMETER {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXIEDCONSTRUCTED_PARAMETER", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXY_CONNECTION {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXY_CONNECTION", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXY_ENUMERATION {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXY_ENUMERATION", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXY_PARAMETER {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXY_PARAMETER", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXY_RANGES {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXY_RANGES", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_PROXYCONSTRUCTED_PARAMETER {
            get {
                return ResourceManager.GetString("ENTRY_NAME_PROXYCONSTRUCTED_PARAMETER", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_RACK {
            get {
                return ResourceManager.GetString("ENTRY_NAME_RACK", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_RANGES {
            get {
                return ResourceManager.GetString("ENTRY_NAME_RANGES", resourceCulture);
            }
        }

        internal static string ENTRY_NAME_TRAFFIC_SPEC {
            get {
                return ResourceManager.GetString("ENTRY_NAME_TRAFFIC_SPEC", resourceCulture);
            }
        }

        internal static string ETHERNETIP_CONFIGURATION_WINDOW_TITLE {
            get {
                return ResourceManager.GetString("ETHERNETIP_CONFIGURATION_WINDOW_TITLE", resourceCulture);
            }
        }

        internal static string FIGURE_DEVICE_TOOLTIP {
            get {
                return ResourceManager.GetString("FIGURE_DEVICE_TOOLTIP", resourceCulture);
            }
        }

        internal static string FIGURE_TOTAL_STATION {
            get {
                return ResourceManager.GetString("FIGURE_TOTAL_STATION", resourceCulture);
            }
        }

        internal static string FIGURE_UNIT_TOOLTIP {
            get {
                return ResourceManager.GetString("FIGURE_UNIT_TOOLTIP", resourceCulture);
            }
        }

        internal static string GRID_CONTEXTMENU_CONNECTIONDELETE {
            get {
                return ResourceManager.GetString("GRID_CONTEXTMENU_CONNECTIONDELETE", resourceCulture);
            }
        }

        internal static string GRID_CONTEXTMENU_COPY {
            get {
                return ResourceManager.GetString("GRID_CONTEXTMENU_COPY", resourceCulture);
            }
        }

        internal static string GRID_CONTEXTMENU_SELECTALL {
            get {
                return ResourceManager.GetString("GRID_CONTEXTMENU_SELECTALL", resourceCulture);
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_ADAPTER {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_ADAPTER", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_ADAPTER_INSTANCE {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_ADAPTER_INSTANCE", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_ADAPTER_TAG {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_ADAPTER_TAG", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS1_INSTANCE {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS1_INSTANCE", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS1_TAG {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS1_TAG", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS3_MESSAGE {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS3_MESSAGE", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS3_TAG {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_SCANNER_CLASS3_TAG", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_CONNECTION_TAG {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_CONNECTION_TAG", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_ERROR_DUMMY {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_ERROR_DUMMY", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_SCANNER {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_SCANNER", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon ICON_CONNECTION_TREE_TAG {
            get {
                object obj = ResourceManager.GetObject("ICON_CONNECTION_TREE_TAG", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string M_CDELETEPROFILEMENUITEM {
            get {
                return ResourceManager.GetString("M_CDELETEPROFILEMENUITEM", resourceCulture);
            }
        }

        internal static string M_CDESTRUCTIONEXITMENUITEM {
            get {
                return ResourceManager.GetString("M_CDESTRUCTIONEXITMENUITEM", resourceCulture);
            }
        }

        internal static string M_CDESTRUCTIONEXITTOPMENUITEM {
            get {
                return ResourceManager.GetString("M_CDESTRUCTIONEXITTOPMENUITEM", resourceCulture);
            }
        }

        internal static string M_CMANAGEMENTPROFILEMENUITEM {
            get {
                return ResourceManager.GetString("M_CMANAGEMENTPROFILEMENUITEM", resourceCulture);
            }
        }

        internal static string M_CREGSTERPROFILEMENUITEM {
            get {
                return ResourceManager.GetString("M_CREGSTERPROFILEMENUITEM", resourceCulture);
            }
        }

        internal static string M_CSAVEEXITMENUITEM {
            get {
                return ResourceManager.GetString("M_CSAVEEXITMENUITEM", resourceCulture);
            }
        }

        internal static string M_CSAVEEXITTOPMENUITEM {
            get {
                return ResourceManager.GetString("M_CSAVEEXITTOPMENUITEM", resourceCulture);
            }
        }

        internal static string MASTERSTATION_NAME {
            get {
                return ResourceManager.GetString("MASTERSTATION_NAME", resourceCulture);
            }
        }

        internal static string MODULE_CHASSISKIND_TEXT {
            get {
                return ResourceManager.GetString("MODULE_CHASSISKIND_TEXT", resourceCulture);
            }
        }

        internal static string MODULE_COLUMN_TEXT_CUSTOMDEVICENAME {
            get {
                return ResourceManager.GetString("MODULE_COLUMN_TEXT_CUSTOMDEVICENAME", resourceCulture);
            }
        }

        internal static string MODULE_COLUMN_TEXT_OCCUPIEDSLOT {
            get {
                return ResourceManager.GetString("MODULE_COLUMN_TEXT_OCCUPIEDSLOT", resourceCulture);
            }
        }

        internal static string MODULE_COLUMN_TEXT_SLOT {
            get {
                return ResourceManager.GetString("MODULE_COLUMN_TEXT_SLOT", resourceCulture);
            }
        }

        internal static string MODULE_COLUMN_TEXT_UNITNAME {
            get {
                return ResourceManager.GetString("MODULE_COLUMN_TEXT_UNITNAME", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_ALL {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_ALL", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_CHECK {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_CHECK", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_COPY {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_COPY", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_DELETE {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_DELETE", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_MOVEDOWN {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_MOVEDOWN", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_MOVEUP {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_MOVEUP", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_PASTE {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_PASTE", resourceCulture);
            }
        }

        internal static string MODULE_CONTEXTMENU_SYSTEMCHECK {
            get {
                return ResourceManager.GetString("MODULE_CONTEXTMENU_SYSTEMCHECK", resourceCulture);
            }
        }

        internal static string MODULE_DROPDOWNLIST_DISP {
            get {
                return ResourceManager.GetString("MODULE_DROPDOWNLIST_DISP", resourceCulture);
            }
        }

        internal static string MODULE_FORM_CAPTION {
            get {
                return ResourceManager.GetString("MODULE_FORM_CAPTION", resourceCulture);
            }
        }

        internal static string MODULE_OUTPUT_FORMAT {
            get {
                return ResourceManager.GetString("MODULE_OUTPUT_FORMAT", resourceCulture);
            }
        }

        internal static string MODULE_SLOTNUMBER_LABEL {
            get {
                return ResourceManager.GetString("MODULE_SLOTNUMBER_LABEL", resourceCulture);
            }
        }

        internal static string MODULE_SLOTNUMBER_TEXT {
            get {
                return ResourceManager.GetString("MODULE_SLOTNUMBER_TEXT", resourceCulture);
            }
        }

        internal static string MODULE_STATIONLIST_SLOTNUMBER {
            get {
                return ResourceManager.GetString("MODULE_STATIONLIST_SLOTNUMBER", resourceCulture);
            }
        }

        internal static string MODULE_TITLE {
            get {
                return ResourceManager.GetString("MODULE_TITLE", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_ALL {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_ALL", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_CHECK {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_CHECK", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_COPY {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_COPY", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_DELETE {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_DELETE", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_DISTRUCTIONEXIT {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_DISTRUCTIONEXIT", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_EDIT {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_EDIT", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_EIPHELP {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_EIPHELP", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_HELP {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_HELP", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_MODULE {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_MODULE", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_OUTPUT {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_OUTPUT", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_PASTE {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_PASTE", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_PROFDELETE {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_PROFDELETE", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_PROFILE {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_PROFILE", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_SAVEEXIT {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_SAVEEXIT", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_SYSTEMCHECK {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_SYSTEMCHECK", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_TOOL {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_TOOL", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_UNITVIEW {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_UNITVIEW", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_VIEW {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_VIEW", resourceCulture);
            }
        }

        internal static string MODULE_TOOLMENU_WINDOW {
            get {
                return ResourceManager.GetString("MODULE_TOOLMENU_WINDOW", resourceCulture);
            }
        }

        internal static string MODULE_UNITCATALOG_EMPTYMODULE_PRODTYPENAME {
            get {
                return ResourceManager.GetString("MODULE_UNITCATALOG_EMPTYMODULE_PRODTYPENAME", resourceCulture);
            }
        }

        internal static string MODULE_UNITCATALOG_EMPTYMODULE_UNITNAME {
            get {
                return ResourceManager.GetString("MODULE_UNITCATALOG_EMPTYMODULE_UNITNAME", resourceCulture);
            }
        }

        internal static string MODULE_UNITCATALOG_EMPTYMODULE_VENDNAME {
            get {
                return ResourceManager.GetString("MODULE_UNITCATALOG_EMPTYMODULE_VENDNAME", resourceCulture);
            }
        }

        internal static string MODULE_WINDOW_TEXT {
            get {
                return ResourceManager.GetString("MODULE_WINDOW_TEXT", resourceCulture);
            }
        }

        internal static string MOVEDOWN_TOOLTIP {
            get {
                return ResourceManager.GetString("MOVEDOWN_TOOLTIP", resourceCulture);
            }
        }

        internal static string MOVEUP_TOOLTIP {
            get {
                return ResourceManager.GetString("MOVEUP_TOOLTIP", resourceCulture);
            }
        }

        internal static string MSTSTRING_00020004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00020004", resourceCulture);
            }
        }

        internal static string MSTSTRING_00030001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00030001", resourceCulture);
            }
        }

        internal static string MSTSTRING_00030002 {
            get {
                return ResourceManager.GetString("MSTSTRING_00030002", resourceCulture);
            }
        }

        internal static string MSTSTRING_00030003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00030003", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040003", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040004", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040007 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040007", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040010 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040010", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040011 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040011", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040012 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040012", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040013 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040013", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040014 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040014", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040015 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040015", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040016 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040016", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040017 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040017", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040018 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040018", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040019 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040019", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040020 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040020", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040021 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040021", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040022 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040022", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040023 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040023", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040024 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040024", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040025 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040025", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040026 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040026", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040027 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040027", resourceCulture);
            }
        }

        internal static string MSTSTRING_00040028 {
            get {
                return ResourceManager.GetString("MSTSTRING_00040028", resourceCulture);
            }
        }

        internal static string MSTSTRING_00050001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00050001", resourceCulture);
            }
        }

        internal static string MSTSTRING_00050002 {
            get {
                return ResourceManager.GetString("MSTSTRING_00050002", resourceCulture);
            }
        }

        internal static string MSTSTRING_00050005 {
            get {
                return ResourceManager.GetString("MSTSTRING_00050005", resourceCulture);
            }
        }

        internal static string MSTSTRING_00050006 {
            get {
                return ResourceManager.GetString("MSTSTRING_00050006", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060001", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060002 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060002", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060003", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060004", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060006 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060006", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060007 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060007", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060008 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060008", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060009 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060009", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060010 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060010", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060011 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060011", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060012 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060012", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060013 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060013", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060014 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060014", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060015 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060015", resourceCulture);
            }
        }

        internal static string MSTSTRING_00060016 {
            get {
                return ResourceManager.GetString("MSTSTRING_00060016", resourceCulture);
            }
        }

        internal static string NONPROFILE_CELLTEXT {
            get {
                return ResourceManager.GetString("NONPROFILE_CELLTEXT", resourceCulture);
            }
        }

        internal static string NONPROFILE_TOOLTIP {
            get {
                return ResourceManager.GetString("NONPROFILE_TOOLTIP", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00010006_CONNECTION {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00010006_CONNECTION", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00020001 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00020001", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00020002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00020002", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00020003 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00020003", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00020004 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00020004", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00020005 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00020005", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00020006 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00020006", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00030002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00030002", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00030003 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00030003", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00030004 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00030004", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00040001 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00040001", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00040001_SUB1 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00040001_SUB1", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060002", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060003 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060003", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060004 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060004", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060005 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060005", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060006 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060006", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060007 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060007", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060008 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060008", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00060009 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00060009", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00070001 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00070001", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00070002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00070002", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00070003 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00070003", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080001 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080001", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080002", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080003 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080003", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080004 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080004", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080005 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080005", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080006 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080006", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080007 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080007", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080009 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080009", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080010 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080010", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080011 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080011", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080013 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080013", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080015 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080015", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080016 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080016", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080017 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080017", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080018 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080018", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080019 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080019", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080020 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080020", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080021 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080021", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080023 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080023", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080024 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080024", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080025 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080025", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00080026 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00080026", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00090001 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00090001", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00090002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00090002", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00090003 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00090003", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00090004 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00090004", resourceCulture);
            }
        }

        internal static string OUTWNDSTRING_00090005 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00090005", resourceCulture);
            }
        }

        internal static string PASTE_PROGRESS_DECRIPTION {
            get {
                return ResourceManager.GetString("PASTE_PROGRESS_DECRIPTION", resourceCulture);
            }
        }

        internal static string PASTE_PROGRESS_TITLE {
            get {
                return ResourceManager.GetString("PASTE_PROGRESS_TITLE", resourceCulture);
            }
        }

        internal static string PPS_CONTEXTMENU_OTRPISELECT {
            get {
                return ResourceManager.GetString("PPS_CONTEXTMENU_OTRPISELECT", resourceCulture);
            }
        }

        internal static string PPS_CONTEXTMENU_TORPISELECT {
            get {
                return ResourceManager.GetString("PPS_CONTEXTMENU_TORPISELECT", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x00 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x00", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x02 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x02", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x03 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x03", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x04 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x04", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x05 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x05", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x06 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x06", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x07 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x07", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x09 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x09", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x0C {
            get {
                return ResourceManager.GetString("PRODTYPE_0x0C", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x0E {
            get {
                return ResourceManager.GetString("PRODTYPE_0x0E", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x10 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x10", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x13 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x13", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x15 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x15", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x16 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x16", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x17 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x17", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x18 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x18", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x1A {
            get {
                return ResourceManager.GetString("PRODTYPE_0x1A", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x1B {
            get {
                return ResourceManager.GetString("PRODTYPE_0x1B", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x1C {
            get {
                return ResourceManager.GetString("PRODTYPE_0x1C", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x1D {
            get {
                return ResourceManager.GetString("PRODTYPE_0x1D", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x1E {
            get {
                return ResourceManager.GetString("PRODTYPE_0x1E", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x1F {
            get {
                return ResourceManager.GetString("PRODTYPE_0x1F", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x20 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x20", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x21 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x21", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x22 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x22", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x23 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x23", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x24 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x24", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x25 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x25", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x26 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x26", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x27 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x27", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x28 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x28", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x29 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x29", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x2A {
            get {
                return ResourceManager.GetString("PRODTYPE_0x2A", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x2B {
            get {
                return ResourceManager.GetString("PRODTYPE_0x2B", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x2C {
            get {
                return ResourceManager.GetString("PRODTYPE_0x2C", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x2D {
            get {
                return ResourceManager.GetString("PRODTYPE_0x2D", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x2E {
            get {
                return ResourceManager.GetString("PRODTYPE_0x2E", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x2F {
            get {
                return ResourceManager.GetString("PRODTYPE_0x2F", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x30 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x30", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x31 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x31", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x32 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x32", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x33 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x33", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x34 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x34", resourceCulture);
            }
        }

        internal static string PRODTYPE_0x35 {
            get {
                return ResourceManager.GetString("PRODTYPE_0x35", resourceCulture);
            }
        }

        internal static string PRODTYPE_0xC8 {
            get {
                return ResourceManager.GetString("PRODTYPE_0xC8", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_ALL_UNITS {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_ALL_UNITS", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_CHASSIS_UNIT {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_CHASSIS_UNIT", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_DELETE_COMPLETE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_DELETE_COMPLETE", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_DELETE_FAILED {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_DELETE_FAILED", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_ETHERNETIP_UNIT {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_ETHERNETIP_UNIT", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_IN_USED {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_IN_USED", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_INITIAL_REGIST {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_INITIAL_REGIST", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_LIST_ALL {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_LIST_ALL", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_LIST_CATALOG_NUMBER {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_LIST_CATALOG_NUMBER", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_LIST_DELETE_STATUS {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_LIST_DELETE_STATUS", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_LIST_PRODTYPESTR {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_LIST_PRODTYPESTR", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_LIST_REVISION {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_LIST_REVISION", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_LIST_VENDNAME {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_LIST_VENDNAME", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_MODULE_UNIT {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_MODULE_UNIT", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_TOOLTIP_DEVTYPE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_TOOLTIP_DEVTYPE", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_TOOLTIP_UNIT {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_TOOLTIP_UNIT", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_TOOLTIP_VENDER {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_TOOLTIP_VENDER", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_UNDELITEABLE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_UNDELITEABLE", resourceCulture);
            }
        }

        internal static string PROFILE_MANAGEMENT_EIP_UNIT_GROUP {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_EIP_UNIT_GROUP", resourceCulture);
            }
        }

        internal static string PROGRESSDLG_DECRIPTION_REGISTER_PROFILE {
            get {
                return ResourceManager.GetString("PROGRESSDLG_DECRIPTION_REGISTER_PROFILE", resourceCulture);
            }
        }

        internal static string PROGRESSDLG_TITLE_REGISTER_PROFILE {
            get {
                return ResourceManager.GetString("PROGRESSDLG_TITLE_REGISTER_PROFILE", resourceCulture);
            }
        }

        internal static string RESERVE_ITEM_NOTHING {
            get {
                return ResourceManager.GetString("RESERVE_ITEM_NOTHING", resourceCulture);
            }
        }

        internal static string RESERVE_ITEM_STATION {
            get {
                return ResourceManager.GetString("RESERVE_ITEM_STATION", resourceCulture);
            }
        }

        internal static string SECTION_NAME_CAPACITY {
            get {
                return ResourceManager.GetString("SECTION_NAME_CAPACITY", resourceCulture);
            }
        }

        internal static string SECTION_NAME_CONNECTION_MANAGER_OBJECT {
            get {
                return ResourceManager.GetString("SECTION_NAME_CONNECTION_MANAGER_OBJECT", resourceCulture);
            }
        }

        internal static string SECTION_NAME_DEVICE_CLASSIFICATION {
            get {
                return ResourceManager.GetString("SECTION_NAME_DEVICE_CLASSIFICATION", resourceCulture);
            }
        }

        internal static string SECTION_NAME_MODULAR {
            get {
                return ResourceManager.GetString("SECTION_NAME_MODULAR", resourceCulture);
            }
        }

        internal static string SECTION_NAME_PARAMETER_GROUPS {
            get {
                return ResourceManager.GetString("SECTION_NAME_PARAMETER_GROUPS", resourceCulture);
            }
        }

        internal static string SECTION_NAME_PARAMETERS {
            get {
                return ResourceManager.GetString("SECTION_NAME_PARAMETERS", resourceCulture);
            }
        }

        internal static string STARTUP_PROGRESS_DESCRIPTION {
            get {
                return ResourceManager.GetString("STARTUP_PROGRESS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SYSTEM_CONFIG_CHECK_PROGRESS_DESCRIPTION {
            get {
                return ResourceManager.GetString("SYSTEM_CONFIG_CHECK_PROGRESS_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SYSTEM_CONFIG_CHECK_PROGRESS_TITLE {
            get {
                return ResourceManager.GetString("SYSTEM_CONFIG_CHECK_PROGRESS_TITLE", resourceCulture);
            }
        }

        internal static string TITLE_EDS_FILE_SELECT {
            get {
                return ResourceManager.GetString("TITLE_EDS_FILE_SELECT", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_A1 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_A1", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_A2 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_A2", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_C {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_C", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_D {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_D", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_E {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_E", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_H {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_H", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_H1 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_H1", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_I {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_I", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_K {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_K", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_O {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_O", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_O1 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_O1", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_P {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_P", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_P1 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_P1", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_P3 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_P3", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_S {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_S", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_T {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_T", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_T2 {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_T2", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_U {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_U", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_V {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_V", resourceCulture);
            }
        }

        internal static string TOOLSTRIPMENUITEM_W {
            get {
                return ResourceManager.GetString("TOOLSTRIPMENUITEM_W", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONFIGURATION {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONFIGURATION", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONFIGURATION_DELETE {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONFIGURATION_DELETE", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONFIGURATION_REGIST {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONFIGURATION_REGIST", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONNECTIONADD {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONNECTIONADD", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONNECTIONCOPY {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONNECTIONCOPY", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONNECTIONDELETE {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONNECTIONDELETE", resourceCulture);
            }
        }

        internal static string TREE_CONTEXTMENU_CONNECTIONPASTE {
            get {
                return ResourceManager.GetString("TREE_CONTEXTMENU_CONNECTIONPASTE", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_HEAD_DEVICEREVISION {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_HEAD_DEVICEREVISION", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_HEAD_FILEREVISION {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_HEAD_FILEREVISION", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_TITLE_CATALOG_NUMBER {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_TITLE_CATALOG_NUMBER", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_TITLE_PRODTYPESTR {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_TITLE_PRODTYPESTR", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_TITLE_REVISION {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_TITLE_REVISION", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_TITLE_SLOTCOUNT {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_TITLE_SLOTCOUNT", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_TITLE_SPECIFICATION {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_TITLE_SPECIFICATION", resourceCulture);
            }
        }

        internal static string UNIT_DETAILS_TITLE_VENDNAME {
            get {
                return ResourceManager.GetString("UNIT_DETAILS_TITLE_VENDNAME", resourceCulture);
            }
        }

        internal static string UNITCATALOG_VENDOR_PREFIX {
            get {
                return ResourceManager.GetString("UNITCATALOG_VENDOR_PREFIX", resourceCulture);
            }
        }

        internal static string VEND_NAME_161 {
            get {
                return ResourceManager.GetString("VEND_NAME_161", resourceCulture);
            }
        }

        internal static string VERSION_INFO_COPYRIGHT {
            get {
                return ResourceManager.GetString("VERSION_INFO_COPYRIGHT", resourceCulture);
            }
        }

        internal static string VERSION_INFO_INFO {
            get {
                return ResourceManager.GetString("VERSION_INFO_INFO", resourceCulture);
            }
        }

        internal static string VERSION_INFO_TITLE {
            get {
                return ResourceManager.GetString("VERSION_INFO_TITLE", resourceCulture);
            }
        }

        internal static string VERSION_INFO_VERSION {
            get {
                return ResourceManager.GetString("VERSION_INFO_VERSION", resourceCulture);
            }
        }
    }
}
