namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Class for registering ST Element to Project DB
    /// </summary>
    public class StBlock
    {
        /// <summary>
        /// The column name of id
        /// </summary>
        public static string IdColumn = "id";

        /// <summary>
        /// The column name of Data
        /// </summary>
        public static string DataColumn = "data";

        /// <summary>
        /// Id
        /// </summary>
        private Domain.Managed.Lang.Id m_Id;
        
        /// <summary>
        /// St Data
        /// </summary>
        private string m_Data;

        /// <summary>
        /// Id
        /// </summary>
        public Domain.Managed.Lang.Id Id
        {
            // Null until set.
            set { m_Id = value; }
            get { return m_Id; }
        }

        /// <summary>
        /// St Data
        /// </summary>
        public string Data
        {
            // Null until set. Unlike LadderBlock.Data, null or empty is returned as is, with no
            // fallback text.
            set { m_Data = value; }
            get { return m_Data; }
        }
    }
}
