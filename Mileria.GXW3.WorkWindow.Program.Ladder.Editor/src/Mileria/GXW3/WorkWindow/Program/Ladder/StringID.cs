/*
 * Declares one part of the partial StringID class and gives it an empty public constructor.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder
{
    /// <summary>
    /// 文字列ID定義
    /// </summary>
    internal partial class StringID
    {
        public StringID()
        {
        }
    }
}
