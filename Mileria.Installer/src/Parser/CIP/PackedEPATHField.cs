/*
 * Fixes the layout type to Packed for an EPATH field; GetSegmentSize adds no pad field under
 * Packed.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Packed指定のEPATH項目を表すクラスです。
    /// </summary>
    public class PackedEPATHField : EPATHField
    {
        internal PackedEPATHField(Int32 number, string stringValue) : base(number, stringValue, SegmentBase.DataTypes.Packed)
        {
        }
    }
}
