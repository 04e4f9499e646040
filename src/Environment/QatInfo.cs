/*
 * Holds a QAT's contents as a string array. Both SetContents and the Contents setter replace the
 * stored reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Contains QAT information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    [Guid("B815DF48-B59D-4ba2-9DE2-5ECAC7754851")]
    [ProgId("Elnerex.Library.QatInfo")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QatInfo : IQatInfo
    {
        #region Constructors
        /// <summary>
        /// The public constructor chains to the private one with null, so Contents is null until
        /// set. The array-taking constructor can be called only from inside this class.
        /// </summary>
        public QatInfo()
            : this(null)
        {
        }

        private QatInfo(string[] contents)
        {
            _contents = contents;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Stores the caller's array itself, not a copy, so later edits to that array change what
        /// this object reports.
        /// </summary>
        public void SetContents(string[] contents)
        {
            _contents = contents;
        }
        #endregion Methods

        #region Properties
        public string[] Contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        #endregion Properties

        #region Private Members
        private string[] _contents;
        #endregion Private Members
    }
}
