/*
 * Stand-in for the Windows desktop's user32.dll, which is not on this machine.
 * Built with gcc into libuser32.so beside Bing4Free.exe, where Mono loads it for "user32.dll".
 * It only lets the program's calls run: there is no desktop here.
 */
#include <stdio.h>

/* Writes the wallpaper path that it is given as one line on standard output. */
int SystemParametersInfo(int action, int param, const char *path, int flags)
{
    printf("%s\n", path);
    fflush(stdout);
    return 1;
}

void *FindWindow(const char *class_name, const char *window_name)
{
    return (void *)1;
}

int SetForegroundWindow(void *window)
{
    return 1;
}
