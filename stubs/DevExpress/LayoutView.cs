// Stand-in for the DevExpress layout (card) view (not served by NuGet): shows the grid's record at VisibleRecordIndex as a card of fields.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>How the cards are laid out.</summary>
    public enum LayoutViewMode
    {
        SingleRecord,
        Row,
        Column,
        MultiRow,
        MultiColumn,
        Carousel,
    }

    /// <summary>What the view shows besides the cards.</summary>
    public class LayoutViewOptionsView
    {
        public LayoutViewOptionsView()
        {
            ShowCardCaption = true;
            ShowCardExpandButton = true;
            ShowCardLines = true;
            ShowHeaderPanel = true;
            ViewMode = LayoutViewMode.SingleRecord;
        }

        public bool ShowCardCaption { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowCardLines { get; set; }
        public bool ShowHeaderPanel { get; set; }
        public LayoutViewMode ViewMode { get; set; }
    }

    /// <summary>The appearances of the view's elements.</summary>
    public class LayoutViewAppearances
    {
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionCardCaption { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject SeparatorLine { get; } = new AppearanceObject();
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
    }

    /// <summary>The place of one column's value on the card.</summary>
    public class LayoutViewField : BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    /// <summary>The card template: the fields in their places.</summary>
    public class LayoutViewCard : LayoutControlGroup
    {
    }

    /// <summary>The view's columns, in order.</summary>
    public class LayoutViewColumnCollection : List<LayoutViewColumn>
    {
    }

    /// <summary>Shows one record of the grid at a time as a card.</summary>
    public class LayoutView : BaseView
    {
        private int m_visibleRecordIndex;

        public LayoutView()
        {
            Appearance = new LayoutViewAppearances();
            Columns = new LayoutViewColumnCollection();
            OptionsView = new LayoutViewOptionsView();
            CardCaptionFormat = "{0}";
        }

        public LayoutViewAppearances Appearance { get; private set; }
        public string CardCaptionFormat { get; set; }
        public Size CardMinSize { get; set; }
        public LayoutViewColumnCollection Columns { get; private set; }
        public LayoutViewOptionsView OptionsView { get; private set; }
        public LayoutViewCard TemplateCard { get; set; }

        /// <summary>The record shown; kept within the records of the data source.</summary>
        public int VisibleRecordIndex
        {
            get { return m_visibleRecordIndex; }
            set { m_visibleRecordIndex = Clamp(value); Refresh(); }
        }

        protected internal override void DataChanged()
        {
            m_visibleRecordIndex = Clamp(m_visibleRecordIndex);
        }

        private int Clamp(int index)
        {
            int count = RecordCount;
            if (count == 0) return 0;
            return Math.Max(0, Math.Min(count - 1, index));
        }

        /// <summary>
        /// Draw ignores OptionsView.ViewMode and always paints the single card at
        /// VisibleRecordIndex, unlike DevExpress, where the Row, Column, MultiRow, MultiColumn and
        /// Carousel modes show several cards at once.
        /// </summary>
        protected internal override void Draw(Graphics graphics, Rectangle bounds)
        {
            graphics.Clear(Appearance.ViewBackground.Options.UseBackColor ? Appearance.ViewBackground.BackColor : Color.White);
            object row = GetRow(m_visibleRecordIndex);
            if (row == null) return;

            int top = bounds.Top;
            if (OptionsView.ShowCardCaption)
            {
                string caption = string.Format(CardCaptionFormat, m_visibleRecordIndex + 1, RecordCount);
                DrawText(graphics, caption, Appearance.CardCaption, new Rectangle(bounds.Left, top, bounds.Width, 20));
                top += 20;
            }
            foreach (LayoutViewColumn column in Columns)
            {
                LayoutViewField field = column.LayoutViewField;
                Rectangle place = field != null && !field.Size.IsEmpty
                    ? new Rectangle(bounds.Left + field.Location.X, top + field.Location.Y, field.Size.Width, field.Size.Height)
                    : new Rectangle(bounds.Left, top, bounds.Width, 20);
                if (field == null || field.Size.IsEmpty) top += 20;

                object value = GetFieldValue(row, column.FieldName);
                if (field != null && field.TextVisible && field.TextSize.Width > 0)
                {
                    Rectangle captionPlace = new Rectangle(place.Left, place.Top, field.TextSize.Width, place.Height);
                    DrawText(graphics, column.Caption ?? column.FieldName, Appearance.FieldCaption, captionPlace);
                    int shift = field.TextSize.Width + field.TextToControlDistance;
                    place = new Rectangle(place.Left + shift, place.Top, Math.Max(0, place.Width - shift), place.Height);
                }
                Image image = value as Image;
                if (image != null || column.ColumnEdit is RepositoryItemPictureEdit)
                {
                    if (image != null) DrawImage(graphics, image, place);
                }
                else
                {
                    DrawText(graphics, value == null ? string.Empty : value.ToString(), Appearance.FieldValue, place);
                }
            }
        }

        private static void DrawText(Graphics graphics, string text, AppearanceObject appearance, Rectangle place)
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
            {
                using (Brush back = new SolidBrush(appearance.BackColor)) graphics.FillRectangle(back, place);
            }
            Color fore = appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : Color.Black;
            System.Windows.Forms.TextRenderer.DrawText(graphics, text, appearance.Font, place, fore,
                System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.EndEllipsis);
        }

        private static void DrawImage(Graphics graphics, Image image, Rectangle place)
        {
            float scale = Math.Min(1f, Math.Min((float)place.Width / image.Width, (float)place.Height / image.Height));
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            graphics.DrawImage(image, place.Left + (place.Width - width) / 2, place.Top + (place.Height - height) / 2, width, height);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>What the user may do with a column.</summary>
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
        }

        public bool AllowEdit { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    /// <summary>Whether a column can be filtered.</summary>
    public class OptionsColumnFilter
    {
        public OptionsColumnFilter()
        {
            AllowFilter = true;
        }

        public bool AllowFilter { get; set; }
    }

    /// <summary>A field of the records, shown in its place on the card.</summary>
    public class LayoutViewColumn : System.ComponentModel.Component
    {
        public LayoutViewColumn()
        {
            AppearanceHeader = new AppearanceObject();
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>The name of the record's property the column shows.</summary>
        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
    }
}
