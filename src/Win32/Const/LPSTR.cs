/*
 * Holds a shared Win32 sentinel pointer, created once from -1.
 */
using System;

namespace daltavik.Controls.Win32.Const
{
    internal class LPSTR
    {
        public static readonly IntPtr LPSTR_TEXTCALLBACK = new IntPtr(-1);
    }
}
