/*
 * Provides a base WinForms editor control for one kind of profile data, which subclasses
 * specialise by overriding its empty virtual hooks. Initialize stores the element and tree-view
 * IDs and the profile type, then creates a DataAccessor and returns that accessor's own
 * initialization result. Copy, Cut and Paste go straight to the FlexGridData grid editor while one
 * is active. Otherwise they are posted as window messages to the focused control, carrying the
 * profile type. Jump reads an item ID from the "PI" entry of a jump dictionary and then either
 * selects a grid cell or focuses a control listed in m_CtrlJumpInfoTbl. Terminate disposes the
 * grid data and the accessor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

namespace Mileria
{

	namespace GXW3
	{

		namespace WorkWindow
		{

			namespace ProfileData
			{

				namespace ProfileData.Editor
				{

					/// <summary>
					/// Class for Profile data editor
					/// </summary>
					public class ProfileDataEditor: UserControl
					{

						/// <summary>
						/// Field for element ID
						/// </summary>
						protected ulong m_ullElementID;

						/// <summary>
						/// Field for tree view ID
						/// </summary>
						protected ulong m_ullTreeViewID;

						/// <summary>
						/// Field for data accessor
						/// </summary>
						protected DataAccessor m_dataAccessor;

						/// <summary>
						/// This flag is separate from the static
						/// ProfileDataMngMessageBox.m_bIsClosing that the constructor resets.
						/// </summary>
						protected bool m_bIsClosing;

						/// <summary>
						/// While this is set and its grid has an active in-cell editor, clipboard
						/// commands go directly to it. Jump2Grid uses it without a null check, so
						/// it must be assigned before any grid jump.
						/// </summary>
						protected FlexGridData objFlexGridData;

						// localization component
						protected const string szEn = "en-US";

						protected const string szEn_MSF = "en";

						protected string szCultName;

						/// <summary>
						/// Maps a jump item ID to the control to focus. iUnfoldObj chooses which
						/// hook Jump2Control calls first: 1 opens the Set Method view, 2 toggles
						/// curve detail, 3 opens 1-cycle min/max, and any other value calls none.
						/// </summary>
						public struct CTRL_JUMPINFO		// 在控件上用于跳转的结构体
						{
							public int id;
							public Control ctrl;
							public int iUnfoldObj;

							public CTRL_JUMPINFO(int id, Control ctrl, int iUnfoldObj = 0)
							{
								this.id = id;
								this.ctrl = ctrl;
								this.iUnfoldObj = iUnfoldObj;
							}
						}
						/// <summary>
						/// Jump2Control searches this table linearly and uses the first matching
						/// id. A subclass must assign it before a control jump, since iterating a
						/// null array throws.
						/// </summary>
						protected CTRL_JUMPINFO[] m_CtrlJumpInfoTbl;
						/// <summary>
						/// Before a grid jump, ActiveControl is cleared on each container here so
						/// that focus can move to the grid. It must be non-null before a grid jump.
						/// </summary>
						protected SplitContainer[] m_SplitCtinerLst;
						/// <summary>
						/// While true, PostOperationMessage posts nothing, so fallback clipboard
						/// messages are dropped.
						/// </summary>
						protected bool m_bIsReadOnly;

						/// <summary>
						/// Queues the message and returns without waiting for it to be processed.
						/// </summary>
						[DllImport("User32.dll", CharSet = CharSet.Auto)]
						protected static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

						/// <summary>
						/// Returns the native handle of the window that has keyboard focus on the
						/// calling thread.
						/// </summary>
						[DllImport("User32.dll", CharSet = CharSet.Auto)]
						protected static extern IntPtr GetFocus();
						/// <summary>
						/// ToolTip
						/// </summary>
						protected ToolTip m_ToolTip;

						/// <summary>
						/// profile type
						/// </summary>
						protected int m_iProfileType = -1;	// 获取ProfileType的变量并初始化为-1


						/// <summary>
						/// Resets the static closing flag shared with ProfileDataMngMessageBox, so
						/// a new editor starts from a not-closing state.
						/// </summary>
						public ProfileDataEditor()
						{
							this.m_ToolTip = new ToolTip();
							ProfileDataMngMessageBox.m_bIsClosing = false;
							InitializeComponent();
						}

						/// <summary>
						/// Method for initialize
						/// </summary>
						/// <param name="ullElementID"></param>
						/// <param name="ullTreeViewID"></param>
						/// <param name="ullSelectedTreeViewID"></param>
						/// <param name="iProfileType"></param>
						/// <returns></returns>
						public virtual bool Initialize(ulong ullElementID, ulong ullTreeViewID, ulong ullSelectedTreeViewID, int iProfileType)
						{
							bool bRet = false;

							this.m_ullElementID = ullElementID;
							this.m_ullTreeViewID = ullTreeViewID;

							this.m_iProfileType = iProfileType;

							this.m_dataAccessor = new DataAccessor();
							// The fields above are stored even when accessor initialization fails;
							// the return value reports only the accessor's result.
							bRet = this.m_dataAccessor.Initialize(ullElementID, ullTreeViewID, ullSelectedTreeViewID, iProfileType);
							if (bRet)
							{
								bRet = true;

							}

							return bRet;
						}

						/// <summary>
						/// The parameterless overload calls SetEditorReadOnly, while the bool
						/// overload calls SetEditorGridReadOnly, so each overload triggers a
						/// different subclass hook.
						/// </summary>
						public void SetReadOnly()
						{
							m_bIsReadOnly = true;
							SetEditorReadOnly();
						}

						protected virtual void SetEditorReadOnly()
						{
						}

						/// <param name="isReadOnly"></param>
						public void SetReadOnly(bool isReadOnly)
						{
							m_bIsReadOnly = isReadOnly;
							SetEditorGridReadOnly();
						}

						protected virtual void SetEditorGridReadOnly()
						{
						}

						/// <param name="ctrlTbl"></param>
						protected virtual void GetReadOnlyCtrlTbl(out Control[] ctrlTbl)
						{
							ctrlTbl = new Control[0];
						}

						/// <summary>
						/// Disables every control returned by GetReadOnlyCtrlTbl. With the default
						/// empty table it changes nothing.
						/// </summary>
						protected void SetControlReadOnly()
						{
							Control[] iCtrllst = null;

							GetReadOnlyCtrlTbl(out iCtrllst);

							foreach (Control ctrl in iCtrllst)
							{
								ctrl.Enabled = false;
							}
						}

						/// <summary>
						/// 取Profile类型
						/// </summary>
						/// <returns>类型信息</returns>
						public int GetProfileType()			// 取Profile类型获取方法
						{
							return this.m_iProfileType;
						}

						/// <summary>
						/// 取行列
						/// </summary>
						/// <param name="iCoord"></param>
						/// <param name="iRow"></param>
						/// <param name="iCol"></param>
						protected void GetRowCol(long iCoord, ref int iRow, ref int iCol)
						{
							// The coordinate packs the column into the low 16 bits and the row
							// into the bits above. For example, 196613 (0x30005) gives row 3,
							// column 5.
							iCol = (int)(iCoord & 0xffff);
							iRow = (int)(iCoord >> 16);

						}

						/// <summary>
						/// 获取key值对应内容
						/// </summary>
						protected bool GetPostionInfo(Dictionary<string, string> jumpInfoDic, string skey, ref long iId)
						{
							bool bRet = false;

							// The "PI" value is a comma-separated list of key=value pairs, such as
							// "ItemIds=42,GridCoord=196613". Without it, the method returns false
							// and leaves iId unchanged.
							if (!jumpInfoDic.ContainsKey("PI"))
							{
								return bRet;
							}
							string[] jmpInfo = jumpInfoDic["PI"].Split(',');
							foreach (string posInfo in jmpInfo)
							{
								string[] iTmpIds = posInfo.Split('=');
								// Keys are compared exactly and case-sensitively, and the first
								// match wins. long.Parse throws if the matched value is not an
								// integer.
								if (skey == iTmpIds[0])
								{
									iId = long.Parse(iTmpIds[1]);
									bRet = true;
									break;
								}
							}
							return bRet;

						}
						/// <summary>
						/// Method for checking undo
						/// </summary>
						/// <returns></returns>
						public virtual bool CanUndo()
						{
							return false;
						}

						/// <summary>
						/// Method for undo
						/// </summary>
						public virtual void Undo()
						{
						}

						/// <summary>
						/// Method for checking redo
						/// </summary>
						/// <returns></returns>
						public virtual bool CanRedo()
						{
							return false;
						}

						/// <summary>
						/// Method for redo
						/// </summary>
						public virtual void Redo()
						{
						}

						/// <summary>
						/// Method for terminate
						/// </summary>
						/// <returns></returns>
						public virtual int Terminate()
						{
							// Returns 0 in every case; the subclass decides what else happens at
							// shutdown.
							if (objFlexGridData != null)
							{
								objFlexGridData.Dispose();
							}
							if (m_dataAccessor != null)
							{
								m_dataAccessor.Dispose();
							}
							return 0;
						}

						/// <returns></returns>
						public virtual bool PreprocessForCloseWindow()
						{
							// Processes nothing and returns true in default
							return true;
						}

						/// <returns></returns>
						public virtual bool PreprocessForSave()
						{
							// Processes nothing and returns true in default
							return true;
						}

						/// <returns></returns>
						public virtual bool PreprocessForExportData()
						{
							// Processes nothing and returns false in default
							return false;
						}

						/// <returns></returns>
						public virtual bool PreprocessForDeleteData()
						{
							// Processes nothing and returns true in default
							return true;
						}

						public virtual void Copy()
						{
							// The in-cell editor takes precedence so that the clipboard action
							// applies to the text being edited.
							if (objFlexGridData != null && objFlexGridData.FlexGrid.Editor != null)
							{
								objFlexGridData.FlexGridEditDataCopy();
								return;
							}
							// Falls back to posting the operation as a message to whichever
							// control currently has focus.
							PostOperationMessage(1032u);
						}

						public virtual void Cut()
						{
							if (objFlexGridData != null && objFlexGridData.FlexGrid.Editor != null)
							{
								objFlexGridData.FlexGridEditDataCut();
								return;
							}
							PostOperationMessage(1033u);
						}

						public virtual void Paste()
						{
							if (objFlexGridData != null && objFlexGridData.FlexGrid.Editor != null)
							{
								objFlexGridData.FlexGridEditDataPaste();
								return;
							}
							PostOperationMessage(1040u);
						}

						/// <param name="Msg"></param>
						protected virtual void PostOperationMessage(uint Msg)
						{
							// In read-only mode no clipboard message is sent to any control.
							if (m_bIsReadOnly)
							{
								return;
							}
							IntPtr hWnd = IntPtr.Zero;

							// When the grid itself has focus, the message targets the FlexGridData
							// control's handle rather than the inner grid.
							if (objFlexGridData != null && objFlexGridData.FlexGrid.Focused)
							{
								hWnd = objFlexGridData.Handle;
							}
							else
							{
								try
								{
									// Maps the native focus handle to its owning WinForms control.
									// If focus is outside any such control, the method returns
									// without posting.
									Control ctrl = Control.FromChildHandle(GetFocus());
									if (ctrl==null)
									{
										return;
									}
									hWnd = ctrl.Handle;
								}
								catch
								{
									// Any failure trips an assertion in debug builds and is
									// rethrown to the caller.
									Debug.Assert(false);
									throw;
								}
							}
							// wParam carries the profile type, so the receiving control can tell
							// which kind of editor sent the command.
							PostMessage(hWnd, Msg, (IntPtr)m_iProfileType, IntPtr.Zero);
						}

						/// <summary>
						/// 回车直接跳转
						/// </summary>
						/// <param name="jumpInfoDic"></param>
						public virtual void Jump(Dictionary<string, string> jumpInfoDic)
						{
							long iId = 0;

							// Without an ItemIds entry the jump does nothing.
							if (!this.GetPostionInfo(jumpInfoDic, "ItemIds", ref iId))
							{
								return;
							}
							// This one item ID routes to the grid. If GridCoord is missing, iCoord
							// stays 0, which means row 0, column 0.
							if (320515L == iId)
							{
								long iCoord = 0;
								this.GetPostionInfo(jumpInfoDic, "GridCoord", ref iCoord);
								foreach (SplitContainer objSplitCtiner in m_SplitCtinerLst)
								{
									objSplitCtiner.ActiveControl = null;
								}

								Jump2Grid(iCoord);
							}
							else
							{
								Jump2Control(iId);
							}

						}

						/// <summary>
						/// 回车直接跳转
						/// </summary>
						/// <param name="iId"></param> 
						protected virtual void Jump2Control(long iId)
						{
							// The unfold hook runs before focusing so that the target control is
							// shown first. A control that cannot take focus ends the search
							// without focusing.
							foreach (CTRL_JUMPINFO objCtrll in m_CtrlJumpInfoTbl)
							{
								if (objCtrll.id == iId)
								{
									switch (objCtrll.iUnfoldObj)
									{
										case 1:
											OpenCamWndSetMethod();
											break;
										case 2:
											CamWndCurveDetailUnfoldChange();
											break;
										case 3:
											OpenCamWnd1CycleMinMax();
											break;
										default:
											break;
									}

									if (!objCtrll.ctrl.CanFocus)
									{
										break;
									}
									objCtrll.ctrl.Focus();
									break;
								}
							}
						}

						/// <summary>
						/// 回车直接跳转到Grid
						/// </summary>
						/// <param name="iCoord"></param>
						protected virtual void Jump2Grid(long iCoord)
						{
							int iRow = 0;
							int iCol = 0;

							GetRowCol(iCoord, ref iRow, ref iCol);

							objFlexGridData.FlexGrid.Focus();
							// Columns above 8 are not selected as cells. Instead, the row's
							// expansion state is set, and columns 9 to 12 jump to control IDs
							// 320500 plus the column; for example, column 10 jumps to 320510.
							// Columns above 12 only set the row.
							if (iCol > 8)
							{
								SetGridSeletedRow(iRow);
								switch (iCol)// 是控件跳转的话，就设置对应行的折叠情况
								{
									case 9:
										Jump2Control(320509L);
										break;
									case 10:
										Jump2Control(320510L);
										break;
									case 11:
										Jump2Control(320511L);
										break;
									case 12:
										Jump2Control(320512L);
										break;
									default:
										break;
								}
								return;
							}
							// Columns 0 to 8 select the decoded cell directly.
							objFlexGridData.FlexGrid.Select(iRow, iCol);
						}

						/// <summary>
						/// Curv详细展开状况改变
						/// </summary>
						protected virtual void CamWndCurveDetailUnfoldChange()
						{
						}

						/// <summary>
						/// 打开Set Method曲线设定
						/// </summary>
						protected virtual void OpenCamWndSetMethod()
						{
						}

						/// <summary>
						/// 打开1周期最小/最大值设定
						/// </summary>
						protected virtual void OpenCamWnd1CycleMinMax()
						{
						}

						/// <summary>
						/// 根据Grid的行号设定展开状态
						/// </summary>
						/// <param name="iRow"></param>
						protected virtual void SetGridSeletedRow(int iRow)
						{

						}
						/// <summary>
						/// Update data view
						/// </summary>
						public virtual void UpdateView()
						{
						}

						/// <returns></returns>
						public virtual bool AfterChangedElementData()
						{
							// The default returns false; subclasses override it to report a result
							// after element data changes.
							return false;
						}

						/// <param name="disposing"></param>
						protected override void Dispose(bool disposing)
						{
							// The designer container is disposed only on explicit disposal, not
							// during finalization.
							if (disposing && (components != null))
							{
								components.Dispose();
							}
							base.Dispose(disposing);
						}

						#region Designer generated code

						/// <summary>
						/// Required designer variable.
						/// </summary>
						private System.ComponentModel.IContainer components = null;

						/// <summary>
						/// This method handles initialization of componment.
						/// </summary>
						private void InitializeComponent()
						{
							this.components = new System.ComponentModel.Container();
							this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						}

						#endregion
					}

				}
			}
		}
	}
}
