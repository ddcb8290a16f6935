namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Class for registering Ladder Element to Project DB
    /// </summary>
    public class LadderBlock
    {
        /// <summary>
        /// The column name of id
        /// </summary>
        public static string IdColumn = "id";

        /// <summary>
        /// The column name of pos
        /// </summary>
        public static string PosColumn = "pos";

        /// <summary>
        /// The column name of blocktype
        /// </summary>
        public static string BlockTypeColumn = "blocktype";

        /// <summary>
        /// The column name of data
        /// </summary>
        public static string DataColumn = "data";

        /// <summary>
        /// The column name of rowsize
        /// </summary>
        public static string RowSizeColumn = "rowsize";

        /// <summary>
        /// The column name of translated
        /// </summary>
        public static string TranslatedColumn = "translated";

        /// <summary>
        /// Id
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id Id;

        /// <summary>
        /// Ladder Element Position
        /// </summary>
        private double m_Pos;

        /// <summary>
        /// Ladder Element type value.
        /// </summary>
        private int m_BlockType;

        /// <summary>
        /// Ladder Element data
        /// </summary>
        private string m_Data;

        /// <summary>
        /// Ladder Row Size
        /// </summary>
        private int m_RowSize;

        /// <summary>
        /// Defaults to false, as does ConvTarget.
        /// </summary>
        private bool m_Translated;

        private bool m_ConvTarget;

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public double Pos
        {
            set { m_Pos = value; }
            get { return m_Pos; }
        }

        public int BlockType
        {
            set { m_BlockType = value; }
            get { return m_BlockType; }
        }

        /// <summary>
        /// The getter never returns null or empty.
        /// </summary>
        public string Data
        {
            set { m_Data = value; }
            get
            {
                // A null or empty value reads back as this fixed default text, so setting "" does
                // not round-trip.
                if (null == m_Data || "" == m_Data)
                {
                    return "V1:0:cb{fg=fg{dim=0x1}}";
                }
                return m_Data;
            }
        }

        public int RowSize
        {
            set { m_RowSize = value; }
            get { return m_RowSize; }
        }

        public bool Translated
        {
            set { m_Translated = value; }
            get { return m_Translated; }
        }

        public bool ConvTarget
        {
            set { m_ConvTarget = value; }
            get { return m_ConvTarget; }
        }
    }
}
