/*
 * Maps the sub error info of a check result to a column index of the interrupt grid.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetInterruptDataErrorConvert
    {
        public NetInterruptDataErrorConvert()
        {
        }

        public static int GetErrorCol( int iErrCode, uint dwSubErrInfo )
        {
            int iErrCol = 1;

            // Codes 1, 3, 5, 6 and 7 map to the same column number, while 2 and 4 map to columns 4
            // and 2. Any other code falls back to column 1.
            switch ( dwSubErrInfo )
            {
                case 1: //DevCode
                    iErrCol = 1;
                    break;
                case 2:
                    iErrCol = 4;
                    break;
                case 3: //Detect
                    iErrCol = 3;
                    break;
                case 4:
                    iErrCol = 2;
                    break;
                case 5:
                    iErrCol = 5;
                    break;
                case 6: //RegComment
                    iErrCol = 6;
                    break;
                case 7: //RegValue
                    iErrCol = 7;
                    break;
            }
            return iErrCol;
        }
    }
}
