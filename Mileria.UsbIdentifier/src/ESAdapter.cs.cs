/*
 * Reads an optional big-endian 16-bit value from a flag-controlled extension buffer, and routes
 * disposal through an overridable Dispose(bool).
 */
namespace Mileria.UsbIdentifier
{
    public class CESAdapter : System.IDisposable
    {
        private void JtagDownloadStart()
        {
        }


        private void JtagDownloadEnd()
        {
        }


        private unsafe ushort GetExArea2(int rExASize, ushort rExAFlag, byte* rpExAData)
        {
            // Stays 0 when the size is not positive or bit 0x0002 is clear.
            ushort nValue = 0;
            byte* pAData;

            if( 0 < rExASize ){
                pAData = rpExAData;

                // Bit 0x0001 treats the first byte as an offset: data {2, x, 0x12, 0x34} with flag
                // 3 yields 0x1234.
                if( 0 != (rExAFlag & 0x0001) ){
                    pAData = rpExAData + rpExAData[0];
                }
                if( 0 != (rExAFlag & 0x0002) ){
                    nValue = (ushort)(pAData[0] << 8 | pAData[1]);
                }
            }

            return nValue;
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
			// Runs after Dispose(true) so the object is no longer queued for finalization.
			System.GC.SuppressFinalize(this);
		}
    }
}
