namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// How printed lines that are too long are broken.
    /// </summary>
    public enum PrintWordWrapType
    {
        None,
        Character,
        Token,
        Word,
        // The print setting the ST window names (wrap with the continued rows numbered): a new
        // member at the end.
        Numbering
    }
}
