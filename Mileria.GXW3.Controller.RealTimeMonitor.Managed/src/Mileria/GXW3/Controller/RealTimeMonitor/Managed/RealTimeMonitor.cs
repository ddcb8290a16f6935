/*
 * Resolves project entities for the real-time monitor and caches the version values it reports.
 * Each lookup builds a fresh EntityProvider, finds an element by ID or by name, then walks parent
 * links and casts to a typed interface. Program-file lookups go from a program POU up to its
 * enclosing program file. POU-name lookups go from a local label to its owning program POU, or to
 * an FB instance path returned by the monitor controller through the tree-view bridge. The unsafe
 * helpers turn a native name and object type into a label element ID by searching the descendants
 * of the project document.
 */
using System;
using GLA = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using er = Mileria.GXW3.Resource.Common;
namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed {
    // <summary>
    // GXW3 ニーモニックモニタウィンドウクラス
    // </summary>
    public partial class RealTimeMonitor : IRealTimeMonitor {
        // <summary>
        // 本体バージョンを格納するフィールドです。
        // </summary>
        protected AppEnvironment.Managed.Version _instVersion;

        // <summary>
        // 最低動作可能バージョンを格納するフィールドです。
        // </summary>
        protected AppEnvironment.Managed.Version _minAppVersion;

        // <summary>
        // 最高動作可能バージョンを格納するフィールドです。
        // </summary>
        protected AppEnvironment.Managed.Version _maxAppVersion;

        // <summary>
        // 本体バージョンを取得するプロパティです。
        // </summary>
        // <value>本体バージョン</value>
        public virtual AppEnvironment.Managed.Version InstanceVersion {
            get {
                // Created on the first read and cached in the protected field; a subclass may
                // override the property or set the field first.
                if (null == _instVersion) {
                    _instVersion = new AppEnvironment.Managed.Version(1, 0, 100, 0);
                }
                return _instVersion;
            }
        }

        // <summary>
        // 最低動作可能バージョンを取得するプロパティです。
        // </summary>
        // <value>最低動作可能バージョン</value>
        public virtual AppEnvironment.Managed.Version MinAppVersion {
            get {
                if (null == _minAppVersion) {
                    // The minimum and maximum bounds both default to a version whose components
                    // are all -1.
                    _minAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
                }
                return _minAppVersion;
            }
        }

        // <summary>
        // 最高動作可能バージョンを取得するプロパティです。
        // </summary>
        // <value>最高動作可能バージョン</value>
        public virtual AppEnvironment.Managed.Version MaxAppVersion {
            get {
                if (null == _maxAppVersion) {
                    _maxAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
                }
                return _maxAppVersion;
            }
        }

        // <summary>
        // 失敗メッセージを表示します。
        // </summary>
        private void ShowFailMessage() {
            ShowErrorMessage(er.StringID.IDS_COMMON_MSG_EXCEPTION, 16);
        }

        /// <summary>
        /// Succeeds only for a program POU (normal or safety) whose parent is a program file, or
        /// whose grandparent is one when the parent is a program user folder. On false,
        /// strResrcName keeps its incoming value.
        /// </summary>
        private bool _getResrcNameFromPouID(ulong PouID, ref string strResrcName) {
            var entity = new Entity.Managed.EntityProvider().FindElement(PouID);
            if (null == entity) {
                return false;
            }

            if (GLA.PrgPou == entity.Type || GLA.SafetyPrgPou == entity.Type) {
                // プログラムを見つけたので、親の資源を探す
                var parent = entity.Parent;
                if (null == parent) {
                    return false;
                }

                // 親がプログラムユーザーフォルダの場合、さらにその親を調べる
                if (GLA.PrgUserFolder == parent.Type || GLA.SafetyPrgUserFolder == parent.Type) {
                    // Only one folder level is skipped, so a POU inside nested folders leaves
                    // parent pointing at a folder, the cast below fails and the method returns
                    // false.
                    var parentParent = parent.Parent;
                    if (null == parentParent) {
                        return false;
                    }
                    parent = parentParent;
                }

                var pf = parent as Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;
                if (null != pf) {
                    strResrcName = pf.Name;
                    return true;
                }
                return false; // 親が見つからなかった
            }

            return false;
        }

        private bool _getProgramFileNameFromPouID(ref Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO stRegistInfo, ref string szProgramFileName) {
            ulong pouId = stRegistInfo.ElementID;

            var entity = new Entity.Managed.EntityProvider().FindElement(stRegistInfo.ElementID);
            // An LD body's own ID is replaced by its parent POU's ID, because
            // _getResrcNameFromPouID accepts only POU types and would return false for a body.
            if ((null != entity) && (GLA.LdBody == entity.Type)) {
                // Ｌｄプログラムはボディの親であるＰＯＵをＩＤとする
                pouId = entity.Parent.ElemId;
            }

            // ＰＯＵに一致する資源名を探す
            return _getResrcNameFromPouID(pouId, ref szProgramFileName);
        }
        /// <summary>
        /// Succeeds only when LvLID is a LocalLabel whose parent is a program POU; a label under an
        /// FB POU returns false.
        /// </summary>
        private bool _getPouNameFromLvLID(ulong LvLID, ref string szPouName) {
            var entity = new Entity.Managed.EntityProvider().FindElement(LvLID);
            if (null == entity) {
                return false;
            }

            if (GLA.LocalLabel != entity.Type) // LocalLabel
            {
                return false;
            }

            var parent = entity.Parent;
            if (null == parent) {
                return false;
            }

            IPrgPou pou = parent as IPrgPou;
            if (null != pou) {
                szPouName = pou.Name;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Resolves the parent POU of the registered element (program or FB) and picks a body
        /// element. It maps that body to its tree-view ID and asks the monitor controller for the
        /// FB instance string. The caller's name is the text after the first '/'. For example,
        /// "Main/FB1" gives "FB1" and true, while "Main/" gives an empty name and false.
        /// </summary>
        private bool _getPouNameFromLocalLableID(ref Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO stRegistInfo, ref string szPouName) {
            const string rootName = "Project";

            var monitorService = new ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.Controller.Monitor.Managed.IMonitorController monitorController = null;
            if (true == monitorService.ProvideService<Mileria.GXW3.Controller.Monitor.Managed.IMonitorController>(out monitorController) &&
                null != monitorController) {
                string strFbInstance = null;

                var entityProvider = new Entity.Managed.EntityProvider();
                var entity = entityProvider.FindElement(stRegistInfo.ElementID);
                if (null == entity) {
                    return false;
                }

                var parent = entity.Parent;
                if (null == parent) {
                    return false;
                }

                IFbPou pouFb = null;
                ulong BodyElemID;
                ulong pouElemId;
                // element1 first holds the project root used to find the bridge; it is then reused
                // to hold the chosen body element.
                IElement element1 = entityProvider.FindRoot(rootName);
                var tbElem = element1.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge);

                if (null == tbElem) {
                    return false;
                }
                var tb = tbElem as Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
                if (null == tb) {
                    return false;
                }

                var pouPrg = parent as IPrgPou;
                if (null == pouPrg) {
                    pouFb = parent as IFbPou;
                    if (null == pouFb) {
                        return false;
                    }
                    pouElemId = pouFb.ElemId;
                    // Same test as _isMultiWorksheetLang: the POU counts as multi-worksheet when
                    // it has an ExecuteOrderBody child. Only then, or for LD with an FBD-IST ST
                    // body, is the caller's BodyElementID used; otherwise the first Body child is
                    // used.
                    byte bWosk = (null == parent.FindFirstChild(GLA.ExecuteOrderBody)) ? (byte)0 : (byte)1;
                    if (1 == bWosk || true == _containsFbdIstBody(parent)) {
                        BodyElemID = stRegistInfo.BodyElementID;
                        if (0 != BodyElemID) {
                            element1 = entityProvider.FindElement(BodyElemID, rootName);
                        } else {
                            element1 = pouFb.FindFirstChild(GLA.Body);
                        }
                    } else {
                        element1 = pouFb.FindFirstChild(GLA.Body);
                    }
                } else {
                    pouElemId = pouPrg.ElemId;
                    byte bWosk = (null == parent.FindFirstChild(GLA.ExecuteOrderBody)) ? (byte)0 : (byte)1;
                    if (1 == bWosk || true == _containsFbdIstBody(parent)) {
                        BodyElemID = stRegistInfo.BodyElementID;
                        if (0 != BodyElemID) {
                            element1 = entityProvider.FindElement(BodyElemID, rootName);
                        } else {
                            element1 = pouPrg.FindFirstChild(GLA.Body);
                        }
                    } else {
                        element1 = pouPrg.FindFirstChild(GLA.Body);
                    }
                }

                if ((0 == pouElemId) || (null == element1)) {
                    return false;
                }
                // TreeViewのエレメントを取得する
                BodyElemID = tb.GetTreeViewElementId(element1.Id);
                if (0 == BodyElemID) { return false; }

                strFbInstance = null;
                monitorController.GetFbInstance(BodyElemID, ref strFbInstance);
                // An empty instance string falls back to the local label's owner name, which
                // succeeds only when that owner is a program POU.
                if ("" == strFbInstance && true == _getPouNameFromLvLID(stRegistInfo.ElementID, ref szPouName)) {
                    return true;
                }

                szPouName = strFbInstance;
                var instance = strFbInstance.IndexOf("/", 0);
                // Without a '/', the whole instance string stays in szPouName, and the result is
                // true only when the parent is a program POU rather than an FB POU.
                if (instance == -1) {
                    return null == pouFb;
                }
                var temp = szPouName.Substring(instance + 1);
                szPouName = temp;
                return !string.IsNullOrEmpty(temp);
            }
            return false;
        }

        /// <summary>
        /// Not called in this file; the same ExecuteOrderBody check is written inline in
        /// _getPouNameFromLocalLableID.
        /// </summary>
        private bool _isMultiWorksheetLang(IElement pouElement) {
            if (null == pouElement) {
                return false;
            }
            return (null != pouElement.FindFirstChild(GLA.ExecuteOrderBody));
        }

        /// <summary>
        /// Applies only to an LD POU with an ST body child; any other POU language, or no such
        /// body, gives false.
        /// </summary>
        private bool _containsFbdIstBody(IElement pouElement) {
            var dataLd = pouElement as IPou;
            if ((null != dataLd) && (POU_LANG_TYPE.LD == dataLd.LangType)) {
                var dataSt = pouElement.FindFirstChild(GLA.StBody) as IProjectData;
                if (null != dataSt) {
                    // notIst is 0 for DiagramIST, so the AND is 0 and the method returns true. For
                    // other modes the result depends on the low bit of DiagramIST's numeric value.
                    var notIst = (FunctionMode.DiagramIST == dataSt.FunctionMode) ? 0 : 1;
                    if (0 == ((int)FunctionMode.DiagramIST & notIst)) {
                        return true;
                    }
                }
                return false;
            } else {
                return false;
            }
        }

        /// <summary>
        /// *pElementId is cleared first, so every false return leaves it at 0. Type 0 looks up a
        /// POU by name and returns its child named "LOCALLABEL". Type 1 looks up a global label by
        /// name.
        /// </summary>
        private unsafe bool _getLabelElementId(std.NativeString* szObjectName, int lObjectType, ulong* pElementId) {
            *pElementId = 0;

            switch (lObjectType) // type of device
            {
                case 0: // device type is local label
                    var pou = _findProjectElementByName(szObjectName, GLA.Pou, null) as Entity.Managed.Base.ProjectInfo.Project.IPou;
                    if (null == pou) {
                        return false;
                    }

                    // ローカルラベル配下のエレメントを検索
                    var lll = pou.FindChild("LOCALLABEL") as Entity.Managed.Base.ProjectInfo.Project.ILocalLabel;
                    if (null == lll) {
                        return false;
                    }

                    *pElementId = lll.ElemId;
                    break;
                case 1: // device type is global label
                    var gll = _findProjectElementByName(szObjectName, GLA.GlobalLabel, null) as Entity.Managed.Base.ProjectInfo.Project.IGlobalLabel;
                    if (null == gll) {
                        return false;
                    }

                    *pElementId = gll.ElemId;
                    break;
                default:
                    return false;
            }

            return true;
        }

        private unsafe bool _isSystemStruct(Mileria.GXW3.Domain.Native.Lang.DataType* eDataType) {
            // The enum value is read through an int pointer and tested against the inclusive range
            // 12 to 17.
            var dataType = *(int*)eDataType;
            return (12 <= dataType) && (17 >= dataType);
        }

        /// <summary>
        /// With no parent given, the search starts at the project document's element under the
        /// "Project" root. It returns the first descendant of the requested type whose name equals
        /// the converted native string exactly, or null.
        /// </summary>
        private unsafe IElement _findProjectElementByName(std.NativeString* szName, uint lObjectType, IElement lpiParent) {
            var entityProvider = new Entity.Managed.EntityProvider();
            const string rootName = "Project";
            string name = global::Module1.ToManagedString(szName);

            if (null == lpiParent) {
                lpiParent = entityProvider.FindFirstElement(global::Module1.ProjectDocumentName, rootName);
                if (null == lpiParent) {
                    // GC.KeepAlive is called before each return, so this instance stays reachable
                    // until the lookup using the native string has finished.
                    GC.KeepAlive(this);
                    return null;
                }
            }

            // 上位エレメントから指定の型のエレメントを名前指定で検索
            IElement[] entityItem = lpiParent.FindDescendants(lObjectType);
            var index = 0;
            while (entityItem.Length > index) {
                var element = entityItem[index];
                if (element.Name == name) {
                    GC.KeepAlive(this);
                    return element;
                }

                index++;
            }

            GC.KeepAlive(this);
            return null;
        }
    }
}
