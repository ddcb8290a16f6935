
namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
	/// <summary>RecordingStatusMonitorDataクラスのモデルデータ</summary>
	internal class RecordingStatusMonitorData
	{
		/// <summary>録画ユニット番号</summary>
		public	string	Number			{get; set;}

		/// <summary>録画状態</summary>
		public	string	RecordingStatus	{get; set;}

		/// <summary>エラー状態</summary>
		public	string	ErrorStatus		{get; set;}

		/// <summary>録画期間</summary>
		public	string	StoringPeriod	{get; set;}

		/// <summary>録画可能期間</summary>
		public	string	StorablePeriod	{get; set;}
	}
}  //end of namespace
