using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// A delegate that represents the method to be executed when the Refresh event occurs.
    /// </summary>
    /// <param name="sender">AddOnManagementModel object.</param>
    /// <param name="e">EventArgs.</param>
    public delegate void RefreshEventHandler(Object sender, EventArgs e);
}
