/* Stand-in for the host vessel program's VUEWrite.dll (not rebuilt): checks that a job file can be read and
   writes the .vue file as a copy of the job's data. Strings are ANSI, calls are cdecl. */
#include <stdio.h>
#include "vuewrite.h"

/* 1 when the job file can be opened for reading, 0 otherwise. */
VUE_EXPORT int VUE_CALL ECheckForFileVersion(const char *pvFile)
{
    FILE *f;

    if (pvFile == NULL)
        return 0;
    f = fopen(pvFile, "rb");
    if (f == NULL)
        return 0;
    fclose(f);
    return 1;
}

/* Writes vuefile from pvFile; 1 on success, 0 on failure. */
VUE_EXPORT int VUE_CALL ExportWrite(const char *pvFile, const char *vuefile)
{
    return copy_file(pvFile, vuefile);
}
