/* Stand-in for coredll.dll, Windows CE's system library, for the calls the program makes by DllImport.
   This machine is no handheld: no sound is played, the clock is not set, the battery is "unknown" (255),
   there are no CE windows, device controls or screen DC. Built to libcoredll.so, mapped by dalreRex.exe.config. */
#include <errno.h>
#include <stdint.h>
#include <string.h>
#include <sys/time.h>
#include <time.h>

typedef struct {
    int16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
    uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, Reserved1;
    uint32_t BatteryLifeTime, BatteryFullLifeTime;
    uint8_t Reserved2, BackupBatteryFlag, BackupBatteryLifePercent, Reserved3;
    uint32_t BackupBatteryLifeTime, BackupBatteryFullLifeTime;
    uint32_t BatteryVoltage, BatteryCurrent, BatteryAverageCurrent, BatteryAverageInterval;
    uint32_t BatterymAHourConsumed, BatteryTemperature, BackupBatteryVoltage;
    uint8_t BatteryChemistry;
} SYSTEM_POWER_STATUS_EX2;

#define SYSTEM_POWER_STATUS_EX_SIZE 24 /* the leading part of EX2 */

int PlaySound(const char *pszSound, int hmod, int fdwSound) { return 0; }

void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }

void *ShowWindow(void *hWnd, int nCmdShow) { return 0; }

int SetSystemTime(const SYSTEMTIME *st) { errno = EPERM; return 0; }

uint32_t GetSystemTime(SYSTEMTIME *st)
{
    struct timeval tv;
    struct tm t;
    if (!st) return 0;
    gettimeofday(&tv, 0);
    gmtime_r(&tv.tv_sec, &t);
    st->wYear = t.tm_year + 1900;
    st->wMonth = t.tm_mon + 1;
    st->wDayOfWeek = t.tm_wday;
    st->wDay = t.tm_mday;
    st->wHour = t.tm_hour;
    st->wMinute = t.tm_min;
    st->wSecond = t.tm_sec;
    st->wMilliseconds = tv.tv_usec / 1000;
    return 1;
}

uint32_t KernelIoControl(uint32_t dwIoControlCode, void *lpInBuf, uint32_t nInBufSize, void *lpOutBuf,
                         uint32_t nOutBufSize, uint32_t *lpBytesReturned)
{
    if (lpBytesReturned) *lpBytesReturned = 0;
    return 0;
}

static uint32_t power_status(void *out, uint32_t len)
{
    SYSTEM_POWER_STATUS_EX2 s;
    memset(&s, 0, sizeof s);
    s.ACLineStatus = s.BatteryFlag = s.BatteryLifePercent = 255;
    s.BackupBatteryFlag = s.BackupBatteryLifePercent = 255;
    s.BatteryLifeTime = s.BatteryFullLifeTime = 0xFFFFFFFF;
    s.BackupBatteryLifeTime = s.BackupBatteryFullLifeTime = 0xFFFFFFFF;
    s.BatteryChemistry = 255;
    if (len > sizeof s) len = sizeof s;
    memcpy(out, &s, len);
    return len;
}

uint32_t GetSystemPowerStatusEx(void *pstatus, int fUpdate)
{
    if (!pstatus) return 0;
    power_status(pstatus, SYSTEM_POWER_STATUS_EX_SIZE);
    return 1;
}

uint32_t GetSystemPowerStatusEx2(void *pstatus, uint32_t dwLen, int fUpdate)
{
    return pstatus ? power_status(pstatus, dwLen) : 0;
}

void *LoadLibrary(const char *lpLibFileName) { errno = ENOENT; return 0; }

int BitBlt(void *hdcDest, int x, int y, int w, int h, void *hdcSrc, int xSrc, int ySrc, uint32_t rop) { return 0; }

void *GetDC(void *hWnd) { return 0; }

void *ReleaseDC(void *hWnd, void *hDC) { return 0; }

/* No key is injected: on this machine the keyboard is the real one. */
void keybd_event(uint8_t bVk, uint8_t bScan, int dwFlags, int dwExtraInfo) { }
