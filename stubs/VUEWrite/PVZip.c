/* Stand-in for the host vessel program's PVZip.dll (not rebuilt): writes "<FileName>db" from FileName, the file
   the export then reads. The string is ANSI, the call is cdecl. */
#include <stdlib.h>
#include <string.h>
#include "vuewrite.h"

/* 1 on success, 0 on failure. */
VUE_EXPORT int VUE_CALL CompressJob(const char *FileName)
{
    char *target;
    int ok;

    if (FileName == NULL)
        return 0;
    target = malloc(strlen(FileName) + 3);
    if (target == NULL)
        return 0;
    strcpy(target, FileName);
    strcat(target, "db");
    ok = copy_file(FileName, target);
    free(target);
    return ok;
}
