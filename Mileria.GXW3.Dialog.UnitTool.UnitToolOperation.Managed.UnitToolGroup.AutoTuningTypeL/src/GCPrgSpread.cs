/*
 * A CSpreadSheet subclass that adds nothing of its own: its constructor passes the maximum column
 * and row counts, the parent TabPage and the margin rectangle straight to the base class.
 */
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Drawing;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// オートチューニング データ入力のクラス
    /// </summary>
    public class GCPrgSpread : CSpreadSheet
    {
        public GCPrgSpread(
                   int maxCol,
                   int maxRow,
                   TabPage parent,
                   Rectangle margin
                   )
            : base(maxCol, maxRow, parent, margin)
        {
        }
    }
}
