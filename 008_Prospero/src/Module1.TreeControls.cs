internal partial class Module1
{
    internal static unsafe _TREEITEM* nld(CTreeCtrlEx* b)
    {
        // Starts at the tree's root item (TVM_GETNEXTITEM with TVGN_ROOT) and walks items in
        // visible order (TVGN_NEXTVISIBLE) until one has state bit 2 (TVIS_SELECTED) set; returns
        // that first selected item, or null when none is selected or the tree is empty.
        _TREEITEM* result = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 0u, 0);
        while (result != null)
        {
            // xur is queried with mask 2 and only bit 2 of its result is tested, the same
            // selected-state check used throughout this class.
            if ((xur((CTreeCtrl*)b, result, 2u) & 2u) != 0u)
            {
                return result;
            }

            result = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 6u, result);
        }

        return 0;
    }

    internal static unsafe _TREEITEM* nle(CTreeCtrlEx* b, _TREEITEM* hItem)
    {
        // Moves past hItem before testing, so the item passed in is never returned itself; pairs
        // with nld to enumerate the selected items one after another until null.
        hItem = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 6u, hItem);
        while (hItem != null)
        {
            if ((xur((CTreeCtrl*)b, hItem, 2u) & 2u) != 0u)
            {
                return hItem;
            }

            hItem = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 6u, hItem);
        }

        return 0;
    }

    /// <summary>
    /// Selects every visible item from one anchor to the other, inclusive, and clears the selected
    /// bit on every other visible item; returns 1 when either anchor was found in visible order and
    /// 0 otherwise, in which case nothing changes.
    /// </summary>
    internal static unsafe int nlf(CTreeCtrlEx* b, _TREEITEM* hFromItem, _TREEITEM* hToItem)
    {
        // First pass only finds which of the two anchors comes earlier in visible order, so the
        // range works whichever way the user dragged or shift-clicked.
        _TREEITEM* hItem = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 0u, 0);
        while (hItem != null)
        {
            if (hItem == hFromItem || hItem == hToItem)
            {
                break;
            }

            hItem = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 6u, hItem);
        }

        if (hItem != null)
        {
            // Example: if the visible order is A, B, C and hToItem is A while hFromItem is C, A is
            // reached first, so the range runs from hToItem down to hFromItem.
            int toItemFirst = hItem == hToItem ? 1 : 0;
            // Makes hToItem the caret item (TVM_SELECTITEM with TVGN_CARET) before the state bits
            // are adjusted by hand below.
            SendMessageW(*(int*)((nint)b + 32), 0x110Bu, 9u, hToItem);
            _TREEITEM* current = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 0u, 0);
            int i = 0;
            if (current != null)
            {
                do
                {
                    // i goes to 1 when the earlier anchor is reached; items are selected only
                    // while i stays 1.
                    _TREEITEM* compareTarget = (toItemFirst != 0) ? hToItem : hFromItem;

                    if (current == compareTarget)
                    {
                        i = 1;
                    }

                    if (i != 0)
                    {
                        // Only items whose selected bit differs from the wanted value are written,
                        // which avoids a state change for items already correct.
                        if ((xur((CTreeCtrl*)b, current, 2u) & 2u) == 0u)
                        {
                            // xnz is called with mask 8 (TVIF_STATE), state 2 and state mask 2,
                            // setting just the selected bit.
                            xnz((CTreeCtrl*)b, current, 8u, 0, 0, 0, 2u, 2u, 0);
                        }
                    }
                    else if ((xur((CTreeCtrl*)b, current, 2u) & 2u) != 0u)
                    {
                        // Same call with state 0 and mask 2 clears only the selected bit and
                        // leaves other state bits alone.
                        xnz((CTreeCtrl*)b, current, 8u, 0, 0, 0, 0u, 2u, 0);
                    }

                    // i is reset only after the later anchor has itself been processed, so both
                    // ends of the range stay selected; when both anchors are the same item the
                    // range holds that one item.
                    _TREEITEM* swapTarget = (toItemFirst != 0) ? hFromItem : hToItem;

                    if (current == swapTarget)
                    {
                        i = 0;
                    }

                    current = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 6u, current);
                }
                while (current != null);
            }

            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Clears the selected bit on every visible item; when bMultiOnly is 0 the caret selection is
    /// removed first as well.
    /// </summary>
    internal static unsafe void nlg(CTreeCtrlEx* b, int bMultiOnly)
    {
        if (bMultiOnly == 0)
        {
            // TVM_SELECTITEM with TVGN_CARET and a null item removes the single caret selection.
            SendMessageW(*(int*)((nint)b + 32), 0x110Bu, 9u, 0);
        }

        _TREEITEM* result = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 0u, 0);
        while (result != null)
        {
            if ((xur((CTreeCtrl*)b, result, 2u) & 2u) != 0u)
            {
                xnz((CTreeCtrl*)b, result, 8u, 0, 0, 0, 0u, 2u, 0);
            }

            result = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 6u, result);
        }
    }

    /// <summary>
    /// Notification handler: when the action field is 1 (TVE_COLLAPSE) it clears the selected bit
    /// on every descendant of the item being collapsed, so no hidden item stays selected.
    /// </summary>
    internal static unsafe int nlh(CTreeCtrlEx* b, tagNMHDR* pNMHDR, int* pResult)
    {
        // Offset 12 is the action field that follows the 12-byte NMHDR; offset 60 is
        // itemNew.hItem, the item being expanded or collapsed.
        if (*(int*)((nint)pNMHDR + 12) == 1)
        {
            _TREEITEM* hItemOld = *(int*)((nint)pNMHDR + 60);

            // Depth-first walk begins at the collapsing item's first child (TVGN_CHILD), not at
            // the item itself, which keeps its own selection.
            _TREEITEM* hItem = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 4u, hItemOld);
            while (hItem != null)
            {
                if ((xur((CTreeCtrl*)b, hItem, 2u) & 2u) != 0u)
                {
                    xnz((CTreeCtrl*)b, hItem, 8u, 0, 0, 0, 0u, 2u, 0);
                }

                // Order of the walk: first child, else next sibling (TVGN_NEXT), else climb
                // parents until one has a next sibling.
                _TREEITEM* _hItemChild = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 4u, hItem);
                if (_hItemChild == null)
                {
                    _hItemChild = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 1u, hItem);
                    if (_hItemChild == null)
                    {
                        _TREEITEM* _hItemParent = hItem;
                        do
                        {
                            // Climbing stops at the tree root (null parent) or when the collapsing
                            // item is reached, since everything past it lies outside its subtree.
                            _hItemParent = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 3u, _hItemParent);
                            if (_hItemParent == null || (nint)_hItemParent == *(int*)((nint)pNMHDR + 60))
                            {
                                break;
                            }

                            _hItemChild = SendMessageW(*(int*)((nint)b + 32), 0x110Au, 1u, _hItemParent);
                        }
                        while (_hItemChild == null);

                        // Reaching the collapsing item ends the whole walk; a null parent instead
                        // leaves _hItemChild null, which ends the loop at the next test.
                        if ((nint)_hItemParent == *(int*)((nint)pNMHDR + 60))
                        {
                            break;
                        }
                    }
                }

                hItem = _hItemChild;
            }
        }

        *pResult = 0;
        return 0;
    }

    /// <summary>
    /// Returns 1 exactly when field 724 of the control is 0, and ignores both notification
    /// arguments.
    /// </summary>
    internal static unsafe int nli(CTreeCtrlEx* b, tagNMHDR* pNMHDR, int* pResult)
    {
        return (*(int*)((nint)b + 724) == 0) ? 1 : 0;
    }

    internal static unsafe int nlj(CTreeCtrlEx* b, tagNMHDR* pNMHDR, int* pResult)
    {
        // Null rectangle with erase set to 1 invalidates the whole client area and its background.
        InvalidateRect(*(int*)((nint)b + 32), 0, 1);
        *pResult = 0;
        return 0;
    }

    internal static unsafe int nlk(CTreeCtrlEx* b, tagNMHDR* pNMHDR, int* pResult)
    {
        // Same full repaint as nlj, for a second notification.
        InvalidateRect(*(int*)((nint)b + 32), 0, 1);
        *pResult = 0;
        return 0;
    }

    internal static unsafe void nll(CTreeCtrlEx* b, uint nFlags, CPoint point)
    {
        // Field 716 is cleared only after nku has handled the click with the same flags and point.
        nku(b, nFlags, point);
        *(int*)((nint)b + 716) = 0;
    }

    internal static unsafe void nlm(CTreeCtrlEx* b, uint nFlags, CPoint point)
    {
        // When field 728 is set, a message 0x203 (WM_LBUTTONDBLCLK) with zero parameters is sent
        // to the window that xas returns for this control's parent handle.
        if (*(int*)((nint)b + 728) != 0)
        {
            SendMessageW(*(int*)((nint)xas(GetParent(*(int*)((nint)b + 32))) + 32), 0x203u, 0u, 0);
        }

        xad((CWnd*)b);
    }

    internal static unsafe AFX_MSGMAP* WorkspaceTreeCtrlGetMessageMap(CWorkspaceTreeCtrl* b)
    {
        return nlr();
    }

    /// <summary>
    /// Presets five control fields before creation, then creates the tree through xut; note xut
    /// takes the extended style before the plain style.
    /// </summary>
    internal static unsafe int nlu(CWorkspaceTreeCtrl* b, uint dwStyle, uint dwExStyle, tagRECT* rect, CWnd* pParentWnd, uint nID)
    {
        *(int*)((nint)b + 700) = 1;
        *(int*)((nint)b + 788) = 1;
        *(int*)((nint)b + 780) = 1;
        *(int*)((nint)b + 792) = 0;
        *(int*)((nint)b + 784) = 0;
        return xut((CTreeCtrl*)b, dwExStyle, dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void nlv(CWorkspaceTreeCtrl* b)
    {
    }

    internal static unsafe void nma(CWorkspaceTreeCtrl* b, uint nFlags, CPoint point)
    {
        // nlz runs before the shared nku click handling, so its effect is in place when nku runs.
        nlz(b);
        nku((CTreeCtrlEx*)(b), nFlags, point);
    }

    internal static unsafe void nmb(CWorkspaceTreeCtrl* b, uint nFlags, CPoint point)
    {
        nlz(b);
        xad((CWnd*)(b));
    }

    /// <summary>
    /// Returns 1 only for a non-null object whose int at offset 8 is not -1; null and -1 both give
    /// 0.
    /// </summary>
    internal static unsafe int nmc(CWorkspaceTreeCtrl* b, CGarvizaBaseObject* pObj)
    {
        if (pObj == null)
        {
            return 0;
        }

        else if (*(int*)((nint)pObj + 8) != -1)
        {
            return 1;
        }

        else
        {
            return 0;
        }
    }

    internal static unsafe AFX_MSGMAP* TreePickerGetMessageMap(CTreePicker* b)
    {
        return nmi();
    }

    /// <summary>
    /// Stores or loads an array of 96-byte Color_Font elements as raw bytes; the archive flag at
    /// offset 24, bit 1, selects loading.
    /// </summary>
    internal static unsafe void nmp(CArchive* ar, CTreePicker.Color_Font* pElements, int nCount)
    {
        // A null array is allowed only with a count of 0; otherwise an invalid-argument exception
        // is thrown.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            // writing
            uint nCounted = (uint)nCount;
            CTreePicker.Color_Font* ATLtypePelements = pElements;
            if ((uint)nCount > 0)
            {
                do
                {
                    // Chunks are capped at 0x1555555 (22369621) elements because 22369621 * 96 =
                    // 2147483616 bytes, the largest such multiple that still fits in a signed
                    // 32-bit int.
                    uint chunk = (nCounted >= 0x1555555) ? 22369621u : (uint)nCounted;
                    uint byteCount = chunk * 96;
                    xds(ar, (void*)ATLtypePelements, byteCount);
                    nCounted -= chunk;
                    // Advances by the byte count of the chunk just written, not by an element
                    // count.
                    ATLtypePelements = (CTreePicker.Color_Font*)((int)byteCount + (nint)ATLtypePelements);
                }
                while (nCounted > 0);
            }
        }
        else
        {
            // reading
            uint nCounted = (uint)nCount;
            CTreePicker.Color_Font* ATLtypePelements = pElements;
            if ((uint)nCount > 0)
            {
                do
                {
                    uint chunk = (nCounted >= 0x1555555) ? 22369621u : (uint)nCounted;

                    uint BytesToCopy = chunk * 96u;

                    // A short read means the archive ended early and raises an end-of-file archive
                    // exception instead of leaving part of the array unfilled.
                    if (xdv(ar, (void*)ATLtypePelements, BytesToCopy) != BytesToCopy)
                    {
                        AfxThrowArchiveException(CArchiveException.endOfFile, 0);
                    }

                    nCounted -= chunk;
                    ATLtypePelements = (CTreePicker.Color_Font*)((int)BytesToCopy + (nint)ATLtypePelements);
                }
                while (nCounted > 0);
            }
        }
    }

    /// <summary>
    /// Message pre-filter for the scrollbar wrapper: returns 1 when the message is consumed, 0 when
    /// normal processing should go on.
    /// </summary>
    internal static unsafe int nmu(da* b, uint message, uint wParam, int lParam)
    {
        // Message 0x112D is always answered with 0 here, before the wrapper sees it.
        if (message == 0x112Du)
        {
            return 0;
        }
        if (xud((CBCGPInternalScrollBarWrapper*)b, message, wParam, lParam) == 0)
        {
            // Unsigned subtraction makes this test true only for messages 256 through 265;
            // anything below 256 wraps to a large value.
            if (message - 256 <= 9)
            {
                // The owning window object sits 128 bytes before this sub-object; its handle at
                // offset 32 is the target of the query.
                CWnd* p_m_pWndDlgParent = (CWnd*)((nint)b - 128);
                int flags = (p_m_pWndDlgParent != null) ? *(int*)((nint)p_m_pWndDlgParent + 32) : 0;

                // For messages in that range, bit 4 of the reply to 0x112D decides whether the
                // message is consumed.
                if ((SendMessageW(flags, 0x112Du, 0u, 0) & 4) != 0)
                {
                    return 1;
                }
            }

            return 0;
        }

        return 1;
    }

    internal static unsafe int nmv(da* b, int nBar, int nTrackPos)
    {
        // Bar 0 is ignored; any other bar is forwarded to the owning window with the track
        // position and a final argument of 1.
        if (nBar != 0)
        {
            xue((CWnd*)((nint)b - 128), nBar, nTrackPos, 1);
        }

        return 0;
    }

    /// <summary>
    /// Stores or loads an array of 4-byte pointer values as raw bytes, using the same null and
    /// count rules as nmp.
    /// </summary>
    internal static unsafe void nmw(CArchive* ar, void** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        bool bWriting = ((*(int*)((nint)ar + 24) & (int)CArchive.load) == 0);

        if (bWriting)
        {
            uint uCount = (uint)nCount;
            void** pSrc = pElements;

            if (uCount > 0)
            {
                do
                {
                    // Chunk cap 0x1FFFFFFF keeps each byte count at most 0x7FFFFFFC, under the
                    // signed 32-bit limit.
                    uint uChunk = (uCount >= 0x1FFFFFFF) ? 0x1FFFFFFF : uCount;
                    xds(ar, pSrc, uChunk * 4);

                    uCount -= uChunk;
                    pSrc = (void**)((byte*)pSrc + (4 * uChunk));
                }
                while (uCount != 0);
            }
        }
        else
        {
            uint uCount = (uint)nCount;
            void** pDst = pElements;

            if (uCount > 0)
            {
                do
                {
                    uint uChunk = (uCount >= 0x1FFFFFFF) ? 0x1FFFFFFF : uCount;

                    // number of bytes for this chunk
                    uint byteCount = uChunk * 4;

                    // A short read raises an end-of-file archive exception, as in nmp.
                    if (xdv(ar, pDst, byteCount) != byteCount)
                    {
                        AfxThrowArchiveException(CArchiveException.endOfFile, 0);
                    }

                    uCount -= uChunk;
                    pDst = (void**)((byte*)pDst + (4 * uChunk));
                }
                while (uCount != 0);
            }
        }
    }

    internal static unsafe void nmz(CWnd* b, uint nFlags, CPoint point)
    {
        xad(b);
    }

    internal static unsafe CRuntimeClass* nna()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* nnc()
    {
        return nio();
    }

    internal static unsafe CRuntimeClass* nne()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* nng()
    {
        return nil();
    }

    /// <summary>
    /// Scans the object list from its head node (offset 4); each node holds the next position at
    /// offset 0 and the element at offset 8.
    /// </summary>
    internal static unsafe CTreeItemObject* nnm(CTreeItemList* b, int mID, int iParentID)
    {
        __POSITION* position = *(int*)((nint)b + 4);
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = *(int*)position;
            CTreeItemObject* result = *(int*)((nint)node + 8);
            // Both the id at offset 8 and the parent id at offset 212 must match; the first such
            // element is returned, null if none.
            if (*(int*)((nint)result + 8) == mID)
            {
                if (*(int*)((nint)result + 212) == iParentID)
                {
                    return result;
                }
            }
        }

        return 0;
    }

    internal static unsafe CTreeDataObject* nnr(CTreeDataList* b, int iParent)
    {
        // Any non-negative iParent returns null at once, so only negative parent ids are ever
        // searched.
        if (iParent >= 0)
        {
            return 0;
        }

        __POSITION* position = *(int*)((nint)b + 4);
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = *(int*)position;
            CTreeDataObject* result = *(int*)((nint)node + 8);
            // First element whose offset-212 field equals iParent is returned.
            if (iParent == *(int*)((nint)result + 212))
            {
                return result;
            }
        }

        return 0;
    }

    internal static unsafe CTreeDataObject* nns(CTreeDataList* b, int iChild)
    {
        __POSITION* position = *(int*)((nint)b + 4);
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = *(int*)position;
            CTreeDataObject* result = *(int*)((nint)node + 8);
            // Matching here uses the field at offset 216 rather than the parent field at 212.
            if (iChild == *(int*)((nint)result + 216))
            {
                return result;
            }
        }

        return 0;
    }

    internal static unsafe void nnu(CTreeView* b)
    {
        xvm((CCtrlView*)(b));
    }

    internal static unsafe int nnv(CTreeViewEx* b, CGarvizaBaseObject* pObj)
    {
        return 1;
    }

    internal static unsafe void nnw(CTreeViewEx* b, int SelectedSeg)
    {
    }

    internal static unsafe void nnx(CTreeViewEx* b)
    {
    }

    internal static unsafe int nny(CTreeViewEx* b, _TREEITEM* Target, _TREEITEM* Dropped)
    {
        return 0;
    }

    internal static unsafe void nnz(CTreeViewEx* b)
    {
    }

    internal static unsafe int noa(CTreeViewEx* b, _TREEITEM* hRemove)
    {
        return 0;
    }

    internal static unsafe void nob(CTreeViewEx* b)
    {
    }

    internal static unsafe void noc(CTreeViewEx* b)
    {
    }

    internal static unsafe uint nod(CTreeViewEx* b, CTreeItemObject* pCurrentChild)
    {
        return 0;
    }

    internal static unsafe CObject* noe()
    {
        // 0x150 is 336 bytes, which covers the help-ID field at offset 332 read by npp; a failed
        // allocation returns null without calling the constructor noi.
        CTreeViewEx* created = (CTreeViewEx*)@new(0x150u);
        CTreeViewEx* result;
        if (created == null)
        {
            result = 0;
        }
        else
        {
            result = noi(created);
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* nof()
    {
        return xvl();
    }

    internal static unsafe AFX_MSGMAP* TreeViewExGetMessageMap(CTreeViewEx* b)
    {
        return non();
    }

    /// <summary>
    /// Stores the edit flag at offset 204; clearing it also calls xhi on the view with 0, 0x17 and
    /// 0.
    /// </summary>
    internal static unsafe void npb(CTreeViewEx* b, int Edit)
    {
        *(int*)((nint)b + 204) = Edit;

        if (Edit == 0)
        {
            xhi((CWnd*)b, 0, 0x17u, 0);
        }
    }

    internal static unsafe void npc(CTreeViewEx* b, int bActivate, CView* pActivateView, CView* pDeactiveView)
    {
        xvg((CView*)b, bActivate, pActivateView, pDeactiveView);
    }

    /// <summary>
    /// Before creation, style bits 0x27 (TVS_HASBUTTONS, TVS_HASLINES, TVS_LINESATROOT,
    /// TVS_SHOWSELALWAYS) are always added; offset 32 of CREATESTRUCTW is the style field.
    /// </summary>
    internal static unsafe int npg(CTreeViewEx* b, tagCREATESTRUCTW* cs)
    {
        *(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) | 0x27;
        int style = *(int*)((nint)cs + 32);

        // When field 152 is set, bit 8 (TVS_EDITLABELS) is added as well.
        if (*(int*)((nint)b + 152) != 0)
        {
            *(int*)((nint)cs + 32) = style | 8;
        }

        return xvd((CTreeView*)b, cs);
    }

    internal static unsafe void nph(CTreeViewEx* b)
    {
        // Allocates 0x2E0 (736) bytes, enough for the fields up to offset 728 used by the
        // tree-control handlers above; the pointer, or null on failure, is kept at offset 168 for
        // the other view methods.
        CTreeCtrlEx* created = (CTreeCtrlEx*)@new(0x2E0u);
        CTreeCtrlEx* result;
        if (created == null)
        {
            result = 0;
        }
        else
        {
            result = nkm(created);
        }

        *(int*)((nint)b + 168) = (int)result;
    }

    internal static unsafe void npj(CTreeViewEx* b, uint nIDEvent)
    {
        // Only the timer whose id is stored at offset 164 does anything; every tick still reaches
        // xad.
        if (nIDEvent == *(uint*)((nint)b + 164))
        {
            CTreeCtrlEx* ctrl = *(int*)((nint)b + 168);
            // TVGN_DROPHILITE (8) gets the item currently highlighted as a drop target.
            _TREEITEM* itemHandle = SendMessageW(*(int*)((nint)ctrl + 32), 0x110Au, 8u, 0);

            // The item is expanded only if it is still the one recorded at offset 228, xnx reports
            // nonzero for it, and its bit 32 (TVIS_EXPANDED) is clear.
            if (itemHandle != null
                && itemHandle == (_TREEITEM*)(nuint)(uint)(*(int*)((nint)b + 228))
                && xnx((CTreeCtrl*)ctrl, itemHandle) != 0
                && (xur((CTreeCtrl*)ctrl, itemHandle, 32u) & 32u) == 0u)
            {
                // The drag image is hidden during TVM_EXPAND with TVE_EXPAND and shown again
                // afterwards, so the repaint of the tree does not collide with the drag image.
                ImageList_DragShowNolock(0);
                SendMessageW(*(int*)((nint)ctrl + 32), 0x1102u, 2u, itemHandle);
                ImageList_DragShowNolock(1);
            }
        }

        xad((CWnd*)(b));
    }

    /// <summary>
    /// Returns 1 when hitemSuspectedParent is hitemChild or one of its ancestors, found by climbing
    /// TVGN_PARENT links to the root.
    /// </summary>
    internal static unsafe int npm(CTreeViewEx* b, _TREEITEM* hitemChild, _TREEITEM* hitemSuspectedParent)
    {
        CTreeCtrlEx* ctrl = *(int*)((nint)b + 168);

        do
        {
            if (hitemChild == hitemSuspectedParent)
            {
                // An item counts as its own ancestor; when both arguments are null the result is
                // 0.
                return (hitemChild != null) ? 1 : 0;
            }

            hitemChild = SendMessageW(*(int*)((nint)ctrl + 32), 0x110Au, 3u, hitemChild);
        }
        while (hitemChild != null);
        
        return 0;
    }

    /// <summary>
    /// Help ID is kept in the last int of the 336-byte view object.
    /// </summary>
    internal static unsafe void npo(CTreeViewEx* b, int iHelpID)
    {
        *(int*)((nint)b + 332) = iHelpID;
    }

    internal static unsafe int npp(CTreeViewEx* b)
    {
        return *(int*)((nint)b + 332);
    }

    internal static unsafe int npw(CDC* b)
    {
        // Offset 4 of the device-context object holds the handle passed to these GDI print calls.
        return EndDoc(*(int*)((nint)b + 4));
    }

    internal static unsafe int npx(CDC* b)
    {
        return EndPage(*(int*)((nint)b + 4));
    }

    internal static unsafe int npy(CDC* b)
    {
        int hdc = *(int*)((nint)b + 4);

        return StartPage(hdc);
    }

    internal static unsafe void nqi(std.hk* b)
    {
        nqr(b);
    }

    /// <summary>
    /// Zeroes the three pointers at offsets 0, 4 and 8 (start, finish, end of storage), giving an
    /// empty vector with no buffer.
    /// </summary>
    internal static unsafe std.hk* nqj(std.hk* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        return b;
    }

    internal static unsafe bool nqk(hl* b, int @null)
    {
        // A nonzero argument raises E_POINTER (-2147467261).
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }

        // True when the held interface pointer is null.
        return *(int*)b == 0;
    }

    internal static unsafe IDsObjectPicker* nql(hl* b)
    {
        // Returns the held interface pointer, or raises E_POINTER when it is null.
        uint pointer = (uint)(*(int*)b);
        if (pointer != 0)
        {
            return pointer;
        }

        _com_issue_error(-2147467261);
        return null;
    }

    internal static unsafe hl* nqn(hl* b, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(int*)b = 0;
        int hr = nqs(b, clsid, pOuter, dwClsContext);

        // Any failing HRESULT raises an error except E_NOINTERFACE (-2147467262), which leaves the
        // pointer null without raising.
        if (hr < 0 && hr != -2147467262)
        {
            _com_issue_error(hr);
        }

        return b;
    }

    internal static unsafe bool nqo(hj* b, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }

        // True when the held pointer is non-null; a nonzero argument raises E_POINTER first.
        return (*(int*)b) != 0;
    }

    /// <summary>
    /// Resizes a byte vector: shrinking just moves the finish pointer, growing within capacity
    /// constructs the new tail in place through nqu, and growing past capacity goes to nqt.
    /// </summary>
    internal static unsafe void nqq(std.hk* b, uint _Newsize, std._Value_init_tag* _Val)
    {
        // size = finish - start
        uint size = (uint)(*(int*)((nint)b + 4)) - (uint)(*(int*)b);

        if (_Newsize < size)
        {
            *(int*)((nint)b + 4) = (int)(*(int*)b + _Newsize);
        }
        else if (_Newsize > size)
        {
            // capacity = end of storage - start
            uint capacity = (uint)(*(int*)((nint)b + 8)) - (uint)(*(int*)b);

            if (_Newsize > capacity)
            {
                // Example: size 4, capacity 8, new size 10 exceeds capacity and takes this branch;
                // new size 6 would instead construct 2 bytes after the current end.
                nqt(b, _Newsize, _Val);
            }
            else
            {
                // construct the new elements after the current end
                byte* dest = (byte*)(*(int*)((nint)b + 4));
                uint count = _Newsize - size;

                *(int*)((nint)b + 4) = (int)nqu(dest, count, (std.hm*)b);
            }
        }
    }

    internal static unsafe byte* nqv(byte* _First, byte* _Last, byte* _Dest, std.hm* _Al)
    {
        nrb(_First, _Last, _Dest);

        // Result is the end of the copied range in the destination, _Dest plus the source length.
        return (byte*)((nint)(_Last - _First) + _Dest);
    }

    /// <summary>
    /// Growth rule: new capacity is capacity plus half, but at least _Newsize, and capacity is
    /// capped at the maximum from nra.
    /// </summary>
    internal static unsafe uint nqz(std.hk* b, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8)) - (uint)(*(int*)b);
        uint maxSize = nra(b);
        uint half = capacity >> 1;

        // Written as capacity > max - half so the sum is never computed when it would pass the
        // maximum.
        if (capacity > maxSize - half)
        {
            return maxSize;
        }
        else
        {
            // Example: capacity 10 and _Newsize 12 give 10 + 5 = 15; _Newsize 20 gives 20.
            uint grown = half + capacity;

            return (grown >= _Newsize) ? grown : _Newsize;
        }
    }

    internal static unsafe uint nra(std.hk* b)
    {
        return 0x7FFFFFFFu;
    }

    internal static unsafe byte* nrb(byte* _First, byte* _Last, byte* _Dest)
    {
        uint byteCount = (uint)(int)(_Last - _First);
        // memmove handles overlapping source and destination ranges.
        memmove(_Dest, _First, byteCount);

        return (byte*)((int)byteCount + _Dest);
    }

    /// <summary>
    /// A count of 0 allocates nothing; counts of 4096 bytes or more take the aligned path in nrd,
    /// smaller ones a plain allocation.
    /// </summary>
    internal static unsafe byte* nrc(std.hm* b, uint _Count)
    {
        void* result;
        if (_Count == 0)
        {
            result = null;
        }
        else if (_Count >= 0x1000)
        {
            result = nrd(_Count);
        }
        else
        {
            result = @new(_Count);
        }

        return (byte*)result;
    }

    internal static unsafe void* nrd(uint _Bytes)
    {
        // 35 extra bytes leave room for 31 bytes of alignment slack plus a 4-byte slot for the
        // original pointer.
        uint AllocatedPtrBase = (uint)_Bytes + 35;

        // If adding 35 wrapped around, the sum is not greater than _Bytes, and nqg is called.
        if (AllocatedPtrBase <= (uint)_Bytes)
        {
            nqg();
        }

        AllocatedPtrBase = @new(AllocatedPtrBase);

        if (AllocatedPtrBase == 0)
        {
            _invoke_watson(0, 0, 0, 0u, 0u);
        }

        // align to 0x20, stash original pointer at [ptr-4]
        uint Aligned = ((AllocatedPtrBase) + 35) & (~0x1Fu);

        *((uint*)Aligned - 1) = AllocatedPtrBase;

        return (void*)Aligned;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bn* nrl(bn* b, System.Data.DataSet t)
    {
        // The int at b is a GCHandle value; its target is replaced with the DataSet and b itself
        // is returned.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(new System.IntPtr(*(int*)(b)));
        handle.Target = t;
        return b;
    }

    internal static unsafe CRuntimeClass* nrn()
    {
        return nhz();
    }

    internal static unsafe void AddRangeDoDataExchange(CAddRange* b, CDataExchange* pDX)
    {
        // Each dialog control id is bound to a CWnd member and, for text fields, to a string
        // member; the radio group starting at 0x1524 keeps its selected index in the int at offset
        // 23508.
        DDX_Control(pDX, 0x13D4, (CWnd*)((nint)b + 26992));
        DDX_Text(pDX, 0x13D4, (ATL.aa*)((nint)b + 26988));
        DDX_Control(pDX, 0x14D8, (CWnd*)((nint)b + 16168));
        DDX_Control(pDX, 0x1456, (CWnd*)((nint)b + 19768));
        DDX_Control(pDX, 0x1527, (CWnd*)((nint)b + 23368));
        DDX_Text(pDX, 0x14D8, (ATL.aa*)((nint)b + 23496));
        DDX_Text(pDX, 0x1456, (ATL.aa*)((nint)b + 23500));
        DDX_Text(pDX, 0x1527, (ATL.aa*)((nint)b + 23504));
        DDX_Radio(pDX, 0x1524, (int*)((nint)b + 23508));
        DDX_Control(pDX, 0x13AA, (CWnd*)((nint)b + 16032));
        DDX_Control(pDX, 0x13AC, (CWnd*)((nint)b + 23512));
    }

    internal static unsafe AFX_MSGMAP* AddRangeGetMessageMap(CAddRange* b)
    {
        return nru();
    }

    internal static unsafe void nrw(CAddRange* b)
    {
        xnr((CWnd*)b, 1);
        // Radio index 0 gives 1 to the first two controls and 0 to the third via xoh and then
        // calls nsg; any other index swaps those values and calls nsi.
        if (*(int*)((nint)b + 23508) == 0)
        {
            xoh((CWnd*)((nint)b + 16168), 1);
            xoh((CWnd*)((nint)b + 19768), 1);
            xoh((CWnd*)((nint)b + 23368), 0);
            nsg(b);
        }
        else
        {
            xoh((CWnd*)((nint)b + 16168), 0);
            xoh((CWnd*)((nint)b + 19768), 0);
            xoh((CWnd*)((nint)b + 23368), 1);
            nsi(b);
        }
    }

    internal static unsafe CRuntimeClass* nsj()
    {
        return nhz();
    }

    internal static unsafe void AddSecurityElementDoDataExchange(CAddSecurityElement* b, CDataExchange* pDX)
    {
        // DDV_MaxChars comes right after the DDX_Text of the same field, so a text longer than 100
        // characters is reported while that field's exchange is current.
        CAddSecurityElement* firstLimitedText = (CAddSecurityElement*)((nint)b + 5192);

        DDX_Text(pDX, 0x13BC, (ATL.aa*)firstLimitedText);
        DDV_MaxChars(pDX, (ATL.aa*)firstLimitedText, 100);
        DDX_Text(pDX, 0x1388, (ATL.aa*)((nint)b + 5196));
        DDX_Text(pDX, 0x138F, (ATL.aa*)((nint)b + 5200));
        DDX_Control(pDX, 0x138F, (CWnd*)((nint)b + 5208));
        DDX_Control(pDX, 0x13E1, (CWnd*)((nint)b + 5336));
        DDX_CBString(pDX, 0x13E1, (ATL.aa*)((nint)b + 5464));
        DDX_Control(pDX, 0x139F, (CWnd*)((nint)b + 5736));
        DDX_Control(pDX, 0x13A1, (CWnd*)((nint)b + 5864));
        DDX_Text(pDX, 0x13A1, (ATL.aa*)((nint)b + 9440));
        DDX_Control(pDX, 0x13A3, (CWnd*)((nint)b + 9448));
        DDX_Control(pDX, 0x13A5, (CWnd*)((nint)b + 9576));
        DDX_Text(pDX, 0x13A5, (ATL.aa*)((nint)b + 16636));
        DDX_Radio(pDX, 0x1389, (int*)((nint)b + 16640));
        DDX_Control(pDX, 0x1389, (CWnd*)((nint)b + 16648));
        DDX_Control(pDX, 0x138A, (CWnd*)((nint)b + 20120));
        // Ids 2 and 1 are the standard IDCANCEL and IDOK buttons, bound like the other controls.
        DDX_Control(pDX, 2, (CWnd*)((nint)b + 27064));
        DDX_Control(pDX, 1, (CWnd*)((nint)b + 23592));
        DDX_Control(pDX, 0x13BC, (CWnd*)((nint)b + 30536));
        DDX_Control(pDX, 0x13B0, (CWnd*)((nint)b + 13152));
        DDX_Control(pDX, 0x13A9, (CWnd*)((nint)b + 30672));
        // Second limited text field, also capped at 100 characters by the DDV call that follows.
        CAddSecurityElement* secondLimitedText = (CAddSecurityElement*)((nint)b + 30800);

        DDX_Text(pDX, 0x13A9, (ATL.aa*)secondLimitedText);
        DDV_MaxChars(pDX, (ATL.aa*)secondLimitedText, 100);

        DDX_Control(pDX, 0x1391, (CWnd*)((nint)b + 30808));
        DDX_Control(pDX, 0x1388, (CWnd*)((nint)b + 30936));
        DDX_Text(pDX, 0x1390, (ATL.aa*)((nint)b + 5468));
        DDX_Control(pDX, 0x1390, (CWnd*)((nint)b + 5472));
        DDX_Control(pDX, 0x13E2, (CWnd*)((nint)b + 5600));
        DDX_CBString(pDX, 0x13E2, (ATL.aa*)((nint)b + 5728));
        DDX_Control(pDX, 0x13EA, (CWnd*)((nint)b + 31064));
        DDX_Text(pDX, 0x13EA, (ATL.aa*)((nint)b + 31192));
        DDX_Control(pDX, 0x1709, (CWnd*)((nint)b + 31200));
    }

    internal static unsafe AFX_MSGMAP* AddSecurityElementGetMessageMap(CAddSecurityElement* b)
    {
        return nsq();
    }

    internal static unsafe CRuntimeClass* ntb()
    {
        return nhz();
    }

    internal static unsafe void AddSummaryDlgDoDataExchange(CAddSummaryDlg* b, CDataExchange* pDX)
    {
        DDX_Text(pDX, 0x14B3, (ATL.aa*)((nint)b + 5188));
        DDX_Text(pDX, 0x14B5, (ATL.aa*)((nint)b + 5192));
        DDX_Control(pDX, 0x1502, (CWnd*)((nint)b + 5200));
        DDX_Control(pDX, 0x1461, (CWnd*)((nint)b + 5328));
        // DDX_CBIndex exchanges the combo box selection as a zero-based index in the int at offset
        // 5456.
        DDX_CBIndex(pDX, 0x1461, (int*)((nint)b + 5456));
    }

    internal static unsafe AFX_MSGMAP* AddSummaryDlgGetMessageMap(CAddSummaryDlg* b)
    {
        return nti();
    }

    internal static unsafe CObject* ntl()
    {
        CAdvancedCalcsDlg* created;
        CAdvancedCalcsDlg* result;
        // Allocates 0x4B08 (19208) bytes and constructs with ntp and a second argument of 0;
        // returns null when allocation fails.
        created = (CAdvancedCalcsDlg*)@new(0x4B08u);
        if (created == null)
        {
            result = 0;
        }
        else
        {
            result = ntp(created, 0);
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* ntm()
    {
        return nhz();
    }

    internal static unsafe void AdvancedCalcsDlgDoDataExchange(CAdvancedCalcsDlg* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 0x13AA, (CWnd*)((nint)b + 15552));
        DDX_Text(pDX, 0x154C, (ATL.aa*)((nint)b + 15732));
        DDX_Control(pDX, 0x13AC, (CWnd*)((nint)b + 15736));
    }

    internal static unsafe AFX_MSGMAP* AdvancedCalcsDlgGetMessageMap(CAdvancedCalcsDlg* b)
    {
        return ntu();
    }

    internal static unsafe void ntz(CAdvancedCalcsDlg* b)
    {
        // List head at offset 15700 of the dialog; every element is passed to nua in list order.
        __POSITION* Next = *(int*)((nint)b + 15700);

        while (Next != null)
        {
            CObList.CNode* node = (CObList.CNode*)Next;

            // The next position is read before nua runs, so the walk does not rely on the current
            // node after the call.
            Next = *(int*)Next;

            nua(b, *(int*)((nint)node + 8));
        }
    }

    internal static unsafe CObject** nuk(CObList* b)
    {
        // Returns the address of the data slot (offset 8) of the head node; the list must be
        // non-empty, since nothing checks for a null head.
        return (CObject**)((nint)(*(int*)((nint)b + 4)) + 8);
    }
    
    internal static unsafe CRuntimeClass* nul()
    {
        return nhz();
    }

    internal static unsafe void AnnotateDlgDoDataExchange(CAnnotateDlg* b, CDataExchange* pDX)
    {
        // Annotation text is limited to 1000 characters, checked right after its DDX_Text.
        CAnnotateDlg* limitedText = (CAnnotateDlg*)((nint)b + 5184);

        DDX_Text(pDX, 0x14DF, (ATL.aa*)limitedText);
        DDV_MaxChars(pDX, (ATL.aa*)limitedText, 1000);
        DDX_Text(pDX, 0x1424, (ATL.aa*)((nint)b + 5188));

        DDX_Control(pDX, 0x14DF, (CWnd*)((nint)b + 5200));
        DDX_Control(pDX, 0x1424, (CWnd*)((nint)b + 5328));
        DDX_Control(pDX, 1, (CWnd*)((nint)b + 5456));
    }

    internal static unsafe AFX_MSGMAP* AnnotateDlgGetMessageMap(CAnnotateDlg* b)
    {
        return nus();
    }
}
