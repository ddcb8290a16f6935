/*
 * Summary control shared by the program, function-block and function-file comparisons. It is
 * generic over an abstraction derived from ProgramFbFunFileSummaryAbstraction. The constructor
 * stores the project type, which the abstraction later reads to choose an icon. Moving to the next
 * page is allowed only when exactly one list row is selected. That row's result entry must also
 * carry a ComparerKey for which the service provider returns an IComparer.
 */
using Mileria.GXW3.Standard.Managed.PAC;
using System;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile
{
    public class ProgramFbFunFileSummaryControl<TAbstraction> : SummaryControl<TAbstraction>
        where TAbstraction : ProgramFbFunFileSummaryAbstraction, new()
    {
        /// <summary>
        /// Set once by the constructor. It can be changed only by derived controls.
        /// </summary>
        public uint ProjectType
        {
            get;
            protected set;
        }

        public ProgramFbFunFileSummaryControl(uint type)
        {
            ProjectType = type;
        }

        public override System.Drawing.Image Icon
        {
            get
            {
                // Delegates to the abstraction, which builds and caches the bitmap on first
                // access.
                return _abstraction.Icon;
            }
        }

        public override void OnNextPage()
        {
            // Selecting zero rows, several rows, or a row without a usable comparer ends
            // navigation here.
            if (!IsAbleToJumpData())
            {
                return;
            }

            base.OnNextPage();
        }

        /// <summary>
        /// Determines whether the selected row can be shown in the detailed view by NextPage.
        /// </summary>
        /// <returns>
        /// true: Jump can be done to the detailed view, false other than this.
        /// </returns>
        private bool IsAbleToJumpData()
        {
            // No selection or a multiple selection blocks the jump.
            if (1 != _presentation.ListView.SelectedIndices.Count)
            {
                return false;
            }

            foreach (int indices in _presentation.ListView.SelectedIndices)
            {
                // The first subitem's Tag holds a 1-based number. Tag 3, for example, gives index
                // 2 in ResultList.
                int no = (int)_presentation.ListView.ListViewItemCache[indices].SubItems[0].Tag - 1;
                if (CanNextPageTransition(no) == false)
                {
                    return false;
                }
            }

            return true;
        }

        public override bool CanNextPageTransition(int no)
        {
            bool isEnabled = false;

            IComparer comparer = null;
            // The ComparerKey field of the result row names the comparer service to look up.
            string comparerkey = _abstraction.ResultList.At(no)["ComparerKey"];
            
            // An empty or null key skips the lookup, so comparer stays null and the result is
            // false.
            if(!string.IsNullOrEmpty(comparerkey))
            {
                _sProvider.ProvideService<IComparer>(out comparer, comparerkey);
            }
            
            if(comparer != null)
            {
                isEnabled = true;
            }

            return isEnabled;
        }
    }
}
