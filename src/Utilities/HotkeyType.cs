namespace Calvira.Viewndow.Utilities
{
    /// <summary>
    /// Which of the two hotkeys is being recorded.
    /// </summary>
    internal enum HotkeyType
    {
        None,
        Enable,
        Disable
    }
}
