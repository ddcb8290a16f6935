/*
 * Builds a fixed, process-wide table that maps uint output-window message IDs to a display text
 * and a severity (information, warning or error), then answers lookups against it. The static
 * constructor fills the table once, before the class is first used. The shared common IDs take
 * their text from the Common resources, and the IDs of this protocol take theirs from this
 * assembly's resources. GetOutputWindowMessage is the only reader of the table. It looks up an ID,
 * copies the entry's text and severity into its out parameters, and returns SUCCESS, or
 * SYSTEM_ERROR when the ID is missing or an exception occurs. To add a message, add an entry here;
 * nothing else needs to be registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// This class maps each output-window message ID to its text and severity for this protocol.
    /// The whole table is static and is shared by every caller in the process. It is only ever read
    /// after the static constructor has filled it, so concurrent lookups read a dictionary that no
    /// longer changes.
    /// </summary>
    public class MILALIAOutWndMessageViewer : SOLNORIAOutWndMessageViewer
    {
        /// <summary>
        /// Message ID Dictionary
        /// </summary>
        private static Dictionary<uint, SOLNORIAOutputWndMessageInfo> m_OutputWindowMessageDictionary;

        /// <summary>
        /// Initializes the <see cref="MILALIAOutWndMessageViewer" /> class.
        /// </summary>
        static MILALIAOutWndMessageViewer()
        {
            // The collection initializer calls Add for each pair, so two entries with the same ID
            // throw an ArgumentException. Because this runs inside a static constructor, that
            // exception comes out as a TypeInitializationException on first use of the class, and
            // after that every call to GetOutputWindowMessage fails. Each resource property is
            // read once, right here, and the resulting string is stored in the entry, so the text
            // is fixed when the table is built. The order of the entries does not affect lookups,
            // and any ID not listed here makes the lookup return SYSTEM_ERROR.
            m_OutputWindowMessageDictionary = new Dictionary<uint, SOLNORIAOutputWndMessageInfo>()
            {
                #region Common

                {
                    SOLNORIAOutWndMessageID.OUTWNDMSGID_00010001,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Common.Properties.Resources.OUTWNDSTRING_00010001,                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    SOLNORIAOutWndMessageID.OUTWNDMSGID_00010002,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Common.Properties.Resources.OUTWNDSTRING_00010002,                         
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    SOLNORIAOutWndMessageID.OUTWNDMSGID_00010004,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Common.Properties.Resources.OUTWNDSTRING_00010004,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    SOLNORIAOutWndMessageID.OUTWNDMSGID_00010005,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Common.Properties.Resources.OUTWNDSTRING_00010005,                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    SOLNORIAOutWndMessageID.OUTWNDMSGID_00010006,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Common.Properties.Resources.OUTWNDSTRING_00010006,                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },

                #endregion

                #region  EIP Protocol

                // EIP General Message
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00020001,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00020001,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00020002,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00020002,                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR
                    }
                },

                // Connection Message
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00020003,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00020003,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00020004,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00020004,                      
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },

                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00020005,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00020005,
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR
                    }
                },

                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00020006,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00020006,
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR
                    }
                },
                
                // Switching free-access user program message
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00030002,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00030002,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00030003,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00030003,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00030004,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00030004,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION
                    }
                },

                // Get PLC Status message
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00040001,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00040001,                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION 
                    }
                },

                // Read Device message
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060002,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060002
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060003,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060003
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060004,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060004
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060005,
                    new SOLNORIAOutputWndMessageInfo()
                    {                      
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060005
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060006,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060006
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060007,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060007
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060008,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060008
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060009,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00060009
                    }
                },

                // File acess
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00070001,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00070001
                    }
                },    
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00070002,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00070002
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00070003,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00070003
                    }
                },
                
                // Write to Device
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080001,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080001
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080002,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080002
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080003,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080003
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080004,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080004
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080005,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080005
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080006,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080006
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080007,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080007
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080009,
                    new SOLNORIAOutputWndMessageInfo()
                    {
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080009
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080010,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080010
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080011,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080011
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080013,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080013
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080015,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080015
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080016,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080016
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080017,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080017
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080018,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080018
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080019,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080019
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080020,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080020
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080021,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080021
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080023,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080023
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080024,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080024
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080025,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080025
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00080026,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00080026
                    }
                },

                // Read from internal buffer memory
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00090001,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00090001
                    }
                }, 
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00090002,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00090002
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00090003,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00090003
                    }
                },

                // Write from internal buffer memory
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00090004,
                    new SOLNORIAOutputWndMessageInfo()
                    {                       
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00090004
                    }
                },
                {
                    MILALIAOutWndMessageID.OUTWNDMSGID_00090005,
                    new SOLNORIAOutputWndMessageInfo()
                    {                        
                        eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION,
                        strMessage = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.OUTWNDSTRING_00090005
                    }
                },
                #endregion
            };
        }

        #region Function

        /// <summary>
        /// Gets the output window message.
        /// </summary>
        /// <param name="uiMessageID">The UI message ID.</param>
        /// <param name="strMessage">The string message.</param>
        /// <param name="eMessageType">Type of the message.</param>
        /// <returns>Returns the result</returns>
        public static uint GetOutputWindowMessage(uint uiMessageID, out string strMessage, out SOLNORIAOutputWindowMessageType eMessageType)
        {
            // Initialize values
            strMessage = string.Empty;
            // Both outputs are assigned before the try, so every exit path returns them set. On a
            // failed lookup the caller gets an empty string paired with ERROR, never a stale or
            // default STANDARD type. Callers that ignore the return code will see an empty error
            // message rather than nothing at all.
            eMessageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR;
            // The try covers the lookup and the copy of the two fields. If anything is thrown, the
            // caller gets SYSTEM_ERROR with the defaults set above, and no exception comes out of
            // this method. So the method has two outcomes for the caller: SUCCESS with the entry's
            // values, or SYSTEM_ERROR with an empty string and ERROR. Both an unknown ID and an
            // exception produce the same SYSTEM_ERROR, so callers cannot tell them apart from the
            // return value.
            try
            {
                // If the lookup fails, TryGetValue sets this to null, so it is read only on the
                // success path below.
                SOLNORIAOutputWndMessageInfo objInfo;
                // Checking the message ID
                if (!m_OutputWindowMessageDictionary.TryGetValue(uiMessageID, out objInfo))
                {
                    // Unexpected error occured while searching the specific ID in dictionary table                    
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // Output values
                strMessage = objInfo.strMessage;
                // Both fields are copied only after the lookup succeeds. A message ID is never
                // reported with half of its info filled in, so the text and its severity always
                // come from the same entry.
                eMessageType = objInfo.eMessageType;
            }
            catch
            {
                // Exception occured while checking id in the dictionary
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            // SUCCESS is reached only when the ID was found and both outputs were copied from its
            // entry. An entry whose resource string is empty still returns SUCCESS, with that
            // empty text.
            return SOLNORIAReturnCode.SUCCESS;

        }
        #endregion

        #region Constructor
        #endregion
    }
}
