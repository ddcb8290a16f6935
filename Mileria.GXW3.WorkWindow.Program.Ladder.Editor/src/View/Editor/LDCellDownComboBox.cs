/*
 * Shows ladder element types as centered images in an owner-drawn list box and lets the user pick
 * one for the current grid cell. The constructor adds one empty list item per image and builds a
 * table from list positions to element types, which SelectedItem uses in both directions. Callers
 * pass the grid and the cell's current type through InitializeData before showing the form. Enter
 * or a click closes with OK and, if the chosen type differs from the previous one, changes the
 * cell through LDEditorGridControl; Escape closes with Cancel, and losing focus after the form is
 * shown closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using LDEditorDefine = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor {
    /// <summary>
    /// Class to operate down box of the cell
    /// </summary>
    public partial class LDCellDownComboBox : Form {
        /// <summary>
        /// Pairs a list box row position with the element type drawn in that row; a new instance
        /// defaults to row 0 and NONE.
        /// </summary>
        private class ItemIndexMap {
            public ItemIndexMap() {
                Index = 0;
                Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.NONE;
            }
            public int Index { get; set; }
            public LDEditorDefine.SELECTED_ELEMENT_TYPE Item { get; set; }
        }
        /// <summary>
        /// Its order follows the image keys set in the designer, so entry n and image n describe
        /// the same element.
        /// </summary>
        private ItemIndexMap[] m_itemIndexMap;
        /// <summary>
        /// Set by InitializeData; DoSelect casts it to LDEditorGridControl and leaves the grid
        /// alone if the cast yields null.
        /// </summary>
        private GridControl m_gridControl;
        /// <summary>
        /// Supplies the font name applied to every control at the end of the constructor.
        /// </summary>
        protected internal StringTable m_resourceController = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();
        /// <summary>
        /// Constructor
        /// </summary>
        public LDCellDownComboBox() {
            InitializeComponent();
            //Add null column on the Down changing box
            try {
                // Items carry no text because DrawComboItem paints the image with the same index;
                // adding one empty item per image keeps the row count equal to the image count, 17
                // here.
                foreach (Image bla in m_downComboImages.Images) {
                    m_cellDownCombo.Items.Add("");
                }
                // map the index and the elements
                m_itemIndexMap = new ItemIndexMap[]{
                    new ItemIndexMap(){ Index = 0, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.NONE},
                    new ItemIndexMap(){ Index = 1, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.LD},
                    new ItemIndexMap(){ Index = 2, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.LDI},
                    new ItemIndexMap(){ Index = 3, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.OR},
                    new ItemIndexMap(){ Index = 4, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.ORI},
                    new ItemIndexMap(){ Index = 5, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.COIL},
                    new ItemIndexMap(){ Index = 6, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.LDP},
                    new ItemIndexMap(){ Index = 7, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.LDPI},
                    new ItemIndexMap(){ Index = 8, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.LDF},
                    new ItemIndexMap(){ Index = 9, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.LDFI},
                    new ItemIndexMap(){ Index = 10, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.ORP},
                    new ItemIndexMap(){ Index = 11, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.ORPI},
                    new ItemIndexMap(){ Index = 12, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.ORF},
                    new ItemIndexMap(){ Index = 13, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.ORFI},
                    new ItemIndexMap(){ Index = 14, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.MEP},
                    new ItemIndexMap(){ Index = 15, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.MEF},
                    new ItemIndexMap(){ Index = 16, Item = LDEditorDefine.SELECTED_ELEMENT_TYPE.INV}
                };
            } catch(OutOfMemoryException ex) {
                // Out-of-memory errors pass through; every other setup failure is reported as
                // LDSystemException with PROGRAMMING_ERROR.
                throw ex; 
            } catch(System.Exception) {	
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Change Display Font by StringTable
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, this.m_resourceController.GetFontName());
        }

        /// <summary>
        /// Selected Item
        /// </summary>
        public LDEditorDefine.SELECTED_ELEMENT_TYPE SelectedItem {
            // Finds the entry whose Index equals the list box SelectedIndex, so selecting row 3
            // yields OR; with no selection SelectedIndex is -1, nothing matches and NONE is
            // returned.
            get {
                LDEditorDefine.SELECTED_ELEMENT_TYPE item = LDEditorDefine.SELECTED_ELEMENT_TYPE.NONE;
                try {
                    foreach (ItemIndexMap itemIndex in m_itemIndexMap.Where(itemIndex => { return itemIndex.Index == this.m_cellDownCombo.SelectedIndex; })) {
                        item = itemIndex.Item;
                    }
                } catch {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                return item;
            }
            set {
                try {
                    // Selects the row mapped to the given type; a type absent from the table
                    // leaves the current selection as it was.
                    foreach (ItemIndexMap itemIndex in m_itemIndexMap.Where(itemIndex => { return itemIndex.Item == value; })) {
                        this.m_cellDownCombo.SetSelected(itemIndex.Index, true);
                    }
                } catch {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
        }

        /// <summary>
        /// Draws of object
        /// </summary>
        /// <param name="sender">Send Object</param>
        /// <param name="e">Event Args</param>
        private void DrawComboItem(object sender, DrawItemEventArgs e) {
            // A negative index arrives when there is no item to draw, so nothing is painted.
            if (0 > e.Index) {
                return;
            }

            ListBox listBox = null;
            Image image = null;
            // Any failure while looking up the list box or the image is swallowed, and the row is
            // then simply left unpainted.
            try {
                if (sender is ListBox) {
                    listBox = sender as ListBox;
                }
                if (m_downComboImages.Images[e.Index] != null) {
                    image = m_downComboImages.Images[e.Index];
                }
            } catch {
            }

            if (listBox != null && image != null) {
                e.DrawBackground();
                // Centers the image in the row bounds using integer division: a 16-pixel-wide
                // image in a 71-pixel row starts (71 - 16) / 2 = 27 pixels from the left.
                e.Graphics.DrawImage(image, e.Bounds.X + (e.Bounds.Width - image.Width) / 2, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Combobox event KeyDown
        /// </summary>
        private void ComboKeyDown(object sender, KeyEventArgs e) {
            // Keys other than Enter and Escape keep the list box default behavior, such as arrow
            // navigation.
            switch (e.KeyCode) {
            case Keys.Enter:
                this.DoSelect();
                break;
            case Keys.Escape:
                this.DoCancel();
                break;
            }
        }
        /// <summary>
        /// True only from the Shown event until the form closes; it keeps LostFocus from closing
        /// the form before it has appeared.
        /// </summary>
        private bool m_show;
        private LDEditorDefine.SELECTED_ELEMENT_TYPE m_beforeType;
        /// <summary>
        /// Call before showing the form: it resets the shown flag and stores the type that DoSelect
        /// compares against.
        /// </summary>
        public void InitializeData(GridControl grid, LDEditorDefine.SELECTED_ELEMENT_TYPE before) {
            this.m_gridControl = grid;
            this.m_show = false;
            this.m_beforeType = before;
        }

        /// <summary>
        /// Combobox event Click
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">eventarg</param>
        private void ComboClicked(object sender, EventArgs e) {
            this.DoSelect();
        }

        /// <summary>
        /// set flag when form is shown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void LDCellDownComboBox_Shown(object sender, EventArgs e) {
            this.m_show = true;
        }

        /// <summary>
        /// close this form when the focus shuffle about combobox
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_cellDownCombo_LostFocus(object sender, EventArgs e) {
            // The flag is cleared before Close so a further focus loss during closing does not
            // call Close again.
            if (this.m_show) {
                this.m_show = false;
                Close();
            }
        }

        /// <summary>
        /// DoSelect function
        /// </summary>
        private void DoSelect() {
            this.DialogResult = DialogResult.OK;
            this.m_show = false;
            Close();
            // Picking the same type as before just closes with OK and leaves the cell unchanged.
            if (this.m_beforeType != this.SelectedItem) {
                ((this.m_gridControl as LDEditorGridControl))?.ChangeCurrentCell(this.SelectedItem);
            }
        }

        /// <summary>
        /// Closes with Cancel and never touches the grid.
        /// </summary>
        private void DoCancel() {
            this.DialogResult = DialogResult.Cancel;
            this.m_show = false;
            Close();
        }
    }
}
