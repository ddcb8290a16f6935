// The tag/FB type selection dialog the grid's type cell button opens (SettingGridDisplay.
// ShowTypeSelectDialog), which the first commit names and does not hold: the tag FB types of the
// parts master and the user's (library and project) ones, each with its tag type and tag data
// structure; OK gives the chosen type, Cancel the type the cell held.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    internal class TagFbTypeSelect : Form
    {
        private readonly string m_initialDispData;
        private readonly ListView m_list = new ListView();

        internal TagFbTypeSelect(string initialDispData, Dictionary<string, Tuple<string, string>> tagDataTypeDic, Dictionary<string, Tuple<string, string>> userTagDataTypeDic)
        {
            m_initialDispData = initialDispData;
            TagFbStringResource strings = Singleton<TagFbStringResource>.Instance;
            Text = strings.GetString(GXW3StringID.FLGRW_TEXT_TYPE);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 360;

            m_list.View = View.Details;
            m_list.FullRowSelect = true;
            m_list.MultiSelect = false;
            m_list.HideSelection = false;
            m_list.SetBounds(8, 8, 448, 270);
            m_list.Columns.Add(strings.GetString(GXW3StringID.FLGRW_TEXT_TYPE), 180);
            m_list.Columns.Add(strings.GetString(GXW3StringID.FLGRW_TEXT_DEFAULT), 120);
            m_list.Columns.Add(strings.GetString(GXW3StringID.FLGRW_TEXT_UPDATEDATE), 140);
            AddGroup(tagDataTypeDic);
            AddGroup(userTagDataTypeDic);
            m_list.DoubleClick += (s, e) => { if (m_list.SelectedItems.Count == 1) DialogResult = DialogResult.OK; };
            Controls.Add(m_list);

            var ok = new Button { Text = strings.GetString(GXW3StringID.Ok), DialogResult = DialogResult.OK };
            ok.SetBounds(296, 286, 76, 26);
            var cancel = new Button { Text = strings.GetString(GXW3StringID.Cancel), DialogResult = DialogResult.Cancel };
            cancel.SetBounds(380, 286, 76, 26);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>One row a type; the type the cell holds (case ignored) starts selected.</summary>
        private void AddGroup(Dictionary<string, Tuple<string, string>> types)
        {
            if (types == null)
            {
                return;
            }
            foreach (KeyValuePair<string, Tuple<string, string>> type in types)
            {
                var item = new ListViewItem(new[] { type.Key, type.Value.Item1, type.Value.Item2 });
                item.Selected = string.Equals(type.Key, m_initialDispData, StringComparison.OrdinalIgnoreCase);
                m_list.Items.Add(item);
            }
        }

        /// <summary>The chosen type on OK; the initial one when cancelled or nothing is chosen.</summary>
        internal string ShowTagFbTypeSelect()
        {
            if (ShowDialog() == DialogResult.OK && m_list.SelectedItems.Count == 1)
            {
                return m_list.SelectedItems[0].Text;
            }
            return m_initialDispData;
        }
    }
}
