// Written from its callers (the ladder editor's inline ST print): the selection margin of one
// column of the dual view, where SetSelectionMarginWidth(width) sets both.
namespace Mileria.TextEditCtrl
{
    public partial class TextEditCtrl
    {
        public void SetSelectionMarginWidth(int width, ViewColumn column)
        {
            this.Editor(column).SelectionMarginWidth = width;
        }
    }
}
