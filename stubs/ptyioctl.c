/* ptyioctl: a small LD_PRELOAD library that lets Mono's SerialPort open a pseudo-terminal.
 * SerialPort.Open sets DTR/RTS through the modem-control ioctls, which a pty refuses with
 * ENOTTY; this wraps ioctl and makes just TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed when the
 * real call fails with ENOTTY or EINVAL (TIOCMGET then reports no lines set). Everything else
 * passes through unchanged. Real serial ports don't need it.
 * Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl   (DeviceStandIn.csproj does this)
 * Use:   LD_PRELOAD=/abs/path/libptyioctl.so mono Program.exe */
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
    int rc;
    int saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    saved = errno;
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg != NULL)
        {
            *(int *)arg = 0;
        }
        errno = saved;
        return 0;
    }
    return rc;
}
