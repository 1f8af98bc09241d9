/* Part of the stand-in serial line (stubs/), loaded with LD_PRELOAD: a pseudo-terminal refuses
 * the modem-line ioctls that Mono's SerialPort.Open makes, so when the real call fails with
 * ENOTTY, TIOCMGET answers the remembered lines and TIOCMSET remembers them. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modemLines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!realIoctl)
        realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = realIoctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)argument = modemLines;
        else
            modemLines = *(int *)argument;
        return 0;
    }
    return result;
}
