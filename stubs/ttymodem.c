/*
 * Stand-in for the receiver's USB serial line (not part of the program): a pseudo-terminal has
 * no modem lines, and Mono's SerialPort.Open sets DTR and RTS. Loaded with LD_PRELOAD, this
 * answers the modem-line ioctls on a terminal that refuses them, as if the lines were there;
 * every other call goes to the C library.
 *
 *   gcc -shared -fPIC -o stubs/libttymodem.so stubs/ttymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int modem = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result == -1 && isatty(fd)) {
        int *bits = (int *)arg;
        switch (request) {
        case TIOCMGET: *bits = modem; return 0;
        case TIOCMSET: modem = *bits; return 0;
        case TIOCMBIS: modem |= *bits; return 0;
        case TIOCMBIC: modem &= ~*bits; return 0;
        }
    }
    return result;
}
