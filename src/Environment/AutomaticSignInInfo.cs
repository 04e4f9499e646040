using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Class to hold Automatic SignIn Info
    /// </summary>
    [ProgId("Elnerex.Library.AutomaticSignInInfo")]
    [GuidAttribute("AE6AE88C-9929-4a01-9645-7498BB351007")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AutomaticSignInInfo : IAutomaticSignInInfo
    {
        private bool _automaticSignIn;

        /// <summary>
        /// COM creation through the ProgId needs this parameterless constructor. Automatic sign-in
        /// starts as false until the property is set.
        /// </summary>
        public AutomaticSignInInfo()
            : this(false)
        {
        }

        /// <summary>
        /// Class to hold the Automatic SignIn Info
        /// </summary>
        public AutomaticSignInInfo(bool automaticSignIn)
        {
            // .NET callers can set the status in one step here. COM clients cannot pass
            // constructor arguments.
            _automaticSignIn = automaticSignIn;
        }

        /// <summary>
        /// Gets or sets the Automatic SignIn status
        /// </summary>
        public bool AutomaticSignIn
        {
            get
            {
                return _automaticSignIn;
            }
            set
            {
                _automaticSignIn = value;
            }
        }
    }
}
