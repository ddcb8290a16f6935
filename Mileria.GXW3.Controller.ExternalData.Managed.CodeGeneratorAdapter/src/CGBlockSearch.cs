/*
 * Holds six mutable int fields, all starting at zero. SearchCircuitBlock takes it by ref as
 * lpstBlkSrch, so an implementation may change the fields or replace the whole object.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter
{
    public class CGBlockSearch
    {
        public CGBlockSearch()
        {
            iStartStep = 0;
            iNextStep = 0;
            iStartMid = 0;
            iNextMid = 0;
            iStStep = 0;
            iPIStStep = 0;
        }
        public int iStartStep;
        public int iNextStep;
        public int iStartMid;
        public int iNextMid;
        public int iStStep;
        public int iPIStStep;
    }
}
