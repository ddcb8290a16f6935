using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.View
{
    /// <summary>
    /// Progress window of the event history dialog: a caption and two lines of text, shown while
    /// the history is read or written to a CSV file.
    /// </summary>
    public class Progres : Form
    {
        private readonly Label m_labelMessage = new Label();
        private readonly Label m_labelDetail = new Label();
        private EventHistoryModel m_cModel;

        public Progres()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 80);
            m_labelMessage.SetBounds(12, 12, 336, 24);
            m_labelDetail.SetBounds(12, 44, 336, 24);
            Controls.Add(m_labelMessage);
            Controls.Add(m_labelDetail);
        }

        /// <summary>Sets the caption and texts; the model is the one a CSV file is written from.</summary>
        public void Initialize(EventHistoryModel cModel, string szText, string szMessage, string szDetail)
        {
            m_cModel = cModel;
            Text = szText;
            m_labelMessage.Text = szMessage;
            m_labelDetail.Text = szDetail;
        }

        /// <summary>Writes the model's event history to the CSV file while this window shows.</summary>
        public bool CreateCSVFile(string szPath)
        {
            Refresh();
            return m_cModel.MakeCSVFile(szPath);
        }
    }
}
