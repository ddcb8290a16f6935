/*
 * Builds and caches the function auto-complete rows for the body element whose ID Initialize
 * receives. Initialize lists the project's FUN POUs whose safety attribute matches the editing
 * POU, showing each function's return type as its data type. For LD bodies it also adds built-in
 * FUN instructions through MakeInstructionList, skipping names already listed. On its first build
 * it connects three slots on the FB/FUN folder, so that creating, deleting, renaming, re-typing or
 * re-describing a FUN POU nulls the table. InvalidateData also nulls the table and disconnects the
 * slots, so the next Initialize rebuilds and reconnects.
 */
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	using System;
	using System.Drawing;
	using System.Data;
	using Mileria.GXW3.Exception.Managed;
	using Mileria.GXW3.Entity.Managed;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
	using Mileria.GXW3.Entity.Managed.Framework;
	using Mileria.GXW3.Standard.Managed.Globalization;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
	using Mileria.GXW3.ServiceBus.Managed;
	using Mileria.GXW3.HardwareInfo.Managed;
	using System.Collections.Generic;
	using System.Linq;
	using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;


	/// <summary>
	/// プロジェクト依存 自動補完用 ファンクションデータクラス
	/// </summary>
	class ProjectFunctionData : InstructionLabelData
	{
		private bool m_bDisposed = false;
		/// <summary>
		/// Shared by all instances of this class and loaded once from PrgAcFUN.ico; it is a
		/// separate field from the FB data class's icon.
		/// </summary>
		private static Icon m_icon = null;
		private SignalHandler m_sigHandler = new SignalHandler();
		/// <summary>
		/// Zero means no slots are connected; this one ID decides for all three slots whether
		/// Initialize connects them and InvalidateData disconnects them.
		/// </summary>
		private UInt64 m_slotIdFunctionDeleted = 0;
		private UInt64 m_slotIdFunctionCreated = 0;
		private UInt64 m_slotIdFunctionUpdated = 0;
		/// <summary>
		/// Element ID the cached table was built for; together with a non-null table it lets
		/// Initialize skip rebuilding.
		/// </summary>
		private UInt64 ElementId = 0;

		/// <summary>コンストラクタ</summary>
		internal ProjectFunctionData() : base()
		{
			if (m_icon == null)
			{
				// 実行中アセンブリ取得
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

				// イメージへのリソース名を組む
				String resName = this.GetType().Namespace + "._Image.";
				m_icon = new Icon(asm.GetManifestResourceStream(resName + "PrgAcFUN.ico"));
			}
		}


		// IDisposableインターフェイスのDispose()メソッドの実装
		/// <summary>全てのリソースを解放します</summary>
		protected override void Dispose(Boolean disposing)
		{
			// 未解放の場合のみ解放処理を行う
			if (!m_bDisposed)
			{
				// The signal handler is disposed only on an explicit Dispose, not on the finalizer
				// path.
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
			// initData must be a boxed UInt64 element ID.
			UInt64 elementId = (UInt64)initData;

			if (m_dataTable != null)
			{
				if (elementId == this.ElementId)
				{
					return;
				}
			}
			// Created before the SFC zoom check, so in zoom mode an empty table is cached for this
			// ID until a handler nulls it.
			m_dataTable = this.CreateDataTable();

			this.ElementId = elementId;

			// Zoom状態の取得
			Boolean bZoom = false;
			Boolean bSfcZoom = false;
			this.GetSfcZoomMode(elementId, out bZoom, out bSfcZoom);

			// SFCのZoom状態なら自動補完を行わない
			if (bSfcZoom)
			{
				// Also skips the slot connection below.
				return;
			}

			// Projectの取得
			using (EntityProvider entityProvider = new EntityProvider())
			{
				// Maps return type names to the names shown in the data type column; it is
				// disposed once the rows are built.
				using (IDataTypeConverter converter = new DataTypeConverter())
				{
					// POUの安全非安全属性の取得
					uint uiPOUSafety = this.GetPOUSafetyNormalMode(elementId);

					IRoot projectRoot = (IRoot)entityProvider.FindRoot("Project");
					foreach (IElement pou in projectRoot.FindDescendants(Project.Types.FbFunFolder)[0].FindDescendants(Project.Types.FunPou))
					{
						IFunPou funPou = pou as IFunPou;
						if (funPou != null)
						{
							// POUの安全非安全属性とFUNの安全非安全属性 ANDをとって自動補完情報を取得するか判定
							if ((uiPOUSafety & funPou.FunctionMode) != 0)
							{
								// A function is listed when its FunctionMode shares any bit with
								// the editing POU's safety attribute.
								DataRow dRow = m_dataTable.NewRow();
								// Indices 0 to 3 here and the named Icon, Name, DataType and
								// Comment columns in MakeInstructionList write the same table, so
								// both must address the same columns.
								dRow[0] = m_icon;
								dRow[1] = funPou.Name;
								// A return type of "@VOID" shows InstructionDataType; any other
								// name is converted, and if conversion throws Gxw3Exception the
								// raw return type string is shown instead.
								try
								{
									// ユーザー定義名称(@VOID) or 名称
									dRow[2] = ("@VOID" == funPou.FunctionReturnType) ?
										InstructionDataType :
										converter.ConvertNameToDefName(funPou.FunctionReturnType);
								}
								catch (Gxw3Exception)
								{
									// 変換エラー時は戻り値型名をそのまま表示
									dRow[2] = funPou.FunctionReturnType;
								}
								dRow[3] = funPou.Title;
								m_dataTable.Rows.Add(dRow);
							}
						}
					}

					IElement ldBody = null;
					ldBody = entityProvider.FindElement(elementId);
					// Built-in FUN instructions are added only for an LD body.
					if (ldBody != null && Project.Types.LdBody == ldBody.Type)
					{

						IHWInfoProvider hwInfoHelper = null;
						ServiceProvider serviceProvider1 = new ServiceProvider();
						serviceProvider1.ProvideService(out hwInfoHelper);
						List<stBuildinInstructionData> ldFUNData = null;
						hwInfoHelper.GetBuildinInstructionData(out ldFUNData);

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
						includePouKind.Add((int)ProgramPouKind.FUN);
						includeInstructionType.Add((int)InstructionType.Label);
						includeInstructionType.Add((int)InstructionType.StepLabel);
						includeInstructionType.Add((int)InstructionType.Boolean);

						//フィルタ対象抽出
						IEnumerable<stBuildinInstructionData> filterFunData = ldFUNData.Where(x => progFlag == (int)(x.iProgramEnableFlg & progFlag) && includePouKind.Contains(x.iPouKind) && includeInstructionType.Contains(x.iInstructionType));

						// The lazy Where query above runs only when MakeInstructionList iterates
						// it. It keeps entries whose enable flags contain every bit of progFlag,
						// whose POU kind is FUN and whose type is Label, StepLabel or Boolean.
						// Seeding the names with the project functions lets a project function
						// hide a built-in instruction of the same name.
						HashSet<string> instructionNames = new HashSet<string>();
						foreach (DataRow dr in this.m_dataTable.Rows)
						{
							instructionNames.Add(dr[AutoCompleteDataColumns.Name].ToString());
						}
						//入力補完テーブルに記録
						MakeInstructionList(filterFunData, ref instructionNames);
					}

					// Connected once; the handlers only null the table and leave the slots in
					// place until InvalidateData.
					if (m_slotIdFunctionDeleted == 0)
					{
						IElement[] element = projectRoot.FindDescendants(Project.Types.FbFunFolder);
						m_slotIdFunctionDeleted = element[0].Connect(m_sigHandler.CreateSlot(new CallBack(this.InvalidateFunction), Events.Deleted, Project.Types.FunPou));
						m_slotIdFunctionCreated = element[0].Connect(m_sigHandler.CreateSlot(new CallBack(this.InvalidateFunction), Events.Created, Project.Types.FunPou));
						// Updates go through OnUpdated, which invalidates only for some change
						// kinds.
						m_slotIdFunctionUpdated = element[0].Connect(m_sigHandler.CreateSlot(new CallBack(this.OnUpdated), Events.Updated, Project.Types.FunPou));
					}
					return;
				}
			}
		}

		/// <summary>
		/// Renames, return type changes and added descriptions drop the cache; any other update
		/// keeps it. Returns true in every case.
		/// </summary>
		private bool OnUpdated(IElement sender, SignalArgs e)
		{
			// 名称変更
			if (e.ContainsKey("RenameElement"))
			{
				return InvalidateFunction(sender, e);
			}
			// ファンクション命令でファンクション名称がHWデータタイプ名称に変更されていることを
			// 自動補完でも反映
			if (e.ContainsKey("FunctionReturnType"))
			{
				return InvalidateFunction(sender, e);
			}
			// 説明追加
			if (e.ContainsKey("Change_Added_Disp_String"))
			{
				return InvalidateFunction(sender, e);
			}
			return true;
		}

		/// <summary>
		/// Drops the cached rows without disconnecting the slots, so the next Initialize rebuilds
		/// even for the same element ID. Always returns true.
		/// </summary>
		private bool InvalidateFunction(IElement sender, SignalArgs e)
		{
			// 保持している情報を捨てる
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

			// Disconnects only slots that Initialize connected, then zeroes the IDs so that the
			// next Initialize connects new ones.
			if (m_slotIdFunctionDeleted != 0)
			{
				using (EntityProvider entityProvider = new EntityProvider())
				{
					IRoot projectRoot = (IRoot)entityProvider.FindRoot("Project");
					IElement[] element = projectRoot.FindDescendants(Project.Types.FbFunFolder);
					element[0].Disconnect(m_slotIdFunctionDeleted);
					m_slotIdFunctionDeleted = 0;
					element[0].Disconnect(m_slotIdFunctionCreated);
					m_slotIdFunctionCreated = 0;
					element[0].Disconnect(m_slotIdFunctionUpdated);
					m_slotIdFunctionUpdated = 0;
				}
			}
			return;
		}
		/// <summary>
		/// Adds each accepted name to names as it goes, so a name repeated within the input also
		/// yields only its first row.
		/// </summary>
		private void MakeInstructionList(IEnumerable<stBuildinInstructionData> ldFUNData,ref HashSet<string> names)
		{
			foreach (stBuildinInstructionData data in ldFUNData)
			{
				if (!names.Contains(data.szInstructionName))
				{
					names.Add(data.szInstructionName);

					DataRow dRow = m_dataTable.NewRow();
					dRow[AutoCompleteDataColumns.Icon] = m_icon;
					dRow[AutoCompleteDataColumns.Name] = (string)data.szInstructionName;
					// The return type ID becomes a type name, and "@VOID" is replaced by
					// InstructionDataType, as for void project functions.
					string retStr = TypeConverter.ToString(data.iReturnValueTypeId);
					if ("@VOID" == retStr)
					{
						//@VOIDの場合はファンクション命令のデータタイプはUserにその旨を表記する
						retStr = InstructionDataType;
					}
					dRow[AutoCompleteDataColumns.DataType] = retStr;
					dRow[AutoCompleteDataColumns.Comment] = (string)data.szTitle;
					m_dataTable.Rows.Add(dRow);
				}
			}
		}

		/// <summary>PLCデータタイプの変更後処理</summary>
		/// <returns>PLCデータタイプの対象でない場合はfalseを返却<br/>
		/// その際、呼び出し元のPLCデータタイプ命令のリソース開放を行わないこと</returns>
		public override bool AfterChangePlcType()
		{
			// Drops the cache so the next Initialize rebuilds the rows; always returns true.
			if (m_dataTable != null)
			{
				m_dataTable.Clear();
				m_dataTable = null;
			}
			return true;
		}
	}
}
