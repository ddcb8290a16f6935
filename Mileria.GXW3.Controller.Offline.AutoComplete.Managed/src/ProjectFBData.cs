/*
 * Builds and caches the function block auto-complete rows for the body element whose ID Initialize
 * receives, and drops that cache when the project or its settings change. Initialize fills
 * m_dataTable from the project's FB POUs. For LD bodies only, it then adds unit FB intellisense
 * entries and built-in FB instructions, skipping names already listed. On its first build it
 * connects three signal slots on the FB/FUN folder, so that creating, deleting, renaming or
 * re-describing an FB POU nulls the table. InvalidateData also nulls the table and disconnects
 * those slots, so the next Initialize rebuilds the rows and reconnects.
 */
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	using System;
	using System.Drawing;
	using System.Data.Common;
	using Mileria.GXW3.Exception.Managed;
	using Mileria.GXW3.Entity.Managed;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
	using Mileria.GXW3.Entity.Managed.Framework;
	using Mileria.GXW3.Standard.Managed.Globalization;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
	using Mileria.GXW3.ServiceBus.Managed;
	using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
	using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
	using Mileria.GXW3.HardwareInfo.Managed;
	using Mileria.GXW3.Controller.ReferenceData.Managed;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;



	/// <summary>
	/// プロジェクト依存 自動補完用 FBデータクラス
	/// </summary>
	class ProjectFBData : InstructionLabelData
	{
		private bool m_bDisposed = false;
		/// <summary>
		/// Shared by every instance and loaded from PrgAcFB.ico by the first constructor; every row
		/// stores this same Icon object.
		/// </summary>
		private static Icon m_icon = null;
		private SignalHandler m_sigHandler = new SignalHandler();
		/// <summary>
		/// Zero means no slots are connected; Initialize and InvalidateData both test this one ID
		/// on behalf of all three slots.
		/// </summary>
		private UInt64 m_slotIdFBDeleted = 0;
		private UInt64 m_slotIdFBCreated = 0;
		private UInt64 m_slotIdFBUpdated = 0;
		const String fbDataType = "FB";
		const String unitFbDataType = "UnitFB";
		/// <summary>
		/// Element ID the current m_dataTable was built for; together with a non-null table it lets
		/// Initialize skip rebuilding.
		/// </summary>
		private UInt64 ElementId = 0;

		/// <summary>コンストラクタ</summary>
		internal ProjectFBData() : base()
		{
			if (m_icon == null)
			{
				// 実行中アセンブリ取得
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

				// イメージへのリソース名を組む
				String resName = this.GetType().Namespace + "._Image.";
				// The resource name is this type's namespace plus "._Image.PrgAcFB.ico", so the
				// icon must be embedded under that path.
				m_icon = new Icon(asm.GetManifestResourceStream(resName + "PrgAcFB.ico"));
			}
		}


		// IDisposableインターフェイスのDispose()メソッドの実装
		/// <summary>全てのリソースを解放します</summary>
		protected override void Dispose(Boolean disposing)
		{
			// 未解放の場合のみ解放処理を行う
			if (!m_bDisposed)
			{
				// The signal handler is released only on an explicit Dispose; on the finalizer
				// path (disposing false) only the flag is set.
				if (disposing && m_sigHandler != null)
				{
					m_sigHandler.Dispose();
					m_sigHandler = null;
				}

				// dispose完了済みフラグをオン
				m_bDisposed = true;
			}

			base.Dispose(disposing);
		}

		/// <summary>初期化する</summary>
		/// <param name="subType">サブタイプ</param>
		/// <param name="initData">初期化データ（Body/SFCBody要素のID、POU要素のID）</param>
		public override void Initialize(object subType, Object initData)
		{
			// initData must be a boxed UInt64 element ID, otherwise this unboxing throws
			// InvalidCastException.
			UInt64 elementId = (UInt64)initData;

			if (m_dataTable != null)
			{
				// Cache hit: the table exists and was built for this same element. A handler that
				// nulled m_dataTable forces a rebuild even for an unchanged ID.
				if (elementId == this.ElementId)
				{
					return;
				}
			}
			// The new, empty table is assigned before the SFC zoom check, so in zoom mode an empty
			// table stays cached for this ID and later calls for it return at once.
			m_dataTable = this.CreateDataTable();

			this.ElementId = elementId;

			// Zoom状態の取得
			Boolean bZoom = false;
			Boolean bSfcZoom = false;
			this.GetSfcZoomMode(elementId, out bZoom, out bSfcZoom);

			// SFCのZoom状態なら自動補完を行わない
			if (bSfcZoom)
			{
				// Returning here also skips the slot connection below, so the slots stay
				// unconnected until a call made outside SFC zoom.
				return;
			}

			// Projectの取得
			using (EntityProvider entityProvider = new EntityProvider())
			{
				// POUの安全非安全属性の取得
				uint uiPOUSafety = this.GetPOUSafetyNormalMode(elementId);

				IRoot projectRoot = (IRoot)entityProvider.FindRoot("Project");
				// Requires at least one FB/FUN folder; only the first one found is searched for FB
				// POUs.
				foreach (IElement pou in projectRoot.FindDescendants(Project.Types.FbFunFolder)[0].FindDescendants(Project.Types.FbPou))
				{
					IFbPou fbPou = pou as IFbPou;
					if (fbPou != null)
					{
						// POUの安全非安全属性とFBの安全非安全属性 ANDをとって自動補完情報を取得するか判定
						if ((uiPOUSafety & fbPou.FunctionMode) != 0)
						{
							// An FB is listed when its FunctionMode shares any bit with the
							// editing POU's safety attribute, e.g. masks 0b01 and 0b11 give 0b01
							// and pass, 0b01 and 0b10 give 0 and are skipped.
							DataRow dRow = m_dataTable.NewRow();
							dRow[AutoCompleteDataColumns.Icon] = m_icon;
							dRow[AutoCompleteDataColumns.Name] = fbPou.Name;
							dRow[AutoCompleteDataColumns.DataType] = fbDataType;
							dRow[AutoCompleteDataColumns.Comment] = fbPou.Title;
							m_dataTable.Rows.Add(dRow);
						}
					}
				}

				IElement fbBody = null;
				fbBody = entityProvider.FindElement(elementId);
				// Unit FBs and built-in instructions are added only for an LD body; other body
				// types get project FB POUs alone.
				if (fbBody != null && Project.Types.LdBody == fbBody.Type)
				{
					ServiceProvider serviceProvider = new ServiceProvider();
					IUnitFBController unitFBController = null;
					serviceProvider.ProvideService(out unitFBController);
					List<IntellisenseData> intelllisenseDatas = new List<IntellisenseData>();
					unitFBController.GetIntellisense(out intelllisenseDatas);
					// Seeded with the names already in the table, so the earliest source wins on a
					// duplicate name: project FBs over unit FBs, and unit FBs over built-in
					// instructions.
					HashSet<string> instructionNames = new HashSet<string>();
					foreach (DataRow dr in this.m_dataTable.Rows)
					{
						instructionNames.Add(dr[AutoCompleteDataColumns.Name].ToString());
					}
					foreach (IntellisenseData iData in intelllisenseDatas)
					{
						if (!instructionNames.Contains(iData.strElementName))
						{
							instructionNames.Add(iData.strElementName);
							DataRow dRow = m_dataTable.NewRow();
							dRow[AutoCompleteDataColumns.Icon] = m_icon;
							dRow[AutoCompleteDataColumns.Name] = iData.strElementName;
							// Unit FB rows are tagged "UnitFB" rather than "FB" to tell them apart
							// in the data type column.
							dRow[AutoCompleteDataColumns.DataType] = unitFbDataType;
							dRow[AutoCompleteDataColumns.Comment] = iData.strOverView;
							m_dataTable.Rows.Add(dRow);
						}
					}

					IHWInfoProvider hwInfoHelper = null;
					ServiceProvider serviceProvider1 = new ServiceProvider();
					serviceProvider1.ProvideService(out hwInfoHelper);
					List<stBuildinInstructionData> ldFBData = null;
					hwInfoHelper.GetBuildinInstructionData(out ldFBData);
					//プログラム属性
					int progFlag = (int)ProgramEnableFlg.MnrUser;
					// 安全非安全判定
					if ((uiPOUSafety & (uint)FunctionMode.Safety) != 0)
					{
						// 安全の場合のパターン判定
						progFlag = (int)ProgramEnableFlg.Safety;
					}
					//データ取得対象のPOU, 命令
					HashSet<int> includePouKind = new HashSet<int>();
					HashSet<int> includeInstructionType = new HashSet<int>();
					includePouKind.Add((int)ProgramPouKind.FB);
					includeInstructionType.Add((int)InstructionType.Label);
					includeInstructionType.Add((int)InstructionType.StepLabel);
					includeInstructionType.Add((int)InstructionType.Boolean);

					// An entry passes only if every bit of progFlag is set in its enable flags.
					// progFlag is MnrUser, or Safety when the POU has the Safety bit. With
					// progFlag 0b0010, flags 0b0110 pass (AND gives 0b0010) and flags 0b0100 fail
					// (AND gives 0). The entry must also be of FB kind and of the Label, StepLabel
					// or Boolean type.
					foreach (stBuildinInstructionData data in ldFBData.Where(x => progFlag == (int)(x.iProgramEnableFlg & progFlag) && includePouKind.Contains(x.iPouKind) && includeInstructionType.Contains(x.iInstructionType)))
					{
						if (!instructionNames.Contains(data.szInstructionName))
						{
							instructionNames.Add(data.szInstructionName);
							DataRow dRow = m_dataTable.NewRow();
							dRow[AutoCompleteDataColumns.Icon] = m_icon;
							dRow[AutoCompleteDataColumns.Name] = (string)data.szInstructionName;
							dRow[AutoCompleteDataColumns.DataType] = fbDataType;
							dRow[AutoCompleteDataColumns.Comment] = (string)data.szTitle;
							m_dataTable.Rows.Add(dRow);
						}
					}
				}


				// Connected once; the handlers only null the table, so the slots stay connected
				// across rebuilds until InvalidateData disconnects them.
				if (m_slotIdFBDeleted == 0)
				{
					IElement[] element = projectRoot.FindDescendants(Project.Types.FbFunFolder);
					// Creating or deleting an FB POU discards the whole table; updates go through
					// OnUpdated, which filters by change kind.
					m_slotIdFBDeleted = element[0].Connect(m_sigHandler.CreateSlot(new CallBack(this.InvalidateFB), Events.Deleted, Project.Types.FbPou));
					m_slotIdFBCreated = element[0].Connect(m_sigHandler.CreateSlot(new CallBack(this.InvalidateFB), Events.Created, Project.Types.FbPou));
					m_slotIdFBUpdated = element[0].Connect(m_sigHandler.CreateSlot(new CallBack(this.OnUpdated), Events.Updated, Project.Types.FbPou));
				}
			}
		}

		/// <summary>
		/// Only renames and added descriptions invalidate the cache; any other update keeps it.
		/// Returns true in every case.
		/// </summary>
		private bool OnUpdated(IElement sender, SignalArgs e)
		{
			// 名称変更

			if (e.ContainsKey("RenameElement"))
			{
				return InvalidateFB(sender, e);
			}
			// 説明追加
			if (e.ContainsKey("Change_Added_Disp_String"))
			{
				return InvalidateFB(sender, e);
			}

			return true;
		}

		/// <summary>
		/// Drops the cached rows without touching the slots, so the next Initialize rebuilds even
		/// for the same element ID. Always returns true.
		/// </summary>
		private bool InvalidateFB(IElement sender, SignalArgs e)
		{
			// 保持している情報を捨てる
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}
			return true;
		}

		/// <summary>PLCデータタイプの変更後処理</summary>
		/// <returns>PLCデータタイプの対象でない場合はfalseを返却<br/>
		/// その際、呼び出し元のPLCデータタイプ命令のリソース開放を行わないこと</returns>
		public override bool AfterChangePlcType()
		{
			// Drops the cache so the next Initialize rebuilds the rows; true is returned in every
			// case.
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}
			return true;
		}

		/// <summary>データの再生成</summary>
		public override void InvalidateData()
		{
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}

			// Disconnects only slots that Initialize connected, and zeroes the IDs so that the
			// next Initialize connects fresh ones.
			if (m_slotIdFBDeleted != 0)
			{
				using (EntityProvider entityProvider = new EntityProvider())
				{
					IRoot projectRoot = (IRoot)entityProvider.FindRoot("Project");
					IElement[] element = projectRoot.FindDescendants(Project.Types.FbFunFolder);
					element[0].Disconnect(m_slotIdFBDeleted);
					m_slotIdFBDeleted = 0;
					element[0].Disconnect(m_slotIdFBCreated);
					m_slotIdFBCreated = 0;
					element[0].Disconnect(m_slotIdFBUpdated);
					m_slotIdFBUpdated = 0;
				}
			}
			return;
		}

		/// <summary>ユニットFBの更新後処理</summary>
		/// <returns>ユニットFBの対象でない場合falseを返却<br/>
		/// その際、呼び出し元のユニットFB命令のリソース開放を行わないこと</returns>
		public override bool OnUpdatedUnitFB()
		{
			// Drops the cache so that unit FB rows are fetched again from the unit FB controller
			// on the next Initialize; always returns true.
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}
			return true;
		}

		/// <summary>パーツ選択の更新後処理</summary>
		/// <returns>パーツ選択の対象でない場合はfalseを返却<br/>
		/// その際、呼び出し元のパーツ選択命令のリソース開放を行わないこと</returns>
		public override bool OnUpdatedPartsSelection()
		{
			// Likewise drops the cache for a rebuild; always returns true.
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}
			return true;
		}

	}
}
