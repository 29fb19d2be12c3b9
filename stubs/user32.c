/* Stand-in for the parent simulator window: no parent runs here, so Mono loads this
 * libuser32.so for user32.dll and PostMessage prints what the parent would be sent. */
#include <stdint.h>
#include <stdio.h>

int PostMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    printf("PostMessage hWnd=%ld msg=%u wParam=%ld lParam=%ld\n", (long)hWnd, msg, (long)wParam, (long)lParam);
    fflush(stdout);
    return 1;
}
