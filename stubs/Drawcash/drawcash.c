/*
 * Stand-in for the cash drawer driver Drawcash.dll (a device, not rebuilt): OpenDriverCash2 opens
 * no drawer; it records the kick it was given, one line per call, in the file named by
 * DRAWCASH_LOG (default: drawcash.log in the working directory), and reports success.
 * Built as libDrawcash.so next to PeripheralService.exe (stubs/Devices.targets), where Mono finds it
 * for "Drawcash.dll".
 */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

int OpenDriverCash2(int code1, int code2, int code3, int code4, int code5, const char *printerName)
{
    const char *path = getenv("DRAWCASH_LOG");
    FILE *log = fopen(path && *path ? path : "drawcash.log", "a");
    if (log == NULL)
        return 0;
    fprintf(log, "%ld OpenDriverCash2 %d,%d,%d,%d,%d printer=%s\n",
            (long)time(NULL), code1, code2, code3, code4, code5, printerName ? printerName : "");
    fclose(log);
    return 1;
}
