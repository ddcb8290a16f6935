using System;

namespace Mileria
{
    /// <summary>
    /// Event data of a NumericUpDown event (see <see cref="EventDelegate"/>).
    /// </summary>
    public class NumericUpDownEventArgs : EventArgs
    {
    }
}
