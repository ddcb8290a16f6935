/*
 * Parses a tab-separated label string into an item path and optional extension info, and builds
 * the full path by adding an optional storage member.
 */
using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class LABEL_INFO
    {
        private String szRawStringFromPVD;
		private String szItemPath;
			private String szExtensionInfo;
        public String szStorageMember;

        public String RawStringFromPVD
        {
            get { return szRawStringFromPVD; }
        }

	    public String ExtensionInfo
	    {
            get { return szExtensionInfo; }
	    }

		public String ItemPath
		{
			get
			{
				if (String.IsNullOrEmpty(szStorageMember))
				{
					return szItemPath;
				}
				// With path "A.B" and member "m", returns "A.B.m".
				return szItemPath + "." + szStorageMember;
			}
		}

		public long DataType { get; set; }

		public String DataTypeName { get; set; }
      
        public void SetRawStringFromPVD(String szLabelPath)
		{
            szRawStringFromPVD = szLabelPath;

			// Only the first two tab fields are used: "A.B\tX\tY" gives path "A.B" and extension
			// "X". A null argument throws here, after the raw string is stored.
			var temp = szLabelPath.Split(new[] { '\t' });
			
			szItemPath = temp[0];

			if (1 < temp.Length)
			{
				szExtensionInfo = temp[1];
			}
		}
    }
}
