/* LD_PRELOAD library for the scale stand-in (stubs/scale): lets Mono's System.IO.Ports.SerialPort open a
 * pseudo-terminal as if it were the weighbridge indicator's serial port. A pty has no modem-control lines,
 * so its TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls fail with ENOTTY and SerialPort.Open throws
 * "Inappropriate ioctl for device" when it sets DTR/RTS; likewise a pty has no UART, so the TIOCGSERIAL/
 * TIOCSSERIAL pair that Mono uses for a baud rate without a Bxxx constant (e.g. 14400) fails. On a terminal
 * where the real call fails so, these succeed instead: TIOCMGET reports no signals, TIOCGSERIAL an all-zero
 * serial_struct. Every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC ||
         request == TIOCGSERIAL || request == TIOCSSERIAL)) {
        if (request == TIOCMGET && arg) *(int *)arg = 0;
        if (request == TIOCGSERIAL && arg) memset(arg, 0, sizeof(struct serial_struct));
        errno = 0;
        return 0;
    }
    return r;
}
