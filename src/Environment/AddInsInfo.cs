using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
	#region interface IAddInsInfo

	/// <summary>
	/// COM Visible interface for AddInInfo
	/// </summary>
    [GuidAttribute("34EB13E9-1B6A-4fc8-A6D8-27241A3FAADF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAddInsInfo
    {
        void SetAddIns(string[] addIns);
        string[] AddIns { get; set; }
    }

	#endregion 

	/// <summary>
	/// Class to hold AddIn Info
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("C6511FD5-8A11-4377-AF88-350DA266FFBC")]
    [ProgId("Elnerex.Library.AddInsInfo")]
    public class AddInsInfo : IAddInsInfo
    {
        private string[] _addIns;

        /// <summary>
        /// COM creation through the ProgId needs a public parameterless constructor. It leaves the
        /// list null, so readers of AddIns must handle null.
        /// </summary>
        public AddInsInfo(): this(null)
        {
        }

        private AddInsInfo(string[] addIns)
        {
            _addIns = addIns;
        }

		/// <summary>
		/// Setter for active plugins
		/// </summary>
		/// <param name="addIns">array of plugin names</param>
		public void SetAddIns(string[] addIns)
        {
            // The array is kept as passed, not copied, so later element changes by the caller show
            // through AddIns. Null is accepted.
            _addIns = addIns;
        }

		/// <summary>
		/// Gets or sets the active addins
		/// </summary>
		public string[] AddIns
        {
            get
            {
                return _addIns;
            }
            set
            {
                _addIns = value;
            }
        }
    }
}
