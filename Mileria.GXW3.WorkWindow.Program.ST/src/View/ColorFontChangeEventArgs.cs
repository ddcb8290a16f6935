/*
 * Carries a color or font change notice: whether the font changed and which color targets, given
 * as integers, changed.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    internal class ColorFontChangeEventArgs : EventArgs
    {
        internal ColorFontChangeEventArgs(bool isFontChanged, IEnumerable<int> changedColorTargets)
        {
            this.IsFontChanged = isFontChanged;
            this.ChangedColorTargets = changedColorTargets;
            // Result starts true and is the one settable property, so handlers report back through
            // it.
            this.Result = true;
        }

        public bool IsFontChanged { get; private set; }
        public IEnumerable<int> ChangedColorTargets { get; private set; }

        public bool Result { get; set; }
    }
}
