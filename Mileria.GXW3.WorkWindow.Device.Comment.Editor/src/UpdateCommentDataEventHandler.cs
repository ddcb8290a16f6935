/*
 * Declares the delegate type used by IDataAdapter's comment-data update event.
 */
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// Follows the sender-plus-args event pattern with a dedicated args type.
    /// </summary>
    public delegate void UpdateCommentDataEventHandler( object sender, UpdateCommentDataEventArgs e );
}
