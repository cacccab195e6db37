/* Stand-in for Windows shell32.dll ShellExecute (FormFunctionTest starts the "Dfu Update Tool" in FWUpdate\ with it).
   Mono loads it as libshell32.so from the program's folder. Starts <dir>/<file> (the backslashes of the Windows path
   taken as folder separators) in <dir>, with params as its one argument when given, without waiting.
   Returns 33 (> 32: started) or 2 (SE_ERR_FNF) when the program is not there. */
#include <stdio.h>
#include <unistd.h>
#include <sys/wait.h>

int ShellExecute(void *hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    char folder[4096], path[8192], *p;
    snprintf(folder, sizeof folder, "%s", dir && *dir ? dir : ".");
    for (p = folder; *p; p++)
        if (*p == '\\') *p = '/';
    snprintf(path, sizeof path, "%s/%s", folder, file);
    if (access(path, X_OK) != 0) return 2;
    pid_t pid = fork();
    if (pid == 0)
    {
        if (fork() == 0 && chdir(folder) == 0)
            execl(path, path, params && *params ? params : NULL, (char *)NULL);
        _exit(0);
    }
    waitpid(pid, NULL, 0);
    return 33;
}
