/* Stand-in for the host vessel program's native libraries VUEWrite.dll and PVZip.dll: exports and shared helper. */
#ifndef VUEWRITE_H
#define VUEWRITE_H

#ifdef _WIN32
#define VUE_EXPORT __declspec(dllexport)
#define VUE_CALL __cdecl
#else
#define VUE_EXPORT __attribute__((visibility("default")))
#define VUE_CALL
#endif

/* Copies the bytes of source to target; 1 on success, 0 on failure. */
int copy_file(const char *source, const char *target);

#endif
