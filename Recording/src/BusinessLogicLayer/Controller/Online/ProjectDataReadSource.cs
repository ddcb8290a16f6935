namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>プロジェクトデータ読出し元の指定 (saved as PRJSRC.json in the work area).</summary>
    internal class ProjectDataReadSource
    {
        /// <summary>The project data is read with the recordings.</summary>
        public bool Specification { get; set; }
    }
}
