using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
        /// The global variable.
        /// </summary>
    public class GlobalVariable : Variable
    {
        /// <summary>
        /// Gets or sets the type of the class data.
        /// </summary>
        /// <value>
        /// The type of the class data.
        /// </value>
        public VariableClassType ClassType { get; set; }

        /// <summary>
        /// Gets or sets the IEC addr.
        /// </summary>
        /// <value>
        /// The IEC addr.
        /// </value>
        public string IECAddr { get; set; }

        /// <summary>
        /// Gets or sets the MELSEC addr.
        /// </summary>
        /// <value>
        /// The MELSEC addr.
        /// </value>
        public string MELSECAddr { get; set; }

        /// <summary>
        /// Gets or sets the remark.
        /// </summary>
        /// <value>
        /// The remark.
        /// </value>
        public IList<string> Remark { get; set; }

        /// <summary>
        /// Gets or sets the remark2.
        /// </summary>
        /// <value>
        /// The remark2.
        /// </value>
        public IList<string> Remark2 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is DTV.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is DTV; otherwise, <c>false</c>.
        /// </value>
        public bool DTV { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is SDT type.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is SDT type; otherwise, <c>false</c>.
        /// </value>
        public bool IsSdtType { get; set; }

        /// <summary>
        /// Gets or sets the SDT array info.
        /// </summary>
        /// <value>
        /// The SDT array info.
        /// </value>
        public SdtArrayInfo SdtArrayInfo { get; set; }

        /// <summary>
        /// Gets or sets the SDT members.
        /// </summary>
        /// <value>
        /// The SDT members.
        /// </value>
        public IList<SdtMember> SdtMembers { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalVariable"/> class.
        /// </summary>
        public GlobalVariable()
        {
            // All list and info members are created up front, so import code can fill them in
            // without null checks.
            this.Remark = new List<string>();
            this.Remark2 = new List<string>();
            this.DTV = false;
            this.SdtArrayInfo = new SdtArrayInfo();
            this.SdtMembers = new List<SdtMember>();
            // Empty means the variable has no AT address. The MELSEC address is filled in only
            // after conversion.
            this.IECAddr = string.Empty;
            this.MELSECAddr = string.Empty;
        }
    }
}
