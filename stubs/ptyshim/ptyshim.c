/*
 * Stand-in for a serial line's modem-control lines, loaded with LD_PRELOAD into mono: Mono's
 * SerialPort.Open sets DTR/RTS through TIOCMGET/TIOCMSET, which a pseudo-terminal (the socat pair
 * that plays the cable to the device stand-in) refuses with ENOTTY. Those calls then succeed
 * with no signals set; every other ioctl goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg != NULL)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
