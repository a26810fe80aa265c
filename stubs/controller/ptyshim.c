/* Test helper for the controller stand-in (not part of the program): an LD_PRELOAD library that
   lets Mono's SerialPort open a pseudo-terminal. At Open, Mono reads and sets DTR/RTS with the
   modem-line ioctls, which a pty refuses with ENOTTY; on a tty that refuses them they succeed
   here (TIOCMGET reads 0). Every other call goes to the real ioctl.
   Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, saved = errno;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = saved;
        rc = 0;
    }
    return rc;
}
