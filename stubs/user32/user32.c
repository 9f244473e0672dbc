/*
 * Stand-in for the parts of Windows' user32.dll that WinSC calls, for Mono on Linux under X11.
 * Built with gcc against libX11 as libuser32.so, which Mono finds beside WinSC.exe.
 *
 * RegisterHotKey grabs the key on the root window through a display connection of its own; a
 * thread waits for the key and posts WM_HOTKEY to the registered window. Mono's X11 driver turns
 * a ClientMessage of the atom "_SWF_PostMessageAtom" into a message posted to that window.
 * GetForegroundWindow gives the focused top-level window, GetWindowRect its place on the screen.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>
#include <string.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 0x0001
#define MOD_CONTROL 0x0002
#define MOD_SHIFT 0x0004
#define VK_SNAPSHOT 0x2C
#define MAX_KEYS 16

typedef struct { long hwnd; int id; unsigned mods, vk, state; KeyCode code; } hotkey;
typedef struct { int left, top, right, bottom; } RECT;

static hotkey keys[MAX_KEYS];
static int nkeys;
static Display *dpy;
static Atom post_atom;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int (*old_handler)(Display *, XErrorEvent *);
static int failed;

/* Num Lock and Caps Lock must not stop a hotkey, so each key is grabbed with all four of them. */
static const unsigned locks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int on_error(Display *d, XErrorEvent *e)
{
    if (d != dpy)
        return old_handler(d, e);
    failed = 1;
    return 0;
}

/* Errors such as BadAccess (a key grabbed by another program) or BadWindow come back as a
   failure instead of ending the program. */
static void begin(void)
{
    pthread_mutex_lock(&lock);
    failed = 0;
    old_handler = XSetErrorHandler(on_error);
}

static int end(void)
{
    XSync(dpy, False);
    XSetErrorHandler(old_handler);
    pthread_mutex_unlock(&lock);
    return !failed;
}

static void *listen_keys(void *unused)
{
    for (;;) {
        struct pollfd p = { ConnectionNumber(dpy), POLLIN, 0 };
        poll(&p, 1, 100);
        pthread_mutex_lock(&lock);
        while (XPending(dpy)) {
            XEvent ev;
            XNextEvent(dpy, &ev);
            for (int i = 0; ev.type == KeyPress && i < nkeys; i++) {
                if (keys[i].code != ev.xkey.keycode || keys[i].state != (ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask)))
                    continue;
                XEvent msg;
                memset(&msg, 0, sizeof msg);
                msg.xclient.type = ClientMessage;
                msg.xclient.window = keys[i].hwnd;
                msg.xclient.message_type = post_atom;
                msg.xclient.format = 32;
                msg.xclient.data.l[0] = keys[i].hwnd;
                msg.xclient.data.l[1] = WM_HOTKEY;
                msg.xclient.data.l[2] = keys[i].id;
                msg.xclient.data.l[3] = (keys[i].vk << 16) | keys[i].mods;
                XSendEvent(dpy, keys[i].hwnd, False, NoEventMask, &msg);
                XFlush(dpy);
            }
        }
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

static int open_display(void)
{
    pthread_mutex_lock(&lock);
    if (dpy == NULL && (dpy = XOpenDisplay(NULL)) != NULL) {
        post_atom = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
        pthread_t thread;
        pthread_create(&thread, NULL, listen_keys, NULL);
    }
    pthread_mutex_unlock(&lock);
    return dpy != NULL;
}

int RegisterHotKey(long hwnd, int id, unsigned mods, unsigned vk)
{
    /* PrintScreen is the only key that WinSC offers. */
    if (vk != VK_SNAPSHOT || nkeys == MAX_KEYS || !open_display())
        return 0;
    hotkey k = { hwnd, id, mods, vk, 0, 0 };
    k.state = (mods & MOD_ALT ? Mod1Mask : 0) | (mods & MOD_CONTROL ? ControlMask : 0) | (mods & MOD_SHIFT ? ShiftMask : 0);
    k.code = XKeysymToKeycode(dpy, XK_Print);
    for (int i = 0; i < nkeys; i++)
        if ((keys[i].code == k.code && keys[i].state == k.state) || (keys[i].hwnd == hwnd && keys[i].id == id))
            return 0;

    begin();
    for (int i = 0; i < 4; i++)
        XGrabKey(dpy, k.code, k.state | locks[i], DefaultRootWindow(dpy), False, GrabModeAsync, GrabModeAsync);
    XSync(dpy, False);
    int ok = !failed;
    if (ok)
        keys[nkeys++] = k;
    else
        for (int i = 0; i < 4; i++)
            XUngrabKey(dpy, k.code, k.state | locks[i], DefaultRootWindow(dpy));
    end();
    return ok;
}

int UnregisterHotKey(long hwnd, int id)
{
    for (int i = 0; dpy != NULL && i < nkeys; i++) {
        if (keys[i].hwnd != hwnd || keys[i].id != id)
            continue;
        begin();
        for (int j = 0; j < 4; j++)
            XUngrabKey(dpy, keys[i].code, keys[i].state | locks[j], DefaultRootWindow(dpy));
        keys[i] = keys[--nkeys];
        end();
        return 1;
    }
    return 0;
}

long GetForegroundWindow(void)
{
    if (!open_display())
        return 0;
    Window w, root = DefaultRootWindow(dpy), parent, *children;
    unsigned n;
    int revert;
    begin();
    XGetInputFocus(dpy, &w, &revert);
    /* With PointerRoot the keyboard follows the pointer: the window under it is in front. */
    if (w == PointerRoot) {
        int x, y;
        XQueryPointer(dpy, root, &parent, &w, &x, &y, &x, &y, &n);
    }
    /* From the focused window up to the one whose parent is the root. */
    while (w != None && w != root && XQueryTree(dpy, w, &root, &parent, &children, &n)) {
        if (children != NULL)
            XFree(children);
        if (parent == root)
            break;
        w = parent;
    }
    if (w == root)
        w = None;
    return end() ? (long)w : 0;
}

int GetWindowRect(long hwnd, RECT *rect)
{
    XWindowAttributes a;
    Window child;
    int x = 0, y = 0;
    if (!open_display())
        return 0;
    begin();
    int ok = XGetWindowAttributes(dpy, hwnd, &a) && XTranslateCoordinates(dpy, hwnd, a.root, 0, 0, &x, &y, &child);
    ok = end() && ok;
    rect->left = x;
    rect->top = y;
    rect->right = x + a.width;
    rect->bottom = y + a.height;
    return ok;
}
