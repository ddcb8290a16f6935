/*
 * Turns the VAR_GLOBAL and VAR_GLOBAL CONSTANT blocks of a text export into GlobalVariable
 * objects. Import reads lines through the base-class reader and tracks whether it is inside a
 * block. It splits each declaration line into a name, an optional AT address, a required type and
 * an optional initial value. It then attaches structured-type members, converts addresses through
 * SetAddress, and collects comments, remarks and the DTV flag. Two static counters number the
 * variables across calls until ResetLineIndex is called. Import returns at the first line outside
 * a block that is not a block header, after stepping the reader back so the caller sees that line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
	class GlobalVariableImport : ImportCommon
	{
		/// <summary>
		/// A name ends at a space or a colon, so it stops before either " AT " or the type
		/// separator.
		/// </summary>
		protected static readonly char[] GlobalVarNameDelimiters = new char[] { ' ', ':' };
		/// <summary>
		/// The address part is recognised only when this text, spaces included, follows the name
		/// directly.
		/// </summary>
		protected static readonly string GlobalVarAddressPrefix = " AT ";
		/// <summary>
		/// The address ends at the colon, so the type prefix check that follows starts at that
		/// colon.
		/// </summary>
		protected static readonly char[] GlobalVarAddressDelimiters = new char[] { ':' };
		/// <summary>
		/// Types listed here never get unnamed member slots from an address, even when the project
		/// does not know them as structured types.
		/// </summary>
		protected static readonly string[] simpleTypes = new string[] { "BOOL", "INT", "DINT", "WORD", "DWORD", "REAL", "TIME" };

		/// <summary>
		/// These counters are static, so their values carry over between instances and between
		/// Import calls. Non-DTV globals count here starting at 1, and DTV globals count separately
		/// in lineDtvIndex.
		/// </summary>
		private static int lineIndex = 1;
		private static int lineDtvIndex = 1;

		/// <summary>
		/// Call this before importing a new source so both numbering sequences restart at 1.
		/// </summary>
		public static void ResetLineIndex()
		{
			lineIndex = 1;
			lineDtvIndex = 1;
		}

		/// <summary>
		/// Returns the continue flag. It is true when the method stopped at a non-header line, and
		/// false as soon as a reading or comment call returns false. Variables are appended to
		/// globals in source order.
		/// </summary>
		public bool Import(IList<GlobalVariable> globals)
		{
			SetProgressLoggerMainType(ProjectElementType.GVL);

			bool continueImport = true;
			string line = GetCurrentLine();

			VariableClassType classType = VariableClassType.Unknown;

			while (continueImport)
			{
				switch (classType)
				{
					case VariableClassType.Unknown:
						if (line == "VAR_GLOBAL")
						{
							classType = VariableClassType.VAR_GLOBAL;
						}
						else if (line == "VAR_GLOBAL CONSTANT")
						{
							classType = VariableClassType.VAR_GLOBAL_CONSTANT;
						}
						else
						{
							// Stepping back leaves this unrelated line for the next importer to
							// read.
							DecreaseLineIndex();
							return continueImport;
						}
						break;
					default:
						// END_VAR only returns to the header state, so several global blocks can
						// follow one another in a single call.
						if (line == "END_VAR")
						{
							classType = VariableClassType.Unknown;
						}
						else
						{
							SetProgressLoggerSubName(lineIndex.ToString());

							// The position is taken before the comment reads below move the reader
							// past this line.
							int linePosition = GetCurrentLineIndex();
							string name = string.Empty;
							string addressSpec = string.Empty;
							string type = string.Empty;
							string initial = string.Empty;

							int pos = default(int);
							// Parsing starts at position 0. Each GetDeclarationPart call returns
							// the position where the next part begins.
							bool isValid = ImportCommon.GetDeclarationPart(line, pos, GlobalVarNameDelimiters, out name, out pos, true);

							// 存在しないかもしれない AT []
							if (isValid && (pos <= (line.Length - GlobalVarAddressPrefix.Length)) && (line.Substring(pos, GlobalVarAddressPrefix.Length) == GlobalVarAddressPrefix))
							{
								pos += GlobalVarAddressPrefix.Length;
								isValid = ImportCommon.GetDeclarationPart(line, pos, GlobalVarAddressDelimiters, out addressSpec, out pos, true);
							}
							// The type is mandatory: if the type prefix is missing, or too few
							// characters remain for it, the declaration is rejected. The length
							// check keeps Substring inside the line.
							if (isValid && (pos <= (line.Length - ImportCommon.VarTypePrefix.Length)) && (line.Substring(pos, ImportCommon.VarTypePrefix.Length) == ImportCommon.VarTypePrefix))
							{
								pos += ImportCommon.VarTypePrefix.Length;
								isValid = ImportCommon.GetDeclarationPart(line, pos, ImportCommon.VarTypeDelimiters, out type, out pos, true);
							}
							else
							{
								isValid = false;
							}

							// 初期値は存在しないかもしれない
							if (isValid && (pos <= (line.Length - ImportCommon.VarInitPrefix.Length)) && (line.Substring(pos, ImportCommon.VarInitPrefix.Length) == ImportCommon.VarInitPrefix))
							{
								pos += ImportCommon.VarInitPrefix.Length;
								isValid = ImportCommon.GetDeclarationPart(line, pos, ImportCommon.VarInitDelimiters, out initial, out pos, true);
							}

							if (isValid)
							{
								GlobalVariable globalVariable = new GlobalVariable()
								{
									ClassType = classType,
									Name = name,
									LinePosition = linePosition,
								};

								// This sets globalVariable.Type, which the structured-type lookup
								// below depends on.
								SetVariableTypeAndInitial(globalVariable, type, initial, false);

								StructuredDataType sdt;
								// For a type known to the project, one SdtMember is made per
								// declared member, in order. SetAddress can then pair addresses
								// with members by index.
								if (ImportCommon.Project.SDTs.TryGetValue(globalVariable.Type, out sdt))
								{
									globalVariable.IsSdtType = true;
									IList<Variable> parts = sdt.Members;
									if (parts.Count > 0)
									{
										for (int i = 0; i < parts.Count; i++)
										{
											globalVariable.SdtMembers.Add(new SdtMember(parts[i].Name));
										}
									}
								}
								else if (!string.IsNullOrEmpty(addressSpec) && !simpleTypes.Contains(globalVariable.Type))
								{
									// A non-simple type with an address but no project definition
									// is treated as structured, except types starting with STRING
									// and carrying a parenthesis. Non-array types get one unnamed
									// member per comma-separated address: "a,b,c" has two commas,
									// so three members. Array types get none, because their
									// address goes to SdtArrayInfo.
									if (globalVariable.Type.StartsWith("STRING") && globalVariable.Type.IndexOf('(') > -1)
									{ }
									else
									{
										globalVariable.IsSdtType = true;

										if (!globalVariable.IsArrayType)
										{
											for (int i = 0; i <= addressSpec.Count(c => c.Equals(',')); i++)
											{
												globalVariable.SdtMembers.Add(new SdtMember(""));
											}
										}
									}
								}

								// This runs after IsSdtType is settled, because SetAddress chooses
								// its layout from that flag.
								if (!string.IsNullOrWhiteSpace(addressSpec))
								{
									SetAddress(globalVariable, addressSpec);
								}

								// The comment lines come first, then the remark lines that carry
								// the remark prefix.
								continueImport = GetComment(globalVariable.Comment, false, null);

								if (continueImport)
								{
									continueImport = GetComment(globalVariable.Remark, false, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_REMARK_1_PREFIX));

									if (globalVariable.Remark.Any())
									{
										// This scans the remarks from the end for the last
										// non-empty line ending in Remark2Mark and strips the mark
										// from it. Every later non-empty line moves to Remark2,
										// and empty ones are dropped. Example: with five remarks
										// and the mark on the third, Remark keeps three lines and
										// Remark2 gets the non-empty ones among lines four and
										// five.
										for (int i = globalVariable.Remark.Count - 1; i >= 0; i--)
										{
											if (!string.IsNullOrEmpty(globalVariable.Remark[i]) && ImportCommon.Remark2Mark == globalVariable.Remark[i][globalVariable.Remark[i].Length - 1])
											{
												globalVariable.Remark[i] = globalVariable.Remark[i].Remove(globalVariable.Remark[i].Length - 1);
												#region bug #2566, change to remarks to other line

												// The loop reuses i and does not increment it,
												// because RemoveAt shifts the next line into
												// position i.
												for (i = i + 1; i < globalVariable.Remark.Count; )
												{
													if (!string.IsNullOrEmpty(globalVariable.Remark[i]))
													{
														globalVariable.Remark2.Add(globalVariable.Remark[i]);
														globalVariable.Remark.RemoveAt(i);
													}
													else
													{
														globalVariable.Remark.RemoveAt(i);
													}
												}
												#endregion
												// Leaves the backward scan, since i now points past
												// the end of the list.
												break;
											}
										}
									}
								}

								if (continueImport)
								{
									// 変数がDTVであるかどうか確認
									if (globalVariable.Comment.Any() && globalVariable.Comment[0].StartsWith(ImportCommon.DtvMark))
									{
										// The marker line is removed so it does not stay as
										// comment text, and the jump data is renamed to the DTV
										// number this variable is about to receive.
										globalVariable.DTV = true;
										globalVariable.Comment.RemoveAt(0);
										ChangeGvlJumpDataToDtvGvlJumpData(lineDtvIndex.ToString());
									}

									// Post-increment means the first variable of each kind gets 1.
									// DTV and non-DTV variables are numbered independently.
									globalVariable.LineIndex = globalVariable.DTV ? lineDtvIndex++ : lineIndex++;

									globals.Add(globalVariable);
								}
								else
								{
									// 既存のジャンプ情報を削除します
									RemoveJumpInfo();
								}
							}
							else
							{
								// 既存のジャンプ情報を削除します
								RemoveJumpInfo();

								// 変数表記が不正であることを通知する
								SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_GVAR_UNSUPPORTED_DECLARATION_3));

								bool isComment;
								// Skips the comment lines after the rejected declaration. A second
								// skip runs only when the first one reports that it met a comment,
								// and reading stops if either skip returns false.
								if (continueImport = SkipComment(out isComment, false)) if (isComment) continueImport = SkipComment(false);
							}
						}
						break;
				}

				// The next line is read only while importing continues; otherwise the loop exits
				// with false.
				if (continueImport) continueImport = GetNextLine(out line, true, false); else break;
			}
			return continueImport;
		}

		/// <summary>
		/// Handles three layouts: a structured array gets exactly five separated fields (word
		/// address, word offset, use-bit flag, bit address, bit offset), a structured non-array
		/// gets one address per member by index, and any other variable takes the whole text. An
		/// address that converts as IEC is normalised to MELSEC form; any other address is kept as
		/// written and a warning names the variable.
		/// </summary>
		public void SetAddress(GlobalVariable variable, string addressSpec)
		{
			if (variable.IsSdtType)
			{
				string[] addresses = addressSpec.Split(GlobalDutAddressSeparator, StringSplitOptions.None);

				if (variable.IsArrayType)
				{
					// Any other field count leaves SdtArrayInfo untouched, and no warning is
					// given.
					if (addresses.Count() == 5)
					{
						if (addresses[0] != string.Empty)
						{
							bool isIEC;
							int value;
							string melsecAddress = DeviceConverter.ConvertIecToMelsec(addresses[0], ImportCommon.CpuType, out isIEC);
							if (isIEC)
							{
								melsecAddress = DeviceConverter.ConvertMelsecAddress(melsecAddress, ImportCommon.CpuType);
								variable.SdtArrayInfo.WordAddress = melsecAddress;
							}
							else
							{
								variable.SdtArrayInfo.WordAddress = addresses[0];
								// bug #23739対策
								SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_GVAR_ERR_MSG_1), variable.Name));
							}
							// A non-numeric word offset is stored as -1.
							if (int.TryParse(addresses[1], out value)) variable.SdtArrayInfo.WordOffset = Convert.ToInt16(addresses[1]);
							else variable.SdtArrayInfo.WordOffset = -1;

						}

						// Only the exact text "TRUE" turns bit use on. The bit address and offset
						// are read only when bit use is off.
						variable.SdtArrayInfo.UseBit = addresses[2] == "TRUE" ? true : false;

						if (variable.SdtArrayInfo.UseBit == false && addresses[3] != string.Empty)
						{
							bool isIEC;
							int value;
							string melsecAddress = DeviceConverter.ConvertIecToMelsec(addresses[3], ImportCommon.CpuType, out isIEC);
							if (isIEC)
							{
								melsecAddress = DeviceConverter.ConvertMelsecAddress(melsecAddress, ImportCommon.CpuType);
								variable.SdtArrayInfo.BitAddress = melsecAddress;
							}
							else
							{
								variable.SdtArrayInfo.BitAddress = addresses[3];
								// bug #23739対策
								SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_GVAR_ERR_MSG_1), variable.Name));
							}
							if (int.TryParse(addresses[4], out value)) variable.SdtArrayInfo.BitOffset = Convert.ToInt16(addresses[4]);
							else variable.SdtArrayInfo.BitOffset = -1;

						}

					}
				}
				else
				{
					// Addresses pair with members by index up to the shorter list. For example,
					// three addresses and two members use only the first two. An empty entry
					// leaves that member's addresses unset.
					for (int i = Math.Min(addresses.Count(), variable.SdtMembers.Count()), j = 0; j < i; j++)
					{
						string iecAddress = addresses[j];
						if (string.IsNullOrEmpty(iecAddress) == false)
						{
							bool isIEC;
							string melsecAddress = DeviceConverter.ConvertIecToMelsec(iecAddress, ImportCommon.CpuType, out isIEC);
							if (isIEC)
							{
								melsecAddress = DeviceConverter.ConvertMelsecAddress(melsecAddress, ImportCommon.CpuType);
								variable.SdtMembers[j].IECAddr = iecAddress;
								variable.SdtMembers[j].MELSECAddr = melsecAddress;
							}
							else
							{
								variable.SdtMembers[j].IECAddr = iecAddress;
								variable.SdtMembers[j].MELSECAddr = iecAddress;
								// bug #23739対策
								SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_GVAR_ERR_MSG_1), variable.Name));
							}
						}
					}
				}
			}
			else
			{
				// IECAddr always keeps the raw text; MELSECAddr falls back to it when conversion
				// does not recognise an IEC address.
				variable.IECAddr = addressSpec;
				bool isIEC;
				string melsecAddress = DeviceConverter.ConvertIecToMelsec(variable.IECAddr, ImportCommon.CpuType, out isIEC);
				if (isIEC)
				{
					melsecAddress = DeviceConverter.ConvertMelsecAddress(melsecAddress, ImportCommon.CpuType);
					variable.MELSECAddr = melsecAddress;
				}
				else
				{
					variable.MELSECAddr = variable.IECAddr;
					// bug #23739対策
					SetProcessStatus(LogType.Warning, string.Format(StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_GVAR_ERR_MSG_1), variable.Name));

				}

			}
		}
	}
}
