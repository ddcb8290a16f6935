/*
 * Keeps check boxes in a tree grid of project data consistent as items are checked or cleared on
 * the read, write, verify and delete tabs, and picks the target drive for an operation.
 * DoChangeCheckState writes a node's column, clears its ancestors and descendants, and routes
 * every cell write through a local helper that first lets SetCellCheckUnitEXParam take over the
 * cell. The call-tree methods extend a check to dependent items: the read path repeats level by
 * level until CheckCallCallerTreeDataRead returns false, and the write path matches dependency
 * names against keys built from the grid's rows. All of them share m_pcReadWriteCtrl, TabMode, the
 * grid nodes and the flags m_bAllDeleteExecution and m_bCellContentClick.
 */
using GXTrace = Mileria.GXW3.Utility.Managed.Online.GXTrace;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// RW的なタブを継承しているタブ(読み込み、書き込み、照合)の子クラス
	/// つまり、書込、読込、照合を継承して使用するクラス
	/// </summary>

	public partial class RWTabPage : UserControl
	{
		/// <summary>
		/// コール元、コール先ツリー情報作成
		/// </summary>
		/// <param name="nIndex"></param>
		/// <param name="LoopList"></param>
		private void CheckCallCallerTreeRead(int nIndex, string szFileName, int nKind, bool bCheck, Dictionary<TreeItemKind, System.Collections.Generic.Queue<FolderFilePair>> LoopList)
		{
			// Only these kind values start the dependency walk; for any other nKind the method
			// returns without touching the grid.
			if (5 == nKind ||
				16 == nKind ||
				36 == nKind ||
				13 == nKind ||
				9 == nKind ||
				7 == nKind ||
				48 == nKind ||
				49 == nKind ||
				50 == nKind ||
				43 == nKind ||
				46 == nKind ||
				41 == nKind ||
				39 == nKind)
			{
				// The first list receives the first-level dependency names from the controller,
				// and the second receives the names that the next level check finds.
				List<string> listszDataNameTmp = new List<string>();
				List<string> listszDataNameRes = new List<string>();
				bool bRepeat = false;
				// コール元、コール先ツリー情報作成
				// 第1階層のチェック状態の変化
				m_pcReadWriteCtrl.GetCallCallerTreeRead(szFileName, nKind, ref listszDataNameTmp);
				// 2階層目以降の確認
				bRepeat = CheckCallCallerTreeDataRead(nIndex, bCheck, listszDataNameTmp, ref listszDataNameRes, LoopList);

				// Each pass feeds the names found in the previous pass back in as input and
				// collects the next level. The loop ends only when CheckCallCallerTreeDataRead
				// returns false, and LoopList is passed into every pass.
				while (bRepeat)
				{
					List<string> listRepeatTmpResult = new List<string>();
					// 2階層目以降のデータが返ってくる
					bRepeat = CheckCallCallerTreeDataRead(nIndex,
															 bCheck,
															 listszDataNameRes,
															 ref listRepeatTmpResult, LoopList);
					// Breaking here skips the copy below, so the result list from the final pass
					// is never fed back in.
					if (false == bRepeat)
					{
						break;
					}
					// Replaces the current level with the newly found names, which become the
					// input for the next pass.
					listszDataNameRes.Clear();
					foreach (string szDataName in listRepeatTmpResult)
					{
						listszDataNameRes.Add(szDataName);
					}
					listRepeatTmpResult.Clear();
				}
			}
		}

		/// <summary>
		/// Scans only the direct children of CurrentNode. It stops at the first child whose column
		/// 2 is checked and that either has false in column 10 or whose name in column 1 is not a
		/// local device setting for the current mode. That child is unchecked and passed to
		/// ChangeCheckStateForOneFile, so at most one child is reverted per call. For a checked
		/// child, column 10 is unboxed straight to bool, so it must hold a bool.
		/// </summary>
		public void ChangeCheckDevMemGlobal(TreeGridNode CurrentNode)
		{
			for (int I = 0; I < CurrentNode.Nodes.Count; I++)
			{
				if (null != CurrentNode.Nodes[I].Cells[2].Value &&
					true == (bool)CurrentNode.Nodes[I].Cells[2].Value)
				{
					if (false == (bool)CurrentNode.Nodes[I].Cells[10].Value || // 場所チェック
						false == m_pcReadWriteCtrl.IsLocalDeviceSetting(this.GetCurrentMode, (string)CurrentNode.Nodes[I].Cells[1].Value))
					{
						CurrentNode.Nodes[I].Cells[2].Value = false;
						ChangeCheckStateForOneFile(2, CurrentNode.Nodes[I]);
						return;  // 戻して終わり
					}
				}
			}
		}

		/// <summary>
		/// コール元、コール先ツリー情報作成
		/// </summary>
		/// <param name="listszDataName"></param>
		/// <param name="bCheck"></param>
		protected virtual bool CheckCallCallerTreeDataWrite(int nIndex, bool bCheck, List<string> listszDataName, Dictionary<TreeItemKind, System.Collections.Generic.Queue<FolderFilePair>> LoopList)
		{
			// Adds only tracing around CheckCallCallerTreeDataWriteSub, so an override can replace
			// this entry point while the Sub stays callable.
			using (GXTraceIO objTraceIO = GXTrace.GXTrace<TracePLCDialong>.TraceIO(() => { return String.Format("RWTabPage.CheckCallCallerTreeDataWrite(index:{0},bCheck:{1}...)", nIndex, bCheck); }))
			{
				bool bAddDependNode = false;
				GXTraceIO.SetResult(objTraceIO, () => { return bAddDependNode; });
				bAddDependNode = this.CheckCallCallerTreeDataWriteSub(nIndex, bCheck, listszDataName, LoopList);
				return bAddDependNode;
			}
		}

		/// <summary>
		/// コール元、コール先ツリー情報作成
		/// </summary>
		/// <param name="listszDataName"></param>
		/// <param name="bCheck"></param>
		protected bool CheckCallCallerTreeDataWriteSub(int nIndex, bool bCheck, List<string> listszDataName, Dictionary<TreeItemKind, System.Collections.Generic.Queue<FolderFilePair>> LoopList)
		{
			using (GXTrace.GXTrace<TracePLCDialong>.TraceIO(() => { return String.Format("RWTabPage.CheckCallCallerTreeDataWriteSub(index:{0},bCheck:{1}...)", nIndex, bCheck); }))
			{
				bool bAddDependNode = false;
				// コール元、コール先ツリーで必要になるツリー検索用
				TreeGridNode objDataNameNode;
				// Maps a key such as "MAIN.PRG" or "GlobalLabelFolder" to its grid row, so
				// dependency names returned by the controller can be looked up. Add throws on a
				// repeated key, so every row that gets a key must give a distinct one.
				Dictionary<string, TreeGridNode> dicDataNameNode = new Dictionary<string, TreeGridNode>();
				// 小さい表示にしたときに表示がなくなるノードもすべてある(なければ作る)
				using (GXTrace.GXTrace<TracePLCDialong>.TraceIO(() => { return String.Format("RWTabPage.CheckCallCallerTreeDataWriteSub 拡張子付きのファイルリスト作成 "); }))
				{
					// Walks two levels under the first root node: each folder node, then the
					// data-name rows directly beneath it.
					foreach (TreeGridNode objFile in GridData.Nodes[0].Nodes)
					{
						foreach (TreeGridNode objDataName in objFile.Nodes)
						{
							// A DarkGray row under the FB/FUN folder gets an extra entity check
							// before it can be keyed; gray rows under other folders go straight to
							// the key step.
							if (objDataName.Cells[1].Style.ForeColor == Color.DarkGray)
							{
								switch ((TreeItemKind)objFile.ImageIndex)
								{
									case TreeItemKind.FBFUNFolder:
										{
											// セーフティ変換でFBが削除され、リビルド、部分コンパイルすると属性が壊れパーセンテージが残る
											// ダミーのファイルが増えた場合は考えない
											ulong ullDataNameUID = 0;
											// Column 9 holds the element UID as text. If it
											// doesn't parse, the row is not skipped and falls
											// through to key creation.
											if (ulong.TryParse((string)objDataName.Cells[9].Value, out ullDataNameUID))
											{
												using (EntityProvider objProvider = new EntityProvider())
												{
													IElement objPou = objProvider.FindElement(ullDataNameUID);
													IElement[] objPous = null;
													if (null != objPou)
													{
														objPous = objPou.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);
													}
													// The flag stays true unless some child POU is
													// compiled or reports IsUsedFbFunPou. If the element
													// isn't found or has no POU children, the flag stays
													// true and the row is skipped.
													bool IsHaveToConverDataSeq = true;
													if (null != objPous)
													{
														foreach (ICompilableData objPOUData in objPous)
														{
															if (objPOUData.CompiledFlag)
															{
																IsHaveToConverDataSeq = false;   // コンパイルデータあり
																break;
															}
															else if (objPOUData.IsUsedFbFunPou())
															{
																IsHaveToConverDataSeq = false;   // リンク変あり
																break;
															}
														}
													}
													if (IsHaveToConverDataSeq)
													{
														GXTrace.GXTrace<TracePLCDialong>.Trace(() =>
														{
															return String.Format("未変換ファイルであるため連動チェックしない {0}", objDataName.Cells[1].Value.ToString());
														});
														// Leaves the row out of the dictionary, so no
														// dependency name can select it. The provider is
														// disposed on the way out of the using block.
														continue;
													}
												}
											}
										}
										break;
									default:
										break;
								}
							}
							// 小さい表示にしたときに表示がなくなるノードをすべて作成する 連動チェック用
							if (objDataName.Cells[1].Style.ForeColor == Color.DarkGray &&
								(string)objDataName.Cells[1].Value == "SlibFbFile")
							{
								// A gray row named "SlibFbFile" is only traced and never keyed.
								GXTrace.GXTrace<TracePLCDialong>.Trace(() =>
								{
									return String.Format("未変換ファイルであるため連動チェックしない {0}", objDataName.Cells[1].Value.ToString());
								});
							}
							else
							{
								// The key is built from the folder kind (image index) and the row
								// kind. A program named MAIN gives "MAIN.PRG", or "MAIN.SPG" when
								// the row is a safety program. FB/FUN rows get ".PFB" or ".SPB",
								// and label and parameter rows get fixed names.
								TreeItemKind eParentKind = (TreeItemKind)objFile.ImageIndex;
								TreeItemKind eChildKind = (TreeItemKind)objDataName.ImageIndex;
								string dataName = "";
								if (TreeItemKind.ProgramFolder == eParentKind)
								{
									dataName = objDataName.Cells[1].Value.ToString() + ".PRG";
									if (TreeItemKind.SafetyProgram == eChildKind)    // セーフティプログラム
									{
										dataName = objDataName.Cells[1].Value.ToString() + ".SPG";
									}
								}
								else if (TreeItemKind.FBFUNFolder == eParentKind)
								{
									dataName = objDataName.Cells[1].Value.ToString() + ".PFB";
									if (TreeItemKind.SafetyFbFile == eChildKind || TreeItemKind.SafetyFunFile == eChildKind)    // セーフティFB ,セーフティFUN
									{
										dataName = objDataName.Cells[1].Value.ToString() + ".SPB";
									}
								}
								else if (TreeItemKind.GlobalLabelFolder == eParentKind &&
									TreeItemKind.GlobalLabel == eChildKind)	// グローバルラベル
								{
									dataName = "GlobalLabelFolder";
								}
								else if (TreeItemKind.GlobalLabelFolder == eParentKind &&
									TreeItemKind.SafetyGlobalLabel == eChildKind)	// セーフグローバルラベル
								{
									dataName = "SafetyGlobalLabelFolder";
								}
								else if (TreeItemKind.GlobalLabelFolder == eParentKind &&
									TreeItemKind.SafetyCommonGlobalLabel == eChildKind)	// セーフ共通グローバルラベル
								{
									dataName = "SafetyCommonGlobalLabelFolder";
								}
								else if (TreeItemKind.ParamFolder == eParentKind &&
									TreeItemKind.UnitParameter == eChildKind)	// ユニットパラメータ
								{
									dataName = "UnitParameter";
								}
								else if (TreeItemKind.ParamFolder == eParentKind &&
									TreeItemKind.SafetyUnitParameter == eChildKind)	// セーフユニットパラメータ
								{
									dataName = "UnitParameter";
								}
								else if (TreeItemKind.ParamFolder == eParentKind &&
									TreeItemKind.SystemParameter == eChildKind)	// システムパラメータ
								{
									dataName = "SystemParameter";
								}
								else if (TreeItemKind.ParamFolder == eParentKind &&
									TreeItemKind.SafetySystemParameter == eChildKind)	// セーフシステムパラメータ
								{
									dataName = "SystemParameter";
								}
								else
								{
									// Rows of any other folder/kind combination get no key and
									// can't be matched by a dependency name.
									continue;
								}
								dicDataNameNode.Add((string)dataName, objDataName);
							}
						}
					}
				}
				// 1階層目の確認
				foreach (string szDataName in listszDataName)
				{
					// A "Project" name has no row to match, so it is skipped before the lookup.
					if ("Project" == szDataName)
					{
						continue;   // プロジェクトは除外 ファイルを探すのが前提のため外す
					}
					// Names with no matching row are ignored.
					if (!dicDataNameNode.TryGetValue(szDataName, out objDataNameNode))
					{
						continue;
					}
					// ダミーノードの対策として、キーチェックボックスの状態を確認する
					if (null != objDataNameNode.Cells[nIndex].Value && bCheck != (bool)objDataNameNode.Cells[nIndex].Value)
					{
						// CheckStateを変更する
						this.ChangeCheckState(nIndex, objDataNameNode);
						// コール元、コール先を確認し、必要があればチェックを付ける、伝播しない
						List<string> dependCallCallerList = new List<string>();
						// Reached only when the row's nIndex column holds a value that differs
						// from bCheck; ChangeCheckState has just flipped it. Rows without a check
						// box in that column, or already in the requested state, are left alone,
						// so a name listed twice is handled once.
						ulong ullDataNameUID = 0;
						// Without a parsable UID in column 9, neither the controller's call tree
						// lookup nor FixedConditionCheck runs for this row.
						if (ulong.TryParse((string)objDataNameNode.Cells[9].Value, out ullDataNameUID))
						{
							bool IsLibPou = false;
							this.m_pcReadWriteCtrl.GetCallCallerTree(bCheck, (ushort)objDataNameNode.ImageIndex, ullDataNameUID, ref dependCallCallerList, ref IsLibPou);
							// 固定条件確認追加 非表示時の選択動作
							FixedConditionCheck(nIndex, objDataNameNode, LoopList);
						}
					}
				}
				return bAddDependNode;
			}
		}

		/// <summary>
		/// Memory card probing is on by default. It is switched off when the first support value is
		/// 1 and the tab is UserWrite, UserRead or UserDelete, except that UserDelete keeps it on
		/// when the second support value is also 1. For example, a first value of 1 on UserRead
		/// leaves all card flags false, so no dialog is shown and index 2 is returned with OK.
		/// </summary>
		protected virtual int GetTargetDriveIndex(string szDataName, out DialogResult result)
		{
			int iTargetDriveIndex = 0;
			bool bUsableMemCard = false, bInsertMemCard = false, bSetMemCard = false, bAccessRight = false;
			bool bMemoryCardCheck = true;
			ServiceProvider objServiceProvider = new ServiceProvider();
			IHWInfoProvider iHWInfoProvider = null;
			objServiceProvider.ProvideService(out iHWInfoProvider);
			int iCountOfMemCardMnt = iHWInfoProvider.GetSupportInfo(1, 26300);
			int iCountOfMemCardWrt = iHWInfoProvider.GetSupportInfo(1, 26570);
			if (1 == iCountOfMemCardMnt)
			{
				if ( (tabMode.UserWrite == this.TabMode) ||
					(tabMode.UserRead == this.TabMode) ||
					 (tabMode.UserDelete == this.TabMode) )
				{
					if (1 == iCountOfMemCardWrt && tabMode.UserDelete == this.TabMode)
					{
						bMemoryCardCheck = true;
					}
					else
					{
						bMemoryCardCheck = false;
					}
				}
			}
			if (bMemoryCardCheck)
			{
				m_pcReadWriteCtrl.CheckMemCardInstall(out bUsableMemCard, out bInsertMemCard,
													  out bSetMemCard, out bAccessRight);
			}
			// The drive dialog appears only when the card is both set and usable. The index is
			// read from m_nDrive whatever the dialog result is, so callers must check result.
			if (bSetMemCard && bUsableMemCard != false)
			{
				// ドライブ選択
				this.ParentDialog.ChoiceDrive.Initialize(m_pcReadWriteCtrl, szDataName);
				result = this.ParentDialog.ChoiceDrive.ShowDialog();
				iTargetDriveIndex = this.ParentDialog.ChoiceDrive.m_nDrive;
			}
			else
			{
				// Default taken without asking the user when no usable card is set: index 2 with
				// OK.
				iTargetDriveIndex = 2;
				result = DialogResult.OK;
			}

			return iTargetDriveIndex;
		}

		public void DoChangeCheckState(int nIndex, bool bCheck, TreeGridNode CurrentNode)
		{
			using (GXTrace.GXTrace<TracePLCDialong>.TraceIO(() => { return String.Format("RWTabPage.DoChangeCheckState({0},{1},{2})", nIndex, bCheck, CurrentNode.Cells[1].Value != null ? CurrentNode.Cells[1].Value.ToString() : "null"); }))
			{
				// The local helper below captures this node, so SetCellCheckUnitEXParam always
				// compares the written node against the node whose check is being changed.
				TreeGridNode MainNode = CurrentNode;
				// 親フォルダで特殊な制御をする場合は、グリッドビューの全ファイルが走査のため self 利用。

				ServiceProvider objServiceProvider = new ServiceProvider();
				IHWInfoProvider iHWInfoProvider = null;
				objServiceProvider.ProvideService(out iHWInfoProvider);
				iHWInfoProvider.GetSupportInfo(1, 26300);
				// SetCellCheckUnitEXParam gets the first chance at every write; when it returns
				// true, the cell counts as handled and nothing else is written. Otherwise only a
				// cell with a non-null value is written, because a null value means the row has no
				// check box in that column. The return value tells whether a write happened.
				Func<TreeGridNode, int, bool, bool> SetCellCheck = (aNode, aCol, aSW) =>
				{
					if (this.SetCellCheckUnitEXParam(MainNode, aNode, aCol, aSW))
					{
						return true;
					}
					if (null != aNode.Cells[aCol].Value)
					{
						aNode.Cells[aCol].Value = aSW;
						return true;
					}
					return false;
				};
				bool bDataNameMode = false;
				if (((int)this.TabMode == (int)tabMode.Write) ||
					(tabMode.Delete == this.TabMode) ||
					(tabMode.UserWrite == this.TabMode) ||
					(tabMode.MemCardWrite == this.TabMode))
				{
					bDataNameMode = this.ParentDialog.m_ToolStripMenuItem_FileSize.Checked;
				}
				// 子フォルダ・ファイルへの操作

				if (null != MainNode.Parent && !bCheck)    // 親階層のチェックを外す場合、子・孫のチェックも外す
				{
					// Unchecking a non-root node also clears its parent and grandparent. For
					// column 4, columns 2 and 3 of the ancestors are cleared only when this node
					// has a check box there; for other columns all three ancestor columns are
					// cleared.
					if(4 == nIndex)
					{
						if (null != MainNode.Cells[2].Value)    // 親フォルダのチェック解除
						{
							SetCellCheck(MainNode.Parent, 2, false);
						}
						if (null != MainNode.Cells[3].Value)    // 親フォルダのチェック解除
						{
							SetCellCheck(MainNode.Parent, 3, false);
						}
						SetCellCheck(MainNode.Parent, 4, false);    // 親フォルダのチェック
						if (null != MainNode.Parent.Parent)
						{
							if (null != MainNode.Cells[2].Value)    // 親階層のチェック解除
							{
								SetCellCheck(MainNode.Parent.Parent, 2, false);
							}
							if (null != MainNode.Cells[3].Value)    // 親階層のチェック解除
							{
								SetCellCheck(MainNode.Parent.Parent, 3, false);
							}
							SetCellCheck(MainNode.Parent.Parent, 4, false);    // 親階層のチェック
						}
					}
					else
					{
						SetCellCheck(MainNode.Parent, 2, false);    // 親フォルダのチェック
						SetCellCheck(MainNode.Parent, 3, false);    // 親フォルダのチェック
						SetCellCheck(MainNode.Parent, 4, false);    // 親フォルダのチェック
						if (null != MainNode.Parent.Parent) // 親階層のチェック
						{
							SetCellCheck(MainNode.Parent.Parent, 2, false);
							SetCellCheck(MainNode.Parent.Parent, 3, false);
							SetCellCheck(MainNode.Parent.Parent, 4, false);
						}
					}

				}
				// Checking column 4 clears column 2 or 3 on the parent and grandparent only when
				// that column is currently checked on this node. No dependency expansion happens
				// here.
				if (4 == nIndex)           // ファイルサイズ指定の場合、コール元・コール先の自動チェックを行わない
				{
					if (bCheck)
					{
						if (null != MainNode.Cells[2].Value && true == (bool)MainNode.Cells[2].Value)   // 一部のダミーファイルはチェックボックスなし
						{
							SetCellCheck(MainNode.Parent, 2, false);    // 親フォルダのチェック解除
							if (null != MainNode.Parent.Parent)// 親階層のチェックを解除する
							{
								SetCellCheck(MainNode.Parent.Parent, 2, false);    // 親階層のチェック解除
							}
						}
						if (null != MainNode.Cells[3].Value && true == (bool)MainNode.Cells[3].Value)   // 一部のダミーファイルはチェックボックスなし
						{
							SetCellCheck(MainNode.Parent, 3, false);    // 親フォルダのチェック解除
							if (null != MainNode.Parent.Parent)// 親階層のチェックを解除する
							{
								SetCellCheck(MainNode.Parent.Parent, 3, false);    // 親階層のチェック解除
							}
						}
					}
				}
				// The node's own columns are cleared first and the requested column is set at the
				// end, so only one column stays checked. For example, nIndex 3 with bCheck true on
				// image 10 clears columns 2, 3 and 4 and then sets column 3.
				SetCellCheck(MainNode, 2, false);  // プログラム、デバイス等が 2 でチェックされていて、グローバル、ローカルデバイスは　3
				SetCellCheck(MainNode, 3, false);
				if (10 == MainNode.ImageIndex || 38 == MainNode.ImageIndex || 63 == MainNode.ImageIndex || 64 == MainNode.ImageIndex) // ローカルデバイス
				{
					SetCellCheck(MainNode, 4, false);
				}
				// For images 37 and 53, a failed version check turns a check request into a clear.
				// Outside MemCardWrite, the column 5 button on image 53 is enabled only when
				// column 4 ends up checked, and Invalidate repaints it.
				if (37 == MainNode.ImageIndex ||
					53 == MainNode.ImageIndex)
				{
					SetCellCheck(MainNode, 4, false);
					if (true == bCheck)
					{
						if (false == m_pcReadWriteCtrl.CheckSimpleMotionVersion(true))
						{
							bCheck = false;
						}
					}
					if ((53 == MainNode.ImageIndex) && (tabMode.MemCardWrite != this.TabMode))
					{
						((DataGridViewDisableButtonCell)MainNode.Cells[5]).Enabled = ((4 == nIndex) && bCheck);
						MainNode.DataGridView.Invalidate();
					}
				}
				// A failed configure call forces bCheck to false; when bCheck is already false
				// this changes nothing.
				if (55 == MainNode.ImageIndex)
				{
					SetCellCheck(MainNode, 4, false);
					if (false == m_pcReadWriteCtrl.ConfigureProfinetEntity(false))
					{
						bCheck = false;                
					}
				}
				if (59 == MainNode.ImageIndex)
				{
					SetCellCheck(MainNode, 4, false);
					if (false == m_pcReadWriteCtrl.ConfigureProfibusEntity(false))
					{
						bCheck = false;
					}
				}
				// The button is enabled only when column 5 is a disable-button cell and the row is
				// not drawn DarkGray, so gray rows keep their button state.
				if (62 == MainNode.ImageIndex)
				{
					SetCellCheck(MainNode, 4, false);
					if (true == bCheck)
					{
						if (false == m_pcReadWriteCtrl.CheckMotionUnitVersion(true))
						{
							bCheck = false;
						}
					}
					if ((tabMode.MemCardWrite != this.TabMode) &&
						(MainNode.Cells[5] is DataGridViewDisableButtonCell) &&
						((Color.DarkGray != MainNode.Cells[1].Style.ForeColor)))
					{
						((DataGridViewDisableButtonCell)MainNode.Cells[5]).Enabled = ((4 == nIndex) && bCheck);
						MainNode.DataGridView.Invalidate();
					}
				}
				if (68 == MainNode.ImageIndex)
				{
					SetCellCheck(MainNode, 4, false);
					if (false == m_pcReadWriteCtrl.ConfigureOpcUaEntity(false))
					{
						bCheck = false;
					}
				}
				// Uses the bCheck value after the forced-false adjustments above, so a failed
				// check leaves the column cleared.
				SetCellCheck(MainNode, nIndex, bCheck);
				// Updates three levels below the node. Direct children are cleared in columns 2 to
				// 4 only when JudgeCheckBoxClear allows it, while grandchildren and
				// great-grandchildren are always cleared. Column 4 is cleared when column 2 has a
				// check box or column 4 itself is null. Nodes deeper than three levels are not
				// touched.
				for (int nChild = 0; nChild < MainNode.Nodes.Count; nChild++)
				{
					if (JudgeCheckBoxClear(MainNode.Nodes[nChild], nIndex))
					{
						SetCellCheck(MainNode.Nodes[nChild], 2, false);
						SetCellCheck(MainNode.Nodes[nChild], 3, false);
						if (null != MainNode.Nodes[nChild].Cells[2].Value || null == MainNode.Nodes[nChild].Cells[4].Value)
						{
							SetCellCheck(MainNode.Nodes[nChild], 4, false);
						}
					}
					SetCellCheck(MainNode.Nodes[nChild], nIndex, bCheck);
					for (int nGnChild = 0; nGnChild < MainNode.Nodes[nChild].Nodes.Count; nGnChild++)
					{
						SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild], 2, false);
						SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild], 3, false);
						if (null != MainNode.Nodes[nChild].Nodes[nGnChild].Cells[2].Value ||
							null == MainNode.Nodes[nChild].Nodes[nGnChild].Cells[4].Value)
						{
							SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild], 4, false);
						}
						SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild], nIndex, bCheck);
						// ローカルデバイス
						for (int nNode = 0; nNode < MainNode.Nodes[nChild].Nodes[nGnChild].Nodes.Count; nNode++)
						{

							SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild].Nodes[nNode], 2, false);
							SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild].Nodes[nNode], 3, false);
							if (null != MainNode.Nodes[nChild].Nodes[nGnChild].Nodes[nNode].Cells[2].Value ||
								null == MainNode.Nodes[nChild].Nodes[nGnChild].Nodes[nNode].Cells[4].Value)
							{
								SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild].Nodes[nNode], 4, false);
							}
							SetCellCheck(MainNode.Nodes[nChild].Nodes[nGnChild].Nodes[nNode], nIndex, bCheck);
						}
					}
				}
				// フォルダの場合でチェックが付いているノードがない場合シングルクリックをすると制御が出来なくなるので、制御をしない
				
				if (MainNode.Nodes.Count == 0)
				{
					// A leaf has its column written directly, bypassing both the helper's null
					// test and SetCellCheckUnitEXParam, so its requested state always sticks.
					MainNode.Cells[nIndex].Value = bCheck;
				}
				// Clearing column 2 on the image-0 root in Write or MemCardWrite without symbolic
				// info mode deletes the cached write call tree, so stale dependency data isn't
				// reused.
				if (((int)this.TabMode == (int)tabMode.Write) ||
					(tabMode.MemCardWrite == this.TabMode))
				{
					if (!this.IsSymbolicInfoWriteMode())
					{
						if ((2 == nIndex) && (0 == CurrentNode.ImageIndex) && !bCheck)
						{
							// システムラベルの書き込みにのみ ON で、システムラベルタブを選択 => タブ移動 => Warning が表示された
							// としても、プロジェクトは OFF になるのでキャッシュ消去
							IElement projectElement = new EntityProvider().FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
							IProject projectData = projectElement as IProject;
							if (null != projectData)
							{
								// The folder name is appended directly with no separator inserted.
								// A failed delete is swallowed and leaves the cache in place.
								string szCachePath = projectData.GetWorkAreaPath() + "CallTreeInfo_Write";
								try
								{
									if (System.IO.Directory.Exists(szCachePath))
									{
										System.IO.Directory.Delete(szCachePath, true);
									}
								}
								catch (System.Exception)
								{
								}
							}
						}
					}
				}
			}
		}
		// aSW == true ON　至る所で利用される共通メソッドである。
		protected virtual bool SetCellCheckUnitEXParam(TreeGridNode MainNode, TreeGridNode aNode, int aCol, bool aSW)
		{
			// This path takes over only when the written node is a unit-extension kind, the node
			// being changed is not one, simulation is off and the change did not come from a cell
			// click. Returning true tells the caller the cell is handled; returning false lets the
			// caller's plain write go ahead.
			bool bForceValue = m_pcReadWriteCtrl.CheckUnitExtensionParamKindAll(aNode.ImageIndex) &&  // ユニット拡張パラメータがある場合
							  (false == m_pcReadWriteCtrl.CheckUnitExtensionParamKindAll(MainNode.ImageIndex)) &&
							  (false == m_pcReadWriteCtrl.IsSimulation()) &&
							  (false == this.m_bCellContentClick);
			if (bForceValue && ((int)this.TabMode == (int)tabMode.Write))		// 書込の場合
			{
				// Column 3 is never handled here, so the caller writes it normally.
				if (3 == aCol)
				{
					return false;
				}
				// With the drive option on, the value always lands in column 4 whatever column was
				// asked for, and column 2 is cleared. For example, a request for column 2 with
				// true on image 53 sets column 4 true, clears column 2 and enables the button.
				// Nodes without column 4, with disabled tools, or image 37 without the setting
				// option or all-delete are refused.
				if (m_pcReadWriteCtrl.IsOptionDataChoiceDriveEXPARAM())
				{
					if (null == aNode.Cells[4].Value)
					{
						return false;
					}
					if (false == this.IsEnableConfigurationTools(aNode.ImageIndex))
					{
						return false;
					}
					if (37 == aNode.ImageIndex)
					{
						// 拡張パラメータ「参照する設定情報によって動作変更」の追加動作
						if (!m_pcReadWriteCtrl.IsOptionChoiceWriteSimpleMotionUnitSetting() &&
							!m_bAllDeleteExecution)
						{
							return false;
						}
					}
					aNode.Cells[4].Value = aSW;
					if(null != aNode.Cells[2].Value)    // 単一ファイルのみのチェは解除の保持が必要
					{
						aNode.Cells[2].Value = false;
					}
					if (53 == aNode.ImageIndex)
					{
						((DataGridViewDisableButtonCell)aNode.Cells[5]).Enabled = aSW;
						if(null != aNode.DataGridView)
						{
							aNode.DataGridView.Invalidate();
						}
					}
					return true;
				}
				// Without the drive option, the requested column is written when it has a check
				// box; image 37 needs the setting option, and image 62 needs all-delete or a
				// passing version check. A check, or any write during all-delete, disables the
				// image-53 button.
				if (null != aNode.Cells[aCol].Value)
				{
					if (37 == aNode.ImageIndex)
					{
						// 拡張パラメータ「参照する設定情報によって動作変更」の追加動作
						if (!m_pcReadWriteCtrl.IsOptionChoiceWriteSimpleMotionUnitSetting())
						{
							return false;
						}
					}
					else if(62 == aNode.ImageIndex)
					{
						if (false == m_bAllDeleteExecution &&
							false == m_pcReadWriteCtrl.CheckMotionUnitVersion(false))
						{
							return false;
						}
					}
					aNode.Cells[aCol].Value = aSW;
					if (aSW || m_bAllDeleteExecution)
					{
						if (53 == aNode.ImageIndex)
						{
							((DataGridViewDisableButtonCell)aNode.Cells[5]).Enabled = false;
							if (null != aNode.DataGridView)
							{
								aNode.DataGridView.Invalidate();
							}
						}
					}
					return true;
				}
				// Falls back to column 4 when the requested column has no check box, with the same
				// gates as above.
				if (null != aNode.Cells[4].Value)
				{
					if (37 == aNode.ImageIndex)
					{
						// 拡張パラメータ「参照する設定情報によって動作変更」の追加動作
						if (!m_pcReadWriteCtrl.IsOptionChoiceWriteSimpleMotionUnitSetting() &&
							 !m_bAllDeleteExecution)
						{
							return false;
						}
					}
					else if (62 == aNode.ImageIndex)
					{
						if (false == m_bAllDeleteExecution &&
							false == m_pcReadWriteCtrl.CheckMotionUnitVersion(false))
						{
							return false;
						}
					}
					// セルのチェック変更
					aNode.Cells[4].Value = aSW;
					if (aSW || m_bAllDeleteExecution)
					{
						if (53 == aNode.ImageIndex)
						{
							((DataGridViewDisableButtonCell)aNode.Cells[5]).Enabled = false;
							if (null != aNode.DataGridView)
							{
								aNode.DataGridView.Invalidate();
							}
						}
					}
					return true;
				}
				return false;   // 2 これ以外の場合処理は実施しない。
			}
			else if (bForceValue && (tabMode.Read == this.TabMode))
			{
				if (3 == aCol)
				{
					return false;
				}
				if (m_pcReadWriteCtrl.IsOptionDataChoiceDriveEXPARAM())
				{
					if (false == this.IsEnableConfigurationTools(aNode.ImageIndex))
					{
						return false;
					}
					if (null != aNode.Cells[aCol].Value)
					{
						if (2 == aCol)
						{
							if (null != aNode.Cells[1].Value && IsNeedCheckForUnitExParam(true, (string)aNode.Cells[1].Value))
							{
								aNode.Cells[aCol].Value = aSW;
							}
							else
							{
								aNode.Cells[aCol].Value = false;
							}
							return true;
						}
					}
					else
					{
						// The requested column has no check box. Unless the setting option is on
						// or all-delete is running, a row that IsNotRD77GFnModule flags is
						// refused. Otherwise column 4 is written when present, and true is
						// returned even if nothing was written.
						bool IsNotRD77GFModule = false;
						if (null != aNode.Cells[1].Value)
						{
							IsNotRD77GFModule = (this.IsNotRD77GFnModule(aNode.ImageIndex, (string)aNode.Cells[1].Value));
						}
						if ((m_pcReadWriteCtrl.IsOptionChoiceWriteSimpleMotionUnitSetting() == false))
						{
							if (IsNotRD77GFModule && m_bAllDeleteExecution == false)
							{
								// simpleモーション用のユニットの場合、全部補にて、書き込まないで解除するのは無理
								return false;
							}
						}
						if(null != aNode.Cells[4].Value)
						{
							aNode.Cells[4].Value = aSW;
						}
						return true;
					}
				}
				else
				{
					// Without the drive option, the requested column is written when present;
					// otherwise column 4 is written under the module and name tests below.
					if (null != aNode.Cells[aCol].Value)
					{
						aNode.Cells[aCol].Value = aSW;
						return true;
					}
					else if (null != aNode.Cells[4].Value)
					{
						if(62 == aNode.ImageIndex)
						{
							if (false == m_bAllDeleteExecution &&
								false == m_pcReadWriteCtrl.CheckMotionUnitVersion(false))
							{
								return false;
							}
						}
						bool IsSimpleMotionUnitSetting = false;
						if (null != aNode.Cells[1].Value)
						{
							IsSimpleMotionUnitSetting = IsNotRD77GFnModule(aNode.ImageIndex, (string)aNode.Cells[1].Value);
						}
						if (IsSimpleMotionUnitSetting)
						{
							if ((m_pcReadWriteCtrl.IsOptionChoiceWriteSimpleMotionUnitSetting() == false) &&
								   m_bAllDeleteExecution == false)
							{
								// simpleモーション用のユニットの場合、全部補にて、書き込まないで解除するのは無理
								return false;
							}
							aNode.Cells[4].Value = aSW;
						}
						else if (null != aNode.Cells[1].Value && IsNeedCheckForUnitExParam(false, (string)aNode.Cells[1].Value))
						{
							aNode.Cells[4].Value = aSW;
						}
						else
						{
							aNode.Cells[4].Value = false;
						}
						return true;
					}
				}
				return false;
			}
			else if (bForceValue && (tabMode.Verify == this.TabMode))
			{
				if (3 == aCol)
				{
					return false;
				}
				// The layout is told apart by column count: a node being changed with 11 or more
				// cells selects the branch that writes the requested column instead of column 4.
				bool bEX20 = ((11 <= MainNode.Cells.Count) ? true : false);
				if (m_pcReadWriteCtrl.IsOptionDataChoiceDriveEXPARAM())
				{
					if (false == this.IsEnableConfigurationTools(aNode.ImageIndex))
					{
						return false;
					}
					if ((37 != aNode.ImageIndex) && (53 != aNode.ImageIndex))
					{
						return false;
					}
					if (null == aNode.Cells[1].Value)
					{
						return false;
					}
					// With the drive option on, only images 37 and 53 with a name are handled. The
					// cell becomes aSW && bMatch, and a mismatch also clears the same column on an
					// image-56 parent. True is returned even when no cell had a check box.
					bool bMatch = IsMatchSimpleMotionUnitSettingName(bEX20, (string)aNode.Cells[1].Value);
					if (bEX20)
					{
						if (null != aNode.Cells[aCol].Value)
						{
							aNode.Cells[aCol].Value = aSW ? bMatch : false;
						}
						if (false == bMatch &&
							null != aNode.Parent && null != aNode.Parent.Cells[aCol].Value &&
							(56 == aNode.Parent.ImageIndex))
						{
							aNode.Parent.Cells[aCol].Value = false;
						}
					}
					else
					{
						if (null != aNode.Cells[4].Value)
						{
							aNode.Cells[4].Value = aSW ? bMatch : false;
						}
						if (m_bAllDeleteExecution || bMatch == false)
						{
							if (null != aNode.Parent && null != aNode.Parent.Cells[4].Value &&
								(56 == aNode.Parent.ImageIndex))
							{
								aNode.Parent.Cells[4].Value = false;
							}
						}
					}
					return true;
				}
				// Without the drive option, only the column-4 layout during all-delete is handled:
				// it clears column 4 on the node and on an image-56 parent.
				if (false == bEX20 && m_bAllDeleteExecution && null != aNode.Cells[4].Value)
				{
					aNode.Cells[4].Value = false;
					if (null != aNode.Parent && null != aNode.Parent.Cells[4].Value &&
						(56 == aNode.Parent.ImageIndex))
					{
						aNode.Parent.Cells[4].Value = false;
					}
					return true;
				}
				return false;
			}
			else if (m_pcReadWriteCtrl.IsSimulation())          // SimlationがONの場合の動作
			{
				if ((int)TabMode == (int)tabMode.Write ||
					(tabMode.Read == this.TabMode) ||
					(tabMode.Verify == this.TabMode))
				{
					if (null != aNode.Cells[4].Value && null == aNode.Cells[2].Value)
					{
						if ((bool)aNode.Cells[4].Value)
						{
							aNode.Cells[4].Value = false;
							return true;    // これ以降何も実行しない
						}
						return false;     // これ以降何も実行しない
					}
					else if (((int)this.TabMode == (int)tabMode.Write) && null != aNode.Cells[4].Value && null != aNode.Cells[2].Value)
					{
						if ((bool)aNode.Cells[4].Value && (53 == aNode.ImageIndex))
						{
							aNode.Cells[4].Value = false;
							if (null != aNode.Cells[5])
							{
								((DataGridViewDisableButtonCell)aNode.Cells[5]).Enabled = false;
								if (null != aNode.DataGridView)
								{
									aNode.DataGridView.Invalidate();
								}
							}
							return true;    // これ以降何も実行しない
						}
						return false;     // これ以降何も実行しない
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Runs the same per-image checks as DoChangeCheckState without touching any cell. Image
		/// indices not listed here always count as enabled.
		/// </summary>
		private bool IsEnableConfigurationTools(int iImageIndex)
		{
			bool bEnable = true;
			if (37 == iImageIndex ||
				53 == iImageIndex)
			{
				if (false == m_pcReadWriteCtrl.CheckSimpleMotionVersion(true))
				{
					bEnable = false;
				}
			}
			if (55 == iImageIndex)
			{

				if (false == m_pcReadWriteCtrl.ConfigureProfinetEntity(false))
				{
					bEnable = false;
				}
			}
			if (59 == iImageIndex)
			{
				if (false == m_pcReadWriteCtrl.ConfigureProfibusEntity(false))
				{
					bEnable = false;
				}
			}
			if (62 == iImageIndex)
			{
				if (false == m_pcReadWriteCtrl.CheckMotionUnitVersion(false))
				{
					bEnable = false;
				}
			}
			return bEnable;
		}

		/// <summary>
		/// Replaces both lists on every call, so earlier contents are dropped. A null input leaves
		/// its list empty. Matching file names are added in input order, and duplicates are kept.
		/// </summary>
		protected void MakeSimpleMotionUnitSettingFileList(List<FileTreeItemData> FileTreeListPro, List<FileTreeItemData> FileTreeListSeq)
		{
			this.m_SimpleMotionFileProList = new List<string>();
			this.m_SimpleMotionFileSeqList = new List<string>();
			if (null != FileTreeListPro)
			{
				foreach(FileTreeItemData item in FileTreeListPro)
				{
					if (TreeItemKind.SimpleMotion == item.Kind || TreeItemKind.SimpleMotionEx == item.Kind)
					{
						this.m_SimpleMotionFileProList.Add(item.FileName);
					}
				}
			}
			if (null != FileTreeListSeq)
			{
				foreach (FileTreeItemData item in FileTreeListSeq)
				{
					if (TreeItemKind.SimpleMotion == item.Kind || TreeItemKind.SimpleMotionEx == item.Kind)
					{
						this.m_SimpleMotionFileSeqList.Add(item.FileName);
					}
				}
			}
		}
	}
}
