using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the Video information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class VideoInfo
    {
        #region Constructors
        public VideoInfo()
        {
            _displays = null;
        }

        public VideoInfo(List<Display> displays)
        {
            _displays = new List<Display>(displays);
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Will not throw any exceptions, since logging must
        /// be non-intrusive and fault tolerant.
        /// </summary>
        public void Initialize()
        {
            _displays = new List<Display>();

            foreach (Screen s in Screen.AllScreens)
            {
                Rectangle bounds = s.Bounds;
                _displays.Add(new Display(
                    new BoundsInfo(bounds.X, bounds.Y, bounds.Width, bounds.Height),
                    s.BitsPerPixel, s.Primary));
            }
        }
        #endregion Methods

        #region Properties
        public List<Display> Displays
        {
            get { return _displays; }
            set { _displays = value; }
        }
        #endregion Properties

        #region Private Members
        private List<Display> _displays;
        #endregion Private Members
    }
}
