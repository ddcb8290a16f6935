using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Comparison;

// The converted-data result page's list view, in no part of the first commit: the ladder editor's
// comparison list view (089's, compiled into the ladder result page 117), whose rows it prints.
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ConvertData
{
    public class ConvertDataListView : LDComparisonListView
    {
    }
}
