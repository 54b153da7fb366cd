// Stands in for the native half of the C++/CLI module: the MFC, ATL, C++ standard library, CRT, OLE DB and
// Win32 types its code points at, as plain empty structs (their layout lives in the 32-bit native code).

struct AFX_MSGMAP { }
namespace ATL
{
    struct CAccessorBase { }
    struct CComBSTR { }
    struct CComVariant { }
    struct CCommandBase { }
    struct CDBPropSet { }
    struct CDataSource { }
    struct CDynamicAccessor { }
    struct CRegKey { }
    struct CSession { }
    struct CSimpleStringT { }
    struct CStringT { }
    struct av { }
    struct ax { }
    struct bm { }
    struct bq { }
    struct br { }
    struct fa { }
    struct fm { }
    struct fn { }
    struct fo { }
    struct fp { }
    struct gh { }
    struct gi { }
    struct gj { }
    struct gk { }
    struct gl { }
    struct hl { }
    struct hm { }
    struct hn { }
    struct ho { }
    struct hp { }
    struct hq { }
    struct hu { }
    struct hv { }
    struct hw { }
    struct hx { }
    struct hy { }
    struct hz { }
    struct ia { }
    struct ib { }
    struct ic { }
    struct ie { }
    struct ig { }
    struct ih { }
    struct ii { }
    struct ij { }
    struct ik { }
    struct il { }
    struct im { }
    struct io { }
    struct jc { }
    struct jd { }
    struct je { }
    struct jf { }
    struct jg { }
    struct ji { }
    struct mf { }
    struct mg { }
    struct mk { }
    struct ml { }
    struct mp { }
    struct mt { }
    struct mu { }
    struct mv { }
    struct mw { }
    struct mz { }
    struct na { }
    struct nb { }
    struct nc { }
    struct nd { }
    struct ne { }
    struct nf { }
    struct ng { }
    struct nh { }
    struct ni { }
    struct nj { }
    struct nk { }
    struct nl { }
    struct nm { }
    struct nn { }
    struct no { }
    struct np { }
    struct nq { }
    struct nr { }
    struct ns { }
    struct nt { }
    struct nu { }
    struct nv { }
    struct nw { }
    struct nx { }
    struct ny { }
    struct nz { }
    struct oa { }
    struct ob { }
    struct oc { }
    struct od { }
    struct oe { }
    struct of { }
    struct og { }
    struct om { }
    struct oo { }
    struct op { }
    struct oq { }
    struct os { }
    struct ot { }
    struct ou { }
    struct ov { }
    struct ow { }
    struct ox { }
    struct oy { }
    struct oz { }
    struct pa { }
    struct pb { }
    struct pc { }
    struct pd { }
    struct pe { }
    struct pf { }
    struct pg { }
    struct ph { }
    struct pi { }
    struct pj { }
    struct pl { }
    struct qa { }
    struct qb { }
    struct qd { }
    struct qj { }
    struct qk { }
    struct qm { }
    struct qn { }
    struct qp { }
    struct qq { }
    struct rn { }
    struct ro { }
    struct rp { }
    struct rq { }
    struct rr { }
    struct rs { }
    struct rt { }
    struct ru { }
    struct rv { }
    struct rw { }
    struct rx { }
    struct ry { }
    struct rz { }
    struct sa { }
    struct sb { }
    struct sc { }
    struct sd { }
    struct se { }
    struct sf { }
    struct sg { }
    struct sh { }
    struct si { }
    struct sj { }
    struct sk { }
    struct sl { }
    struct sn { }
    struct so { }
    struct sp { }
    struct sq { }
    struct sr { }
    struct ss { }
    struct su { }
    struct sv { }
    struct sw { }
    struct us { }
    struct ut { }
    struct uu { }
    struct uv { }
    struct uw { }
    struct ux { }
    struct uy { }
    struct uz { }
    struct va { }
    struct vb { }
    struct vc { }
    struct vd { }
    struct vg { }
    struct vh { }
    struct vi { }
    struct vj { }
    struct vk { }
    struct vl { }
    struct vm { }
    struct vn { }
    struct vo { }
    struct vp { }
}
struct CArchive { }
struct CAuditTrail { }
struct CDataExchange { }
struct CDialog { }
struct CEncryptor { }
struct CFWPBinaryLableFileReader { }
struct CLabelDatabaseBuilder { }
struct CLabelDatabaseMerging { }
struct CLabelsProcessor { }
struct CLblAppendSharedMemory { }
struct CMapStringToPtr { }
struct CMapStringToString { }
struct CObList { }
struct CObject { }
struct COleDBDatabaseManager { }
struct COleDBDatabaseUtility { }
struct COleDBSessionManager { }
struct COleVariant { }
struct CRuntimeClass { }
struct CStringArray { }
struct CStringList
{
    internal struct CNode { }
}
struct CToken { }
struct CWinApp { }
struct CWnd { }
struct CXMLLabelsNetMsgs { }
struct HWND__ { }
struct IRowset { }
struct IUnknown { }
struct SourceClassInformation { }
struct XMLProcessing { }
/// <summary>
/// Empty here. The Windows GUID is 16 bytes (Data1, Data2, Data3, Data4), so sizeof or pointer
/// steps over this type give 1 instead.
/// </summary>
struct _GUID { }
struct __POSITION { }
struct _iobuf { }
struct go
{
    internal struct CNode { }
}
struct gq
{
    internal struct CAssoc { }
}
namespace h
{
    struct __l14
    {
        internal struct iv { }
    }
}
struct ix { }
struct iy { }
struct iz { }
struct ja { }
struct jl { }
struct jm
{
    internal struct CNode { }
}
struct mm
{
    internal struct CNode { }
}
struct px { }
namespace std
{
    struct _Any_tag { }
    struct _General_ptr_iterator_tag { }
    struct _Hash { }
    struct _String_val
    {
        internal struct _Bxty { }
    }
    struct basic_string { }
    struct es { }
    struct jh { }
    struct jj { }
    struct jn { }
    struct ka { }
    struct kw { }
    struct la { }
    struct ld { }
    struct li { }
    struct lm { }
    struct ln { }
    struct mr { }
    struct ms { }
    struct mx { }
    struct oi { }
    struct ol { }
    struct pn { }
    struct po { }
    struct pq { }
    struct pr { }
    struct pt { }
    struct pu { }
    struct pv { }
    struct qc { }
    struct qe { }
    struct qg { }
    struct ql { }
    struct qo { }
    struct qr { }
    struct qs { }
    struct qv { }
    struct qw { }
    struct qx { }
    struct qy { }
    struct tb { }
    struct tf { }
    struct tg { }
    struct th { }
    struct ti { }
    struct tj { }
    struct tl { }
    struct tn { }
    struct to { }
    struct tp { }
    struct tq { }
    struct tu { }
    struct tv { }
    struct ty { }
    struct ub { }
    struct uc { }
    struct ud { }
    struct uh { }
    struct uj { }
    struct uk { }
    struct ul { }
    struct um { }
    struct un { }
    struct uo { }
    struct up { }
    struct uq { }
}
struct sx { }
struct sy { }
struct tagDBBINDING { }
struct tagDBOBJECT { }
struct tagDBPROPSET { }
/// <summary>
/// Empty here. Win32 PROCESSENTRY32 holds dwSize, the process id, the exe file name and other
/// fields, so code that fills it writes at byte offsets into the caller's buffer.
/// </summary>
struct tagPROCESSENTRY32 { }
/// <summary>
/// Empty here. The Windows VARIANT holds a type tag and a value union.
/// </summary>
struct tagVARIANT { }
struct vq { }
