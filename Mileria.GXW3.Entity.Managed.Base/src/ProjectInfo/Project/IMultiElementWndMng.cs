namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Manages the window for edit multi-element.
    /// 
    /// Provides methods of controlling or acquiring the variable value displayed in multi element screen.
    /// </summary>
    public interface IMultiElementWndMng : IProjectData
    {
        /// <summary>
        /// Acquires column width for match entry in multiple item view matching the declaration name string and column number.
        /// </summary>
        /// <param name="szDeclName">Declaration name string</param>
        /// <param name="iColNo">Column number</param>
        /// <param name="iColWidth">Column width</param>
        void GetColWidth(string szDeclName, int iColNo, ref int iColWidth);

        /// <summary>
        /// Preserves default column with in multiple item view.
        /// </summary>
        /// <param name="iDefaultWidth">Default width</param>
        void SetDefaultColWidth(int iDefaultWidth);

        /// <summary>
        /// Storage column width for match entry in multiple item view matching the declaration name string and column number.
        /// </summary>
        /// <param name="szDeclName">Declaration name string</param>
        /// <param name="iColNo">Column number</param>
        /// <param name="iColWidth">Column width</param>
        void SetColWidth(string szDeclName, int iColNo, int iColWidth);
    }
}
