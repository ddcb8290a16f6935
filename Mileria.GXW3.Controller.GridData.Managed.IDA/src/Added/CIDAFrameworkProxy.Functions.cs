// The proxy's framework calls, which this part's decompiled files do not hold (its callers in 236
// use them): each hands its function id and argument table to the framework engine and returns the
// engine's result code.
using Mileria.GXW3.Controller.GridData.Native.IDA.IDAFramework;

namespace Mileria.GXW3.Controller.GridData.Managed.IDA.IDAFramework
{
    public partial class CIDAFrameworkProxy
    {
        private readonly IDAFrameworkEngine m_engine = new IDAFrameworkEngine();

        private Result Call(IDAFrameworkEngine.Kind kind, int functionId, CArguments args)
        {
            return (Result) m_engine.Call(kind, functionId, args);
        }

        public Result Initialize(FunctionId_Initialize eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Initialize, (int) eId, args); }
        public Result Terminate(FunctionId_Terminate eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Terminate, (int) eId, args); }
        public Result Check(FunctionId_Check eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Check, (int) eId, args); }
        public Result Create(FunctionId_Create eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Create, (int) eId, args); }
        public Result Get(FunctionId_Get eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Get, (int) eId, args); }
        public Result Edit(FunctionId_Edit eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Edit, (int) eId, args); }
        public Result Update(FunctionId_Update eId, CArguments args) { return Call(IDAFrameworkEngine.Kind.Update, (int) eId, args); }
    }
}
