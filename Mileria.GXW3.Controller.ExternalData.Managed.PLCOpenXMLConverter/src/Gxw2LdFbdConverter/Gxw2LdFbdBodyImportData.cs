/*
 * Holds the static data that the LD/FBD import consults for GXW2 function and FB boxes. This
 * covers name replacement tables, per-function rules that move a parameter from one input or
 * output position to another, a table of fixed extra arguments, box-size constants and a grid
 * width computed once. Everything is static and shared by every import in the process, and the
 * collections are public, so an entry changed at run time affects all later lookups.
 * functionParamMoveInfo describes one parameter move, and MoveVariableData pairs such a rule with
 * a box, its lines and a negation flag. Static field initializers in this file run in textual
 * order when the type is first used, so the tables exist before _gridSizeW is computed. A throw
 * from any initializer, including a duplicate dictionary key, makes every static member of the
 * class fail with TypeInitializationException.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Class to handle the import of LD-FBD type of programs.
    /// </summary>
    public partial class Gxw2LdFbdBodyImportData
    {
        // Function name and box size constants.
        #region Function name and box size constants
        /// <summary>
        /// Trial function/FB box width according to Json (for a 2-row box)
        /// </summary>
        public const int mepWidth = 15;

        /// <summary>
        /// Trial function/FB box height according to Json (for a 2-row box)
        /// </summary>
        public const int mepHeight = 8;

        /// <summary>
        /// Comparison function box base width (for a 1-row box)
        /// </summary>
        public const int varMinWidth = 15;

        /// <summary>
        /// Comparison function box body width (for a 1-row box)
        /// </summary>
        public const int varMinBoxWidth = 13;

        /// <summary>
        /// FBD/LD contact box and coil box width.
        /// </summary>
        public const int contactCoilWidth = 13;

        /// <summary>
        /// Exposes the grid width that GetFbdLdGridWidthImportFactor produced when the type was
        /// initialized. There is no setter and no recomputation, so the value stays fixed for the
        /// rest of the process. Anything that method read, if it changes later, is not reflected
        /// here. Because the value comes from a static field initializer, a failure in that method
        /// shows up as a TypeInitializationException on the first use of any static member of the
        /// class, not on this getter alone.
        /// </summary>
        public static int GridSizeW
        {
            // Reads the cached field with no locking. The runtime finishes the static initializer
            // before any thread can reach this getter, so every caller on every thread sees the
            // same number.
            get
            {
                // Returns the stored int unchanged, with no scaling or bounds check at this point.
                // Whatever the initializer produced, including zero or a negative number, reaches
                // callers as it is.
                return _gridSizeW;
            }
        }

        /// <summary>
        /// Indicates whether FBD/LD Narrow Import is enabled by registry.
        /// </summary>
        public static bool IsNarrowImportEnabledByRegistry
        {
            // Auto-property whose hidden backing field starts as false, so narrow import reads as
            // disabled until code in this class assigns it. Being static, the flag is shared by
            // every import running in the process rather than kept per instance.
            get;
            // The private setter lets only members of this partial class, in any of its parts,
            // change the flag, while outside code can only read it. The assignment is a plain
            // write with no synchronization.
            private set;
        }
        #endregion Function name and box size constants

        /// <summary>
        /// The functions and FBs that changed their names between GXW2 and GXW3
        /// </summary>
        #region Functions with changed names
        public static Dictionary<string, string> dictChangedParamFunctionsGxw2 = new Dictionary<string, string> {
            { "ROR", "ROR_E" },
            { "ROL", "ROL_E" },
            { "DROR", "ROR_E" },
            { "DROL", "ROL_E" },
            { "TO", "TO" },
            { "DTO", "DTO" },
            { "TOP", "TOP" },
            { "DTOP", "DTOP" },
            { "BKRST", "BKRST" },
            { "BKRSTP", "BKRSTP" },
            { "SWAP", "SWAP" },
            { "SWAPP", "SWAPP" },
            { "DHSCR", "DHSCR" },
            { "PLSY", "PLSY" },
            { "DPLSY", "DPLSY" },
            { "PWM", "PWM" },
            { "DABS", "DABS" },
            { "PLSV", "PLSV" },
            { "DPLSV", "DPLSV" },
            { "DRVI", "DRVI" },
            { "DDRVI", "DDRVI" },
            { "DRVA", "DRVA" },
            { "DDRVA", "DDRVA" },
            { "DSZR", "DSZR" },
            { "DVIT", "DVIT" },
            { "DDVIT", "DDVIT" },
            { "DTBL", "TBL" },
            { "GP_SWRITE", "GP_SWRITE" },
            { "J_ZNWR", "J_ZNWR" },
            { "JP_ZNWR", "JP_ZNWR" },
            { "JP_SREAD", "JP_SREAD" },
            { "GP_SREAD", "GP_SREAD" },
            { "JP_SWRITE", "JP_SWRITE" },
            { "Z_REMTO", "ZP_REMTO" },
            { "ZP_REMTO", "ZP_REMTO" },
            { "SP_FWRITE", "SP_FWRITE" },
            { "SP_FREAD", "SP_FREAD" },
            { "DSWAP", "DSWAP" },
            { "DSWAPP", "DSWAPP" },
            { "D_CHGT", "D_CHGT" },
            { "DP_CHGT", "DP_CHGT" },
            { "LIMIT", "LIMIT_E" },
        };

        /// <summary>
        /// Maps the copy variants of the rotate functions (the _M and _2_M forms and the plain
        /// names) to their GXW3 targets. The plain ROR, ROL, DROR and DROL keys map to the
        /// same targets as in dictChangedParamFunctionsGxw2, so a change to one table may need the
        /// same change in the other. The collection initializer calls Add for each pair, so a
        /// duplicate key throws during type initialization and disables the whole class. Keys are
        /// compared with the default ordinal, case-sensitive string comparer.
        /// </summary>
        public static Dictionary<string, string> copyParamFunctionsDict = new Dictionary<string, string> {
            { "ROR_M", "ROR_E" },
            { "ROL_M", "ROL_E" },
            { "DROR_M", "ROR_E" },
            { "DROL_M", "ROL_E" },
            { "ROR_2_M", "ROR_E" },
            { "ROL_2_M", "ROL_E" },
            { "DROR_2_M", "ROR_E" },
            { "DROL_2_M", "ROL_E" },
            { "ROR", "ROR_E" },
            { "ROL", "ROL_E" },
            { "DROR", "ROR_E" },
            { "DROL", "ROL_E" },
        };

        /// <summary>
        /// Despite the name, this is a dictionary keyed by function name. Both entries, the plain
        /// form and the _P_ form, map to the same target, so a lookup yields ANDSTRING_EQ for
        /// either and the result alone cannot tell them apart. Keys use the default ordinal,
        /// case-sensitive comparer, so a name in different case is not found and TryGetValue
        /// returns false. The field is public and static, so entries added or removed at run time
        /// are seen by every later lookup.
        /// </summary>
        public static Dictionary<string, string> SCMPFunctionsList = new Dictionary<string, string> {
            { "SCMP_MD", "ANDSTRING_EQ" },
            { "SCMP_P_MD", "ANDSTRING_EQ" }
        };

        /// <summary>
        /// A plain list of names, and every entry ends in _M. A Contains check compares with the
        /// default string equality, which is ordinal and case-sensitive, and scans the entries in
        /// order. The object behind the IList&lt;string&gt; is a List&lt;string&gt;, so Add and
        /// Remove work on it and change the set for every user of the class.
        /// </summary>
        public static IList<string> handledFunctionsList = new List<string>
        {
            "ADPRW_M",
            "IVBWR_M",
            "IVCK_M",
            "IVDR_M",
            "IVRD_M",
            "IVWR_M"
        };
        #endregion Functions with changed names

        /// <summary>
        /// The functions and FBs that moved params in GXW3
        /// </summary>
        #region Functions with changed param IO positions

        public struct functionParamMoveInfo
        {
            /// <summary>
            /// Function or FB name the rule belongs to. One name can own several rules, each moving
            /// one parameter; for example, TO_M has three and SOCCSET_M has one. A lookup by name
            /// therefore has to collect all matching entries rather than stop at the first.
            /// </summary>
            public string name;
            /// <summary>
            /// Side (In or Out) of the parameter's position before the move, which together with
            /// moveFromNum picks a single pin. For example, the first BKRST_M rule reads from In 2
            /// and writes to Out 2, so the parameter changes side of the box.
            /// </summary>
            public Gxw2LdFbdParamDirection moveFromType;
            /// <summary>
            /// Position number of the source pin within its side. Every rule in the table uses a
            /// value of 2 or more, so position 1 is never the source of any listed move.
            /// </summary>
            public int moveFromNum;
            /// <summary>
            /// Side of the destination position. A rule may keep the side, as in TO_M moving In 3
            /// to In 2, or switch it, as in SWRITE_M moving Out 2 to In 5. Code that applies a rule
            /// cannot assume the pin stays on the same side of the box.
            /// </summary>
            public Gxw2LdFbdParamDirection moveToType;
            /// <summary>
            /// Destination position within moveToType. In some groups the rules of one name form a
            /// cycle. TO_M sends In 2 to In 4, In 3 to In 2 and In 4 to In 3, which are three
            /// inputs rotated by one. Those three rules only give three distinct positions when
            /// taken together, not one at a time.
            /// </summary>
            public int moveToNum;
            /// <summary>
            /// Flag carried with each rule and defaulted to false by the constructor. The table
            /// sets it per row, for example true only on the In 2 to In 4 rule of TO_M and false on
            /// that name's other two rules.
            /// </summary>
            public bool warningMessage;
            /// <summary>
            /// Defaults to -1 through the constructor. In this table, only the rules for GETE_M and
            /// GETEP_M pass a value, 3, so a reader should expect -1 on almost every entry.
            /// </summary>
            public int originalNoOfOut;
            /// <summary>
            /// Every row in the table passes warningMessage explicitly, and only the GETE_M and
            /// GETEP_M rows also pass originalNoOfOut. Since this is a struct, a rule read from
            /// functionParamMoveInfoList is a copy, so changing its fields leaves the table entry
            /// as it was. A value made with default or new functionParamMoveInfo() skips this
            /// constructor entirely: name is null and originalNoOfOut is 0, not -1.
            /// </summary>
            public functionParamMoveInfo(
                string name,
                Gxw2LdFbdParamDirection moveFromType,
                int moveFromNum,
                Gxw2LdFbdParamDirection moveToType,
                int moveToNum,
                bool warningMessage = false,
                int originalNoOfOut = -1
                )
            {
                // this. is required because each parameter has the same name as its field. Writing
                // name = name would assign the parameter to itself and leave the field null.
                this.name = name;
                // Stores the source side exactly as passed. Nothing ties it to moveFromNum, so any
                // side and position pair the caller supplies is accepted.
                this.moveFromType = moveFromType;
                // Kept as given with no range check, so a zero or negative position would be
                // stored as it is.
                this.moveFromNum = moveFromNum;
                // The destination side may differ from moveFromType, and nothing here compares the
                // two.
                this.moveToType = moveToType;
                // Destination position stored without validation. Two rules of one name that
                // target the same destination are not detected at this point.
                this.moveToNum = moveToNum;
                // Receives false when the caller leaves the argument out, so such a row is stored
                // as unflagged.
                this.warningMessage = warningMessage;
                // Receives -1 when omitted. Depending on how the value was made, either -1 (from
                // this constructor) or 0 (from default) can mean that no count was given.
                this.originalNoOfOut = originalNoOfOut;
            }
        }

        /// <summary>
        /// Functions and FBs that are subject to changes in parameter positions, numbers or types
        /// </summary>
        public static IList<functionParamMoveInfo> functionParamMoveInfoList = new List<functionParamMoveInfo>
        {
            // copy functions
            new functionParamMoveInfo("TO_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("TO_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("TO_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("TOP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("TOP_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("TOP_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("DTO_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DTO_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("DTO_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("DTOP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DTOP_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("DTOP_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("BKRST_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("BKRST_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),

            new functionParamMoveInfo("BKRSTP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("BKRSTP_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),

            new functionParamMoveInfo("SWAP_MD", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),

            new functionParamMoveInfo("SWAP_P_MD", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),

            new functionParamMoveInfo("GETE_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true, 3),
            new functionParamMoveInfo("GETE_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false, 3),

            new functionParamMoveInfo("GETEP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true, 3),
            new functionParamMoveInfo("GETEP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false, 3),

            new functionParamMoveInfo("SWRITE_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("SWRITE_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("SWRITE_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 6, true),

            new functionParamMoveInfo("SREAD_JP_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 5, true),

            new functionParamMoveInfo("WRITE_JP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("WRITE_JP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SREAD_UP_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 5, true),

            new functionParamMoveInfo("WRITE_UP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("WRITE_UP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SWRITE_JP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("SWRITE_JP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("SWRITE_JP_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 6, true),

            new functionParamMoveInfo("SWRITE_UP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("SWRITE_UP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("SWRITE_UP_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 6, true),

            new functionParamMoveInfo("REMTO_MD", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 8, true),
            new functionParamMoveInfo("REMTO_MD", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("REMTO_P_MD", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 8, true),
            new functionParamMoveInfo("REMTO_P_MD", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("ZNWR_J_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 6, true),
            new functionParamMoveInfo("ZNWR_J_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("ZNWR_JP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 6, true),
            new functionParamMoveInfo("ZNWR_JP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("CLOSE_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("CLOSE_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("BUFRCV_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("BUFRCV_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("BUFRCV_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.Out, 3, false),

            new functionParamMoveInfo("BUFSND_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 5, false),
            new functionParamMoveInfo("BUFSND_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("BUFSND_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SOCRCV_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("SOCRCV_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("SOCRCV_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.Out, 3, false),

            new functionParamMoveInfo("SOCSND_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("SOCSND_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("SOCSND_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SOCCINF_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("SOCCINF_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SOCCLOSE_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("SOCCLOSE_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SOCCSET_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),

            new functionParamMoveInfo("SOCRMODE_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),

            new functionParamMoveInfo("SOCRDATA_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("SOCRDATA_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("SOCRDATA_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SOCRDATA_P_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("SOCRDATA_P_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("SOCRDATA_P_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDWR_D_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("DDWR_D_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("DDWR_D_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("DDWR_D_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDWR_DP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("DDWR_DP_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("DDWR_DP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("DDWR_DP_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDRD_D_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("DDRD_D_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("DDRD_D_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("DDRD_D_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.Out, 3, false),

            new functionParamMoveInfo("DDRD_DP_M", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 4, false),
            new functionParamMoveInfo("DDRD_DP_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("DDRD_DP_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            new functionParamMoveInfo("DDRD_DP_M", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.Out, 3, false),

            new functionParamMoveInfo("IDWD1_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDWD1_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDWD1_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDWD1P_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDWD1P_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDWD1P_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDWD2_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDWD2_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDWD2_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDWD2P_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDWD2P_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDWD2P_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDAWD1_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDAWD1_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDAWD1_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDAWD1P_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDAWD1P_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDAWD1P_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDAWD2_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDAWD2_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDAWD2_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("IDAWD2P_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.Out, 3, false),
            new functionParamMoveInfo("IDAWD2P_M", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("IDAWD2P_M", Gxw2LdFbdParamDirection.In, 5, Gxw2LdFbdParamDirection.In, 4, false),

            new functionParamMoveInfo("DHSCR_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("PLSY_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("DPLSY_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("PWM_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("DABS_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.In, 3, true),

            new functionParamMoveInfo("PLSV_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("PLSV_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DPLSV_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("DPLSV_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DRVI_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DRVI_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDRVI_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDRVI_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            
            new functionParamMoveInfo("DRVA_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DRVA_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDRVA_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDRVA_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),


            new functionParamMoveInfo("SWAP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("SWAPP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("DSWAP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("DSWAPP_M", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),

            new functionParamMoveInfo("DSZR_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DSZR_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DVIT_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DVIT_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDVIT_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDVIT_M", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DTBL_M", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),

            new functionParamMoveInfo("LWTP_MD", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("LWTP_MD", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("LWTP_P_MD", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 5, true),
            new functionParamMoveInfo("LWTP_P_MD", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),


            new functionParamMoveInfo("TO", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("TO", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("TO", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("TOP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("TOP", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("TOP", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("DTO", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DTO", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("DTO", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("DTOP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DTOP", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),
            new functionParamMoveInfo("DTOP", Gxw2LdFbdParamDirection.In, 4, Gxw2LdFbdParamDirection.In, 3, false),

            new functionParamMoveInfo("BKRST", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("BKRST", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),


            new functionParamMoveInfo("BKRSTP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("BKRSTP", Gxw2LdFbdParamDirection.In, 3, Gxw2LdFbdParamDirection.In, 2, false),

            new functionParamMoveInfo("SWAP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),

            new functionParamMoveInfo("SWAPP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),

            new functionParamMoveInfo("PLSY", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("DPLSY", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("PWM", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("DRVI", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DRVI", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDRVI", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDRVI", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DRVA", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DRVA", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),
            
            new functionParamMoveInfo("DDRVA", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDRVA", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DSZR", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DSZR", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DVIT", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DVIT", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDVIT", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDVIT", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DTBL", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),

            new functionParamMoveInfo("GP_SWRITE", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.In, 6, true),

            new functionParamMoveInfo("J_ZNWR", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 6, true),
            new functionParamMoveInfo("J_ZNWR", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("JP_ZNWR", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 6, true),
            new functionParamMoveInfo("JP_ZNWR", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("JP_SREAD", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 5, true),

            new functionParamMoveInfo("GP_SREAD", Gxw2LdFbdParamDirection.Out, 4, Gxw2LdFbdParamDirection.In, 5, true),

            new functionParamMoveInfo("JP_SWRITE", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.In, 6, true),

            new functionParamMoveInfo("Z_REMTO", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 8, true),
            new functionParamMoveInfo("Z_REMTO", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("ZP_REMTO", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 8, true),
            new functionParamMoveInfo("ZP_REMTO", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DHSCR", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("PLSY", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("DPLSY", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("PWM", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),

            new functionParamMoveInfo("DABS", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.In, 3, true),

            new functionParamMoveInfo("PLSV", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("PLSV", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DPLSV", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true),
            new functionParamMoveInfo("DPLSV", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DRVI", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DRVI", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDRVI", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDRVI", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DRVA", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DRVA", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDRVA", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDRVA", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("SWAP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("SWAPP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("DSWAP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),
            new functionParamMoveInfo("DSWAPP", Gxw2LdFbdParamDirection.In, 2, Gxw2LdFbdParamDirection.Out, 2, true),

            new functionParamMoveInfo("DSZR", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DSZR", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DVIT", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DVIT", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DDVIT", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 4, true),
            new functionParamMoveInfo("DDVIT", Gxw2LdFbdParamDirection.Out, 3, Gxw2LdFbdParamDirection.Out, 2, false),

            new functionParamMoveInfo("DTBL", Gxw2LdFbdParamDirection.Out, 2, Gxw2LdFbdParamDirection.In, 3, true)
        };

        #endregion Functions with changed param IO positions

        #region Functions implying a third argument

        /// <summary>
        /// Additional parameters in GXW3. In theory should be read from Json but int reality there is no valid info there.
        /// </summary>
        public static Dictionary<string, string> dictAddedFixedSecondParamFunctionsGxw2 = new Dictionary<string, string> {
            { "SP_FWRITE", "U0" },
            { "SP_FREAD", "U0" },
            { "D_CHGT", "U0" },
            { "DP_CHGT", "U0" },
            { "D.CHGT", "U0" },
            { "DP.CHGT", "U0" }
        };
        #endregion Functions implying a third argument


        #region New Types

        /// <summary>
        /// Bundles one parameter move rule with the box it applies to, the lines attached to it and
        /// a negation flag, so one move can be passed around as a single value. As a struct, it is
        /// copied field by field on assignment and when passed by value. The Lines field is a List,
        /// so every copy still refers to the same list object.
        /// </summary>
        public struct MoveVariableData
        {
            /// <summary>
            /// Holds its own copy of the rule, not a reference into functionParamMoveInfoList, so
            /// edits to it stay local to this value.
            /// </summary>
            public functionParamMoveInfo MoveInfo;
            /// <summary>
            /// Box the move belongs to. The constructor stores whatever it is given, including
            /// null, without checking.
            /// </summary>
            public Gxw2LdFbdBox BoxMove;
            /// <summary>
            /// List reference shared by every copy of this struct, so a line added or removed
            /// through one copy shows up in all of them. In a default MoveVariableData this field
            /// is null.
            /// </summary>
            public List<Gxw2LdFbdLine> Lines;
            /// <summary>
            /// Flag stored alongside the move. It is false in a default-constructed value.
            /// </summary>
            public bool isNegated;
            /// <summary>
            /// Takes all four members positionally and validates none of them, so a null box or
            /// null list is accepted.
            /// </summary>
            public MoveVariableData(
                functionParamMoveInfo moveInfo,
                Gxw2LdFbdBox boxMove,
                List<Gxw2LdFbdLine> lines,
                bool isNegated
                )
            {
                // No this. is needed here because C# names are case-sensitive, so moveInfo and
                // MoveInfo are different identifiers.
                MoveInfo = moveInfo;
                // Stored as given, so a null box is not rejected.
                BoxMove = boxMove;
                // Keeps the caller's list instance itself, not a copy. Later changes the caller
                // makes to that list are visible through this value, and the reverse is also true.
                Lines = lines;
                // this. is needed because the parameter has exactly the field's name. Without it,
                // the assignment would target the parameter and the field would keep false.
                this.isNegated = isNegated;
            }
        }

        #endregion New Types

        #region Private fields
        /// <summary>
        /// Computed once by GetFbdLdGridWidthImportFactor during static initialization and then
        /// only read through GridSizeW. Within this file, initializers run in textual order, so
        /// this one runs after all the tables above. The language does not fix the order relative
        /// to static fields initialized in other parts of this partial class, so values from those
        /// parts may not yet be set when this runs. If the method throws, every later access to any
        /// static member of the class throws TypeInitializationException.
        /// </summary>
        private static int _gridSizeW = GetFbdLdGridWidthImportFactor();

        #endregion
    }
}
