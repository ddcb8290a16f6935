namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// The value encoder of the SQLite block storage. SQLite keeps text as it is given, and the
    /// quotes of a literal are doubled by BlockStorage.Quote afterwards, so values pass unchanged.
    /// </summary>
    public static class SQLiteEncoder
    {
        public static string Encode(string s)
        {
            return s;
        }
    }
}
