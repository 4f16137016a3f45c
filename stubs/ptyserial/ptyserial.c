/*
 * Stand-in for a serial board's driver: an LD_PRELOAD library that lets Mono's SerialPort open a
 * pseudo-terminal (made by socat) as if it were the board's serial port. Mono sets DTR/RTS and, for
 * a baud rate outside its table such as 2000000, a custom divisor by ioctl; a pty refuses both
 * with ENOTTY. On a pty, and only there, those ioctls succeed here instead. Everything else goes to
 * the C library's ioctl unchanged.
 *
 * Build: gcc -shared -fPIC -o libptyserial.so ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int is_pty(int fd)
{
    char link[64];
    char target[64];
    ssize_t length;
    snprintf(link, sizeof(link), "/proc/self/fd/%d", fd);
    length = readlink(link, target, sizeof(target) - 1);
    if (length <= 0) {
        return 0;
    }
    target[length] = '\0';
    return strncmp(target, "/dev/pts/", 9) == 0 || strcmp(target, "/dev/ptmx") == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL) {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, argument);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && is_pty(fd)) {
        switch (request) {
        case TIOCMGET:
            *(int *)argument = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCGSERIAL:
            memset(argument, 0, sizeof(struct serial_struct));
            ((struct serial_struct *)argument)->baud_base = 24000000;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
        case TIOCSSERIAL:
            return 0;
        default:
            break;
        }
    }
    return result;
}
