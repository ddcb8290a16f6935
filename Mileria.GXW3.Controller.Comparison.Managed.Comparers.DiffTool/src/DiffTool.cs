using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.DiffTool
{
    /// <summary>
    /// Lines up two lists of program lines by their longest common subsequence: each row of the
    /// result is (source text, destination text, status). A line in both lists is Same; where
    /// the lists part, the lines of the source are OnlyFirst and those of the destination
    /// OnlySecond, except that a source line and a destination line that stand in the same gap
    /// pair up as one Different row. Same and Different rows use up a line of each side,
    /// OnlyFirst and OnlySecond one line of their own side, in list order.
    /// </summary>
    public static class DiffTool
    {
        public static List<Tuple<string, string, int>> Compare(IList<string> src, IList<string> dest)
        {
            int n = src.Count;
            int m = dest.Count;
            // lcs[i, j]: the length of the common subsequence of src[i..] and dest[j..].
            int[,] lcs = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = m - 1; j >= 0; j--)
                {
                    lcs[i, j] = string.Equals(src[i], dest[j])
                        ? lcs[i + 1, j + 1] + 1
                        : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
                }
            }

            var rows = new List<Tuple<string, string, int>>();
            var onlySrc = new List<string>();
            var onlyDest = new List<string>();
            int si = 0;
            int di = 0;
            while (si < n || di < m)
            {
                if (si < n && di < m && string.Equals(src[si], dest[di]))
                {
                    Flush(rows, onlySrc, onlyDest);
                    rows.Add(Tuple.Create(src[si], dest[di], ComparisonStatus.Same));
                    si++;
                    di++;
                }
                else if (di >= m || (si < n && lcs[si + 1, di] >= lcs[si, di + 1]))
                {
                    onlySrc.Add(src[si++]);
                }
                else
                {
                    onlyDest.Add(dest[di++]);
                }
            }
            Flush(rows, onlySrc, onlyDest);
            return rows;
        }

        /// <summary>Writes one gap: paired lines as Different, the rest of the longer side alone.</summary>
        private static void Flush(List<Tuple<string, string, int>> rows, List<string> onlySrc, List<string> onlyDest)
        {
            int pairs = Math.Min(onlySrc.Count, onlyDest.Count);
            for (int k = 0; k < pairs; k++)
            {
                rows.Add(Tuple.Create(onlySrc[k], onlyDest[k], ComparisonStatus.Different));
            }
            for (int k = pairs; k < onlySrc.Count; k++)
            {
                rows.Add(Tuple.Create(onlySrc[k], string.Empty, ComparisonStatus.OnlyFirst));
            }
            for (int k = pairs; k < onlyDest.Count; k++)
            {
                rows.Add(Tuple.Create(string.Empty, onlyDest[k], ComparisonStatus.OnlySecond));
            }
            onlySrc.Clear();
            onlyDest.Clear();
        }
    }
}
