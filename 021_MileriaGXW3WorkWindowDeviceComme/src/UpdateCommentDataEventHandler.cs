using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Syncfusion.Windows.Forms.Tools;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Framework.Base.ProjectData.EditorCtrl;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectData.EditorCtrl;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// Signature raised by IDataAdapter.UpdateCommentDataEventHandler; e carries the comment data
    /// that changed.
    /// </summary>
    public delegate void UpdateCommentDataEventHandler( object sender, UpdateCommentDataEventArgs e );
}
