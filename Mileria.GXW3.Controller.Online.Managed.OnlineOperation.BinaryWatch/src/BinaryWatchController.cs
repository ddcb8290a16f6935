// The binary watch dialog's controller service (not in the first commit), which the service bus
// creates for IBinaryWatchController from this assembly beside the program.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch
{
    public class BinaryWatchController : IBinaryWatchController
    {
        /// <summary>
        /// The controller keeps nothing of the dialog: the watched labels are the project's
        /// BinaryWatch element's and the monitored values the monitor controller's, so there is
        /// nothing to forget when the dialog closes.
        /// </summary>
        public void ClearBinaryWatchDialogInfo()
        {
        }
    }
}
