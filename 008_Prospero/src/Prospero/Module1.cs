/*
 * Reads recordset rows into lists of newly built objects, copies object lists, finds list entries
 * by a role value, and supplies data exchange, message-map, print and creation hooks for several
 * dialogs and views. Each record loader clears or prepares the target list, calls MoveFirst, then
 * for each record allocates and constructs an object, fills it from the current row, appends it
 * and calls MoveNext until IsEOF returns nonzero. List copies and lookups walk a node chain: the
 * head node is read at offset 4 of the list, each node's first word is the next node, and the
 * object pointer sits at node offset 8. Objects with a nonzero flag at offset 96 have the
 * DataTable in their slot at offset 100 duplicated with DataTable.Copy. All state is read and
 * written at fixed byte offsets, so each offset here must match the layout that the matching
 * constructor sets up.
 */
using System;
using System.Data;

namespace Prospero
{
    internal partial class Module1
    {
        /// <summary>
        /// Fills pList with one 336-byte object per record. MoveFirst runs once before the loop, and the
        /// loop keeps going while IsEOF returns 0. If IsEOF is already nonzero on entry, pList gets
        /// nothing added.
        /// </summary>
        internal static unsafe void tws(CRollupTreeRecs* self, CTreeDataList* pList, int bCopyDataTable)
        {
            MoveFirst((CProsperoData*)self);
            if (IsEOF((CProsperoData*)self) == 0)
            {
                // Each pass builds one object, lets twr fill it from the current record, appends
                // it, then calls MoveNext before the next IsEOF check. Skipping MoveNext would leave IsEOF to
                // test the same position again.
                do
                {
                    CTreeDataObject* item;
                    // @new returns raw storage of 336 bytes, and nnn constructs the object in it
                    // only when that pointer is non-null; a null allocation gives a null item
                    // without calling nnn.
                    CTreeDataObject* allocated = (CTreeDataObject*)@new(336u);
                    // constructed stays false only if nnn throws, and then the finally block
                    // passes the raw allocation and lyq to ___CxxCallUnwindDelDtor while the
                    // exception unwinds; on normal completion the finally block does nothing.
                    bool constructed = false;
                    try
                    {
                        if (allocated != null)
                        {
                            item = nnn(allocated);
                        }
                        else
                        {
                            item = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    // bCopyDataTable goes to twr unchanged for each record; this method never
                    // reads it itself.
                    twr(self, item, bCopyDataTable);
                    wzl((CObList*)pList, (CObject*)item);
                    MoveNext((CProsperoData*)self);
                }
                while (IsEOF((CProsperoData*)self) == 0);
            }
        }

        internal static unsafe CRuntimeClass* twy()
        {
            return nhz();
        }

        /// <summary>
        /// Each DDX_Control pairs a control ID with a wrapper, and the matching DDX_Text member for
        /// that ID sits 3576 bytes after the wrapper (8768 - 5192 = 3576, and 12352 - 8776 is also
        /// 3576), so a change in the wrapper size moves every later offset. The direction of each
        /// transfer follows pDX.
        /// </summary>
        internal static unsafe void RoundingAdjustmentsDoDataExchange(CRoundingAdjustments* self, CDataExchange* pDX)
        {
            DDX_Control(pDX, 5344, (CWnd*)((nint)self + 5192));
            DDX_Text(pDX, 5344, (ATL.aa*)((nint)self + 8768));
            DDX_Control(pDX, 5353, (CWnd*)((nint)self + 8776));
            DDX_Text(pDX, 5353, (ATL.aa*)((nint)self + 12352));
            DDX_Control(pDX, 5354, (CWnd*)((nint)self + 12360));
            DDX_Text(pDX, 5354, (ATL.aa*)((nint)self + 15936));
            DDX_Control(pDX, 5356, (CWnd*)((nint)self + 15944));
            DDX_Text(pDX, 5356, (ATL.aa*)((nint)self + 19520));
            // The check state of 5606 goes into the int at 19528, which is a separate field from
            // the int at 19524 that txj through txn set.
            DDX_Check(pDX, 5606, (int*)((nint)self + 19528));
            DDX_Control(pDX, 5606, (CWnd*)((nint)self + 19536));
        }

        internal static unsafe AFX_MSGMAP* RoundingAdjustmentsGetMessageMap(CRoundingAdjustments* self)
        {
            return txf();
        }

        /// <summary>
        /// xnr runs with 1 before xnq, the same order ucr uses; here xnq runs whatever xnr does,
        /// while in ucr it depends on a comparison.
        /// </summary>
        internal static unsafe void txh(CRoundingAdjustments* self)
        {
            xnr((CWnd*)self, 1);
            xnq((CBCGPDialog*)self);
        }

        internal static unsafe void txi(CRoundingAdjustments* self)
        {
            xnp((CBCGPDialog*)self);
        }

        /// <summary>
        /// txj, txk, txl, txm and txn each store 1 in the int at 19524 and do nothing else, so any
        /// one of them leaves the same marker set.
        /// </summary>
        internal static unsafe void txj(CRoundingAdjustments* self)
        {
            *(int*)((nint)self + 19524) = 1;
        }

        internal static unsafe void txk(CRoundingAdjustments* self)
        {
            *(int*)((nint)self + 19524) = 1;
        }

        internal static unsafe void txl(CRoundingAdjustments* self)
        {
            *(int*)((nint)self + 19524) = 1;
        }

        internal static unsafe void txm(CRoundingAdjustments* self)
        {
            *(int*)((nint)self + 19524) = 1;
        }

        internal static unsafe void txn(CRoundingAdjustments* self)
        {
            *(int*)((nint)self + 19524) = 1;
        }

        internal static unsafe CRuntimeClass* txo()
        {
            return nhz();
        }

        internal static unsafe void RuntimeDrillOrderDoDataExchange(CRuntimeDrillOrder* self, CDataExchange* pDX)
        {
            DDX_Control(pDX, 5034, (CWnd*)((nint)self + 5192));
        }

        internal static unsafe AFX_MSGMAP* RuntimeDrillOrderGetMessageMap(CRuntimeDrillOrder* self)
        {
            return txv();
        }

        /// <summary>
        /// txz runs on the dialog before xnq; keep that order if more steps are added.
        /// </summary>
        internal static unsafe void tya(CRuntimeDrillOrder* self)
        {
            txz(self);
            xnq((CBCGPDialog*)self);
        }

        internal static unsafe CRuntimeClass* tyd()
        {
            return nil();
        }

        internal static unsafe CRuntimeClass* tyf()
        {
            return nio();
        }

        internal static unsafe void tyj(CScreenLayoutObject* self)
        {
            lyc((CProsperoBaseObject*)self);
        }

        internal static unsafe void tyk(CScreenLayoutObject* self)
        {
        }

        /// <summary>
        /// Empties self with tyl, then appends a new 252-byte copy of each object in listToCopy, in
        /// source order. Int fields are copied by value, and the fields at 12, 16 and 92 go through
        /// wzd. The flag at 96 is copied in every case, but the table at 100 is duplicated only
        /// when the source flag is nonzero; when it is 0, the copy keeps whatever tyh left in that
        /// slot.
        /// </summary>
        internal static unsafe void tym(CScreenLayoutList* self, CScreenLayoutList* listToCopy)
        {
            tyl(self);
            CScreenLayoutObject* copy;
            CScreenLayoutObject* source;
            // A null head means listToCopy is empty, and self is left empty after tyl.
            __POSITION* position = (__POSITION*)*(int*)((nint)listToCopy + 4);
            if (position != null)
            {
                do
                {
                    CScreenLayoutObject* allocated;
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return;
                    }
                    // The loop moves to the next node before it reads the payload at node offset
                    // 8, so the do-while condition tests the node that follows.
                    position = (__POSITION*)*(int*)position;
                    source = (CScreenLayoutObject*)*(int*)((nint)node + 8);
                    allocated = (CScreenLayoutObject*)@new(252u);
                    bool constructed = false;
                    try
                    {
                        if (allocated != null)
                        {
                            copy = tyh(allocated);
                        }
                        else
                        {
                            copy = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    *(int*)((nint)copy + 20) = *(int*)((nint)source + 20);
                    *(int*)((nint)copy + 28) = *(int*)((nint)source + 28);
                    *(int*)((nint)copy + 24) = *(int*)((nint)source + 24);
                    *(int*)((nint)copy + 8) = *(int*)((nint)source + 8);
                    wzd((ATL.aa*)((nint)copy + 12), (ATL.aa*)((nint)source + 12));
                    *(int*)((nint)copy + 212) = *(int*)((nint)source + 212);
                    *(int*)((nint)copy + 216) = *(int*)((nint)source + 216);
                    *(int*)((nint)copy + 220) = *(int*)((nint)source + 220);
                    *(int*)((nint)copy + 224) = *(int*)((nint)source + 224);
                    *(int*)((nint)copy + 228) = *(int*)((nint)source + 228);
                    *(int*)((nint)copy + 232) = *(int*)((nint)source + 232);
                    *(int*)((nint)copy + 236) = *(int*)((nint)source + 236);
                    wzd((ATL.aa*)((nint)copy + 16), (ATL.aa*)((nint)source + 16));
                    *(int*)((nint)copy + 240) = *(int*)((nint)source + 240);
                    *(int*)((nint)copy + 244) = *(int*)((nint)source + 244);
                    *(int*)((nint)copy + 248) = *(int*)((nint)source + 248);
                    // DataTable.Copy copies both the structure and the rows, so the copy gets its
                    // own table and edits to one list's table do not reach the other.
                    if (*(int*)((nint)source + 96) != 0)
                    {
                        lyh((bo*)((nint)copy + 100), lyg((bo*)((nint)source + 100)).Copy());
                    }
                    *(int*)((nint)copy + 96) = *(int*)((nint)source + 96);
                    wzd((ATL.aa*)((nint)copy + 92), (ATL.aa*)((nint)source + 92));
                    wzl((CObList*)self, (CObject*)copy);
                }
                while (position != null);
            }
        }

        /// <summary>
        /// Scans from the head for the first object whose int at offset 244 equals iRole. An empty
        /// list or a list with no match returns null, and with duplicate roles only the earliest
        /// match is returned.
        /// </summary>
        internal static unsafe CScreenLayoutObject* tyn(CScreenLayoutList* self, int iRole)
        {
            __POSITION* position = (__POSITION*)*(int*)((nint)self + 4);
            if (position != null)
            {
                CScreenLayoutObject* item;
                while (true)
                {
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return null;
                    }
                    position = (__POSITION*)*(int*)position;
                    item = (CScreenLayoutObject*)*(int*)((nint)node + 8);
                    // On a mismatch the loop goes on while another node exists; a mismatch at the
                    // last node returns null instead of item.
                    if (*(int*)((nint)item + 244) != iRole)
                    {
                        if (position != null)
                        {
                            continue;
                        }
                        return null;
                    }
                    break;
                }
                return item;
            }
            return null;
        }

        internal static unsafe CRuntimeClass* tyo()
        {
            return nil();
        }

        internal static unsafe CRuntimeClass* tyq()
        {
            return nio();
        }

        internal static unsafe void tyu(CScreenFormatsObject* self)
        {
            lyc((CProsperoBaseObject*)self);
        }

        internal static unsafe void tyv(CScreenFormatsObject* self)
        {
        }

        /// <summary>
        /// Uses the same scheme as tym for 244-byte objects built by tys. Besides the shared header
        /// ints and the three wzd fields, it copies only the ints at 212, 216, 220, 228 and 236.
        /// </summary>
        internal static unsafe void tyx(CScreenFormatsList* self, CScreenFormatsList* listToCopy)
        {
            tyw(self);
            CScreenFormatsObject* copy;
            CScreenFormatsObject* source;
            __POSITION* position = (__POSITION*)*(int*)((nint)listToCopy + 4);
            if (position != null)
            {
                do
                {
                    CScreenFormatsObject* allocated;
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return;
                    }
                    position = (__POSITION*)*(int*)position;
                    source = (CScreenFormatsObject*)*(int*)((nint)node + 8);
                    allocated = (CScreenFormatsObject*)@new(244u);
                    bool constructed = false;
                    try
                    {
                        if (allocated != null)
                        {
                            copy = tys(allocated);
                        }
                        else
                        {
                            copy = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    *(int*)((nint)copy + 20) = *(int*)((nint)source + 20);
                    *(int*)((nint)copy + 28) = *(int*)((nint)source + 28);
                    *(int*)((nint)copy + 24) = *(int*)((nint)source + 24);
                    *(int*)((nint)copy + 8) = *(int*)((nint)source + 8);
                    wzd((ATL.aa*)((nint)copy + 12), (ATL.aa*)((nint)source + 12));
                    *(int*)((nint)copy + 220) = *(int*)((nint)source + 220);
                    *(int*)((nint)copy + 228) = *(int*)((nint)source + 228);
                    *(int*)((nint)copy + 236) = *(int*)((nint)source + 236);
                    wzd((ATL.aa*)((nint)copy + 16), (ATL.aa*)((nint)source + 16));
                    *(int*)((nint)copy + 212) = *(int*)((nint)source + 212);
                    *(int*)((nint)copy + 216) = *(int*)((nint)source + 216);
                    // As in tym, the table is duplicated only for a nonzero source flag, and the
                    // flag at 96 is then copied in every case.
                    if (*(int*)((nint)source + 96) != 0)
                    {
                        lyh((bo*)((nint)copy + 100), lyg((bo*)((nint)source + 100)).Copy());
                    }
                    *(int*)((nint)copy + 96) = *(int*)((nint)source + 96);
                    wzd((ATL.aa*)((nint)copy + 92), (ATL.aa*)((nint)source + 92));
                    wzl((CObList*)self, (CObject*)copy);
                }
                while (position != null);
            }
        }

        /// <summary>
        /// Uses the same first-match search as tyn, but compares iRole with the int at offset 8
        /// instead of offset 244.
        /// </summary>
        internal static unsafe CScreenFormatsObject* tyy(CScreenFormatsList* self, int iRole)
        {
            __POSITION* position = (__POSITION*)*(int*)((nint)self + 4);
            if (position != null)
            {
                CScreenFormatsObject* item;
                while (true)
                {
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return null;
                    }
                    position = (__POSITION*)*(int*)position;
                    item = (CScreenFormatsObject*)*(int*)((nint)node + 8);
                    if (*(int*)((nint)item + 8) != iRole)
                    {
                        if (position != null)
                        {
                            continue;
                        }
                        return null;
                    }
                    break;
                }
                return item;
            }
            return null;
        }

        internal static unsafe AFX_MSGMAP* SegmentBarPaneGetMessageMap(CSegmentBarPane* self)
        {
            return tzd();
        }

        internal static unsafe CObject* tzi()
        {
            CSegmentMasterView* allocated = (CSegmentMasterView*)@new(344u);
            bool constructed = false;
            CSegmentMasterView* view;
            try
            {
                if (allocated != null)
                {
                    view = tzo(allocated);
                }
                else
                {
                    view = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                }
            }
            return (CObject*)view;
        }

        internal static unsafe CRuntimeClass* tzj()
        {
            return vnd();
        }

        internal static unsafe AFX_MSGMAP* SegmentMasterViewGetMessageMap(CSegmentMasterView* self)
        {
            return tzn();
        }

        /// <summary>
        /// tzr through tzu pass their printing arguments unchanged to vnp, vnt, vnu and vnv on the
        /// base view, and tzr returns the result of vnp as is.
        /// </summary>
        internal static unsafe int tzr(CSegmentMasterView* self, CPrintInfo* pInfo)
        {
            return vnp((CProsperoView*)self, pInfo);
        }

        internal static unsafe void tzs(CSegmentMasterView* self, CDC* pDC, CPrintInfo* pInfo)
        {
            vnt((CProsperoView*)self, pDC, pInfo);
        }

        internal static unsafe void tzt(CSegmentMasterView* self, CDC* pDC, CPrintInfo* pInfo)
        {
            vnu((CProsperoView*)self, pDC, pInfo);
        }

        internal static unsafe void tzu(CSegmentMasterView* self, CDC* pDC, CPrintInfo* pInfo)
        {
            vnv((CProsperoView*)self, pDC, pInfo);
        }

        /// <summary>
        /// The body is empty, so update notifications from other views cause no work here.
        /// </summary>
        internal static unsafe void SegmentMasterViewOnUpdate(CSegmentMasterView* self, CView* pSender, int lHint, CObject* pHint)
        {
        }

        /// <summary>
        /// Runs uae, ignores both wParam and lParam, and always returns 0.
        /// </summary>
        internal static unsafe int uaj(CSegmentMasterView* self, uint wParam, int lParam)
        {
            uae(self);
            return 0;
        }

        /// <summary>
        /// Passes only lParam to uac; wParam is ignored and the result is always 0.
        /// </summary>
        internal static unsafe int uak(CSegmentMasterView* self, uint wParam, int lParam)
        {
            uac(self, lParam);
            return 0;
        }

        /// <summary>
        /// Returns the constant 3 whatever the state of the view.
        /// </summary>
        internal static unsafe uint uam(CSegmentMasterView* self)
        {
            return 3u;
        }

        /// <summary>
        /// Passes the int stored at offset 184 of the view to moh.
        /// </summary>
        internal static unsafe void uan(CSegmentMasterView* self)
        {
            moh(*(int*)((nint)self + 184));
        }

        /// <summary>
        /// With a null pList the method returns at once without calling MoveFirst, so the recordset
        /// position stays as it was. With a non-null pList, nfh runs on the list before any record
        /// is read.
        /// </summary>
        internal static unsafe void ubc(CSegmentDefinitionRecs* self, CAccountTypeList* pList)
        {
            if (pList != null)
            {
                nfh(pList);
                MoveFirst((CProsperoData*)self);
                if (IsEOF((CProsperoData*)self) == 0)
                {
                    do
                    {
                        CAccountTypeObject* item;
                        // Each record becomes a 216-byte object that ubd fills before it is
                        // appended. The loop ends when IsEOF returns nonzero.
                        CAccountTypeObject* allocated = (CAccountTypeObject*)@new(216u);
                        bool constructed = false;
                        try
                        {
                            if (allocated != null)
                            {
                                item = nfc(allocated);
                            }
                            else
                            {
                                item = null;
                            }
                            constructed = true;
                        }
                        finally
                        {
                            if (!constructed)
                            {
                                ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                            }
                        }
                        // ubd must read the current row before MoveNext moves the recordset to the
                        // next one.
                        ubd(self, item);
                        wzl((CObList*)pList, (CObject*)item);
                        MoveNext((CProsperoData*)self);
                    }
                    while (IsEOF((CProsperoData*)self) == 0);
                }
            }
        }

        /// <summary>
        /// Loads each record into a 252-byte object and counts the objects whose int at offset 216
        /// is nonzero after ubf fills them. The count is stored at offset 36 of pList even for an
        /// empty recordset, where it is 0. For example, three records with values 1, 0 and 5 at
        /// offset 216 give a count of 2.
        /// </summary>
        internal static unsafe void ubh(CSegmentDefinitionRecs* self, CSegmentDefinitionObjectList* pList)
        {
            nfq(pList);
            MoveFirst((CProsperoData*)self);
            CSegmentDefinitionObject* item;
            CSegmentDefinitionObject* allocated;
            int flaggedCount = 0;
            if (IsEOF((CProsperoData*)self) == 0)
            {
                do
                {
                    allocated = (CSegmentDefinitionObject*)@new(252u);
                    bool constructed = false;
                    try
                    {
                        if (allocated != null)
                        {
                            item = nfk(allocated);
                        }
                        else
                        {
                            item = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    ubf(self, item);
                    if (*(int*)((nint)item + 216) != 0)
                    {
                        flaggedCount = flaggedCount + 1;
                    }
                    wzl((CObList*)pList, (CObject*)item);
                    MoveNext((CProsperoData*)self);
                }
                while (IsEOF((CProsperoData*)self) == 0);
            }
            *(int*)((nint)pList + 36) = flaggedCount;
        }

        /// <summary>
        /// Follows the same record-loading pattern: ngl runs on the list first, then ubm fills one
        /// 236-byte object per record before it is appended.
        /// </summary>
        internal static unsafe void ubo(CSegmentMasterRecs* self, CSegmentItemObjectList* pList)
        {
            ngl(pList);
            MoveFirst((CProsperoData*)self);
            if (IsEOF((CProsperoData*)self) == 0)
            {
                do
                {
                    CSegmentItemObject* item;
                    CSegmentItemObject* allocated = (CSegmentItemObject*)@new(236u);
                    bool constructed = false;
                    try
                    {
                        if (allocated != null)
                        {
                            item = ngf(allocated);
                        }
                        else
                        {
                            item = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    ubm(self, item);
                    wzl((CObList*)pList, (CObject*)item);
                    MoveNext((CProsperoData*)self);
                }
                while (IsEOF((CProsperoData*)self) == 0);
            }
        }

        internal static unsafe CRuntimeClass* ubz()
        {
            return nhz();
        }

        /// <summary>
        /// The text values for 5083 and 5029 sit 4 bytes apart at 5192 and 5196, ahead of the two
        /// control wrappers at 5200 and 8776, which are 3576 bytes apart.
        /// </summary>
        internal static unsafe void SetPasswordDlgDoDataExchange(CSetPasswordDlg* self, CDataExchange* pDX)
        {
            DDX_Text(pDX, 5083, (ATL.aa*)((nint)self + 5192));
            DDX_Text(pDX, 5029, (ATL.aa*)((nint)self + 5196));
            DDX_Control(pDX, 5083, (CWnd*)((nint)self + 5200));
            DDX_Control(pDX, 5029, (CWnd*)((nint)self + 8776));
        }

        internal static unsafe AFX_MSGMAP* SetPasswordDlgGetMessageMap(CSetPasswordDlg* self)
        {
            return ucg();
        }

        internal static unsafe CRuntimeClass* ucj()
        {
            return nhz();
        }

        internal static unsafe void SetPasswordEntryDlgDoDataExchange(CSetPasswordEntryDlg* self, CDataExchange* pDX)
        {
            DDX_Control(pDX, 5056, (CWnd*)((nint)self + 5184));
            DDX_Text(pDX, 5056, (ATL.aa*)((nint)self + 8760));
        }

        internal static unsafe AFX_MSGMAP* SetPasswordEntryDlgGetMessageMap(CSetPasswordEntryDlg* self)
        {
            return ucq();
        }

        /// <summary>
        /// Calls xnr with 1, then compares the text at 8760 with the value wze produces from the
        /// member at 8764. A zero result from wyx lets xnq run. Any other result shows message 641
        /// and passes the control at 5184 to xcx instead.
        /// </summary>
        internal static unsafe void ucr(CSetPasswordEntryDlg* self)
        {
            xnr((CWnd*)self, 1);
            if (wyx((ATL.aa*)((nint)self + 8760), wze((ATL.be*)((nint)self + 8764))) == 0)
            {
                xnq((CBCGPDialog*)self);
            }
            else
            {
                HWND__* hwnd;
                if (self == null)
                {
                    hwnd = null;
                }
                else
                {
                    // The window handle is read from offset 32 of the dialog; a null self gives
                    // the message a null owner.
                    hwnd = (HWND__*)*(int*)((nint)self + 32);
                }
                ProsperoMessageString(641u, hwnd, 1u, 1u, 0, 0, -1, 0);
                xcx((CWnd*)((nint)self + 5184));
            }
        }

        /// <summary>
        /// ucu, ucv, ucw and ucx each call xbo with 0 on three of the child windows at 5736, 16104,
        /// 26472 and 36840, then call it with 5 on the remaining one. ucu picks 5736, ucv 16104,
        /// ucw 26472 and ucx 36840, and the call with 5 always comes last.
        /// </summary>
        internal static unsafe void ucu(CDetailView* self)
        {
            xbo((CWnd*)((nint)self + 16104), 0);
            xbo((CWnd*)((nint)self + 26472), 0);
            xbo((CWnd*)((nint)self + 36840), 0);
            xbo((CWnd*)((nint)self + 5736), 5);
        }

        internal static unsafe void ucv(CDetailView* self)
        {
            xbo((CWnd*)((nint)self + 26472), 0);
            xbo((CWnd*)((nint)self + 36840), 0);
            xbo((CWnd*)((nint)self + 5736), 0);
            xbo((CWnd*)((nint)self + 16104), 5);
        }

        internal static unsafe void ucw(CDetailView* self)
        {
            xbo((CWnd*)((nint)self + 16104), 0);
            xbo((CWnd*)((nint)self + 36840), 0);
            xbo((CWnd*)((nint)self + 5736), 0);
            xbo((CWnd*)((nint)self + 26472), 5);
        }

        internal static unsafe void ucx(CDetailView* self)
        {
            xbo((CWnd*)((nint)self + 16104), 0);
            xbo((CWnd*)((nint)self + 26472), 0);
            xbo((CWnd*)((nint)self + 5736), 0);
            xbo((CWnd*)((nint)self + 36840), 5);
        }

        internal static unsafe CObject* ucy()
        {
            CDetailView* allocated = (CDetailView*)@new(47216u);
            bool constructed = false;
            CDetailView* view;
            try
            {
                if (allocated != null)
                {
                    view = udf(allocated);
                }
                else
                {
                    view = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                }
            }
            return (CObject*)view;
        }

        internal static unsafe CRuntimeClass* ucz()
        {
            return xsm();
        }

        /// <summary>
        /// The three control wrappers at 2000, 2128 and 2256 are 128 bytes apart, and 5138 also
        /// moves its check state into the int at 5728.
        /// </summary>
        internal static unsafe void DetailViewDoDataExchange(CDetailView* self, CDataExchange* pDX)
        {
            DDX_Control(pDX, 5034, (CWnd*)((nint)self + 2000));
            DDX_Control(pDX, 5035, (CWnd*)((nint)self + 2128));
            DDX_Control(pDX, 5138, (CWnd*)((nint)self + 2256));
            DDX_Check(pDX, 5138, (int*)((nint)self + 5728));
        }

        internal static unsafe AFX_MSGMAP* DetailViewGetMessageMap(CDetailView* self)
        {
            return ude();
        }

        /// <summary>
        /// Passes cs to xrj on the CView base and returns its result unchanged.
        /// </summary>
        internal static unsafe int udi(CDetailView* self, tagCREATESTRUCTW* cs)
        {
            return xrj((CView*)self, cs);
        }

        /// <summary>
        /// The drawing hook has an empty body, so this method paints nothing.
        /// </summary>
        internal static unsafe void udj(CDetailView* self, CDC* pDC)
        {
        }

        /// <summary>
        /// Calls BCGPPrintPreview on the view with 0 as its second argument.
        /// </summary>
        internal static unsafe void udk(CDetailView* self)
        {
            BCGPPrintPreview((CView*)self, 0);
        }

        /// <summary>
        /// udl through udo pass their print arguments unchanged to yhx, xsh, xsg and xsf on the
        /// CView base.
        /// </summary>
        internal static unsafe int udl(CDetailView* self, CPrintInfo* pInfo)
        {
            return yhx((CView*)self, pInfo);
        }

        internal static unsafe void udm(CDetailView* self, CDC* pDC, CPrintInfo* pInfo)
        {
            xsh((CView*)self, pDC, pInfo);
        }

        internal static unsafe void udn(CDetailView* self, CDC* pDC, CPrintInfo* pInfo)
        {
            xsg((CView*)self, pDC, pInfo);
        }

        internal static unsafe void udo(CDetailView* self, CDC* pDC, CPrintInfo* pInfo)
        {
            xsf((CView*)self, pDC, pInfo);
        }

        /// <summary>
        /// The body is empty, so a context-menu request causes no work here.
        /// </summary>
        internal static unsafe void DetailViewOnContextMenu(CDetailView* self, CWnd* pWnd, CPoint point)
        {
        }

        internal static unsafe CRuntimeClass* ued()
        {
            return nil();
        }

        internal static unsafe CRuntimeClass* uef()
        {
            return nio();
        }

        internal static unsafe CRuntimeClass* ueh()
        {
            return nil();
        }

        internal static unsafe CRuntimeClass* uej()
        {
            return nio();
        }

        /// <summary>
        /// Copies the listed fields from pCopyFrom into self in place, and a null pCopyFrom leaves
        /// self unchanged. Ints are copied by value, and the other fields go through wzd. The table
        /// at 100 is duplicated only when the source flag at 96 is nonzero; with a flag of 0, self
        /// keeps its current slot and its flag becomes 0. The lists at 272 and 324 that uer works
        /// on are not touched.
        /// </summary>
        internal static unsafe void ueo(CEntitiesObject* self, CEntitiesObject* pCopyFrom)
        {
            if (pCopyFrom != null)
            {
                *(int*)((nint)self + 20) = *(int*)((nint)pCopyFrom + 20);
                *(int*)((nint)self + 28) = *(int*)((nint)pCopyFrom + 28);
                *(int*)((nint)self + 24) = *(int*)((nint)pCopyFrom + 24);
                *(int*)((nint)self + 8) = *(int*)((nint)pCopyFrom + 8);
                wzd((ATL.aa*)((nint)self + 4), (ATL.aa*)((nint)pCopyFrom + 4));
                wzd((ATL.aa*)((nint)self + 88), (ATL.aa*)((nint)pCopyFrom + 88));
                wzd((ATL.aa*)((nint)self + 12), (ATL.aa*)((nint)pCopyFrom + 12));
                wzd((ATL.aa*)((nint)self + 224), (ATL.aa*)((nint)pCopyFrom + 224));
                wzd((ATL.aa*)((nint)self + 212), (ATL.aa*)((nint)pCopyFrom + 212));
                *(int*)((nint)self + 216) = *(int*)((nint)pCopyFrom + 216);
                *(int*)((nint)self + 220) = *(int*)((nint)pCopyFrom + 220);
                if (*(int*)((nint)pCopyFrom + 96) != 0)
                {
                    lyh((bo*)((nint)self + 100), lyg((bo*)((nint)pCopyFrom + 100)).Copy());
                }
                *(int*)((nint)self + 96) = *(int*)((nint)pCopyFrom + 96);
                wzd((ATL.aa*)((nint)self + 92), (ATL.aa*)((nint)pCopyFrom + 92));
                *(int*)((nint)self + 228) = *(int*)((nint)pCopyFrom + 228);
                *(int*)((nint)self + 232) = *(int*)((nint)pCopyFrom + 232);
                wzd((ATL.aa*)((nint)self + 240), (ATL.aa*)((nint)pCopyFrom + 240));
                *(int*)((nint)self + 260) = *(int*)((nint)pCopyFrom + 260);
                *(int*)((nint)self + 264) = *(int*)((nint)pCopyFrom + 264);
                *(int*)((nint)self + 256) = *(int*)((nint)pCopyFrom + 256);
                *(int*)((nint)self + 244) = *(int*)((nint)pCopyFrom + 244);
                *(int*)((nint)self + 252) = *(int*)((nint)pCopyFrom + 252);
                wzd((ATL.aa*)((nint)self + 248), (ATL.aa*)((nint)pCopyFrom + 248));
                *(int*)((nint)self + 268) = *(int*)((nint)pCopyFrom + 268);
                wzd((ATL.aa*)((nint)self + 308), (ATL.aa*)((nint)pCopyFrom + 308));
                wzd((ATL.aa*)((nint)self + 312), (ATL.aa*)((nint)pCopyFrom + 312));
                wzd((ATL.aa*)((nint)self + 316), (ATL.aa*)((nint)pCopyFrom + 316));
                wzd((ATL.aa*)((nint)self + 320), (ATL.aa*)((nint)pCopyFrom + 320));
            }
        }

        /// <summary>
        /// Calls wth on the embedded list at 324 first, then uey on the one at 272.
        /// </summary>
        internal static unsafe void uer(CEntitiesObject* self)
        {
            wth((CUserList*)((nint)self + 324));
            uey((CEntityGLList*)((nint)self + 272));
        }

        /// <summary>
        /// Puts a new DataTable named Entities in the slot at 100, defines 21 columns, adds a
        /// single row, and sets the flag at 96 to 1. Because of that flag, ueo, and the list copies
        /// that use it, will duplicate this table.
        /// </summary>
        internal static unsafe void ues(CEntitiesObject* self)
        {
            CEntitiesObject* tableSlot = (CEntitiesObject*)((nint)self + 100);
            lyh((bo*)tableSlot, new System.Data.DataTable("Entities"));
            System.Data.DataColumn glEntityCodeColumn;
            System.Data.DataColumn lockMessageColumn;
            System.Data.DataColumn glLinkCommentColumn;
            System.Data.DataColumn glLinkLabelColumn;
            System.Data.DataColumn messageColumn;
            System.Data.DataColumn licenseKeyColumn;
            System.Data.DataColumn currencyDefaultColumn;
            System.Data.DataColumn useCompanyColumn;
            System.Data.DataColumn customSeparatorColumn;
            System.Data.DataColumn currentTreeScenarioIdColumn;
            System.Data.DataColumn defaultBgFileNameColumn;
            System.Data.DataColumn lockedColumn;
            System.Data.DataColumn glLinkIdColumn;
            System.Data.DataColumn isGlLinkedColumn;
            System.Data.DataColumn statusColumn;
            System.Data.DataColumn adminRoleColumn;
            System.Data.DataColumn entityCodeColumn;
            System.Data.DataColumn disabledColumn;
            System.Data.DataColumn readOnlyColumn;
            System.Data.DataColumn nameColumn;
            System.Data.DataColumn entityIdColumn = new System.Data.DataColumn();
            // System.Type.GetType resolves each column type from its full name. entity_id is the
            // only Unique column, so Rows.Add rejects a second row with the same id.
            entityIdColumn.DataType = System.Type.GetType("System.Int32");
            entityIdColumn.ColumnName = "entity_id";
            entityIdColumn.ReadOnly = false;
            entityIdColumn.Unique = true;
            lyg((bo*)tableSlot).Columns.Add(entityIdColumn);
            nameColumn = new System.Data.DataColumn();
            nameColumn.DataType = System.Type.GetType("System.String");
            nameColumn.ColumnName = "name";
            nameColumn.ReadOnly = false;
            nameColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(nameColumn);
            licenseKeyColumn = new System.Data.DataColumn();
            licenseKeyColumn.DataType = System.Type.GetType("System.String");
            licenseKeyColumn.ColumnName = "license_key";
            licenseKeyColumn.ReadOnly = false;
            licenseKeyColumn.Unique = false;
            // AllowDBNull is true by default for a DataColumn, so the columns that leave out this
            // line also accept DBNull.
            licenseKeyColumn.AllowDBNull = true;
            lyg((bo*)tableSlot).Columns.Add(licenseKeyColumn);
            readOnlyColumn = new System.Data.DataColumn();
            readOnlyColumn.DataType = System.Type.GetType("System.Int16");
            readOnlyColumn.ColumnName = "readonly";
            readOnlyColumn.ReadOnly = false;
            readOnlyColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(readOnlyColumn);
            disabledColumn = new System.Data.DataColumn();
            disabledColumn.DataType = System.Type.GetType("System.Int16");
            disabledColumn.ColumnName = "disabled";
            disabledColumn.ReadOnly = false;
            disabledColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(disabledColumn);
            messageColumn = new System.Data.DataColumn();
            messageColumn.DataType = System.Type.GetType("System.String");
            messageColumn.ColumnName = "message";
            messageColumn.ReadOnly = false;
            messageColumn.Unique = false;
            messageColumn.AllowDBNull = true;
            lyg((bo*)tableSlot).Columns.Add(messageColumn);
            entityCodeColumn = new System.Data.DataColumn();
            entityCodeColumn.DataType = System.Type.GetType("System.String");
            entityCodeColumn.ColumnName = "entity_code";
            entityCodeColumn.ReadOnly = false;
            entityCodeColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(entityCodeColumn);
            adminRoleColumn = new System.Data.DataColumn();
            adminRoleColumn.DataType = System.Type.GetType("System.Int32");
            adminRoleColumn.ColumnName = "admin_role";
            adminRoleColumn.ReadOnly = false;
            adminRoleColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(adminRoleColumn);
            statusColumn = new System.Data.DataColumn();
            statusColumn.DataType = System.Type.GetType("System.Int32");
            statusColumn.ColumnName = "status";
            statusColumn.ReadOnly = false;
            statusColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(statusColumn);
            isGlLinkedColumn = new System.Data.DataColumn();
            isGlLinkedColumn.DataType = System.Type.GetType("System.Int16");
            isGlLinkedColumn.ColumnName = "is_gl_linked";
            isGlLinkedColumn.ReadOnly = false;
            isGlLinkedColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(isGlLinkedColumn);
            glLinkIdColumn = new System.Data.DataColumn();
            glLinkIdColumn.DataType = System.Type.GetType("System.Int32");
            glLinkIdColumn.ColumnName = "gl_link_id";
            glLinkIdColumn.ReadOnly = false;
            glLinkIdColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(glLinkIdColumn);
            glLinkLabelColumn = new System.Data.DataColumn();
            glLinkLabelColumn.DataType = System.Type.GetType("System.String");
            glLinkLabelColumn.ColumnName = "gl_link_label";
            glLinkLabelColumn.ReadOnly = false;
            glLinkLabelColumn.Unique = false;
            glLinkLabelColumn.AllowDBNull = true;
            lyg((bo*)tableSlot).Columns.Add(glLinkLabelColumn);
            glLinkCommentColumn = new System.Data.DataColumn();
            glLinkCommentColumn.DataType = System.Type.GetType("System.String");
            glLinkCommentColumn.ColumnName = "gl_link_comment";
            glLinkCommentColumn.ReadOnly = false;
            glLinkCommentColumn.Unique = false;
            glLinkCommentColumn.AllowDBNull = true;
            lyg((bo*)tableSlot).Columns.Add(glLinkCommentColumn);
            lockedColumn = new System.Data.DataColumn();
            lockedColumn.DataType = System.Type.GetType("System.Int16");
            lockedColumn.ColumnName = "locked";
            lockedColumn.ReadOnly = false;
            lockedColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(lockedColumn);
            lockMessageColumn = new System.Data.DataColumn();
            lockMessageColumn.DataType = System.Type.GetType("System.String");
            lockMessageColumn.ColumnName = "lock_message";
            lockMessageColumn.ReadOnly = false;
            lockMessageColumn.Unique = false;
            lockMessageColumn.AllowDBNull = true;
            lyg((bo*)tableSlot).Columns.Add(lockMessageColumn);
            defaultBgFileNameColumn = new System.Data.DataColumn();
            defaultBgFileNameColumn.DataType = System.Type.GetType("System.String");
            defaultBgFileNameColumn.ColumnName = "default_bgfile_name";
            defaultBgFileNameColumn.ReadOnly = false;
            defaultBgFileNameColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(defaultBgFileNameColumn);
            currentTreeScenarioIdColumn = new System.Data.DataColumn();
            currentTreeScenarioIdColumn.DataType = System.Type.GetType("System.Int32");
            currentTreeScenarioIdColumn.ColumnName = "current_tree_scenario_id";
            currentTreeScenarioIdColumn.ReadOnly = false;
            currentTreeScenarioIdColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(currentTreeScenarioIdColumn);
            glEntityCodeColumn = new System.Data.DataColumn();
            glEntityCodeColumn.DataType = System.Type.GetType("System.String");
            glEntityCodeColumn.ColumnName = "gl_entity_code";
            glEntityCodeColumn.ReadOnly = false;
            glEntityCodeColumn.Unique = false;
            glEntityCodeColumn.AllowDBNull = true;
            lyg((bo*)tableSlot).Columns.Add(glEntityCodeColumn);
            customSeparatorColumn = new System.Data.DataColumn();
            customSeparatorColumn.DataType = System.Type.GetType("System.String");
            customSeparatorColumn.ColumnName = "custom_separator";
            customSeparatorColumn.ReadOnly = false;
            customSeparatorColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(customSeparatorColumn);
            useCompanyColumn = new System.Data.DataColumn();
            useCompanyColumn.DataType = System.Type.GetType("System.Int16");
            useCompanyColumn.ColumnName = "use_company";
            useCompanyColumn.ReadOnly = false;
            useCompanyColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(useCompanyColumn);
            currencyDefaultColumn = new System.Data.DataColumn();
            currencyDefaultColumn.DataType = System.Type.GetType("System.String");
            currencyDefaultColumn.ColumnName = "currency_default";
            currencyDefaultColumn.ReadOnly = false;
            currencyDefaultColumn.Unique = false;
            lyg((bo*)tableSlot).Columns.Add(currencyDefaultColumn);
            // Only entity_id is set from the int at offset 8. No column has a DefaultValue, so
            // every other column in this row holds DBNull.
            System.Data.DataRow row = lyg((bo*)tableSlot).NewRow();
            row["entity_id"] = (object)(*(int*)((nint)self + 8));
            lyg((bo*)tableSlot).Rows.Add(row);
            *(int*)((nint)self + 96) = 1;
        }

        /// <summary>
        /// Empties self with uep, then for each source node builds a 360-byte object with uel,
        /// fills it with ueo from the node's object at offset 8, and appends it, keeping source
        /// order.
        /// </summary>
        internal static unsafe void uet(CEntitiesList* self, CEntitiesList* listToCopy)
        {
            uep(self);
            __POSITION* position = (__POSITION*)*(int*)((nint)listToCopy + 4);
            if (position != null)
            {
                do
                {
                    CEntitiesObject* copy;
                    CEntitiesObject* allocated = (CEntitiesObject*)@new(360u);
                    bool constructed = false;
                    try
                    {
                        if (allocated != null)
                        {
                            copy = uel(allocated);
                        }
                        else
                        {
                            copy = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate* <void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return;
                    }
                    // position moves to the next node before ueo runs, so the do-while condition
                    // tests the node that follows.
                    position = (__POSITION*)*(int*)position;
                    ueo(copy, (CEntitiesObject*)*(int*)((nint)node + 8));
                    wzl((CObList*)self, (CObject*)copy);
                }
                while (position != null);
            }
        }
    }
}
