/*
 * Stands in for the modem-control lines of a real serial port when testing on a pty.
 * Mono's SerialPort.Open always sets DTR and RTS with TIOCMBIS/TIOCMBIC, which a pty
 * (e.g. one end of a socat pair) refuses with ENOTTY, so Open fails. Loaded with
 * LD_PRELOAD, this ioctl forwards every call to the real one and, only when that fails,
 * reports success for the modem-line requests (TIOCMGET answers "DTR|RTS|CTS|DSR|CD set").
 * Build: gcc -shared -fPIC -O2 -o <out>/libptyioctl.so stubs/serial/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, void *);

int ioctl(int fd, unsigned long req, ...)
{
    static ioctl_fn real;
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real)
        real = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real) {
        errno = ENOSYS;
        return -1;
    }
    rc = real(fd, req, arg);
    if (rc != -1)
        return rc;

    saved = errno;
    switch (req) {
    case TIOCMGET:
        if (arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCMBIS:
    case TIOCMBIC:
    case TIOCMSET:
        return 0;
    default:
        errno = saved;
        return -1;
    }
}
