// Stand-in for the GOLD parser engine (engine 5 generation, namespace GOLD), which NuGet does not
// serve: what one call of Parser.Parse reports to its caller.
namespace GOLD
{
    public enum ParseMessage
    {
        TokenRead,
        Reduction,
        Accept,
        NotLoadedError,
        LexicalError,
        SyntaxError,
        GroupError,
        InternalError
    }
}
