using System;

namespace Calvira.Viewndow.WinAPI.Enums
{
    internal enum WindowsHooks
    {
        LowLevelKeyboard = 13
    }

    internal enum VirtualKeys
    {
        Shift = 0x10,
        Control = 0x11,
        Menu = 0x12
    }

    [Flags]
    internal enum VirtualKeyStates : ushort
    {
        Down = 0x8000
    }

    [Flags]
    internal enum ExtendedWindowStyles : uint
    {
        TopMost = 0x8
    }

    /// <summary>
    /// The special insert-after handles of SetWindowPos. A handle is pointer-sized, which an enum
    /// cannot be, so these are constants.
    /// </summary>
    internal static class WindowPositions
    {
        public const nint TopMost = -1;
        public const nint NoTopMost = -2;
    }

    [Flags]
    internal enum WindowPositionFlags : uint
    {
        NoSize = 0x1,
        NoMove = 0x2
    }
}
