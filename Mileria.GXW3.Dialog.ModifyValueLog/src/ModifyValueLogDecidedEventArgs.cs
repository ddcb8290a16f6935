using System;

namespace Mileria.GXW3.Dialog.ModifyValueLog
{
    /// <summary>
    /// The entry chosen in the modify value log list: its name and the value it logs
    /// (1 for TRUE, 0 otherwise).
    /// </summary>
    public class ModifyValueLogDecidedEventArgs : EventArgs
    {
        public string ItemName { get; set; }

        public long ItemValue { get; set; }
    }

    public delegate void ModifyValueLogDecidedEventHandler(object sender, ModifyValueLogDecidedEventArgs e);
}
