/*
 * Disposal mirrors CESAdapter without the buffer helper: Dispose calls the virtual Dispose(true),
 * then suppresses finalization; both JTAG hooks are empty.
 */
namespace Mileria.UsbIdentifier
{
    public class CESAdapterGD2 : System.IDisposable
    {
        private void JtagDownloadStart()
        {
        }


        private void JtagDownloadEnd()
        {
        }


		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
			{
				this.JtagDownloadEnd();
			}
		}


		// The visible method this class exposes
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
    }
}
