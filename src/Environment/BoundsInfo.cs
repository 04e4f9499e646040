/*
 * Holds a rectangle's position and size as four plain integers. VideoInfo.Initialize creates one
 * for each screen from its Screen.Bounds.
 */
using System;

namespace Elnerex.UsageLog.Client.Environment
{
    /// <summary>
    /// Manages the Video Display Bounds information that is tracked and logged. 
    /// This class is used to serialize and deserialize XML data.
    /// </summary>
    public class BoundsInfo
    {
        #region Constructors
        /// <summary>
        /// Chains to the four-argument constructor, so a default instance is a zero-sized rectangle
        /// at the origin.
        /// </summary>
        public BoundsInfo()
            : this(0, 0, 0, 0)
        {
        }

        /// <summary>
        /// Stores the values exactly as given with no checks, so negative coordinates or sizes are
        /// kept as they are.
        /// </summary>
        public BoundsInfo(int x, int y, int width, int height)
        {
            _x = x;
            _y = y;
            _width = width;
            _height = height;
        }
        #endregion Constructors

        #region Public Members
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }
        #endregion Public Members

        #region Private Members
        /// <summary>
        /// These fields back the public properties one-to-one.
        /// </summary>
        private int _x;
        private int _y;
        private int _width;
        private int _height;
        #endregion Private Members
    }
}
