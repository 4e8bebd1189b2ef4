/*
 * Extends an MFC/BCGP grid control and its rows and cells with custom behaviour, and supplies the
 * COM, ATL and MFC helper routines that this code calls. Most wrappers call the base grid routine
 * and then adjust its result, or check a flag stored in the wrapper object first. Items and rows
 * serialize by running the base archive routine and then their own fields, and each read routine
 * must take fields in the same order its write routine stores them. Factory routines allocate raw
 * memory, construct the object in place, and release the memory if construction throws. Parent
 * windows take part through registered messages that can allow column deletion or column drops.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.EnterpriseServices;
using System.Web.Services;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Dynamic;
using System.Security.Authentication.ExtendedProtection;


using System.Drawing.Printing;


using System.DirectoryServices.AccountManagement;
using System.Security;


using DalsaNex;
using ProsperoHelpManager;

using NorneNia;

using GarveTor;

using ProsperoExporter;


using ProsperoDB;




internal unsafe partial class Module1
{
	/// <summary>
	/// Turns the item's own flag word (offset 568) into date-time control state bits and applies
	/// them. If neither the date bit nor the time bit is set, both are added, so the control always
	/// shows at least one part. The date bit brings the drop-down calendar, and the time bit brings
	/// the spin buttons plus the 24-hour bit when that is requested. The mask passed as the last
	/// argument lists every state bit this routine manages, so bits it leaves out of the state are
	/// cleared rather than kept.
	/// </summary>
	internal static unsafe void DateTimeItemSetState(CProsperoGridDateTimeItem* item, CBCGPDateTimeCtrl* wnd)
	{
		// Reads the same word that the archive routines below persist, so the state restored from
		// a file is the state applied here.
		uint flags = (uint)(*(int*)((nint)item + 568));
		uint dateFlag = (uint)(*(int*)DateTimeStateDate);
		if ((dateFlag & flags) == 0u)
		{
			uint timeFlag = (uint)(*(int*)DateTimeStateTime);
			if ((timeFlag & flags) == 0u)
			{
				// Example: flags with neither bit set become flags with both the date bit and the
				// time bit, and the control then gets calendar and spin.
				flags = flags | (timeFlag | dateFlag);
			}
		}
		uint state = 0u;
		if ((dateFlag & flags) != 0u)
		{
			state = (uint)(*(int*)DateTimeStateDropCalendar) | dateFlag;
		}
		uint time = (uint)(*(int*)DateTimeStateTime);
		if ((time & flags) != 0u)
		{
			state = state | ((uint)(*(int*)DateTimeStateSpin) | time);
			uint time24 = (uint)(*(int*)DateTimeStateTime24);
			if ((time24 & flags) != 0u)
			{
				state = state | time24;
			}
		}
		uint checkedField = (uint)(*(int*)DateTimeStateCheckedField);
		if ((checkedField & flags) != 0u)
		{
			state = state | checkedField;
		}
		DateTimeCtrlSetState(wnd, state, (uint)(*(int*)DateTimeStateShowSeconds | *(int*)DateTimeStateTime24ByLocale | *(int*)DateTimeStateTime24 | *(int*)DateTimeStateSpin | *(int*)DateTimeStateDropCalendar) | checkedField | time | dateFlag | (uint)(*(int*)DateTimeStateCheckBox));
	}

	/// <summary>
	/// Starts from the base grid's edit rectangle and then adjusts its bottom edge (offset 12).
	/// When bit 512 of the item's flags at offset 292 is clear, format flag 32 subtracts the grid
	/// value at offset 1472 plus one, and format flag 16 subtracts twice that value plus one. A
	/// final +1 cancels the extra minus one. Example: if the grid value is 3, format 16 moves the
	/// bottom up by 6, format 32 by 3, and any other format leaves it unchanged.
	/// </summary>
	internal static unsafe void DateTimeItemAdjustInPlaceEditRect(CProsperoGridDateTimeItem* item, CRect* rectEdit, CRect* rectSpin)
	{
		GridItemAdjustInPlaceEditRect((CBCGPGridItem*)item, rectEdit, rectSpin);
		CProsperoGridWrapper* grid = (CProsperoGridWrapper*)GridItemGetOwnerList((CBCGPGridItem*)item);
		if ((*(int*)((nint)item + 292) & 512) == 0)
		{
			uint formatFlags = (uint)GridItemGetFormatFlags((CBCGPGridItem*)item);
			if (formatFlags == 32u)
			{
				*(int*)((nint)rectEdit + 12) = *(int*)((nint)rectEdit + 12) + (-1 - *(int*)((nint)grid + 1472));
			}
			else if (formatFlags == 16u)
			{
				*(int*)((nint)rectEdit + 12) = *(int*)((nint)rectEdit + 12) + (-1 - (*(int*)((nint)grid + 1472) << 1));
			}
		}
		*(int*)((nint)rectEdit + 12) = *(int*)((nint)rectEdit + 12) + 1;
	}

	/// <summary>
	/// Reads the base item first and then the item's flag word, which is the order
	/// DateTimeItemWriteToArchive writes them in. The base result is returned unchanged.
	/// </summary>
	internal static unsafe int DateTimeItemReadFromArchive(CProsperoGridDateTimeItem* item, CArchive* ar, int bTestMode)
	{
		int result = BaseGridItemReadFromArchive((CProsperoBaseGridItem*)item, ar, bTestMode);
		ArchiveRead(ar, (int*)((nint)item + 568));
		return result;
	}

	internal static unsafe void DateTimeItemWriteToArchive(CProsperoGridDateTimeItem* item, CArchive* ar)
	{
		BaseGridItemWriteToArchive((CProsperoBaseGridItem*)item, ar);
		ArchiveWrite(ar, *(int*)((nint)item + 568));
	}

	/// <summary>
	/// Handles Enter (13) while the calendar is dropped down and the current field includes the
	/// checkbox field. In that case a WM_KEYDOWN for VK_RETURN goes straight to the control's
	/// window, so the control deals with the key itself, and 1 is returned as handled. Every other
	/// key, or Enter when the editor is not a date-time control, goes to the base grid handling.
	/// </summary>
	internal static unsafe int DateTimeItemPushChar(CProsperoGridDateTimeItem* item, uint nChar)
	{
		if (nChar == 13u)
		{
			int editWnd = *(int*)((nint)item + 224);
			// The down-cast yields null when the in-place editor is not a date-time control, and
			// the null check below then sends Enter to the base handler.
			CBCGPDateTimeCtrl* wnd = (CBCGPDateTimeCtrl*)AfxDynamicDownCast(DateTimeCtrlGetRuntimeClass(), editWnd);
			if (wnd != null && DateTimeCtrlIsDropped(wnd) != 0)
			{
				uint checkedField = (uint)(*(int*)DateTimeStateCheckedField);
				if ((DateTimeCtrlGetCurrentField(wnd) & checkedField) != 0u)
				{
					SendMessageW(*(int*)((nint)wnd + 32), 256u, 13u, 0);
					return 1;
				}
			}
		}
		return GridItemPushChar((CBCGPGridItem*)item, nChar);
	}

	internal static unsafe void FontGridItemOnPrepareFont(CFontGridItem* item)
	{
		BaseGridItemPrepareFont((CProsperoBaseGridItem*)item);
	}

	/// <summary>
	/// Factory used through the runtime class. It allocates 576 bytes and constructs a URL item in
	/// place. If the allocation returns null, it returns null without constructing anything. If the
	/// constructor throws, the finally block runs the deleting destructor so the raw memory is
	/// released.
	/// </summary>
	internal static unsafe CObject* URLItemCreateObject()
	{
		CProsperoGridURLItem* item = (CProsperoGridURLItem*)@new(576u);
		bool constructed = false;
		CProsperoGridURLItem* result;
		try
		{
			if (item != null)
			{
				result = URLItemConstruct(item);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeletingDestructor), (void*)item);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe void URLItemOnDrawValue(CProsperoGridURLItem* item, CDC* pDC, CRect rect)
	{
		BaseGridItemOnDrawValue((CProsperoBaseGridItem*)item, pDC, rect);
	}

	/// <summary>
	/// While Ctrl is held down (high bit of GetAsyncKeyState for VK_CONTROL), the click is reported
	/// as not handled and the base click logic is skipped. Without Ctrl the base grid processes the
	/// click.
	/// </summary>
	internal static unsafe int URLItemOnClickValue(CProsperoGridURLItem* item, tagPOINT* lptClick)
	{
		if ((ushort)(GetAsyncKeyState(17) & 32768) != 0)
		{
			return 0;
		}
		return GridItemOnClickValue((CBCGPGridItem*)item, lptClick);
	}

	/// <summary>
	/// After the base item, the URL string stored at offset 568 follows as a length-prefixed wide
	/// string, which matches URLItemWriteToArchive.
	/// </summary>
	internal static unsafe int URLItemReadFromArchive(CProsperoGridURLItem* item, CArchive* ar, int bTestMode)
	{
		int result = BaseGridItemReadFromArchive((CProsperoBaseGridItem*)item, ar, bTestMode);
		ArchiveReadString(ar, (ATL.CAtlStringW*)((nint)item + 568));
		return result;
	}

	internal static unsafe void URLItemWriteToArchive(CProsperoGridURLItem* item, CArchive* ar)
	{
		BaseGridItemWriteToArchive((CProsperoBaseGridItem*)item, ar);
		ArchiveWriteString(ar, (ATL.CAtlStringW*)((nint)item + 568));
	}

	/// <summary>
	/// Same allocate, construct and unwind pattern as URLItemCreateObject, sized at 600 bytes for
	/// the popup dialog item.
	/// </summary>
	internal static unsafe CObject* PopupDlgItemCreateObject()
	{
		CProsperoGridPopupDlgItem* item = (CProsperoGridPopupDlgItem*)@new(600u);
		bool constructed = false;
		CProsperoGridPopupDlgItem* result;
		try
		{
			if (item != null)
			{
				result = PopupDlgItemConstruct(item);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeletingDestructor), (void*)item);
			}
		}
		return (CObject*)result;
	}

	/// <summary>
	/// Writes the base item and then seven integer fields. The field at 592 is written before the
	/// one at 588, and the one at 568 comes last, so any reader must take them back in exactly this
	/// sequence.
	/// </summary>
	internal static unsafe void PopupDlgItemWriteToArchive(CProsperoGridPopupDlgItem* item, CArchive* ar)
	{
		BaseGridItemWriteToArchive((CProsperoBaseGridItem*)item, ar);
		ArchiveWrite(ar, (uint)(*(int*)((nint)item + 572)));
		ArchiveWrite(ar, (uint)(*(int*)((nint)item + 576)));
		ArchiveWrite(ar, *(int*)((nint)item + 580));
		ArchiveWrite(ar, *(int*)((nint)item + 584));
		ArchiveWrite(ar, (uint)(*(int*)((nint)item + 592)));
		ArchiveWrite(ar, (uint)(*(int*)((nint)item + 588)));
		ArchiveWrite(ar, *(int*)((nint)item + 568));
	}

	/// <summary>
	/// Returns the item pointer stored at offset 4 of the holder. No check is made on the pointer.
	/// </summary>
	internal static unsafe CProsperoGridPopupDlgItem* ParentGridItemPtrGetItem(CProsperoParentGridItemPtr* pointer)
	{
		return (CProsperoGridPopupDlgItem*)*(int*)((nint)pointer + 4);
	}

	internal static unsafe CRuntimeClass* BaseGridItemPtrGetRuntimeClass()
	{
		return BaseGridItemPtrClass();
	}

	/// <summary>
	/// Stores the dialog template name. When a runtime class is given, it creates an object of that
	/// class and keeps it only if it down-casts to a dialog, so a non-dialog class leaves null in
	/// the slot. A null runtime class also leaves the slot null. The menu logo is then set with
	/// zero size at the bottom position.
	/// </summary>
	internal static unsafe void SetPopupMenu(CProsperoDlgPopupMenu* menu, CRuntimeClass* pRTI, char* lpszTemplateName)
	{
		*(int*)((nint)menu + 10268) = (int)(nint)lpszTemplateName;
		if (pRTI != null)
		{
			*(int*)((nint)menu + 10264) = (int)(nint)AfxDynamicDownCast(DialogGetRuntimeClass(), RuntimeClassCreateObject(pRTI));
		}
		else
		{
			*(int*)((nint)menu + 10264) = 0;
		}
		PopupMenuEnableMenuLogo((CBCGPPopupMenu*)menu, 0, CBCGPPopupMenu.LOGO_LOCATION.MENU_LOGO_BOTTOM, 0);
	}

	internal static unsafe AFX_MSGMAP* DlgPopupMenuGetMessageMap(CProsperoDlgPopupMenu* menu)
	{
		return DlgPopupMenuGetThisMessageMap();
	}

	/// <summary>
	/// True when the two strings differ under the string compare routine, and false only when that
	/// compare returns 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringNotEqual(ATL.CAtlStringW* str1, ATL.CAtlStringW* str2)
	{
		int result;
		if (StringCompare(str1, StringGetString((ATL.CAtlSimpleStringW*)str2)) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	internal static unsafe uint GetStyle(CFrameWnd* frame)
	{
		return (uint)(*(int*)((nint)frame + 212));
	}

	/// <summary>
	/// Turns the numeric template ID into a resource-name pointer, in the same way as
	/// MAKEINTRESOURCE, and calls the string-based overload.
	/// </summary>
	internal static unsafe int DialogCreate(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
	{
		return DialogCreate(dialog, (char*)(ushort)nIDTemplate, pParentWnd);
	}

	/// <summary>
	/// Equal only when both status words match. Two valid dates (status 0) count as equal when they
	/// lie less than 5.787037037037037E-06 days apart, which is half a second (0.5 / 86400). Two
	/// null dates (status 2) are equal. Any other matching status counts as unequal. Example:
	/// values 1.0 and 1.000005 are equal, while 1.0 and 1.00001 are not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OleDateTimeEquals(ATL.COleDateTime* b, ATL.COleDateTime* date)
	{
		int status = *(int*)((nint)b + 8);
		if (status == *(int*)((nint)date + 8))
		{
			if (status == 0)
			{
				double value = *(double*)b;
				double other = *(double*)date;
				if (value + 5.787037037037037E-06 > other && value - 5.787037037037037E-06 < other)
				{
					return true;
				}
				return false;
			}
			return status == 2;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OleDateTimeNotEquals(ATL.COleDateTime* b, ATL.COleDateTime* date)
	{
		return !OleDateTimeEquals(b, date);
	}

	/// <summary>
	/// Builds a variant from a double as either VT_R8 (5) or VT_DATE (7). Any other type code
	/// raises E_INVALIDARG through the COM error routine.
	/// </summary>
	internal static unsafe _variant_t* VariantConstruct(_variant_t* variant, double dblSrc, ushort vtSrc)
	{
		switch (vtSrc)
		{
		case 5:
			*(short*)variant = 5;
			*(double*)((nint)variant + 8) = dblSrc;
			return variant;
		case 7:
			break;
		default:
			_com_issue_error(-2147024809);
			break;
		}
		*(short*)variant = 7;
		*(double*)((nint)variant + 8) = dblSrc;
		return variant;
	}

	/// <summary>
	/// Stores the narrow string as a VT_BSTR after converting it to a wide BSTR.
	/// </summary>
	internal static unsafe _variant_t* VariantConstruct(_variant_t* variant, sbyte* pSrc)
	{
		*(short*)variant = 8;
		*(int*)((nint)variant + 8) = (int)(nint)ConvertStringToBSTR(pSrc);
		return variant;
	}

	internal static unsafe int ObListGetCount(CObList* list)
	{
		return *(int*)((nint)list + 12);
	}

	/// <summary>
	/// Clears the old content first and raises an error if the clear fails. It then stores a new
	/// BSTR copy. A null source gives a VT_BSTR holding a null BSTR with no error, and a failed
	/// allocation raises E_OUTOFMEMORY.
	/// </summary>
	internal static unsafe _variant_t* VariantAssign(_variant_t* variant, char* pSrc)
	{
		int hr = VariantClear((tagVARIANT*)variant);
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
		*(short*)variant = 8;
		if (pSrc == null)
		{
			*(int*)((nint)variant + 8) = 0;
		}
		else
		{
			char* bstr = SysAllocString(pSrc);
			*(int*)((nint)variant + 8) = (int)(nint)bstr;
			if (bstr == null)
			{
				_com_issue_error(-2147024882);
			}
		}
		return variant;
	}

	/// <summary>
	/// Asks the window for its font with WM_GETFONT (49) and wraps the returned handle as a CFont.
	/// </summary>
	internal static unsafe CFont* WndGetFont(CWnd* wnd)
	{
		return (CFont*)FontFromHandle(SendMessageW(*(int*)((nint)wnd + 32), 49u, 0u, 0));
	}

	/// <summary>
	/// Resets the list's count, head, tail and free-node fields to zero and then frees the block
	/// chain that held the nodes. The chain is freed after the fields are cleared, so no list field
	/// still refers to the freed blocks.
	/// </summary>
	internal static unsafe void GridItemListRemoveAll(CGridItemList* list)
	{
		*(int*)((nint)list + 12) = 0;
		*(int*)((nint)list + 16) = 0;
		*(int*)((nint)list + 8) = 0;
		*(int*)((nint)list + 4) = 0;
		PlexFreeDataChain(*(int*)((nint)list + 20));
		*(int*)((nint)list + 20) = 0;
	}

	/// <summary>
	/// Keeps the variant's current type when it is already VT_I4 (3), VT_ERROR (10) or VT_BOOL
	/// (11), and writes the value in place. For VT_BOOL, 0 stores VARIANT_FALSE (~-1 = 0) and any
	/// other value stores VARIANT_TRUE (-1). Any other type is cleared first and becomes VT_I4.
	/// </summary>
	internal static unsafe _variant_t* VariantAssign(_variant_t* variant, int lSrc)
	{
		ushort type = *(ushort*)variant;
		if (type == 3)
		{
			*(int*)((nint)variant + 8) = lSrc;
		}
		else if (type == 10)
		{
			*(int*)((nint)variant + 8) = lSrc;
		}
		else if (type == 11)
		{
			int boolValue = -1;
			if (lSrc == 0)
			{
				boolValue = ~boolValue;
			}
			*(short*)((nint)variant + 8) = (short)boolValue;
		}
		else
		{
			int hr = VariantClear((tagVARIANT*)variant);
			if (hr < 0)
			{
				_com_issue_error(hr);
			}
			*(short*)variant = 3;
			*(int*)((nint)variant + 8) = lSrc;
		}
		return variant;
	}

	/// <summary>
	/// Bit 0 of the archive mode at offset 24 marks loading. When that bit is clear the elements
	/// are written, and when it is set they are read. A null buffer with a nonzero count throws an
	/// invalid-argument exception, and a count of zero does nothing.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, uint* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((nint)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			uint* data = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					uint chunk;
					// 536870911 (0x1FFFFFFF) is the largest element count whose byte size, four
					// bytes each, still fits in 32 bits. Larger arrays are therefore moved in
					// several chunks.
					if (remaining >= 536870911u)
					{
						chunk = 536870911u;
					}
					else
					{
						chunk = remaining;
					}
					ArchiveWriteData(ar, (void*)data, chunk * 4u);
					remaining = remaining - chunk;
					data = (uint*)((nint)data + (int)(chunk * 4u));
				}
				while (remaining > 0u);
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			uint* data = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					uint chunk;
					if (remaining >= 536870911u)
					{
						chunk = 536870911u;
					}
					else
					{
						chunk = remaining;
					}
					uint byteCount = chunk * 4u;
					// If fewer bytes arrive than were asked for, the read stops with an archive
					// end-of-file exception (code 3).
					if ((uint)ArchiveReadData(ar, (void*)data, byteCount) != byteCount)
					{
						AfxThrowArchiveException(3, 0);
						return;
					}
					remaining = remaining - chunk;
					data = (uint*)((nint)data + (int)(chunk * 4u));
				}
				while (remaining > 0u);
			}
		}
	}

	/// <summary>
	/// When storing, writes the element count and then the elements. When loading, reads the count
	/// and resizes the array first, so the data pointer and count at offsets 4 and 8 are read after
	/// the resize and refer to storage large enough for the incoming data.
	/// </summary>
	internal static unsafe void UIntArraySerialize(CUIntArrayTemplate* array, CArchive* ar)
	{
		if ((*(int*)((nint)ar + 24) & 1) == 0)
		{
			ArchiveWriteCount(ar, (uint)(*(int*)((nint)array + 8)));
		}
		else
		{
			uint count = ArchiveReadCount(ar);
			UIntArraySetSize(array, (int)count, -1);
		}
		SerializeElements(ar, (uint*)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
	}

	/// <summary>
	/// Builds a VT_INT (22) variant holding the integer.
	/// </summary>
	internal static unsafe _variant_t* VariantConstruct(_variant_t* variant, int iSrc)
	{
		*(short*)variant = 22;
		*(int*)((nint)variant + 8) = iSrc;
		return variant;
	}

	/// <summary>
	/// Swaps left with right and top with bottom where they are reversed, so the result has
	/// positive width and height. Example: left 50 and right 10 become left 10 and right 50.
	/// </summary>
	internal static unsafe void NormalizeRect(CRect* rect)
	{
		int left = *(int*)rect;
		int right = *(int*)((nint)rect + 8);
		if (left > right)
		{
			*(int*)rect = right;
			*(int*)((nint)rect + 8) = left;
		}
		int top = *(int*)((nint)rect + 4);
		int bottom = *(int*)((nint)rect + 12);
		if (top > bottom)
		{
			*(int*)((nint)rect + 4) = bottom;
			*(int*)((nint)rect + 12) = top;
		}
	}

	internal static unsafe CRect* RectConstruct(CRect* rect, int l, int t, int r, int b)
	{
		*(int*)rect = l;
		*(int*)((nint)rect + 4) = t;
		*(int*)((nint)rect + 8) = r;
		*(int*)((nint)rect + 12) = b;
		return rect;
	}

	/// <summary>
	/// Stores VT_BOOL with VARIANT_TRUE (-1) for true and VARIANT_FALSE (0) for false.
	/// </summary>
	internal static unsafe _variant_t* VariantConstruct(_variant_t* variant, [MarshalAs(UnmanagedType.U1)] bool boolSrc)
	{
		*(short*)variant = 11;
		int boolValue = -1;
		if (!boolSrc)
		{
			boolValue = ~boolValue;
		}
		*(short*)((nint)variant + 8) = (short)boolValue;
		return variant;
	}

	/// <summary>
	/// Writes a length prefix marked as wide, then the characters at two bytes each. Example: a
	/// three-character string writes length 3 followed by 6 data bytes.
	/// </summary>
	internal static unsafe CArchive* ArchiveWriteString(CArchive* ar, ATL.CAtlStringW* str)
	{
		AfxWriteStringLength(ar, (uint)StringGetLength((ATL.CAtlSimpleStringW*)str), 1);
		uint byteCount = (uint)(StringGetLength((ATL.CAtlSimpleStringW*)str) * 2);
		ArchiveWriteData(ar, (void*)StringGetString((ATL.CAtlSimpleStringW*)str), byteCount);
		return ar;
	}

	internal static unsafe void TempBufferAllocateHeap(ATL.CTempBufferChar* buffer, uint nBytes)
	{
		sbyte* data = (sbyte*)malloc(nBytes);
		if (data == null)
		{
			AtlThrow(-2147024882);
		}
		*(int*)buffer = (int)(nint)data;
	}

	/// <summary>
	/// Works out the byte size with an overflow check. Sizes up to 128 bytes use the inline storage
	/// that begins at offset 4 of the buffer object. Larger sizes are allocated on the heap, and a
	/// failed allocation throws.
	/// </summary>
	internal static unsafe ATL.CTempBufferChar* TempBufferConstruct(ATL.CTempBufferChar* buffer, uint nElements)
	{
		*(int*)buffer = 0;
		uint byteCount = AtlMultiply(nElements, 1u);
		if (byteCount > 128u)
		{
			TempBufferAllocateHeap(buffer, byteCount);
		}
		else
		{
			*(int*)buffer = (int)((nint)buffer + 4);
		}
		return buffer;
	}

	internal static unsafe void TempBufferFreeHeap(ATL.CTempBufferChar* buffer)
	{
		free(*(int*)buffer);
	}

	/// <summary>
	/// Frees only when the stored pointer is not the inline storage, which is how heap buffers are
	/// told apart from inline ones.
	/// </summary>
	internal static unsafe void TempBufferDestruct(ATL.CTempBufferChar* buffer)
	{
		if (!((nint)(*(int*)buffer) == (nint)buffer + 4))
		{
			TempBufferFreeHeap(buffer);
		}
	}

	internal static unsafe void TempBufferAllocateHeap(ATL.CTempBufferWChar* buffer, uint nBytes)
	{
		char* data = (char*)malloc(nBytes);
		if (data == null)
		{
			AtlThrow(-2147024882);
		}
		*(int*)buffer = (int)(nint)data;
	}

	/// <summary>
	/// Multiplies in 64 bits and throws an arithmetic-overflow HRESULT when the product does not
	/// fit in 32 bits. Example: 0x80000000 × 2 = 2^32 throws, while 64 × 2 = 128 is returned.
	/// </summary>
	internal static uint AtlMultiply(uint tLeft, uint tRight)
	{
		ulong product = (ulong)tLeft * (ulong)tRight;
		uint result = default(uint);
		if (product <= uint.MaxValue)
		{
			result = (uint)product;
		}
		else
		{
			AtlThrow(-2147024362);
		}
		return result;
	}

	/// <summary>
	/// Wide-character version: each element takes 2 bytes. Example: 64 elements need 128 bytes and
	/// use inline storage, while 100 elements need 200 bytes and go to the heap.
	/// </summary>
	internal static unsafe ATL.CTempBufferWChar* TempBufferConstruct(ATL.CTempBufferWChar* buffer, uint nElements)
	{
		*(int*)buffer = 0;
		uint byteCount = AtlMultiply(nElements, 2u);
		if (byteCount > 128u)
		{
			TempBufferAllocateHeap(buffer, byteCount);
		}
		else
		{
			*(int*)buffer = (int)((nint)buffer + 4);
		}
		return buffer;
	}

	internal static unsafe void TempBufferFreeHeap(ATL.CTempBufferWChar* buffer)
	{
		free(*(int*)buffer);
	}

	internal static unsafe void TempBufferDestruct(ATL.CTempBufferWChar* buffer)
	{
		if (!((nint)(*(int*)buffer) == (nint)buffer + 4))
		{
			TempBufferFreeHeap(buffer);
		}
	}

	internal static unsafe void ComBSTRFree(ATL.CComBSTR* str)
	{
		SysFreeString(*(int*)str);
	}

	/// <summary>
	/// Releases the shared string data and then clears the pointer, so a second call finds null and
	/// does nothing.
	/// </summary>
	internal static unsafe void BstrFree(_bstr_t* str)
	{
		uint data = (uint)(*(int*)str);
		if (data != 0u)
		{
			BstrDataRelease(data);
			*(int*)str = 0;
		}
	}

	/// <summary>
	/// Frees the wide BSTR and the narrow copy independently, and zeroes each pointer after freeing
	/// it.
	/// </summary>
	internal static unsafe void BstrDataFree(_bstr_t.Data_t* data)
	{
		uint wideString = (uint)(*(int*)data);
		if (wideString != 0u)
		{
			SysFreeString(wideString);
			*(int*)data = 0;
		}
		uint narrowString = (uint)(*(int*)((nint)data + 4));
		if (narrowString != 0u)
		{
			DeleteArray(narrowString);
			*(int*)((nint)data + 4) = 0;
		}
	}

	/// <summary>
	/// A null source leaves a null BSTR without raising an error. The out-of-memory error is raised
	/// only when a real source could not be copied.
	/// </summary>
	internal static unsafe _variant_t* VariantConstruct(_variant_t* variant, char* pSrc)
	{
		*(short*)variant = 8;
		char* bstr = SysAllocString(pSrc);
		*(int*)((nint)variant + 8) = (int)(nint)bstr;
		if (bstr == null && pSrc != null)
		{
			_com_issue_error(-2147024882);
		}
		return variant;
	}

	internal static unsafe CPoint* PointConstruct(CPoint* point, int initX, int initY)
	{
		*(int*)point = initX;
		*(int*)((nint)point + 4) = initY;
		return point;
	}

	/// <summary>
	/// Returns the application pointer stored at offset 4 of the module state.
	/// </summary>
	internal static unsafe CWinApp* AfxGetApp()
	{
		return (CWinApp*)*(int*)((nint)AfxGetModuleState() + 4);
	}

	/// <summary>
	/// Starts the wait cursor on the application taken from the module state.
	/// </summary>
	internal static unsafe CWaitCursor* WaitCursorConstruct(CWaitCursor* cursor)
	{
		WinAppBeginWaitCursor(*(int*)((nint)AfxGetModuleState() + 4));
		return cursor;
	}

	/// <summary>
	/// Sets the date to zero with status 0, which OleDateTimeEquals treats as a valid date.
	/// </summary>
	internal static unsafe ATL.COleDateTime* OleDateTimeConstruct(ATL.COleDateTime* date)
	{
		*(double*)date = 0.0;
		*(int*)((nint)date + 8) = 0;
		return date;
	}

	internal static unsafe void VariantDestruct(_variant_t* variant)
	{
		VariantClear((tagVARIANT*)variant);
	}

	/// <summary>
	/// E_OUTOFMEMORY is reported as an MFC memory exception. Other HRESULTs are reported as OLE
	/// exceptions.
	/// </summary>
	internal static void AtlThrow(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// Allocates 284 bytes and constructs the row with arguments 0, 0 and 10. The unwind handling
	/// matches the other factories.
	/// </summary>
	internal static unsafe CObject* GridRowCreateObject()
	{
		CProsperoGridRow* row = (CProsperoGridRow*)@new(284u);
		bool constructed = false;
		CProsperoGridRow* result;
		try
		{
			if (row != null)
			{
				result = GridRowConstruct(row, 0, 0u, 10);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeletingDestructor), (void*)row);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GridRowGetRuntimeClass()
	{
		return GridRowClass();
	}

	/// <summary>
	/// A row counts as a group when it has no value field.
	/// </summary>
	internal static unsafe int GridRowIsGroup(CProsperoGridRow* row)
	{
		return RowHasValueField((CBCGPGridRow*)row) == 0 ? 1 : 0;
	}

	/// <summary>
	/// Recomputes the bottom edge as top + extent + the row value at offset 268. When the flag at
	/// 260 is set, extent is the smaller of the current rectangle height and the stored height at
	/// 264. Otherwise the stored height is used directly. Example: top 100, bottom 120, stored
	/// height 30, flag set and offset 5 give extent 20 and bottom 125. With the flag clear, the
	/// bottom is 135.
	/// </summary>
	internal static unsafe void GridRowGetTotalRect(CProsperoGridRow* row, CRect* rect)
	{
		RowGetTotalRect((CBCGPGridRow*)row, rect);
		int extent;
		int height = *(int*)((nint)row + 264);
		if (*(int*)((nint)row + 260) != 0)
		{
			int rectHeight = *(int*)((nint)rect + 12) - *(int*)((nint)rect + 4);
			if (rectHeight >= height)
			{
				extent = height;
			}
			else
			{
				extent = rectHeight;
			}
		}
		else
		{
			extent = height;
		}
		*(int*)((nint)rect + 12) = *(int*)((nint)row + 268) + *(int*)((nint)rect + 4) + extent;
	}

	/// <summary>
	/// Same bottom-edge rule as GridRowGetTotalRect, applied to one item's rectangle.
	/// </summary>
	internal static unsafe void GridRowGetItemRect(CProsperoGridRow* row, CRect* rect, CBCGPGridItem* pItem)
	{
		RowGetItemRect((CBCGPGridRow*)row, rect, pItem);
		int extent;
		int height = *(int*)((nint)row + 264);
		if (*(int*)((nint)row + 260) != 0)
		{
			int rectHeight = *(int*)((nint)rect + 12) - *(int*)((nint)rect + 4);
			if (rectHeight >= height)
			{
				extent = height;
			}
			else
			{
				extent = rectHeight;
			}
		}
		else
		{
			extent = height;
		}
		*(int*)((nint)rect + 12) = *(int*)((nint)row + 268) + *(int*)((nint)rect + 4) + extent;
	}

	/// <summary>
	/// Reads the five integers at offsets 260 to 276 and the string at 280, after the base row and
	/// in the order GridRowWriteToArchive writes them.
	/// </summary>
	internal static unsafe void GridRowReadFromArchive(CProsperoGridRow* row, CArchive* ar, int bTestMode)
	{
		RowReadFromArchive((CBCGPGridRow*)row, ar, bTestMode);
		ArchiveRead(ar, (int*)((nint)row + 260));
		ArchiveRead(ar, (int*)((nint)row + 264));
		ArchiveRead(ar, (int*)((nint)row + 268));
		ArchiveRead(ar, (int*)((nint)row + 272));
		ArchiveRead(ar, (int*)((nint)row + 276));
		ArchiveReadString(ar, (ATL.CAtlStringW*)((nint)row + 280));
	}

	internal static unsafe void GridRowWriteToArchive(CProsperoGridRow* row, CArchive* ar)
	{
		RowWriteToArchive((CBCGPGridRow*)row, ar);
		ArchiveWrite(ar, *(int*)((nint)row + 260));
		ArchiveWrite(ar, *(int*)((nint)row + 264));
		ArchiveWrite(ar, *(int*)((nint)row + 268));
		ArchiveWrite(ar, *(int*)((nint)row + 272));
		ArchiveWrite(ar, *(int*)((nint)row + 276));
		ArchiveWriteString(ar, (ATL.CAtlStringW*)((nint)row + 280));
	}

	/// <summary>
	/// Allocates the 10368-byte wrapper and constructs it with the same unwind protection as the
	/// other factories.
	/// </summary>
	internal static unsafe CObject* GridWrapperCreateObject()
	{
		CProsperoGridWrapper* grid = (CProsperoGridWrapper*)@new(10368u);
		bool constructed = false;
		CProsperoGridWrapper* result;
		try
		{
			if (grid != null)
			{
				result = GridWrapperConstruct(grid);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeletingDestructor), (void*)grid);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GridWrapperGetRuntimeClass()
	{
		return GridWrapperClass();
	}

	internal static unsafe void GridUndoListRemoveAll(CGridUndoList* list)
	{
		ObListRemoveAll((CObList*)list);
	}

	internal static unsafe AFX_MSGMAP* GridWrapperGetMessageMap(CProsperoGridWrapper* grid)
	{
		return GridWrapperGetThisMessageMap();
	}

	internal static unsafe void GridWrapperOnSetFocus(CProsperoGridWrapper* grid)
	{
		GridCtrlOnSetFocus((CBCGPGridCtrl*)grid);
	}

	/// <summary>
	/// Adds bit 2 to whatever state the base grid reports, so that bit is set in every result.
	/// </summary>
	internal static unsafe uint GridWrapperGetState(CProsperoGridWrapper* grid)
	{
		return (uint)GridCtrlGetState((CBCGPGridCtrl*)grid) | 2u;
	}

	internal static unsafe int GridWrapperIsValid(CProsperoGridWrapper* grid)
	{
		return GridCtrlIsValid((CBCGPGridCtrl*)grid);
	}

	/// <summary>
	/// Cancels the grid's mode only when the flag at offset 3624 is zero.
	/// </summary>
	internal static unsafe void GridWrapperOnCancelEditCell(CProsperoGridWrapper* grid)
	{
		if (*(int*)((nint)grid + 3624) == 0)
		{
			GridCtrlOnCancelMode((CBCGPGridCtrl*)grid, 1);
		}
	}

	/// <summary>
	/// Selects the clicked row before the base header-click handling runs. A null row skips the
	/// selection step.
	/// </summary>
	internal static unsafe void GridWrapperOnRowHeaderClick(CProsperoGridWrapper* grid, CBCGPGridRow* pRow, CPoint point, CRect rect)
	{
		if (pRow != null)
		{
			GridCtrlSetCurSel((CBCGPGridCtrl*)grid, RowGetRowId(pRow), 1);
		}
		GridCtrlOnRowHeaderClick((CBCGPGridCtrl*)grid, pRow, point, rect);
	}

	/// <summary>
	/// Returns -1 when base creation fails and 0 otherwise, which is the result an OnCreate handler
	/// reports.
	/// </summary>
	internal static unsafe int GridWrapperOnCreate(CProsperoGridWrapper* grid, tagCREATESTRUCTW* lpCreateStruct)
	{
		int result = -1;
		if (GridCtrlOnCreate((CBCGPGridCtrl*)grid, lpCreateStruct) != -1)
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe int GridWrapperGetActualCount(CProsperoGridWrapper* grid, int bCalcVisibleOnly)
	{
		return GridCtrlGetActualVisibleCount((CBCGPGridCtrl*)grid, bCalcVisibleOnly);
	}

	/// <summary>
	/// Loads the cursor from the resource that holds the numeric cursor ID, found under resource
	/// type 12 (RT_GROUP_CURSOR), and makes it current.
	/// </summary>
	internal static unsafe void GridWrapperSetCursor(CProsperoGridWrapper* grid, uint uCursor)
	{
		char* resourceName = (char*)(ushort)uCursor;
		SetCursor(LoadCursorW(AfxFindResourceHandle(resourceName, 12), resourceName));
	}

	internal static unsafe void GridWrapperSetItemReadOnly(CProsperoGridWrapper* grid, CBCGPGridRow* pRow, int iCol, int bReadOnly)
	{
		// Only the upper bound of the column index is checked.
		if (iCol < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0))
		{
			GridItemSetReadOnly(RowGetItem(pRow, iCol), bReadOnly);
		}
	}

	/// <summary>
	/// While the flag at offset 10224 is set, column resizing is refused and 0 is returned.
	/// </summary>
	internal static unsafe int GridWrapperOnResizeColumn(CProsperoGridWrapper* grid, int nPos, int nWidth)
	{
		if (*(int*)((nint)grid + 10224) != 0)
		{
			return 0;
		}
		return GridCtrlOnResizeColumn((CBCGPGridCtrl*)grid, nPos, nWidth);
	}

	internal static unsafe void GridWrapperSetColumnAlign(CProsperoGridWrapper* grid, int iCol, int iAlign)
	{
		GridCtrlSetColumnAlign((CBCGPGridCtrl*)grid, iCol, iAlign);
		GridCtrlSetHeaderAlign((CBCGPGridCtrl*)grid, iCol, iAlign);
	}

	/// <summary>
	/// Deletes the GDI object embedded at offset 10188 when its handle field is nonzero. This runs
	/// before the base destroy handling.
	/// </summary>
	internal static unsafe void GridWrapperOnDestroy(CProsperoGridWrapper* grid)
	{
		CGdiObject* gdiObject = (CGdiObject*)((nint)grid + 10188);
		if (gdiObject != null && *(int*)((nint)gdiObject + 4) != 0)
		{
			GdiObjectDeleteObject(gdiObject);
		}
		GridCtrlOnDestroy((CBCGPGridCtrl*)grid);
	}

	/// <summary>
	/// Turns custom row height and column auto-size on or off together, and records the setting at
	/// offset 10240.
	/// </summary>
	internal static unsafe void GridWrapperEnableCustomRowHeight(CProsperoGridWrapper* grid, int bCustom)
	{
		GridCtrlSetRowsHeightEx((CBCGPGridCtrl*)grid, bCustom, uint.MaxValue, -1);
		GridCtrlEnableColumnAutoSize((CBCGPGridCtrl*)grid, bCustom);
		*(int*)((nint)grid + 10240) = bCustom;
	}

	/// <summary>
	/// Tab (9), Up (38) and Down (40) return 1, and Home (36), End (35), Left (37) and Right (39)
	/// return 0. None of these keys reach the base handler. All other keys are passed to the base
	/// grid.
	/// </summary>
	internal static unsafe int GridWrapperOnKeyDown(CProsperoGridWrapper* grid, uint nChar, uint nRepCnt, uint nFlags)
	{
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
		}
		return GridCtrlOnKeyDown((CBCGPGridCtrl*)grid, nChar, nRepCnt, nFlags);
	}

	/// <summary>
	/// Applies read-only to every item in the row. The column count is read again on each pass, and
	/// a missing row does nothing.
	/// </summary>
	internal static unsafe void GridWrapperSetRowReadOnly(CProsperoGridWrapper* grid, int iRow, int bReadOnly)
	{
		CProsperoGridRow* row = (CProsperoGridRow*)GridCtrlGetRow((CBCGPGridCtrl*)grid, iRow);
		if (row != null)
		{
			int column = 0;
			if (0 < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0))
			{
				do
				{
					GridItemSetReadOnly(RowGetItem((CBCGPGridRow*)row, column), bReadOnly);
					column = column + 1;
				}
				while (column < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0));
			}
		}
	}

	internal static unsafe void GridWrapperSetRowBackgroundColor(CProsperoGridWrapper* grid, int iRow, uint color)
	{
		CProsperoGridRow* row = (CProsperoGridRow*)GridCtrlGetRow((CBCGPGridCtrl*)grid, iRow);
		if (row != null)
		{
			int column = 0;
			if (0 < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0))
			{
				// The flag at offset 10264 is read for every item and passed as the redraw
				// argument.
				CProsperoGridWrapper* redrawFlag = (CProsperoGridWrapper*)((nint)grid + 10264);
				do
				{
					int redraw = *(int*)redrawFlag;
					GridItemSetBackgroundColor(RowGetItem((CBCGPGridRow*)row, column), color, redraw);
					column = column + 1;
				}
				while (column < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0));
			}
		}
	}

	internal static unsafe void GridWrapperSetRowTextColor(CProsperoGridWrapper* grid, int iRow, uint color)
	{
		CProsperoGridRow* row = (CProsperoGridRow*)GridCtrlGetRow((CBCGPGridCtrl*)grid, iRow);
		if (row != null)
		{
			int column = 0;
			if (0 < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0))
			{
				CProsperoGridWrapper* redrawFlag = (CProsperoGridWrapper*)((nint)grid + 10264);
				do
				{
					int redraw = *(int*)redrawFlag;
					GridItemSetTextColor(RowGetItem((CBCGPGridRow*)row, column), color, redraw);
					column = column + 1;
				}
				while (column < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0));
			}
		}
	}

	/// <summary>
	/// For a disabled item, clears read-only when the column is in range and enables the item. When
	/// asked, it also sets white text (0xFFFFFF) on a black background. The field at offset 400 is
	/// set to 1 for any item found, whether or not it was disabled.
	/// </summary>
	internal static unsafe void GridWrapperEnableItem(CProsperoGridWrapper* grid, CBCGPGridRow* pRow, int iCol, int bChangeColor)
	{
		CProsperoBaseGridItem* item = (CProsperoBaseGridItem*)RowGetItem(pRow, iCol);
		if (item != null)
		{
			if (GridItemIsEnabled((CBCGPGridItem*)item) == 0)
			{
				if (iCol < GridCtrlGetColumnCount((CBCGPGridCtrl*)grid, 0))
				{
					GridItemSetReadOnly(RowGetItem(pRow, iCol), 0);
				}
				GridItemEnable((CBCGPGridItem*)item, 1);
				if (bChangeColor != 0)
				{
					GridItemSetTextColor((CBCGPGridItem*)item, 16777215u, *(int*)((nint)grid + 10264));
					GridItemSetBackgroundColor((CBCGPGridItem*)item, 0u, *(int*)((nint)grid + 10264));
				}
			}
			*(int*)((nint)item + 400) = 1;
		}
	}

	/// <summary>
	/// A read-only column can still be reported as writable. This needs the option at 9904 set, the
	/// delete setting at 9912 nonzero and a column index at 9908 of zero or more. When those hold,
	/// the parent receives PROSPERO_GRID_COL_DELETE with the value at 4756 and that column, and a
	/// reply of exactly 1 clears read-only.
	/// </summary>
	internal static unsafe int GridWrapperIsColumnReadOnly(CProsperoGridWrapper* grid, int nColumn)
	{
		int readOnly = GridCtrlIsColumnReadOnly((CBCGPGridCtrl*)grid, nColumn);
		if (*(int*)((nint)grid + 9904) != 0 && readOnly != 0)
		{
			int deleteEnabled;
			if (*(int*)((nint)grid + 9912) == 0)
			{
				deleteEnabled = 0;
			}
			else
			{
				deleteEnabled = 1;
			}
			int column = *(int*)((nint)grid + 9908);
			if (deleteEnabled != 0 && column >= 0)
			{
				CWnd* parent = WndGetParent((CWnd*)grid);
				if (parent != null)
				{
					uint wParam = (uint)(*(int*)((nint)grid + 4756));
					if (SendMessageW(*(int*)((nint)parent + 32), PROSPERO_GRID_COL_DELETE, wParam, column) == 1)
					{
						readOnly = 0;
					}
				}
			}
		}
		return readOnly;
	}

	/// <summary>
	/// Allows the drop only when a parent exists and answers PROSPERO_GRID_CAN_DROP_COL with a
	/// nonzero result.
	/// </summary>
	internal static unsafe int GridWrapperCanDropColumn(CProsperoGridWrapper* grid, int nNewPosition, int nOldPosition)
	{
		CWnd* parent = WndGetParent((CWnd*)grid);
		if (parent == null)
		{
			return 0;
		}
		if (SendMessageW(*(int*)((nint)parent + 32), PROSPERO_GRID_CAN_DROP_COL, (uint)nNewPosition, nOldPosition) != 0)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// When the flag at offset 10268 is zero, the MK_CONTROL bit (8) is cleared from the key state,
	/// so the base drop handler sees Ctrl as not held.
	/// </summary>
	internal static unsafe int GridWrapperOnDrop(CProsperoGridWrapper* grid, COleDataObject* pDataObject, uint dwKeyState, CPoint point)
	{
		if (*(int*)((nint)grid + 10268) == 0)
		{
			dwKeyState = dwKeyState & 4294967287U;
		}
		return GridCtrlOnDrop((CBCGPGridCtrl*)grid, pDataObject, dwKeyState, point);
	}

	/// <summary>
	/// Walks the row list from the head stored at offset 3204. Each node holds the next link at
	/// offset 0 and the row at offset 8. It returns the first row whose data object has the given
	/// ID at offset 8, or null if none matches.
	/// </summary>
	internal static unsafe CBCGPGridRow* GridWrapperFindRow(CProsperoGridWrapper* grid, int iDataID)
	{
		__POSITION* position = (__POSITION*)*(int*)((nint)grid + 3204);
		while (position != null)
		{
			__POSITION* current = position;
			position = (__POSITION*)*(int*)position;
			CBCGPGridRow* row = (CBCGPGridRow*)*(int*)((nint)current + 8);
			CProsperoBaseObject* data = RowGetData(row);
			// Rows without data are skipped and the search goes on to later rows.
			if (data == null)
			{
				continue;
			}
			if (*(int*)((nint)data + 8) == iDataID)
			{
				return row;
			}
		}
		return null;
	}

	internal static unsafe void GridWrapperOnEditSelectAll(CProsperoGridWrapper* grid)
	{
		GridCtrlOnEditSelectAll((CBCGPGridCtrl*)grid);
	}

	/// <summary>
	/// Reports the row as expandable when both the grid flag at 10244 and the row value at 272 are
	/// set. Otherwise the base grid decides.
	/// </summary>
	internal static unsafe int GridWrapperCanBeExpanded(CProsperoGridWrapper* grid, CBCGPGridRow* pRow)
	{
		if (*(int*)((nint)grid + 10244) != 0 && *(int*)((nint)pRow + 272) != 0)
		{
			return 1;
		}
		return GridCtrlCanBeExpanded((CBCGPGridCtrl*)grid, pRow);
	}

	internal static unsafe int GridWrapperOnExpandChanged(CProsperoGridWrapper* grid, CBCGPGridRow* pRow)
	{
		return GridCtrlOnExpandChanged((CBCGPGridCtrl*)grid, pRow);
	}

	/// <summary>
	/// Returns the value stored at offset 3096 without any further checks.
	/// </summary>
	internal static unsafe int GridWrapperGetFocus(CProsperoGridWrapper* grid)
	{
		return *(int*)((nint)grid + 3096);
	}
}
