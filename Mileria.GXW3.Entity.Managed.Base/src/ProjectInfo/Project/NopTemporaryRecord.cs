namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
  /// <summary>
  /// 貼り付け用NOP策一時記録
  /// </summary>
  public class NopTemporaryRecord
  {
    #region プロパティ
    /// <summary>
    /// Group_ID
    /// </summary>
    private int _groupId;
    /// <summary>
    /// Start GUID
    /// </summary>
    private string _startGUID;
    /// <summary>
    /// Modify GUID
    /// </summary>
    private string _modifyGUID;
    /// <summary>
    /// End GUID
    /// </summary>
    private string _endGUID;
    /// <summary>
    /// Start縦座標
    /// </summary>
    private double _startPos = 0;
    /// <summary>
    /// Modify縦座標
    /// </summary>
    private double _modifyPos = 0;
    /// <summary>
    /// End縦座標
    /// </summary>
    private double _endPos = 0;

		public int GroupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		public string StartGUID
		{
			get { return _startGUID; }
			set { _startGUID = value; }
		}
		public string ModifyGUID
		{
			get { return _modifyGUID; }
			set { _modifyGUID = value; }
		}
		public string EndGUID
		{
			get { return _endGUID; }
			set { _endGUID = value; }
		}
		public double StartPos
		{
			get { return _startPos; }
			set { _startPos = value; }
		}
		public double ModifyPos
		{
			get { return _modifyPos; }
			set { _modifyPos = value; }
		}
		public double EndPos
		{
			get { return _endPos; }
			set { _endPos = value; }
		}
    #endregion
  }
}
