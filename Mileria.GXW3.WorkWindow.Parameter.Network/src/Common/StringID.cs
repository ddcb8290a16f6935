/*
 * Gives this part of the partial StringID class a public parameterless constructor with an empty
 * body.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
        public StringID()
        {
        }
    }
}
