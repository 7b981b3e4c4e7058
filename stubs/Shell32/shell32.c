/* Stand-in for Windows' Shell32.dll under Mono (built as libShell32.so beside Launcher.exe):
   SHGetKnownFolderPath for FOLDERID_LocalAppDataLow only, answering $HOME/AppData/LocalLow in UTF-16. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const unsigned char FOLDERID_LocalAppDataLow[16] = {
    0xA4, 0xA1, 0x20, 0xA5, 0x80, 0x17, 0xF6, 0x4F, 0xBD, 0x18, 0x16, 0x73, 0x43, 0xC5, 0xAF, 0x16
};

int SHGetKnownFolderPath(const void *rfid, uint32_t flags, void *token, uint16_t **path)
{
    const char *home = getenv("HOME");
    char buf[4096];
    size_t i, n;
    (void)flags;
    (void)token;
    *path = NULL;
    if (memcmp(rfid, FOLDERID_LocalAppDataLow, 16) != 0 || home == NULL)
        return (int)0x80070002; /* E_FILENOTFOUND */
    n = (size_t)snprintf(buf, sizeof buf, "%s/AppData/LocalLow", home);
    *path = malloc((n + 1) * sizeof(uint16_t));
    for (i = 0; i <= n; i++)
        (*path)[i] = (unsigned char)buf[i];
    return 0;
}
