namespace Mileria.GXW3.Domain.Managed.Result
{
    /// <summary>
    /// Result codes of reading and writing a program's data. The first commit does not give their
    /// values: SQLiteError is the base the diagram storage adds SQLite's own result code to, the
    /// value its exception names SQLiteErrorCodeException (1792); SystemError is the suite's
    /// system error (1).
    /// </summary>
    public static class PlcReadWrite
    {
        public const int SystemError = 1;
        public const int SQLiteError = 1792;
    }
}
