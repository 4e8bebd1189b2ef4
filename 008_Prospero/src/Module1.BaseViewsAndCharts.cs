/*
 * Static helpers that back grid, dialog, document, view, chart and data-cursor members. Each one
 * takes its object as an explicit _this pointer and reaches fields by name or by byte offset.
 * Several grid helpers pair a base grid call with a call on the column info block at offset 9916,
 * some before the base step and some after it. The archive helpers write or read a count and then
 * the raw 4-byte elements in bounded chunks. The chart toggles invert one flag and then call nbg,
 * and MoveNext, MoveFirst and IsEOF share m_iRow and m_bEOF, with nds gating each of them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using VARIANT = tagVARIANT;

internal partial class Module1
{
	/// <summary>
	/// Downcasts the current row's selected item to the color item class from mdp;
	/// AfxDynamicDownCast yields null on a mismatch, so other item types are left alone. On a
	/// match, the ints at offsets 588 and 268 are zeroed before OnSelectColor runs. Afterwards the
	/// int at offset 224 goes to xcx, but only when it is nonzero.
	/// </summary>
	internal static unsafe void mpu(CProsperoGridWrapper* _this)
	{
		CProsperoGridColorItem* pItem;
		uint hValue;
		CBCGPGridRow* pSel = _this->GetCurSel();
		pItem = (CProsperoGridColorItem*)AfxDynamicDownCast(mdp(), (CObject*)_this->GetCurSelItem(pSel));
		if (pItem != null)
		{
			*(int*)((byte*)pItem + 588) = 0;
			*(int*)((byte*)pItem + 268) = 0;
			pItem->OnSelectColor();
			hValue = (uint)(*(int*)((byte*)pItem + 224));
			if (hValue != 0u)
			{
				xcx(hValue);
			}
		}
	}

	/// <summary>
	/// Returns 0 without ending the edit while a selected row passes xmd and the super control
	/// window exists and is visible. Every other case ends the edit through the base EndEditItem
	/// with bUpdateData.
	/// </summary>
	internal static unsafe int mpw(CProsperoGridWrapper* _this, int bUpdateData)
	{
		CWnd* pSuperControlObject;
		CBCGPGridRow* pSel = _this->GetCurSel();
		if (pSel != null && xmd(pSel) != 0)
		{
			pSuperControlObject = _this->m_pSuperControlObject;
			if (pSuperControlObject != null && pSuperControlObject->m_hWnd != 0 && IsWindowVisible(pSuperControlObject->GetSafeHwnd()) != 0)
			{
				return 0;
			}
		}
		return ((CBCGPGridCtrl*)_this)->EndEditItem(bUpdateData);
	}

	internal static unsafe void mpz(CProsperoGridWrapper* _this, CDC* pDCPaint)
	{
		((CBCGPGridCtrl*)_this)->OnPaintBackground(pDCPaint);
	}

	internal static unsafe int mqa(CProsperoGridWrapper* _this, CBCGPGridItem* pItem)
	{
		return 1;
	}

	internal static unsafe int mqb(CProsperoGridWrapper* _this, CBCGPGridItem* pItem)
	{
		return 1;
	}

	/// <summary>
	/// A nonzero xiq result wins outright. Otherwise paste follows the availability of clipboard
	/// format 1, but a nonzero xeh forces 0 even when that format is present.
	/// </summary>
	internal static unsafe int mqc(CProsperoGridWrapper* _this)
	{
		int bAllowPaste;
		int bResult = xiq((CBCGPGridCtrl*)_this);
		if (bResult != 0)
		{
			return bResult;
		}
		bAllowPaste = IsClipboardFormatAvailable(1u);
		if (xeh((CBCGPGridCtrl*)_this) != 0)
		{
			bAllowPaste = 0;
		}
		return bAllowPaste;
	}

	/// <summary>
	/// Returns 0 for a null row or an iType outside 0..10. The unsigned cast makes a negative iType
	/// such as -1 wrap to a huge value, so it fails the range test. In range, the result is 1
	/// unless an owner from msw exists and answers PROSPERO_GRID_UPDATE_RELATED_ITEM with exactly
	/// 1, which turns the result into 0.
	/// </summary>
	internal static unsafe int mqi(CProsperoGridWrapper* _this, CProsperoGridRow* pRow, int iType)
	{
		CWnd* pOwner;
		if (pRow == null)
		{
			return 0;
		}
		if ((uint)iType <= 10u)
		{
			int bReturn = 1;
			pOwner = msw((CWnd*)_this);
			if (pOwner != null)
			{
				uint message = PROSPERO_GRID_UPDATE_RELATED_ITEM;
				int iType2;
				iType2 = ((SendMessageW(pOwner->m_hWnd, message, pRow, iType) != 1) ? bReturn : 0);
				bReturn = iType2;
			}
			return bReturn;
		}
		return 0;
	}

	/// <summary>
	/// m_bSetFocused is cleared only when m_bEditArray is set, and before the base kill-focus
	/// handler runs.
	/// </summary>
	internal static unsafe void mql(CProsperoGridWrapper* _this)
	{
		if (_this->m_bEditArray != 0)
		{
			_this->m_bSetFocused = 0;
		}
		((CBCGPGridCtrl*)_this)->OnKillFocus();
	}

	/// <summary>
	/// Yields the first int of the item ID stored at offset 4744. It returns -1 when no item is
	/// being edited or that ID is null.
	/// </summary>
	internal static unsafe int mqm(CProsperoGridWrapper* _this)
	{
		int returnValue = -1;
		if (_this->m_bEditedItem != 0)
		{
			CBCGPGridItemID* pID = (CBCGPGridItemID*)((byte*)_this + 4744);
			if (pID->IsNull() == 0)
			{
				returnValue = *(int*)pID;
			}
		}
		return returnValue;
	}

	/// <summary>
	/// Same as mqm but reads the ID stored at offset 4752, again falling back to -1.
	/// </summary>
	internal static unsafe int mqn(CProsperoGridWrapper* _this)
	{
		int returnValue = -1;
		if (_this->m_bEditedItem != 0)
		{
			CBCGPGridItemID* pID = (CBCGPGridItemID*)((byte*)_this + 4752);
			if (pID->IsNull() == 0)
			{
				returnValue = *(int*)pID;
			}
		}
		return returnValue;
	}

	/// <summary>
	/// Keys reach the in-place edit handler only when the current row is selected and has a current
	/// item. A group item is refused when xeh is nonzero or when it has no in-place children. Every
	/// refused path returns 0.
	/// </summary>
	internal static unsafe int mqp(CProsperoGridWrapper* _this, uint nChar, uint nRepCnt, uint nFlags)
	{
		CBCGPGridRow* pSel = _this->GetCurSel();
		if ((pSel != null) && pSel->IsSelected() != 0)
		{
			CBCGPGridItem* pItem = _this->GetCurSelItem(pSel);
			if (pItem == null)
			{
				return 0;
			}
			if (Convert.ToBoolean(pItem->IsGroup()) && (xeh((CBCGPGridCtrl*)_this) != 0 || pItem->GetInPlaceChildCount() <= 0))
			{
				return 0;
			}
			return _this->OnProcessInPlaceEditKeyboard(nChar, nRepCnt, nFlags);
		}
		return 0;
	}

	internal static unsafe int mqq(CProsperoGridWrapper* _this, int nColumn)
	{
		return 0;
	}

	internal static unsafe void mqs(CProsperoGridWrapper* _this, int iHeaderRows)
	{
		// Hands the header row count to xhw on the column info block at offset 9916.
		xhw((CBCGPGridColumnsInfoEx*)((byte*)_this + 9916), iHeaderRows);
	}

	/// <summary>
	/// After the base column width adjustment, the rectangle is stretched down by the factor from
	/// xhr while top stays fixed. For example, top 10, bottom 30 and factor 2 give height 20,
	/// scaled height 40 and bottom 50. The caller's rectOriginal is changed in place and returned.
	/// </summary>
	internal static unsafe CRect* mqv(CProsperoGridWrapper* _this, CRect* rectOriginal, CDC* pDC, CRect* rectDraw)
	{
		((CBCGPGridCtrl*)_this)->AdjustColumnWidth(rectOriginal, pDC, rectDraw);
		int height = rectOriginal->bottom - rectOriginal->top;
		int scaledHeight = xhr((CBCGPGridColumnsInfoEx*)((byte*)_this + 9916)) * height;
		rectOriginal->bottom = rectOriginal->top + scaledHeight;
		return rectOriginal;
	}

	internal static unsafe void mqw(CProsperoGridWrapper* _this, CDC* pDC)
	{
		// xhq runs on the column info block before the base header width update.
		xhq((CBCGPGridColumnsInfoEx*)((byte*)_this + 9916));
		((CBCGPGridCtrl*)_this)->UpdateHeaderWidth(pDC);
	}

	internal static unsafe void mqx(CProsperoGridWrapper* _this, CDC* pDC, CPrintInfo* pInfo)
	{
		// xho runs on the column info block before the base OnPrepareDC.
		xho((CBCGPGridColumnsInfoEx*)((byte*)_this + 9916));
		((CBCGPGridCtrl*)_this)->OnPrepareDC(pDC, pInfo);
	}

	internal static unsafe void mqy(CProsperoGridWrapper* _this)
	{
		((CBCGPGridCtrl*)_this)->UpdateColumnWidth();
		// Here the column info block's xhl runs after the base width update, not before it.
		xhl((CBCGPGridColumnsInfoEx*)((byte*)_this + 9916));
	}

	internal static unsafe uint mrl(CProsperoGridWrapper* _this, CPoint ptTouch)
	{
		return 0u;
	}

	internal static unsafe CRuntimeClass* mrm()
	{
		return CProsperoGridWrapper.__PromptListControlRow_CPPClassInfo;
	}

	internal static unsafe CRuntimeClass* mro()
	{
		return CProsperoGridWrapper.__PromptListControlGroup_CPPClassInfo;
	}

	/// <summary>
	/// When the int at offset 4 is zero, the result is null and RemoveHead is not called. Together
	/// with mrw, which adds at the head, this makes the list act as a stack: the last undo object
	/// pushed is the first one popped.
	/// </summary>
	internal static unsafe CGridUndoObject* mru(CGridUndoList* _this)
	{
		if (*(int*)((byte*)_this + 4) != 0)
		{
			return (CGridUndoObject*)((CObList*)_this)->RemoveHead();
		}
		return null;
	}

	internal static unsafe void mrv(CGridUndoObject* _this)
	{
	}

	internal static unsafe void mrw(CGridUndoList* _this, CGridUndoObject* pUndo)
	{
		// A null pUndo is ignored, so the list never holds null entries from this path.
		if (pUndo != null)
		{
			((CObList*)_this)->AddHead((CObject*)pUndo);
		}
	}

	/// <summary>
	/// Following CArchive's mode bit 1 (loading), a clear bit writes m_nSize and a set bit reads a
	/// count and resizes the array. The elements are transferred only after SetSize, so msi sees
	/// the new m_pData and m_nSize.
	/// </summary>
	internal static unsafe void msd(CGridRowArray* _this, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			ar->WriteCount((uint)_this->m_nSize);
		}
		else
		{
			uint newSize = ar->ReadCount();
			_this->SetSize((int)newSize, -1);
		}
		msi(ar, _this->m_pData, _this->m_nSize);
	}

	/// <summary>
	/// Transfers nCount row pointer values as raw 4-byte items. A null buffer with a nonzero count
	/// throws before any I/O, and a zero count does nothing.
	/// </summary>
	internal static unsafe void msi(CArchive* ar, CBCGPGridRow** pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint nCount2 = (uint)nCount;
			CBCGPGridRow** pElements2 = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					// Each chunk is capped at 536870911 elements, so its byte count (at most
					// 2147483644) stays below 2^31. With a count of 5, one chunk of 5 elements
					// moves 20 bytes.
					int num = ((536870911u <= nCount2) ? 536870911 : ((int)nCount2));
					uint num2 = (uint)num;
					ar->Write((void*)pElements2, num2 * 4u);
					nCount2 -= num2;
					pElements2 = (CBCGPGridRow**)((byte*)pElements2 + (num2 * 4u));
				}
				while (nCount2 > 0u);
			}
		}
		else
		{
			uint nCount3 = (uint)nCount;
			CBCGPGridRow** ptrBytes = pElements;
			if ((uint)nCount > 0u)
			{
				while (true)
				{
					int num3 = ((536870911u <= nCount3) ? 536870911 : ((int)nCount3));
					uint num4 = (uint)num3;
					uint nRead = num4 * 4u;
					// A short read breaks out of the loop into the archive exception with code 3.
					// A complete final chunk returns before reaching that throw.
					if (ar->Read((void*)ptrBytes, nRead) != nRead)
					{
						break;
					}
					nCount3 -= num4;
					ptrBytes = (CBCGPGridRow**)((byte*)ptrBytes + (num4 * 4u));
					if (nCount3 <= 0u)
					{
						return;
					}
				}
				AfxThrowArchiveException(3, null);
			}
		}
	}

	/// <summary>
	/// Same chunked raw transfer as msi, but for 4-byte ints.
	/// </summary>
	internal static unsafe void msm(CArchive* ar, int* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint nCount2 = (uint)nCount;
			int* pElements2 = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					int num = ((536870911u <= nCount2) ? 536870911 : ((int)nCount2));
					uint num2 = (uint)num;
					ar->Write((void*)pElements2, num2 * 4u);
					nCount2 -= num2;
					pElements2 = (int*)((byte*)pElements2 + (num2 * 4u));
				}
				while (nCount2 > 0u);
			}
		}
		else
		{
			uint nCount3 = (uint)nCount;
			int* ptrBytes = pElements;
			if ((uint)nCount > 0u)
			{
				while (true)
				{
					int num3 = ((536870911u <= nCount3) ? 536870911 : ((int)nCount3));
					uint num4 = (uint)num3;
					uint nRead = num4 * 4u;
					if (ar->Read((void*)ptrBytes, nRead) != nRead)
					{
						break;
					}
					nCount3 -= num4;
					ptrBytes = (int*)((byte*)ptrBytes + (num4 * 4u));
					if (nCount3 <= 0u)
					{
						return;
					}
				}
				AfxThrowArchiveException(3, null);
			}
		}
	}

	/// <summary>
	/// Mirrors msd for an int array: the count is stored or read, SetSize applies it, and then msm
	/// moves the elements.
	/// </summary>
	internal static unsafe void SerializeIntArray(CIntArray* _this, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			ar->WriteCount((uint)_this->m_nSize);
		}
		else
		{
			uint newSize = ar->ReadCount();
			_this->SetSize((int)newSize, -1);
		}
		msm(ar, _this->m_pData, _this->m_nSize);
	}

	internal static unsafe int msq(CWnd* _this)
	{
		return OpenClipboard(_this->m_hWnd);
	}

	/// <summary>
	/// Empties the list by clearing the count and the free, tail and head pointers. It then passes
	/// the old block chain to xdf before dropping the reference.
	/// </summary>
	internal static unsafe void msv(CGridRowList* _this)
	{
		CGridRowList.CNode* pNode = _this->m_pNodeHead;
		if (pNode != null)
		{
			do
			{
				pNode = pNode->pNext;
			}
			while (pNode != null);
		}
		_this->m_nCount = 0;
		_this->m_pNodeFree = null;
		_this->m_pNodeTail = null;
		_this->m_pNodeHead = null;
		xdf(_this->m_pBlocks);
		_this->m_pBlocks = null;
	}

	/// <summary>
	/// Resolves the owner window: m_hWndOwner when it is nonzero, otherwise the parent of m_hWnd.
	/// mqi sends its update message to this window.
	/// </summary>
	internal static unsafe CWnd* msw(CWnd* _this)
	{
		int hWndOwner = _this->m_hWndOwner;
		CWnd* returnValue = ((hWndOwner != 0) ? CWnd.FromHandle(hWndOwner) : CWnd.FromHandle(GetParent(_this->m_hWnd)));
		return returnValue;
	}

	/// <summary>
	/// Sends message 177 with the start and end character positions. Message 183 follows only when
	/// bNoScroll is zero.
	/// </summary>
	internal static unsafe void msx(CEdit* _this, int nStartChar, int nEndChar, int bNoScroll)
	{
		SendMessageW(_this->m_hWnd, 177u, (uint)nStartChar, nEndChar);
		if (bNoScroll == 0)
		{
			SendMessageW(_this->m_hWnd, 183u, 0u, 0);
		}
	}

	internal static unsafe int msz(CProsperoBaseDialog* _this)
	{
		return 1;
	}

	internal static unsafe void mta(CProsperoBaseDialog* _this)
	{
	}

	internal static unsafe CRuntimeClass* mtb()
	{
		return nhz();
	}

	/// <summary>
	/// Binds control 1066 to the string at offset 5184. Control 5337 is bound twice: once as a
	/// control object at 5360 and once as text at 5488.
	/// </summary>
	internal static unsafe void InsertFolderDlgDoDataExchange(CInsertFolderDlg* _this, CDataExchange* pDX)
	{
		DDX_Text(pDX, 1066, (CString*)((byte*)_this + 5184));
		DDX_Control(pDX, 5430, (CWnd*)((byte*)_this + 5232));
		DDX_Control(pDX, 5337, (CWnd*)((byte*)_this + 5360));
		DDX_Text(pDX, 5337, (CString*)((byte*)_this + 5488));
	}

	internal static unsafe void mtm(CProsperoGridWrapper* _this, int bRedraw)
	{
		_this->m_bRedraw = bRedraw;
	}

	internal static unsafe int mtn(CSegmentDefinitionObjectList* _this)
	{
		return *(int*)((byte*)_this + 36);
	}

	internal static unsafe AFX_MSGMAP* ProsperoSearchEditGetMessageMap(CProsperoSearchEdit* _this)
	{
		return CProsperoSearchEdit.GetThisMessageMap();
	}

	/// <summary>
	/// Clears m_bTooltipActive once the point leaves the rectangle stored at offset 544. The move
	/// then always reaches the base edit handler.
	/// </summary>
	internal static unsafe void mtt(CProsperoSearchEdit* _this, uint nFlags, CPoint point)
	{
		if (_this->m_bTooltipActive != 0)
		{
			// Reinterprets the CPoint's memory as the tagPOINT that PtInRect takes.
			tagPOINT pt = *(tagPOINT*)&point;
			if (PtInRect((tagRECT*)((byte*)_this + 544), pt) == 0)
			{
				_this->m_bTooltipActive = 0;
			}
		}
		((CBCGPEdit*)_this)->OnMouseMove(nFlags, point);
	}

	internal static unsafe CRuntimeClass* mua()
	{
		return nhz();
	}

	internal static unsafe void mue(CPromptItemObject* _this)
	{
		((CProsperoBaseObject*)_this)->MakeCopy();
	}

	internal static unsafe void mug(CTreeItemList* _this)
	{
		((CObList*)_this)->FreeInternalNodeData();
	}

	/// <summary>
	/// Marks the dialog as initializing, zeroes the scroll position and sets the selected row to
	/// -1. These values are set before Create because Create runs the dialog's initialization. The
	/// dialog is created from template 196 under m_pParent.
	/// </summary>
	internal static unsafe int muj(CPromptList* _this)
	{
		_this->m_bOnInitDialog = 1;
		_this->m_iScrollPos = 0;
		_this->m_iSelectedRow = -1;
		return ((CBCGPDialog*)_this)->Create(196u, _this->m_pParent);
	}

	/// <summary>
	/// Controls 5302, 5372 and 5448 are bound both as control objects and as check ints. Controls
	/// 5206 and 5380 are bound both as control objects and as strings.
	/// </summary>
	internal static unsafe void PromptListDoDataExchange(CPromptList* _this, CDataExchange* pDX)
	{
		DDX_Check(pDX, 1071, (int*)((byte*)_this + 5628));
		DDX_Control(pDX, 1000, (CWnd*)((byte*)_this + 16000));
		DDX_Control(pDX, 5034, (CWnd*)((byte*)_this + 30896));
		DDX_Control(pDX, 5302, (CWnd*)((byte*)_this + 16128));
		DDX_Check(pDX, 5302, (int*)((byte*)_this + 31792));
		DDX_Control(pDX, 5305, (CWnd*)((byte*)_this + 31024));
		DDX_Control(pDX, 5372, (CWnd*)((byte*)_this + 23072));
		DDX_Check(pDX, 5372, (int*)((byte*)_this + 31800));
		DDX_Control(pDX, 5036, (CWnd*)((byte*)_this + 31808));
		DDX_Control(pDX, 5448, (CWnd*)((byte*)_this + 19600));
		DDX_Check(pDX, 5448, (int*)((byte*)_this + 31796));
		DDX_Control(pDX, 5249, (CWnd*)((byte*)_this + 30152));
		DDX_Control(pDX, 5206, (CWnd*)((byte*)_this + 26552));
		DDX_Text(pDX, 5206, (CString*)((byte*)_this + 30408));
		DDX_Text(pDX, 5380, (CString*)((byte*)_this + 30412));
		DDX_Control(pDX, 5380, (CWnd*)((byte*)_this + 30280));
	}

	internal static unsafe AFX_MSGMAP* PromptListGetMessageMap(CPromptList* _this)
	{
		return CPromptList.GetThisMessageMap();
	}

	internal static unsafe void mux(CGLLinkList* _this)
	{
		((CObList*)_this)->FreeInternalNodeData();
	}

	internal static unsafe void mvo(CUserList* _this)
	{
		((CObList*)_this)->FreeInternalNodeData();
	}

	internal static unsafe void mwj(CStringList* _this)
	{
		// Forwards the list to xfg with the argument 10.
		xfg(_this, 10);
	}

	internal static unsafe void mwo(CPromptList* _this)
	{
		((CWnd*)_this)->EndModalLoop(1);
	}

	internal static unsafe void mws(CTreeDataList* _this)
	{
		((CObList*)_this)->FreeInternalNodeData();
	}

	/// <summary>
	/// Maps m_iActionCommand and the child's prerequisite, mandatory and always-user flags to a
	/// state code. Commands listed in the first group resolve here. Any other command falls through
	/// to the block after this switch.
	/// </summary>
	internal static unsafe uint mwx(CPromptList* _this, CTreeItemObject* pCurrentChild)
	{
		int actionCommand = _this->m_iActionCommand;
		switch (actionCommand)
		{
		case 21:
		case 61:
		case 50:
		case 65:
		case 56:
		case 64:
		case 57:
		case 62:
		case 44:
		case 12:
		case 13:
		case 36:
		case 72:
			// In this group, a skipped row prerequisite gives 3. A child whose m_iMandatoryNull is
			// exactly 1 gives 3 when its column prerequisite was skipped, otherwise a per-command
			// code. Command 36 is not in the inner switch, so it takes the default of 2.
			if (pCurrentChild->m_iRowSkippedPrereq != 0)
			{
				return 3u;
			}
			if (pCurrentChild->m_iMandatoryNull == 1)
			{
				if (pCurrentChild->m_iColSkippedPrereq != 0)
				{
					return 3u;
				}
				switch (actionCommand)
				{
				case 21:
					return 15u;
				case 61:
					return 18u;
				case 44:
					return 16u;
				case 50:
				case 65:
				case 56:
				case 64:
				case 57:
				case 62:
				case 72:
					return 17u;
				case 12:
					return 14u;
				case 13:
					return 13u;
				default:
					return 2u;
				}
			}
			// A non-mandatory-null child gives 3 when the row is mandatory-null and 2 otherwise.
			return (pCurrentChild->m_iRowMandatoryNull != 0) ? 3u : 2u;
		}
		// For other commands, a skipped row gives 7. An always-user row picks 4, 8, 9 or 11 from
		// the mandatory-null and column always-user flags. Otherwise the code is 5, 6, 10 or 12
		// from the mandatory-null and column-skipped flags. For example, row not skipped, row
		// always-user, mandatory-null 1 and column always-user set give 8.
		if (pCurrentChild->m_iRowSkippedPrereq != 0)
		{
			return 7u;
		}
		if (pCurrentChild->m_iRowAlwaysUser != 0)
		{
			if (pCurrentChild->m_iMandatoryNull == 1)
			{
				return (pCurrentChild->m_iColAlwaysUser == 0) ? 4u : 8u;
			}
			return (pCurrentChild->m_iColAlwaysUser == 0) ? 9u : 11u;
		}
		if (pCurrentChild->m_iMandatoryNull == 1)
		{
			return (pCurrentChild->m_iColSkippedPrereq == 0) ? 5u : 6u;
		}
		return (pCurrentChild->m_iColSkippedPrereq == 0) ? 10u : 12u;
	}

	internal static unsafe void mxb(CImportSpecList* _this)
	{
		((CObList*)_this)->FreeInternalNodeData();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void mxg(GCRootHandle* buffer)
	{
		// The slot holds the GC handle's value as an int. It is freed and the slot set to zero, so
		// the slot no longer names a live handle.
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)buffer);
		gCHandle.Free();
		*(int*)buffer = 0;
	}

	internal static unsafe CImageList* mxh(CTreeCtrl* _this, CImageList* pImageList, int nImageList)
	{
		// A null pImageList sends a null handle. The returned handle is wrapped through
		// CImageList.FromHandle.
		_IMAGELIST* hImageList = ((pImageList != null) ? pImageList->m_hImageList : null);
		return CImageList.FromHandle(SendMessageW(_this->m_hWnd, 4361u, (uint)nImageList, hImageList));
	}

	internal static unsafe int mxi(CBitmap* _this, uint nIDResource)
	{
		// The resource ID is cut to 16 bits before the lookup and load. For example, 0x10005
		// becomes 5.
		ushort nIDResource2 = (ushort)nIDResource;
		return ((CGdiObject*)_this)->Attach((void*)LoadBitmapW(AfxFindResourceHandle(nIDResource2, 2), nIDResource2));
	}

	internal static unsafe CRuntimeClass* mxm()
	{
		return CProsperoGridWrapper.__GLLinkPromptListItem_CPPClassInfo;
	}

	internal static unsafe CRuntimeClass* mxo()
	{
		return CProsperoGridWrapper.__PromptItemControlRow_CPPClassInfo;
	}

	/// <summary>
	/// A null source leaves the object unchanged. Otherwise m_iMandatory and the strings at offsets
	/// 4 and 12 are copied through wzd.
	/// </summary>
	internal static unsafe void mxs(CPromptItemObject* _this, CPromptItemObject* pCopyFrom)
	{
		if (pCopyFrom != null)
		{
			_this->m_iMandatory = pCopyFrom->m_iMandatory;
			wzd((CString*)((byte*)_this + 4), (CString*)((byte*)pCopyFrom + 4));
			wzd((CString*)((byte*)_this + 12), (CString*)((byte*)pCopyFrom + 12));
		}
	}

	internal static unsafe int mxt(CProsperoDoc* _this)
	{
		return 0;
	}

	internal static unsafe CRuntimeClass* mxv()
	{
		return CProsperoError.CCmdTarget_CPPClassInfo;
	}

	/// <summary>
	/// Any nonzero result from the base OnNewDocument is returned as exactly 1.
	/// </summary>
	internal static unsafe int myd(CProsperoBaseChartDoc* _this)
	{
		int returnValue;
		if (((CProsperoDoc*)_this)->OnNewDocument() != 0)
		{
			returnValue = 1;
		}
		else
		{
			returnValue = 0;
		}
		return returnValue;
	}

	internal static unsafe void SerializeProsperoBaseChartDoc(CProsperoBaseChartDoc* _this, CArchive* ar)
	{
	}

	internal static unsafe void myg(CDocument* _this)
	{
	}

	internal static unsafe void myh(CDocument* _this)
	{
	}

	internal static unsafe void myi(CDocument* _this)
	{
	}

	internal static unsafe void myj(CDocument* _this)
	{
	}

	internal static unsafe void myk(CDocument* _this)
	{
	}

	internal static unsafe int myl(CDocument* _this)
	{
		return _this->m_bUserInput;
	}

	internal static unsafe void mys(CDocument* _this)
	{
	}

	internal static unsafe void* mzb(CDocument.CDocumentAdapter* _this)
	{
		// Returns the pointer stored at offset 8 of the adapter.
		return *(void**)((byte*)_this + 8);
	}

	internal static unsafe int mzi(CProsperoBaseChartView* _this, int index, CBCGPPoint* outPoint)
	{
		return 0;
	}

	internal static unsafe void mzj(CProsperoBaseChartView* _this)
	{
	}

	internal static unsafe void mzk(CProsperoBaseChartView* _this, int nDataLabelAngle, int bShowDataLabels, int nDatalabelPosition, int nFillGradientType, int bShowChartTitle, int bChartTitleOverlapsChart, int bFitToScreen, int bExplodePie, int nMarkerShape, int nMarkerSize, int nLineStyle, int nLineWidth, int bShowDataMarkers, int nLegendPosition, int bShowLegend, int bLegendOverlapsChart, int bShowHoverLabels, int bShowLegendBox, int bGroupSmallerSlices, int bGroupSmallerSlicesLegend, int nGroupThreshold)
	{
	}

	/// <summary>
	/// Allocates 17960 bytes and constructs the object with mze. If construction throws,
	/// constructed stays false and the finally block releases the memory through lyq. A null
	/// allocation returns null without construction.
	/// </summary>
	internal static unsafe CObject* mzm()
	{
		CProsperoChartYAxis* ptr = (CProsperoChartYAxis*)@new(17960u);
		bool constructed = false;
		CProsperoChartYAxis* result;
		try
		{
			result = (ptr != null) ? mze(ptr) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				lyq((void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* mzn()
	{
		return CProsperoException.CCmdTarget_CPPClassInfo;
	}

	/// <summary>
	/// Same guarded allocate-and-construct pattern with 968 bytes and mzy.
	/// </summary>
	internal static unsafe CObject* mzr()
	{
		CProsperoBaseChartView* ptr = (CProsperoBaseChartView*)@new(968u);
		bool constructed = false;
		CProsperoBaseChartView* result;
		try
		{
			result = (ptr != null) ? mzy(ptr) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				lyq((void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* mzs()
	{
		return CProsperoFolderExplorerException.CCmdTarget_CPPClassInfo;
	}

	internal static unsafe void ProsperoBaseChartViewDoDataExchange(CProsperoBaseChartView* _this, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* ProsperoBaseChartViewGetMessageMap(CProsperoBaseChartView* _this)
	{
		return CProsperoBaseChartView.GetThisMessageMap();
	}

	internal static unsafe int ProsperoBaseChartViewPreCreateWindow(CProsperoBaseChartView* _this, tagCREATESTRUCTW* cs)
	{
		return ((CView*)_this)->PreCreateWindow(cs);
	}

	internal static unsafe void nac(CProsperoBaseChartView* _this, CDC* pDC)
	{
	}

	/// <summary>
	/// Inverts m_bSetMetricDots and gives m_bSetDigits the same new value, so both match afterwards
	/// even if they differed. For example, dots 0 and digits 1 both become 1. nbg then runs.
	/// </summary>
	internal static unsafe void naf(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetMetricDots == 0) ? 1 : 0);
		_this->m_bSetDigits = (_this->m_bSetMetricDots = result);
		nbg(_this);
	}

	/// <summary>
	/// This and the following toggles share one pattern: a nonzero flag becomes 0, a zero flag
	/// becomes 1, and then nbg runs.
	/// </summary>
	internal static unsafe void nar(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetCoGConpetitor == 0) ? 1 : 0);
		_this->m_bSetCoGConpetitor = result;
		nbg(_this);
	}

	internal static unsafe void nas(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetCoGFinal == 0) ? 1 : 0);
		_this->m_bSetCoGFinal = result;
		nbg(_this);
	}

	internal static unsafe void ProsperoBaseChartViewOnSize(CProsperoBaseChartView* _this, uint nType, int cx, int cy)
	{
		((CBCGPChartView*)_this)->OnSize(nType, cx, cy);
	}

	internal static unsafe void nax(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetPotential == 0) ? 1 : 0);
		_this->m_bSetPotential = result;
		nbg(_this);
	}

	internal static unsafe void nay(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetMessaging == 0) ? 1 : 0);
		_this->m_bSetMessaging = result;
		nbg(_this);
	}

	internal static unsafe void naz(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetPerceived == 0) ? 1 : 0);
		_this->m_bSetPerceived = result;
		nbg(_this);
	}

	internal static unsafe void nba(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetSummaryDesign == 0) ? 1 : 0);
		_this->m_bSetSummaryDesign = result;
		nbg(_this);
	}

	internal static unsafe void nbc(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetConcept == 0) ? 1 : 0);
		_this->m_bSetConcept = result;
		nbg(_this);
	}

	internal static unsafe void nbd(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetDetailedDesign == 0) ? 1 : 0);
		_this->m_bSetDetailedDesign = result;
		nbg(_this);
	}

	internal static unsafe void nbe(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetBuild == 0) ? 1 : 0);
		_this->m_bSetBuild = result;
		nbg(_this);
	}

	internal static unsafe void nbf(CProsperoBaseChartView* _this)
	{
		int result = ((_this->m_bSetTest == 0) ? 1 : 0);
		_this->m_bSetTest = result;
		nbg(_this);
	}

	internal static unsafe void nbj(CProsperoBaseChartView* _this, int iHelpID)
	{
		_this->m_iHelpID = iHelpID;
	}

	internal static unsafe uint nbl(CProsperoBaseChartView* _this)
	{
		return 0u;
	}

	internal static unsafe void nbq(CProsperoBaseFormView* _this)
	{
	}

	internal static unsafe int nbr(CProsperoBaseFormView* _this)
	{
		return 1;
	}

	internal static unsafe void nbs(CProsperoBaseFormView* _this)
	{
	}

	internal static unsafe int nbt(CProsperoBaseFormView* _this)
	{
		return 1;
	}

	internal static unsafe void nbu(CProsperoBaseFormView* _this)
	{
	}

	internal static unsafe int nbv(CProsperoBaseFormView* _this)
	{
		return 0;
	}

	internal static unsafe void nbw(CProsperoBaseFormView* _this, int bRedrawNeeded)
	{
	}

	internal static unsafe CRuntimeClass* nbx()
	{
		return CProsperoBaseFormView.CFormView_CPPClassInfo;
	}

	internal static unsafe void ProsperoBaseFormViewDoDataExchange(CProsperoBaseFormView* _this, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* ProsperoBaseFormViewGetMessageMap(CProsperoBaseFormView* _this)
	{
		return CProsperoBaseFormView.GetThisMessageMap();
	}

	internal static unsafe int ProsperoBaseFormViewPreCreateWindow(CProsperoBaseFormView* _this, tagCREATESTRUCTW* cs)
	{
		return ((CView*)_this)->PreCreateWindow(cs);
	}

	internal static unsafe int nch(CProsperoBaseFormView* _this, CPrintInfo* pInfo)
	{
		return 0;
	}

	internal static unsafe void ProsperoBaseFormViewOnBeginPrinting(CProsperoBaseFormView* _this, CDC* pDC, CPrintInfo* pInfo)
	{
		((CView*)_this)->OnBeginPrinting(pDC, pInfo);
	}

	internal static unsafe void ProsperoBaseFormViewOnEndPrinting(CProsperoBaseFormView* _this, CDC* pDC, CPrintInfo* pInfo)
	{
		((CView*)_this)->OnEndPrinting(pDC, pInfo);
	}

	internal static unsafe void ProsperoBaseFormViewOnPrint(CProsperoBaseFormView* _this, CDC* pDC, CPrintInfo* pInfo)
	{
		((CView*)_this)->OnPrint(pDC, pInfo);
	}

	internal static unsafe void ncl(CProsperoBaseFormView* _this, CWnd* __formal, CPoint point)
	{
	}

	internal static unsafe void ncm(CProsperoBaseFormView* _this)
	{
		xse((CBCGPFormView*)_this);
	}

	internal static unsafe void nco(CProsperoBaseFormView* _this, int bActivate, CView* pActivateView, CView* pDeactiveView)
	{
		// ncn runs before the base activation handler.
		ncn(_this);
		((CBCGPFormView*)_this)->OnActivateView(bActivate, pActivateView, pDeactiveView);
	}

	internal static unsafe void ncq(CProsperoBaseFormView* _this, int iHelpID)
	{
		_this->m_iHelpID = iHelpID;
	}

	internal static unsafe uint ncs(CProsperoBaseFormView* _this)
	{
		return 0u;
	}

	internal static unsafe void ncw(CProsperoBaseFormView* _this)
	{
		// Sends message 769, with both parameters zero, to whichever window currently has focus
		// rather than to this view.
		SendMessageW(CWnd.FromHandle(GetFocus())->m_hWnd, 769u, 0u, 0);
	}

	internal static unsafe void ncx(CProsperoBaseFormView* _this)
	{
		// Sends message 770 to the focused window, the same way as ncw.
		SendMessageW(CWnd.FromHandle(GetFocus())->m_hWnd, 770u, 0u, 0);
	}

	internal static unsafe void ncy(CProsperoBaseFormView* _this)
	{
		// Sends message 768 to the focused window, the same way as ncw.
		SendMessageW(CWnd.FromHandle(GetFocus())->m_hWnd, 768u, 0u, 0);
	}

	internal static unsafe int ndb(CFormView* _this, int xLeft, int yTop, VARIANT* pvarChild)
	{
		return ((CWnd*)_this)->AccessibleObjectFromPoint(xLeft, yTop, pvarChild);
	}

	internal static unsafe int ndc(CFormView* _this, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, VARIANT varChild)
	{
		return ((CWnd*)_this)->AccessibleLocation(varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
	}

	internal static unsafe int ndd(CFormView* _this, VARIANT varChild, char** pszName)
	{
		return ((CWnd*)_this)->AccessibleName(varChild, pszName);
	}

	internal static unsafe int nde(CFormView* _this, VARIANT varChild, IDispatch** ppdispChild)
	{
		return ((CWnd*)_this)->AccessibleObjectFromEvent(varChild, ppdispChild);
	}

	/// <summary>
	/// Writes the child count into the out parameter and returns 0 no matter what the count is.
	/// </summary>
	internal static unsafe int ndf(CFormView* _this, int* pcountChildren)
	{
		*pcountChildren = ((CWnd*)_this)->AccessibleChildren();
		return 0;
	}

	internal static unsafe CRuntimeClass* ndg()
	{
		return CProsperoFormViewException.CCmdTarget_CPPClassInfo;
	}

	internal static unsafe AFX_MSGMAP* ProsperoComboBoxGetMessageMap(CProsperoComboBox* _this)
	{
		return CProsperoComboBox.GetThisMessageMap();
	}

	internal static unsafe void ndo(CProsperoComboBox* _this)
	{
		// The value sent with message 352 is system metric 2 plus m_iMouseScrollLines plus 10. For
		// example, 17 and 3 give 30.
		int systemMetrics = GetSystemMetrics(2);
		SendMessageW(_this->m_hWnd, 352u, (uint)(systemMetrics + _this->m_iMouseScrollLines + 10), 0);
	}

	internal static unsafe void MoveNext(CProsperoData* _this)
	{
		// The row advances only while data is present and not at end. Calling IsEOF also refreshes
		// m_bEOF.
		if (nds(_this) != 0 && IsEOF(_this) == 0)
		{
			_this->m_iRow++;
		}
	}

	/// <summary>
	/// Returns -1 when nds reports no data and leaves m_iRow untouched. Otherwise it rewinds to row
	/// 0 and returns 0.
	/// </summary>
	internal static unsafe int MoveFirst(CProsperoData* _this)
	{
		if (nds(_this) == 0)
		{
			return -1;
		}
		_this->m_iRow = 0;
		return 0;
	}

	/// <summary>
	/// With no data it returns 1 without updating m_bEOF. Otherwise m_bEOF is recomputed on each
	/// call. For example, m_iRow 5 with 5 rows gives 1, and m_iRow 4 gives 0.
	/// </summary>
	internal static unsafe int IsEOF(CProsperoData* _this)
	{
		if (nds(_this) == 0)
		{
			return 1;
		}
		if (_this->m_iRow >= _this->GetRowCount())
		{
			_this->m_bEOF = 1;
		}
		else
		{
			_this->m_bEOF = 0;
		}
		return _this->m_bEOF;
	}

	internal static unsafe void ndy(CProsperoData* _this)
	{
		// Resolves the DataSet from the handle stored at offset 36 and resets it.
		nej((GCRootDataSet*)((byte*)_this + 36)).Reset();
	}

	[SecuritySafeCritical]
	internal static unsafe DataSet nej(GCRootDataSet* _this)
	{
		// The int at _this is the GC handle value. The handle's target is returned cast to
		// DataSet.
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)_this);
		return (DataSet)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe DataSet nek(GCRootDataSet* _this)
	{
		// Returns the same DataSet as nej.
		return nej(_this);
	}
}
