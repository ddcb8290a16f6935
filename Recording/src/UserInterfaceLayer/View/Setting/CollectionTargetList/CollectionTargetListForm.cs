/*
 * Shows a read-only view of what a recording setting collects: a grid of device ranges that can be
 * sorted, a grid of label sizes by category, and a total line. The constructor sets the view
 * model's Model first, and only then binds the grids to its DeviceList and LabelList and reads its
 * total text and colour. The two row classes turn the model's byte sizes into words with
 * ConvertByteIntoWord and turn devices into display strings. The total label is filled once at
 * construction and is not refreshed afterwards.
 */
namespace Recording.UserInterfaceLayer.View.Setting.CollectionTargetList
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Recording.BusinessLogicLayer.ModelData.Setting.CollectionTargetList;
    using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
    using Recording.Properties;

    /// <summary>収集対象デバイス一覧の行: one collected device range (or the summed "other screens" row).</summary>
    internal class CollectionTargetDeviceItemViewModel : IComparable<CollectionTargetDeviceItemViewModel>
    {
        /// <summary>
        /// A missing start or end device is shown as an empty string rather than throwing; the size
        /// arrives in bytes and is stored as words.
        /// </summary>
        public CollectionTargetDeviceItemViewModel(int no, CollectionTargetDeviceInfo info)
        {
            this.No = no;
            this.StartDevice = info.StartDevice?.ToString() ?? string.Empty;
            this.EndDevice = info.EndDevice?.ToString() ?? string.Empty;
            this.Point = info.Point.ToString(CultureInfo.InvariantCulture);
            this.WordSize = DeviceMappingInfo.ConvertByteIntoWord(info.Size);
        }

        /// <summary>The row that sums the devices of the other screens.</summary>
        public CollectionTargetDeviceItemViewModel(int no, long totalByte)
        {
            this.No = no;
            this.StartDevice = UIResources.UI_00080035;
            this.EndDevice = string.Empty;
            this.Point = string.Empty;
            this.WordSize = DeviceMappingInfo.ConvertByteIntoWord(totalByte);
        }

        public int No { get; private set; }

        public string StartDevice { get; private set; }

        public string EndDevice { get; private set; }

        public string Point { get; private set; }

        public long WordSize { get; private set; }

        /// <summary>The list's own order is by row number.</summary>
        public int CompareTo(CollectionTargetDeviceItemViewModel other) => other == null ? 1 : this.No.CompareTo(other.No);
    }

    /// <summary>収集対象ラベルサイズの行: the size of one kind of label.</summary>
    internal class CollectionTargetLabelSizeViewModel
    {
        public CollectionTargetLabelSizeViewModel(CollectionTargetLabelSizeInfo info)
        {
            // The category is shown by its ToString text.
            this.Category = info.Category.ToString();
            this.WordSize = DeviceMappingInfo.ConvertByteIntoWord(info.ByteSize);
        }

        public string Category { get; private set; }

        public long WordSize { get; private set; }
    }

    /// <summary>収集対象一覧画面: the devices and labels a recording setting collects, with their sizes.</summary>
    internal class CollectionTargetListForm : Form
    {
        /// <summary>
        /// This is created with the form, so it already exists when the constructor assigns its
        /// Model.
        /// </summary>
        private readonly CollectionTargetListViewModel viewModel = new CollectionTargetListViewModel();

        public CollectionTargetListForm(CollectionTargetListSetting setting)
        {
            // The Model is set before any of the view model's lists or totals are read below.
            this.viewModel.Model = setting;
            // TrimEnd removes only trailing dots from the resource text, e.g. "List..." becomes
            // "List".
            this.Text = UIResources.UI_00080011.TrimEnd('.');
            this.ClientSize = new Size(560, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            // AutoGenerateColumns is off, so only the five columns built below appear, each bound
            // to a row property through its DataPropertyName.
            var devices = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            devices.Columns.Add(Column(nameof(CollectionTargetDeviceItemViewModel.No), UIResources.UI_00000012, 50));
            devices.Columns.Add(Column(nameof(CollectionTargetDeviceItemViewModel.StartDevice), UIResources.UI_00130006, 150));
            devices.Columns.Add(Column(nameof(CollectionTargetDeviceItemViewModel.EndDevice), UIResources.UI_00130007, 150));
            devices.Columns.Add(Column(nameof(CollectionTargetDeviceItemViewModel.Point), UIResources.UI_00130008, 80));
            devices.Columns.Add(Column(nameof(CollectionTargetDeviceItemViewModel.WordSize), UIResources.UI_00080036, 90));
            devices.DataSource = this.viewModel.DeviceList;
            // The grid does not sort on its own because the columns use Programmatic sort mode; a
            // header click asks the view model to sort its list by the clicked column's bound
            // property name.
            devices.ColumnHeaderMouseClick += (s, e) => this.viewModel.DeviceList.Sort(devices.Columns[e.ColumnIndex].DataPropertyName);

            var labels = new DataGridView { Dock = DockStyle.Bottom, Height = 110, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoGenerateColumns = false };
            labels.Columns.Add(Column(nameof(CollectionTargetLabelSizeViewModel.Category), UIResources.UI_00080032, 200));
            labels.Columns.Add(Column(nameof(CollectionTargetLabelSizeViewModel.WordSize), UIResources.UI_00080036, 90));
            labels.DataSource = this.viewModel.LabelList;

            // The text and colour are read once here and do not follow later changes in the view
            // model.
            var total = new Label
            {
                Dock = DockStyle.Bottom,
                Height = 24,
                TextAlign = ContentAlignment.MiddleRight,
                Text = UIResources.UI_00000029 + " " + this.viewModel.TotalWordSizeText + " " + UIResources.UI_00000024,
                ForeColor = this.viewModel.IsTotalSizeForeColorRed ? Color.Red : SystemColors.ControlText,
            };
            // The one button is both the accept and the cancel button, so Enter and Escape both
            // close the form with OK.
            var close = new Button { Text = UIResources.UI_00000001, DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.AcceptButton = close;
            this.CancelButton = close;
            this.Controls.Add(devices);
            this.Controls.Add(labels);
            this.Controls.Add(total);
            this.Controls.Add(close);
        }

        /// <summary>
        /// Programmatic sort mode makes a header click raise ColumnHeaderMouseClick without the
        /// grid sorting, so the sort handler above decides the order.
        /// </summary>
        private static DataGridViewTextBoxColumn Column(string property, string header, int width)
            => new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width, SortMode = DataGridViewColumnSortMode.Programmatic };
    }
}
