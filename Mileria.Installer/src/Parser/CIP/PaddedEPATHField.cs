/*
 * Fixes the layout type to Padded for an EPATH field; under Padded, GetSegmentSize adds one pad
 * field for some formats.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Padded指定のEPATH項目を表すクラスです。
    /// </summary>
    public class PaddedEPATHField : EPATHField
    {
        internal PaddedEPATHField(Int32 number, string stringValue) : base(number, stringValue, SegmentBase.DataTypes.Padded)
        {
        }
    }
}
