/*
 * Reads and writes the setting nodes of parameter elements in the entity tree for the work
 * windows. ConnectEntity looks up one element by ID and optional child name and keeps it. Each
 * instance GetEditingValue_/SetEditingValue_ pair then builds a new intermediate object of the
 * matching kind, fills it from that element or writes it to the element for one node ID, and
 * returns the ParamErr code. The static helpers ignore the stored element and look elements up
 * again on every call, returning false or a default value when a step fails. The
 * CreateIntParamData_ methods only wrap a value in ParamEventArgs, and event slots connected to
 * the stored element are tracked so that reconnecting can disconnect them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.IO;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	#region EntityAccessor
	public partial class EntityAccessor
	{
		/// <summary>
		/// Zero until the first successful ConnectEntity. Later failed connects keep the last good
		/// ID here even though the element field has been set to null.
		/// </summary>
		ulong m_llElementID = 0;
		/// <summary>
		/// Null until the first successful connect. Null or empty means the element itself was
		/// connected, not one of its children.
		/// </summary>
		String m_szChildElementName;
		/// <summary>
		/// Root name used by every project-side FindRoot and FindFirstElement call in this class.
		/// Because it is public and static, all accessors share the one value.
		/// </summary>
		public static String ProjectRootName = "Project";
		/// <summary>
		/// Root name for the product side of the entity tree. GetUnitSupport and GetProfileUnitInfo
		/// search under it instead of the project root.
		/// </summary>
		public static String ProductRootName = "Product";
		/// <summary>
		/// The element that every instance accessor reads and writes. It is null before
		/// ConnectEntity and after a failed connect. Apart from RegistEventHandler, instance
		/// methods dereference it without a check, so they need a successful connect first.
		/// </summary>
		IParameterInfo m_IParameterElement = null;
		/// <summary>
		/// Builds the slot objects that RegistEventHandler hands to the connected element.
		/// </summary>
		private SignalHandler m_signalHandler = new SignalHandler();
		/// <summary>
		/// Slot IDs returned by Connect, in registration order. RemoveEventHandler walks this list
		/// to disconnect them, and ConnectEntity empties it after a successful reconnect.
		/// </summary>
		private List<ulong> m_slotIdList = new List<ulong>();

		#region constructor
		/// <summary>
		/// Leaves the accessor unconnected. ConnectEntity must succeed before any instance accessor
		/// that touches the element is called.
		/// </summary>
		public EntityAccessor()
		{
		}
		#endregion

		#region ConnectEntity
		/// <summary>
		/// Returns true only when SearchElement finds a parameter element for the pair. For
		/// example, a successful connect to ID 100 followed by a failed connect to ID 200 leaves
		/// the element null while ConnectElementID still reports 100.
		/// </summary>
		public bool ConnectEntity(ulong llElementID, String szChildElementName)
		{
			// The ID and name fields are only updated when the search succeeds. A failed connect
			// leaves no element connected.
			IParameterInfo newElement = SearchElement(llElementID, szChildElementName);
			// Slot IDs from an earlier connection belong to the old element, so once the new one
			// is found they are disconnected from it, and the list is reset below. Handlers must
			// be registered again after reconnecting.
			if (newElement != null && m_IParameterElement != null)
			{
				// This runs while m_IParameterElement still refers to the old element, because
				// RemoveEventHandler disconnects through that field. If the assignment below came
				// first, the old slot IDs would be sent to the new element.
				RemoveEventHandler();
			}
			m_IParameterElement = newElement;
			if (m_IParameterElement == null) return false;

			// Both values are recorded only after the null check above, so they always describe
			// the element that is now connected.
			m_llElementID = llElementID;
			m_szChildElementName = szChildElementName;

			m_slotIdList.Clear();

			return true;
		}
		#endregion

		#region PublicMethod
		#region ConnectElementID
		/// <summary>
		/// Reports the ID from the last successful ConnectEntity. It does not show whether an
		/// element is connected right now.
		/// </summary>
		public ulong ConnectElementID
		{
			get { return m_llElementID; }
		}
		#endregion

		#region ConnectChildElementName
		/// <summary>
		/// Empty or null when the element itself was connected rather than a named child.
		/// </summary>
		public string ConnectChildElementName
		{
			get { return m_szChildElementName; }
		}
		#endregion
		#endregion

		#region PrivateMethod

		#region EntityAccess
		/// <summary>
		/// Finds the element by ID. If a child name is given, it returns that child instead. Null
		/// means the element or child does not exist, or is not a parameter element.
		/// </summary>
		private static IParameterInfo SearchElement(ulong llElementID, String szChildElementName)
		{
            // Both locals start as null, so every path that fails to find or cast an element
            // returns null.
            IParameterInfo ParamInfo = null;
            IElement element = null;
            // The provider is disposed once the lookup is done. The returned element is used after
            // that point.
            using (EntityProvider provider = new EntityProvider())
            {
                // FindElement resolves the ID across the whole entity tree, so the caller does not
                // need to know where the element sits.
                element = provider.FindElement(llElementID);
            }
            // A missing ID stops here, before any child lookup is tried.
            if (element == null) return null;

            // A null or empty child name means the element itself is the target.
            if (String.IsNullOrEmpty(szChildElementName))
            {
                // The as cast turns an element of another interface into null instead of throwing,
                // so a wrong element type looks the same to the caller as a missing one.
                ParamInfo = element as IParameterInfo;
            }
            else
            {
                // The search switches to the named child of the element found by ID. Only that
                // child is cast below, not the parent.
                element = element.FindChild(szChildElementName);
                // If FindChild gives null, the cast also gives null, and the caller cannot tell a
                // missing child from a missing parent.
                ParamInfo = element as IParameterInfo;
            }

            return ParamInfo;
        }

		/// <summary>
		/// Shared read path for the static helpers. Any failure along the way, from lookup to read
		/// to convert, gives false and leaves data unchanged.
		/// </summary>
		private static bool GetEditingValue_Boolean(ulong elemId, String childName, uint nodeID, ref bool data)
		{
			// The element is looked up again on every call, so these static helpers never depend
			// on or change a connected accessor.
			IParameterInfo parameterInfo = SearchElement(elemId, childName);
			if (parameterInfo == null) return false;

			// A new Bool intermediate object is filled by GetParameterData. Nothing from an
			// earlier call is reused.
			CGCParam_IntermediateParam_Bool intermediateData = new CGCParam_IntermediateParam_Bool();
			// The ParamErr code is compared and then dropped, so callers only see false, whatever
			// the code was.
			if (ParamErr.Success != parameterInfo.GetParameterData(nodeID, intermediateData)) return false;

			if (ParamErr.Success != intermediateData.GetCondition(ref data)) return false;

			return true;
		}

		/// <summary>
		/// The value goes into the intermediate object first, and only then is the object written
		/// to the node. A failed conversion never reaches the element.
		/// </summary>
		private static bool SetEditingValue_Boolean(ulong elemId, String childName, uint nodeID, ref bool data)
		{
			// dwResult starts at SysError and is replaced at each step. Any code other than
			// Success ends the call with false.
			uint dwResult = ParamErr.SysError;
			IParameterInfo controlDevice = SearchElement(elemId, childName);
			if (controlDevice == null) return false;

			CGCParam_IntermediateParam_Bool intermediateData = new CGCParam_IntermediateParam_Bool();
			// The value is converted into the intermediate object before anything is written. A
			// conversion error stops the call while the node still holds its old value.
			dwResult = intermediateData.SetCondition(data);
			if (dwResult != ParamErr.Success) return false;

			// The only step that changes the element. It runs only after the lookup and the
			// conversion have both succeeded.
			dwResult = controlDevice.SetParameterData(nodeID, intermediateData);
			if (dwResult != ParamErr.Success) return false;

			return true;
		}

		/// <summary>
		/// Static, bool-returning form of the unsigned read. It looks the element up by ID and
		/// child name on each call, so it works without ConnectEntity. LoadModeSetting reads
		/// through it.
		/// </summary>
		public static bool GetEditingValue_UInteger(ulong elemId, String childName, uint dwNodeID, ref uint dwData)
		{
			IParameterInfo parameterInfo = SearchElement(elemId, childName);
			if (parameterInfo == null) return false;

			// A new unsigned intermediate object receives the node's value from GetParameterData.
			CGCParam_IntermediateParam_UInteger intermediateData = new CGCParam_IntermediateParam_UInteger();
			if (ParamErr.Success != parameterInfo.GetParameterData(dwNodeID, intermediateData)) return false;

			// If the value read fails, false is returned, and dwData may still have been changed
			// by GetUInteger.
			if (intermediateData != null && intermediateData.GetUInteger(ref dwData) != ParamErr.Success) return false;

			return true;
		}

		/// <summary>
		/// ノードの使用有効／無効情報を返します。
		/// </summary>
		public static bool IsNodeValidity(ulong elemId, String childName, uint dwNodeID)
		{
			// A missing element and an invalid node both give false, so a false result does not
			// say which of the two happened.
			IParameterInfo parameterInfo = SearchElement(elemId, childName);
			if (parameterInfo == null) return false;

			// The validity answer comes straight from the element for this node ID, with no
			// caching here.
			return parameterInfo.IsNodeValidity(dwNodeID);
		}

		// Mantis2708: RJ71EN71格納時ネットワークユニット最大数チェックで、RJ71GP21と同様に扱われる
		// 管理外ユニットのパラメータが格納された場合、ネットワークユニット最大数チェック用の機種名取得で
		// 正しい機種名を取得できないため、Irius本体の/data/users/public/SettingData/bin/MelsecNetParamList.xmlを参照し
		// 正しい情報が取得出来るように対応
		private static String GetUnitKindForCheckNetworkUnitMaxCount(String szUnitName)
		{
			// Maps the unit name of an element outside the managed models to the kind string that
			// the network unit count check expects. Several names can share one kind, for example
			// all RD78G sizes map to "RD78G".
			Dictionary<String, String> convUnitKind = new Dictionary<String, String>{
				{"_RJ71EN71(CCIEC)",				"ENCPUControl"},
				{"_RJ71EN71(E+IEC)",				"ENCPUControl"},
				{"_RJ71EN71(CCIEF)",				"ENCPUField"},
				{"_RJ71EN71(E+IEF)",				"ENCPUField"},
				{"RJ71EN71(CCIEC)",					"RJ71GP21"},
				{"RJ71EN71(E+CCIEC)",				"RJ71GP21"},
				{"RJ71EN71(CCIEF)",					"RJ71GF11"},
				{"RJ71EN71(E+CCIEF)",				"RJ71GF11"},
				{"RJ71GP21S-SX",					"ExternalPowerControl"},
				{"RJ71GP21S-SX(R)",					"ExternalPowerRedControl"},
				{"RD77GF16",						"RD77GF"},
				{"RD77GF32",						"RD77GF"},
				{"RD77GF4",							"RD77GF"},
				{"RD77GF8",							"RD77GF"},
				{"RD78G16",							"RD78G"},
				{"RD78G32",							"RD78G"},
				{"RD78G4",							"RD78G"},
				{"RD78G64",							"RD78G"},
				{"RD78G8",							"RD78G"},
				{"RD78G16(S)",						"RD78G(S)"},
				{"RD78G4(S)",						"RD78G(S)"},
				{"RD78G8(S)",						"RD78G(S)"},
				{"RD78GHV",							"RD78GH"},
				{"RD78GHW",							"RD78GH"},
				{"RJ71GP21-SX(R)",					"RedundantControl"},
				{"RJ71GF11-T2(LR)",					"RedundantField"},
				{"RJ71GF11-T2(MR)",					"RedundantField"},
				{"RJ71GF11-T2(SR)",					"RedundantField"},
				{"RJ71LP21-25(R)",					"RedundantRJ71LP21"},
				{"RJ61BT11",						"RJ61BT11"},
				{"RJ71GF11-T2",						"RJ71GF11"},
				{"RJ71GN11-T2",						"RJ71GN11"},
				{"RJ71GP21-SX",						"RJ71GP21"},
				{"RJ71LP21-25",						"RJ71LP21"},
				{"QJ71BR11",						"QJ71LP21"},
				{"QJ71LP21(-25 S-25 G GE)",			"QJ71LP21"},
				{"QJ71NT11B",						"QJ71NT11"},
				{"RJ71GN11-EIP(T+E)",				"TSNPlusTSN"},
				{"LD78G16(S)",						"LD78G(S)"},
				{"LD78G4(S)",						"LD78G(S)"},
				{"RJ71BR11",						"RJ71BR11"},
				{"RJ71GN11-SX",						"RJ71GN11Optical"}
			};
			// Names not in the table give an empty string, and callers treat that as "no kind".
			String szUnitKind = String.Empty;
			// The table is built again on every call. Keys are compared with the dictionary's
			// default comparer, which is exact and case-sensitive, so a name that differs only in
			// case gives an empty kind.
			if (convUnitKind.ContainsKey(szUnitName))
			{
				// Several unit names can give the same kind string, so the result cannot be mapped
				// back to one name.
				szUnitKind = convUnitKind[szUnitName];
			}
			return szUnitKind;
		}

		/// <summary>
		/// オープン中のCPUユニット情報を返す
		/// </summary>
		public static ST_PARAM_CPU_INFO GetOpenCpuInfo(ulong llElementID, String szChildElementName="")
		{
			// The child name defaults to empty, so by default the element itself is read.
			IParameterInfo parameterInfo = SearchElement(llElementID, szChildElementName);
			// A missing element gives a default-constructed struct rather than an error, so
			// callers cannot tell a lookup failure from empty CPU info.
			if (parameterInfo == null) return new ST_PARAM_CPU_INFO();

			return parameterInfo.GetOpenCpuInfo();
		}

		/// <summary>
		/// Always reads from the element itself, never from a child. Both outputs are written only
		/// on success, so on false they keep whatever the caller passed in. ReinitializeUnitNode
		/// and the link point methods take the unit kind from here.
		/// </summary>
		public static bool GetModuleKindStr(ulong llElementID, ref String szUnitKind, ref String szStationKind)
		{
			IParameterInfo parameterInfo = SearchElement(llElementID, "");
			if (parameterInfo == null) return false;

			// The unit kind and the function kind are read back to back from the same element.
			szUnitKind = parameterInfo.GetModuleKindStr();
			szStationKind = parameterInfo.GetFuncKindStr();

			return true;
		}

		/// <summary>
		/// Static lookup of the unit name by element ID. The instance GetUnitName reads the
		/// connected element instead.
		/// </summary>
		public static bool GetUnitName(ulong llElementID, out String szUnitName)
		{
			// The out value is set before the lookup, so it is empty on the false path.
			szUnitName = String.Empty;
			IParameterInfo parameterInfo = SearchElement(llElementID, "");
			if (parameterInfo == null) return false;

			szUnitName = parameterInfo.GetUnitName();
			return true;
		}

		/// <summary>
		/// An instance method that uses no instance state. It follows the element to its parent,
		/// then through the project-to-tree bridge, to the tree view data that holds the display
		/// name.
		/// </summary>
		public bool GetDispDataName(ulong ullElementID, ref string szDispDataName)
		{
			// The output is cleared up front, so it is empty on every false return.
			szDispDataName = string.Empty;

			EntityProvider provider = new EntityProvider();
			// The cast to IElement is needed because the parent is read from the element below.
			IElement parameterInfo = (IElement)provider.FindElement(ullElementID);
			if (parameterInfo == null) return false;

			// The display name lives on the tree view element that the project-to-tree bridge
			// links to the parameter's parent. It is not stored on the parameter itself.
			Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge proAndTreeInfo = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge, ProjectRootName) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
			if (proAndTreeInfo == null) return false;

			// Parent is dereferenced without a check, so this needs an element that has a parent.
			// The bridge maps the parent's ID, not the element's own ID, to a tree view ID.
			ulong UnitId = proAndTreeInfo.GetTreeViewElementId(parameterInfo.Parent.ElemId);
			Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewData projectData = provider.FindElement(UnitId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewData;
			// An ID the bridge cannot map, or an element that is not tree view data, gives false
			// with the output still empty.
			if (projectData == null) return false;
			szDispDataName = projectData.DispDataName;

			return true;
		}

		/// <summary>
		/// Gives the element's intermediate-parameter tree ID as the unit instance ID. The long
		/// output is written only when the element is found.
		/// </summary>
		public static bool GetUnitInstanceID(ulong llElementID, String szChildElementName, ref long llUnitInstanceID)
		{
			IParameterInfo parameterInfo = SearchElement(llElementID, szChildElementName);
			if (parameterInfo == null) return false;

			// The ID is copied as returned. No range or zero check is made here.
			llUnitInstanceID = parameterInfo.GetIntParamTreeID();

			return true;
		}

		/// <summary>
		/// Convenience overload for callers that do not need the error code.
		/// </summary>
		public static bool OperateElement(uint dwOperationType, ulong llElementID, String szChildElementName, bool bModifiedWorkWindow = false)
		{
			// The code from the full overload is received here and not passed back to the caller.
			uint dwResult;
			// The modified flag is passed on unchanged, so it still only affects the end setup
			// case.
			return OperateElement(dwOperationType, llElementID, szChildElementName, out dwResult, bModifiedWorkWindow);
		}
		/// <summary>
		/// Runs one setup step on the element. An operation type not listed here leaves dwResult at
		/// SysError and returns false.
		/// </summary>
		public static bool OperateElement(uint dwOperationType, ulong llElementID, String szChildElementName, out uint dwResult, bool bModifiedWorkWindow = false)
		{
			dwResult = (uint)ParamErr.SysError;

			// A missing element returns false while dwResult is still SysError.
			IParameterInfo parameterInfo = SearchElement(llElementID, szChildElementName);
			if(parameterInfo == null) return false;

			// Open setup calls StartSetupParameterData. Cancel and end both call
			// EndSetupParameterData with the operation type, so that single end call can tell the
			// two apart by the type it receives.
			switch(dwOperationType)
			{
				case SetupOperationType.OpenSetupParameter:
					dwResult = parameterInfo.StartSetupParameterData();
					break;
				case SetupOperationType.CancelSetup:
					dwResult = parameterInfo.EndSetupParameterData(dwOperationType);
					break;
				case SetupOperationType.EndSetupParameter:
					// The work window modified flag must be set before the end-setup call, so that
					// ending the setup sees it.
					if (bModifiedWorkWindow)
					{
						parameterInfo.SetModifiedWorkWindow(true);
					}
					dwResult = parameterInfo.EndSetupParameterData(dwOperationType);
					break;
			}

			// Every case, including an unknown operation type, reaches this one test, and only
			// Success gives true.
			if (dwResult != ParamErr.Success) return false;

			return true;
		}

		/// <summary>
		/// パラメータのノードを再初期化する
		/// </summary>
		/// <param name="llElementID">エレメントID</param>
		/// <returns>正常：true</returns>
		/// <returns>異常：false</returns>
		/// <adddate season="[2.89]">2010/02/23</adddate><addcoment>INX対応</addcoment>
		public static bool ReinitializeUnitNode(ulong llElementID, uint dwStationKind)
		{
			// The element is found here and again inside GetModuleKindStr, and both lookups must
			// succeed.
			IParameterInfo parameterInfo = SearchElement(llElementID, "");
			if (parameterInfo == null) return false;

			// A ParameterDataAccessor is connected to the same ID only to turn the numeric station
			// kind into the string form that ReDeserialize needs.
			ParameterDataAccessor paramAcc = new ParameterDataAccessor();
			// A failed connect ends the call before any kind string is read.
			if (!paramAcc.ConnectParameterData(llElementID)) return false;

			String szUnitKind = "";
			String szUnitKindStr = "";
			// The function kind string filled in here is passed into GetStationKindString, where
			// it is replaced with the string for dwStationKind.
			if (!GetModuleKindStr(llElementID, ref szUnitKind, ref szUnitKindStr)) return false;

			if (!paramAcc.GetStationKindString(szUnitKind, dwStationKind, ref szUnitKindStr)) return false;

			// ReDeserialize rebuilds the element's nodes from the station kind string. Its
			// ParamErr code decides the bool result.
			if (parameterInfo.ReDeserialize(szUnitKindStr) != ParamErr.Success) return false;

			return true;
		}

		/// <summary>
		/// ユニット拡張サポート情報を取得する。
		/// </summary>
		public static uint GetUnitSupport()
		{
			// Stays at 0 if the product root or the system environment cannot be found.
			uint unitSupport = 0;

			// Searches the product root, not the project root, for the first system environment
			// element.
			IRoot root = new EntityProvider().FindRoot(ProductRootName);
			if (root == null) return unitSupport;

			Mileria.GXW3.Entity.Managed.Base.Product.ISystemEnvironment productSE =
			root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.SystemEnvironment) as Mileria.GXW3.Entity.Managed.Base.Product.ISystemEnvironment;
			if (productSE == null) return unitSupport;

			// The out parameter replaces the default of 0 only when a system environment element
			// was found.
			productSE.GetUnitSupport(out unitSupport);

			return unitSupport;
		}

		/// <summary>
		/// IO番号を返す
		/// </summary>
		/// <returns>IO番号</returns>
		public uint GetIONo()
		{
			// The instance getters from here on read the connected element directly, with no
			// lookup, so they need a successful ConnectEntity first.
			return m_IParameterElement.GetIONo();
		}

		/// <summary>
		/// スロット番号を返す
		/// </summary>
		/// <returns>スロット番号</returns>
		public uint GetSlotNo()
		{
			// Read live from the element on each call, so it follows any change to the element
			// after connecting.
			return m_IParameterElement.GetSlotNo();
		}

		/// <summary>
		/// システム上のユニットか、そうでないかを返す
		/// </summary>
		/// <returns>trueならシステム上のユニット</returns>
		public Boolean GetSystemMounting()
		{
			// True means the element reports itself as a unit on the system. The value is not
			// stored in the accessor.
			return m_IParameterElement.GetSystemMounting();
		}

		/// <summary>
		/// ユニット名を取得する
		/// </summary>
		/// <returns>ユニット名</returns>
		/// <createdate>2007/09/09</createdate>
		public String GetUnitName()
		{
			// Instance form of the static GetUnitName. It uses the connected element instead of a
			// lookup by ID.
			return m_IParameterElement.GetUnitName();
		}

		/// <summary>
		/// エレメントIDを返す
		/// </summary>
		/// <returns>エレメントID</returns>
		public ulong GetParentElementID()
		{
			// Returns the parent's ID, not the connected element's own ID. Parent is dereferenced
			// without a check.
			return m_IParameterElement.Parent.ElemId;
		}

		/// <summary>
		/// PCシリーズを返す
		/// </summary>
		/// <returns>PCシリーズ</returns>
		public int GetPCSeries()
		{
			// An instance method that uses no instance state. The provider is released when the
			// using block ends, after PCSeries has been read.
			int nPCSeries = 0;
			using (EntityProvider provider = new EntityProvider())
			{
				// There is no null check on the root or the project here. This assumes an open
				// project.
				nPCSeries = (provider.FindRoot(ProjectRootName).
				  FindFirstDescendant(Types.Project) as IProject).PCSeries;
			}

			return nPCSeries;
		}
		/// <summary>
		/// Same search pattern as GetParameterSystemFolderElementID, but for the link transfer
		/// element.
		/// </summary>
		public static bool GetParameterLinkTransferElementID(ref ulong llElementID)
		{
			// Assumes the project root exists. False means no link transfer element was found.
			IElement element = new EntityProvider().FindRoot(ProjectRootName).FindFirstDescendant(Types.ParameterLinkTransfer);
			if (element == null) return false;
			// The caller's ID is overwritten only when an element was found.
			llElementID = element.Id;
			return true;
		}

		/// <summary>
		/// マルチCPUユニットの全てのCPUユニットで設定されているか判定する
		/// </summary>
		/// <returns>マルチCPUユニットの全てのCPUユニットにマルチCPU間高速通信が設定されていればtrueを返す</returns>
		public static bool IsExistMultiCpuRefreshSetting()
		{

			// マルチCPU間高速通信の設定対象ノード
			List<uint> _MultiCpuRefreshSettingNodeIDs = new List<uint>
			{
				// 各OUT対象点数
				NID.CpuSetting_MultiRefleshDev_END_1,
				NID.CpuSetting_MultiRefleshDev_END_2,
				NID.CpuSetting_MultiRefleshDev_END_3,
				NID.CpuSetting_MultiRefleshDev_END_4,
				// 各IN対象点数
				NID.CpuSetting_MultiRefleshDev_I45_1,
				NID.CpuSetting_MultiRefleshDev_I45_2,
				NID.CpuSetting_MultiRefleshDev_I45_3,
				NID.CpuSetting_MultiRefleshDev_I45_4
			};


			// マルチCPU間高速通信を設定するためにCPUオプションEntityを取得する
			IElement parameterOwnCpuInfo = new EntityProvider().FindRoot(ProjectRootName).FindFirstDescendant(Types.ParameterOwnCpuInfo);
			// No own-CPU info element under the project root gives false before any node is read.
			if (parameterOwnCpuInfo == null) return false;

			// The CPU other-settings child is looked up by a fixed name. A missing child, or one
			// that is not CPU info, gives false.
			IParameterCpuInfo parameterInfo = parameterOwnCpuInfo.FindChild("CpuOtherSettings") as IParameterCpuInfo;
			if (parameterInfo == null) return false;

			// ノードIDを走査
			foreach (uint nodeId in _MultiCpuRefreshSettingNodeIDs)
			{
				uint listSize = 0;
				uint dwResult = ParamErr.SysError;
				// A new object is made for each node, so data from one node never carries into the
				// next.
				CGCParam_IntermediateParam_MultiCpuReflesh intermediateData = new CGCParam_IntermediateParam_MultiCpuReflesh();
				// マルチCPU間高速通信のEntityを取得
				dwResult = parameterInfo.GetParameterData(nodeId, intermediateData);

				// A node whose read fails is skipped and the loop goes on. Only a non-empty list
				// ends the loop early.
				if(ParamErr.Success == dwResult)
				{
					// 設定数を取得
					dwResult = intermediateData.GetListSize(ref listSize);
					// The object is destroyed straight after the size is read, before the early
					// return below. If GetListSize leaves listSize at 0, the node counts as empty.
					intermediateData.DestroyObject(); intermediateData = null;

					// 1件以上設定されていたら、処理終了 
					if (listSize != 0)
					{
						// Returns true as soon as any of the eight nodes holds a non-empty list.
						// For example, with the four OUT nodes empty and the second IN node
						// holding 3 entries, the sixth pass returns true.
						return true;
					}
				}
			}


			// マルチCPU間高速通信が1件も存在しなければfalse返却
			return false;
		}

		public static bool GetMELSECNETUnitInfoList(ref List<IParameterMELSECNETUnitInfo> MNetUnitInfoList)
		{
			// Every element is added after the cast, so any element that is not a MELSECNET unit
			// info shows up as a null entry.
			IElement[] unitList = new EntityProvider().FindRoot(ProjectRootName).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);

			// The caller's list is replaced, not appended to.
			MNetUnitInfoList.Clear();
			// Elements are added in the order FindDescendants returns them.
			foreach (IElement info in unitList)
			{
				IParameterMELSECNETUnitInfo Unit = info as IParameterMELSECNETUnitInfo;
				MNetUnitInfoList.Add(Unit);
			}
			// Returns true even when no unit info elements exist, in which case the list is left
			// empty.
			return true;
		}

		/// <summary>
		/// 共通デバイスコメントを返す
		/// </summary>
		/// <param name="szDevice">デバイス文字列</param>
		/// <param name="szComment">共通デバイスコメント</param>
		/// <createdate>2015/02/17</createdate>
		public static bool GetGlobalDeviceComment(String szDevice, ref String szComment)
		{
			// グローバルデバイスコメント取得用Entity取得
			IRoot root = new EntityProvider().FindRoot(ProjectRootName);
			// No project root gives false with szComment unchanged.
			if (root == null) return false;

			// All global device comment elements are found, but only index 0 is used below.
			IElement[] wszDevice = root.FindDescendants(Types.GlobalDeviceComment);
			// Only the first global device comment element is used.
			if (wszDevice.Length == 0) return false;
			IDeviceComment deviceComment = wszDevice[0] as IDeviceComment;
			if (deviceComment == null) return false;

			// デバイスコメント取得
			CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy();
			// A string that is not a device name gives false, and szComment is left unchanged.
			if (deviceAnalyzer.IsDeviceString(szDevice) == false) return false;

			// GetDeviceCode splits the device string into a code and a unit number. Only the code
			// is used in the lookup key below.
			byte byUnitCode;
			byte byUnitNo;
			deviceAnalyzer.GetDeviceCode(szDevice, out byUnitCode, out byUnitNo);
			// The device number is read separately as a ulong and becomes the number part of the
			// key.
			ulong ulDeviceNo = deviceAnalyzer.GetDeviceNo(szDevice);

			CommentData commentData = new CommentData();
			// The device is keyed only by its code and number. The other code set and number set
			// fields are zero.
			commentData.Device.CodeSet = new DeviceCodeSet(byUnitCode, 0, 0);
			commentData.Device.NoSet = new DeviceNoSet(ulDeviceNo, 0);
			// GetValue fills CmtData on the same commentData object. A false result leaves
			// szComment as the caller passed it.
			if (deviceComment.GetValue(commentData) == false) return false;

			szComment = commentData.CmtData;

            return true;
		}

		/// <summary>
		/// パラメーターシステムエレメントIDを取得する
		/// </summary>
		public static bool GetParameterSystemFolderElementID(ref ulong llElementID)
		{
			// Assumes the project root exists. The caller's ID is overwritten only when a system
			// folder element is found.
			IElement element = new EntityProvider().FindRoot(ProjectRootName).FindFirstDescendant(Types.ParameterSystemFolder);
			if (element == null) return false;
			llElementID = element.Id;
			return true;
		}

		/// <summary>
		/// Does nothing when the ID is not a parameter element. There is no return value to report
		/// that case.
		/// </summary>
		public static void SetIndispConfirmed(ulong ullElementID, uint dwConfirmed)
		{
			// One provider serves all three lookups below: the element, the bridge and the tree
			// view data.
			EntityProvider entityProvider = new EntityProvider();
			IParameterInfo targetElem = entityProvider.FindElement(ullElementID) as IParameterInfo;
			if (targetElem != null)
			{
				// 未割当エレメントのConfirmedStateをの状態を設定する
				targetElem.SetIndispConfirmed(dwConfirmed);

				// After the confirmed state changes, the matching tree view item is refreshed so
				// that its display follows. The bridge and the tree item are both assumed to
				// exist.
				ulong treeViewElementId = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge)entityProvider.FindFirstElement(
													Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge, ProjectRootName)).
													GetTreeViewElementId(targetElem.ElemId);
				((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewData)entityProvider.FindElement(treeViewElementId)).UpdateItemCondition();
			}
		}

		/// <summary>
		/// パラメータ編集状態を初期化する
		/// </summary>
		/// <param name="nodeID">初期化を行いたいパラメータのノードID</param>
		/// <returns>初期化結果</returns>
		///            ParamErr.Success	：成功
		///            ParamErr.SysError：システムエラー
		public uint RestoreDefaultNode(uint dwNodeID)
		{
			// The second argument is always true here.
			return m_IParameterElement.RestoreDefaultNode(dwNodeID, true);
		}

		/// <summary>
		/// 指定プログラム名の設定モードを取得する
		/// </summary>
		public static uint GetProgramMode(String szPrgName, bool bFB)
		{
			// An empty name, no program files, no name match, or an element that is not project
			// data all give Normal.
			if (String.IsNullOrEmpty(szPrgName))
			{
				// An empty or null name gives Normal at once, with no search.
				return FunctionMode.Normal;
			}

			// Each call scans the whole project tree for the chosen file types.
			IRoot root = new EntityProvider().FindRoot(ProjectRootName);
			IElement[] prgArray = null;
			if (!bFB)
			{
				// For a non-FB lookup, only program files are searched.
				prgArray = root.FindDescendants(Types.ProgramFile);
			}
			else
			{
				// For FB lookup, FB and FUN files are searched together. FB files come first, so
				// an FB whose name matches wins over a FUN with the same name.
				prgArray = root.FindDescendants(Types.FbFile);
				prgArray = prgArray.Concat(root.FindDescendants(Types.FunFile)).ToArray();
			}

			// A project with no files of the chosen kinds gives Normal.
			if (prgArray.Length == 0)
			{
				return FunctionMode.Normal;
			}

			int index = Array.FindIndex(prgArray, delegate (IElement elm)
			{
				// Names are matched without regard to case, and the first match in search order is
				// used.
				return elm.Name.Equals(szPrgName, StringComparison.OrdinalIgnoreCase);
			});

			// No name match gives Normal, the same result as an empty name.
			if (-1 == index)
			{
				return FunctionMode.Normal;
			}

			// A match that is not project data falls back to Normal below, so the mode is read
			// only through IProjectData.
			IProjectData prgFiel = prgArray[index] as IProjectData;

			if (prgFiel != null)
			{
				// The stored mode is returned with all its bits. IsSafetyProgramMode masks out the
				// Safety bit. For example, a search for "main" among "MAIN" and "sub" matches
				// index 0 and returns that file's mode.
				return prgFiel.FunctionMode;
			}
			else
			{
				return FunctionMode.Normal;
			}
		}

		/// <summary>
		/// 指定プログラム名が管理モードかどうかを取得する
		/// </summary>
		/// <param name="szPrgName">プログラム名</param>
		/// <param name="bFB">FB配下取得フラグ</param>
		/// <returns>プログラム名が管理モードならtrue</returns>
		public static Boolean IsSafetyProgramMode(String szPrgName, bool bFB)
		{
			// Safety is a bit flag in the program mode, so other bits set alongside it do not
			// matter.
			return FunctionMode.Safety == (GetProgramMode(szPrgName, bFB) & FunctionMode.Safety);
		}

		/// <summary>
		/// 属性を再ロードする
		/// </summary>
		public static bool ReloadAttribute(ulong llElementID, String szUnitkindStr, uint dwNodeID)
		{
			// The element is looked up here and again inside GetOpenCpuInfo. If the second lookup
			// fails, a default CPU info is passed on.
			IParameterInfo parameterInfo = SearchElement(llElementID, "");
			if(parameterInfo == null) return false;

			// The attributes are reloaded against the CPU currently open for this element.
			ST_PARAM_CPU_INFO stCpuInfo = GetOpenCpuInfo(llElementID, "");
			// The ParamErr code from ReloadAttribute decides the bool result. Only Success gives
			// true.
			if(parameterInfo.ReloadAttribute(stCpuInfo, szUnitkindStr, dwNodeID) != ParamErr.Success) return false;

			return true;
		}

		/// <summary>
		///プロジェクトの名称を取得
		/// </summary>
		public static String GetProjectName()
		{
			// A missing project root gives an empty string instead of the no-project title.
			IRoot root = new EntityProvider().FindRoot(ProjectRootName);
			if (root == null)
			{
				return "";
			}

			// A missing or non-IProject project element also gives an empty string.
			IProject parentProject = root.FindFirstDescendant(Types.Project) as IProject;
			if (parentProject == null)
			{
				return "";
			}

			// A project whose file path has no name part shows the "no project" title text
			// instead.
			String strOpenProjectName = Path.GetFileNameWithoutExtension(parentProject.FilePathName);
			if (String.IsNullOrEmpty(strOpenProjectName))
			{
				// The replacement text comes from the string table, so it follows the resource
				// language.
				strOpenProjectName = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_TITLE_NOPROJ);
			}

			return strOpenProjectName;
		}

		/// <summary>
		/// プロジェクトが管理モードかどうかを取得する
		/// </summary>
		/// <returns>プロジェクトが管理モードならtrue</returns>
		public static Boolean IsSafetyProjectMode()
		{
			// There is no null check here. This assumes a project element is always present.
			IProject parentProject = new EntityProvider().FindFirstElement(Types.Project) as IProject;
			// With the Safety bit and any other bit set, the mask test below passes. With only
			// other bits set, the AND is 0 and the result is false.
			int nMode = parentProject.ProjectMode;

			// The project mode is also a bit mask. Only the Safety bit is tested here.
			if ((int)ProjectMode.Safety == ((int)ProjectMode.Safety & nMode))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// プロフィールユニット情報を返す。
		/// </summary>
		public static bool GetProfileUnitInfo(ref List<Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO> stProfUnitList)
		{
			// Searches the product root, not the project root.
			IRoot productRoot = new EntityProvider().FindRoot(ProductRootName);

			if (productRoot == null) return false;

			Mileria.GXW3.Entity.Managed.Base.Product.IUnitConfig unitConfig = productRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.UnitConfig) as Mileria.GXW3.Entity.Managed.Base.Product.IUnitConfig;
			if (unitConfig == null) return false;

			// The caller's list is passed as an out argument, so the list object the caller held
			// is replaced, not filled. The bool comes from the unit config.
			return unitConfig.GetProfileUnitInfo(out stProfUnitList);
		}

		/// <summary>
		/// 指定のユニット番号でリンク転送点数拡張機種なのかを取得する
		/// </summary>
		public static bool GetLinkPointExtendByIONumber(uint IONo, ref bool LinkPointExtend)
		{
            // Set before the search, so that every path that never reads the flag leaves it false.
            LinkPointExtend = false;
 
			// Uses the literal root name, which holds the same text as ProjectRootName.
			IElement[] unitList = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
			if (unitList == null)
				return false;

			foreach (IElement info in unitList)
			{
				// Each unit info is cast to IParameterInfo to read its kind, mounting and I/O
				// number. Elements that cannot be cast are skipped.
				IParameterInfo Unit = info as IParameterInfo;
				if (null == Unit)
					continue;

				// The kind string is compared exactly below, so a kind with different case does
				// not match any of the six.
				String szUnitKind = Unit.GetModuleKindStr();
				// Only these six kinds carry the link point extension setting. This list must stay
				// the same as the ones in LoadLinkPointExtend and RegistLinkPointExtend.
				if ("RJ71GP21" != szUnitKind && "ExternalPowerControl" != szUnitKind && "RedundantControl" != szUnitKind && "ExternalPowerRedControl" != szUnitKind && "RJ71GN11Optical" != szUnitKind && "ENCPUControl" != szUnitKind)
					continue;

				// Only a unit that is mounted in the system and whose I/O number matches counts.
				// The first such unit decides the result.
				if (Unit.GetSystemMounting() && Unit.GetIONo() == IONo)
				{
					// The search moves to the parent so that the sibling unit info elements can be
					// listed.
					IElement mnetParent = Unit.Parent;
					if (null != mnetParent)
					{
						IElement[] mnetUnitList = mnetParent.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
						if (null != mnetUnitList)
						{
							// The matched element itself is used unless a second sibling exists.
							ulong ulSelElement = info.ElemId;

							// パラメータ->マルチCPU->マルチCPU共通パラメータに物理定義体エンティティがPLCユニットとして取得されるが
							// [0]が物理定義体なら[1]にPLCユニットのエンティティが取得される
							if (1 < mnetUnitList.GetLength(0))
							{
								ulSelElement = mnetUnitList[1].ElemId;
							}

							// The flag is read from the chosen element itself, with no child name,
							// through the static Boolean helper.
							if(!GetEditingValue_Boolean(ulSelElement, String.Empty, NID.MNET_LinkPointExtend, ref LinkPointExtend))
							{
								LinkPointExtend = false;
							}
							// Once a matching unit is found, the result is true even if the flag
							// cannot be read. In that case the flag is false.
							return true;
						}
					}
				}
			}

			// False means no mounted unit of a listed kind has this I/O number, and
			// LinkPointExtend stays false.
			return false;
		}

		/// <summary>
		/// Reads the link point extension flag for one element. It returns false only when the unit
		/// kind cannot be read.
		/// </summary>
		public static bool LoadLinkPointExtend(ulong llElementID, String szChildName, ref bool bLinkPointExtend)
		{
			// Cleared first, so a kind outside the list, or a failed read, leaves false.
			bLinkPointExtend = false;

			String szUnitKind = "";
			String szStationKind = "";
			if (!GetModuleKindStr(llElementID, ref szUnitKind, ref szStationKind))
				return false;

			// Other unit kinds have no link point extension node. For them the flag stays false
			// and the call still succeeds.
			if ("RJ71GP21" == szUnitKind || "ExternalPowerControl" == szUnitKind || "ENCPUControl" == szUnitKind || "RedundantControl" == szUnitKind || "RJ71GN11Optical" == szUnitKind || "ExternalPowerRedControl" == szUnitKind)
			{
				// The child name is passed through, so the flag can be read from a child of the
				// element.
				if (!GetEditingValue_Boolean(llElementID, szChildName, NID.MNET_LinkPointExtend, ref bLinkPointExtend))
				{
					bLinkPointExtend = false;
				}
			}

			return true;
		}

		/// <summary>
		/// Writes the link point extension flag for one element. The ref flag is only read here and
		/// never changed.
		/// </summary>
		public static bool RegistLinkPointExtend(ulong llElementID, String szChildName, ref bool bLinkPointExtend)
		{
			String szUnitKind = "";
			String szStationKind = "";
			if (!GetModuleKindStr(llElementID, ref szUnitKind, ref szStationKind))
				return false;

			// Unit kinds outside the list are skipped without a write. The result of the write is
			// not checked, so true only means the kind could be read.
			if ("RJ71GP21" == szUnitKind || "ExternalPowerControl" == szUnitKind || "ENCPUControl" == szUnitKind || "RedundantControl" == szUnitKind || "RJ71GN11Optical" == szUnitKind || "ExternalPowerRedControl" == szUnitKind)
			{
				// The child name is passed through, so the write can target a child of the
				// element.
				SetEditingValue_Boolean(llElementID, szChildName, NID.MNET_LinkPointExtend, ref bLinkPointExtend);
			}

			return true;
		}
		 
		/// <summary>
		///プロジェクトのPCタイプを取得
		/// </summary>
		public int GetPCType()
		{
			// Same lookup as GetPCSeries, but with a hard cast, so the first project descendant
			// must implement IProject.
			int nPCType = 0;
			using (EntityProvider provider = new EntityProvider())
			{
				nPCType = ((IProject)provider.FindRoot(ProjectRootName).
				  FindFirstDescendant(Types.Project)).PCType;
			}

			return nPCType;
		}

		/// <summary>
		/// モード設定値を読出す
		/// </summary>
		/// <returns>成功ならtrue</returns>
		public static bool LoadModeSetting(ulong llElementID,String szChildName,ref uint usModeSetting)
		{
			// Zeroed first. It reads the mode node through the static unsigned helper, so it works
			// without a connected accessor.
			usModeSetting = 0;

			// Any failure, from the lookup to the conversion, gives false.
			if(!GetEditingValue_UInteger(llElementID,szChildName,NID.CNET_Mode, ref usModeSetting))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		///プロジェクトの設定情報が変更されているかどうかを取得
		/// </summary>
		public bool GetChangedConfigData()
		{
			// An instance method that uses no instance state. The provider is released when the
			// block ends, on every return path.
			using (EntityProvider provider = new EntityProvider())
			{
				IRoot root = provider.FindRoot(ProjectRootName);
				if(root == null)
					return false;

				// The unit config is searched under the project root. Its absence gives false,
				// which looks the same as "no change".
				IUnitConfig unitConfig = root.FindFirstDescendant(Types.UnitConfig) as IUnitConfig;
				if(unitConfig == null)
					return false;

				return unitConfig.ChangedConfigData();
			}
		}

		/// <summary>
		/// エンティティIDから機種を取得する
		/// </summary>
		/// <param name="ulParameterInfoID">エンティティID</param>
		/// <returns>機種</returns>
		public static String GetUnitKindForCheckNetworkUnitMaxCount(ulong ulParameterInfoID)
		{
			// Empty is the result for every path that cannot find a kind.
			String szUnitKind = String.Empty;
			// An ID of zero, or one that is not found, gives an empty kind.
			if(ulParameterInfoID == 0)
				return szUnitKind;

			// Always searches the element itself, never a child.
			IParameterInfo parameterInfo = SearchElement(ulParameterInfoID, String.Empty);
			if(parameterInfo == null)
				return szUnitKind;

			// Elements of the other-unit type report their kind through the table above, keyed by
			// unit name. All other elements report their own kind string.
			if(Types.ParameterOtherUnitInfo == ((IElement)parameterInfo).Type)
            {
				// Looks the unit name up in the table. A name not in the table gives empty.
				szUnitKind = GetUnitKindForCheckNetworkUnitMaxCount(parameterInfo.GetUnitName());
			}
			else
            {
				 // For every other element type, the element's own kind string is used as is.
				 szUnitKind = parameterInfo.GetModuleKindStr();
			}
			return szUnitKind;
		}

		/// <summary>
		/// エレメントIDを返す
		/// </summary>
		/// <returns>エレメントID</returns>
		public static Boolean GetParameterInfoIDList(ulong ulParameterFolderID, ref List<ulong> ulParameterInfoIDList)
		{
			// A folder ID of zero is rejected before any lookup.
			if(ulParameterFolderID == 0)
            {
				return false;
            }

			// The provider is released when the block ends, on every return path.
			using (EntityProvider provider = new EntityProvider())
			{
				IElement element = provider.FindElement(ulParameterFolderID);
				if (element == null)
				{
					return false;
				}

				// A null list is created. An existing list is appended to, not cleared, so the
				// return value also counts entries that were already there.
				if(ulParameterInfoIDList == null)
				{
					ulParameterInfoIDList = new List<ulong>();
				}

				// Collects the ParameterInfo-type children that FindChildren returns, in that
				// order.
				IElement[] unitListArray = element.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
				if(unitListArray != null)
				{
					foreach (IElement unit in unitListArray)
					{
						ulParameterInfoIDList.Add(unit.ElemId);
					}
				}

				// True only if the list ends up with at least one ID.
				return ulParameterInfoIDList.Count > 0;
			}
		}
		#endregion
		#endregion

		#region IIntermediateParam
		/// <summary>
		/// Reads one signed integer node of the connected element. The ParamErr code from the read
		/// or the conversion is returned as is, and lData changes only through GetInteger.
		/// </summary>
		public uint GetEditingValue_Integer(uint dwNodeID, ref int lData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_Integer intermediateData = new CGCParam_IntermediateParam_Integer();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetInteger(ref lData);
			return dwResult;
		}


		/// <summary>
		/// Reads one entry of a fixed-length integer list. The index goes to GetAtData unchecked,
		/// and its code is the result.
		/// </summary>
		public uint GetEditingValue_IntegerListFXV(uint dwNodeID, uint dwValueIndex, ref int lData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_IntegerListFXV intermediateData = new CGCParam_IntermediateParam_IntegerListFXV();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetAtData(dwValueIndex, ref lData);
			return dwResult;
		}

		/// <summary>
		/// The whole list is fetched so that a single index can be changed, and then it is written
		/// back in full.
		/// </summary>
		public uint SetEditingValue_IntegerListFXV(uint dwNodeID, uint dwValueIndex, ref int lData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_IntegerListFXV intermediateData = new CGCParam_IntermediateParam_IntegerListFXV();

			// 設定対象ノードの設定値を取得する
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);

			// SetAtData changes one entry of the list just read. For example, a node holding {5,
			// 6, 7} with index 1 and value 9 is written back as {5, 9, 7}.
			dwResult = intermediateData.SetAtData(dwValueIndex, lData);
			if (dwResult != ParamErr.Success) return dwResult;

			// 設定値を設定する
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Write pattern: convert into a new object, stop on a conversion error, then write the
		/// object to the node. The node is not read first.
		/// </summary>
		public uint SetEditingValue_Integer(uint dwNodeID, ref int lData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_Integer intermediateData = new CGCParam_IntermediateParam_Integer();
			dwResult = intermediateData.SetInteger(lData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Wraps a value in event arguments without touching the element. The setter's result is
		/// not checked.
		/// </summary>
		public ParamEventArgs CreateIntParamData_Integer(int lData)
		{
			CGCParam_IntermediateParam_Integer intermediateData = new CGCParam_IntermediateParam_Integer();
			intermediateData.SetInteger(lData);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Instance form of the unsigned read. It returns the ParamErr code instead of a bool and
		/// uses the connected element.
		/// </summary>
		public uint GetEditingValue_UInteger(uint dwNodeID, ref uint dwData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UInteger intermediateData = new CGCParam_IntermediateParam_UInteger();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetUInteger(ref dwData);
			return dwResult;
		}

		/// <summary>
		/// Same read-one-entry pattern as the integer list, for unsigned values.
		/// </summary>
		public uint GetEditingValue_UIntegerListFXV(uint dwNodeID, uint dwValueIndex, ref uint dwData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UIntegerListFXV intermediateData = new CGCParam_IntermediateParam_UIntegerListFXV();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetAtData(dwValueIndex, ref dwData);
			return dwResult;
		}

		/// <summary>
		/// The multi-range value is read with its own getter and comes back as one uint.
		/// </summary>
		public uint GetEditingValue_UIntegerMultRange(uint dwNodeID, ref uint dwData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UIntegerMultRange intermediateData = new CGCParam_IntermediateParam_UIntegerMultRange();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetUIntegerMultRange(ref dwData);
			return dwResult;
		}

		/// <summary>
		/// Read, change one entry, and write back the whole unsigned list, like the integer list
		/// form.
		/// </summary>
		public uint SetEditingValue_UIntegerListFXV(uint dwNodeID, uint dwValueIndex, ref uint dwData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UIntegerListFXV intermediateData = new CGCParam_IntermediateParam_UIntegerListFXV();

			// 設定対象ノードの設定値を取得する
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);

			dwResult = intermediateData.SetAtData(dwValueIndex, dwData);
			if (dwResult != ParamErr.Success) return dwResult;

			// 設定値を設定する
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Converts before writing, so a value the object does not accept never reaches the node.
		/// </summary>
		public uint SetEditingValue_UInteger(uint dwNodeID, ref uint dwData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UInteger intermediateData = new CGCParam_IntermediateParam_UInteger();
			dwResult = intermediateData.SetUInteger(dwData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Same convert-then-write pattern, for a multi-range value.
		/// </summary>
		public uint SetEditingValue_UIntegerMultRange(uint dwNodeID, ref uint dwData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UIntegerMultRange intermediateData = new CGCParam_IntermediateParam_UIntegerMultRange();
			dwResult = intermediateData.SetUIntegerMultRange(dwData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Builds event arguments for an unsigned value without touching the element.
		/// </summary>
		public ParamEventArgs CreateIntParamData_UInteger(uint dwData)
		{
			CGCParam_IntermediateParam_UInteger intermediateData = new CGCParam_IntermediateParam_UInteger();
			intermediateData.SetUInteger(dwData);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Multi-range counterpart of the event argument builders. The element is not touched.
		/// </summary>
		public ParamEventArgs CreateIntParamData_UIntegerMultRange(uint dwData)
		{
			CGCParam_IntermediateParam_UIntegerMultRange intermediateData = new CGCParam_IntermediateParam_UIntegerMultRange();
			intermediateData.SetUIntegerMultRange(dwData);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Unlike the static overload, this asks the connected element directly with no lookup.
		/// </summary>
		public bool IsNodeValidity(uint dwNodeID)
		{
			return m_IParameterElement.IsNodeValidity(dwNodeID);
		}

		public uint GetEditingValue_UIntegerList(uint dwNodeID, out List<uint> listData)
		{
			uint dwResult = ParamErr.SysError;
			// listData is always a new list, so it is empty on an early return.
			listData = new List<uint>();
			CGCParam_IntermediateParam_UIntegerList intermediateData = new CGCParam_IntermediateParam_UIntegerList();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			// The size is read first so that each entry can be fetched by index. For example, a
			// size of 3 fetches indexes 0, 1 and 2.
			uint listSize = 0;
			dwResult = intermediateData.GetListSize(ref listSize);
			if (dwResult != ParamErr.Success) return dwResult;

			// A failure in the middle returns that code and leaves the entries read so far in
			// listData.
			for (uint i = 0; i < listSize; i++)
			{
				uint data = 0;
				dwResult = intermediateData.GetAtData(i, ref data);
				if (dwResult != ParamErr.Success) return dwResult;
				listData.Add(data);
			}
			// After a full loop, dwResult holds Success from the last GetAtData. With a size of 0,
			// it holds Success from GetListSize.
			return dwResult;
		}

		/// <summary>
		/// listData is passed by ref but is only read. The node receives the entries in list order.
		/// </summary>
		public uint SetEditingValue_UIntegerList(uint dwNodeID, ref List<uint> listData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_UIntegerList intermediateData = new CGCParam_IntermediateParam_UIntegerList();

			// The first entry that fails to add stops the call before any write, so the node keeps
			// its old value.
			foreach (uint data in listData)
			{
				dwResult = intermediateData.AddData(data);
				if (dwResult != ParamErr.Success) return dwResult;
			}
			// Reached only when every entry was added, so the node gets the whole list or nothing.
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Adds the stations in the caller's order. The element is not touched.
		/// </summary>
		public ParamEventArgs CreateIntParamData_NetCComposition(List<ST_PARAM_NETCCOMPOSITION> stList)
		{
			CGCParam_IntermediateParam_NetCComposition intermediateData = new CGCParam_IntermediateParam_NetCComposition();

			foreach (ST_PARAM_NETCCOMPOSITION data in stList)
			{
				intermediateData.AddStaInfo(data);
			}

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Station entries and link scan entries go into one object, the same way
		/// SetEditingValue_CCIEFBasicSetting builds it.
		/// </summary>
		public ParamEventArgs CreateIntParamData_NetBComposition(List<ST_PARAM_NET_BASIC_COMPOSITION> stNetList, List<ST_PARAM_NET_BASIC_LINK_SCAN> stLinkScanList)
		{
			CGCParam_IntermediateParam_NetBasicComposition intermediateData = new CGCParam_IntermediateParam_NetBasicComposition();

			foreach (ST_PARAM_NET_BASIC_COMPOSITION data in stNetList)
			{
				intermediateData.AddStaInfo(data);
			}
			foreach (ST_PARAM_NET_BASIC_LINK_SCAN data in stLinkScanList)
			{
				intermediateData.AddLinkScan(data);
			}

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Builds event arguments from the connection list in order. The element is not touched.
		/// </summary>
		public ParamEventArgs CreateIntParamData_ConnectionSetting(List<ST_PARAM_CONNECTION_SETTING> stList)
		{
			CGCParam_IntermediateParam_ConnectionSetting intermediateData = new CGCParam_IntermediateParam_ConnectionSetting();

			foreach (ST_PARAM_CONNECTION_SETTING data in stList)
			{
				intermediateData.AddData(data);
			}

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Reads a time span node as a double through GetTimeSpan, and its code is the result.
		/// </summary>
		public uint GetEditingValue_TimeSpan(uint dwNodeID, ref double dbData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_TimeSpan intermediateData = new CGCParam_IntermediateParam_TimeSpan();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;
			
			dwResult = intermediateData.GetTimeSpan(ref dbData);
			return dwResult;
		}

		/// <summary>
		/// Converts the double into the object before writing. A rejected value stops the call
		/// before the node is touched.
		/// </summary>
		public uint SetEditingValue_TimeSpan(uint dwNodeID, ref double dbData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_TimeSpan intermediateData = new CGCParam_IntermediateParam_TimeSpan();
			dwResult = intermediateData.SetTimeSpan(dbData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Wraps a time span in event arguments without touching the element.
		/// </summary>
		public ParamEventArgs CreateIntParamData_TimeSpan(double dbData)
		{
			CGCParam_IntermediateParam_TimeSpan intermediateData = new CGCParam_IntermediateParam_TimeSpan();
			intermediateData.SetTimeSpan(dbData);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// These instance accessors return the ParamErr code, not a bool, so callers can tell which
		/// error happened.
		/// </summary>
		public uint GetEditingValue_Boolean(uint dwNodeID, ref bool bData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_Bool intermediateData = new CGCParam_IntermediateParam_Bool();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetCondition(ref bData);

			return dwResult;
		}

		/// <summary>
		/// Same convert-then-write pattern. bData is passed by ref but only read.
		/// </summary>
		public uint SetEditingValue_Boolean(uint dwNodeID, ref bool bData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_Bool intermediateData = new CGCParam_IntermediateParam_Bool();
			dwResult = intermediateData.SetCondition(bData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Reads one entry of a fixed-length boolean list through GetAtData.
		/// </summary>
		public uint GetEditingValue_BoolListFXV(uint dwNodeID, uint dwValueIndex, ref bool bData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BoolListFXV intermediateData = new CGCParam_IntermediateParam_BoolListFXV();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetAtData(dwValueIndex, ref bData);
			return dwResult;
		}

		/// <summary>
		/// Read, change one entry, and write back the whole boolean list, like the integer form.
		/// </summary>
		public uint SetEditingValue_BooleanListFXV(uint dwNodeID, uint dwValueIndex, ref bool bData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BoolListFXV intermediateData = new CGCParam_IntermediateParam_BoolListFXV();

			// 設定対象ノードの設定値を取得する
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);

			dwResult = intermediateData.SetAtData(dwValueIndex, bData);
			if (dwResult != ParamErr.Success) return dwResult;

			// 設定値を設定する
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Wraps a boolean in event arguments without touching the element.
		/// </summary>
		public ParamEventArgs CreateIntParamData_Boolean(bool bData)
		{
			CGCParam_IntermediateParam_Bool intermediateData = new CGCParam_IntermediateParam_Bool();
			intermediateData.SetCondition(bData);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// szData is replaced only by GetText, after a successful node read.
		/// </summary>
		public uint GetEditingValue_String(uint dwNodeID, ref String szData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_Text intermediateData = new CGCParam_IntermediateParam_Text();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = intermediateData.GetText(ref szData);
			return dwResult;
		}

		/// <summary>
		/// szData is passed by ref but only read. The text goes through SetText before the write.
		/// </summary>
		public uint SetEditingValue_String(uint dwNodeID, ref String szData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_Text intermediateData = new CGCParam_IntermediateParam_Text();
			dwResult = intermediateData.SetText(szData);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Wraps a text value in event arguments without touching the element.
		/// </summary>
		public ParamEventArgs CreateIntParamData_String(String szData)
		{
			CGCParam_IntermediateParam_Text intermediateData = new CGCParam_IntermediateParam_Text();
			intermediateData.SetText(szData);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Reads one entry of a fixed-length text list by index.
		/// </summary>
		public uint GetEditingValue_StringListFXV(uint dwNodeID, uint dwValueIndex, ref String szData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_TextListFXV intermediateData = new CGCParam_IntermediateParam_TextListFXV();

            // パラメータの設定値取得。
            dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
            if (dwResult != ParamErr.Success) return dwResult;

            dwResult = intermediateData.GetAtData(dwValueIndex, ref szData);
			return dwResult;
		}

		/// <summary>
		/// Read, change one entry, and write back the whole text list.
		/// </summary>
		public uint SetEditingValue_StringListFXV(uint dwNodeID, uint dwValueIndex, ref String szData)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_TextListFXV intermediateData = new CGCParam_IntermediateParam_TextListFXV();

			// 設定対象ノードの設定値を取得する
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);

			dwResult = intermediateData.SetAtData(dwValueIndex, szData);
			if (dwResult != ParamErr.Success) return dwResult;

			// 設定値を設定する
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// A device node is stored as a device range. Only the code and the top number are
		/// returned, and the point count, unit and latch flag are not.
		/// </summary>
		public uint GetEditingValue_Device(uint dwNodeID, ref uint dwDevCode, ref uint dwDevNo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevRange intermediateData = new CGCParam_IntermediateParam_DevRange();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			ST_PARAM_DEVRANGE stDev = new ST_PARAM_DEVRANGE();
			dwResult = intermediateData.GetDevRange(ref stDev);
			if (dwResult != ParamErr.Success) return dwResult;

			// Both outputs are written only after the node read and the range read have both
			// succeeded.
			dwDevCode = stDev.dwDevCode;
			dwDevNo = stDev.dwDevRangeTopDevNo;
			return dwResult;
		}

		public uint SetEditingValue_Device(uint dwNodeID, ref uint dwDevCode, ref uint dwDevNo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevRange intermediateData = new CGCParam_IntermediateParam_DevRange();
			ST_PARAM_DEVRANGE stDev = new ST_PARAM_DEVRANGE();
			stDev.dwDevCode = dwDevCode;
			stDev.dwDevRangeTopDevNo = dwDevNo;
			// Only the code and the top number are taken from the caller. The point count, the
			// unit and the latch flag are reset to zero or false.
			stDev.dwDevRangePoint = 0;
			stDev.dwDevRangePointUnit = 0;
			stDev.bLatchAttribute = false;

			dwResult = intermediateData.SetDevRange(stDev);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The point unit and the latch flag keep the defaults of a new struct.
		/// </summary>
		public ParamEventArgs CreateIntParamData_Device(uint dwDevCode, uint dwDevNo)
		{
			CGCParam_IntermediateParam_DevRange intermediateData = new CGCParam_IntermediateParam_DevRange();
			ST_PARAM_DEVRANGE stDev = new ST_PARAM_DEVRANGE();
			stDev.dwDevCode = dwDevCode;
			stDev.dwDevRangeTopDevNo = dwDevNo;
			// The event copy of a single device carries a range of exactly one point.
			stDev.dwDevRangePoint = 1;

			intermediateData.SetDevRange(stDev);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Wraps base info in event arguments without touching the element.
		/// </summary>
		public ParamEventArgs CreateIntParamData_IOBase(ST_PARAM_BASEINFO stBaseInfo)
		{
			CGCParam_IntermediateParam_BaseInfo intermediateData = new CGCParam_IntermediateParam_BaseInfo();

			intermediateData.SetBaseInfo(stBaseInfo);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Wraps slot info in event arguments without touching the element.
		/// </summary>
		public ParamEventArgs CreateIntParamData_IOSlot(ST_PARAM_SLOTINFO stSlotInfo)
		{
			CGCParam_IntermediateParam_SlotInfo intermediateData = new CGCParam_IntermediateParam_SlotInfo();

			intermediateData.SetSlotInfo(stSlotInfo);

			ParamEventArgs eventArgs = new ParamEventArgs();
			eventArgs.IntParam = intermediateData;
			return eventArgs;
		}

		/// <summary>
		/// Returns four range fields, unlike GetEditingValue_Device. The latch attribute is not
		/// returned.
		/// </summary>
		public uint GetEditingValue_DevRange(uint dwNodeID, ref uint dwDevCode, ref uint dwDevTopNo, ref uint dwDevPoint, ref uint dwDevUnit)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevRange intermediateData = new CGCParam_IntermediateParam_DevRange();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			ST_PARAM_DEVRANGE stDev = new ST_PARAM_DEVRANGE();
			dwResult = intermediateData.GetDevRange(ref stDev);
			if (dwResult != ParamErr.Success) return dwResult;

			dwDevCode = stDev.dwDevCode;
			dwDevTopNo = stDev.dwDevRangeTopDevNo;
			dwDevPoint = stDev.dwDevRangePoint;
			dwDevUnit = stDev.dwDevRangePointUnit;
			return dwResult;
		}

		/// <summary>
		/// The latch attribute keeps the default of a new struct, so this write stores it as false.
		/// </summary>
		public uint SetEditingValue_DevRange(uint dwNodeID, ref uint dwDevCode, ref uint dwDevTopNo, ref uint dwDevPoint, ref uint dwDevUnit)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevRange intermediateData = new CGCParam_IntermediateParam_DevRange();
			ST_PARAM_DEVRANGE stDev = new ST_PARAM_DEVRANGE();
			stDev.dwDevCode = dwDevCode;
			stDev.dwDevRangeTopDevNo = dwDevTopNo;
			stDev.dwDevRangePoint = dwDevPoint;
			stDev.dwDevRangePointUnit = dwDevUnit;

			dwResult = intermediateData.SetDevRange(stDev);
			if (dwResult != ParamErr.Success) return dwResult;

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		public uint GetEditingValue_DevRangeList(uint dwNodeID, ref List<ST_PARAM_DEVRANGE> DevRangeList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevRangeList intermediateData = new CGCParam_IntermediateParam_DevRangeList();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			// On a failed read the caller's list is left untouched. On success it is replaced.
			DevRangeList.Clear();

			uint num = 0;
			// The size and entry calls do not change dwResult, so the result stays Success from
			// the node read.
			intermediateData.GetDevRangeListSize(ref num);

			// Entries are fetched by index from 0 to num - 1. For example, num = 2 appends index 0
			// and then index 1.
			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_DEVRANGE stDev = new ST_PARAM_DEVRANGE();
				intermediateData.GetDevRangeAt(ref stDev, i);

				DevRangeList.Add(stDev);
			}

			return dwResult;
		}

		public uint SetEditingValue_DevRangeList(uint dwNodeID, ref List<ST_PARAM_DEVRANGE> DevRangeList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevRangeList intermediateData = new CGCParam_IntermediateParam_DevRangeList();

			// The node takes the whole list as its new value, so an empty list clears it.
			foreach (ST_PARAM_DEVRANGE stDev in DevRangeList)
			{
				intermediateData.AddDevRange(stDev);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// List read pattern used by most getters below: read the node, stop on an error with the
		/// caller's list untouched, clear the list, then append num entries.
		/// </summary>
		public uint GetEditingValue_DevWriteProhibitionList(uint dwNodeID, ref List<ST_PARAM_DEVWRITEPROHIBITION> DevWriteProhibitionList)
		{
			uint dwResult = ParamErr.SysError;
            CGCParam_IntermediateParam_DevWriteProhibitionList intermediateData = new CGCParam_IntermediateParam_DevWriteProhibitionList();

            // パラメータの設定値取得。
            dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
            if (dwResult != ParamErr.Success) return dwResult;

            DevWriteProhibitionList.Clear();

            uint num = 0;
            intermediateData.GetListSize(ref num);

            for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_DEVWRITEPROHIBITION stDevWriteProhibition = new ST_PARAM_DEVWRITEPROHIBITION();
				intermediateData.GetAtData(ref stDevWriteProhibition, i);
				DevWriteProhibitionList.Add(stDevWriteProhibition);
			}

			return dwResult;
		}

		/// <summary>
		/// List write pattern used by most setters below: add every entry to a new object, then
		/// write it in one call. An empty list writes an empty value.
		/// </summary>
		public uint SetEditingValue_DevWriteProhibitionList(uint dwNodeID, ref List<ST_PARAM_DEVWRITEPROHIBITION> DevWriteProhibitionList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_DevWriteProhibitionList intermediateData = new CGCParam_IntermediateParam_DevWriteProhibitionList();
			foreach (ST_PARAM_DEVWRITEPROHIBITION stDevWriteProhibition in DevWriteProhibitionList)
			{
				intermediateData.AddData(stDevWriteProhibition);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The size comes from GetNetCCompositionListSize, and each station is fetched by index.
		/// </summary>
		public uint GetEditingValue_NetCComposition(uint dwNodeID, ref List<ST_PARAM_NETCCOMPOSITION> NetCComposition)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetCComposition intermediateData = new CGCParam_IntermediateParam_NetCComposition();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			NetCComposition.Clear();

			uint num = 0;
			intermediateData.GetNetCCompositionListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_NETCCOMPOSITION stNetCComposition = new ST_PARAM_NETCCOMPOSITION();
				intermediateData.GetNetCCompositionAt(ref stNetCComposition, i);

				NetCComposition.Add(stNetCComposition);
			}

			return dwResult;
		}

		/// <summary>
		/// Stations are added in list order and written together.
		/// </summary>
		public uint SetEditingValue_NetCComposition(uint dwNodeID, ref List<ST_PARAM_NETCCOMPOSITION> NetCComposition)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetCComposition intermediateData = new CGCParam_IntermediateParam_NetCComposition();

			foreach (ST_PARAM_NETCCOMPOSITION stNetCComposition in NetCComposition)
			{
				intermediateData.AddStaInfo(stNetCComposition);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The interrupt entries are fetched with the index first and the struct second.
		/// </summary>
		public uint GetEditingValue_InterruptPriority(uint dwNodeID, ref List<ST_PARAM_INTERRUPT> InterruptPriority)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_InterruptPriority intermediateData = new CGCParam_IntermediateParam_InterruptPriority();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			InterruptPriority.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_INTERRUPT stInterrupt = new ST_PARAM_INTERRUPT();
				intermediateData.GetAtData(i, ref stInterrupt);

				InterruptPriority.Add(stInterrupt);
			}

			return dwResult;
		}

		/// <summary>
		/// Every interrupt entry is added and then written together.
		/// </summary>
		public uint SetEditingValue_InterruptPriority(uint dwNodeID, ref List<ST_PARAM_INTERRUPT> InterruptPriority)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_InterruptPriority intermediateData = new CGCParam_IntermediateParam_InterruptPriority();
			foreach (ST_PARAM_INTERRUPT stInterrupt in InterruptPriority)
			{
				intermediateData.AddData(stInterrupt);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for routing entries.
		/// </summary>
		public uint GetEditingValue_Routing(uint dwNodeID, ref List<ST_PARAM_ROUTINGSETTING> RoutingSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_RoutingSetting intermediateData = new CGCParam_IntermediateParam_RoutingSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			RoutingSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_ROUTINGSETTING stRoutingSetting = new ST_PARAM_ROUTINGSETTING();
				intermediateData.GetAtData(i, ref stRoutingSetting);
				RoutingSetting.Add(stRoutingSetting);
			}

			return dwResult;
		}

		/// <summary>
		/// Routing entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_Routing(uint dwNodeID, ref List<ST_PARAM_ROUTINGSETTING> RoutingSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_RoutingSetting intermediateData = new CGCParam_IntermediateParam_RoutingSetting();

			foreach (ST_PARAM_ROUTINGSETTING stRoutingSetting in RoutingSetting)
			{
				intermediateData.AddData(stRoutingSetting);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Each entry starts as an empty string before GetAtData fills it.
		/// </summary>
		public uint GetEditingValue_StringList(uint dwNodeID, ref List<String> StringList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_StringList intermediateData = new CGCParam_IntermediateParam_StringList();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			StringList.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				String str = "";
				intermediateData.GetAtData(i, ref str);

				StringList.Add(str);
			}

			return dwResult;
		}

		/// <summary>
		/// Strings are added in list order and written together.
		/// </summary>
		public uint SetEditingValue_StringList(uint dwNodeID, ref List<String> StringList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_StringList intermediateData = new CGCParam_IntermediateParam_StringList();

			foreach (String str in StringList)
			{
				intermediateData.AddData(str);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The GetBaseInfo code is not used, so Success is returned once the node read works.
		/// </summary>
		public uint GetEditingValue_BaseInfo(uint dwNodeID, ref ST_PARAM_BASEINFO stBaseInfo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BaseInfo intermediateData = new CGCParam_IntermediateParam_BaseInfo();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			intermediateData.GetBaseInfo(ref stBaseInfo);

			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern. Entries come from GetBaseInfoAt with the struct first and
		/// the index second.
		/// </summary>
		public uint GetEditingValue_BaseInfoList(uint dwNodeID, ref List<ST_PARAM_BASEINFO> BaseInfoList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BaseInfoList intermediateData = new CGCParam_IntermediateParam_BaseInfoList();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			BaseInfoList.Clear();

			uint num = 0;
			intermediateData.GetBaseInfoListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_BASEINFO stBaseInfo = new ST_PARAM_BASEINFO();
				intermediateData.GetBaseInfoAt(ref stBaseInfo, i);

				BaseInfoList.Add(stBaseInfo);
			}

			return dwResult;
		}

		/// <summary>
		/// The SetBaseInfo code is not looked at. The result is the write's code.
		/// </summary>
		public uint SetEditingValue_BaseInfo(uint dwNodeID, ref ST_PARAM_BASEINFO stBaseInfo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BaseInfo intermediateData = new CGCParam_IntermediateParam_BaseInfo();
			intermediateData.SetBaseInfo(stBaseInfo);

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Base info entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_BaseInfoList(uint dwNodeID, ref List<ST_PARAM_BASEINFO> BaseInfoList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BaseInfoList intermediateData = new CGCParam_IntermediateParam_BaseInfoList();

			foreach (ST_PARAM_BASEINFO stBaseInfo in BaseInfoList)
			{
				intermediateData.AddBaseInfo(stBaseInfo);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The GetSlotInfo code is not used, so the result reflects only the node read.
		/// </summary>
		public uint GetEditingValue_SlotInfo(uint dwNodeID, ref ST_PARAM_SLOTINFO stSlotInfo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SlotInfo intermediateData = new CGCParam_IntermediateParam_SlotInfo();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			intermediateData.GetSlotInfo(ref stSlotInfo);

			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for slot info entries.
		/// </summary>
		public uint GetEditingValue_SlotInfoList(uint dwNodeID, ref List<ST_PARAM_SLOTINFO> SlotInfoList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SlotInfoList intermediateData = new CGCParam_IntermediateParam_SlotInfoList();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			SlotInfoList.Clear();

			uint num = 0;
			intermediateData.GetSlotInfoListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
				intermediateData.GetSlotInfoAt(ref stSlotInfo, i);

				SlotInfoList.Add(stSlotInfo);
			}

			return dwResult;
		}

		/// <summary>
		/// Slot info entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_SlotInfoList(uint dwNodeID, ref List<ST_PARAM_SLOTINFO> SlotInfoList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SlotInfoList intermediateData = new CGCParam_IntermediateParam_SlotInfoList();

			foreach (ST_PARAM_SLOTINFO stSlotInfo in SlotInfoList)
			{
				intermediateData.AddSlotInfo(stSlotInfo);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The SetSlotInfo code is not looked at. The result is the write's code.
		/// </summary>
		public uint SetEditingValue_SlotInfo(uint dwNodeID, ref ST_PARAM_SLOTINFO stSlotInfo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SlotInfo intermediateData = new CGCParam_IntermediateParam_SlotInfo();
			intermediateData.SetSlotInfo(stSlotInfo);

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The result reflects only the node read, not the GetSynchroMasterInfo step.
		/// </summary>
		public uint GetEditingValue_SynchroMasterInfo(uint dwNodeID, ref ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SynchroMasterInfo intermediateData = new CGCParam_IntermediateParam_SynchroMasterInfo();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			intermediateData.GetSynchroMasterInfo(ref stSynchroMasterInfo);

			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for synchro master entries.
		/// </summary>
		public uint GetEditingValue_SynchroMasterInfoList(uint dwNodeID, ref List<ST_PARAM_SYNCHROMASTERINFO> SynchroMasterInfoList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SynchroMasterInfoList intermediateData = new CGCParam_IntermediateParam_SynchroMasterInfoList();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			SynchroMasterInfoList.Clear();

			uint num = 0;
			intermediateData.GetSynchroMasterInfoListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo = new ST_PARAM_SYNCHROMASTERINFO();
				intermediateData.GetSynchroMasterInfoAt(ref stSynchroMasterInfo, i);

				SynchroMasterInfoList.Add(stSynchroMasterInfo);
			}

			return dwResult;
		}

		/// <summary>
		/// Synchro master entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_SynchroMasterInfoList(uint dwNodeID, ref List<ST_PARAM_SYNCHROMASTERINFO> SynchroMasterInfoList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SynchroMasterInfoList intermediateData = new CGCParam_IntermediateParam_SynchroMasterInfoList();

			foreach (ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo in SynchroMasterInfoList)
			{
				intermediateData.AddSynchroMasterInfo(stSynchroMasterInfo);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The struct goes through SetSynchroMasterInfo, and only the write's code is returned.
		/// </summary>
		public uint SetEditingValue_SynchroMasterInfo(uint dwNodeID, ref ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SynchroMasterInfo intermediateData = new CGCParam_IntermediateParam_SynchroMasterInfo();
			intermediateData.SetSynchroMasterInfo(stSynchroMasterInfo);

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Fills the object the caller supplies from fixed node 3601 instead of creating one. There
		/// is no node ID parameter.
		/// </summary>
		public uint GetEditingValue_ProgramSetting(ref CGCParam_IntermediateParam_ProgramSetting IntParamPrgSetting)
		{
			uint dwResult = ParamErr.SysError;

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(3601, IntParamPrgSetting);

			return dwResult;
		}
		/// <summary>
		/// List form of the program setting read, using the given node ID instead of the fixed one.
		/// </summary>
		public uint GetEditingValue_ProgramSetting(uint dwNodeID, ref List<ST_PARAM_PROGRAMSETTING> ProgramSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_ProgramSetting intermediateData = new CGCParam_IntermediateParam_ProgramSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			ProgramSettingList.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_PROGRAMSETTING stPrgSet = new ST_PARAM_PROGRAMSETTING();
				intermediateData.GetAtData(i, ref stPrgSet);

				ProgramSettingList.Add(stPrgSet);
			}

			return dwResult;
		}

		/// <summary>
		/// Program setting entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_ProgramSetting(uint dwNodeID, ref List<ST_PARAM_PROGRAMSETTING> ProgramSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_ProgramSetting intermediateData = new CGCParam_IntermediateParam_ProgramSetting();

			foreach (ST_PARAM_PROGRAMSETTING stPrgSetting in ProgramSettingList)
			{
				intermediateData.AddData(stPrgSetting);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for multi-master entries.
		/// </summary>
		public uint GetEditingValue_MultiMaster(uint dwNodeID, ref List<ST_PARAM_MULTIMASTERFUNC_SETTING> MultiMasterSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_MultiMasterFuncSetting intermediateData = new CGCParam_IntermediateParam_MultiMasterFuncSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			MultiMasterSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_MULTIMASTERFUNC_SETTING stMultiMaster = new ST_PARAM_MULTIMASTERFUNC_SETTING();
				intermediateData.GetAtData(i, ref stMultiMaster);

				MultiMasterSetting.Add(stMultiMaster);
			}

			return dwResult;
		}

		/// <summary>
		/// Multi-master entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_MultiMaster(uint dwNodeID, ref List<ST_PARAM_MULTIMASTERFUNC_SETTING> MultiMasterSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_MultiMasterFuncSetting intermediateData = new CGCParam_IntermediateParam_MultiMasterFuncSetting();

			foreach (ST_PARAM_MULTIMASTERFUNC_SETTING stMultiMaster in MultiMasterSetting)
			{
				intermediateData.AddData(stMultiMaster);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for link transfer entries.
		/// </summary>
		public uint GetEditingValue_LinkTransferSetting(uint dwNodeID, ref List<ST_PARAM_LINKTRANSFER_SETTING> LinkTransferSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_LinkTransferSetting intermediateData = new CGCParam_IntermediateParam_LinkTransferSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			LinkTransferSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_LINKTRANSFER_SETTING stLinkTransferSetting = new ST_PARAM_LINKTRANSFER_SETTING();
				intermediateData.GetAtData(i, ref stLinkTransferSetting);

				LinkTransferSetting.Add(stLinkTransferSetting);
			}

			return dwResult;

		}

		/// <summary>
		/// Link transfer entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_LinkTransferSetting(uint dwNodeID, ref List<ST_PARAM_LINKTRANSFER_SETTING> LinkTransferSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_LinkTransferSetting intermediateData = new CGCParam_IntermediateParam_LinkTransferSetting();

			foreach (ST_PARAM_LINKTRANSFER_SETTING stLinkTransferSetting in LinkTransferSetting)
			{
				intermediateData.AddData(stLinkTransferSetting);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for IP relation entries.
		/// </summary>
		public uint GetEditingValue_IPRelation(uint dwNodeID, ref List<ST_PARAM_IPRELATIONINFO_SETTING> IPRelationSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_IPRelationInfoSetting intermediateData = new CGCParam_IntermediateParam_IPRelationInfoSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			IPRelationSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_IPRELATIONINFO_SETTING stIPRelation = new ST_PARAM_IPRELATIONINFO_SETTING();
				intermediateData.GetAtData(i, ref stIPRelation);

				IPRelationSetting.Add(stIPRelation);
			}

			return dwResult;
		}

		/// <summary>
		/// IP relation entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_IPRelation(uint dwNodeID, ref List<ST_PARAM_IPRELATIONINFO_SETTING> IPRelationSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_IPRelationInfoSetting intermediateData = new CGCParam_IntermediateParam_IPRelationInfoSetting();

			foreach (ST_PARAM_IPRELATIONINFO_SETTING stIPRelation in IPRelationSetting)
			{
				intermediateData.AddData(stIPRelation);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for connection entries.
		/// </summary>
		public uint GetEditingValue_ConnectionSetting(uint dwNodeID, ref List<ST_PARAM_CONNECTION_SETTING> ConnectionSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_ConnectionSetting intermediateData = new CGCParam_IntermediateParam_ConnectionSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			ConnectionSettingList.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_CONNECTION_SETTING data = new ST_PARAM_CONNECTION_SETTING();
				intermediateData.GetAtData(i, ref data);

				ConnectionSettingList.Add(data);
			}

			return dwResult;
		}

		/// <summary>
		/// Connection entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_ConnectionSetting(uint dwNodeID, ref List<ST_PARAM_CONNECTION_SETTING> ConnectionSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_ConnectionSetting intermediateData = new CGCParam_IntermediateParam_ConnectionSetting();

			foreach (ST_PARAM_CONNECTION_SETTING data in ConnectionSettingList)
			{
				intermediateData.AddData(data);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Reads fixed node 6173. The same constant is written in
		/// SetEditingValue_CCIEFBasicSetting, so the two must stay equal.
		/// </summary>
		public uint GetEditingValue_CCIEFBasicSetting(ref List<ST_PARAM_NET_BASIC_COMPOSITION> BasicNetSettingList, ref List<ST_PARAM_NET_BASIC_LINK_SCAN> BasicLinkScanSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetBasicComposition intermediateData = new CGCParam_IntermediateParam_NetBasicComposition();

			dwResult = m_IParameterElement.GetParameterData(6173, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			// The station list is cleared only after the node read succeeds. The link scan list
			// follows the same rule below.
			BasicNetSettingList.Clear();

			uint num = 0;
			intermediateData.GetNetBasicCompositionListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_NET_BASIC_COMPOSITION stStation = new ST_PARAM_NET_BASIC_COMPOSITION();
				intermediateData.GetNetBasicCompositionAt(ref stStation, i);
				BasicNetSettingList.Add(stStation);
			}

			// Both lists come from the one node read above, station entries first and then link
			// scan entries.
			BasicLinkScanSettingList.Clear();

			uint num2 = 0;
			intermediateData.GetLinkScanListSize(ref num2);

			for (uint i = 0; i < num2; ++i)
			{
				ST_PARAM_NET_BASIC_LINK_SCAN data = new ST_PARAM_NET_BASIC_LINK_SCAN();
				intermediateData.GetLinkScanListAt(ref data, i);

				BasicLinkScanSettingList.Add(data);
			}

		
			return dwResult;
		}

		/// <summary>
		/// Both lists go into one object, stations first, then link scans, and are written to fixed
		/// node 6173.
		/// </summary>
		public uint SetEditingValue_CCIEFBasicSetting(ref List<ST_PARAM_NET_BASIC_COMPOSITION> CCIEFBasicSettingList, ref List<ST_PARAM_NET_BASIC_LINK_SCAN> linkScanList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetBasicComposition intermediateData = new CGCParam_IntermediateParam_NetBasicComposition();

			foreach (ST_PARAM_NET_BASIC_COMPOSITION stStation in CCIEFBasicSettingList)
				intermediateData.AddStaInfo(stStation);

			foreach (ST_PARAM_NET_BASIC_LINK_SCAN data in linkScanList)
				intermediateData.AddLinkScan(data);

			// Stations and link scans are written together, so passing an empty list clears that
			// part of the setting.
			dwResult = m_IParameterElement.SetParameterData(6173, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for link refresh entries.
		/// </summary>
		public uint GetEditingValue_LinkRefresh(uint dwNodeID, ref List<ST_PARAM_LINKREFLESH_SETTING> LinkReflesh)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_RefleshSettingLink intermediateData = new CGCParam_IntermediateParam_RefleshSettingLink();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			LinkReflesh.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_LINKREFLESH_SETTING stReflesh = new ST_PARAM_LINKREFLESH_SETTING();
				intermediateData.GetAtData(i, ref stReflesh);

				LinkReflesh.Add(stReflesh);
			}
			return dwResult;
		}

		/// <summary>
		/// Link refresh entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_LinkRefresh(uint dwNodeID, ref List<ST_PARAM_LINKREFLESH_SETTING> LinkReflesh)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_RefleshSettingLink intermediateData = new CGCParam_IntermediateParam_RefleshSettingLink();
			foreach (ST_PARAM_LINKREFLESH_SETTING stReflesh in LinkReflesh)
			{
				intermediateData.AddData(stReflesh);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Reads three values from one node: the wait time, the first communication flag and the
		/// entry list.
		/// </summary>
		public uint GetEditingValue_SimpleCPUCommunication(uint dwNodeID, ref List<ST_PARAM_SIM_CPU_COMM_SETTING> SimpleCPUCommSettingData, ref uint dwCommStartWaitTime, ref bool bFirstCommSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SimpleCPUCommunication intermediateData = new CGCParam_IntermediateParam_SimpleCPUCommunication();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			// These defaults stay if the individual getters do not fill them.
			dwCommStartWaitTime = 0;
			intermediateData.GetCommStartWaitTime(ref dwCommStartWaitTime);

			bFirstCommSetting = false;
			intermediateData.GetFirstCommSetting(ref bFirstCommSetting);

			// The entry list is cleared only after the node read has succeeded.
			SimpleCPUCommSettingData.Clear();

			uint num = 0;
			intermediateData.GetSimpleCPUCommListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_SIM_CPU_COMM_SETTING stSimpleCPUcommSetting = new ST_PARAM_SIM_CPU_COMM_SETTING();
				intermediateData.GetSimpleCPUCommListAt(ref stSimpleCPUcommSetting, i);
				SimpleCPUCommSettingData.Add(stSimpleCPUcommSetting);
			}

			return dwResult;
		}

		/// <summary>
		/// Reads the latency time and the device list from one node.
		/// </summary>
		public uint GetEditingValue_SimpleDevCommExtDev(uint dwNodeID, ref List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> stSimpleDevSettingData, ref uint dwLatencyTime)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SimpleDevComm intermediateData = new CGCParam_IntermediateParam_SimpleDevComm();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;
			
			// Zeroed before the read, so it stays 0 if GetLatencyTime does not set it.
			dwLatencyTime = 0;
			intermediateData.GetLatencyTime(ref dwLatencyTime);

			stSimpleDevSettingData.Clear();
			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE data = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();
				intermediateData.GetAtData(ref data, i);
				stSimpleDevSettingData.Add(data);
			}
			return dwResult;
		}

		/// <summary>
		/// Reads the safety communication entries and the remote I/O list from one node.
		/// </summary>
		public uint GetEditingValue_SafetyCommunicationSetting(uint dwNodeID, ref List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> SafetyCommunicationSetting, ref List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> RemoteIOSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SafetyCommunicationSetting intermediateData = new CGCParam_IntermediateParam_SafetyCommunicationSetting();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			SafetyCommunicationSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_SAFETYCOMMUNICATION_SETTING data = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
				intermediateData.GetAtData(i, ref data);
				SafetyCommunicationSetting.Add(data);
			}

			RemoteIOSetting.Clear();
			// The remote I/O list is filled by the intermediate object after it is cleared here.
			intermediateData.GetRemoteIOSettingList(ref RemoteIOSetting);

			return dwResult;
		}

		/// <summary>
		/// Safety communication entries are added in order before the remote I/O list is attached.
		/// </summary>
		public uint SetEditingValue_SafetyCommunicationSetting(uint dwNodeID, ref List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> SafetyCommunicationSetting, ref List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> RemoteIOSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SafetyCommunicationSetting intermediateData = new CGCParam_IntermediateParam_SafetyCommunicationSetting();

			foreach (ST_PARAM_SAFETYCOMMUNICATION_SETTING data in SafetyCommunicationSetting)
			{
				intermediateData.AddData(data);
			}

			// The remote I/O list goes into the same object as the communication entries, so both
			// are written in one call.
			intermediateData.SetRemoteIOSettingList(RemoteIOSetting);

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// デバイス設定のエレメントIDを取得する
		/// </summary>
		public static bool GetDeviceSettingElementId(ref ulong llElementID)
		{
			IRoot root = new EntityProvider().FindRoot(ProjectRootName);
			IElement element = null;

			// Searches the CPU info children of the own-CPU element for the one named
			// "DeviceSettings". This assumes the root and the own-CPU element exist.
			IElement[] children = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo).FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuInfo);

			foreach (IElement child in children)
			{
				// Exact, case-sensitive name compare. The first child with the name wins.
				if (child.Name == "DeviceSettings")
				{
					element = child;
					break;
				}
			}

			if (element == null) return false;
			llElementID = element.Id;

			return true;
		}

		/// <summary>
		/// 割込みポインタ設定用の情報を取得する
		/// </summary>
		/// <param name="dwNodeID">取得を行いたいパラメータのノードID</param>
		/// <param name="NetInterrupt">ネットワークユニットの割込みポインタ情報</param>
		/// <returns>取得結果</returns>
		///		ParamErr.Success			：成功
		///		ParamErr.SysError			：システム非依存のエラー
		public uint GetEditingValue_NetInterrupt(uint dwNodeID, ref List<ST_PARAM_INTERRUPT_SETTING> NetInterrupt)
		{
			// Follows the list read pattern for network interrupt entries.
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetInterruptSetting intermediateData = new CGCParam_IntermediateParam_NetInterruptSetting();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			NetInterrupt.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_INTERRUPT_SETTING stInterrupt = new ST_PARAM_INTERRUPT_SETTING();
				intermediateData.GetAtData(i, ref stInterrupt);

				NetInterrupt.Add(stInterrupt);
			}
			return dwResult;
		}

		/// <summary>
		/// 割込みポインタ設定用の情報を設定する
		/// </summary>
		/// <param name="dwNodeID">設定を行いたいパラメータのノードID</param>
		/// <param name="NetInterrupt">ネットワークユニットの割込みポインタ情報</param>
		/// <returns>設定結果</returns>
		///		ParamErr.Success			：成功
		///		ParamErr.SysError			：システム非依存のエラー
		public uint SetEditingValue_NetInterrupt(uint dwNodeID, ref List<ST_PARAM_INTERRUPT_SETTING> NetInterrupt)
		{
			// Network interrupt entries are added in order and written together.
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetInterruptSetting intermediateData = new CGCParam_IntermediateParam_NetInterruptSetting();

			foreach (ST_PARAM_INTERRUPT_SETTING stInterrupt in NetInterrupt)
			{
				intermediateData.AddData(stInterrupt);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		public uint SetEditingValue_SimpleCPUCommunication(uint dwNodeID, ref List<ST_PARAM_SIM_CPU_COMM_SETTING> SimpleCPUCommSettingData, uint dwCommStartWaitTime, bool bFirstCommSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SimpleCPUCommunication intermediateData = new CGCParam_IntermediateParam_SimpleCPUCommunication();
			// The wait time and the first communication flag are set with the list into one
			// object, so all three are written in a single call.
			intermediateData.SetCommStartWaitTime(dwCommStartWaitTime);
			intermediateData.SetFirstCommSetting(bFirstCommSetting);

			foreach (ST_PARAM_SIM_CPU_COMM_SETTING stSimpleCPUcommSetting in SimpleCPUCommSettingData)
			{
				intermediateData.AddSimpleCPUComm(stSimpleCPUcommSetting);
			}
			// Group numbers are worked out from the full entry list, so this has to run after
			// every entry has been added and before the write.
			intermediateData.CalcGroupNo();
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

        /// <summary>
        /// Builds the latency time and the device list into one object and writes it to the node.
        /// </summary>
        public uint SetEditingValue_SimpleDevCommExtDev(uint dwNodeID, ref List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> stSimpleDevDevSettingData, uint dwLatencyTime)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_SimpleDevComm intermediateData = new CGCParam_IntermediateParam_SimpleDevComm();
			// The latency time is written in the same object as the device list.
			intermediateData.SetLatencyTime(dwLatencyTime);

			foreach (ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stData in stSimpleDevDevSettingData)
			{
				intermediateData.AddData(stData);
			}
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// The bytes are read into the cleared caller list, and then the version is read from the
		/// same object.
		/// </summary>
		public uint GetEditingValue_PictureData(uint dwNodeID, ref List<byte> PictureDataList, ref uint dwVersion)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_ByteList intermediateData = new CGCParam_IntermediateParam_ByteList();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			PictureDataList.Clear();
			intermediateData.GetData(ref PictureDataList);
			intermediateData.GetVersion(ref dwVersion);
			return dwResult;
		}

		/// <summary>
		/// PictureDataList is passed by ref but only read.
		/// </summary>
		public uint SetEditingValue_PictureData(uint dwNodeID, ref List<byte> PictureDataList, uint dwVersion)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_ByteList intermediateData = new CGCParam_IntermediateParam_ByteList();

			// The version and the byte data are written together as one value.
			intermediateData.SetVersion(dwVersion);
			intermediateData.SetData(PictureDataList);

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for IP filter entries.
		/// </summary>
		public uint GetEditingValue_IPFilter(uint dwNodeID, ref List<ST_PARAM_IPFILTER_SETTING> IPFilterSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_IPFilterSetting intermediateData = new CGCParam_IntermediateParam_IPFilterSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			IPFilterSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_IPFILTER_SETTING stIPFilter = new ST_PARAM_IPFILTER_SETTING();
				intermediateData.GetAtData(i, ref stIPFilter);

				IPFilterSetting.Add(stIPFilter);
			}

			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for event history filter entries.
		/// </summary>
		public uint GetEditingValue_EventHistoryFilter(uint dwNodeID, ref List<ST_PARAM_EVENTHISTORYFILTER_SETTING> EventFilterSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_EventHistoryFilterSetting intermediateData = new CGCParam_IntermediateParam_EventHistoryFilterSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			EventFilterSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_EVENTHISTORYFILTER_SETTING stEventFilter = new ST_PARAM_EVENTHISTORYFILTER_SETTING();
				intermediateData.GetAtData(i, ref stEventFilter);

				EventFilterSetting.Add(stEventFilter);
			}

			return dwResult;
		}

		/// <summary>
		/// IP filter entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_IPFilter(uint dwNodeID, ref List<ST_PARAM_IPFILTER_SETTING> IPFilterSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_IPFilterSetting intermediateData = new CGCParam_IntermediateParam_IPFilterSetting();

			foreach (ST_PARAM_IPFILTER_SETTING stIPFilter in IPFilterSetting)
			{
				intermediateData.AddData(stIPFilter);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Event history filter entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_EventHistoryFilter(uint dwNodeID, ref List<ST_PARAM_EVENTHISTORYFILTER_SETTING> EventFilterSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_EventHistoryFilterSetting intermediateData = new CGCParam_IntermediateParam_EventHistoryFilterSetting();

			foreach (ST_PARAM_EVENTHISTORYFILTER_SETTING stEventFilter in EventFilterSetting)
			{
				intermediateData.AddData(stEventFilter);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for multi-CPU refresh entries.
		/// </summary>
		public uint GetEditingValue_MultiRefresh(uint dwNodeID, ref List<ST_PARAM_MULTICPU_REFLESH> MultiRefreshSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_MultiCpuReflesh intermediateData = new CGCParam_IntermediateParam_MultiCpuReflesh();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			MultiRefreshSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_MULTICPU_REFLESH stMultiRefresh = new ST_PARAM_MULTICPU_REFLESH();
				intermediateData.GetAtData(i, ref stMultiRefresh);

				MultiRefreshSetting.Add(stMultiRefresh);
			}

			return dwResult;
		}

		/// <summary>
		/// Multi-CPU refresh entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_MultiRefresh(uint dwNodeID, ref List<ST_PARAM_MULTICPU_REFLESH> MultiRefreshSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_MultiCpuReflesh intermediateData = new CGCParam_IntermediateParam_MultiCpuReflesh();

			foreach (ST_PARAM_MULTICPU_REFLESH stMulti in MultiRefreshSetting)
			{
				intermediateData.AddData(stMulti);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Follows the list read pattern for boot file entries.
		/// </summary>
		public uint GetEditingValue_BootFileSetting(uint dwNodeID, ref List<ST_PARAM_BOOTFILE_SETTING> BootFileSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BootFileSetting intermediateData = new CGCParam_IntermediateParam_BootFileSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			BootFileSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_BOOTFILE_SETTING stBootFile = new ST_PARAM_BOOTFILE_SETTING();
				intermediateData.GetAtData(i, ref stBootFile);

				BootFileSetting.Add(stBootFile);
			}

			return dwResult;
		}

		/// <summary>
		/// Boot file entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_BootFileSetting(uint dwNodeID, ref List<ST_PARAM_BOOTFILE_SETTING> BootFileSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BootFileSetting intermediateData = new CGCParam_IntermediateParam_BootFileSetting();

			foreach (ST_PARAM_BOOTFILE_SETTING stBootFile in BootFileSetting)
			{
				intermediateData.AddData(stBootFile);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}
		/// <summary>
		/// Reads fixed node 7011. The same constant is written by SetEditingValue_NetCCLinkSetting.
		/// </summary>
		public uint GetEditingValue_NetCCLinkSetting(ref List<ST_PARAM_NETCCLINKSETTING> NetCCLinkSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetCCLinkSetting intermediateData = new CGCParam_IntermediateParam_NetCCLinkSetting();

			dwResult = m_IParameterElement.GetParameterData(7011, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			NetCCLinkSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_NETCCLINKSETTING stNetCCLinkSetting = new ST_PARAM_NETCCLINKSETTING();
				intermediateData.GetDataAt(i, ref stNetCCLinkSetting);

				NetCCLinkSetting.Add(stNetCCLinkSetting);
			}

			return dwResult;
		}

		/// <summary>
		/// Writes the whole list to fixed node 7011, the node its getter reads.
		/// </summary>
		public uint SetEditingValue_NetCCLinkSetting(ref List<ST_PARAM_NETCCLINKSETTING> NetCCLinkSetting)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_NetCCLinkSetting intermediateData = new CGCParam_IntermediateParam_NetCCLinkSetting();

			foreach (ST_PARAM_NETCCLINKSETTING stNetCCLinkSetting in NetCCLinkSetting)
			{
				intermediateData.AddData(stNetCCLinkSetting);
			}

			dwResult = m_IParameterElement.SetParameterData(7011, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Reads fixed node 7029. The same constant is written by SetEditingValue_InitialSetting.
		/// </summary>
		public uint GetEditingValue_InitialSetting(ref List<ST_PARAM_INITIALSETTING> stInitialSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_InitialSetting intermediateData = new CGCParam_IntermediateParam_InitialSetting();

			dwResult = m_IParameterElement.GetParameterData(7029, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			stInitialSettingList.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_INITIALSETTING stInitialSetting = new ST_PARAM_INITIALSETTING();
				intermediateData.GetDataAt(i, ref stInitialSetting);

				stInitialSettingList.Add(stInitialSetting);
			}

			return dwResult;
		}
		/// <summary>
		/// Writes the whole list to fixed node 7029, the node its getter reads.
		/// </summary>
		public uint SetEditingValue_InitialSetting(ref List<ST_PARAM_INITIALSETTING> stInitialSettingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_InitialSetting intermediateData = new CGCParam_IntermediateParam_InitialSetting();

			foreach (ST_PARAM_INITIALSETTING stInitialSetting in stInitialSettingList)
			{
				intermediateData.AddData(stInitialSetting);
			}

			dwResult = m_IParameterElement.SetParameterData(7029, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Unlike most list getters here, the caller's list is not cleared first, so the entries
		/// read are appended after any it already holds.
		/// </summary>
		public uint GetEditingValue_BACnetObjectSetting(uint dwNodeID, ref List<ST_PARAM_BACNET_OBJECT_SETTING> stBACnetObjectSettingDataList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BACnetObjectSetting intermediateData = new CGCParam_IntermediateParam_BACnetObjectSetting();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			uint num = 0;
			intermediateData.GetBACnetObjectSettingListSize(ref num);
			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSettingData = new ST_PARAM_BACNET_OBJECT_SETTING();
				intermediateData.GetBACnetObjectSettingListAt(i, ref stBACnetObjectSettingData);
				stBACnetObjectSettingDataList.Add(stBACnetObjectSettingData);
			}

			return dwResult;
		}
		/// <summary>
		/// Object setting entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_BACnetObjectSetting(uint dwNodeID, ref List<ST_PARAM_BACNET_OBJECT_SETTING> stBACnetObjectSettingDataList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_BACnetObjectSetting intermediateData = new CGCParam_IntermediateParam_BACnetObjectSetting();
			foreach (ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSettingData in stBACnetObjectSettingDataList)
			{
				intermediateData.AddBACnetObjectSetting(stBACnetObjectSettingData);
			}
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}
		/// <summary>
		/// As with the object setting read, entries are appended to the caller's list without
		/// clearing it first.
		/// </summary>
		public uint GetEditingValue_MQTTConnectionSetting(uint dwNodeID, ref List<ST_PARAM_MQTT_CONNECTION_SETTING> stMQTTConnectionSettingDataList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_MQTTConnectionSetting intermediateData = new CGCParam_IntermediateParam_MQTTConnectionSetting();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			uint num = 0;
			intermediateData.GetMQTTConnectionSettingListSize(ref num);
			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSettingData = new ST_PARAM_MQTT_CONNECTION_SETTING();
				intermediateData.GetMQTTConnectionSettingListAt(i, ref stMQTTConnectionSettingData);
				stMQTTConnectionSettingDataList.Add(stMQTTConnectionSettingData);
			}

			return dwResult;
		}
		/// <summary>
		/// Connection setting entries are added in order and written together.
		/// </summary>
		public uint SetEditingValue_MQTTConnectionSetting(uint dwNodeID, ref List<ST_PARAM_MQTT_CONNECTION_SETTING> stMQTTConnectionSettingDataList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_MQTTConnectionSetting intermediateData = new CGCParam_IntermediateParam_MQTTConnectionSetting();
			foreach (ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSettingData in stMQTTConnectionSettingDataList)
			{
				intermediateData.AddMQTTConnectionSetting(stMQTTConnectionSettingData);
			}
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}
		/// <summary>
		/// Uses the same string list object as GetEditingValue_StringList, so its behaviour matches
		/// that getter.
		/// </summary>
		public uint GetEditingValue_MailAddressList(uint dwNodeID, ref List<string> MailAddressList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_StringList intermediateData = new CGCParam_IntermediateParam_StringList();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			MailAddressList.Clear();
			uint num = 0;
			intermediateData.GetListSize(ref num);
			for (uint i = 0; i < num; ++i)
			{
				String szMailAddress = "";
				intermediateData.GetAtData(i, ref szMailAddress);
				MailAddressList.Add(szMailAddress);
			}
			return dwResult;
		}
		/// <summary>
		/// Addresses are added in order and written as one string list.
		/// </summary>
		public uint SetEditingValue_MailAddressList(uint dwNodeID, ref List<string> MailAddressList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_StringList intermediateData = new CGCParam_IntermediateParam_StringList();
			foreach (String szMailAddress in MailAddressList)
			{
				intermediateData.AddData(szMailAddress);
			}
			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// 内部で保持している共通データのメンバ変数を取得する。
		/// </summary>
		/// <param name="data">内部で保持しているオープン中CPUの共通データ</param>
		/// <returns>ParamErr</returns>
		public uint GetParameterData(uint dwNodeID, out IGCParam_IntermediateParam data)
		{
			// Raw access. The caller receives the intermediate object and owns what it holds.
			return m_IParameterElement.GetParameterData(dwNodeID, out data);
		}

		/// <summary>
		/// data is passed by ref, so the element may replace the caller's reference.
		/// </summary>
		public uint SetParameterData(uint dwNodeID, ref IGCParam_IntermediateParam data)
		{
			return m_IParameterElement.SetParameterData(dwNodeID, ref data);
		}

		/// <summary>
		/// Tells every intelligent unit module to refresh its other-parameter view after device
		/// ranges change.
		/// </summary>
		public static void NotifyDeviceRangeUpdated()
		{
			// FindElements searches by type across the provider rather than under one root.
			IIntelliUnitModule Iiumdule = null;
			IElement[] elem = new EntityProvider().FindElements(Types.IntelliUnitModule);
			if(elem == null)
				return;
			
			foreach (IElement element in elem)
			{
				// Elements that are not intelligent unit modules are skipped. Each module gets
				// false as the argument.
				Iiumdule = element as IIntelliUnitModule;
				if (Iiumdule != null)
					Iiumdule.FireEvent_UpdateOtherParameterView(false);
			}
		}
		/// <summary>
		/// Follows the list read pattern for tracking device ranges.
		/// </summary>
		public uint GetEditingValue_TrackingSetting(uint dwNodeID, ref List<ST_PARAM_TRACKINGDEVRANGE> trackingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_TrackingDevRangeList intermediateData = new CGCParam_IntermediateParam_TrackingDevRangeList();

			// パラメータの設定値取得。
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			trackingList.Clear();
			
			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_TRACKINGDEVRANGE stDevRangeInfo = new ST_PARAM_TRACKINGDEVRANGE();
				intermediateData.GetAtData(i, ref stDevRangeInfo);

				trackingList.Add(stDevRangeInfo);
			}

			return dwResult;
		}
		/// <summary>
		/// Tracking device ranges are added in order and written together.
		/// </summary>
		public uint SetEditingValue_TrackingSetting(uint dwNodeID, ref List<ST_PARAM_TRACKINGDEVRANGE> trackingList)
		{
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_TrackingDevRangeList intermediateData = new CGCParam_IntermediateParam_TrackingDevRangeList();

			foreach (ST_PARAM_TRACKINGDEVRANGE stDevRangeInfo in trackingList)
			{
				intermediateData.AddData(stDevRangeInfo);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// アカウント情報設定を取得する
		/// </summary>
		/// <param name="dwNodeID">ノードID</param>
		/// <param name="AccountSetting">アカウント設定情報</param>
		/// <returns>取得結果</returns>
		public uint GetEditingValue_Account(uint dwNodeID, ref List<ST_PARAM_ACCOUNT_SETTING> AccountSetting)
		{
			// Follows the list read pattern for account entries.
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_AccountSetting intermediateData = new CGCParam_IntermediateParam_AccountSetting();
			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			AccountSetting.Clear();

			uint num = 0;
			intermediateData.GetListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_ACCOUNT_SETTING stAccountSetting = new ST_PARAM_ACCOUNT_SETTING();
				intermediateData.GetAtData(i, ref stAccountSetting);

				AccountSetting.Add(stAccountSetting);
			}

			return dwResult;
		}

		/// <summary>
		/// アカウント情報設定を設定する
		/// </summary>
		/// <param name="dwNodeID">ノードID</param>
		/// <param name="AccountSetting">アカウント設定情報</param>
		/// <returns>設定結果</returns>
		public uint SetEditingValue_Account(uint dwNodeID, ref List<ST_PARAM_ACCOUNT_SETTING> AccountSetting)
		{
			// Account entries are added in order and written together.
			uint dwResult = ParamErr.SysError;
			CGCParam_IntermediateParam_AccountSetting intermediateData = new CGCParam_IntermediateParam_AccountSetting();

			foreach (ST_PARAM_ACCOUNT_SETTING stAccountSetting in AccountSetting)
			{
				intermediateData.AddData(stAccountSetting);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		#endregion

		#region RegisterEventListener
		/// <summary>
		/// Does nothing until an element is connected. Each slot ID is kept so that
		/// RemoveEventHandler can disconnect it later.
		/// </summary>
		public void RegistEventHandler(CallBack func, Events eventType, uint type)
		{
			if (m_IParameterElement == null) return;
			ISlot slot = m_signalHandler.CreateSlot(func, eventType, type);
			// Connect returns the ID that Disconnect needs later, so it is stored right away.
			ulong slotId = m_IParameterElement.Connect(slot);
			m_slotIdList.Add(slotId);
		}

		/// <summary>
		/// Disconnects every slot registered on the current element.
		/// </summary>
		public void RemoveEventHandler()
		{
			// Disconnects through m_IParameterElement as it stands, so it must run before that
			// field is replaced. ConnectEntity calls it before the assignment for this reason.
			foreach (ulong slotId in m_slotIdList)
			{
				m_IParameterElement.Disconnect(slotId);
			}
		}
		#endregion

		#region SliceIOExUnit

		/// <summary>
		/// マルチCPU用基本設定の機種毎情報（スライスIOExUnit）を取得する。
		/// </summary>
		/// <param name="dwNodeID">取得を行いたいパラメータのノードID</param>
		/// <param name="SliceIOExUnitList">SliceIO拡張ユニットの機種情報</param>
		/// <returns>取得結果</returns>
		///		ParamErr.Success			：成功
		///		ParamErr.SysError			：システム非依存のエラー
		public uint GetEditingValue_NetCComposition_SliceIOExUnit(uint dwNodeID, ref List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT> SliceIOExUnitList)
		{
			// A node that is not valid for this unit is not an error. The call succeeds and the
			// list is left as it is.
			uint dwResult = ParamErr.Success;
            // ノードが存在しない場合は、エラーとせず成功で返す
            if (!m_IParameterElement.IsNodeValidity(dwNodeID))
                return dwResult;
			// Reached only for a valid node. From here on, errors are reported the same way as in
			// the other getters.
			CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit intermediateData = new CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			// The list is cleared only after a successful read.
			SliceIOExUnitList.Clear();

			uint num = 0;
			intermediateData.GetSliceIOExUnitListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT stSliceIOExUnitData = new ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT();
				intermediateData.GetSliceIOExUnitAt(ref stSliceIOExUnitData, i);

				SliceIOExUnitList.Add(stSliceIOExUnitData);
			}

			return dwResult;
		}

		/// <summary>
		/// マルチCPU用基本設定の機種毎情報（スライスIOExUnit）を設定する。
		/// </summary>
		/// <param name="dwNodeID">設定を行いたいパラメータのノードID</param>
		/// <param name="SliceIOExUnitList">SliceIO拡張ユニットの機種情報</param>
		/// <returns>設定結果</returns>
		///		ParamErr.Success			：成功
		///		ParamErr.SysError			：システム非依存のエラー
		public uint SetEditingValue_NetCComposition_SliceIOExUnit(uint dwNodeID, ref List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT> SliceIOExUnitList)
		{
			// Writing to a node that is not valid is skipped, and the call reports success.
			uint dwResult = ParamErr.Success;
            // ノードが存在しない場合は、エラーとせず成功で返す
            if (!m_IParameterElement.IsNodeValidity(dwNodeID))
                return dwResult;
			// Reached only for a valid node. The entries are then added and written together.
			CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit intermediateData = new CGCParam_IntermediateParam_NetCComposition_SliceIOExUnit();

			foreach (ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT stSliceIOExUnitData in SliceIOExUnitList)
			{
				intermediateData.AddSliceIOExUnit(stSliceIOExUnitData);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		/// <summary>
		/// Builds one flag per slot, where true means the slot takes part in synchronisation. The
		/// caller's list is created if null and always cleared first.
		/// </summary>
		public static bool GetSlotListSynchroStatus(ref List<bool> bSlotListSynchroStatus)
		{
			if (bSlotListSynchroStatus == null)
			{
				bSlotListSynchroStatus = new List<bool>();
			}
			// Cleared on every path, so a false return never leaves entries from an earlier call.
			bSlotListSynchroStatus.Clear();
			using (EntityProvider provider = new EntityProvider())
			{
				//--①エレメントID
				IElement element = provider.FindRoot(ProjectRootName).FindFirstDescendant(Types.ParameterSystemFolder);
				if(element == null)
					return false;

				// The synchro settings are looked up by a fixed child name under the system
				// folder.
				element = element.FindChild("SynchroSettings");
				if (element == null)
					return false;

				IParameterSynchroInfo parameterInfo = element as IParameterSynchroInfo;
				if(parameterInfo == null)
					return false;
				CGCParam_IntermediateParam_Bool buf = new CGCParam_IntermediateParam_Bool();
				uint dwResult;
				//--②ユニット同期状態を取得する
				dwResult = parameterInfo.GetParameterData(NID.Synchro_Unit_Setting_Validity, buf);
				if (ParamErr.Success != dwResult)
					return false;
				bool bWork = false;
				dwResult = buf.GetCondition(ref bWork);
				if (ParamErr.Success != dwResult)
				{
					// The intermediate object is released on both the failure and the success
					// path. Only the paths shown here call DestroyObject.
					buf.DestroyObject();
					return false;
				}
				buf.DestroyObject();
				// While unit synchronisation is off, this returns true with an empty list.
				// GetUnitSynchro reads that empty list as "not synchronised".
				if (!bWork)
				{
					return true;
				}
				//--③一番若いスロット番号を取得
				//--スロット同期設定チェックボックス状態を取得
				//--スロット０～１５
				CGCParam_IntermediateParam_UInteger bufInt;
				uint TmpVal;
				List<uint> SynchroList = new List<uint>();
				SynchroList.Add(NID.Synchro_Slot0to15);
				SynchroList.Add(NID.Synchro_Slot16to31);
				SynchroList.Add(NID.Synchro_Slot32to47);
				SynchroList.Add(NID.Synchro_Slot48to63);
				// Bit mask that walks from the lowest bit upward, one slot at a time.
				uint tmpTopicFlg = 0x0001;
				// The four words are read in slot order, so entry n of the result list stands for
				// slot n (0 to 63). Any read failure returns false and leaves the list partly
				// filled.
				foreach (uint tmpID in SynchroList)
				{
					// A new object for each word, so a failed read cannot mix in the previous
					// word's value.
					bufInt = new CGCParam_IntermediateParam_UInteger();
					dwResult = parameterInfo.GetParameterData(tmpID, bufInt);
					if (ParamErr.Success != dwResult)
					{
						return false;
					}
					TmpVal = 0;
					if (ParamErr.Success != bufInt.GetUInteger(ref TmpVal))
					{
						bufInt.DestroyObject();
						return false;
					}
					bufInt.DestroyObject();

					// Reset for each word, so the scan always starts at that word's lowest bit.
					tmpTopicFlg = 0x0001;
					// Each 16-bit word packs sixteen slots, lowest bit first, and a clear bit
					// means the slot is synchronised. For example, TmpVal = 0x0005 gives false,
					// true, false, true and then twelve more true entries for that word.
					for (uint i = 0; i < 16; i++)
					{
						if ((TmpVal & tmpTopicFlg) == 0)
						{
							bSlotListSynchroStatus.Add(true);
						}
						else
						{
							bSlotListSynchroStatus.Add(false);
						}
						// Moves the mask to the next slot's bit. After 16 shifts, the word is
						// done.
						tmpTopicFlg = (tmpTopicFlg << 1);
					}
				}
				//--スロット６４
				bufInt = new CGCParam_IntermediateParam_UInteger();
				// Slot 64 lives in its own node, and only its lowest bit is read. When every read
				// succeeds, this gives entry 64 and a list of 65 entries.
				dwResult = parameterInfo.GetParameterData(NID.Synchro_Slot64, bufInt);
				if (ParamErr.Success != dwResult)
				{
					return false;
				}
				TmpVal = 0;
				if (ParamErr.Success != bufInt.GetUInteger(ref TmpVal))
				{
					bufInt.DestroyObject();
					return false;
				}
				bufInt.DestroyObject();

				tmpTopicFlg = 0x0001;
				// The same rule as for the words: a clear bit means the slot is synchronised.
				if ((TmpVal & tmpTopicFlg) == 0)
				{
					bSlotListSynchroStatus.Add(true);
				}
				else
				{
					bSlotListSynchroStatus.Add(false);
				}
			}
			// Reached only after all five nodes were read, so the list then holds exactly 65
			// entries.
			return true;
		}

		/// <summary>
		/// Tells whether the connected unit's slot is synchronised. The result depends on
		/// ConnectEntity having succeeded first.
		/// </summary>
		public bool GetUnitSynchro(ref bool bUnitSynchro)
		{
			// The slot list is built fresh from the system folder settings. It does not depend on
			// the connected element.
			List<bool> bSlotListSynchroStatus = new List<bool>();
			if (!GetSlotListSynchroStatus(ref bSlotListSynchroStatus))
			{
				return false;
			}
			// An empty list means unit synchronisation is switched off, so the unit is reported as
			// not synchronised.
			if (bSlotListSynchroStatus.Count == 0)
			{
				bUnitSynchro = false;
				return true;
			}

			// The total slot number is used as an index into the 65-entry list. If it is past the
			// end, bUnitSynchro keeps whatever the caller passed in, and the call still returns
			// true.
			uint slot = (uint)m_IParameterElement.GetTotalSlotNo();
			if (slot < bSlotListSynchroStatus.Count)
			{
				bUnitSynchro = bSlotListSynchroStatus[(int)slot];
			}
			return true;
		}

		/// <summary>
		/// オートリフレッシュ設定情報の取得
		/// </summary>
		/// <param name="dwNodeID">[in] 取得対象ノードID</param>
		/// <param name="AutoRefresh">[out] オートリフレッシュ設定情報</param>
		/// <param name="wRefreshMode">[out] リフレッシュモード</param>
		/// <returns>取得結果</returns>
		/// <remarks CreateDate=2011/06/01></remarks>
		/// <remarks UpdateDate=2011/06/14>リフレッシュモードの取得対応</remarks>
		public uint GetEditingValue_AutoRefresh(uint dwNodeID, ref List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA> AutoRefresh, ref ushort wRefreshMode)
		{
			// dwResult starts at Success here, but the node read replaces it at once.
			uint dwResult = ParamErr.Success;
			CGCParam_IntermediateParam_AutoRefreshSetting intermediateData = new CGCParam_IntermediateParam_AutoRefreshSetting();

			dwResult = m_IParameterElement.GetParameterData(dwNodeID, intermediateData);
			if (dwResult != ParamErr.Success) return dwResult;

			AutoRefresh.Clear();

			uint num = 0;
			// Blocks are fetched by index from 0 to num - 1 and appended to the cleared list.
			intermediateData.GetBlockListSize(ref num);

			for (uint i = 0; i < num; ++i)
			{
				ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefresh = new ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA();
				intermediateData.GetAtBlockData(ref stAutoRefresh, i);

				AutoRefresh.Add(stAutoRefresh);
			}

			// The refresh mode is read after the blocks, from the same object.
			intermediateData.GetRefreshMode(ref wRefreshMode);

			return dwResult;
		}
		/// <summary>
		/// オートリフレッシュ設定情報の設定
		/// </summary>
		/// <param name="dwNodeID">[in] 設定対象ノードID</param>
		/// <param name="AutoRefresh">[in] オートリフレッシュ設定情報</param>
		/// <param name="wRefreshMode">[in] リフレッシュモード</param>
		/// <returns>設定結果</returns>
		/// <remarks CreateDate=2011/06/01></remarks>
		/// <remarks UpdateDate=2011/06/14>リフレッシュモードの設定対応</remarks>
		public uint SetEditingValue_AutoRefresh(uint dwNodeID, ref List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA> AutoRefresh, ushort wRefreshMode)
		{
			// The node write replaces this starting value, so the result is always the write's
			// code.
			uint dwResult = ParamErr.Success;
			CGCParam_IntermediateParam_AutoRefreshSetting intermediateData = new CGCParam_IntermediateParam_AutoRefreshSetting();

			// The refresh mode and the block list are written together in one call.
			intermediateData.SetRefreshMode(wRefreshMode);

			// Blocks are added in list order after the refresh mode has been set.
			foreach (ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefresh in AutoRefresh)
			{
				intermediateData.AddBlockData(stAutoRefresh);
			}

			dwResult = m_IParameterElement.SetParameterData(dwNodeID, intermediateData);
			return dwResult;
		}

		#endregion

	}
	#endregion
}
