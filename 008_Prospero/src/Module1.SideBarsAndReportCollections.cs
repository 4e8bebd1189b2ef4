/*
 * Static handlers for dialogs, property pages, docking side bars, a tab view and report-collection
 * forms, each taking its object as the first argument b and reading or writing that object's
 * fields. Data-exchange methods bind control IDs to fields, calling the base page's exchange first
 * where one exists. The properties bar keeps a parent kind plus one parent pointer; the SetHeader
 * overloads switch that state, and FillProperties dispatches on it. The comments bar keeps a
 * similar pair of view pointers. A header copy swaps the target of a GCHandle that
 * InitializeHandle must have allocated first.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 {
    internal static void OutputOptionsDoDataExchange(COutputOptions b, CDataExchange pDX) {
        // The base page's exchange runs before this page's own check boxes, so any controls the
        // base binds are handled first in both directions.
        GarvizaPropertyPageDoDataExchange(b, pDX);
        // Each DDX_Check pairs a control ID with an option field. The IDs are not in ascending
        // order, and m_bOption11 is bound between m_bOption6 and m_bOption7, so keep the pairs
        // matched rather than sorted when editing.
        DDX_Check(pDX, 5591, ref b.m_bOption1);
        DDX_Check(pDX, 5589, ref b.m_bOption2);
        DDX_Check(pDX, 5592, ref b.m_bOption3);
        DDX_Check(pDX, 5590, ref b.m_bOption4);
        DDX_Check(pDX, 5593, ref b.m_bOption5);
        DDX_Check(pDX, 5595, ref b.m_bOption6);
        DDX_Check(pDX, 5972, ref b.m_bOption11);
        DDX_Check(pDX, 5861, ref b.m_bOption7);
        DDX_Check(pDX, 5862, ref b.m_bOption8);
        DDX_Check(pDX, 5863, ref b.m_bOption9);
        DDX_Check(pDX, 5448, ref b.m_bOption10);
    }
    internal static AFX_MSGMAP OutputOptionsGetMessageMap(COutputOptions b) {
        return slm();
    }
    internal static void OutputOptionsUpdateData(COutputOptions b) {
        xnr(b, 1);
    }
    internal static CObject CreatePeriodYearTemplate() {
        // The new template is passed straight to slv with a null second argument, and slv's result
        // is returned as the created object.
        return slv(new CPeriodYearTemplate(), null);
    }
    internal static CRuntimeClass PeriodYearTemplateGetBaseClass() {
        return nhz();
    }
    internal static void PeriodYearTemplateDoDataExchange(CPeriodYearTemplate b, CDataExchange pDX) {
        DDX_Control(pDX, 5034, b.m_wndGridFrame);
    }
    internal static AFX_MSGMAP PeriodYearTemplateGetMessageMap(CPeriodYearTemplate b) {
        return sma();
    }
    /// <summary>
    /// Walks every grid row and sets the enabled state of columns 1 to 3 from the first cell. Rows
    /// that are not CGarvizaGridRow, or that lack the expected cells, are skipped rather than
    /// treated as errors, so a short row keeps whatever state it had.
    /// </summary>
    internal static void PeriodYearTemplateUpdateRows(CPeriodYearTemplate b) {
        // xmb is called again on every pass, so the row count is re-read each iteration rather
        // than fixed at the start.
        for (int i = 0; i < xmb(b.m_wndGrid, 0); i++) {
            CGarvizaGridRow row = xcd(b.m_wndGrid, i) as CGarvizaGridRow;
            if (row == null) {
                continue;
            }
            CGarvizaBaseGridItem first = xcg(row, 0) as CGarvizaBaseGridItem;
            if (first == null) {
                continue;
            }
            // When mko rejects the first cell's xex value, columns 1, 2 and 3 each get mpb with
            // arguments 1, 1. The row is then finished, and the per-column state handling below is
            // skipped.
            if (!mko(xex(first))) {
                mpb(b.m_wndGrid, row, 1, 1, 1);
                mpb(b.m_wndGrid, row, 2, 1, 1);
                mpb(b.m_wndGrid, row, 3, 1, 1);
                continue;
            }
            CGarvizaBaseGridItem second = xcg(row, 1) as CGarvizaBaseGridItem;
            if (second == null) {
                continue;
            }
            // The second cell's state is read before mpc runs on column 1. xdk(second, 1) is
            // applied only if that earlier reading was 2, so any other state value is left to mpc
            // alone.
            uint secondState = ybc(second);
            mpc(b.m_wndGrid, row, 1, 1);
            if (secondState == 2) {
                xdk(second, 1);
            }
            mpc(b.m_wndGrid, row, 2, 1);
            CGarvizaBaseGridItem third = xcg(row, 2) as CGarvizaBaseGridItem;
            if (third == null) {
                continue;
            }
            // Unlike the second and fourth cells, the third cell gets xdk(third, 1) without any
            // state check.
            xdk(third, 1);
            CGarvizaBaseGridItem fourth = xcg(row, 3) as CGarvizaBaseGridItem;
            if (fourth == null) {
                continue;
            }
            // Same pattern as the second cell. The state is captured before mpc on column 3, and
            // xdk is applied only when it was 2.
            uint fourthState = ybc(fourth);
            mpc(b.m_wndGrid, row, 3, 1);
            if (fourthState == 2) {
                xdk(fourth, 1);
            }
        }
    }
    internal static void PeriodYearTemplateOnCancel(CPeriodYearTemplate b) {
        // The flag is set before xnp runs, so anything reached during or after xnp already sees
        // the dialog as cancelled.
        b.m_bCancelled = 1;
        xnp(b);
    }
    internal static int CheckBoxPropOnEdit(CCheckBoxProp b, tagPOINT A_0) {
        return 0;
    }
    internal static void CheckBoxPropOnDrawValue(CCheckBoxProp b, CDC A_0, CRect A_1) {
    }
    internal static int CheckBoxPropOnUpdateValue(CCheckBoxProp b) {
        return 0;
    }
    internal static int SelectorPropGetSelection(CSelectorProp b) {
        return b.m_nSelection;
    }
    internal static int SelectorPropHasButton(CSelectorProp b) {
        return 1;
    }
    internal static void PropertiesToolBarOnUpdateCmdUI(CPropertiesToolBar b, CFrameWnd __unnamed000, int bDisableIfNoHndler) {
        ygl(b, msw(b) as CFrameWnd, bDisableIfNoHndler);
    }
    internal static int PropertiesToolBarAllowShowOnList(CPropertiesToolBar b) {
        return 0;
    }
    internal static uint ReportTreeSideBarGetResourceId(CReportTreeSideBar b) {
        return 1608;
    }
    internal static CRuntimeClass SelectorPropGetBaseClass() {
        return ygd();
    }
    internal static int SelectorPropOnUpdateValue(CSelectorProp b) {
        return ygb(b);
    }
    internal static CWnd SelectorPropCreateInPlaceEdit(CSelectorProp b, CRect rectEdit, ref int bDefaultFormat) {
        // The base routine yfz creates the in-place window. The code below only adjusts it, and
        // the same window p is returned whether or not the adjustment applies.
        CWnd p = yfz(b, rectEdit, ref bDefaultFormat);
        // AfxDynamicDownCast yields null when p is not of the runtime class given by xdy, so the
        // length limit is applied only to edit controls.
        CEdit l = AfxDynamicDownCast(xdy(), p) as CEdit;
        if (l != null) {
            int e = b.m_nMaxLength;
            // A negative m_nMaxLength means no limit is sent. Zero or more is passed as the
            // message's wParam, for example m_nMaxLength = 40 sends 40.
            if (e >= 0) {
                SendMessageW(l.m_hWnd, 197, (uint)e, 0);
            }
        }
        return p;
    }
    internal static void SelectorPropOnSelectionDone(CSelectorProp b) {
        yfy(b);
        // yfy runs first, then ygc with 0. Keep that order when adding steps.
        ygc(b, 0);
    }
    internal static void SelectorPropOnClickButton(CSelectorProp b) {
        yfx(b);
    }
    internal static void PropertiesToolBarDestruct(CPropertiesToolBar b) {
        yft(b);
    }
    internal static AFX_MSGMAP PropertiesViewBarGetMessageMap(CPropertiesViewBar b) {
        return sny();
    }
    internal static void PropertiesViewBarFillProperties(CPropertiesViewBar b) {
        // The numeric kind chooses the fill routine: 0 sod, 1 soe, 2 soi, 3 soh, 4 sog, 5 sof. Any
        // other value fills nothing.
        switch (b.m_nParentKind) {
        case 0:
            sod(b);
            break;
        case 1:
            soe(b);
            break;
        case 2:
            soi(b);
            break;
        case 3:
            soh(b);
            break;
        case 4:
            sog(b);
            break;
        case 5:
            sof(b);
            break;
        }
    }
    internal static void PropertiesViewBarSetHeader(CPropertiesViewBar b, CGarvizaSetHeaderObject pHeader, CGarvizaView m_pParent, uint iHelpID) {
        // The bar is rebuilt only when the parent kind or the parent object changes. Passing the
        // same view again skips the rebuild, so m_pHeader and m_nHelpID keep their old values, and
        // only soj sees the new header.
        if (b.m_nParentKind != 0 || b.m_pGarvizaView != m_pParent) {
            b.m_pGarvizaView = m_pParent;
            b.m_pReportCollectionForm = null;
            b.m_pReportDefinitionForm = null;
            b.m_pInputDefinitionForm = null;
            b.m_pRollupTreeView = null;
            // The property list is emptied with yff before m_nParentKind is updated.
            // FillProperties then reads the new kind, so the kind must be assigned before that
            // call or the wrong fill routine runs.
            yff(b.m_wndPropList);
            b.m_nParentKind = 0;
            b.m_pHeader = pHeader;
            PropertiesViewBarFillProperties(b);
            // The help ID is stored only on a rebuild, after the properties are filled.
            b.m_nHelpID = iHelpID;
        }
        // soj runs on every call, rebuild or not, so header values are pushed even when the parent
        // is unchanged.
        soj(b, pHeader);
    }
    internal static void PropertiesViewBarSetHeader(CPropertiesViewBar b, CGarvizaSetHeaderObject pHeader, CReportDefinitionForm m_pParent, uint iHelpID) {
        // Kind 1 identifies a report definition parent. Every other parent pointer is nulled, so
        // only the pointer matching m_nParentKind is non-null after a switch.
        if (b.m_nParentKind != 1 || b.m_pReportDefinitionForm != m_pParent) {
            b.m_pReportDefinitionForm = m_pParent;
            b.m_pReportCollectionForm = null;
            b.m_pInputDefinitionForm = null;
            b.m_pGarvizaView = null;
            b.m_pRollupTreeView = null;
            yff(b.m_wndPropList);
            b.m_nParentKind = 1;
            b.m_pHeader = pHeader;
            PropertiesViewBarFillProperties(b);
            b.m_nHelpID = iHelpID;
        }
        soj(b, pHeader);
    }
    internal static void PropertiesViewBarSetHeader(CPropertiesViewBar b, CGarvizaSetHeaderObject pHeader, CReportCollectionForm m_pParent, uint iHelpID) {
        // Kind 5 identifies a report collection parent. It follows the same rebuild rule as the
        // other overloads.
        if (b.m_nParentKind != 5 || b.m_pReportCollectionForm != m_pParent) {
            b.m_pReportCollectionForm = m_pParent;
            b.m_pReportDefinitionForm = null;
            b.m_pInputDefinitionForm = null;
            b.m_pGarvizaView = null;
            b.m_pRollupTreeView = null;
            yff(b.m_wndPropList);
            b.m_nParentKind = 5;
            b.m_pHeader = pHeader;
            PropertiesViewBarFillProperties(b);
            b.m_nHelpID = iHelpID;
        }
        soj(b, pHeader);
    }
    internal static void PropertiesViewBarSetHeader(CPropertiesViewBar b, CGarvizaSetHeaderObject pHeader, CInputDefinitionForm m_pParent, uint iHelpID) {
        // Kind 4 identifies an input definition parent.
        if (b.m_nParentKind != 4 || b.m_pInputDefinitionForm != m_pParent) {
            b.m_pInputDefinitionForm = m_pParent;
            b.m_pReportDefinitionForm = null;
            b.m_pReportCollectionForm = null;
            b.m_pGarvizaView = null;
            b.m_pRollupTreeView = null;
            yff(b.m_wndPropList);
            b.m_nParentKind = 4;
            b.m_pHeader = pHeader;
            PropertiesViewBarFillProperties(b);
            b.m_nHelpID = iHelpID;
        }
        soj(b, pHeader);
    }
    internal static void PropertiesViewBarSetHeader(CPropertiesViewBar b, CGarvizaSetHeaderObject pHeader, CRollupTreeView m_pParent, uint iHelpID) {
        // Kind 2 identifies a rollup tree parent.
        if (b.m_nParentKind != 2 || b.m_pRollupTreeView != m_pParent) {
            b.m_pRollupTreeView = m_pParent;
            b.m_pReportDefinitionForm = null;
            b.m_pReportCollectionForm = null;
            b.m_pInputDefinitionForm = null;
            b.m_pGarvizaView = null;
            yff(b.m_wndPropList);
            b.m_nParentKind = 2;
            b.m_pHeader = pHeader;
            PropertiesViewBarFillProperties(b);
            b.m_nHelpID = iHelpID;
        }
        soj(b, pHeader);
    }
    internal static void PropertiesViewBarOnSetFocus(CPropertiesViewBar b, CWnd pOldWnd) {
        yey(b, pOldWnd);
        // After the base focus handling in yey, xcx is called on the property list so the list,
        // not the bar frame, gets the focus.
        xcx(b.m_wndPropList);
    }
    internal static void PropertiesViewBarOnSettingChange(CPropertiesViewBar b, uint uFlags, string lpszSection) {
        yew(b, uFlags, lpszSection);
        // The base handler yew runs before soo, so soo sees the system setting change already
        // applied to the bar.
        soo(b);
    }
    internal static AFX_MSGMAP CommentsBarGetMessageMap(CCommentsBar b) {
        return sov();
    }
    internal static void CommentsBarOnSize(CCommentsBar b, uint nType, int cx, int cy) {
        ycw(b, nType, cx, cy);
        // The container is sized to the whole new client area, from (0, 0) to cx by cy, with flag
        // value 22, after the base sizing in ycw.
        xah(b.m_wndContainer, null, 0, 0, cx, cy, 22);
    }
    internal static void CommentsBarSetList(CCommentsBar b, CAnnotationList pList) {
        // A reports view parent takes precedence. The garviza view is used only when no reports
        // view is set, and with neither set the container is not touched but m_pList is still
        // updated.
        if (b.m_pReportsView != null) {
            pbw(b.m_wndContainer, pList, b.m_pReportsView);
        } else if (b.m_pGarvizaView != null) {
            pbw(b.m_wndContainer, pList, b.m_pGarvizaView);
        }
        b.m_pList = pList;
    }
    internal static void CommentsBarSetList(CCommentsBar b, CAnnotationList pList, CReportsView m_pParent, uint iHelpID) {
        // Parent, list and help ID are replaced only when the parent differs, and the other view
        // pointer is cleared so at most one of the two is set. The shared overload below still
        // runs every time, so pbw is called even for the same parent.
        if (b.m_pReportsView != m_pParent) {
            b.m_pReportsView = m_pParent;
            b.m_pGarvizaView = null;
            b.m_pList = pList;
            b.m_nHelpID = iHelpID;
        }
        CommentsBarSetList(b, pList);
    }
    internal static void CommentsBarSetList(CCommentsBar b, CAnnotationList pList, CGarvizaView m_pParent, uint iHelpID) {
        if (b.m_pGarvizaView != m_pParent) {
            b.m_pGarvizaView = m_pParent;
            b.m_pReportsView = null;
            b.m_pList = pList;
            b.m_nHelpID = iHelpID;
        }
        CommentsBarSetList(b, pList);
    }
    internal static AFX_MSGMAP ReportTreeSideBarGetMessageMap(CReportTreeSideBar b) {
        return spf();
    }
    internal static void ReportTreeSideBarOnSize(CReportTreeSideBar b, uint nType, int cx, int cy) {
        ssk(b, nType, cx, cy);
    }
    internal static uint ReportTreeSideBarGetItemImage(CReportTreeSideBar b, CTreeItemObject pItem) {
        // The root item and any item with id -1 both get image 3.
        if (pItem == b.m_pRootItem || pItem.m_nItemId == -1) {
            return 3;
        }
        // For linked items, item type 1 gets 4 (plain) or 8 (folder), and any other type gets 9 or
        // 11. Unlinked items use m_bIsFolder instead: type 1 gives 5 or 6, others give 10 or 12.
        // For example, a linked type-2 folder returns 11.
        if (pItem.m_bIsLinked != 0) {
            if (pItem.m_nItemType == 1) {
                return pItem.m_bLinkedIsFolder == 0 ? 4u : 8u;
            }
            return pItem.m_bLinkedIsFolder == 0 ? 9u : 11u;
        }
        if (pItem.m_nItemType == 1) {
            return pItem.m_bIsFolder == 0 ? 5u : 6u;
        }
        return pItem.m_bIsFolder == 0 ? 10u : 12u;
    }
    internal static int ReportTreeSideBarGetViewMode(CReportTreeSideBar b) {
        return b.m_nViewMode;
    }
    internal static void ReportTreeSideBarCollapse(CReportTreeSideBar b) {
        ReportTreeSideBarExpandBranch(b, 0);
    }
    internal static void ReportTreeSideBarExpand(CReportTreeSideBar b) {
        ReportTreeSideBarExpandBranch(b, 1);
    }
    internal static void ReportTreeSideBarExpandBranch(CReportTreeSideBar b, int ExpandIt) {
        CWorkspaceTreeCtrl l = b.m_wndTree;
        // The item comes from nld. When nld returns null, message 4362 with zero arguments is sent
        // to the tree, and its result is used as the item instead.
        _TREEITEM e = nld(l);
        if (e == null) {
            e = SendMessageW(l.m_hWnd, 4362, 0, 0);
        }
        // nlc expands or collapses according to ExpandIt, which Collapse passes as 0 and Expand as
        // 1. Message 4372 is then sent with that same item.
        nlc(l, e, ExpandIt);
        SendMessageW(l.m_hWnd, 4372, 0, e);
    }
    internal static void ReportTreeSideBarOnMouseClick(CReportTreeSideBar b, uint nFlags, CPoint point) {
        yem(b, nFlags, point);
    }
    internal static AFX_MSGMAP GarvizaAssistantBarGetMessageMap(CGarvizaAssistantBar b) {
        return sqb();
    }
    internal static void GarvizaAssistantBarOnSize(CGarvizaAssistantBar b, uint nType, int cx, int cy) {
        ycw(b, nType, cx, cy);
        xah(b.m_wndAssistant, null, 0, 0, cx, cy, 22);
    }
    internal static _variant_t AssignBool(_variant_t b, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool boolSrc) {
        // The variant is cleared only when its type tag is not already 11. A variant that already
        // holds this type just has its value overwritten.
        if (b.vt != 11) {
            int e = VariantClear(b);
            // A negative result from VariantClear is a failed HRESULT and goes to
            // _com_issue_error, so vt is left unchanged on that path.
            if (e < 0) {
                _com_issue_error(e);
            }
            b.vt = 11;
        }
        // True is stored as -1, all bits set in the 16-bit value, and false as 0. The same variant
        // instance is returned.
        b.boolVal = (short)(boolSrc ? -1 : 0);
        return b;
    }
    internal static void GarvizaProgressDlgDestruct(CGarvizaProgressDlg b) {
        ygm(b);
    }
    internal static AFX_MSGMAP GarvizaProgressDlgGetMessageMap(CGarvizaProgressDlg b) {
        return sqt();
    }
    internal static int GarvizaPropertyPageGetDefaultIndex(CGarvizaPropertyPage b) {
        return -1;
    }
    internal static CRuntimeClass GarvizaPropertyPageGetBaseClass() {
        return xta();
    }
    internal static void GarvizaPropertyPageDoDataExchange(CGarvizaPropertyPage b, CDataExchange pDX) {
    }
    internal static AFX_MSGMAP GarvizaPropertyPageGetMessageMap(CGarvizaPropertyPage b) {
        return srf();
    }
    internal static void GarvizaPropertyPageSetHelpId(CGarvizaPropertyPage b, int iHelpID) {
        b.m_iHelpID = iHelpID;
    }
    internal static int GarvizaPropertyPageGetHelpId(CGarvizaPropertyPage b) {
        return b.m_iHelpID;
    }
    internal static CRuntimeClass GarvizaSetHeaderObjectGetBaseClass() {
        return nil();
    }
    internal static void GarvizaSetHeaderObjectCopy(CGarvizaSetHeaderObject b, CGarvizaSetHeaderObject pItemToCopy) {
        // Each field is assigned from the source one by one, so a field added to the header type
        // is not copied unless a line is added here.
        b.m_nValue1 = pItemToCopy.m_nValue1;
        b.m_nValue2 = pItemToCopy.m_nValue2;
        b.m_nValue3 = pItemToCopy.m_nValue3;
        b.m_strText1 = pItemToCopy.m_strText1;
        b.m_strText2 = pItemToCopy.m_strText2;
        b.m_strText3 = pItemToCopy.m_strText3;
        b.m_strText4 = pItemToCopy.m_strText4;
        b.m_nValue4 = pItemToCopy.m_nValue4;
        b.m_bIsFolder = pItemToCopy.m_bIsFolder;
        b.m_strText5 = pItemToCopy.m_strText5;
        b.m_strText6 = pItemToCopy.m_strText6;
        b.m_strText7 = pItemToCopy.m_strText7;
        b.m_strText8 = pItemToCopy.m_strText8;
        b.m_strText9 = pItemToCopy.m_strText9;
        // The boxed value is not replaced. The existing handle in b is looked up and its Target is
        // set to orl's result for the source value. GCHandle.FromIntPtr throws on a zero pointer,
        // so b.m_boxedValue must have gone through InitializeHandle first.
        GCHandle handle = GCHandle.FromIntPtr(b.m_boxedValue.m_handle);
        handle.Target = orl(pItemToCopy.m_boxedValue);
        b.m_strText10 = pItemToCopy.m_strText10;
        b.m_strText11 = pItemToCopy.m_strText11;
        b.m_nValue5 = pItemToCopy.m_nValue5;
        b.m_nValue6 = pItemToCopy.m_nValue6;
        b.m_strText12 = pItemToCopy.m_strText12;
        b.m_strText13 = pItemToCopy.m_strText13;
        b.m_nValue7 = pItemToCopy.m_nValue7;
        b.m_nValue8 = pItemToCopy.m_nValue8;
        b.m_nValue9 = pItemToCopy.m_nValue9;
        b.m_bIsLinked = pItemToCopy.m_bIsLinked;
        b.m_bLinkedIsFolder = pItemToCopy.m_bLinkedIsFolder;
        b.m_nValue10 = pItemToCopy.m_nValue10;
        b.m_nItemType = pItemToCopy.m_nItemType;
        b.m_strText14 = pItemToCopy.m_strText14;
        b.m_strText15 = pItemToCopy.m_strText15;
        b.m_strText16 = pItemToCopy.m_strText16;
        b.m_strText17 = pItemToCopy.m_strText17;
        b.m_strText18 = pItemToCopy.m_strText18;
        b.m_dValue = pItemToCopy.m_dValue;
        b.m_sValue = pItemToCopy.m_sValue;
        b.m_nValue11 = pItemToCopy.m_nValue11;
        b.m_strText19 = pItemToCopy.m_strText19;
        b.m_strText20 = pItemToCopy.m_strText20;
        b.m_nValue12 = pItemToCopy.m_nValue12;
    }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static fw InitializeHandle(fw b) {
        // GCHandle.Alloc(null) creates a normal handle with no target yet. Its IntPtr is stored so
        // later code can reach it through GCHandle.FromIntPtr and set Target. Each call allocates
        // a fresh handle and overwrites m_handle.
        IntPtr e = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        b.m_handle = e;
        return b;
    }
    internal static void WorkspaceToolBarOnUpdateCmdUI(CWorkspaceToolBar b, CFrameWnd __unnamed000, int bDisableIfNoHndler) {
        // The owner frame from msw is passed to ygl in place of the frame argument received, which
        // goes unused. The disable flag is forwarded unchanged.
        ygl(b, msw(b) as CFrameWnd, bDisableIfNoHndler);
    }
    internal static int WorkspaceToolBarAllowShowOnList(CWorkspaceToolBar b) {
        return 0;
    }
    internal static AFX_MSGMAP GarvizaBaseTreeBarGetMessageMap(CGarvizaBaseTreeBar b) {
        return srx();
    }
    internal static void WorkspaceToolBarDestruct(CWorkspaceToolBar b) {
        yft(b);
    }
    internal static void GarvizaBaseTreeBarSetHelpId(CGarvizaBaseTreeBar b, int iHelpID) {
        b.m_iHelpID = iHelpID;
    }
    internal static int GarvizaBaseTreeBarGetHelpId(CGarvizaBaseTreeBar b) {
        int e = b.m_iHelpID;
        int l;
        // A negative stored help ID falls back to 528, so for example -1 returns 528. Zero and
        // positive values are returned as they are.
        if (e < 0) {
            l = 528;
        } else {
            l = e;
        }
        return l;
    }
    internal static void GarvizaBaseTreeBarUpdateTree(CGarvizaBaseTreeBar b) {
    }
    internal static uint GarvizaBaseTreeBarGetItemImage(CGarvizaBaseTreeBar b, CTreeItemObject pItem) {
        // Folders get image 1 and other items image 2. The report collection bar below uses 1 and
        // 9.
        return pItem.m_bIsFolder == 0 ? 2u : 1u;
    }
    internal static void WorkspaceToolBarOnReset(CWorkspaceToolBar b) {
        ygo(b);
    }
    internal static void GarvizaBaseTreeBarOpenItem(CGarvizaBaseTreeBar b, CGarvizaBaseObject pItemToOpen) {
    }
    internal static int GarvizaTabViewIsEnabled(CGarvizaTabView b) {
        return 1;
    }
    internal static CRuntimeClass GarvizaTabViewGetBaseClass() {
        return ygt();
    }
    internal static AFX_MSGMAP GarvizaTabViewGetMessageMap(CGarvizaTabView b) {
        return stg();
    }
    internal static int GarvizaTabViewPreCreateWindow(CGarvizaTabView b, tagCREATESTRUCTW cs) {
        return xrj(b, cs);
    }
    internal static void GarvizaTabViewOnDraw(CGarvizaTabView b, CDC pDC) {
    }
    internal static void GarvizaTabViewOnFilePrintPreview(CGarvizaTabView b) {
        // Print preview goes through Module1.BCGPPrintPreview with this view and 0.
        Module1.BCGPPrintPreview(b, 0);
    }
    internal static int GarvizaTabViewOnPreparePrinting(CGarvizaTabView b, CPrintInfo pInfo) {
        return xzm(b, pInfo);
    }
    internal static void GarvizaTabViewOnBeginPrinting(CGarvizaTabView b, CDC pDC, CPrintInfo pInfo) {
    }
    internal static void GarvizaTabViewOnEndPrinting(CGarvizaTabView b, CDC pDC, CPrintInfo pInfo) {
    }
    internal static void GarvizaTabViewOnContextMenu(CGarvizaTabView b, CWnd __unnamed000, CPoint point) {
    }
    internal static int GarvizaTabViewOnCreate(CGarvizaTabView b, tagCREATESTRUCTW lpCreateStruct) {
        // Any result from ygq other than -1 is reported as 0, so callers only ever see -1 or 0.
        return ygq(b, lpCreateStruct) == -1 ? -1 : 0;
    }
    internal static int GarvizaTabViewOnEraseBkgnd(CGarvizaTabView b, CDC pDC) {
        // Returning nonzero tells Windows the background was erased, so no default erase happens
        // and OnDraw, which is empty, paints nothing.
        return 1;
    }
    internal static CRuntimeClass RenameDlgGetBaseClass() {
        return nhz();
    }
    internal static void RenameDlgDoDataExchange(CRenameDlg b, CDataExchange pDX) {
        // Control 5244 exchanges text with m_strNewName.
        DDX_Text(pDX, 5244, ref b.m_strNewName);
    }
    internal static AFX_MSGMAP RenameDlgGetMessageMap(CRenameDlg b) {
        return sub();
    }
    internal static void RenameDlgOnOK(CRenameDlg b) {
        xnq(b);
    }
    internal static CRuntimeClass RenumberCodesGetBaseClass() {
        return nhz();
    }
    internal static void RenumberCodesDoDataExchange(CRenumberCodes b, CDataExchange pDX) {
        // Start and increment are exchanged as text, not numbers, so no numeric validation happens
        // in this exchange.
        DDX_Text(pDX, 5746, ref b.m_strStart);
        DDX_Text(pDX, 5747, ref b.m_strIncrement);
        DDX_Check(pDX, 5971, ref b.m_bRenumberAll);
    }
    internal static uint ReportCollectionBarGetResourceId(CReportCollectionBar b) {
        return 1607;
    }
    internal static AFX_MSGMAP ReportCollectionBarGetMessageMap(CReportCollectionBar b) {
        return sup();
    }
    internal static int ReportCollectionBarOnCreate(CReportCollectionBar b, tagCREATESTRUCTW lpCreateStruct) {
        // If the base creation in ssg fails, -1 is returned at once and the drag flag is left as
        // it was.
        if (ssg(b, lpCreateStruct) == -1) {
            return -1;
        }
        // A bar that cannot be modified has dragging turned off after creation. A modifiable bar
        // keeps whatever m_bDragEnabled already held.
        if (b.m_bCanModify == 0) {
            b.m_bDragEnabled = 0;
        }
        return 0;
    }
    internal static uint ReportCollectionBarGetItemImage(CReportCollectionBar b, CTreeItemObject pItem) {
        return pItem.m_bIsFolder == 0 ? 9u : 1u;
    }
    internal static void ReportCollectionBarOnMouseClick(CReportCollectionBar b, uint nFlags, CPoint point) {
        // The click position and flags are not used. Only sux(b) is called.
        sux(b);
    }
    internal static int ReportCollectionBarGetBitmapId(CReportCollectionBar b) {
        return 1003;
    }
    internal static int ReportCollectionFormIsEditable(CReportCollectionForm b) {
        // Any nonzero m_bReadOnly gives 0. Only a read-only flag of exactly 0 gives 1.
        return b.m_bReadOnly == 0 ? 1 : 0;
    }
    internal static CObject CreateReportCollectionForm() {
        return svu(new CReportCollectionForm());
    }
    internal static CRuntimeClass ReportCollectionFormGetBaseClass() {
        return nby();
    }
    internal static void ReportCollectionFormDoDataExchange(CReportCollectionForm b, CDataExchange pDX) {
        // The base form exchange runs first. Control 5822 is then bound twice: once as the check
        // box control and once for its checked value in m_bOption.
        ProsperoBaseFormViewDoDataExchange(b, pDX);
        DDX_Control(pDX, 33099, b.m_wndTabCtrl);
        DDX_Control(pDX, 5397, b.m_wndList);
        DDX_Control(pDX, 5822, b.m_chkOption);
        DDX_Check(pDX, 5822, ref b.m_bOption);
    }
    internal static AFX_MSGMAP ReportCollectionFormGetMessageMap(CReportCollectionForm b) {
        return svz();
    }
    internal static uint ReportCollectionFormGetObjectType(CReportCollectionForm b) {
        return 10;
    }
    internal static int ReportCollectionFormCanClose(CReportCollectionForm b) {
        return 0;
    }
    internal static void ReportCollectionFormOnUpdate(CReportCollectionForm b) {
    }
    internal static void ReportCollectionFormRefreshList(CReportCollectionForm b) {
        // Refreshing the form delegates to its list tab, whose refresh routine has an empty body.
        ReportCollectionListTabRefresh(b.m_pListTab);
    }
    internal static CRuntimeClass ReportCollectionListTabGetBaseClass() {
        return nhz();
    }
    internal static void ReportCollectionListTabDoDataExchange(CReportCollectionListTab b, CDataExchange pDX) {
        // Several IDs are bound twice: 5234 and 5235 as edit controls and text, and 5236, 5045 and
        // 5857 as check controls and values. Changing one ID means changing both bindings.
        DDX_Control(pDX, 5034, b.m_wndGridFrame);
        DDX_Control(pDX, 5234, b.m_editFirst);
        DDX_Control(pDX, 5235, b.m_editSecond);
        DDX_Check(pDX, 5236, ref b.m_bFirst);
        DDX_Check(pDX, 5045, ref b.m_bSecond);
        DDX_Text(pDX, 5234, ref b.m_strFirst);
        DDX_Text(pDX, 5235, ref b.m_strSecond);
        DDX_Control(pDX, 5236, b.m_chkFirst);
        DDX_Control(pDX, 5045, b.m_chkSecond);
        DDX_Control(pDX, 5461, b.m_btnAction);
        DDX_Control(pDX, 5318, b.m_wndPanel1);
        DDX_Control(pDX, 5037, b.m_wndPanel2);
        DDX_Control(pDX, 5857, b.m_chkThird);
        DDX_Check(pDX, 5857, ref b.m_bThird);
    }
    internal static AFX_MSGMAP ReportCollectionListTabGetMessageMap(CReportCollectionListTab b) {
        return sxl();
    }
    internal static void ReportCollectionListTabRefresh(CReportCollectionListTab b) {
    }
    internal static void ReportCollectionListTabSetEditable(CReportCollectionListTab b, int bEditable) {
        // The same flag goes to the two check boxes, the action button and the two edits. The grid
        // frame, both panels and the third check box are not passed to xoh here.
        xoh(b.m_chkFirst, bEditable);
        xoh(b.m_chkSecond, bEditable);
        xoh(b.m_btnAction, bEditable);
        xoh(b.m_editFirst, bEditable);
        xoh(b.m_editSecond, bEditable);
    }
    internal static int ReportDefaultOptionsGetObjectType(CReportDefaultOptions b) {
        return 10;
    }
    internal static CRuntimeClass ReportDefaultOptionsGetBaseClass() {
        // The base class comes from sqx, unlike the dialogs and tabs above, which use nhz.
        return sqx();
    }
}
