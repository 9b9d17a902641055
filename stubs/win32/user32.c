/* Stand-in for the Windows user32.dll entry points that flickfetch.exe, download.exe and update.exe
 * import, built as libuser32.dll.so beside them so Mono loads it. SendMessage and PostMessage deliver
 * window messages between the programs through the X server: an X ClientMessage of type
 * _SWF_PostMessageAtom sent to a form's window (its Handle is the X window id) reaches the form's
 * WndProc in the program that owns it; HWND_BROADCAST (0xffff) sends it to the form of every
 * top-level window. Only 32 bits of each value travel. WM_COPYDATA's structure and string are copied
 * into a ring of slots in shared memory that every process loading this library maps at one fixed
 * address, so the receiver reads them at the lParam it is given. The receiver must therefore have
 * loaded the library before a message comes: flickfetch does at start (FormMain's WndProc reads
 * NativeMethods.WM_SHOWME, registered here), download.exe with its first report to flickfetch, which
 * is also how flickfetch learns its window. PostMessageA (a program scrolling its own text box) and
 * everything else give neutral results, and global hotkeys are refused. */
#include <X11/Xlib.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

#define WM_COPYDATA 0x4A
#define HWND_BROADCAST 0xffff
#define SLOTS 256
#define SLOT_SIZE 8192

typedef struct { int32_t x, y; } POINT;
typedef struct { intptr_t dwData; int32_t cbData; char *lpData; } COPYDATASTRUCT;
struct ring { uint32_t next; _Alignas(64) char slot[SLOTS][SLOT_SIZE]; };

static struct ring *ring;
static int failed;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int note_error(Display *display, XErrorEvent *error) { failed = 1; return 0; }

__attribute__((constructor)) static void map_ring(void)
{
    int fd = shm_open("/flickfetch-window-messages", O_RDWR | O_CREAT, 0600);
    if (fd < 0)
        return;
    if (ftruncate(fd, sizeof(struct ring)) == 0) {
        void *at = mmap((void *)0x5a000000, sizeof(struct ring), PROT_READ | PROT_WRITE,
                        MAP_SHARED | MAP_FIXED_NOREPLACE, fd, 0);
        if (at == (void *)0x5a000000)
            ring = at;
    }
    close(fd);
}

static void send_to(Display *display, Window window, uintptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = window;
    ev.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = (long)wparam;
    ev.xclient.data.l[3] = (long)lparam;
    XSendEvent(display, window, False, NoEventMask, &ev);
}

/* Sends to one window, or to the form (only child) of each top-level window for HWND_BROADCAST.
 * A window that no longer exists fails the call, as on Windows, instead of ending the program. */
static int deliver(uintptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    pthread_mutex_lock(&lock);
    XErrorHandler before = XSetErrorHandler(note_error);
    failed = 0;
    if (hwnd == HWND_BROADCAST) {
        Window root, parent, *tops = NULL, *children = NULL;
        unsigned int ntops = 0, nchildren = 0;
        XQueryTree(display, DefaultRootWindow(display), &root, &parent, &tops, &ntops);
        for (unsigned int i = 0; i < ntops; i++) {
            if (XQueryTree(display, tops[i], &root, &parent, &children, &nchildren) && nchildren == 1)
                send_to(display, children[0], children[0], msg, wparam, lparam);
            if (children)
                XFree(children);
            children = NULL;
        }
        if (tops)
            XFree(tops);
    }
    else
        send_to(display, (Window)hwnd, hwnd, msg, wparam, lparam);
    XSync(display, False);
    int sent = !failed;
    XSetErrorHandler(before);
    pthread_mutex_unlock(&lock);
    XCloseDisplay(display);
    return sent;
}

/* hwnd and wparam may come as 32-bit ints (MessageHelper), so only their low 32 bits are read. */
intptr_t SendMessage(uintptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    hwnd &= 0xffffffff;
    wparam = (int32_t)wparam;
    if (msg == WM_COPYDATA) {
        const COPYDATASTRUCT *data = (const COPYDATASTRUCT *)lparam;
        if (!ring || !data)
            return 0;
        char *slot = ring->slot[__atomic_fetch_add(&ring->next, 1, __ATOMIC_RELAXED) % SLOTS];
        COPYDATASTRUCT *copy = (COPYDATASTRUCT *)slot;
        size_t room = SLOT_SIZE - sizeof *copy;
        size_t size = data->lpData ? strnlen(data->lpData, room - 1) : 0;
        *copy = *data;
        copy->lpData = slot + sizeof *copy;
        memcpy(copy->lpData, data->lpData ? data->lpData : "", size);
        copy->lpData[size] = 0;
        lparam = (intptr_t)copy;
    }
    deliver(hwnd, msg, wparam, lparam);
    return 0;
}
int32_t PostMessage(uintptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    return deliver(hwnd & 0xffffffff, msg, (int32_t)wparam, lparam);
}
void *WindowFromPoint(POINT pt) { return 0; }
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
