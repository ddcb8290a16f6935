/*
 * Gathers one recording unit's status, setting, operation and file server areas and turns them
 * into the strings and flags a monitor screen shows. The owner reads the multi-unit status,
 * setting and operation buffers and passes them to Update, where each area takes its own slice.
 * The file server area is fed separately through UpdateFileserverSaveArea. The properties derive
 * their display values on each get and use the placeholder text UI_00000013 when a value does not
 * apply. The write methods forward to the operation area.
 */
using Recording.BusinessLogicLayer.ModelData.Online.Monitor;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.Properties;
using System.Collections.Generic;
using System.Globalization;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
	/// <summary>RecordingSettingMonitorDataクラスのモデルデータ</summary>
	internal class RecordingSettingMonitorData
	{
		#region フィールド
		/// <summary>RecordingStatusAreaクラスのインスタンス</summary>
		private readonly RecordingStatusArea			statusArea;

		/// <summary>RecordingSettingAreaクラスのインスタンス</summary>
		private readonly RecordingSettingArea			settingArea;

		/// <summary>RecordingOperationAreaクラスのインスタンス</summary>
		private readonly RecordingOperationArea		operationArea;

		/// <summary>ファイルサーバ保存エリアのバッファメモリのデータ</summary>
		private readonly RecordingFileserverSaveArea	fileserverArea;
		#endregion

		/// <summary>No.プロパティ</summary>
		public	string	Number			{	get;	private set;	}

		#region プロパティ
#region Detail
		/// <summary>記録期間</summary>
		public	string	StoringPeriod
		{
			get
			{
				// The period from the setting area is shown only when the status area allows it;
				// otherwise the placeholder is returned.
				if (this.statusArea.IsStoringPeriodDisplayed())
				{
					return	settingArea.StoringPeriodString;
				}
				else
				{
					return	UIResources.UI_00000013;
				}
			}
		}
		#endregion

		#region Storing
		/// <summary>録画一括記録モード</summary>
		public	string	Mode
		{
			get
			{
				return	operationArea.Mode;
			}
		}

		/// <summary>MonitorData のモデルデータ</summary>
		public	RecordingStatusMonitorData	MonitorData
		{
			get
			{
				// A new snapshot object is built on every get, so later Updates do not change
				// snapshots already handed out.
				return	new RecordingStatusMonitorData()
				{
					Number			= this.Number,
					RecordingStatus	= statusArea.StatusString,
					ErrorStatus		= statusArea.ErrorStatusString,
					StoringPeriod	= this.StoringPeriod,
					StorablePeriod	= statusArea.StorablePeriodString,
				};
			}
		}

		/// <summary>画面下部 Detail 部分の値コレクションを取得します</summary>
		public	List<string>	DetailData
		{
			get
			{
				// Each get builds a new list from the status area's current values, with the
				// entries in this order.
				return	new List<string>
				{
					statusArea.RecordingStartTriggerCount,
					statusArea.InvalidRecordingStartTriggerCount,
					statusArea.FileStoringTriggerCount,
					statusArea.InvalidFileStoringTriggerCount,
					statusArea.FileStoringCount,
					statusArea.StoringSize,
					statusArea.StoringPeriod
				};
			}
		}

		/// <summary>画面下部 Storing 部分の値コレクションを取得します</summary>
		public	List<string>	StoringData
		{
			get
			{
				return	new List<string>
				{
					statusArea.AccumlateStatus,
					this.Mode,
					this.Path,
					this.FileserverPath
				};
			}
		}

		/// <summary>記録先(フォルダパス)を返却します</summary>
		public	string	Path
		{
			get
			{
				return	statusArea.Path;
			}
		}

		/// <summary>記録先(フォルダパス) (ファイルサーバの場合のみ値を持つ)を返却します</summary>
		public	string	FileserverPath
		{
			get
			{
				// The folder path text applies only when the setting area's save location is the
				// file server.
				if (this.IsSaveLocationToFileServer())
				{
					return	fileserverArea.FileserverPath;
				}
				else
				{
					return	UIResources.UI_00000013;
				}
			}
		}
		#endregion

		#region ボタン表示状態判定プロパティ
		/// <summary>録画スタートボタン有効か否か</summary>
		public	bool	CanStart
		{
			get
			{
				// Start is offered only while the unit is stopped.
				return	RecordingStatusArea.RecordingStatus.Stop == this.statusArea.Status;
			}
		}

		/// <summary>録画ストップボタン有効か否か</summary>
		public	bool	CanStop
		{
			get
			{
				// Stop is offered in every status except stopped and in preparation.
				return	(RecordingStatusArea.RecordingStatus.Stop != this.statusArea.Status &&
						RecordingStatusArea.RecordingStatus.InPreparation != this.statusArea.Status);
			}
		}

		/// <summary>録画セーブボタン有効か否か</summary>
		public	bool	CanSave
		{
			get
			{
				// Save needs the same statuses as stop, and accumulated status data must also
				// exist.
				return	(RecordingStatusArea.RecordingStatus.Stop			!= this.statusArea.Status &&
						RecordingStatusArea.RecordingStatus.InPreparation	!= this.statusArea.Status &&
						statusArea.IsAccumlateStatusDataExist);
			}
		}
		#endregion
		#endregion

		#region 状態判定メソッド
		/// <summary>記録可能期間をオーバーしているかを判定します</summary>
		/// <returns>超過している:true,　超過していない:false</returns>
		internal	bool	IsOverStorablePeriod()
		{
			// Without a displayed period or accumulated status data there is nothing valid to
			// compare, so the check reports no overrun.
			if (!this.statusArea.IsStoringPeriodDisplayed() ||
				!this.statusArea.IsAccumlateStatusDataExist)
			{
				// 記録期間が表示されていなければ、判定を行わない
				// または、蓄積状態のデータを取得していなかったら
				return	false;
			}

			// Compares the configured period from the setting area with the storable period value
			// from the status area; equal values do not count as over.
			return	this.settingArea.StoringPeriod > this.statusArea.StorablePeriodValue;
		}


		/// <summary>エラー状態か</summary>
		/// <returns>エラーの場合:true,　それ以外:false</returns>
		internal	bool	IsError()
		{
			// Any error status other than None counts as an error, with both values compared as
			// unsigned numbers.
			return (uint)RecordingStatusArea.RecordingErrorStatus.None != (uint)statusArea.ErrorStatus;
		}


		/// <summary>保存場所が「SDメモリーカード」かを判定します</summary>
		/// <returns>SDメモリーカード:true, それ以外:false</returns>
		internal	bool	IsSaveLocationToSDMemoryCard()
		{
			return	settingArea.IsSaveLocationToSDMemoryCard();
		}

		/// <summary>保存場所が「FileServer」かを判定します</summary>
		/// <returns>FileServer:true, それ以外:false</returns>
		internal	bool	IsSaveLocationToFileServer()
		{
			return	this.settingArea.IsSaveLocationToFileServer();
		}

		/// <summary>ファイルサーバパスの取得が必要かを判定します。</summary>
		/// <returns>取得が必要である:true,　不要である:false</returns>
		internal	bool	IsNeedFileserverPath()
		{
			// Because && short-circuits, the last path is recorded and compared only while the
			// location is the file server. Each new status path then gives true once, and
			// repeating the call with the same path gives false.
			return	this.settingArea.IsSaveLocationToFileServer() &&
					this.fileserverArea.IsChangeLastSavePath( this.statusArea.Path );
		}
		#endregion

		/// <summary>RecordingSettingMonitorDataクラスのコンストラクター</summary>
		/// <param name="index">モニタリングデータのインデックス</param>
		public	RecordingSettingMonitorData(uint index)
		{
			// The three areas share the unit index, which sets each one's slice offset; the file
			// server area takes a per-unit buffer and so needs no index.
			this.statusArea		= new RecordingStatusArea( index );
			this.settingArea	= new RecordingSettingArea( index );
			this.operationArea	= new RecordingOperationArea( index );
			this.fileserverArea	= new RecordingFileserverSaveArea();

			// The displayed number is one-based, so index 0 gives "1".
			this.Number			= ( ( index + 1 ) * 1 ).ToString( CultureInfo.InvariantCulture );
		}

		/// <summary>バッファメモリからデータを受け取る形で、データを更新します</summary>
		/// <param name="status">録画状態エリアのバッファメモリのデータ</param>
		/// <param name="setting">録画設定エリアのバッファメモリのデータ</param>
		/// <param name="operation">録画操作エリアのバッファメモリのデータ</param>
		internal	void	Update(ulong[] status, ulong[] setting, ulong[] operation)
		{
			// Each array must be the full multi-unit buffer, because each area copies from its own
			// offset.
			this.statusArea.Update(status);
			this.settingArea.Update(setting);
			this.operationArea.Update(operation);
		}

		/// <summary>ファイル記録を実行します。</summary>
		internal	bool	ExecuteFileStoring()
		{
			return	this.operationArea.ExecuteFileStoring();
		}

		/// <summary>モード変更を実行します。</summary>
		/// <param name="writeValue">モード</param>
		internal	bool	ChangeMode(ulong writeValue)
		{
			return	this.operationArea.ChangeMode(writeValue);
		}

		/// <summary>ファイルサーバ保存エリアのバッファメモリのデータを更新します</summary>
		/// <param name="fileserver">ファイルサーバ保存エリアのバッファメモリのデータ</param>
		internal	void	UpdateFileserverSaveArea(ulong[] fileserver)
		{
			// Expects one unit's file server buffer of at least 160 words, because the area copies
			// from offset 0.
			this.fileserverArea.Update( fileserver );
		}
	}
}
