internal static unsafe partial class Module1
{
    /// <summary>
    /// Both qkl and qkm forward to qkn, so either entry point runs the same refresh of the control
    /// at offset 6632.
    /// </summary>
    internal static unsafe void qkl(CImportFileForm* b) => qkn(b);

    internal static unsafe void qkm(CImportFileForm* b) => qkn(b);

    /// <summary>
    /// Calls xnr(b, 1) first, then tests the members at +2296 and +2288 with wyy. xoh gets 1 for
    /// the control at +6632 only when both tests are false, and 0 otherwise. Example: +2296 false
    /// and +2288 true gives e = 1, but the second test fails, so xoh receives 0.
    /// </summary>
    internal static unsafe void qkn(CImportFileForm* b)
    {
        xnr(b, 1);
        int e = 1;
        int l;
        // e starts at 1 and is replaced by the result for +2296. That result then joins the +2288
        // test in a single condition.
        if (!wyy((ATL.be*)((nint)b + 2296))) { l = e; } else { l = 0; }
        e = l;
        if (!wyy((ATL.be*)((nint)b + 2288)) && e != 0) { xoh((CWnd*)((nint)b + 6632), 1); } else { xoh((CWnd*)((nint)b + 6632), 0); }
    }

    /// <summary>
    /// Reads the first int of b as an ImportParams pointer and calls qkt(e, 1u) only when it is
    /// nonzero. An empty slot is skipped, so qkt is never handed a null pointer.
    /// </summary>
    internal static unsafe void qks(std.lg* b)
    {
        ImportParams* e = *(int*)b;
        if (e != null) { qkt(e, 1u); }
    }

    internal static unsafe CObject* qkw()
    {
        CImportLineItemsForm* b = (CImportLineItemsForm*)@new(20344u);
        bool l = false;
        CImportLineItemsForm* e;
        try
        {
            if (b != null) { e = qla(b); l = true; } else { e = null; l = true; }
        }
        finally
        {
            if (!l) { ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), b); }
        }
        return e;
    }

    internal static unsafe CRuntimeClass* qkx() => nby();

    /// <summary>
    /// The base form's exchange runs first, then each control ID is bound to a fixed offset in this
    /// object. IDs 5746 and 5206 are bound both as a control and as text. The text fields at +6164
    /// (ID 5206) and +6156 (ID 5207) are the ones qll and qlv test, and the control at +6184 (ID 1)
    /// is the one qlv switches.
    /// </summary>
    internal static unsafe void ImportLineItemsFormDoDataExchange(CImportLineItemsForm* b, CDataExchange* pDX)
    {
        ProsperoBaseFormViewDoDataExchange(b, pDX);
        DDX_Text(pDX, 5207, (ATL.aa*)((nint)b + 6156));
        DDX_Text(pDX, 5206, (ATL.aa*)((nint)b + 6164));
        DDX_Control(pDX, 5746, (CWnd*)((nint)b + 16736));
        DDX_Text(pDX, 5746, (ATL.aa*)((nint)b + 20336));
        DDX_Text(pDX, 5757, (ATL.aa*)((nint)b + 20340));
        DDX_Check(pDX, 5523, (int*)((nint)b + 6168));
        DDX_Check(pDX, 5838, (int*)((nint)b + 6172));
        DDX_Check(pDX, 5839, (int*)((nint)b + 6176));
        DDX_Check(pDX, 5359, (int*)((nint)b + 6180));
        DDX_Control(pDX, 1, (CWnd*)((nint)b + 6184));
        DDX_Control(pDX, 5206, (CWnd*)((nint)b + 16608));
        DDX_Control(pDX, 5317, (CWnd*)((nint)b + 9656));
        DDX_Control(pDX, 5755, (CWnd*)((nint)b + 13128));
        DDX_Text(pDX, 5756, (ATL.aa*)((nint)b + 16600));
    }

    internal static unsafe AFX_MSGMAP* ImportLineItemsFormGetMessageMap(CImportLineItemsForm* b) => qlf();

    /// <summary>
    /// Returns the constant 7 whatever form is passed.
    /// </summary>
    internal static unsafe uint qlh(CImportLineItemsForm* b) => 7u;

    /// <summary>
    /// Returns 1 only when every check passes. Each failing check shows one message through
    /// GarvizaMessageString and returns 0. The field at +6164 is tested before +6156, so when both
    /// fail, only message 0x32A appears.
    /// </summary>
    internal static unsafe int qll(CImportLineItemsForm* b)
    {
        HWND__* e, l;
        if (wyy((ATL.be*)((nint)b + 6164)))
        {
            // The int at +32 is passed as the window handle for the message; a null b gives 0.
            if (b == null) { l = 0; } else { l = *(int*)((nint)b + 32); }
            GarvizaMessageString(0x32Au, l, 1u, 1u, null, null, -1, null);
            return 0;
        }
        if (wyy((ATL.be*)((nint)b + 6156)))
        {
            if (b == null) { e = 0; } else { e = *(int*)((nint)b + 32); }
            GarvizaMessageString(0x32Bu, e, 1u, 1u, null, null, -1, null);
            return 0;
        }
        HWND__* p;
        // All four conditions must hold at once: the int at +2488 is not -1, +2752 is nonzero,
        // +2780 is zero, and wyy is false for +20336 (the text bound to ID 5746). If any one
        // fails, control falls through to message 0x289.
        if (*(int*)((nint)b + 2488) != -1 && *(int*)((nint)b + 2752) != 0 && *(int*)((nint)b + 2780) == 0 && !wyy((ATL.be*)((nint)b + 20336)))
        {
            // Even after the preconditions pass, qln has the final word. A zero result shows
            // message 0x28B and rejects; a nonzero result accepts.
            if (qln(b) == 0)
            {
                HWND__* r = *(int*)((nint)b + 32);
                GarvizaMessageString(0x28Bu, r, 1u, 1u, null, null, -1, null);
                return 0;
            }
            return 1;
        }
        p = *(int*)((nint)b + 32);
        GarvizaMessageString(0x289u, p, 1u, 1u, null, null, -1, null);
        return 0;
    }

    internal static unsafe void qlt(CImportLineItemsForm* b) => qlv(b);

    internal static unsafe void qlu(CImportLineItemsForm* b) => qlv(b);

    /// <summary>
    /// Same shape as qkn, but for the line-item form. After xnr(b, 1), xoh gets 1 for the control
    /// bound to ID 1 (+6184) only when wyy is false for both text fields +6164 and +6156; otherwise
    /// it gets 0.
    /// </summary>
    internal static unsafe void qlv(CImportLineItemsForm* b)
    {
        xnr(b, 1);
        int e = 1;
        int l;
        if (!wyy((ATL.be*)((nint)b + 6164))) { l = e; } else { l = 0; }
        e = l;
        if (!wyy((ATL.be*)((nint)b + 6156)) && e != 0) { xoh((CWnd*)((nint)b + 6184), 1); } else { xoh((CWnd*)((nint)b + 6184), 0); }
    }

    /// <summary>
    /// Reads the first int of b as an ImportLineItemParams pointer and calls qmb(e, 1u) only when
    /// it is non-null.
    /// </summary>
    internal static unsafe void qma(std.lh* b)
    {
        ImportLineItemParams* e = *(int*)b;
        if (e != null) { qmb(e, 1u); }
    }

    internal static unsafe CRuntimeClass* qmd() => nil();

    internal static unsafe CRuntimeClass* qmf() => nio();

    /// <summary>
    /// Empty body; calling it has no effect on b.
    /// </summary>
    internal static unsafe void qmm(CImportSpecObject* b) { }

    /// <summary>
    /// Builds a DataTable named "import_specifications" and stores it through lyh at b+100. It then
    /// adds nine columns in a fixed order, appends one row and sets the int at +96 to 1. qry tests
    /// the int at +96 before copying the table at +100 of the objects it clones.
    /// </summary>
    internal static unsafe void qmn(CImportSpecObject* b)
    {
        CImportSpecObject* e = (CImportSpecObject*)((nint)b + 100);
        lyh((bo*)e, new System.Data.DataTable("import_specifications"));
        System.Data.DataColumn l, p, r, s, t, w, ar, @as;
        // None of the nine columns is read-only or unique, so the table accepts repeated values in
        // every column. Each type is resolved by its full System name.
        System.Data.DataColumn br = new System.Data.DataColumn();
        br.DataType = System.Type.GetType("System.Int32");
        br.ColumnName = "entity_id";
        br.ReadOnly = false;
        br.Unique = false;
        lyg((bo*)e).Columns.Add(br);
        @as = new System.Data.DataColumn();
        // specification_set_id is the only Guid column. item_type is the only Int16 column, and
        // specification_name and string_value are the two String columns.
        @as.DataType = System.Type.GetType("System.Guid");
        @as.ColumnName = "specification_set_id";
        @as.ReadOnly = false;
        @as.Unique = false;
        lyg((bo*)e).Columns.Add(@as);
        ar = new System.Data.DataColumn();
        ar.DataType = System.Type.GetType("System.String");
        ar.ColumnName = "specification_name";
        ar.ReadOnly = false;
        ar.Unique = false;
        lyg((bo*)e).Columns.Add(ar);
        w = new System.Data.DataColumn();
        w.DataType = System.Type.GetType("System.Int32");
        w.ColumnName = "specification_item";
        w.ReadOnly = false;
        w.Unique = false;
        lyg((bo*)e).Columns.Add(w);
        t = new System.Data.DataColumn();
        t.DataType = System.Type.GetType("System.Int32");
        t.ColumnName = "specification_subitem";
        t.ReadOnly = false;
        t.Unique = false;
        lyg((bo*)e).Columns.Add(t);
        s = new System.Data.DataColumn();
        s.DataType = System.Type.GetType("System.Int32");
        s.ColumnName = "numeric_value";
        s.ReadOnly = false;
        s.Unique = false;
        lyg((bo*)e).Columns.Add(s);
        r = new System.Data.DataColumn();
        r.DataType = System.Type.GetType("System.String");
        r.ColumnName = "string_value";
        r.ReadOnly = false;
        r.Unique = false;
        lyg((bo*)e).Columns.Add(r);
        p = new System.Data.DataColumn();
        p.DataType = System.Type.GetType("System.Int16");
        p.ColumnName = "item_type";
        p.ReadOnly = false;
        p.Unique = false;
        lyg((bo*)e).Columns.Add(p);
        l = new System.Data.DataColumn();
        l.DataType = System.Type.GetType("System.Int32");
        l.ColumnName = "status";
        l.ReadOnly = false;
        l.Unique = false;
        lyg((bo*)e).Columns.Add(l);
        // NewRow builds a row matching the nine-column schema. No column here sets a default
        // value, so every cell of this single row starts as DBNull.
        System.Data.DataRow by = lyg((bo*)e).NewRow();
        lyg((bo*)e).Rows.Add(by);
        *(int*)((nint)b + 96) = 1;
    }

    internal static unsafe CObject* qmq()
    {
        CImportHRFileForm* b = (CImportHRFileForm*)@new(20312u);
        bool l = false;
        CImportHRFileForm* e;
        try
        {
            if (b != null) { e = qmu(b); l = true; } else { e = null; l = true; }
        }
        finally
        {
            if (!l) { ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), b); }
        }
        return e;
    }

    internal static unsafe CRuntimeClass* qmr() => nby();

    /// <summary>
    /// Mirrors the line-item exchange with this form's own offsets, but binds only two check boxes
    /// (5523 and 5839) instead of four. The text fields at +6136 (ID 5206) and +6128 (ID 5207) feed
    /// qnf and qnp.
    /// </summary>
    internal static unsafe void ImportHRFileFormDoDataExchange(CImportHRFileForm* b, CDataExchange* pDX)
    {
        ProsperoBaseFormViewDoDataExchange(b, pDX);
        DDX_Text(pDX, 5207, (ATL.aa*)((nint)b + 6128));
        DDX_Text(pDX, 5206, (ATL.aa*)((nint)b + 6136));
        DDX_Control(pDX, 5746, (CWnd*)((nint)b + 16704));
        DDX_Text(pDX, 5746, (ATL.aa*)((nint)b + 20304));
        DDX_Text(pDX, 5757, (ATL.aa*)((nint)b + 20308));
        DDX_Check(pDX, 5523, (int*)((nint)b + 6140));
        DDX_Control(pDX, 1, (CWnd*)((nint)b + 6152));
        DDX_Control(pDX, 5206, (CWnd*)((nint)b + 16576));
        DDX_Control(pDX, 5317, (CWnd*)((nint)b + 9624));
        DDX_Control(pDX, 5755, (CWnd*)((nint)b + 13096));
        DDX_Text(pDX, 5756, (ATL.aa*)((nint)b + 16568));
        DDX_Check(pDX, 5839, (int*)((nint)b + 6144));
    }

    internal static unsafe AFX_MSGMAP* ImportHRFileFormGetMessageMap(CImportHRFileForm* b) => qmz();

    internal static unsafe uint qnb(CImportHRFileForm* b) => 7u;

    /// <summary>
    /// Same validation order as qll, using this form's offsets. On failure of the final check,
    /// qnh's zero result shows message 0x3D7, and a failed precondition shows 0x32D.
    /// </summary>
    internal static unsafe int qnf(CImportHRFileForm* b)
    {
        HWND__* e, l;
        if (wyy((ATL.be*)((nint)b + 6136)))
        {
            if (b == null) { l = 0; } else { l = *(int*)((nint)b + 32); }
            GarvizaMessageString(0x32Au, l, 1u, 1u, null, null, -1, null);
            return 0;
        }
        if (wyy((ATL.be*)((nint)b + 6128)))
        {
            if (b == null) { e = 0; } else { e = *(int*)((nint)b + 32); }
            GarvizaMessageString(0x32Bu, e, 1u, 1u, null, null, -1, null);
            return 0;
        }
        HWND__* p;
        // The four preconditions read +2496, +2764, +2788 and the ID 5746 text at +20304. All must
        // hold before qnh is called.
        if (*(int*)((nint)b + 2496) != -1 && *(int*)((nint)b + 2764) != 0 && *(int*)((nint)b + 2788) == 0 && !wyy((ATL.be*)((nint)b + 20304)))
        {
            if (qnh(b) == 0)
            {
                HWND__* r = *(int*)((nint)b + 32);
                GarvizaMessageString(0x3D7u, r, 1u, 1u, null, null, -1, null);
                return 0;
            }
            return 1;
        }
        p = *(int*)((nint)b + 32);
        GarvizaMessageString(0x32Du, p, 1u, 1u, null, null, -1, null);
        return 0;
    }

    internal static unsafe void qnn(CImportHRFileForm* b) => qnp(b);

    internal static unsafe void qno(CImportHRFileForm* b) => qnp(b);

    /// <summary>
    /// After xnr(b, 1), the control bound to ID 1 at +6152 gets 1 from xoh only when wyy is false
    /// for both +6136 and +6128.
    /// </summary>
    internal static unsafe void qnp(CImportHRFileForm* b)
    {
        xnr(b, 1);
        int e = 1;
        int l;
        if (!wyy((ATL.be*)((nint)b + 6136))) { l = e; } else { l = 0; }
        e = l;
        if (!wyy((ATL.be*)((nint)b + 6128)) && e != 0) { xoh((CWnd*)((nint)b + 6152), 1); } else { xoh((CWnd*)((nint)b + 6152), 0); }
    }

    /// <summary>
    /// Reads the first int of b as an ImportHRParams pointer and calls qnv(e, 1u) only when it is
    /// non-null.
    /// </summary>
    internal static unsafe void qnu(std.li* b)
    {
        ImportHRParams* e = *(int*)b;
        if (e != null) { qnv(e, 1u); }
    }

    /// <summary>
    /// Guarded construction of a 1720-byte object by qod. If qod throws, the block is released
    /// through ___CxxCallUnwindDelDtor with lyq.
    /// </summary>
    internal static unsafe CObject* qnx()
    {
        CInputCapitalView* b = (CInputCapitalView*)@new(1720u);
        bool l = false;
        CInputCapitalView* e;
        try
        {
            if (b != null) { e = qod(b); l = true; } else { e = null; l = true; }
        }
        finally
        {
            if (!l) { ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), b); }
        }
        return e;
    }

    internal static unsafe CRuntimeClass* qny() => vnd();

    internal static unsafe AFX_MSGMAP* InputCapitalViewGetMessageMap(CInputCapitalView* b) => qoc();

    /// <summary>
    /// b and the uint argument are not used. xmk runs only for a nonzero pGridCtrl, and the result
    /// is 0 on both paths.
    /// </summary>
    internal static unsafe int qog(CInputCapitalView* b, uint __unnamed000, int pGridCtrl)
    {
        if (pGridCtrl == 0) { return 0; }
        xmk(pGridCtrl);
        return 0;
    }

    internal static unsafe int qoh(CInputCapitalView* b, tagCREATESTRUCTW* cs) => vnk(b, cs);

    /// <summary>
    /// Empty drawing handler; nothing is painted through pDC.
    /// </summary>
    internal static unsafe void qoi(CInputCapitalView* b, CDC* pDC) { }

    internal static unsafe void qoj(CInputCapitalView* b) => BCGPPrintPreview(b, 0);

    internal static unsafe int qok(CInputCapitalView* b, CPrintInfo* pInfo) => vnp(b, pInfo);

    internal static unsafe void qol(CInputCapitalView* b, CDC* pDC, CPrintInfo* pInfo) => vnt(b, pDC, pInfo);

    internal static unsafe void qom(CInputCapitalView* b, CDC* pDC, CPrintInfo* pInfo) => vnu(b, pDC, pInfo);

    internal static unsafe void qon(CInputCapitalView* b, CDC* pDC, CPrintInfo* pInfo) => vnv(b, pDC, pInfo);

    /// <summary>
    /// ycj handles nType, cx and cy first, and qov runs only after it returns.
    /// </summary>
    internal static unsafe void InputCapitalViewOnSize(CInputCapitalView* b, uint nType, int cx, int cy)
    {
        ycj(b, nType, cx, cy);
        qov(b);
    }

    /// <summary>
    /// Returns the constant 9 whatever view is passed.
    /// </summary>
    internal static unsafe uint qpj(CInputCapitalView* b) => 9u;

    internal static unsafe void qqj(CInputCapitalView* b) => qrf(b);

    internal static unsafe void qqs(CInputCapitalView* b) => qpk(b);

    /// <summary>
    /// Flips the int at +1708: 0 becomes 1, and any nonzero value becomes 0. It then calls qqv when
    /// the new value is 1 and qqw when it is 0. Example: a stored 5 becomes 0, so qqw runs.
    /// </summary>
    internal static unsafe void qqt(CInputCapitalView* b)
    {
        int e = *(int*)((nint)b + 1708) == 0 ? 1 : 0;
        *(int*)((nint)b + 1708) = e;
        if (e != 0) { qqv(b); } else { qqw(b); }
    }

    internal static unsafe CRuntimeClass* qrn() => nil();

    internal static unsafe CRuntimeClass* qrq() => nio();

    /// <summary>
    /// Walks the linked list whose head pointer is at b+4. Each node holds its next pointer in its
    /// first int and its object at +8. The next pointer is read before the object is tested. The
    /// first object whose int at +364 equals iType is returned, so later duplicates are never
    /// reached. An empty list or no match returns null.
    /// </summary>
    internal static unsafe CInputDataObject* qrw(CInputDataList* b, uint iType)
    {
        __POSITION* e = *(int*)((nint)b + 4);
        while (e != null)
        {
            CObList.CNode* p = (CObList.CNode*)e;
            e = *(int*)e;
            CInputDataObject* l = *(int*)((nint)p + 8);
            if (*(int*)((nint)l + 364) == (int)iType) { return l; }
        }
        return null;
    }

    /// <summary>
    /// Calls qrv on b, then appends one new object per node of listToCopy, in source order. The
    /// do-while is guarded by the null check on the head, so an empty source list adds nothing.
    /// </summary>
    internal static unsafe void qry(CInputDataList* b, CInputDataList* listToCopy)
    {
        qrv(b);
        CInputDataObject* e;
        __POSITION* l = *(int*)((nint)listToCopy + 4);
        if (l != null)
        {
            do
            {
                CInputDataObject* p;
                // Each copy is a fresh 368-byte object built by qrs under the same unwind guard as
                // the other factories. If qrs throws, the block is released before the exception
                // leaves.
                CInputDataObject* r = (CInputDataObject*)@new(368u);
                bool t = false;
                try
                {
                    if (r != null) { e = qrs(r); t = true; } else { e = null; t = true; }
                }
                finally
                {
                    if (!t) { ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), r); }
                }
                CObList.CNode* s = (CObList.CNode*)l;
                l = *(int*)l;
                p = *(int*)((nint)s + 8);
                // qrx copies from the source object first. The table, the flag at +96 and the
                // string at +92 are then carried over separately.
                qrx(e, p);
                // The table is copied only when the source flag at +96 is nonzero. DataTable.Copy
                // gives the new object its own schema and rows, so later edits to one table do not
                // reach the other.
                if (*(int*)((nint)p + 96) != 0) { lyh((bo*)((nint)e + 100), lyg((bo*)((nint)p + 100)).Copy()); }
                *(int*)((nint)e + 96) = *(int*)((nint)p + 96);
                wzd((ATL.aa*)((nint)e + 92), (ATL.aa*)((nint)p + 92));
                // wzl adds the finished copy to b.
                wzl((CObList*)b, (CObject*)e);
            }
            while (l != null);
        }
    }

    internal static unsafe CRuntimeClass* quh() => nhz();

    /// <summary>
    /// Only the grid at +19056 and ID 5761 are exchanged. ID 5761 is bound both as a control and as
    /// the check value at +15576.
    /// </summary>
    internal static unsafe void InputDefCapitalSetupTabDoDataExchange(CInputDefCapitalSetupTab* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 19056));
        DDX_Control(pDX, 5761, (CWnd*)((nint)b + 15584));
        DDX_Check(pDX, 5761, (int*)((nint)b + 15576));
    }

    internal static unsafe AFX_MSGMAP* InputDefCapitalSetupTabGetMessageMap(CInputDefCapitalSetupTab* b) => quo();

    internal static unsafe CRuntimeClass* qvm() => nhz();

    /// <summary>
    /// Most IDs are bound twice, once as a control and once as a check, text or combo value, each
    /// at its own offset.
    /// </summary>
    internal static unsafe void InputDefHRSetupTabDoDataExchange(CInputDefHRSetupTab* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5948, (CWnd*)((nint)b + 46832));
        DDX_Check(pDX, 5948, (int*)((nint)b + 50304));
        DDX_Control(pDX, 5604, (CWnd*)((nint)b + 39872));
        DDX_Check(pDX, 5604, (int*)((nint)b + 43344));
        DDX_Control(pDX, 5652, (CWnd*)((nint)b + 43352));
        DDX_Check(pDX, 5652, (int*)((nint)b + 46824));
        DDX_Control(pDX, 5721, (CWnd*)((nint)b + 50312));
        DDX_Check(pDX, 5721, (int*)((nint)b + 53784));
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 53792));
        DDX_Control(pDX, 5035, (CWnd*)((nint)b + 53920));
        DDX_Control(pDX, 5347, (CWnd*)((nint)b + 54048));
        CInputDefHRSetupTab* e, l, p, r, s;
        CInputDefHRSetupTab* t = (CInputDefHRSetupTab*)((nint)b + 54304);
        // Each DDV call follows its DDX call at once, so it checks the value just exchanged. The
        // allowed ranges are 0–2 for ID 5347, 0–20 for 5348, 0–5 for 5349 and 0–3 for 5350.
        DDX_Text(pDX, 5347, (int*)t);
        DDV_MinMaxInt(pDX, *(int*)t, 0, 2);
        DDX_Control(pDX, 5709, (CWnd*)((nint)b + 54600));
        DDX_Control(pDX, 5348, (CWnd*)((nint)b + 54176));
        s = (CInputDefHRSetupTab*)((nint)b + 54308);
        DDX_Text(pDX, 5348, (int*)s);
        DDV_MinMaxInt(pDX, *(int*)s, 0, 20);
        DDX_Control(pDX, 5712, (CWnd*)((nint)b + 54776));
        DDX_Control(pDX, 5449, (CWnd*)((nint)b + 32912));
        DDX_Check(pDX, 5449, (int*)((nint)b + 36384));
        DDX_Control(pDX, 5349, (CWnd*)((nint)b + 54312));
        r = (CInputDefHRSetupTab*)((nint)b + 54440);
        DDX_Text(pDX, 5349, (int*)r);
        DDV_MinMaxInt(pDX, *(int*)r, 0, 5);
        DDX_Control(pDX, 5713, (CWnd*)((nint)b + 54952));
        DDX_Control(pDX, 5350, (CWnd*)((nint)b + 54448));
        p = (CInputDefHRSetupTab*)((nint)b + 54576);
        DDX_Text(pDX, 5350, (int*)p);
        DDV_MinMaxInt(pDX, *(int*)p, 0, 3);
        DDX_Control(pDX, 5714, (CWnd*)((nint)b + 55128));
        DDX_Check(pDX, 5450, (int*)((nint)b + 39864));
        DDX_Control(pDX, 5450, (CWnd*)((nint)b + 36392));
        DDX_Control(pDX, 5730, (CWnd*)((nint)b + 25952));
        DDX_Check(pDX, 5730, (int*)((nint)b + 29424));
        DDX_Control(pDX, 5448, (CWnd*)((nint)b + 29432));
        DDX_Check(pDX, 5448, (int*)((nint)b + 32904));
        DDX_Control(pDX, 5746, (CWnd*)((nint)b + 55304));
        DDX_Text(pDX, 5746, (int*)((nint)b + 55432));
        DDX_Control(pDX, 5761, (CWnd*)((nint)b + 55440));
        DDX_Check(pDX, 5761, (int*)((nint)b + 55436));
        DDX_Control(pDX, 5036, (CWnd*)((nint)b + 58912));
        DDX_Control(pDX, 5817, (CWnd*)((nint)b + 62384));
        DDX_Control(pDX, 5747, (CWnd*)((nint)b + 62512));
        l = (CInputDefHRSetupTab*)((nint)b + 62640);
        DDX_Text(pDX, 5817, (ATL.aa*)l);
        // IDs 5817 and 5747 are each limited to 24 characters.
        DDV_MaxChars(pDX, (ATL.aa*)l, 24);
        e = (CInputDefHRSetupTab*)((nint)b + 62644);
        DDX_Text(pDX, 5747, (ATL.aa*)e);
        DDV_MaxChars(pDX, (ATL.aa*)e, 24);
        DDX_Control(pDX, 5847, (CWnd*)((nint)b + 62648));
        DDX_Check(pDX, 5847, (int*)((nint)b + 66120));
        DDX_Control(pDX, 5317, (CWnd*)((nint)b + 66128));
        DDX_Control(pDX, 5759, (CWnd*)((nint)b + 69608));
        // ID 5759 is exchanged as a combo box string into +74368.
        DDX_CBString(pDX, 5759, (ATL.aa*)((nint)b + 74368));
        DDX_Control(pDX, 5957, (CWnd*)((nint)b + 74376));
    }

    internal static unsafe AFX_MSGMAP* InputDefHRSetupTabGetMessageMap(CInputDefHRSetupTab* b) => qvt();

    /// <summary>
    /// iWhere is not used, and the result is 0 on every path. A new 1272-byte object built by qhr
    /// is added through wzl to the list found at +2904 of the object whose pointer is stored at
    /// b+5192. Its int at +24 is set to 1, and it is then passed to qwv.
    /// </summary>
    internal static unsafe int qwy(CInputDefHRSetupTab* b, int iWhere)
    {
        CHRBenefitObject* e;
        CHRBenefitObject* l = (CHRBenefitObject*)@new(1272u);
        bool p = false;
        try
        {
            if (l != null) { e = qhr(l); p = true; } else { e = null; p = true; }
        }
        finally
        {
            if (!p) { ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), l); }
        }
        wzl(*(int*)((nint)b + 5192) + 2904, (CObject*)e);
        *(int*)((nint)e + 24) = 1;
        qwv(b, e);
        return 0;
    }

    /// <summary>
    /// Looks up item 0 through xmj on the grid at +15576. A null item gives 0.
    /// </summary>
    internal static unsafe int qxq(CInputDefHRSetupTab* b)
    {
        int e = 0;
        CGarvizaBaseGridItem* l = (CGarvizaBaseGridItem*)xmj((CBCGPGridCtrl*)((nint)b + 15576), 0);
        if (l != null)
        {
            int p;
            // The unsigned subtraction is a range test: the result is 1 only when xcc(l) lies
            // between 21 and 40 inclusive. Example: 20 - 21 wraps to 0xFFFFFFFF, which exceeds 19,
            // so the result is 0. 40 gives 19, so 1. 41 gives 20, so 0.
            if ((uint)(xcc(l) - 21) > 19u) { p = e; } else { p = 1; }
            e = p;
        }
        return e;
    }

    /// <summary>
    /// Returns 1 only when bEnable is nonzero and xmk on the grid at +15576 returns non-null. A
    /// zero bEnable returns 0 before the grid is consulted.
    /// </summary>
    internal static unsafe int qxs(CInputDefHRSetupTab* b, int bEnable)
    {
        if (bEnable == 0) { return 0; }
        int e = 0;
        int l;
        if (xmk((CBCGPGridCtrl*)((nint)b + 15576)) == null) { l = e; } else { l = 1; }
        e = l;
        return e;
    }

    /// <summary>
    /// Same test as qxs, but on the grid at +5208.
    /// </summary>
    internal static unsafe int qxu(CInputDefHRSetupTab* b, int bEnable)
    {
        if (bEnable == 0) { return 0; }
        int e = 0;
        int l;
        if (xmk((CBCGPGridCtrl*)((nint)b + 5208)) == null) { l = e; } else { l = 1; }
        e = l;
        return e;
    }

    /// <summary>
    /// The result is marshalled as a one-byte bool.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qyc(_GUID* guidOne, _GUID* guidOther)
    {
        int b;
        if (IsEqualGUID(guidOne, guidOther) == 0) { b = 0; } else { b = 1; }
        return (byte)((byte)b == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns 1 when the int at +25712 is zero, and 0 for any other value.
    /// </summary>
    internal static unsafe int qye(CInputDefinitionForm* b) => *(int*)((nint)b + 25712) == 0 ? 1 : 0;

    /// <summary>
    /// Guarded construction of a 29456-byte form by qyj, following the same unwind pattern as the
    /// other factories.
    /// </summary>
    internal static unsafe CObject* qyf()
    {
        CInputDefinitionForm* b = (CInputDefinitionForm*)@new(29456u);
        bool l = false;
        CInputDefinitionForm* e;
        try
        {
            if (b != null) { e = qyj(b); l = true; } else { e = null; l = true; }
        }
        finally
        {
            if (!l) { ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), b); }
        }
        return e;
    }

    internal static unsafe CRuntimeClass* qyg() => nby();

    /// <summary>
    /// After the base form exchange, three controls are bound: IDs 5209, 5397 and 1000.
    /// </summary>
    internal static unsafe void InputDefinitionFormDoDataExchange(CInputDefinitionForm* b, CDataExchange* pDX)
    {
        ProsperoBaseFormViewDoDataExchange(b, pDX);
        DDX_Control(pDX, 5209, (CWnd*)((nint)b + 25720));
        DDX_Control(pDX, 5397, (CWnd*)((nint)b + 29200));
        DDX_Control(pDX, 1000, (CWnd*)((nint)b + 29328));
    }

    internal static unsafe AFX_MSGMAP* InputDefinitionFormGetMessageMap(CInputDefinitionForm* b) => qyo();

    internal static unsafe uint qys(CInputDefinitionForm* b) => 9u;

    /// <summary>
    /// Runs qzm, qzn and qzp in that order, each on the same form.
    /// </summary>
    internal static unsafe void qzo(CInputDefinitionForm* b)
    {
        qzm(b);
        qzn(b);
        qzp(b);
    }

    internal static unsafe CRuntimeClass* rbu() => nhz();

    /// <summary>
    /// IDs 5206, 5207, 5208, 5234 and 5235 are bound both as controls and as text. IDs 5236 and
    /// 5045 are bound as check values and as controls. Most of these controls are the ones rce
    /// switches.
    /// </summary>
    internal static unsafe void InputDefLayoutTabDoDataExchange(CInputDefLayoutTab* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5206, (CWnd*)((nint)b + 23016));
        DDX_Control(pDX, 5207, (CWnd*)((nint)b + 26616));
        DDX_Control(pDX, 5208, (CWnd*)((nint)b + 30216));
        DDX_Text(pDX, 5208, (ATL.aa*)((nint)b + 33824));
        DDX_Text(pDX, 5206, (ATL.aa*)((nint)b + 33816));
        DDX_Text(pDX, 5207, (ATL.aa*)((nint)b + 33820));
        DDX_Text(pDX, 5380, (ATL.aa*)((nint)b + 23000));
        DDX_Text(pDX, 5379, (ATL.aa*)((nint)b + 23004));
        DDX_Text(pDX, 5382, (ATL.aa*)((nint)b + 23008));
        DDX_Control(pDX, 5277, (CWnd*)((nint)b + 12560));
        DDX_Control(pDX, 5279, (CWnd*)((nint)b + 16040));
        DDX_Control(pDX, 5358, (CWnd*)((nint)b + 19520));
        DDX_Control(pDX, 5234, (CWnd*)((nint)b + 12288));
        DDX_Control(pDX, 5235, (CWnd*)((nint)b + 12416));
        DDX_Check(pDX, 5236, (int*)((nint)b + 12544));
        DDX_Check(pDX, 5045, (int*)((nint)b + 12548));
        DDX_Text(pDX, 5234, (ATL.aa*)((nint)b + 12552));
        DDX_Text(pDX, 5235, (ATL.aa*)((nint)b + 12556));
        DDX_Control(pDX, 5236, (CWnd*)((nint)b + 5344));
        DDX_Control(pDX, 5045, (CWnd*)((nint)b + 8816));
        DDX_Control(pDX, 5461, (CWnd*)((nint)b + 5216));
    }

    internal static unsafe AFX_MSGMAP* InputDefLayoutTabGetMessageMap(CInputDefLayoutTab* b) => rcb();

    /// <summary>
    /// Stores bUnlock at +5204, then passes it through xoh to eight controls: those bound to IDs
    /// 5206, 5207, 5208, 5235, 5234, 5236, 5045 and 5461. After the first call, each later call
    /// reads the value back from +5204, which still holds bUnlock.
    /// </summary>
    internal static unsafe void rce(CInputDefLayoutTab* b, int bUnlock)
    {
        *(int*)((nint)b + 5204) = bUnlock;
        xoh((CWnd*)((nint)b + 23016), bUnlock);
        xoh((CWnd*)((nint)b + 26616), *(int*)((nint)b + 5204));
        xoh((CWnd*)((nint)b + 30216), *(int*)((nint)b + 5204));
        xoh((CWnd*)((nint)b + 12416), *(int*)((nint)b + 5204));
        xoh((CWnd*)((nint)b + 12288), *(int*)((nint)b + 5204));
        xoh((CWnd*)((nint)b + 5344), *(int*)((nint)b + 5204));
        xoh((CWnd*)((nint)b + 8816), *(int*)((nint)b + 5204));
        xoh((CWnd*)((nint)b + 5216), *(int*)((nint)b + 5204));
    }

    /// <summary>
    /// rcw and the list wrappers after it each forward their list unchanged to xgh.
    /// </summary>
    internal static unsafe void rcw(CHRBenefitList* b) => xgh(b);

    internal static unsafe void rcy(CHRMasterList* b) => xgh(b);

    internal static unsafe void rda(CCapitalTypesList* b) => xgh(b);

    internal static unsafe void rdc(CCapitalObjectList* b) => xgh(b);

    internal static unsafe void rde(CCustomSegmentList* b) => xgh(b);

    internal static unsafe void rdg(CCustomEntryValuesList* b) => xgh(b);

    internal static unsafe void rdi(CCustomEntryObjectList* b) => xgh(b);

    internal static unsafe CRuntimeClass* rdj() => nil();

    internal static unsafe void rdn(CSpreadMethodList* b) => xgh(b);

    internal static unsafe void rdo(CScreenLayoutList* b) => xgh(b);

    internal static unsafe void rdp(CScreenFormatsList* b) => xgh(b);

    internal static unsafe CRuntimeClass* rdy() => nhz();
}
