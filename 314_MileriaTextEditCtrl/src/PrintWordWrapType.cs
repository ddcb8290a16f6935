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
        Word
    }
}
