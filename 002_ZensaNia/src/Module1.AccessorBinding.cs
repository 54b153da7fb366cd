/*
 * Binds OLE DB rowsets to in-memory records and tears them down again, alongside small container,
 * archive and string helpers, all working on raw objects through fixed byte offsets with pointers
 * held in 4-byte fields. Open methods place a rowset pointer in a slot of the object. Bind reads
 * that slot and hands the object to the matching BindColumns, which stores the record address at
 * offset 8, clears the record and creates one accessor of the record's byte size. Close methods
 * undo this in order: record memory, then accessors, then the rowset. The remaining helpers walk
 * linked nodes, move element arrays through an archive in bounded chunks, hash strings and grow
 * hash tables.
 */
using System.Runtime.InteropServices;
namespace ZensaNia;

internal partial class Module1
{
	/// <summary>
	/// Reads the rowset pointer kept at offset 20 and binds columns through the ATL.ow view of the
	/// same object, whose record is 8 bytes. A zero slot means no rowset and yields E_FAIL without
	/// touching the record. Any non-negative binding result, including success codes other than
	/// zero, is collapsed to 0, while failure codes pass through unchanged.
	/// </summary>
	internal static unsafe int Bind(ATL.nl* p)
	{
		int result;
		int num = *(int*)((byte*)p + 20L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.ow*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Same pattern with the rowset slot at offset 28 and the ATL.pa view, whose record is 16
	/// bytes.
	/// </summary>
	internal static unsafe int Bind(ATL.nt* p)
	{
		int result;
		int num = *(int*)((byte*)p + 28L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.pa*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Rowset slot at offset 272, bound through ATL.pd with a 260-byte record.
	/// </summary>
	internal static unsafe int Bind(ATL.ny* p)
	{
		int result;
		int num = *(int*)((byte*)p + 272L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.pd*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Rowset slot at offset 352, bound through ATL.pf with its 340-byte record.
	/// </summary>
	internal static unsafe int Bind(ATL.oc* p)
	{
		int result;
		int num = *(int*)((byte*)p + 352L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.pf*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Rowset slot at offset 28, bound through ATL.ph with a 16-byte record.
	/// </summary>
	internal static unsafe int Bind(ATL.oe* p)
	{
		int result;
		int num = *(int*)((byte*)p + 28L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.ph*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Rowset slot at offset 288, bound through ATL.pi, one of the views whose record starts 16
	/// bytes in.
	/// </summary>
	internal static unsafe int Bind(ATL.of* p)
	{
		int result;
		int num = *(int*)((byte*)p + 288L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.pi*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Points the buffer pointer at offset 8 at the record data that follows the accessor header
	/// (offset 16 here, 12 for most siblings). The record is then cleared, and a single accessor
	/// is created with a record size of 1048 bytes. The size passed must match the record layout.
	/// </summary>
	internal static unsafe int BindColumns(ATL.om* p, IUnknown* pUnk)
	{
		ATL.om* record;
		if (p != null)
		{
			record = (ATL.om*)((byte*)p + 16);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 1048U, pUnk);
	}

	/// <summary>
	/// Rowset slot at offset 16, bound through ATL.oo, whose record is a single 4-byte field.
	/// </summary>
	internal static unsafe int Bind(ATL.mw* p)
	{
		int result;
		int num = *(int*)((byte*)p + 16L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.oo*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// The record starts right after a 12-byte header, and its address goes into offset 8 before
	/// ClearRecordMemory and BindAccessors receive the same object, so that pointer is already in
	/// place when they run. The bound record is 316 bytes.
	/// </summary>
	internal static unsafe int BindColumns(ATL.op* p, IUnknown* pUnk)
	{
		ATL.op* record;
		if (p != null)
		{
			record = (ATL.op*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 316U, pUnk);
	}

	/// <summary>
	/// The record begins after a 16-byte header here, and 80 bytes are bound.
	/// </summary>
	internal static unsafe int BindColumns(ATL.oq* p, IUnknown* pUnk)
	{
		ATL.oq* record;
		if (p != null)
		{
			record = (ATL.oq*)((byte*)p + 16);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 80U, pUnk);
	}

	/// <summary>
	/// 16-byte header and an 824-byte record.
	/// </summary>
	internal static unsafe int BindColumns(ATL.os* p, IUnknown* pUnk)
	{
		ATL.os* record;
		if (p != null)
		{
			record = (ATL.os*)((byte*)p + 16);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 824U, pUnk);
	}

	/// <summary>
	/// Rowset slot at offset 272, bound through ATL.ot with a 260-byte record.
	/// </summary>
	internal static unsafe int Bind(ATL.ng* p)
	{
		int result;
		int num = *(int*)((byte*)p + 272L);
		if (num == 0)
		{
			result = E_FAIL;
		}
		else
		{
			IRowset* unk = (IRowset*)num;
			result = BindColumns((ATL.ot*)p, (IUnknown*)unk);
			if (result >= 0)
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// 12-byte header and a 260-byte record. The size handed to BindAccessors has to cover every
	/// column bound in this layout.
	/// </summary>
	internal static unsafe int BindColumns(ATL.ou* p, IUnknown* pUnk)
	{
		ATL.ou* record;
		if (p != null)
		{
			record = (ATL.ou*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 260U, pUnk);
	}

	/// <summary>
	/// 16-byte record after a 12-byte header, reached from Bind for ATL.nt.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pa* p, IUnknown* pUnk)
	{
		ATL.pa* record;
		if (p != null)
		{
			record = (ATL.pa*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 16U, pUnk);
	}

	/// <summary>
	/// 520-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.ov* p, IUnknown* pUnk)
	{
		ATL.ov* record;
		if (p != null)
		{
			record = (ATL.ov*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 520U, pUnk);
	}

	/// <summary>
	/// 8-byte record, reached from Bind for ATL.nl.
	/// </summary>
	internal static unsafe int BindColumns(ATL.ow* p, IUnknown* pUnk)
	{
		ATL.ow* record;
		if (p != null)
		{
			record = (ATL.ow*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 8U, pUnk);
	}

	/// <summary>
	/// 260-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.ox* p, IUnknown* pUnk)
	{
		ATL.ox* record;
		if (p != null)
		{
			record = (ATL.ox*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 260U, pUnk);
	}

	/// <summary>
	/// 780-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.oy* p, IUnknown* pUnk)
	{
		ATL.oy* record;
		if (p != null)
		{
			record = (ATL.oy*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 780U, pUnk);
	}

	/// <summary>
	/// 8-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.oz* p, IUnknown* pUnk)
	{
		ATL.oz* record;
		if (p != null)
		{
			record = (ATL.oz*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 8U, pUnk);
	}

	/// <summary>
	/// 516-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pc* p, IUnknown* pUnk)
	{
		ATL.pc* record;
		if (p != null)
		{
			record = (ATL.pc*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 516U, pUnk);
	}

	/// <summary>
	/// 260-byte record, reached from Bind for ATL.ny.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pd* p, IUnknown* pUnk)
	{
		ATL.pd* record;
		if (p != null)
		{
			record = (ATL.pd*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 260U, pUnk);
	}

	/// <summary>
	/// 8-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pb* p, IUnknown* pUnk)
	{
		ATL.pb* record;
		if (p != null)
		{
			record = (ATL.pb*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 8U, pUnk);
	}

	/// <summary>
	/// 4100-byte record, the largest bound in this file.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pe* p, IUnknown* pUnk)
	{
		ATL.pe* record;
		if (p != null)
		{
			record = (ATL.pe*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 4100U, pUnk);
	}

	/// <summary>
	/// 16-byte record, reached from Bind for ATL.oe.
	/// </summary>
	internal static unsafe int BindColumns(ATL.ph* p, IUnknown* pUnk)
	{
		ATL.ph* record;
		if (p != null)
		{
			record = (ATL.ph*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 16U, pUnk);
	}

	/// <summary>
	/// 340-byte record, reached from Bind for ATL.oc.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pf* p, IUnknown* pUnk)
	{
		ATL.pf* record;
		if (p != null)
		{
			record = (ATL.pf*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 340U, pUnk);
	}

	/// <summary>
	/// 16-byte header and a 272-byte record, reached from Bind for ATL.of.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pi* p, IUnknown* pUnk)
	{
		ATL.pi* record;
		if (p != null)
		{
			record = (ATL.pi*)((byte*)p + 16);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 272U, pUnk);
	}

	/// <summary>
	/// 268-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pj* p, IUnknown* pUnk)
	{
		ATL.pj* record;
		if (p != null)
		{
			record = (ATL.pj*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 268U, pUnk);
	}

	/// <summary>
	/// 264-byte record after a 12-byte header.
	/// </summary>
	internal static unsafe int BindColumns(ATL.pg* p, IUnknown* pUnk)
	{
		ATL.pg* record;
		if (p != null)
		{
			record = (ATL.pg*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 264U, pUnk);
	}

	/// <summary>
	/// Copies the first word of p into the iterator t and returns t, so the caller gets an iterator
	/// at the stored start pointer.
	/// </summary>
	internal static unsafe std.pv* begin(std.pn* p, std.pv* t)
	{
		*(int*)t = *(int*)p;
		return t;
	}

	/// <summary>
	/// Computes the 32-bit FNV-1a hash of the string's bytes.
	/// </summary>
	internal static unsafe uint Hash(std.kw* p, std.basic_string* _Keyval)
	{
		uint result;
		byte* ptr;
		// The length comes from offset 16. When the value at offset 20 is 16 or more, the
		// characters live in a separate buffer whose address is the first word. Below 16, they sit
		// inline starting at offset 0.
		uint num = (uint)(*(int*)((byte*)_Keyval + 16L));
		if (16U <= (uint)(*(int*)((byte*)_Keyval + 20L)))
		{
			ptr = (byte*)(*(int*)_Keyval);
		}
		else
		{
			ptr = (byte*)_Keyval;
		}
		// This is the FNV offset basis. Each byte is XORed in and then multiplied by the FNV
		// prime, wrapping modulo 2^32. An empty string skips the loop and returns 2166136261
		// unchanged. Because the stored length bounds the loop, embedded zero bytes are hashed
		// too.
		uint num2 = 2166136261U;
		result = 0U;
		if (0U < num)
		{
			do
			{
				num2 = ((uint)ptr[result] ^ num2) * 16777619U;
				result += 1U;
			}
			while (result < num);
		}
		return num2;
	}

	/// <summary>
	/// 4-byte record, reached from Bind for ATL.mw.
	/// </summary>
	internal static unsafe int BindColumns(ATL.oo* p, IUnknown* pUnk)
	{
		ATL.oo* record;
		if (p != null)
		{
			record = (ATL.oo*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 4U, pUnk);
	}

	/// <summary>
	/// 260-byte record, reached from Bind for ATL.ng.
	/// </summary>
	internal static unsafe int BindColumns(ATL.ot* p, IUnknown* pUnk)
	{
		ATL.ot* record;
		if (p != null)
		{
			record = (ATL.ot*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 260U, pUnk);
	}

	/// <summary>
	/// Zeroes the list's words at offsets 12, 16, 8 and 4. The block chain at offset 20 is handed
	/// to FreeDataChain before that slot is cleared, so the chain's address is still available when
	/// it is freed.
	/// </summary>
	internal static unsafe void RemoveAll(go* p)
	{
		go.CNode* ptr = (go.CNode*)(*(int*)((byte*)p + 4L));
		if (ptr != null)
		{
			do
			{
				ptr = (go.CNode*)(*(int*)ptr);
			}
			while (ptr != null);
		}
		*(int*)((byte*)p + 12L) = 0;
		*(int*)((byte*)p + 16L) = 0;
		*(int*)((byte*)p + 8L) = 0;
		*(int*)((byte*)p + 4L) = 0;
		FreeDataChain((go.CNode*)(*(int*)((byte*)p + 20L)));
		*(int*)((byte*)p + 20L) = 0;
	}

	/// <summary>
	/// Linear search for the first node whose int at offset 8 equals searchValue. With a null
	/// startAfter the walk begins at the head stored at offset 4. Otherwise it begins at the node
	/// linked from startAfter's first word, so startAfter itself is never compared. Each node's
	/// first word is its successor. The result is the matching node as a position, or null at the
	/// end; passing the previous result finds the next duplicate.
	/// </summary>
	internal static unsafe __POSITION* Find(go* p, int searchValue, __POSITION* startAfter)
	{
		go.CNode* ptr;
		if (startAfter == null)
		{
			ptr = (go.CNode*)(*(int*)((byte*)p + 4L));
		}
		else
		{
			ptr = (go.CNode*)(*(int*)startAfter);
		}
		__POSITION* result = null;
		while (ptr != null)
		{
			int* ptr2 = (int*)((byte*)ptr + 8L);
			if (ptr2 == null)
			{
				AfxThrowInvalidArgException();
				result = (__POSITION*)ptr;
				break;
			}
			if (*ptr2 == searchValue)
			{
				result = (__POSITION*)ptr;
				break;
			}
			ptr = (go.CNode*)(*(int*)ptr);
		}
		return result;
	}

	/// <summary>
	/// Same reset as for go: the words at 12, 16, 8 and 4 are zeroed, then the block chain at
	/// offset 20 is freed and its slot cleared.
	/// </summary>
	internal static unsafe void RemoveAll(mm* p)
	{
		mm.CNode* ptr = (mm.CNode*)(*(int*)((byte*)p + 4L));
		if (ptr != null)
		{
			do
			{
				ptr = (mm.CNode*)(*(int*)ptr);
			}
			while (ptr != null);
		}
		*(int*)((byte*)p + 12L) = 0;
		*(int*)((byte*)p + 16L) = 0;
		*(int*)((byte*)p + 8L) = 0;
		*(int*)((byte*)p + 4L) = 0;
		FreeDataChain((mm.CNode*)(*(int*)((byte*)p + 20L)));
		*(int*)((byte*)p + 20L) = 0;
	}

	/// <summary>
	/// Same search as Find over go nodes, here over mm nodes.
	/// </summary>
	internal static unsafe __POSITION* Find(mm* p, int searchValue, __POSITION* startAfter)
	{
		mm.CNode* ptr;
		if (startAfter == null)
		{
			ptr = (mm.CNode*)(*(int*)((byte*)p + 4L));
		}
		else
		{
			ptr = (mm.CNode*)(*(int*)startAfter);
		}
		__POSITION* result = null;
		while (ptr != null)
		{
			int* ptr2 = (int*)((byte*)ptr + 8L);
			if (ptr2 == null)
			{
				AfxThrowInvalidArgException();
				result = (__POSITION*)ptr;
				break;
			}
			if (*ptr2 == searchValue)
			{
				result = (__POSITION*)ptr;
				break;
			}
			ptr = (mm.CNode*)(*(int*)ptr);
		}
		return result;
	}

	/// <summary>
	/// Bit 0 of the archive word at offset 24 picks the direction: clear stores, set loads. Storing
	/// writes the count from offset 8 first. Loading reads the count and calls SetSize before ddf's
	/// arguments are fetched, so the buffer at offset 4 and the count at offset 8 already match.
	/// Either way the count precedes the int elements in the stream.
	/// </summary>
	internal static unsafe void Serialize(px* p, CArchive* A_0)
	{
		if ((*(int*)((byte*)A_0 + 24L) & 1) == 0)
		{
			WriteCount(A_0, (uint)(*(int*)((byte*)p + 8L)));
		}
		else
		{
			uint val = ReadCount(A_0);
			SetSize(p, (int)val, -1);
		}
		ddf(A_0, (int*)(*(int*)((byte*)p + 4L)), *(int*)((byte*)p + 8L));
	}

	/// <summary>
	/// Copies the word at offset 4 into t; together with begin, which copies offset 0, this bounds
	/// the element range.
	/// </summary>
	internal static unsafe std.la* end(std.oi* p, std.la* t)
	{
		*(int*)t = *(int*)((byte*)p + 4L);
		return t;
	}

	internal static unsafe std.la* begin(std.oi* p, std.la* t)
	{
		*(int*)t = *(int*)p;
		return t;
	}

	/// <summary>
	/// Destroys the string held 4 bytes into the association. The association is then pushed onto
	/// the free list headed at offset 16 by storing the old head in its word at offset 8. The count
	/// at offset 12 drops by one, and when it reaches zero RemoveAll(p) is called.
	/// </summary>
	internal static unsafe void FreeAssoc(gq* p, gq.CAssoc* A_0)
	{
		efe((ATL.CStringT*)((byte*)A_0 + 4L));
		*(int*)((byte*)A_0 + 8L) = *(int*)((byte*)p + 16L);
		*(int*)((byte*)p + 16L) = (int)A_0;
		*(int*)((byte*)p + 12L) = *(int*)((byte*)p + 12L) + -1;
		if (*(int*)((byte*)p + 12L) == 0)
		{
			RemoveAll(p);
		}
	}

	/// <summary>
	/// Writes the decimal digits of _UVal backwards, ending just before _RNext, which must point
	/// one past room for up to 10 characters. It returns the address of the first digit and writes
	/// no terminator. For 305 it stores '5', '0', '3' moving left and returns the address of '3';
	/// the do-while makes 0 produce a single '0'.
	/// </summary>
	internal static unsafe sbyte* _UIntegral_to_buff(sbyte* _RNext, uint _UVal)
	{
		uint num = _UVal;
		do
		{
			_RNext -= 1;
			uint num2 = num / 10U;
			*_RNext = (sbyte)((int)num - (int)num2 * 10 + 48);
			num = num2;
		}
		while (num != 0U);
		return _RNext;
	}

	/// <summary>
	/// Moves nCount 4-byte elements, with bit 0 of the archive word at offset 24 choosing the
	/// direction: clear writes, set reads. A null array with a nonzero count is rejected first, and
	/// a zero count transfers nothing. Each pass handles at most 536870911 elements, so the byte
	/// count of 536870911 × 4 = 2147483644 stays below int.MaxValue.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, void** pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint num;
		uint num2;
		void** ptr;
		if ((*(int*)((byte*)ar + 24L) & 1) == 0)
		{
			num = (uint)nCount;
			void** ptr2 = pElements;
			if (num > 0U)
			{
				do
				{
					int num4;
					if (num >= 536870911U)
					{
						num4 = 536870911;
					}
					else
					{
						num4 = (int)num;
					}
					uint num3 = (uint)num4;
					Write(ar, (void*)ptr2, num3 * 4U);
					num -= num3;
					ptr2 = (void**)((byte*)ptr2 + num3 * 4U);
				}
				while (num > 0U);
			}
		}
		else
		{
			num2 = (uint)nCount;
			ptr = pElements;
			if (num2 > 0U)
			{
				do
				{
					int num5;
					if (num2 >= 536870911U)
					{
						num5 = 536870911;
					}
					else
					{
						num5 = (int)num2;
					}
					uint num6 = (uint)num5;
					uint num7 = num6 * 4U;
					// A read shorter than requested raises an archive exception and stops the
					// loop; later elements are not read.
					if (Read(ar, (void*)ptr, num7) != num7)
					{
						AfxThrowArchiveException(3, null);
						break;
					}
					num2 -= num6;
					ptr = (void**)((byte*)ptr + num7);
				}
				while (num2 > 0U);
			}
		}
	}

	/// <summary>
	/// Same transfer for 8-byte elements, with the chunk cap halved to 268435455 so the byte count
	/// of 2147483640 still fits. For example, 300000000 elements go in passes of 268435455 and
	/// 31564545.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, long* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint num;
		uint num2;
		long* ptr;
		if ((*(int*)((byte*)ar + 24L) & 1) == 0)
		{
			num = (uint)nCount;
			long* ptr2 = pElements;
			if (num > 0U)
			{
				do
				{
					int num4;
					if (num >= 268435455U)
					{
						num4 = 268435455;
					}
					else
					{
						num4 = (int)num;
					}
					uint num3 = (uint)num4;
					Write(ar, (void*)ptr2, num3 * 8U);
					num -= num3;
					ptr2 = (long*)((byte*)ptr2 + num3 * 8U);
				}
				while (num > 0U);
			}
		}
		else
		{
			num2 = (uint)nCount;
			ptr = pElements;
			if (num2 > 0U)
			{
				do
				{
					int num5;
					if (num2 >= 268435455U)
					{
						num5 = 268435455;
					}
					else
					{
						num5 = (int)num2;
					}
					uint num6 = (uint)num5;
					uint num7 = num6 * 8U;
					if (Read(ar, (void*)ptr, num7) != num7)
					{
						AfxThrowArchiveException(3, null);
						break;
					}
					num2 -= num6;
					ptr = (long*)((byte*)ptr + num7);
				}
				while (num2 > 0U);
			}
		}
	}

	/// <summary>
	/// Same transfer for 4-byte int elements with the 536870911 cap; Serialize for px moves its
	/// array through here.
	/// </summary>
	internal static unsafe void ddf(CArchive* ar, int* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint num;
		uint num2;
		int* ptr;
		if ((*(int*)((byte*)ar + 24L) & 1) == 0)
		{
			num = (uint)nCount;
			int* ptr2 = pElements;
			if (num > 0U)
			{
				do
				{
					int num4;
					if (num >= 536870911U)
					{
						num4 = 536870911;
					}
					else
					{
						num4 = (int)num;
					}
					uint num3 = (uint)num4;
					Write(ar, (void*)ptr2, num3 * 4U);
					num -= num3;
					ptr2 = (int*)((byte*)ptr2 + num3 * 4U);
				}
				while (num > 0U);
			}
		}
		else
		{
			num2 = (uint)nCount;
			ptr = pElements;
			if (num2 > 0U)
			{
				do
				{
					int num5;
					if (num2 >= 536870911U)
					{
						num5 = 536870911;
					}
					else
					{
						num5 = (int)num2;
					}
					uint num6 = (uint)num5;
					uint num7 = num6 * 4U;
					if (Read(ar, (void*)ptr, num7) != num7)
					{
						AfxThrowArchiveException(3, null);
						break;
					}
					num2 -= num6;
					ptr = (int*)((byte*)ptr + num7);
				}
				while (num2 > 0U);
			}
		}
	}

	/// <summary>
	/// Zeroes both words, then stores in the first word whatever deb returns when called with two
	/// zero counts.
	/// </summary>
	internal static unsafe std.pt* Construct(std.pt* p, std.pq* _Al)
	{
		*(int*)p = 0;
		*(int*)((byte*)p + 4L) = 0;
		*(int*)p = (int)deb(p, 0U, 0U);
		return p;
	}

	/// <summary>
	/// Acts only while a rowset sits at offset 272. Record memory is freed first, then accessors
	/// are released, and only then is the rowset closed, since both earlier steps take the rowset
	/// pointer. With an empty slot nothing happens.
	/// </summary>
	internal static unsafe void Close(ATL.qb* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 272L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.qd*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.qa*)((byte*)p + 272L));
		}
	}

	internal static unsafe void ddt(std.qc* p)
	{
		def((std.qe*)p);
	}

	internal static unsafe void dea(std.qe* p)
	{
		def(p);
	}

	internal static unsafe int BindColumns(ATL.qd* p, IUnknown* pUnk)
	{
		ATL.qd* record;
		if (p != null)
		{
			record = (ATL.qd*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 260U, pUnk);
	}

	/// <summary>
	/// Stores the pointer t in the first word, so the string is referenced rather than copied.
	/// </summary>
	internal static unsafe std.qg* Construct(std.qg* p, std.basic_string* t)
	{
		*(int*)p = (int)t;
		return p;
	}

	/// <summary>
	/// Passes default tag values to dhf; they only select the overload and carry no data.
	/// </summary>
	internal static unsafe std.ld* dex(std.ld* _First, std.ld* _Last, std.ld* _Dest, std.pu* _Al)
	{
		std._Any_tag any_tag = default(std._Any_tag);
		std._General_ptr_iterator_tag general_ptr_iterator_tag = default(std._General_ptr_iterator_tag);
		return dhf(_First, _Last, _Dest, _Al, general_ptr_iterator_tag, any_tag);
	}

	/// <summary>
	/// Same teardown with the rowset at offset 528, freeing the 516-byte ATL.qp record.
	/// </summary>
	internal static unsafe void Close(ATL.qk* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 528L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.qp*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.qj*)((byte*)p + 528L));
		}
	}

	internal static unsafe void dfe(std.ql* p)
	{
		dge((std.qr*)p);
	}

	/// <summary>
	/// Same teardown with the rowset at offset 272, freeing the 260-byte ATL.qq record.
	/// </summary>
	internal static unsafe void Close(ATL.qn* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 272L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.qq*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.qm*)((byte*)p + 272L));
		}
	}

	internal static unsafe void dfi(std.qo* p)
	{
		dgh((std.qs*)p);
	}

	/// <summary>
	/// Grows the bucket table once the element count (offset 8) divided by the bucket count (offset
	/// 28) exceeds the maximum load stored as a float at offset 0. Below 512 buckets the count
	/// grows eightfold, below 536870911 it doubles, and beyond that it stays. With 8 buckets, 9
	/// elements and a load limit of 1.0, 1.125 exceeds 1, so the table goes to 64 buckets.
	/// </summary>
	internal static unsafe void _Check_size(std._Hash* p)
	{
		float num = *(float*)p;
		uint num2 = (uint)(*(int*)((byte*)p + 28L));
		float num3 = (float)(uint)(*(int*)((byte*)p + 8L));
		if ((double)num < (double)(num3 / (float)num2))
		{
			uint num4 = num2;
			if (num4 < 512U)
			{
				num4 <<= 3;
			}
			else if (num4 < 536870911U)
			{
				num4 <<= 1;
			}
			_Init(p, num4);
			// Reinsertion has to follow _Init so existing elements land in the resized buckets.
			_Reinsert(p);
		}
	}

	internal static unsafe void dfs(std.qr* p)
	{
		dge(p);
	}

	internal static unsafe void dfy(std.qs* p)
	{
		dgh(p);
	}

	/// <summary>
	/// 516-byte record, whose memory Close for ATL.qk frees.
	/// </summary>
	internal static unsafe int BindColumns(ATL.qp* p, IUnknown* pUnk)
	{
		ATL.qp* record;
		if (p != null)
		{
			record = (ATL.qp*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 516U, pUnk);
	}

	/// <summary>
	/// 260-byte record, whose memory Close for ATL.qn frees.
	/// </summary>
	internal static unsafe int BindColumns(ATL.qq* p, IUnknown* pUnk)
	{
		ATL.qq* record;
		if (p != null)
		{
			record = (ATL.qq*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 260U, pUnk);
	}

	/// <summary>
	/// Returns the address 4 bytes past p; the three accessors below do the same for their types.
	/// </summary>
	internal static unsafe void* dhn(std.qv* p)
	{
		return (byte*)p + 4L;
	}

	internal static unsafe void* dhy(std.qw* p)
	{
		return (byte*)p + 4L;
	}

	internal static unsafe void* die(std.qx* p)
	{
		return (byte*)p + 4L;
	}

	internal static unsafe void* dik(std.qy* p)
	{
		return (byte*)p + 4L;
	}

	/// <summary>
	/// Returns the string stored 8 bytes into the node at *rPosition and advances *rPosition to
	/// that node's first word, its successor. A null position raises an invalid-argument exception.
	/// After the last node the position becomes null, which ends a loop of GetNext calls.
	/// </summary>
	internal static unsafe ATL.CStringT* GetNext(CStringList* p, __POSITION** rPosition)
	{
		CStringList.CNode* ptr = (CStringList.CNode*)(*(int*)rPosition);
		if (ptr == null)
		{
			AfxThrowInvalidArgException();
		}
		*(int*)rPosition = *(int*)ptr;
		return (ATL.CStringT*)((byte*)ptr + 8L);
	}

	/// <summary>
	/// Adds two unsigned values with an overflow check: when tLeft + tRight would exceed
	/// uint.MaxValue, the error is raised through AtlThrowImpl and 0 is returned if control comes back.
	/// </summary>
	internal static uint AtlAddThrow(uint tLeft, uint tRight)
	{
		uint result = 0U;
		// For tLeft 4294967295 and tRight 1, the headroom is 0, which is below 1, so this branch
		// is skipped and the error path runs.
		if (uint.MaxValue - tLeft >= tRight)
		{
			result = tLeft + tRight;
		}
		else
		{
			AtlThrowImpl(-2147024362);
		}
		return result;
	}

	/// <summary>
	/// Copies the three strings into the words at offsets 0, 4 and 8 and stores the log file
	/// pointer at offset 12 without opening or copying the file. Always returns 0.
	/// </summary>
	internal static unsafe int Initialize(CLabelDatabaseMerging* p, ATL.CStringT* csLabelDBsFile, ATL.CStringT* csLabelDatabase, ATL.CStringT* csLabelDatabaseSchemaFileName, _iobuf* pLogFile)
	{
		Assign((ATL.CStringT*)p, csLabelDBsFile);
		Assign((ATL.CStringT*)((byte*)p + 4L), csLabelDatabase);
		Assign((ATL.CStringT*)((byte*)p + 8L), csLabelDatabaseSchemaFileName);
		*(int*)((byte*)p + 12L) = (int)pLogFile;
		return 0;
	}

	/// <summary>
	/// A byte equal to 1 at offset 16 marks an open transaction. It is cleared before Commit, so a
	/// failed commit also leaves it cleared, and a second call then does nothing. Returns 1 on
	/// success and 0 when no transaction was open or Commit returned a negative code.
	/// </summary>
	internal static unsafe int CommitTransaction(COleDBSessionManager* p)
	{
		int result = 0;
		if (*((byte*)p + 16L) == 1)
		{
			*((byte*)p + 16L) = 0;
			int num;
			if (Commit((ATL.CSession*)p, 0, 2U, 0U) < 0)
			{
				num = result;
			}
			else
			{
				num = 1;
			}
			result = num;
		}
		return result;
	}

	internal static unsafe void dlo(ATL.ro* p)
	{
		dlq((ATL.rp*)p);
	}

	internal static unsafe void dlu(ATL.rq* p)
	{
		dlw((ATL.rr*)p);
	}

	internal static unsafe void dma(ATL.rt* p)
	{
		dmc((ATL.ru*)p);
	}

	/// <summary>
	/// Sets each non-null flag to true and skips null pointers, so callers can ask for any subset.
	/// </summary>
	internal static unsafe void GetPermissions(COleDBSessionManager* p, bool* pCreate, bool* pDelete, bool* pModify, bool* pPrint)
	{
		if (pCreate != null)
		{
			*(byte*)pCreate = 1;
		}
		if (pDelete != null)
		{
			*(byte*)pDelete = 1;
		}
		if (pModify != null)
		{
			*(byte*)pModify = 1;
		}
		if (pPrint != null)
		{
			*(byte*)pPrint = 1;
		}
	}

	/// <summary>
	/// Same teardown for the rowset at offset 1116, the slot Open for ATL.ru fills.
	/// </summary>
	internal static unsafe void Close(ATL.rx* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 1116L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.sh*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.rw*)((byte*)p + 1116L));
		}
	}

	/// <summary>
	/// Same teardown for the rowset at offset 16, the slot Open for ATL.rs passes to Execute.
	/// </summary>
	internal static unsafe void Close(ATL.rz* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 16L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.si*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.ry*)((byte*)p + 16L));
		}
	}

	/// <summary>
	/// Same teardown for the rowset at offset 2016, filled by Open for ATL.rr.
	/// </summary>
	internal static unsafe void Close(ATL.sb* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 2016L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.sj*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.sa*)((byte*)p + 2016L));
		}
	}

	/// <summary>
	/// Same teardown for the rowset at offset 676, filled by Open for ATL.rp.
	/// </summary>
	internal static unsafe void Close(ATL.se* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 676L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.sk*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.sd*)((byte*)p + 676L));
		}
	}

	/// <summary>
	/// Same teardown for the rowset at offset 16, the slot Open for ATL.rn passes to Execute.
	/// </summary>
	internal static unsafe void Close(ATL.sg* p)
	{
		IRowset* rowset = (IRowset*)(*(int*)((byte*)p + 16L));
		if (rowset != null)
		{
			FreeRecordMemory((ATL.sl*)p, rowset);
			ReleaseAccessors((ATL.CAccessorBase*)p, (IUnknown*)rowset);
			CloseRowset((ATL.sf*)((byte*)p + 16L));
		}
	}

	/// <summary>
	/// doj, working on the object at offset 1136, writes the rowset pointer into the slot at 1116.
	/// Binding runs only when that succeeded and bBind is set. A success that leaves the slot null
	/// gives E_FAIL, and a binding success becomes 0. Without bBind, doj's code is returned as is,
	/// including positive success codes.
	/// </summary>
	internal static unsafe int Open(ATL.ru* p, ATL.CSession* session, _GUID* guidSchema, [MarshalAs(UnmanagedType.U1)] bool bBind)
	{
		ushort* ptr = (ushort*)((byte*)p + 1116L);
		int num = doj((ATL.rv*)((byte*)p + 1136L), session, guidSchema, (IRowset**)ptr);
		if (num >= 0 && bBind)
		{
			IRowset* rowset = (IRowset*)(*(int*)ptr);
			if (rowset == null)
			{
				num = E_FAIL;
			}
			else
			{
				num = BindColumns((ATL.sh*)p, (IUnknown*)rowset);
				if (num >= 0)
				{
					num = 0;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Same flow with doo over the object at offset 2036, the rowset slot at 2016 and binding
	/// through ATL.sj.
	/// </summary>
	internal static unsafe int Open(ATL.rr* p, ATL.CSession* session, _GUID* guidSchema, [MarshalAs(UnmanagedType.U1)] bool bBind)
	{
		ushort* ptr = (ushort*)((byte*)p + 2016L);
		int num = doo((ATL.sc*)((byte*)p + 2036L), session, guidSchema, (IRowset**)ptr);
		if (num >= 0 && bBind)
		{
			IRowset* rowset = (IRowset*)(*(int*)ptr);
			if (rowset == null)
			{
				num = E_FAIL;
			}
			else
			{
				num = BindColumns((ATL.sj*)p, (IUnknown*)rowset);
				if (num >= 0)
				{
					num = 0;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Same flow with doo at offset 696, the slot at 676 and binding through ATL.sk with its
	/// 664-byte record.
	/// </summary>
	internal static unsafe int Open(ATL.rp* p, ATL.CSession* session, _GUID* guidSchema, [MarshalAs(UnmanagedType.U1)] bool bBind)
	{
		ushort* ptr = (ushort*)((byte*)p + 676L);
		int num = doo((ATL.sc*)((byte*)p + 696L), session, guidSchema, (IRowset**)ptr);
		if (num >= 0 && bBind)
		{
			IRowset* rowset = (IRowset*)(*(int*)ptr);
			if (rowset == null)
			{
				num = E_FAIL;
			}
			else
			{
				num = BindColumns((ATL.sk*)p, (IUnknown*)rowset);
				if (num >= 0)
				{
					num = 0;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Execute receives the address of the slot at offset 16 as its output. A failing Execute
	/// returns its code without binding. With bBind set, Bind's result replaces Execute's code;
	/// otherwise Execute's code passes through.
	/// </summary>
	internal static unsafe int Open(ATL.rs* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
	{
		int num = Execute(p, (IUnknown**)((byte*)p + 16L), 0U, pPropSet, pRowsAffected, ulPropSets);
		int num2;
		if (num < 0)
		{
			num2 = num;
		}
		else if (bBind)
		{
			num2 = Bind((ATL.rz*)p);
		}
		else
		{
			num2 = num;
		}
		return num2;
	}

	/// <summary>
	/// Same flow as the ATL.rs overload, binding through Bind for ATL.sg.
	/// </summary>
	internal static unsafe int Open(ATL.rn* p, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
	{
		int num = Execute(p, (IUnknown**)((byte*)p + 16L), 0U, pPropSet, pRowsAffected, ulPropSets);
		int num2;
		if (num < 0)
		{
			num2 = num;
		}
		else if (bBind)
		{
			num2 = Bind((ATL.sg*)p);
		}
		else
		{
			num2 = num;
		}
		return num2;
	}

	/// <summary>
	/// 664-byte record after a 12-byte header; Open for ATL.rp binds through this view and Close
	/// for ATL.se frees it.
	/// </summary>
	internal static unsafe int BindColumns(ATL.sk* p, IUnknown* pUnk)
	{
		ATL.sk* record;
		if (p != null)
		{
			record = (ATL.sk*)((byte*)p + 12);
		}
		else
		{
			record = null;
		}
		*(int*)((byte*)p + 8L) = (int)record;
		ClearRecordMemory(p);
		return BindAccessors(p, 1U, 664U, pUnk);
	}
}
