/*
 * Serves a label-database builder through raw offsets into its memory block, with most methods
 * reading fields by adding fixed offsets to a pointer. The path string at 360, the size threshold
 * at 388 and the database and session manager slots at 400 and 404 link OpenDatabase and
 * CompactDatabaseIfNeeded. The query and rowset objects at 23352 through 23412 are closed by
 * CloseQueries through the typed Close overloads. Each Open overload that takes a session creates
 * a command, then Execute writes the rowset into the same field that the matching Bind and Close
 * read later. The rest are chunked archive copies of 32-bit arrays, an FNV-1a hash, a
 * character-to-index map, a byte-string compare and helpers for vector-like buffers of 4- or
 * 8-byte elements.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZensaNia
{
  internal partial class Module1
  {
    #region Module1

    /// <summary>
    /// Copies nCount 32-bit values between pElements and the archive. It stores with Write when bit
    /// 0 of the int at ar+24 is clear and loads with Read when that bit is set. Each call moves at
    /// most 536870911 elements, so the byte count nChunk*4 peaks at 2147483644 and stays below
    /// 2^31. A zero count does nothing in either direction.
    /// </summary>
    internal unsafe static void SerializeElements(CArchive* ar, uint* pElements, int nCount)
    {
      // A null buffer is only rejected when there is something to copy, so (null, 0) passes.
      if (nCount != 0 && pElements == null)
      {
        AfxThrowInvalidArgException();
      }
      uint nLoadRemaining;
      uint nStoreRemaining;
      uint nSize;
      uint* lpTemp;
      if ((*(int*)((nint)ar + 24) & 1) == 0)
      {
        nStoreRemaining = (uint)nCount;
        uint nChunk;
        uint* pData = pElements;
        if ((uint)nCount > 0U)
        {
          do
          {
            // Example: 600,000,000 elements give a first chunk of 536870911 (2147483644 bytes) and
            // a second of 63129089, after which the loop ends at 0.
            int nLimited = 536870911 < nStoreRemaining ? 536870911 : (int)nStoreRemaining;
            nChunk = (uint)nLimited;
            Write(ar, pData, nChunk * 4U);
            nStoreRemaining -= nChunk;
            // Advances by the bytes just written, so the next chunk starts right after this one.
            pData = (uint*)((nint)(nChunk * 4U) + (nint)pData);
          }
          while (nStoreRemaining > 0U);
        }
      }
      else
      {
        nLoadRemaining = (uint)nCount;
        lpTemp = pElements;
        if ((uint)nCount > 0U)
        {
          do
          {
            int nLimited = 536870911 < nLoadRemaining ? 536870911 : (int)nLoadRemaining;
            nSize = (uint)nLimited;
            uint nBytes = nSize * 4U;
            // A short read stops loading: it throws an archive exception with code 3, and the
            // return only runs if that call comes back.
            if (Read(ar, lpTemp, nBytes) != nBytes)
            {
              AfxThrowArchiveException(3, 0);
              return;
            }
            nLoadRemaining -= nSize;
            lpTemp = (uint*)((nint)(nSize * 4U) + (nint)lpTemp);
          }
          while (nLoadRemaining > 0U);
        }
      }
    }

    /// <summary>
    /// This is the signed twin of the uint SerializeElements. It uses the same direction bit, the
    /// same chunk cap and the same short-read exception; only the element pointer type differs.
    /// </summary>
    internal unsafe static void SerializeElements(CArchive* ar, int* pElements, int nCount)
    {
      if (nCount != 0 && pElements == null)
      {
        AfxThrowInvalidArgException();
      }
      uint nLoadRemaining;
      uint nStoreRemaining;
      uint nSize;
      int* lpTemp;
      if ((*(int*)((nint)ar + 24) & 1) == 0)
      {
        nStoreRemaining = (uint)nCount;
        uint nChunk;
        int* pData = pElements;
        if ((uint)nCount > 0U)
        {
          do
          {
            int nLimited = 536870911 < nStoreRemaining ? 536870911 : (int)nStoreRemaining;
            nChunk = (uint)nLimited;
            Write(ar, pData, nChunk * 4U);
            nStoreRemaining -= nChunk;
            pData = (int*)((nint)(nChunk * 4U) + (nint)pData);
          }
          while (nStoreRemaining > 0U);
        }
      }
      else
      {
        nLoadRemaining = (uint)nCount;
        lpTemp = pElements;
        if ((uint)nCount > 0U)
        {
          do
          {
            int nLimited = 536870911 < nLoadRemaining ? 536870911 : (int)nLoadRemaining;
            nSize = (uint)nLimited;
            uint nBytes = nSize * 4U;
            if (Read(ar, lpTemp, nBytes) != nBytes)
            {
              AfxThrowArchiveException(3, 0);
              return;
            }
            nLoadRemaining -= nSize;
            // The pointer steps by bytes, not elements, matching the nSize * 4 bytes just read.
            lpTemp = (int*)((nint)(nSize * 4U) + (nint)lpTemp);
          }
          while (nLoadRemaining > 0U);
        }
      }
    }

    /// <summary>
    /// Returns the address 4 bytes past p without reading anything there.
    /// </summary>
    internal unsafe static void* cfe(std.jn* p)
    {
      return (void*)((nint)p + 4);
    }

    /// <summary>
    /// Throws if either pointer is null, then dereferences pElement2 to get the string pointer it
    /// holds. The result is an equality flag rather than an ordering: 1 when efl yields 0,
    /// otherwise 0.
    /// </summary>
    internal unsafe static int CompareElements(ATL.CStringT* pElement1, sbyte** pElement2)
    {
      if (pElement1 == null || pElement2 == null)
      {
        AfxThrowInvalidArgException();
      }
      sbyte* ptr = *pElement2;
      return efl(pElement1, ptr) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Gets the value slot for key from ValueAt and writes the pointer into it as a 32-bit int.
    /// </summary>
    internal unsafe static void SetAt(CMapStringToPtr* p, sbyte* key, void* newValue)
    {
      *(int*)ValueAt(p, key) = (int)newValue;
    }

    /// <summary>
    /// Assigns newValue into the string slot that ValueAt returns for key, so the copy is done by
    /// Assign.
    /// </summary>
    internal unsafe static void SetAt(CMapStringToString* p, sbyte* key, sbyte* newValue)
    {
      Assign(ValueAt(p, key), newValue);
    }

    /// <summary>
    /// 32-bit FNV-1a over _Count bytes, starting from the offset basis 2166136261. With a count of
    /// 0 the loop is skipped and that basis is returned unchanged.
    /// </summary>
    internal unsafe static uint _Hash_seq(byte* _First, uint _Count)
    {
      uint index;
      uint hash = 2166136261U;
      index = 0U;
      if (0U < _Count)
      {
        do
        {
          // XOR before multiply is the 1a order. The uint cast cuts the product back to 32 bits,
          // which gives the modulo-2^32 step.
          hash = (uint)(((*(byte*)(index + _First)) ^ hash) * 16777619);
          index++;
        }
        while (index < _Count);
      }
      return hash;
    }

    /// <summary>
    /// Maps a first character to an index from 0 to 35. Digits '0'..'9' give 0..9. Uppercase
    /// subtracts '7' (55), so 'A' (65) gives 10 and 'Z' gives 35. Lowercase subtracts 'W' (87), so
    /// 'a' (97) also gives 10, and letters map the same in both cases. Any other character keeps
    /// the starting value of 35.
    /// </summary>
    internal static int GetMapLabelValueIndex(sbyte cFirstChar)
    {
      int index = 35;
      if (_ismbcdigit((uint)cFirstChar) != 0)
      {
        index = cFirstChar - '0';
      }
      else if (_ismbcupper((uint)cFirstChar) != 0)
      {
        index = cFirstChar - '7';
      }
      else if (_ismbclower((uint)cFirstChar) != 0)
      {
        index = cFirstChar - 'W';
      }
      return index;
    }

    unsafe internal static void cgq(std.lm* p)
    {
      cnn((std._Hash*)p);
    }

    /// <summary>
    /// Returns true only after compacting. That needs both manager slots (400, 404) set, a
    /// non-empty path at 360, an existing file, and a measured size that is not uint.MaxValue and
    /// is at or above the threshold int at 388. The compacting path runs cgx, closes and compacts
    /// through the two slots, calls chk with the path, measures again, may raise the threshold, and
    /// ends with chp.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CompactDatabaseIfNeeded(CLabelDatabaseBuilder* p)
    {
      CLabelDatabaseBuilder* pDatabasePath;
      CLabelDatabaseBuilder* pSessionManagerSlot;
      uint uSizeDb;
      uint uCompactedSize;
      CLabelDatabaseBuilder* pDatabaseManagerSlot;
      bool flag = false;
      if (*(int*)(pDatabaseManagerSlot = (CLabelDatabaseBuilder*)((nuint)p + 400L)) != 0)
      {
        pSessionManagerSlot = (CLabelDatabaseBuilder*)((nuint)p + 404L);
        if (*(int*)pSessionManagerSlot != 0)
        {
          pDatabasePath = (CLabelDatabaseBuilder*)((nuint)p + 360L);
          if (0U != GetLength((ATL.CSimpleStringT*)pDatabasePath))
          {
            // GetDatabaseFileSize returns uint.MaxValue when it cannot get the size, so that value
            // is excluded rather than treated as a huge file that needs compacting.
            if (PathFileExistsA(GetString((ATL.CSimpleStringT*)pDatabasePath)) != 0 && (uSizeDb = GetDatabaseFileSize(p, GetString((ATL.CSimpleStringT*)pDatabasePath))) >= (uint)(*(int*)((nuint)p + 388L)) && uint.MaxValue != uSizeDb)
            {
              cgx(p);
              // The slot addresses are passed rather than the pointers they hold.
              CloseDatabaseOleDBAndCompact((COleDBDatabaseManager**)(nuint)((nuint)p + 400L), (COleDBSessionManager**)(nuint)pSessionManagerSlot);
              chk(p, GetString((ATL.CSimpleStringT*)pDatabasePath));
              uCompactedSize = GetDatabaseFileSize(p, GetString((ATL.CSimpleStringT*)pDatabasePath));
              // If the compacted file still reaches the threshold, the threshold moves to halfway
              // between the size and 2^31. A file of that size then no longer meets the test.
              // Example: a size of 1,000,000 gives (2147483648 − 1000000) >> 1 = 1073241824, plus
              // 1000000 = 1074241824.
              if (uCompactedSize >= (uint)(*(int*)((nuint)p + 388L)))
              {
                *(int*)((nuint)p + 388L) = (int)(((uint)(int.MinValue - uCompactedSize) >> (int)1) + uCompactedSize);
              }
              chp(p);
              flag = true;
            }
          }
        }
      }
      return flag;
    }

    /// <summary>
    /// Creates the file with CreateDatabase when it is absent, passing the strings at 364, 372, 376
    /// and 380 and the int at 304. It then makes any missing manager, opens the data source with
    /// dkn, and opens the session on it. Returns 1 only when both managers exist and both opens
    /// succeed, otherwise 0. Version fields are written only when this same call created the file.
    /// </summary>
    unsafe internal static int OpenDatabase(CLabelDatabaseBuilder* p)
    {
      int bDoClose = 0;
      bool bCreated = false;

      // if it does not exist, create it from scratch
      if (0 == CheckFileExistence(GetString((ATL.CSimpleStringT*)((nuint)p + 360L))))
      {
        CreateDatabase(p, GetString((ATL.CSimpleStringT*)((nuint)p + 360L)), (ATL.CStringT*)((nuint)p + 364L), (ATL.CStringT*)((nuint)p + 372L), (ATL.CStringT*)((nuint)p + 376L), (ATL.CStringT*)((nuint)p + 380L), *(int*)((nuint)p + 304L));
        bCreated = true;
      }

      COleDBDatabaseManager** ppDatabaseManager = (COleDBDatabaseManager**)((nuint)p + 400L);
      COleDBSessionManager** ppSessionManager = (COleDBSessionManager**)((nuint)p + 404L);

      // if we don't have the session and database manager pointers, create them
      if (*ppDatabaseManager == null)
      {
        // The sizes 12 and 100 must match the sizes passed to delete here and in the two Destroy
        // methods of std.ms and std.mr, which free these same objects.
        COleDBDatabaseManager* pNewDatabaseManager = (COleDBDatabaseManager*)@new(12U);
        // If Construct throws, bConstructed stays false, so finally frees the raw block and the
        // exception goes on. On success the slot owns the object.
        bool bConstructed = false;
        try
        {
          *ppDatabaseManager = pNewDatabaseManager != null ? Construct(pNewDatabaseManager) : null;
          bConstructed = true;
        }
        finally
        {
          if (!bConstructed)
          {
            delete(pNewDatabaseManager, 12U);
          }
        }
      }


      if (*ppSessionManager == null)
      {
        COleDBSessionManager* pNewSessionManager = (COleDBSessionManager*)@new(100U);
        bool bConstructed = false;
        try
        {
          *ppSessionManager = pNewSessionManager != null ? Construct(pNewSessionManager) : null;
          bConstructed = true;
        }
        finally
        {
          if (!bConstructed)
          {
            delete(pNewSessionManager, 100U);
          }
        }
      }

      // If there were no errors, open the DB and return 1, otherwise return 0
      if (*ppDatabaseManager != null && *ppSessionManager != null)
      {
        // The session opens on the data source at offset 8 inside the database manager. Because of
        // &&, the session Open is skipped if dkn fails.
        if (dkn(*ppDatabaseManager, GetString((ATL.CSimpleStringT*)((nuint)p + 360L)), true) && Open(*ppSessionManager, (ATL.CDataSource*)((nint)(*ppDatabaseManager) + 8), GetString((ATL.CSimpleStringT*)((nuint)p + 360L))))
        {
          bDoClose = 1;
          if (bCreated)
          {
            SetNewLabelSiteVersionFields(*ppSessionManager, (ATL.CStringT*)((nuint)p + 368L));
          }
        }

        // A 0 here means both managers exist but an open failed. They are left in their slots.
        return bDoClose;
      }

      return 0;
    }

    /// <summary>
    /// First passes the nonzero pointer at 556 to dbc. Each later group pairs a counter with query
    /// objects at 23352 and above. An object is closed when its counter reaches the limit or
    /// bForceClose is set, and only if its pointer is nonzero. Objects are closed but their slots
    /// are not cleared.
    /// </summary>
    unsafe internal static void CloseQueries(CLabelDatabaseBuilder* p, [MarshalAs(UnmanagedType.U1)]bool bForceClose)
    {
      if (*(int*)((nuint)p + 556L) != 0)
      {
        dbc(*(void**)((nuint)p + 556L));
      }

      // This counter must be strictly above 2500, while the counters at 340 and 336 need 2500 or
      // more. Example: a value of exactly 2500 leaves 23368 open but does close 23360.
      if (*(int*)((nuint)p + 352L) > 2500 || bForceClose)
      {
        if (*(int*)((nuint)p + 23368L) != 0)
        {
          Close(*(ATL.oe**)((nuint)p + 23368L));
        }
      }

      if (*(int*)((nuint)p + 340L) >= 2500 || bForceClose)
      {
        if (*(int*)((nuint)p + 23360L) != 0)
        {
          Close(*(ATL.of**)((nuint)p + 23360L));
        }
      }

      if (*(int*)((nuint)p + 336L) >= 2500 || bForceClose)
      {
        if (*(int*)((nuint)p + 23364L) != 0)
        {
          Close(*(ATL.oc**)((nuint)p + 23364L));
        }
      }

      // The counter at 348 has the lowest limit, 500.
      if (*(int*)((nuint)p + 348L) >= 500 || bForceClose)
      {
        if (*(int*)((nuint)p + 23372L) != 0)
        {
          Close(*(ATL.oa**)((nuint)p + 23372L));
        }
      }

      // Reaching 1000 on the counter at 344 closes two objects, 23352 and 23356.
      if (*(int*)((nuint)p + 344L) >= 1000 || bForceClose)
      {
        if (*(int*)((nuint)p + 23352L) != 0)
        {
          Close(*(ATL.od**)((nuint)p + 23352L));
        }

        if (*(int*)((nuint)p + 23356L) != 0)
        {
          Close(*(ATL.og**)((nuint)p + 23356L));
        }

        // Eight more objects close only on a forced close. Here 23412 is closed between 23388 and
        // 23392, not in address order.
        if (bForceClose)
        {
          if (*(int*)((nuint)p + 23376L) != 0)
          {
            Close(*(ATL.nu**)((nuint)p + 23376L));
          }

          if (*(int*)((nuint)p + 23380L) != 0)
          {
            Close(*(ATL.ny**)((nuint)p + 23380L));
          }

          if (*(int*)((nuint)p + 23384L) != 0)
          {
            Close(*(ATL.nw**)((nuint)p + 23384L));
          }

          if (*(int*)((nuint)p + 23388L) != 0)
          {
            Close(*(ATL.je**)((nuint)p + 23388L));
          }

          if (*(int*)((nuint)p + 23412L) != 0)
          {
            Close(*(ATL.nt**)((nuint)p + 23412L));
          }

          if (*(int*)((nuint)p + 23392L) != 0)
          {
            Close(*(ATL.nr**)((nuint)p + 23392L));
          }

          if (*(int*)((nuint)p + 23396L) != 0)
          {
            Close(*(ATL.np**)((nuint)p + 23396L));
          }

          if (*(int*)((nuint)p + 23400L) != 0)
          {
            Close(*(ATL.nn**)((nuint)p + 23400L));
          }
        }
      }
    }

    /// <summary>
    /// Both arguments point to records holding a string pointer at offset 4. The sign of the
    /// case-insensitive multibyte compare from _mbsicmp is returned, which fits the (void*, void*)
    /// int comparator shape.
    /// </summary>
    unsafe public static int CompareIndexSystemPath(void* pvPointer1, void* pvPointer2)
    {
      sbyte* pszSystemPath2;
      pszSystemPath2 = *(sbyte**)((nint)pvPointer2 + 4);
      return _mbsicmp(*(byte**)((nint)pvPointer1 + 4), (byte*)pszSystemPath2);
    }

    /// <summary>
    /// Destroys and frees the owned session manager, if there is one. The 100-byte size matches the
    /// allocation in OpenDatabase. The slot itself is left unchanged.
    /// </summary>
    unsafe internal static void Destroy(std.mr* p)
    {
      COleDBSessionManager* pCOleDBSessionManager;
      if (*(int*)p != 0)
      {
        pCOleDBSessionManager = (COleDBSessionManager*)((nuint)(*(int*)p));
        Destroy(pCOleDBSessionManager);
        delete(pCOleDBSessionManager, 100U);
      }
    }

    /// <summary>
    /// Same as the Destroy above for the database manager, whose allocation is 12 bytes.
    /// </summary>
    unsafe internal static void Destroy(std.ms* p)
    {
      COleDBDatabaseManager* pCOleDBDatabaseManager;
      if (*(int*)p != 0)
      {
        pCOleDBDatabaseManager = (COleDBDatabaseManager*)((nuint)(*(int*)p));
        Destroy(pCOleDBDatabaseManager);
        delete(pCOleDBDatabaseManager, 12U);
      }
    }

    /// <summary>
    /// The rowset pointer sits at p+1064, the same field that Open for ATL.mp has Execute fill and
    /// that Bind on ATL.mu reads. When it is set, record memory is freed and the accessors are
    /// released using that IRowset before CloseRowset runs. An empty field makes the call do
    /// nothing.
    /// </summary>
    unsafe internal static void Close(ATL.mu* p)
    {
      IRowset* pIRowset;
      ATL.mu* pRowsetField;
      pRowsetField = (ATL.mu*)((nuint)p + 1064L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.om*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.mt*)pRowsetField);
      }
    }

    /// <summary>
    /// Same steps with the rowset at +16, the field that Open for ATL.mk fills before binding as
    /// ATL.mw.
    /// </summary>
    unsafe internal static void Close(ATL.mw* p)
    {
      IRowset* pIRowset;
      ATL.mw* pRowsetField;
      pRowsetField = (ATL.mw*)((nuint)p + 16L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.oo*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.mv*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.na* p)
    {
      IRowset* pIRowset;
      ATL.na* pRowsetField;
      pRowsetField = (ATL.na*)((nuint)p + 328L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.op*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.mz*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.nc* p)
    {
      IRowset* pIRowset;
      ATL.nc* pRowsetField;
      pRowsetField = (ATL.nc*)((nuint)p + 96L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.oq*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nb*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.ne* p)
    {
      IRowset* pIRowset;
      ATL.ne* pRowsetField;
      pRowsetField = (ATL.ne*)((nuint)p + 840L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.os*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nd*)pRowsetField);
      }
    }

    /// <summary>
    /// Rowset at +272, filled by Open for ATL.mg before binding as ATL.ng.
    /// </summary>
    unsafe internal static void Close(ATL.ng* p)
    {
      IRowset* pIRowset;
      ATL.ng* pRowsetField;
      pRowsetField = (ATL.ng*)((nuint)p + 272L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.ot*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nf*)pRowsetField);
      }
    }

    /// <summary>
    /// Rowset at +272, filled by Open for ATL.mf and read by Bind on ATL.ni.
    /// </summary>
    unsafe internal static void Close(ATL.ni* p)
    {
      IRowset* pIRowset;
      ATL.ni* pRowsetField;
      pRowsetField = (ATL.ni*)((nuint)p + 272L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.ou*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nh*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.nj* p)
    {
      IRowset* pIRowset;
      ATL.nj* pRowsetField;
      pRowsetField = (ATL.nj*)((nuint)p + 532L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.ov*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.pl*)pRowsetField);
      }
    }

    /// <summary>
    /// Rowset at +20, filled by Open for ATL.ml before binding as ATL.nl.
    /// </summary>
    unsafe internal static void Close(ATL.nl* p)
    {
      IRowset* pIRowset;
      ATL.nl* pRowsetField;
      pRowsetField = (ATL.nl*)((nuint)p + 20L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.ow*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nk*)pRowsetField);
      }
    }

    /// <summary>
    /// CloseQueries reaches this type only on a forced close, through the pointer at 23400.
    /// </summary>
    unsafe internal static void Close(ATL.nn* p)
    {
      IRowset* pIRowset;
      ATL.nn* pRowsetField;
      pRowsetField = (ATL.nn*)((nuint)p + 272L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.ox*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nm*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.np* p)
    {
      IRowset* pIRowset;
      ATL.np* pRowsetField;
      pRowsetField = (ATL.np*)((nuint)p + 792L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.oy*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.no*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.nr* p)
    {
      IRowset* pIRowset;
      ATL.nr* pRowsetField;
      pRowsetField = (ATL.nr*)((nuint)p + 20L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.oz*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nq*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.nt* p)
    {
      IRowset* pIRowset;
      ATL.nt* pRowsetField;
      pRowsetField = (ATL.nt*)((nuint)p + 28L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pa*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.ns*)pRowsetField);
      }
    }

    /// <summary>
    /// CloseQueries calls this for the pointer at 23376, on forced close only.
    /// </summary>
    unsafe internal static void Close(ATL.nu* p)
    {
      IRowset* pIRowset;
      ATL.nu* pRowsetField;
      pRowsetField = (ATL.nu*)((nuint)p + 20L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pb*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.jf*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.nw* p)
    {
      IRowset* pIRowset;
      ATL.nw* pRowsetField;
      pRowsetField = (ATL.nw*)((nuint)p + 528L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pc*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nv*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.ny* p)
    {
      IRowset* pIRowset;
      ATL.ny* pRowsetField;
      pRowsetField = (ATL.ny*)((nuint)p + 272L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pd*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nx*)pRowsetField);
      }
    }

    /// <summary>
    /// The rowset field lies far into the object, at +4112. CloseQueries uses this type at 23372
    /// with the limit of 500.
    /// </summary>
    unsafe internal static void Close(ATL.oa* p)
    {
      IRowset* pIRowset;
      ATL.oa* pRowsetField;
      pRowsetField = (ATL.oa*)((nuint)p + 4112L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pe*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.nz*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.oc* p)
    {
      IRowset* pIRowset;
      ATL.oc* pRowsetField;
      pRowsetField = (ATL.oc*)((nuint)p + 352L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pf*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.ob*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.od* p)
    {
      IRowset* pIRowset;
      ATL.od* pRowsetField;
      pRowsetField = (ATL.od*)((nuint)p + 276L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pg*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.jg*)pRowsetField);
      }
    }

    /// <summary>
    /// CloseQueries uses this type at 23368, behind the strict greater-than-2500 test.
    /// </summary>
    unsafe internal static void Close(ATL.oe* p)
    {
      IRowset* pIRowset;
      ATL.oe* pRowsetField;
      pRowsetField = (ATL.oe*)((nuint)p + 28L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.ph*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.gi*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.of* p)
    {
      IRowset* pIRowset;
      ATL.of* pRowsetField;
      pRowsetField = (ATL.of*)((nuint)p + 288L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pi*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.gj*)pRowsetField);
      }
    }

    unsafe internal static void Close(ATL.og* p)
    {
      IRowset* pIRowset;
      ATL.og* pRowsetField;
      pRowsetField = (ATL.og*)((nuint)p + 280L);
      if (*(int*)pRowsetField != 0)
      {
        pIRowset = (IRowset*)((nuint)(*(int*)pRowsetField));
        FreeRecordMemory((ATL.pj*)p, pIRowset);
        ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)pIRowset);
        CloseRowset((ATL.gk*)pRowsetField);
      }
    }

    /// <summary>
    /// Destroys every 4-byte element with efe, from the first pointer at +0 to the last at +4, then
    /// sets last equal to first. The end-of-storage pointer at +8 is untouched, so capacity is
    /// kept. On an empty vector the loop does not run.
    /// </summary>
    unsafe internal static void clear(std.oi* p)
    {
      ATL.CStringT* _First;
      ATL.CStringT* _Last;
      _Last = *(ATL.CStringT**)((nuint)p + 4L);
      for (_First = *(ATL.CStringT**)p; _First != _Last; _First = (ATL.CStringT*)((nint)_First + 4))
      {
        efe(_First);
      }
      *(int*)((nuint)p + 4L) = *(int*)p;
    }

    unsafe internal static void Destroy(std.oi* p)
    {
      _Tidy(p);
    }

    /// <summary>
    /// Copies the last pointer at +4 into the caller's iterator and returns that iterator.
    /// </summary>
    unsafe internal static std.mx* end(std.ol* p, std.mx* __result)
    {
      *(int*)__result = *(int*)((nuint)p + 4L);
      return __result;
    }

    unsafe internal static std.mx* begin(std.ol* p, std.mx* __result)
    {
      *(int*)__result = (int)(nuint)(*(int*)p);
      return __result;
    }

    unsafe internal static void Destroy(std.ol* p)
    {
      _Tidy(p);
    }

    /// <summary>
    /// Begin is p itself and end is p+256, so the elements are held inline in the 256 bytes at p.
    /// </summary>
    unsafe internal static std.ka* end(std.ln* p, std.ka* __result)
    {
      *(int*)__result = (int)((nuint)p + 256L);
      return __result;
    }

    unsafe internal static std.ka* begin(std.ln* p, std.ka* __result)
    {
      *(int*)__result = (int)(nuint)p;
      return __result;
    }

    /// <summary>
    /// Creates the command on the command base at p+1084, then runs the five-argument Open. A
    /// negative HRESULT from Create is returned at once, so no Execute runs on a failed command.
    /// </summary>
    unsafe internal static int Open(ATL.mp* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int hr = Create((ATL.CCommandBase*)((nint)p + 1084), session, wszCommand, guidCommand);
      if (hr < 0)
      {
        return hr;
      }
      return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }

    unsafe internal static int Open(ATL.hn* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int hr = Create((ATL.CCommandBase*)((nint)p + 584), session, wszCommand, guidCommand);
      if (hr < 0)
      {
        return hr;
      }
      return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }

    unsafe internal static int Open(ATL.mk* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int hr = Create((ATL.CCommandBase*)((nint)p + 36), session, wszCommand, guidCommand);
      if (hr < 0)
      {
        return hr;
      }
      return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }

    unsafe internal static int Open(ATL.mg* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int hr = Create((ATL.CCommandBase*)((nint)p + 292), session, wszCommand, guidCommand);
      if (hr < 0)
      {
        return hr;
      }
      return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }

    unsafe internal static int Open(ATL.mf* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int hr = Create((ATL.CCommandBase*)((nint)p + 292), session, wszCommand, guidCommand);
      if (hr < 0)
      {
        return hr;
      }
      return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }

    unsafe internal static int Open(ATL.ml* p, ATL.CSession* session, char* wszCommand, tagDBPROPSET* pPropSet, int* pRowsAffected, _GUID* guidCommand, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int hr = Create((ATL.CCommandBase*)((nint)p + 40), session, wszCommand, guidCommand);
      if (hr < 0)
      {
        return hr;
      }
      return Open(p, pPropSet, pRowsAffected, bBind, ulPropSets);
    }

    /// <summary>
    /// Destroys each element, then frees the full capacity taken from the end-of-storage pointer at
    /// +8. Example: first 0x1000 and +8 at 0x1020 give 8 elements of 4 bytes. All three pointers
    /// are zeroed, so a second call finds first null and does nothing.
    /// </summary>
    unsafe internal static void _Tidy(std.oi* p)
    {
      ATL.CStringT* _Last;
      ATL.CStringT* _First;
      _First = (ATL.CStringT*)(nuint)(*(int*)p);
      if (_First != null)
      {
        _Last = *(ATL.CStringT**)((nuint)p + 4L);
        if (_First != _Last)
        {
          do
          {
            efe(_First);
            _First = (ATL.CStringT*)((nint)_First + 4);
          }
          while (_First != _Last);
          // Reloads first, because the loop left it equal to last.
          _First = (ATL.CStringT*)(nuint)(*(int*)p);
        }
        _Deallocate((void*)(nuint)_First, (uint)(((nuint)(*(int*)((nuint)p + 8L)) - (uint)(nuint)_First) / 4), 4);
        *(int*)p = 0;
        *(int*)((nuint)p + 4L) = 0;
        *(int*)((nuint)p + 8L) = 0;
      }
    }

    /// <summary>
    /// Moves last back by 4*_Count bytes, destroys the trailing elements from front to back, then
    /// stores the new last. Example: last 0x2030 with count 3 gives 0x2024. A count of 0 changes
    /// nothing. The count is taken as no larger than the current size.
    /// </summary>
    unsafe internal static void _Pop_back_n(std.oi* p, uint _Count)
    {
      ATL.CStringT* _First;
      ATL.CStringT* _NewLast;
      ATL.CStringT* _Last;
      _Last = *(ATL.CStringT**)((nuint)p + 4L);
      _NewLast = (ATL.CStringT*)((nint)_Last - (int)(_Count << 2));
      _First = _NewLast;
      if (_First != _Last)
      {
        do
        {
          efe(_First);
          _First = (ATL.CStringT*)((nint)_First + 4);
        }
        while (_First != _Last);
      }
      *(int*)((nuint)p + 4L) = (int)(nuint)_NewLast;
    }

    unsafe internal static void Destroy(std.pn* p)
    {
      _Tidy(p);
    }

    /// <summary>
    /// Copies the first word of p into the caller's result and returns it.
    /// </summary>
    unsafe internal static std.li* crs(std.po* p, std.li* __result)
    {
      *(int*)__result = *(int*)p;
      return __result;
    }

    /// <summary>
    /// Releases storage for 8-byte elements, with capacity (end − first) &gt;&gt; 3. No per-element
    /// destruction runs here. The pointers are zeroed afterwards, as in the 4-byte version.
    /// </summary>
    unsafe internal static void _Tidy(std.ol* p)
    {
      uint _First = (uint)(*(int*)p);
      if (_First != 0)
      {
        _Deallocate((void*)_First, (uint)(((*(int*)((nuint)p + 8L) - (uint)_First)) >> 3), 8);
        *(int*)p = 0;
        *(int*)((nuint)p + 4L) = 0;
        *(int*)((nuint)p + 8L) = 0;
      }
    }

    /// <summary>
    /// Compares bytes as unsigned over the shorter length and breaks ties by length. Example: "abc"
    /// vs "abd" gives −1 at the third byte. "ab" vs "abc" has an equal prefix and a shorter left,
    /// so it gives −1. Equal bytes and lengths give 0.
    /// </summary>
    unsafe internal static int _Traits_compare(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size)
    {
      uint _Size;
      byte leftByte;
      byte rightByte;
      uint _Num;
      int _Ans;
      _Size = _Left_size >= _Right_size ? _Right_size : _Left_size;
      if ((_Num = _Size) != 0)
      {
        _Ans = 0;
        leftByte = *(byte*)_Left;
        rightByte = *(byte*)_Right;
        // Only _Right advances; the left byte at the same position is read through this fixed
        // distance.
        int offset = (int)((nint)_Left - (nint)_Right);
        while (true)
        {
          if (leftByte < rightByte)
          {
            _Ans = -1;
            break;
          }
          if (leftByte > rightByte)
          {
            _Ans = 1;
            break;
          }
          // Leaving at the last prefix byte keeps _Ans at 0, so the lengths decide.
          if (_Num == 1)
          {
            break;
          }
          _Num--;
          _Right++;
          leftByte = *(byte*)(offset + (nint)_Right);
          rightByte = *(byte*)_Right;
        }
        if (_Ans != 0)
        {
          return _Ans;
        }
      }
      if (_Left_size >= _Right_size)
      {
        return _Left_size > _Right_size ? 1 : 0;
      }
      return -1;
    }

    /// <summary>
    /// Frees the block whose address is in the first word of p as one element of 56 bytes. p itself
    /// is not cleared.
    /// </summary>
    unsafe internal static void cry(std.pr* p)
    {
      _Deallocate((void*)(uint)(*(int*)p), 1, 56);
    }

    /// <summary>
    /// Execute writes the rowset into p+1064, and a failure returns at once. With bBind the Bind
    /// result replaces hr, so a positive success code from Execute is dropped. Without bBind, hr is
    /// returned as is, positive codes included.
    /// </summary>
    unsafe internal static int Open(ATL.mp* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int __result;
      int hr;
      hr = Execute(p, (IUnknown**)((nint)p + 1064), 0, pPropSet, pRowsAffected, ulPropSets);
      if (hr < 0)
      {
        __result = hr;
      }
      else if (bBind)
      {
        __result = Bind((ATL.mu*)p);
      }
      else
      {
        __result = hr;
      }
      return __result;
    }

    /// <summary>
    /// Same flow with the rowset at p+16, which Bind and Close for ATL.mw read.
    /// </summary>
    unsafe internal static int Open(ATL.mk* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int __result;
      int hr;
      hr = Execute(p, (IUnknown**)((nint)p + 16), 0, pPropSet, pRowsAffected, ulPropSets);
      if (hr < 0)
      {
        __result = hr;
      }
      else if (bBind)
      {
        __result = Bind((ATL.mw*)p);
      }
      else
      {
        __result = hr;
      }
      return __result;
    }

    /// <summary>
    /// The rowset goes to p+272, read by Bind and Close for ATL.ng.
    /// </summary>
    unsafe internal static int Open(ATL.mg* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int __result;
      int hr;
      hr = Execute(p, (IUnknown**)((nint)p + 272), 0, pPropSet, pRowsAffected, ulPropSets);
      if (hr < 0)
      {
        __result = hr;
      }
      else if (bBind)
      {
        __result = Bind((ATL.ng*)p);
      }
      else
      {
        __result = hr;
      }
      return __result;
    }

    /// <summary>
    /// The rowset goes to p+272, read by Bind and Close for ATL.ni.
    /// </summary>
    unsafe internal static int Open(ATL.mf* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int __result;
      int hr;
      hr = Execute(p, (IUnknown**)((nint)p + 272), 0, pPropSet, pRowsAffected, ulPropSets);
      if (hr < 0)
      {
        __result = hr;
      }
      else if (bBind)
      {
        __result = Bind((ATL.ni*)p);
      }
      else
      {
        __result = hr;
      }
      return __result;
    }

    /// <summary>
    /// The rowset goes to p+20, the field that Close for ATL.nl reads.
    /// </summary>
    unsafe internal static int Open(ATL.ml* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)]bool bBind, uint ulPropSets)
    {
      int __result;
      int hr;
      hr = Execute(p, (IUnknown**)((nint)p + 20), 0, pPropSet, pRowsAffected, ulPropSets);
      if (hr < 0)
      {
        __result = hr;
      }
      else if (bBind)
      {
        __result = Bind((ATL.nl*)p);
      }
      else
      {
        __result = hr;
      }
      return __result;
    }

    /// <summary>
    /// Same release pattern as the _Tidy above, for 4-byte elements.
    /// </summary>
    unsafe internal static void _Tidy(std.pn* p)
    {
      uint _First = (uint)(*(int*)p);
      if (_First != 0)
      {
        _Deallocate((void*)_First, (uint)(((*(int*)((nuint)p + 8L) - (uint)_First)) >> 2), 4);
        *(int*)p = 0;
        *(int*)((nuint)p + 4L) = 0;
        *(int*)((nuint)p + 8L) = 0;
      }
    }

    /// <summary>
    /// Returns E_FAIL when no rowset is stored at +1064. Otherwise it binds columns to that rowset
    /// and collapses any non-negative result to 0. Example: an hr of 1 becomes 0, while a negative
    /// failure passes through.
    /// </summary>
    unsafe internal static int Bind(ATL.mu* p)
    {
      int hr;
      if (*(int*)((nuint)p + 1064L) == 0)
      {
        return E_FAIL;
      }
      hr = BindColumns((ATL.om*)p, (IUnknown*)(nuint)(*(int*)((nuint)p + 1064L)));
      hr = hr < 0 ? hr : 0;
      return hr;
    }

    /// <summary>
    /// Same as the Bind above, with the rowset read from +272.
    /// </summary>
    unsafe internal static int Bind(ATL.ni* p)
    {
      int hr;
      if (*(int*)((nuint)p + 272L) == 0)
      {
        return E_FAIL;
      }
      hr = BindColumns((ATL.ou*)p, (IUnknown*)(nuint)(*(int*)((nuint)p + 272L)));
      hr = hr < 0 ? hr : 0;
      return hr;
    }
    #endregion

  }
}
