// Stands for what the WPF markup compiler makes of StationStatus.xaml (the markup compiler does
// not run in this build): the control's content is the markup's one empty Grid.
using System.Windows.Controls;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public partial class StationStatus
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Content = new Grid();
        }
    }
}
