/* Stand-in for the modem-control lines (DTR, RTS, CD...) of the PC's serial port when the port is
   one end of a pseudo-terminal pair (socat): a pty has no such lines, Linux answers ENOTTY to
   TIOCMGET/TIOCMSET on it, and Mono 6.8's SerialPort.Open, which always sets DTR and RTS, then
   fails (later Mono releases take that answer as "a pty" and go on). Preloaded into the program
   (LD_PRELOAD=.../libptylines.so), it does the same: on a device without the lines these calls
   succeed, reading no line raised. PanelDevice.csproj builds it into bin/. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long richiesta, ...)
{
    static int (*reale)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, richiesta);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!reale)
        reale = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");
    r = reale(fd, richiesta, arg);
    if (r == -1 && errno == ENOTTY
        && (richiesta == TIOCMGET || richiesta == TIOCMSET || richiesta == TIOCMBIS || richiesta == TIOCMBIC))
    {
        if (richiesta == TIOCMGET)
            *(int *) arg = 0;
        return 0;
    }
    return r;
}
