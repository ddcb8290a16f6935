/*
 * Groups fixed byte and ushort values as static readonly fields, among them a version, an
 * attribute word and several minimum-version bytes; nothing here computes or changes them.
 */
using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    static class ExPBDef
    {
        public static readonly byte Version = 0x01;
        public static readonly ushort Attribute = 0x0100;
        public static readonly byte SupportMinVerB090 = 0x02;
        public static readonly byte SupportMinVerB091 = 0x01;
        public static readonly byte SupportMinVerB092 = 0x01;
        public static readonly byte InitialMinVer = 0x01;
        public static readonly byte B090_4th = 0x02;
    }
}
