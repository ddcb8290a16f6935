/*
 * Holds one compile error as plain public fields: file, record type, row, column and error code.
 */
using System.Runtime.CompilerServices;

namespace sim3.iosys    
{
    public class CompileErrorRecord
    {
        public ushort usFileNo;
        public ushort usRecordType;
        public ushort usRowNo;
        public ushort usColNo;
        public uint ulErrorCode;
    }        
}
