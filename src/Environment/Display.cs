/*
 * Describes one screen: its bounds, its colour depth and whether it is the primary screen.
 * VideoInfo.Initialize builds one for each entry in Screen.AllScreens.
 */
using System;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the Video Display information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class Display
    {
        #region Constructors
        /// <summary>
        /// A default instance has a null Bounds, so code that reads Bounds.X must allow for a
        /// missing rectangle.
        /// </summary>
        public Display()
            : this(null, 0, false)
        {
        }

        /// <summary>
        /// Keeps a reference to the given BoundsInfo rather than a copy, so later changes to that
        /// object show through Bounds.
        /// </summary>
        public Display(BoundsInfo bounds, int bitsPerPixel, bool primary)
        {
            _boundsInfo = bounds;
            _bitsPerPixel = bitsPerPixel;
            _primary = primary;
        }
        #endregion Constructors

        #region Properties
        public BoundsInfo Bounds
        {
            get { return _boundsInfo; }
            set { _boundsInfo = value; }
        }

        public int BitsPerPixel
        {
            get { return _bitsPerPixel; }
            set { _bitsPerPixel = value; }
        }

        public bool Primary
        {
            get { return _primary; }
            set { _primary = value; }
        }
        #endregion Properties

        #region Private Members
        private BoundsInfo _boundsInfo;
        private int _bitsPerPixel;
        private bool _primary;
        #endregion Private Members
    }
}
