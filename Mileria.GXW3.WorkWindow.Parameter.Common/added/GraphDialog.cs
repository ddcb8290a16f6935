// Missing from this assembly's files: the modal graph dialog that PartsEditorModalDialogControl
// shows and the data it is given (values keyed by item number), written from its calls and from
// the dialogs in 269 that derive from it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>The values a graph dialog shows, keyed by the dialog's item numbers.</summary>
    public class GraphDTO : Dictionary<uint, object>
    {
    }

    public partial class GraphDialog : Form
    {
        /// <summary>The data handed in by the last SetData.</summary>
        protected GraphDTO m_GraphData = new GraphDTO();

        /// <summary>Sets the dialog's texts; a derived dialog fills in its own.</summary>
        public void Initializ()
        {
            SetString();
            m_OutputInfoList.Clear();
            SetOutputInfo();
        }

        /// <summary>Takes the data to show; false when there is none.</summary>
        public virtual bool SetData(GraphDTO data)
        {
            if (data == null || !PreSetData(data))
            {
                return false;
            }
            m_GraphData = data;
            ShowOutputs(data);
            return true;
        }

        protected virtual void SetString()
        {
        }
    }
}
