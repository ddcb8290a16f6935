/*
 * Static lookup tables: four 16-bit keys mapped to fixed 32-bit values, and a ParameterItemInfo
 * map by 32-bit key that starts empty.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    internal static class ProgramFixedCycleInterrupt
    {
        #region Mask

        /// <summary>
        /// Consecutive keys 28 to 31 map to values stepping by two, from 3025 to 3031.
        /// </summary>
        public static Dictionary<UInt16, UInt32> FixedCycleInterrupt = new Dictionary<ushort, uint>()
        {
            {(ushort)28, 3025u},
            {(ushort)29, 3027u},
            {(ushort)30, 3029u},
            {(ushort)31, 3031u},
        };

        public static Dictionary<UInt32, ParameterItemInfo> m_RelationList = new Dictionary<UInt32, ParameterItemInfo>();
        #endregion

    }

}
