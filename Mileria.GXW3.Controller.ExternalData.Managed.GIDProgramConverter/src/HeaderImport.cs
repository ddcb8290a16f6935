/*
 * Turns a program header's local variable blocks (VAR, VAR CONSTANT, VAR_INPUT, VAR_OUTPUT,
 * VAR_IN_OUT) into LocalVariable objects. VAR_EXTERNAL blocks are not imported. Import follows the
 * same header, declaration and END_VAR state loop as the global importer: each line splits into a
 * name, a required type and an optional initial value, then its comments are read. A DTV marker on
 * the first comment line sets the DTV flag and an HNE value. It returns at the first non-header
 * line outside a block, without stepping the reader back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
	public class HeaderImport : ImportCommon
	{
		/// <summary>
		/// Only a colon ends the name, because local declarations have no AT address part.
		/// </summary>
		protected static readonly char[] LocalVarNameDelimiters = new char[] { ':' };

		public bool Import(IList<LocalVariable> header)
		{
			bool continueImport = true;
			string line = GetCurrentLine();
			VariableClassType classType = VariableClassType.Unknown;
			// This counter is local, so numbering restarts at 1 on every call. It counts only
			// variables that are actually added.
			int varIndex = 1;

			while (continueImport)
			{
				switch (classType)
				{
					case VariableClassType.Unknown:
						switch (line)
						{
							case "VAR": classType = VariableClassType.VAR; break;
							case "VAR CONSTANT": classType = VariableClassType.VAR_CONSTANT; break;
							case "VAR_INPUT": classType = VariableClassType.VAR_INPUT; break;
							case "VAR_OUTPUT": classType = VariableClassType.VAR_OUTPUT; break;
							case "VAR_IN_OUT": classType = VariableClassType.VAR_INOUT; break;
							case "VAR_EXTERNAL": classType = VariableClassType.VAR_EXTERNAL; break;
							case "VAR_EXTERNAL CONSTANT": classType = VariableClassType.VAR_EXTERNAL_CONSTANT; break;
						}
						// The reader is not stepped back here, unlike the global importer; the
						// current line stays as last read.
						if (classType == VariableClassType.Unknown) return continueImport;
						break;
					default:
						if (line == "END_VAR")
						{
							classType = VariableClassType.Unknown;
						}
						else if ((VariableClassType.VAR_EXTERNAL == classType) || (VariableClassType.VAR_EXTERNAL_CONSTANT == classType))
						{
							// Declarations in external blocks are not imported; the reader jumps
							// ahead to END_VAR instead.
							continueImport = SkipToLine("END_VAR", out line, true, false);
						}
						else
						{
							SetProgressLoggerSubName(varIndex.ToString());

							int linePosition = GetCurrentLineIndex();
							string name = string.Empty;
							string type = string.Empty;
							string initial = string.Empty;

							int pos = default(int);
							bool isValid = ImportCommon.GetDeclarationPart(line, pos, LocalVarNameDelimiters, out name, out pos, true);

							// A missing type prefix rejects the declaration, just as for globals.
							if (isValid && (pos <= (line.Length - ImportCommon.VarTypePrefix.Length)) && (line.Substring(pos, ImportCommon.VarTypePrefix.Length) == ImportCommon.VarTypePrefix))
							{
								pos += ImportCommon.VarTypePrefix.Length;
								isValid = ImportCommon.GetDeclarationPart(line, pos, ImportCommon.VarTypeDelimiters, out type, out pos, true);
							}
							else
							{
								isValid = false;
							}

							if (isValid && (pos <= (line.Length - ImportCommon.VarInitPrefix.Length)) && (line.Substring(pos, ImportCommon.VarInitPrefix.Length) == ImportCommon.VarInitPrefix))
							{
								pos += ImportCommon.VarInitPrefix.Length;
								isValid = ImportCommon.GetDeclarationPart(line, pos, ImportCommon.VarInitDelimiters, out initial, out pos, true);
							}

							if (isValid)
							{
								LocalVariable localVariable = new LocalVariable()
								{
									ClassType = classType,
									Name = name,
									LinePosition = linePosition,
								};

								SetVariableTypeAndInitial(localVariable, type, initial, false);

								// parse comments
								continueImport = GetComment(localVariable.Comment, false, null);

								if (continueImport)
								{
									// The number is assigned only after the comment read succeeds,
									// so rejected or aborted lines leave gaps nowhere.
									localVariable.LineIndex = varIndex++;

									// Create HNE & DTV Mark if exists on comment
									if (localVariable.Comment.Any() && localVariable.Comment[0].StartsWith(ImportCommon.DtvMark))
									{
										localVariable.DTV = true;
										string hneStr;
										// The HNE is taken from the marker line, so this must run
										// before that line is removed below.
										ReturnHne(localVariable.Comment[0], out hneStr);
										localVariable.HNE = hneStr;
										localVariable.Comment.RemoveAt(0);
									}

									header.Add(localVariable);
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
								SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_GVAR_UNSUPPORTED_DECLARATION_1));

								// After a rejected declaration, its comment lines are skipped; a
								// false result ends the import.
								continueImport = SkipComment(false);
							}
						}
						break;
				}

				// The next line is read only while importing continues.
				if (continueImport) continueImport = GetNextLine(out line, true, false); else break;
			}
			return continueImport;
		}
	}
}
