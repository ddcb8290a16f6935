/*
 * Builds the same parts as the base factory, whose constructor runs first, but replaces its node
 * and business-service factories and keeps its object factory.
 */
using System;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    /// <summary>
    /// 部品生成クラス GX Works3用
    /// </summary>
    [Serializable]
    public class GXW3UnitConfigPartsFactory : QnXUnitConfigPartsFactory
    {
        public GXW3UnitConfigPartsFactory()
        {
            m_NodeFactory = new GXW3UnitConfigNodeFactory();
            m_BizServiceFactory = new GXW3UnitConfigBizServiceFactory();
        }
    }
}
