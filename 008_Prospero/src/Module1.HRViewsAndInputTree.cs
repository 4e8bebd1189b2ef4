/*
 * Supplies the handlers behind several MFC dialogs, tabs, grid views and a tree bar. The
 * data-exchange methods bind control IDs to members at fixed offsets of each object. The view
 * handlers mostly forward to shared base-view routines or flip an int flag and call one of two
 * routines. Two HR views compute two chained increases on an employee or master record, each
 * either a percentage of the running amount or a flat amount, and then pass the record on. The
 * tree-record methods load the current record set into a list, or turn linked lists held in an
 * input definition into DataTables merged into a caller's DataSet.
 */
using System;
using System.Data;

internal partial class Module1
{
    internal static unsafe void InputDefOptionsTabDoDataExchange(CInputDefOptionsTab* b, CDataExchange* pDX)
    {
        // MFC runs this exchange in both directions: when saving, DDX_Check reads each check box
        // into its int member, and when loading, values flow from the members to the controls.
        // DDX_Control attaches the window member the first time it runs. Several IDs are bound
        // twice, once as a check value and once as a control member, at different offsets.
        DDX_Check(pDX, 5359, (int*)((nint)b + 8680));
        DDX_Control(pDX, 5359, (CWnd*)((nint)b + 5208));
        DDX_Check(pDX, 5431, (int*)((nint)b + 8684));
        DDX_Control(pDX, 5431, (CWnd*)((nint)b + 8688));
        DDX_Check(pDX, 5432, (int*)((nint)b + 12160));
        DDX_Control(pDX, 5432, (CWnd*)((nint)b + 12168));
        DDX_Control(pDX, 5218, (CWnd*)((nint)b + 15640));
        DDX_Control(pDX, 5219, (CWnd*)((nint)b + 15768));
        DDX_Control(pDX, 5472, (CWnd*)((nint)b + 15896));
        DDX_Control(pDX, 5585, (CWnd*)((nint)b + 16024));
        DDX_Check(pDX, 5585, (int*)((nint)b + 33384));
        DDX_Check(pDX, 5642, (int*)((nint)b + 33388));
        DDX_Check(pDX, 5643, (int*)((nint)b + 36872));
        DDX_Check(pDX, 5644, (int*)((nint)b + 36876));
        DDX_Check(pDX, 5870, (int*)((nint)b + 36880));
        DDX_Control(pDX, 5642, (CWnd*)((nint)b + 19496));
        DDX_Control(pDX, 5643, (CWnd*)((nint)b + 22968));
        DDX_Control(pDX, 5644, (CWnd*)((nint)b + 26440));
        DDX_Control(pDX, 5870, (CWnd*)((nint)b + 29912));
        DDX_Check(pDX, 5702, (int*)((nint)b + 33392));
        DDX_Control(pDX, 5702, (CWnd*)((nint)b + 33400));
        DDX_Control(pDX, 5645, (CWnd*)((nint)b + 36888));
        DDX_Check(pDX, 5645, (int*)((nint)b + 43832));
        DDX_Control(pDX, 5646, (CWnd*)((nint)b + 40360));
        DDX_Check(pDX, 5646, (int*)((nint)b + 43836));
        DDX_Check(pDX, 5649, (int*)((nint)b + 47312));
        DDX_Control(pDX, 5649, (CWnd*)((nint)b + 43840));
        DDX_Control(pDX, 5788, (CWnd*)((nint)b + 47320));
        // Only the address b + 47316 matters here; it is passed under a pointer cast, and the same
        // address must reach both DDX_Text and DDV_MaxChars.
        var val = (CInputDefOptionsTab*)((nint)b + 47316);
        DDX_Text(pDX, 5788, (ATL.aa*)val);
        // MFC expects the DDV call to follow the DDX call for the same field, so on save a value
        // longer than 24 characters fails validation while control 5788 is the one prepared for
        // focus; keep these two lines together.
        DDV_MaxChars(pDX, (ATL.aa*)val, 24);
        DDX_Control(pDX, 5538, (CWnd*)((nint)b + 50896));
        DDX_Text(pDX, 5538, (ATL.aa*)((nint)b + 54476));
        DDX_Control(pDX, 5888, (CWnd*)((nint)b + 54480));
    }

    /// <summary>
    /// Returns the static map built by reg; the other GetMessageMap methods in this file follow the
    /// same one-call pattern with their own helper.
    /// </summary>
    internal static unsafe AFX_MSGMAP* InputDefOptionsTabGetMessageMap(CInputDefOptionsTab* b)
    {
        return reg();
    }

    /// <summary>
    /// Stores bUnlock at int index 1298 (byte 5192) and hands that value to xoh for 17 control
    /// members that the exchange above also binds; the control at b + 33400 (ID 5702) is not among
    /// them, so a control added to the exchange keeps its own state unless it is listed here as
    /// well.
    /// </summary>
    internal static unsafe void rei(CInputDefOptionsTab* b, int bUnlock)
    {
        *((int*)b + 1298) = bUnlock;
        // The first call passes bUnlock directly, and the later calls read the stored field back,
        // which holds the same value.
        xoh((CWnd*)((nint)b + 5208), bUnlock);
        xoh((CWnd*)((nint)b + 8688), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 12168), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 15768), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 15640), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 15896), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 16024), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 26440), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 22968), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 29912), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 19496), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 40360), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 36888), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 43840), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 47320), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 50896), *((int*)b + 1298));
        xoh((CWnd*)((nint)b + 54480), *((int*)b + 1298));
    }

    internal static unsafe void reo(CInputDefOptionsTab* b)
    {
    }

    internal static unsafe void rev(CInputDefOptionsTab* b)
    {
        // Calls xnr on the tab as a window with 1; rva in the integration form begins with the
        // same call.
        xnr((CWnd*)b, 1);
    }

    internal static unsafe CRuntimeClass* rfc()
    {
        // Returns whatever nhz returns, the same helper that rfz, rub and rvj call.
        return nhz();
    }

    internal static unsafe void InputDefOverridesTabDoDataExchange(CInputDefOverridesTab* b, CDataExchange* pDX)
    {
        // Binds only control 5034; this tab keeps no check or text values in its exchange.
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15584));
    }

    internal static unsafe AFX_MSGMAP* InputDefOverridesTabGetMessageMap(CInputDefOverridesTab* b)
    {
        return rfj();
    }

    internal static unsafe CRuntimeClass* rfz()
    {
        return nhz();
    }

    internal static unsafe void InputDefSpreadMethodTabDoDataExchange(CInputDefSpreadMethodTab* b, CDataExchange* pDX)
    {
        // Like the overrides tab, binds ID 5034 alone, here to the member at b + 15616.
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15616));
    }

    internal static unsafe AFX_MSGMAP* InputDefSpreadMethodTabGetMessageMap(CInputDefSpreadMethodTab* b)
    {
        return rgg();
    }

    internal static unsafe CHRMasterDoc* rgy(CInputHRMasterView* b)
    {
        // Reads the document pointer from the view's pointer slot at index 32; rig reads the same
        // slot, so the two must change together if the layout moves.
        return *((CHRMasterDoc**)b + 32);
    }

    internal static unsafe CObject* rgz()
    {
        // Allocates the view's block and constructs it with rhf; flag stays false only if rhf
        // throws, and then the finally block passes the raw block to the unwind helper with lyq. A
        // null allocation returns null without any construction.
        CInputHRMasterView* ptr = (CInputHRMasterView*)@new(5792u);
        bool flag = false;
        CObject* result;
        try
        {
            if (ptr != null)
            {
                result = (CObject*)rhf(ptr);
                flag = true;
                return result;
            }
            result = null;
            flag = true;
            return result;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), ptr);
            }
        }
    }

    internal static unsafe CRuntimeClass* rha()
    {
        return vnd();
    }

    internal static unsafe AFX_MSGMAP* InputHRMasterViewGetMessageMap(CInputHRMasterView* b)
    {
        return rhe();
    }

    internal static unsafe int rhi(CInputHRMasterView* b, uint __unnamed000, int pGridCtrl)
    {
        // A zero grid handle returns 0 at once; otherwise xmk is called and its result dropped, so
        // the caller gets 0 in both cases.
        if (pGridCtrl == 0)
        {
            return 0;
        }
        xmk(pGridCtrl);
        return 0;
    }

    internal static unsafe int rhj(CInputHRMasterView* b, tagCREATESTRUCTW* cs)
    {
        return vnk((CGarvizaView*)b, cs);
    }

    internal static unsafe void rhk(CInputHRMasterView* b, CDC* pDC)
    {
    }

    internal static unsafe void rhl(CInputHRMasterView* b)
    {
        // Opens print preview for this view with 0 as the second argument.
        BCGPPrintPreview((CView*)b, 0);
    }

    internal static unsafe int rhm(CInputHRMasterView* b, CPrintInfo* pInfo)
    {
        // This and the next three print hooks forward their arguments unchanged to the base-view
        // routines vnp, vnt, vnu and vnv.
        return vnp((CGarvizaView*)b, pInfo);
    }

    internal static unsafe void rhn(CInputHRMasterView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        vnt((CGarvizaView*)b, pDC, pInfo);
    }

    internal static unsafe void rho(CInputHRMasterView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        vnu((CGarvizaView*)b, pDC, pInfo);
    }

    internal static unsafe void rhp(CInputHRMasterView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        vnv((CGarvizaView*)b, pDC, pInfo);
    }

    internal static unsafe void rhu(CInputHRMasterView* b, CHREmployeeObject* pEmployee)
    {
        if (pEmployee != null)
        {
            // Starts from the base amount at double index 32. In each of the two steps an
            // adjustment of 100 or less is read as a percentage of the running amount, and
            // anything larger is added as a flat amount.
            var num = *((double*)pEmployee + 32);
            var num2 = *((double*)pEmployee + 57);
            // A negative adjustment is also 100 or less, so it lowers the amount as a percentage:
            // -10 on a base of 1000 gives -100 and a result of 900.
            if (num2 <= 100.0)
            {
                num2 = num2 / 100.0 * num;
            }
            // A zero or negative int at index 118 turns the first adjustment off, so the stored
            // result then equals the base.
            if (*((int*)pEmployee + 118) <= 0)
            {
                num2 = 0.0;
            }
            // Example: base 1000 with adjustment 10 gives 10/100*1000 = 100 and stores 1100; an
            // adjustment of 250 is over 100 and gives 1250; exactly 100 doubles the base to 2000.
            var num3 = num2 + num;
            *((double*)pEmployee + 60) = num3;
            // The second step builds on the first result, not on the base: from 1100 a second
            // adjustment of 5 gives 55, and 1155 is stored at double index 64.
            num = num3;
            num2 = *((double*)pEmployee + 61);
            if (num2 <= 100.0)
            {
                num2 = num2 / 100.0 * num;
            }
            // Int index 126 gates the second step in the same way; when it is zero or less, double
            // index 64 receives the first result unchanged.
            if (*((int*)pEmployee + 126) <= 0)
            {
                num2 = 0.0;
            }
            *((double*)pEmployee + 64) = num2 + num;
            // rhv is called only after both results are written, so it sees the updated amounts.
            rhv(b, pEmployee);
        }
    }

    /// <summary>
    /// Same two-step calculation as the employee overload, laid out for the master record: base at
    /// double 43, adjustments at 68 and 72, gates at ints 140 and 148, results at doubles 71 and
    /// 75. A change to the rule has to be made in both overloads and in rmm.
    /// </summary>
    internal static unsafe void rhu(CInputHRMasterView* b, CHRMasterObject* pEmployee)
    {
        if (pEmployee != null)
        {
            var num = *((double*)pEmployee + 43);
            var num2 = *((double*)pEmployee + 68);
            if (num2 <= 100.0)
            {
                num2 = num2 / 100.0 * num;
            }
            if (*((int*)pEmployee + 140) <= 0)
            {
                num2 = 0.0;
            }
            var num3 = num2 + num;
            *((double*)pEmployee + 71) = num3;
            num = num3;
            num2 = *((double*)pEmployee + 72);
            if (num2 <= 100.0)
            {
                num2 = num2 / 100.0 * num;
            }
            if (*((int*)pEmployee + 148) <= 0)
            {
                num2 = 0.0;
            }
            *((double*)pEmployee + 75) = num2 + num;
            rhv(b, pEmployee);
        }
    }

    internal static unsafe void InputHRMasterViewOnSize(CInputHRMasterView* b, uint nType, int cx, int cy)
    {
        // The base grid view handles the resize first, and ria runs only after it returns.
        ycj((CBCGPGridView*)b, nType, cx, cy);
        ria(b);
    }

    internal static unsafe uint ric(CInputHRMasterView* b)
    {
        // Returns the constant 9 whatever the view state; rnr in the HR view returns the same
        // value.
        return 9u;
    }

    internal static unsafe void rid(CInputHRMasterView* b)
    {
    }

    internal static unsafe void rie(CInputHRMasterView* b)
    {
    }

    internal static unsafe void rig(CInputHRMasterView* b)
    {
        // Takes the document pointer from the slot rgy reads and passes it to uzp together with
        // the main window, cast to the main-frame type.
        var pDoc = *((CHRMasterDoc**)b + 32);
        uzp(
            (CMainFrame*)AfxGetMainWnd(),
            (CGarvizaDoc*)pDoc
        );
    }

    internal static unsafe void rix(CInputHRMasterView* b, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
        // The result is already 0, so the caller gets 0 either way; xmb is called with the grid
        // handle at int index 46 and 0 only when the int at index 3 of the notification block is
        // zero or more.
        if (*((int*)pNMHDR + 3) >= 0)
        {
            xmb(*((int*)b + 46), 0);
        }
    }

    internal static unsafe void rjc(CInputHRMasterView* b)
    {
        rld(b);
    }

    internal static unsafe void rjp(CInputHRMasterView* b)
    {
        // rjp and rjr both start from the row that xmk returns for the grid handle at int index 46
        // and do nothing when that row is null. They differ only in the third argument to rjs: 0
        // here, and the row from xlh in rjr.
        var pRow = (CGarvizaGridRow*)xmk(*((int*)b + 46));
        if (pRow != null)
        {
            rjs(b, pRow, 0);
        }
    }

    internal static unsafe void rjr(CInputHRMasterView* b)
    {
        var pRow = (CGarvizaGridRow*)xmk(*((int*)b + 46));
        if (pRow != null)
        {
            var pAfter = (CGarvizaGridRow*)xlh((CBCGPGridRow*)pRow);
            // If xlh returns null, rjs receives the same null third argument that rjp passes.
            rjs(b, pRow, pAfter);
        }
    }

    internal static unsafe void rjv(CInputHRMasterView* b, CGarvizaGridRow* pRow)
    {
    }

    internal static unsafe void rjw(CInputHRMasterView* b)
    {
    }

    internal static unsafe void rjx(CInputHRMasterView* b)
    {
        // Flips the int at index 1437: zero becomes 1, and any nonzero value, such as 5, becomes
        // 0. The new value picks the routine: rjz after turning on, rka after turning off.
        var num = *((int*)b + 1437) == 0 ? 1 : 0;
        *((int*)b + 1437) = num;
        if (num != 0)
        {
            rjz(b);
        }
        else
        {
            rka(b);
        }
    }

    internal static unsafe void rle(CInputHRMasterView* b)
    {
        // While the int at index 1432 is nonzero, xmc is not called. rlf below uses the same guard
        // but passes 1 instead of 0.
        if (*((int*)b + 1432) == 0)
        {
            xmc(*((int*)b + 46), 0);
        }
    }

    internal static unsafe void rlf(CInputHRMasterView* b)
    {
        if (*((int*)b + 1432) == 0)
        {
            xmc(*((int*)b + 46), 1);
        }
    }

    internal static unsafe CObject* rls()
    {
        // Same allocate-then-construct guard as rgz, with a 2104-byte block and rly as the
        // constructor; if rly throws, the block is released through the unwind helper.
        CInputHRView* ptr = (CInputHRView*)@new(2104u);
        bool flag = false;
        CObject* result;
        try
        {
            if (ptr != null)
            {
                result = (CObject*)rly(ptr);
                flag = true;
                return result;
            }
            result = null;
            flag = true;
            return result;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), ptr);
            }
        }
    }

    internal static unsafe CRuntimeClass* rlt()
    {
        return vnd();
    }

    internal static unsafe AFX_MSGMAP* InputHRViewGetMessageMap(CInputHRView* b)
    {
        return rlx();
    }

    /// <summary>
    /// Same as rhi: 0 for a zero handle, and 0 after calling xmk otherwise.
    /// </summary>
    internal static unsafe int rmb(CInputHRView* b, uint __unnamed000, int pGridCtrl)
    {
        if (pGridCtrl == 0)
        {
            return 0;
        }
        xmk(pGridCtrl);
        return 0;
    }

    internal static unsafe int rmc(CInputHRView* b, tagCREATESTRUCTW* cs)
    {
        return vnk((CGarvizaView*)b, cs);
    }

    internal static unsafe void rmd(CInputHRView* b, CDC* pDC)
    {
    }

    internal static unsafe void rme(CInputHRView* b)
    {
        BCGPPrintPreview((CView*)b, 0);
    }

    internal static unsafe int rmf(CInputHRView* b, CPrintInfo* pInfo)
    {
        return vnp((CGarvizaView*)b, pInfo);
    }

    internal static unsafe void rmg(CInputHRView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        vnt((CGarvizaView*)b, pDC, pInfo);
    }

    internal static unsafe void rmh(CInputHRView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        vnu((CGarvizaView*)b, pDC, pInfo);
    }

    internal static unsafe void rmi(CInputHRView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        vnv((CGarvizaView*)b, pDC, pInfo);
    }

    internal static unsafe void rmm(CInputHRView* b, CHREmployeeObject* pEmployee)
    {
        if (pEmployee != null)
        {
            // Same two-step calculation and offsets as rhu's employee overload, ending in rmo
            // instead of rhv; for a base of 1000 with adjustments 10 and 5 it stores 1100 and
            // 1155.
            var num = *((double*)pEmployee + 32);
            var num2 = *((double*)pEmployee + 57);
            if (num2 <= 100.0)
            {
                num2 = num2 / 100.0 * num;
            }
            if (*((int*)pEmployee + 118) <= 0)
            {
                num2 = 0.0;
            }
            var num3 = num2 + num;
            *((double*)pEmployee + 60) = num3;
            num = num3;
            num2 = *((double*)pEmployee + 61);
            if (num2 <= 100.0)
            {
                num2 = num2 / 100.0 * num;
            }
            if (*((int*)pEmployee + 126) <= 0)
            {
                num2 = 0.0;
            }
            *((double*)pEmployee + 64) = num2 + num;
            rmo(b, pEmployee);
        }
    }

    internal static unsafe void InputHRViewOnSize(CInputHRView* b, uint nType, int cx, int cy)
    {
        ycj((CBCGPGridView*)b, nType, cx, cy);
        // rmv runs only after the base grid view has handled the size change.
        rmv(b);
    }

    internal static unsafe void rnj(CInputHRView* b)
    {
        // Same toggle pattern on int index 523: rnn runs when it becomes 1 and rno when it becomes
        // 0.
        var num = *((int*)b + 523) == 0 ? 1 : 0;
        *((int*)b + 523) = num;
        if (num != 0)
        {
            rnn(b);
        }
        else
        {
            rno(b);
        }
    }

    internal static unsafe void rnl(CInputHRView* b)
    {
        // Toggles int index 524, a separate flag from 523; rnp runs when it is set and rnq when it
        // is cleared.
        var num = *((int*)b + 524) == 0 ? 1 : 0;
        *((int*)b + 524) = num;
        if (num != 0)
        {
            rnp(b);
        }
        else
        {
            rnq(b);
        }
    }

    internal static unsafe uint rnr(CInputHRView* b)
    {
        return 9u;
    }

    internal static unsafe void ror(CInputHRView* b)
    {
        rqo(b);
    }

    internal static unsafe int rpf(CInputHRView* b, uint __unnamed000, int pClickedItem)
    {
        // Returns 1 whatever item or code is passed.
        return 1;
    }

    internal static unsafe void rpk(CInputHRView* b)
    {
        rns(b);
    }

    internal static unsafe void rpl(CInputHRView* b)
    {
        // Toggles int index 518 and calls rpn when it is set and rpo when it is cleared; any
        // nonzero starting value counts as set and becomes 0.
        var num = *((int*)b + 518) == 0 ? 1 : 0;
        *((int*)b + 518) = num;
        if (num != 0)
        {
            rpn(b);
        }
        else
        {
            rpo(b);
        }
    }

    internal static unsafe uint rqy(CInputTreeBar* b)
    {
        return 1606u;
    }

    internal static unsafe AFX_MSGMAP* InputTreeBarGetMessageMap(CInputTreeBar* b)
    {
        return rra();
    }

    internal static unsafe int InputTreeBarOnCreate(CInputTreeBar* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        // A -1 from the base tree bar's create is passed on, so window creation fails; the field
        // change below happens only after a successful base create.
        if (ssg((CGarvizaBaseTreeBar*)b, lpCreateStruct) == -1)
        {
            return -1;
        }
        // When int index 1551 is zero, int index 1517 is cleared; otherwise it is left untouched.
        if (*((int*)b + 1551) == 0)
        {
            *((int*)b + 1517) = 0;
        }
        return 0;
    }

    internal static unsafe uint rrg(CInputTreeBar* b, CTreeItemObject* pItem)
    {
        int num;
        // Returns 8 when the item's int at index 67 is zero, and 1 for any other value, negative
        // ones included.
        if (*((int*)pItem + 67) == 0)
        {
            num = 8;
        }
        else
        {
            num = 1;
        }
        return (uint)num;
    }

    internal static unsafe int rrv(CInputTreeBar* b)
    {
        return 13;
    }

    internal static unsafe void rso(CInputTreeRecs* b, CTreeDataList* pList)
    {
        // Walks the record set from the first record; an empty set returns at once and leaves
        // pList unchanged.
        MoveFirst((CGarvizaData*)b);
        if (IsEOF((CGarvizaData*)b) != 0)
        {
            return;
        }
        do
        {
            // Each record gets a new 336-byte object constructed by nnn, and the flag guard frees
            // the block through the unwind helper only if nnn throws.
            var ptr = @new(336u);
            bool flag = false;
            CTreeDataObject* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = nnn((CTreeDataObject*)ptr);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)ptr);
                }
            }
            // rsf fills the object from the current record, so it must run before MoveNext. The
            // object is then appended to pList, which keeps the records in their set order.
            rsf(b, ptr2);
            wzl((CObList*)pList, (CObject*)ptr2);
            MoveNext((CGarvizaData*)b);
        } while (IsEOF((CGarvizaData*)b) == 0);
    }

    internal static unsafe void rsx(CInputTreeRecs* b, CInputDefinitionObject* pInput)
    {
        if (pInput != null)
        {
            // Forwards to the three-argument overload with 0 as the last argument; a null input
            // returns without any call.
            rsx(b, pInput, 0);
        }
    }

    internal static unsafe void rsy(CInputTreeRecs* b, DataSet dSet, CInputDefinitionObject* pInput, int bWorking)
    {
        if (pInput == null)
        {
            return;
        }
        // Builds a fresh table on each call. Its columns are override_id, input_def_id, alt_lines,
        // eleven segment columns, comment and status, and all are Int32 except comment.
        var dataTable = new DataTable("InputOverrides");
        var dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.Int32");
        dataColumn.ColumnName = "override_id";
        dataColumn.ReadOnly = false;
        dataColumn.Unique = false;
        dataTable.Columns.Add(dataColumn);
        var dataColumn2 = new DataColumn();
        dataColumn2.DataType = Type.GetType("System.Int32");
        dataColumn2.ColumnName = "input_def_id";
        dataColumn2.ReadOnly = false;
        dataColumn2.Unique = false;
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn();
        dataColumn3.DataType = Type.GetType("System.Int32");
        dataColumn3.ColumnName = "alt_lines";
        dataColumn3.ReadOnly = false;
        dataColumn3.Unique = false;
        dataTable.Columns.Add(dataColumn3);
        var num = 0;
        while (true)
        {
            var dataColumn4 = new DataColumn();
            dataColumn4.DataType = Type.GetType("System.Int32");
            var text = "segment_id";
            // Pads single-digit indices with a 0 so the names match those built in the row loop
            // below: 0 gives segment_id00, 9 gives segment_id09 and 10 gives segment_id10.
            if (num < 10)
            {
                text += "0";
            }
            var num2 = num;
            text += ((int)(uint)num2).ToString();
            dataColumn4.ColumnName = text;
            dataColumn4.ReadOnly = false;
            dataColumn4.Unique = false;
            dataTable.Columns.Add(dataColumn4);
            num++;
            // Stops after index 10, giving eleven segment columns.
            if (num >= 11)
            {
                break;
            }
        }
        var dataColumn5 = new DataColumn();
        dataColumn5.DataType = Type.GetType("System.String");
        dataColumn5.ColumnName = "comment";
        dataColumn5.ReadOnly = false;
        dataColumn5.Unique = false;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn();
        dataColumn6.DataType = Type.GetType("System.Int32");
        dataColumn6.ColumnName = "status";
        dataColumn6.ReadOnly = false;
        dataColumn6.Unique = false;
        dataTable.Columns.Add(dataColumn6);
        // Rows are added only when the list count at int index 594 is positive. The walk starts at
        // the head pointer at index 592, follows each CObList node's next pointer and reads the
        // stored object from the node's third slot.
        if (*((int*)pInput + 594) > 0)
        {
            var plNext = *((CObList.CNode***)pInput + 592);
            while (true)
            {
                var cNode = (CObList.CNode*)plNext;
                if (plNext == null)
                {
                    break;
                }
                plNext = (CObList.CNode**)(*plNext);
                var ptr = *((CLinesObject**)cNode + 2);
                // Null entries in the list are skipped and produce no row.
                if (ptr != null)
                {
                    var row = dataTable.NewRow();
                    row["input_def_id"] = *((int*)pInput + 2);
                    row["override_id"] = *((int*)ptr + 2);
                    row["alt_lines"] = *((int*)ptr + 279);
                    var anon = "comment";
                    // The comment is copied into a managed string from the null-terminated
                    // characters that wze returns for the object's member at byte 16.
                    row[anon] = new string(wze((ATL.be*)((nint)ptr + 16)));
                    var num3 = 0;
                    // Segment values are eleven consecutive ints starting at byte 320 of the lines
                    // object, one per segment column, with the pointer moving 4 bytes per step.
                    var ptr2 = (CLinesObject*)((nint)ptr + 320);
                    while (true)
                    {
                        var text2 = "segment_id";
                        if (num3 < 10)
                        {
                            text2 += "0";
                        }
                        var num4 = num3;
                        text2 += ((int)(uint)num4).ToString();
                        row[text2] = *((int*)ptr2);
                        num3++;
                        ptr2 = (CLinesObject*)((nint)ptr2 + 4);
                        if (num3 >= 11)
                        {
                            break;
                        }
                    }
                    var anon2 = "status";
                    // status holds whatever njc returns for the object; rte and rtg fill their
                    // status columns the same way.
                    row[anon2] = njc((CGarvizaBaseObject*)ptr);
                    dataTable.Rows.Add(row);
                }
                if (plNext == null)
                {
                    break;
                }
            }
        }
        // Merge adds the table to dSet by name. Because this table has no primary key, a
        // same-named table already in dSet receives these rows as new ones, and an empty list
        // still merges the schema.
        dSet.Merge(dataTable);
    }

    internal static unsafe void rte(CInputTreeRecs* b, DataSet dSet, CInputDefinitionObject* pInput, int bWorking)
    {
        if (pInput == null)
        {
            return;
        }
        // Produces seven rows for each screen-layout object, one for each field_id from 0 to 6.
        var dataTable = new DataTable("InputScreenLayoutTableName");
        var dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.Int32");
        dataColumn.ColumnName = "input_def_id";
        dataColumn.ReadOnly = false;
        dataColumn.Unique = false;
        dataTable.Columns.Add(dataColumn);
        var dataColumn2 = new DataColumn();
        dataColumn2.DataType = Type.GetType("System.Int16");
        dataColumn2.ColumnName = "screen_id";
        dataColumn2.ReadOnly = false;
        dataColumn2.Unique = false;
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn();
        dataColumn3.DataType = Type.GetType("System.Int32");
        dataColumn3.ColumnName = "field_id";
        dataColumn3.ReadOnly = false;
        dataColumn3.Unique = false;
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn();
        dataColumn4.DataType = Type.GetType("System.Int32");
        dataColumn4.ColumnName = "role_id";
        dataColumn4.ReadOnly = false;
        dataColumn4.Unique = false;
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn();
        dataColumn5.DataType = Type.GetType("System.Int16");
        dataColumn5.ColumnName = "enabled";
        dataColumn5.ReadOnly = false;
        dataColumn5.Unique = false;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn();
        dataColumn6.DataType = Type.GetType("System.Int32");
        dataColumn6.ColumnName = "status";
        dataColumn6.ReadOnly = false;
        dataColumn6.Unique = false;
        dataTable.Columns.Add(dataColumn6);
        if (*((int*)pInput + 775) > 0)
        {
            // Layout objects come from the list with its count at int index 775 and its head at
            // pointer index 773, walked node by node as in rsy.
            var plNext = *((CObList.CNode***)pInput + 773);
            while (true)
            {
                var cNode = (CObList.CNode*)plNext;
                if (plNext == null)
                {
                    break;
                }
                plNext = (CObList.CNode**)(*plNext);
                var ptr = *((CScreenLayoutObject**)cNode + 2);
                if (ptr != null)
                {
                    var num = 0;
                    // input_def_id comes from byte 8 of the input, the same member that rsy and
                    // rtg read as int index 2.
                    var ptr2 = (CInputDefinitionObject*)((nint)pInput + 8);
                    var ptr3 = (CScreenLayoutObject*)((nint)ptr + 244);
                    var ptr4 = (CScreenLayoutObject*)((nint)ptr + 240);
                    var ptr5 = (CScreenLayoutObject*)((nint)ptr + 212);
                    while (true)
                    {
                        var row = dataTable.NewRow();
                        row["input_def_id"] = *((int*)ptr2);
                        row["role_id"] = *((int*)ptr3);
                        // screen_id and enabled are Int16 columns, so the int values assigned to
                        // them are converted on assignment.
                        row["screen_id"] = *((int*)ptr4);
                        row["field_id"] = num;
                        var num2 = 0;
                        var num3 = num2;
                        // Each of the seven flags from byte 212 onward is reduced to 0 or 1: flags
                        // {5, 0, 1, 0, 0, 0, 2} give enabled values 1, 0, 1, 0, 0, 0, 1.
                        if (*((int*)ptr5) != 0)
                        {
                            num3 = 1;
                        }
                        num2 = num3;
                        row["enabled"] = num2;
                        var anon = "status";
                        row[anon] = njc((CGarvizaBaseObject*)ptr);
                        dataTable.Rows.Add(row);
                        num++;
                        // Only the flag pointer moves, by 4 bytes per field; role, screen and
                        // input id stay the same for all seven rows.
                        ptr5 = (CScreenLayoutObject*)((nint)ptr5 + 4);
                        if (num >= 7)
                        {
                            break;
                        }
                    }
                }
                if (plNext == null)
                {
                    break;
                }
            }
        }
        dSet.Merge(dataTable);
    }

    internal static unsafe void rtg(CInputTreeRecs* b, DataSet dSet, CInputDefinitionObject* pInput, int bWorking)
    {
        if (pInput == null)
        {
            return;
        }
        // Produces one row per screen-format object, with decimals and editability held as Int16
        // and the other ids as Int32.
        var dataTable = new DataTable("InputScreenFormatsTableName");
        var dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.Int32");
        dataColumn.ColumnName = "input_def_id";
        dataColumn.ReadOnly = false;
        dataColumn.Unique = false;
        dataTable.Columns.Add(dataColumn);
        var dataColumn2 = new DataColumn();
        dataColumn2.DataType = Type.GetType("System.Int16");
        dataColumn2.ColumnName = "screen_id";
        dataColumn2.ReadOnly = false;
        dataColumn2.Unique = false;
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn();
        dataColumn3.DataType = Type.GetType("System.Int32");
        dataColumn3.ColumnName = "field_id";
        dataColumn3.ReadOnly = false;
        dataColumn3.Unique = false;
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn();
        dataColumn4.DataType = Type.GetType("System.Int32");
        dataColumn4.ColumnName = "format_id";
        dataColumn4.ReadOnly = false;
        dataColumn4.Unique = false;
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn();
        dataColumn5.DataType = Type.GetType("System.Int16");
        dataColumn5.ColumnName = "decimals";
        dataColumn5.ReadOnly = false;
        dataColumn5.Unique = false;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn();
        dataColumn6.DataType = Type.GetType("System.Int16");
        dataColumn6.ColumnName = "editability";
        dataColumn6.ReadOnly = false;
        dataColumn6.Unique = false;
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn();
        dataColumn7.DataType = Type.GetType("System.Int32");
        dataColumn7.ColumnName = "status";
        dataColumn7.ReadOnly = false;
        dataColumn7.Unique = false;
        dataTable.Columns.Add(dataColumn7);
        // The format list has its count at int index 784 and its head at pointer index 782; when
        // the count is zero or less, an empty table with this schema is still merged.
        if (*((int*)pInput + 784) > 0)
        {
            var plNext = *((CObList.CNode***)pInput + 782);
            while (true)
            {
                var cNode = (CObList.CNode*)plNext;
                if (plNext == null)
                {
                    break;
                }
                plNext = (CObList.CNode**)(*plNext);
                var ptr2 = *((CScreenFormatsObject**)cNode + 2);
                if (ptr2 != null)
                {
                    var row = dataTable.NewRow();
                    // Values come from fixed int indices of the format object: screen 53, field 2,
                    // decimals 57, format 55, editability 59.
                    row["input_def_id"] = *((int*)pInput + 2);
                    row["screen_id"] = *((int*)ptr2 + 53);
                    row["field_id"] = *((int*)ptr2 + 2);
                    row["decimals"] = *((int*)ptr2 + 57);
                    row["format_id"] = *((int*)ptr2 + 55);
                    row["editability"] = *((int*)ptr2 + 59);
                    var anon = "status";
                    row[anon] = njc((CGarvizaBaseObject*)ptr2);
                    dataTable.Rows.Add(row);
                }
                if (plNext == null)
                {
                    break;
                }
            }
        }
        dSet.Merge(dataTable);
    }

    internal static unsafe CRuntimeClass* rub()
    {
        return nhz();
    }

    internal static unsafe void InsertMultipleDialogDoDataExchange(CInsertMultipleDialog* b, CDataExchange* pDX)
    {
        // The count at b + 5184 is exchanged with control 5188 and checked right after. On save, a
        // value below 0 or above 1000 fails validation, while 0 and 1000 themselves pass.
        var val = (int*)((nint)b + 5184);
        DDX_Text(pDX, 5188, val);
        DDV_MinMaxInt(pDX, *val, 0, 1000);
        DDX_Control(pDX, 5357, (CWnd*)((nint)b + 5192));
        DDX_Check(pDX, 5372, (int*)((nint)b + 5368));
    }

    internal static unsafe CObject* ruk()
    {
        // Same allocate-and-construct guard as rgz, for a 20432-byte form built by ruo.
        CIntegratePanelForm* ptr = (CIntegratePanelForm*)@new(20432u);
        bool flag = false;
        CObject* result;
        try
        {
            if (ptr != null)
            {
                result = (CObject*)ruo(ptr);
                flag = true;
                return result;
            }
            result = null;
            flag = true;
            return result;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), ptr);
            }
        }
    }

    internal static unsafe CRuntimeClass* rul()
    {
        return nby();
    }

    internal static unsafe void IntegratePanelFormDoDataExchange(CIntegratePanelForm* b, CDataExchange* pDX)
    {
        // The base form view exchanges its own controls first, and this form then adds its
        // bindings.
        ProsperoBaseFormViewDoDataExchange((CGarvizaBaseFormView*)b, pDX);
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 12376));
        // The text member at b + 12520 is bound to control 5206, which is also attached as a
        // control member at b + 16008; rva reads this same text member.
        DDX_Text(pDX, 5206, (ATL.aa*)((nint)b + 12520));
        DDX_Control(pDX, 1, (CWnd*)((nint)b + 12528));
        DDX_Check(pDX, 5523, (int*)((nint)b + 16000));
        DDX_Control(pDX, 5206, (CWnd*)((nint)b + 16008));
        DDX_Check(pDX, 5541, (int*)((nint)b + 16940));
        DDX_Check(pDX, 5793, (int*)((nint)b + 16944));
        DDX_Control(pDX, 5793, (CWnd*)((nint)b + 16952));
        DDX_Check(pDX, 5819, (int*)((nint)b + 20424));
    }

    internal static unsafe AFX_MSGMAP* IntegratePanelFormGetMessageMap(CIntegratePanelForm* b)
    {
        return ruu();
    }

    internal static unsafe uint rux(CIntegratePanelForm* b)
    {
        return 7u;
    }

    internal static unsafe void rva(CIntegratePanelForm* b)
    {
        xnr((CWnd*)b, 1);
        // The control at b + 12528, bound under ID 1 in the exchange, gets 1 when wyy returns
        // false for the text at b + 12520 and 0 when it returns true, so its state follows that
        // text as last exchanged.
        if (!wyy((ATL.be*)((nint)b + 12520)))
        {
            xoh((CWnd*)((nint)b + 12528), 1);
        }
        else
        {
            xoh((CWnd*)((nint)b + 12528), 0);
        }
    }

    internal static unsafe CRuntimeClass* rvj()
    {
        return nhz();
    }

    internal static unsafe void rvn(CEntityGLList* b)
    {
        xgh((CObList*)b);
    }

    internal static unsafe void IntegrationSettingsDoDataExchange(CIntegrationSettings* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15552));
        // The text at b + 15772 is bound to control 5566, while the members at 15552 and 15784 are
        // attached as controls only.
        DDX_Text(pDX, 5566, (ATL.aa*)((nint)b + 15772));
        DDX_Control(pDX, 5036, (CWnd*)((nint)b + 15784));
    }

    internal static unsafe AFX_MSGMAP* IntegrationSettingsGetMessageMap(CIntegrationSettings* b)
    {
        return rvs();
    }

    internal static unsafe void rvx(CIntegrationSettings* b)
    {
        // Walks the list whose head pointer is at pointer index 3935 and calls rvy with each
        // node's stored object in list order. An empty list returns at once, and unlike in rsy,
        // null entries are passed to rvy as they are.
        var plNext = *((CObList.CNode***)b + 3935);
        if (plNext == null)
        {
            return;
        }
        while (true)
        {
            var cNode = (CObList.CNode*)plNext;
            if (plNext == null)
            {
                AfxThrowInvalidArgException();
            }
            plNext = (CObList.CNode**)(*plNext);
            rvy(b, *((void**)cNode + 2));
            if (plNext == null)
            {
                break;
            }
        }
    }

    internal static unsafe void rwc(CIntegrationSettings* b)
    {
        // Runs uey on the entity list at b + 15736 and lzw on the link list at b + 15688, in that
        // order, before xnp is called on the dialog.
        uey((CEntityGLList*)((nint)b + 15736));
        lzw((CGLLinkList*)((nint)b + 15688));
        xnp((CBCGPDialog*)b);
    }
}
