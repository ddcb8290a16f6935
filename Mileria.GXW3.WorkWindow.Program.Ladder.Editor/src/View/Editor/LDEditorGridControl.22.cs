/*
 * Holds the save-dialog filter strings and the drag-and-drop consumer used by the ladder editor
 * grid control. The filter table maps each FileType value to one filter string fetched from the
 * resource string table. It is static, so it is filled once, when the type is first used. The
 * nested consumer accepts any dropped or pasted data object at any cell and reports no row or
 * column extent for it. FileType serves only as the key of that table.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Imaging;
using System.IO;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>カーソル情報</summary>
        private static Cursor m_linkCursor = null;

        /// <summary>
        /// Each value is fetched through a freshly created resource controller from the factory
        /// singleton. Reading a FileType that has no entry here through the indexer throws
        /// KeyNotFoundException, so a new enum member needs a matching entry.
        /// </summary>
        private static Dictionary<FileType, string> dialogFilter = new Dictionary<FileType, string>() {
            // 8000009 CSVファイル(tab delimiter)(*.csv)|*.csv|txtファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*
            {FileType.CSVTAB,Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.StringID8000009)},
            // 8000100  HTMLファイル(*.html)|*.html|すべてのファイル(*.*)|*.*
            {FileType.HTML,Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.StringID8000100)},
            // 8000110  TEXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*
            {FileType.TEXT,Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.StringID8000110)},
            // 8000120  XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*
            {FileType.XML,Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.StringID8000120) },
            // 8000121  すべてのファイル(*.*)|*.*
            {FileType.ALL,Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.StringID8000121)  }
        };

        /// <summary>
        /// GridControlの表示フィルタ用クラス
        /// </summary>
        public class DetamineDataObject : IGridDataObjectConsumer
        {
            #region IGridDataObjectConsumer メンバ

            /// <summary>
            /// 登録名を返す
            /// </summary>
            public string Name
            {
                get
                {
                    // A fixed name for this consumer, returned no matter what data is involved.
                    return "OleDropData";
                }
            }
            /// <summary>
            /// コピーデータの確認
            /// </summary>
            public System.Drawing.Size DetermineRowColCount(System.Windows.Forms.IDataObject dataObject)
            {
                // A zero size means that, for any data object, this consumer claims no rows or
                // columns of the grid.
                return new System.Drawing.Size(0, 0);
            }
            /// <summary>
            /// ドロップ確認
            /// </summary>
            public bool DropAtRowCol(System.Windows.Forms.IDataObject dataObject, int rowIndex, int colIndex)
            {
                // The drop is reported as handled at every row and column without reading the data
                // object; nothing is written to the grid here.
                return true;
            }
            /// <summary>
            /// コピー確認
            /// </summary>
            /// <param name="dataObject"></param>
            /// <param name="consumer"></param>
            /// <param name="options"></param>
            /// <returns></returns>
            public bool QueryAcceptData(System.Windows.Forms.IDataObject dataObject, IGridDataObjectConsumer consumer, GridQueryAcceptDataOptions options)
            {
                // Data is accepted whatever its content, the other consumer or the options passed
                // in.
                return true;
            }

            #endregion
        }

        /// <summary>
        /// 保存ファイルの種別
        /// </summary>
        private enum FileType
        {
            /// <summary>CSVファイル(tab delimiter)(*.csv)|*.csv|txtファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*</summary>
            CSVTAB = 1,
            /// <summary>HTMLファイル(*.html)|*.html|すべてのファイル(*.*)|*.*</summary>
            HTML,
            /// <summary>TEXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*</summary>
            TEXT,
            /// <summary>XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*</summary>
            XML,
            /// <summary>すべてのファイル(*.*)|*.*</summary>
            ALL
        };
    }
}
