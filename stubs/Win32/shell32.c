/* Stand-in for the shell32.dll functions of Windows that the project calls to find the user's application data
   folder (CSIDL_APPDATA, the only folder it asks for), so that its code runs under Mono on Linux. The folder is
   $XDG_CONFIG_HOME, else $HOME/.config, where Mono puts ApplicationData. The item list is the caller's to free, as on
   Windows. Built into libshell32.so by Win32.targets. */
#include <stdio.h>
#include <stdlib.h>

#define CSIDL_APPDATA 0x1A
#define MAX_PATH 260

unsigned int SHGetSpecialFolderLocation(void *window, int folder, void **idList)
{
    if (folder != CSIDL_APPDATA)
    {
        *idList = 0;
        return 0x80070057; /* E_INVALIDARG */
    }
    *idList = malloc(sizeof(int));
    *(int *)*idList = CSIDL_APPDATA;
    return 0;
}

int SHGetPathFromIDList(void *idList, char *path)
{
    const char *config = getenv("XDG_CONFIG_HOME");
    const char *home = getenv("HOME");
    if (!idList || *(int *)idList != CSIDL_APPDATA)
        return 0;
    if (config && *config)
        snprintf(path, MAX_PATH, "%s", config);
    else
        snprintf(path, MAX_PATH, "%s/.config", home ? home : "/tmp");
    return 1;
}
