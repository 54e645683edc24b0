/*
 * Mirrors the Win32 notification header, with its fields in native declaration order so the struct
 * can be marshalled to and from window messages.
 */
using System;
using daltavik.Controls.Win32.Const;

namespace daltavik.Controls.Win32.Struct
{
    internal  struct NMHDR
    {
        internal IntPtr hwndFrom;

        internal IntPtr idFrom;

        internal int code;

        internal NMHDR(int flag)
        {
            hwndFrom = IntPtr.Zero;
            idFrom = IntPtr.Zero;
            code = 0;
        }
    }
}
