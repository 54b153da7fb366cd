/*
 * Wraps OLE DB command and rowset work done through raw offsets into native structures, together
 * with record comparators, container cleanup, database-file handling, archive serialization, token
 * reading and runtime glue. A command opens in two steps: the session overload runs Create on its
 * embedded command part, then the shorter Open calls Execute to fill a rowset pointer slot and,
 * when bBind is set, calls Bind. Bind reads that same slot, returns E_FAIL when it is zero, and
 * otherwise hands the rowset to BindColumns. BindColumns points the accessor at its record buffer,
 * clears the buffer and calls BindAccessors. Close reads the slot again and, if it holds a rowset,
 * frees record memory and accessors before closing it. The offsets used by Execute, Bind and Close
 * for one chain must stay in step, for example 276 for Open(sq), Bind(sv) and Close(sv).
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
namespace ZensaNia;

internal partial class Module1
{
    /// <summary>
    /// Stores the address of the record buffer, which starts 12 bytes into p, in the pointer field
    /// at offset 8. It then runs ClearRecordMemory and binds one accessor through BindAccessors
    /// with pUnk, returning that HRESULT unchanged. The buffer offset and the constant passed to
    /// BindAccessors are fixed per record type; here they are 12 and 1104.
    /// </summary>
    internal unsafe static int BindColumns(ATL.sh* p, IUnknown* pUnk)
    {
        ATL.sh* record;

        if (p != null)
            record = ((ATL.sh*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 1104u, pUnk);
    }

    /// <summary>
    /// Same steps for sj, with the buffer at offset 12 and the constant 2004.
    /// </summary>
    internal unsafe static int BindColumns(ATL.sj* p, IUnknown* pUnk)
    {
        ATL.sj* record;

        if (p != null)
            record = ((ATL.sj*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 2004u, pUnk);
    }

    /// <summary>
    /// Reads the rowset pointer at offset 16. Zero means no rowset was opened, so the method
    /// returns E_FAIL without binding. Otherwise it binds columns through the si view of p and
    /// folds every success code into 0, so callers see either 0 or a failure HRESULT. Example: a
    /// BindAccessors result of 1 becomes 0, while a negative value passes through.
    /// </summary>
    internal unsafe static int Bind(ATL.rz* p)
    {
        int hr;

        int t = *((int*)((int)p + 16));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.si*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }

    /// <summary>
    /// Like the rz overload: it reads the rowset at offset 16 of sg and binds through the sl view.
    /// </summary>
    internal unsafe static int Bind(ATL.sg* p)
    {
        int hr;

        int t = *((int*)((int)p + 16));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.sl*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }

    /// <summary>
    /// Record buffer at offset 12 with the constant 4; the sl overload below uses the same values.
    /// </summary>
    internal unsafe static int BindColumns(ATL.si* p, IUnknown* pUnk)
    {
        ATL.si* record;

        if (p != null)
            record = ((ATL.si*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 4u, pUnk);
    }

    internal unsafe static int BindColumns(ATL.sl* p, IUnknown* pUnk)
    {
        ATL.sl* record;

        if (p != null)
            record = ((ATL.sl*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 4u, pUnk);
    }
    /// <summary>
    /// Orders records by the int at offset 0, then by the int at offset 8, returning -1, 0 or 1 in
    /// the shape a qsort-style comparator expects. Example: (5, _, 2) against (5, _, 9) ties on the
    /// first key and gives -1 from the second key. (6, _, 0) against (5, _, 9) gives 1 without
    /// reading offset 8.
    /// </summary>
    internal unsafe static int CompareEnumCodeList(void* pvPointer1, void* pvPointer2)
    {
        int result = 0;

        int t = *((int*)pvPointer1);
        int t2 = *((int*)pvPointer2);

        if (t == t2 && *((int*)((int)pvPointer1 + 8)) == *((int*)((int)pvPointer2 + 8))) return 0;

        if (t > t2)
        {
            result = 1;
        }
        else if (t == t2)
        {
            // The second key is consulted only when the first keys tie; if it ties too, result
            // stays 0.
            int t3 = *((int*)((int)pvPointer1 + 8));
            int t4 = *((int*)((int)pvPointer2 + 8));

            if (t3 > t4)
                result = 1;
            else if (t3 < t4)
                result = -1;
        }
        else
        {
            result = -1;
        }

        return result;
    }
    /// <summary>
    /// Orders by the int at offset 4 alone. Equal keys give 0. Otherwise sign starts at 1 and flips
    /// to -1 when t is the smaller key, so 3 against 7 yields -1 and 7 against 3 yields 1.
    /// </summary>
    internal unsafe static int CompareEnumCodeListByEnumNameIndex(void* pvPointer1, void* pvPointer2)
    {
        int t = *((int*)((int)pvPointer1 + 4));
        int t2 = *((int*)((int)pvPointer2 + 4));

        int result = 0;

        if (t != t2)
        {
            int sign = 1;
            if (t <= t2) sign = -sign;
            result = sign;
        }

        return result;
    }
    /// <summary>
    /// Compares the text at offset 12 with _mbsicmp, which ignores case and respects multibyte
    /// characters, so "ab" and "AB" compare equal.
    /// </summary>
    internal unsafe static int CompareUIDNameList(void* pvPointer1, void* pvPointer2)
    {
        return _mbsicmp((byte*)((int)pvPointer1 + 12), (byte*)((int)pvPointer2 + 12));
    }
    /// <summary>
    /// Same case-insensitive comparison, on the text at offset 28.
    /// </summary>
    internal unsafe static int CompareRelationshipNameList(void* pvPointer1, void* pvPointer2)
    {
        return _mbsicmp((byte*)((int)pvPointer1 + 28), (byte*)((int)pvPointer2 + 28));
    }
    /// <summary>
    /// Orders by the int at offset 4 using explicit branches rather than subtraction, so keys of
    /// opposite sign and large size cannot overflow the result.
    /// </summary>
    internal unsafe static int CompareEnumAliasIndexList(void* pvPointer1, void* pvPointer2)
    {
        int result = 0;

        int t = *((int*)((int)pvPointer1 + 4));
        int t2 = *((int*)((int)pvPointer2 + 4));

        if (t > t2)
            result = 1;
        else if (t < t2)
            result = -1;

        return result;
    }
    /// <summary>
    /// Case-insensitive comparison of the text at offset 16.
    /// </summary>
    internal unsafe static int CompareOwnerUIDRelationList(void* pvPointer1, void* pvPointer2)
    {
        return _mbsicmp((byte*)((int)pvPointer1 + 16), (byte*)((int)pvPointer2 + 16));
    }
    /// <summary>
    /// Case-insensitive comparison of the text at offset 58; _mbsicmp reads single bytes, so the
    /// odd offset needs no alignment.
    /// </summary>
    internal unsafe static int CompareMemberUIDRelationList(void* pvPointer1, void* pvPointer2)
    {
        return _mbsicmp((byte*)((int)pvPointer1 + 58), (byte*)((int)pvPointer2 + 58));
    }
    /// <summary>
    /// Case-insensitive comparison of the text at offset 46.
    /// </summary>
    internal unsafe static int CompareSystemPath(void* pvPointer1, void* pvPointer2)
    {
        return _mbsicmp((byte*)((int)pvPointer1 + 46), (byte*)((int)pvPointer2 + 46));
    }

    /// <summary>
    /// Closes the rowset whose pointer sits at offset 276, the slot that Open(sq) fills and
    /// Bind(sv) reads. When the slot is zero, nothing is open and the method returns without
    /// touching memory or accessors.
    /// </summary>
    internal unsafe static void Close(ATL.sv* p)
    {
        var pRowsetField = ((ATL.sv*)((int)p + 276));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* t = ((IRowset*)rowsetAddress);
            // Record memory and accessors are released while the rowset pointer is still in its
            // slot. CloseRowset runs last and receives the slot itself, not the copied pointer.
            FreeRecordMemory(((ATL.sw*)(p)), t);
            ReleaseAccessors(((ATL.CAccessorBase*)(p)), (IUnknown*)t);
            CloseRowset(((ATL.su*)pRowsetField));
        }
    }

    /// <summary>
    /// Prepares the command text with Create on the command part at offset 48, then opens it; if
    /// preparing fails, execution is skipped and its HRESULT is returned.
    /// </summary>
    internal unsafe static int Open(ATL.ss* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int t = Create(((ATL.CCommandBase*)((int)p + 48)), session, wszCommand, guidCommand);

        if (t >= 0) return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);

        return t;
    }
    /// <summary>
    /// Same two-step open as the ss overload, with the command part at offset 312.
    /// </summary>
    internal unsafe static int Open(ATL.sr* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int t = Create(((ATL.CCommandBase*)((int)p + 312)), session, wszCommand, guidCommand);

        if (t >= 0) return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);

        return t;
    }
    /// <summary>
    /// Command part at offset 296; a failed Create is returned before anything executes.
    /// </summary>
    internal unsafe static int Open(ATL.sq* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int t = Create(((ATL.CCommandBase*)((int)p + 296)), session, wszCommand, guidCommand);

        if (t >= 0) return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);

        return t;
    }
    /// <summary>
    /// Command part at offset 372.
    /// </summary>
    internal unsafe static int Open(ATL.sp* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int t = Create(((ATL.CCommandBase*)((int)p + 372)), session, wszCommand, guidCommand);

        if (t >= 0) return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);

        return t;
    }
    /// <summary>
    /// Command part at offset 292.
    /// </summary>
    internal unsafe static int Open(ATL.sn* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int t = Create(((ATL.CCommandBase*)((int)p + 292)), session, wszCommand, guidCommand);

        if (t >= 0) return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);

        return t;
    }

    /// <summary>
    /// Executes into the rowset slot at offset 28 and returns a failing HRESULT at once. On success
    /// the result is Bind's when bBind is true. Otherwise it is Execute's own value, which may be a
    /// positive success code, because only Bind folds those to 0.
    /// </summary>
    internal unsafe static int Open(ATL.ss* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        int t = Execute(p, ((IUnknown**)((int)p + 28)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.nt*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Rowset slot at offset 288; binding goes through the of view.
    /// </summary>
    internal unsafe static int Open(ATL.sr* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        int t = Execute(p, ((IUnknown**)((int)p + 288)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.of*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Rowset slot at offset 276; binding goes through sv, whose Bind and Close read the same
    /// offset.
    /// </summary>
    internal unsafe static int Open(ATL.sq* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        int t = Execute(p, ((IUnknown**)((int)p + 276)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.sv*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Rowset slot at offset 352; binding goes through oc.
    /// </summary>
    internal unsafe static int Open(ATL.sp* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        int t = Execute(p, ((IUnknown**)((int)p + 352)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.oc*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Rowset slot at offset 28; binding goes through oe.
    /// </summary>
    internal unsafe static int Open(ATL.so* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        int t = Execute(p, ((IUnknown**)((int)p + 28)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.oe*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Rowset slot at offset 272; binding goes through ny.
    /// </summary>
    internal unsafe static int Open(ATL.sn* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        int t = Execute(p, ((IUnknown**)((int)p + 272)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.ny*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Binds the rowset in slot 276. It returns E_FAIL when the slot is empty, and any success from
    /// BindColumns(sw) becomes 0.
    /// </summary>
    internal unsafe static int Bind(ATL.sv* p)
    {
        int hr;

        int t = *((int*)((int)p + 276));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.sw*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }
    /// <summary>
    /// Record buffer at offset 12 with the constant 264.
    /// </summary>
    internal unsafe static int BindColumns(ATL.sw* p, IUnknown* pUnk)
    {
        ATL.sw* record;

        if (p != null)
            record = ((ATL.sw*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 264u, pUnk);
    }

    /// <summary>
    /// Hands p to eio viewed as a CObList; dsv below does the same for sy.
    /// </summary>
    internal unsafe static void dst(sx* p)
    {
        eio(((CObList*)(p)));
    }
    internal unsafe static void dsv(sy* p)
    {
        eio(((CObList*)(p)));
    }
    /// <summary>
    /// dte, dtf and dtg each cast p to another std type, pass it to one helper (dtl, dtj or dti)
    /// and add no logic.
    /// </summary>
    internal unsafe static void dte(std.th* p)
    {
        dtl(((std.tp*)(p)));
    }
    internal unsafe static void dtf(std.ti* p)
    {
        dtj(((std.tn*)(p)));
    }
    internal unsafe static void dtg(std.tj* p)
    {
        dti(((std.tl*)(p)));
    }
    /// <summary>
    /// Each Destroy overload for tq, tu and ty only calls the matching _Tidy.
    /// </summary>
    internal unsafe static void Destroy(std.tq* p)
    {
        _Tidy(p);
    }
    internal unsafe static void Destroy(std.tu* p)
    {
        _Tidy(p);
    }
    internal unsafe static void Destroy(std.ty* p)
    {
        _Tidy(p);
    }
    /// <summary>
    /// Releases the block whose pointer is the first int of p, passing count 1 and size 32; dtx and
    /// dty do the same with sizes 40 and 80. The pointer field itself is not cleared.
    /// </summary>
    internal unsafe static void dtw(std.ub* p)
    {
        _Deallocate((void*)*((int*)p), 1u, 32u);
    }
    internal unsafe static void dtx(std.uc* p)
    {
        _Deallocate((void*)*((int*)p), 1u, 40u);
    }
    internal unsafe static void dty(std.ud* p)
    {
        _Deallocate((void*)*((int*)p), 1u, 80u);
    }
    /// <summary>
    /// Frees the storage of a three-pointer block (begin at 0, an int at 4, end of storage at 8)
    /// and zeroes all three fields. A zero begin pointer skips everything, so a second call finds
    /// nothing to free.
    /// </summary>
    internal unsafe static void _Tidy(std.tq* p)
    {
        uint t = ((uint)(*((int*)p)));

        if (t != 0u)
        {
            // The element count is end of storage minus begin, shifted right by 2 for 4-byte
            // elements. Example: begin 1000 and end 1016 give 16 bytes, so 4 elements of size 4.
            _Deallocate((void*)t, (uint)(((int)(((uint)(*((int*)((int)p + 8)))) - t)) >> 2), 4u);
            *((int*)p) = 0;
            *((int*)((int)p + 4)) = 0;
            *((int*)((int)p + 8)) = 0;
        }
    }
    /// <summary>
    /// Same cleanup for tu.
    /// </summary>
    internal unsafe static void _Tidy(std.tu* p)
    {
        uint t = ((uint)(*((int*)p)));

        if (t != 0u)
        {
            _Deallocate((void*)t, (uint)(((int)(((uint)(*((int*)((int)p + 8)))) - t)) >> 2), 4u);
            *((int*)p) = 0;
            *((int*)((int)p + 4)) = 0;
            *((int*)((int)p + 8)) = 0;
        }
    }
    /// <summary>
    /// Same cleanup for ty.
    /// </summary>
    internal unsafe static void _Tidy(std.ty* p)
    {
        uint t = ((uint)(*((int*)p)));

        if (t != 0u)
        {
            _Deallocate((void*)t, (uint)(((int)(((uint)(*((int*)((int)p + 8)))) - t)) >> 2), 4u);
            *((int*)p) = 0;
            *((int*)((int)p + 4)) = 0;
            *((int*)((int)p + 8)) = 0;
        }
    }
    /// <summary>
    /// Copies the begin pointer of tq into the caller-supplied iterator t and returns t, so no
    /// iterator is allocated here.
    /// </summary>
    internal unsafe static std.un* begin(std.tq* p, std.un* t)
    {
        *((int*)t) = *((int*)p);
        return t;
    }
    /// <summary>
    /// Same for tu.
    /// </summary>
    internal unsafe static std.uo* begin(std.tu* p, std.uo* t)
    {
        *((int*)t) = *((int*)p);
        return t;
    }
    /// <summary>
    /// Tears down the value stored 8 bytes into the node with dvg, then frees the node as one
    /// 40-byte element. The value is handled first because the node memory is gone after
    /// _Deallocate.
    /// </summary>
    internal unsafe static void _Freenode(std.uc* p, std.ul* _Pnode)
    {
        dvg(((std.tv*)((int)_Pnode + 8)));
        _Deallocate(((void*)_Pnode), 1u, 40u);
    }
    /// <summary>
    /// Same for ty.
    /// </summary>
    internal unsafe static std.up* begin(std.ty* p, std.up* t)
    {
        *((int*)t) = *((int*)p);
        return t;
    }
    /// <summary>
    /// Like the uc version, except that dvh handles the value and the node is 80 bytes.
    /// </summary>
    internal unsafe static void _Freenode(std.ud* p, std.uh* _Pnode)
    {
        dvh(((std.to*)((int)_Pnode + 8)));
        _Deallocate(((void*)_Pnode), 1u, 80u);
    }
    /// <summary>
    /// Forwards to dvk with two tag locals that are declared but never set. Only their types
    /// matter, since they pick the overload, and their values are never read here. dve and dvf
    /// follow the same pattern.
    /// </summary>
    internal unsafe static std.tb* dvd(std.tb* _First, std.tb* _Last, std.tb* _Dest, std.uj* _Al)
    {
        std._General_ptr_iterator_tag t;
        std._Any_tag t2;
        return dvk(_First, _Last, _Dest, _Al, t, t2);
    }
    internal unsafe static std.tf* dve(std.tf* _First, std.tf* _Last, std.tf* _Dest, std.uk* _Al)
    {
        std._General_ptr_iterator_tag t;
        std._Any_tag t2;
        return dvl(_First, _Last, _Dest, _Al, t, t2);
    }
    internal unsafe static std.tg* dvf(std.tg* _First, std.tg* _Last, std.tg* _Dest, std.um* _Al)
    {
        std._General_ptr_iterator_tag t;
        std._Any_tag t2;
        return dvm(_First, _Last, _Dest, _Al, t, t2);
    }
    /// <summary>
    /// Frees the block whose pointer is stored at p as one 16-byte element.
    /// </summary>
    internal unsafe static void dvi(std.uq* p)
    {
        _Deallocate((void*)*((int*)p), 1u, 16u);
    }

    /// <summary>
    /// Closes the rowset at offset 272 in the same order: free record memory, release accessors,
    /// then close. The uy and va overloads below use the same offset.
    /// </summary>
    internal unsafe static void Close(ATL.uw* p)
    {
        var pRowsetField = ((ATL.uw*)((int)p + 272));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* t = (IRowset*)rowsetAddress;
            FreeRecordMemory((ATL.vb*)p, t);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)t);
            CloseRowset((ATL.uv*)pRowsetField);
        }
    }

    /// <summary>
    /// Same close sequence for uy, through the vc view.
    /// </summary>
    internal unsafe static void Close(ATL.uy* p)
    {
        var pRowsetField = ((ATL.uy*)((int)p + 272));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* t = (IRowset*)rowsetAddress;
            FreeRecordMemory((ATL.vc*)p, t);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)t);
            CloseRowset((ATL.ux*)pRowsetField);
        }
    }

    /// <summary>
    /// Same close sequence for va, through the vd view.
    /// </summary>
    internal unsafe static void Close(ATL.va* p)
    {
        var pRowsetField = ((ATL.va*)((int)p + 272));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* t = (IRowset*)rowsetAddress;
            FreeRecordMemory((ATL.vd*)p, t);
            ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)t);
            CloseRowset((ATL.uz*)pRowsetField);
        }
    }
    /// <summary>
    /// Executes into slot 272 and binds through uw, whose Bind and Close use that offset too. The
    /// ut and us overloads below pair with uy and va in the same way.
    /// </summary>
    internal unsafe static int Open(ATL.uu* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        var t = Execute(p, ((IUnknown**)((int)p + 272)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.uw*)(p)));
        else
            hr = t;

        return hr;
    }
    internal unsafe static int Open(ATL.ut* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        var t = Execute(p, ((IUnknown**)((int)p + 272)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.uy*)(p)));
        else
            hr = t;

        return hr;
    }
    internal unsafe static int Open(ATL.us* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        var t = Execute(p, ((IUnknown**)((int)p + 272)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.va*)(p)));
        else
            hr = t;

        return hr;
    }

    /// <summary>
    /// Returns E_FAIL when slot 272 is empty; otherwise it binds through vb and folds success to 0.
    /// </summary>
    internal unsafe static int Bind(ATL.uw* p)
    {
        int hr;

        var t = *((int*)((int)p + 272));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.vb*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }
    internal unsafe static int Bind(ATL.uy* p)
    {
        int hr;

        var t = *((int*)((int)p + 272));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.vc*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }
    internal unsafe static int Bind(ATL.va* p)
    {
        int hr;

        var t = *((int*)((int)p + 272));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.vd*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }
    /// <summary>
    /// Record buffer at offset 12 with the constant 260; vc and vd use the same values.
    /// </summary>
    internal unsafe static int BindColumns(ATL.vb* p, IUnknown* pUnk)
    {
        ATL.vb* record;

        if (p != null)
            record = ((ATL.vb*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 260u, pUnk);
    }
    internal unsafe static int BindColumns(ATL.vc* p, IUnknown* pUnk)
    {
        ATL.vc* record;

        if (p != null)
            record = ((ATL.vc*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 260u, pUnk);
    }
    internal unsafe static int BindColumns(ATL.vd* p, IUnknown* pUnk)
    {
        ATL.vd* record;

        if (p != null)
            record = ((ATL.vd*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 260u, pUnk);
    }
    /// <summary>
    /// Chooses the reader by nType: 0 calls dyq, 1 calls dyr, and any other value returns without
    /// touching csValue.
    /// </summary>
    internal unsafe static void ReadValue(CFWPBinaryLableFileReader* p, int nType, int nEntry, int nAttribute, ATL.CStringT* csValue)
    {
        if (nType != 0)
        {
            if (nType == 1)
                dyr(p, nEntry, nAttribute, csValue);
        }
        else
        {
            dyq(p, nEntry, nAttribute, csValue);
        }
    }
    /// <summary>
    /// Clears the counter at offset 124 and empties all three string arrays; SetSize(0, -1)
    /// calls drop every element.
    /// </summary>
    internal unsafe static void Reset(COleDBDatabaseUtility* p)
    {
        *((int*)((int)p + 124)) = 0;

        SetSize(((CStringArray*)((int)p + 136)), 0, -1);
        SetSize(((CStringArray*)((int)p + 240)), 0, -1);
        SetSize(((CStringArray*)((int)p + 280)), 0, -1);
    }
    /// <summary>
    /// Returns 1 on success and 0 on any failure. The file name is stored at offset 4 first,
    /// because every later step reads the path back from that string. Any database that is already
    /// open is closed without compacting before the new one is tried.
    /// </summary>
    internal unsafe static int OpenDatabase(COleDBDatabaseUtility* p, sbyte* pcsFileName, int iDatabaseVersion)
    {
        int result = 1;

        Assign(((ATL.CStringT*)((int)p + 4)), pcsFileName);
        CloseDatabase(p, 0);
        var pbCreateNonexistantDatabase = false;
        // Only version 1 lets dkp create a file that does not exist; every other version passes
        // false.
        if (iDatabaseVersion == 1) pbCreateNonexistantDatabase = true;

        var databaseManager = ((COleDBDatabaseManager*)((int)p + 12));

        if (dkp(databaseManager, GetString(((ATL.CSimpleStringT*)((int)p + 4))), pbCreateNonexistantDatabase))
        {
            // After dkp succeeds, the manager is closed and reopened with dkn using true. Only
            // then is the session at offset 24 opened against the data source at offset 20. A
            // failure in either step returns 0.
            Close(databaseManager);

            if (!dkn(databaseManager, GetString(((ATL.CSimpleStringT*)((int)p + 4))), true))
                result = 0;
            else if (!Open(((COleDBSessionManager*)((int)p + 24)), ((ATL.CDataSource*)((int)p + 20)), GetString(((ATL.CSimpleStringT*)((int)p + 4)))))
                result = 0;
        }
        else
        {
            result = 0;
        }

        return result;
    }
    /// <summary>
    /// Closes the session at offset 24 before the database manager at offset 12. Compacting runs
    /// only when bCompactOnClose is exactly 1, so a value of 2 closes without compacting. It uses
    /// the path still stored at offset 4.
    /// </summary>
    internal unsafe static void CloseDatabase(COleDBDatabaseUtility* p, int bCompactOnClose)
    {
        Close(((COleDBSessionManager*)((int)p + 24)));
        Close(((COleDBDatabaseManager*)((int)p + 12)));

        if (bCompactOnClose == 1)
        {
            CompactDatabase(GetString(((ATL.CSimpleStringT*)((int)p + 4))));
        }
    }
    /// <summary>
    /// Closes the rowset at offset 16, the slot that Open(vg) executes into and Bind(vi) reads.
    /// </summary>
    internal unsafe static void Close(ATL.vi* p)
    {
        var pRowsetField = ((ATL.vi*)((int)p + 16));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* pUnk = (IRowset*)rowsetAddress;
            FreeRecordMemory(((ATL.vn*)(p)), pUnk);
            ReleaseAccessors(((ATL.CAccessorBase*)(p)), (IUnknown*)pUnk);
            CloseRowset(((ATL.vh*)pRowsetField));
        }
    }
    /// <summary>
    /// Same close sequence, with the rowset at offset 1328.
    /// </summary>
    internal unsafe static void Close(ATL.vk* p)
    {
        var pRowsetField = ((ATL.vk*)((int)p + 1328));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* pUnk = (IRowset*)rowsetAddress;
            FreeRecordMemory(((ATL.vo*)(p)), pUnk);
            ReleaseAccessors(((ATL.CAccessorBase*)(p)), (IUnknown*)pUnk);
            CloseRowset(((ATL.vj*)pRowsetField));
        }
    }
    /// <summary>
    /// Same close sequence, with the rowset at offset 840.
    /// </summary>
    internal unsafe static void Close(ATL.vm* p)
    {
        var pRowsetField = ((ATL.vm*)((int)p + 840));

        int rowsetAddress = *((int*)pRowsetField);

        if (rowsetAddress != 0)
        {
            IRowset* pUnk = (IRowset*)rowsetAddress;
            FreeRecordMemory(((ATL.vp*)(p)), pUnk);
            ReleaseAccessors(((ATL.CAccessorBase*)(p)), (IUnknown*)pUnk);
            CloseRowset(((ATL.vl*)pRowsetField));
        }
    }
    /// <summary>
    /// Creates the command part at offset 36, then executes and optionally binds; a failed Create
    /// is returned without executing.
    /// </summary>
    internal unsafe static int Open(ATL.vg* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int t = Create(((ATL.CCommandBase*)((int)p + 36)), session, wszCommand, guidCommand);

        if (t >= 0) return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);

        return t;
    }
    /// <summary>
    /// Executes into slot 16 and returns negative results at once. On success it either binds
    /// through vi or returns Execute's own code.
    /// </summary>
    internal unsafe static int Open(ATL.vg* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int hr;

        var t = Execute(p, ((IUnknown**)((int)p + 16)), 0, pPropSet, pRowsAffected, ulPropSets);

        if (t < 0)
            hr = t;
        else if (bBind)
            hr = Bind(((ATL.vi*)(p)));
        else
            hr = t;

        return hr;
    }
    /// <summary>
    /// Binds the rowset in slot 16. It returns E_FAIL when the slot is empty, and success from
    /// BindColumns(vn) is folded to 0.
    /// </summary>
    internal unsafe static int Bind(ATL.vi* p)
    {
        int hr;

        var t = *((int*)((int)p + 16));

        if (t == 0) return E_FAIL;

        IRowset* pRowset = ((IRowset*)t);
        hr = BindColumns(((ATL.vn*)(p)), (IUnknown*)pRowset);

        if (hr >= 0)
            hr = 0;

        return hr;
    }
    /// <summary>
    /// Unlike most BindColumns overloads here, the record buffer starts at offset 16 rather than
    /// 12; the constant is 1312.
    /// </summary>
    internal unsafe static int BindColumns(ATL.vo* p, IUnknown* pUnk)
    {
        ATL.vo* record;

        if (p != null)
            record = ((ATL.vo*)((int)p + 16));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 1312u, pUnk);
    }
    /// <summary>
    /// Also uses offset 16, with the constant 824.
    /// </summary>
    internal unsafe static int BindColumns(ATL.vp* p, IUnknown* pUnk)
    {
        ATL.vp* record;

        if (p != null)
            record = ((ATL.vp*)((int)p + 16));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 824u, pUnk);
    }
    /// <summary>
    /// Record buffer at offset 12 with the constant 2.
    /// </summary>
    internal unsafe static int BindColumns(ATL.vn* p, IUnknown* pUnk)
    {
        ATL.vn* record;

        if (p != null)
            record = ((ATL.vn*)((int)p + 12));
        else
            record = null;

        *((int*)((int)p + 8)) = ((int)record);
        ClearRecordMemory(p);
        return BindAccessors(p, 1u, 2u, pUnk);
    }

    /// <summary>
    /// Bit 1 of the CArchive mode field at offset 24 marks loading. When it is clear the archive is
    /// storing, so the element count at offset 8 is written. When it is set, the count is read and
    /// the array is resized. In both cases SerializeElements then moves the raw 4-byte slots of the
    /// buffer at offset 4.
    /// </summary>
    internal unsafe static void Serialize(vq* p, CArchive* A_0)
    {
        if ((*((int*)((int)A_0 + 24)) & 1) == 0)
        {
            WriteCount(A_0, (uint)(*((int*)((int)p + 8))));
        }
        else
        {
            var uiFileEntryCount = ReadCount(A_0);

            // The array is resized before SerializeElements reads, so the buffer at offset 4 has room
            // for uiFileEntryCount elements.
            SetSize(p, (int)uiFileEntryCount, -1);
        }

        // Offsets 4 and 8 are read only at this point, after any SetSize, so loading uses the
        // resized buffer and the count just read.
        SerializeElements(A_0, (sbyte**)(*((int*)((int)p + 4))), *((int*)((int)p + 8)));
    }
    /// <summary>
    /// Writes or reads nCount 4-byte slots as raw bytes, in chunks. A nonzero count with a null
    /// buffer throws an invalid-argument exception before any I/O, and a count of 0 does nothing.
    /// </summary>
    internal unsafe static void SerializeElements(CArchive* ar, sbyte** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();

        if ((*((int*)((int)ar + 24)) & 1) == 0)
        {
            uint remaining = (uint)(nCount);

            sbyte** buffer = pElements;

            if ((uint)nCount > 0u)
            {
                // Loop over buffers.
                do
                {
                    // Adjust the size of the buffer to be at most INT_MAX
                    uint chunk;
                    // 536870911 slots times 4 is 2147483644 bytes, which still fits in an int.
                    // Example: 600000000 slots are written as one chunk of 536870911 slots and
                    // then one of 63129089.
                    if (remaining >= 536870911u)
                        chunk = 536870911u;
                    else
                        chunk = remaining;

                    Write(ar, (void*)buffer, chunk * 4u);
                    remaining = remaining - chunk;

                    // Advances by the bytes just written, so each chunk starts where the previous
                    // one ended.
                    buffer = (sbyte**)((int)(chunk * 4u) + (int)buffer);
                }
                while (remaining > 0u);
            }
        }
        else
        {
            uint remaining = (uint)(nCount);

            sbyte** buffer = pElements;

            if ((uint)nCount > 0u)
            {
                // Loop over buffers.
                do
                {
                    // Adjust the size of the buffer to be at most INT_MAX
                    uint chunk;
                    if (remaining >= 536870911u)
                        chunk = 536870911u;
                    else
                        chunk = remaining;

                    uint byteCount = chunk * 4u;
                    // If Read returns fewer bytes than requested, the method raises an archive
                    // exception with code 3 and reads no further chunks.
                    if (Read(ar, (void*)buffer, byteCount) != byteCount)
                    {
                        AfxThrowArchiveException(3, 0u);
                        return;
                    }

                    remaining -= chunk;
                    buffer = (sbyte**)((int)(chunk * 4u) + (int)buffer);
                }
                while (remaining > 0u);
            }
        }
    }
    /// <summary>
    /// Sets the int at offset 4 to 0 only when it holds 1; any other value is left as it is.
    /// </summary>
    internal unsafe static void eck(CAuditTrail* p)
    {
        if (*((int*)((int)p + 4)) == 1)
        {
            *((int*)((int)p + 4)) = 0;
        }
    }
    /// <summary>
    /// Brings token nIndex into the string at offset 8 and returns 1, or returns 0 when
    /// ReadToken(p) fails while reading forward. Counting starts from the int at offset 24, which
    /// is also the size field the bounds check reads for the array at offset 16, so it counts
    /// tokens already stored.
    /// </summary>
    internal unsafe static int ReadToken(CToken* p, int nIndex)
    {
        var _nCurrentSourceIndex = *((int*)((int)p + 24));
        // An nIndex of 0 skips all counting and reads the next token directly.
        if (0 == nIndex) return ReadToken(p);

        if (_nCurrentSourceIndex < nIndex)
        {
            // Reads forward until the local count reaches nIndex; only this local is incremented
            // here. Example: with 3 stored tokens and nIndex 5, two reads run and the method
            // returns 1 without copying anything.
            do
            {
                if (ReadToken(p) == 0) return 0;
                _nCurrentSourceIndex = _nCurrentSourceIndex + 1;
            }
            while (_nCurrentSourceIndex < nIndex);
        }

        // A copy is made only when nIndex is below the count; when the count equals nIndex after
        // reading, the string at offset 8 is not reassigned here.
        if (nIndex < _nCurrentSourceIndex)
        {
            var elementIndex = nIndex - 1;

            // nIndex - 1 must lie within the array's size, or an invalid-argument exception is
            // thrown. The element address is the data pointer at offset 20 plus 4 bytes per
            // element. Example: with 3 stored tokens, nIndex 2 copies element 1.
            if (elementIndex >= 0 && elementIndex < *((int*)((int)p + 16 + 8)))
            {
                Assign(((ATL.CStringT*)((int)p + 8)), (ATL.CStringT*)((elementIndex * 4) + *((int*)((int)p + 16 + 4))));
            }
            else
            {
                AfxThrowInvalidArgException();
            }
        }

        return 1;
    }
    /// <summary>
    /// A non-null pcString replaces the source at offset 36, records its length at offset 40,
    /// zeroes the int at offset 44 and empties the token array, so ReadToken counts from zero
    /// again. A null pcString leaves all of that unchanged. pcTerm is handled separately: a
    /// non-null value replaces the string at offset 12, and null keeps the old one.
    /// </summary>
    internal unsafe static void SetSource(CToken* p, sbyte* pcString, sbyte* pcTerm)
    {
        if (pcString != null)
        {
            var pThis = ((CToken*)((int)p + 36));
            Assign(((ATL.CStringT*)(pThis)), pcString);
            *((int*)((int)p + 40)) = GetLength(((ATL.CSimpleStringT*)(pThis)));

            *((int*)((int)p + 44)) = 0;
            SetSize(((CStringArray*)((int)p + 16)), 0, -1);
        }

        if (pcTerm != null)
        {
            Assign(((ATL.CStringT*)((int)p + 12)), pcTerm);
        }
    }

    /// <summary>
    /// Performs a case-sensitive multibyte comparison starting at each pointer itself, unlike the
    /// _mbsicmp comparators above, so "Name" and "name" differ.
    /// </summary>
    internal unsafe static int CompareFieldNames(void* ptr1, void* ptr2)
    {
        return _mbscmp((byte*)ptr1, (byte*)ptr2);
    }

    /// <summary>
    /// Always throws, carrying both the first failure and the one that followed it; it never
    /// returns.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException, nestedException);
    }

    /// <summary>
    /// Always throws a ModuleLoadException with the given message.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Same as above, but keeps innerException as the cause.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to the handler list of ModuleUninitializer._ModuleUninitializer.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads a native GUID field by field: a 32-bit Data1, two 16-bit values at offsets 4 and 6,
    /// and eight single bytes at offsets 8 to 15. It passes them to the matching System.Guid
    /// constructor, so each field keeps its numeric value.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static System.Guid FromGUID(_GUID* guid)
    {
        return new System.Guid((uint)(*((int*)guid)), *((ushort*)((int)guid + 4)), *((ushort*)((int)guid + 6)), *((byte*)((int)guid + 8)), *((byte*)((int)guid + 9)), *((byte*)((int)guid + 10)), *((byte*)((int)guid + 11)), *((byte*)((int)guid + 12)), *((byte*)((int)guid + 13)), *((byte*)((int)guid + 14)), *((byte*)((int)guid + 15)));
    }
}
