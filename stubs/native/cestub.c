/*
 * Stand-in for the Windows CE / Win32 DLLs that the project calls with DllImport
 * (CoreDll.dll, Kernel32.dll and the installer's "3Z Zip.dll"). Mono maps each of
 * those names to this library with <dllmap> in the program's .exe.config.
 * Only the functions that the code calls are here, each doing its work on Linux:
 *   CreateMutex / GetLastError / CloseHandle  named mutex seen by other processes (flock)
 *   GetCurrentProcessId / GetCurrentThreadId  the real ids
 *   SetFileAttributes                         read-only flag as the file's write bits
 *   CreateProcess                             starts the program (.exe under mono)
 *   UnzipFile                                 unpacks a zip with Debian's unzip
 *   CreateFile "SPI1:" / DeviceIoControl / WriteFile
 *                                             the heater board stand-in (heaterboard.c)
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <libgen.h>
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <sys/wait.h>
#include <unistd.h>

#include "heaterboard.h"

#define ERROR_ALREADY_EXISTS 183
#define MAX_HANDLES 64

extern char **environ;

static __thread int s_lastError;

enum HandleKind { H_FREE, H_MUTEX, H_SPI };
static struct { int kind; int fd; } s_handles[MAX_HANDLES];

static int NewHandle(int kind, int fd)
{
    for (int i = 1; i < MAX_HANDLES; i++)
        if (s_handles[i].kind == H_FREE) {
            s_handles[i].kind = kind;
            s_handles[i].fd = fd;
            return i;
        }
    return 0;
}

/* A CE path names a file of that literal name in the current folder, as Mono sees it. */
int GetLastError(void) { return s_lastError; }

int CreateMutex(int security, int initialOwner, const char *name)
{
    char path[512], clean[256];
    size_t i;
    for (i = 0; name[i] && i < sizeof clean - 1; i++)
        clean[i] = (name[i] == '\\' || name[i] == '/') ? '_' : name[i];
    clean[i] = 0;
    const char *dir = getenv("TMPDIR");
    snprintf(path, sizeof path, "%s/cestub-mutex-%s", dir ? dir : "/tmp", clean);
    int fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    if (fd < 0) { s_lastError = errno; return 0; }
    /* The lock is held for the life of the process, as the named mutex is on CE. */
    s_lastError = (flock(fd, LOCK_EX | LOCK_NB) == 0) ? 0 : ERROR_ALREADY_EXISTS;
    /* Mono reads a call's last error (DllImport SetLastError) from errno. */
    errno = s_lastError;
    return NewHandle(H_MUTEX, fd);
}

int CloseHandle(int handle)
{
    if (handle <= 0 || handle >= MAX_HANDLES || s_handles[handle].kind == H_FREE)
        return 0;
    if (s_handles[handle].kind == H_SPI)
        HeaterBoardClose();
    else
        close(s_handles[handle].fd);
    s_handles[handle].kind = H_FREE;
    return 1;
}

int GetCurrentProcessId(void) { return (int)getpid(); }
int GetCurrentThreadId(void) { return (int)syscall(SYS_gettid); }

int SetFileAttributes(const char *fileName, unsigned int attributes)
{
    struct stat st;
    if (stat(fileName, &st) != 0) { s_lastError = errno; return 0; }
    mode_t mode = (attributes & 0x1) ? (st.st_mode & ~0222) : (st.st_mode | 0200);
    return chmod(fileName, mode) == 0;
}

/* ---- processes ---- */

/* Splits a Windows command line: blanks separate, double quotes group. */
static int SplitArgs(const char *cmdLine, char **argv, int max, char *buf)
{
    int n = 0;
    while (*cmdLine && n < max) {
        while (*cmdLine == ' ' || *cmdLine == '\t') cmdLine++;
        if (!*cmdLine) break;
        argv[n++] = buf;
        int quoted = 0;
        for (; *cmdLine && (quoted || (*cmdLine != ' ' && *cmdLine != '\t')); cmdLine++) {
            if (*cmdLine == '"') quoted = !quoted;
            else *buf++ = *cmdLine;
        }
        *buf++ = 0;
    }
    return n;
}

/* Folder of this library, where the build puts the CE system programs' stand-ins (ce/). */
static void LibraryDir(char *out, size_t size)
{
    Dl_info info;
    char tmp[1024];
    dladdr((void *)LibraryDir, &info);
    snprintf(tmp, sizeof tmp, "%s", info.dli_fname);
    snprintf(out, size, "%s", dirname(tmp));
}

static int EndsWith(const char *s, const char *tail)
{
    size_t a = strlen(s), b = strlen(tail);
    return a >= b && strcasecmp(s + a - b, tail) == 0;
}

int CreateProcess(const char *imageName, const char *cmdLine, void *pa, void *ta, int inherit,
                  int flags, void *env, void *curDir, void *si, void *pi)
{
    char image[1024], buf[4096], *argv[66];
    int argc = 0;
    if (imageName == NULL || !*imageName) { s_lastError = 2; return 0; }
    if (strncasecmp(imageName, "\\Windows\\", 9) == 0) {
        /* \Windows\cmd.exe -> <lib dir>/ce/cmd */
        char dir[1024], name[256];
        snprintf(name, sizeof name, "%s", imageName + 9);
        if (EndsWith(name, ".exe")) name[strlen(name) - 4] = 0;
        for (char *p = name; *p; p++) *p = (*p >= 'A' && *p <= 'Z') ? *p + 32 : *p;
        LibraryDir(dir, sizeof dir);
        snprintf(image, sizeof image, "%s/ce/%s", dir, name);
    } else {
        snprintf(image, sizeof image, "%s", imageName);
    }
    if (access(image, F_OK) != 0) { s_lastError = 2; return 0; }
    if (EndsWith(image, ".exe")) argv[argc++] = "mono";
    argv[argc++] = image;
    argc += SplitArgs(cmdLine ? cmdLine : "", argv + argc, 62, buf);
    argv[argc] = NULL;
    pid_t pid;
    if (posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ) != 0) { s_lastError = errno; return 0; }
    s_lastError = 0;
    return 1;
}

/* ---- the installer's zip DLL ---- */

/* Unpacks every entry into destinationFolder + entry name (CE names, as literal file names
 * in the current folder); 0 = OK, non-zero for a corrupt zip. */
unsigned int UnzipFile(const char *fileName, const char *destinationFolder, int deleteWhenDone)
{
    char tmpl[] = "/tmp/unzipXXXXXX";
    if (!mkdtemp(tmpl)) return 1;
    pid_t pid;
    int status = -1;
    char *argv[] = { "unzip", "-qq", "-o", (char *)fileName, "-d", tmpl, NULL };
    if (posix_spawnp(&pid, "unzip", NULL, NULL, argv, environ) == 0)
        waitpid(pid, &status, 0);
    unsigned int rc = (WIFEXITED(status) && WEXITSTATUS(status) == 0) ? 0 : 1;
    /* Move the entries to their CE names: folder separators become backslashes. */
    char script[] = "cd \"$1\" && find . -type f | while read -r f; do "
                    "n=$(printf %s \"${f#./}\" | tr / '\\\\'); mv \"$f\" \"$2/$3$n\"; done; rm -rf \"$1\"";
    char cwd[1024];
    if (!getcwd(cwd, sizeof cwd)) return 1;
    char *sargv[] = { "sh", "-c", script, "sh", tmpl, cwd, (char *)destinationFolder, NULL };
    if (posix_spawnp(&pid, "sh", NULL, NULL, sargv, environ) == 0)
        waitpid(pid, &status, 0);
    if (rc == 0 && deleteWhenDone)
        unlink(fileName);
    return rc;
}

/* ---- SPI driver ---- */

intptr_t CreateFile(const char *fileName, unsigned int access, unsigned int share, void *sa,
                    unsigned int disposition, unsigned int flags, void *tmpl)
{
    if (strcmp(fileName, "SPI1:") != 0 || !HeaterBoardOpen()) {
        s_lastError = 2;
        return -1;
    }
    return NewHandle(H_SPI, -1);
}

static int IsSpi(int h) { return h > 0 && h < MAX_HANDLES && s_handles[h].kind == H_SPI; }

#define SPI_IOCTL_WRITEREAD16 0x1B0020

int DeviceIoControl(int hDevice, int code, const uint8_t *in, int inSize, uint8_t *out,
                    int outSize, int *bytesReturned, void *overlapped)
{
    if (!IsSpi(hDevice)) return 0;
    if (code == SPI_IOCTL_WRITEREAD16 && in && inSize >= 1 && out && outSize >= 2) {
        out[0] = 0;
        out[1] = HeaterBoardRead(in[0] & 0x7F);
        *bytesReturned = 2;
    }
    return 1;
}

int WriteFile(int hFile, const uint8_t *buffer, unsigned int count, unsigned int *written, int ov)
{
    if (!IsSpi(hFile) || count < 2) return 0;
    HeaterBoardWrite(buffer[0] & 0x7F, buffer[1]);
    *written = count;
    return 1;
}
