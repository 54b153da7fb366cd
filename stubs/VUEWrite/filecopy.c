/* Stand-in for the host vessel program's native libraries VUEWrite.dll and PVZip.dll: file copy they share. */
#include <stdio.h>
#include "vuewrite.h"

int copy_file(const char *source, const char *target)
{
    char buffer[8192];
    size_t n;
    int ok = 1;
    FILE *in, *out;

    if (source == NULL || target == NULL)
        return 0;
    in = fopen(source, "rb");
    if (in == NULL)
        return 0;
    out = fopen(target, "wb");
    if (out == NULL)
    {
        fclose(in);
        return 0;
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
    {
        if (fwrite(buffer, 1, n, out) != n)
        {
            ok = 0;
            break;
        }
    }
    if (ferror(in))
        ok = 0;
    fclose(in);
    if (fclose(out) != 0)
        ok = 0;
    return ok;
}
