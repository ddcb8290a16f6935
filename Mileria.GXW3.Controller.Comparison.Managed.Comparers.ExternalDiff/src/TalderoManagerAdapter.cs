using System;



namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.ExternalDiff
{
    /// <summary>
    /// Thin adapter that exposes the static TalderoManager operations through an instance interface,
    /// so the service bus can host it with version information.
    /// </summary>
    public class TalderoManagerAdapter : ITalderoManagerAdapter, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        #region Keys to components used by this plug-in
        /// <summary>
        /// Key for the ILDDataComparer interface in the Controller.Comparison.Managed.Comparers.Ladder.Impl library
        /// </summary>
        private const string LdCompareKey = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder.ILDDataComparer";
        /// <summary>
        /// Key for the IStDataComparer interface in the Controller.Comparison.Managed.Comparers.Diagram.Impl library
        /// </summary>
        private const string StCompareKey = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram.IStDataComparer";

        /// <summary>
        /// Key for the IFBDDataComparer interface in the ...Managed.Comparers.FBD.Impl library
        /// </summary>
        private const string FbdCompareKey = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD.IFBDDataComparer";
        #endregion

        /// <summary>
        /// The version of the service instance
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }

        /// <summary>
        /// The lowest supported version of the current host to create/use this service
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }

        /// <summary>
        /// The highest supported version of the current host to create/use this service
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }

        #region members

        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        /// <summary>
        /// Minimum and maximum host versions are both set to -1 in every component.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        #endregion members

        #region public

        #region constructor

        public TalderoManagerAdapter()
        {


        }
        #endregion constructor



        /// <summary>
        /// For closing TALDERO IDE.
        /// </summary>
        public void CloseTaldero()
        {
            Mileria.GXW3.Controller.Comparison.Managed.Comparers.TalderoManager.CloseTaldero();
        }


        /// <summary>
        /// All arguments are forwarded unchanged and in the same order, and TalderoManager's return
        /// code is passed back as is. Keep the parameter order in step with TalderoManager.Verify,
        /// because the many string parameters would still compile if two of them were swapped.
        /// </summary>
        public int Verify(int    caller, 
                           string  sourceProject, 
                           string  sourceProjectPath, 
                           string  soucreDataName, 
                           string  sourceDataNameAddInfo,
                           string  sourceFilePath,
                           string  destinationProject, 
                           string  destinationProjectPath, 
                           string  destinationDataName,
                           string  destinationDataNameAddInfo,
                           string  destinationFilePath,
                           int     dataType,
                           int     function)
        {
            return Mileria.GXW3.Controller.Comparison.Managed.Comparers.TalderoManager.Verify(caller,
                           sourceProject, 
                           sourceProjectPath, 
                           soucreDataName,
                           sourceDataNameAddInfo,
                           sourceFilePath,
                           destinationProject, 
                           destinationProjectPath, 
                           destinationDataName,
                           destinationDataNameAddInfo,
                           destinationFilePath,
                           dataType,
                           function
                                    );
        }


        /// <summary>
        /// Reduced form of Verify that compares two files by path only, without project or
        /// data-name information.
        /// </summary>
        public int SimpleVerify(int    caller,
                                string sourceFilePath,
                                string destinationFilePath,
                                int    dataType)
        {
            return Mileria.GXW3.Controller.Comparison.Managed.Comparers.TalderoManager.SimpleVerify(caller,
                                sourceFilePath,
                                destinationFilePath,
                                dataType);
        }

        /// <summary>
        /// ‘O–ÊƒEƒCƒ“ƒhƒE‚Éƒgƒ‰ƒCBŽÀs
        /// </summary>
        public bool SetForegroundTaldero()
        {
            return Mileria.GXW3.Controller.Comparison.Managed.Comparers.TalderoManager.SetForegroundTaldero();
        }

        /// <summary>
        /// “¯ˆêBody‚ÌLD‘¤‚ÆFB‘¤‚Ì¶‡§Œäƒrƒbƒg‚ð”»’è‚·‚é
        /// </summary>
        /// <returns>
        /// ¶‡§Œäƒrƒbƒg‚ª“¯‚¶ƒŒ|[ƒg‚Ì‚Ý{54614:GXW:e2\–ó‚ªˆá‚¤‚©‚©‚»‚Ì‘ÎÛ‚Æ‚Ì“¯ˆê«‚Í”»’ð‚Å‚«‚é‚©}:54614}
        ///  -1: ¶‡§Œäƒrƒbƒg‚ª“¯‚¶ƒŒ|[ƒg‚É‚Í–Œo˜^
        ///   0: ‚»‚êˆÈŠO
        ///   1: ¶‡§Œäƒrƒbƒg‚ª“¯‚¶ƒŒ|[ƒg‚É–Œo˜^Ï
        /// </returns>
        public int GetFunctionBit(ulong srcBodyId)
        {
            return Mileria.GXW3.Controller.Comparison.Managed.Comparers.TalderoManager.GetFunctionBit(srcBodyId);
        }

        #endregion

        #region private
        /// <summary>
        /// Œ»Ý…—•ª‚ÌBody‚ÌƒŠƒ{Œ»Ý…—•ª‚ÌÅIXV‚ðŽæ“¾‚·‚éB
        /// </summary>
        /// <returns>¬Œ÷‚·‚ê‚Îtrue, ¸”s‚·‚ê‚Îfalse </returns>
        public bool GetModificationIsoTime(UInt64 bodyId, out string isoTime)
        {
            // Cleared before anything else so the out parameter has a defined value on every path;
            // callers get an empty string whenever false is returned.
            isoTime = String.Empty;

            Mileria.GXW3.Entity.Managed.Framework.IElement element;

            try
            {
                // The provider is disposed on every exit, including the early return when the
                // element is not found.
                using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    element = entityProvider.FindElement(bodyId);

                    // An unknown body id is reported as failure rather than an exception.
                    if (element == null)
                    {
                        return false;
                    }

                    // ModifiedDate is converted to local time before formatting, so the "zzz"
                    // offset describes the machine running this service. If the stored value's
                    // Kind is already Local, ToLocalTime returns it unchanged; if Kind is
                    // Unspecified, it is treated as UTC.
                    DateTime tempDateTime = element.ModifiedDate;
                    tempDateTime = tempDateTime.ToLocalTime();
                    // Produces an ISO 8601 style stamp with offset, for example
                    // "2020-03-05T14:07:09+09:00". The ":" and "-" separators in the custom format
                    // string follow the current culture, so a culture with other separators would
                    // change the output.
                    isoTime = tempDateTime.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion


    }

}
