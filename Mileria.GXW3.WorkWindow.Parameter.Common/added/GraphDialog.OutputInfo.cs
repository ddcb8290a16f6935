// Missing from this assembly's files: the graph dialog's output list that the derived dialogs in
// 269 fill (SetOutputInfo: a label per data key with its text formatter and colour callbacks),
// the hook that adjusts the data before it is shown (PreSetData) and the close button their
// designers place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class GraphDialog
    {
        /// <summary>Turns a data value into the text of its label.</summary>
        public delegate string FormatFunction(object data);

        /// <summary>Turns a data value into a colour of its label.</summary>
        public delegate Color ColorFunction(object data);

        /// <summary>Where one data value is shown: the label, its text and its colours.</summary>
        public class OutputInfo
        {
            public Control Target;
            public FormatFunction Format;
            public ColorFunction BackColor;
            public ColorFunction ForeColor;

            public OutputInfo(Control target, FormatFunction format, ColorFunction backColor = null, ColorFunction foreColor = null)
            {
                Target = target;
                Format = format;
                BackColor = backColor;
                ForeColor = foreColor;
            }
        }

        /// <summary>The outputs by data key, filled by SetOutputInfo.</summary>
        protected Dictionary<uint, OutputInfo> m_OutputInfoList = new Dictionary<uint, OutputInfo>();

        protected Button CloseButton;

        public GraphDialog()
        {
            CloseButton = new Button();
            CloseButton.Name = "CloseButton";
            CloseButton.DialogResult = DialogResult.Cancel;
            CloseButton.UseVisualStyleBackColor = true;
            Controls.Add(CloseButton);
            CancelButton = CloseButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Registers the dialog's outputs; a derived dialog adds its own.</summary>
        protected virtual void SetOutputInfo()
        {
        }

        /// <summary>Adjusts the data before it is shown; false keeps the dialog from showing.</summary>
        protected virtual bool PreSetData(GraphDTO dto)
        {
            return true;
        }

        /// <summary>Puts each value with an output on its label.</summary>
        private void ShowOutputs(GraphDTO data)
        {
            foreach (KeyValuePair<uint, object> item in data)
            {
                OutputInfo info;
                if (!m_OutputInfoList.TryGetValue(item.Key, out info) || info.Target == null)
                {
                    continue;
                }
                if (info.Format != null)
                {
                    info.Target.Text = info.Format(item.Value);
                }
                if (info.BackColor != null)
                {
                    info.Target.BackColor = info.BackColor(item.Value);
                }
                if (info.ForeColor != null)
                {
                    info.Target.ForeColor = info.ForeColor(item.Value);
                }
            }
        }
    }
}
