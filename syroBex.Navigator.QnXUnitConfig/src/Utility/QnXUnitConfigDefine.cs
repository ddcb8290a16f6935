/*
 * Shared constants for unit configuration. These are the XML element names plus class names that
 * equal XMLUnitInfo and XMLProfileUnitInfo. There are also the series, class, class detail and
 * type values used to look up a connection-point base type. The remaining constants are a node
 * count for a single object and a sub-info value meaning "get everything".
 */
using System.Linq.Expressions;
using Data = syroBex.Navigator.Config.Data;
using MSGResources = syroBex.Navigator.Config.Data.MSGResources;

namespace syroBex.Navigator.QnXUnitConfig.Utility
{
    public abstract class QnXUnitConfigDefine : syroBex.Navigator.Config.Utility.CommonDef
    {
        public const string XML_UNIT_NAME = "UnitInfo";
        public const string XML_UNIT_CLASSNAME = "XMLUnitInfo";

        public const string XML_PROFILEUNIT_NAME = "ProfileUnitInfo";
        public const string XML_PROFILEUNIT_CLASSNAME = "XMLProfileUnitInfo";


        /// <summary>
        /// 接続点ベース種別の取得に必要なシリーズ
        /// </summary>
        public const int GENERAL_GOT_SERIES = 0x7C;
        /// <summary>
        /// 接続点ベース種別の取得に必要なクラス
        /// </summary>
        public const int GENERAL_GOT_CLASS = 0x02;
        /// <summary>
        /// 接続点ベース種別の取得に必要なクラス詳細
        /// </summary>
        public const int GENERAL_GOT_CLASS_DETAIL = 0x01;
        /// <summary>
        /// 接続点ベース種別の取得に必要なタイプ
        /// </summary>
        public const int GENERAL_GOT_TYPE = 0x01;



        /// <summary>
        /// 接続ノード数(増設時に生成するノードの数)として単一のオブジェクトを想定した数
        /// </summary>
        public const int NODE_COUNT_SINGLE = 0x01;



        /// <summary>
        /// オブジェクトの情報の取得する情報についての【全て取得】を意味する情報
        /// </summary>
        public const int GENERAL_GOT_OBJECT_SUB_INFO = 0x00;

    }
}
