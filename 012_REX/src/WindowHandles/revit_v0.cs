using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowHandles
{
    /// <summary>
    /// Ownver window handle structure
    /// </summary>
    internal struct WindowHandle : IWin32Window
    {
        // Constants
        /// <summary>
        /// Number of characters
        /// </summary>
        const Int32 Max = 256;

        #region Variables
        /// <summary>
        /// Raw window handle. It is kept as given, and nothing here checks that it is valid or
        /// still alive.
        /// </summary>
        private IntPtr m_handle;
        #endregion

        #region Public Interface

        /// <summary>
        /// Get Win32 Class name
        /// </summary>
        [DllImport("user32.dll")]
        private static extern Int32 GetClassName(
            IntPtr hWnd,
            [Out]StringBuilder classname,
            Int32 namelength);

        /// <summary>
        /// Owner window constuctor
        /// </summary>
        public WindowHandle(IntPtr handle)
        {
            m_handle = handle;
        }

        /// <summary>
        /// Get Win32 Class name
        /// </summary>
        public string ClassName()
        {
            // The buffer capacity and the limit passed to GetClassName must both be Max, or the
            // native call could write past the buffer.
            StringBuilder cname = new StringBuilder(WindowHandle.Max);
            // GetClassName returns the number of characters copied, excluding the terminator. It
            // returns 0 on failure, which gives an empty string.
            Int32 length = GetClassName(m_handle, cname, WindowHandle.Max);
            // Trims to the returned length so that unused buffer space is not included.
            return cname.ToString(0, length);
        }

        #endregion

        #region IWin32Window Members

        /// <summary>
        /// Window handle
        /// </summary>
        public IntPtr Handle
        {
            get { return m_handle; }
        }

        /// <summary>
        /// Cast to operator 
        /// </summary>
        static public implicit operator IntPtr(WindowHandle winHandle)
        {
            // Lets a WindowHandle be passed wherever an IntPtr is expected, without reading Handle
            // explicitly.
            return winHandle.Handle;
        }
        #endregion
    }
}

namespace AttributeNames
{
    /// <summary>
    /// The class contains all parameters for attributes
    /// </summary>
    internal static class AttributeNames2
    {
        /// <summary>
        /// String identifier for connection of style
        /// </summary>
        internal const string StyleAttribute = "SELROZO_ATT_STYLE";

		/// <summary>
		/// Description of points
		/// </summary>
        internal const string DescTextAttribute = "SELROZO_ATT_DESC_TEXT";

        internal const string PointAttribute = "SELROZO_ATT_POINT";

        internal const string TabletPositionAttribute = "SELROZO_ATT_TABLETPOSITION";

        internal const string DescPolarCoordAttribute = "SELROZO_ATT_DESCPOLARCOORD";

        internal const string SingleCoteAttribute = "SELROZO_ATT_SINGLE_COTE";

        internal const string CoteIgnoreMoveAttribute = "SELROZO_ATT_COTE_IGNORE_MOVE";

        internal const string SectionMarkTextAttribute = "SELROZO_ATT_SECTION_MARK_TEXT";

		internal const string SectionMarkAttribute = "SELROZO_ATT_SECTION_MARK";

        internal const string PointerAttribute = "SELROZO_ATT_POINTER";

        internal const string SectionDescAttribute = "SELROZO_ATT_SECTION_DESC";

        /// <summary>
        /// Attribute to the coordinates on a table
        /// </summary>
        internal const string TabletPointAttribute = "SELROZO_ATT_TABLETPOINT";

        /// <summary>
        /// Attribute to the second coordinates
        /// </summary>
        internal const string TabletPointSecondAttribute = "SELROZO_ATT_TABLETPOINT_SECOND";
    }
}
