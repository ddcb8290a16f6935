/*
 * Adds a global device size, qwGlobalDevSize, to the tracking device-range parameter. The extra
 * field is carried through copying and comparison on top of whatever the base type handles.
 */
using System;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ST_PARAM_TRACKINGDEVRANGE_EX : ST_PARAM_TRACKINGDEVRANGE
    {
        /// <summary>
        /// グローバルデバイスサイズ
        /// </summary>
        public ulong qwGlobalDevSize;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ST_PARAM_TRACKINGDEVRANGE_EX()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ST_PARAM_TRACKINGDEVRANGE_EX(ST_PARAM_TRACKINGDEVRANGE src)
            : base(src)
        {

        }

        public ST_PARAM_TRACKINGDEVRANGE_EX(ST_PARAM_TRACKINGDEVRANGE_EX src)
            : base(src)
        {
            // Constructing from a plain ST_PARAM_TRACKINGDEVRANGE never sets this field, so it
            // stays at 0 there.
            this.qwGlobalDevSize = src.qwGlobalDevSize;
        }

        /// <summary>
        /// Equal only when the base Equals accepts src and the global device sizes match, so a size
        /// change alone marks a block as changed in SetValueString.
        /// </summary>
        public bool Equals(ST_PARAM_TRACKINGDEVRANGE_EX src)
        {
            // Check If Base Params Are Equals
            if (!base.Equals(src))
            {
                return false;
            }

            if (this.qwGlobalDevSize != src.qwGlobalDevSize)
            {
                return false;
            }

            return true;
        }
    }
}
