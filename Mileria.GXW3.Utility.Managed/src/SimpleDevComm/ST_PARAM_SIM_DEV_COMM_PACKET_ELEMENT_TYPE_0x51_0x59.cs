using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.SimpleDevComm
{
    /// <summary>
    /// simple-connection dedicated command Macro type batch device monitoring structure
    /// </summary>
    public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59
    {
        /// <summary>
        /// Device name
        /// </summary>
        public STDEVICECODE_SB stDeviceName;
        /// <summary>
        /// Number of data
        /// </summary>
        public ushort wDataCount;
        /// <summary>
        /// conversion size
        /// </summary>
        public byte ucConversionSize;
        /// <summary>
        /// conversion content
        /// </summary>
        public byte ucConversionContent;
        /// <summary>
        /// Number of digits
        /// </summary>
        public byte ucNumberOfDigits;
        /// <summary>
        /// filler
        /// </summary>
        public byte ucFillCharacter;
        /// <summary>
        /// Code character
        /// </summary>
        public byte ucCodeCharacter;
        /// <summary>
        /// Decimal number
        /// </summary>
        public byte ucDecimalPointDigit;
        /// <summary>
        /// delimiter
        /// </summary>
        public byte ucDelimiter;
        
        /// <summary>
        /// Set ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 by byte[].
        /// </summary>
        /// <param name="ucDataList">Byte Array to set.</param>
        /// <returns>Success or not.</returns>
        public bool SetByteDataList( byte[] ucDataList )
        {
            // Check data size
            if ( 10 + 2 + 1 + 1 + 1 + 1 + 1 + 1 + 1 > ucDataList.Length )
            {
                // A buffer shorter than 19 bytes leaves every field unchanged, including the
                // device name.
                return false;
            }
            // Set Device name
            stDeviceName.SetByteDataList( ucDataList );
            // Set Number of data
            this.wDataCount = System.BitConverter.ToUInt16( ucDataList, 10 );
            // Set conversion size
            this.ucConversionSize = ucDataList[ 12 ];
            // Set conversion content
            this.ucConversionContent = ucDataList[ 13 ];
            // Set Number of digits
            this.ucNumberOfDigits = ucDataList[ 14 ];
            // Set filler
            this.ucFillCharacter = ucDataList[ 15 ];
            // Set Code character
            this.ucCodeCharacter = ucDataList[ 16 ];
            // Set Decimal number
            this.ucDecimalPointDigit = ucDataList[ 17 ];
            // Set delimiter
            this.ucDelimiter = ucDataList[ 18 ];
            // The layout is fixed at 19 bytes: device name in bytes 0-9, data count in 10-11, then
            // one byte each for the seven format fields in 12-18. Bytes past 18 are ignored.
            return true;
        }
        /// <summary>
        /// Get byte[] from ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59.
        /// </summary>
        /// <returns>byte[] array.</returns>
        public byte[] GetByteDataList()
        {
            // Result
            List< byte > listRet = new List< byte >();
            // Get Device name
            listRet.AddRange( stDeviceName.GetByteDataList() );
            // Get Number of data
            listRet.AddRange( System.BitConverter.GetBytes( this.wDataCount ) );
            // Get conversion size
            listRet.Add( this.ucConversionSize );
            // Get conversion content
            listRet.Add( this.ucConversionContent );
            // Get Number of digits
            listRet.Add( this.ucNumberOfDigits );
            // Get filler
            listRet.Add( this.ucFillCharacter );
            // Get Code character
            listRet.Add( this.ucCodeCharacter );
            // Get Decimal number
            listRet.Add( this.ucDecimalPointDigit );
            // Get delimiter
            listRet.Add( this.ucDelimiter );

            // The field order must mirror SetByteDataList so that a round trip gives back the same
            // values. BitConverter writes the count in the machine's byte order, the same order
            // ToUInt16 reads it in.
            return listRet.ToArray();
        }
        /// <summary>
        /// Get the number of used points 0x51.
        /// </summary>
        /// <returns>Used Points</returns>
        public uint GetUsedPoints_0x51()
        {
            // Used points
            uint uiRet = 0;

            // Check word size.
            uiRet = GetWordSize();

            // Check bit-device or not.
            if ( this.stDeviceName.IsBitDevice() )
            {
                // A bit device counts 16 points per word. For example, a word size of 3 gives 48
                // points.
                return uiRet * 16;
            }

            return uiRet;
        }
        /// <summary>
        /// Get the number of used points 0x59.
        /// </summary>
        /// <returns>Used Points</returns>
        public uint GetUsedPoints_0x59()
        {
            // Used points
            uint uiRet = 0;

            // Check word size.
            uiRet = GetWordSize();

            // For enclosing character.
            ++uiRet;

            // Check bit-device or not.
            if ( this.stDeviceName.IsBitDevice() )
            {
                // The extra word for the enclosing character is added before the bit-device
                // scaling. For example, a word size of 3 becomes 4 words, which is 64 points on a
                // bit device.
                return uiRet * 16;
            }

            return uiRet;
        }
        /// <summary>
        /// Get the length of the packet for request 0x59.
        /// The length of data for response 0x59 might be different from the result.
        /// </summary>
        /// <returns>Length of data</returns>
        public ushort GetDataLength()
        {
            // length of data
            ushort usRet = 0;
            ushort usRetRequestData;

            #region Other values do not count an error.

            // A digit count of zero means the per-item width comes from the conversion content and
            // size tables. Any combination not listed adds nothing, and this is not treated as an
            // error.
            if ( 0 == this.ucNumberOfDigits )
            {
                switch ( this.ucConversionContent )
                {
                    case 0x00:
                        switch ( this.ucConversionSize )
                        {
                            case 0x00:
                                // byte
                                usRet += 4;
                                break;
                            case 0x01:
                                // Word
                                usRet += 8;
                                break;
                        }
                        break;
                    case 0x01:
                        switch ( this.ucConversionSize )
                        {
                            case 0x00:
                                // byte
                                usRet += 5;
                                break;
                            case 0x01:
                                // Word
                                usRet += 10;
                                break;
                            case 0x02:
                                // byte(binary signed)
                                usRet += 7;
                                break;
                            case 0x03:
                                // Word(binary signed)
                                usRet += 15;
                                break;
                        }
                        break;
                }
            }
            else
            {
                // A nonzero digit count is used directly as the per-item width.
                usRet += this.ucNumberOfDigits;
            }

            #endregion

            // Code character
            if ( this.ucCodeCharacter != 0 )
            {
                ++usRet;
            }
            // Decimal number
            if ( this.ucDecimalPointDigit != 0 )
            {
                ++usRet;
            }
            // delimiter
            if ( this.ucDelimiter != 0 )
            {
                ++usRet;
            }

            // The result is truncated to 16 bits. For example, a 10-byte item with 7000 items
            // gives 70000, which wraps to 4464.
            usRetRequestData = (ushort)( usRet * this.wDataCount );

            // The delimiter separates items, so n items need only n-1 delimiters. For example, a
            // 10-byte item plus delimiter with 3 items gives 11*3-1 = 32.
            if ( 2 <= this.wDataCount && 0 != this.ucDelimiter )
            {
                --usRetRequestData;
            }

            return usRetRequestData;
        }
        /// <summary>
        /// Get the word size.
        /// </summary>
        /// <returns>Word size.</returns>
        public uint GetWordSize()
        {
            // An unlisted conversion size gives zero words, and then zero used points.
            uint uiRet = 0;

            switch ( ucConversionSize )
            {
                // Decimal point digit 0x0F doubles the width for the string sizes. For example,
                // size 0x00 with 5 items gives 10 instead of 5.
                case 0x00:
                    // 1 point(character string)
                    if ( 0x0F == this.ucDecimalPointDigit )
                    {
                        // 1 word
                        uiRet = this.wDataCount * 2u;
                    }
                    else
                    {
                        // 1 byte
                        uiRet = this.wDataCount * 1u;
                    }
                    break;
                case 0x01:
                    // 2 points(character string)
                    if ( 0x0F == this.ucDecimalPointDigit )
                    {
                        // 2 word
                        uiRet = this.wDataCount * 4u;
                    }
                    else
                    {
                        // 1 Word
                        uiRet = this.wDataCount * 2u;
                    }
                    break;
                case 0x02:
                    // binary bit number assignment.
                    uiRet = this.wDataCount * 2u;
                    break;
                case 0x03:
                    // binary bit number assignment.
                    uiRet = this.wDataCount * 4u;
                    break;
            }

            return uiRet;
        }
        /// <summary>
        /// An element whose number of digits is BCD, Hex, or Float.
        /// Return true as a fixed word.
        /// </summary>
        public bool IsElementFixedLength()
        {
            // An element counts as fixed only when all three conditions hold: digits is nonzero,
            // code character is not 0x01, and decimal point digit is not 0x0F.
            if (   0x00 != this.ucNumberOfDigits
                && 0x01 != this.ucCodeCharacter
                && 0x0F != this.ucDecimalPointDigit
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //----------------------------------------------------------------------------
        /// <summary>
        /// An element whose number of digits is ASCII or NULL.
        /// </summary>
        /// <returns>true</returns>
        public bool IsElementVariableLength()
        {
            // This is always the exact complement of IsElementFixedLength.
            return !IsElementFixedLength();
        }
        //----------------------------------------------------------------------------
        /// <summary>
        /// Whether the element is variable-length and determined by itself .
        /// </summary>
        /// <returns>true    :Variable length</returns>
        /// <returns>false   :not variable length</returns>
        public bool IsElementVariableLengthDeterminedByItself()
        {
            // Factor by itself in both cases of fixed length and variable length.
            if (   0x00 != this.ucNumberOfDigits
                && !IsElementFixedLength()
                )
            {
                // A nonzero digit count on a non-fixed element fixes the width from the element's
                // own fields.
                return true;
            }
            // If there is no number of digits, determine representation by length of string. 
            if (   0x00 == this.ucNumberOfDigits 
                && 1 == this.wDataCount 
                && 0 != this.ucDelimiter
                )
            {
                // With no digit count, a single item that ends in a delimiter takes its width from
                // the string itself.
                return true;
            }
            return false;
        }
    }
}
