/*
 * Implements per-object handlers for a report library tree bar, report list and runtime-option
 * dialogs, two visibility dialogs, a ribbon rotation item, and a rollup tree view and bar, each
 * taking the object as a raw pointer and reading or writing its fields at fixed byte offsets. The
 * DoDataExchange methods bind dialog control IDs to those offsets, and the event handlers read and
 * change the same offsets, so a field's offset must match in both places. Several handlers call
 * xnr(b, 1) before inspecting fields and xnr(b, 0) after changing them. Tree code turns flag
 * fields of tree items into small numeric codes and, in the rollup view, reduces the items it
 * walks to those with no listed ancestor before acting on each.
 */
using System;

internal partial class Module1
{
  internal static unsafe AFX_MSGMAP* CollectionDefinitionFrameGetMessageMap(CCollectionDefinitionFrame* b)
  {
    return Module1.tkq();
  }

  internal static unsafe uint tks(CReportLibraryTreeBar* b) => 745;

  internal static unsafe AFX_MSGMAP* ReportLibraryTreeBarGetMessageMap(CReportLibraryTreeBar* b)
  {
    return Module1.tku();
  }

  /// <summary>
  /// Creation runs the shared base handler ssg first; a result of -1 is passed straight back, so no
  /// field of b is touched when creation fails.
  /// </summary>
  internal static unsafe int ReportLibraryTreeBarOnCreate(CReportLibraryTreeBar* b, tagCREATESTRUCTW* lpCreateStruct)
  {
    if (Module1.ssg((CGarvizaBaseTreeBar*) b, lpCreateStruct) == -1)
      return -1;
    // Only when the int at offset 6204 is zero is the int at 6068 reset to 0; any other value at
    // 6204 leaves 6068 as it was. On success the method returns 0.
    if (*(int*) ((IntPtr) (void*) b + 6204) == 0)
      *(int*) ((IntPtr) (void*) b + 6068) = 0;
    return 0;
  }

  /// <summary>
  /// Maps a tree item to a numeric code from two item fields and one bar field, checked in order:
  /// the item's int at offset 268 first, then whether the item is the pointer stored at b+6080,
  /// then the sign of the item's int at offset 8.
  /// </summary>
  internal static unsafe uint tla(CReportLibraryTreeBar* b, CTreeItemObject* pItem)
  {
    if (*(int*) ((IntPtr) (void*) pItem + 268) == 0)
      return 7;
    // Example: with a nonzero value at 268, an item other than the one stored at b+6080 and -1 at
    // offset 8, the result is 4; the same item with 0 at offset 8 gives 1, and the stored item
    // itself gives 1 whatever offset 8 holds.
    return (IntPtr) (void*) pItem != (IntPtr) (*(int*) ((IntPtr) (void*) b + 6080)) ? (*(int*) ((IntPtr) (void*) pItem + 8) >= 0 ? 1U : 4U) : 1U;
  }

  /// <summary>
  /// Calls tlc(b) only after several guards pass: nla must return exactly 1 for the tree, a caret
  /// item must exist, it must not be the first root item, and xnx must return zero for it.
  /// </summary>
  internal static unsafe void tlb(CReportLibraryTreeBar* b, uint nFlags, CPoint point)
  {
    // The tree control is embedded in the bar at offset 5280; the int at offset 32 of that control
    // is passed to SendMessageW as its window handle.
    CWorkspaceTreeCtrl* pWnd = (CWorkspaceTreeCtrl*) ((IntPtr) (void*) b + 5280);
    if (Module1.nla((CTreeCtrlEx*) pWnd) != 1U)
      return;
    // Message 4362 is the tree-view TVM_GETNEXTITEM request and flag 9 asks for the caret item; a
    // null result means no item holds the caret.
    _TREEITEM* hBefore = Module1.SendMessageW(*(int*) ((IntPtr) (void*) pWnd + 32), 4362U, 9U, (_TREEITEM*) 0);
    // Flag 0 in the second request returns the first root item, so a caret sitting on that root
    // item also ends the method before tlc.
    if (hBefore == (_TREEITEM*) null || Module1.SendMessageW(*(int*) ((IntPtr) (void*) pWnd + 32), 4362U, 0U, (_TREEITEM*) 0) == (IntPtr) (void*) hBefore || Module1.xnx((CTreeCtrl*) pWnd, hBefore) != 0)
      return;
    Module1.tlc(b);
  }

  internal static unsafe int tln(CReportLibraryTreeBar* b) => 875;

  internal static unsafe CRuntimeClass* tlr()
  {
    return Module1.nhz();
  }

  internal static unsafe void tlv(CReportGroupList* b) => Module1.xgh((CObList*) b);

  /// <summary>
  /// Binds the report list dialog's controls and values: each DDX_Control attaches a control ID to
  /// a field, and DDX_Text, DDX_Check, DDX_CBString and DDX_CBIndex move a value between a control
  /// ID and another field, in the direction set by pDX.
  /// </summary>
  internal static unsafe void ReportListDlgDoDataExchange(CReportListDlg* b, CDataExchange* pDX)
  {
    Module1.DDX_Control(pDX, 5034, (CWnd*) ((IntPtr) (void*) b + 15552));
    Module1.DDX_Control(pDX, 5218, (CWnd*) ((IntPtr) (void*) b + 15728));
    Module1.DDX_CBString(pDX, 5218, (ATL.aa*) ((IntPtr) (void*) b + 15856));
    Module1.DDX_Control(pDX, 5346, (CWnd*) ((IntPtr) (void*) b + 15864));
    Module1.DDX_Text(pDX, 5346, (ATL.aa*) ((IntPtr) (void*) b + 15992));
    Module1.DDX_Control(pDX, 5234, (CWnd*) ((IntPtr) (void*) b + 26536));
    Module1.DDX_Control(pDX, 5235, (CWnd*) ((IntPtr) (void*) b + 26664));
    Module1.DDX_Check(pDX, 5236, (int*) ((IntPtr) (void*) b + 26792));
    Module1.DDX_Check(pDX, 5045, (int*) ((IntPtr) (void*) b + 26796));
    Module1.DDX_Text(pDX, 5234, (ATL.aa*) ((IntPtr) (void*) b + 26800));
    Module1.DDX_Text(pDX, 5235, (ATL.aa*) ((IntPtr) (void*) b + 26804));
    Module1.DDX_Control(pDX, 5236, (CWnd*) ((IntPtr) (void*) b + 19592));
    Module1.DDX_Control(pDX, 5045, (CWnd*) ((IntPtr) (void*) b + 23064));
    Module1.DDX_Control(pDX, 5461, (CWnd*) ((IntPtr) (void*) b + 26808));
    Module1.DDX_CBIndex(pDX, 5461, (int*) ((IntPtr) (void*) b + 19588));
    Module1.DDX_Check(pDX, 5541, (int*) ((IntPtr) (void*) b + 30536));
    Module1.DDX_Control(pDX, 5541, (CWnd*) ((IntPtr) (void*) b + 27064));
    Module1.DDX_Control(pDX, 5619, (CWnd*) ((IntPtr) (void*) b + 26936));
    Module1.DDX_CBIndex(pDX, 5619, (int*) ((IntPtr) (void*) b + 30544));
    // The control bound to 5207 at offset 16000 is the one tmp switches with xoh from the combo
    // selection.
    Module1.DDX_Control(pDX, 5207, (CWnd*) ((IntPtr) (void*) b + 16000));
    Module1.DDX_Text(pDX, 5207, (ATL.aa*) ((IntPtr) (void*) b + 19576));
    Module1.DDX_Text(pDX, 5573, (ATL.aa*) ((IntPtr) (void*) b + 30552));
  }

  internal static unsafe AFX_MSGMAP* ReportListDlgGetMessageMap(CReportListDlg* b)
  {
    return Module1.tma();
  }

  internal static unsafe void tmg(CReportListDlg* b) => Module1.xnq((CBCGPDialog*) b);

  /// <summary>
  /// Reads the current selection of the combo bound to ID 5619, whose handle sits at offset 26968,
  /// 32 bytes into the control at 26936.
  /// </summary>
  internal static unsafe void tmp(CReportListDlg* b)
  {
    // Message 327 is CB_GETCURSEL. Index 2 passes 1 to xoh for the control at 16000; any other
    // index, including -1 when nothing is selected, passes 0.
    if (Module1.SendMessageW(*(int*) ((IntPtr) (void*) b + 26968), 327U, 0U, (_TREEITEM*) 0) == 2)
      Module1.xoh((CWnd*) ((IntPtr) (void*) b + 16000), 1);
    else
      Module1.xoh((CWnd*) ((IntPtr) (void*) b + 16000), 0);
  }

  internal static unsafe CRuntimeClass* tmr()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Every control ID bound here except 5229 and 5549 is also bound by one of the tab classes below
  /// (tabbed, output, prompt or view tab), at different offsets in those classes.
  /// </summary>
  internal static unsafe void ReportRuntimeOptionsDoDataExchange(CReportRuntimeOptions* b, CDataExchange* pDX)
  {
    Module1.DDX_Control(pDX, 5229, (CWnd*) ((IntPtr) (void*) b + 19592));
    Module1.DDX_Control(pDX, 5549, (CWnd*) ((IntPtr) (void*) b + 19720));
    Module1.DDX_Control(pDX, 5034, (CWnd*) ((IntPtr) (void*) b + 52128));
    Module1.DDX_Control(pDX, 5206, (CWnd*) ((IntPtr) (void*) b + 19848));
    Module1.DDX_Text(pDX, 5206, (ATL.aa*) ((IntPtr) (void*) b + 23448));
    Module1.DDX_Text(pDX, 5380, (ATL.aa*) ((IntPtr) (void*) b + 23452));
    // The int at 8772, checked through ID 5565, is cleared by tnm whenever the combo bound to ID
    // 5758 has no usable selection.
    Module1.DDX_Check(pDX, 5565, (int*) ((IntPtr) (void*) b + 8772));
    Module1.DDX_Control(pDX, 5565, (CWnd*) ((IntPtr) (void*) b + 8776));
    Module1.DDX_Control(pDX, 5234, (CWnd*) ((IntPtr) (void*) b + 19192));
    Module1.DDX_Control(pDX, 5235, (CWnd*) ((IntPtr) (void*) b + 19320));
    Module1.DDX_Check(pDX, 5236, (int*) ((IntPtr) (void*) b + 19448));
    Module1.DDX_Check(pDX, 5045, (int*) ((IntPtr) (void*) b + 19452));
    Module1.DDX_Text(pDX, 5234, (ATL.aa*) ((IntPtr) (void*) b + 19456));
    Module1.DDX_Text(pDX, 5235, (ATL.aa*) ((IntPtr) (void*) b + 19460));
    Module1.DDX_Control(pDX, 5236, (CWnd*) ((IntPtr) (void*) b + 12248));
    Module1.DDX_Control(pDX, 5045, (CWnd*) ((IntPtr) (void*) b + 15720));
    Module1.DDX_Control(pDX, 5461, (CWnd*) ((IntPtr) (void*) b + 19464));
    Module1.DDX_Check(pDX, 5359, (int*) ((IntPtr) (void*) b + 34232));
    Module1.DDX_Control(pDX, 5359, (CWnd*) ((IntPtr) (void*) b + 30760));
    Module1.DDX_Check(pDX, 5431, (int*) ((IntPtr) (void*) b + 34236));
    Module1.DDX_Control(pDX, 5431, (CWnd*) ((IntPtr) (void*) b + 34240));
    Module1.DDX_Check(pDX, 5283, (int*) ((IntPtr) (void*) b + 37712));
    Module1.DDX_Control(pDX, 5283, (CWnd*) ((IntPtr) (void*) b + 37720));
    Module1.DDX_Check(pDX, 5432, (int*) ((IntPtr) (void*) b + 41192));
    Module1.DDX_Control(pDX, 5432, (CWnd*) ((IntPtr) (void*) b + 41200));
    Module1.DDX_Control(pDX, 5219, (CWnd*) ((IntPtr) (void*) b + 44672));
    Module1.DDX_CBIndex(pDX, 5219, (int*) ((IntPtr) (void*) b + 63048));
    Module1.DDX_CBIndex(pDX, 5461, (int*) ((IntPtr) (void*) b + 63052));
    Module1.DDX_Check(pDX, 5541, (int*) ((IntPtr) (void*) b + 63056));
    Module1.DDX_Control(pDX, 5541, (CWnd*) ((IntPtr) (void*) b + 48656));
    Module1.DDX_Control(pDX, 5758, (CWnd*) ((IntPtr) (void*) b + 44928));
    Module1.DDX_CBIndex(pDX, 5758, (int*) ((IntPtr) (void*) b + 63064));
    Module1.DDX_Control(pDX, 5220, (CWnd*) ((IntPtr) (void*) b + 44800));
    Module1.DDX_CBIndex(pDX, 5220, (int*) ((IntPtr) (void*) b + 63060));
    Module1.DDX_Control(pDX, 5619, (CWnd*) ((IntPtr) (void*) b + 45056));
    Module1.DDX_CBIndex(pDX, 5619, (int*) ((IntPtr) (void*) b + 63068));
    Module1.DDX_Text(pDX, 5573, (ATL.aa*) ((IntPtr) (void*) b + 63076));
    Module1.DDX_Control(pDX, 5585, (CWnd*) ((IntPtr) (void*) b + 63080));
    Module1.DDX_Check(pDX, 5585, (int*) ((IntPtr) (void*) b + 66552));
    Module1.DDX_Control(pDX, 5586, (CWnd*) ((IntPtr) (void*) b + 66560));
    Module1.DDX_Check(pDX, 5586, (int*) ((IntPtr) (void*) b + 70032));
    Module1.DDX_Control(pDX, 5207, (CWnd*) ((IntPtr) (void*) b + 5184));
    Module1.DDX_Text(pDX, 5207, (ATL.aa*) ((IntPtr) (void*) b + 8760));
    Module1.DDX_Control(pDX, 5655, (CWnd*) ((IntPtr) (void*) b + 70040));
    Module1.DDX_Check(pDX, 5655, (int*) ((IntPtr) (void*) b + 73512));
    Module1.DDX_Control(pDX, 5783, (CWnd*) ((IntPtr) (void*) b + 73520));
    Module1.DDX_Check(pDX, 5783, (int*) ((IntPtr) (void*) b + 76992));
    Module1.DDX_Control(pDX, 5852, (CWnd*) ((IntPtr) (void*) b + 77000));
    Module1.DDX_Check(pDX, 5852, (int*) ((IntPtr) (void*) b + 80472));
    Module1.DDX_Check(pDX, 5857, (int*) ((IntPtr) (void*) b + 80476));
    Module1.DDX_Control(pDX, 5857, (CWnd*) ((IntPtr) (void*) b + 80480));
    Module1.DDX_Check(pDX, 5934, (int*) ((IntPtr) (void*) b + 83952));
    Module1.DDX_Control(pDX, 5934, (CWnd*) ((IntPtr) (void*) b + 83960));
    Module1.DDX_Control(pDX, 5550, (CWnd*) ((IntPtr) (void*) b + 23688));
    Module1.DDX_Text(pDX, 5550, (ATL.aa*) ((IntPtr) (void*) b + 87432));
    Module1.DDX_Control(pDX, 5828, (CWnd*) ((IntPtr) (void*) b + 27288));
    Module1.DDX_Check(pDX, 5828, (int*) ((IntPtr) (void*) b + 87440));
  }

  internal static unsafe AFX_MSGMAP* ReportRuntimeOptionsGetMessageMap(CReportRuntimeOptions* b)
  {
    return Module1.tmy();
  }

  internal static unsafe int tnb(CReportRuntimeOptions* b, uint __unnamed000, int pClickedItem) => 1;

  /// <summary>
  /// Calls xnr(b, 1), then reads the selection of the combo bound to ID 5758, whose handle lies at
  /// 44960, 32 bytes into the control at 44928.
  /// </summary>
  internal static unsafe void tnm(CReportRuntimeOptions* b)
  {
    Module1.xnr((CWnd*) b, 1);
    int lParam = Module1.SendMessageW(*(int*) ((IntPtr) (void*) b + 44960), 327U, 0U, (_TREEITEM*) 0);
    // Only indexes 1, 2 and 3 count as usable. For example, index 2 passes 1 to xoh for the 5565
    // control at 8776; index 0 or -1 clears the check value at 8772, calls xnr(b, 0) and passes 0
    // to xoh.
    if (lParam < 0 || lParam > 3 || lParam == 0)
    {
      *(int*) ((IntPtr) (void*) b + 8772) = 0;
      Module1.xnr((CWnd*) b, 0);
      Module1.xoh((CWnd*) ((IntPtr) (void*) b + 8776), 0);
    }
    else
      Module1.xoh((CWnd*) ((IntPtr) (void*) b + 8776), 1);
  }

  /// <summary>
  /// Calls xnr(b, 1) and then reads the int at 87436, four bytes past the field bound to ID 5550 at
  /// 87432.
  /// </summary>
  internal static unsafe void tno(CReportRuntimeOptions* b)
  {
    Module1.xnr((CWnd*) b, 1);
    uint dwSize = (uint) *(int*) ((IntPtr) (void*) b + 87436);
    // A zero there ends the method right after xnr(b, 1); otherwise that value plus 12 goes to wzd
    // for the field at 87432, so 20 becomes 32, and xnr(b, 0) follows.
    if (dwSize == 0U)
      return;
    Module1.wzd((ATL.aa*) ((IntPtr) (void*) b + 87432), dwSize + 12U);
    Module1.xnr((CWnd*) b, 0);
  }

  internal static unsafe CRuntimeClass* tnp()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Binds only three controls, the 5541 and 5934 checks with their values and the control for ID
  /// 5397, which the single runtime-options dialog does not bind.
  /// </summary>
  internal static unsafe void ReportRuntimeOptionsTabbedDoDataExchange(ReportRuntimeOptionsTabbed* b, CDataExchange* pDX)
  {
    Module1.DDX_Check(pDX, 5541, (int*) ((IntPtr) (void*) b + 9064));
    Module1.DDX_Control(pDX, 5541, (CWnd*) ((IntPtr) (void*) b + 5184));
    Module1.DDX_Check(pDX, 5934, (int*) ((IntPtr) (void*) b + 9068));
    Module1.DDX_Control(pDX, 5934, (CWnd*) ((IntPtr) (void*) b + 9072));
    Module1.DDX_Control(pDX, 5397, (CWnd*) ((IntPtr) (void*) b + 31896));
  }

  internal static unsafe CRuntimeClass* toa()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Binds the output tab: the 5619 combo index, the 5207 text, the 5550 text and the 5828 check,
  /// each value field placed after the controls at offsets 15984 to 16000.
  /// </summary>
  internal static unsafe void ReportRuntimeOutputTabDoDataExchange(ReportRuntimeOutputTab* b, CDataExchange* pDX)
  {
    Module1.DDX_Control(pDX, 5619, (CWnd*) ((IntPtr) (void*) b + 8776));
    Module1.DDX_CBIndex(pDX, 5619, (int*) ((IntPtr) (void*) b + 16000));
    Module1.DDX_Control(pDX, 5207, (CWnd*) ((IntPtr) (void*) b + 5184));
    Module1.DDX_Text(pDX, 5207, (ATL.aa*) ((IntPtr) (void*) b + 15996));
    Module1.DDX_Control(pDX, 5550, (CWnd*) ((IntPtr) (void*) b + 8912));
    Module1.DDX_Text(pDX, 5550, (ATL.aa*) ((IntPtr) (void*) b + 15984));
    Module1.DDX_Control(pDX, 5828, (CWnd*) ((IntPtr) (void*) b + 12512));
    Module1.DDX_Check(pDX, 5828, (int*) ((IntPtr) (void*) b + 15992));
  }

  internal static unsafe AFX_MSGMAP* ReportRuntimeOutputTabGetMessageMap(ReportRuntimeOutputTab* b)
  {
    return Module1.toh();
  }

  /// <summary>
  /// Same steps as tno on this tab's layout: the int at 15988 follows the field bound to ID 5550 at
  /// 15984, a zero ends the method after xnr(b, 1), and a value such as 8 reaches wzd as 20.
  /// </summary>
  internal static unsafe void toj(ReportRuntimeOutputTab* b)
  {
    Module1.xnr((CWnd*) b, 1);
    uint dwSize = (uint) *(int*) ((IntPtr) (void*) b + 15988);
    if (dwSize == 0U)
      return;
    Module1.wzd((ATL.aa*) ((IntPtr) (void*) b + 15984), dwSize + 12U);
    Module1.xnr((CWnd*) b, 0);
  }

  internal static unsafe CRuntimeClass* tol()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Binds the prompt tab's controls, which share IDs 5034, 5206, 5380, 5234, 5235, 5236, 5045,
  /// 5461 and 5573 with the runtime options dialog.
  /// </summary>
  internal static unsafe void ReportRuntimePromptTabDoDataExchange(ReportRuntimePromptTab* b, CDataExchange* pDX)
  {
    Module1.DDX_Control(pDX, 5034, (CWnd*) ((IntPtr) (void*) b + 16128));
    Module1.DDX_Control(pDX, 5206, (CWnd*) ((IntPtr) (void*) b + 12528));
    Module1.DDX_Text(pDX, 5206, (ATL.aa*) ((IntPtr) (void*) b + 27064));
    Module1.DDX_Text(pDX, 5380, (ATL.aa*) ((IntPtr) (void*) b + 27068));
    Module1.DDX_Control(pDX, 5234, (CWnd*) ((IntPtr) (void*) b + 12144));
    Module1.DDX_Control(pDX, 5235, (CWnd*) ((IntPtr) (void*) b + 12272));
    Module1.DDX_Check(pDX, 5236, (int*) ((IntPtr) (void*) b + 27048));
    Module1.DDX_Check(pDX, 5045, (int*) ((IntPtr) (void*) b + 27052));
    Module1.DDX_Text(pDX, 5234, (ATL.aa*) ((IntPtr) (void*) b + 27056));
    Module1.DDX_Text(pDX, 5235, (ATL.aa*) ((IntPtr) (void*) b + 27060));
    Module1.DDX_Control(pDX, 5236, (CWnd*) ((IntPtr) (void*) b + 5200));
    Module1.DDX_Control(pDX, 5045, (CWnd*) ((IntPtr) (void*) b + 8672));
    Module1.DDX_Control(pDX, 5461, (CWnd*) ((IntPtr) (void*) b + 12400));
    Module1.DDX_CBIndex(pDX, 5461, (int*) ((IntPtr) (void*) b + 27304));
    Module1.DDX_Text(pDX, 5573, (ATL.aa*) ((IntPtr) (void*) b + 27308));
  }

  internal static unsafe AFX_MSGMAP* ReportRuntimePromptTabGetMessageMap(ReportRuntimePromptTab* b)
  {
    return Module1.tot();
  }

  internal static unsafe int tow(ReportRuntimePromptTab* b, uint __unnamed000, int pClickedItem) => 1;

  internal static unsafe CRuntimeClass* tpf()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Binds the view tab's check boxes and combos; each check value is written next to its control
  /// in pairs such as 5655, 5783, 5852, 5585 and 5586.
  /// </summary>
  internal static unsafe void ReportRuntimeViewTabDoDataExchange(ReportRuntimeViewTab* b, CDataExchange* pDX)
  {
    Module1.DDX_Check(pDX, 5565, (int*) ((IntPtr) (void*) b + 26424));
    Module1.DDX_Control(pDX, 5565, (CWnd*) ((IntPtr) (void*) b + 5200));
    Module1.DDX_Check(pDX, 5431, (int*) ((IntPtr) (void*) b + 26428));
    Module1.DDX_Control(pDX, 5431, (CWnd*) ((IntPtr) (void*) b + 12272));
    Module1.DDX_Check(pDX, 5283, (int*) ((IntPtr) (void*) b + 26432));
    Module1.DDX_Control(pDX, 5283, (CWnd*) ((IntPtr) (void*) b + 15744));
    Module1.DDX_Check(pDX, 5432, (int*) ((IntPtr) (void*) b + 26436));
    Module1.DDX_Control(pDX, 5432, (CWnd*) ((IntPtr) (void*) b + 19216));
    Module1.DDX_Control(pDX, 5758, (CWnd*) ((IntPtr) (void*) b + 22816));
    Module1.DDX_CBIndex(pDX, 5758, (int*) ((IntPtr) (void*) b + 29924));
    Module1.DDX_Control(pDX, 5220, (CWnd*) ((IntPtr) (void*) b + 22688));
    Module1.DDX_CBIndex(pDX, 5220, (int*) ((IntPtr) (void*) b + 29920));
    Module1.DDX_Control(pDX, 5655, (CWnd*) ((IntPtr) (void*) b + 29928));
    Module1.DDX_Check(pDX, 5655, (int*) ((IntPtr) (void*) b + 33400));
    Module1.DDX_Control(pDX, 5783, (CWnd*) ((IntPtr) (void*) b + 33408));
    Module1.DDX_Check(pDX, 5783, (int*) ((IntPtr) (void*) b + 36880));
    Module1.DDX_Control(pDX, 5852, (CWnd*) ((IntPtr) (void*) b + 36888));
    Module1.DDX_Check(pDX, 5852, (int*) ((IntPtr) (void*) b + 40360));
    Module1.DDX_Check(pDX, 5857, (int*) ((IntPtr) (void*) b + 26440));
    Module1.DDX_Control(pDX, 5857, (CWnd*) ((IntPtr) (void*) b + 26448));
    Module1.DDX_Check(pDX, 5359, (int*) ((IntPtr) (void*) b + 40364));
    Module1.DDX_Control(pDX, 5359, (CWnd*) ((IntPtr) (void*) b + 8672));
    Module1.DDX_Control(pDX, 5219, (CWnd*) ((IntPtr) (void*) b + 12144));
    Module1.DDX_CBIndex(pDX, 5219, (int*) ((IntPtr) (void*) b + 40368));
    Module1.DDX_Control(pDX, 5585, (CWnd*) ((IntPtr) (void*) b + 40376));
    Module1.DDX_Check(pDX, 5585, (int*) ((IntPtr) (void*) b + 43848));
    Module1.DDX_Control(pDX, 5586, (CWnd*) ((IntPtr) (void*) b + 43856));
    Module1.DDX_Check(pDX, 5586, (int*) ((IntPtr) (void*) b + 47328));
  }

  internal static unsafe AFX_MSGMAP* ReportRuntimeViewTabGetMessageMap(ReportRuntimeViewTab* b)
  {
    return Module1.tpm();
  }

  /// <summary>
  /// Same rule as tnm for the view tab: the 5758 combo handle sits at 22848, 32 bytes into its
  /// control at 22816, and its selection gates the 5565 check at 26424 and its control at 5200.
  /// </summary>
  internal static unsafe void tpp(ReportRuntimeViewTab* b)
  {
    Module1.xnr((CWnd*) b, 1);
    int lParam = Module1.SendMessageW(*(int*) ((IntPtr) (void*) b + 22848), 327U, 0U, (_TREEITEM*) 0);
    // Indexes 1 to 3 pass 1 to xoh; an index of 0, a negative value or anything above 3 clears
    // 26424, calls xnr(b, 0) and passes 0 to xoh.
    if (lParam < 0 || lParam > 3 || lParam == 0)
    {
      *(int*) ((IntPtr) (void*) b + 26424) = 0;
      Module1.xnr((CWnd*) b, 0);
      Module1.xoh((CWnd*) ((IntPtr) (void*) b + 5200), 0);
    }
    else
      Module1.xoh((CWnd*) ((IntPtr) (void*) b + 5200), 1);
  }

  internal static unsafe CRuntimeClass* tpq()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Binds the report visibility dialog; the 5537 check value at 19192 and the 5768 check value at
  /// 33088 are also written by tqe.
  /// </summary>
  internal static unsafe void ReportVisibilityDoDataExchange(CReportVisibility* b, CDataExchange* pDX)
  {
    Module1.DDX_Control(pDX, 5034, (CWnd*) ((IntPtr) (void*) b + 15552));
    Module1.DDX_Control(pDX, 5537, (CWnd*) ((IntPtr) (void*) b + 15720));
    Module1.DDX_Check(pDX, 5537, (int*) ((IntPtr) (void*) b + 19192));
    Module1.DDX_Control(pDX, 5318, (CWnd*) ((IntPtr) (void*) b + 19200));
    Module1.DDX_Control(pDX, 5317, (CWnd*) ((IntPtr) (void*) b + 22672));
    Module1.DDX_Control(pDX, 5036, (CWnd*) ((IntPtr) (void*) b + 26144));
    Module1.DDX_Control(pDX, 5768, (CWnd*) ((IntPtr) (void*) b + 29616));
    Module1.DDX_Check(pDX, 5768, (int*) ((IntPtr) (void*) b + 33088));
  }

  internal static unsafe AFX_MSGMAP* ReportVisibilityGetMessageMap(CReportVisibility* b)
  {
    return Module1.tpx();
  }

  /// <summary>
  /// Walks the object list whose head pointer is at offset 15688 and seeds the dialog from it; a
  /// zero at 15696 ends the method at once.
  /// </summary>
  internal static unsafe void tqe(CReportVisibility* b)
  {
    if (*(int*) ((IntPtr) (void*) b + 15696) == 0)
      return;
    __POSITION* pos = (__POSITION*) *(int*) ((IntPtr) (void*) b + 15688);
    while (pos != (__POSITION*) null)
    {
      // The next pointer is read from offset 0 of the node before the node's object is used, so
      // tqf runs on an object after the walk has already moved past its node.
      CObList.CNode* node = (CObList.CNode*) pos;
      pos = (__POSITION*) *(int*) pos;
      CReportVisibilityObject* pObject = (CReportVisibilityObject*) *(int*) ((IntPtr) (void*) node + 8);
      if (pObject != null)
      {
        // An object whose int at offset 8 is -32768 sets the 5537 check to 1, copies its int at
        // 216 into the 5768 check value, passes 1 to xoh for the 5768 control and calls xnr(b, 0);
        // other objects go to tqf only when their int at 28 is zero.
        if (*(int*) ((IntPtr) (void*) pObject + 8) == -32768)
        {
          *(int*) ((IntPtr) (void*) b + 19192) = 1;
          *(int*) ((IntPtr) (void*) b + 33088) = *(int*) ((IntPtr) (void*) pObject + 216);
          Module1.xoh((CWnd*) ((IntPtr) (void*) b + 29616), 1);
          Module1.xnr((CWnd*) b, 0);
        }
        else if (*(int*) ((IntPtr) (void*) pObject + 28) == 0)
          Module1.tqf(b, pObject);
      }
    }
  }

  internal static unsafe void tqi(CReportVisibility* b) => Module1.xnp((CBCGPDialog*) b);

  internal static unsafe CRuntimeClass* tql()
  {
    return Module1.nhz();
  }

  /// <summary>
  /// Same control IDs as the report visibility dialog, but the 5768 control and its check value sit
  /// at 19200 and 22672 here.
  /// </summary>
  internal static unsafe void InputVisibilityDoDataExchange(CInputVisibility* b, CDataExchange* pDX)
  {
    Module1.DDX_Control(pDX, 5034, (CWnd*) ((IntPtr) (void*) b + 15552));
    Module1.DDX_Control(pDX, 5537, (CWnd*) ((IntPtr) (void*) b + 15720));
    Module1.DDX_Check(pDX, 5537, (int*) ((IntPtr) (void*) b + 19192));
    Module1.DDX_Control(pDX, 5318, (CWnd*) ((IntPtr) (void*) b + 22680));
    Module1.DDX_Control(pDX, 5317, (CWnd*) ((IntPtr) (void*) b + 26152));
    Module1.DDX_Control(pDX, 5036, (CWnd*) ((IntPtr) (void*) b + 29624));
    Module1.DDX_Control(pDX, 5768, (CWnd*) ((IntPtr) (void*) b + 19200));
    Module1.DDX_Check(pDX, 5768, (int*) ((IntPtr) (void*) b + 22672));
  }

  internal static unsafe AFX_MSGMAP* InputVisibilityGetMessageMap(CInputVisibility* b)
  {
    return Module1.tqs();
  }

  /// <summary>
  /// Walks the object list at offset 15688 like tqe, with tra in place of tqf for objects whose int
  /// at 28 is zero.
  /// </summary>
  internal static unsafe void tqz(CInputVisibility* b)
  {
    if (*(int*) ((IntPtr) (void*) b + 15696) == 0)
      return;
    __POSITION* pos = (__POSITION*) *(int*) ((IntPtr) (void*) b + 15688);
    while (pos != (__POSITION*) null)
    {
      CObList.CNode* node = (CObList.CNode*) pos;
      pos = (__POSITION*) *(int*) pos;
      CReportVisibilityObject* pObject = (CReportVisibilityObject*) *(int*) ((IntPtr) (void*) node + 8);
      if (pObject != null)
      {
        if (*(int*) ((IntPtr) (void*) pObject + 8) == -32768)
        {
          *(int*) ((IntPtr) (void*) b + 19192) = 1;
          // The check is the inverse of the object's int at 216: a stored 0 makes the 5768 check
          // 1, and any nonzero value such as 5 makes it 0.
          int num = *(int*) ((IntPtr) (void*) pObject + 216) == 0 ? 1 : 0;
          *(int*) ((IntPtr) (void*) b + 22672) = num;
          Module1.xoh((CWnd*) ((IntPtr) (void*) b + 19200), 1);
          Module1.xnr((CWnd*) b, 0);
        }
        else if (*(int*) ((IntPtr) (void*) pObject + 28) == 0)
          Module1.tra(b, pObject);
      }
    }
  }

  internal static unsafe void trd(CInputVisibility* b) => Module1.xnp((CBCGPDialog*) b);

  internal static unsafe void trh(CRibbonRotationCtrl* b) => Module1.yhk((CBCGPRotationCtrl*) b);

  /// <summary>
  /// Drawing, the two zero-returning queries and the list-box hook of the rotation item do nothing
  /// beyond their fixed results of 0 or -1.
  /// </summary>
  internal static unsafe void trj(CRibbonRotationItem* b, CDC* _)
  {
  }

  internal static unsafe int trk(CRibbonRotationItem* b) => 0;

  internal static unsafe int trl(CRibbonRotationItem* b, CBCGPRibbonCommandsListBox* _, int __)
  {
    return -1;
  }

  internal static unsafe int trm(CRibbonRotationItem* b) => 0;

  internal static unsafe CRuntimeClass* tro()
  {
    return Module1.yhj();
  }

  /// <summary>
  /// Runs the base ribbon element's drawing through yhf first, then trx for this item.
  /// </summary>
  internal static unsafe void trw(CRibbonRotationItem* b, CDC* pDC)
  {
    Module1.yhf((CBCGPBaseRibbonElement*) b, pDC);
    Module1.trx(b);
  }

  /// <summary>
  /// Sets the color theme to 0 and calls yhc with 0, then calls yhb with 0 once for each rotation
  /// element value 8, 1, 7, 0, 4, 2, 6, 3 and 5, covering all nine values from 0 to 8.
  /// </summary>
  internal static unsafe void tsa(CRibbonRotationItem* b, CBCGPRotationObject* pRotation)
  {
    Module1.yhe((CBCGPRadialMenuObject*) pRotation, (CBCGPRadialMenuObject.ColorTheme) 0);
    Module1.yhc((CBCGPRadialMenuObject*) pRotation, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 8, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 1, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 7, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 0, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 4, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 2, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 6, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 3, 0);
    Module1.yhb(pRotation, (CBCGPRotationObject.RotationElement) 5, 0);
  }

  /// <summary>
  /// The window pointer lives at offset 436; both a null pointer and a zero handle at its offset 32
  /// end the method, so xbo only sees a window with a handle.
  /// </summary>
  internal static unsafe void tsb(CRibbonRotationItem* b, int bShow)
  {
    int* numPtr = (int*) *(int*) ((IntPtr) (void*) b + 436);
    CWnd* pWnd = (CWnd*) numPtr;
    if (pWnd == null || *(int*) ((IntPtr) (void*) pWnd + 32) == 0)
      return;
    // A nonzero bShow maps to 4 and zero to 0 before the call, so any true value such as 2 gives
    // the same result as 1.
    Module1.xbo((int*) numPtr, bShow != 0 ? 4 : 0);
  }

  /// <summary>
  /// ygz always runs on the ribbon element first; the window at offset 436 then gets bEnable
  /// through xoh only when it exists and has a handle.
  /// </summary>
  internal static unsafe void tsd(CRibbonRotationItem* b, int bEnable)
  {
    Module1.ygz((CBCGPBaseRibbonElement*) b, bEnable);
    int* numPtr = (int*) *(int*) ((IntPtr) (void*) b + 436);
    CWnd* pWnd = (CWnd*) numPtr;
    if (pWnd == null || *(int*) ((IntPtr) (void*) pWnd + 32) == 0)
      return;
    Module1.xoh((int*) numPtr, bEnable);
  }

  /// <summary>
  /// Returns 1 when the int at offset 876 is zero and 0 for any other value.
  /// </summary>
  internal static unsafe int tsf(CRollupTreeView* b) => *(int*) ((IntPtr) (void*) b + 876) == 0 ? 1 : 0;

  internal static unsafe CObject* tsh()
  {
    CRollupTreeView* crollupTreeViewPtr = (CRollupTreeView*) Module1.@new(888U);
    bool flag = false;
    CRollupTreeView* pObject;
    try
    {
      if (crollupTreeViewPtr != null)
      {
        pObject = Module1.tsl(crollupTreeViewPtr);
        flag = true;
      }
      else
      {
        pObject = (CRollupTreeView*) null;
        flag = true;
      }
    }
    finally
    {
      // flag stays false only if tsl throws, and then the unwind helper runs lyq on the allocated
      // block before the exception continues, so a failed build does not keep the memory.
      if (!flag)
        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) (&Module1.lyq), (void*) crollupTreeViewPtr);
    }
    return (CObject*) pObject;
  }

  internal static unsafe CRuntimeClass* tsi()
  {
    return Module1.nog();
  }

  internal static unsafe AFX_MSGMAP* RollupTreeViewGetMessageMap(CRollupTreeView* b)
  {
    return Module1.tsp();
  }

  /// <summary>
  /// Starts print preview for the view, passing 0 as the second argument.
  /// </summary>
  internal static unsafe void tsq(CRollupTreeView* b)
  {
    Module1.BCGPPrintPreview((CView*) b, 0);
  }

  internal static unsafe int tsr(CRollupTreeView* b, CPrintInfo* pInfo) => 0;

  internal static unsafe void tss(CRollupTreeView* b, CDC* pDC, CPrintInfo* pInfo)
  {
    Module1.xsh((CView*) b, pDC, pInfo);
  }

  internal static unsafe void tst(CRollupTreeView* b, CDC* pDC, CPrintInfo* pInfo)
  {
    Module1.xsg((CView*) b, pDC, pInfo);
  }

  /// <summary>
  /// Calls nos on the view as a tree view and ignores both pDC and pInfo.
  /// </summary>
  internal static unsafe void tsu(CRollupTreeView* b, CDC* pDC, CPrintInfo* pInfo)
  {
    Module1.nos((CTreeViewEx*) b);
  }

  internal static unsafe void tsw(CRollupTreeView* b, int SelectedSeg)
  {
  }

  /// <summary>
  /// Maps a tree item to an image code from four int fields, read in order 216, 272, 284, then 276
  /// or 268; a nonzero 216 always gives 7.
  /// </summary>
  internal static unsafe uint ttb(CRollupTreeView* b, CTreeItemObject* pCurrentChild)
  {
    if (*(int*) ((IntPtr) (void*) pCurrentChild + 216) != 0)
      return 7;
    // When 272 is set, 284 equal to 1 picks 8 or 4 and any other 284 picks 11 or 9, the first of
    // each pair when 276 is nonzero. Example: 216 = 0, 272 = 1, 284 = 1, 276 = 0 gives 4.
    if (*(int*) ((IntPtr) (void*) pCurrentChild + 272) != 0)
      return *(int*) ((IntPtr) (void*) pCurrentChild + 284) == 1 ? (*(int*) ((IntPtr) (void*) pCurrentChild + 276) != 0 ? 8U : 4U) : (*(int*) ((IntPtr) (void*) pCurrentChild + 276) != 0 ? 11U : 9U);
    // When 272 is zero, the same split on 284 uses the int at 268: 284 = 1 gives 6 or 5, other
    // values give 12 or 10. Example: 284 = 2 and 268 = 3 gives 12.
    return *(int*) ((IntPtr) (void*) pCurrentChild + 284) == 1 ? (*(int*) ((IntPtr) (void*) pCurrentChild + 268) != 0 ? 6U : 5U) : (*(int*) ((IntPtr) (void*) pCurrentChild + 268) != 0 ? 12U : 10U);
  }

  /// <summary>
  /// Sets the handler result from the tree item pointer read at offset 48 of the notification
  /// block.
  /// </summary>
  internal static unsafe void ttk(CRollupTreeView* b, tagNMHDR* pNMHDR, int* pResult)
  {
    // A null item leaves *pResult exactly as the caller set it; otherwise the result is 1 when the
    // item's int at 268 is zero and 0 when it is set.
    CTreeItemObject* data = (CTreeItemObject*) *(int*) ((IntPtr) (void*) pNMHDR + 48);
    if (data == null)
      return;
    *(int*) pResult = *(int*) ((IntPtr) (void*) data + 268) == 0 ? 1 : 0;
  }

  internal static unsafe void ttm(CRollupTreeView* b)
  {
  }

  internal static unsafe void ttp(CSegmentItemObjectList* b) => Module1.xgh((CObList*) b);

  internal static unsafe void tui(CRollupTreeView* b) => Module1.tuk(b, 0);

  internal static unsafe void tuj(CRollupTreeView* b) => Module1.tuk(b, 1);

  /// <summary>
  /// tui passes 0 and tuj passes 1 here. The tree control pointer is read from offset 168 of the
  /// view.
  /// </summary>
  internal static unsafe void tuk(CRollupTreeView* b, int ExpandIt)
  {
    CTreeCtrlEx* pTreeCtrl = (CTreeCtrlEx*) *(int*) ((IntPtr) (void*) b + 168);
    _TREEITEM* hitem = Module1.nld(pTreeCtrl);
    // When nld returns no item, the first root item (TVM_GETNEXTITEM with flag 0) is used instead,
    // so an empty result from nld still acts on the top of the tree.
    if (hitem == (_TREEITEM*) null)
      hitem = Module1.SendMessageW(*(int*) ((IntPtr) (void*) pTreeCtrl + 32), 4362U, 0U, (_TREEITEM*) 0);
    Module1.nlc(pTreeCtrl, hitem, ExpandIt);
    // Message 4372 is TVM_ENSUREVISIBLE, sent after nlc so the item just acted on is scrolled into
    // view.
    Module1.SendMessageW(*(int*) ((IntPtr) (void*) pTreeCtrl + 32), 4372U, 0U, hitem);
  }

  internal static unsafe void tuq(CRollupTreeView* b, tagNMHDR* pNMHDR, int* pResult)
  {
    Module1.ttr(b);
  }

  /// <summary>
  /// Collects the items reached through nld and nle into the scratch list at offset 172, keeping an
  /// item only when none of its ancestors is already in the list, then calls ttf once per kept
  /// item.
  /// </summary>
  internal static unsafe void tuw(CRollupTreeView* b)
  {
    CTreeCtrlEx* pTreeCtrl = (CTreeCtrlEx*) *(int*) ((IntPtr) (void*) b + 168);
    if (Module1.nla(pTreeCtrl) == 0U)
      return;
    _TREEITEM* childitem = Module1.nld(pTreeCtrl);
    // The scratch list is emptied before and after use, so it holds items only while this method
    // runs; a zero from nla returns before it is touched.
    Module1.xoo((CObList*) ((IntPtr) (void*) b + 172));
    while (childitem != (_TREEITEM*) null)
    {
      bool ancestorListed = false;
      // Flag 3 asks TVM_GETNEXTITEM for the parent, and the climb repeats until it finds a listed
      // ancestor or reaches a top-level item whose parent is null.
      _TREEITEM* parentItem = Module1.SendMessageW(*(int*) ((IntPtr) (void*) pTreeCtrl + 32), 4362U, 3U, childitem);
      while (parentItem != (_TREEITEM*) null && !ancestorListed)
      {
        // The list is read straight from memory: the head node pointer is at offset 176, each
        // node's next pointer at offset 0 and its stored item at offset 8.
        for (__POSITION* pos = (__POSITION*) *(int*) ((IntPtr) (void*) b + 176); pos != (__POSITION*) null; pos = (__POSITION*) *(int*) pos)
        {
          if ((_TREEITEM*) *(int*) ((IntPtr) (void*) pos + 8) == parentItem)
          {
            ancestorListed = true;
            break;
          }
        }
        if (!ancestorListed)
          parentItem = Module1.SendMessageW(*(int*) ((IntPtr) (void*) pTreeCtrl + 32), 4362U, 3U, parentItem);
      }
      // An item is dropped only when one of its ancestors was added earlier in this walk, so the
      // result depends on the order nld and nle return items.
      if (!ancestorListed)
        Module1.wzl((CObList*) ((IntPtr) (void*) b + 172), (CObject*) childitem);
      childitem = Module1.nle(pTreeCtrl, childitem);
    }
    __POSITION* pos1 = (__POSITION*) *(int*) ((IntPtr) (void*) b + 176);
    while (pos1 != (__POSITION*) null)
    {
      __POSITION* posNext = pos1;
      pos1 = (__POSITION*) *(int*) pos1;
      _TREEITEM* data = (_TREEITEM*) *(int*) ((IntPtr) (void*) posNext + 8);
      // The second argument of ttf is 1 only for the first root item of the tree. Example: if the
      // kept items are that root and one deeper item, ttf gets 1 for the root and 0 for the other.
      int num = data == Module1.SendMessageW(*(int*) ((IntPtr) (void*) pTreeCtrl + 32), 4362U, 0U, (_TREEITEM*) 0) ? 1 : 0;
      Module1.ttf(b, num, data, 1);
    }
    Module1.xoo((CObList*) ((IntPtr) (void*) b + 172));
  }

  internal static unsafe void tuy(CRollupTreeView* b)
  {
  }

  internal static unsafe int tva(CRollupTreeView* b, uint wParam, int lParam) => 0;

  internal static unsafe void tvd(CRollupTreeView* b, char* lpszFind, CBCGPGridItemID idPos)
  {
  }

  /// <summary>
  /// Unpacks the find flags into the parameter block: bit 0 of dwFindMask goes to offset 8, bit 2
  /// to offset 12 and bit 1 to offset 16.
  /// </summary>
  internal static unsafe void tve(
    CRollupTreeView* b,
    GARVIZA_TREE_FINDREPLACE_PARAM* @params,
    uint dwFindMask,
    uint dwFindParamsEx)
  {
    int num1 = (int) dwFindMask & 1;
    *(int*) ((IntPtr) (void*) @params + 8) = num1;
    int num2 = (int) dwFindMask >>> 2 & 1;
    *(int*) ((IntPtr) (void*) @params + 12) = num2;
    int num3 = (int) dwFindMask >>> 1 & 1;
    *(int*) ((IntPtr) (void*) @params + 16) = num3;
    *(int*) ((IntPtr) (void*) @params + 24) = (int) (dwFindParamsEx & 1U);
    *(int*) ((IntPtr) (void*) @params + 28) = (int) dwFindParamsEx & 240;
    *(int*) ((IntPtr) (void*) @params + 32) = 0;
  }

  internal static unsafe uint tvg(CRollupTreeBar* b) => 1157;

  internal static unsafe AFX_MSGMAP* RollupTreeBarGetMessageMap(CRollupTreeBar* b)
  {
    return Module1.tvi();
  }

  /// <summary>
  /// Returns -1 only when the shared base creation handler ssg fails, and 0 otherwise.
  /// </summary>
  internal static unsafe int RollupTreeBarOnCreate(CRollupTreeBar* b, tagCREATESTRUCTW* lpCreateStruct)
  {
    return Module1.ssg((CGarvizaBaseTreeBar*) b, lpCreateStruct) != -1 ? 0 : -1;
  }

  /// <summary>
  /// Returns 1 for an item whose int at 268 is set and 5 when it is zero; ttk and tla test the same
  /// field.
  /// </summary>
  internal static unsafe uint tvp(CRollupTreeBar* b, CTreeItemObject* pItem)
  {
    return *(int*) ((IntPtr) (void*) pItem + 268) != 0 ? 1U : 5U;
  }

  internal static unsafe int tvz(CRollupTreeBar* b) => 557;

  /// <summary>
  /// Gets the object nej returns for the field at offset 36 and calls Reset on it.
  /// </summary>
  internal static unsafe void twe(CRollupTreeRecs* b) => Module1.nej((bn*) ((IntPtr) (void*) b + 36)).Reset();
}
