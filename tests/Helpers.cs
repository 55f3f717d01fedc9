using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calvira.Viewndow.Tests
{
    /// <summary>
    /// Keystrokes: system-wide ones through user32's keybd_event, and ones delivered to a control
    /// of a form.
    /// </summary>
    internal static class Keyboard
    {
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte key, byte scan, uint flags, nint extra);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(nint window);

        /// <summary>
        /// Presses the keys in order, then releases them in reverse order.
        /// </summary>
        public static void Press(params Keys[] keys)
        {
            Down(keys);
            Up(keys.Reverse().ToArray());
        }

        public static void Down(params Keys[] keys)
        {
            foreach (var key in keys) keybd_event((byte)key, 0, 0, 0);
        }

        public static void Up(params Keys[] keys)
        {
            foreach (var key in keys) keybd_event((byte)key, 0, 2, 0);
        }

        /// <summary>
        /// Delivers a key release with no modifiers held as a WM_KEYUP message to the control.
        /// </summary>
        public static void KeyUp(Control control, Keys key)
        {
            var message = Message.Create(control.Handle, 0x101, (nint)key, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { message });
        }

        /// <summary>
        /// Raises the form's KeyUp for a combination released while its modifiers are held.
        /// </summary>
        public static void Release(Form form, Keys keyData)
        {
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(keyData) });
        }
    }

    internal static class ControlExtensions
    {
        public static T Find<T>(this Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
