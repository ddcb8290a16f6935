/*
 * Pairs a ListView row with the address-space data it shows, so code holding the pair can reach
 * either. Both references are set once in the constructor and cannot be changed from outside.
 */
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// Gui表示用項目アイテムクラス
    /// </summary>
    class EditItem
    {
        #region プロパティ

        /// <summary>
        /// ListViewの参照
        /// </summary>
        public ListViewItem LviewItem { get; private set; }

        /// <summary>
        /// AddressSpaceDataの参照
        /// </summary>
        public IAddressSpaceData AddressSpaceData { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lviewItem"></param>
        /// <param name="addressSpaceData"></param>
        public EditItem(ListViewItem lviewItem, IAddressSpaceData addressSpaceData)
        {
            // Both references are stored as given, with no null check.
            LviewItem = lviewItem;
            AddressSpaceData = addressSpaceData;
        }
        #endregion
    }
}
