/*
 * Connects the ladder editor to services obtained from a ServiceProvider, and keeps a few
 * editor-side caches. Search, analysis and bookmark helpers pack device names, with the name of
 * the POU that owns m_elementID, into tab- and carriage-return-separated text for the cross
 * reference, data-flow and device-list actions. Argument-grid helpers compare a block's grids
 * before and after an edit by index and switch argument kinds on the edited block. Device helpers
 * parse device strings with CDeviceAnalyzerProxy, for example to prefix an SFC block number.
 * Conditioned device test state is held in m_stCondDeviceTestInfo, m_CondDeviceTestList and
 * m_CondDeviceTestCRC: GetCondDeviceTestStatus fills them, and CheckCondDeviceTestRegistered and
 * IsCondDeviceTestRegisteredCell read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Utility.Managed;
using System.Diagnostics;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.WaveMonitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.PartsSelection.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
	   /// <summary>
	   /// CrossRefOption(MultiSelect)
	   /// </summary>
	   /// <param name="searchList">CrossRef(MultiSelet)で検索するDeviceのリスト</param>
	   internal void ShowCrossRefMulti(List<string> searchList)
	   {
	      // Any exception while building or sending the search is reported only through
	      // Debug.Assert, which does nothing in release builds, so the caller never sees a
	      // failure.
	      try
	      {
	         ServiceProvider serviceProvider = new ServiceProvider();

	         ICrossReferenceAction crossRefAction = null;
	         // The action is looked up through a new ServiceProvider on every call and is not
	         // kept.
	         serviceProvider.ProvideService(out crossRefAction);

	         CrossRefOption option = new CrossRefOption();
	         option.Type = SearchType.CrossReferenceSearch;
	         option.IsActivateWindow = true; // クロスリファレンスのタブを表示する

	         // Builds one record per device, with records separated by "\r" and fields by "\t".
	         // For example, ["A","B"] with a parent POU named "P" gives
	         // prefix+"A\tDataName=P\r"+prefix+"B\tDataName=P". An empty list sends an empty
	         // string.
	         String multiData = String.Empty;
	         bool isMediated = false;
	         foreach (string searchText in searchList)
	         {
	            // isMediated is false only before the first record, so the separator goes before
	            // each record except the first and the text never ends with "\r".
	            if(isMediated)
	            {
	               multiData += "\r";
	            }
	            multiData += CROSS_REF_ADD_INFO_DEVICE_NAME + searchText;
               // The POU is looked up from the editor's own element rather than from the device,
               // so every record gets the same DataName. The field is left out when there is no
               // parent POU.
               IPou parentPouElement = GetParentPouElement(m_elementID);
               if (parentPouElement != null)
                  {
	            multiData += "\t" + "DataName=" + parentPouElement.Name;
	            }
	            isMediated = true;
	         }

	         // All devices go to the action in a single Search call, not one call per device.
	         crossRefAction.Search(multiData, option);
	      }
	      catch (System.Exception ex)
	      {
	         Debug.Assert(false, ex.ToString());
	      }
	   }

        /// <summary>
        ///  SelectDeviceList
        /// </summary>
        /// <param name="searchText">SelectDeviceListで検索するradio指定付きのDevice</param>
        internal void ShowDeviceList(string searchText)
        {
             // Failures are reported only through Debug.Assert; release builds skip the search
             // silently.
             try
             {
                  ServiceProvider serviceProvider = new ServiceProvider();

                  IDeviceUsedListAction action = null ;
                  serviceProvider.ProvideService(out action);
                  // searchText goes to the action unchanged, with its radio specifier still
                  // attached.
                  action.Search(searchText);
             }
             catch (System.Exception ex)
             {
                  Debug.Assert(false, ex.ToString());
             }
        }


        /// <summary>
        /// Builds at most one record, from the first entry of searchList. There is no exception
        /// handling here, so failures reach the caller.
        /// </summary>
        internal void ShowDataFlowAnalysis(ulong LdBodyId, List<string> searchList, string szPosition)
	   {
	      string dataflow_info = String.Empty;


	      foreach (string symbol in searchList) // MultiZoneの時だけListに複数のDeviceが入るが、DFAはMultiZoneと連動しないから、先頭のDeviceだけ登録する
	      {
	         // A null or empty first entry ends the loop and leaves dataflow_info empty. The empty
	         // string is still sent to the analysis below.
	         if (string.IsNullOrEmpty(symbol)) break;
	         dataflow_info = CROSS_REF_ADD_INFO_DEVICE_NAME + symbol; 

	         IPou parentPouElement = GetParentPouElement(m_elementID);
	         if (parentPouElement != null)
	         {
	            dataflow_info += "\t" + "DataName=" + parentPouElement.Name;
	         }
	         // Drops everything before the "PI=" key. For example, "X\tPI=5" becomes "PI=5", which
	         // is then appended as the last tab-separated field.
	         szPosition = szPosition.Substring(szPosition.IndexOf("PI="));
                dataflow_info += "\t" + szPosition;
                // Leaves after the first device, so later list entries are never read.
                break;
	      }

	      ServiceProvider serviceProvider = new ServiceProvider();

	      IDataFlowAnalysisAction action = null;
	      serviceProvider.ProvideService(out action);
	      // Runs even when no record was built, with dataflow_info then empty.
	      action.AnalyzeDeviceLabel(dataflow_info, LdBodyId);
	   }

	   /// <summary>
	   /// The position string is passed straight to the bookmark action. Exceptions are not caught
	   /// here.
	   /// </summary>
	   internal void ShowRegistBookMark(ulong LdBodyId, string szPosition)
	   {
	      ServiceProvider serviceProvider = new ServiceProvider();

	      IBookmarkAction action = null;
	      serviceProvider.ProvideService(out action);
	      action.RegistBookmark(szPosition);
	   }

        /// <summary>
        /// Registers one device for automatic cross reference synchronisation. Any exception is
        /// caught and discarded, so the caller sees no failure and no assertion.
        /// </summary>
        internal void RegistAutoCrossReference(string searchText)
	   {
	      try
	      {
	         ServiceProvider serviceProvider = new ServiceProvider();

	         ICrossReferenceAction crossRefAction = null;
	         serviceProvider.ProvideService(out crossRefAction);

	         CrossRefOption option = new CrossRefOption();
	         option.Type = SearchType.AutoSynchro;
	         option.IsActivateWindow = false; // Auto CrossReferenceは 自動登録のため、明示的スルーアウィンドウは禁止する！！
	         // Sends a single record with no DataName field, unlike the multi-device variants.
	         crossRefAction.Search(CROSS_REF_ADD_INFO_DEVICE_NAME + searchText, option);
	      }
	      catch (System.Exception)
	      {
	      }
	   }

    /// <summary>
    /// CrossRefOption(MultiSelect)
    /// </summary>
    /// <param name="searchList">CrossRef(MultiSelet)で検索するDeviceのリスト</param>
    internal void RegistAutoCrossRefMulti(List<string> searchList)
    {
        // Same record format as ShowCrossRefMulti, but with SearchType.AutoSynchro and without
        // activating the window. Exceptions are discarded without an assertion.
        try
        {
            ServiceProvider serviceProvider = new ServiceProvider();

            ICrossReferenceAction crossRefAction = null;
            serviceProvider.ProvideService(out crossRefAction);

            CrossRefOption option = new CrossRefOption();
            option.Type = SearchType.AutoSynchro;
            option.IsActivateWindow = false; //明示的スルーアウィンドウは禁止する！！

            String multiData = String.Empty;
            bool isMediated = false;
            foreach (string searchText in searchList)
            {
                if (isMediated)
                {
                    multiData += "\r";
                }
                multiData += CROSS_REF_ADD_INFO_DEVICE_NAME + searchText;
                IPou parentPouElement = GetParentPouElement(m_elementID);
                if (parentPouElement != null)
                {
                    multiData += "\t" + "DataName=" + parentPouElement.Name;
                }
                isMediated = true;
            }

            crossRefAction.Search(multiData, option);
        }
        catch (System.Exception)
        {
        }
    }
 

        /// <summary>
        /// Passes the monitor flag and device list unchanged to the offline monitor find action.
        /// Failures only raise a debug assertion.
        /// </summary>
        internal void ShowOffMonFind(bool isMonitor, List<OffMonDeviceInfo> info)
        {
            try
            {
                ServiceProvider serviceProvider = new ServiceProvider();

                IOffMonFindAction offMonFindAction = null;
                serviceProvider.ProvideService(out offMonFindAction);

                offMonFindAction.ShowOffMonFind(isMonitor, info);
            }
            catch (System.Exception ex)
            {
                Debug.Assert(false, ex.ToString());
            }
        }

	   /// <summary>
	   /// Static, so it can be called without an adapter instance. The unit FB is created by the
	   /// controller from its definition name.
	   /// </summary>
	   public static void AddUnitFB(string fbDefName)
	   {
	      ServiceProvider serviceProvider = new ServiceProvider();

	      IUnitFBController unitFBController = null;
	      serviceProvider.ProvideService(out unitFBController);

	      ulong retId;
	      unitFBController.AddUnitFB(fbDefName, out retId);
	   }

	   public bool AddLibraryFBFun(string szLibraryPath, string szPartsName, ulong dstPartsElemId)
	   {
	      // Delegates to the library controller held in m_LibraryController and returns its
	      // success flag unchanged.
	      return m_LibraryController.AddPartsFromLibrary(szLibraryPath, szPartsName, dstPartsElemId);
	   }

	   /// <summary>
	   /// A name counts as a process FB/FUN when the parts selection controller's lookup fills in a
	   /// data name.
	   /// </summary>
	   public bool IsProcessFBFUN(string fbfunDefName)
	   {
	      ServiceProvider serviceProvider = new ServiceProvider();

	      IPartsSelectionController partsSelectionController = null;
	      serviceProvider.ProvideService(out partsSelectionController);

	      Mileria.GXW3.Controller.PartsSelection.Managed.ProcessPartsInfoData processPartsInfoData = new Mileria.GXW3.Controller.PartsSelection.Managed.ProcessPartsInfoData();
	      partsSelectionController.GetProcessPartsInfoByName(fbfunDefName, out processPartsInfoData);

	      // The string != operator compares by value, so only an exactly empty szDataName gives
	      // false.
	      return String.Empty != processPartsInfoData.szDataName;
	   }

	   /// <summary>
	   /// Pairs argument grids of the block before and after an edit by index. Where a
	   /// circuit-block argument became a variable argument and its variable type allows it, the
	   /// argument on the after block is turned back into a circuit block. bInGrid selects input or
	   /// output grids. A null block makes the method do nothing.
	   /// </summary>
	   public void ChangeVariableArgToCircuitArg(Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid before,
	      Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid after, bool bInGrid)
	   {
	      if (before == null || after == null)
	      {
	         return;
	      }

	      List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> beforeArgGrids = null;
	      List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> afterArgGrids = null;
	      if (bInGrid)
	      {
	         beforeArgGrids = before.InGrids;
	         afterArgGrids = after.InGrids;
	      }
	      else
	      {
	         beforeArgGrids = before.OutGrids;
	         afterArgGrids = after.OutGrids;
	      }

	      // The loop is bounded by the before count and stops early when the after block has fewer
	      // grids. For example, 3 before and 2 after checks indices 0 and 1 only, and after-grids
	      // beyond the before count are never visited.
	      int count = beforeArgGrids.Count;
	      for (int index = 0; index < count; index++)
	      {
	         if (afterArgGrids.Count <= index)
	         {
	            break;
	         }

	         if (beforeArgGrids[index] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid &&
	             afterArgGrids[index] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
	         {
	            var argGrid = afterArgGrids[index] as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid;

	            // The type comes from the after argument's label. When CanChangeToCircuitArg
	            // rejects it, that argument stays a variable.
	            Mileria.GXW3.Domain.Managed.Lang.VariableType vt = GetVariableType(argGrid.Label);

	            if (!CanChangeToCircuitArg(vt))
	            {
	               continue;
	            }

	            if (bInGrid)
	            {
	               after.ChangeInArgToCircuitBlock(argGrid.Label);
	            }
	            else
	            {
	               after.ChangeOutArgToCircuitBlock(argGrid.Label);
	            }
	         }
	      }
	   }

	   /// <summary>
	   /// 後処理切替で変更まされた引数の引数タイプ切替(V<->回)を行います。
	   /// </summary>
	   /// <param name="before">SetArgTypeBySymbol前のPouCompositeGrid</param>
	   /// <param name="after">SetArgTypeBySymbol後のPouCompositeGrid</param>
	   public void InOutArgTypeTransfer(Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid before,
	      Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid after, bool bInGrid)
	   {
	      if (before == null || after == null)
	      {
	         return;
	      }

	      List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> beforeArgGrids = null;
	      List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> afterArgGrids = null;
	      if (bInGrid)
	      {
	         beforeArgGrids = before.InGrids;
	         afterArgGrids = after.InGrids;
	      }
	      else
	      {
	         beforeArgGrids = before.OutGrids;
	         afterArgGrids = after.OutGrids;
	      }

	      // As above, the before count bounds the loop and a shorter after list ends it.
	      int count = beforeArgGrids.Count;
	      for (int index = 0; index < count; index++)
	      {
	         if (afterArgGrids.Count <= index)
	         {
	            break;
	         }

	         if (beforeArgGrids[index] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid &&
	             afterArgGrids[index] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
	         {
	            var argGrid = afterArgGrids[index] as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid;
	            if (bInGrid)
	            {
	               after.ChangeInArgToCircuitBlock(argGrid.Label);
	            }
	            else
	            {
	               after.ChangeOutArgToCircuitBlock(argGrid.Label);
	            }
	         }
	         else if (beforeArgGrids[index] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid &&
	                  afterArgGrids[index] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
	         {
	            var argGrid = afterArgGrids[index] as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid;
	            if (bInGrid)
	            {
	               after.ChangeInArgToVariable(argGrid.Label);
	            }
	            else
	            {
	               after.ChangeOutArgToVariable(argGrid.Label);
	            }
	         }
	      }
	   }

	   /// <summary>
	   /// Outside SFC action or transition mode, and for any string the analyzer does not accept as
	   /// a device, the name is returned unchanged.
	   /// </summary>
	   public string AppendSfcBlockNo(string deviceName, ulong ldBodyId)
	   {
	      if ((m_FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) != 0)
	      {
	         using (CDeviceAnalyzerProxy analyzer = new CDeviceAnalyzerProxy())
	         {
	            if (analyzer.IsDeviceString(deviceName))
	            {
	               byte deviceCode = 0;
	               byte relayGr = 0;
	               analyzer.GetDeviceCode(deviceName, out deviceCode, out relayGr);
	               // Only device codes 8 and 118 are considered, and only when the relay group is
	               // not 210.
	               if (8 == deviceCode || 118 == deviceCode)
	               {
	                  if (210 != relayGr)
	                  {
	                     ulong deviceNo = analyzer.GetDeviceNo(deviceName);
	                     ulong devRngStart = 0;
	                     ulong devRngCount = 0;
	                     // The range is requested for the same device code with relay group 210 on
	                     // the current CPU. A return value of 0 is the only case that goes on to
	                     // the range check.
	                     if (m_HWInfoProvider.GetDeviceRange(GetHWInfoCPUID(m_HWInfoProvider), deviceCode, (byte)210, out devRngStart, out devRngCount) == 0)
	                     {
	                        // The range is half-open. With start 100 and count 50, numbers 100 to
	                        // 149 qualify and 150 does not.
	                        if (devRngStart <= deviceNo && deviceNo < (devRngStart + devRngCount) )
	                        {
	                           IPrgPou prgPou = GetParentPouElement(ldBodyId) as IPrgPou;
	                           // The prefix is added only when the parent POU is a program POU
	                           // with a block number other than -1. For block number 3, device "D"
	                           // becomes "BL3\D".
	                           if (prgPou != null && -1 != prgPou.BlockNo)
	                           {
	                              deviceName = "BL" + prgPou.BlockNo.ToString() + "\\" + deviceName;
	                           }
	                        }
	                     }
	                  }
	               }
	            }
	         }
	      }
	      return deviceName;
	   }

	   /// <summary>
	   /// True only for device strings whose relay group is 208 or 209. Non-device strings give
	   /// false.
	   /// </summary>
	   public bool IsBufferLinkMemory(string device)
	   {
	      bool isBufferLinkMemory = false;
	      // The analyzer proxy is disposed by the using block before the result is returned.
	      using (CDeviceAnalyzerProxy analyzer = new CDeviceAnalyzerProxy())
	      {
	         if (analyzer.IsDeviceString(device))
	         {
	            byte deviceCode = 0;
	            byte relayGr = 0;
	            analyzer.GetDeviceCode(device, out deviceCode, out relayGr);
	            isBufferLinkMemory = (209 == relayGr || 208 == relayGr);
	         }
	      }
	      return isBufferLinkMemory;
	   }

	   /// <summary>
	   /// Asks the system monitor controller whether the main frame is enabled.
	   /// </summary>
	   internal bool IsMainFrameActive()
	   {
	      ServiceProvider serviceProvider = new ServiceProvider();

	      ISystemMonitorController systemMonitorController = null;
	      serviceProvider.ProvideService(out systemMonitorController);

	      if (systemMonitorController == null)
	      {
	         return true;    // CPUリセット直後はnullになる場合があるので対応
	      }

	      return systemMonitorController.GetEnableMainframe();
	   }

	   /// <summary>
	   /// ノンプロテクトのグローバルラベルを取得します。
	   /// </summary>
	   /// <returns></returns>
	   internal Tuple<uint, string>[] GetDataNameListByNonProtectGlobalLabelAndType()
	   {
	      // Label ids come in tree-view order, and that order is kept in the result.
	      var childIds = new Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor().GetGlobalLabelListSortedByTreeView();

	      List<IElement> elementList = new List<IElement>();

	      foreach (var tempId in childIds)
	      {
	         var element = m_provider.FindElement(tempId);
	         elementList.Add(element);
	      }

	      // リストを作成
	      var resultList = new List<Tuple<uint, string>>();

	      // データ出所情報
	      ILibraryController dataSourceTypeGetter = null;
	      // The library controller is used only to tell whether each label's data comes from a
	      // library unit.
	      new ServiceProvider().ProvideService(out dataSourceTypeGetter);

	      foreach (var element in elementList)
	      {
	         // Every element from the global label list is cast to IGlobalLabel.
	         var globalLabel = (IGlobalLabel)element;
	         if (DataSourceType.DataSourceUnit == dataSourceTypeGetter.GetDataSourceTypeFromID(globalLabel.Id))
	         {
	            continue; // ライブラリの場合はスキップ
	         }

	         // Each label is skipped when any one of the instrumentation, system-data or
	         // global-label-type bits is set in its function mode.
	         uint functionMode = ((IProjectData)globalLabel).GetFunctionMode();
	         if ((FunctionMode.Instrumentation & functionMode) != 0)
	         {
	            continue; // 計装機能中
	         }

	         if ((FunctionMode.SystemData & functionMode) != 0)
	         {
	            continue; // システムデータ機能中
	         }

	         if ((SubFunctionMode.GlobalLabelType & functionMode) != 0)
	         {
	            continue; // 計装予約デバイス定義ラベル定義中
	         }

	         if (globalLabel.IsCheckWriteProtection())
	         {
	            continue;   // プロテクトの場合
	         }

	         // Each tuple pairs the element's type with its name, for labels that passed every
	         // filter.
	         resultList.Add(Tuple.Create(element.Type, element.Name));
	      }
	      return resultList.ToArray();
	   }

		/// <summary>
		/// Connects callBack to Updated events of the window control element and returns the slot
		/// id. The caller keeps that id and passes it to RemoveChgActiveWindowConnect. Only
		/// OutOfMemoryException is translated into an LDSystemException; other exceptions
		/// propagate.
		/// </summary>
		internal ulong SetChgActiveWindowConnect(CallBack callBack)
		{
			try
			{
				ISlot slot = m_signalHandler.CreateSlot(callBack, Events.Updated, Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl);

				// コネクト登録
				return GetWindowControl().Connect(slot);
			}
			catch (OutOfMemoryException)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
		}

		/// <summary>
		/// Disconnects the slot returned by SetChgActiveWindowConnect from the window control. A
		/// NullReferenceException here is ignored, while other exceptions still reach the caller.
		/// </summary>
		internal void RemoveChgActiveWindowConnect(ulong slotId)
		{
			try
			{
				RemoveElementConnect(slotId, GetWindowControl().Id);
			}
			catch (NullReferenceException)
			{
				/*
				 Close時のRemoveの為、
				 URAT中に、Playでデバックした場合、ここに来る。
				 */
			}
		}

	    /// <summary>
	    /// Returns 0 when either the window control or the project/tree-view bridge cannot be
	    /// found. Otherwise the active window is mapped to its project element id through the
	    /// bridge.
	    /// </summary>
	    internal ulong GetActiveWindowId()
	    {
	        ulong id = 0;
	        using (var entityProvider = new EntityProvider())
	        {
	            var windowControl = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl, SystemInfo) as Mileria.GXW3.Entity.Managed.Base.SystemInfo.IWindowControl;
	            var projectAndTreeViewBridge = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
	            if (projectAndTreeViewBridge != null && windowControl != null)
	            {
	                id = projectAndTreeViewBridge.GetProjectElementId(windowControl.GetOnActiveWindow());
	            }
	            // Returning inside the using block still disposes the EntityProvider.
	            return id;
	        }
	    }

		/// <summary>
		/// プラス命令をサポートするCPUなら真
		/// </summary>
		internal bool IsSupportPlusCommandCPU()
		{
			using (var entityProvider = new EntityProvider())
			{
				var rootElement = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project, RootName);
				if (!(rootElement is IProject))
				{
					return false;
				}

                return m_HWInfoProvider.IsSupportPlusCommandCPU(((IProject)rootElement).PCType);
			}
		}

		/// <summary>
		/// False when the forced ON/OFF controller cannot be obtained; otherwise the controller
		/// decides.
		/// </summary>
		internal bool IsForcedOnOffEnabledProject()
		{
		    var serviceProvider = new ServiceProvider();
            IModValForcedONOFFController IModValForcedONOFFControl = null;
            serviceProvider.ProvideService(out IModValForcedONOFFControl);
            return IModValForcedONOFFControl != null && IModValForcedONOFFControl.IsForcedOnOffEnabledProject();
		}

	   /// <summary>
	   /// False when the conditioned device test controller cannot be obtained; otherwise the
	   /// controller decides.
	   /// </summary>
	   internal bool IsCondDeviceTestEnabledProject()
	   {
	      var serviceProvider = new ServiceProvider();
	      ICondDeviceTestController condDeviceTestControl = null;
         serviceProvider.ProvideService(out condDeviceTestControl);
         return condDeviceTestControl != null && condDeviceTestControl.IsEnabledProjectForCondDeviceTest();
	   }

	   /// <summary>
	   /// Reads only the cache filled by GetCondDeviceTestStatus, so it reports false until a
	   /// combined result has been stored.
	   /// </summary>
	   public bool CheckCondDeviceTestRegistered()
	   {
	      if (m_stCondDeviceTestInfo.Count <= 0)
	      {
	         return false;   // セットされていない
	      }
	      return true;
	   }

	   /// <summary>
	   /// Empties both caches and zeroes the CRC, so the next GetCondDeviceTestStatus call sends 0
	   /// as the previous CRC.
	   /// </summary>
	   public void InitializeCondDeviceTest()
	   {
	      m_stCondDeviceTestInfo.Clear();
	      m_CondDeviceTestList.Clear();
	      m_CondDeviceTestCRC = 0;
	   }

	   /// <summary>
	   /// The controller is fetched on first use and kept in m_CondDeviceTest. If the provider
	   /// leaves it null, the lookup is repeated on the next call.
	   /// </summary>
	   public ICondDeviceTestController InitializeCondDevControl()
	   {
	      if (m_CondDeviceTest == null)
	      {
	         var serviceProvider = new ServiceProvider();
	         serviceProvider.ProvideService(out m_CondDeviceTest);
	      }
	      return m_CondDeviceTest;
	   }

	   /// <summary>
	   /// Builds a key of block id (upper-cased with the application's current culture), POU name,
	   /// row and column. Tuple equality compares items by value, so a hit needs all four to equal
	   /// an entry added by GetCondDeviceTestStatus.
	   /// </summary>
	   internal bool IsCondDeviceTestRegisteredCell(Mileria.GXW3.Domain.Managed.Lang.Id blockID, Mileria.GXW3.Domain.Managed.Grid.GridPos modelPos, string pouName)
	   {
            var t = Tuple.Create(blockID.ToString().ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture),
                         pouName, modelPos.Row, modelPos.Col);
            if (m_CondDeviceTestList.Contains(t))
	      {
	         return true;
	      }
	      return false;
	   }

		/// <summary>
		/// Polls the monitor controller with the cached CRC. When the call succeeds and reports a
		/// combined result, the cell cache is rebuilt for the POU of bodyId. The controller's
		/// success flag is returned whether or not the cache changed.
		/// </summary>
		internal bool GetCondDeviceTestStatus(ulong bodyId)
		{
	      uint crc = m_CondDeviceTestCRC;
	      List<ST_CONDDEVICETEST_INFO_MNG> stCondDevInfo = new List<ST_CONDDEVICETEST_INFO_MNG>();
	      uint checkCRC;
	      bool isCombined = false;
            // The monitor controller is fetched once and kept in m_monitorController.
            if (m_monitorController == null)
            {
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out m_monitorController);
            }

	      // crc is passed by ref, so the controller can update it. The updated value is stored
	      // only when the cache is rebuilt below.
	      bool bret = m_monitorController.GetConditionedDeviceTest2ForMonitor(ref crc, out stCondDevInfo, out isCombined, out checkCRC);
	      if (bret)
	      {
	         if (isCombined)
	         {
                // If m_stCondDeviceTestInfo is null, the cache is left as it is even for a
                // combined result.
                if (this.m_stCondDeviceTestInfo != null)
                {
                    var condDevControl = InitializeCondDevControl();

                    // Clears the old entries and the CRC before refilling, so stale cells do not
                    // survive a rebuild.
                    InitializeCondDeviceTest();

                    var pouID = GetParentPouId(bodyId);

                    for (int i = 0; i < stCondDevInfo.Count; i++)
                    {
                        var stepNoBefore = (int)stCondDevInfo[i].dwStepNo;
                        int partsStepNo = 0;
                        string partFileName = stCondDevInfo[i].szFileName;
                        // Converts each file step number to a parts step number and file name, and
                        // overwrites the entry in place. The converted file name later becomes the
                        // POU-name part of each cell key.
                        condDevControl.FileStepNoToPartsStepNo(stepNoBefore, stCondDevInfo[i].szFileName, out partsStepNo, out partFileName);
                        stCondDevInfo[i].dwStepNo = (uint)partsStepNo;
                        stCondDevInfo[i].szFileName = partFileName;

                        string posInfo = null;
                        ulong tempLdId = 0;

                        if (m_bIsM2GProject && m_sourcePositionInfo != null)
                        {
                            // M2G projects take the editor position from the source position info;
                            // other projects use the step info below.
                            m_sourcePositionInfo.GetEditorPosAndBodyId(pouID, bodyId, (uint)partsStepNo, out tempLdId, out posInfo);

                            m_sourcePositionPouId = pouID;
                        }
                        else
                        {
                            // ソース位置情報を取る
                            m_stepInfo.GetSourcePosFromStep(pouID, bodyId, partsStepNo, ref posInfo, ref tempLdId);
                        }

                        // Steps without position text, or with fewer than three comma-separated
                        // fields, add no cell.
                        if (!string.IsNullOrEmpty(posInfo))
                        {
                            var posInfoSeg = posInfo.Split(',');
                            if (posInfoSeg.Length >= 3)
                            {
                                // 一応 { が含まれるなら、削除する
                                posInfoSeg[0] = posInfoSeg[0].Replace("{", "");
                                posInfoSeg[0] = posInfoSeg[0].Replace("}", "");
                                int tempRow;
                                int tempCol;
                                // Field 1 is the column and field 2 the row. For example,
                                // "{B},4,7" gives block "B", column 4, row 7, stored as ("B",
                                // file, 7, 4). Non-numeric or negative values add no cell.
                                if (int.TryParse(posInfoSeg[1], out tempCol) &&
                                    int.TryParse(posInfoSeg[2], out tempRow) &&
                                    tempCol >= 0 &&
                                    tempRow >= 0)
                                {
                                    m_CondDeviceTestList.Add(Tuple.Create(posInfoSeg[0], stCondDevInfo[i].szFileName, tempRow, tempCol));
                                }
                            }
                        }



                    }
                    // Stores the converted list and the CRC from the controller, which later
                    // CheckCondDeviceTestRegistered and polls rely on.
                    m_stCondDeviceTestInfo = stCondDevInfo;
                    m_CondDeviceTestCRC = crc;
                }
            }
	      }
	      return bret;
	   }

	    /// <summary>
	    /// ラベルビューセルの回路上のラベル名を取得します。
	    /// </summary>
	    /// <param name="viewCell"></param>
	    /// <param name="variable"></param>
	    /// <returns></returns>
	    internal string GetDeviceLabelName(ViewCell viewCell, Mileria.GXW3.Domain.Managed.Lang.Variable variable)
	    {
	        string label = "";

	        string deviceName = "";
            string labelName = "";

	        // ViewCellから、ラベル名と変数名を抽出する
	        if (viewCell is SingleCellElementViewCell)
	        {
	            SingleCellElementViewCell singleCell = viewCell as SingleCellElementViewCell;

	            deviceName = singleCell.DeviceName;
	            labelName = singleCell.LabelName;
	        }
	        else if (viewCell is VariableViewCell)
	        {
	            VariableViewCell variableCell = viewCell as VariableViewCell;

	            deviceName = variableCell.DeviceName;
	            labelName = variableCell.LabelName;
	        }
	        else if (viewCell is ArgumentViewCell)
	        {
	            ArgumentViewCell argCell = viewCell as ArgumentViewCell;

	            deviceName = argCell.DeviceName;
	            labelName = argCell.LabelName;

	        }
            else if (viewCell is PointerViewCell)
            {
                PointerViewCell argCell = viewCell as PointerViewCell;

                deviceName = argCell.DeviceName;
                labelName = argCell.LabelName;
            }
            else
            {
                return label;
            }

	        
                // ViewCellから、VariableTypeを推定する
	        if (variable is Mileria.GXW3.Domain.Managed.Lang.Device || variable is Mileria.GXW3.Domain.Managed.Lang.BlockVariable)
                {
                    label = deviceName;
                }
            else if (variable is Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable)
            {
                var mvb = variable as Mileria.GXW3.Domain.Managed.Lang.ModifiedVariable;
                // Recurses with the same cell and the modified variable's base, so the base's kind
                // picks the result. A modified label follows the label rules below.
                label = GetDeviceLabelName(viewCell, mvb.Base);
            }
            else if (variable is Mileria.GXW3.Domain.Managed.Lang.Label)
            {
                var lbl = variable as Mileria.GXW3.Domain.Managed.Lang.Label;
                var labelInfo = GetLabelInfo(lbl.Id);
                // A label shows its label name only when its label info exists and is persistent.
                // A non-persistent or unknown label gives an empty string.
                if (labelInfo!=null && labelInfo.Persistence != Mileria.GXW3.Domain.Managed.Lang.Persistence.Non)
                {
                    // VAR_OUTPUT V50000:Label得たら->SD0データ反映動作，初期値Label得たら-># F30 等
                    if (deviceName.Contains(":"))
                    {
                        label = labelName;
                    }
                    else if (!IsConstDevice(deviceName))
                    {
                        label = labelName;
                    }
                }
            }
            else if (variable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember)
            {
                var ims = variable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember;
                // Instance members follow the same persistence and constant rules as plain labels.
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo lblInfo = GetLabelInfo(ims);
                if (lblInfo!=null && lblInfo.Persistence != Mileria.GXW3.Domain.Managed.Lang.Persistence.Non)
                {
                    // VAR_OUTPUT V50000:Label得たら->SD0データ反映動作，初期値Label得たら-># F30 等
                    if (deviceName.Contains(":"))
                    {
                        label = labelName;
                    }
                    else if (!IsConstDevice(deviceName))
                    {
                        label = labelName;
                    }
                }
            }else if (variable is Mileria.GXW3.Domain.Managed.Lang.ArrayMember)
            {
                var ims = variable as Mileria.GXW3.Domain.Managed.Lang.ArrayMember;
                // Array members follow the same persistence and constant rules as plain labels.
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo lblInfo = GetLabelInfo(ims);
                if (lblInfo != null && lblInfo.Persistence != Mileria.GXW3.Domain.Managed.Lang.Persistence.Non)
                {
                    // VAR_OUTPUT V50000:Label得たら->SD0データ反映動作，初期値Label得たら-># F30 等
                    if (deviceName.Contains(":"))
                    {
                        label = labelName;
                    }
                    else if (!IsConstDevice(deviceName))
                    {
                        label = labelName;
                    }
                }
            }
	        
	        return label;
	    }
	}
}
