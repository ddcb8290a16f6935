using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
   /// <summary>
    /// class can manage it when Cell 's  data and object role copy paste is operated.
    /// </summary>
    public class CommentGridTextDataObjectConsumer : IGridDataObjectConsumer
    {
        /// <summary>
        /// Wraps the library's text consumer and reuses its name, acceptance check and size logic,
        /// so only the drop step is replaced.
        /// </summary>
        private GridTextDataObjectConsumer gridTextDataObjectConsumer;
        public CommentGridTextDataObjectConsumer(GridControlBase grid)
        {
            gridTextDataObjectConsumer = new GridTextDataObjectConsumer(grid);
        }
        /// <summary>
        /// Container name of clipboard
        /// </summary>
        public string Name
        {
            get
            {
                return gridTextDataObjectConsumer.Name;
            }
        }
        /// <summary>
        /// Determine whether Copy-Paste can even be accepted.
        /// </summary>
        /// <param name="dataObject">data obtained from the clipboard</param>
        /// <param name="consumer">placing it in the clipboard</param>
        /// <param name="options">options to limit copying</param>
        /// <returns>true if the data can be accepted</returns>
        public bool QueryAcceptData(IDataObject dataObject, IGridDataObjectConsumer consumer, GridQueryAcceptDataOptions options)
        {
            return this.gridTextDataObjectConsumer.QueryAcceptData(dataObject, consumer, options);
        }
        /// <summary>
        /// determine Size of data
        /// </summary>
        /// <param name="dataObject">data will be pasted</param>
        /// <returns>Size of data</returns>
        public System.Drawing.Size DetermineRowColCount(IDataObject dataObject)
        {
            return this.gridTextDataObjectConsumer.DetermineRowColCount(dataObject);
        }
        /// <summary>
        /// Paste to desinated location
        /// </summary>
        /// <param name="dataObject">data will be pasted</param>
        /// <param name="rowIndex">row number of desinated location</param>
        /// <param name="colIndex">column number of desinated location</param>
        /// <returns>true if the drop was handled successfully</returns>
        public bool DropAtRowCol(IDataObject dataObject, int rowIndex, int colIndex)
        {
            // Raises the grid's OLE drop event so grid handlers can process the paste.
            GridOleDropAtRowColEventArgs args = new GridOleDropAtRowColEventArgs(dataObject, rowIndex, colIndex,false);
            gridTextDataObjectConsumer.Grid.Model.RaiseOleDropAtRowCol(args);

            // The drop counts as successful only if a handler both handled it and reported
            // success; with no handler it returns false.
            return args.Handled && args.Result;
        }
    }
}
