/*
 * Fills in the display text of the ladder editor grid's right-click menu items from the string
 * resource table, one assignment per item and 121 in all. The items are filled in three blocks: a
 * first set holding edit, template, view, outline, search, jump and online entries; a second set
 * whose fields carry Ladder and IST prefixes; and a third set carrying IstMon prefixes that adds
 * monitor and debug entries. Every text comes from a fresh
 * ResourceControllerFactory.Instance.Create() followed by GetString with a GXW3StringID value, so
 * labels reflect whatever the resource controller returns when SetIstContextMenuText runs. Every
 * menu item field must already hold an instance beforehand, because each line writes straight to
 * Text with no null check.
 */
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Controller.Project.Managed;
using Bitmap = System.Drawing.Bitmap;
using System.Drawing;
using System.Timers;
using Mileria.GXW3.Resource.StringTable.Managed;
using Timer = System.Timers.Timer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Monitor.Managed;
using System.Windows.Forms.VisualStyles;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダーエディタ用のグリッドコントローラクラス
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>
        /// 右クリックメニュー文言設定処理
        /// </summary>
        private void  SetIstContextMenuText()
		{
            // The method runs top to bottom with no branching. Every listed item gets its text on
            // each call, whatever its visibility or enabled state, and a second call just
            // overwrites each Text with a fresh lookup. If a field is still null, that assignment
            // throws a NullReferenceException and every item below it stays unlabelled. The order
            // of these lines therefore decides which items end up with text in that case. Create()
            // is called again on every line rather than kept in a local, so the factory is asked
            // for a controller 121 times per call.
            m_UndoMenuItem.Text                                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000026);
            m_RedoMenuItem.Text                                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000027);
            m_CutMenuItem.Text                                      = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000001);
            m_CopyStripMenuItem.Text                                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000002);
            m_PaseteMenuItem.Text                                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000003);
            // The comment-out and un-comment-out entries appear only in this first set. Neither
            // the Ladder/IST block nor the IstMon block assigns a text for an equivalent item.
            m_CommentOutMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000066);
            m_UnCommentOutMenuItem.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000067);
            m_ConvertMenuItem.Text                                  = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000074);
            m_RegisterLabelMenuItem.Text                            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000068);
            m_DispTemplateMenuItem.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000069);
            // These two items read the same IDs, 4000070 and 4000071, that the IstMon set gives
            // m_IstMonMaleTempLeftMenuItem and m_IstMonMaleTempRightMenuItem. Together with
            // m_DispTemplateMenuItem's 4000069, the trio has a counterpart only in the IstMon set.
            m_MaleTempteLeftMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000070);
            m_MaleTempteRightMenuItem.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000071);
            // m_ViewMenuItem and the entries below it up to the label setting children form a
            // group found only in this first set.
            m_ViewMenuItem.Text                                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000072);
            m_OpenLabelMenuItem.Text                                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000016);
            // The same pair of IDs labels the two children under each of four opener entries:
            // 4000052 is used four times and 4000053 four times. Editing those two table entries
            // therefore changes the text of all eight child items at once.
            m_ZoomHeaderOverLapLabelMenuItem.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000052);
            m_ZoomHeaderTileVertLabelMenuItem.Text                  = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000053);
            m_OpenProgramMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000054);
            m_ZoomHeaderOverLapProgramMenuItem.Text                 = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000052);
            m_ZoomHeaderTileVertProgramMenuItem.Text                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000053);
            // The device comment opener reads 4000105, while its two children reuse the shared
            // 4000052 and 4000053 pair.
            m_OpenDeviceCommentMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000105);
            m_OverLapDeviceCommentMenuItem.Text                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000052);
            m_TileVertDeviceCommentMenuItem.Text                    = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000053);
            m_OpenLabelSettingMenuItem.Text                         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000055);
            m_ZoomHeaderOverLapLabelSettingMenuItem.Text            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000052);
            m_ZoomHeaderTileVertLabelSettingMenuItem.Text           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000053);
            // The outline parent and its three children, which read 4000021 to 4000023, exist only
            // in this first set.
            m_OutLineMenuItem.Text                                  = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000073);
            m_OpenOutlineMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000021);
            m_OpenOutLineAllMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000022);
            m_ViewOutLineMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000023);
            // The search parent reads 4000056 and its four children read the consecutive IDs
            // 4000057 to 4000060. None of the five has a counterpart in the other two sets.
            m_SearchMenuItem.Text                                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000056);
            m_SeachdevMenuItem.Text                                 = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000057);
            m_SearchInstMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000058);
            m_SearchFindRepMenuItem.Text                            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000059);
            m_SearchTextMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000060);
            // The jump entry is unique to this set. The cross-reference and used-device-list IDs
            // on the next two lines, 4000062 and 4000063, are also read by m_ISTCrossRefMenuItem,
            // m_ISTDevListMenuItem, m_IstMonCrossRefMenuItem and m_IstMonDevListMenuItem.
            m_JumpMenuItem.Text                                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000061);
            m_CreateCrossRefMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000062);
            m_CreateUsedDevListMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000063);
            // ID 4000116 is shared with m_ISTDataFlowAnalysisMenuItem and
            // m_IstMonDataFlowAnalysisMenuItem, so the three menus show identical text for this
            // entry.
            m_CreateUsedDataFlowAnalysisMenuItem.Text               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000116);
            m_CreateUsedRegistBookMarkMenuItem.Text                 = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000120);
            // The FB property parent and its online and offline children read 4000113, 4000114 and
            // 4000115. The same three IDs are repeated in the IST and IstMon blocks.
            m_CreateUsedFBPropertyMenuItem.Text                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000113);
            m_CreateUsedFBPropertyManagementOnlineMenuItem.Text     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000114);
            m_CreateUsedFBPropertyManagementOfflineMenuItem.Text    = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000115);
            // The parent reads 4000064 and its children, suffixed 1 to 4, read the consecutive IDs
            // 4000075 to 4000078. The differently named m_ISTAddWatchMenuItem and
            // m_IstMonAddWatchMenuItem groups read exactly these five IDs, so the three groups
            // show matching labels.
            m_OnlineRegiSterMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000064);
            m_OnlineRegiSterMenuItem1.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000075);
            m_OnlineRegiSterMenuItem2.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000076);
            m_OnlineRegiSterMenuItem3.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000077);
            m_OnlineRegiSterMenuItem4.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000078);
            // ID 4000065 is also read by m_ISTAddDevMenuItem and m_IstMonAddDevMenuItem, which
            // carry different field names but get the same text.
            m_AllDevReplaceMenuItem.Text                            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000065);
            // The real-time monitor (4000112) and wave monitor (4000117) entries are repeated with
            // the same IDs in both later sets.
            m_OnlineRealTimeMonitorMenuItem.Text                    = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000112);
            m_OnlineWaveMonitorMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000117);
            // ID 4000122 appears here and again for m_IstMonOffMonFindMenuItem. The Ladder/IST
            // block assigns no item with this ID.
            m_OnlineOffMonFindMenuItem.Text                         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000122);
            // This batch-register-watch group is a parent and four numbered children. Suffix n
            // reads ID 4000123 + n, for example m_IstBatchRegisterWatchMenuItem3 reads 4000126.
            // The same five IDs recur in the IST and IstMon blocks.
            m_IstBatchRegisterWatchMenuItem.Text                    = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000123);
            m_IstBatchRegisterWatchMenuItem1.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000124);
            m_IstBatchRegisterWatchMenuItem2.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000125);
            m_IstBatchRegisterWatchMenuItem3.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000126);
            m_IstBatchRegisterWatchMenuItem4.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000127);


            // The second set starts here. Its undo, redo, cut, copy and paste entries reuse
            // 4000026, 4000027 and 4000001 to 4000003 from the first set, so shared edit labels
            // stay identical across menus.
            m_LadderUndoMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000026);
            m_LadderRedoMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000027);
            m_LadderCutMenuItem.Text                                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000001);
            m_LadderCopyMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000002);
            m_LadderPasteMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000003);
            // ID 4000074 labels the convert entry in all three sets: m_ConvertMenuItem,
            // m_ISTConvertMenuItem and m_IstMonConvertMenuItem.
            m_ISTConvertMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000074);
            m_ISTCrossRefMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000062);
            m_ISTDevListMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000063);
            m_ISTDataFlowAnalysisMenuItem.Text                      = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000116);
            // This bookmark entry reads 4000119, the same ID that m_IstMonRegistBookMarkMenuItem
            // reads.
            m_ISTRegistBookMarkMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000119);
            m_ISTFBPropertyMenuItem.Text                            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000113);
            m_ISTFBPropertyOnlineManagementMenuItem.Text            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000114);
            m_ISTFBPropertyOfflineManagementMenuItem.Text           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000115);
            // The add-watch parent and its four children follow the same 4000064 and 4000075 to
            // 4000078 mapping as the first set's m_OnlineRegiSterMenuItem group.
            m_ISTAddWatchMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000064);
            m_ISTAddWatchMenuItem1.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000075);
            m_ISTAddWatchMenuItem2.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000076);
            m_ISTAddWatchMenuItem3.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000077);
            m_ISTAddWatchMenuItem4.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000078);
            m_ISTAddDevMenuItem.Text                                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000065);
            m_ISTRealTimeMonitorMenuItem.Text                       = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000112);
            m_ISTWaveMonitorMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000117);
            // This item is the only one in the method whose ID comes from the 7000000 range.
            // m_ISTIstDispRowSizeMenuItem has no counterpart in the other two sets.
            m_ISTIstDispRowSizeMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING7000114);
            // This set's batch-register-watch parent and children map to 4000123 to 4000127 in the
            // same order as the first set's group.
            m_ISTBatchRegisterWatchMenuItem.Text                    = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000123);
            m_ISTBatchRegisterWatchMenuItem1.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000124);
            m_ISTBatchRegisterWatchMenuItem2.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000125);
            m_ISTBatchRegisterWatchMenuItem3.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000126);
            m_ISTBatchRegisterWatchMenuItem4.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000127);

            // The third set starts here. Its edit entries repeat the five IDs used at the top of
            // the other two sets.
            m_IstMonUndoMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000026);
            m_IstMonRedoMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000027);
            m_IstMonCutMenuItem.Text                                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000001);
            m_IstMonCopyMenuItem.Text                               = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000002);
            m_IstMonPasteMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000003);
            m_IstMonConvertMenuItem.Text                            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000074);
            // Only this set and the first set carry the template trio, reading 4000069 to 4000071.
            m_IstMonDispTemplateMenuItem.Text                       = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000069);
            m_IstMonMaleTempLeftMenuItem.Text                       = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000070);
            m_IstMonMaleTempRightMenuItem.Text                      = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000071);
            // The online parent (4000079), monitor stop (4000080) and monitor all devices
            // (4000106) entries exist only in this IstMon set.
            m_IstMonOnlineMenuItem.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000079);
            m_IstMonMonitorStopMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000080);
            m_IstMonMonitorDeviceAllMenuItem.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000106);
            // The debug parent (4000081) and modify value (4000082) entries, like the display and
            // forced I/O items after them, have no counterpart in the other two sets.
            m_IstMonDebugMenuItem.Text                              = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000081);
            m_IstMonModifyValMenuItem.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000082);
            // The decimal and hexadecimal display items read the adjacent IDs 4000083 and 4000084.
            m_IstMonDispValDecMenuItem.Text                         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000083);
            m_IstMonDispValHexMenuItem.Text                         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000084);
            // ID 4000102 is read only by this forced I/O item.
            m_IstMonForcedIOMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000102);
            m_IstMonCrossRefMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000062);
            m_IstMonDevListMenuItem.Text                            = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000063);
            m_IstMonDataFlowAnalysisMenuItem.Text                   = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000116);
            m_IstMonRegistBookMarkMenuItem.Text                     = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000119);
            m_IstMonFBPropertyMenuItem.Text                         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000113);
            m_IstMonFBPropertyManagementOnlineMenuItem.Text         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000114);
            m_IstMonFBPropertyManagementOfflineMenuItem.Text        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000115);
            // The add-watch group repeats the 4000064 and 4000075 to 4000078 mapping, keeping its
            // labels in step with the other two sets.
            m_IstMonAddWatchMenuItem.Text                           = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000064);
            m_IstMonAddWatchMenuItem1.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000075);
            m_IstMonAddWatchMenuItem2.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000076);
            m_IstMonAddWatchMenuItem3.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000077);
            m_IstMonAddWatchMenuItem4.Text                          = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000078);
            m_IstMonAddDevMenuItem.Text                             = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000065);
            m_IstMonRealTimeMonitorMenuItem.Text                    = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000112);
            m_IstMonWaveMonitorMenuItem.Text                        = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000117);
            // This entry shares 4000122 with the first set's m_OnlineOffMonFindMenuItem.
            m_IstMonOffMonFindMenuItem.Text                         = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000122);
            m_ISTMonBatchRegisterWatchMenuItem.Text                 = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000123);
            m_ISTMonBatchRegisterWatchMenuItem1.Text                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000124);
            m_ISTMonBatchRegisterWatchMenuItem2.Text                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000125);
            m_ISTMonBatchRegisterWatchMenuItem3.Text                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000126);
            // This is the last assignment. Once it returns, every item in all three sets holds
            // text from the current resource lookup. Any later change to the string table shows
            // only after this method runs again.
            m_ISTMonBatchRegisterWatchMenuItem4.Text                = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STRING4000127);
		}
	}
}
