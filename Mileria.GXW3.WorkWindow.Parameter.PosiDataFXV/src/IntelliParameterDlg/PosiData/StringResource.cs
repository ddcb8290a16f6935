/*
 * Gives the program one shared object that looks up localized strings by ID and reports the ANSI
 * code page of the string table's culture. The static field creates that object when the class
 * initializes, and its constructor builds the string table, so Instance and GetInstance hand out
 * the same ready object.
 */
using System.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiData
{
    public class StringResource
    {
        // ----- Instance variables ---------------------------------------- //

        // unique instance (singleton)
        static private StringResource m_OwnInstance = new StringResource();


        // ----- Properties ------------------------------------------------ //

        // unique instance (singleton)
        static public StringResource Instance
        {
            get { return m_OwnInstance; }
        }


        // ----- Private methods ------------------------------------------- //

        // Constructor
        private StringResource()
        {
            // Create dictionary object as .NET
            m_StringTable = StringTable.CreateStringTable<StringResource>(this);
        }


        // ----- Public methods -------------------------------------------- //

        static public StringResource GetInstance()
        {
            // Call singleton object
            StringResource stringResource = m_OwnInstance;
            // Returns the same object as the Instance property.
            return m_OwnInstance;
        }

        public string GetString( GXW3StringID StringID )
        {
            return m_StringTable.GetString( StringID );
        }

        public int GetCodePage()
        {
          // Builds a CultureInfo from the table's culture identifier; an identifier the runtime
          // does not recognize makes this constructor throw.
          CultureInfo ci = new CultureInfo(m_StringTable.GetCulture());
          // For example, an en-US table gives code page 1252.
          return ci.TextInfo.ANSICodePage;
        }

        // ----- Private variables ----------------------------------------- //

        // Dictionary object of .NET
        private StringTable m_StringTable;
    }
}
