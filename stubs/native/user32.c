/* Stand-in for the user32.dll entries the agent (belrinex.exe) calls, on X11: Mono lacks them.
   FindWindow looks up a top-level window by title, RegisterWindowMessage gives each name one id in
   0xC000-0xFFFF, Get/SetWindowLong keep a value per window and index.
   SendMessage has no Windows message queue to post to here and answers 0; ReleaseCapture holds no capture. */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <stdint.h>
#include <string.h>

static Window find_window(Display *d, Window w, const char *title)
{
    char *name = NULL;
    Window found = 0, root, parent, *kids = NULL;
    unsigned int n = 0, i;
    if (XFetchName(d, w, &name) && name) {
        if (strcmp(name, title) == 0) found = w;
        XFree(name);
    }
    if (!found && XQueryTree(d, w, &root, &parent, &kids, &n)) {
        for (i = 0; i < n && !found; i++) found = find_window(d, kids[i], title);
        if (kids) XFree(kids);
    }
    return found;
}

intptr_t FindWindow(const char *className, const char *windowName)
{
    Display *d;
    Window w = 0;
    if (!windowName || !(d = XOpenDisplay(NULL))) return 0;
    w = find_window(d, DefaultRootWindow(d), windowName);
    XCloseDisplay(d);
    return (intptr_t)w;
}

unsigned int RegisterWindowMessage(const char *name)
{
    unsigned int h = 5381;
    while (name && *name) h = h * 33 + (unsigned char)*name++;
    return 0xC000 + h % 0x4000;
}

int SendMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

#define SLOTS 64
static struct { intptr_t hWnd; int index; int value; } longs[SLOTS];

int GetWindowLong(intptr_t hWnd, int index)
{
    int i;
    for (i = 0; i < SLOTS; i++)
        if (longs[i].hWnd == hWnd && longs[i].index == index) return longs[i].value;
    return 0;
}

int SetWindowLong(intptr_t hWnd, int index, int value)
{
    int i, old = GetWindowLong(hWnd, index);
    for (i = 0; i < SLOTS; i++)
        if ((longs[i].hWnd == hWnd && longs[i].index == index) || longs[i].hWnd == 0) {
            longs[i].hWnd = hWnd; longs[i].index = index; longs[i].value = value;
            break;
        }
    return old;
}

int ReleaseCapture(void)
{
    return 1;
}
