// The ST front end's interface (in no part; 126's STFrontEndBase implements it), with the members
// the ladder front end (123) calls for the inline ST blocks of a ladder body.
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST
{
    /// <summary>ST front end: translation and syntax check of ST bodies and inline ST blocks.</summary>
    public interface ISTFrontEnd
    {
        /// <summary>Translates the inline ST block istId; tells whether errors or warnings arose.</summary>
        bool TranslateIst(ulong istId, out bool hasErr, out bool hasWarning);

        /// <summary>Checks the syntax of the body bodyId.</summary>
        bool SyntaxCheck(ulong bodyId);
    }
}
