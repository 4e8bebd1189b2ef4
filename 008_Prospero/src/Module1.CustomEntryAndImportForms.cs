unsafe partial class Module1
{
    /// <summary>
    /// Replaces the contents of list b with fresh copies of each object in listToCopy, kept in the
    /// same order. It empties b first. Then it walks listToCopy from its head node. For each node
    /// it allocates and constructs a new 284-byte print-columns object, copies four int fields and
    /// three strings from the source object, and appends the copy to b. An empty listToCopy leaves
    /// b empty.
    /// </summary>
    internal unsafe static void CopyPrintColumnsList(CPrintColumnsList* b, CPrintColumnsList* listToCopy)
    {
        // Emptying b first makes the call a replacement rather than an append onto whatever b held
        // before.
        RemoveAllPrintColumns(b);
        // The list's head position sits at offset 4; a null head means listToCopy is empty and the
        // loop body never runs.
        __POSITION* position = *(__POSITION**)((byte*)listToCopy + 4);
        while (position != null)
        {
            // 284 is the byte size handed to the allocator for one print-columns object; the
            // constructor then runs on that block.
            CPrintColumnsObject* memory = (CPrintColumnsObject*)@new(284u);
            CPrintColumnsObject* target;
            // If the constructor throws, the catch hands the raw block to DeleteAllocation through
            // the unwind helper and rethrows, so the block is released before the exception leaves
            // this method.
            try
            {
                target = memory != null ? ConstructPrintColumnsObject(memory) : null;
            }
            catch
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
                throw;
            }
            // A position is a list node. Its first pointer-sized word is the next node, read here
            // before the copy so the walk advances. The stored object pointer is at offset 8 of
            // the node.
            CObList.CNode* node = (CObList.CNode*)position;
            position = *(__POSITION**)node;
            CPrintColumnsObject* source = *(CPrintColumnsObject**)((byte*)node + 8);
            *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20);
            *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28);
            *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24);
            *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
            // The three string members at offsets 4, 88 and 12 go through String_Assign, after the
            // int fields at 20, 28, 24 and 8 have been copied directly.
            String_Assign((ATL.CStringW*)((byte*)target + 4), (ATL.CStringW*)((byte*)source + 4));
            String_Assign((ATL.CStringW*)((byte*)target + 88), (ATL.CStringW*)((byte*)source + 88));
            String_Assign((ATL.CStringW*)((byte*)target + 12), (ATL.CStringW*)((byte*)source + 12));
            // Adding at the tail keeps the copies in the same order as the source list.
            ObList_AddTail((CObList*)b, (CObject*)target);
        }
    }

    /// <summary>
    /// Builds a _bstr_t in place at b from a narrow string. It allocates a 12-byte _bstr_t data
    /// block, clears the field at offset 4, sets the count at offset 8 to 1 for the single owner,
    /// and stores the converted BSTR at offset 0. The block pointer is then written into b and b is
    /// returned.
    /// </summary>
    internal unsafe static _bstr_t* ConstructBstr(_bstr_t* b, sbyte* s)
    {
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        try
        {
            if (data != null)
            {
                *(int*)((byte*)data + 4) = 0;
                *(int*)((byte*)data + 8) = 1;
                *(char**)data = ConvertStringToBSTR(s);
            }
        }
        catch
        {
            // A throw from ConvertStringToBSTR lands here; the 12-byte block is released with a
            // sized delete and the exception is rethrown, so b is never written.
            delete((void*)data, 12u);
            throw;
        }
        *(_bstr_t.Data_t**)b = data;
        // b is written before this check, so when allocation returned null, b holds null at the
        // moment _com_issue_error is called with the fixed error code.
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        // Returning b lets the caller use the result directly, as it would a constructed object.
        return b;
    }

    /// <summary>
    /// Wide-string counterpart of the narrow overload. It allocates the BSTR with SysAllocString
    /// and uses the same 12-byte block layout: the string at offset 0, 0 at offset 4 and a count of
    /// 1 at offset 8.
    /// </summary>
    internal unsafe static _bstr_t* ConstructBstr(_bstr_t* b, char* s)
    {
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        try
        {
            if (data != null)
            {
                *(int*)((byte*)data + 4) = 0;
                *(int*)((byte*)data + 8) = 1;
                // SysAllocString returns null for a null input, so a null result alone does not
                // mean failure.
                char* text = SysAllocString(s);
                *(char**)data = text;
                // The error is raised only when a real string was given and allocation still
                // returned null. Because this runs inside the try, a throw from _com_issue_error
                // frees the data block in the catch before it propagates.
                if (text == null && s != null)
                {
                    _com_issue_error(-2147024882);
                }
            }
        }
        catch
        {
            // Frees the 12-byte block on any exception from the string allocation or the error
            // call, then rethrows.
            delete((void*)data, 12u);
            throw;
        }
        *(_bstr_t.Data_t**)b = data;
        // Same order as the narrow overload: b already holds null when the error for a failed
        // block allocation is raised.
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        return b;
    }

    /// <summary>
    /// Replaces b's content with the concatenation of b and s. ConstructConcatenatedBstrData builds
    /// the new data block from both operands first. Only after it succeeds is b's old block
    /// released and b pointed at the new one, so both operands are still intact while the result is
    /// built.
    /// </summary>
    internal unsafe static _bstr_t* AppendBstr(_bstr_t* b, _bstr_t* s)
    {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12u);
        _bstr_t.Data_t* data;
        try
        {
            // A null allocation skips construction and yields null, which the check below turns
            // into an error.
            data = memory != null ? ConstructConcatenatedBstrData(memory, b, s) : null;
        }
        catch
        {
            // On a constructor exception, the raw 12-byte block is freed and the exception
            // rethrown; b is untouched and keeps its old content.
            delete((void*)memory, 12u);
            throw;
        }
        // The error is raised before b is modified, so after a failed allocation b still refers to
        // its original data.
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        // The old data pointer is read as a 32-bit value from offset 0 of b; zero means b had no
        // data and nothing needs releasing.
        uint old = *(uint*)b;
        if (old != 0u)
        {
            // Releases b's old block and clears b before installing the new one.
            ReleaseBstrData(old);
            *(_bstr_t.Data_t**)b = null;
        }
        *(_bstr_t.Data_t**)b = data;
        return b;
    }

    /// <summary>
    /// Returns the fixed resource ID 32850 whatever b is.
    /// </summary>
    internal unsafe static uint BaseTreeBar_GetResourceId(CProsperoBaseTreeBar* b)
    {
        return 32850u;
    }

    internal unsafe static AFX_MSGMAP* ColumnsTreeBar_GetMessageMap(CColumnsTreeBar* b)
    {
        // The message map comes from the class's static map, not from state in b.
        return ColumnsTreeBar_GetThisMessageMap();
    }

    /// <summary>
    /// Maps the base OnCreate result to the handler convention. -1 from the base stays -1; any
    /// other value becomes 0. For example, a base result of 5 gives 0.
    /// </summary>
    internal unsafe static int ColumnsTreeBar_OnCreate(CColumnsTreeBar* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        int result = -1;
        if (BaseTreeBar_OnCreate((CProsperoBaseTreeBar*)b, lpCreateStruct) != -1)
        {
            result = 0;
        }
        return result;
    }

    internal unsafe static uint ColumnsTreeBar_GetItemImage(CColumnsTreeBar* b, CTreeItemObject* pItem)
    {
        // Picks the image index from the int at offset 268 of pItem: zero gives image 2 and any
        // nonzero value gives image 1.
        return *(int*)((byte*)pItem + 268) == 0 ? 2u : 1u;
    }

    internal unsafe static void ColumnsTreeBar_OnMouseClick(CColumnsTreeBar* b, uint nFlags, CPoint point)
    {
        // nFlags and point are ignored; every click goes to ColumnsTreeBar_HandleClick.
        ColumnsTreeBar_HandleClick(b);
    }

    internal unsafe static int ColumnsTreeBar_GetHelpId(CColumnsTreeBar* b)
    {
        // Fixed help ID 549, independent of b.
        return 549;
    }

    /// <summary>
    /// Turns every record of the record set into a tree data object appended to pList. It moves to
    /// the first record, then until end of file it allocates and constructs a 336-byte object,
    /// fills it from the current record and advances. An empty record set adds nothing, and the
    /// cursor is left at end of file.
    /// </summary>
    internal unsafe static void ColumnsTreeRecs_LoadList(CColumnsTreeRecs* b, CTreeDataList* pList)
    {
        Data_MoveFirst((CProsperoData*)b);
        while (Data_IsEof((CProsperoData*)b) == 0)
        {
            CTreeDataObject* memory = (CTreeDataObject*)@new(336u);
            CTreeDataObject* item;
            try
            {
                // A null allocation gives a null item, which is still passed on to FillObject and
                // AddTail.
                item = memory != null ? ConstructTreeDataObject(memory) : null;
            }
            catch
            {
                // A throw from the constructor frees the raw 336-byte block and rethrows, ending
                // the load part-way with earlier items already in pList.
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
                throw;
            }
            // The fill must come before MoveNext so the object takes the values of the record it
            // was created for.
            ColumnsTreeRecs_FillObject(b, item);
            ObList_AddTail((CObList*)pList, (CObject*)item);
            Data_MoveNext((CProsperoData*)b);
        }
    }

    internal unsafe static void Wnd_OnKillFocus(CWnd* b, CWnd* pNewWnd)
    {
        // pNewWnd is ignored; the message goes only to default window processing.
        Wnd_Default(b);
    }

    internal unsafe static CRuntimeClass* ConnectionManager_GetBaseClass()
    {
        // The base runtime class is the shared base dialog class, as for the other dialogs below.
        return BaseDialog_GetThisClass();
    }

    internal unsafe static void ConnectionManager_DoDataExchange(CConnectionManager* b, CDataExchange* pDX)
    {
        // Binds the control with ID 5034 to the window member at offset 15552. Several dialogs
        // here bind the same ID at the same offset.
        DDX_Control(pDX, 5034, (CWnd*)((byte*)b + 15552));
    }

    internal unsafe static AFX_MSGMAP* ConnectionManager_GetMessageMap(CConnectionManager* b)
    {
        return ConnectionManager_GetThisMessageMap();
    }

    internal unsafe static void ConnectionManager_OnTest(CConnectionManager* b)
    {
        // The Test button calls TestConnection with 1, while OnOK calls it with 0.
        ConnectionManager_TestConnection(b, 1);
    }

    /// <summary>
    /// OK handling runs in a fixed order. UpdateData must succeed (nonzero), then values are stored
    /// and the name string at offset 15684 is trimmed. An empty name shows message 466 and the
    /// dialog stays open. Otherwise the dialog closes only if TestConnection(b, 0) returns nonzero;
    /// a zero result also leaves it open.
    /// </summary>
    internal unsafe static void ConnectionManager_OnOK(CConnectionManager* b)
    {
        if (ConnectionManager_UpdateData(b) != 0)
        {
            ConnectionManager_StoreValues(b);
            ATL.CStringW* name = (ATL.CStringW*)((byte*)b + 15684);
            // Trimming before the emptiness test means the check runs on the trimmed value, not on
            // the raw text.
            TrimSurrounding(name);
            if (SimpleString_IsEmpty((ATL.CSimpleStringW*)name))
            {
                // The window handle at offset 32 is passed as the owner of the message, or null
                // when b is null.
                HWND__* hwnd = b == null ? null : *(HWND__**)((byte*)b + 32);
                ProsperoMessageString(466u, hwnd, 1u, 1u, 0, 0, -1, 0);
            }
            else if (ConnectionManager_TestConnection(b, 0) != 0)
            {
                Dialog_OnOK((CBCGPDialog*)b);
            }
        }
    }

    internal unsafe static void ConnectionManager_OnRefresh(CConnectionManager* b)
    {
        // Refresh redraws the controls through UpdateControls with both arguments zero.
        ConnectionManager_UpdateControls(b, 0u, 0);
    }

    internal unsafe static AFX_MSGMAP* ControlsContainer_GetMessageMap(CControlsContainer* b)
    {
        return ControlsContainer_GetThisMessageMap();
    }

    /// <summary>
    /// A zero item value returns 0 without doing anything. Otherwise the click is handled and 1 is
    /// returned. The first parameter is unused.
    /// </summary>
    internal unsafe static int ControlsContainer_OnItemClicked(CControlsContainer* b, uint __unnamed000, int pClickedItem)
    {
        if (pClickedItem == 0)
        {
            return 0;
        }
        ControlsContainer_HandleItemClick(b);
        return 1;
    }

    internal unsafe static void ControlsContainer_OnSize(CControlsContainer* b, uint nType, int cx, int cy)
    {
        // Default processing runs first, then the child controls are repositioned; nType, cx and
        // cy are not used here.
        Wnd_Default((CWnd*)b);
        ControlsContainer_RepositionControls(b);
    }

    /// <summary>
    /// The two overloads keep a rule: exactly one owner pointer is set before BuildControls runs.
    /// This one stores the report view at offset 20928 and clears the input view at offset 20932.
    /// </summary>
    internal unsafe static void ControlsContainer_SetAnnotations(CControlsContainer* b, CAnnotationList* pList, CReportsView* pReport)
    {
        *(CReportsView**)((byte*)b + 20928) = pReport;
        *(CProsperoView**)((byte*)b + 20932) = null;
        ControlsContainer_BuildControls(b, pList);
    }

    /// <summary>
    /// Mirror of the report overload: it stores the input view at offset 20932 and clears the
    /// report view at offset 20928, so the two never both hold a value.
    /// </summary>
    internal unsafe static void ControlsContainer_SetAnnotations(CControlsContainer* b, CAnnotationList* pList, CProsperoView* pInput)
    {
        *(CProsperoView**)((byte*)b + 20932) = pInput;
        *(CReportsView**)((byte*)b + 20928) = null;
        ControlsContainer_BuildControls(b, pList);
    }

    internal unsafe static void CustomEntryTypesList_Destruct(CCustomEntryTypesList* b)
    {
        // The list is destroyed through the common object-list destructor.
        ObjectList_Destruct((CObList*)b);
    }

    internal unsafe static CRuntimeClass* CustomEntryTypes_GetListBaseClass()
    {
        // Each list class in this group reports the object-list class as its base, and each object
        // class reports the shared base object class.
        return ObList_GetThisClass();
    }

    internal unsafe static CRuntimeClass* CustomEntryTypes_GetObjectBaseClass()
    {
        return BaseObject_GetThisClass();
    }

    /// <summary>
    /// The destructor body is empty; any teardown happens in base destruction.
    /// </summary>
    internal unsafe static void CustomEntryTypesObject_DestructorBody(CCustomEntryTypesObject* b)
    {
    }

    internal unsafe static CRuntimeClass* CustomEntryValues_GetListBaseClass()
    {
        return ObList_GetThisClass();
    }

    internal unsafe static CRuntimeClass* CustomEntryValues_GetObjectBaseClass()
    {
        return BaseObject_GetThisClass();
    }

    /// <summary>
    /// Destroys the embedded object lists of a custom entry values object. First the single list at
    /// offset 788, then eleven lists starting at offset 392 with a stride of 36 bytes. The last of
    /// the eleven sits at 392 + 10 × 36 = 752, and its 36 bytes end exactly at 788.
    /// </summary>
    internal unsafe static void CustomEntryValuesObject_Destruct(CCustomEntryValuesObject* b)
    {
        ObList_Destruct((CObList*)((byte*)b + 788));
        byte* list = (byte*)b + 392;
        for (uint remaining = 11u; remaining > 0u; remaining--)
        {
            ObList_Destruct((CObList*)list);
            list += 36;
        }
    }

    internal unsafe static CRuntimeClass* CustomEntry_GetListBaseClass()
    {
        return ObList_GetThisClass();
    }

    internal unsafe static CRuntimeClass* CustomEntry_GetObjectBaseClass()
    {
        return BaseObject_GetThisClass();
    }

    /// <summary>
    /// Frees the buffer whose handle is at offset 536 only when it is nonzero. It then destroys the
    /// annotation list at offset 220 and the input-data list at offset 256.
    /// </summary>
    internal unsafe static void CustomEntryObject_Destruct(CCustomEntryObject* b)
    {
        uint buffer = *(uint*)((byte*)b + 536);
        if (buffer != 0u)
        {
            FreeBuffer(buffer);
        }
        AnnotationList_Destruct((CAnnotationList*)((byte*)b + 220));
        InputDataList_Destruct((CInputDataList*)((byte*)b + 256));
    }

    /// <summary>
    /// Replaces list b with copies of every custom entry object in listToCopy, in order. It follows
    /// the same walk as CopyPrintColumnsList but builds 580-byte objects. Besides the common int
    /// and string fields, it copies the int at offset 576, the flag at 96, the string at 92 and,
    /// when the flag is set, the data table at 100.
    /// </summary>
    internal unsafe static void CustomEntryObjectList_Copy(CCustomEntryObjectList* b, CCustomEntryObjectList* listToCopy)
    {
        CustomEntryObjectList_RemoveAll(b);
        __POSITION* position = *(__POSITION**)((byte*)listToCopy + 4);
        while (position != null)
        {
            CCustomEntryObject* memory = (CCustomEntryObject*)@new(580u);
            CCustomEntryObject* target;
            try
            {
                target = memory != null ? ConstructCustomEntryObject(memory) : null;
            }
            catch
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
                throw;
            }
            // As in the other copy loop, the next node is read from the node's first word before
            // the copy, and the object pointer from offset 8.
            CObList.CNode* node = (CObList.CNode*)position;
            position = *(__POSITION**)node;
            CCustomEntryObject* source = *(CCustomEntryObject**)((byte*)node + 8);
            *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20);
            *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28);
            *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24);
            *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
            String_Assign((ATL.CStringW*)((byte*)target + 4), (ATL.CStringW*)((byte*)source + 4));
            String_Assign((ATL.CStringW*)((byte*)target + 12), (ATL.CStringW*)((byte*)source + 12));
            String_Assign((ATL.CStringW*)((byte*)target + 16), (ATL.CStringW*)((byte*)source + 16));
            *(int*)((byte*)target + 576) = *(int*)((byte*)source + 576);
            // The data table at offset 100 is copied only when the source flag at offset 96 is
            // nonzero. With a zero flag the target keeps the table its constructor set up.
            if (*(int*)((byte*)source + 96) != 0)
            {
                DataTableRoot_Set((DataTableRoot*)((byte*)target + 100), DataTableRoot_Get((DataTableRoot*)((byte*)source + 100)).Copy());
            }
            *(int*)((byte*)target + 96) = *(int*)((byte*)source + 96);
            String_Assign((ATL.CStringW*)((byte*)target + 92), (ATL.CStringW*)((byte*)source + 92));
            // Each finished copy goes to the tail, keeping the source order.
            ObList_AddTail((CObList*)b, (CObject*)target);
        }
    }

    internal unsafe static CRuntimeClass* CustomRateFilterDlg_GetBaseClass()
    {
        return BaseDialog_GetThisClass();
    }

    /// <summary>
    /// Binds control 5034 and edit control 5743 to their members, then moves the edit's text to and
    /// from the string at offset 15864. DDV_MaxChars caps that text at 24 characters when
    /// validating.
    /// </summary>
    internal unsafe static void CustomRateFilterDlg_DoDataExchange(CCustomRateFilterDlg* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((byte*)b + 15552));
        DDX_Control(pDX, 5743, (CWnd*)((byte*)b + 15736));
        ATL.CStringW* filter = (ATL.CStringW*)((byte*)b + 15864);
        DDX_Text(pDX, 5743, filter);
        DDV_MaxChars(pDX, filter, 24);
    }

    internal unsafe static AFX_MSGMAP* CustomRateFilterDlg_GetMessageMap(CCustomRateFilterDlg* b)
    {
        return CustomRateFilterDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Adds items from one owner list to the dialog. It returns at once when there is no owner
    /// (offset 15680 is zero) or the index at offset 15688 is above 10. When the flag at offset
    /// 15684 is set, it walks the dialog's own list at offset 15696. Otherwise it walks the owner's
    /// list at owner + 1420 + index × 36; index 3, for example, gives owner + 1528. Only non-null
    /// items whose int at offset 28 is zero are added.
    /// </summary>
    internal unsafe static void CustomRateFilterDlg_PopulateList(CCustomRateFilterDlg* b)
    {
        uint owner = *(uint*)((byte*)b + 15680);
        if (owner == 0u)
        {
            return;
        }
        int index = *(int*)((byte*)b + 15688);
        if (index > 10)
        {
            return;
        }
        nint list = *(int*)((byte*)b + 15684) != 0 ? (nint)b + 15696 : (int)owner + index * 36 + 1420;
        // The head position of the chosen list is at its offset 4; an empty list adds nothing.
        __POSITION* position = *(__POSITION**)(list + 4);
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = *(__POSITION**)node;
            CProsperoBaseObject* item = *(CProsperoBaseObject**)((byte*)node + 8);
            // Null entries and items with a nonzero int at offset 28 are skipped.
            if (item != null && *(int*)((byte*)item + 28) == 0)
            {
                CustomRateFilterDlg_AddItem(b, item);
            }
        }
    }

    internal unsafe static void CustomRateFilterDlg_OnCancel(CCustomRateFilterDlg* b)
    {
        // Cancel goes straight to the base dialog with no extra cleanup, unlike the benefit type
        // dialog.
        Dialog_OnCancel((CBCGPDialog*)b);
    }

    internal unsafe static void CustomRatesList_Destruct(CCustomRatesList* b)
    {
        ObjectList_Destruct((CObList*)b);
    }

    internal unsafe static CRuntimeClass* CustomRates_GetListBaseClass()
    {
        return ObList_GetThisClass();
    }

    internal unsafe static CRuntimeClass* CustomRates_GetObjectBaseClass()
    {
        return BaseObject_GetThisClass();
    }

    internal unsafe static CRuntimeClass* CustomSegment_GetListBaseClass()
    {
        return ObList_GetThisClass();
    }

    internal unsafe static CRuntimeClass* CustomSegment_GetObjectBaseClass()
    {
        return BaseObject_GetThisClass();
    }

    internal unsafe static void CustomSegmentObject_DestructorBody(CCustomSegmentObject* b)
    {
    }

    internal unsafe static void CustomRatesObject_Destruct(CCustomRatesObject* b)
    {
        // The rates object tears down only through the base object destructor; the separate
        // destructor body below is empty.
        BaseObject_Destruct((CProsperoBaseObject*)b);
    }

    internal unsafe static void CustomRatesObject_DestructorBody(CCustomRatesObject* b)
    {
    }

    internal unsafe static CRuntimeClass* HeadingDefLineDrawTab_GetBaseClass()
    {
        return BaseDialog_GetThisClass();
    }

    /// <summary>
    /// Binds three controls, IDs 5034, 5920 and 5317, to members at offsets 15552, 15720 and 19192.
    /// </summary>
    internal unsafe static void HeadingDefLineDrawTab_DoDataExchange(HeadingDefLineDrawTab* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((byte*)b + 15552));
        DDX_Control(pDX, 5920, (CWnd*)((byte*)b + 15720));
        DDX_Control(pDX, 5317, (CWnd*)((byte*)b + 19192));
    }

    internal unsafe static AFX_MSGMAP* HeadingDefLineDrawTab_GetMessageMap(HeadingDefLineDrawTab* b)
    {
        return HeadingDefLineDrawTab_GetThisMessageMap();
    }

    internal unsafe static CRuntimeClass* HRBenefitType_GetBaseClass()
    {
        return BaseDialog_GetThisClass();
    }

    internal unsafe static void HRBenefitTypeList_Destruct(CHRBenefitTypeList* b)
    {
        ObjectList_Destruct((CObList*)b);
    }

    internal unsafe static void HRBenefitType_DoDataExchange(CHRBenefitType* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((byte*)b + 15552));
    }

    internal unsafe static AFX_MSGMAP* HRBenefitType_GetMessageMap(CHRBenefitType* b)
    {
        return HRBenefitType_GetThisMessageMap();
    }

    /// <summary>
    /// Cancel empties the list at offset 15692 before closing the dialog, so items added by OnAdd
    /// in this session are discarded.
    /// </summary>
    internal unsafe static void HRBenefitType_OnCancel(CHRBenefitType* b)
    {
        HRBenefitTypeList_RemoveAll((CHRBenefitTypeList*)((byte*)b + 15692));
        Dialog_OnCancel((CBCGPDialog*)b);
    }

    /// <summary>
    /// Adds one new benefit type. It allocates and constructs a 232-byte object and gives it a new
    /// GUID at offset 32. It then appends the object to the list at offset 15692, sets its int at
    /// offset 24 to 1 and adds a grid row for it. Last, it sets the dialog's flag at offset 15680
    /// to 1.
    /// </summary>
    internal unsafe static void HRBenefitType_OnAdd(CHRBenefitType* b)
    {
        CHRBenefitTypeObject* memory = (CHRBenefitTypeObject*)@new(232u);
        CHRBenefitTypeObject* item;
        try
        {
            item = memory != null ? ConstructHRBenefitTypeObject(memory) : null;
        }
        catch
        {
            // If construction throws, the raw block is freed and the exception rethrown before any
            // GUID or list change.
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
            throw;
        }
        // The GUID is written and the item listed before AddRow, so the row is built from an item
        // that is already in the list.
        CoCreateGuid((_GUID*)((byte*)item + 32));
        ObList_AddTail((CObList*)((byte*)b + 15692), (CObject*)item);
        *(int*)((byte*)item + 24) = 1;
        HRBenefitType_AddRow(b, item);
        *(int*)((byte*)b + 15680) = 1;
    }

    internal unsafe static CRuntimeClass* HRBenefitType_GetListBaseClass()
    {
        return ObList_GetThisClass();
    }

    internal unsafe static CRuntimeClass* HRBenefitType_GetObjectBaseClass()
    {
        return BaseObject_GetThisClass();
    }

    internal unsafe static void HRBenefitTypeObject_Destruct(CHRBenefitTypeObject* b)
    {
        BaseObject_Destruct((CProsperoBaseObject*)b);
    }

    internal unsafe static void HRBenefitTypeObject_DestructorBody(CHRBenefitTypeObject* b)
    {
    }

    /// <summary>
    /// Factory for the import form: allocates 20296 bytes, constructs the form in place and returns
    /// it as a CObject. It returns null when allocation returns null, and frees the block and
    /// rethrows if the constructor throws.
    /// </summary>
    internal unsafe static CObject* ImportCapitalFileForm_CreateObject()
    {
        CImportCapitalFileForm* memory = (CImportCapitalFileForm*)@new(20296u);
        CImportCapitalFileForm* form;
        try
        {
            form = memory != null ? ConstructImportCapitalFileForm(memory) : null;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
            throw;
        }
        return (CObject*)form;
    }

    internal unsafe static CRuntimeClass* ImportCapitalFileForm_GetBaseClass()
    {
        return BaseFormView_GetThisClass();
    }

    internal unsafe static void ImportCapitalFileForm_DoDataExchange(CImportCapitalFileForm* b, CDataExchange* pDX)
    {
        // Base view exchange runs first, then the form's own fields. IDs 5206 and 5746 are bound
        // both as text into strings and as controls; ID 1 is bound to the member at offset 6136,
        // the one UpdateButtons enables.
        BaseFormView_DoDataExchange((CProsperoBaseFormView*)b, pDX);
        DDX_Text(pDX, 5207, (ATL.CStringW*)((byte*)b + 6116));
        DDX_Text(pDX, 5206, (ATL.CStringW*)((byte*)b + 6124));
        DDX_Control(pDX, 5746, (CWnd*)((byte*)b + 16688));
        DDX_Text(pDX, 5746, (ATL.CStringW*)((byte*)b + 20288));
        DDX_Text(pDX, 5757, (ATL.CStringW*)((byte*)b + 20292));
        // Checkbox 5523 maps to the int at offset 6128 and checkbox 5839 to the int at offset
        // 6132.
        DDX_Check(pDX, 5523, (int*)((byte*)b + 6128));
        DDX_Control(pDX, 1, (CWnd*)((byte*)b + 6136));
        DDX_Control(pDX, 5206, (CWnd*)((byte*)b + 16560));
        DDX_Control(pDX, 5317, (CWnd*)((byte*)b + 9608));
        DDX_Control(pDX, 5755, (CWnd*)((byte*)b + 13080));
        DDX_Text(pDX, 5756, (ATL.CStringW*)((byte*)b + 16552));
        DDX_Check(pDX, 5839, (int*)((byte*)b + 6132));
    }

    internal unsafe static AFX_MSGMAP* ImportCapitalFileForm_GetMessageMap(CImportCapitalFileForm* b)
    {
        return ImportCapitalFileForm_GetThisMessageMap();
    }

    internal unsafe static uint ImportCapitalFileForm_GetViewType(CImportCapitalFileForm* b)
    {
        // Both import forms report view type 7.
        return 7u;
    }

    /// <summary>
    /// Returns 1 only when the import runs and succeeds. An empty string at offset 6124 shows
    /// message 810; an empty string at offset 6116 shows 811. The import runs only when the int at
    /// 2488 is not -1, the int at 2760 is nonzero, the int at 2780 is zero and the string at 20288
    /// is not empty. A failed import shows 753. Any unmet condition shows 730. Each failure returns
    /// 0.
    /// </summary>
    internal unsafe static int ImportCapitalFileForm_ValidateInput(CImportCapitalFileForm* b)
    {
        if (SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6124)))
        {
            HWND__* hwnd = b == null ? null : *(HWND__**)((byte*)b + 32);
            ProsperoMessageString(810u, hwnd, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }
        if (SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6116)))
        {
            HWND__* hwnd = b == null ? null : *(HWND__**)((byte*)b + 32);
            ProsperoMessageString(811u, hwnd, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }
        // All four conditions must hold; the string check runs last, so it is skipped when an int
        // check has already failed.
        if (*(int*)((byte*)b + 2488) != -1 && *(int*)((byte*)b + 2760) != 0 && *(int*)((byte*)b + 2780) == 0 && !SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 20288)))
        {
            if (ImportCapitalFileForm_ImportFile(b) == 0)
            {
                ProsperoMessageString(753u, *(HWND__**)((byte*)b + 32), 1u, 1u, 0, 0, -1, 0);
                return 0;
            }
            return 1;
        }
        ProsperoMessageString(730u, *(HWND__**)((byte*)b + 32), 1u, 1u, 0, 0, -1, 0);
        return 0;
    }

    internal unsafe static void ImportCapitalFileForm_OnChangeFolder(CImportCapitalFileForm* b)
    {
        // Both change handlers recompute the button state from the current field values.
        ImportCapitalFileForm_UpdateButtons(b);
    }

    internal unsafe static void ImportCapitalFileForm_OnChangeFile(CImportCapitalFileForm* b)
    {
        ImportCapitalFileForm_UpdateButtons(b);
    }

    internal unsafe static void ImportCapitalFileForm_UpdateButtons(CImportCapitalFileForm* b)
    {
        // UpdateData(1) moves the control contents into the member strings first, so the emptiness
        // checks see what is on screen rather than stale values.
        Wnd_UpdateData((CWnd*)b, 1);
        bool hasFolder = !SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6124));
        bool enable = !SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6116)) && hasFolder;
        // The control at offset 6136 is enabled only when both strings are non-empty; clearing
        // either field disables it.
        Wnd_EnableWindow((CWnd*)((byte*)b + 6136), enable ? 1 : 0);
    }

    /// <summary>
    /// Destroys the params object owned by the pointer wrapper with the deleting destructor and
    /// flag 1; a null pointer does nothing.
    /// </summary>
    internal unsafe static void ImportCapitalParamsPtr_Destruct(std.ImportCapitalParamsPtr* b)
    {
        ImportCapitalParams* parameters = *(ImportCapitalParams**)b;
        if (parameters != null)
        {
            ImportCapitalParams_DeletingDestructor(parameters, 1u);
        }
    }

    internal unsafe static CObject* ImportCustomItemsForm_CreateObject()
    {
        // Same factory pattern as the capital form, with a 20344-byte block.
        CImportCustomItemsForm* memory = (CImportCustomItemsForm*)@new(20344u);
        CImportCustomItemsForm* form;
        try
        {
            form = memory != null ? ConstructImportCustomItemsForm(memory) : null;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
            throw;
        }
        return (CObject*)form;
    }

    internal unsafe static CRuntimeClass* ImportCustomItemsForm_GetBaseClass()
    {
        return BaseFormView_GetThisClass();
    }

    /// <summary>
    /// Same exchange layout as the capital form, shifted: text at offsets 6156, 6164, 20336, 20340
    /// and 16600, and four checkboxes (5523, 5838, 5839, 5359) at offsets 6168 through 6180.
    /// </summary>
    internal unsafe static void ImportCustomItemsForm_DoDataExchange(CImportCustomItemsForm* b, CDataExchange* pDX)
    {
        BaseFormView_DoDataExchange((CProsperoBaseFormView*)b, pDX);
        DDX_Text(pDX, 5207, (ATL.CStringW*)((byte*)b + 6156));
        DDX_Text(pDX, 5206, (ATL.CStringW*)((byte*)b + 6164));
        DDX_Control(pDX, 5746, (CWnd*)((byte*)b + 16736));
        DDX_Text(pDX, 5746, (ATL.CStringW*)((byte*)b + 20336));
        DDX_Text(pDX, 5757, (ATL.CStringW*)((byte*)b + 20340));
        DDX_Check(pDX, 5523, (int*)((byte*)b + 6168));
        DDX_Check(pDX, 5838, (int*)((byte*)b + 6172));
        DDX_Check(pDX, 5839, (int*)((byte*)b + 6176));
        DDX_Check(pDX, 5359, (int*)((byte*)b + 6180));
        DDX_Control(pDX, 1, (CWnd*)((byte*)b + 6184));
        DDX_Control(pDX, 5206, (CWnd*)((byte*)b + 16608));
        DDX_Control(pDX, 5317, (CWnd*)((byte*)b + 9656));
        DDX_Control(pDX, 5755, (CWnd*)((byte*)b + 13128));
        DDX_Text(pDX, 5756, (ATL.CStringW*)((byte*)b + 16600));
    }

    internal unsafe static AFX_MSGMAP* ImportCustomItemsForm_GetMessageMap(CImportCustomItemsForm* b)
    {
        return ImportCustomItemsForm_GetThisMessageMap();
    }

    internal unsafe static uint ImportCustomItemsForm_GetViewType(CImportCustomItemsForm* b)
    {
        return 7u;
    }

    /// <summary>
    /// Same validation chain as the capital form. It uses the strings at offsets 6164 and 6156, the
    /// int at offset 2752 in place of 2760, and the string at offset 20336. Its own messages are
    /// 1684 for a failed import and 1683 when a condition is not met. It returns 1 only after a
    /// successful import.
    /// </summary>
    internal unsafe static int ImportCustomItemsForm_ValidateInput(CImportCustomItemsForm* b)
    {
        if (SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6164)))
        {
            HWND__* hwnd = b == null ? null : *(HWND__**)((byte*)b + 32);
            ProsperoMessageString(810u, hwnd, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }
        if (SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6156)))
        {
            HWND__* hwnd = b == null ? null : *(HWND__**)((byte*)b + 32);
            ProsperoMessageString(811u, hwnd, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }
        if (*(int*)((byte*)b + 2488) != -1 && *(int*)((byte*)b + 2752) != 0 && *(int*)((byte*)b + 2780) == 0 && !SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 20336)))
        {
            if (ImportCustomItemsForm_ImportFile(b) == 0)
            {
                ProsperoMessageString(1684u, *(HWND__**)((byte*)b + 32), 1u, 1u, 0, 0, -1, 0);
                return 0;
            }
            return 1;
        }
        ProsperoMessageString(1683u, *(HWND__**)((byte*)b + 32), 1u, 1u, 0, 0, -1, 0);
        return 0;
    }

    internal unsafe static void ImportCustomItemsForm_OnChangeFolder(CImportCustomItemsForm* b)
    {
        ImportCustomItemsForm_UpdateButtons(b);
    }

    internal unsafe static void ImportCustomItemsForm_OnChangeFile(CImportCustomItemsForm* b)
    {
        ImportCustomItemsForm_UpdateButtons(b);
    }

    /// <summary>
    /// Same pattern as the capital form: values are pulled from the controls first, and the control
    /// at offset 6184 is enabled only when the strings at offsets 6156 and 6164 are both non-empty.
    /// </summary>
    internal unsafe static void ImportCustomItemsForm_UpdateButtons(CImportCustomItemsForm* b)
    {
        Wnd_UpdateData((CWnd*)b, 1);
        bool hasFolder = !SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6164));
        bool enable = !SimpleString_IsEmpty((ATL.CSimpleStringW*)((byte*)b + 6156)) && hasFolder;
        Wnd_EnableWindow((CWnd*)((byte*)b + 6184), enable ? 1 : 0);
    }

    internal unsafe static void ImportCustomItemParamsPtr_Destruct(std.ImportCustomItemParamsPtr* b)
    {
        // A null pointer is left alone; otherwise the pointed-to params are destroyed and freed
        // with flag 1.
        ImportCustomItemParams* parameters = *(ImportCustomItemParams**)b;
        if (parameters != null)
        {
            ImportCustomItemParams_DeletingDestructor(parameters, 1u);
        }
    }

    internal unsafe static CObject* InputCustomEntryView_CreateObject()
    {
        // Factory for the entry view: 1736 bytes, constructed in place; null on a null allocation;
        // freed and rethrown if the constructor throws.
        CInputCustomEntryView* memory = (CInputCustomEntryView*)@new(1736u);
        CInputCustomEntryView* view;
        try
        {
            view = memory != null ? ConstructInputCustomEntryView(memory) : null;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
            throw;
        }
        return (CObject*)view;
    }

    internal unsafe static CRuntimeClass* InputCustomEntryView_GetBaseClass()
    {
        return ProsperoView_GetThisClass();
    }

    internal unsafe static AFX_MSGMAP* InputCustomEntryView_GetMessageMap(CInputCustomEntryView* b)
    {
        return InputCustomEntryView_GetThisMessageMap();
    }

    internal unsafe static void ReportDataList_Destruct(CReportDataList* b)
    {
        ObjectList_Destruct((CObList*)b);
    }

    /// <summary>
    /// pGridCtrl arrives as an int. Zero returns without touching the grid; otherwise the grid
    /// layout is adjusted. The result is 0 either way.
    /// </summary>
    internal unsafe static int InputCustomEntryView_OnGridUpdated(CInputCustomEntryView* b, uint __unnamed000, int pGridCtrl)
    {
        if (pGridCtrl == 0)
        {
            return 0;
        }
        GridCtrl_AdjustLayout(pGridCtrl);
        return 0;
    }

    internal unsafe static int InputCustomEntryView_PreCreateWindow(CInputCustomEntryView* b, tagCREATESTRUCTW* cs)
    {
        return ProsperoView_PreCreateWindow((CProsperoView*)b, cs);
    }

    internal unsafe static void InputCustomEntryView_OnDraw(CInputCustomEntryView* b, CDC* pDC)
    {
    }

    internal unsafe static void InputCustomEntryView_OnFilePrintPreview(CInputCustomEntryView* b)
    {
        // Print preview is opened through the BCGP helper with a second argument of 0.
        BCGPPrintPreview((CView*)b, 0);
    }

    /// <summary>
    /// The four printing steps pass straight to the shared base view handlers.
    /// </summary>
    internal unsafe static int InputCustomEntryView_OnPreparePrinting(CInputCustomEntryView* b, CPrintInfo* pInfo)
    {
        return ProsperoView_OnPreparePrinting((CProsperoView*)b, pInfo);
    }

    internal unsafe static void InputCustomEntryView_OnBeginPrinting(CInputCustomEntryView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        ProsperoView_OnBeginPrinting((CProsperoView*)b, pDC, pInfo);
    }

    internal unsafe static void InputCustomEntryView_OnEndPrinting(CInputCustomEntryView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        ProsperoView_OnEndPrinting((CProsperoView*)b, pDC, pInfo);
    }

    internal unsafe static void InputCustomEntryView_OnPrint(CInputCustomEntryView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        ProsperoView_OnPrint((CProsperoView*)b, pDC, pInfo);
    }

    internal unsafe static void InputCustomEntryView_OnSize(CInputCustomEntryView* b, uint nType, int cx, int cy)
    {
        // The base grid view handles the size change first, then ResizeGrid runs.
        BCGPGridView_OnSize((CBCGPGridView*)b, nType, cx, cy);
        InputCustomEntryView_ResizeGrid(b);
    }

    internal unsafe static uint InputCustomEntryView_GetViewType(CInputCustomEntryView* b)
    {
        // Both custom entry views report view type 9.
        return 9u;
    }

    internal unsafe static void InputCustomEntryView_OnReload(CInputCustomEntryView* b)
    {
        InputCustomEntryView_ReloadData(b);
    }

    internal unsafe static void InputCustomEntryView_OnUpdateView(CInputCustomEntryView* b)
    {
        InputCustomEntryView_UpdateView(b);
    }

    /// <summary>
    /// Flips the flag at offset 1724: zero becomes 1 and any nonzero value becomes 0. It then calls
    /// TurnOptionOn or TurnOptionOff to match the new value; for example, 0 becomes 1 and
    /// TurnOptionOn runs.
    /// </summary>
    internal unsafe static void InputCustomEntryView_OnToggleOption(CInputCustomEntryView* b)
    {
        int enabled = *(int*)((byte*)b + 1724) == 0 ? 1 : 0;
        *(int*)((byte*)b + 1724) = enabled;
        if (enabled != 0)
        {
            InputCustomEntryView_TurnOptionOn(b);
        }
        else
        {
            InputCustomEntryView_TurnOptionOff(b);
        }
    }

    /// <summary>
    /// Same factory pattern with a 5320-byte management view.
    /// </summary>
    internal unsafe static CObject* InputCustomEntryManagementView_CreateObject()
    {
        CInputCustomEntryManagementView* memory = (CInputCustomEntryManagementView*)@new(5320u);
        CInputCustomEntryManagementView* view;
        try
        {
            view = memory != null ? ConstructInputCustomEntryManagementView(memory) : null;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteAllocation), (void*)memory);
            throw;
        }
        return (CObject*)view;
    }

    internal unsafe static CRuntimeClass* InputCustomEntryManagementView_GetBaseClass()
    {
        return ProsperoView_GetThisClass();
    }

    internal unsafe static AFX_MSGMAP* InputCustomEntryManagementView_GetMessageMap(CInputCustomEntryManagementView* b)
    {
        return InputCustomEntryManagementView_GetThisMessageMap();
    }

    /// <summary>
    /// Same as the entry view: a zero grid value is ignored, and 0 is returned in both cases.
    /// </summary>
    internal unsafe static int InputCustomEntryManagementView_OnGridUpdated(CInputCustomEntryManagementView* b, uint __unnamed000, int pGridCtrl)
    {
        if (pGridCtrl == 0)
        {
            return 0;
        }
        GridCtrl_AdjustLayout(pGridCtrl);
        return 0;
    }

    internal unsafe static int InputCustomEntryManagementView_PreCreateWindow(CInputCustomEntryManagementView* b, tagCREATESTRUCTW* cs)
    {
        return ProsperoView_PreCreateWindow((CProsperoView*)b, cs);
    }

    internal unsafe static void InputCustomEntryManagementView_OnDraw(CInputCustomEntryManagementView* b, CDC* pDC)
    {
    }

    internal unsafe static void InputCustomEntryManagementView_OnFilePrintPreview(CInputCustomEntryManagementView* b)
    {
        BCGPPrintPreview((CView*)b, 0);
    }

    internal unsafe static int InputCustomEntryManagementView_OnPreparePrinting(CInputCustomEntryManagementView* b, CPrintInfo* pInfo)
    {
        return ProsperoView_OnPreparePrinting((CProsperoView*)b, pInfo);
    }

    internal unsafe static void InputCustomEntryManagementView_OnBeginPrinting(CInputCustomEntryManagementView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        ProsperoView_OnBeginPrinting((CProsperoView*)b, pDC, pInfo);
    }

    internal unsafe static void InputCustomEntryManagementView_OnEndPrinting(CInputCustomEntryManagementView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        ProsperoView_OnEndPrinting((CProsperoView*)b, pDC, pInfo);
    }

    internal unsafe static void InputCustomEntryManagementView_OnPrint(CInputCustomEntryManagementView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        ProsperoView_OnPrint((CProsperoView*)b, pDC, pInfo);
    }

    internal unsafe static void InputCustomEntryManagementView_OnSize(CInputCustomEntryManagementView* b, uint nType, int cx, int cy)
    {
        // Base grid sizing first, then this view's ResizeGrid.
        BCGPGridView_OnSize((CBCGPGridView*)b, nType, cx, cy);
        InputCustomEntryManagementView_ResizeGrid(b);
    }

    internal unsafe static uint InputCustomEntryManagementView_GetViewType(CInputCustomEntryManagementView* b)
    {
        return 9u;
    }

    /// <summary>
    /// The update, data-change, row-change and selection-cleared handlers of this view have empty
    /// bodies.
    /// </summary>
    internal unsafe static void InputCustomEntryManagementView_OnUpdateCommand(CInputCustomEntryManagementView* b)
    {
    }

    internal unsafe static void InputCustomEntryManagementView_OnUpdateSelection(CInputCustomEntryManagementView* b)
    {
    }

    /// <summary>
    /// Activates in the main frame the document whose pointer is stored at offset 128 of the view.
    /// </summary>
    internal unsafe static void InputCustomEntryManagementView_OnOpenDocument(CInputCustomEntryManagementView* b)
    {
        CCustomEntryMasterDoc* document = *(CCustomEntryMasterDoc**)((byte*)b + 128);
        MainFrame_ActivateDocument((CMainFrame*)AfxGetMainWnd(), (CProsperoDoc*)document);
    }

    /// <summary>
    /// The result is always set to 0. The grid whose handle is at offset 184 is refreshed only when
    /// the int at offset 12 of the notification, just past the three 32-bit header fields, is zero
    /// or more; negative values skip the refresh.
    /// </summary>
    internal unsafe static void InputCustomEntryManagementView_OnGridClick(CInputCustomEntryManagementView* b, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
        if (*(int*)((byte*)pNMHDR + 12) >= 0)
        {
            GridCtrl_Refresh(*(int*)((byte*)b + 184), 0);
        }
    }

    internal unsafe static void InputCustomEntryManagementView_OnDataChanged(CInputCustomEntryManagementView* b)
    {
    }

    internal unsafe static void InputCustomEntryManagementView_OnRowChanged(CInputCustomEntryManagementView* b, CProsperoGridRow* pRow)
    {
    }

    internal unsafe static void InputCustomEntryManagementView_OnSelectionCleared(CInputCustomEntryManagementView* b)
    {
    }

    /// <summary>
    /// Same toggle as the entry view, on the flag at offset 5304: the flag flips between 0 and 1,
    /// and the matching TurnOptionOn or TurnOptionOff runs.
    /// </summary>
    internal unsafe static void InputCustomEntryManagementView_OnToggleOption(CInputCustomEntryManagementView* b)
    {
        int enabled = *(int*)((byte*)b + 5304) == 0 ? 1 : 0;
        *(int*)((byte*)b + 5304) = enabled;
        if (enabled != 0)
        {
            InputCustomEntryManagementView_TurnOptionOn(b);
        }
        else
        {
            InputCustomEntryManagementView_TurnOptionOff(b);
        }
    }

    internal unsafe static CRuntimeClass* Dialog_GetBaseClass()
    {
        // The base runtime class is the shared base dialog class.
        return BaseDialog_GetThisClass();
    }
}
