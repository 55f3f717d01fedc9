/*
 * Wraps a native window handle and exposes its always-on-top state as a property, read from the
 * extended style and changed through the window's Z-order.
 */
using System.Runtime.InteropServices;
using Calvira.Viewndow.WinAPI;
using Calvira.Viewndow.WinAPI.Enums;
using Calvira.Viewndow.WinAPI.Structs;

namespace Calvira.Viewndow.Core
{
    internal class Window
    {
        private readonly nint handle;

        public Window(nint handle)
        {
            this.handle = handle;
        }

        public bool TopMost { get => GetWindowTopMost(); set => SetWindowTopMost(value); }

        private bool GetWindowTopMost()
        {
            // GetWindowInfo needs the structure's size filled in before the call.
            var info = new WindowsInfo
            {
                Size = (uint)Marshal.SizeOf(typeof(WindowsInfo))
            };

            _ = User32.GetWindowInfo(handle, ref info);
            return info.ExtendedStyle.HasFlag(ExtendedWindowStyles.TopMost);
        }

        private void SetWindowTopMost(bool topmost)
        {
            var target = topmost
                ? WindowPositions.TopMost
                : WindowPositions.NoTopMost;

            // NoSize and NoMove make the zero position and size arguments ignored, so only the
            // Z-order changes.
            _ = User32.SetWindowPos(handle, target, 0, 0, 0, 0,
                WindowPositionFlags.NoSize | WindowPositionFlags.NoMove);
        }
    }
}
