namespace MemoryOperation.Impl
{
    /// <summary>
    /// The memory operation controller implementation's name for its results (243's memory
    /// capacity dialog returns and compares them): SUCCESS is 0, like the proxy's answers.
    /// </summary>
    public class MemoryOperationController
    {
        public enum RETURN_CODE : uint
        {
            SUCCESS,
            FAILED,
            BEING_EXECUTED,
            STOP_PLC_WRITE,
        }
    }
}
