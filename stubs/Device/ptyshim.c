/*
 * Stand-in for a serial port's modem lines and serial settings on a pseudo terminal.
 * LD_PRELOAD shim: a pty (such as a socat pair standing in for a USB serial board) has no modem
 * lines and no serial_struct, so the ioctls below fail with ENOTTY and Mono's SerialPort cannot
 * open it. When the real ioctl fails that way on a terminal, the shim answers it from a small
 * per-descriptor state instead: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC keep the modem bits,
 * TIOCGSERIAL/TIOCSSERIAL keep a serial_struct, TIOCGICOUNT reports no events, TIOCMIWAIT
 * returns at once. Every other call goes to the real ioctl unchanged.
 * Build: cc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

#define MAXFD 1024

static int modem[MAXFD];
static int modem_set[MAXFD];
static struct serial_struct serial[MAXFD];
static int serial_set[MAXFD];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= MAXFD)
        return rc;
    saved = errno;
    if (!isatty(fd)) {
        errno = saved;
        return rc;
    }
    if (!modem_set[fd]) {
        modem[fd] = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        modem_set[fd] = 1;
    }
    if (!serial_set[fd]) {
        memset(&serial[fd], 0, sizeof serial[fd]);
        serial[fd].type = PORT_16550A;
        serial[fd].line = fd;
        serial[fd].baud_base = 115200;
        serial[fd].xmit_fifo_size = 16;
        serial_set[fd] = 1;
    }
    switch (request) {
    case TIOCMGET:
        *(int *)arg = modem[fd];
        return 0;
    case TIOCMSET:
        modem[fd] = *(int *)arg;
        return 0;
    case TIOCMBIS:
        modem[fd] |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        modem[fd] &= ~*(int *)arg;
        return 0;
    case TIOCGSERIAL:
        *(struct serial_struct *)arg = serial[fd];
        return 0;
    case TIOCSSERIAL:
        serial[fd] = *(struct serial_struct *)arg;
        return 0;
    case TIOCGICOUNT:
        memset(arg, 0, sizeof(struct serial_icounter_struct));
        return 0;
    case TIOCMIWAIT:
        return 0;
    }
    errno = saved;
    return rc;
}
