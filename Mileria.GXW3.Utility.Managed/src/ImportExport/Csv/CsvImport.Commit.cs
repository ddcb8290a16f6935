using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    public partial class CsvImport
    {
        /// <summary>
        /// CommitLadderImport method: completes what PrepareLadderImport opened (the counterpart of
        /// RollbackLadderImport once the converted ladder is kept)
        /// </summary>
        /// <returns>Execution result</returns>
        public bool CommitLadderImport()
        {
            ILdBody body = this.Body as ILdBody;
            if (null == body)
            {
                return false;
            }

            // The ladder storage is committed first and the MIL storage second, the same order in
            // which they were prepared.
            if (false == CommitLadderStorage(body))
            {
                return false;
            }

            return CommitMilStorage(body);
        }
    }
}
