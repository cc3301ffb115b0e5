using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MIS
{
    public static class TShellIcon
    {
        /// <summary>
        /// Field order and fixed string lengths set the marshalled layout that shell32 fills in.
        /// Its size is passed as cbSizeFileInfo, so any change here changes what the call writes.
        /// </summary>
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// SHGFI_LARGEICON is 0, so it cannot be tested for. A large icon is simply what you get
        /// when SHGFI_SMALLICON is absent.
        /// </summary>
        [Flags]
        public enum SHGetFileInfoConstants : uint
        {
            SHGFI_ICON = 0x000000100,     // get icon
            SHGFI_DISPLAYNAME = 0x000000200,     // get display name
            SHGFI_TYPENAME = 0x000000400,     // get type name
            SHGFI_ATTRIBUTES = 0x000000800,     // get attributes
            SHGFI_ICONLOCATION = 0x000001000,     // get icon location
            SHGFI_EXETYPE = 0x000002000,     // return exe type
            SHGFI_SYSICONINDEX = 0x000004000,     // get system icon index
            SHGFI_LINKOVERLAY = 0x000008000,     // put a link overlay on icon
            SHGFI_SELECTED = 0x000010000,     // show icon in selected state
            SHGFI_ATTR_SPECIFIED = 0x000020000,     // get only specified attributes
            SHGFI_LARGEICON = 0x000000000,     // get large icon
            SHGFI_SMALLICON = 0x000000001,     // get small icon
            SHGFI_OPENICON = 0x000000002,     // get open icon
            SHGFI_SHELLICONSIZE = 0x000000004,     // get shell size icon
            SHGFI_PIDL = 0x000000008,     // pszPath is a pidl
            SHGFI_USEFILEATTRIBUTES = 0x000000010,     // use passed dwFileAttribute
            SHGFI_ADDOVERLAYS = 0x000000020,     // apply the appropriate overlays
            SHGFI_OVERLAYINDEX = 0x000000040,     // Get the index of the overlay
        }

        public static class Win32
        {
            public const UInt32 SHGFI_ICON = 0x100;
            public const UInt32 SHGFI_LARGEICON = 0x0; // 'Large icon
            public const UInt32 SHGFI_SMALLICON = 0x1; // 'Small icon

            [DllImport("shell32.dll")]
            public static extern IntPtr SHGetFileInfo(string pszPath,
                                          uint dwFileAttributes,
                                          ref SHFILEINFO psfi,
                                          uint cbSizeFileInfo,
                                          SHGetFileInfoConstants uFlags);

            [DllImport("user32.dll")]
            public static extern bool DestroyIcon(IntPtr hIcon);
        }
        
        /// <summary>
        /// Returns the shell's small icon for the path, or null if any step throws. Without
        /// SHGFI_USEFILEATTRIBUTES the zero attribute is ignored and the shell inspects the file
        /// itself.
        /// </summary>
        public static Icon GetSmallIcon(string fileName)
        {
            Icon shellIcon = null;
            try
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                Win32.SHGetFileInfo((fileName), 0, ref shinfo,
                                (uint)Marshal.SizeOf(shinfo),
                                SHGetFileInfoConstants.SHGFI_ICON | SHGetFileInfoConstants.SHGFI_SMALLICON);

                // An icon from FromHandle does not own the shell's handle, so a copy that owns
                // its own is returned and the shell's handle is destroyed.
                shellIcon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
                Win32.DestroyIcon(shinfo.hIcon);

            }
            catch (Exception exp)
            {
                shellIcon = null;
            }
            return shellIcon;
        }
        /// <summary>
        /// Only SHGFI_ICON is passed; since SHGFI_LARGEICON is 0, this asks for the large icon.
        /// Returns null if any step throws.
        /// </summary>
        public static Icon GetLargeIcon(string fileName)
        {
            Icon shellIcon = null;
            try
            {
                SHFILEINFO shinfo = new SHFILEINFO();
                Win32.SHGetFileInfo((fileName), 0, ref shinfo,
                                (uint)Marshal.SizeOf(shinfo),
                                SHGetFileInfoConstants.SHGFI_ICON);

                // A copy is returned and the shell's handle destroyed, as in GetSmallIcon.
                shellIcon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
                Win32.DestroyIcon(shinfo.hIcon);

            }
            catch (Exception exp)
            {
                shellIcon = null;
            }
            return shellIcon;
        }
    }
}
