/*
 * Holds the per-program display settings that ModelManager creates once per body id and shares
 * with every view opened on that body.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// プログラムごとに切り替わるビューのプロパティ
    /// </summary>
    internal class LadderViewModelProperty
    {
        internal LadderViewModelProperty()
        {
        }

        internal Boolean IsStatementVisible { set; get; }

        internal Boolean IsNoteVisible { set; get; }

        internal ITextExtentCalculator TextExtentCalculator { set; get; }
    }
}
