/*
 * Watches keystrokes system-wide through a low-level keyboard hook and raises Clicked when the
 * configured key combination is released. The constructor installs the hook. ProcessKeyboardEvent
 * compares each key release with the stored Keys value, checking the key code and the live Alt,
 * Ctrl and Shift states. Dispose or the finalizer removes the hook once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Calvira.Viewndow.WinAPI;
using Calvira.Viewndow.WinAPI.Enums;
using Calvira.Viewndow.WinAPI.Structs;

namespace Calvira.Viewndow.Core
{
    internal class Hotkey : IDisposable
    {
        private bool disposed;

        /// <summary>
        /// Kept in a field so the delegate handed to native code stays reachable while the hook is
        /// installed; a local would let the garbage collector free it.
        /// </summary>
        private readonly User32.HookProc? keyboardCallback;
        private readonly nint keyboardHook;
        private readonly Keys hotkey;

        public event EventHandler? Clicked;

        public Hotkey(Keys hotkey)
        {
            this.hotkey = hotkey;

            keyboardCallback = ProcessKeyboardEvent;
            keyboardHook = User32.SetWindowsHookEx(WindowsHooks.LowLevelKeyboard,
                keyboardCallback, 0, 0);
        }

        ~Hotkey() => Dispose(false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                _ = User32.UnhookWindowsHookEx(keyboardHook);
                disposed = true;
            }
        }

        // [HANDLER]
        // Process keyboard event

        private nint ProcessKeyboardEvent(int code, nint wParam, nint lParam)
        {
            // Only key-up and system key-up messages are examined, so the event fires on release;
            // negative codes are passed on unexamined.
            if (code >= 0 && (wParam == 0x101 || wParam == 0x105))
            {
                var hookData = Marshal.PtrToStructure<LowLevelKeyboardHookData>(lParam);
                if (IsHotkey(hookData.keyCode)) OnClicked();
            }

            // Always forwarded so other applications still receive the keystroke.
            return User32.CallNextHookEx(keyboardHook, code, wParam, lParam);
        }

        // [METHODS]
        // Is hotkey
        // Match code, alt, ctrl and shift

        private bool IsHotkey(VirtualKeys key)
        {
            return MatchHotkeyCode(key) && MatchHotkeyAlt() &&
                MatchHotkeyCtrl() && MatchHotkeyShift();
        }

        private bool MatchHotkeyCode(VirtualKeys key)
        {
            return (int)(hotkey & Keys.KeyCode) == (int)key;
        }

        private bool MatchHotkeyAlt()
        {
            // Each modifier must match both ways: for Ctrl+F, releasing F while Shift is also held
            // is not a match.
            return hotkey.HasFlag(Keys.Alt) == (User32.GetKeyState(VirtualKeys.Menu)
                .HasFlag(VirtualKeyStates.Down));
        }

        private bool MatchHotkeyCtrl()
        {
            return hotkey.HasFlag(Keys.Control) == (User32.GetKeyState(VirtualKeys.Control)
                .HasFlag(VirtualKeyStates.Down));
        }

        private bool MatchHotkeyShift()
        {
            return hotkey.HasFlag(Keys.Shift) == (User32.GetKeyState(VirtualKeys.Shift)
                .HasFlag(VirtualKeyStates.Down));
        }

        // [EVENT]
        // Fire clicked

        private void OnClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
