using System;
using System.Collections.Generic;

namespace Mileria.Taldero.CLI.Comparers.ST
{
    /// <summary>
    /// Line comparison of two ST program texts (the verify data viewer's StDiffManager through its
    /// CliAdapter): the longest common sequence of equal lines; the lines between two common ones
    /// are paired as changed lines, the rest of the longer side is source-only or destination-only.
    /// </summary>
    public partial class StDataComparer
    {
        /// <summary>Kinds of a compared line (Item3 of CompareDetail's list).</summary>
        public const int LineChanged = 0;
        public const int LineOnlyDestination = 1;
        public const int LineOnlySource = 2;
        public const int LineCommon = 3;

        /// <summary>Results of CompareSimple.</summary>
        public const int SimpleSame = 0;
        public const int SimpleChanged = 1;
        public const int SimpleDeleted = 2;
        public const int SimpleInserted = 3;

        private static readonly string[] LineSeparators = { "\r\n", "\n" };

        /// <summary>
        /// Compares the two texts line by line and fills comparedList with one entry per display row
        /// (source line, destination line, kind); returns 0.
        /// </summary>
        public int CompareDetail(string srcText, string dstText, ref List<Tuple<string, string, int>> comparedList)
        {
            if (comparedList == null)
            {
                comparedList = new List<Tuple<string, string, int>>();
            }
            comparedList.Clear();
            string[] src = SplitLines(srcText);
            string[] dst = SplitLines(dstText);
            var pending = new List<Tuple<string, string, int>>();
            foreach (var step in Align(src, dst))
            {
                if (step.Item1 >= 0 && step.Item2 >= 0)
                {
                    FlushPending(pending, comparedList);
                    comparedList.Add(Tuple.Create(src[step.Item1], dst[step.Item2], LineCommon));
                }
                else if (step.Item1 >= 0)
                {
                    pending.Add(Tuple.Create(src[step.Item1], string.Empty, LineOnlySource));
                }
                else
                {
                    pending.Add(Tuple.Create(string.Empty, dst[step.Item2], LineOnlyDestination));
                }
            }
            FlushPending(pending, comparedList);
            return 0;
        }

        /// <summary>
        /// Tells what kind of difference the destination text has: SimpleInserted when it holds a
        /// line the source has not (whatever else differs), else SimpleDeleted when a source line is
        /// gone, SimpleChanged when lines changed in place, SimpleSame when the texts are equal.
        /// </summary>
        public int CompareSimple(string srcText, string dstText)
        {
            var compared = new List<Tuple<string, string, int>>();
            this.CompareDetail(srcText, dstText, ref compared);
            if (compared.Exists(line => line.Item3 == LineOnlyDestination))
            {
                return SimpleInserted;
            }
            if (compared.Exists(line => line.Item3 == LineOnlySource))
            {
                return SimpleDeleted;
            }
            return compared.Exists(line => line.Item3 == LineChanged) ? SimpleChanged : SimpleSame;
        }

        private static string[] SplitLines(string text)
        {
            return string.IsNullOrEmpty(text) ? new string[0] : text.Split(LineSeparators, StringSplitOptions.None);
        }

        /// <summary>The lines removed and added between two common lines: paired as changed lines in order.</summary>
        private static void FlushPending(List<Tuple<string, string, int>> pending, List<Tuple<string, string, int>> compared)
        {
            var removed = pending.FindAll(line => line.Item3 == LineOnlySource);
            var added = pending.FindAll(line => line.Item3 == LineOnlyDestination);
            int pairs = Math.Min(removed.Count, added.Count);
            for (int i = 0; i < pairs; i++)
            {
                compared.Add(Tuple.Create(removed[i].Item1, added[i].Item2, LineChanged));
            }
            for (int i = pairs; i < removed.Count; i++)
            {
                compared.Add(removed[i]);
            }
            for (int i = pairs; i < added.Count; i++)
            {
                compared.Add(added[i]);
            }
            pending.Clear();
        }

        /// <summary>Edit script of the longest common subsequence: (source index, destination index), -1 where a side has no line.</summary>
        private static List<Tuple<int, int>> Align(string[] src, string[] dst)
        {
            var common = new int[src.Length + 1, dst.Length + 1];
            for (int i = src.Length - 1; i >= 0; i--)
            {
                for (int j = dst.Length - 1; j >= 0; j--)
                {
                    common[i, j] = src[i] == dst[j] ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);
                }
            }
            var steps = new List<Tuple<int, int>>();
            int s = 0, d = 0;
            while (s < src.Length || d < dst.Length)
            {
                if (s < src.Length && d < dst.Length && src[s] == dst[d])
                {
                    steps.Add(Tuple.Create(s++, d++));
                }
                else if (d >= dst.Length || (s < src.Length && common[s + 1, d] >= common[s, d + 1]))
                {
                    steps.Add(Tuple.Create(s++, -1));
                }
                else
                {
                    steps.Add(Tuple.Create(-1, d++));
                }
            }
            return steps;
        }
    }
}
