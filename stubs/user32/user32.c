/* Stand-in for user32 under Mono: the native library Mono loads in user32's place (the suite's
 * start maps every user32 import to it). Each entry hands its arguments to the managed side
 * (User32.cs), which does the work on this process's Windows Forms windows. The prototypes are
 * user32's own; CreateRectRgn and DeleteObject are gdi32's, which libgdiplus (where Mono sends
 * gdi32) does not hold. */
#include <stdint.h>

typedef intptr_t (*dispatch_fn)(int entry, intptr_t a, intptr_t b, intptr_t c, intptr_t d);
static dispatch_fn dispatch;

void User32SetDispatch(dispatch_fn fn) { dispatch = fn; }

#define CALL(n, a, b, c, d) (dispatch ? dispatch(n, (intptr_t)(a), (intptr_t)(b), (intptr_t)(c), (intptr_t)(d)) : 0)

int PostMessage(void *hwnd, uint32_t msg, uintptr_t w, intptr_t l) { return (int)CALL(0, hwnd, msg, w, l); }
intptr_t SendMessage(void *hwnd, uint32_t msg, uintptr_t w, intptr_t l) { return CALL(1, hwnd, msg, w, l); }
int GetWindowRect(void *hwnd, int32_t *rect) { return (int)CALL(2, hwnd, rect, 0, 0); }
void *GetActiveWindow(void) { return (void *)CALL(3, 0, 0, 0, 0); }
void *GetForegroundWindow(void) { return (void *)CALL(3, 0, 0, 0, 0); }
int IsWindowEnabled(void *hwnd) { return (int)CALL(4, hwnd, 0, 0, 0); }
int EnableWindow(void *hwnd, int enable) { return (int)CALL(5, hwnd, enable, 0, 0); }
void *GetFocus(void) { return (void *)CALL(6, 0, 0, 0, 0); }
void *SetFocus(void *hwnd) { return (void *)CALL(7, hwnd, 0, 0, 0); }
int ClientToScreen(void *hwnd, int32_t *point) { return (int)CALL(8, hwnd, point, 0, 0); }
void *GetParent(void *hwnd) { return (void *)CALL(9, hwnd, 0, 0, 0); }
int IsWindowVisible(void *hwnd) { return (int)CALL(10, hwnd, 0, 0, 0); }
int SetForegroundWindow(void *hwnd) { return (int)CALL(11, hwnd, 0, 0, 0); }
int IsIconic(void *hwnd) { return (int)CALL(12, hwnd, 0, 0, 0); }
void *GetWindow(void *hwnd, uint32_t cmd) { return (void *)CALL(13, hwnd, cmd, 0, 0); }
int32_t GetWindowLong(void *hwnd, int32_t index) { return (int32_t)CALL(14, hwnd, index, 0, 0); }
int GetWindowRgn(void *hwnd, void *rgn) { return (int)CALL(15, hwnd, rgn, 0, 0); }
void *CreateRectRgn(int32_t left, int32_t top, int32_t right, int32_t bottom) { return (void *)CALL(16, left, top, right, bottom); }
int DeleteObject(void *object) { return (int)CALL(17, object, 0, 0, 0); }
