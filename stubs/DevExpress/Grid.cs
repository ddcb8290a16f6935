// Stand-in for the DevExpress grid (not served by NuGet): a grid control that shows its data source's records as cards, one at a time, through a layout view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Holds the data source and the views; its main view paints the records and takes the keys.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private object m_dataSource;
        private BaseView m_mainView;

        public GridControl()
        {
            RepositoryItems = new List<RepositoryItem>();
            ViewCollection = new List<BaseView>();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
        }

        /// <summary>The records: a list, an array or a BindingSource.</summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set { m_dataSource = value; if (m_mainView != null) m_mainView.DataChanged(); Invalidate(); }
        }

        public BaseView MainView
        {
            get { return m_mainView; }
            set
            {
                m_mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                Invalidate();
            }
        }

        public List<RepositoryItem> RepositoryItems { get; private set; }

        public List<BaseView> ViewCollection { get; private set; }

        /// <summary>The records of the data source, in order.</summary>
        internal IList Rows
        {
            get { return m_dataSource == null ? null : ListBindingHelper.GetList(m_dataSource) as IList; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (m_mainView != null) m_mainView.RaiseKeyDown(e);
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_mainView != null) m_mainView.Draw(e.Graphics, ClientRectangle);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing the grid's records.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int m_updateCount;

        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public string PaintStyleName { get; set; }

        /// <summary>Raised for the keys pressed in the grid.</summary>
        public event KeyEventHandler KeyDown;

        /// <summary>The number of records of the grid's data source.</summary>
        public int RecordCount
        {
            get
            {
                IList rows = GridControl == null ? null : GridControl.Rows;
                return rows == null ? 0 : rows.Count;
            }
        }

        /// <summary>The record at the index, or null.</summary>
        public object GetRow(int index)
        {
            IList rows = GridControl == null ? null : GridControl.Rows;
            return (rows == null || index < 0 || index >= rows.Count) ? null : rows[index];
        }

        /// <summary>Holds back repainting until EndDataUpdate.</summary>
        public void BeginDataUpdate()
        {
            m_updateCount++;
        }

        public void EndDataUpdate()
        {
            if (m_updateCount > 0) m_updateCount--;
            if (m_updateCount == 0) Refresh();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected void Refresh()
        {
            if (m_updateCount == 0 && GridControl != null) GridControl.Invalidate();
        }

        protected internal virtual void DataChanged()
        {
        }

        protected internal abstract void Draw(Graphics graphics, Rectangle bounds);

        protected internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyEventHandler handler = KeyDown;
            if (handler != null) handler(this, e);
        }

        /// <summary>The value of a record's field (a property of the record), or null.</summary>
        protected static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            if (property != null) return property.GetValue(row);
            System.Reflection.FieldInfo field = row.GetType().GetField(fieldName);
            return field == null ? null : field.GetValue(row);
        }
    }
}
