namespace Recording.BusinessLogicLayer.Function.Online
{
    /// <summary>保存パス: where a read recording was put on the computer (kept as JSON until it is copied).</summary>
    internal class WriteFilePathes
    {
        public string SavePath { get; set; }

        public string TemporalySavePath { get; set; }
    }
}
