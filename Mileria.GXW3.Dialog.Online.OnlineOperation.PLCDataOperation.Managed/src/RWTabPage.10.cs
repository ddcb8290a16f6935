/*
 * Builds the rows of the write-target tree grid. Each method takes a parent node and a list of
 * FileTreeItemData, keeps only the entries of the kinds it handles, and adds one row per entry.
 * Each row carries display text, the entry's Sentence and time, a status string and the ElementID
 * as text. Cells are then swapped by column index for checkbox or button cells from
 * CreateItemCheckBox and CreateItemButton. The methods share m_pcReadWriteCtrl for strings and
 * settings, the m_bArea and m_bReady pair that gates column 3 checkboxes, m_iRWPattern and
 * TabMode. Some rows also set up detail data through ProgramDetailSetting, DevMemDetailSetting or
 * CreateLEXUnitDetailDialongData while the tree is built.
 */
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Text;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// ツリーの作製（書込み用）
        /// </summary>
        /// <param name="Kind">ファイルの種類</param>
        /// <param name="itemGroup">ツリーのグループ</param>
        /// <param name="list">編集対象の情報</param>
        /// <param name="DetailButton">詳細ボタン表示フラグ</param>
        /// <param name="bSdCardCheck">押下禁止チェックボックススイッチ</param>
        public void CreateWriteParameterTree(
                        TreeItemKind Kind,          //ファイルの種類
                        AdvancedDataGridView.TreeGridNode itemGroup,
                                                    //ツリーのグループ
                        List<FileTreeItemData> list,//編集対象の情報
                        bool DetailButton,          //詳細ボタン
                        bool bSdCardCheck = true)
        {
            // Walks every entry but acts only on those whose Kind equals the Kind argument, so one
            // call builds the rows of one kind under itemGroup and other kinds are left for other
            // calls. An empty list, or a list with no entry of Kind, adds nothing and leaves
            // itemGroup untouched.
            foreach (FileTreeItemData Element in list)
            {
                if (Kind == Element.Kind)
                {
                    // szDispName stays empty when Kind matches none of the kinds tested below, so
                    // such a row is still added, but with an empty name cell.
                    string szDispName = "";
                    string szDetail = "";
                    // This chain only chooses the name text. Kinds whose text ends with ':' plus
                    // FileName give sibling rows distinct names. For example, a UnitData entry
                    // with FileName U1 shows the unit-data string followed by ':U1'. Single
                    // parameter kinds show only the resource string.
                    if (TreeItemKind.SystemParameter == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_SYSTEM_PARAMETER);
                    }
                    else if (TreeItemKind.UnitParameter == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_UNIT_PARAMETER);
                    }
                    else if (TreeItemKind.UnitData == Kind || TreeItemKind.UnitDataQ == Kind ||
                             TreeItemKind.CameRecoUnitData == Kind ||
                             TreeItemKind.TSNPlusUnitData == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_UNIT_DATA) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.MemoryCardParameter == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_MEMORYCARD_PARAMETER);
                    }
                    else if (TreeItemKind.RemotePassword == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_REMOTE_PASSWORD);
                    }
                    else if (TreeItemKind.SimpleMotion == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_SIMPLE_MOTION) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.SimpleMotionEx == Kind)
                    {
                        // SimpleMotionEx takes the unit-data string rather than the simple-motion
                        // one, so it reads like other unit data, while the row-building step below
                        // still handles it together with SimpleMotion.
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_UNIT_DATA) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.ProfiNet == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_PROFINET) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.ProfiBus == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_PROFIBUS) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.FXOPCUA == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_FXOPCUA) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.SafetySystemParameter == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                             GXW3StringID.WRITE_TARGET_SAFETY_SYSTEM_PARAMETER);
                    }
                    else if (TreeItemKind.SafetyCpuParameter == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                             GXW3StringID.WRITE_TARGET_SAFETY_SYSTEM_PARAMETER);
                        // Kind is overwritten here, so this entry's row takes the final else
                        // branch and its ImageIndex becomes the SafetySystemParameter value, the
                        // same as for a system safety parameter row.
                        Kind = TreeItemKind.SafetySystemParameter;
                    }
                    else if (TreeItemKind.SafetyUnitParameter == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                             GXW3StringID.WRITE_TARGET_SAFETY_UNIT_NETWORK_PARAM);
                    }
                    else if (TreeItemKind.MotionUnit == Kind)
                    {
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_UNIT_DATA) + ":" + Element.FileName;
                    }
                    else if (TreeItemKind.LPositioningUnitData == Kind || TreeItemKind.LSrialCommuUnitData == Kind)
                    {
                        // The two L-series kinds share the unit-data text; their row branch below
                        // differs from MotionUnit by a literal '-' status, an enabled button and
                        // an extra detail-data call.
                        szDispName = m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.WRITE_TARGET_UNIT_DATA) + ":" + Element.FileName;
                    }

                    // szDetail also works as a flag. Branches that place their own button in
                    // column 5 clear it, and a value still non-empty after the branch chain puts a
                    // button on the group row instead.
                    if (DetailButton)
                     {
                         szDetail = m_pcReadWriteCtrl.GetString(GXW3StringID.ONLINE_BUTTON_DETAIL);
                     }
                     else
                     {
                         szDetail = "";
                     }

                    // Every branch below, including the final else, assigns itemBase, so it is
                    // always set before the group-button test and the ImageIndex assignment after
                    // the chain.
                    AdvancedDataGridView.TreeGridNode itemBase;

                    // Every branch calls Nodes.Add with the same order of values. They differ in
                    // the third and fifth values (null or false), in which columns are then
                    // replaced by checkbox cells, and in whether a column 5 button is placed. A
                    // column 3 checkbox is only ever created when m_bArea and m_bReady are both
                    // true.
                    if (TreeItemKind.UnitData == Kind)
                    {

                        // The last value is the ElementID as text, the same ID used below to look
                        // the element up through EntityProvider.
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null, 
                                            null,
                                            null,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        // A unit-data row can get checkboxes in columns 2, 3 and 4 together.
                        // Column 2 always gets one, column 3 only with m_bArea and m_bReady both
                        // true, and column 4 depending on m_iRWPattern and the unit category.
                        itemBase.Cells[2] = CreateItemCheckBox(false);

                        //2013/07/19 Ver1.0.0.3-eigyo009_009_004 OnlineVerify特定領域検証対応 add start
                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            itemBase.Cells[3] = CreateItemCheckBox(false);
         
                        }

                        //書き込みのとき、RWPattern == 1の場合は
                        //アナログ出力ユニットは書き込みのチェックはできない
                        //ボタンでの収集対象選択は、チェックが入る

                        if (1 == m_iRWPattern)
                        {
                            //RWPatternが1で、アナログ出力ユニットの場合のみ、チェックボックスを選択不可にする
                            //書込み判定時に、1出ない場合は、RWPatternが2～6
                            //チェックボタンを選択不可にするモジュールを捜索してMSFIDを取得し、
                            //アナログ出力ユニットかどうかを判断する
                            //ツリービューは書込み用のすべてのユニットが対象
                            bool bChckBox = true;

                            //モジュールUIDから、ProfileSpecのカテゴリIDを取得する

                            using (EntityProvider eEntiyProvider = new EntityProvider())
                            {
                                // The element is found by the entry's ElementID, and its first
                                // ParameterInfo descendant supplies the unit category ID. The
                                // using block disposes the EntityProvider once this check is done.
                                Mileria.GXW3.Entity.Managed.Framework.IElement eEntityContainer = eEntiyProvider.FindElement(Element.ElementID);
                                IParameterInfo ipmParaInfo = (IParameterInfo)eEntityContainer.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);
                                uint uiCategoryID = ipmParaInfo.GetUnitCategoryID();

                                // A category equal to this constant clears bChckBox, so column 4
                                // keeps the value passed to Nodes.Add in that position instead of
                                // a checkbox. Any other category gets the checkbox. The lookup
                                // only runs when m_iRWPattern is 1.
                                if (MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOGOUTPUT == uiCategoryID)
                                {
                                    bChckBox = false;
                                }

                                // bChckBox starts true, so only the category match above can
                                // suppress the column 4 checkbox.
                                if (bChckBox == true)
                                {
                                    //通常状態は、収集対象可能にする
                                    itemBase.Cells[4] = CreateItemCheckBox(false);
                                }
                            }
                        }
                        else
                        {
                            //1以外はチェックボックスを選択可能にする
                            itemBase.Cells[4] = CreateItemCheckBox(false);
                        }

                        //2013/07/19 Ver1.0.0.3-eigyo009_009_004 OnlineVerify特定領域検証対応 add end
                    }
                    else if (TreeItemKind.UnitDataQ == Kind)
                    {
                        //アナログユニットの場合は書き込みｘ、
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null, 
                                            null,
                                            null,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        // UnitDataQ rows get only the column 4 checkbox. Columns 2 and 3 keep the
                        // values passed to Nodes.Add, whatever m_bArea and m_bReady are.
                        itemBase.Cells[4] = CreateItemCheckBox(false);

                    }
                    else if (TreeItemKind.MemoryCardParameter == Kind)
                    {
                        // The memory-card parameter row gets no checkbox in column 2 or 4. Only
                        // column 3 can get one, under m_bArea and m_bReady.
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            null,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        //SDカードの時はチェックボックスを表示しない
                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            itemBase.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    else if (TreeItemKind.SimpleMotion == Kind ||
                             TreeItemKind.SimpleMotionEx == Kind)
                    {
                        //simple_motion
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            false,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        // Both simple-motion kinds get the column 4 checkbox. The button is
                        // created before the kind test so that SimpleMotionEx can set Enabled to
                        // false before the button is placed.
                        itemBase.Cells[4] = CreateItemCheckBox(false);
                        //2017/12/15, Ver1.0.0.6-eigyo038_038_001-004, FX3XP対応, X:モジュールパス間コンフィグ情報収集対象不可 ADD start
                        DataGridViewDisableButtonCell btnCollectionTarget = CreateItemButton();
                        // SimpleMotionEx additionally gets the column 2 checkbox and the optional
                        // column 3 checkbox, and its button is created with Enabled false. For
                        // plain SimpleMotion the button stays at its default state.
                        if (TreeItemKind.SimpleMotionEx == Kind)
                        {
                            itemBase.Cells[2] = CreateItemCheckBox(false);
                            if ((m_bArea == true) && (m_bReady == true))
                            {
                                itemBase.Cells[3] = CreateItemCheckBox(false);
                            }
                            btnCollectionTarget.Enabled = false;
                        }

                        // With DetailButton true the button is placed on this row and szDetail is
                        // cleared, which skips the group-row button at the end of the loop body.
                        // Invalidate on the grid that owns the parent makes the replaced cell
                        // repaint.
                        if (DetailButton)
                        {
                            itemBase.Cells[5] = btnCollectionTarget;
                            itemGroup.Parent.DataGridView.Invalidate();
                            szDetail = "";
                        }
                       //2017/12/15, Ver1.0.0.6-eigyo038_038_001-004, FX3XP対応 ADD end

                    }
                    else if (TreeItemKind.ProfiNet == Kind)
                    {
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            false,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        // PROFINET rows get only the column 4 checkbox and no button of their own.
                        // With DetailButton true, szDetail stays set and the group row receives
                        // the button after the chain.
                        itemBase.Cells[4] = CreateItemCheckBox(false);
                    }
                    else if (TreeItemKind.ProfiBus == Kind)
                    {
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            null,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString());

                        // PROFIBUS uses the column 2 and optional column 3 checkboxes of plain
                        // parameter rows, and also places a button on its own row when
                        // DetailButton is set.
                        itemBase.Cells[2] = CreateItemCheckBox(false);

                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            itemBase.Cells[3] = CreateItemCheckBox(false);

                        }

                        //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 add start
                        if (DetailButton)
                        {
                            // Unlike the motion-unit and SimpleMotionEx buttons, this one is
                            // placed without changing Enabled.
                            DataGridViewDisableButtonCell btnConfig = CreateItemButton();

                            itemBase.Cells[5] = btnConfig;
                            itemGroup.Parent.DataGridView.Invalidate();
                            szDetail="";
                        }
                        //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 add end
                    }
                    else if(TreeItemKind.MotionUnit == Kind)
                    {
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            false,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        //共通
                        itemBase.Cells[4] = CreateItemCheckBox(false);

                        // The motion-unit button always has Enabled set to false, and it is only
                        // placed when DetailButton is true. Otherwise it is created and not used.
                        DataGridViewDisableButtonCell btnConfig = CreateItemButton();
                        btnConfig.Enabled = false;

                        if (DetailButton)
                        {
                            itemBase.Cells[5] = btnConfig;
                            itemGroup.Parent.DataGridView.Invalidate();
                            szDetail = "";
                        }                        
                    }
                    else if (TreeItemKind.LPositioningUnitData == Kind || TreeItemKind.LSrialCommuUnitData == Kind)
                    {
                        // Status is the literal '-' here instead of the normal-status string used
                        // by the other branches.
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            false,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            "-",
                                            Element.ElementID.ToString()
                                            );

                        itemBase.Cells[4] = CreateItemCheckBox(false);
                        // This button is placed without touching Enabled, and clearing szDetail
                        // again keeps the group row without its own button.
                        DataGridViewDisableButtonCell btnMotion = CreateItemButton();
                        if (DetailButton)
                        {
                            itemBase.Cells[5] = btnMotion;
                            itemGroup.Parent.DataGridView.Invalidate();
                            szDetail = "";
                        }

                        // Detail-dialog data is prepared for every L-series entry, whatever
                        // DetailButton is, from the kind, the entry's FileName and its ElementID.
                        CreateLEXUnitDetailDialongData(Kind, Element.FileName, Element.ElementID);
                    }
                    else if (TreeItemKind.FXOPCUA == Kind)
                    {
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            false,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );
                        // OPC UA rows get just the column 4 checkbox. Like PROFINET they leave
                        // szDetail set, so with DetailButton true a button lands on the group row.
                        itemBase.Cells[4] = CreateItemCheckBox(false);
                    }
                    else if (TreeItemKind.CameRecoUnitData == Kind)
                    {
                        itemBase = itemGroup.Nodes.Add(
                            null,
                            szDispName,
                            null,
                            null,
                            null,
                            szDetail,
                            Element.Sentence,
                            Element.time.ToString(),
                            m_pcReadWriteCtrl.GetString(
                                GXW3StringID.ONLINE_STATUS_NORMAL),
                            Element.ElementID.ToString()
                            );

                        // Same checkbox layout as the final else branch, except that the column 3
                        // checkbox does not depend on bSdCardCheck.
                        itemBase.Cells[2] = CreateItemCheckBox(false);
                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            itemBase.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    //2017/12/21 Ver1.0.0.6-eigyo038_038_001-004 ADD start
                    else if (TreeItemKind.TSNPlusUnitData == Kind)
                    {
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            null,
                                            null,
                                            null,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );
                        // TSN rows repeat the camera-unit layout: a column 2 checkbox and a column
                        // 3 checkbox gated only by m_bArea and m_bReady.
                        itemBase.Cells[2] = CreateItemCheckBox(false);
                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            itemBase.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    //2017/12/21 Ver1.0.0.6-eigyo038_038_001-004 ADD end
                    else
                    {
                        // Catch-all for system, unit, remote-password and safety parameters, and
                        // for any kind without its own branch. The third value is false instead of
                        // null, and column 2 always gets a checkbox.
                        itemBase = itemGroup.Nodes.Add(
                                            null,
                                            szDispName,
                                            false, 
                                            null,
                                            null,
                                            szDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString()
                                            );

                        itemBase.Cells[2] = CreateItemCheckBox(false);
                        //2013/07/19 Ver1.0.0.3-eigyo009_009_004 OnlineVerify特定領域検証対応 add start
                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            //2017/12/21, Ver1.0.0.6-eigyo038_038_001-004 add add start
                            if (bSdCardCheck)
                            {
                                // A column 3 checkbox needs m_bArea, m_bReady and bSdCardCheck all
                                // true. bSdCardCheck defaults to true, so callers must pass false
                                // explicitly to suppress it.
                                itemBase.Cells[3] = CreateItemCheckBox(false);
                            }
                            //2017/12/21, Ver1.0.0.6-eigyo038_038_001-004 ADD add end
                            //2013/07/19 Ver1.0.0.3-eigyo009_009_004 OnlineVerify特定領域検証対応 add end
                        }
                    }

                    // This is reached with a non-empty szDetail only when DetailButton was true
                    // and the branch placed no button of its own. The button goes on itemGroup,
                    // not on itemBase, and is replaced again for each further such entry.
                    if (!String.IsNullOrEmpty(szDetail))
                    {
                        //ボタンを追加する
                        itemGroup.Cells[5] = CreateItemButton();
                    }

                    // The icon index is the numeric value of Kind, so the image list order must
                    // follow the TreeItemKind values.
                    itemBase.ImageIndex = (int)Kind;
                }
            }
        }

        /// <summary>
        /// ツリーの作製（書込み用）
        /// </summary>
        /// <param name="GroupKind">ファイルの種類（ツリールート表示用）</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">ツリーのルート</param>
        /// <param name="list">プログラム一覧のリストのデータ</param>
        /// <param name="DetailButton">詳細ボタン表示フラグ</param>
        /// <param name="bSDCardChk">押下禁止チェックボックススイッチ</param>
        public void CreateWriteChildTreeFbFun(
                 TreeItemKind GroupKind,
                 string szFileKind,
                 AdvancedDataGridView.TreeGridNode TreeBaseitem,
                 List<FileTreeItemData> list,
                 int DetailButton, bool bSDCardChk)
        {
            IHWInfoProvider provider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out provider);

            provider.GetSupportInfo(1ul, 26300ul);

            // The group node is created lazily, on the first FB or function entry and never again.
            // A list without such entries adds no group at all.
            bool IsNodeCreate = true;
            // Becomes true once any child row receives a column 3 checkbox. After the loop it
            // decides whether the group row gets one too.
            bool IsCameraDevMemory = false;     //カード設定があるかどうか

            AdvancedDataGridView.TreeGridNode child = null;
            string szFbDetail = "";
            string szFunDetail = "";
            // DetailButton 1 puts the button on the group row, 2 puts one on every child row, and
            // any other value shows no button.
            if (1 == DetailButton)
            {
                szFbDetail = m_pcReadWriteCtrl.GetString(GXW3StringID.ONLINE_BUTTON_DETAIL);
            }
            else if (2 == DetailButton)
            {
                szFunDetail = m_pcReadWriteCtrl.GetString(GXW3StringID.ONLINE_BUTTON_DETAIL);
            }

            foreach (FileTreeItemData Element in list)
            {
                // Plain and safety FB and function files all pass this test and share the single
                // group node.
                if (TreeItemKind.Fb == Element.Kind ||
                    TreeItemKind.Fun == Element.Kind ||
                    TreeItemKind.SafetyFbFile == Element.Kind ||
                    TreeItemKind.SafetyFunFile == Element.Kind)
                {
                    if (IsNodeCreate)
                    {

                        //グループノードを作る
                        child = TreeBaseitem.Nodes.Add(
                                            null,
                                            szFileKind,
                                            false,//2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038
                                            null,
                                            null,
                                            szFbDetail,
                                            null,
                                            null,
                                            null);

                        //ボタンを作る
                        if (!String.IsNullOrEmpty(szFbDetail))
                        {
                            child.Cells[5] = CreateItemButton();
                        }

                        //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 add start
                        child.Cells[2] = CreateItemCheckBox(false);
                        //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 add end

                        child.DefaultCellStyle.BackColor
                             = Color.FromArgb(214, 232, 255);

                        //Ver1.3.0.2-PTAO124---->>>
                        child.Cells[1].Style.ForeColor
                = Color.FromArgb(21, 66, 139);
                        // The group row's colors match those used for device-memory group rows
                        // below, so group rows look alike. The bold font is derived from
                        // Control.DefaultFont.
                        child.Cells[1].Style.Font
                                        = new System.Drawing.Font(Control.DefaultFont,
                                         FontStyle.Bold);
                        //Ver1.3.0.2-PTAO124<<<----

                        child.ImageIndex = (int)GroupKind;

                        IsNodeCreate = false;
                    }

                    if (null != child)
                    {
                        // Child rows pass Element.Cheked as their third value, but column 2 is
                        // replaced right after by the cell from CreateItemCheckBox(false), as in
                        // every other row.
                        AdvancedDataGridView.TreeGridNode itemBase = child.Nodes.Add(
                                            null,
                                            Element.FileName,
                                            Element.Cheked,	//2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 change
                                            null,
                                            null,
                                            szFunDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),
                                            m_pcReadWriteCtrl.GetString(
                                            GXW3StringID.ONLINE_STATUS_NORMAL),
                                            Element.ElementID.ToString());

                        itemBase.Cells[2] = CreateItemCheckBox(false);
                        if ((m_bArea == true) && (m_bReady == true))
                        {
                            if (bSDCardChk)
                            {
                                // The child's column 3 checkbox needs m_bArea, m_bReady and
                                // bSDCardChk. Creating it also marks the group for a column 3
                                // checkbox after the loop.
                                itemBase.Cells[3] = CreateItemCheckBox(false);

                                IsCameraDevMemory = true;
                            }
                        }

                        // Each child's icon follows its own kind, while the group row uses
                        // GroupKind.
                        itemBase.ImageIndex = (int)Element.Kind;

                        if (!String.IsNullOrEmpty(szFunDetail))
                        {
                            //ボタンを作る
                            itemBase.Cells[5] = CreateItemButton();
                        }

                        // Uncompiled entries are still listed and can be checked; only their name
                        // text is drawn in dark gray.
                        if (Element.CompiledFlag == false)
                        {
                            //文字を暗くする
                            itemBase.Cells[1].Style.ForeColor = Color.DarkGray;
                        }

                        // An FB entry named exactly SlibFbFile is added but hidden, so it still
                        // counts in child.Nodes.Count below.
                        if (TreeItemKind.Fb == Element.Kind && "SlibFbFile" == Element.FileName)
                        {
                            itemBase.Visible = false;
                        }
                    }
                }
            }

            // IsNodeCreate is false here only if at least one child row was added under child.
            if (IsNodeCreate == false)
            {
                // A group with a single child row is hidden as a whole. For example, a list whose
                // only FB entry is SlibFbFile leaves the group with one hidden child, so the group
                // is hidden too and no detail setup runs.
                if (child.Nodes.Count == 1)
                {
                    //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 change
                    child.Visible = false;
                }
                else
                {
                    // With two or more children, ProgramDetailSetting is initialized on the group
                    // and disposed right away. The operation-type argument is 9 in MemCardWrite
                    // tab mode and 0 otherwise, with 16 as the last argument.
                    ProgramDetailSetting pdSetting = new ProgramDetailSetting();

                    int iGottingConfigOperationType = 0;

                    if (tabMode.MemCardWrite == TabMode)
                    {
                        iGottingConfigOperationType = 9;
                    }

                    pdSetting.Initialize(child, m_pcReadWriteCtrl, iGottingConfigOperationType, 16);
                    pdSetting.Dispose();
                }
            }

            //2013/07/19 Ver1.0.0.3-eigyo009_009_004 OnlineVerify特定領域検証対応 add start
            if ((m_bArea == true) && (m_bReady == true))
            {
                // child is non-null here, because IsCameraDevMemory only becomes true in the loop
                // after child was used. With no FB or function entries this block does nothing.
                if (IsCameraDevMemory)
                {
                    child.Cells[3] = CreateItemCheckBox(false);
                }
            }
            //2013/07/19 Ver1.0.0.3-eigyo009_009_004 OnlineVerify特定領域検証対応 add end
        }



        /// <summary>
        /// ツリーの作製（書込み用）
        /// </summary>
        /// <param name="GroupKind">ファイルの種類（ツリールート表示用）</param>
        /// <param name="Kind">ファイルの種類</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">ツリーのルート</param>
        /// <param name="list">プログラム一覧のリストのデータ</param>
        /// <param name="DetailButton">詳細ボタン表示フラグ</param>
        public void CreateWriteChildDeviceMemoryTree(
                TreeItemKind GroupKind,
                TreeItemKind Kind,
                string szFileKind,
                AdvancedDataGridView.TreeGridNode TreeBaseitem,
                List<FileTreeItemData> list,
                int DetailButton)
        {
            // Stays null until a group row is made. The empty-list path and the loop each create
            // at most one group.
            AdvancedDataGridView.TreeGridNode childGroup = null;

            // MaxSize acts as a sentinel that no matching entry's Kind equals, so the first
            // matching entry always opens a group.
            TreeItemKind KindBase = TreeItemKind.MaxSize; //Kindの基本数値以外の使われない数字を入れる。

            string szFbDetail = "";
            string szFunDetail = "";

            // Same convention as the FB/function tree: 1 puts the button on the group row, 2 on
            // each file row, any other value shows none.
            if (1 == DetailButton)
            {
                szFbDetail = m_pcReadWriteCtrl.GetString(GXW3StringID.ONLINE_BUTTON_DETAIL);
            }
            else if (2 == DetailButton)
            {
                szFunDetail = m_pcReadWriteCtrl.GetString(GXW3StringID.ONLINE_BUTTON_DETAIL);
            }

            // An empty list still yields a bare group row when the device-memory setting is
            // present, with no children and no column 2 checkbox. The method returns here whether
            // or not the row was made. A non-empty list with no entry of Kind skips this path and
            // adds nothing, even with the setting present.
            if (0 == list.Count)
            {
                //本体のカセット番号0デバイスメモリ設定があるかどうか
                if (m_pcReadWriteCtrl.IsSpecifyDeviceMemory())
                {
                    childGroup = TreeBaseitem.Nodes.Add(
                                        null,
                                        szFileKind,
                                        null,
                                        null,
                                        null,
                                        szFbDetail,
                                        null,
                                        null,
                                        null);

                    childGroup.DefaultCellStyle.BackColor
                         = Color.FromArgb(214, 232, 255);
                    //Ver1.3.0.2-PTAO124---->>>
                    childGroup.Cells[1].Style.ForeColor
                                = Color.FromArgb(21, 66, 139);
                    childGroup.Cells[1].Style.Font
                        = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold);
                    //Ver1.3.0.2-PTAO124---->>>

                    childGroup.ImageIndex = (int)GroupKind;

                    // The tooltip is set only in Read and Verify tab modes. In any other mode the
                    // group has none.
                    if (tabMode.Read == TabMode)
                    {
                        childGroup.Cells[1].ToolTipText 
                                 = m_pcReadWriteCtrl.GetString(GXW3StringID.LABEL_REF_SETTING);
                    }
                    else if (tabMode.Verify == TabMode)
                    {
                        childGroup.Cells[1].ToolTipText
                                 = m_pcReadWriteCtrl.GetString(GXW3StringID.LABEL_VERIFY_SETTING);
                    }
                }

                return;
            }

            foreach (FileTreeItemData Element in list)
            {
                if (Kind == Element.Kind)
                {
                    // Every entry that passes the Kind filter has the same kind, so KindBase
                    // equals it after the first one and exactly one group is made.
                    if (Element.Kind != KindBase)
                    {
                        //グループノードを作る
                        KindBase = Element.Kind;

                        // Unlike the empty-list group, this one passes false as its third value
                        // and gets a column 2 checkbox.
                        childGroup = TreeBaseitem.Nodes.Add(
                                            null,
                                            szFileKind,
                                            false,
                                            null,
                                            null,
                                            szFbDetail,
                                            null,
                                            null,
                                            null);

                        childGroup.DefaultCellStyle.BackColor
                             = Color.FromArgb(214, 232, 255);
                        //Ver1.3.0.2-PTAO124---->>>
                        childGroup.Cells[1].Style.ForeColor
                                    = Color.FromArgb(21, 66, 139);
                        childGroup.Cells[1].Style.Font
                            = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold);
                        //Ver1.3.0.2-PTAO124---->>>

                        childGroup.ImageIndex = (int)GroupKind;

                        //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 add start
                        childGroup.Cells[2] = CreateItemCheckBox(false);
                        //2016/02/01 Ver.1.3.0 buf_PJ001-PTUA038 add end

                        //ボタンを作る
                        if (!String.IsNullOrEmpty(szFbDetail))
                        {
                            childGroup.Cells[5] = CreateItemButton();
                        }

                        //デバイスメモリ設定があるかどうか
                        if (m_pcReadWriteCtrl.IsSpecifyDeviceMemory())
                        {
                            if (tabMode.Read == TabMode)
                            {
                                childGroup.Cells[1].ToolTipText
                                         = m_pcReadWriteCtrl.GetString(GXW3StringID.LABEL_REF_SETTING);
                            }
                            else if (tabMode.Verify == TabMode)
                            {
                                childGroup.Cells[1].ToolTipText
                                         = m_pcReadWriteCtrl.GetString(GXW3StringID.LABEL_VERIFY_SETTING);
                            }
                        }
                    }

                    if (null != childGroup)
                    {
                        //ファイルのデバイスメモリ詳細のテーブルを作る
                        DevMemDetailSetting devMemDetailSetting = new DevMemDetailSetting();
                        // Each file's detail table is set up from its FileName and
                        // LocalDeviceMemory before its row is added, with 0 as the second
                        // argument. The helper is disposed immediately after.
                        devMemDetailSetting.Initialize(m_pcReadWriteCtrl, 0, Element.FileName, Element.LocalDeviceMemory);
                        devMemDetailSetting.Dispose();

                        // File rows carry one more value than other rows, the entry's
                        // LocalDeviceMemory after the ElementID, and show '-' as status.
                        AdvancedDataGridView.TreeGridNode item 
                                = childGroup.Nodes.Add(
                                            null,
                                            Element.FileName,
                                            false,//2016/02/01 change
                                            null,
                                            null,
                                            szFunDetail,
                                            Element.Sentence,
                                            Element.time.ToString(),

                                            "-",

                                            Element.ElementID.ToString(),
                                            Element.LocalDeviceMemory
                                            );

                        // Column 2 is the only checkbox on device-memory file rows. No column 3
                        // checkbox is created here, whatever m_bArea and m_bReady are.
                        item.Cells[2] = CreateItemCheckBox(false);

                        // The Kind argument equals Element.Kind for every row here because of the
                        // filter, so all file rows share one icon.
                        item.ImageIndex = (int)Kind;

                        if (!String.IsNullOrEmpty(szFunDetail))
                        {
                            //ボタンを作る
                            item.Cells[5] = CreateItemButton();
                        }

                        // As in the FB/function tree, uncompiled entries stay listed with dark
                        // gray names.
                        if (Element.CompiledFlag == false)
                        {
                            //文字を暗くする
                            item.Cells[1].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }
    }
}
