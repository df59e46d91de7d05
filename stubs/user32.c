/*
 * Stand-in for the Windows API on machines without Windows: the few functions of user32.dll and
 * kernel32.dll that src/Win32/Win32.cs imports, answered from the X server that Mono's Windows
 * Forms draws on and from the running process. Mono loads it as libuser32.so beside the exe, and
 * the exe's config maps kernel32.dll to it.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11
 */
#include <stdint.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

#define WM_GETTEXT 0x000D
#define WM_GETTEXTLENGTH 0x000E

static Display *display = NULL;

/* A handle that is no window gives an X error; it is ignored instead of ending the process. */
static int IgnoreError(Display *d, XErrorEvent *e)
{
    return 0;
}

/* Copies at most size - 1 bytes and a terminating zero; returns the bytes copied. */
static int CopyText(const char *text, char *buffer, int size)
{
    int length = text == NULL ? 0 : (int) strlen(text);

    if (buffer == NULL || size <= 0)
        return 0;
    if (length > size - 1)
        length = size - 1;
    memcpy(buffer, text == NULL ? "" : text, length);
    buffer[length] = '\0';
    return length;
}

/* The window's WM_NAME, or where it has none its parent's: Mono names the outer X window of a
 * control, and the control's handle is the inner one. Free the result with XFree. */
static char *FetchName(Window window)
{
    char *name = NULL;
    Window root, parent, *children = NULL;
    unsigned int count;
    XErrorHandler previous;

    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return NULL;

    previous = XSetErrorHandler(IgnoreError);
    if (!XFetchName(display, window, &name) && XQueryTree(display, window, &root, &parent, &children, &count))
        XFetchName(display, parent, &name);
    if (children != NULL)
        XFree(children);
    XSync(display, False);
    XSetErrorHandler(previous);
    return name;
}

/* The class of the window's WM_CLASS, empty where it has none. */
int GetClassName(void *hWnd, char *lpClassName, int nMaxCount)
{
    XClassHint hint = { NULL, NULL };
    XErrorHandler previous;
    int length;

    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return CopyText(NULL, lpClassName, nMaxCount);

    previous = XSetErrorHandler(IgnoreError);
    XGetClassHint(display, (Window) hWnd, &hint);
    XSync(display, False);
    XSetErrorHandler(previous);
    length = CopyText(hint.res_class, lpClassName, nMaxCount);
    if (hint.res_name != NULL)
        XFree(hint.res_name);
    if (hint.res_class != NULL)
        XFree(hint.res_class);
    return length;
}

/* X windows belong to no module instance, so GWL_HINSTANCE gives 0. */
int GetWindowLong(void *hWnd, int nIndex)
{
    return 0;
}

/* WM_GETTEXT and WM_GETTEXTLENGTH answer with the window's text; the list box messages answer as
 * for a list with no items. */
intptr_t SendMessage(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam)
{
    char *name;
    int length = 0;

    if (Msg != WM_GETTEXT && Msg != WM_GETTEXTLENGTH)
        return 0;
    name = FetchName((Window) hWnd);
    if (Msg == WM_GETTEXT)
        length = CopyText(name, (char *) lParam, (int) wParam);
    else if (name != NULL)
        length = (int) strlen(name);
    if (name != NULL)
        XFree(name);
    return length;
}

int GetWindowText(void *hWnd, char *lpString, int nMaxCount)
{
    return (int) SendMessage(hWnd, WM_GETTEXT, nMaxCount, (intptr_t) lpString);
}

/* Module 0 is the running program's file. */
int GetModuleFileName(void *hModule, char *lpFilename, int nSize)
{
    ssize_t length;

    if (hModule != NULL || lpFilename == NULL || nSize <= 0)
        return 0;
    length = readlink("/proc/self/exe", lpFilename, nSize - 1);
    if (length < 0)
        length = 0;
    lpFilename[length] = '\0';
    return (int) length;
}
