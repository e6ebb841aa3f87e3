/* Stand-in for the meter (a device, not available here): LD_PRELOAD helper.
 * Mono's SerialPort sets/reads the modem lines (RTS/DTR) with ioctl; a pty has
 * none and answers ENOTTY/EINVAL, so SerialPort.Open() fails on a socat pty.
 * This wrapper calls the real ioctl and, only for TIOCMBIS/TIOCMBIC/TIOCMSET/
 * TIOCMGET, turns that failure into success (TIOCMGET reports DSR|CTS|CD).
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl                    */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long req, ...)
{
    static ioctl_fn real_ioctl = 0;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) { errno = ENOSYS; return -1; }

    rc = real_ioctl(fd, req, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (req == TIOCMBIS || req == TIOCMBIC || req == TIOCMSET || req == TIOCMGET)) {
        if (req == TIOCMGET && arg)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return rc;
}
