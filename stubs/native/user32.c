/* Stand-in for the user32.dll entries the agent (belrinex.exe) calls; Mono lacks them. There is no Windows
   window list or message queue here: FindWindow finds no window and SendMessage answers 0.
   RegisterWindowMessage gives each name one id in 0xC000-0xFFFF, Get/SetWindowLong keep a value per window
   and index, ReleaseCapture holds no capture. */
#include <stdint.h>

intptr_t FindWindow(const char *className, const char *windowName)
{
    return 0;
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
