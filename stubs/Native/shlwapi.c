/*
 * Stand-in for shlwapi.dll under Mono: StrFormatByteSize, which Utils.FormatByteSize P/Invokes.
 * Formats as Windows does: under 1024 in bytes ("532 bytes"), otherwise in KB, MB, GB, TB, PB or EB
 * of 1024 of the unit below, with three significant digits, the rest cut off, not rounded
 * (1340 -> "1.30 KB", 23506 -> "22.9 KB", 2400016 -> "2.28 MB"); a unit moves up once the number
 * would reach 1000 ("0.97 MB", not "1000 KB").
 * The declaration is CharSet.Auto: Mono on Linux takes that as Ansi, finds this name before the
 * "A" one and passes the buffer as UTF-8 char, cchBuf characters long.
 */
#include <stdio.h>

typedef long long LONGLONG;
typedef unsigned int UINT;

char *StrFormatByteSize(LONGLONG qdw, char *pszBuf, UINT cchBuf)
{
    static const char *const units[] = { "KB", "MB", "GB", "TB", "PB", "EB" };
    unsigned __int128 hundredths;
    int unit = 0;

    if (pszBuf == 0 || cchBuf == 0)
        return 0;
    if (qdw < 1024)
    {
        snprintf(pszBuf, cchBuf, "%lld bytes", qdw);
        return pszBuf;
    }
    while (unit < 5 && (unsigned __int128)qdw >= (unsigned __int128)1000 << (10 * (unit + 1)))
        unit++;
    /* The number in the unit, times 100, cut off. */
    hundredths = ((unsigned __int128)qdw * 100) >> (10 * (unit + 1));
    if (hundredths < 1000)
        snprintf(pszBuf, cchBuf, "%u.%02u %s", (unsigned)hundredths / 100, (unsigned)hundredths % 100, units[unit]);
    else if (hundredths < 10000)
        snprintf(pszBuf, cchBuf, "%u.%u %s", (unsigned)hundredths / 100, (unsigned)hundredths / 10 % 10, units[unit]);
    else
        snprintf(pszBuf, cchBuf, "%u %s", (unsigned)hundredths / 100, units[unit]);
    return pszBuf;
}
