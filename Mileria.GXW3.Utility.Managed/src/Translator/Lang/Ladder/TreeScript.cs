/*
 * String constants for the tree script: brace and bracket pairs named as AND and OR delimiters,
 * the node type names and, or and cb, and the key _dim, named for merged cell dimensions.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    internal class TreeScript
    {
        public const String StartAnd = "{";
        public const String EndAnd = "}";
        public const String StartOr = "[";
        public const String EndOr = "]";
        public const String AndType = "and";
        public const String OrType = "or";
        public const String CircuitBlockType = "cb";
        public const String MergedCellDimensionKey = "_dim";
    }
}
