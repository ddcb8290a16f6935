/*
 * Validates the text lines of one function block call block, given in blockList, and returns the
 * distinct ImportErrorCode values found, in order of first detection; an empty list means nothing
 * was detected. A single pass walks the lines through a FbFunStatus state: an optional pointer
 * line, input grid lines, the FBCALL line giving the called name and the text in its parentheses,
 * IN:/OUT: parameter declarations, then output grid lines. Grid labels and declared parameters are
 * collected into dictionaries along the way. After the pass they are cross-checked against each
 * other, against the built-in function and function block tables, the enclosing FB POU, the EN/ENO
 * rules and FbFunMaxParamCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
	/// <summary>
	/// Providing input data that export from Elvivia
	/// </summary>
	public partial class ImportBase : IDisposable
	{
		/// <summary>
		/// (PRG/FB/EC/FUN) Check Fb listing transform result list
		/// </summary>
		protected List<ImportErrorCode> CheckFbListCode(List<string> blockList)
		{
			// Each error code is added at most once, because every check below tests Contains
			// before Add, so repeated failures of the same kind still yield a single entry.
			List<ImportErrorCode> result = new List<ImportErrorCode>();

			// Input grid labels, keyed by the label text without its leading apostrophe (for
			// example inst1.A), mapped to the grid instruction that used it, such as OUT; checked
			// against inputParam after the pass.
			Dictionary<string, string> inputGridDataType = new Dictionary<string, string>();
			// Same shape for the output grid, mapped to the contact instruction that read the
			// label, such as LD.
			Dictionary<string, string> outputGridDataType = new Dictionary<string, string>();
			// Declared parameters from the IN:/OUT: lines, label name to type text; the EN/ENO
			// checks take the first entry of each.
			Dictionary<string, string> inputParam = new Dictionary<string, string>();
			Dictionary<string, string> outputParam = new Dictionary<string, string>();
			// Called name and the text inside its parentheses, both set from the FBCALL line;
			// without an FBCALL line they stay empty and the later checks run with empty strings.
			string dataName = string.Empty;
			string studyMethod = string.Empty;
			// Starts at Point so that only the first examined line may be a pointer; pointer lines
			// in any later state are errors.
			FbFunStatus status = FbFunStatus.Point;
			for (int i = 0; i < blockList.Count; i++)
			{
				string instruction = blockList.ElementAt(i);
				// Block delimiter markers are ignored in every state and leave the state
				// unchanged.
				if (instruction.Equals(";*;FB BLK START", StringComparison.OrdinalIgnoreCase) || instruction.Equals(";*;FB BLK END", StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}

				#region 取得FBCALL行資訊
				// The FBCALL line switches to parameter parsing whatever the current state.
				if (instruction.StartsWith("FBCALL ", StringComparison.OrdinalIgnoreCase))
				{
					status = FbFunStatus.Call;

					// Example: "FBCALL MyFb(inst1)" gives "MyFb(inst1)"; the last '(' is at index
					// 4, so dataName becomes "MyFb".
					string splitFbName = instruction.Substring("FBCALL ".Length);
					int num = splitFbName.LastIndexOf('(');
					dataName = splitFbName.Substring(0, num);

					// The remainder "(inst1)" loses its '(' and is cut at the first ')', giving
					// studyMethod "inst1", the prefix that grid labels must carry before a dot.
					studyMethod = splitFbName.Substring(dataName.Length);
					studyMethod = studyMethod.Substring(1);
					num = studyMethod.IndexOf(')');
					studyMethod = studyMethod.Substring(0, num);

					dataName = dataName.Trim();
					studyMethod = studyMethod.Trim();

					//swith to Input and Output Parameter default
					status = FbFunStatus.InputOutputParam;
					continue;
				}
				#endregion

				#region 判斷為註解行
				else if (instruction.StartsWith(";"))
				{
					// Any other line starting with ';' is a stand-alone comment, which is rejected
					// inside the block in every state.
					if (!result.Contains(ImportErrorCode.Error_FbFun_Statement_In_Block))
					{
						result.Add(ImportErrorCode.Error_FbFun_Statement_In_Block);
					}

					continue;
				}
				#endregion

				#region check pointer symbol
				// While still in Point, the line is examined and the state moves to InputGrid
				// whether or not it is a pointer, so a pointer is accepted only in this first
				// position.
				if (FbFunStatus.Point == status)
				{
					status = FbFunStatus.InputGrid;
					// A pointer line, bare or followed by a ';' note, is consumed here; any other
					// line falls through and is handled as the first input grid line.
					if (IsPointer(instruction))
					{
						continue;
					}

					List<string> pointerSentence = SplitWith(instruction, ';');
					if ((1 < pointerSentence.Count) && IsPointer(pointerSentence.First()))
					{
						continue;
					}
				}
				else
				{
					// After the first line, a pointer, bare or followed by a ';' note, is an error
					// and the line gets no further checks.
					if (IsPointer(instruction))
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_Pointer))
						{
							result.Add(ImportErrorCode.Error_FbFun_Pointer);
						}

						continue;
					}

					List<string> pointerSentence = SplitWith(instruction, ';');
					if ((1 < pointerSentence.Count) && IsPointer(pointerSentence.First()))
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_Pointer))
						{
							result.Add(ImportErrorCode.Error_FbFun_Pointer);
						}

						continue;
					}
				}
				#endregion

				#region InputGrid
				if (FbFunStatus.InputGrid == status)
				{
					// An input grid line may not carry a trailing ';' note; such a line is flagged
					// and not checked further.
					List<string> element = SplitWith(instruction, ';');
					if (1 < element.Count)
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_Note_In_InputGrid))
						{
							result.Add(ImportErrorCode.Error_FbFun_Note_In_InputGrid);
						}
					}
					else
					{
						element = SplitWith(instruction, ' ');

						// The mnemonic is upper-cased and translated with its operand count
						// (tokens minus one); only coil-type operators are checked, and any other
						// input grid line passes unchecked.
						if (us2mo.Translate(element.First().ToUpper(GXW3CultureInfo.CurrentCulture), element.Count - 1) is MilCoilOperatorArg)
						{
							// The mnemonic must be a key of FbFunInstruction (case-insensitive)
							// whose list contains the first operand exactly.
							if (!FbFunInstruction.Any(m => (m.Key.ToUpper(GXW3CultureInfo.CurrentCulture) == element.First().ToUpper(GXW3CultureInfo.CurrentCulture)) && m.Value.Contains(element[1])))
							{
								if (!result.Contains(ImportErrorCode.Error_FbFun_Invalid_Instruction))
								{
									result.Add(ImportErrorCode.Error_FbFun_Invalid_Instruction);
								}
							}
							else
							{
								// A label carries a leading apostrophe, e.g. "OUT 'inst1.A"; it is
								// recorded without it as inst1.A -> OUT, and a second use of the
								// same label in the input grid is an error.
								string senonodeName = element.Last();
								if (senonodeName.StartsWith('\''.ToString()))
								{
									if (inputGridDataType.Any(m => m.Key.Equals(senonodeName.Substring(1))))
									{
										if (!result.Contains(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used))
										{
											result.Add(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used);
										}

										continue;
									}
									else
									{
										inputGridDataType.Add(element.Last().Substring(1), element.First());
									}
								}
								else
								{
									// A last operand without an apostrophe is not a label; the
									// error code depends on whether the instruction is OUT, with
									// every other mnemonic reported as the MOVE variant.
									if (element.First().Equals("OUT", StringComparison.OrdinalIgnoreCase))
									{
										if (!result.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out))
										{
											result.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out);
										}
									}
									else
									{
										if (!result.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move))
										{
											result.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move);
										}
									}

									continue;
								}

								// Looks one line ahead: unless this is the last line or the next
								// is FBCALL, the next line with any ';' note removed must
								// translate to an LD contact, otherwise the multi-used error is
								// raised. The next line is not consumed and is still examined in
								// the following iteration.
								if (i + 1 < blockList.Count)
								{
									string nextInstruction = blockList.ElementAt(i + 1);
									if (!nextInstruction.StartsWith("FBCALL ", StringComparison.OrdinalIgnoreCase))
									{
										nextInstruction = SplitWith(nextInstruction, ';').First();
										List<string> nextInstructionElement = SplitWith(nextInstruction, ' ');
										MilLoaContactOperatorArg milLoaContactOperatorArg = us2mo.Translate(nextInstructionElement.First().ToUpper(GXW3CultureInfo.CurrentCulture), nextInstructionElement.Count - 1) as MilLoaContactOperatorArg;
										if (milLoaContactOperatorArg == null || milLoaContactOperatorArg.LoaType != MilLoaType.LD)
										{
											if (!result.Contains(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used))
											{
												result.Add(ImportErrorCode.Error_FbFun_InputGrid_Label_Multi_Used);
											}
										}
									}
								}
							}
						}
					}
				}
				#endregion

				#region input and output parameter
				else if (FbFunStatus.InputOutputParam == status)
				{
					// A declaration has exactly two tokens, the label name and IN:type or
					// OUT:type; e.g. "A IN:BOOL" stores A -> BOOL.
					List<string> splitList = SplitWith(instruction, ' ');
					if (2 == splitList.Count)
					{
						if (splitList[1].StartsWith("IN:", StringComparison.OrdinalIgnoreCase))
						{
							string labelName = splitList[0];
							string labelType = splitList[1].Substring("IN:".Length);
							// Duplicate input names are rejected, and so is an input declared
							// after any output, which keeps all inputs ahead of the outputs.
							if (inputParam.Any(m => m.Key.Equals(labelName)))
							{
								if (!result.Contains(ImportErrorCode.Error_FbFun_Label_Used))
								{
									result.Add(ImportErrorCode.Error_FbFun_Label_Used);
								}

								continue;
							}
							else if (outputParam.Any())
							{
								if (!result.Contains(ImportErrorCode.Error_FbFun_Paramter_Sort))
								{
									result.Add(ImportErrorCode.Error_FbFun_Paramter_Sort);
								}

								continue;
							}
							else
							{
								inputParam.Add(labelName, labelType);
							}
						}
						else if (splitList[1].StartsWith("OUT:", StringComparison.OrdinalIgnoreCase))
						{
							// An output may reuse an input's name only with the same type, and
							// such a pair is later counted once toward the limit; a different type
							// or a repeated output name is rejected.
							string labelName = splitList[0];
							string labelType = splitList[1].Substring("OUT:".Length);
							if (outputParam.Any(m => m.Key.Equals(labelName)))
							{
								if (!result.Contains(ImportErrorCode.Error_FbFun_Label_Used))
								{
									result.Add(ImportErrorCode.Error_FbFun_Label_Used);
								}

								continue;
							}
							else if (inputParam.Any(m => m.Key.Equals(labelName) && !m.Value.Equals(labelType)))
							{
								if (!result.Contains(ImportErrorCode.Error_FbFun_Label_Used))
								{
									result.Add(ImportErrorCode.Error_FbFun_Label_Used);
								}

								continue;
							}
							else
							{
								outputParam.Add(labelName, labelType);
							}
						}
						else
						{
							// Any other two-token line ends the declarations; because the output
							// grid check below is a separate if, the same line is processed at
							// once as the first output grid line.
							status = FbFunStatus.OutputGrid;
						}
					}
					else
					{
						// A line with other than two tokens ends the declarations the same way and
						// falls through to the output grid check.
						status = FbFunStatus.OutputGrid;
					}
				}
				#endregion

				#region OutputGrid
				if (FbFunStatus.OutputGrid == status)
				{
					List<string> sentence = SplitWith(instruction, ';');
					// Output grid lines with a trailing ';' note are skipped without any check.
					if (1 == sentence.Count)
					{
						sentence = SplitWith(instruction, ' ');
						// STB is matched as a prefix, MC and MCR exactly; all three are rejected
						// in the output grid.
						if (sentence.First().StartsWith("STB", StringComparison.OrdinalIgnoreCase) || sentence.First().Equals("MC", StringComparison.OrdinalIgnoreCase) || sentence.First().Equals("MCR", StringComparison.OrdinalIgnoreCase))
						{
							if (!result.Contains(ImportErrorCode.Error_FbFun_Invalid_Instruction_Stb_Mc_Mcr))
							{
								result.Add(ImportErrorCode.Error_FbFun_Invalid_Instruction_Stb_Mc_Mcr);
							}
						}
						else
						{
							string instructionName = sentence.First();
							// For output or reset commands the tokens are joined, each with a
							// leading space and apostrophes stripped, and parsed against
							// LabelDatabase; when the parsed operator text is not "c", it replaces
							// the mnemonic for the contact test below. A format exception keeps
							// the original mnemonic.
							if (IsOutOrResetCommand(instructionName))
							{
								string outputVal = "";
								foreach (string val in sentence)
								{
									string outputStr = val;
									if (val.StartsWith('\''.ToString()))
									{
										outputStr = val.Substring(1);
									}

									outputVal += " " + outputStr;
								}
								try
								{
									UserStringToCircuitElementTranslator translator = new UserStringToCircuitElementTranslator(LabelDatabase);
									CircuitElement element = translator.Translate(outputVal);
									if (!element.Operator.Text.Equals("c"))
									{
										instructionName = element.Operator.Text;
									}
								}
								catch (LadderSerializerInvalidFormatException)
								{
									// アドレスが[]で囲まれている場合にyや0000のように時に誤って文字が指定できてしまい、そのエラーをまぎわす為にexceptionを無視する
								}
							}

							// Only lines whose mnemonic, possibly replaced above, translates to a
							// contact operator are checked further.
							if (us2mo.Translate(instructionName.ToUpper(GXW3CultureInfo.CurrentCulture), sentence.Count - 1) is MilContactOperatorArg)
							{
								// The table lookup uses the original first token, not the replaced
								// mnemonic.
								if (!FbFunInstruction.Any(m => (m.Key.ToUpper(GXW3CultureInfo.CurrentCulture) == sentence.First().ToUpper(GXW3CultureInfo.CurrentCulture)) && m.Value.Contains(sentence[1])))
								{
									if (!result.Contains(ImportErrorCode.Error_FbFun_Invalid_Instruction))
									{
										result.Add(ImportErrorCode.Error_FbFun_Invalid_Instruction);
									}
								}
								else 
								{
									// A contact on TRUE or on DeviceTRUE carries no label itself;
									// GetCoilMilOperatorForLdTrue reads from the following line,
									// reports failure through its return code and fills
									// deviceList.
									if (sentence.Last().Equals("TRUE", StringComparison.OrdinalIgnoreCase)
										|| sentence.Last().Equals(DeviceTRUE, StringComparison.OrdinalIgnoreCase))
									{
										List<string> deviceList = new List<string>();
										ImportErrorCode errocode = GetCoilMilOperatorForLdTrue(blockList, i + 1, deviceList);
										if (errocode != ImportErrorCode.Success)
										{
											if (!result.Contains(errocode))
											{
												result.Add(errocode);
											}

											continue;
										}

										// An empty deviceList means no label follows the TRUE
										// contact. Otherwise deviceList[0] is the instruction and
										// deviceList[1] the label, whose first character is
										// dropped to form the key.
										if (deviceList.Count == 0)
										{
											if (!result.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
											{
												result.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
											}

											continue;
										}
										else
										{
											if (outputGridDataType.Any(m => m.Key.Equals(deviceList[1].Substring(1))))
											{
												if (!result.Contains(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used))
												{
													result.Add(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used);
												}

												continue;
											}
											else
											{
												outputGridDataType.Add(deviceList[1].Substring(1), deviceList.First());
											}
										}

										// The line that supplied the label is consumed so the loop
										// skips it, and the line after it is read the same way;
										// any device found there raises the multi-used error.
										i++;
										deviceList = new List<string>();
										errocode = GetCoilMilOperatorForLdTrue(blockList, i + 1, deviceList);
										if (errocode != ImportErrorCode.Success)
										{
											if (!result.Contains(errocode))
											{
												result.Add(errocode);
											}

											continue;
										}

										if (deviceList.Count != 0)
										{
											if (!result.Contains(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used))
											{
												result.Add(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used);
											}

											continue;
										}
									}
									else
									{
										// A contact on an apostrophe label records it, e.g. "LD
										// 'inst1.B" gives inst1.B -> LD; without an apostrophe the
										// operand is reported as an undefined LD label.
										string senonodeName = sentence.Last() ;
										if (senonodeName.StartsWith('\''.ToString()))
										{
											if (outputGridDataType.Any(m => m.Key.Equals(sentence.Last().Substring(1))))
											{
												if (!result.Contains(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used))
												{
													result.Add(ImportErrorCode.Error_FbFun_OutputGrid_Label_Multi_Used);
												}

												continue;
											}
											else
											{
												outputGridDataType.Add(sentence.Last().Substring(1), sentence.First());
											}
										}
										else
										{
											if (!result.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
											{
												result.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
											}

											continue;
										}
									}
								}
							}
						}
					}
				}
				#endregion
			}

			//Check circular reference
			Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou fbpou = m_body.Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou;
			// When the parent of m_body is an FB POU, calling an FB of the same name, compared
			// case-insensitively, is a circular reference.
			if (fbpou != null)
			{
				if (dataName.Equals(fbpou.Name, StringComparison.OrdinalIgnoreCase))
				{
					if (!result.Contains(ImportErrorCode.Error_Fb_Circular_Reference))
					{
						result.Add(ImportErrorCode.Error_Fb_Circular_Reference);
					}
				}
			}

			#region check the function name equal the buildin function name
			// Starts from all declared parameters; in/out pairs and EN/ENO are subtracted below
			// before comparing with FbFunMaxParamCount.
			int inputOutputParamCount = inputParam.Count + outputParam.Count;
			// A name equal to a built-in generic function is always rejected.
			if (GenericFunInfo.Any(m => dataName.Equals(m.Key, StringComparison.OrdinalIgnoreCase)))
			{
				if (!result.Contains(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter))
				{
					result.Add(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter);
				}
			}
			else if (GenericFbInfo.Any(m => dataName.Equals(m.Key, StringComparison.OrdinalIgnoreCase)))
			{
				// For a built-in generic FB the declarations must match one of its argument lists;
				// the first overload that matches ends the search.
				bool isSameName = false;

				foreach (stBuildinFbArgData value in GenericFbInfo.FirstOrDefault(m => dataName.Equals(m.Key, StringComparison.OrdinalIgnoreCase)).Value)
				{
					bool isDifferentName = false;

					// Parameters are matched by position, skipping special arguments: the inputs
					// against the block's arguments that are not outputs, the outputs against those
					// that are not inputs. Each must match the converted data type and have
					// szDataKind equal to the label name. This relies on the dictionaries
					// enumerating in insertion order; no entries are removed here.
					IEnumerable<DbInstructionArgList> inputArgumentGroup = value.stInstructionArgList.Where(m => !ImportColumn.AllSpecialParams.Contains(m.szInstructionArgId) && m.szClassName != "VAR_OUTPUT");
					// An overload whose input count, or later output count, differs is skipped
					// without comparing types.
					if (inputParam.Count != inputArgumentGroup.Count())
					{
						continue;
					}

					for (int j = 0; j < inputParam.Count; j++)
					{
						KeyValuePair<string, string> param = inputParam.ElementAt(j);
						DbInstructionArgList inputArgument = inputArgumentGroup.ElementAt(j);

						if (!ConvertDataType(inputArgument.szDataType).Equals(param.Value, StringComparison.OrdinalIgnoreCase) || (!inputArgument.szDataKind.Equals(param.Key, StringComparison.OrdinalIgnoreCase)))
						{
							isDifferentName = true;
							break;
						}
					}
					if (isDifferentName)
					{
						continue;
					}

					IEnumerable<DbInstructionArgList> outputArgumentGroup = value.stInstructionArgList.Where(m => !ImportColumn.AllSpecialParams.Contains(m.szInstructionArgId) && m.szClassName != "VAR_INPUT");
					if (outputParam.Count != outputArgumentGroup.Count())
					{
						continue;
					}

					for (int j = 0; j < outputParam.Count; j++)
					{
						KeyValuePair<string, string> param = outputParam.ElementAt(j);
						DbInstructionArgList outputArgument = outputArgumentGroup.ElementAt(j);

						if (!ConvertDataType(outputArgument.szDataType).Equals(param.Value, StringComparison.OrdinalIgnoreCase) || (!outputArgument.szDataKind.Equals(param.Key, StringComparison.OrdinalIgnoreCase)))
						{
							isDifferentName = true;
							break;
						}
					}

					if (isDifferentName)
					{
						continue;
					}

					// The matching overload's instruction id is added to
					// m_usedGenericFbFunInstructionIds, state kept outside this method, only if it
					// is not already there.
					isSameName = true;
					if (m_usedGenericFbFunInstructionIds.Contains(value.iInstructionId))
					{
						break;
					}

					m_usedGenericFbFunInstructionIds.Add(value.iInstructionId);

					break;
				}

				// No overload matched, so the name equals a built-in FB but with different
				// parameters.
				if (!isSameName)
				{
					if (!result.Contains(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter))
					{
						result.Add(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter);
					}
				}
			}
			else if (IsValidMCFUNTypeName(dataName))
			{
				// A name for which IsValidMCFUNTypeName holds is rejected with the same code.
				if (!result.Contains(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter))
				{
					result.Add(ImportErrorCode.Error_FbFun_Name_GenericFbFun_SameName_DifferentParameter);
				}
			}
			//		M+TestFB,P+TestFB所示的的Call语句本身无错误。\n但使用该函数块的宏程序的插入处理会发生错误
			else if (!IsValidMCFBTypeName(dataName) && !dataName.StartsWith("M+", StringComparison.InvariantCultureIgnoreCase) && !dataName.StartsWith("P+", StringComparison.InvariantCultureIgnoreCase))
			{
				// Other names, except those for which IsValidMCFBTypeName holds and those starting
				// with M+ or P+, are checked for invalid characters as FbPou names for the
				// project's PC type; any reported result marks the name invalid.
				CheckResults checkResult = new CheckResults();
				IProject project = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
				m_checker.CheckDataNameInvalidChar(project.PCType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou, dataName, out checkResult);
				if (checkResult.GetSize() != 0)
				{
					if (!result.Contains(ImportErrorCode.Error_FbFun_Name_InvalidChar))
					{
						result.Add(ImportErrorCode.Error_FbFun_Name_InvalidChar);
					}
				}
			}
			#endregion

			#region check EN ENO
			// Each input name also declared as an output counts once, e.g. A IN:INT with A OUT:INT
			// gives 2 - 1 = 1.
			foreach (string label in inputParam.Keys)
			{
				if (outputParam.Any(m => m.Key.Equals(label)))
				{
					inputOutputParamCount--;
				}
			}
			// This test is case-sensitive and fires whenever an input is named exactly EN or an
			// output exactly ENO; the region below repeats the test case-insensitively and checks
			// placement and type.
			if (inputParam.Any(m => m.Key.Equals("EN"))
				|| outputParam.Any(m => m.Key.Equals("ENO")))
			{
				if (!result.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
				{
					result.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
				}
			}
			#endregion

			#region check input and output param count, EN ENO
			// With EN declared, it must be the first input and BOOL, and the first output must be
			// ENO of type BOOL; with no outputs, FirstOrDefault yields a pair with a null key,
			// which fails the ENO comparison too.
			if (inputParam.Any(m => m.Key.Equals("EN", StringComparison.OrdinalIgnoreCase)))
			{
				KeyValuePair<string, string> enPair = inputParam.First();
				if (!enPair.Key.Equals("EN", StringComparison.OrdinalIgnoreCase) || !enPair.Value.Equals("BOOL", StringComparison.OrdinalIgnoreCase))
				{
					if (!result.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
					{
						result.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
					}
				}

				if (outputParam.Count <= 0)
				{
					if (!result.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
					{
						result.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
					}
				}

				KeyValuePair<string, string> enoPair = outputParam.FirstOrDefault();
				if (!"ENO".Equals(enoPair.Key, StringComparison.OrdinalIgnoreCase) || !"BOOL".Equals(enoPair.Value, StringComparison.OrdinalIgnoreCase))
				{
					if (!result.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
					{
						result.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
					}
				}

				// EN and ENO are not counted toward the limit; e.g. EN, A, B in and ENO, C out
				// gives 5 - 2 = 3.
				inputOutputParamCount -= 2;
			}
			else if (outputParam.Any(m => m.Key.Equals("ENO", StringComparison.OrdinalIgnoreCase)))
			{
				// ENO without an EN input is invalid.
				if (!result.Contains(ImportErrorCode.Error_FbFun_EnEno_Invalid))
				{
					result.Add(ImportErrorCode.Error_FbFun_EnEno_Invalid);
				}
			}

			// Exceeding FbFunMaxParamCount is an error; reaching it exactly is allowed.
			if (FbFunMaxParamCount < inputOutputParamCount)
			{
				if (!result.Contains(ImportErrorCode.Error_FbFun_ParamterCount_Over))
				{
					result.Add(ImportErrorCode.Error_FbFun_ParamterCount_Over);
				}
			}
			#endregion

			#region check input grid
			// Each input grid label must be the studyMethod text followed by a dot; with
			// studyMethod "inst1", inst1.A passes, while other.A is reported as undefined and
			// skipped, using the OUT code for OUT and the MOVE code otherwise.
			foreach (KeyValuePair<string, string> value in inputGridDataType)
			{
				if (!value.Key.StartsWith(studyMethod + ".", StringComparison.OrdinalIgnoreCase))
				{
					if (value.Value.Equals("OUT", StringComparison.OrdinalIgnoreCase))
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out))
						{
							result.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out);
						}

						continue;
					}
					else
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move))
						{
							result.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move);
						}

						continue;
					}
				}

				// The member after the prefix must be a declared input, e.g. inst1.A yields A; an
				// undeclared member is reported but still reaches the type check, which finds no
				// type and does nothing.
				string labelName = value.Key.Substring(studyMethod.Length + 1);
				if (!inputParam.Any(m => m.Key.Equals(labelName)))
				{
					if (value.Value.Equals("OUT", StringComparison.OrdinalIgnoreCase))
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out))
						{
							result.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Out);
						}
					}
					else
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move))
						{
							result.Add(ImportErrorCode.Error_FbFun_InputParam_Undefined_Label_Move);
						}
					}
				}

				// The allowed types are the list stored for the grid instruction in
				// FbFunInstruction, compared case-insensitively.
				List<string> operatorGroup = FbFunInstruction.FirstOrDefault(m => (m.Key.ToUpper(GXW3CultureInfo.CurrentCulture) == value.Value.ToUpper(GXW3CultureInfo.CurrentCulture))).Value;
				string labelType = inputParam.FirstOrDefault(m => m.Key.Equals(labelName)).Value;
				if (labelType != null)
				{
					if (!operatorGroup.Any(m => (m.ToUpper(GXW3CultureInfo.CurrentCulture) == labelType.ToUpper(GXW3CultureInfo.CurrentCulture))))
					{
						// A type outside that list is an error, except under MOVE, which tolerates
						// it unless it is one of SystemLabelType.
						if (!value.Value.Equals("MOVE", StringComparison.OrdinalIgnoreCase) || SystemLabelType.Any(m => (m.ToUpper(GXW3CultureInfo.CurrentCulture) == labelType.ToUpper(GXW3CultureInfo.CurrentCulture))))
						{
							if (!result.Contains(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport))
							{
								result.Add(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport);
							}
						}
					}
				}
			}
			#endregion

			#region check output grid
			// Output grid labels get the same prefix, member and type checks against outputParam,
			// with LD instead of OUT choosing the undefined-label code.
			foreach (KeyValuePair<string, string> value in outputGridDataType)
			{
				if (!value.Key.StartsWith(studyMethod + ".", StringComparison.OrdinalIgnoreCase))
				{
					if (value.Value.Equals("LD", StringComparison.OrdinalIgnoreCase))
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
						{
							result.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
						}
					}
					else
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move))
						{
							result.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move);
						}
					}

					continue;
				}

				// E.g. inst1.B yields B, which must be a declared output.
				string labelName = value.Key.Substring(studyMethod.Length + 1);
				if (!outputParam.Any(m => m.Key.Equals(labelName)))
				{
					if (value.Value.Equals("LD", StringComparison.OrdinalIgnoreCase))
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld))
						{
							result.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld);
						}
					}
					else
					{
						if (!result.Contains(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move))
						{
							result.Add(ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move);
						}
					}
				}

				// As for inputs, MOVE tolerates a type missing from the instruction's list unless
				// it is a system label type.
				List<string> operatorGroup = FbFunInstruction.FirstOrDefault(m => (m.Key.ToUpper(GXW3CultureInfo.CurrentCulture) == value.Value.ToUpper(GXW3CultureInfo.CurrentCulture))).Value;
				string labelType = outputParam.FirstOrDefault(m => m.Key.Equals(labelName)).Value;
				if (labelType != null)
				{
					if (!operatorGroup.Any(m => (m.ToUpper(GXW3CultureInfo.CurrentCulture) == labelType.ToUpper(GXW3CultureInfo.CurrentCulture))))
					{
						if (!value.Value.Equals("MOVE", StringComparison.OrdinalIgnoreCase) || SystemLabelType.Any(m => (m.ToUpper(GXW3CultureInfo.CurrentCulture) == labelType.ToUpper(GXW3CultureInfo.CurrentCulture))))
						{
							if (!result.Contains(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport))
							{
								result.Add(ImportErrorCode.Error_FbFun_Label_DataType_Unsupport);
							}
						}
					}
				}
			}
			#endregion

			// Codes appear in order of first detection: per-line errors from the pass, then
			// circular reference, name, EN/ENO, count and grid label checks.
			return result;
		}
	}
}
