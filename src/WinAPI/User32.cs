using System.Runtime.InteropServices;
using Calvira.Viewndow.WinAPI.Enums;
using Calvira.Viewndow.WinAPI.Structs;

namespace Calvira.Viewndow.WinAPI
{
    /// <summary>
    /// Declarations of the user32.dll functions the program calls.
    /// </summary>
    internal static class User32
    {
        public delegate nint HookProc(int code, nint wParam, nint lParam);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern nint SetWindowsHookEx(WindowsHooks hookType, HookProc callback, nint module, uint threadId);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnhookWindowsHookEx(nint hook);

        [DllImport("user32.dll")]
        public static extern nint CallNextHookEx(nint hook, int code, nint wParam, nint lParam);

        [DllImport("user32.dll")]
        public static extern VirtualKeyStates GetKeyState(VirtualKeys key);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowInfo(nint window, ref WindowsInfo info);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(nint window, nint insertAfter, int x, int y, int width, int height, WindowPositionFlags flags);

        [DllImport("user32.dll")]
        public static extern nint GetForegroundWindow();
    }
}
