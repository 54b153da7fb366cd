// Stands in for the native half of the C++/CLI module: the CRT, COM memory, multibyte string and character, shell
// path and Tool Help process functions that the 32-bit build links in, doing their work on this machine, and the
// MFC exception throwers.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace ZensaNia;

internal unsafe partial class Module1
{
    internal static void* @new(uint size) => (void*)Marshal.AllocHGlobal((IntPtr)size);
    internal static void delete(void* p) => Marshal.FreeHGlobal((IntPtr)p);
    internal static void delete(void* p, uint size) => Marshal.FreeHGlobal((IntPtr)p);
    internal static void memmove(void* dst, void* src, uint count) => Buffer.MemoryCopy(src, dst, count, count);
    internal static void* CoTaskMemAlloc(uint size) => (void*)Marshal.AllocCoTaskMem((int)size);
    internal static void* CoTaskMemRealloc(void* pv, uint size) => (void*)Marshal.ReAllocCoTaskMem((IntPtr)pv, (int)size);
    internal static void CoTaskMemFree(void* pv) => Marshal.FreeCoTaskMem((IntPtr)pv);
    internal static char* A2WBSTR(sbyte* lp, int nLen) =>
        lp == null ? null : (char*)Marshal.StringToBSTR(nLen < 0 ? new string(lp) : new string(lp, 0, nLen));
    internal static void SysFreeString(char* bstr) => Marshal.FreeBSTR((IntPtr)bstr);

    internal static void AfxThrowMemoryException() => throw new OutOfMemoryException();
    internal static void AfxThrowOleException(int hr) => throw new COMException(null, hr);
    internal static void AfxThrowInvalidArgException() => throw new ArgumentException();
    internal static void AfxThrowArchiveException(int cause, sbyte* archiveName) => throw new IOException("Archive exception, cause " + cause);
    internal static void AfxThrowArchiveException(int cause, uint archiveName) => AfxThrowArchiveException(cause, null);
    internal static void _invalid_parameter_noinfo_noreturn() => throw new InvalidOperationException("Invalid parameter");

    internal static void _atexit_m(delegate*<void> func)
    {
        IntPtr f = (IntPtr)func;
        AppDomain.CurrentDomain.ProcessExit += (s, e) => ((delegate*<void>)f)();
    }

    static int Lower(byte c) => c >= 'A' && c <= 'Z' ? c + 32 : c;

    internal static int _mbscmp(byte* a, byte* b)
    {
        while (*a != 0 && *a == *b) { a++; b++; }
        return *a - *b;
    }

    internal static int _mbsicmp(byte* a, byte* b)
    {
        while (*a != 0 && Lower(*a) == Lower(*b)) { a++; b++; }
        return Lower(*a) - Lower(*b);
    }

    // Copies at most count bytes of src into dst of size bytes; count uint.MaxValue (_TRUNCATE) cuts to fit.
    internal static int _mbsnbcpy_s(byte* dst, uint size, byte* src, uint count)
    {
        uint i = 0;
        while (i < count && src[i] != 0 && i + 1 < size) { dst[i] = src[i]; i++; }
        dst[i] = 0;
        return i < count && src[i] != 0 ? (count == uint.MaxValue ? 80 : 34) : 0;
    }

    internal static int _mbsnbcat_s(byte* dst, uint size, byte* src, uint count)
    {
        uint len = 0;
        while (len < size && dst[len] != 0) len++;
        return len == size ? 22 : _mbsnbcpy_s(dst + len, size - len, src, count);
    }

    internal static int _ismbcdigit(uint c) => c >= '0' && c <= '9' ? 1 : 0;
    internal static int _ismbcupper(uint c) => c >= 'A' && c <= 'Z' ? 1 : 0;
    internal static int _ismbclower(uint c) => c >= 'a' && c <= 'z' ? 1 : 0;

    static bool Exists(string path) => File.Exists(path) || Directory.Exists(path);

    internal static uint GetFileAttributesA(sbyte* path)
    {
        string s = new string(path);
        return Exists(s) ? (uint)File.GetAttributes(s) : uint.MaxValue;
    }

    internal static int PathFileExistsA(sbyte* path) => Exists(new string(path)) ? 1 : 0;

    // Points at the extension's dot in the last path element, or at the terminating zero when there is none.
    internal static sbyte* PathFindExtensionA(sbyte* path)
    {
        sbyte* ext = null;
        for (; *path != 0; path++)
        {
            if (*path == '.') ext = path;
            else if (*path == '\\' || *path == '/' || *path == ' ') ext = null;
        }
        return ext != null ? ext : path;
    }

    // Appends ext (".exe" when null) to a path of up to 260 bytes that has no extension yet.
    internal static int PathAddExtensionA(sbyte* path, sbyte* ext)
    {
        if (*PathFindExtensionA(path) != 0) return 0;
        fixed (byte* exe = new byte[] { (byte)'.', (byte)'e', (byte)'x', (byte)'e', 0 })
            return _mbsnbcat_s((byte*)path, 260, ext != null ? (byte*)ext : exe, uint.MaxValue) == 0 ? 1 : 0;
    }

    // A snapshot is a handle to this machine's process list; each entry is filled into the 296-byte
    // PROCESSENTRY32: dwSize at 0, th32ProcessID at 8, szExeFile at 36.
    sealed class Snapshot { internal Process[] Processes; internal int Next; }

    internal static void* CreateToolhelp32Snapshot(uint flags, uint processId) =>
        (void*)GCHandle.ToIntPtr(GCHandle.Alloc(new Snapshot { Processes = Process.GetProcesses() }));

    internal static int Process32First(void* snapshot, tagPROCESSENTRY32* ppe)
    {
        ((Snapshot)GCHandle.FromIntPtr((IntPtr)snapshot).Target).Next = 0;
        return Process32Next(snapshot, ppe);
    }

    internal static int Process32Next(void* snapshot, tagPROCESSENTRY32* ppe)
    {
        var s = (Snapshot)GCHandle.FromIntPtr((IntPtr)snapshot).Target;
        if (s.Next >= s.Processes.Length) return 0;
        Process p = s.Processes[s.Next++];
        byte* e = (byte*)ppe;
        for (int i = 4; i < 296; i++) e[i] = 0;
        *(int*)(e + 8) = p.Id;
        byte[] name = System.Text.Encoding.Default.GetBytes(p.ProcessName);
        Marshal.Copy(name, 0, (IntPtr)(e + 36), Math.Min(name.Length, 259));
        return 1;
    }

    internal static void CloseHandle(void* handle) => GCHandle.FromIntPtr((IntPtr)handle).Free();
}
