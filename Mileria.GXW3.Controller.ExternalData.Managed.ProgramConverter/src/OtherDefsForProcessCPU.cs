/*
 * Holds fixed lookup data for converting KLS_LD process-CPU programs: three arrays of before/after
 * name pairs built on OtherDefs.ConvertTable, and one table of per-command argument replacements
 * built on the two nested structs. ExCmdCnvTable_KLS_LD lists 54 extended commands, and each maps
 * to the same name, so a command found there keeps its spelling. SMCnvTable and SDCnvTable rename
 * special relays and registers; some targets carry a bit suffix from 0 to F (SM1520 becomes
 * SD1667.0, SM1535 becomes SD1667.F), packing sixteen source bits into one word. Many sources
 * share the target SM4095 or SD4095, so the mapping cannot be reversed, and a few names are both
 * target and source: SM1593 becomes SM1762, while SM1762 itself becomes SD1676.2. Every field is a
 * public static array, so all callers share the same instances and lists.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// Definition of constants for KLS_LD
    /// </summary>
    class OtherDefsForProcessCPU
    {
        /// <summary>
        /// Conversion target command--data name conversion table
        /// </summary>
        public struct ConvertArgument
        {
            /// <summary>
            /// Argument position that has device where conversion is not necessary
            /// </summary>
            public int iCnvArgumentIndex;
            /// <summary>
            /// Argument after conversion (GXW2 format)
            /// </summary>
            public string szAftCnvArgumentIL;
        }

        /// <summary>
        /// Conversion target command--argument number conversion table
        /// </summary>
        public struct SpecialCmdConvertTable
        {
            // Target command
            public string szCmdIL;              // Before conversion GXW2 format

            // Conversion parameters
            public List<ConvertArgument> ConvertArgumentList;
        }

        /// <summary>
        /// Extended instruction conversion table (KLS_LD)
        /// </summary>
        public static OtherDefs.ConvertTable[] ExCmdCnvTable_KLS_LD =
        {
            // Relay system
            new OtherDefs.ConvertTable(){szPreCnvIL="S.IN",     szAftCnvIL="S.IN"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.OUT1",   szAftCnvIL="S.OUT1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.OUT2",   szAftCnvIL="S.OUT2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.MOUT",   szAftCnvIL="S.MOUT" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.DUTY",   szAftCnvIL="S.DUTY" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.BC",     szAftCnvIL="S.BC"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.PSUM",   szAftCnvIL="S.PSUM" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.PID",    szAftCnvIL="S.PID"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.2PID",   szAftCnvIL="S.2PID" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.PIDP",   szAftCnvIL="S.PIDP" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.SPI",    szAftCnvIL="S.SPI"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.IPD",    szAftCnvIL="S.IPD"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.BPI",    szAftCnvIL="S.BPI"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.R",      szAftCnvIL="S.R"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.PHPL",   szAftCnvIL="S.PHPL" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.LLAG",   szAftCnvIL="S.LLAG" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.I",      szAftCnvIL="S.I"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.D",      szAftCnvIL="S.D"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.DED",    szAftCnvIL="S.DED"  },

            new OtherDefs.ConvertTable(){szPreCnvIL="S.HS",     szAftCnvIL="S.HS"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.LS",     szAftCnvIL="S.LS"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.MID",    szAftCnvIL="S.MID"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.AVE",    szAftCnvIL="S.AVE"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.LIMT",   szAftCnvIL="S.LIMT" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.VLMT1",  szAftCnvIL="S.VLMT1"},
            new OtherDefs.ConvertTable(){szPreCnvIL="S.VLMT2",  szAftCnvIL="S.VLMT2"},
            new OtherDefs.ConvertTable(){szPreCnvIL="S.ONF2",   szAftCnvIL="S.ONF2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.ONF3",   szAftCnvIL="S.ONF3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.DBND",   szAftCnvIL="S.DBND" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.PGS",    szAftCnvIL="S.PGS"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.SEL",    szAftCnvIL="S.SEL"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.BUMP",   szAftCnvIL="S.BUMP" },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.AMR",    szAftCnvIL="S.AMR"  },

            // Digital filter
            new OtherDefs.ConvertTable(){szPreCnvIL="S.FG",     szAftCnvIL="S.FG"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.IFG",    szAftCnvIL="S.IFG"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.FLT",    szAftCnvIL="S.FLT"  },
            // Totalizer
            new OtherDefs.ConvertTable(){szPreCnvIL="S.SUM",    szAftCnvIL="S.SUM"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.TPC",    szAftCnvIL="S.TPC"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.ENG",    szAftCnvIL="S.ENG"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.IENG",   szAftCnvIL="S.IENG" },
            // Four basic arithmetic functions
            new OtherDefs.ConvertTable(){szPreCnvIL="S.ADD",    szAftCnvIL="S.ADD"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.SUB",    szAftCnvIL="S.SUB"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.MUL",    szAftCnvIL="S.MUL"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.DIV",    szAftCnvIL="S.DIV"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.SQR",    szAftCnvIL="S.SQR"  },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.ABS",    szAftCnvIL="S.ABS"  },
            // Comparison
            new OtherDefs.ConvertTable(){szPreCnvIL="S.>",      szAftCnvIL="S.>"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.<",      szAftCnvIL="S.<"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.=",      szAftCnvIL="S.="    },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.>=",     szAftCnvIL="S.>="   },
            new OtherDefs.ConvertTable(){szPreCnvIL="S.<=",     szAftCnvIL="S.<="   },
            // Transfer
            new OtherDefs.ConvertTable(){szPreCnvIL="S.AT1",    szAftCnvIL="S.AT1"  },
            // Arrangement
            new OtherDefs.ConvertTable(){szPreCnvIL="SP.CONTSW",szAftCnvIL="SP.CONTSW"}
        };

        /// <summary>
        /// Conversion target command conversion table (KLS_LD)
        /// </summary>
        public static SpecialCmdConvertTable[] SpecialCmdCnvTable_LD =
        {
            // Others
            new SpecialCmdConvertTable()
            {
                // Each SpecialCmdConvertTable entry pairs one command name, which also appears in
                // ExCmdCnvTable_KLS_LD, with the argument positions whose text is replaced. In
                // every entry the replacement is two double-quote characters. Positions run from 0
                // to 3, and an entry may list more than one: S.HS, S.LS, S.MID, S.AVE and S.ABS
                // list both 2 and 3, and S.PGS lists 0 and 2. Commands such as S.IN, S.OUT1 or
                // S.PID have no entry here, so none of their arguments are listed. This S.MOUT
                // entry lists only position 0.
                szCmdIL="S.MOUT",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =0, szAftCnvArgumentIL="\"\"" }    // To manual output mode
                }
            },

            // PID
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.DUTY",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.BC",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.PHPL",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.I",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.HS",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" },
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.LS",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" },
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.MID",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" },
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.AVE",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" },
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.LIMT",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.VLMT1",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.VLMT2",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.DBND",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.PGS",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =0, szAftCnvArgumentIL="\"\"" },    // To manual output mode
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.AMR",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },

            // Totalizer
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.SUM",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.TPC",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.ENG",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.IENG",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            // Four basic arithmetic functions
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.ADD",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.SUB",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.MUL",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.DIV",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.SQR",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.ABS",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =2, szAftCnvArgumentIL="\"\"" },
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            // Comparison
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.>",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.<",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.=",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.>=",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            },
            new SpecialCmdConvertTable()
            {
                szCmdIL="S.<=",
                ConvertArgumentList = new List<ConvertArgument>()
                {
                    new ConvertArgument(){ iCnvArgumentIndex =3, szAftCnvArgumentIL="\"\"" }
                }
            }
        };

        /// <summary>
        /// Special device conversion table (S - SM) (KLS_LD)
        /// </summary>
        public static OtherDefs.ConvertTable[] SMCnvTable =
        {
            // 0 scan execution-type error (SM235) -> PLC status flag (SM1617)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM235",    szAftCnvIL="SM1617"   },
            // Program error number (SM236) -> Abnormal program information (SM1609)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM236",    szAftCnvIL="SM1609"   },

            // DO output status (SM1500 to SM1502) -> Output status (SM816 to SM818)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1500",   szAftCnvIL="SM816"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1501",   szAftCnvIL="SM817"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1502",   szAftCnvIL="SM818"    },

            // Master/slave station baud rate change (SM1510 to SM1512, SM1515 to SM1519) -> Back-up PMC master station mode switch status (SM1630, SM1632 to SM1637, SM1643)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1510",   szAftCnvIL="SM1630"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1511",   szAftCnvIL="SM1632"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1512",   szAftCnvIL="SM1633"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1515",   szAftCnvIL="SM1634"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1516",   szAftCnvIL="SM1635"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1517",   szAftCnvIL="SM1637"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1518",   szAftCnvIL="SM1643"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1519",   szAftCnvIL="SM1636"   },
            // Host station POWER/ERR LED status (SM1520 to SM1527) -> Standby master station POWER/ERR LED status (SD1667)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1520",   szAftCnvIL="SD1667.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1521",   szAftCnvIL="SD1667.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1522",   szAftCnvIL="SD1667.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1523",   szAftCnvIL="SD1667.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1524",   szAftCnvIL="SD1667.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1525",   szAftCnvIL="SD1667.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1526",   szAftCnvIL="SD1667.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1527",   szAftCnvIL="SD1667.7" },
            // Slave station POWER/ERR LED status (SM1528 to SM1535) -> Standby master station slave station POWER/ERR LED status (SD1667)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1528",   szAftCnvIL="SD1667.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1529",   szAftCnvIL="SD1667.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1530",   szAftCnvIL="SD1667.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1531",   szAftCnvIL="SD1667.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1532",   szAftCnvIL="SD1667.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1533",   szAftCnvIL="SD1667.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1534",   szAftCnvIL="SD1667.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1535",   szAftCnvIL="SD1667.F" },
            // Host station BAT/USER/DISPLAY LED status (SM1536 to SM1543) -> Standby host station BAT/USER/DISPLAY LED status (SD1668)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1536",   szAftCnvIL="SD1668.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1537",   szAftCnvIL="SD1668.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1538",   szAftCnvIL="SD1668.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1539",   szAftCnvIL="SD1668.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1540",   szAftCnvIL="SD1668.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1541",   szAftCnvIL="SD1668.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1542",   szAftCnvIL="SD1668.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1543",   szAftCnvIL="SD1668.7" },
            // Slave station BAT/USER/DISPLAY LED status (SM1544 to SM1551) -> Standby host station slave station BAT/USER/DISPLAY LED status (SD1668)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1544",   szAftCnvIL="SD1668.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1545",   szAftCnvIL="SD1668.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1546",   szAftCnvIL="SD1668.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1547",   szAftCnvIL="SD1668.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1548",   szAftCnvIL="SD1668.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1549",   szAftCnvIL="SD1668.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1550",   szAftCnvIL="SD1668.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1551",   szAftCnvIL="SD1668.F" },
            // Expansion unit BAT/INIT LED status (SM1552 to SM1559) -> Standby host station expansion unit BAT/INIT LED status (SD1669)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1552",   szAftCnvIL="SD1669.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1553",   szAftCnvIL="SD1669.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1554",   szAftCnvIL="SD1669.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1555",   szAftCnvIL="SD1669.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1556",   szAftCnvIL="SD1669.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1557",   szAftCnvIL="SD1669.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1558",   szAftCnvIL="SD1669.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1559",   szAftCnvIL="SD1669.7" },
            // Remote RUN LED status (SM1560 to SM1567) -> Standby host station remote RUN LED status (SD1669)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1560",   szAftCnvIL="SD1669.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1561",   szAftCnvIL="SD1669.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1562",   szAftCnvIL="SD1669.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1563",   szAftCnvIL="SD1669.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1564",   szAftCnvIL="SD1669.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1565",   szAftCnvIL="SD1669.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1566",   szAftCnvIL="SD1669.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1567",   szAftCnvIL="SD1669.F" },
            // Expansion unit POWER/ERR LED status (SM1568 to SM1583) -> Standby host station expansion unit POWER/ERR LED status (SD1670)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1568",   szAftCnvIL="SD1670.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1569",   szAftCnvIL="SD1670.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1570",   szAftCnvIL="SD1670.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1571",   szAftCnvIL="SD1670.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1572",   szAftCnvIL="SD1670.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1573",   szAftCnvIL="SD1670.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1574",   szAftCnvIL="SD1670.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1575",   szAftCnvIL="SD1670.7" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1576",   szAftCnvIL="SD1670.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1577",   szAftCnvIL="SD1670.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1578",   szAftCnvIL="SD1670.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1579",   szAftCnvIL="SD1670.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1580",   szAftCnvIL="SD1670.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1581",   szAftCnvIL="SD1670.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1582",   szAftCnvIL="SD1670.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1583",   szAftCnvIL="SD1670.F" },
            // Self-CPU/Other CPU detailed error (SM1590) -> Control CPU/Standby CPU detailed error (SM1645)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1590",   szAftCnvIL="SM1645"   },
            // Self-CPU error (SM1592, SM1593) -> Control CPU/Standby CPU error (SM1646, SM1762)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1592",   szAftCnvIL="SM1646"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1593",   szAftCnvIL="SM1762"   },
            // (Other CPU status: RUN/PAUSE information (SM1595) -> Control/standby CPU RUN information (SM1653)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1595",   szAftCnvIL="SM1653"   },
            // (Other CPU status: STEP RUN PROCESSING (SM1596) -> Control/standby CPU STEP RUN PROCESSING (SM1654)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1596",   szAftCnvIL="SM1654"   },
            // RUN/PAUSE detailed information (SM1597) -> CPU STEP RUN PROCESSING information (SM1655)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1597",   szAftCnvIL="SM1655"   },
            // RUN/PAUSE information (SM1600) -> CPU RUN information (SM1680)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1600",   szAftCnvIL="SM1680"   },
            // Interrupt program number during execution (SM1610, SM1611) -> Number of interrupt pointer during interrupt program execution (SM1681, SM1682)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1610",   szAftCnvIL="SM1681"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1611",   szAftCnvIL="SM1682"   },
            // Peripheral device front communication completion (SM1649) -> END information completion (SM1679)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1649",   szAftCnvIL="SM1679"   },
            // Self CPU mode switch (1700) -> CPU operation mode switch information (SM1673)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1700",   szAftCnvIL="SM1673"   },
            // Extension file register switch status (SM1704) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1704",   szAftCnvIL="SM4095"   },
            // Extension file register switch status (SM1708) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1708",   szAftCnvIL="SM4095"   },
            // Flash ROM write count (SM1710) -> Flash ROM write count (SM1660)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1710",   szAftCnvIL="SM1660"   },
            // Self station POWER/ERR LED status (SM1712 to SM1719) -> This station POWER/ERR LED (SD1673)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1712",   szAftCnvIL="SD1673.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1713",   szAftCnvIL="SD1673.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1714",   szAftCnvIL="SD1673.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1715",   szAftCnvIL="SD1673.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1716",   szAftCnvIL="SD1673.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1717",   szAftCnvIL="SD1673.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1718",   szAftCnvIL="SD1673.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1719",   szAftCnvIL="SD1673.7" },
            // Self station slave station POWER/ERR LED status (SM1720 to SM1727) -> This station slave station POWER/ERR LED (SD1673)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1720",   szAftCnvIL="SD1673.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1721",   szAftCnvIL="SD1673.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1722",   szAftCnvIL="SD1673.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1723",   szAftCnvIL="SD1673.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1724",   szAftCnvIL="SD1673.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1725",   szAftCnvIL="SD1673.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1726",   szAftCnvIL="SD1673.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1727",   szAftCnvIL="SD1673.F" },
            // Self station BAT/USER/DISPLAY LED status (SM1728 to SM1735) -> Standby host station BAT/USER/DISPLAY LED status (SD1674)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1728",   szAftCnvIL="SD1674.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1729",   szAftCnvIL="SD1674.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1730",   szAftCnvIL="SD1674.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1731",   szAftCnvIL="SD1674.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1732",   szAftCnvIL="SD1674.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1733",   szAftCnvIL="SD1674.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1734",   szAftCnvIL="SD1674.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1735",   szAftCnvIL="SD1674.7" },
            // Self station slave station BAT/USER/DISPLAY LED status (SM1736 to SM1743) -> Standby host station BAT/USER/DISPLAY LED (SD1674)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1736",   szAftCnvIL="SD1674.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1737",   szAftCnvIL="SD1674.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1738",   szAftCnvIL="SD1674.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1739",   szAftCnvIL="SD1674.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1740",   szAftCnvIL="SD1674.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1741",   szAftCnvIL="SD1674.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1742",   szAftCnvIL="SD1674.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1743",   szAftCnvIL="SD1674.F" },
            // Self station extension unit BAT/INIT LED status (SM1744 to SM1751) -> Standby host station extension unit BAT/INIT LED status (SD1675)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1744",   szAftCnvIL="SD1675.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1745",   szAftCnvIL="SD1675.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1746",   szAftCnvIL="SD1675.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1747",   szAftCnvIL="SD1675.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1748",   szAftCnvIL="SD1675.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1749",   szAftCnvIL="SD1675.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1750",   szAftCnvIL="SD1675.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1751",   szAftCnvIL="SD1675.7" },
            // Self station remote RUN LED status (SM1752 to SM1759) -> Standby host station remote RUN LED status (SD1675)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1752",   szAftCnvIL="SD1675.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1753",   szAftCnvIL="SD1675.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1754",   szAftCnvIL="SD1675.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1755",   szAftCnvIL="SD1675.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1756",   szAftCnvIL="SD1675.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1757",   szAftCnvIL="SD1675.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1758",   szAftCnvIL="SD1675.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1759",   szAftCnvIL="SD1675.F" },
            // Self station extension unit POWER/ERR LED status (SM1760 to SM1775) -> Standby host station extension unit POWER/ERR LED (SD1676)
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1760",   szAftCnvIL="SD1676.0" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1761",   szAftCnvIL="SD1676.1" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1762",   szAftCnvIL="SD1676.2" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1763",   szAftCnvIL="SD1676.3" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1764",   szAftCnvIL="SD1676.4" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1765",   szAftCnvIL="SD1676.5" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1766",   szAftCnvIL="SD1676.6" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1767",   szAftCnvIL="SD1676.7" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1768",   szAftCnvIL="SD1676.8" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1769",   szAftCnvIL="SD1676.9" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1770",   szAftCnvIL="SD1676.A" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1771",   szAftCnvIL="SD1676.B" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1772",   szAftCnvIL="SD1676.C" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1773",   szAftCnvIL="SD1676.D" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1774",   szAftCnvIL="SD1676.E" },
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1775",   szAftCnvIL="SD1676.F" },
            // Extension file register switch status (SM1928) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1928",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1929) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1929",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1948) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1948",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1958) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1958",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1968) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1968",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1978) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1978",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1988) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1988",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM1998) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM1998",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM2008) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM2008",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM2018) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM2018",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM2028) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM2028",   szAftCnvIL="SM4095"    },
            // Extension file register switch status (SM2038) -> Free space save area (row usage range) enable/disable setting (SM4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SM2038",   szAftCnvIL="SM4095"    },
        };

        /// <summary>
        /// Special device conversion table (S - SD) (KLS_LD)
        /// </summary>
        public static OtherDefs.ConvertTable[] SDCnvTable =
        {
            // 0 scan execution time current value (SD235) -> Scan time current value (SD1602)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD235",    szAftCnvIL="SD1602"    },
            // Memory capacity for file register protective setting (SD952) -> Data register protective setting (SD988)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD952",    szAftCnvIL="SD988"     },
            // LD block operation mode setting (SD1435 to SD1458) -> LD block operation mode setting (SD4095)
            // LD blocks are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1435",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1436",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1437",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1438",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1439",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1440",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1441",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1444",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1447",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1448",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1449",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1450",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1451",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1452",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1453",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1454",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1455",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1456",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1457",   szAftCnvIL="SD4095"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1458",   szAftCnvIL="SD4095"    },

            // DO output status status (SD1500, SD1501) -> Output status (SD816, SD817)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1500",   szAftCnvIL="SD816"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1501",   szAftCnvIL="SD817"    },
            // Master/slave station baud rate switch status (SD1506 to SD1508) -> Master station module operating mode (SD820, SD821), Master station baud rate switch status (SD818)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1506",   szAftCnvIL="SD820"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1507",   szAftCnvIL="SD821"    },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1508",   szAftCnvIL="SD818"    },
            // Inter-PMC detailed error (SD1588 to SD1590) -> Self CPU memory specification information
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1588",   szAftCnvIL="SD1643"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1589",   szAftCnvIL="SD1644"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1590",   szAftCnvIL="SD1645"   },
            // Error code (SD1593) -> Self CPU error device/information (SD1647)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1593",   szAftCnvIL="SD1647"   },
            // Other CPU error (SD1595, SD1596) -> Standby CPU error code (SD1653, SD1654)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1595",   szAftCnvIL="SD1653"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1596",   szAftCnvIL="SD1654"   },
            // Location of error occurrence (SD1600, SD1601, SD1602) -> Self CPU error code (SD1648, SD1649, SD1650)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1600",   szAftCnvIL="SD1648"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1601",   szAftCnvIL="SD1649"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1602",   szAftCnvIL="SD1650"   },
            // Interrupt pointer number (SD1610) -> Current interrupt pointer number (SD1681)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1610",   szAftCnvIL="SD1681"   },
            // Step execution error device and number (SD1650) -> STEP RUN error detailed information (SD1680)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1650",   szAftCnvIL="SD1680"   },
            // Self CPU model code (SD1690) -> CPU model code (SD1646)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1690",   szAftCnvIL="SD1646"    },
            // Self CPU mode switch (SD1700) -> CPU operation mode switch information (SD1664)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1700",   szAftCnvIL="SD1664"   },
            // Program area year, month, day, hour, minute, and second information (SD1701 to SD1706) -> Program area year, month, day, hour, minute, and second information (SD4095)
            // Year, month, day, hour, minutes, and seconds of modification date for program area 1 to 16 are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1701",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1702",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1703",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1704",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1705",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1706",   szAftCnvIL="SD4095"   },
            // Flash ROM capacity (SD1707, SD1708) -> Flash ROM capacity  (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1707",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1708",   szAftCnvIL="SD4095"   },
            // Flash ROM write count (SD1709) -> Flash ROM write count (SD1659)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1709",   szAftCnvIL="SD1659"    },
            // Type name/version of program display (SD1710) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1710",   szAftCnvIL="SD4095"    },
            // Flash ROM access file display (SD1711) -> Flash ROM access file display (SD1661)
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1711",   szAftCnvIL="SD1661"   },
            // Memory card type name information (SD1716, SD1718 to SD1725) -> File register block switch instruction setting data (SD4095)
            // File register blocks are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1716",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1718",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1719",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1720",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1721",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1722",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1723",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1724",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1725",   szAftCnvIL="SD4095"   },
            // Memory card capacity information (SD1726 to SD1733) -> Extension file register data size setting (SD4095)
            // Extension file registers are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1726",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1727",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1728",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1729",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1730",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1731",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1732",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1733",   szAftCnvIL="SD4095"   },
            // No. 1 file register use block flag (SD1734) to No. 1 file register use block flag (SD1741) -> File register block switch instruction setting data (SD4095)
            // File register blocks are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1734",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1735",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1736",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1737",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1738",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1739",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1740",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1741",   szAftCnvIL="SD4095"   },
            // Number of file blocks in the extension file register (SD1742) -> Extension file register data size setting (SD4095)
            // Extension file registers are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1742",   szAftCnvIL="SD4095"   },
            // Memory card usage capacity information (in KB) (SD1743 to SD1749) -> File register block switch instruction setting data (SD4095)
            // File register blocks are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1743",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1744",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1745",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1746",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1747",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1748",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1749",   szAftCnvIL="SD4095"   },
            // Macro instruction buffer capacity (SD1750, SD1751) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1750",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1751",   szAftCnvIL="SD4095"   },
            // Macro instruction buffer remaining capacity (SD1752, SD1753) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1752",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1753",   szAftCnvIL="SD4095"   },
            // Macro instruction file number correspondence table (SD1754 to SD1757) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1754",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1755",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1756",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1757",   szAftCnvIL="SD4095"   },
            // Macro instruction file number correspondence table (SD1758, SD1759) -> Multiple CPU setting range (SD4095)
            // Multiple CPU settings are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1758",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1759",   szAftCnvIL="SD4095"   },
            // Macro instruction file number correspondence table (SD1760 to SD1767) -> LD block operation mode setting (SD4095)
            // LD blocks are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1760",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1761",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1762",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1763",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1764",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1765",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1766",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1767",   szAftCnvIL="SD4095"   },
            // Macro instruction file number correspondence table (SD1768 to SD1773) -> Multiple CPU setting range (SD4095)
            // Multiple CPU settings are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1768",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1769",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1770",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1771",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1772",   szAftCnvIL="SD4095"   },
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1773",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD1947) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1947",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD1957) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1957",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD1967) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1967",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD1977) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1977",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD1987) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1987",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD1997) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD1997",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD2007) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD2007",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD2017) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD2017",   szAftCnvIL="SD4095"   },
            // Extension file register data size setting (SD2027) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD2027",   szAftCnvIL="SD4095"  },
            // Extension file register data size setting (SD2037) -> Free space save area (row usage range) enable/disable setting (SD4095)
            // Macro instruction devices are not used in KLS_LD
            new OtherDefs.ConvertTable(){szPreCnvIL="SD2037",   szAftCnvIL="SD4095"  },
        };
    }
}
