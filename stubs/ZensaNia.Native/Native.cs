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
    internal static void EnableWindow(HWND__* a0, int a1) { }
    internal static void* MapViewOfFile(void* a0, uint a1, uint a2, uint a3, uint a4) => null;
    internal static int MessageBoxA(HWND__* a0, sbyte* a1, sbyte* a2, uint a3) => 0;
    internal static void* OpenEventA(uint a0, int a1, sbyte* a2) => null;
    internal static void* OpenFileMappingA(uint a0, int a1, sbyte* a2) => null;
    internal static void RegCloseKey(uint a0) { }
    internal static void SendMessageA(HWND__* a0, uint a1, uint a2, int a3) { }
    internal static void SetNewLabelSiteVersionFields(COleDBSessionManager* a0, ATL.CStringT* a1) { }
    internal static void VariantClear(tagVARIANT* a0) { }
    internal static void bol() { }
    internal static void _Tidy(std.basic_string* a0, bool a1, uint a2) { }
    internal static void bpz(ATL.CAccessorBase* a0, IUnknown* a1) { }
    internal static int bqo(ATL.CCommandBase* a0, ATL.CSession* a1, char* a2, _GUID* a3) => E_FAIL;
    internal static void bri(ATL.fn* a0) { }
    internal static void brk(ATL.fp* a0, IRowset* a1) { }
    internal static int brv(ATL.fm* a0, IUnknown** a1, void* a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int bsa(ATL.fp* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void bsb(ATL.fp* a0) { }
    internal static AFX_MSGMAP* btx() => null;
    internal static void buv(ATL.hl* a0) { }
    internal static void buw(ATL.hm* a0) { }
    internal static void bux(ATL.hn* a0) { }
    internal static void buy(ATL.ho* a0) { }
    internal static void buz(ATL.hp* a0) { }
    internal static void bva(ATL.hq* a0) { }
    internal static int bwq(ATL.hn* a0, tagDBPROPSET* a1, int* a2, bool a3, uint a4) => E_FAIL;
    internal static void bwu(ATL.hu* a0) { }
    internal static void bwx(ATL.hw* a0) { }
    internal static void bxa(ATL.hy* a0) { }
    internal static void bxd(ATL.ia* a0) { }
    internal static void bxf(ATL.ik* a0) { }
    internal static void bxh(ATL.il* a0) { }
    internal static void bxk(ATL.ig* a0, IRowset* a1) { }
    internal static void bxm(ATL.ih* a0, IRowset* a1) { }
    internal static void bxo(ATL.ii* a0, IRowset* a1) { }
    internal static void bxq(ATL.ij* a0, IRowset* a1) { }
    internal static void byp(ATL.im* a0, IRowset* a1) { }
    internal static void byq(ATL.io* a0, IRowset* a1) { }
    internal static int bzd(ATL.ig* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void bze(ATL.ig* a0) { }
    internal static int bzf(ATL.ih* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void bzg(ATL.ih* a0) { }
    internal static int bzh(ATL.ii* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void bzi(ATL.ii* a0) { }
    internal static int bzj(ATL.ij* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void bzk(ATL.ij* a0) { }
    internal static int bzl(ATL.gh* a0, void* a1, void* a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static void cdj(std.jj* a0) { }
    internal static void cdl(ATL.jd* a0) { }
    internal static void cdm(ATL.ji* a0, IRowset* a1) { }
    internal static int cdo(ATL.jc* a0, IUnknown** a1, void* a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int cdr(ATL.ji* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cds(ATL.ji* a0) { }
    internal static void SetSize(jl* a0, int a1, int a2) { }
    internal static void cgw(CLabelDatabaseBuilder* a0, bool a1) { }
    internal static void cgx(CLabelDatabaseBuilder* a0) { }
    internal static void chk(CLabelDatabaseBuilder* a0, sbyte* a1) { }
    internal static void chl(CLabelDatabaseBuilder* a0, sbyte* a1, ATL.CStringT* a2, ATL.CStringT* a3, ATL.CStringT* a4, ATL.CStringT* a5, int a6) { }
    internal static void chp(CLabelDatabaseBuilder* a0) { }
    internal static uint chv(CLabelDatabaseBuilder* a0, sbyte* a1) => 0;
    internal static void cin(CLabelDatabaseBuilder* a0, sbyte* a1, sbyte* a2) { }
    internal static void cnn(std._Hash* a0) { }
    internal static void cnz(ATL.mt* a0) { }
    internal static void cob(ATL.om* a0, IRowset* a1) { }
    internal static void coe(ATL.mv* a0) { }
    internal static void coh(ATL.oo* a0, IRowset* a1) { }
    internal static void coj(ATL.mz* a0) { }
    internal static void col(ATL.op* a0, IRowset* a1) { }
    internal static void con(ATL.nb* a0) { }
    internal static void coq(ATL.nd* a0) { }
    internal static void cou(ATL.nf* a0) { }
    internal static void cox(ATL.ot* a0, IRowset* a1) { }
    internal static void cpa(ATL.nh* a0) { }
    internal static void cpd(ATL.ou* a0, IRowset* a1) { }
    internal static void cpe(ATL.pl* a0) { }
    internal static void cpj(ATL.nk* a0) { }
    internal static void cpn(ATL.nm* a0) { }
    internal static void cpr(ATL.no* a0) { }
    internal static void cpv(ATL.nq* a0) { }
    internal static void cqa(ATL.ns* a0) { }
    internal static void cqc(ATL.jf* a0) { }
    internal static void cqg(ATL.nv* a0) { }
    internal static void cqk(ATL.nx* a0) { }
    internal static void cqn(ATL.nz* a0) { }
    internal static void cqr(ATL.ob* a0) { }
    internal static void cqt(ATL.jg* a0) { }
    internal static void cqx(ATL.gi* a0) { }
    internal static void cra(ATL.gj* a0) { }
    internal static void cre(ATL.gk* a0) { }
    internal static void cri(ATL.pa* a0, IRowset* a1) { }
    internal static void crj(ATL.ow* a0, IRowset* a1) { }
    internal static void crk(ATL.oy* a0, IRowset* a1) { }
    internal static void crl(ATL.ph* a0, IRowset* a1) { }
    internal static void crm(ATL.pf* a0, IRowset* a1) { }
    internal static void crn(ATL.pi* a0, IRowset* a1) { }
    internal static void csh(ATL.oq* a0, IRowset* a1) { }
    internal static void csj(ATL.os* a0, IRowset* a1) { }
    internal static void csv(ATL.ov* a0, IRowset* a1) { }
    internal static void csy(ATL.ox* a0, IRowset* a1) { }
    internal static void ctb(ATL.oz* a0, IRowset* a1) { }
    internal static void cte(ATL.pc* a0, IRowset* a1) { }
    internal static void ctg(ATL.pd* a0, IRowset* a1) { }
    internal static void cti(ATL.pb* a0, IRowset* a1) { }
    internal static void ctk(ATL.pe* a0, IRowset* a1) { }
    internal static void ctp(ATL.pj* a0, IRowset* a1) { }
    internal static void ctr(ATL.pg* a0, IRowset* a1) { }
    internal static void _Init(std._Hash* a0, uint a1) { }
    internal static int cve(ATL.mp* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int cvh(ATL.mk* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int cvm(ATL.mg* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int cvn(ATL.mf* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int cvp(ATL.ml* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int cwi(ATL.om* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwj(ATL.om* a0) { }
    internal static int cwm(ATL.op* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwn(ATL.op* a0) { }
    internal static int cwo(ATL.oq* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwp(ATL.oq* a0) { }
    internal static int cwq(ATL.os* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwr(ATL.os* a0) { }
    internal static int cwu(ATL.ou* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwv(ATL.ou* a0) { }
    internal static int cww(ATL.pa* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwx(ATL.pa* a0) { }
    internal static int cwy(ATL.ov* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cwz(ATL.ov* a0) { }
    internal static int cxa(ATL.ow* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxb(ATL.ow* a0) { }
    internal static int cxc(ATL.ox* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxd(ATL.ox* a0) { }
    internal static int cxe(ATL.oy* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxf(ATL.oy* a0) { }
    internal static int cxg(ATL.oz* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxh(ATL.oz* a0) { }
    internal static int cxi(ATL.pc* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxj(ATL.pc* a0) { }
    internal static int cxk(ATL.pd* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxl(ATL.pd* a0) { }
    internal static int cxm(ATL.pb* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxn(ATL.pb* a0) { }
    internal static int cxo(ATL.pe* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxp(ATL.pe* a0) { }
    internal static int cxq(ATL.ph* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxr(ATL.ph* a0) { }
    internal static int cxs(ATL.pf* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxt(ATL.pf* a0) { }
    internal static int cxu(ATL.pi* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxv(ATL.pi* a0) { }
    internal static int cxw(ATL.pj* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxx(ATL.pj* a0) { }
    internal static int cxy(ATL.pg* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cxz(ATL.pg* a0) { }
    internal static int cyc(ATL.oo* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cyd(ATL.oo* a0) { }
    internal static int cyh(ATL.ot* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void cyi(ATL.ot* a0) { }
    internal static void dbc(void* a0) { }
    internal static void RemoveAll(gq* a0) { }
    internal static void SetSize(px* a0, int a1, int a2) { }
    internal static void ddx(ATL.qa* a0) { }
    internal static void ddz(ATL.qd* a0, IRowset* a1) { }
    internal static void* deb(std.pt* a0, uint a1, uint a2) => null;
    internal static void def(std.qe* a0) { }
    internal static int dej(ATL.qd* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dek(ATL.qd* a0) { }
    internal static void dfp(ATL.qj* a0) { }
    internal static void dfr(ATL.qp* a0, IRowset* a1) { }
    internal static void dfv(ATL.qm* a0) { }
    internal static void dfx(ATL.qq* a0, IRowset* a1) { }
    internal static void _Reinsert(std._Hash* a0) { }
    internal static void dge(std.qr* a0) { }
    internal static void dgh(std.qs* a0) { }
    internal static int dgq(ATL.qp* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dgr(ATL.qp* a0) { }
    internal static int dgs(ATL.qq* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dgt(ATL.qq* a0) { }
    internal static std.ld* dhf(std.ld* a0, std.ld* a1, std.ld* a2, std.pu* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static COleDBDatabaseManager* dkl(COleDBDatabaseManager* a0) => null;
    internal static void dkm(COleDBDatabaseManager* a0) { }
    internal static bool dkn(COleDBDatabaseManager* a0, sbyte* a1, bool a2) => false;
    internal static void dko(COleDBDatabaseManager* a0) { }
    internal static bool dkp(COleDBDatabaseManager* a0, sbyte* a1, bool a2) => false;
    internal static void dkq(sbyte* a0) { }
    internal static COleDBSessionManager* dld(COleDBSessionManager* a0) => null;
    internal static void dlf(COleDBSessionManager* a0) { }
    internal static bool dlg(COleDBSessionManager* a0, ATL.CDataSource* a1, sbyte* a2) => false;
    internal static void dlh(COleDBSessionManager* a0) { }
    internal static void dlq(ATL.rp* a0) { }
    internal static void dlw(ATL.rr* a0) { }
    internal static void dmc(ATL.ru* a0) { }
    internal static void dnm(ATL.rw* a0) { }
    internal static void dnr(ATL.ry* a0) { }
    internal static void dnt(ATL.si* a0, IRowset* a1) { }
    internal static void dnw(ATL.sa* a0) { }
    internal static void doa(ATL.sd* a0) { }
    internal static void doe(ATL.sf* a0) { }
    internal static void dog(ATL.sl* a0, IRowset* a1) { }
    internal static void doh(ATL.sk* a0, IRowset* a1) { }
    internal static void doi(ATL.sj* a0, IRowset* a1) { }
    internal static int doj(ATL.rv* a0, ATL.CSession* a1, _GUID* a2, IRowset** a3) => E_FAIL;
    internal static int doo(ATL.sc* a0, ATL.CSession* a1, _GUID* a2, IRowset** a3) => E_FAIL;
    internal static void dor(ATL.sh* a0, IRowset* a1) { }
    internal static int doy(ATL.rs* a0, IUnknown** a1, uint a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dpa(ATL.rn* a0, IUnknown** a1, uint a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dpb(ATL.sk* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dpc(ATL.sk* a0) { }
    internal static int dpd(ATL.sh* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dpe(ATL.sh* a0) { }
    internal static int dpf(ATL.sj* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dpg(ATL.sj* a0) { }
    internal static int dpo(ATL.si* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dpp(ATL.si* a0) { }
    internal static int dpq(ATL.sl* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dpr(ATL.sl* a0) { }
    internal static int dqj(ATL.CSession* a0, int a1, uint a2, uint a3) => E_FAIL;
    internal static void drw(ATL.su* a0) { }
    internal static void drz(ATL.sw* a0, IRowset* a1) { }
    internal static int dsd(ATL.ss* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dse(ATL.sr* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dsg(ATL.sq* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dsh(ATL.sp* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dsi(ATL.so* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dsj(ATL.sn* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dsm(ATL.sw* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dsn(ATL.sw* a0) { }
    internal static void dti(std.tl* a0) { }
    internal static void dtj(std.tn* a0) { }
    internal static void dtl(std.tp* a0) { }
    internal static void dvg(std.tv* a0) { }
    internal static void dvh(std.to* a0) { }
    internal static std.tb* dvk(std.tb* a0, std.tb* a1, std.tb* a2, std.uj* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static std.tf* dvl(std.tf* a0, std.tf* a1, std.tf* a2, std.uk* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static std.tg* dvm(std.tg* a0, std.tg* a1, std.tg* a2, std.um* a3, std._General_ptr_iterator_tag a4, std._Any_tag a5) => null;
    internal static void dwp(ATL.uv* a0) { }
    internal static void dwr(ATL.vb* a0, IRowset* a1) { }
    internal static void dwu(ATL.ux* a0) { }
    internal static void dww(ATL.vc* a0, IRowset* a1) { }
    internal static void dwz(ATL.uz* a0) { }
    internal static void dxb(ATL.vd* a0, IRowset* a1) { }
    internal static int dxg(ATL.uu* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dxi(ATL.ut* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dxk(ATL.us* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int dxr(ATL.vb* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dxs(ATL.vb* a0) { }
    internal static int dxt(ATL.vc* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dxu(ATL.vc* a0) { }
    internal static int dxv(ATL.vd* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void dxw(ATL.vd* a0) { }
    internal static void dyq(CFWPBinaryLableFileReader* a0, int a1, int a2, ATL.CStringT* a3) { }
    internal static void dyr(CFWPBinaryLableFileReader* a0, int a1, int a2, ATL.CStringT* a3) { }
    internal static void eam(ATL.vh* a0) { }
    internal static void eap(ATL.vn* a0, IRowset* a1) { }
    internal static void ear(ATL.vj* a0) { }
    internal static void eau(ATL.vl* a0) { }
    internal static void eay(ATL.vo* a0, IRowset* a1) { }
    internal static void eba(ATL.vp* a0, IRowset* a1) { }
    internal static int ebf(ATL.vg* a0, IUnknown** a1, int a2, tagDBPROPSET* a3, int* a4, uint a5) => E_FAIL;
    internal static int ebk(ATL.vo* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ebl(ATL.vo* a0) { }
    internal static int ebm(ATL.vp* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ebn(ATL.vp* a0) { }
    internal static int ebo(ATL.vn* a0, uint a1, uint a2, IUnknown* a3) => E_FAIL;
    internal static void ebp(ATL.vn* a0) { }
    internal static void SetSize(vq* a0, int a1, int a2) { }
    internal static int eco(CToken* a0) => 0;
    internal static void DeleteArray(int a0) { }
    internal static void Assign(ATL.CStringT* a0, void* a1) { }
    internal static void efe(ATL.CStringT* a0) { }
    internal static int GetLength(ATL.CSimpleStringT* a0) => 0;
    internal static sbyte* GetString(ATL.CSimpleStringT* a0) => null;
    internal static int efl(ATL.CStringT* a0, sbyte* a1) => -1;
    internal static void SetSize(CStringArray* a0, int a1, int a2) { }
    internal static void SetAtGrow(CStringArray* a0, int a1, ATL.CStringT* a2) { }
    internal static void _Xbad_alloc() { }
    internal static int egc(ATL.CStringT* a0, sbyte* a1) => -1;
    internal static ATL.CStringT* ValueAt(CMapStringToString* a0, sbyte* a1) => null;
    internal static CRuntimeClass* ehb() => null;
    internal static void ehd(CDialog* a0) { }
    internal static CWnd* ehg(CWnd* a0, int a1) => null;
    internal static void ehh(CWnd* a0) { }
    internal static uint Read(CArchive* a0, void* a1, uint a2) => 0;
    internal static void Write(CArchive* a0, void* a1, uint a2) { }
    internal static uint ReadCount(CArchive* a0) => 0;
    internal static void WriteCount(CArchive* a0, uint a1) { }
    internal static void FreeDataChain(void* a0) { }
    internal static void FreeDataChain(int a0) { }
    internal static void* ValueAt(CMapStringToPtr* a0, sbyte* a1) => null;
    internal static void eio(CObList* a0) { }
}
