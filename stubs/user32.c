/*
 * Stand-in for Windows' user32.dll on Linux, where Mono loads it as libuser32.dll.so in place of
 * the real one. It holds only what the program calls, plus keybd_event and SetForegroundWindow,
 * through which input and the foreground window are given to it. On Windows the real user32 is
 * used.
 */
#include <stdint.h>

#define WM_KEYDOWN 0x100
#define WM_KEYUP 0x101
#define WM_SYSKEYDOWN 0x104
#define WM_SYSKEYUP 0x105
#define KEYEVENTF_KEYUP 0x2
#define WS_EX_TOPMOST 0x8
#define HWND_TOPMOST ((intptr_t)-1)
#define HWND_NOTOPMOST ((intptr_t)-2)
#define MAX_HOOKS 16
#define MAX_WINDOWS 64

typedef intptr_t (*HOOKPROC)(int code, intptr_t wParam, intptr_t lParam);

typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT;

typedef struct { int32_t left, top, right, bottom; } RECT;

typedef struct {
    uint32_t cbSize;
    RECT rcWindow, rcClient;
    uint32_t dwStyle, dwExStyle, dwWindowStatus, cxWindowBorders, cyWindowBorders;
    uint16_t atomWindowType, wCreatorVersion;
} WINDOWINFO;

/* Installed hooks, oldest first; a slot's handle is its index plus one. */
static HOOKPROC hooks[MAX_HOOKS];
static unsigned char keys[256];
static intptr_t windows[MAX_WINDOWS];
static int topmost[MAX_WINDOWS];
static intptr_t foreground;

intptr_t SetWindowsHookEx(int idHook, HOOKPROC proc, intptr_t hmod, uint32_t threadId)
{
    for (int i = 0; i < MAX_HOOKS; i++)
        if (!hooks[i]) { hooks[i] = proc; return i + 1; }
    return 0;
}

int UnhookWindowsHookEx(intptr_t hhk)
{
    if (hhk < 1 || hhk > MAX_HOOKS || !hooks[hhk - 1]) return 0;
    hooks[hhk - 1] = 0;
    return 1;
}

/* Calls the next older hook below slot `from`, as Windows runs the newest hook first. */
static intptr_t call_from(intptr_t from, int code, intptr_t wParam, intptr_t lParam)
{
    for (intptr_t i = from - 1; i >= 0; i--)
        if (hooks[i]) return hooks[i](code, wParam, lParam);
    return 0;
}

intptr_t CallNextHookEx(intptr_t hhk, int code, intptr_t wParam, intptr_t lParam)
{
    return call_from(hhk - 1, code, wParam, lParam);
}

static int down(int vk, int left, int right)
{
    return keys[vk] || keys[left] || keys[right];
}

int16_t GetKeyState(int vk)
{
    int pressed = vk == 0x10 ? down(0x10, 0xA0, 0xA1)
                : vk == 0x11 ? down(0x11, 0xA2, 0xA3)
                : vk == 0x12 ? down(0x12, 0xA4, 0xA5)
                : keys[vk & 0xFF];
    return pressed ? (int16_t)0x8000 : 0;
}

/* The hooks see the event before the key state changes, as on Windows. */
void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
    int up = dwFlags & KEYEVENTF_KEYUP;
    int sys = GetKeyState(0x12) || (!up && (bVk == 0x12 || bVk == 0xA4 || bVk == 0xA5));
    KBDLLHOOKSTRUCT data = { bVk, bScan, up ? 0x80 : 0, 0, dwExtraInfo };
    intptr_t message = up ? (sys ? WM_SYSKEYUP : WM_KEYUP) : (sys ? WM_SYSKEYDOWN : WM_KEYDOWN);
    call_from(MAX_HOOKS, 0, message, (intptr_t)&data);
    keys[bVk] = !up;
}

/* The slot that holds hwnd, taking a free one when asked to; none for the null window. */
static int slot(intptr_t hwnd, int add)
{
    if (!hwnd) return -1;
    for (int i = 0; i < MAX_WINDOWS; i++)
        if (windows[i] == hwnd) return i;
    for (int i = 0; add && i < MAX_WINDOWS; i++)
        if (!windows[i]) { windows[i] = hwnd; return i; }
    return -1;
}

int GetWindowInfo(intptr_t hwnd, WINDOWINFO *info)
{
    int i = slot(hwnd, 0);
    info->dwExStyle = i >= 0 && topmost[i] ? WS_EX_TOPMOST : 0;
    return 1;
}

int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, uint32_t flags)
{
    int i = slot(hwnd, 1);
    if (i >= 0 && (after == HWND_TOPMOST || after == HWND_NOTOPMOST))
        topmost[i] = after == HWND_TOPMOST;
    return 1;
}

intptr_t GetForegroundWindow(void)
{
    return foreground;
}

int SetForegroundWindow(intptr_t hwnd)
{
    foreground = hwnd;
    return 1;
}
