/*
 * Stand-in for user32.dll (Windows window manager) under Mono: the calls the client and Utils P/Invoke.
 * Under Mono's own Windows Forms there is no Windows window to act on, so each call does nothing and
 * returns what Windows returns when nothing needed doing.
 */
#include <stdint.h>

typedef int BOOL;
typedef void *HWND;
typedef unsigned int UINT;
typedef intptr_t WPARAM, LPARAM, LRESULT;

typedef struct
{
    UINT cbSize;
    HWND hwnd;
    int32_t dwFlags;
    UINT uCount;
    int32_t dwTimeout;
} FLASHWINFO;

/* No sound device: the beep is silent, which Windows also reports as success. */
BOOL MessageBeep(UINT type)
{
    return 1;
}

/* Nothing holds the mouse capture, so releasing it succeeds. */
BOOL ReleaseCapture(void)
{
    return 1;
}

/* A window procedure returns 0 for a message it has processed (WM_NCLBUTTONDOWN, TVM_SETEXTENDEDSTYLE). */
LRESULT SendMessage(HWND hWnd, UINT msg, WPARAM wParam, LPARAM lParam)
{
    return 0;
}

/* Returns the state before the call: no caption was drawn active by flashing. */
BOOL FlashWindowEx(FLASHWINFO *pfwi)
{
    return 0;
}

/* A window that exists is taken as shown. */
BOOL IsWindowVisible(HWND hWnd)
{
    return hWnd != 0;
}

/* No window is ever minimized by this window manager. */
BOOL IsIconic(HWND hWnd)
{
    return 0;
}

/* Windows returns NULL when no window is in the foreground. */
HWND GetForegroundWindow(void)
{
    return 0;
}
