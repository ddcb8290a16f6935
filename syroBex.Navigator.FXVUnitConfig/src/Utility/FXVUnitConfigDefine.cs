/*
 * Holds the XML element names and XML class names for FXV unit information, FXV profile unit
 * information and accessory unit information. These sit alongside the constants inherited from
 * CommonDef.
 */
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.FXVUnitConfig.Utility
{
    public abstract class FXVUnitConfigDefine : CommonDef
    {
        /// <summary>CPUユニットパラレルのXML名</summary>
        public const string XML_FXVUNIT_NAME      = "FXVUnitInfo";
        /// <summary>
        /// Each data name is paired with a class name that shares its prefix.
        /// </summary>
        public const string XML_FXVUNIT_CLASSNAME = "FXVXMLUnitInfo";
        public const string XML_FXV_PROFILEUNIT_NAME      = "FXVProfileUnitInfo";
        public const string XML_FXV_PROFILEUNIT_CLASSNAME = "FXVXMLProfileUnitInfo";
        /// <summary>附属品情報XML名</summary>
        public const string XML_ATTCH_NAME = "AttchUnitInfo";
        public const string XML_ATTCH_CLASSNAME = "XMLAttachUnitInfo";
    }

}
