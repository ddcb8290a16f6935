/*
 * Converts a CPU communication error's sub-error number into a column index, presumably for
 * locating the faulty entry in a parameter grid. It is a stateless static lookup that needs no
 * instance or setup.
 */
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SimCPUCommDataErrorConvert
    {
        public SimCPUCommDataErrorConvert()
        {

        }

        /// <summary>
        /// Returns the column for sub-error values 1 through 24. Only dwSubErrInfo picks the
        /// result; iErrCode plays no part in it.
        /// </summary>
        public static int GetErrorCol(int iErrCode, uint dwSubErrInfo)
        {
            // Any value outside 1–24, including 0, falls through the switch and returns this
            // default of 1.
            int iCol = 1;

            switch (dwSubErrInfo)
            {
                case 1:
                    iCol = 1;
                    break;
                case 2:
                    iCol = 2;
                    break;
                case 3:
                    iCol = 3;
                    break;
                case 4:
                    iCol = 4;
                    break;
                // The mapping skips column 5, so 5 returns 6. Later gaps at columns 12 and 20
                // shift the rest by two and then three, which means those three columns are never
                // returned.
                case 5:
                    iCol = 6;
                    break;
                case 6:
                    iCol = 7;
                    break;
                case 7:
                    iCol = 8;
                    break;
                case 8:
                    iCol = 9;
                    break;
                case 9:
                    iCol = 10;
                    break;
                case 10:
                    iCol = 11;
                    break;
                // Second gap: for example, 11 returns 13, because column 12 is skipped.
                case 11:
                    iCol = 13;
                    break;
                case 12:
                    iCol = 14;
                    break;
                case 13:
                    iCol = 15;
                    break;
                case 14:
                    iCol = 16;
                    break;
                case 15:
                    iCol = 17;
                    break;
                case 16:
                    iCol = 18;
                    break;
                case 17:
                    iCol = 19;
                    break;
                // Third gap: 18 returns 21 and 24 returns 27, the highest column produced.
                case 18:
                    iCol = 21;
                    break;
                case 19:
                    iCol = 22;
                    break;
                case 20:
                    iCol = 23;
                    break;
                case 21:
                    iCol = 24;
                    break;
                case 22:
                    iCol = 25;
                    break;
                case 23:
                    iCol = 26;
                    break;
                case 24:
                    iCol = 27;
                    break;
            }
            return iCol;
        
        }
    }


}
