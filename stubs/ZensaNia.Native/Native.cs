// Stands in for the native half of the C++/CLI module: the MFC, ATL, OLE DB, C++ standard library and Win32 code
// (CString, CArchive, collections, OLE DB commands and rowsets, dialogs, window messages, registry, shared memory)
// that the 32-bit build links in. Plain stand-ins: each returns the failure value its callers test (E_FAIL for an
// HRESULT, 0, false or null) or does nothing.
namespace ZensaNia;

internal unsafe partial class Module1
{
    const int E_FAIL = -2147467259;

    internal static void CloseDatabaseOleDB(COleDBDatabaseManager* a0, COleDBSessionManager* a1, int a2) { }
    internal static void CloseDatabaseOleDBAndCompact(COleDBDatabaseManager** a0, COleDBSessionManager** a1) { }
    /// <summary>
    /// Does nothing and returns nothing. Win32 EnableWindow, by contrast, enables or disables the
    /// window and returns whether it was disabled before.
    /// </summary>
    internal static void EnableWindow(HWND__* a0, int a1) { }
    /// <summary>
    /// Always returns null and maps nothing. Win32 MapViewOfFile maps a view of the file mapping
    /// and returns its start address, and returns null only when it fails.
    /// </summary>
    internal static void* MapViewOfFile(void* a0, uint a1, uint a2, uint a3, uint a4) => null;
    /// <summary>
    /// Shows no box and returns 0. In Win32 MessageBoxA, 0 means the call failed; otherwise it
    /// returns the id of the button the user pressed.
    /// </summary>
    internal static int MessageBoxA(HWND__* a0, sbyte* a1, sbyte* a2, uint a3) => 0;
    /// <summary>
    /// Always returns null, which Win32 OpenEventA returns only when it cannot open the named
    /// event. So a caller here always takes its failure path.
    /// </summary>
    internal static void* OpenEventA(uint a0, int a1, sbyte* a2) => null;
    /// <summary>
    /// Always returns null, which Win32 OpenFileMappingA returns only when the named mapping cannot
    /// be opened.
    /// </summary>
    internal static void* OpenFileMappingA(uint a0, int a1, sbyte* a2) => null;
    internal static void RegCloseKey(uint a0) { }
    /// <summary>
    /// Delivers nothing and returns nothing. Win32 SendMessageA calls the window procedure and
    /// returns its result.
    /// </summary>
    internal static void SendMessageA(HWND__* a0, uint a1, uint a2, int a3) { }
    internal static void SetNewLabelSiteVersionFields(COleDBSessionManager* a0, ATL.CStringT* a1) { }
    /// <summary>
    /// Leaves the variant untouched and returns nothing. Win32 VariantClear releases any string or
    /// interface the variant holds, sets it to empty and returns an HRESULT.
    /// </summary>
    internal static void VariantClear(tagVARIANT* a0) { }
    internal static void bol() { }
    internal static void _Tidy(std.basic_string* a0, bool a1, uint a2) { }
    internal static void ReleaseAccessors(ATL.CAccessorBase* a0, IUnknown* a1) { }
    /// <summary>
    /// Returns E_FAIL without creating a command. ATL CCommandBase::Create makes a command object
    /// on the given session.
    /// </summary>
    internal static int Create(ATL.CCommandBase* a0, ATL.CSession* a1, char* a2, _GUID* a3) => E_FAIL;
    internal static void CloseRowset(ATL.fn* a0) { }
    internal static void FreeRecordMemory(ATL.fp* a0, IRowset* a1) { }
    internal static int Execute(ATL.fm* a0, IUnknown** a1, void* a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.fp* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.fp* a0) { }
    /// <summary>
    /// Returns null. An MFC class's GetThisMessageMap returns its static message map.
    /// </summary>
    internal static AFX_MSGMAP* GetThisMessageMap() => null;
    internal static void Destroy(ATL.hl* a0) { }
    internal static void Destroy(ATL.hm* a0) { }
    internal static void Destroy(ATL.hn* a0) { }
    internal static void Destroy(ATL.ho* a0) { }
    internal static void Destroy(ATL.hp* a0) { }
    internal static void Destroy(ATL.hq* a0) { }
    internal static int Open(ATL.hn* a0, tagDBPROPSET* a1, int* a2, bool a3, uint a4) => E_FAIL;
    internal static void CloseRowset(ATL.hu* a0) { }
    internal static void CloseRowset(ATL.hw* a0) { }
    internal static void CloseRowset(ATL.hy* a0) { }
    internal static void CloseRowset(ATL.ia* a0) { }
    internal static void CloseRowset(ATL.ik* a0) { }
    internal static void CloseRowset(ATL.il* a0) { }
    internal static void FreeRecordMemory(ATL.ig* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ih* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ii* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ij* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.im* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.io* a0, IRowset* a1) { }
    internal static int BindAccessors(ATL.ig* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ig* a0) { }
    internal static int BindAccessors(ATL.ih* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ih* a0) { }
    internal static int BindAccessors(ATL.ii* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ii* a0) { }
    internal static int BindAccessors(ATL.ij* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ij* a0) { }
    internal static int Execute(ATL.gh* a0, void* a1, void* a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static void cdj(std.jj* a0) { }
    internal static void CloseRowset(ATL.jd* a0) { }
    internal static void FreeRecordMemory(ATL.ji* a0, IRowset* a1) { }
    internal static int Execute(ATL.jc* a0, IUnknown** a1, void* a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.ji* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ji* a0) { }
    internal static void SetSize(jl* a0, int a1, int a2) { }
    internal static void cgw(CLabelDatabaseBuilder* a0, bool a1) { }
    internal static void cgx(CLabelDatabaseBuilder* a0) { }
    internal static void chk(CLabelDatabaseBuilder* a0, sbyte* a1) { }
    internal static void CreateDatabase(CLabelDatabaseBuilder* a0, sbyte* a1, ATL.CStringT* a2, ATL.CStringT* a3, ATL.CStringT* a4, ATL.CStringT* a5, int a6) { }
    internal static void chp(CLabelDatabaseBuilder* a0) { }
    internal static uint GetDatabaseFileSize(CLabelDatabaseBuilder* a0, sbyte* a1) => 0;
    internal static void cin(CLabelDatabaseBuilder* a0, sbyte* a1, sbyte* a2) { }
    internal static void cnn(std._Hash* a0) { }
    internal static void CloseRowset(ATL.mt* a0) { }
    internal static void FreeRecordMemory(ATL.om* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.mv* a0) { }
    internal static void FreeRecordMemory(ATL.oo* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.mz* a0) { }
    internal static void FreeRecordMemory(ATL.op* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.nb* a0) { }
    internal static void CloseRowset(ATL.nd* a0) { }
    internal static void CloseRowset(ATL.nf* a0) { }
    internal static void FreeRecordMemory(ATL.ot* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.nh* a0) { }
    internal static void FreeRecordMemory(ATL.ou* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.pl* a0) { }
    internal static void CloseRowset(ATL.nk* a0) { }
    internal static void CloseRowset(ATL.nm* a0) { }
    internal static void CloseRowset(ATL.no* a0) { }
    internal static void CloseRowset(ATL.nq* a0) { }
    internal static void CloseRowset(ATL.ns* a0) { }
    internal static void CloseRowset(ATL.jf* a0) { }
    internal static void CloseRowset(ATL.nv* a0) { }
    internal static void CloseRowset(ATL.nx* a0) { }
    internal static void CloseRowset(ATL.nz* a0) { }
    internal static void CloseRowset(ATL.ob* a0) { }
    internal static void CloseRowset(ATL.jg* a0) { }
    internal static void CloseRowset(ATL.gi* a0) { }
    internal static void CloseRowset(ATL.gj* a0) { }
    internal static void CloseRowset(ATL.gk* a0) { }
    internal static void FreeRecordMemory(ATL.pa* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ow* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.oy* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ph* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pf* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pi* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.oq* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.os* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ov* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.ox* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.oz* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pc* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pd* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pb* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pe* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pj* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.pg* a0, IRowset* a1) { }
    internal static void _Init(std._Hash* a0, uint a1) { }
    internal static int Execute(ATL.mp* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.mk* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.mg* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.mf* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.ml* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.om* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.om* a0) { }
    internal static int BindAccessors(ATL.op* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.op* a0) { }
    internal static int BindAccessors(ATL.oq* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.oq* a0) { }
    internal static int BindAccessors(ATL.os* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.os* a0) { }
    internal static int BindAccessors(ATL.ou* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ou* a0) { }
    internal static int BindAccessors(ATL.pa* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pa* a0) { }
    internal static int BindAccessors(ATL.ov* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ov* a0) { }
    internal static int BindAccessors(ATL.ow* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ow* a0) { }
    internal static int BindAccessors(ATL.ox* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ox* a0) { }
    internal static int BindAccessors(ATL.oy* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.oy* a0) { }
    internal static int BindAccessors(ATL.oz* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.oz* a0) { }
    internal static int BindAccessors(ATL.pc* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pc* a0) { }
    internal static int BindAccessors(ATL.pd* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pd* a0) { }
    internal static int BindAccessors(ATL.pb* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pb* a0) { }
    internal static int BindAccessors(ATL.pe* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pe* a0) { }
    internal static int BindAccessors(ATL.ph* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ph* a0) { }
    internal static int BindAccessors(ATL.pf* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pf* a0) { }
    internal static int BindAccessors(ATL.pi* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pi* a0) { }
    internal static int BindAccessors(ATL.pj* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pj* a0) { }
    internal static int BindAccessors(ATL.pg* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.pg* a0) { }
    internal static int BindAccessors(ATL.oo* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.oo* a0) { }
    internal static int BindAccessors(ATL.ot* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.ot* a0) { }
    internal static void dbc(void* a0) { }
    internal static void RemoveAll(gq* a0) { }
    internal static void SetSize(px* a0, int a1, int a2) { }
    internal static void CloseRowset(ATL.qa* a0) { }
    internal static void FreeRecordMemory(ATL.qd* a0, IRowset* a1) { }
    internal static void* deb(std.pt* a0, uint a1, uint a2) => null;
    internal static void def(std.qe* a0) { }
    internal static int BindAccessors(ATL.qd* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.qd* a0) { }
    internal static void CloseRowset(ATL.qj* a0) { }
    internal static void FreeRecordMemory(ATL.qp* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.qm* a0) { }
    internal static void FreeRecordMemory(ATL.qq* a0, IRowset* a1) { }
    internal static void _Reinsert(std._Hash* a0) { }
    internal static void dge(std.qr* a0) { }
    internal static void dgh(std.qs* a0) { }
    internal static int BindAccessors(ATL.qp* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.qp* a0) { }
    internal static int BindAccessors(ATL.qq* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.qq* a0) { }
    internal static std.ld* dhf(std.ld* a0, std.ld* a1, std.ld* a2, std.pu* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static COleDBDatabaseManager* Construct(COleDBDatabaseManager* a0) => null;
    internal static void Destroy(COleDBDatabaseManager* a0) { }
    internal static bool dkn(COleDBDatabaseManager* a0, sbyte* a1, bool a2) => false;
    internal static void Close(COleDBDatabaseManager* a0) { }
    internal static bool dkp(COleDBDatabaseManager* a0, sbyte* a1, bool a2) => false;
    internal static void CompactDatabase(sbyte* a0) { }
    internal static COleDBSessionManager* Construct(COleDBSessionManager* a0) => null;
    internal static void Destroy(COleDBSessionManager* a0) { }
    internal static bool Open(COleDBSessionManager* a0, ATL.CDataSource* a1, sbyte* a2) => false;
    internal static void Close(COleDBSessionManager* a0) { }
    internal static void dlq(ATL.rp* a0) { }
    internal static void dlw(ATL.rr* a0) { }
    internal static void dmc(ATL.ru* a0) { }
    internal static void CloseRowset(ATL.rw* a0) { }
    internal static void CloseRowset(ATL.ry* a0) { }
    internal static void FreeRecordMemory(ATL.si* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.sa* a0) { }
    internal static void CloseRowset(ATL.sd* a0) { }
    internal static void CloseRowset(ATL.sf* a0) { }
    internal static void FreeRecordMemory(ATL.sl* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.sk* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.sj* a0, IRowset* a1) { }
    internal static int doj(ATL.rv* a0, ATL.CSession* a1, _GUID* a2, IRowset** a3) => E_FAIL;
    internal static int doo(ATL.sc* a0, ATL.CSession* a1, _GUID* a2, IRowset** a3) => E_FAIL;
    internal static void FreeRecordMemory(ATL.sh* a0, IRowset* a1) { }
    internal static int Execute(ATL.rs* a0, IUnknown** a1, uint a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.rn* a0, IUnknown** a1, uint a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.sk* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.sk* a0) { }
    internal static int BindAccessors(ATL.sh* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.sh* a0) { }
    internal static int BindAccessors(ATL.sj* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.sj* a0) { }
    internal static int BindAccessors(ATL.si* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.si* a0) { }
    internal static int BindAccessors(ATL.sl* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.sl* a0) { }
    /// <summary>
    /// Returns E_FAIL and commits nothing. ATL CSession::Commit commits the session's open
    /// transaction.
    /// </summary>
    internal static int Commit(ATL.CSession* a0, int a1, uint a2, uint a3) => E_FAIL;
    internal static void CloseRowset(ATL.su* a0) { }
    internal static void FreeRecordMemory(ATL.sw* a0, IRowset* a1) { }
    internal static int Execute(ATL.ss* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.sr* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.sq* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.sp* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.so* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.sn* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.sw* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.sw* a0) { }
    internal static void dti(std.tl* a0) { }
    internal static void dtj(std.tn* a0) { }
    internal static void dtl(std.tp* a0) { }
    internal static void dvg(std.tv* a0) { }
    internal static void dvh(std.to* a0) { }
    internal static std.tb* dvk(std.tb* a0, std.tb* a1, std.tb* a2, std.uj* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static std.tf* dvl(std.tf* a0, std.tf* a1, std.tf* a2, std.uk* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static std.tg* dvm(std.tg* a0, std.tg* a1, std.tg* a2, std.um* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static void CloseRowset(ATL.uv* a0) { }
    internal static void FreeRecordMemory(ATL.vb* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.ux* a0) { }
    internal static void FreeRecordMemory(ATL.vc* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.uz* a0) { }
    internal static void FreeRecordMemory(ATL.vd* a0, IRowset* a1) { }
    internal static int Execute(ATL.uu* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.ut* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int Execute(ATL.us* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.vb* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.vb* a0) { }
    internal static int BindAccessors(ATL.vc* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.vc* a0) { }
    internal static int BindAccessors(ATL.vd* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.vd* a0) { }
    internal static void dyq(CFWPBinaryLableFileReader* a0, int a1, int a2, ATL.CStringT* a3) { }
    internal static void dyr(CFWPBinaryLableFileReader* a0, int a1, int a2, ATL.CStringT* a3) { }
    internal static void CloseRowset(ATL.vh* a0) { }
    internal static void FreeRecordMemory(ATL.vn* a0, IRowset* a1) { }
    internal static void CloseRowset(ATL.vj* a0) { }
    internal static void CloseRowset(ATL.vl* a0) { }
    internal static void FreeRecordMemory(ATL.vo* a0, IRowset* a1) { }
    internal static void FreeRecordMemory(ATL.vp* a0, IRowset* a1) { }
    internal static int Execute(ATL.vg* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int BindAccessors(ATL.vo* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.vo* a0) { }
    internal static int BindAccessors(ATL.vp* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.vp* a0) { }
    internal static int BindAccessors(ATL.vn* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ClearRecordMemory(ATL.vn* a0) { }
    internal static void SetSize(vq* a0, int a1, int a2) { }
    internal static int ReadToken(CToken* a0) => 0;
    internal static void DeleteArray(int a0) { }
    internal static void Assign(ATL.CStringT* a0, void* a1) { }
    internal static void efe(ATL.CStringT* a0) { }
    /// <summary>
    /// Always returns 0. ATL CSimpleStringT::GetLength returns the string's character count.
    /// </summary>
    internal static int GetLength(ATL.CSimpleStringT* a0) => 0;
    /// <summary>
    /// Returns null. ATL CSimpleStringT::GetString never returns null; an empty string still gives
    /// a pointer to a terminating zero.
    /// </summary>
    internal static sbyte* GetString(ATL.CSimpleStringT* a0) => null;
    internal static int efl(ATL.CStringT* a0, sbyte* a1) => -1;
    /// <summary>
    /// Leaves the array unchanged. MFC CStringArray::SetSize resizes it to the given count.
    /// </summary>
    internal static void SetSize(CStringArray* a0, int a1, int a2) { }
    /// <summary>
    /// Stores nothing. MFC SetAtGrow grows the array when needed and stores the string at the
    /// index.
    /// </summary>
    internal static void SetAtGrow(CStringArray* a0, int a1, ATL.CStringT* a2) { }
    /// <summary>
    /// Returns normally. The MSVC standard library's _Xbad_alloc throws std::bad_alloc, so code
    /// after this call runs here where it would not in native code.
    /// </summary>
    internal static void _Xbad_alloc() { }
    internal static int egc(ATL.CStringT* a0, sbyte* a1) => -1;
    internal static ATL.CStringT* ValueAt(CMapStringToString* a0, sbyte* a1) => null;
    internal static CRuntimeClass* ehb() => null;
    /// <summary>
    /// Does nothing. MFC CDialog::OnInitDialog runs dialog data exchange and returns TRUE.
    /// </summary>
    internal static void OnInitDialog(CDialog* a0) { }
    /// <summary>
    /// Always returns null. MFC CWnd::GetDlgItem returns the child control with that id, and null
    /// only when there is none.
    /// </summary>
    internal static CWnd* GetDlgItem(CWnd* a0, int a1) => null;
    internal static void ehh(CWnd* a0) { }
    /// <summary>
    /// Reads no bytes and returns 0. MFC CArchive::Read copies up to the given count from the
    /// archive into the buffer and returns how many bytes it read.
    /// </summary>
    internal static uint Read(CArchive* a0, void* a1, uint a2) => 0;
    /// <summary>
    /// Discards the bytes. MFC CArchive::Write stores them in the archive.
    /// </summary>
    internal static void Write(CArchive* a0, void* a1, uint a2) { }
    /// <summary>
    /// Returns 0 without reading. MFC CArchive::ReadCount reads a count that WriteCount stored.
    /// </summary>
    internal static uint ReadCount(CArchive* a0) => 0;
    internal static void WriteCount(CArchive* a0, uint a1) { }
    internal static void FreeDataChain(void* a0) { }
    internal static void FreeDataChain(int a0) { }
    internal static void* ValueAt(CMapStringToPtr* a0, sbyte* a1) => null;
    internal static void eio(CObList* a0) { }
}
