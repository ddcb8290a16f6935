/*
 * Builds a table of logged modified values and serves filtered views of it. Initialize reads the
 * log list from the monitor status under the SystemInfo root and erases entries whose label
 * element no longer exists. For every other entry it adds a row with an icon chosen by entry kind,
 * a display name from GetDataName, and TRUE or FALSE from the logged value. GetData applies a
 * substring LIKE filter on the result column of the table's default view, so it needs the table
 * that Initialize creates. Icons are loaded in the constructor and released in Dispose, after
 * which the rows' icon cells refer to disposed objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// 変更値記録データクラスです。
    /// </summary>
    internal class ModifyValueLogData : ModifyValueLogDataBase
    {
		#region 定数

		/// <summary>
		/// Root name passed to FindRoot to reach the tree that holds the monitor status.
		/// </summary>
		private const string SystemInfo = "SystemInfo";

        #endregion

        /// <summary>
        /// Set once the icons are released, so a repeated Dispose call does not dispose them twice.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// アイコンディクショナリ
        /// </summary>
        private Dictionary<string, Icon> m_icons;

        /// <summary>
        /// ModifyValueLogData
        /// コンストラクタです。
        /// </summary>
        /// 
        internal ModifyValueLogData()
            : base()
        {
            // Resources are found by the full name made of this type's namespace, "._Image.", and
            // the file name.
            Assembly assem = Assembly.GetExecutingAssembly();
            string path = this.GetType().Namespace + "._Image.";

            // Initialize picks from these four keys, and every row holds one of these shared Icon
            // instances.
            m_icons = new Dictionary<string, Icon>();
            m_icons.Add("DEVICE", new Icon(assem.GetManifestResourceStream(path + "Device.ico")));
            m_icons.Add("EXPLANATION", new Icon(assem.GetManifestResourceStream(path + "Explanation.ico")));
            m_icons.Add("GLOBAL_LABEL", new Icon(assem.GetManifestResourceStream(path + "GlobalLabel.ico")));
            m_icons.Add("LOCAL_LABEL", new Icon(assem.GetManifestResourceStream(path + "LocalLabel.ico")));
        }

        /// <summary>
        /// Disposeされている場合、それが明示的に行われたか判断し、
        /// アンマネージリソースとマネージャリソースを解放します。
        /// </summary>
        /// <param name="disposing">明示的に呼び出された場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // On a repeated call this block is skipped, but the base Dispose below still runs.
            if (!m_bDisposed)
            {
                if (disposing)
                {
                    if (m_icons != null)
                    {
                        // Icons are managed objects, so they are released only on an explicit
                        // dispose, not from a finalizer path.
                        foreach (KeyValuePair<string, Icon> p in m_icons)
                        {
                            p.Value.Dispose();
                        }
                        m_icons.Clear();
                        m_icons = null;
                    }
                }
                m_bDisposed = true;
            }
            // Called on every invocation, including repeated ones, so the base class must tolerate
            // being disposed more than once.
            base.Dispose(disposing);
        }

        #region public methods

        /// <summary>
        /// データクラスの初期化を行います。
        /// </summary>
        /// <param name="initData">検討中</param>
        public override void Initialize(object initData)
        {
            // Captions for the three columns: icon, name and value.
            GXW3StringID[] ids = {
                                     GXW3StringID.ModifyValueLog_FilterName_Icon,
                                     GXW3StringID.ModifyValueLog_FilterName_Name,
                                     GXW3StringID.ModifyValueLog_FilterName_Value
                                 };
            // The table is rebuilt on each call, so calling Initialize again discards all earlier
            // rows.
            m_dataTable = CreateDataTable(ids);

            using (EntityProvider p = new EntityProvider())
            {
                IRoot root = p.FindRoot(SystemInfo);
                // With no SystemInfo root the table exists but stays empty, so GetData still
                // returns an empty view.
                if (root == null)
                {
                    return;
                }
                // The variable is reused below for each label's element, but monitorStatus keeps
                // the object found here.
                IElement elSystemInfo = ((IElement)root).FindFirstDescendant(SystemInfoTypes.MonitorStatus);
                IMonitorStatus monitorStatus = elSystemInfo as IMonitorStatus;

                List<MODIFYVALUELOG> refLogList = null;
                // The list is filled through the ref argument, and the loop walks whatever it
                // returns.
                monitorStatus.GetModifyValueLog(ref refLogList);
                foreach (MODIFYVALUELOG log in refLogList)
                {
                    DataRow row = m_dataTable.NewRow();

                    // Label entries need their element to choose an icon, and device entries do
                    // not; any other kind gets the explanation icon.
                    if (WATCH_DATA_KIND.LABEL == log.info.DataKind)
                    {
                        // ラベルの場合
                        elSystemInfo = p.FindElement(log.info.ElementID);
                        // A label whose element is gone is removed from the monitor status log and
                        // gets no row, so it drops out of later loads too.
                        if (elSystemInfo == null)
                        {
                            // 参照先が見つからないので、ラベルを削除
                            monitorStatus.EraseModifyValueLog(log);
                            continue;
                        }

                        // The three global label kinds share one icon. Any label element that is
                        // neither global nor local falls to the explanation icon.
                        if (ProjectTypes.GlobalLabel == elSystemInfo.Type ||
                            ProjectTypes.SafetyGlobalLabel == elSystemInfo.Type ||
                            ProjectTypes.SafetyCommonGlobalLabel == elSystemInfo.Type)
                        {
                            // グローバルラベルの場合
                            row[(int)Column.Icon] = m_icons["GLOBAL_LABEL"];
                        }
                        else if (ProjectTypes.LocalLabel == elSystemInfo.Type)
                        {
                            // ローカルラベルの場合
                            row[(int)Column.Icon] = m_icons["LOCAL_LABEL"];
                        }
                        else 
                        {
                            // 説明コメントの場合
                            row[(int)Column.Icon] = m_icons["EXPLANATION"];
                        }
                    }
                    else if (WATCH_DATA_KIND.DEVICE == log.info.DataKind)
                    {
                        // デバイスの場合
                        row[(int)Column.Icon] = m_icons["DEVICE"];
                    }
                    else 
                    {
                        // 説明コメントの場合
                        row[(int)Column.Icon] = m_icons["EXPLANATION"];
                    }

                    // GetDataName repeats the element lookup on its own and may return an empty
                    // string, which still produces a row.
                    row[(int)Column.TabName] = GetDataName(log.info);
                    // Any nonzero value, such as 2 or -1, is shown as TRUE.
                    row[(int)Column.Result] = (0 != log.value) ? "TRUE" : "FALSE";

                    m_dataTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 変更値記録を取得する
        /// </summary>
        public override object GetData(string szFilter, ref int piColumn)
        {
            // DefaultView is one object per table, so the filter set here stays in place after the
            // call and is seen by anyone else using that view.
            DataView dv = m_dataTable.DefaultView;
            if (string.IsNullOrEmpty(szFilter))
            {
                // フィルタが設定されていない場合、フィルタリングを行わない
                dv.RowFilter = "";
            }
            else
            {
                // 文字列中に"*", "%", "'"が含まれる場合はエスケープ処理をしておく
                string szFilterString = szFilter;
                // Brackets make the LIKE wildcards literal, and doubled quotes keep the string
                // literal closed. For example, a'*b becomes a''[*]b, giving the pattern
                // '*a''[*]b*'.
                szFilterString = szFilterString.Replace("*", "[*]");
                szFilterString = szFilterString.Replace("%", "[%]");
                szFilterString = szFilterString.Replace("'", "''");
                // 左右対称のフィルタリング
                try
                {
                    // The leading and trailing * match the text anywhere in the column. If the
                    // expression is rejected, the exception is swallowed and the view keeps its
                    // previous filter.
                    dv.RowFilter = m_dataTable.Columns[ResultColumn].ColumnName + " LIKE '*" + szFilterString + "*'";
                }
                catch
                { }
            }

            // The caller is told which column the filter was applied to.
            piColumn = ResultColumn;
            return dv;
        }
        /// <summary>
        /// GetDataName
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override string GetDataName(object data)
        {
            // Any argument that is not a boxed ST_WATCH_REGIST_INFO gives an empty name.
            if (false == (data is ST_WATCH_REGIST_INFO))
            {
                return string.Empty;
            }
            ST_WATCH_REGIST_INFO info = (ST_WATCH_REGIST_INFO)data;

            string szName = string.Empty;
            if (WATCH_DATA_KIND.LABEL == info.DataKind)
            {
                // ラベルの場合
                using (EntityProvider p = new EntityProvider())
                {
                    IElement elCommonData = p.FindElement(info.ElementID);
                    if (elCommonData == null)
                    {
                        return string.Empty;
                    }

                    // Global labels are shown by their bare name, and PROGRAM labels are prefixed
                    // with the owning POU name and a slash.
                    if (ProjectTypes.GlobalLabel == elCommonData.Type ||
                        ProjectTypes.SafetyGlobalLabel == elCommonData.Type ||
                        ProjectTypes.SafetyCommonGlobalLabel == elCommonData.Type)
                    {
                        // グローバルラベルの場合
                        szName = info.DataName;

                    }
                    else if (p.IsDerived(elCommonData.Parent.Type, ProjectTypes.PrgPou))
                    {
                        // ラベルの親がPROGRAMの場合
                        szName = elCommonData.Parent.Name + "/" + info.DataName;

                    }
                    else if (p.IsDerived(elCommonData.Parent.Type, ProjectTypes.FbPou))
                    {
                        // ラベルの親がFBの場合

                        IElement[] elBody = elCommonData.Parent.FindChildren(ProjectTypes.Body);
                        IProjectAndTreeViewBridge iPTBridge = 
                            ((IElement)p.FindRoot("Project")).FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
                        // By default the FB's first Body child is mapped to its tree-view ID, and
                        // that ID is what identifies the instance.
                        UInt64 TreeViewElementId = iPTBridge.GetTreeViewElementId(elBody[0].Id);
                        // 特定FB本体のTreeView上IDが info.BodyElementId に入っていればそちらを採用。
                        // info.BodyElementId が 0 の場合は、TreeView上の本体として表示されているFB本体のTreeView上のIDを
                        // 使用する(実体の情報は捨てる)。
                        if (0 != info.BodyElementID)
                        {
                            // A nonzero BodyElementID selects a specific FB body and replaces the
                            // default ID.
                            TreeViewElementId = iPTBridge.GetTreeViewElementId(info.BodyElementID);
                        }
                        IMonitorController monitorController;
                        // Without a monitor controller service, or without an instance for the ID,
                        // the name is empty.
                        if (!new ServiceProvider().ProvideService<IMonitorController>(out monitorController))
                        {
                            return string.Empty;
                        }
                        string szForcedInstanceName = string.Empty;
                        if (!monitorController.GetFbInstance(TreeViewElementId, ref szForcedInstanceName))
                        {
                            return string.Empty;
                        }
                        // Only the text after the first slash is kept. For example, instance
                        // MAIN/FB1 with label x gives FB1.x, and instance FB1 with no slash also
                        // gives FB1.x.
                        int i = szForcedInstanceName.IndexOf('/');
                        if (0 <= i)
                        {
                            szName = szForcedInstanceName.Substring(i + 1) + "." + info.DataName;
                        }
                        else
                        {
                            szName = szForcedInstanceName + "." + info.DataName;
                        }

                    }
                    else if (p.IsDerived(elCommonData.Parent.Type, ProjectTypes.FunPou))
                    {
                        // ラベルの親がFUNの場合
                        szName = elCommonData.Parent.Name + "." + info.DataName;

                    }
                    else
                    {
                        return string.Empty;
                    }
                }

            }
            else if (WATCH_DATA_KIND.DEVICE == info.DataKind)
            {
                // デバイスの場合
                CDeviceAnalyzerProxy ProxyInstance = new CDeviceAnalyzerProxy();

                // Local devices and index-qualified devices are prefixed with the name of the
                // element's parent, and every other device keeps its bare name.
                if ((true == ProxyInstance.IsLocalDevice(info.DataName)) ||
                    (DeviceKind.DeviceKindIndex == ProxyInstance.GetDeviceKind(info.DataName)) ||
                    (true == ProxyInstance.HasIndexForDevice(info.DataName)) ||
                    (true == ProxyInstance.HasIndexForExtendedDevice(info.DataName)))
                {
                    // ローカルデバイス または インデックス修飾付デバイスの場合
                    using (EntityProvider p = new EntityProvider())
                    {
                        IElement elPOU = p.FindElement(info.ElementID);
                        if (elPOU == null)
                        {
                            return string.Empty;
                        }

                        // For example, a parent named MAIN and device D0 give MAIN/D0.
                        szName = elPOU.Parent.Name + "/" + info.DataName;
                    }
                }
                else
                {
                    // 上記以外のデバイスの場合
                    szName = info.DataName;
                }
            }
            else
            {
                // Entries that are neither labels nor devices get no name.
                return string.Empty;
            }

            return szName;
        }

        #endregion

    }
    /// <summary>
    /// 操作用デリゲート
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void OperateEventHandler(object sender, OperateEventArgs e);
}
