/*
 * Filters SCObjects by type, reporting the workspace and preparing-area types as UNKNOWN.
 */
using System.Collections.Generic;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.FXVUnitConfig.Utility
{
    public class HiddenObjectTypes
    {
        /// <summary>
        /// Only the keys are read; the int values are never used.
        /// </summary>
        private Dictionary<ObjectType, int> types = new Dictionary<ObjectType, int>();

        public HiddenObjectTypes()
        {
            types.Add(ObjectType.WORKSPACE, 0);     // ワークスペース
            types.Add(ObjectType.PREPARING_AREA, 0);     // 予備エリア
        }

        /// <summary>
        /// Returns UNKNOWN for null and for registered hidden types; for any other object it
        /// returns the object's own type. Example: a WORKSPACE object gives UNKNOWN.
        /// </summary>
        public ObjectType IsHiddenType(SCObject obj)
        {
            if (obj == null)
                return ObjectType.UNKNOWN;
            ObjectType ret = obj.ObjectType;

            if (types.ContainsKey(obj.ObjectType))
            {
                return ObjectType.UNKNOWN;
            }

            return ret;
        }

    }
}
