/*
 * Keeps a list of redo command strings for each version number and bounds how many versions it
 * holds: creating one version's list drops the list exactly CommandsMax versions older. A caller
 * must create a version with CreateRedo before AppendRedo can store anything under it.
 * GetRedoCommand hands back the live list for reading.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    /// <summary>
    /// ＢｌｏｃｋＳｔｏｒａｇｅ関連クラス
    /// </summary>
    public partial class BlockStorage
    {
        /// <summary>
        /// バージョンごとのRedoコマンドのバッファ
        /// </summary>
        public class RedoBufferImpl
        {
            private const int CommandsMax = 100;
            /// <summary>
            /// Starts an empty command list for the version and discards any list already stored
            /// under the same number.
            /// </summary>
            internal void CreateRedo(int version)
            {
                if (Commands.ContainsKey(version))
                {
                    Commands.Remove(version);
                }

                // Keeps a sliding window of versions. Creating version 150 removes version 50 if
                // it exists, so with consecutive version numbers no more than CommandsMax lists
                // remain.
                if (Commands.ContainsKey(version - CommandsMax))
                {
                    Commands.Remove(version - CommandsMax);
                }

                Commands.Add(version, new List<string>());
            }

            internal List<string> GetRedoCommand(int version)
            {
                if (Commands.ContainsKey(version))
                {
                    // Returns the stored list itself, so anything the caller adds to it lands in
                    // the buffer.
                    return Commands[version];
                }
                
                // An unknown or already dropped version yields null, which AppendRedo relies on to
                // skip storing.
                return null;
            }

            /// <summary>
            /// Adds a command to the version's list; a version never created (or already dropped)
            /// keeps none.
            /// </summary>
            internal void AppendRedo(int version, string command)
            {
                List<string> commands = GetRedoCommand(version);
                if (commands != null)
                {
                    commands.Add(command);
                }
            }

            internal void ClearRedoCommand()
            {
                Commands.Clear();
            }

            private Dictionary<int, List<string>> Commands = new Dictionary<int, List<string>>();
        }
    }
}
