/*
 * Sequential interop struct: the constructor sets dwSize to its marshalled size and dwICC to the
 * given flags.
 */
using System.Runtime.InteropServices;

namespace daltavik.Controls.Win32.Struct
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct INITCOMMONCONTROLSEX
    {
        internal int dwSize;

        internal int dwICC;

        internal INITCOMMONCONTROLSEX(int flags)
        {
            dwSize = Marshal.SizeOf(typeof(INITCOMMONCONTROLSEX));
            dwICC = flags;
        }
    }
}
