/*
 * Stand-in for the few Windows kernel32.dll calls the program makes (AttachConsole,
 * SetConsoleCtrlHandler, _lopen, CloseHandle), for running under Mono where Windows is not
 * here. The program's App.config maps kernel32.dll to this library (libkernel32.so), which the
 * build compiles beside the program.
 */
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define CTRL_C_EVENT 0
#define CTRL_BREAK_EVENT 1
#define CTRL_CLOSE_EVENT 2
#define MAX_HANDLERS 16

typedef int (*ctrl_handler)(int ctrl_type);

static ctrl_handler handlers[MAX_HANDLERS];
static int handler_count;
static pthread_mutex_t handler_lock = PTHREAD_MUTEX_INITIALIZER;
static int signal_pipe[2] = { -1, -1 };

/* A console is attached when one of the standard streams is a terminal. */
int AttachConsole(int process_id)
{
    (void)process_id;
    return isatty(0) || isatty(1) || isatty(2);
}

static void on_signal(int sig)
{
    unsigned char s = (unsigned char)sig;
    int saved = errno;
    if (write(signal_pipe[1], &s, 1) < 0) {
        /* nothing to do: the signal is lost */
    }
    errno = saved;
}

/* Handlers run on this thread, never inside the signal handler, most recently added first, as
 * Windows calls them. When none returns TRUE the signal takes its default action. */
static void *dispatch_signals(void *unused)
{
    unsigned char sig;
    (void)unused;
    while (read(signal_pipe[0], &sig, 1) == 1) {
        int ctrl_type = sig == SIGINT ? CTRL_C_EVENT : sig == SIGQUIT ? CTRL_BREAK_EVENT : CTRL_CLOSE_EVENT;
        int handled = 0;
        pthread_mutex_lock(&handler_lock);
        int count = handler_count;
        ctrl_handler copy[MAX_HANDLERS];
        memcpy(copy, handlers, sizeof(handlers));
        pthread_mutex_unlock(&handler_lock);
        for (int i = count - 1; i >= 0 && !handled; i--) {
            handled = copy[i](ctrl_type);
        }
        if (!handled) {
            signal(sig, SIG_DFL);
            raise(sig);
        }
    }
    return NULL;
}

static int start_dispatcher(void)
{
    static const int signals[] = { SIGINT, SIGQUIT, SIGHUP, SIGTERM };
    pthread_t thread;
    struct sigaction action;
    if (pipe(signal_pipe) != 0 || pthread_create(&thread, NULL, dispatch_signals, NULL) != 0) {
        return 0;
    }
    pthread_detach(thread);
    memset(&action, 0, sizeof(action));
    action.sa_handler = on_signal;
    action.sa_flags = SA_RESTART;
    sigemptyset(&action.sa_mask);
    for (size_t i = 0; i < sizeof(signals) / sizeof(signals[0]); i++) {
        sigaction(signals[i], &action, NULL);
    }
    return 1;
}

int SetConsoleCtrlHandler(ctrl_handler handler, int add)
{
    int ok = 1;
    if (handler == NULL) {
        return 1;
    }
    pthread_mutex_lock(&handler_lock);
    if (add) {
        if (signal_pipe[0] < 0) {
            ok = start_dispatcher();
        }
        if (ok && handler_count < MAX_HANDLERS) {
            handlers[handler_count++] = handler;
        } else {
            ok = 0;
        }
    } else {
        ok = 0;
        for (int i = handler_count - 1; i >= 0 && !ok; i--) {
            if (handlers[i] == handler) {
                memmove(&handlers[i], &handlers[i + 1], (size_t)(handler_count - i - 1) * sizeof(handlers[0]));
                handler_count--;
                ok = 1;
            }
        }
    }
    pthread_mutex_unlock(&handler_lock);
    return ok;
}

/* Windows refuses an open for writing while another handle holds the file without sharing it for
 * writing, as the program's own streams do. Here any descriptor of this process on the same file
 * counts as such a handle; other processes are not seen. */
static int held_in_process(const char *path)
{
    struct stat target, other;
    struct dirent *entry;
    DIR *fds;
    int held = 0;
    if (stat(path, &target) != 0 || (fds = opendir("/proc/self/fd")) == NULL) {
        return 0;
    }
    while (!held && (entry = readdir(fds)) != NULL) {
        int fd = atoi(entry->d_name);
        if (entry->d_name[0] != '.' && fd != dirfd(fds) && fstat(fd, &other) == 0) {
            held = other.st_dev == target.st_dev && other.st_ino == target.st_ino;
        }
    }
    closedir(fds);
    return held;
}

/* Opens an existing file as Windows' _lopen does: the low two bits of the mode choose read (0),
 * write (1) or both (2), the share bits are ignored, and '\' separates folders. Returns the
 * 32-bit HFILE, or -1 (HFILE_ERROR). */
int _lopen(const char *path, int mode)
{
    static const int access_modes[] = { O_RDONLY, O_WRONLY, O_RDWR, O_RDWR };
    char *unix_path = strdup(path);
    int fd;
    if (unix_path == NULL) {
        return -1;
    }
    for (char *p = unix_path; *p; p++) {
        if (*p == '\\') {
            *p = '/';
        }
    }
    fd = (mode & 3) != 0 && held_in_process(unix_path) ? -1 : open(unix_path, access_modes[mode & 3]);
    free(unix_path);
    return fd;
}

int CloseHandle(intptr_t handle)
{
    return handle >= 0 && close((int)handle) == 0;
}
