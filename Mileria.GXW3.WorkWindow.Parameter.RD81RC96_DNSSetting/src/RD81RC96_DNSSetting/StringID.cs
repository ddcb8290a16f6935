/*
 * Maps each text resource of the DNS server setting dialog to a numeric ID cast to GXW3StringID,
 * with the numeric range grouping the entries by purpose.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.RD81RC96_DNSSetting
{
    /// <summary>
    /// Holds only const fields, so each ID is fixed at compile time; each value in this class is
    /// distinct.
    /// </summary>
    class StringID
    {

        // Dialog title
        public const GXW3StringID IDS_DIALOGTITLE = (GXW3StringID)(10000); 

        // Grid label
        public const GXW3StringID IDS_GRIDLABEL_DNSSERVER1ADDRESS = (GXW3StringID)(10001);
        /// <summary>
        /// Server 2 entries sit one above server 1 in each group, e.g. 10001 and 10002 here.
        /// </summary>
        public const GXW3StringID IDS_GRIDLABEL_DNSSERVER2ADDRESS = (GXW3StringID)(10002);

        // Button Label
        public const GXW3StringID IDS_RESETDEFAULTBUTTONLABEL		= (GXW3StringID)(10005); 
        public const GXW3StringID IDS_OKBUTTONLABEL				= (GXW3StringID)(10006); 
        public const GXW3StringID IDS_CANCELBUTTONLABEL			= (GXW3StringID)(10007); 

        // Guidance
        public const GXW3StringID IDS_GUIDANCE_DNSSERVER1ADDRESS      = (GXW3StringID)(10008);
        public const GXW3StringID IDS_GUIDANCE_DNSSERVER2ADDRESS      = (GXW3StringID)(10009); 

        // Error message
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OK					= (GXW3StringID)(20000);
		public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_OVER_RANGE     		= (GXW3StringID)(20001);
        /// <summary>
        /// Error IDs start at 20000; no entry in this class uses 20002 or 20003.
        /// </summary>
        public const GXW3StringID IDS_PARAM_IPADDRESS_ERROR_PASTE					= (GXW3StringID)(20004);

		//IDS_PARAM_IPADDRESS_WORNING
		public const GXW3StringID IDS_PARAM_IPADDRESS_WORNING_DEFAULT_CHANGE		= (GXW3StringID)(20100);
		
		// Input parameter
		public const GXW3StringID IDS_PARAM_INPUT_DNSSERVER1ADDRESS    = (GXW3StringID)(30000);
		/// <summary>
		/// Input IDs start at 30000 and output IDs at 30100, so each server's input and output IDs
		/// differ by 100, e.g. 30001 and 30101.
		/// </summary>
		public const GXW3StringID IDS_PARAM_INPUT_DNSSERVER2ADDRESS    = (GXW3StringID)(30001); 

		//IDS_PARAM_OUTPUT
		public const GXW3StringID IDS_PARAM_OUTPUT_DNSSERVER1ADDRESS   = (GXW3StringID)(30100);
		public const GXW3StringID IDS_PARAM_OUTPUT_DNSSERVER2ADDRESS   = (GXW3StringID)(30101);  
    }
}
