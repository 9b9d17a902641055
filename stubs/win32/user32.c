/* Stand-in for the Windows user32.dll entry points that flickfetch.exe, download.exe and update.exe
 * import, built as libuser32.dll.so beside them so Mono loads it. Nothing here reaches a window:
 * every call gives a neutral result, messages are not delivered and global hotkeys are refused. */
#include <stdint.h>

typedef struct { int32_t x, y; } POINT;

void *WindowFromPoint(POINT pt) { return 0; }
intptr_t SendMessage(void *hwnd, int32_t msg, intptr_t wparam, intptr_t lparam) { return 0; }
int32_t PostMessage(void *hwnd, int32_t msg, intptr_t wparam, intptr_t lparam) { return 0; }
int32_t PostMessageA(void *hwnd, int32_t msg, int32_t wparam, int32_t lparam) { return 0; }
int32_t GetScrollPos(void *hwnd, int32_t bar) { return 0; }
int32_t SetScrollPos(void *hwnd, int32_t bar, int32_t pos, int32_t redraw) { return 0; }
int32_t GetScrollRange(void *hwnd, int32_t bar, int32_t *min, int32_t *max) { *min = 0; *max = 0; return 0; }
int32_t LockWindowUpdate(void *hwnd) { return 0; }
int32_t SetWindowPos(void *hwnd, int32_t after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags) { return 0; }
void *GetForegroundWindow(void) { return 0; }
uint32_t GetWindowThreadProcessId(void *hwnd, int32_t *pid) { if (pid) *pid = 0; return 0; }
void *SetClipboardViewer(void *hwnd) { return 0; }
int32_t ChangeClipboardChain(void *remove, void *next) { return 0; }
int32_t RegisterHotKey(void *hwnd, int32_t id, uint32_t mods, uint32_t vk) { return 0; }
int32_t UnregisterHotKey(void *hwnd, int32_t id) { return 0; }

/* Windows gives each registered name one number from 0xC000 to 0xFFFF; this computes one from the
 * name (UTF-16), so both programs get the same number and it never equals a system message. */
uint32_t RegisterWindowMessage(const uint16_t *name)
{
    uint32_t h = 5381;
    while (*name) h = h * 33 + *name++;
    return 0xC000 + h % 0x4000;
}
uint32_t RegisterWindowMessageW(const uint16_t *name) { return RegisterWindowMessage(name); }
