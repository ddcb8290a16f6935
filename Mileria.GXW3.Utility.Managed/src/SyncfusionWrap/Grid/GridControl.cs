/*
 * Extends the Syncfusion grid so that styles are reapplied after scroll bars update, and so that
 * the pending invalid area is repainted when a model update ends.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Mileria.GXW3.Utility.Managed.SyncfusionWrap.Grid {
    /// <summary>
    /// このクラスはSyncfusion社のGridControlクラスを拡張したものです。
    /// </summary>
    public abstract class GridControl : Syncfusion.Windows.Forms.Grid.GridControl {
        public override void UpdateScrollBars() {
            base.UpdateScrollBars();
            this.UpdateStyles();
        }

        /// <summary>
        /// Only updates not coming from the model invalidate the pending bounds, before the base
        /// call runs.
        /// </summary>
        public override void EndUpdateModel(bool update, bool fromModel) {
            if (!fromModel) {
                if (update) {
                    Rectangle rectangle = base.InvalidBounds;
                    if (!rectangle.IsEmpty) {
                        this.Invalidate(rectangle);
                    }
                }
            }
            base.EndUpdateModel(update, fromModel);
        }
    }
}
