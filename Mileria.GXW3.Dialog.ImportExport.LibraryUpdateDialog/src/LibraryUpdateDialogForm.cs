// The library update dialog (in no part of the first commit; its row model, comparers and string
// IDs are in LibraryUpdateDialog.cs): one row per library part the project holds, the parts whose
// library version differs from the project's checked for update. Rows are ordered by part type
// (its type number), then by library language, then by name; the caller takes the checked parts
// with GetUpdateParts after OK.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.ImportExport.LibraryUpdateDialog {
    public class LibraryUpdateDialog : Form {
        /// <summary>Part type shown → its type number, the order CompareDataType sorts by.</summary>
        public static Dictionary<string, int> dictDataType = new Dictionary<string, int>();
        /// <summary>Library language → the order it first came in, the order CompareDataLang sorts by.</summary>
        public static Dictionary<string, int> dictDataLang = new Dictionary<string, int>();

        private readonly List<LibraryDataRow> m_rows = new List<LibraryDataRow>();
        private readonly StringTable m_stringTable;
        private readonly DataGridView m_grid = new DataGridView();
        private readonly Button m_update = new Button();

        /// <summary>
        /// partsData: one list per part, its slots as LibraryDataRow reads them (type, name, project
        /// version, library version, language, library name, library path, type number, four flags).
        /// </summary>
        public LibraryUpdateDialog(List<List<string>> partsData) {
            m_stringTable = StringTable.CreateStringTable(this);
            dictDataType.Clear();
            dictDataLang.Clear();
            foreach (List<string> data in partsData) {
                LibraryDataRow row = new LibraryDataRow(data);
                if (!dictDataType.ContainsKey(row.DataType)) {
                    dictDataType.Add(row.DataType, int.Parse(row.GetDataTypeNumber(), CultureInfo.InvariantCulture));
                }
                if (!dictDataLang.ContainsKey(row.LibraryLang)) {
                    dictDataLang.Add(row.LibraryLang, dictDataLang.Count);
                }
                m_rows.Add(row);
            }
            CompareDataType byType = new CompareDataType();
            CompareDataLang byLang = new CompareDataLang();
            m_rows.Sort((a, b) => {
                int result = byType.Compare(a.DataType, b.DataType);
                if (result == 0) {
                    result = byLang.Compare(a.LibraryLang, b.LibraryLang);
                }
                return result != 0 ? result : string.CompareOrdinal(a.DataName, b.DataName);
            });
            InitializeComponent();
        }

        /// <summary>Library path and part name of each checked row, in the order shown.</summary>
        public List<KeyValuePair<string, string>> GetUpdateParts() {
            List<KeyValuePair<string, string>> parts = new List<KeyValuePair<string, string>>();
            foreach (LibraryDataRow row in m_rows) {
                if (row.Checked) {
                    parts.Add(new KeyValuePair<string, string>(row.GetLibraryPath(), row.DataName));
                }
            }
            return parts;
        }

        private void InitializeComponent() {
            Text = m_stringTable.GetString(StringID.IDS_DIALOG_LIBRARYUPDATE_UPDATE_TITLE);
            ClientSize = new Size(720, 360);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            Label instruction = new Label { Text = m_stringTable.GetString(StringID.IDS_DIALOG_LIBRARYUPDATE_UPDATE_INSTR), Location = new Point(8, 8), Size = new Size(704, 20) };

            m_grid.Location = new Point(8, 32);
            m_grid.Size = new Size(704, 280);
            m_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_grid.Columns.Add(new DataGridViewCheckBoxColumn { Width = 30 });
            GXW3StringID[] headers = {
                StringID.IDS_DIALOG_LIBRARYUPDATE_HEADER_DATATYPE, StringID.IDS_DIALOG_LIBRARYUPDATE_HEADER_DATANAME,
                StringID.IDS_DIALOG_LIBRARYUPDATE_HEADER_PROJVERSION, StringID.IDS_DIALOG_LIBRARYUPDATE_HEADER_LIBVERSION,
                StringID.IDS_DIALOG_LIBRARYUPDATE_HEADER_LIBLANGUAGE, StringID.IDS_DIALOG_LIBRARYUPDATE_HEADER_LIBNAME };
            foreach (GXW3StringID header in headers) {
                m_grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = m_stringTable.GetString(header), ReadOnly = true, Width = 110 });
            }
            foreach (LibraryDataRow row in m_rows) {
                // Indexer slots 3 to 8: type, name, project version, library version, language, library name.
                m_grid.Rows.Add(row.Checked, row[3], row[4], row[5], row[6], row[7], row[8]);
            }
            m_grid.CurrentCellDirtyStateChanged += (s, e) => m_grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            m_grid.CellValueChanged += (s, e) => {
                if (e.RowIndex >= 0 && e.ColumnIndex == 0) {
                    m_rows[e.RowIndex].Checked = (bool)m_grid.Rows[e.RowIndex].Cells[0].Value;
                    UpdateButtons();
                }
            };

            Button checkAll = new Button { Text = m_stringTable.GetString(StringID.IDS_DIALOG_LIBRARYUPDATE_CHECKALL), Location = new Point(8, 322), Size = new Size(110, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Button checkNone = new Button { Text = m_stringTable.GetString(StringID.IDS_DIALOG_LIBRARYUPDATE_CHECKNONE), Location = new Point(124, 322), Size = new Size(110, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            checkAll.Click += (s, e) => SetAllChecked(true);
            checkNone.Click += (s, e) => SetAllChecked(false);
            m_update.Text = m_stringTable.GetString(StringID.IDS_DIALOG_LIBRARYUPDATE_UPDATE);
            m_update.Location = new Point(486, 322);
            m_update.Size = new Size(110, 26);
            m_update.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_update.DialogResult = DialogResult.OK;
            Button cancel = new Button { Text = m_stringTable.GetString(StringID.IDS_DIALOG_LIBRARYUPDATE_CANCEL), Location = new Point(602, 322), Size = new Size(110, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            AcceptButton = m_update;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { instruction, m_grid, checkAll, checkNone, m_update, cancel });
            UpdateButtons();
        }

        /// <summary>Checks or clears every row (the Check all / Check none buttons).</summary>
        public void SetAllChecked(bool check) {
            for (int i = 0; i < m_rows.Count; i++) {
                m_rows[i].Checked = check;
                m_grid.Rows[i].Cells[0].Value = check;
            }
            UpdateButtons();
        }

        /// <summary>Update is offered only while some part is checked.</summary>
        private void UpdateButtons() {
            m_update.Enabled = m_rows.Exists(r => r.Checked);
        }

        /// <summary>Whether Update can be pressed.</summary>
        public bool CanUpdate {
            get { return m_update.Enabled; }
        }
    }
}
