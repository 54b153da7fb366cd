/*
 * Provides memory, string, COM and OLE DB helpers that work on native objects by fixed byte
 * offsets, reading and writing 32-bit fields through Marshal, so every offset here must match the
 * layout used wherever these objects are built. The OLE DB accessor groups share one pattern: Open
 * runs Execute to fill a rowset slot, Bind checks that slot and calls BindColumns, which points
 * the buffer field at the object's own row buffer, clears it and creates one accessor, and Close
 * frees record memory and releases accessors before closing the rowset. The allocation helpers
 * check the byte size for overflow before allocating, and _Allocate and _Deallocate share an
 * alignment rule for large blocks. The remaining members forward to Win32, COM or MFC calls, test
 * flag bits, or zero fields after freeing what they point to.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
namespace ZensaNia;

partial class Module1
{
    /// <summary>
    /// Multiplies in 64 bits so a product above 32 bits returns null instead of wrapping: 65536 ×
    /// 65536 = 4294967296 exceeds uint.MaxValue and returns null, while 1000 × 4 asks
    /// CoTaskMemAlloc for 4000 bytes.
    /// </summary>
    unsafe static internal void* AtlCoTaskMemCAlloc(uint nCount, uint nSize)
    {
        ulong total = (ulong)nCount * nSize;
        if(total > uint.MaxValue)
        {
                return null;
        }
        
        return CoTaskMemAlloc((uint)total);
    }
    /// <summary>
    /// Turns a failure HRESULT into an MFC exception: the one code also used by Construct becomes a
    /// memory exception, and every other code goes to AfxThrowOleException.
    /// </summary>
    static internal void AtlThrowImpl(int hr)
    {
        // This is the value passed by the CComBSTR Construct when A2WBSTR returns null, so string
        // conversion failures surface as memory exceptions.
        if(hr == -2147024882)
        {
                AfxThrowMemoryException();
        }
        
        AfxThrowOleException(hr);
    }
    /// <summary>
    /// Registers bol with _atexit_m so that bol runs when the exit handlers run.
    /// </summary>
    unsafe static internal void bok()
    {
        _atexit_m((delegate*<void>)&bol);
    }
    /// <summary>
    /// Forwards the ANSI strings as byte pointers to _mbsnbcpy_s, passing the destination size and
    /// _Count unchanged, and returns its error code.
    /// </summary>
    unsafe static internal int _tcsncpy_s(sbyte* _Destination, uint _Destination_size_chars, sbyte* _Source, uint _Count)
    {
        return _mbsnbcpy_s((byte*)_Destination, _Destination_size_chars, (byte*)_Source, _Count);
    }
    /// <summary>
    /// Empties the array through SetSize(0, -1), the same call CleanUp makes on its string array.
    /// </summary>
    unsafe static internal void RemoveAll(CStringArray* p)
    {
        SetSize(p, 0, -1);
    }
    /// <summary>
    /// Appends at the current count read from offset 8 and returns that index: with three elements,
    /// SetAtGrow places the new string at index 3 and 3 is returned.
    /// </summary>
    unsafe static internal int Add(CStringArray* p, ATL.CStringT* newElement)
    {
        int count = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 8);
        SetAtGrow(p, count, newElement);
        return count;
    }
    /// <summary>
    /// Closes the key handle at offset 0 only when it is nonzero and then zeroes it, so a second
    /// Close skips RegCloseKey; the field at offset 4 is zeroed in every case.
    /// </summary>
    unsafe static internal void Close(ATL.CRegKey* p)
    {
        uint key = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p);
        if(key != 0)
        {
                RegCloseKey(key);
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
        }
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 4, val:  0);
    }
    /// <summary>
    /// Allocates _Count elements of _Sz bytes. A zero count returns null without allocating; a
    /// count whose byte size overflows 32 bits goes to _Xbad_alloc.
    /// </summary>
    unsafe static internal void* _Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        if(_Count == 0)
        {
                return null;
        }
        
        // Division form of the overflow test, which cannot itself overflow: with _Sz 8, any _Count
        // above 536870911 would overflow and goes to _Xbad_alloc.
        if(uint.MaxValue / _Sz < _Count)
        {
                _Xbad_alloc();
        }
        
        void* result;
        uint size = _Count * _Sz;
        // Blocks of 4096 bytes or more are aligned to 32 bytes. _Deallocate must be given the same count
        // and size so it takes the matching branch when freeing.
        if(_Try_aligned_allocation && size >= 4096)
        {
            // The 35 extra bytes are 31 for rounding up to a 32-byte boundary plus 4 for the
            // stored raw address; the next check catches the addition wrapping, as when size
            // 4294967290 becomes 29.
            uint paddedSize = size + 35;
            if(paddedSize <= size)
            {
                    _Xbad_alloc();
            }
            
            // A zero raw address goes to _invalid_parameter_noinfo_noreturn before any rounding is
            // done.
            uint rawBlock = (uint)@new(paddedSize);
            if(rawBlock == 0)
            {
                    _invalid_parameter_noinfo_noreturn();
            }
            
            // Adds 35 and clears the low five bits: a raw block at 1000 gives 1035, rounded down
            // to 1024, leaving 24 bytes in front, so the header slot at 1020 still lies inside the
            // block.
            result = (void*)((rawBlock + 35) & 4294967264u);
            // The raw block address is stored in the 4 bytes just before the aligned pointer so
            // _Deallocate can recover it.
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)result - 4, val:  (int)rawBlock);
        }
        else
        {
            // Smaller blocks, and callers that pass false, get a plain allocation with no header
            // in front.
            result = @new(size);
            if(result == null)
            {
                    _invalid_parameter_noinfo_noreturn();
            }
        }
        
        return result;
    }
    /// <summary>
    /// Frees a block from _Allocate. _Count and _Sz must match the allocation so a 4096-byte-or-larger
    /// block is recognised as aligned and its raw pointer is recovered.
    /// </summary>
    unsafe static internal void _Deallocate(void* _Ptr, uint _Count, uint _Sz)
    {
        // Rejects a count whose byte size would not fit in 32 bits, the same bound _Allocate
        // enforces.
        if(_Count > uint.MaxValue / _Sz)
        {
                _invalid_parameter_noinfo_noreturn();
        }
        
        // Same threshold as _Allocate; a mismatch here would free an interior pointer or misread the
        // header.
        if(_Count * _Sz >= 4096)
        {
            // An aligned block must sit on a 32-byte boundary; any set low bit means the pointer
            // did not come from the aligned branch.
            if(((uint)_Ptr & 31) != 0)
            {
                    _invalid_parameter_noinfo_noreturn();
            }
            
            // Recovers the raw address _Allocate saved just below the pointer; it must be lower
            // than the pointer itself.
            uint rawBlock = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)_Ptr - 4);
            if(!(rawBlock < (uint)_Ptr))
            {
                    _invalid_parameter_noinfo_noreturn();
            }
            
            // Distance from the raw block to the aligned pointer; _Allocate always produces 4 to 35, so
            // anything outside that range points to a corrupted header.
            uint offset = (uint)_Ptr - rawBlock;
            if(offset < 4)
            {
                    _invalid_parameter_noinfo_noreturn();
            }
            
            if(offset > 35)
            {
                    _invalid_parameter_noinfo_noreturn();
            }
            
            // From here on, delete receives the raw block rather than the aligned pointer.
            _Ptr = (void*)rawBlock;
        }
        
        delete(_Ptr);
    }
    unsafe static internal void bpd(std.es* p)
    {
    }
    unsafe static internal void bpe(std._String_val._Bxty* p)
    {
    }
    /// <summary>
    /// Passes the object to efe as a string pointer, so the start of the CEncryptor is treated as
    /// the string efe works on.
    /// </summary>
    unsafe static internal void bpl(CEncryptor* p)
    {
        efe((ATL.CStringT*)p);
    }
    unsafe static internal void bpn(ATL.fa* p)
    {
    }
    unsafe static internal void delete(void* A_0, void* A_1)
    {
    }
    /// <summary>
    /// Initialises a CComBSTR from an ANSI string. A null source leaves the BSTR null; a failed
    /// conversion throws through AtlThrowImpl with the out-of-memory code.
    /// </summary>
    unsafe static internal ATL.CComBSTR* Construct(ATL.CComBSTR* p, sbyte* pSrc)
    {
        if(pSrc != null)
        {
            char* bstr = A2WBSTR(pSrc, -1);
            // The result is stored before it is checked, so on failure the field already holds
            // null when AtlThrowImpl is reached.
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  (int)bstr);
            if(bstr != null)
            {
                    return p;
            }
            
            AtlThrowImpl(-2147024882);
        }
        
        // Reached for a null source, which leaves an empty BSTR.
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
        return p;
    }
    unsafe static internal void Destroy(ATL.CComBSTR* p)
    {
        // Frees the BSTR at offset 0; the field itself is left holding the old pointer.
        SysFreeString((char*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
    }
    unsafe static internal void Destroy(ATL.CComVariant* p)
    {
        VariantClear((tagVARIANT*)p);
    }
    /// <summary>
    /// Fills one binding record at fixed offsets, writing every field so earlier contents do not
    /// matter; a null record is reported through AtlThrowImpl with E_FAIL.
    /// </summary>
    unsafe static internal void Bind(tagDBBINDING* pBinding, uint nOrdinal, ushort wType, uint nLength, byte nPrecision, byte nScale, uint eParamIO, uint nDataOffset, uint nLengthOffset, uint nStatusOffset, tagDBOBJECT* pdbobject)
    {
        if(pBinding == null)
        {
                AtlThrowImpl(E_FAIL);
        }
        
        // Bit 16384 of wType selects 1 rather than 0 for the field at offset 32.
        if((wType & 16384) != 0)
        {
                System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 32, val:  1);
        }
        else
        {
                System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 32, val:  0);
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 20, val:  (int)pdbobject);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 36, val:  (int)eParamIO);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding, val:  (int)nOrdinal);
        System.Runtime.InteropServices.Marshal.WriteInt16(ptr:  (IntPtr)pBinding + 48, val:  (short)wType);
        System.Runtime.InteropServices.Marshal.WriteByte(ptr:  (IntPtr)pBinding + 50, val:  nPrecision);
        System.Runtime.InteropServices.Marshal.WriteByte(ptr:  (IntPtr)pBinding + 51, val:  nScale);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 44, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 4, val:  (int)nDataOffset);
        // The offsets at 8 and 12 start at zero and are filled in below only when the matching
        // argument is nonzero.
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 8, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 12, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 16, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 24, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 40, val:  (int)nLength);
        // The part flags at 28 start at 1, become 3 with a length offset and gain 4 with a status
        // offset: both offsets nonzero gives 7, a status offset alone gives 5.
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 28, val:  1);
        if(nLengthOffset != 0)
        {
                System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 28, val:  3);
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 8, val:  (int)nLengthOffset);
        }
        
        if(nStatusOffset == 0)
        {
                return;
        }
        
        int part = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)pBinding + 28);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 28, val:  part | 4);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)pBinding + 12, val:  (int)nStatusOffset);
    }
    /// <summary>
    /// Releases the two CoTaskMem blocks at 20 and 24 and the two arrays at 8 and 16, zeroing each
    /// field right after freeing it, and also zeroes the field at 12.
    /// </summary>
    unsafe static internal void Close(ATL.CDynamicAccessor* p)
    {
        CoTaskMemFree((void*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 20));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 20, val:  0);
        CoTaskMemFree((void*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 24));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 24, val:  0);
        DeleteArray(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 8));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  0);
        DeleteArray(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 16));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 16, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 12, val:  0);
    }
    /// <summary>
    /// Frees the CoTaskMem block at offset 0 and nulls the field, so a repeated call passes null to
    /// CoTaskMemFree, which ignores it; Free(ATL.ax*) and Free(ATL.bq*) behave the same way.
    /// </summary>
    unsafe static internal void Free(ATL.av* p)
    {
        CoTaskMemFree((void*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
    }
    unsafe static internal void Free(ATL.ax* p)
    {
        CoTaskMemFree((void*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
    }
    /// <summary>
    /// Walks a process snapshot and returns 1 with ppe holding the entry whose ID at offset 8
    /// equals id, or 0 when the snapshot fails or no entry matches; the snapshot handle is closed
    /// on both of those paths.
    /// </summary>
    unsafe static internal int GetProcessInfoForPID(uint id, tagPROCESSENTRY32* ppe)
    {
        void* snapshot = CreateToolhelp32Snapshot(2u, 0u);
        // CreateToolhelp32Snapshot signals failure with the invalid-handle value -1, not with
        // null.
        if((IntPtr)snapshot == (IntPtr)(-1))
        {
                return 0;
        }
        
        // The structure's size field at offset 0 must be set before Process32First is called, so
        // 296 is written there first.
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)ppe, val:  296);
        if(Process32First(snapshot, ppe) != 0)
        {
            IntPtr processIdField = (IntPtr)ppe + 8;
            do
            {
                if(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  processIdField) == (int)id)
                {
                        CloseHandle(snapshot);
                    return 1;
                }
            }
            while(Process32Next(snapshot, ppe) != 0);
        }
        
        CloseHandle(snapshot);
        return 0;
    }
    /// <summary>
    /// The rowset pointer lives at 268, right after the 256-byte row buffer that starts at 12;
    /// record memory is freed and accessors are released while the rowset is still open, and only
    /// then is the rowset closed.
    /// </summary>
    unsafe static internal void Close(ATL.fo* p)
    {
        ATL.fo* rowsetField = (ATL.fo*)((byte*)p + 268);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.fp*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.fn*)rowsetField);
        }
    }
    /// <summary>
    /// A self-move returns p unchanged; otherwise _Tidy releases p's own storage before _Assign_rv
    /// takes over _Right's contents.
    /// </summary>
    unsafe static internal std.basic_string* MoveAssign(std.basic_string* p, std.basic_string* _Right)
    {
        if(p != _Right)
        {
                _Tidy(p, true, 0u);
            _Assign_rv(p, _Right);
        }
        
        return p;
    }
    /// <summary>
    /// Frees the array at offset 0 through DeleteArray and nulls the field; Free(ATL.br*) does the
    /// same.
    /// </summary>
    unsafe static internal void Free(ATL.bm* p)
    {
        DeleteArray(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
    }
    /// <summary>
    /// A capacity at offset 20 below 16 means the characters sit inline, so size plus one bytes,
    /// including the terminator, are copied: "abc" with capacity 15 copies four bytes. Otherwise
    /// the heap pointer at offset 0 is moved and cleared in _Right. Size and capacity are then
    /// copied over, and _Tidy resets _Right.
    /// </summary>
    unsafe static internal void _Assign_rv(std.basic_string* p, std.basic_string* _Right)
    {
        if((uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)_Right + 20) < 16)
        {
                uint size = (uint)(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)_Right + 16) + 1);
            if(size != 0)
            {
                    memmove((void*)p, (void*)_Right, size);
            }
        }
        else
        {
                if(p != null)
            {
                    System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)_Right));
            }
            
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)_Right, val:  0);
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 16, val:  System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)_Right + 16));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 20, val:  System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)_Right + 20));
        _Tidy(_Right, false, 0u);
    }
    /// <summary>
    /// Execute writes the rowset into the slot at 268; a failing HRESULT is returned as is, and
    /// when bBind is set the result of Bind replaces Execute's code, so a positive success code
    /// from Execute is kept only when no binding is done.
    /// </summary>
    unsafe static internal int Open(ATL.fm* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int result;
        int hr = Execute(p, (IUnknown**)((byte*)p + 268), null, pPropSet, pRowsAffected, ulPropSets);
        if(hr < 0)
        {
                result = hr;
        }
        else if(bBind)
        {
                result = Bind((ATL.fo*)p);
        }
        else
        {
                result = hr;
        }
        
        return result;
    }
    unsafe static internal void Free(ATL.bq* p)
    {
        CoTaskMemFree((void*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
    }
    unsafe static internal void Free(ATL.br* p)
    {
        DeleteArray(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  0);
    }
    /// <summary>
    /// Fails with E_FAIL when no rowset is open; any success code from BindColumns, including a
    /// positive one, is reported as 0, while failures pass through unchanged.
    /// </summary>
    unsafe static internal int Bind(ATL.fo* p)
    {
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 268);
        if(rowset == 0)
        {
                return E_FAIL;
        }
        
        int hr = BindColumns((ATL.fp*)p, (IUnknown*)rowset);
        if(hr >= 0)
        {
                hr = 0;
        }
        
        return hr;
    }
    /// <summary>
    /// Points the buffer pointer at offset 8 at the record at offset 12, then creates one accessor
    /// over a 256-byte row buffer.
    /// </summary>
    unsafe static internal int BindColumns(ATL.fp* p, IUnknown* pUnk)
    {
        ATL.fp* record;
        if(p != null)
        {
                record = (ATL.fp*)((byte*)p + 12);
        }
        else
        {
                record = null;
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 256u, pUnk);
    }
    static internal void bsg()
    {
    }
    static internal void bsh()
    {
    }
    /// <summary>
    /// Forwards to the ANSI MessageBoxA and returns its result.
    /// </summary>
    unsafe static internal int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
    {
        return MessageBoxA(hWnd, lpText, lpCaption, uType);
    }
    /// <summary>
    /// Frees p with the single-argument delete.
    /// </summary>
    unsafe static internal void bsl(void* p)
    {
        delete(p);
    }
    /// <summary>
    /// Each of SupportsRestartManager..RestoreAutosavedFilesAtRestart tests a single bit of the flag
    /// word at offset 172; the result is the bit's value (1, 2, 4, ...), not 0/1.
    /// </summary>
    unsafe static internal int SupportsRestartManager(CWinApp* p)
    {
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 172) & 1;
    }
    unsafe static internal int SupportsApplicationRecovery(CWinApp* p)
    {
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 172) & 2;
    }
    unsafe static internal int SupportsAutosaveAtRestart(CWinApp* p)
    {
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 172) & 4;
    }
    unsafe static internal int SupportsAutosaveAtInterval(CWinApp* p)
    {
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 172) & 8;
    }
    unsafe static internal int ReopenPreviousFilesAtRestart(CWinApp* p)
    {
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 172) & 16;
    }
    unsafe static internal int RestoreAutosavedFilesAtRestart(CWinApp* p)
    {
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 172) & 32;
    }
    /// <summary>
    /// This method and the next two return fixed values: no restart flags, no recovery parameter,
    /// and a ping interval of 5000.
    /// </summary>
    unsafe static internal uint GetApplicationRestartFlags(CWinApp* p)
    {
        return 0u;
    }
    unsafe static internal void* GetApplicationRecoveryParameter(CWinApp* p)
    {
        return null;
    }
    unsafe static internal uint GetApplicationRecoveryPingInterval(CWinApp* p)
    {
        return 5000u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe static internal bool Open(CLblAppendSharedMemory* p)
    {
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 4, val:  (int)OpenEventA(2031619u, 0, GetString((ATL.CSimpleStringT*)((byte*)p + 16))));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)OpenEventA(2031619u, 0, GetString((ATL.CSimpleStringT*)((byte*)p + 20))));
        void* mapping = OpenFileMappingA(983071u, 0, GetString((ATL.CSimpleStringT*)((byte*)p + 12)));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  (int)mapping);
        if(mapping != null)
        {
                System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 24, val:  (int)MapViewOfFile(mapping, 983071u, 0u, 0u, 1024u));
        }
        
        return System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 24) != 0
            && System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 4) != 0
            && System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 8) != 0;
    }
    /// <summary>
    /// Disables the window whose handle is stored at offset 32; EndModalState re-enables the same
    /// handle, so the two calls are meant to be paired.
    /// </summary>
    unsafe static internal void BeginModalState(CWnd* p)
    {
        EnableWindow((HWND__*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 32), 0);
    }
    unsafe static internal void EndModalState(CWnd* p)
    {
        EnableWindow((HWND__*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 32), 1);
    }
    /// <summary>
    /// Narrows the template ID to 16 bits for the other Create overload, so an ID above 65535 loses
    /// its upper bits.
    /// </summary>
    unsafe static internal int Create(CDialog* p, uint nIDTemplate, CWnd* pParentWnd)
    {
        return Create(p, (ushort)nIDTemplate, pParentWnd);
    }
    unsafe static internal CRuntimeClass* bto()
    {
        return ehb();
    }
    unsafe static internal void DoDataExchange(CXMLLabelsNetMsgs* p, CDataExchange* pDX)
    {
    }
    unsafe static internal AFX_MSGMAP* GetMessageMap(CXMLLabelsNetMsgs* p)
    {
        return GetThisMessageMap();
    }
    /// <summary>
    /// Calls the base dialog handler first, then caches controls 1001 and 1007 at offsets 168 and
    /// 172, sends message 1025 to control 1007's window handle, clears the field at 176, and
    /// returns 1.
    /// </summary>
    unsafe static internal int OnInitDialog(CXMLLabelsNetMsgs* p)
    {
        OnInitDialog((CDialog*)p);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 168, val:  (int)GetDlgItem((CWnd*)p, 1001));
        CWnd* messagesWnd = GetDlgItem((CWnd*)p, 1007);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 172, val:  (int)messagesWnd);
        SendMessageA((HWND__*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)messagesWnd + 32), 1025u, 0u, 6553600);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 176, val:  0);
        return 1;
    }
    /// <summary>
    /// Ignores nID and lParam and passes the dialog to ehh.
    /// </summary>
    unsafe static internal void OnSysCommand(CXMLLabelsNetMsgs* p, uint nID, int lParam)
    {
        ehh((CWnd*)p);
    }
    /// <summary>
    /// Appends pszExt unless the path already ends in that extension, compared case-insensitively:
    /// "a.txt" with ".xml" becomes "a.txt.xml", "a.XML" stays as it is, and "a", whose extension is
    /// the empty string at its end, becomes "a.xml". nPathBufferSize bounds the appended result.
    /// </summary>
    unsafe static internal void ForcePathAddExtension(sbyte* pszPath, sbyte* pszExt, uint nPathBufferSize)
    {
        sbyte* extension = PathFindExtensionA(pszPath);
        if(extension == null)
        {
                PathAddExtensionA(pszPath, pszExt);
            return;
        }
        
        if(_mbsicmp((byte*)extension, (byte*)pszExt) != 0)
        {
                _mbsnbcat_s((byte*)pszPath, nPathBufferSize, (byte*)pszExt, uint.MaxValue);
        }
    }
    /// <summary>
    /// Returns 1 for a non-empty name for which GetFileAttributesA returns anything but its failure
    /// value, and 0 otherwise; directories count as existing because only the failure value is
    /// tested.
    /// </summary>
    unsafe static internal int CheckFileExistence(sbyte* pcFileName)
    {
        int exists = 0;
        if(pcFileName != null)
        {
            // The string is measured here only to reject an empty name; the length is not used for
            // anything else.
            sbyte* end = pcFileName;
            if(*pcFileName != 0)
            {
                    do
            {
                end++;
            }
            while(*end != 0);
            
            }
            
            uint length = (uint)(end - pcFileName);
            if(length > 0)
            {
                    if(GetFileAttributesA(pcFileName) != uint.MaxValue)
                {
                        exists = 1;
                }
            }
        }
        
        return exists;
    }
    unsafe static internal void buc(CObject* p)
    {
    }
    /// <summary>
    /// Closes the open commands first, empties the string array at 28 when its count at 36 is
    /// nonzero, then resets the fields at 136, 140 and 144 around the cgw call on the builder at
    /// 156.
    /// </summary>
    unsafe static internal void CleanUp(CLabelsProcessor* p, [MarshalAs(UnmanagedType.U1)] bool bCleanUpMemoryMaps)
    {
        CloseCommands(p);
        if((System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 36)) != 0)
        {
                SetSize((CStringArray*)((byte*)p + 28), 0, -1);
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 136, val:  0);
        cgw((CLabelDatabaseBuilder*)((byte*)p + 156), true);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 140, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 144, val:  0);
    }
    /// <summary>
    /// Handles six command slots the same way: each nonzero slot holds one object that is closed as
    /// a rowset, destroyed as a command, deleted with its own byte size, and then zeroed so a later
    /// call skips it. Each slot must stay paired with its size, for example 48168 with 576 bytes
    /// and 48172 with 8240.
    /// </summary>
    unsafe static internal void CloseCommands(CLabelsProcessor* p)
    {
        uint rowset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48168);
        if(rowset != 0)
        {
                Close((ATL.ie*)rowset);
            ATL.hl* command = (ATL.hl*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48168);
            if(command != null)
            {
                    Destroy(command);
                delete((void*)command, 576u);
            }
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 48168, val:  0);
        }
        
        rowset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48172);
        if(rowset != 0)
        {
                Close((ATL.ic*)rowset);
            ATL.hm* command = (ATL.hm*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48172);
            if(command != null)
            {
                    Destroy(command);
                delete((void*)command, 8240u);
            }
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 48172, val:  0);
        }
        
        rowset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48188);
        if(rowset != 0)
        {
                Close((ATL.ib*)rowset);
            ATL.hn* command = (ATL.hn*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48188);
            if(command != null)
            {
                    Destroy(command);
                delete((void*)command, 592u);
            }
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 48188, val:  0);
        }
        
        rowset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48192);
        if(rowset != 0)
        {
                Close((ATL.hz*)rowset);
            ATL.ho* command = (ATL.ho*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48192);
            if(command != null)
            {
                    Destroy(command);
                delete((void*)command, 592u);
            }
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 48192, val:  0);
        }
        
        rowset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48196);
        if(rowset != 0)
        {
                Close((ATL.hx*)rowset);
            ATL.hp* command = (ATL.hp*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48196);
            if(command != null)
            {
                    Destroy(command);
                delete((void*)command, 848u);
            }
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 48196, val:  0);
        }
        
        rowset = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48200);
        if(rowset != 0)
        {
                Close((ATL.hv*)rowset);
            ATL.hq* command = (ATL.hq*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 48200);
            if(command != null)
            {
                    Destroy(command);
                delete((void*)command, 1104u);
            }
            System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 48200, val:  0);
        }
    }
    /// <summary>
    /// Does nothing unless the open flag at 148 is set, and clears that flag at the end, so a
    /// second call returns at once. The database and session pointers at 556 and 560 go by value to
    /// CloseDatabaseOleDB and by address to CloseDatabaseOleDBAndCompact, which can therefore
    /// change them.
    /// </summary>
    unsafe static internal void CloseDatabase(CLabelsProcessor* p)
    {
        if(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 148) == 0)
        {
                return;
        }
        
        CLabelsProcessor* sessionManager = (CLabelsProcessor*)((byte*)p + 560);
        CLabelsProcessor* databaseManager = (CLabelsProcessor*)((byte*)p + 556);
        CloseDatabaseOleDB((COleDBDatabaseManager*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)databaseManager), (COleDBSessionManager*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)sessionManager), 1);
        CLabelDatabaseBuilder* builder = (CLabelDatabaseBuilder*)((byte*)p + 156);
        CloseQueries(builder, true);
        // The byte at 458 decides whether cin runs, with the strings at 48104 and 48148, before
        // cgx.
        if(*((byte*)p + 458) != 0)
        {
                cin(builder, GetString((ATL.CSimpleStringT*)((byte*)p + 48104)), GetString((ATL.CSimpleStringT*)((byte*)p + 48148)));
        }
        
        cgx(builder);
        CloseDatabaseOleDBAndCompact((COleDBDatabaseManager**)databaseManager, (COleDBSessionManager**)sessionManager);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 148, val:  0);
    }
    /// <summary>
    /// Same close order as Close(ATL.fo*); the rowset slot at 1072 directly follows the 1056-byte
    /// row buffer that starts at 16.
    /// </summary>
    unsafe static internal void Close(ATL.hv* p)
    {
        ATL.hv* rowsetField = (ATL.hv*)((byte*)p + 1072);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.ig*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.hu*)rowsetField);
        }
    }
    /// <summary>
    /// Same close order, with the rowset at 816 just after an 800-byte buffer at 16.
    /// </summary>
    unsafe static internal void Close(ATL.hx* p)
    {
        ATL.hx* rowsetField = (ATL.hx*)((byte*)p + 816);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.ih*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.hw*)rowsetField);
        }
    }
    /// <summary>
    /// Same close order, with the rowset at 560 just after a 544-byte buffer at 16; Close(ATL.ib*)
    /// uses the same layout.
    /// </summary>
    unsafe static internal void Close(ATL.hz* p)
    {
        ATL.hz* rowsetField = (ATL.hz*)((byte*)p + 560);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.ii*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.hy*)rowsetField);
        }
    }
    unsafe static internal void Close(ATL.ib* p)
    {
        ATL.ib* rowsetField = (ATL.ib*)((byte*)p + 560);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.ij*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.ia*)rowsetField);
        }
    }
    /// <summary>
    /// Same close order, with the rowset slot at 8212.
    /// </summary>
    unsafe static internal void Close(ATL.ic* p)
    {
        ATL.ic* rowsetField = (ATL.ic*)((byte*)p + 8212);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.im*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.ik*)rowsetField);
        }
    }
    /// <summary>
    /// Same close order, with the rowset slot at 548.
    /// </summary>
    unsafe static internal void Close(ATL.ie* p)
    {
        ATL.ie* rowsetField = (ATL.ie*)((byte*)p + 548);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.io*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.il*)rowsetField);
        }
    }
    unsafe static internal void bwr(ATL.gl* p)
    {
    }
    /// <summary>
    /// Same checks as Bind(ATL.fo*); this overload and the next three read the rowset from 1072,
    /// 816, 560 and 560, matching their Close methods.
    /// </summary>
    unsafe static internal int Bind(ATL.hv* p)
    {
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 1072);
        if(rowset == 0)
        {
                return E_FAIL;
        }
        
        int hr = BindColumns((ATL.ig*)p, (IUnknown*)rowset);
        if(hr >= 0)
        {
                hr = 0;
        }
        
        return hr;
    }
    unsafe static internal int Bind(ATL.hx* p)
    {
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 816);
        if(rowset == 0)
        {
                return E_FAIL;
        }
        
        int hr = BindColumns((ATL.ih*)p, (IUnknown*)rowset);
        if(hr >= 0)
        {
                hr = 0;
        }
        
        return hr;
    }
    unsafe static internal int Bind(ATL.hz* p)
    {
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 560);
        if(rowset == 0)
        {
                return E_FAIL;
        }
        
        int hr = BindColumns((ATL.ii*)p, (IUnknown*)rowset);
        if(hr >= 0)
        {
                hr = 0;
        }
        
        return hr;
    }
    unsafe static internal int Bind(ATL.ib* p)
    {
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 560);
        if(rowset == 0)
        {
                return E_FAIL;
        }
        
        int hr = BindColumns((ATL.ij*)p, (IUnknown*)rowset);
        if(hr >= 0)
        {
                hr = 0;
        }
        
        return hr;
    }
    /// <summary>
    /// Runs Execute with no rowset slot and returns its HRESULT unchanged.
    /// </summary>
    unsafe static internal int Open(ATL.gh* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        return Execute(p, null, null, pPropSet, pRowsAffected, ulPropSets);
    }
    /// <summary>
    /// Points the buffer field at 8 to the record at 16, clears it and binds one accessor over 1056
    /// bytes; the next three overloads differ only in buffer size: 800, 544 and 544.
    /// </summary>
    unsafe static internal int BindColumns(ATL.ig* p, IUnknown* pUnk)
    {
        ATL.ig* record;
        if(p != null)
        {
                record = (ATL.ig*)((byte*)p + 16);
        }
        else
        {
                record = null;
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 1056u, pUnk);
    }
    unsafe static internal int BindColumns(ATL.ih* p, IUnknown* pUnk)
    {
        ATL.ih* record;
        if(p != null)
        {
                record = (ATL.ih*)((byte*)p + 16);
        }
        else
        {
                record = null;
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 800u, pUnk);
    }
    unsafe static internal int BindColumns(ATL.ii* p, IUnknown* pUnk)
    {
        ATL.ii* record;
        if(p != null)
        {
                record = (ATL.ii*)((byte*)p + 16);
        }
        else
        {
                record = null;
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 544u, pUnk);
    }
    unsafe static internal int BindColumns(ATL.ij* p, IUnknown* pUnk)
    {
        ATL.ij* record;
        if(p != null)
        {
                record = (ATL.ij*)((byte*)p + 16);
        }
        else
        {
                record = null;
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 544u, pUnk);
    }
    /// <summary>
    /// Requires 0 &lt;= nIndex &lt; count at offset 8 and returns the address of the 4-byte entry
    /// in the data block at 4, so index 2 gives the block address plus 8; an out-of-range index
    /// goes to AfxThrowInvalidArgException.
    /// </summary>
    unsafe static internal ATL.CStringT* ElementAt(CStringArray* p, int nIndex)
    {
        if(nIndex >= 0 && nIndex < System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 8))
        {
                return (ATL.CStringT*)(nIndex * 4 + System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 4));
        }
        
        AfxThrowInvalidArgException();
        return null;
    }
    /// <summary>
    /// Clears the variant in place through VariantClear.
    /// </summary>
    unsafe static internal void Destroy(COleVariant* p)
    {
        VariantClear((tagVARIANT*)p);
    }
    /// <summary>
    /// Reallocation counterpart of AtlCoTaskMemCAlloc; same 64-bit overflow check, and null on overflow leaves
    /// pvMemory untouched.
    /// </summary>
    unsafe static internal void* AtlCoTaskMemRecalloc(void* pvMemory, uint nCount, uint nSize)
    {
        ulong total = (ulong)nCount * nSize;
        if(total > uint.MaxValue)
        {
                return null;
        }
        
        return CoTaskMemRealloc(pvMemory, (uint)total);
    }
    /// <summary>
    /// Clears the VARIANT 36 bytes into each 52-byte property entry of the array at offset 0,
    /// re-reading the count at 4 on every pass, then frees the array; entry 2's variant sits at
    /// base + 140. With a zero count only the array is freed.
    /// </summary>
    unsafe static internal void Destroy(ATL.CDBPropSet* p)
    {
        uint index = 0;
        if(index < (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 4))
        {
                int offset = 0;
            do
        {
            VariantClear((tagVARIANT*)(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p) + offset + 36));
            index = index + 1;
            offset = offset + 52;
        }
        while(index < (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 4));
        
        }
        
        CoTaskMemFree((void*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p));
    }
    /// <summary>
    /// Does nothing when logName already exists. Otherwise any registration of eventSource is
    /// deleted first, because a source can belong to only one log, and then the source is created
    /// under logName, which also creates the log.
    /// </summary>
    static internal void CreateCustomEventLog(string eventSource, string logName)
    {
        bool logExists = System.Diagnostics.EventLog.Exists(logName);
        if(logExists != false)
        {
                return;
        }
        
        if(System.Diagnostics.EventLog.SourceExists(eventSource))
        {
                System.Diagnostics.EventLog.DeleteEventSource(eventSource);
        }
        System.Diagnostics.EventLog.CreateEventSource(eventSource, logName);
    }
    /// <summary>
    /// Passes the object to eio as a CObList; cak, cal and cam do the same for their own types.
    /// </summary>
    unsafe static internal void caj(ix* p)
    {
        eio((CObList*)p);
    }
    unsafe static internal void cak(iy* p)
    {
        eio((CObList*)p);
    }
    unsafe static internal void cal(iz* p)
    {
        eio((CObList*)p);
    }
    unsafe static internal void cam(ja* p)
    {
        eio((CObList*)p);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe static internal bool IsClassDefUIDUnique(XMLProcessing* p, ATL.CStringT* csClassDefUID)
    {
        bool isUnique = true;
        int count = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 23824);
        int index = 0;
        if(0 < count)
        {
            do
            {
                if(index < 0 || index >= System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 23816 + 8))
                {
                        AfxThrowInvalidArgException();
                    break;
                }
                
                ATL.CStringT* defUID = (ATL.CStringT*)(index * 4 + System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 23816 + 4));
                if(egc(csClassDefUID, GetString((ATL.CSimpleStringT*)defUID)) == 0)
                {
                        isUnique = false;
                    break;
                }
                
                index = index + 1;
            }
            while(index < count);
        }
        
        return isUnique;
    }
    /// <summary>
    /// Stores the six pointers in argument order at offsets 0 to 20 and returns p; only addresses
    /// are kept, so each target must stay valid for as long as p is used.
    /// </summary>
    unsafe static internal h.__l14.iv* Construct(h.__l14.iv* p, SourceClassInformation** pSCInfo, XMLProcessing* __this, ATL.jc* pCurrSCInfo, int* pCurrSCID, int* pCurrSCXMLID, int* p_SABInfo)
    {
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p, val:  (int)pSCInfo);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 4, val:  (int)__this);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)pCurrSCInfo);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 12, val:  (int)pCurrSCID);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 16, val:  (int)pCurrSCXMLID);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 20, val:  (int)p_SABInfo);
        return p;
    }
    /// <summary>
    /// Forwards to cdj after casting to std.jj; ccz passes its pointer straight to cdj.
    /// </summary>
    unsafe static internal void ccw(std.jh* p)
    {
        cdj((std.jj*)p);
    }
    unsafe static internal void ccz(std.jj* p)
    {
        cdj(p);
    }
    /// <summary>
    /// Same close order as the other accessors; here the rowset slot is at 24, right after the
    /// 12-byte buffer at 12.
    /// </summary>
    unsafe static internal void Close(ATL.je* p)
    {
        ATL.je* rowsetField = (ATL.je*)((byte*)p + 24);
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)rowsetField);
        if(rowset != 0)
        {
                IRowset* pRowset = (IRowset*)rowset;
            FreeRecordMemory((ATL.ji*)p, pRowset);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pRowset);
            CloseRowset((ATL.jd*)rowsetField);
        }
    }
    /// <summary>
    /// Creates the command at offset 44 for the given session and command text and returns its code
    /// directly on failure; on success the five-argument Open executes the command and binds it if
    /// asked.
    /// </summary>
    unsafe static internal int Open(ATL.jc* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr = Create((ATL.CCommandBase*)((byte*)p + 44), session, wszCommand, guidCommand);
        if(hr < 0)
        {
                return hr;
        }
        
        return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }
    /// <summary>
    /// Same flow as Open(ATL.fm*), with Execute writing the rowset into the slot at 24.
    /// </summary>
    unsafe static internal int Open(ATL.jc* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int result;
        int hr = Execute(p, (IUnknown**)((byte*)p + 24), null, pPropSet, pRowsAffected, ulPropSets);
        if(hr < 0)
        {
                result = hr;
        }
        else if(bBind)
        {
                result = Bind((ATL.je*)p);
        }
        else
        {
                result = hr;
        }
        
        return result;
    }
    /// <summary>
    /// Same checks as Bind(ATL.fo*), with the rowset read from 24.
    /// </summary>
    unsafe static internal int Bind(ATL.je* p)
    {
        int rowset = System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 24);
        if(rowset == 0)
        {
                return E_FAIL;
        }
        
        int hr = BindColumns((ATL.ji*)p, (IUnknown*)rowset);
        if(hr >= 0)
        {
                hr = 0;
        }
        
        return hr;
    }
    /// <summary>
    /// Same binding setup as BindColumns(ATL.fp*), here with a 12-byte row buffer.
    /// </summary>
    unsafe static internal int BindColumns(ATL.ji* p, IUnknown* pUnk)
    {
        ATL.ji* record;
        if(p != null)
        {
                record = (ATL.ji*)((byte*)p + 12);
        }
        else
        {
                record = null;
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  (int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 12u, pUnk);
    }
    /// <summary>
    /// Bit 1 of the archive flags at 24 chooses the direction: when it is clear the count at offset
    /// 8 is written, and when it is set a count is read and the array is resized to it.
    /// SerializeElements then handles the data block at 4 with the count at 8, which after loading
    /// is the new size.
    /// </summary>
    unsafe static internal void Serialize(jl* p, CArchive* A_0)
    {
        if(((System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)A_0 + 24)) & 1) == 0)
        {
                WriteCount(A_0, (uint)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 8));
        }
        else
        {
                uint count = ReadCount(A_0);
            SetSize(p, (int)count, -1);
        }
        
        SerializeElements(A_0, (int*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 4), System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 8));
    }
    /// <summary>
    /// Calls efe on the string 8 bytes into each node, following each node's link at offset 0 until
    /// it is null. It then resets the starting pointer at 4 and the fields at 8, 12 and 16, and
    /// releases the block chain at 20 through FreeDataChain; no node is freed on its own.
    /// </summary>
    unsafe static internal void RemoveAll(jm* p)
    {
        jm.CNode* node = (jm.CNode*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 4);
        if(node != null)
        {
                do
        {
            efe((ATL.CStringT*)((byte*)node + 8));
            node = (jm.CNode*)System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)node);
        }
        while(node != null);
        
        }
        
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 12, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 16, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 8, val:  0);
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 4, val:  0);
        FreeDataChain(System.Runtime.InteropServices.Marshal.ReadInt32(ptr:  (IntPtr)p + 20));
        System.Runtime.InteropServices.Marshal.WriteInt32(ptr:  (IntPtr)p + 20, val:  0);
    }
}
