/*
 * Implements grid, list, popup and window helpers by reading and writing fields of native objects
 * at fixed byte offsets, through IntAt and StringAt. Archived grid items are loaded and saved by
 * walking offset/kind tables, so the base item's fields are followed in the stream by each
 * subclass's own fields. List helpers walk nodes from the head pointer by following each node's
 * leading next pointer and reading the element stored after it. Detail columns and link objects
 * hold a DataTable through a GCHandle kept as an int in the object, which the copy routines
 * duplicate with DataTable.Copy. Border helpers treat four parallel arrays of top, bottom, left
 * and right values as one side-indexed block.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// The list object keeps its head node pointer at byte 4; a null head means an empty list and
	/// ends every walk below at once.
	/// </summary>
	private const int ListHeadOffset = 4;
	/// <summary>
	/// Inside a list node the next pointer sits at byte 0 and the stored element at byte 8.
	/// </summary>
	private const int NodeDataOffset = 8;
	/// <summary>
	/// Byte offset of the native HWND inside a CWnd, read by the enable, disable and kill-focus
	/// helpers.
	/// </summary>
	private const int WndHandleOffset = 32;

	// Border fields: top, bottom, left, right follow each other every 4 bytes.
	private const int BorderFlagOffset = 488;
	/// <summary>
	/// Each border block holds four ints indexed by the Side constants, so a side's value is at
	/// block offset plus side, e.g. left thickness is at 504 + 8 = 512.
	/// </summary>
	private const int BorderThicknessOffset = 504;
	private const int BorderStyleOffset = 520;
	private const int BorderCornersOffset = 536;
	private const int BorderColorOffset = 552;

	/// <summary>
	/// Byte steps within a border block, in the same top, bottom, left, right order as the four
	/// ints of GRID_BORDERS written by CProsperoBaseGridItem_GetOwnerBorders.
	/// </summary>
	private const int SideTop = 0;
	private const int SideBottom = 4;
	private const int SideLeft = 8;
	private const int SideRight = 12;

	/// <summary>
	/// How one archived field is moved: Int and UInt both take four bytes at the offset, and Text
	/// is a CString read or written whole.
	/// </summary>
	private enum ArchiveField
	{
		Int,
		UInt,
		Text
	}

	/// <summary>
	/// Field order here is the stream order and does not follow offsets (484 before 476, colours at
	/// 552 before thickness at 504), so Load and Save must use this same table or every later field
	/// shifts in the stream.
	/// </summary>
	private static readonly (int Offset, ArchiveField Kind)[] BaseGridItemArchiveLayout =
	{
		(288, ArchiveField.Int), (400, ArchiveField.Int), (404, ArchiveField.Int), (408, ArchiveField.Int),
		(424, ArchiveField.Text),
		(428, ArchiveField.Int), (432, ArchiveField.Int), (436, ArchiveField.Int), (440, ArchiveField.Int),
		(444, ArchiveField.Int), (448, ArchiveField.Int), (452, ArchiveField.Int),
		(456, ArchiveField.Text), (460, ArchiveField.Int), (464, ArchiveField.Text),
		(468, ArchiveField.Int), (472, ArchiveField.Int), (480, ArchiveField.Text),
		(484, ArchiveField.Int), (476, ArchiveField.Int),
		(488, ArchiveField.Int), (492, ArchiveField.Int), (496, ArchiveField.Int), (500, ArchiveField.Int),
		(552, ArchiveField.UInt), (556, ArchiveField.UInt), (560, ArchiveField.UInt), (564, ArchiveField.UInt),
		(504, ArchiveField.Int), (508, ArchiveField.Int), (512, ArchiveField.Int), (516, ArchiveField.Int),
		(520, ArchiveField.Int), (524, ArchiveField.Int), (528, ArchiveField.Int), (532, ArchiveField.Int),
		(536, ArchiveField.Int), (540, ArchiveField.Int), (544, ArchiveField.Int), (548, ArchiveField.Int)
	};

	/// <summary>
	/// Fields a colour item archives after the base item's fields; 612 is the columns number set by
	/// CProsperoGridColorItem_SetColumnsNumber.
	/// </summary>
	private static readonly (int Offset, ArchiveField Kind)[] ColorItemArchiveLayout =
	{
		(568, ArchiveField.UInt), (572, ArchiveField.UInt), (576, ArchiveField.Text),
		(580, ArchiveField.Int), (584, ArchiveField.Text), (612, ArchiveField.Int)
	};

	/// <summary>
	/// Fields a selector item archives after the base item's fields, again in stream order; 628 is
	/// the value returned by CSelectorItem_GetValue and 636 is written after 640.
	/// </summary>
	private static readonly (int Offset, ArchiveField Kind)[] SelectorItemArchiveLayout =
	{
		(568, ArchiveField.Int), (572, ArchiveField.Int), (576, ArchiveField.Int),
		(580, ArchiveField.UInt), (584, ArchiveField.UInt),
		(588, ArchiveField.Int), (592, ArchiveField.Int), (596, ArchiveField.Int), (600, ArchiveField.Int), (604, ArchiveField.Int),
		(608, ArchiveField.UInt), (612, ArchiveField.UInt),
		(620, ArchiveField.Int), (624, ArchiveField.UInt),
		(628, ArchiveField.Int), (632, ArchiveField.Int),
		(640, ArchiveField.UInt), (636, ArchiveField.Int)
	};

	/// <summary>
	/// A list-expand item archives 576 before 572, so loading must read them in that same order.
	/// </summary>
	private static readonly (int Offset, ArchiveField Kind)[] ListExpandItemArchiveLayout =
	{
		(568, ArchiveField.Int), (576, ArchiveField.UInt), (572, ArchiveField.UInt)
	};

	/// <summary>
	/// Pointer arithmetic is done on bytes, so offset counts bytes, not ints.
	/// </summary>
	private static unsafe int* IntAt(void* item, int offset)
	{
		return (int*)((byte*)item + offset);
	}

	private static unsafe ATL.CString* StringAt(void* item, int offset)
	{
		return (ATL.CString*)((byte*)item + offset);
	}

	/// <summary>
	/// Reads every field in table order straight into the object, relying on the stream's next
	/// values matching the table.
	/// </summary>
	private static unsafe void LoadArchiveFields(CArchive* ar, void* item, (int Offset, ArchiveField Kind)[] layout)
	{
		foreach (var field in layout)
		{
			switch (field.Kind)
			{
				case ArchiveField.Int:
					CArchive_Read(ar, IntAt(item, field.Offset));
					break;
				case ArchiveField.UInt:
					CArchive_Read(ar, (uint*)IntAt(item, field.Offset));
					break;
				case ArchiveField.Text:
					CArchive_ReadString(ar, StringAt(item, field.Offset));
					break;
			}
		}
	}

	/// <summary>
	/// Writes every field in table order; a UInt field reuses the int storage and only changes the
	/// overload of CArchive_Write that is called.
	/// </summary>
	private static unsafe void SaveArchiveFields(CArchive* ar, void* item, (int Offset, ArchiveField Kind)[] layout)
	{
		foreach (var field in layout)
		{
			switch (field.Kind)
			{
				case ArchiveField.Int:
					CArchive_Write(ar, *IntAt(item, field.Offset));
					break;
				case ArchiveField.UInt:
					CArchive_Write(ar, (uint)*IntAt(item, field.Offset));
					break;
				case ArchiveField.Text:
					CArchive_WriteString(ar, StringAt(item, field.Offset));
					break;
			}
		}
	}

	/// <summary>
	/// Copies one 4-byte field between objects of the same layout.
	/// </summary>
	private static unsafe void CopyIntField(void* target, void* source, int offset)
	{
		*IntAt(target, offset) = *IntAt(source, offset);
	}

	/// <summary>
	/// Uses CString assignment rather than a raw copy, so the target gets its own string value
	/// instead of sharing the source's buffer pointer.
	/// </summary>
	private static unsafe void CopyStringField(void* target, void* source, int offset)
	{
		CString_Assign(StringAt(target, offset), StringAt(source, offset));
	}

	/// <summary>
	/// The int at 96 marks whether a DataTable is held through the GCHandle slot at 100; when it is
	/// set, the target's handle gets an independent DataTable.Copy of the source table, so the
	/// target slot must already hold an allocated handle.
	/// </summary>
	private static unsafe void CopyLocalEmpty(void* target, void* source)
	{
		if (*IntAt(source, 96) != 0)
		{
			CDetailColObject_SetLocalEmpty(
				(DataTableHandle*)IntAt(target, 100),
				CDetailColObject_GetLocalEmpty((DataTableHandle*)IntAt(source, 100)).Copy());
		}
		// The marker is copied even when no table was copied, so a target whose marker was set
		// keeps its own table but ends with the source's zero marker.
		CopyIntField(target, source, 96);
	}

	internal static unsafe void TrimSurrounding(ATL.CString* strStringToTrim)
	{
		// Trims trailing whitespace first and then leading whitespace, which leaves the same
		// result as trimming in the other order.
		CString_TrimRight(strStringToTrim);
		CString_TrimLeft(strStringToTrim);
	}

	/// <summary>
	/// Builds the message box button and image flags
	/// </summary>
	/// <param name="iBtn">Allowed button</param>
	/// <param name="iImage">Allowed Images</param>
	/// <returns></returns>
	internal static uint GenerateMessageButtonAndImage(uint iBtn, uint iImage)
	{
		// Values of the Win32 MessageBox type and icon flags, combined with a bitwise OR.
		const uint MessageBoxOk = 0u;
		const uint MessageBoxOkCancel = 1u;
		const uint MessageBoxYesNoCancel = 3u;
		const uint MessageBoxYesNo = 4u;
		const uint MessageBoxIconError = 16u;
		const uint MessageBoxIconQuestion = 32u;
		const uint MessageBoxIconExclamation = 48u;
		const uint MessageBoxIconInformation = 64u;

		uint iRetVal = 0u;
		// Button codes 1 to 4 map to OK, OK/Cancel, Yes/No and Yes/No/Cancel; any other code
		// leaves 0, which is plain OK.
		switch (iBtn)
		{
			case 1u:
				iRetVal = MessageBoxOk;
				break;
			case 2u:
				iRetVal = MessageBoxOkCancel;
				break;
			case 3u:
				iRetVal = MessageBoxYesNo;
				break;
			case 4u:
				iRetVal = MessageBoxYesNoCancel;
				break;
			default:
				break;
		}
		// Icon codes 1 to 4 add information, question, exclamation or error, and any other code
		// adds no icon; e.g. iBtn 2 with iImage 3 gives 1 | 48 = 49.
		switch (iImage)
		{
			case 1u:
				iRetVal |= MessageBoxIconInformation;
				break;
			case 2u:
				iRetVal |= MessageBoxIconQuestion;
				break;
			case 3u:
				iRetVal |= MessageBoxIconExclamation;
				break;
			case 4u:
				iRetVal |= MessageBoxIconError;
				break;
			default:
				break;
		}
		return iRetVal;
	}

	/// <summary>
	/// Returns the CString in the node at *rPosition and moves *rPosition to the next node, which
	/// becomes null after the last one.
	/// </summary>
	internal static unsafe ATL.CString* CStringList_GetNext(CStringList* b, __POSITION** rPosition)
	{
		CStringList.CNode* node = (CStringList.CNode*)*rPosition;
		if (node == null)
		{
			// Throws for a null position instead of dereferencing it.
			AfxThrowInvalidArgException();
		}

		*rPosition = *(__POSITION**)node;
		return (ATL.CString*)((byte*)node + NodeDataOffset);
	}

	internal static unsafe void CProsperoBaseObject_Destructor(CProsperoBaseObject* b)
	{
	}

	internal static unsafe CRuntimeClass* CProsperoBaseObject_GetRuntimeClass()
	{
		return GetBaseObjectRuntimeClass();
	}

	internal static unsafe CRuntimeClass* CProsperoBaseObject_GetThisClass()
	{
		return GetBaseObjectThisClass();
	}

	internal static unsafe void CDetailColObject_Destructor(CDetailColObject* b)
	{
		CProsperoBaseObject_Destroy((CProsperoBaseObject*)b);
	}

	/// <summary>
	/// Linear search from the head for the first non-null column whose int at byte 8 equals iCol;
	/// returns null when there is no match or the list is empty.
	/// </summary>
	internal static unsafe CDetailColObject* CDetailColList_GetColumn(CDetailColList* b, int iCol)
	{
		__POSITION* position = *(__POSITION**)((byte*)b + ListHeadOffset);
		while (position != null)
		{
			CObList.CNode* node = (CObList.CNode*)position;
			position = *(__POSITION**)node;
			CDetailColObject* column = *(CDetailColObject**)((byte*)node + NodeDataOffset);
			if (column != null && *IntAt(column, 8) == iCol)
			{
				return column;
			}
		}

		return null;
	}

	/// <summary>
	/// Replaces the contents of b with deep copies of every column in listToCopy, kept in the same
	/// order because each copy is appended at the tail.
	/// </summary>
	internal static unsafe void CDetailColList_ListCopy(CDetailColList* b, CDetailColList* listToCopy)
	{
		// Empties the target first, so it ends holding only the copies.
		CDetailColList_DeleteAll(b);
		__POSITION* positionToCopy = *(__POSITION**)((byte*)listToCopy + ListHeadOffset);
		while (positionToCopy != null)
		{
			// Each copy is allocated at 216 bytes and constructed before any of its fields are
			// overwritten.
			CDetailColObject* allocated = (CDetailColObject*)@new(216u);
			CDetailColObject* detailColObject = allocated != null ? CDetailColObject_Construct(allocated) : null;

			CObList.CNode* node = (CObList.CNode*)positionToCopy;
			positionToCopy = *(__POSITION**)node;
			CDetailColObject* colObject = *(CDetailColObject**)((byte*)node + NodeDataOffset);

			CopyIntField(detailColObject, colObject, 20);
			CopyIntField(detailColObject, colObject, 28);
			CopyIntField(detailColObject, colObject, 24);
			// Strings go through CopyStringField so the copy owns its own CString values.
			CopyStringField(detailColObject, colObject, 4);
			CopyStringField(detailColObject, colObject, 12);
			CopyIntField(detailColObject, colObject, 212);
			// Copies the DataTable slot and its marker last, after the plain fields and strings.
			CopyLocalEmpty(detailColObject, colObject);
			CObList_AddTail((CObList*)b, (CObject*)detailColObject);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe System.Data.DataTable CDetailColObject_GetLocalEmpty(DataTableHandle* b)
	{
		// The slot holds a GCHandle value as a 32-bit int; the handle's Target is the DataTable,
		// or null if none was set.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)b);
		return (System.Data.DataTable)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe DataTableHandle* CDetailColObject_SetLocalEmpty(DataTableHandle* b, System.Data.DataTable t)
	{
		// Replaces the target of the existing handle instead of allocating a new one, so the
		// slot's int stays the same.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)b);
		handle.Target = t;
		return b;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void CDetailColObject_FreeLocalEmpty(DataTableHandle* b)
	{
		// Frees the handle and zeroes the slot, so the freed handle value is not left behind in
		// the object.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)b);
		handle.Free();
		*(int*)b = 0;
	}

	/// <summary>
	/// Same walk as CStringList_GetNext, returning a pointer to the element slot so the caller can
	/// read or replace the stored CObject pointer.
	/// </summary>
	internal static unsafe CObject** CObList_GetNext(CObList* b, __POSITION** rPosition)
	{
		CObList.CNode* node = (CObList.CNode*)*rPosition;
		if (node == null)
		{
			AfxThrowInvalidArgException();
		}
		*rPosition = *(__POSITION**)node;
		return (CObject**)((byte*)node + NodeDataOffset);
	}

	internal static unsafe __POSITION* CObList_GetHeadPosition(CObList* b)
	{
		return *(__POSITION**)((byte*)b + ListHeadOffset);
	}

	internal static unsafe void CObject_ValidateObject(CObject* b)
	{
	}

	internal static unsafe void CObject_Serialize(CObject* b, CArchive* ar)
	{
	}

	internal static unsafe void CObject_AssertValid(CObject* b)
	{
	}

	internal static unsafe void CObject_Dump(CObject* b, CDumpContext* dc)
	{
	}

	internal static unsafe void* old_new(uint nSize)
	{
		return @new(nSize);
	}

	internal static unsafe void old_delete(void* p)
	{
		delete(p);
	}

	internal static unsafe CBCGPGridRow* CProsperoGridWrapper_CreateRow(CProsperoGridWrapper* b)
	{
		// A row is 284 bytes; a failed allocation returns null without constructing anything.
		CProsperoGridRow* record = (CProsperoGridRow*)@new(284u);
		if (record == null)
		{
			return null;
		}

		// The new row is built with as many items as the grid currently has columns.
		return (CBCGPGridRow*)CProsperoGridRow_Construct(record, 0, 0u, CBCGPGridCtrl_GetColumnCount((CBCGPGridCtrl*)b));
	}

	internal static unsafe int CProsperoGridWrapper_GetRowDecimals(CProsperoGridWrapper* b)
	{
		// When the flag at 10236 is set, rows use 0 decimals; otherwise the stored count at 10356
		// applies.
		return *IntAt(b, 10236) != 0 ? 0 : *IntAt(b, 10356);
	}

	internal static unsafe CBCGPGridColumnsInfo* CProsperoGridWrapper_GetColumn(CProsperoGridWrapper* b)
	{
		// Returns an address inside the wrapper, not a copy; GetColumnsInfo returns the same
		// address.
		return (CBCGPGridColumnsInfo*)((byte*)b + 9916);
	}

	internal static unsafe CBCGPGridColumnsInfo* CProsperoGridWrapper_GetColumnsInfo(CProsperoGridWrapper* b)
	{
		return (CBCGPGridColumnsInfo*)((byte*)b + 9916);
	}

	internal static unsafe CRuntimeClass* CFilterBarGridCtrl_GetRuntimeClass()
	{
		return GetFilterBarGridCtrlClass();
	}

	internal static unsafe AFX_MSGMAP* CFilterBarGridCtrl_GetMessageMap(CFilterBarGridCtrl* b)
	{
		return CFilterBarGridCtrl_GetThisMessageMap();
	}

	internal static unsafe int CFilterBarGridCtrl_OnEditItemCommit(CFilterBarGridCtrl* b, CBCGPGridItem* pItem, int nColumn, ATL.CString* strFilter)
	{
		// Filter-bar edits are committed through the wrapper's handler, with the control treated
		// as a CProsperoGridWrapper.
		return CProsperoGridWrapper_OnEditItemCommit((CProsperoGridWrapper*)b, pItem, nColumn, strFilter);
	}

	internal static unsafe void CWnd_Enable(CWnd* b)
	{
		// Passes the window's own HWND to EnableWindow with 1 to enable it; CWnd_Disable passes 0.
		EnableWindow(*(HWND__**)((byte*)b + WndHandleOffset), 1);
	}

	internal static unsafe void CWnd_Disable(CWnd* b)
	{
		EnableWindow(*(HWND__**)((byte*)b + WndHandleOffset), 0);
	}

	internal static unsafe void CWnd_DoDataExchange(CWnd* b, CDataExchange* pDX)
	{
	}

	internal static unsafe CRuntimeClass* CGLLinkObject_GetRuntimeClass()
	{
		return GetBaseObjectRuntimeClass();
	}

	internal static unsafe CRuntimeClass* CGLLinkObject_GetThisClass()
	{
		return GetBaseObjectThisClass();
	}

	/// <summary>
	/// Returns the first link whose int at byte 8 equals id, or null after the last node.
	/// </summary>
	internal static unsafe CGLLinkObject* CGLLinkList_GetAt(CGLLinkList* b, int id)
	{
		__POSITION* position = *(__POSITION**)((byte*)b + ListHeadOffset);
		while (position != null)
		{
			CObList.CNode* node = (CObList.CNode*)position;
			position = *(__POSITION**)node;
			CGLLinkObject* link = *(CGLLinkObject**)((byte*)node + NodeDataOffset);
			if (*IntAt(link, 8) == id)
			{
				return link;
			}
		}

		return null;
	}

	internal static unsafe void CGLLinkObject_Destructor(CGLLinkObject* b)
	{
	}

	/// <summary>
	/// Same replace-then-append deep copy as the detail column list, for 260-byte link objects and
	/// their longer set of int and CString fields.
	/// </summary>
	internal static unsafe void CGLLinkList_ListCopy(CGLLinkList* b, CGLLinkList* listToCopy)
	{
		CGLLinkList_DeleteAll(b);
		__POSITION* position = *(__POSITION**)((byte*)listToCopy + ListHeadOffset);
		while (position != null)
		{
			CGLLinkObject* allocated = (CGLLinkObject*)@new(260u);
			CGLLinkObject* copy = allocated != null ? CGLLinkObject_Construct(allocated) : null;

			CObList.CNode* node = (CObList.CNode*)position;
			position = *(__POSITION**)node;
			CGLLinkObject* source = *(CGLLinkObject**)((byte*)node + NodeDataOffset);

			CopyIntField(copy, source, 20);
			CopyIntField(copy, source, 28);
			CopyIntField(copy, source, 24);
			CopyIntField(copy, source, 8);
			CopyStringField(copy, source, 12);
			CopyStringField(copy, source, 216);
			CopyStringField(copy, source, 220);
			CopyStringField(copy, source, 212);
			CopyIntField(copy, source, 224);
			CopyStringField(copy, source, 240);
			CopyStringField(copy, source, 236);
			CopyStringField(copy, source, 244);
			CopyStringField(copy, source, 248);
			CopyStringField(copy, source, 252);
			CopyStringField(copy, source, 256);
			CopyStringField(copy, source, 16);
			// The DataTable slot and its marker at 96 are copied before the string at 92, which
			// comes last.
			CopyLocalEmpty(copy, source);
			CopyStringField(copy, source, 92);
			CObList_AddTail((CObList*)b, (CObject*)copy);
		}
	}

	internal static unsafe void CProsperoBaseList_DeleteAll(CProsperoBaseList* b)
	{
		CObList_RemoveAll((CObList*)b);
	}

	internal static unsafe int CProsperoGridColorItem_OnKillFocus(CProsperoGridColorItem* b, CWnd* pNewWnd)
	{
		// Compares window handles, not CWnd pointers; a null new window or a null popup counts as
		// a null handle.
		HWND__* newHandle = pNewWnd != null ? *(HWND__**)((byte*)pNewWnd + WndHandleOffset) : null;
		CWnd* popup = *(CWnd**)((byte*)b + 588);
		HWND__* popupHandle = popup != null ? *(HWND__**)((byte*)popup + WndHandleOffset) : null;
		// Returns 0 only when focus moves to the item's own popup, so the item keeps focus while
		// its popup is in use; with no popup and no new window the handles are both null and it
		// also returns 0.
		return newHandle != popupHandle ? 1 : 0;
	}

	internal static unsafe int CProsperoGridColorItem_IsPopupClosed(CProsperoGridColorItem* b)
	{
		// The popup pointer at 588 being zero is what counts as closed.
		return *IntAt(b, 588) == 0 ? 1 : 0;
	}

	internal static unsafe int CSelectorItem_GetValue(CSelectorItem* b)
	{
		return *IntAt(b, 628);
	}

	/// <summary>
	/// The value counts as changed when the byte at 568 differs from the one at 660, or failing
	/// that when the wide strings at 596 and 688 differ under lstrcmpW.
	/// </summary>
	internal static unsafe int CFontGridItem_IsValueChanged(CFontGridItem* b)
	{
		byte current = *((byte*)b + 568);
		byte original = *((byte*)b + 660);
		if (current != original)
		{
			return 1;
		}

		return lstrcmpW((char*)((byte*)b + 596), (char*)((byte*)b + 688)) == 0 ? 0 : 1;
	}

	internal static unsafe void CProsperoParentGridItemPtr_ClosePopup(CProsperoParentGridItemPtr* b)
	{
		CBCGPClosePopupDialogImpl_ClosePopup((CBCGPClosePopupDialogImpl*)b);
	}

	/// <summary>
	/// Lets the base bar compute its size, then widens cx to at least the int at 4448; the height
	/// is left as the base computed it.
	/// </summary>
	internal static unsafe CSize* CProsperoDlgPopupMenuBar_CalcSize(CProsperoDlgPopupMenuBar* b, CSize* size, int bVertDock)
	{
		CBCGPPopupMenuBar_CalcSize((CBCGPPopupMenuBar*)b, size, bVertDock);
		*(int*)size = Math.Max(*(int*)size, *IntAt(b, 4448));
		return size;
	}

	/// <summary>
	/// Reports a minimum size of 0 by 0 in the caller's CSize and returns that same pointer.
	/// </summary>
	internal static unsafe CSize* CProsperoDlgPopupMenuBar_GetMinSize(CProsperoDlgPopupMenuBar* b, CSize* size)
	{
		*(int*)size = 0;
		*((int*)size + 1) = 0;
		return size;
	}

	internal static unsafe void CProsperoDlgPopupMenuBar_AdjustLayout(CProsperoDlgPopupMenuBar* b)
	{
		CBCGPPopupMenuBar_AdjustLayout((CBCGPPopupMenuBar*)b);
	}

	internal static unsafe CBCGPPopupMenuBar* CProsperoDlgPopupMenu_GetMenuBar(CProsperoDlgPopupMenu* b)
	{
		// The menu bar is embedded in the popup menu at byte 5808, so the returned pointer lives
		// only as long as the popup.
		return (CBCGPPopupMenuBar*)((byte*)b + 5808);
	}

	internal static unsafe CObject* CProsperoBaseGridItem_CreateObject()
	{
		// Each CreateObject allocates its class's fixed size and constructs only when the
		// allocation succeeded, otherwise returning null.
		CProsperoBaseGridItem* item = (CProsperoBaseGridItem*)@new(568u);
		return item != null ? (CObject*)CProsperoBaseGridItem_Construct(item) : null;
	}

	internal static unsafe CRuntimeClass* CProsperoBaseGridItem_GetRuntimeClass()
	{
		return GetBaseGridItemClass();
	}

	/// <summary>
	/// A cell click activates the item and always reports it handled.
	/// </summary>
	internal static unsafe int CProsperoBaseGridItem_OnCellClick(CProsperoBaseGridItem* b, int nRow, int nColumn)
	{
		CProsperoBaseGridItem_Activate(b);
		return 1;
	}

	internal static unsafe ushort CProsperoBaseGridItem_GetValueType(CProsperoBaseGridItem* b)
	{
		return *(ushort*)((byte*)b + 112);
	}

	/// <summary>
	/// Colours are stored as the uint bit pattern in an int slot.
	/// </summary>
	internal static unsafe void CProsperoBaseGridItem_SetBorderTopColor(CProsperoBaseGridItem* b, uint color)
	{
		*IntAt(b, BorderColorOffset + SideTop) = (int)color;
	}

	internal static unsafe int CProsperoBaseGridItem_GetOwnerOption(CProsperoBaseGridItem* b)
	{
		// Reads the option from the owning grid at 10272; the owner list is dereferenced without a
		// null check, so the item must belong to a grid.
		return *IntAt(CBCGPGridItem_GetOwnerList((CBCGPGridItem*)b), 10272);
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderTopStyle(CProsperoBaseGridItem* b, int iStyle)
	{
		*IntAt(b, BorderStyleOffset + SideTop) = iStyle;
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderBottomStyle(CProsperoBaseGridItem* b, int iStyle)
	{
		*IntAt(b, BorderStyleOffset + SideBottom) = iStyle;
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderLeftStyle(CProsperoBaseGridItem* b, int iStyle)
	{
		*IntAt(b, BorderStyleOffset + SideLeft) = iStyle;
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderRightStyle(CProsperoBaseGridItem* b, int iStyle)
	{
		*IntAt(b, BorderStyleOffset + SideRight) = iStyle;
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderBottomColor(CProsperoBaseGridItem* b, uint color)
	{
		*IntAt(b, BorderColorOffset + SideBottom) = (int)color;
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderLeftColor(CProsperoBaseGridItem* b, uint color)
	{
		*IntAt(b, BorderColorOffset + SideLeft) = (int)color;
	}

	internal static unsafe void CProsperoBaseGridItem_SetBorderRightColor(CProsperoBaseGridItem* b, uint color)
	{
		*IntAt(b, BorderColorOffset + SideRight) = (int)color;
	}

	internal static unsafe void CProsperoBaseGridItem_SetOwnerRow(CProsperoBaseGridItem* b, CProsperoGridRow* pRow)
	{
		CBCGPGridItem_SetOwnerRow((CBCGPGridItem*)b, (CBCGPGridRow*)pRow);
	}

	/// <summary>
	/// Setting the decimals also clears the int at 476; both are archived with the base item.
	/// </summary>
	internal static unsafe void CProsperoBaseGridItem_SetRounding(CProsperoBaseGridItem* b, int iDecimals)
	{
		*IntAt(b, 484) = iDecimals;
		*IntAt(b, 476) = 0;
	}

	/// <summary>
	/// A negative thickness leaves that side untouched, and the flag and thickness of a side are
	/// only written together; e.g. topThickness -1 keeps the current top border whatever top is.
	/// </summary>
	internal static unsafe void CProsperoBaseGridItem_SetGridItemBorders(CProsperoBaseGridItem* b, int top, int topThickness, int bottom, int bottomThickness, int left, int leftThickness, int right, int rightThickness)
	{
		if (topThickness >= 0)
		{
			*IntAt(b, BorderFlagOffset + SideTop) = top;
			*IntAt(b, BorderThicknessOffset + SideTop) = topThickness;
		}
		if (bottomThickness >= 0)
		{
			*IntAt(b, BorderFlagOffset + SideBottom) = bottom;
			*IntAt(b, BorderThicknessOffset + SideBottom) = bottomThickness;
		}
		if (leftThickness >= 0)
		{
			*IntAt(b, BorderFlagOffset + SideLeft) = left;
			*IntAt(b, BorderThicknessOffset + SideLeft) = leftThickness;
		}
		if (rightThickness >= 0)
		{
			*IntAt(b, BorderFlagOffset + SideRight) = right;
			*IntAt(b, BorderThicknessOffset + SideRight) = rightThickness;
		}
	}

	/// <summary>
	/// Puts one side back to defaults: flag, thickness, style and corners 0 and colour -1, i.e. all
	/// bits set.
	/// </summary>
	private static unsafe void ResetBorderSide(CProsperoBaseGridItem* b, int side)
	{
		*IntAt(b, BorderFlagOffset + side) = 0;
		*IntAt(b, BorderColorOffset + side) = -1;
		*IntAt(b, BorderThicknessOffset + side) = 0;
		*IntAt(b, BorderStyleOffset + side) = 0;
		*IntAt(b, BorderCornersOffset + side) = 0;
	}

	/// <summary>
	/// Each nonzero argument resets its side; a zero argument leaves that side as it is.
	/// </summary>
	internal static unsafe void CProsperoBaseGridItem_SetDefaultGridItemBorders(CProsperoBaseGridItem* b, int top, int bottom, int left, int right)
	{
		if (top != 0)
		{
			ResetBorderSide(b, SideTop);
		}
		if (bottom != 0)
		{
			ResetBorderSide(b, SideBottom);
		}
		if (left != 0)
		{
			ResetBorderSide(b, SideLeft);
		}
		if (right != 0)
		{
			ResetBorderSide(b, SideRight);
		}
	}

	internal static unsafe void CProsperoBaseGridItem_GetOwnerBorders(CProsperoBaseGridItem* b, GRID_BORDERS* borders)
	{
		CProsperoGridWrapper* ctrl = (CProsperoGridWrapper*)CBCGPGridItem_GetOwnerList((CBCGPGridItem*)b);
		// With no owning grid, borders is left unwritten, so callers should initialise it first.
		if (ctrl == null)
		{
			return;
		}

		int* flags = (int*)borders;
		// When the grid's int at 10232 is zero, each side comes from the item's own flag
		// normalised to 0 or 1; otherwise all four sides report 1 whatever the item holds.
		if (*IntAt(ctrl, 10232) == 0)
		{
			flags[0] = *IntAt(b, BorderFlagOffset + SideTop) != 0 ? 1 : 0;
			flags[2] = *IntAt(b, BorderFlagOffset + SideLeft) != 0 ? 1 : 0;
			flags[1] = *IntAt(b, BorderFlagOffset + SideBottom) != 0 ? 1 : 0;
			flags[3] = *IntAt(b, BorderFlagOffset + SideRight) != 0 ? 1 : 0;
		}
		else
		{
			flags[0] = 1;
			flags[2] = 1;
			flags[1] = 1;
			flags[3] = 1;
		}
	}

	internal static unsafe int CProsperoBaseGridItem_GetAlignment(CProsperoBaseGridItem* b)
	{
		// -1 at 452 means the item sets no alignment of its own and takes the base grid item's
		// alignment.
		int result = *IntAt(b, 452);
		if (result == -1)
			result = CBCGPGridItem_GetAlignment((CBCGPGridItem*)b);

		return result;
	}

	internal static unsafe void CProsperoBaseGridItem_SetCellAlignment(CProsperoBaseGridItem* b, int iAlign)
	{
		*IntAt(b, 452) = iAlign;
	}

	internal static unsafe void CProsperoBaseGridItem_EnableGridItemEdit(CProsperoBaseGridItem* b, CPoint point)
	{
		// Editing starts only for an enabled item; for a disabled one the call does nothing.
		if (CBCGPGridItem_IsEnabled((CBCGPGridItem*)b) != 0)
			CBCGPGridItem_EnableGridItemEdit((CBCGPGridItem*)b, point);
	}

	internal static unsafe int CProsperoBaseGridItem_Load(CProsperoBaseGridItem* b, CArchive* ar, int bTestMode)
	{
		// The base grid item reads its fields first and this class's fields follow; the base
		// result is returned even though more fields are read afterwards.
		int success = CBCGPGridItem_Load((CBCGPGridItem*)b, ar, bTestMode);
		LoadArchiveFields(ar, b, BaseGridItemArchiveLayout);
		return success;
	}

	internal static unsafe void CProsperoBaseGridItem_Save(CProsperoBaseGridItem* b, CArchive* ar)
	{
		// Writes in the same order that CProsperoBaseGridItem_Load reads: base fields, then the
		// table.
		CBCGPGridItem_Save((CBCGPGridItem*)b, ar);
		SaveArchiveFields(ar, b, BaseGridItemArchiveLayout);
	}

	internal static unsafe CObject* CProsperoGridCheckItem_CreateObject()
	{
		CProsperoGridCheckItem* item = (CProsperoGridCheckItem*)@new(576u);
		return item != null ? (CObject*)CProsperoGridCheckItem_Construct(item) : null;
	}

	internal static unsafe int CProsperoGridCheckItem_OnDblClick(CProsperoGridCheckItem* b, CPoint point)
	{
		return CProsperoBaseGridItem_OnDblClick((CProsperoBaseGridItem*)b, point);
	}

	internal static unsafe int CProsperoGridCheckItem_Load(CProsperoGridCheckItem* b, CArchive* ar, int bTestMode)
	{
		int success = CProsperoBaseGridItem_Load((CProsperoBaseGridItem*)b, ar, bTestMode);
		// A check item adds one CString at 568 after every base-item field; Save writes it in the
		// same place.
		CArchive_ReadString(ar, StringAt(b, 568));
		return success;
	}

	internal static unsafe void CProsperoGridCheckItem_Save(CProsperoGridCheckItem* b, CArchive* ar)
	{
		CProsperoBaseGridItem_Save((CProsperoBaseGridItem*)b, ar);
		CArchive_WriteString(ar, StringAt(b, 568));
	}

	internal static unsafe CObject* CProsperoGridColorItem_CreateObject()
	{
		CProsperoGridColorItem* item = (CProsperoGridColorItem*)@new(624u);
		return item != null ? (CObject*)CProsperoGridColorItem_Construct(item) : null;
	}

	internal static unsafe CRect* CProsperoGridColorItem_GetValueRect(CProsperoGridColorItem* b, CRect* rect)
	{
		CBCGPGridItem_GetValueRect((CBCGPGridItem*)b, rect);
		int* edges = (int*)rect;
		// RECT is left, top, right, bottom, so left moves right by the rect's height; e.g. (10, 5,
		// 100, 25) becomes (30, 5, 100, 25), leaving a square as wide as the row is tall at the
		// left.
		edges[0] += edges[3] - edges[1];
		return rect;
	}

	internal static unsafe void CProsperoGridColorItem_SetColumnsNumber(CProsperoGridColorItem* b, int nColumnsNumber)
	{
		*IntAt(b, 612) = nColumnsNumber;
	}

	internal static unsafe void CProsperoGridColorItem_Save(CProsperoGridColorItem* b, CArchive* ar)
	{
		// Base fields first, then the colour item's table.
		CProsperoBaseGridItem_Save((CProsperoBaseGridItem*)b, ar);
		SaveArchiveFields(ar, b, ColorItemArchiveLayout);
	}

	internal static unsafe void CProsperoFileItem_Free(CProsperoFileItem* b)
	{
		CProsperoBaseGridItem_Free((CProsperoBaseGridItem*)b);
	}

	internal static unsafe CObject* CSelectorItem_CreateObject()
	{
		CSelectorItem* item = (CSelectorItem*)@new(656u);
		return item != null ? (CObject*)CSelectorItem_Construct(item) : null;
	}

	internal static unsafe void CPromptItemList_RemoveAll(CPromptItemList* b)
	{
		CObList_RemoveAll((CObList*)b);
	}

	internal static unsafe void CSelectorItem_Save(CSelectorItem* b, CArchive* ar)
	{
		CProsperoBaseGridItem_Save((CProsperoBaseGridItem*)b, ar);
		// Base fields first, then the selector's table, including its selected value at 628.
		SaveArchiveFields(ar, b, SelectorItemArchiveLayout);
	}

	internal static unsafe void CListExpandItem_Free(CListExpandItem* b)
	{
		CProsperoBaseGridItem_Free((CProsperoBaseGridItem*)b);
	}

	internal static unsafe void CListExpandItem_Save(CListExpandItem* b, CArchive* ar)
	{
		CProsperoBaseGridItem_Save((CProsperoBaseGridItem*)b, ar);
		SaveArchiveFields(ar, b, ListExpandItemArchiveLayout);
	}

	internal static unsafe CObject* CProsperoGridDateTimeItem_CreateObject()
	{
		CProsperoGridDateTimeItem* item = (CProsperoGridDateTimeItem*)@new(576u);
		return item != null ? (CObject*)CProsperoGridDateTimeItem_Construct(item) : null;
	}

	internal static unsafe void CProsperoGridDateTimeItem_OnDrawValue(CProsperoGridDateTimeItem* b, CDC* pDC, CRect rect)
	{
		CProsperoBaseGridItem_OnDrawValue((CProsperoBaseGridItem*)b, pDC, rect);
	}

	internal static unsafe void CProsperoGridDateTimeItem_OnSetSelection(CProsperoGridDateTimeItem* b, CProsperoBaseGridItem* pOldSel)
	{
		// Selecting or deselecting the date-time item only redraws it, so its appearance can
		// follow the change of selection.
		CBCGPGridItem_Redraw((CBCGPGridItem*)b);
	}

	internal static unsafe void CProsperoGridDateTimeItem_OnKillSelection(CProsperoGridDateTimeItem* b, CProsperoBaseGridItem* pNewSel)
	{
		CBCGPGridItem_Redraw((CBCGPGridItem*)b);
	}
}
