/*
 * Serves localized message strings read from a binary file that sits beside the assembly, in a
 * folder named after the chosen culture. Callers set Culture first. The first read of
 * MSGResourcesMap, or of any named string property that goes through it, builds one shared
 * dictionary from the file, and later reads reuse it as long as it holds at least one entry. For
 * any resolved folder name other than the three named constants, the English file is loaded first,
 * and the culture's own non-empty strings then replace or extend those entries. Every named
 * property only looks up a fixed key in that shared dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using System.Windows;
using System.Reflection;


namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// ﾘｿｰｽ
    /// </summary>
    public class MSGResources
    {
        /// <summary>
        /// ﾘｿｰｽ配列
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> MSGResourcesMapTemp;

        /// <summary>
        /// Language
        /// </summary>
        public static CultureInfo resourceCulture;

        /// <summary>
        /// Culture
        /// </summary>
        static public CultureInfo Culture
        {
            // Returns the same static field that is also public, so reading Culture and reading
            // resourceCulture directly always give the same object.
            get { return resourceCulture; }
            // Setting a culture after the dictionary has been filled does not reload it.
            // MSGResourcesMap rebuilds only while its dictionary is null or empty, so a new value
            // here takes effect only if nothing was loaded before.
            set { resourceCulture = value; }
        }

        /// <summary>
        /// RC
        /// </summary>
        static private string CULTURE_NAME_JP = "ja";
        /// <summary>
        /// These three names are compared with the resolved folder name, not with the culture
        /// object. A folder name equal to one of them is read on its own. Any other name gets the
        /// English file as a base first, and that includes a specific name such as "ja-JP" whose
        /// own folder exists.
        /// </summary>
        static private string CULTURE_NAME_US = "en";
        /// <summary>
        /// The test is an exact, case-sensitive string comparison, so only a folder name spelled
        /// exactly like one of these three values skips the English base.
        /// </summary>
        static private string CULTURE_NAME_CN = "zh-CHS";

        /// <summary>
        /// ﾘｿｰｽ配列
        /// </summary>
        public static Dictionary<string, string> MSGResourcesMap
        {
            // Builds the shared dictionary lazily on first use. An empty dictionary counts as not
            // loaded, so a load that failed before adding anything is tried again on the next
            // access.
            get
            {
                // Null means nothing was ever loaded. Count == 0 covers a load that added nothing,
                // for example when the first file opened was missing, so such a state retries on
                // each read.
                if (MSGResourcesMapTemp == null || MSGResourcesMapTemp.Count == 0)
                {
                    // Without a culture nothing is built and the field keeps its current value,
                    // which is null on first use. That value is returned as is, so a named
                    // property indexing it throws NullReferenceException.
                    if(resourceCulture != null)
                    {
                        // A fresh dictionary is assigned before loading because GetMSGResourcesMap
                        // adds into this field instead of returning a result.
                        MSGResourcesMapTemp = new Dictionary<string, string>();
                        // Fills the field in place. Every exception inside is caught there, so
                        // this call does not throw, but it may leave the dictionary partly filled
                        // or empty.
                        GetMSGResourcesMap();
                    }
                }

                // Returns the live shared instance, not a copy. Entries a caller adds, removes or
                // changes through this property are what every named property returns afterwards.
                return MSGResourcesMapTemp;
            }
        }

        /// <summary>
        /// メソッド
        /// </summary>
        private static void GetMSGResourcesMap()
        {
            // The culture name chooses the folder; for example a German (Germany) culture gives
            // "de-DE". str may be replaced by the parent name just below, and its final value
            // decides whether the English base is loaded.
            String str = resourceCulture.ToString();

            // Location of the assembly that contains this class. The message folders are looked up
            // beside that file, not beside the process executable or in the working directory.
            String dllPath = Assembly.GetExecutingAssembly().Location;
            // The folder of the assembly: "C:\App\x.dll" becomes "C:\App" (and "/app/x.dll" "/app").
            dllPath = Path.GetDirectoryName(dllPath);
            // Parts are joined with "/", which Windows file APIs accept alongside "\". With
            // dllPath "C:\App" and culture "de-DE" this gives
            // "C:\App/de-DE/WOCommonComponents_RC.msg".
            String path = dllPath + "/" + str + "/" + "WOCommonComponents_RC.msg";
            // Both file reads run inside this try. A missing file, a read past the end of a stream
            // or a repeated name in the English pass stops the load and returns with whatever was
            // added so far.
            try
            {
                // Only one step of fallback is taken. If the specific culture's file is missing,
                // the parent culture's path is used without checking that it exists; a missing
                // parent file then throws when it is opened below.
                if (!File.Exists(path))//ファイルがない場合、親カルチャのファイルを使う
                {
                    // For "de-DE" the parent is "de", so str becomes "de". From here on str holds
                    // the parent name, and that name decides the English-base test below.
                    str = resourceCulture.Parent.ToString();
                    // Same layout as the first path, with the parent name as the folder:
                    // "C:\App/de/WOCommonComponents_RC.msg" in the German example.
                    path = dllPath + "/" + str + "/" + "WOCommonComponents_RC.msg";
                }

                // Trace: "de-DE" with no "de-DE" file resolves to "de", which is none of the
                // three, so English is loaded first and German entries are layered on top. "ja-JP"
                // with no such file resolves to "ja" and skips the English base entirely.
                if (str != CULTURE_NAME_JP
                    && str != CULTURE_NAME_US
                    && str != CULTURE_NAME_CN
                  )
                {

                    //Load English messages first as default for other cultures
                    using (BinaryReader reader = new BinaryReader(
                        new System.IO.FileStream(dllPath + "/" + CULTURE_NAME_US + "/" + "WOCommonComponents_RC.msg", System.IO.FileMode.Open, System.IO.FileAccess.Read)))
                    {
                        // The file is a run of records read until the stream position equals its
                        // length. If a record ends before its two-byte length field, ReadUInt16
                        // throws EndOfStreamException, which ends the whole load. ReadBytes
                        // instead returns however many bytes remain.
                        while (reader.BaseStream.Position != reader.BaseStream.Length)
                        {
                            //ResourceName
                            var lbLength = reader.ReadByte();
                            // The name length is one byte counting bytes, not characters. A name
                            // therefore holds at most 255 bytes, which is 127 whole UTF-16
                            // characters, and an odd count does not map to whole characters.
                            byte[] upperBuf = reader.ReadBytes(lbLength);
                            // Names are UTF-16 little-endian. For example, the name "AB" is stored
                            // as the length byte 4 followed by the bytes 41 00 42 00.
                            String upperName = System.Text.Encoding.Unicode.GetString(upperBuf);
                            //ResourceValue
                            UInt16 lbLengthLower = reader.ReadUInt16();
                            // The value length is a two-byte little-endian byte count, so a value
                            // holds at most 65535 bytes. For example, the bytes 06 00 announce a
                            // value of three UTF-16 characters.
                            byte[] lowerBuf = reader.ReadBytes(lbLengthLower);
                            // Decoded as UTF-16 little-endian like the name, so the stored byte
                            // count should be twice the character count.
                            String lowerName = System.Text.Encoding.Unicode.GetString(lowerBuf);
                            // Add is used in this pass, so a name repeated within the English file
                            // throws ArgumentException. The catch then ends the load, keeping the
                            // English entries read before the repeat and never opening the culture
                            // file.
                            MSGResourcesMapTemp.Add(upperName, lowerName);
                        }
                    }
                }

                // The selected culture file is opened in every case that reaches this point,
                // including when it is the English file itself. If it is missing, FileStream
                // throws, and the map keeps only the English base, or stays empty for the three
                // named folders.
                using (BinaryReader reader = new BinaryReader(
                    new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read)))
                {
                    // Same record layout as the English pass: a byte name length, the UTF-16 name,
                    // a two-byte value length, then the UTF-16 value.
                    while (reader.BaseStream.Position != reader.BaseStream.Length)
                    {
                        //ResourceName
                        var lbLength = reader.ReadByte();
                        // Reads exactly the announced number of bytes, or fewer if the stream ends
                        // first; a short read is decoded as it is rather than rejected.
                        byte[] upperBuf = reader.ReadBytes(lbLength);
                        String upperName = System.Text.Encoding.Unicode.GetString(upperBuf);
                        //ResourceValue
                        UInt16 lbLengthLower = reader.ReadUInt16();
                        byte[] lowerBuf = reader.ReadBytes(lbLengthLower);
                        String lowerName = System.Text.Encoding.Unicode.GetString(lowerBuf);
                        // Empty values are skipped. With an English base, the English text stays
                        // in place for that key; for the three named folders, an empty value
                        // leaves the key absent. GetString does not return null here, so the
                        // empty-string test is the one that acts.
                        if (lowerName != null && lowerName != "")
                        {
                            // Unlike the English pass, repeated names are accepted here. A name
                            // already present, whether from the English base or earlier in this
                            // same file, is overwritten, so the last non-empty value for a name
                            // wins.
                            if (MSGResourcesMapTemp.ContainsKey(upperName))
                            {
                                // Replaces the English text, or an earlier value from this file,
                                // with the culture's own text for the same key.
                                MSGResourcesMapTemp[upperName] = lowerName;
                            }
                            else
                            {
                                // Names missing from the English base are added, so a culture file
                                // can supply keys the English file does not contain.
                                MSGResourcesMapTemp.Add(upperName, lowerName);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }        

        /// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALL_FROM_COUNT
		{
		    // Every named property is a fixed-key lookup through MSGResourcesMap, so whichever one
		    // is read first after Culture is set triggers the file load. The key is compared
		    // ordinally and case-sensitively with names stored in the file, and a key the file
		    // lacks throws KeyNotFoundException instead of returning null or empty text.
		    get{ return MSGResourcesMap["IDS_ALL_FROM_COUNT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALL_FROM_KAKKO
		{
		    // Because the lookup goes through MSGResourcesMap, each read checks again whether the
		    // dictionary is loaded. After a successful load that costs a null test, a count test
		    // and one hash lookup.
		    get{ return MSGResourcesMap["IDS_ALL_FROM_KAKKO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALL_FROM_KIND
		{
		    // The text returned is the resolved culture file's non-empty entry for this key. If
		    // that entry is missing or empty and an English base was loaded, the English entry is
		    // returned instead.
		    get{ return MSGResourcesMap["IDS_ALL_FROM_KIND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALL_PARAGRAPH
		{
		    // The value is returned exactly as decoded from the file; nothing here trims it,
		    // formats it or checks it against the current culture.
		    get{ return MSGResourcesMap["IDS_ALL_PARAGRAPH"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALL_PERIOD
		{
		    // Reading this after the map has been loaded never touches the disk again, unless the
		    // dictionary has been emptied through MSGResourcesMap, in which case the next read
		    // reloads it.
		    get{ return MSGResourcesMap["IDS_ALL_PERIOD"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALL_TO_KAKKO
		{
		    get{ return MSGResourcesMap["IDS_ALL_TO_KAKKO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ALLOCATION_MAX
		{
		    // Returned as text, not as a number; any numeric meaning must be parsed by the caller,
		    // and the stored text can differ between culture files.
		    get{ return MSGResourcesMap["IDS_ALLOCATION_MAX"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_BUSCABLE_DEFAULT_FORMNAME
		{
		    // There is no default here: if neither the culture file nor the English base defines
		    // this key, the read throws KeyNotFoundException.
		    get{ return MSGResourcesMap["IDS_BUSCABLE_DEFAULT_FORMNAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_BUSCABLE_LENGTH_UNIT
		{
		    get{ return MSGResourcesMap["IDS_BUSCABLE_LENGTH_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_BUSCABLE_RESISITOR_UNIT
		{
		    // The key literal must match the name stored in the file byte for byte, in the
		    // spelling used here. The property name could be changed without affecting the lookup,
		    // but changing the string would stop the entry from being found.
		    get{ return MSGResourcesMap["IDS_BUSCABLE_RESISITOR_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_ASLINK
		{
		    // Keys in this group share the IDS_ERR_ALLOCATION_ prefix only by naming. The
		    // dictionary has no notion of groups, so every entry must be present in the file on
		    // its own.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_ASLINK"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_ATTACHMENT_OUTRANGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_ATTACHMENT_OUTRANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_BASE
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_BASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_BASE_CONNECT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_BASE_CONNECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_BASEEXUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_BASEEXUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_BASEUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_BASEUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_BASEXQUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_BASEXQUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_CCIEFIELD_SLAVE_STATION
		{
		    // This key and the ones around it that end in _STATION or _STATIONUNIT are distinct
		    // dictionary entries; a missing one does not fall back to a related key.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_CCIEFIELD_SLAVE_STATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_CCIEFIELD_STATIONUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_CCIEFIELD_STATIONUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_CCIEFIELD_SUBMASTER_STATION
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_CCIEFIELD_SUBMASTER_STATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_CCLINK_STATIONUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_CCLINK_STATIONUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_COUNT
		{
		    // Strings are immutable, so a caller cannot change the stored entry through the
		    // returned value. Only a change through MSGResourcesMap alters what later reads
		    // return.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_COUNT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_DISCONNECTABLE_UNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_DISCONNECTABLE_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_FXUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_FXUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_FXVUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_FXVUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_GOT
		{
		    // If Culture is null on first access, MSGResourcesMap returns a null dictionary and
		    // this lookup throws NullReferenceException rather than KeyNotFoundException.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_GOT_UNDO_REDO
		{
		    // Distinct from IDS_ERR_ALLOCATION_GOT; the longer key is looked up on its own and
		    // does not fall back to the shorter one when absent.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_GOT_UNDO_REDO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_LUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_LUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_LUNIT_SPACE
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_LUNIT_SPACE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_MASTER_STATION
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_MASTER_STATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_MAXASLINK
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_MAXASLINK"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_OUTRANGE
		{
		    // A culture file that stores an empty value for this key leaves the English text in
		    // place when an English base exists, so the result is never an empty string from that
		    // file.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_OUTRANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_SLAVE_STATION
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_SLAVE_STATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_UNIT_CHANGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_UNIT_CHANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_UNIT_CONNECT
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_UNIT_CONNECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_UNIT_UNALLOCATED
		{
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_UNIT_UNALLOCATED"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CANCEL_CONNECTION
		{
		    // The first part of the name after IDS_ERR_ has no effect on the lookup; only the full
		    // literal string is matched.
		    get{ return MSGResourcesMap["IDS_ERR_CANCEL_CONNECTION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CANNOT_CHANGE_NAME
		{
		    get{ return MSGResourcesMap["IDS_ERR_CANNOT_CHANGE_NAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CAPTION
		{
		    // Reads of caption keys behave like message keys: both go through the same dictionary,
		    // so the caption and the message come from the same loaded culture.
		    get{ return MSGResourcesMap["IDS_ERR_CAPTION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CAPTION_GXW3
		{
		    // A separate entry from IDS_ERR_CAPTION; the suffix is part of the key, so both must
		    // be defined in the file independently.
		    get{ return MSGResourcesMap["IDS_ERR_CAPTION_GXW3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_CCIECMETAL_GOT
		{
		    // The lookup does not depend on the order of records in the file, only on whether the
		    // name exists after both passes.
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_CCIECMETAL_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_COMBINATION
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_COMBINATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_COMBINATION_BASE
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_COMBINATION_BASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_EXBASE
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_EXBASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_GENERALGOT_IN
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_GENERALGOT_IN"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_GENERALGOT_OUT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_GENERALGOT_OUT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_GOT_NUM_OVER
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_GOT_NUM_OVER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_IN_OUT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_IN_OUT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_NETWORKBASE_NOT_SUPPORT_UNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_NETWORKBASE_NOT_SUPPORT_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_NETWORKBASE_UNMATICH_PORT
		{
		    // The key literal must be kept in exactly this spelling to match the stored name; the
		    // lookup is ordinal and case-sensitive.
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_NETWORKBASE_UNMATICH_PORT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_SAMEGOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_SAMEGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_TOTAL_LEN
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_TOTAL_LEN"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_UNIT_SOFTGOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_UNIT_SOFTGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECT_UNITCONFIG_SOFTGOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECT_UNITCONFIG_SOFTGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_ALREADY
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_ALREADY"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_CCIEFIELD_OLD
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_CCIEFIELD_OLD"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_DIRECT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_DIRECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_DIRECT_ERRMSG
		{
		    // The _ERRMSG suffix makes this a different entry from IDS_ERR_CONNECTION_DIRECT; the
		    // two are loaded and overridden independently.
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_DIRECT_ERRMSG"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_FROM_AJ71
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_FROM_AJ71"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_FROM_CCIEFIELD_TO_GOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_FROM_CCIEFIELD_TO_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_FROM_CCLINKIETSN_TO_GOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_FROM_CCLINKIETSN_TO_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_FXSAMEGOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_FXSAMEGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_FXVSAMEGOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_FXVSAMEGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_SAMEGOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_SAMEGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_SAMEUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_SAMEUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_COPY_LINKFILE
		{
		    // The returned text is taken as stored; if it contains placeholders, filling them is
		    // up to the caller.
		    get{ return MSGResourcesMap["IDS_ERR_COPY_LINKFILE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_COPY_LINKFILE_FOR_FXCONFIGURATORSETTINGFILE
		{
		    // A separate key from IDS_ERR_COPY_LINKFILE, not a variant selected automatically; the
		    // caller chooses which of the two to read.
		    get{ return MSGResourcesMap["IDS_ERR_COPY_LINKFILE_FOR_FXCONFIGURATORSETTINGFILE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DEFAULT_SETTING_CCIEFBASIC
		{
		    // This key and the two ETHER_ and ETHERNET variants below are looked up independently,
		    // so each needs its own record in the culture or English file.
		    get{ return MSGResourcesMap["IDS_ERR_DEFAULT_SETTING_CCIEFBASIC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC
		{
		    get{ return MSGResourcesMap["IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DEFAULT_SETTING_ETHERNET
		{
		    get{ return MSGResourcesMap["IDS_ERR_DEFAULT_SETTING_ETHERNET"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DELETE_ASLINK_SETTING_CCIEFBASIC
		{
		    get{ return MSGResourcesMap["IDS_ERR_DELETE_ASLINK_SETTING_CCIEFBASIC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DELETE_ASLINK_SETTING_ETHER_CCIEFBASIC
		{
		    get{ return MSGResourcesMap["IDS_ERR_DELETE_ASLINK_SETTING_ETHER_CCIEFBASIC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DELETE_ASLINK_SETTING_ETHERNET
		{
		    get{ return MSGResourcesMap["IDS_ERR_DELETE_ASLINK_SETTING_ETHERNET"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DELETE_ASLINKUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_DELETE_ASLINKUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DIFFERENT_CONNECT_DELETE
		{
		    get{ return MSGResourcesMap["IDS_ERR_DIFFERENT_CONNECT_DELETE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DIFFERENT_NETWORKTYPE
		{
		    get{ return MSGResourcesMap["IDS_ERR_DIFFERENT_NETWORKTYPE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DISPLAY_UNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_DISPLAY_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DOUBLECLICK_CPU_NOT_FOUND
		{
		    get{ return MSGResourcesMap["IDS_ERR_DOUBLECLICK_CPU_NOT_FOUND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_DOUBLECLICK_PJ_NOT_FOUND
		{
		    get{ return MSGResourcesMap["IDS_ERR_DOUBLECLICK_PJ_NOT_FOUND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ELLIPSIS
		{
		    // Like every property here it has no setter; the only way to change its result at
		    // runtime is through the dictionary returned by MSGResourcesMap.
		    get{ return MSGResourcesMap["IDS_ERR_ELLIPSIS"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EMPTY_CAPACITY
		{
		    get{ return MSGResourcesMap["IDS_ERR_EMPTY_CAPACITY"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EMPTY_CAPACITY_FOR_FXCONFIGURATORSETTINGFILE
		{
		    get{ return MSGResourcesMap["IDS_ERR_EMPTY_CAPACITY_FOR_FXCONFIGURATORSETTINGFILE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_ARITHMET
		{
		    // The key literal is used exactly as written here; a file record with a longer or
		    // differently cased name would not match it.
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_ARITHMET"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_ARRAY_TYPE
		{
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_ARRAY_TYPE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_GENERAL
		{
		    // Reading this inside an exception handler still goes through the lazy load, so if
		    // loading has never succeeded it can itself throw KeyNotFoundException or
		    // NullReferenceException.
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_GENERAL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_NULL_REFERENCE
		{
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_NULL_REFERENCE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_OTHER
		{
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_OTHER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_OUT_OF_MEMORY
		{
		    // A plain dictionary lookup that allocates nothing once the map is loaded; it still
		    // throws if the key is absent.
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_OUT_OF_MEMORY"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_OVER_FLOW
		{
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_OVER_FLOW"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_EXCEPTION_UNITCHANGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_EXCEPTION_UNITCHANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FROM_CCIEFIELD_TO_GOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_FROM_CCIEFIELD_TO_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FROM_CCLINK_TO_GOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_FROM_CCLINK_TO_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FROM_NETWORK_TO_GENERALUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_FROM_NETWORK_TO_GENERALUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXCONFIGURATOR_NOT_INSTALL
		{
		    // The text comes from the culture resolved when the map was first filled. Changing
		    // Culture later does not change what this returns while the map is non-empty.
		    get{ return MSGResourcesMap["IDS_ERR_FXCONFIGURATOR_NOT_INSTALL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXCONFIGURATOR_NOT_SUPPORT_VERSION
		{
		    get{ return MSGResourcesMap["IDS_ERR_FXCONFIGURATOR_NOT_SUPPORT_VERSION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXCONFIGURATOR_SETTINGFILE_NOT_FOUND
		{
		    get{ return MSGResourcesMap["IDS_ERR_FXCONFIGURATOR_SETTINGFILE_NOT_FOUND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXV_DOUBLECLICK_CPU_NOT_FOUND
		{
		    get{ return MSGResourcesMap["IDS_ERR_FXV_DOUBLECLICK_CPU_NOT_FOUND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXV_DOUBLECLICK_PJ_NOT_FOUND
		{
		    get{ return MSGResourcesMap["IDS_ERR_FXV_DOUBLECLICK_PJ_NOT_FOUND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXV_UNIT_VERSION_CHANGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_FXV_UNIT_VERSION_CHANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_FXV_UNIT_VERSION_CHANGE_DATA
		{
		    get{ return MSGResourcesMap["IDS_ERR_FXV_UNIT_VERSION_CHANGE_DATA"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_GENERAL_CPU_SET_MULTI_CPU_PARAMTER
		{
		    get{ return MSGResourcesMap["IDS_ERR_GENERAL_CPU_SET_MULTI_CPU_PARAMTER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_GOT_CONNECTION_KIND_SERIAL
		{
		    get{ return MSGResourcesMap["IDS_ERR_GOT_CONNECTION_KIND_SERIAL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_GOT_CONNECTION_KIND_SERIAL_GENERAL
		{
		    get{ return MSGResourcesMap["IDS_ERR_GOT_CONNECTION_KIND_SERIAL_GENERAL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_IMPORT_IMAGE_OVERSIZE
		{
		    // Distinct from IDS_ERR_IMPORT_IMAGE_OVERSIZE_FXV below; the suffixed key is a
		    // separate record and is not derived from this one.
		    get{ return MSGResourcesMap["IDS_ERR_IMPORT_IMAGE_OVERSIZE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_IMPORT_IMAGE_OVERSIZE_FXV
		{
		    get{ return MSGResourcesMap["IDS_ERR_IMPORT_IMAGE_OVERSIZE_FXV"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_IMPORT_LINKFILE_INVALE
		{
		    // The key literal must be kept in exactly this spelling for the lookup to find the
		    // stored name.
		    get{ return MSGResourcesMap["IDS_ERR_IMPORT_LINKFILE_INVALE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_MOVE_SELECTED_SLOT_IN_BASE_UNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_MOVE_SELECTED_SLOT_IN_BASE_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NETCONF_SERIAL_TO_GENERALUNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_NETCONF_SERIAL_TO_GENERALUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NETCONF_SERIAL_TO_GOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_NETCONF_SERIAL_TO_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NETCONF_SERIAL_TO_UNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_NETCONF_SERIAL_TO_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NETWORK_DISCONNECT
		{
		    get{ return MSGResourcesMap["IDS_ERR_NETWORK_DISCONNECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_ASSIGN_PROJECT
		{
		    get{ return MSGResourcesMap["IDS_ERR_NOT_ASSIGN_PROJECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_ASSIGN_PROJECT_FOR_FXCONFIGURATOR
		{
		    get{ return MSGResourcesMap["IDS_ERR_NOT_ASSIGN_PROJECT_FOR_FXCONFIGURATOR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_DELETED
		{
		    get{ return MSGResourcesMap["IDS_ERR_NOT_DELETED"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_DELETED_FOR_FXV
		{
		    get{ return MSGResourcesMap["IDS_ERR_NOT_DELETED_FOR_FXV"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_FOUND
		{
		    // With an English base, a culture file may omit this key entirely and the English text
		    // is returned; for the three named folders the key must be in that folder's own file.
		    get{ return MSGResourcesMap["IDS_ERR_NOT_FOUND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_IO_POINT_AUTO_SETTING
		{
		    get{ return MSGResourcesMap["IDS_ERR_NOT_IO_POINT_AUTO_SETTING"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_RESERVED
		{
		    get{ return MSGResourcesMap["IDS_ERR_NOT_RESERVED"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_OPEN_PARAMETER
		{
		    get{ return MSGResourcesMap["IDS_ERR_OPEN_PARAMETER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_OPEN_PARAMETER_FXV
		{
		    get{ return MSGResourcesMap["IDS_ERR_OPEN_PARAMETER_FXV"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_OPERATION
		{
		    get{ return MSGResourcesMap["IDS_ERR_OPERATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_OPNE_LINKFILE
		{
		    // The key literal is matched as written, including its letter order, against names
		    // decoded from the file.
		    get{ return MSGResourcesMap["IDS_ERR_OPNE_LINKFILE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_OUTRANGE_IMAGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_OUTRANGE_IMAGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_PATH_LENGTH_LIMIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_PATH_LENGTH_LIMIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_POINT
		{
		    get{ return MSGResourcesMap["IDS_ERR_POINT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SIX_SLOT
		{
		    // Keys in this IDS_ERR_QNX_ group, like all others, are single lookups; the words
		    // after the prefix are not parsed or split in any way.
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SIX_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_CPU_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_CPU_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_MAX_SLOT_NUMBER
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_MAX_SLOT_NUMBER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_NUMBER_ZERO_SIX
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_NUMBER_ZERO_SIX"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_SLOT_MAX_SLOT_NUMBER
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_SLOT_MAX_SLOT_NUMBER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_SLOT_NO
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_SLOT_NO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_CHECK_ZERO_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_CHECK_ZERO_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_UNIT_VERSION_CHANGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_UNIT_VERSION_CHANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNX_UNIT_VERSION_CHANGE_DATA
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNX_UNIT_VERSION_CHANGE_DATA"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_ALLOCATED_SLOT
		{
		    // The key literal must match the file's stored name in this spelling, including its
		    // _GXW3 variants further down, which are separate entries.
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_ALLOCATED_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPU_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPU_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPUCOUNT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPUCOUNT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_CPU
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_HEADUNIT_COLLIDE
		{
		    // A long key is no problem for the dictionary, but the file stores name lengths in one
		    // byte, so a stored name can hold at most 127 UTF-16 characters; this one fits.
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_HEADUNIT_COLLIDE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_HEADUNIT_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_HEADUNIT_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_RESERVED
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_RESERVED"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_SLOT_RESERVED
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_SLOT_RESERVED"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_UNIT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_POWER_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_POWER_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_Q_SERIES
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_Q_SERIES"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_QNX_SERIES
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_QNX_SERIES"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_UNIT_SLOT
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_UNIT_SLOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_NOT_ALLOCATION
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_NOT_ALLOCATION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_RENAME_OBJECT
		{
		    // The returned string is shared with the dictionary; repeated reads return the same
		    // stored text until the map is changed or reloaded.
		    get{ return MSGResourcesMap["IDS_ERR_RENAME_OBJECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ZOOM_OUTRANGE
		{
		    get{ return MSGResourcesMap["IDS_ERR_ZOOM_OUTRANGE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_FX_UNIT_CONFIG_WINDOW
		{
		    // Window-title style keys are looked up the same way as messages; no formatting or
		    // suffix is added here.
		    get{ return MSGResourcesMap["IDS_FX_UNIT_CONFIG_WINDOW"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_FXV_SIMPLEMOTION_FX5_40SSC_S
		{
		    get{ return MSGResourcesMap["IDS_FXV_SIMPLEMOTION_FX5_40SSC_S"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_FXV_UNIT_CONFIG_WINDOW
		{
		    get{ return MSGResourcesMap["IDS_FXV_UNIT_CONFIG_WINDOW"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_BMP_EXT
		{
		    // The extension text is read from the culture file like any message, so it can differ
		    // per culture and is not checked here against a list of valid extensions.
		    get{ return MSGResourcesMap["IDS_IMAGE_BMP_EXT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_BMP_FORMAT
		{
		    // The format text is a separate entry from the matching _EXT key; a caller that
		    // combines the two must read both.
		    get{ return MSGResourcesMap["IDS_IMAGE_BMP_FORMAT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_GIF_EXT
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_GIF_EXT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_GIF_FORMAT
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_GIF_FORMAT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_JPEG_EXT_JFIF
		{
		    // Each JPEG extension has its own key (_JFIF, _JPE, _JPEG, _JPG), so a missing one
		    // throws on its own while the others still resolve.
		    get{ return MSGResourcesMap["IDS_IMAGE_JPEG_EXT_JFIF"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_JPEG_EXT_JPE
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_JPEG_EXT_JPE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_JPEG_EXT_JPEG
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_JPEG_EXT_JPEG"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_JPEG_EXT_JPG
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_JPEG_EXT_JPG"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_JPEG_FORMAT
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_JPEG_FORMAT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_PNG_EXT
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_PNG_EXT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_IMAGE_PNG_FORMAT
		{
		    get{ return MSGResourcesMap["IDS_IMAGE_PNG_FORMAT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_L_UNIT_CONFIG_WINDOW
		{
		    get{ return MSGResourcesMap["IDS_L_UNIT_CONFIG_WINDOW"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_LABELSTRING_NETWORKNO
		{
		    // Label text is returned without any number appended; adding a value to it is left to
		    // the caller.
		    get{ return MSGResourcesMap["IDS_LABELSTRING_NETWORKNO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCIE
		{
		    // The IDS_MAINLINEKIND_ keys below are independent entries; nothing here enumerates
		    // them or maps them to any other value.
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCIE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCIE_MET_LINESTAR
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCIE_MET_LINESTAR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCIE_MET_RING
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCIE_MET_RING"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCIECONTROL
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCIECONTROL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCIEFIELD
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCIEFIELD"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCLINK
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCLINK"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_CCLINKIETSN
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_CCLINKIETSN"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_ETHERNET
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_ETHERNET"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_MEKSECNET_PCTWIST
		{
		    // The key literal is matched in this exact spelling, which differs from the
		    // neighbouring MELSEC keys, so it needs its own record in the file.
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_MEKSECNET_PCTWIST"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_MELSEC_PCBUS
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_MELSEC_PCBUS"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_MELSEC_PCLOOP
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_MELSEC_PCLOOP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_MELSEC_PPCTWIST
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_MELSEC_PPCTWIST"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_MELSECNET_PCBUS
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_MELSECNET_PCBUS"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_MELSECNET_PCLOOP
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_MELSECNET_PCLOOP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_MAINLINEKIND_SERIAL_CABLE
		{
		    get{ return MSGResourcesMap["IDS_MAINLINEKIND_SERIAL_CABLE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PREFIX_CH
		{
		    // Prefix keys return only the stored text; combining it with a number or name is done
		    // by callers.
		    get{ return MSGResourcesMap["IDS_PREFIX_CH"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PREFIX_REDUNDANT_BOUND_HEIGHT
		{
		    // The _HEIGHT and _WIDTH prefix keys are separate entries and must both be defined in
		    // the file.
		    get{ return MSGResourcesMap["IDS_PREFIX_REDUNDANT_BOUND_HEIGHT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PREFIX_REDUNDANT_BOUND_WIDTH
		{
		    get{ return MSGResourcesMap["IDS_PREFIX_REDUNDANT_BOUND_WIDTH"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PREFIX_STATION_NO
		{
		    get{ return MSGResourcesMap["IDS_PREFIX_STATION_NO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PREFIX_STATIONNO_GOT_SIDE
		{
		    get{ return MSGResourcesMap["IDS_PREFIX_STATIONNO_GOT_SIDE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3GCCPU
		{
		    // The IDS_PROJECTASSIGN_ keys are one entry per model literal; adding a model means
		    // adding both a property here and a record in the message files.
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3GCCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3GCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3GCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3GECPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3GECPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3SCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3SCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3UCCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3UCCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3UCLTCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3UCLTCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX3UCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX3UCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX5G
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX5G"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX5S
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX5S"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX5U
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX5U"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX5UH
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX5UH"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_FX5UJ
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_FX5UJ"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GS21W
		{
		    // Looked up independently from IDS_PROJECTASSIGN_GS21WN below; neither key falls back
		    // to the other.
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GS21W"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GS21WN
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GS21WN"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT1020
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT1020"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT1030
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT1030"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT10Q
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT10Q"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT11Q
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT11Q"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT11QBDA
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT11QBDA"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT11QBDQ
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT11QBDQ"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT12V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT12V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT14QBD
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT14QBD"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT14QBDE
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT14QBDE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT155V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT155V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT15Q
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT15Q"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT15S
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT15S"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT15V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT15V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT15X
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT15X"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT165V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT165V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT16S
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT16S"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT16SEX
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT16SEX"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT16V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT16V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT16X
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT16X"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2103P
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2103P"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2104P
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2104P"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2104R
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2104R"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2105Q
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2105Q"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2107W
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2107W"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT23V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT23V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2505V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2505V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT25S
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT25S"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT25V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT25V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT25W
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT25W"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT25WX
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT25WX"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT2705V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT2705V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT27S
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT27S"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT27SEX
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT27SEX"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT27V
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT27V"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GT27X
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GT27X"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GTSOFTGOT2000
		{
		    // Like its neighbours, this returns only the stored text for the key and holds no
		    // other data.
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GTSOFTGOT2000"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L02CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L02CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L02CPUP
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L02CPUP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L02SCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L02SCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L02SCPUP
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L02SCPUP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L06CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L06CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L06CPUP
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L06CPUP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L26CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L26CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L26CPUBT
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L26CPUBT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L26CPUP
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L26CPUP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_L26CPUPBT
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_L26CPUPBT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_LJ72GF15T2
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_LJ72GF15T2"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R00CPU
		{
		    // For cultures with an English base, a culture file that leaves out this model key
		    // makes the English text appear in its place.
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R00CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R01CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R01CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R02CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R02CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R04CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R04CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R04ENCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R04ENCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R08CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R08CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R08ENCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R08ENCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R08PCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R08PCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R08PSFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R08PSFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R08SFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R08SFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R120CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R120CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R120ENCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R120ENCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R120PCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R120PCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R120PSFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R120PSFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R120SFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R120SFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16ENCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16ENCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16MTCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16MTCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16NCCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16NCCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16PCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16PCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16PSFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16PSFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16RTCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16RTCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R16SFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R16SFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R32CPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R32CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R32ENCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R32ENCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R32MTCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R32MTCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R32PCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R32PCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R32PSFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R32PSFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R32SFCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R32SFCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_R64MTCPU
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_R64MTCPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_RJ72GF15T2
		{
		    // The LR and SR variants below are distinct keys; none is derived from this one by
		    // appending a suffix.
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_RJ72GF15T2"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_RJ72GF15T2LR
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_RJ72GF15T2LR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_RJ72GF15T2SR
		{
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_RJ72GF15T2SR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_QNX_UNIT_CONFIG_WINDOW
		{
		    get{ return MSGResourcesMap["IDS_QNX_UNIT_CONFIG_WINDOW"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_ASLINKTYPE
		{
		    // The IDS_TOOLTIP_ keys return stored text only; tooltip layout and any values shown
		    // alongside it come from callers.
		    get{ return MSGResourcesMap["IDS_TOOLTIP_ASLINKTYPE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CABLETYPENAME
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CABLETYPENAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CCIEFBASIC_COMPOSTION_NAME
		{
		    // The key literal is kept in this exact spelling to match the stored name; the same
		    // holds for the ETHERNET key further down.
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CCIEFBASIC_COMPOSTION_NAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_COMMENT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_COMMENT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_COMMENT1
		{
		    // COMMENT1, COMMENT2 and COMMENT3 are three independent keys, not elements of a list;
		    // each one must exist in the file.
		    get{ return MSGResourcesMap["IDS_TOOLTIP_COMMENT1"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_COMMENT2
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_COMMENT2"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_COMMENT3
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_COMMENT3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CONNECT_ERROR
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CONNECT_ERROR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CPU_JOINT_ERROR
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CPU_JOINT_ERROR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CPU_JOINT_FXV_ERROR
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CPU_JOINT_FXV_ERROR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CURRENT_CONSUMPTION
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CURRENT_CONSUMPTION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CURRENT_CONSUMPTION_OFF_DISPLAYUNIT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CURRENT_CONSUMPTION_OFF_DISPLAYUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_CURRENT_CONSUMPTION_ON_DISPLAYUNIT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_CURRENT_CONSUMPTION_ON_DISPLAYUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_DISPLAYUNIT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_DISPLAYUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_EDITING_ATTENTION
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_EDITING_ATTENTION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_EDITING_ATTENTION_VALUE
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_EDITING_ATTENTION_VALUE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_EDITING_ATTENTION_VALUE_SPCIALADP
		{
		    // The key literal must match the stored name exactly as written, including its
		    // abbreviated ending.
		    get{ return MSGResourcesMap["IDS_TOOLTIP_EDITING_ATTENTION_VALUE_SPCIALADP"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_FXCPU_JOIN_ERROR
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_FXCPU_JOIN_ERROR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IMPORT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IMPORT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IMPORT_FALSE
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IMPORT_FALSE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IMPORT_TRUE
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IMPORT_TRUE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IO_OCCUPATION_POINT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IO_OCCUPATION_POINT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IO_OCCUPATION_POINT_IN_CCLINK
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IO_OCCUPATION_POINT_IN_CCLINK"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IO_OCCUPATION_POINT_IN_IO
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IO_OCCUPATION_POINT_IN_IO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_IO_POINT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_IO_POINT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_JOINT_ERROR
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_JOINT_ERROR"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_LINK_FILE
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_LINK_FILE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_LINKFILENAME
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_LINKFILENAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_NETWORKTYPE
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_NETWORKTYPE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_NOTPROFLIE
		{
		    // The _NAME and _STATUS1/_STATUS2 keys below are separate entries from this one, and
		    // the spelling of all four must match the file.
		    get{ return MSGResourcesMap["IDS_TOOLTIP_NOTPROFLIE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_NOTPROFLIE_NAME
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_NOTPROFLIE_NAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_NOTPROFLIE_STATUS1
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_NOTPROFLIE_STATUS1"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_NOTPROFLIE_STATUS2
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_NOTPROFLIE_STATUS2"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_OBJECTNAME
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_OBJECTNAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_OUTPUT_CURRENT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_OUTPUT_CURRENT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_POWERCHECKRESULT_CU1
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_POWERCHECKRESULT_CU1"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_POWERCHECKRESULT_IO1
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_POWERCHECKRESULT_IO1"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_PROJECT
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_PROJECT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_RESISTANCE
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_RESISTANCE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_TYPENAME
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_TYPENAME"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_UNITKIND
		{
		    get{ return MSGResourcesMap["IDS_TOOLTIP_UNITKIND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_BITMAPNO
		{
		    // Returned as text even though the key name suggests a number; any conversion is left
		    // to the caller.
		    get{ return MSGResourcesMap["IDS_UNIT_BITMAPNO"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_FRAM_BASELESS
		{
		    // The key literal is used in this exact spelling, unlike the IDS_UNIT_FRAME_ keys that
		    // follow, and each needs a matching record.
		    get{ return MSGResourcesMap["IDS_UNIT_FRAM_BASELESS"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_FRAME_CPU
		{
		    get{ return MSGResourcesMap["IDS_UNIT_FRAME_CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_FRAME_END_COVER
		{
		    get{ return MSGResourcesMap["IDS_UNIT_FRAME_END_COVER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_FRAME_EXTEND
		{
		    get{ return MSGResourcesMap["IDS_UNIT_FRAME_EXTEND"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_FRAME_OPTION
		{
		    get{ return MSGResourcesMap["IDS_UNIT_FRAME_OPTION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNIT_FRAME_POWER
		{
		    get{ return MSGResourcesMap["IDS_UNIT_FRAME_POWER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_ASLINK
		{
		    // IDS_UNITKIND_ASLINK and IDS_UNITKIND_ASLINKUNIT are distinct keys; the longer one
		    // does not fall back to the shorter.
		    get{ return MSGResourcesMap["IDS_UNITKIND_ASLINK"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_ASLINKUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_ASLINKUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_BASE
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_BASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_BASEUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_BASEUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_CPU
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_CPU"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_END_COVER
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_END_COVER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_ENETBLOCK
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_ENETBLOCK"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_ETHERNET_IF_UNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_ETHERNET_IF_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_EXBASEUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_EXBASEUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_EXE
		{
		    // The IDS_UNITKIND_ keys are plain lookups; nothing here links a kind text to any
		    // other key.
		    get{ return MSGResourcesMap["IDS_UNITKIND_EXE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_FXUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_FXUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_GENERAL
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_GENERAL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_GENERAL_IN_OUT_UNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_GENERAL_IN_OUT_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_GENERAL_INTEL
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_GENERAL_INTEL"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_GOT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_GOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_LUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_LUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_MAINLINE
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_MAINLINE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_NETWORKUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_NETWORKUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_NORMALUNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_NORMALUNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_OPTION
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_OPTION"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_PC
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_PC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_POWER
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_POWER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_Q_EXBASE
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_Q_EXBASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_QNX_BASE
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_QNX_BASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_QNX_EXBASE
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_QNX_EXBASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_SAME_UNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_SAME_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_SERIAL_IF_UNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_SERIAL_IF_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_SPECIAL_ADAPTER
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_SPECIAL_ADAPTER"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_UNIT
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_UNIT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_UNITKIND_XQ_EXBASE
		{
		    get{ return MSGResourcesMap["IDS_UNITKIND_XQ_EXBASE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string REDUNDANT_LABEL_FONT_SIZE
		{
		    // Returned as a string from the message file, so it can differ per culture. Turning it
		    // into a font size, and choosing the number format used for that, is up to the caller.
		    get{ return MSGResourcesMap["REDUNDANT_LABEL_FONT_SIZE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string REDUNDANT_LABEL_FONT_TYPE
		{
		    // Text read from the message file, so a culture file can name a different value than
		    // the English base.
		    get{ return MSGResourcesMap["REDUNDANT_LABEL_FONT_TYPE"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_NOT_DELETED_CWC
		{
		    // The _CWC suffix makes this a separate key from IDS_ERR_NOT_DELETED; it must be
		    // defined on its own in the file.
		    get{ return MSGResourcesMap["IDS_ERR_NOT_DELETED_CWC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CAPTION_CWC
		{
		    // Where a property sits in the class has no effect on the lookup; keys declared after
		    // the main alphabetical run resolve exactly like the others.
		    get{ return MSGResourcesMap["IDS_ERR_CAPTION_CWC"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_PROJECTASSIGN_GS25WX
		{
		    // One of the model keys outside the alphabetical block; it still needs a matching name
		    // in the file or the read throws KeyNotFoundException.
		    get{ return MSGResourcesMap["IDS_PROJECTASSIGN_GS25WX"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_CONNECTION_IQR_SAMEGOT
		{
		    // Distinct from IDS_ERR_CONNECTION_SAMEGOT; the extra part of the name makes it a
		    // separate record.
		    get{ return MSGResourcesMap["IDS_ERR_CONNECTION_IQR_SAMEGOT"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_TOOLTIP_BRACKETS
		{
		    // Bracket text is returned as stored; callers combine it with other text.
		    get{ return MSGResourcesMap["IDS_TOOLTIP_BRACKETS"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3
		{
		    // The _GXW3 keys are separate entries from their unsuffixed counterparts. A missing
		    // suffixed key throws instead of returning the unsuffixed text.
		    get{ return MSGResourcesMap["IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_ALLOCATED_SLOT_GXW3
		{
		    // Matches the stored name in this exact spelling plus the suffix, so it is independent
		    // of the unsuffixed allocation key above.
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_ALLOCATED_SLOT_GXW3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPU_SLOT_GXW3
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPU_SLOT_GXW3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_POWER_SLOT_GXW3
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_POWER_SLOT_GXW3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_UNIT_SLOT_GXW3
		{
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_UNIT_SLOT_GXW3"]; }
		}
		
		/// <summary>
		/// プロパティ
		/// </summary>
		public static string IDS_ERR_QNXCONFIGUREATOR_NOT_ALLOCATION_GXW3
		{
		    // The last fixed-key lookup; adding a message means adding a property like these and a
		    // record with the same name to the English file and any culture files that need it.
		    get{ return MSGResourcesMap["IDS_ERR_QNXCONFIGUREATOR_NOT_ALLOCATION_GXW3"]; }
		}

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MSGResources()
        {
        }
        #endregion

    }
}
