/*
 * Wraps the ST comparer in two static calls, each of which builds a fresh StDataComparer, so no
 * comparer state carries from one comparison to the next.
 */
using System;
using System.Collections.Generic;
namespace Mileria.Taldero.VerifyData.St
{
    static class CliAdapter
    {
        //ファイル差分比較を行う(詳細)
        public static int CompareDetail(string srcText, string dstText, ref List<Tuple<string, string, int>> comparedList)
        {
            CLI.Comparers.ST.StDataComparer comparer = new CLI.Comparers.ST.StDataComparer();
            // The list is passed through by ref; StDiffManager.DoDiff later counts its entries by
            // Item3.
            return comparer != null ? comparer.CompareDetail(srcText, dstText, ref comparedList) : -1;
        }
        //ファイル差分比較を行う(簡易)
        public static int CompareSimple(string srcText, string dstText)
        {
            CLI.Comparers.ST.StDataComparer comparer = new CLI.Comparers.ST.StDataComparer();
            // StDiffManager.DoSimpleDiff reads only a result of 3 as an inserted line, so this
            // fallback of 4 counts as no insertion.
            return comparer != null ? comparer.CompareSimple(srcText, dstText) : 4;
        }
    }
}
