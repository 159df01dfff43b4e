/*
 * Stand-in for the serial-port driver (UART with modem lines and custom baud divisor) of the DMX
 * programmer's COM port, so that Mono's System.IO.Ports.SerialPort, used by
 * Communication.DMXComport, can run on a pseudo-terminal slave (see dmxsim.py).
 *
 * Mono's libMonoPosixHelper calls ioctl(TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) for RTS/DTR and
 * ioctl(TIOCGSERIAL/TIOCSSERIAL) for a baud rate without a Bxxx constant (DMXComport uses 250000).
 * A pty answers these with ENOTTY/EINVAL, which makes SerialPort.Open or the BaudRate setter throw.
 * This library wraps ioctl: when one of those calls fails on a pty slave (/dev/pts/N), it keeps
 * the modem-line bits and the serial_struct per process and reports success. Every other call
 * goes to the real ioctl unchanged.
 *
 * Build: gcc -shared -fPIC -O2 -o libptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/libptyshim.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

/* Lines the simulated programmer always asserts; RTS/DTR follow what the program sets. */
static int modem_bits = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
static struct serial_struct serial_info;
static int serial_info_set = 0;

static int is_pty_slave(int fd)
{
    char link[64], target[256];
    ssize_t n;
    snprintf(link, sizeof link, "/proc/self/fd/%d", fd);
    n = readlink(link, target, sizeof target - 1);
    if (n <= 0)
        return 0;
    target[n] = 0;
    return strncmp(target, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl = NULL;
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc != -1)
        return rc;
    saved = errno;
    if (!is_pty_slave(fd)) {
        errno = saved;
        return rc;
    }

    switch (request) {
    case TIOCMGET:
        *(int *)arg = modem_bits;
        return 0;
    case TIOCMSET:
        modem_bits = (modem_bits & (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)) | (*(int *)arg & (TIOCM_RTS | TIOCM_DTR));
        return 0;
    case TIOCMBIS:
        modem_bits |= *(int *)arg & (TIOCM_RTS | TIOCM_DTR);
        return 0;
    case TIOCMBIC:
        modem_bits &= ~(*(int *)arg & (TIOCM_RTS | TIOCM_DTR));
        return 0;
    case TIOCGSERIAL:
        if (!serial_info_set) {
            memset(&serial_info, 0, sizeof serial_info);
            serial_info.type = PORT_16550A;
            serial_info.baud_base = 3000000;
            serial_info.custom_divisor = 0;
            serial_info_set = 1;
        }
        memcpy(arg, &serial_info, sizeof serial_info);
        return 0;
    case TIOCSSERIAL:
        memcpy(&serial_info, arg, sizeof serial_info);
        if (serial_info.baud_base == 0)
            serial_info.baud_base = 3000000;
        serial_info_set = 1;
        return 0;
    }
    errno = saved;
    return rc;
}
