/*
 * Declares what a parsed ladder HTML node offers: tree links through Parent and Contents, integer
 * and float positions, ClassType classification, the text fields read out of cells, and diff state
 * for comparing two sides. It also declares helpers that search the tree or flatten it into row
 * and cell lists for the LCS comparison.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Mileria.Taldero.VerifyData.LCS;

namespace Mileria.Taldero.VerifyData.Ladder.IF
{
    /// <summary>
    /// HTML 要素（ラダーの tr / td など）。HtmlParser が木を作り、差分管理と描画が辿る。
    /// LadderElement が実装する（その members のうち、要素として呼ばれるもの）。
    /// </summary>
    public interface IHtmlElement : IDisplayFilter
    {
        Rectangle OriginalPosition { get; set; }
        RectangleF Position { get; set; }
        FbFunArgumentsIF FbFunArguments { get; set; }
        IHtmlElement LinkToFunctionBlockTr { get; set; }
        List<IHtmlElement> LinkToFunctionBlockArgTr { get; set; }
        int HtmlLineNo { get; set; }
        IHtmlElement Parent { get; set; }
        string Tag { get; set; }
        string Text { get; set; }
        List<IHtmlElement> Contents { get; set; }
        CompSideKind CompSide { get; set; }
        /// <summary>
        /// PartName, ImgSource, Line and ClassType all hold ClassType flags, so each can carry
        /// several bits at once, such as Up and Down together in Line.
        /// </summary>
        ClassType PartName { get; set; }
        ClassType ImgSource { get; set; }
        ClassType Line { get; set; }
        string DeviceName { get; set; }
        string Label { get; set; }
        string Command { get; set; }
        string Operator { get; set; }
        string FbTitleLabel { get; set; }
        string FbTitleType { get; set; }
        string FunTitleType { get; set; }
        string FbVarPublic { get; set; }
        IHtmlElement FbFunCompInArg { get; set; }
        IHtmlElement FbFunCompOutArg { get; set; }
        string IstSource { get; set; }
        string Note { get; set; }
        string StepNo { get; set; }
        string Statement { get; set; }
        bool BlankLine { get; set; }
        bool BlankLineCell { get; set; }
        bool LineEnd { get; set; }
        DiffTypeKind DiffType { get; set; }
        int TableLineNo { get; set; }
        int ColumnNo { get; set; }
        IHtmlElement Pair { get; set; }
        int RowSpan { get; set; }
        int ColSpan { get; set; }
        ClassType ClassType { get; set; }
        /// <summary>
        /// ContentType and IsPointer are read-only; every other property here can be set by any
        /// holder of the interface.
        /// </summary>
        ContentTypes ContentType { get; }
        string LcsStringCache { get; set; }
        bool IsPointer { get; }
        /// <summary>
        /// Attributes arrive as regex match groups, so they come from a Regex match made on the tag
        /// text.
        /// </summary>
        void AddAttribute(GroupCollection gc);
        void ClearAttribute();
        void AddText(string text);
        void AddContent(IHtmlElement hc);
        List<IHtmlElement> GetTextContents();
        bool CheckPreParent(IHtmlElement elem = null);
        void Fix();
        bool IsFixed();
        void SetCompareSide(CompSideKind compSide);
        string GetJumpRowCol();
        int GetCellNum();
        /// <summary>
        /// These list and search methods take an optional root that defaults to null.
        /// </summary>
        List<IHtmlElement> GetTdListForLcs(IHtmlElement root = null);
        List<IHtmlElement> GetTrListForLcs(IHtmlElement root = null);
        void CalcScalingPosition(float scale);
        IHtmlElement GetFunctionBlockElement();
        List<IHtmlElement> SearchTagAll(string tag, IHtmlElement root = null);
        IHtmlElement SearchTagClass(ClassType className, IHtmlElement root = null);
        IHtmlElement SearchTag(string tag, IHtmlElement root = null);
    }
}
