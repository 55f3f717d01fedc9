using System.Runtime.InteropServices;
using Calvira.Viewndow.WinAPI.Enums;

namespace Calvira.Viewndow.WinAPI.Structs
{
    /// <summary>
    /// KBDLLHOOKSTRUCT. Only its leading key code is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct LowLevelKeyboardHookData
    {
        public VirtualKeys keyCode;
    }

    /// <summary>
    /// WINDOWINFO, 60 bytes, of which the size and the extended style are used.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 60)]
    internal struct WindowsInfo
    {
        [FieldOffset(0)]
        public uint Size;

        [FieldOffset(40)]
        public ExtendedWindowStyles ExtendedStyle;
    }
}
