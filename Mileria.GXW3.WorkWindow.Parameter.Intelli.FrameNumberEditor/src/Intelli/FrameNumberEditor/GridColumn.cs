/*
 * Bundles one grid row's three text values into a value type, so copying a GridColumn copies all
 * three strings together.
 */
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.FrameNumberEditor
{
    public struct GridColumn
    {
        public string num;      /*連番*/
        public string dataCode;
        public string comment;  /*コメント*/

        /// <summary>
        /// Stores each argument unchanged, with no checks, so a null argument stays null in its
        /// field.
        /// </summary>
        public GridColumn(string num, string dataCode, string comment)
        {
            this.num = num;
            this.dataCode = dataCode;
            this.comment = comment;
        }
    }
}
