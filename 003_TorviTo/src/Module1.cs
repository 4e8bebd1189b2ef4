/*
 * Static helpers with four main roles. Factories allocate and construct grid items, rows, grid
 * wrappers and views, and release the block if the constructor throws. Grid, dialog, document,
 * view and app overrides mostly forward to base routines or return fixed values. GCHandle slots
 * let native memory hold DataTable, DataSet and TorviTo.DalsaNex references. COM pointer and
 * buffer helpers report failures through ThrowHResult or _com_issue_error. Every handle slot
 * follows one lifecycle: Init first, then Assign, Deref or Value, and Free last, which zeroes the
 * slot.
 */
using System;
using System.Data;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

internal partial class Module1
{
	/// <summary>
	/// Runs dbv and then dbu on the same string. The method returns nothing, so its result is
	/// whatever those two calls leave in the string the pointer refers to.
	/// </summary>
	internal unsafe static void TrimSurrounding(ATL.w* strStringToTrim)
	{
		dbv(strStringToTrim);
		dbu(strStringToTrim);
	}
	/// <summary>
	/// Packs a button choice and an image choice into one mask. Button values take the low bits (0,
	/// 1, 3, 4) and image values take 0x10 to 0x40, so the two never overlap. Example: iBtn 3 with
	/// iImage 2 gives 4 | 0x20 = 0x24. An input outside 1 to 4 adds nothing, so iBtn 0 with iImage
	/// 4 gives 0x10.
	/// </summary>
	internal static uint GenerateMessageButtonAndImage(uint iBtn, uint iImage)
	{
		// Starting at zero means an unmatched iBtn yields the same button bits as case 1.
		uint num = 0u;
		switch (iBtn)
		{
		case 1u:
			num = 0u;
			break;
		case 2u:
			num = 1u;
			break;
		case 3u:
			num = 4u;
			break;
		case 4u:
			num = 3u;
			break;
		}
		switch (iImage)
		{
		case 1u:
			num |= 0x40;
			break;
		case 2u:
			num |= 0x20;
			break;
		case 3u:
			num |= 0x30;
			break;
		case 4u:
			num |= 0x10;
			break;
		}
		return num;
	}
	internal unsafe static CRuntimeClass* GenNewKeyGetBaseClass()
	{
		return dcz();
	}
	internal unsafe static void GenNewKeyDoDataExchange(CGenNewKey* @this, CDataExchange* pDX)
	{
	}
	internal unsafe static AFX_MSGMAP* GenNewKeyGetMessageMap(CGenNewKey* @this)
	{
		return bse();
	}
	internal unsafe static void WndDoDataExchange(CWnd* @this, CDataExchange* pDX)
	{
	}
	internal unsafe static void ObjectSerialize(CObject* @this, CArchive* ar)
	{
	}
	internal unsafe static void ObjectAssertValid(CObject* @this)
	{
	}
	internal unsafe static void ObjectDump(CObject* @this, CDumpContext* dc)
	{
	}
	internal unsafe static void ObjectDestroy(CObject* @this)
	{
	}
	/// <summary>
	/// Deletes the block; every Create* factory below passes it as the unwind callback when a
	/// constructor throws.
	/// </summary>
	internal unsafe static void ScalarDelete(void* _P)
	{
		delete(_P);
	}
	/// <summary>
	/// The code that AllocateAnsiBuffer and AllocateWideBuffer pass when malloc returns null goes
	/// to AfxThrowMemoryException. Every other HRESULT, including the one MultiplyChecked passes on
	/// overflow, goes to AfxThrowOleException.
	/// </summary>
	internal static void ThrowHResult(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}
	internal unsafe static CRuntimeClass* GLLinkObjectGetBaseClass()
	{
		return ciu();
	}
	internal unsafe static CRuntimeClass* GLLinkObjectGetRuntimeClass()
	{
		return cix();
	}
	internal unsafe static void GLLinkObjectDestroy(CGLLinkObject* @this)
	{
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static DataTable DataTableRootDeref(cw* pHandle)
	{
		// The slot stores a GCHandle as a 64-bit integer, so the handle is rebuilt from it and its
		// target is cast. A null target yields null; a target of another type throws
		// InvalidCastException. The slot must have come from DataTableRootInit and must not have
		// been freed yet.
		object target = ((GCHandle)new IntPtr(*(long*)pHandle)).Target;
		return (DataTable)target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static cw* DataTableRootAssign(cw* pHandle, DataTable target)
	{
		// Replaces the target of the existing handle instead of allocating a new one, so the slot
		// value stays the same and only what it refers to changes.
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)pHandle);
		gCHandle.Target = target;
		return pHandle;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void DataTableRootFree(cw* pHandle)
	{
		// Frees the handle and then zeroes the slot, so later code reading the slot sees 0 instead
		// of a freed handle value.
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)pHandle);
		gCHandle.Free();
		*(long*)pHandle = 0L;
	}
	internal unsafe static void* Allocate(ulong nSize)
	{
		return @new(nSize);
	}
	internal unsafe static void ParentGridItemPtrDestroy(CGarvizaParentGridItemPtr* @this)
	{
		dif((CBCGPClosePopupDialogImpl*)@this);
	}
	internal unsafe static void DlgPopupMenuBarDestroy(CGarvizaDlgPopupMenuBar* @this)
	{
		did((CBCGPPopupMenuBar*)@this);
	}
	internal unsafe static CObject* CreateBaseGridItem()
	{
		CGarvizaBaseGridItem* ptr = (CGarvizaBaseGridItem*)@new(824uL);
		CGarvizaBaseGridItem* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? bub(ptr) : null);
			flag = true;
		}
		finally
		{
			// flag is false only when bub threw, because a null ptr skips the constructor and
			// still sets flag. Only then is the raw block handed to ___CxxCallUnwindDelDtor with
			// ScalarDelete.
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* BaseGridItemGetBaseClass()
	{
		return dhx();
	}
	/// <summary>
	/// Ignores nRow and nColumn, calls buf on the whole item, and reports 1 whatever buf did.
	/// </summary>
	internal unsafe static int BaseGridItemRefreshCell(CGarvizaBaseGridItem* @this, int nRow, int nColumn)
	{
		buf(@this);
		return 1;
	}
	internal unsafe static void BaseGridItemOnClickValue(CGarvizaBaseGridItem* @this, CPoint point)
	{
		// The click reaches dgi only when dhe returns nonzero for this item; otherwise it is
		// dropped.
		if (dhe((CBCGPGridItem*)@this) != 0)
		{
			dgi((CBCGPGridItem*)@this, point);
		}
	}
	internal unsafe static CObject* CreateGridCheckItem()
	{
		CGarvizaGridCheckItem* ptr = (CGarvizaGridCheckItem*)@new(832uL);
		CGarvizaGridCheckItem* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? bvl(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static int GridCheckItemOnClickValue(CGarvizaGridCheckItem* @this, CPoint point)
	{
		// Returns the base item's bun result for the same point.
		return bun((CGarvizaBaseGridItem*)@this, point);
	}
	internal unsafe static CObject* CreateGridColorItem()
	{
		CGarvizaGridColorItem* ptr = (CGarvizaGridColorItem*)@new(912uL);
		CGarvizaGridColorItem* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? bwc(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CObject* CreateGridDateTimeItem()
	{
		CGarvizaGridDateTimeItem* ptr = (CGarvizaGridDateTimeItem*)@new(832uL);
		CGarvizaGridDateTimeItem* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? bxd(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static void GridDateTimeItemOnDrawValue(CGarvizaGridDateTimeItem* @this, CDC* pDC, CRect rect)
	{
		buy((CGarvizaBaseGridItem*)@this, pDC, rect);
	}
	internal unsafe static void GridDateTimeItemOnKillSelection(CGarvizaGridDateTimeItem* @this, CGarvizaBaseGridItem* pOldSel)
	{
		// Both selection notifications call dgn on this item only; the other item passed in is
		// never read.
		dgn((CBCGPGridItem*)@this);
	}
	internal unsafe static void GridDateTimeItemOnSetSelection(CGarvizaGridDateTimeItem* @this, CGarvizaBaseGridItem* pNewSel)
	{
		dgn((CBCGPGridItem*)@this);
	}
	internal unsafe static CObject* CreateGridUrlItem()
	{
		CGarvizaGridURLItem* ptr = (CGarvizaGridURLItem*)@new(832uL);
		CGarvizaGridURLItem* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? bxx(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static void GridUrlItemOnDrawValue(CGarvizaGridURLItem* @this, CDC* pDC, CRect rect)
	{
		buy((CGarvizaBaseGridItem*)@this, pDC, rect);
	}
	internal unsafe static int GridUrlItemOnEdit(CGarvizaGridURLItem* @this, tagPOINT* lptClick)
	{
		// GetAsyncKeyState sets bit 0x8000 while the Ctrl key (virtual-key 17) is held down. In
		// that case 0 is returned and ddx is never asked to start an edit.
		if ((GetAsyncKeyState(17) & 0x8000) != 0)
		{
			return 0;
		}
		return ddx((CBCGPGridItem*)@this, lptClick);
	}
	internal unsafe static CObject* CreateGridPopupDlgItem()
	{
		CGarvizaGridPopupDlgItem* ptr = (CGarvizaGridPopupDlgItem*)@new(872uL);
		CGarvizaGridPopupDlgItem* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? bym(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* DlgPopupMenuGetBaseClass()
	{
		return ddr();
	}
	internal unsafe static AFX_MSGMAP* DlgPopupMenuGetMessageMap(CGarvizaDlgPopupMenu* @this)
	{
		return bzi();
	}
	internal unsafe static void BstrRelease(_bstr_t* @this)
	{
		// A nonzero pointer goes to bzx and the slot is zeroed, so a second call on the same
		// object does nothing.
		ulong num = (ulong)(*(long*)@this);
		if (num != 0)
		{
			bzx(num);
			*(long*)@this = 0L;
		}
	}
	internal unsafe static CArchive* WriteStringToArchive(CArchive* ar, ATL.w* lpsz)
	{
		// Writes the character count first, with AfxWriteStringLength's flag set to 1, then the
		// raw characters at two bytes each. Example: a 5-character string writes length 5 followed
		// by 10 bytes from dck's buffer. The archive is returned so writes can be chained.
		AfxWriteStringLength(ar, (ulong)dcn((ATL.az*)lpsz), 1u);
		uint byteCount = (uint)(dcn((ATL.az*)lpsz) * 2L);
		dia(ar, (void*)dck((ATL.az*)lpsz), byteCount);
		return ar;
	}
	internal unsafe static void AllocateAnsiBuffer(ATL.ea* p, ulong nBytes)
	{
		// ThrowHResult is called before the slot is written, so a null malloc result is never
		// stored by this path.
		void* ptr = malloc(nBytes);
		if (ptr == null)
		{
			ThrowHResult(-2147024882);
		}
		*(long*)p = (long)ptr;
	}
	internal unsafe static void FreeAnsiBuffer(ATL.ea* p)
	{
		// Frees the block the slot points to; pair it with AllocateAnsiBuffer on the same slot.
		free(*(long*)p);
	}
	internal unsafe static void AllocateWideBuffer(ATL.eb* p, ulong nBytes)
	{
		void* ptr = malloc(nBytes);
		if (ptr == null)
		{
			ThrowHResult(-2147024882);
		}
		*(long*)p = (long)ptr;
	}
	/// <summary>
	/// Multiplies two 64-bit unsigned values, with ThrowHResult called instead of letting the
	/// product wrap.
	/// </summary>
	internal static ulong MultiplyChecked(ulong tLeft, ulong tRight)
	{
		ulong result = 0uL;
		// A zero tLeft returns 0 directly, which also keeps the division below from dividing by
		// zero.
		if (tLeft == 0L)
		{
			result = 0uL;
		}
		else if (0xFFFFFFFFFFFFFFFFuL / tLeft >= tRight)
		{
			result = tLeft * tRight;
		}
		else
		{
			ThrowHResult(-2147024362);
		}
		return result;
	}
	internal unsafe static void FreeWideBuffer(ATL.eb* p)
	{
		free(*(long*)p);
	}
	internal unsafe static void VariantRelease(_variant_t* @this)
	{
		VariantClear((tagVARIANT*)@this);
	}
	internal unsafe static CBCGPGridRow* GridWrapperCreateRow(CGarvizaGridWrapper* @this)
	{
		CGarvizaGridRow* ptr = (CGarvizaGridRow*)@new(432uL);
		CGarvizaGridRow* result;
		bool flag = false;
		try
		{
			// Same allocate-construct-unwind pattern for a 432-byte row. The last argument to cbm
			// comes from doz on this grid, where CreateGridRow passes the constant 10.
			result = ((ptr != null) ? cbm(ptr, 0, 0uL, doz((CBCGPGridCtrl*)@this)) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CBCGPGridRow*)result;
	}
	internal unsafe static CObject* CreateGridRow()
	{
		CGarvizaGridRow* ptr = (CGarvizaGridRow*)@new(432uL);
		CGarvizaGridRow* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? cbm(ptr, 0, 0uL, 10) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* GridRowGetBaseClass()
	{
		return doy();
	}
	internal unsafe static CObject* CreateGridWrapper()
	{
		// The same factory pattern, with a 14640-byte block constructed by ccz.
		CGarvizaGridWrapper* ptr = (CGarvizaGridWrapper*)@new(14640uL);
		CGarvizaGridWrapper* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? ccz(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* GridWrapperGetBaseClass()
	{
		return doo();
	}
	internal unsafe static void GridUndoListDestroy(CGridUndoList* @this)
	{
		dpc((CObList*)@this);
	}
	internal unsafe static AFX_MSGMAP* GridWrapperGetMessageMap(CGarvizaGridWrapper* @this)
	{
		return cdf();
	}
	internal unsafe static void GridWrapperOnCreate(CGarvizaGridWrapper* @this)
	{
		doj((CBCGPGridCtrl*)@this);
	}
	internal unsafe static uint GridWrapperGetFlags(CGarvizaGridWrapper* @this)
	{
		// Returns the base flags with bit value 2 always set; for example, a base value of 0x5
		// becomes 0x7.
		return doi((CBCGPGridCtrl*)@this) | 2u;
	}
	internal unsafe static int GridWrapperIsFilterEnabled(CGarvizaGridWrapper* @this)
	{
		return dni((CBCGPGridCtrl*)@this);
	}
	internal unsafe static int GridWrapperFilterItem(CGarvizaGridWrapper* @this, CBCGPGridItem* pItem, int nColumn, ATL.w* strFilter)
	{
		return dnh((CBCGPGridCtrl*)@this, pItem, nColumn, strFilter);
	}
	internal unsafe static void GridWrapperOnRowHeaderClick(CGarvizaGridWrapper* @this, CBCGPGridRow* pRow, CPoint point, CRect rect)
	{
		// Only a non-null row goes through dne and dnf with 1. A null pRow skips that step but is
		// still passed on to dnd.
		if (pRow != null)
		{
			dnf((CBCGPGridCtrl*)@this, dne(pRow), 1);
		}
		dnd((CBCGPGridCtrl*)@this, pRow, point, rect);
	}
	internal unsafe static void GridWrapperSetColumnAlignment(CGarvizaGridWrapper* @this, int iCol, int iAlign)
	{
		// Applies the same column and alignment to dmi and then to dmh, in that order.
		dmi((CBCGPGridCtrl*)@this, iCol, iAlign);
		dmh((CBCGPGridCtrl*)@this, iCol, iAlign);
	}
	internal unsafe static int GridWrapperHandleKeyDown(CGarvizaGridWrapper* @this, uint nChar, uint nRepCnt, uint nFlags)
	{
		// Virtual-key codes: Tab (9) and Up/Down (38, 40) return 1; Home/End (35, 36) and
		// Left/Right (37, 39) return 0. None of these reach dlq. Every other key goes to dlq with
		// its repeat count and flags.
		switch (nChar)
		{
		case 9u:
			return 1;
		case 35u:
		case 36u:
			return 0;
		case 37u:
		case 39u:
			return 0;
		case 38u:
		case 40u:
			return 1;
		default:
			return dlq((CBCGPGridCtrl*)@this, nChar, nRepCnt, nFlags);
		}
	}
	internal unsafe static void GridWrapperOnUpdate(CGarvizaGridWrapper* @this)
	{
		dkw((CBCGPGridCtrl*)@this);
	}
	internal unsafe static int GridWrapperOnExpandRow(CGarvizaGridWrapper* @this, CBCGPGridRow* pRow)
	{
		return dkv((CBCGPGridCtrl*)@this, pRow);
	}
	internal unsafe static int GridWrapperOnCollapseRow(CGarvizaGridWrapper* @this, CBCGPGridRow* pRow)
	{
		return dku((CBCGPGridCtrl*)@this, pRow);
	}
	internal unsafe static void GridWrapperOnDraw(CGarvizaGridWrapper* @this, CDC* pDCPaint)
	{
		dki((CBCGPGridCtrl*)@this, pDCPaint);
	}
	internal unsafe static int GridWrapperAllowItemEdit(CGarvizaGridWrapper* @this, CBCGPGridItem* pItem)
	{
		// Returns 1 for every item, null included; GridWrapperAllowItemDelete below does the same.
		return 1;
	}
	internal unsafe static int GridWrapperAllowItemDelete(CGarvizaGridWrapper* @this, CBCGPGridItem* pItem)
	{
		return 1;
	}
	internal unsafe static int GridWrapperCanPaste(CGarvizaGridWrapper* @this)
	{
		// A nonzero result from dkh is returned unchanged.
		int num = dkh((CBCGPGridCtrl*)@this);
		if (num != 0)
		{
			return num;
		}
		// Format 1 is the standard clipboard text format. Its availability becomes the answer only
		// when dgk returns 0; a nonzero dgk forces 0. Example: dkh 0, dgk 0 and text present
		// return the nonzero availability value.
		int available = IsClipboardFormatAvailable(1u);
		int result = ((dgk((CBCGPGridCtrl*)@this) == 0) ? available : 0);
		return result;
	}
	internal unsafe static int GridWrapperHandleCharInput(CGarvizaGridWrapper* @this, uint nChar, uint nRepCnt, uint nFlags)
	{
		// Input reaches djq only when dnu returns a non-null object, dnq accepts it, and dnt
		// yields an item from it. Every other path returns 0.
		if (dnu((CBCGPGridCtrl*)@this) != null && dnq(dnu((CBCGPGridCtrl*)@this)) != 0)
		{
			CBCGPGridItem* ptr = dnt((CBCGPGridCtrl*)@this, dnu((CBCGPGridCtrl*)@this));
			if (ptr == null)
			{
				return 0;
			}
			// The item blocks input when dfx is nonzero and either dgk is nonzero or dhp is zero
			// or negative.
			if (dfx(ptr) != 0 && (dgk((CBCGPGridCtrl*)@this) != 0 || dhp(ptr) <= 0))
			{
				return 0;
			}
			return djq((CBCGPGridCtrl*)@this, nChar, nRepCnt, nFlags);
		}
		return 0;
	}
	internal unsafe static int GridWrapperIsColumnSortable(CGarvizaGridWrapper* @this, int nColumn)
	{
		// Every column is reported as not sortable; GridWrapperGetGestureStatus likewise returns 0
		// for any touch point.
		return 0;
	}
	internal unsafe static uint GridWrapperGetGestureStatus(CGarvizaGridWrapper* @this, CPoint ptTouch)
	{
		return 0u;
	}
	internal unsafe static CRuntimeClass* GridUndoObjectGetBaseClass()
	{
		return dio();
	}
	internal unsafe static CRuntimeClass* GridUndoObjectGetRuntimeClass()
	{
		return din();
	}
	internal unsafe static void GridUndoObjectDestroy(CGridUndoObject* @this)
	{
	}
	internal unsafe static void delete(void* pObject, void* pPlace, d.__clr_placement_new_t placement)
	{
	}
	internal unsafe static LanguageManager* LanguageManagerConstruct(LanguageManager* @this)
	{
		// Runs chi on the object and returns the same pointer.
		chi(@this);
		return @this;
	}
	internal unsafe static void EditLicenseKeyDestroy(CEditLicenseKey* @this)
	{
		dpi((CEdit*)@this);
	}
	internal unsafe static AFX_MSGMAP* EditLicenseKeyGetMessageMap(CEditLicenseKey* @this)
	{
		return chu();
	}
	internal unsafe static int LicenseKeyPasteFromClipboard(CLicenseKey* @this)
	{
		int result = 0;
		// OpenClipboard(0) opens the clipboard without an owner window. If it fails, 0 is returned
		// and CloseClipboard is not called.
		if (OpenClipboard(0L) != 0)
		{
			// Format 13 is the standard UTF-16 text format; with no such data, 0 is returned.
			void* data = GetClipboardData(13u);
			if (data != null)
			{
				// The global block is locked while cib reads it as a char pointer, and it is
				// unlocked before CloseClipboard runs.
				sbyte* ptr = (sbyte*)GlobalLock(data);
				result = cib(@this, (char*)ptr);
				GlobalUnlock(data);
			}
			CloseClipboard();
		}
		return result;
	}
	internal unsafe static int BaseDialogValidate(CGarvizaBaseDialog* @this)
	{
		return 1;
	}
	internal unsafe static void BaseDialogReset(CGarvizaBaseDialog* @this)
	{
	}
	internal unsafe static CRuntimeClass* BaseDialogGetBaseClass()
	{
		return dcz();
	}
	internal unsafe static AFX_MSGMAP* BaseDialogGetMessageMap(CGarvizaBaseDialog* @this)
	{
		return cin();
	}
	/// <summary>
	/// Calls dcw and then dcr with 1, 0, 0 on the dialog, and returns 1 whatever they did.
	/// AdminResetPassword and ReplaceAdmin call this before their own setup.
	/// </summary>
	internal unsafe static int BaseDialogOnInitDialog(CGarvizaBaseDialog* @this)
	{
		dcw((CBCGPDialog*)@this);
		dcr((CBCGPDialog*)@this, 1, 0, 0L);
		return 1;
	}
	internal unsafe static void BaseObjectDestroy(CGarvizaBaseObject* @this)
	{
	}
	internal unsafe static CRuntimeClass* BaseObjectGetBaseClass()
	{
		return dio();
	}
	internal unsafe static CRuntimeClass* BaseObjectGetRuntimeClass()
	{
		return din();
	}
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static cw* DataTableRootInit(cw* pHandle)
	{
		// Allocates a GCHandle with no target and stores its value in the 64-bit slot; Assign
		// fills the target later. This must run before any Assign, Deref, Value or Free on the
		// slot. Each Init needs a matching Free, because the handle is not released by anything
		// else.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(long*)pHandle = (long)handle.ToPointer();
		return pHandle;
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static DataSet DataSetRootDeref(bi* pHandle)
	{
		object target = ((GCHandle)new IntPtr(*(long*)pHandle)).Target;
		return (DataSet)target;
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static DataSet DataSetRootValue(bi* pHandle)
	{
		// Does exactly what DataSetRootDeref does: it rebuilds the handle from the slot and casts
		// the target.
		object target = ((GCHandle)new IntPtr(*(long*)pHandle)).Target;
		return (DataSet)target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void DataSetRootFree(bi* pHandle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)pHandle);
		gCHandle.Free();
		*(long*)pHandle = 0L;
	}
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static bi* DataSetRootInit(bi* pHandle)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(long*)pHandle = (long)handle.ToPointer();
		return pHandle;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DsObjectPickerPtrEqualsNull(fi* pInterface, int @null)
	{
		// A nonzero @null argument is raised through _com_issue_error before the check; otherwise
		// the method reports whether the stored interface pointer is zero.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(long*)pInterface == 0;
	}
	internal unsafe static IDsObjectPicker* DsObjectPickerPtrDeref(fi* pInterface)
	{
		// Returns the stored interface pointer. A zero pointer is raised through _com_issue_error,
		// and null is returned only if that call comes back.
		ulong num = (ulong)(*(long*)pInterface);
		if (num != 0)
		{
			return (IDsObjectPicker*)num;
		}
		_com_issue_error(-2147467261);
		return null;
	}
	internal unsafe static fi* DsObjectPickerPtrCreate(fi* pInterface, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(long*)pInterface = 0L;
		// The slot was zeroed just before this call, so a failing ckq that writes nothing leaves
		// the slot null.
		int num = ckq(pInterface, clsid, pOuter, dwClsContext);
		// Negative results are raised, except one code that returns normally with the slot as ckq
		// left it.
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return pInterface;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ComPtrIsNotNull(fh* pInterface, int @null)
	{
		// Same argument check as DsObjectPickerPtrEqualsNull, with the test on the stored pointer
		// inverted.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(long*)pInterface != 0;
	}
	internal unsafe static CRuntimeClass* LicenseKeyObjectGetBaseClass()
	{
		return ciu();
	}
	internal unsafe static void LicenseKeyObjectDestroy(CLicenseKeyObject* @this)
	{
		bte((CGarvizaBaseObject*)@this);
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static bi* DataSetRootAssign(bi* pHandle, DataSet target)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)pHandle);
		gCHandle.Target = target;
		return pHandle;
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static DataTable DataTableRootValue(cw* pHandle)
	{
		object target = ((GCHandle)new IntPtr(*(long*)pHandle)).Target;
		return (DataTable)target;
	}
	internal unsafe static CObject* CreateAboutView()
	{
		CAboutView* ptr = (CAboutView*)@new(792uL);
		CAboutView* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? clv(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* AboutViewGetBaseClass()
	{
		return dpz();
	}
	internal unsafe static AFX_MSGMAP* AboutViewGetMessageMap(CAboutView* @this)
	{
		return clz();
	}
	internal unsafe static CObject* CreateDBMaintView()
	{
		CDBMaintView* ptr = (CDBMaintView*)@new(792uL);
		CDBMaintView* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? cmh(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* DBMaintViewGetBaseClass()
	{
		return dpz();
	}
	internal unsafe static AFX_MSGMAP* DBMaintViewGetMessageMap(CDBMaintView* @this)
	{
		return cml();
	}
	internal unsafe static int DBMaintViewOnCreate(CDBMaintView* @this, tagCREATESTRUCTW* lpCreateStruct)
	{
		// Returns -1 when dps returns -1, and 0 otherwise, because ~(-1) is 0. Any other dps
		// value, positive or negative, counts as success.
		int num = -1;
		if (dps((CBCGPBaseVisualCtrl*)@this, lpCreateStruct) != -1)
		{
			num = ~num;
		}
		return num;
	}
	internal unsafe static CRuntimeClass* AddGLLinkDlgGetBaseClass()
	{
		return cih();
	}
	internal unsafe static AFX_MSGMAP* AddGLLinkDlgGetMessageMap(CAddGLLinkDlg* @this)
	{
		return cmx();
	}
	internal unsafe static CRuntimeClass* AddNewAdminGetBaseClass()
	{
		return cih();
	}
	internal unsafe static AFX_MSGMAP* AddNewAdminGetMessageMap(CAddNewAdmin* @this)
	{
		return cnm();
	}
	internal unsafe static CRuntimeClass* AdminResetPasswordGetBaseClass()
	{
		return cih();
	}
	internal unsafe static AFX_MSGMAP* AdminResetPasswordGetMessageMap(CAdminResetPassword* @this)
	{
		return cny();
	}
	internal unsafe static int AdminResetPasswordOnInitDialog(CAdminResetPassword* @this)
	{
		// Base initialization runs first, so cob sees the dialog after dcw and dcr; the result is
		// always 1.
		BaseDialogOnInitDialog((CGarvizaBaseDialog*)@this);
		cob(@this);
		return 1;
	}
	internal unsafe static CRuntimeClass* GetBaseDialogClass()
	{
		return cih();
	}
	internal unsafe static void BaseListDestroy(CGarvizaBaseList* @this)
	{
		dpc((CObList*)@this);
	}
	internal unsafe static CRuntimeClass* ConnectionManagerGetBaseClass()
	{
		return cih();
	}
	internal unsafe static AFX_MSGMAP* ConnectionManagerGetMessageMap(CConnectionManager* @this)
	{
		return cou();
	}
	internal unsafe static void ConnectionManagerCommit(CConnectionManager* @this)
	{
		// Commit passes 1 to cpa; ConnectionManagerRefresh below passes 0 and 0 to cpe.
		cpa(@this, 1);
	}
	internal unsafe static void ConnectionManagerRefresh(CConnectionManager* @this)
	{
		cpe(@this, 0uL, 0L);
	}
	internal unsafe static CObject* CreateInfoView()
	{
		CInfoView* ptr = (CInfoView*)@new(30072uL);
		CInfoView* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? cpu(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* InfoViewGetBaseClass()
	{
		return dpz();
	}
	internal unsafe static AFX_MSGMAP* InfoViewGetMessageMap(CInfoView* @this)
	{
		return cpy();
	}
	internal unsafe static CRuntimeClass* MainFrameGetBaseClass()
	{
		return drr();
	}
	internal unsafe static AFX_MSGMAP* MainFrameGetMessageMap(CMainFrame* @this)
	{
		return cqm();
	}
	internal unsafe static CRuntimeClass* ConfigToolDocGetBaseClass()
	{
		return drx();
	}
	internal unsafe static AFX_MSGMAP* ConfigToolDocGetMessageMap(CTorviToAppConfigToolDoc* @this)
	{
		return cqw();
	}
	internal unsafe static int ConfigToolDocOnNewDocument(CTorviToAppConfigToolDoc* @this)
	{
		int result;
		// Turns any nonzero drt result into 1 and zero into 0.
		if (drt((COleDocument*)@this) != 0)
		{
			result = 1;
		}
		else
		{
			int num = 0;
			result = num;
		}
		return result;
	}
	internal unsafe static void ConfigToolDocSerialize(CTorviToAppConfigToolDoc* @this, CArchive* ar)
	{
		drs((COleDocument*)@this, ar);
	}
	internal unsafe static void DocumentNoOp1(CDocument* @this)
	{
	}
	internal unsafe static void DocumentNoOp2(CDocument* @this)
	{
	}
	internal unsafe static void DocumentNoOp3(CDocument* @this)
	{
	}
	internal unsafe static void DocumentNoOp4(CDocument* @this)
	{
	}
	internal unsafe static void DocumentNoOp5(CDocument* @this)
	{
	}
	internal unsafe static void DocumentNoOp6(CDocument* @this)
	{
	}
	internal unsafe static CObject* CreateConfigToolView()
	{
		CTorviToAppConfigToolView* ptr = (CTorviToAppConfigToolView*)@new(1960uL);
		CTorviToAppConfigToolView* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? csh(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* ConfigToolViewGetBaseClass()
	{
		return dvq();
	}
	internal unsafe static AFX_MSGMAP* ConfigToolViewGetMessageMap(CTorviToAppConfigToolView* @this)
	{
		return csg();
	}
	internal unsafe static int ConfigToolViewPreCreateWindow(CTorviToAppConfigToolView* @this, tagCREATESTRUCTW* cs)
	{
		return dvl((CView*)@this, cs);
	}
	internal unsafe static void ConfigToolViewOnDraw(CTorviToAppConfigToolView* @this, CDC* pDC)
	{
	}
	internal unsafe static int ConfigToolViewOnEraseBackground(CTorviToAppConfigToolView* @this, CDC* pDC)
	{
		// Returns 1 without erasing anything; ConfigToolViewOnDraw above also draws nothing.
		return 1;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		// Accepts a server certificate only when SslPolicyErrors is None. Any flag, such as a name
		// mismatch or a chain error, makes it return false. The parameters match the
		// RemoteCertificateValidationCallback signature.
		return sslPolicyErrors == SslPolicyErrors.None;
	}
	internal unsafe static AFX_MSGMAP* ConfigAppGetMessageMap(CSelleViaApp* @this)
	{
		return cub();
	}
	internal unsafe static int ConfigAppExitInstance(CSelleViaApp* @this)
	{
		return dwe((CBCGPWinApp*)@this);
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static TorviTo.DalsaNex WebServiceRootDeref(gz* pHandle)
	{
		// Same slot lifecycle as the DataTable helpers; the cast throws if the target is not a
		// TorviTo.DalsaNex.
		object target = ((GCHandle)new IntPtr(*(long*)pHandle)).Target;
		return (TorviTo.DalsaNex)target;
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static TorviTo.DalsaNex WebServiceRootValue(gz* pHandle)
	{
		object target = ((GCHandle)new IntPtr(*(long*)pHandle)).Target;
		return (TorviTo.DalsaNex)target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static gz* WebServiceRootAssign(gz* pHandle, TorviTo.DalsaNex target)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)pHandle);
		gCHandle.Target = target;
		return pHandle;
	}
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void WebServiceRootFree(gz* pHandle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)pHandle);
		gCHandle.Free();
		*(long*)pHandle = 0L;
	}
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static gz* WebServiceRootInit(gz* pHandle)
	{
		// Creates the handle that WebServiceRootAssign later targets; it must be paired with
		// WebServiceRootFree.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(long*)pHandle = (long)handle.ToPointer();
		return pHandle;
	}
	internal unsafe static uint WinAppGetInterval(CWinApp* @this)
	{
		// A fixed 5000 that does not depend on the app object; the handle and flags getters below
		// likewise return null and 0.
		return 5000u;
	}
	internal unsafe static void* WinAppGetHandle(CWinApp* @this)
	{
		return null;
	}
	internal unsafe static uint WinAppGetFlags(CWinApp* @this)
	{
		return 0u;
	}
	internal unsafe static void GLLinkListDestroy(CGLLinkList* @this)
	{
		dpc((CObList*)@this);
	}
	internal unsafe static CRuntimeClass* ReplaceAdminGetBaseClass()
	{
		return cih();
	}
	internal unsafe static AFX_MSGMAP* ReplaceAdminGetMessageMap(CReplaceAdmin* @this)
	{
		return cvt();
	}
	internal unsafe static int ReplaceAdminOnInitDialog(CReplaceAdmin* @this)
	{
		// Base initialization runs before cvw, and 1 is returned whatever cvw does.
		BaseDialogOnInitDialog((CGarvizaBaseDialog*)@this);
		cvw(@this);
		return 1;
	}
	internal unsafe static CObject* CreateSettingsView()
	{
		CSettingsView* ptr = (CSettingsView*)@new(15456uL);
		CSettingsView* result;
		bool flag = false;
		try
		{
			result = ((ptr != null) ? cwg(ptr) : null);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&ScalarDelete), ptr);
			}
		}
		return (CObject*)result;
	}
	internal unsafe static CRuntimeClass* SettingsViewGetBaseClass()
	{
		return dpz();
	}
	internal unsafe static AFX_MSGMAP* SettingsViewGetMessageMap(CSettingsView* @this)
	{
		return cwk();
	}
	internal unsafe static void SettingsViewOnDestroy(CSettingsView* @this)
	{
		// Calls cwm on the view first, then dxh on its base visual control.
		cwm(@this);
		dxh((CBCGPBaseVisualCtrl*)@this);
	}
}
