/*
 * Part of the pole display stand-in (a device, not rebuilt). The display is played by a
 * pseudo-terminal (socat, see start-pole.sh) whose other end records the bytes. Mono's SerialPort
 * sets the DTR and RTS lines when it opens a port, and a pseudo-terminal has no modem lines, so
 * that ioctl fails with ENOTTY. Preloaded (LD_PRELOAD=libmodemctl.so), this lets the modem-line
 * ioctls on a terminal that has none succeed, reporting every line low; all else is untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg != NULL)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
