/*
 * Binds the report definition pages, tabs, form and frames to their dialog controls and state, and
 * copies report visibility and group lists. Each DoDataExchange routine pairs MFC dialog control
 * IDs with members at fixed byte offsets inside the object, and many IDs are bound both as a
 * control object (DDX_Control) and as a value (DDX_Check or DDX_Text). Most SetUnlocked routines
 * store a flag in the tab and then feed that stored flag to each editable control, so the field
 * and the controls stay in step. The form forwards its header commands to the headers tab whose
 * address it keeps at offset 21352. The list copy routines walk the source CObList node by node,
 * build an object in newly allocated memory for each entry, copy its fields and DataTable, and
 * pass it to wzl with the destination list.
 */
using System.Data;

internal partial class Module1
{
    /// <summary>
    /// Moves data between the default-options page controls and its members; MFC's CDataExchange
    /// sets the direction, filling members from controls when saving and filling controls from
    /// members otherwise.
    /// </summary>
    internal static unsafe void ReportDefaultOptionsDoDataExchange(CReportDefaultOptions* options, CDataExchange* pDX)
    {
        // The base property page exchange runs first through srd on the same object address, so
        // base-class controls are bound before the ones below.
        srd((CGarvizaPropertyPage*)((byte*)options - 0), pDX);
        DDX_Control(pDX, 5234, (CWnd*)((byte*)options + 1696));
        DDX_Control(pDX, 5235, (CWnd*)((byte*)options + 1824));
        // Check boxes exchange one int per ID, normally 0 or 1 for a two-state box; these int
        // slots sit 4 bytes apart from offset 1952 up.
        DDX_Check(pDX, 5236, (int*)((byte*)options + 1952));
        DDX_Check(pDX, 5045, (int*)((byte*)options + 1956));
        // IDs 5234 and 5235 are bound twice: DDX_Control above attaches the control objects at
        // 1696 and 1824, while DDX_Text here moves their text into the string members at 1960 and
        // 1964.
        DDX_Text(pDX, 5234, (ATL.aa*)((byte*)options + 1960));
        DDX_Text(pDX, 5235, (ATL.aa*)((byte*)options + 1964));
        DDX_Check(pDX, 5359, (int*)((byte*)options + 1968));
        DDX_Check(pDX, 5431, (int*)((byte*)options + 1972));
        DDX_Check(pDX, 5432, (int*)((byte*)options + 1976));
        DDX_Control(pDX, 5220, (CWnd*)((byte*)options + 1984));
        DDX_Control(pDX, 5461, (CWnd*)((byte*)options + 2112));
        DDX_Control(pDX, 5236, (CWnd*)((byte*)options + 2240));
        DDX_Control(pDX, 5045, (CWnd*)((byte*)options + 5712));
        DDX_Text(pDX, 5339, (ATL.aa*)((byte*)options + 9184));
        DDX_Text(pDX, 5349, (ATL.aa*)((byte*)options + 9188));
        DDX_Check(pDX, 5448, (int*)((byte*)options + 9196));
        DDX_Control(pDX, 5758, (CWnd*)((byte*)options + 9208));
        DDX_Text(pDX, 5573, (ATL.aa*)((byte*)options + 9336));
        DDX_Check(pDX, 5585, (int*)((byte*)options + 9340));
        DDX_Control(pDX, 5586, (CWnd*)((byte*)options + 9352));
        // For ID 5586 the control is attached before its check value is exchanged; 5895 and 5896
        // follow the same pairing, while 5783 exchanges its value before attaching its control.
        DDX_Check(pDX, 5586, (int*)((byte*)options + 9344));
        DDX_Check(pDX, 5655, (int*)((byte*)options + 12824));
        DDX_Check(pDX, 5852, (int*)((byte*)options + 12828));
        DDX_Check(pDX, 5783, (int*)((byte*)options + 12836));
        DDX_Control(pDX, 5783, (CWnd*)((byte*)options + 12840));
        DDX_Control(pDX, 5895, (CWnd*)((byte*)options + 16320));
        DDX_Check(pDX, 5895, (int*)((byte*)options + 16312));
        DDX_Control(pDX, 5896, (CWnd*)((byte*)options + 19800));
        DDX_Check(pDX, 5896, (int*)((byte*)options + 19792));
        // The check at 12832 is exchanged last although its offset lies between 12828 and 12836;
        // the call order, not the member layout, sets the exchange order.
        DDX_Check(pDX, 5954, (int*)((byte*)options + 12832));
    }
    /// <summary>
    /// Returns the message map given by syj; the page pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ReportDefaultOptionsGetMessageMap(CReportDefaultOptions* options)
    {
        return syj();
    }
    /// <summary>
    /// Returns the runtime class that nhz yields; the chart, headers, layout, options, output,
    /// overrides and page layout tabs all return this same value.
    /// </summary>
    internal static unsafe CRuntimeClass* ReportDefChartTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// Unlike the default-options page, no base exchange is called first; IDs 5284, 5283, 5291,
    /// 1116 and 1096 each get both a control object and a check value, and 5212 only a control.
    /// </summary>
    internal static unsafe void ReportDefChartTabDoDataExchange(CReportDefChartTab* tab, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5284, (CWnd*)((byte*)tab + 5216));
        DDX_Check(pDX, 5284, (int*)((byte*)tab + 8688));
        DDX_Check(pDX, 5283, (int*)((byte*)tab + 8700));
        DDX_Control(pDX, 5212, (CWnd*)((byte*)tab + 8704));
        DDX_Control(pDX, 5283, (CWnd*)((byte*)tab + 8832));
        DDX_Check(pDX, 5291, (int*)((byte*)tab + 12304));
        DDX_Check(pDX, 1096, (int*)((byte*)tab + 8696));
        DDX_Check(pDX, 1116, (int*)((byte*)tab + 8692));
        DDX_Control(pDX, 5291, (CWnd*)((byte*)tab + 12312));
        DDX_Control(pDX, 1116, (CWnd*)((byte*)tab + 15784));
        DDX_Control(pDX, 1096, (CWnd*)((byte*)tab + 19256));
    }
    /// <summary>
    /// The message map comes from szb; as in every GetMessageMap routine here, the object pointer
    /// is never read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ReportDefChartTabGetMessageMap(CReportDefChartTab* tab)
    {
        return szb();
    }
    /// <summary>
    /// Stores bUnlock in the int at offset 5212, applies it through xoh to the six controls bound
    /// in ReportDefChartTabDoDataExchange, then calls sze and szf.
    /// </summary>
    internal static unsafe void ReportDefChartTabSetUnlocked(CReportDefChartTab* tab, int bUnlock)
    {
        *((int*)((byte*)tab + 5212)) = bUnlock;
        // The first call uses the argument and the rest re-read the stored field, which holds the
        // same value, so all six controls get one flag; for example bUnlock = 0 passes 0 to every
        // xoh call.
        xoh((CWnd*)((byte*)tab + 5216), bUnlock);
        xoh((CWnd*)((byte*)tab + 8704), *((int*)((byte*)tab + 5212)));
        xoh((CWnd*)((byte*)tab + 8832), *((int*)((byte*)tab + 5212)));
        xoh((CWnd*)((byte*)tab + 12312), *((int*)((byte*)tab + 5212)));
        xoh((CWnd*)((byte*)tab + 15784), *((int*)((byte*)tab + 5212)));
        xoh((CWnd*)((byte*)tab + 19256), *((int*)((byte*)tab + 5212)));
        // sze and szf run only after every control has received the flag, so the stored field
        // already holds bUnlock when they are called.
        sze(tab);
        szf(tab);
    }
    internal static unsafe CRuntimeClass* ReportDefHeadersTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// Binds only the two controls for IDs 5034 and 5035; the two grids at offsets 5200 and 15568
    /// are not bound here.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabDoDataExchange(CReportDefHeadersTab* tab, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((byte*)tab + 25944));
        DDX_Control(pDX, 5035, (CWnd*)((byte*)tab + 26072));
    }
    internal static unsafe AFX_MSGMAP* ReportDefHeadersTabGetMessageMap(CReportDefHeadersTab* tab)
    {
        return szt();
    }
    /// <summary>
    /// Records bUnlock at offset 25940, then gives each grid the inverse: bUnlock = 1 yields 0 for
    /// both wzr calls, and bUnlock = 0 yields 1.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabSetUnlocked(CReportDefHeadersTab* tab, int bUnlock)
    {
        *((int*)((byte*)tab + 25940)) = bUnlock;
        int secondLocked;
        int firstLocked = ((int)bUnlock == 0 ? 1 : 0);
        wzr((CBCGPGridCtrl*)((byte*)tab + 5200), firstLocked);
        // The second value is computed from the stored field rather than the argument; both equal
        // bUnlock after the store above, so the two grids always receive the same value.
        secondLocked = ((int)(*((int*)((byte*)tab + 25940))) == 0 ? 1 : 0);
        wzr((CBCGPGridCtrl*)((byte*)tab + 15568), secondLocked);
    }
    /// <summary>
    /// Empty handler; ReportDefinitionFormOnHeadersCommand1 forwards to it, so that form command
    /// has no effect on the tab.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabDoNothing(CReportDefHeadersTab* tab)
    {
    }
    /// <summary>
    /// Handles a notification from the first grid, at offset 5200, and decides whether to call tas.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabOnFirstGridNotify(CReportDefHeadersTab* tab, tagNMHDR* pNMHDR, int* pResult)
    {
        int row;
        CReportDefHeadersTab* grid;
        // Address of the first grid, typed as a tab pointer but handed to xln as a grid below.
        grid = (CReportDefHeadersTab*)((byte*)tab + 5200);
        *((int*)((byte*)tab + 5196)) = ((int)(uint)(int)grid);
        *pResult = 0;
        // Before the row test, the grid address has been stored in the int at offset 5196 and
        // *pResult set to 0, so every path reports 0 and that field names the grid that notified
        // last, even when tas is not called.
        if (*((int*)((byte*)pNMHDR + 16)) >= 0)
        {
            row = *((int*)((byte*)pNMHDR + 16));
            // The row read at offset 16 of the notification must be non-negative, below xln(grid,
            // 0) and equal to the value at offset 24; for example row 3 with xln returning 5 and
            // offset 24 holding 3 calls tas, while row 5 against the same 5, or offset 24 holding
            // 2, skips it.
            if ((int)row < (int)xln((CBCGPGridCtrl*)((byte*)grid - 0), 0) && (int)row == *((int*)((byte*)pNMHDR + 24)))
            {
                tas(tab);
            }
        }
    }
    /// <summary>
    /// Same logic as the first-grid handler, applied to the grid at offset 15568; both handlers
    /// write the same field at 5196, so the later notification overwrites the earlier one.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabOnSecondGridNotify(CReportDefHeadersTab* tab, tagNMHDR* pNMHDR, int* pResult)
    {
        int row;
        CReportDefHeadersTab* grid;
        grid = (CReportDefHeadersTab*)((byte*)tab + 15568);
        *((int*)((byte*)tab + 5196)) = ((int)(uint)(int)grid);
        *pResult = 0;
        if (*((int*)((byte*)pNMHDR + 16)) >= 0)
        {
            row = *((int*)((byte*)pNMHDR + 16));
            if ((int)row < (int)xln((CBCGPGridCtrl*)((byte*)grid - 0), 0) && (int)row == *((int*)((byte*)pNMHDR + 24)))
            {
                tas(tab);
            }
        }
    }
    /// <summary>
    /// The first- and second-grid variants of command A differ only in the 0 or 1 passed to taw.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabOnFirstGridCommandA(CReportDefHeadersTab* tab)
    {
        taw(tab, 0);
    }
    internal static unsafe void ReportDefHeadersTabOnSecondGridCommandA(CReportDefHeadersTab* tab)
    {
        taw(tab, 1);
    }
    /// <summary>
    /// Commands B and C follow the same scheme with tax and tay, passing 0 here and 1 in the
    /// second-grid variants.
    /// </summary>
    internal static unsafe void ReportDefHeadersTabOnFirstGridCommandB(CReportDefHeadersTab* tab)
    {
        tax(tab, 0);
    }
    internal static unsafe void ReportDefHeadersTabOnFirstGridCommandC(CReportDefHeadersTab* tab)
    {
        tay(tab, 0);
    }
    internal static unsafe void ReportDefHeadersTabOnSecondGridCommandB(CReportDefHeadersTab* tab)
    {
        tax(tab, 1);
    }
    internal static unsafe void ReportDefHeadersTabOnSecondGridCommandC(CReportDefHeadersTab* tab)
    {
        tay(tab, 1);
    }
    /// <summary>
    /// Returns 1 when the int at offset 26544 is zero and 0 otherwise; any nonzero value, such as 2
    /// or -1, gives 0.
    /// </summary>
    internal static unsafe int ReportDefinitionFormIsFlagClear(CReportDefinitionForm* form)
    {
        return ((int)(*((int*)((byte*)form + 26544))) == 0 ? 1 : 0);
    }
    /// <summary>
    /// Allocates 33680 bytes and runs tbj on them to build the form, returning the result as a
    /// CObject pointer.
    /// </summary>
    internal static unsafe CObject* ReportDefinitionFormCreateObject()
    {
        CReportDefinitionForm* memory = (CReportDefinitionForm*)@new(33680u);
        bool constructed = false;
        CReportDefinitionForm* form;
        try
        {
            // A null result from @new skips tbj and leaves form null, which is then returned as a
            // null CObject.
            form = memory != null ? tbj(memory) : null;
            constructed = true;
        }
        finally
        {
            // constructed stays false only when tbj throws; then the raw block goes with lyq to
            // ___CxxCallUnwindDelDtor and the exception continues outward after the finally block.
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*,void>)&lyq, (void*)memory);
            }
        }
        return (CObject*)form;
    }
    internal static unsafe CRuntimeClass* ReportDefinitionFormGetBaseClass()
    {
        return nby();
    }
    internal static unsafe void ReportDefinitionFormDoDataExchange(CReportDefinitionForm* form, CDataExchange* pDX)
    {
        // The base form view exchange runs first, then the controls at 26552, 30032 and 33552 are
        // attached.
        ProsperoBaseFormViewDoDataExchange((CGarvizaBaseFormView*)((byte*)form - 0), pDX);
        DDX_Control(pDX, 5209, (CWnd*)((byte*)form + 26552));
        DDX_Control(pDX, 5473, (CWnd*)((byte*)form + 30032));
        DDX_Control(pDX, 5397, (CWnd*)((byte*)form + 33552));
    }
    internal static unsafe AFX_MSGMAP* ReportDefinitionFormGetMessageMap(CReportDefinitionForm* form)
    {
        return tbo();
    }
    /// <summary>
    /// Returns the constant 4 for every form; the form pointer is unused.
    /// </summary>
    internal static unsafe uint ReportDefinitionFormGetKind(CReportDefinitionForm* form)
    {
        return 4;
    }
    /// <summary>
    /// Calls tco, tcp and tcn on the form in this fixed order.
    /// </summary>
    internal static unsafe void ReportDefinitionFormRefreshAll(CReportDefinitionForm* form)
    {
        tco(form);
        tcp(form);
        tcn(form);
    }
    /// <summary>
    /// Each header command reads the headers tab pointer stored as an int at offset 21352 and
    /// forwards to one routine; command 1 reaches the empty ReportDefHeadersTabDoNothing.
    /// </summary>
    internal static unsafe void ReportDefinitionFormOnHeadersCommand1(CReportDefinitionForm* form)
    {
        ReportDefHeadersTabDoNothing((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    /// <summary>
    /// Commands 2 to 10 map one to one onto tah, tai, taj, tak, tam, tan, tao, tap and tal, so
    /// command 10 goes to tal, not to a name after tap.
    /// </summary>
    internal static unsafe void ReportDefinitionFormOnHeadersCommand2(CReportDefinitionForm* form)
    {
        tah((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand3(CReportDefinitionForm* form)
    {
        tai((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand4(CReportDefinitionForm* form)
    {
        taj((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand5(CReportDefinitionForm* form)
    {
        tak((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand6(CReportDefinitionForm* form)
    {
        tam((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand7(CReportDefinitionForm* form)
    {
        tan((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand8(CReportDefinitionForm* form)
    {
        tao((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand9(CReportDefinitionForm* form)
    {
        tap((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    internal static unsafe void ReportDefinitionFormOnHeadersCommand10(CReportDefinitionForm* form)
    {
        tal((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))));
    }
    /// <summary>
    /// Grid commands B and C on the form call tax and tay on the stored headers tab with 0 for the
    /// first grid and 1 for the second, matching the tab's own handlers.
    /// </summary>
    internal static unsafe void ReportDefinitionFormOnFirstGridCommandB(CReportDefinitionForm* form)
    {
        tax((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))), 0);
    }
    internal static unsafe void ReportDefinitionFormOnFirstGridCommandC(CReportDefinitionForm* form)
    {
        tay((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))), 0);
    }
    internal static unsafe void ReportDefinitionFormOnSecondGridCommandB(CReportDefinitionForm* form)
    {
        tax((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))), 1);
    }
    internal static unsafe void ReportDefinitionFormOnSecondGridCommandC(CReportDefinitionForm* form)
    {
        tay((CReportDefHeadersTab*)(*((int*)((byte*)form + 21352))), 1);
    }
    internal static unsafe CRuntimeClass* ReportDefLayoutTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// Many IDs are bound both as control and text, for instance 5206 at 26640 and 41040; IDs 5380,
    /// 5379 and 5860 are exchanged only as text, with no control object.
    /// </summary>
    internal static unsafe void ReportDefLayoutTabDoDataExchange(CReportDefLayoutTab* tab, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5206, (CWnd*)((byte*)tab + 26640));
        DDX_Control(pDX, 5207, (CWnd*)((byte*)tab + 33840));
        DDX_Control(pDX, 5859, (CWnd*)((byte*)tab + 30240));
        DDX_Control(pDX, 5861, (CWnd*)((byte*)tab + 37440));
        DDX_Text(pDX, 5206, (ATL.aa*)((byte*)tab + 41040));
        DDX_Text(pDX, 5207, (ATL.aa*)((byte*)tab + 41044));
        DDX_Text(pDX, 5859, (ATL.aa*)((byte*)tab + 41048));
        DDX_Text(pDX, 5380, (ATL.aa*)((byte*)tab + 26368));
        DDX_Text(pDX, 5379, (ATL.aa*)((byte*)tab + 26372));
        DDX_Text(pDX, 5860, (ATL.aa*)((byte*)tab + 26376));
        DDX_Text(pDX, 5861, (ATL.aa*)((byte*)tab + 41052));
        DDX_Text(pDX, 5862, (ATL.aa*)((byte*)tab + 26380));
        DDX_Control(pDX, 5862, (CWnd*)((byte*)tab + 26384));
        DDX_Control(pDX, 5252, (CWnd*)((byte*)tab + 26512));
        DDX_Control(pDX, 5277, (CWnd*)((byte*)tab + 12448));
        DDX_Control(pDX, 5279, (CWnd*)((byte*)tab + 15928));
        DDX_Control(pDX, 5280, (CWnd*)((byte*)tab + 19408));
        DDX_Control(pDX, 5281, (CWnd*)((byte*)tab + 22888));
        DDX_Control(pDX, 5234, (CWnd*)((byte*)tab + 12176));
        DDX_Control(pDX, 5235, (CWnd*)((byte*)tab + 12304));
        // IDs 5234, 5235, 5236 and 5045 reuse the default-options page's IDs and exchange kinds,
        // but at this tab's own offsets.
        DDX_Check(pDX, 5236, (int*)((byte*)tab + 12432));
        DDX_Check(pDX, 5045, (int*)((byte*)tab + 12436));
        DDX_Text(pDX, 5234, (ATL.aa*)((byte*)tab + 12440));
        DDX_Text(pDX, 5235, (ATL.aa*)((byte*)tab + 12444));
        DDX_Control(pDX, 5236, (CWnd*)((byte*)tab + 5232));
        DDX_Control(pDX, 5045, (CWnd*)((byte*)tab + 8704));
        DDX_Control(pDX, 5339, (CWnd*)((byte*)tab + 41184));
        DDX_Control(pDX, 5349, (CWnd*)((byte*)tab + 41312));
        DDX_Text(pDX, 5339, (ATL.aa*)((byte*)tab + 41440));
        DDX_Text(pDX, 5349, (ATL.aa*)((byte*)tab + 41444));
        DDX_Control(pDX, 5471, (CWnd*)((byte*)tab + 41448));
        DDX_Check(pDX, 5471, (int*)((byte*)tab + 44920));
        DDX_Control(pDX, 5461, (CWnd*)((byte*)tab + 41056));
    }
    internal static unsafe AFX_MSGMAP* ReportDefLayoutTabGetMessageMap(CReportDefLayoutTab* tab)
    {
        return tei();
    }
    /// <summary>
    /// Stores bUnlock at offset 5216, passes the stored value through xoh to ten controls, then
    /// calls teo, ten and tep in that order.
    /// </summary>
    internal static unsafe void ReportDefLayoutTabSetUnlocked(CReportDefLayoutTab* tab, int bUnlock)
    {
        *((int*)((byte*)tab + 5216)) = bUnlock;
        // The ten controls are those bound for IDs 5206, 5207, 5859, 5861, 5236, 5045, 5461, 5471,
        // 5349 and 5339; other bound controls, such as those for 5862 or 5252, are not passed to
        // xoh.
        xoh((CWnd*)((byte*)tab + 26640), bUnlock);
        xoh((CWnd*)((byte*)tab + 33840), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 30240), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 37440), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 5232), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 8704), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 41056), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 41448), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 41312), *((int*)((byte*)tab + 5216)));
        xoh((CWnd*)((byte*)tab + 41184), *((int*)((byte*)tab + 5216)));
        teo(tab);
        ten(tab);
        tep(tab);
    }
    /// <summary>
    /// Report, visibility and group objects return the runtime class from nil, and the visibility
    /// and group lists return the one from nio.
    /// </summary>
    internal static unsafe CRuntimeClass* ReportObjectGetBaseClass()
    {
        return nil();
    }
    internal static unsafe CRuntimeClass* ReportVisibilityObjectGetBaseClass()
    {
        return nil();
    }
    internal static unsafe CRuntimeClass* ReportVisibilityListGetBaseClass()
    {
        return nio();
    }
    /// <summary>
    /// Forwards to lyc with the same address viewed as the base object type.
    /// </summary>
    internal static unsafe void ReportVisibilityObjectCallBase(CReportVisibilityObject* item)
    {
        lyc((CGarvizaBaseObject*)((byte*)item - 0));
    }
    /// <summary>
    /// Builds the visibility DataTable held at offset 100 of the item, defines its seven columns,
    /// adds one row and then sets the int at offset 96 to 1.
    /// </summary>
    internal static unsafe void ReportVisibilityObjectCreateVisibilityTable(CReportVisibilityObject* item)
    {
        CReportVisibilityObject* tableHolder = (CReportVisibilityObject*)((byte*)item + 100);
        // The new table named Visibility is stored through lyh, and each later step reaches it
        // through lyg on the same holder rather than through a local variable.
        lyh((bo*)((byte*)tableHolder - 0), new System.Data.DataTable("Visibility"));
        DataColumn canGenerateColumn, assignTypeColumn, commentColumn, fullNameColumn, userNameColumn, userIdColumn;
        DataColumn itemIdColumn = new DataColumn();
        // Column types come from Type.GetType by name: item_id and user_id are Int32, username,
        // fullname and comment are String, assign_type and can_generate are Int16; none is
        // read-only or unique, so duplicate values are accepted.
        itemIdColumn.DataType = System.Type.GetType("System.Int32");
        itemIdColumn.ColumnName = "item_id";
        itemIdColumn.ReadOnly = false;
        itemIdColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(itemIdColumn);
        userIdColumn = new DataColumn();
        userIdColumn.DataType = System.Type.GetType("System.Int32");
        userIdColumn.ColumnName = "user_id";
        userIdColumn.ReadOnly = false;
        userIdColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(userIdColumn);
        userNameColumn = new DataColumn();
        userNameColumn.DataType = System.Type.GetType("System.String");
        userNameColumn.ColumnName = "username";
        userNameColumn.ReadOnly = false;
        userNameColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(userNameColumn);
        fullNameColumn = new DataColumn();
        fullNameColumn.DataType = System.Type.GetType("System.String");
        fullNameColumn.ColumnName = "fullname";
        fullNameColumn.ReadOnly = false;
        fullNameColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(fullNameColumn);
        commentColumn = new DataColumn();
        commentColumn.DataType = System.Type.GetType("System.String");
        commentColumn.ColumnName = "comment";
        commentColumn.ReadOnly = false;
        commentColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(commentColumn);
        assignTypeColumn = new DataColumn();
        assignTypeColumn.DataType = System.Type.GetType("System.Int16");
        assignTypeColumn.ColumnName = "assign_type";
        assignTypeColumn.ReadOnly = false;
        assignTypeColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(assignTypeColumn);
        canGenerateColumn = new DataColumn();
        canGenerateColumn.DataType = System.Type.GetType("System.Int16");
        canGenerateColumn.ColumnName = "can_generate";
        canGenerateColumn.ReadOnly = false;
        canGenerateColumn.Unique = false;
        lyg((bo*)((byte*)tableHolder - 0)).Columns.Add(canGenerateColumn);
        // The starting row sets only user_id, taken from the int at offset 8 of the item; no
        // column defines a default, so the other six columns stay DBNull.
        DataRow row = lyg((bo*)((byte*)tableHolder - 0)).NewRow();
        row["user_id"] = (object)(*((int*)((byte*)item + 8)));
        // The flag at 96 is set after the row is added; both copy routines below copy the table
        // only when the source's flag is nonzero.
        lyg((bo*)((byte*)tableHolder - 0)).Rows.Add(row);
        *((int*)((byte*)item + 96)) = 1;
    }
    /// <summary>
    /// Rebuilds list from listToCopy: list is first passed to tft, then each source entry is copied
    /// field by field into a 224-byte object built by tfq and passed to wzl with list.
    /// </summary>
    internal static unsafe void ReportVisibilityListCopyFrom(CReportVisibilityList* list, CReportVisibilityList* listToCopy)
    {
        tft(list);
        CReportVisibilityObject* copy, source;
        // The walk starts from the int at offset 4 of listToCopy, read as a node position; a null
        // position means nothing is copied, so only tft runs.
        __POSITION* position = ((__POSITION*)(*((int*)((byte*)listToCopy + 4))));
        while (position != null)
        {
            // Same allocation pattern as the CreateObject routines: a null allocation skips tfq,
            // and if tfq throws the block goes with lyq to ___CxxCallUnwindDelDtor.
            CReportVisibilityObject* memory = (CReportVisibilityObject*)@new(224u);
            bool constructed = false;
            try
            {
                copy = memory != null ? tfq(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*,void>)&lyq, (void*)memory);
                }
            }
            // The next position is read from offset 0 of the current node before its payload at
            // offset 8 is used, so advancing does not depend on the copy that follows.
            CObList.CNode* node = (CObList.CNode*)position;
            position = ((__POSITION*)(*((int*)((byte*)position - 0))));
            source = ((CReportVisibilityObject*)(*((int*)((byte*)node + 8))));
            *((int*)((byte*)copy + 20)) = *((int*)((byte*)source + 20));
            *((int*)((byte*)copy + 28)) = *((int*)((byte*)source + 28));
            *((int*)((byte*)copy + 24)) = *((int*)((byte*)source + 24));
            // After the ints at 20, 28 and 24, the string members at 4, 88, 12 and then 16 go
            // through wzd, while the int at 8, the ints at 212 and 216 and the short at 220 are
            // assigned directly.
            wzd((ATL.aa*)((byte*)copy + 4), (ATL.aa*)((byte*)source + 4));
            wzd((ATL.aa*)((byte*)copy + 88), (ATL.aa*)((byte*)source + 88));
            wzd((ATL.aa*)((byte*)copy + 12), (ATL.aa*)((byte*)source + 12));
            *((int*)((byte*)copy + 8)) = *((int*)((byte*)source + 8));
            wzd((ATL.aa*)((byte*)copy + 16), (ATL.aa*)((byte*)source + 16));
            *((int*)((byte*)copy + 212)) = *((int*)((byte*)source + 212));
            *((int*)((byte*)copy + 216)) = *((int*)((byte*)source + 216));
            *((short*)((byte*)copy + 220)) = *((short*)((byte*)source + 220));
            // The table at offset 100 is duplicated with DataTable.Copy, structure and rows, only
            // when the source flag at 96 is nonzero; with flag 0 the copy keeps whatever tfq left
            // at offset 100.
            if ((int)(*((int*)((byte*)source + 96))) != 0)
            {
                lyh((bo*)((byte*)copy + 100), lyg((bo*)((byte*)source + 100)).Copy());
            }
            // wzl receives the destination list and the finished copy, one call per source node.
            wzl((CObList*)((byte*)list - 0), (CObject*)((byte*)copy - 0));
        }
    }
    internal static unsafe CRuntimeClass* ReportGroupObjectGetBaseClass()
    {
        return nil();
    }
    internal static unsafe CRuntimeClass* ReportGroupListGetBaseClass()
    {
        return nio();
    }
    /// <summary>
    /// Copies one group object's fields from pItemToCopy; a null source leaves item untouched.
    /// </summary>
    internal static unsafe void ReportGroupObjectCopyFrom(CReportGroupObject* item, CReportGroupObject* pItemToCopy)
    {
        if (pItemToCopy != null)
        {
            *((int*)((byte*)item + 20)) = *((int*)((byte*)pItemToCopy + 20));
            *((int*)((byte*)item + 28)) = *((int*)((byte*)pItemToCopy + 28));
            *((int*)((byte*)item + 24)) = *((int*)((byte*)pItemToCopy + 24));
            // Compared with the visibility copy there is no string at 16 and no short at 220, so
            // only the strings at 4, 88 and 12 and the ints listed here carry over.
            wzd((ATL.aa*)((byte*)item + 4), (ATL.aa*)((byte*)pItemToCopy + 4));
            wzd((ATL.aa*)((byte*)item + 88), (ATL.aa*)((byte*)pItemToCopy + 88));
            wzd((ATL.aa*)((byte*)item + 12), (ATL.aa*)((byte*)pItemToCopy + 12));
            *((int*)((byte*)item + 8)) = *((int*)((byte*)pItemToCopy + 8));
            *((int*)((byte*)item + 216)) = *((int*)((byte*)pItemToCopy + 216));
            *((int*)((byte*)item + 212)) = *((int*)((byte*)pItemToCopy + 212));
            // As in the visibility list, the table is copied only when the source flag at 96 is
            // nonzero; here the flag itself is then copied, so item ends with the source's flag in
            // both cases.
            if ((int)(*((int*)((byte*)pItemToCopy + 96))) != 0)
            {
                lyh((bo*)((byte*)item + 100), lyg((bo*)((byte*)pItemToCopy + 100)).Copy());
            }
            *((int*)((byte*)item + 96)) = *((int*)((byte*)pItemToCopy + 96));
        }
    }
    /// <summary>
    /// Same walk as the visibility list copy, except that list is first passed to tge and each
    /// 664-byte object from tgb is filled by ReportGroupObjectCopyFrom instead of inline.
    /// </summary>
    internal static unsafe void ReportGroupListCopyFrom(CReportGroupList* list, CReportGroupList* listToCopy)
    {
        tge(list);
        __POSITION* position = ((__POSITION*)(*((int*)((byte*)listToCopy + 4))));
        while (position != null)
        {
            CReportGroupObject* copy;
            CReportGroupObject* memory = (CReportGroupObject*)@new(664u);
            bool constructed = false;
            try
            {
                copy = memory != null ? tgb(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*,void>)&lyq, (void*)memory);
                }
            }
            CObList.CNode* node = (CObList.CNode*)position;
            position = ((__POSITION*)(*((int*)((byte*)position - 0))));
            // The payload at offset 8 of the node is the source object; ReportGroupObjectCopyFrom
            // copies nothing if it is null.
            ReportGroupObjectCopyFrom(copy, ((CReportGroupObject*)(*((int*)((byte*)node + 8)))));
            wzl((CObList*)((byte*)list - 0), (CObject*)((byte*)copy - 0));
        }
    }
    internal static unsafe CRuntimeClass* ReportDefOptionsTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// Nearly every check-box ID here is paired with its control object; IDs 5034, 5218, 5220,
    /// 5758, 5219, 5472, 5888 and 5889 are attached as controls only, and 5341 and 5538 carry text.
    /// </summary>
    internal static unsafe void ReportDefOptionsTabDoDataExchange(CReportDefOptionsTab* tab, CDataExchange* pDX)
    {
        DDX_Check(pDX, 5565, (int*)((byte*)tab + 22656));
        DDX_Control(pDX, 5565, (CWnd*)((byte*)tab + 22664));
        DDX_Check(pDX, 5448, (int*)((byte*)tab + 19180));
        DDX_Control(pDX, 5448, (CWnd*)((byte*)tab + 19184));
        DDX_Check(pDX, 5359, (int*)((byte*)tab + 19176));
        DDX_Control(pDX, 5359, (CWnd*)((byte*)tab + 15704));
        DDX_Check(pDX, 5431, (int*)((byte*)tab + 26136));
        DDX_Control(pDX, 5431, (CWnd*)((byte*)tab + 26144));
        DDX_Check(pDX, 5432, (int*)((byte*)tab + 29616));
        DDX_Control(pDX, 5432, (CWnd*)((byte*)tab + 29624));
        DDX_Control(pDX, 5034, (CWnd*)((byte*)tab + 15576));
        DDX_Control(pDX, 5218, (CWnd*)((byte*)tab + 33352));
        DDX_Control(pDX, 5220, (CWnd*)((byte*)tab + 33096));
        DDX_Control(pDX, 5758, (CWnd*)((byte*)tab + 33224));
        DDX_Control(pDX, 5219, (CWnd*)((byte*)tab + 33480));
        DDX_Control(pDX, 5472, (CWnd*)((byte*)tab + 33608));
        DDX_Control(pDX, 5341, (CWnd*)((byte*)tab + 33736));
        DDX_Text(pDX, 5341, (ATL.aa*)((byte*)tab + 37316));
        DDX_Control(pDX, 5585, (CWnd*)((byte*)tab + 37320));
        DDX_Check(pDX, 5585, (int*)((byte*)tab + 40792));
        DDX_Control(pDX, 5586, (CWnd*)((byte*)tab + 40800));
        DDX_Check(pDX, 5586, (int*)((byte*)tab + 44272));
        DDX_Control(pDX, 5655, (CWnd*)((byte*)tab + 44280));
        DDX_Check(pDX, 5655, (int*)((byte*)tab + 47752));
        DDX_Control(pDX, 5783, (CWnd*)((byte*)tab + 47760));
        DDX_Check(pDX, 5783, (int*)((byte*)tab + 51232));
        DDX_Control(pDX, 5541, (CWnd*)((byte*)tab + 51240));
        DDX_Check(pDX, 5541, (int*)((byte*)tab + 54712));
        DDX_Control(pDX, 5852, (CWnd*)((byte*)tab + 54720));
        DDX_Check(pDX, 5852, (int*)((byte*)tab + 58192));
        DDX_Control(pDX, 5538, (CWnd*)((byte*)tab + 58200));
        DDX_Text(pDX, 5538, (ATL.aa*)((byte*)tab + 61780));
        DDX_Control(pDX, 5888, (CWnd*)((byte*)tab + 61784));
        DDX_Control(pDX, 5889, (CWnd*)((byte*)tab + 61960));
        DDX_Control(pDX, 5934, (CWnd*)((byte*)tab + 62136));
        DDX_Check(pDX, 5934, (int*)((byte*)tab + 65608));
        DDX_Control(pDX, 5511, (CWnd*)((byte*)tab + 65616));
        DDX_Check(pDX, 5511, (int*)((byte*)tab + 69088));
        DDX_Control(pDX, 5048, (CWnd*)((byte*)tab + 69096));
        DDX_Check(pDX, 5048, (int*)((byte*)tab + 72568));
        DDX_Check(pDX, 5956, (int*)((byte*)tab + 76048));
        DDX_Control(pDX, 5956, (CWnd*)((byte*)tab + 72576));
    }
    internal static unsafe AFX_MSGMAP* ReportDefOptionsTabGetMessageMap(CReportDefOptionsTab* tab)
    {
        return tgo();
    }
    internal static unsafe CRuntimeClass* ReportDefOutputTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// The seven check values for IDs 5589 to 5595 sit in consecutive ints from 15848 in the order
    /// 5594, 5591, 5589, 5592, 5590, 5593, 5595, and their controls follow the same order from
    /// 15880, each 3472 bytes after the last.
    /// </summary>
    internal static unsafe void ReportDefOutputTabDoDataExchange(CReportDefOutputTab* tab, CDataExchange* pDX)
    {
        DDX_Check(pDX, 5594, (int*)((byte*)tab + 15848));
        DDX_Check(pDX, 5591, (int*)((byte*)tab + 15852));
        DDX_Check(pDX, 5589, (int*)((byte*)tab + 15856));
        DDX_Check(pDX, 5592, (int*)((byte*)tab + 15860));
        DDX_Check(pDX, 5590, (int*)((byte*)tab + 15864));
        DDX_Check(pDX, 5593, (int*)((byte*)tab + 15868));
        DDX_Check(pDX, 5595, (int*)((byte*)tab + 15872));
        DDX_Control(pDX, 5594, (CWnd*)((byte*)tab + 15880));
        DDX_Control(pDX, 5591, (CWnd*)((byte*)tab + 19352));
        DDX_Control(pDX, 5589, (CWnd*)((byte*)tab + 22824));
        DDX_Control(pDX, 5592, (CWnd*)((byte*)tab + 26296));
        DDX_Control(pDX, 5590, (CWnd*)((byte*)tab + 29768));
        DDX_Control(pDX, 5593, (CWnd*)((byte*)tab + 33240));
        DDX_Control(pDX, 5595, (CWnd*)((byte*)tab + 36712));
        DDX_Control(pDX, 5619, (CWnd*)((byte*)tab + 40184));
        DDX_Control(pDX, 5550, (CWnd*)((byte*)tab + 40312));
        DDX_Text(pDX, 5550, (ATL.aa*)((byte*)tab + 43912));
        DDX_Control(pDX, 5207, (CWnd*)((byte*)tab + 5208));
        DDX_Text(pDX, 5207, (ATL.aa*)((byte*)tab + 8784));
        DDX_Control(pDX, 5828, (CWnd*)((byte*)tab + 12376));
        DDX_Check(pDX, 5828, (int*)((byte*)tab + 12372));
        DDX_Control(pDX, 5972, (CWnd*)((byte*)tab + 54352));
        DDX_Check(pDX, 5972, (int*)((byte*)tab + 57824));
        // IDs 5861 and 5862 keep their check values side by side at 50864 and 50868, while their
        // controls sit at 43920 and 47392.
        DDX_Control(pDX, 5861, (CWnd*)((byte*)tab + 43920));
        DDX_Check(pDX, 5861, (int*)((byte*)tab + 50864));
        DDX_Control(pDX, 5862, (CWnd*)((byte*)tab + 47392));
        DDX_Check(pDX, 5862, (int*)((byte*)tab + 50868));
        DDX_Control(pDX, 5863, (CWnd*)((byte*)tab + 50872));
        DDX_Check(pDX, 5863, (int*)((byte*)tab + 54344));
        DDX_Control(pDX, 5913, (CWnd*)((byte*)tab + 8792));
        DDX_Text(pDX, 5913, (ATL.aa*)((byte*)tab + 12368));
    }
    internal static unsafe AFX_MSGMAP* ReportDefOutputTabGetMessageMap(CReportDefOutputTab* tab)
    {
        return tia();
    }
    internal static unsafe CRuntimeClass* ReportDefOverridesTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// Binds only the control for ID 5034, at offset 15584.
    /// </summary>
    internal static unsafe void ReportDefOverridesTabDoDataExchange(CReportDefOverridesTab* tab, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((byte*)tab + 15584));
    }
    internal static unsafe AFX_MSGMAP* ReportDefOverridesTabGetMessageMap(CReportDefOverridesTab* tab)
    {
        return tip();
    }
    /// <summary>
    /// Stores bUnlock at offset 5200 and calls wzr on the grid at 5216 with the constant 0, so the
    /// value passed does not change with bUnlock, unlike the headers tab, which passes the inverse.
    /// </summary>
    internal static unsafe void ReportDefOverridesTabSetUnlocked(CReportDefOverridesTab* tab, int bUnlock)
    {
        *((int*)((byte*)tab + 5200)) = bUnlock;
        wzr((CBCGPGridCtrl*)((byte*)tab + 5216), 0);
    }
    internal static unsafe CRuntimeClass* ReportDefPageLayoutTabGetBaseClass()
    {
        return nhz();
    }
    /// <summary>
    /// IDs 1579 to 1582 are each bound as control plus text, the controls 136 bytes apart from
    /// 5216, and three more controls are attached for 5036 to 5038.
    /// </summary>
    internal static unsafe void ReportDefPageLayoutTabDoDataExchange(CReportDefPageLayoutTab* tab, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1579, (CWnd*)((byte*)tab + 5216));
        DDX_Text(pDX, 1579, (ATL.aa*)((byte*)tab + 5344));
        DDX_Control(pDX, 1581, (CWnd*)((byte*)tab + 5352));
        DDX_Text(pDX, 1581, (ATL.aa*)((byte*)tab + 5480));
        DDX_Control(pDX, 1580, (CWnd*)((byte*)tab + 5488));
        DDX_Text(pDX, 1580, (ATL.aa*)((byte*)tab + 5616));
        DDX_Control(pDX, 1582, (CWnd*)((byte*)tab + 5624));
        DDX_Text(pDX, 1582, (ATL.aa*)((byte*)tab + 5752));
        DDX_Control(pDX, 5036, (CWnd*)((byte*)tab + 5760));
        DDX_Control(pDX, 5037, (CWnd*)((byte*)tab + 12560));
        DDX_Control(pDX, 5038, (CWnd*)((byte*)tab + 19360));
    }
    internal static unsafe AFX_MSGMAP* ReportDefPageLayoutTabGetMessageMap(CReportDefPageLayoutTab* tab)
    {
        return tjm();
    }
    /// <summary>
    /// Stores bUnlock at 5200 and applies it through xoh to the controls for 5036 and 5037 and to
    /// the four text fields; the control for 5038 at 19360 is not passed.
    /// </summary>
    internal static unsafe void ReportDefPageLayoutTabSetUnlocked(CReportDefPageLayoutTab* tab, int bUnlock)
    {
        *((int*)((byte*)tab + 5200)) = bUnlock;
        xoh((CWnd*)((byte*)tab + 5760), bUnlock);
        xoh((CWnd*)((byte*)tab + 12560), *((int*)((byte*)tab + 5200)));
        xoh((CWnd*)((byte*)tab + 5216), *((int*)((byte*)tab + 5200)));
        xoh((CWnd*)((byte*)tab + 5352), *((int*)((byte*)tab + 5200)));
        xoh((CWnd*)((byte*)tab + 5624), *((int*)((byte*)tab + 5200)));
        xoh((CWnd*)((byte*)tab + 5488), *((int*)((byte*)tab + 5200)));
    }
    /// <summary>
    /// Builds a report definition frame in 2248 newly allocated bytes through tkc, with the same
    /// null and throw handling as ReportDefinitionFormCreateObject.
    /// </summary>
    internal static unsafe CObject* ReportDefinitionFrameCreateObject()
    {
        CReportDefinitionFrame* memory = (CReportDefinitionFrame*)@new(2248u);
        bool constructed = false;
        CReportDefinitionFrame* frame;
        try
        {
            frame = memory != null ? tkc(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*,void>)&lyq, (void*)memory);
            }
        }
        return (CObject*)frame;
    }
    /// <summary>
    /// Both frame kinds return the runtime class from ope as their base.
    /// </summary>
    internal static unsafe CRuntimeClass* ReportDefinitionFrameGetBaseClass()
    {
        return ope();
    }
    internal static unsafe AFX_MSGMAP* ReportDefinitionFrameGetMessageMap(CReportDefinitionFrame* frame)
    {
        return tkg();
    }
    /// <summary>
    /// Same size and pattern as the report frame, but the memory is passed to tkm instead of tkc.
    /// </summary>
    internal static unsafe CObject* CollectionDefinitionFrameCreateObject()
    {
        CCollectionDefinitionFrame* memory = (CCollectionDefinitionFrame*)@new(2248u);
        bool constructed = false;
        CCollectionDefinitionFrame* frame;
        try
        {
            frame = memory != null ? tkm(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*,void>)&lyq, (void*)memory);
            }
        }
        return (CObject*)frame;
    }
    internal static unsafe CRuntimeClass* CollectionDefinitionFrameGetBaseClass()
    {
        return ope();
    }
}
