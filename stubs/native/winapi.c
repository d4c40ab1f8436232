/*
 * Stand-in for the two Windows DLL functions the manager calls, which Mono does not have:
 * uxtheme.dll's SetWindowTheme and mpr.dll's WNetGetConnection. app.config maps both DLLs to
 * this library. No theme is applied, and no drive is a connected network drive.
 */
#include <stdint.h>

#define ERROR_NOT_CONNECTED 2250

int SetWindowTheme(void *hwnd, const uint16_t *subAppName, const uint16_t *subIdList)
{
    return 0;
}

int WNetGetConnection(const uint16_t *localName, uint16_t *remoteName, int *length)
{
    return ERROR_NOT_CONNECTED;
}
