/*
 * Reads structured type definitions line by line up to END_TYPE and adds each one to the given
 * dictionary under its name. A line ending in a colon starts a type; its comment is read, then a
 * STRUCT line, then member lines up to END_STRUCT;. Each member is split into name, type and
 * initial value with the shared declaration helpers. A duplicate name or a line without the colon
 * logs an error and skips ahead to END_STRUCT;, and any failed read ends the loop and returns
 * false.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public class DutImport : ImportCommon
    {
        /// <summary>
        /// The member name stops at the first ; or :.
        /// </summary>
        protected static readonly char[] DutNameDelimiters =
        {
            ';', ':'
        };

        public bool Import(IDictionary<string, StructuredDataType> SDTs)
        {
            SetProgressLoggerMainType(ProjectElementType.DUT);
            bool success = true;
            string line;
            while (success && (success = GetNextLine(out line)) && line != "END_TYPE")
            {
                StructuredDataType structuredType = new StructuredDataType();
                SetProgressLoggerMainName(Singleton<StringResource>.Instance.GetString(GXW3StringID.Common_NewValue));

                // Taken before any further reads, so the type records the position of its name
                // line.
                structuredType.LinePosition = GetCurrentLineIndex();

                if (line.EndsWith(":"))
                {
                    structuredType.Name = line.Substring(0, line.Length - 1);
                    SetProgressLoggerMainName(structuredType.Name);
                    // Names already present in SDTs are rejected, so the first definition of a
                    // name is kept.
                    if (SDTs.ContainsKey(structuredType.Name))
                    {
                        SetDoNotCheckElement();
                        string error = Singleton<StringResource>.Instance.GetString(GXW3StringID.Controller_ProjectImporter_GidProgConvert_SDTImport_Duplicate_Description);
                        SetProcessStatus(LogType.Error, error);

                        success = SkipToLine("END_STRUCT;", out line, false, false);
                    }
                    else
                    {
                        SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.Common_Comment));
                        success = GetComment(structuredType.Comment, false);

                        SetProgressLoggerSubName(Singleton<StringResource>.Instance.GetString(GXW3StringID.Common_Type));
                        if (success)
                        {
                            success = GetNextLine(out line);
                        }

                        // If the line after the comment is not STRUCT, no members are read and the
                        // type is still added with no members, as long as reading succeeded.
                        if (success && line == "STRUCT")
                        {
                            // Numbers the accepted members from 1 and labels progress; it advances
                            // only when a member is added.
                            int varIndex = 1;
                            while (success && (success = GetNextLine(out line)) && line != "END_STRUCT;")
                            {
                                SetProgressLoggerSubName(varIndex.ToString());

                                int linePos = GetCurrentLineIndex();

                                string name = string.Empty;
                                string type = string.Empty;
                                string initial = string.Empty;

                                int pos = 0;
                                // The name runs from the start of the line to the first delimiter,
                                // and pos is moved past it.
                                bool membersFound = GetDeclarationPart(line, pos, DutNameDelimiters, out name, out pos, true);

                                // The length check keeps Substring inside the line. When the type
                                // prefix is absent, membersFound stays true and the member keeps
                                // only its name.
                                if (membersFound
                                    && pos <= line.Length - VarTypePrefix.Length
                                    && line.Substring(pos, VarTypePrefix.Length) == VarTypePrefix)
                                {
                                    pos += VarTypePrefix.Length;
                                    membersFound = GetDeclarationPart(line, pos, VarTypeDelimiters, out type, out pos, true);

                                    if (membersFound
                                        && pos <= line.Length - VarInitPrefix.Length
                                        && line.Substring(pos, VarInitPrefix.Length) == VarInitPrefix)
                                    {
                                        pos += VarInitPrefix.Length;
                                        membersFound = GetDeclarationPart(line, pos, VarInitDelimiters, out initial, out pos, true);
                                    }
                                }

                                if (membersFound)
                                {
                                    Variable member = new Variable();
                                    member.Name = name;
                                    member.LinePosition = linePos;
                                    // A blank type skips SetVariableTypeAndInitial, so a member
                                    // declared with only a name is added without a type.
                                    if (!string.IsNullOrWhiteSpace(type))
                                    {
                                        SetVariableTypeAndInitial(member, type, initial, true);
                                    }

                                    // The member is added only if its trailing comment is read;
                                    // otherwise success is false and both loops stop.
                                    success = GetComment(member.Comment, false);
                                    if (success)
                                    {
                                        member.LineIndex = varIndex;
                                        varIndex++;

                                        // add variable member
                                        structuredType.Members.Add(member);
                                    }
                                    else
                                    {
                                        RemoveJumpInfo();
                                    }
                                }
                                else
                                {
                                    RemoveJumpInfo();
                                    SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.Controller_ProjectImporter_GidProgConvert_SDTImport_Invalid_Description));
                                    // An unparseable member line logs an error and its comment is
                                    // skipped, so parsing resumes at the next line and the type
                                    // can still be added without that member.
                                    success = SkipComment(false);
                                }
                            }
                        }

                        // add DUT
                        if (success)
                        {
                            // The name was checked against SDTs above, so Add does not meet an
                            // existing key here.
                            SDTs.Add(structuredType.Name, structuredType);
                        }
                    }
                }
                else
                {
                    SetDoNotCheckElement();
                    SetProcessStatus(LogType.Error, Singleton<StringResource>.Instance.GetString(GXW3StringID.Controller_ProjectImporter_GidProgConvert_SDTImport_Name_Description));
                    success = SkipToLine("END_STRUCT;", out line, false, false); 
                }
            }

            return success;
        }
    }
}
