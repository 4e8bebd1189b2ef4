/*
 * Static handlers that connect the input grid view, the MDI main frame, the print preview view and
 * the application object to Module1 helpers. Most of them cast their argument to a base class and
 * forward it, or turn a helper's nonzero result into 0 or 1. The input-view group holds the real
 * logic: it picks a cell's gap value, sets each column's calculated flag, and finishes a line's
 * recalculation by releasing lines in the view's Calc_Lines list that wait on it. The frame group
 * maps the active tab and ribbon commands to values and calls, and the rest serializes uint
 * arrays, resets or clears lists, and writes single values into DataSet rows.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

internal partial class Module1
{
    /// <summary>
    /// Printing for the input view reuses the base view's routine by casting the view.
    /// </summary>
    internal static void upa(CInputView pView, CDC pDC, CPrintInfo pInfo)
    {
        vnv((CGarvizaView)pView, pDC, pInfo);
    }

    /// <summary>
    /// Works out one gap value and hands it to mci for pItem; nothing happens when pItem or pCol is
    /// null. Column and line gaps map the same way: 1 gives 0, 2 gives 2, 3 gives 1, and any other
    /// value leaves the result as it was. The two branches only differ in which gap wins: with
    /// underline-as-input-spaces at 0 the line gap is read last and overrides the column gap,
    /// otherwise the column gap is read last and wins.
    /// </summary>
    internal static void upj(CInputView pView, CLinesObject pLine, CColumnsObject pCol, CGarvizaBaseGridItem pItem)
    {
        int iVal2;
        int iVal3;
        int iVal5;
        int iVal6;
        if (pItem != null)
        {
            // Both branches below read pCol, so a line given without a column is left as it is.
            if (pCol != null)
            {
                // Starts at 1, or at 0 when the column's col_here value is 1 or 2; a gap setting
                // outside 1..3 leaves this starting value in place.
                int num = 1;
                if ((pCol.Get_tb_fld_col_here() == 1) | (pCol.Get_tb_fld_col_here() == 2))
                {
                    num = 0;
                }
                if (pView.Get_inp_underline_as_input_spaces() == 0)
                {
                    switch (pCol.Get_tb_fld_col_gap())
                    {
                        case (1):
                            iVal2 = 0;
                            num = iVal2;
                            break;

                        case (2):
                            iVal2 = 2;
                            num = iVal2;
                            break;

                        case (3):
                            iVal2 = 1;
                            num = iVal2;
                            break;

                        default:
                            break;
                    }
                    // Read after the column gap, so a line gap of 1..3 replaces it. For example,
                    // column gap 2 and line gap 3 end at 1 in this branch.
                    if (pLine != null)
                    {
                        switch (pLine.Get_tb_fld_line_gap())
                        {
                            case (1):
                                iVal3 = 0;
                                num = iVal3;
                                break;

                            case (2):
                                iVal3 = 2;
                                num = iVal3;
                                break;

                            case (3):
                                iVal3 = 1;
                                num = iVal3;
                                break;

                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // Read first here, so the column gap checks below override it; the same column
                    // gap 2 and line gap 3 end at 2 in this branch.
                    if (pLine != null)
                    {
                        switch (pLine.Get_tb_fld_line_gap())
                        {
                            case (1):
                                iVal5 = 0;
                                num = iVal5;
                                break;

                            case (2):
                                iVal5 = 2;
                                num = iVal5;
                                break;

                            case (3):
                                iVal5 = 1;
                                num = iVal5;
                                break;

                            default:
                                break;
                        }
                    }
                    if (pCol.Get_tb_fld_col_gap() == 1)
                    {
                        iVal6 = 0;
                        num = iVal6;
                    }
                    else
                    {
                        if (pCol.Get_tb_fld_col_gap() == 2)
                        {
                            iVal6 = 2;
                            num = iVal6;
                        }
                        else
                        {
                            if (pCol.Get_tb_fld_col_gap() == 3)
                            {
                                iVal6 = 1;
                                num = iVal6;
                            }
                        }
                    }
                }
                // Runs even when neither gap matched, so the item always gets the value chosen
                // from col_here.
                Module1.mci(pItem, num);
            }
        }
    }

    /// <summary>
    /// Resets every row, column and cell counter to 0 and returns the same object to the caller.
    /// </summary>
    internal static GetInputThreadParams upq(GetInputThreadParams pParams)
    {
        pParams.iCell = 0;
        pParams.iStartRow = 0;
        pParams.iFinalRow = 0;
        pParams.iLastRow = 0;
        pParams.iRowCount = 0;
        pParams.iCol = 0;
        pParams.iStartCol = 0;
        pParams.iFinalCol = 0;
        pParams.iLastCol = 0;
        // Unlike the other fields, the selected-row count starts at -1 instead of 0.
        pParams.iSelRows = -1;
        pParams.iType = 0;
        return pParams;
    }

    /// <summary>
    /// Sets the column's calculated flag from its val_calc code. Codes 4 to 9 can only clear the
    /// flag, so when their condition is false the flag keeps whatever value it had before. Code 3
    /// does not touch the flag at all.
    /// </summary>
    internal static void upy(CInputView pView, CColumnsObject pCol)
    {
        if (pCol != null)
        {
            // Marks codes 2 and below as calculated; code 1 is cleared again by the next check, so
            // only 2 and codes at or below 0 stay set.
            if (pCol.Get_tb_fld_col_val_calc() <= 2)
            {
                pCol.Set_col_is_calculated(1);
            }
            if (pCol.Get_tb_fld_col_val_calc() == 1)
            {
                pCol.Set_col_is_calculated(0);
            }
            // Codes 4 to 8 compare the column's own value with the view's calc_using_row. For
            // example, with code 4, value 3 and row 5, 3 < 5 clears the flag.
            if (pCol.Get_tb_fld_col_val_calc() == 4 && pCol.Get_col_value() < pView.Get_calc_using_row())
            {
                pCol.Set_col_is_calculated(0);
            }
            if (pCol.Get_tb_fld_col_val_calc() == 5 && pCol.Get_col_value() > pView.Get_calc_using_row())
            {
                pCol.Set_col_is_calculated(0);
            }
            if (pCol.Get_tb_fld_col_val_calc() == 6 && pCol.Get_col_value() == pView.Get_calc_using_row())
            {
                pCol.Set_col_is_calculated(0);
            }
            if (pCol.Get_tb_fld_col_val_calc() == 7 && pCol.Get_col_value() <= pView.Get_calc_using_row())
            {
                pCol.Set_col_is_calculated(0);
            }
            if (pCol.Get_tb_fld_col_val_calc() == 8 && pCol.Get_col_value() >= pView.Get_calc_using_row())
            {
                pCol.Set_col_is_calculated(0);
            }
            // Code 9 compares the column's own calc_using_row, not its value, with the view's
            // setting.
            if (pCol.Get_tb_fld_col_val_calc() == 9 && pCol.Get_col_calc_using_row() != pView.Get_calc_using_row())
            {
                pCol.Set_col_is_calculated(0);
            }
        }
    }

    /// <summary>
    /// Tries to finish recalculating one grid row's line. It returns early while any calculated,
    /// non-skipped cell still holds a nonzero value. Otherwise it clears the line's recalc mark,
    /// flags the row for notification, and releases every waiting line in Calc_Lines that depends
    /// on this one.
    /// </summary>
    internal static void uqa(CInputView pView, CGarvizaGridRow pRow)
    {
        if (pRow != null)
        {
            // Ends up 1 for any nonzero recalculate setting and 0 only when the setting is 0.
            int cas = 1;
            switch (pView.Get_recalculate())
            {
                case (1):
                    cas = 1;
                    break;

                default:
                    cas = (pView.Get_recalculate() != 0) ? cas : 0;
                    break;
            }
            CLinesObject pThisLine = (CLinesObject)Module1.xlb((CBCGPGridRow)pRow);
            if (pThisLine != null)
            {
                int source = pThisLine.Get_tb_fld_line_source();
                switch (source)
                {
                    case (3):
                    case (1):
                        break;

                    default:
                        // Sources 1 and 3 always continue. Source 2 always stops here, and any
                        // other source stops when recalculation is off.
                        if (cas == 0 || source == 2)
                        {
                            return;
                        }
                        break;
                }
                // Source 1 lines skip the cell scan and are finished at once.
                if (source != 1)
                {
                    if (pThisLine.Get_col_cmd_total() == 1)
                    {
                        return;
                    }
                    // The definition list is only advanced for grid columns that get past the
                    // first skip test. Subtotal, division and weighted-total columns therefore
                    // take no definition, and the lists stay in step only when those columns have
                    // no entry in it.
                    POSITION rLineDefnPos = pView.Get_Col_Defn_List().GetHeadPosition();
                    for (int iCol = 0; iCol < Module1.xln(pView.Get_input_grid(), 0); iCol++)
                    {
                        if (iCol == pView.Get_subtotal_col() || iCol == pView.Get_div_col() || iCol == pView.Get_wght_tot_col())
                        {
                            continue;
                        }
                        CColumnsObject pCol = null;
                        if (rLineDefnPos != null)
                        {
                            // The definition is taken before the col_here 5 and 9 test, so those
                            // columns still use up their entry in the list.
                            pCol = (CColumnsObject)pView.Get_Col_Defn_List().GetNext(ref rLineDefnPos);
                            if (pCol != null)
                            {
                                switch (pCol.Get_tb_fld_col_here())
                                {
                                    case (5):
                                    case (9):
                                        continue;
                                }
                            }
                        }
                        // Subtotal description and code columns are skipped after their definition
                        // has been taken.
                        if (iCol == pView.Get_subtot_desc_col() || iCol == pView.Get_subtot_code_col())
                        {
                            continue;
                        }
                        if (pCol != null)
                        {
                            switch (pCol.Get_tb_fld_col_here())
                            {
                                case (4):
                                case (6):
                                case (7):
                                    continue;
                            }
                        }
                        // Only columns whose calculated flag was set, for example by upy, are
                        // read. Cells with no item or a zero value do not block completion.
                        if (pCol != null && pCol.Get_col_is_calculated() != 0)
                        {
                            CGarvizaBaseGridItem pItem = (CGarvizaBaseGridItem)Module1.xcg((CBCGPGridRow)pRow, iCol);
                            // One nonzero calculated cell is enough to leave the line pending, so
                            // the recalc mark and the dependents stay untouched.
                            if (pItem != null && Module1.mlp(Module1.xex((CBCGPGridItem)pItem)) != 0d)
                            {
                                return;
                            }
                        }
                    }
                }
                pThisLine.Set_recalc_line(0);
                pRow.Set_ActivateNotifyMessage(1);
                // Dependent lines are released only when wyy returns false for this line's id.
                if (!Module1.wyy(pThisLine.Get_line_id()))
                {
                    POSITION pos = pView.Get_Calc_Lines().GetHeadPosition();
                    while (pos != null)
                    {
                        // The position is saved before GetNext moves pos on, so RemoveAt below
                        // removes the current node while the loop continues from the next one.
                        POSITION rPos = pos;
                        CLinesObject pOtherLine = (CLinesObject)pView.Get_Calc_Lines().GetNext(ref pos);
                        // A line counts as dependent when wzz returns 0 for its depends_on_line
                        // and this line's id.
                        if (pOtherLine != null && Module1.wzz(pOtherLine.Get_depends_on_line(), Module1.wze(pThisLine.Get_line_id())) == 0)
                        {
                            CGarvizaGridRow pGridRow = pOtherLine.Get_grid_row();
                            if (pGridRow == null)
                            {
                                // Falls back to looking the row up in the grid by line number when
                                // the line has no stored row.
                                pGridRow = (CGarvizaGridRow)Module1.xcd(pView.Get_input_grid(), pOtherLine.Get_line_no());
                            }
                            if (pGridRow != null)
                            {
                                pGridRow.Set_ActivateNotifyMessage(1);
                                pOtherLine.Set_recalc_line(0);
                            }
                            // The dependent line leaves Calc_Lines even when no grid row was found
                            // for it; in that case only its recalc mark is not cleared.
                            pView.Get_Calc_Lines().RemoveAt(rPos);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The grid base class resizes first, then uqb runs with the new size already applied.
    /// </summary>
    internal static void InputViewOnSize(CInputView pView, uint nType, int cx, int cy)
    {
        Module1.ycj((CBCGPGridView)pView, nType, cx, cy);
        Module1.uqb(pView);
    }

    /// <summary>
    /// Toggles width_changed between 0 and 1, then calls uqp when it is now set and uqq when it is
    /// now clear. Two calls in a row therefore run both, in opposite order each time.
    /// </summary>
    internal static void uqh(CInputView pView)
    {
        int iVal;
        if (pView.Get_width_changed() == 0)
        {
            iVal = 1;
        }
        else
        {
            iVal = 0;
        }
        pView.Set_width_changed(iVal);
        if (pView.Get_width_changed() != 0)
        {
            Module1.uqp(pView);
        }
        else
        {
            Module1.uqq(pView);
        }
    }

    /// <summary>
    /// Same toggle as uqh for height_changed, choosing uqr or uqs.
    /// </summary>
    internal static void uqj(CInputView pView)
    {
        int iVal;
        if (pView.Get_height_changed() == 0)
        {
            iVal = 1;
        }
        else
        {
            iVal = 0;
        }
        pView.Set_height_changed(iVal);
        if (pView.Get_height_changed() != 0)
        {
            Module1.uqr(pView);
        }
        else
        {
            Module1.uqs(pView);
        }
    }

    /// <summary>
    /// Same toggle for cell_changed, choosing uqn or uqo.
    /// </summary>
    internal static void uql(CInputView pView)
    {
        int iVal;
        if (pView.Get_cell_changed() == 0)
        {
            iVal = 1;
        }
        else
        {
            iVal = 0;
        }
        pView.Set_cell_changed(iVal);
        if (pView.Get_cell_changed() != 0)
        {
            Module1.uqn(pView);
        }
        else
        {
            Module1.uqo(pView);
        }
    }

    internal static uint uqu(CInputView pView)
    {
        return 9;
    }

    internal static void uqw(CInputView pView)
    {
        Module1.uqx(pView);
    }

    /// <summary>
    /// Opens this view's input number through the main frame, passing 0 as the last argument to
    /// uzo; urc below passes 1 instead.
    /// </summary>
    internal static void urb(CInputView pView)
    {
        CInputDoc pDoc = pView.GetDocument();
        int iInput = pView.Get_input_no();
        Module1.uzo((CMainFrame)AfxGetMainWnd(), iInput, (CGarvizaDoc)pDoc, 0);
    }

    internal static void urc(CInputView pView)
    {
        CInputDoc pDoc = pView.GetDocument();
        int iInput = pView.Get_input_no();
        Module1.uzo((CMainFrame)AfxGetMainWnd(), iInput, (CGarvizaDoc)pDoc, 1);
    }

    internal static void usz(CInputView pView)
    {
        Module1.xmc(pView.Get_input_grid(), 0);
    }

    internal static void uta(CInputView pView)
    {
        Module1.mnn(pView.Get_input_grid(), 1, 0);
    }

    internal static int utv(CInputView pView, uint A_0, int A_1)
    {
        return 0;
    }

    /// <summary>
    /// Four passes run one after another, each finishing before the next starts: uty over every
    /// line, utz over every line, uty over every column, then uua over every column. Null list
    /// entries are skipped.
    /// </summary>
    internal static void uub(CInputView pView)
    {
        POSITION pos = pView.Get_Lines_List().GetHeadPosition();
        while (pos != null)
        {
            CLinesObject pLine = (CLinesObject)pView.Get_Lines_List().GetNext(ref pos);
            if (pLine != null)
            {
                Module1.uty(pView, pLine);
            }
        }
        pos = pView.Get_Lines_List().GetHeadPosition();
        while (pos != null)
        {
            CLinesObject pLine = (CLinesObject)pView.Get_Lines_List().GetNext(ref pos);
            if (pLine != null)
            {
                Module1.utz(pView, pLine);
            }
        }
        pos = pView.Get_Columns_List().GetHeadPosition();
        while (pos != null)
        {
            CColumnsObject pCol = (CColumnsObject)pView.Get_Columns_List().GetNext(ref pos);
            if (pCol != null)
            {
                Module1.uty(pView, pCol);
            }
        }
        pos = pView.Get_Columns_List().GetHeadPosition();
        while (pos != null)
        {
            CColumnsObject pCol = (CColumnsObject)pView.Get_Columns_List().GetNext(ref pos);
            if (pCol != null)
            {
                Module1.uua(pView, pCol);
            }
        }
    }

    /// <summary>
    /// Calls uum with 1 only when the owner holds parameters.
    /// </summary>
    internal static void uuk(std.nm pOwner)
    {
        InputSaveParams pParams = pOwner.Get_ptr();
        if (pParams != null)
        {
            Module1.uum(pParams, 1);
        }
    }

    internal static void uul(std.nn pOwner)
    {
        Module1.delete(pOwner.Get_ptr(), 44u);
    }

    /// <summary>
    /// Stores a double in the variant. A variant already typed VT_R8 or VT_DATE is written in
    /// place, so a date stays a date holding the new number.
    /// </summary>
    internal static _variant_t mji(_variant_t pVar, double dblSrc)
    {
        int iVal;
        ushort vt = pVar.vt;
        if (vt == (ushort)VarEnum.VT_R8)
        {
            pVar.dblVal = dblSrc;
        }
        else if (vt == (ushort)VarEnum.VT_DATE)
        {
            pVar.date = dblSrc;
        }
        else
        {
            // Any other type is cleared first so its current content is released. A negative
            // HRESULT raises a COM error before the type is changed to VT_R8.
            iVal = Module1.VariantClear(pVar);
            if (iVal < 0)
            {
                Module1._com_issue_error(iVal);
            }
            pVar.vt = (ushort)VarEnum.VT_R8;
            pVar.dblVal = dblSrc;
        }
        return pVar;
    }

    internal static CRuntimeClass uun()
    {
        return Module1.nil();
    }

    internal static void uur(CLicenseKeyObject pKey)
    {
        Module1.lyc((CGarvizaBaseObject)pKey);
    }

    internal static unsafe void uus(CLicenseKeyObject pKey)
    {
        // Only the first row of the license table is written, and indexing Rows[0] throws
        // IndexOutOfRangeException when the table has no rows.
        System.Data.DataRow row = Module1.lyg(pKey.Get_dtLicense()).Rows[0];
        row["license_key"] = new string(Module1.wze(pKey.Get_tb_fld_lice_licence_key()));
    }

    internal static CBCGPTabWnd uvc(CMainFrame pFrame)
    {
        CBCGPTabWnd pTabWnd = Module1.ypb((CBCGPMDIFrameWnd)pFrame);
        Module1.ypa(pTabWnd, 250);
        return pTabWnd;
    }

    internal static CRuntimeClass uvd()
    {
        return Module1.yoy();
    }

    internal static AFX_MSGMAP MainFrameGetMessageMap(CMainFrame pFrame)
    {
        return Module1.uvh();
    }

    /// <summary>
    /// Stops the frame's timer only when bPause is nonzero and a timer id is stored. Resetting the
    /// stored id to 0 makes later calls do nothing until a new id is stored.
    /// </summary>
    internal static void uvn(CMainFrame pFrame, int bPause)
    {
        uint nIDEvent;
        if (bPause != 0)
        {
            nIDEvent = (uint)pFrame.Get_iTimerCounter();
            if (nIDEvent != 0)
            {
                Module1.KillTimer(pFrame.Get_m_hWnd(), nIDEvent);
                pFrame.Set_iTimerCounter(0);
            }
        }
    }

    internal static void uvx(CMainFrame pFrame)
    {
        Module1.ynd((CBCGPMDIFrameWnd)pFrame);
    }

    internal static void uvz(CMainFrame pFrame)
    {
        Module1.yna((CBCGPMDIFrameWnd)pFrame, 1);
    }

    internal static void uwa(CMainFrame pFrame)
    {
        Module1.yna((CBCGPMDIFrameWnd)pFrame, 0);
    }

    internal static void uwb(CMainFrame pFrame)
    {
        Module1.ymz((CBCGPMDIFrameWnd)pFrame, 0);
    }

    internal static void uwc(CMainFrame pFrame)
    {
        Module1.ymz((CBCGPMDIFrameWnd)pFrame, 1);
    }

    internal static void uwd(CMainFrame pFrame)
    {
    }

    internal static void uwi(CMainFrame pFrame, CCmdUI pCmdUI)
    {
    }

    internal static void uwj(CMainFrame pFrame, CCmdUI pCmdUI)
    {
    }

    internal static void uwk(CMainFrame pFrame, CCmdUI pCmdUI)
    {
    }

    internal static void uwl(CMainFrame pFrame, CCmdUI pCmdUI)
    {
    }

    internal static void uwn(CMainFrame pFrame, CCmdUI pCmdUI)
    {
    }

    internal static void uxe(CMainFrame pFrame)
    {
    }

    internal static void uxf(CMainFrame pFrame)
    {
    }

    internal static void uxh(CMainFrame pFrame)
    {
        Module1.uwr(pFrame, 0);
    }

    /// <summary>
    /// Turns ylm's result into exactly 1 or 0.
    /// </summary>
    internal static int uxi(CMainFrame pFrame, CBCGPPopupMenu pMenuPopup)
    {
        int iVal;
        if (!(Module1.ylm((CBCGPMDIFrameWnd)pFrame, pMenuPopup) == 0))
        {
            iVal = 1;
        }
        else
        {
            iVal = 0;
        }
        return iVal;
    }

    /// <summary>
    /// Calls ylk with the category only when yll returns 0 and the category id is nonzero.
    /// </summary>
    internal static void uxj(CMainFrame pFrame, uint uiCategoryID)
    {
        CBCGPRibbonBar pRibbonBar = pFrame.Get_m_wndRibbonBar();
        if (Module1.yll(pRibbonBar) == 0 && uiCategoryID != 0)
        {
            Module1.ylk(pRibbonBar, uiCategoryID, 0);
        }
    }

    /// <summary>
    /// Turns the base frame's create result into exactly 1 or 0.
    /// </summary>
    internal static int uyl(CMainFrame pFrame, ref tagCREATESTRUCTW lpcs, CCreateContext pContext)
    {
        int iVal;
        if (Module1.ylf((CBCGPMDIFrameWnd)pFrame, ref lpcs, pContext) != 0)
        {
            iVal = 1;
        }
        else
        {
            iVal = 0;
        }
        return iVal;
    }

    /// <summary>
    /// Only panel 5 resolves an item, through the rollup tree; every other panel gives null.
    /// </summary>
    internal static CGarvizaBaseObject uyw(CMainFrame pFrame, uint iPanel, int iItemID)
    {
        if (iPanel == 5)
        {
            return Module1.tvr((CRollupTreeBar)pFrame.Get_Rollup_Tree(), iItemID);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Calls ssr on the tree bar that matches the panel number (1, 2, 4, 5, 8, 9 or 10). Any other
    /// number does nothing.
    /// </summary>
    internal static void uyx(CMainFrame pFrame, uint iPanel)
    {
        if (iPanel == 2)
        {
            Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_Chart_Tree());
        }
        else
        {
            if (iPanel == 1)
            {
                Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_Columns_Tree());
            }
            else
            {
                if (iPanel == 4)
                {
                    Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_Reports_Tree());
                }
                else
                {
                    if (iPanel == 10)
                    {
                        Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_Table_Tree());
                    }
                    else
                    {
                        if (iPanel == 5)
                        {
                            Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_Rollup_Tree());
                        }
                        else
                        {
                            if (iPanel == 8)
                            {
                                Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_ReportLibrary_Tree());
                            }
                            else
                            {
                                if (iPanel == 9)
                                {
                                    Module1.ssr((CGarvizaBaseTreeBar)pFrame.Get_Inputs_Tree());
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    internal static void uzg(CMainFrame pFrame)
    {
    }

    internal static void uzh(CMainFrame pFrame)
    {
        Module1.vyp((CReportsTreeBar)pFrame.Get_Reports_Tree());
    }

    internal static void uzi(CMainFrame pFrame)
    {
    }

    internal static void uzj(CMainFrame pFrame)
    {
        Module1.rrk((CInputTreeBar)pFrame.Get_Inputs_Tree());
    }

    internal static void uzk(CMainFrame pFrame)
    {
        Module1.rzb((CLinesTreeBar)pFrame.Get_Chart_Tree());
    }

    internal static void uzl(CMainFrame pFrame)
    {
        Module1.ozj((CColumnsTreeBar)pFrame.Get_Columns_Tree());
    }

    internal static void uzm(CMainFrame pFrame, int iReport, CGarvizaDoc pDoc, int bCloseExisting)
    {
        Module1.vza((CReportsTreeBar)pFrame.Get_Reports_Tree(), iReport, pDoc, bCloseExisting);
    }

    internal static void uzn(CMainFrame pFrame, int iReport, CGarvizaDoc pDoc, int bCloseExisting)
    {
        Module1.tlk((CReportLibraryTreeBar)pFrame.Get_ReportLibrary_Tree(), iReport, pDoc, bCloseExisting);
    }

    internal static void uzo(CMainFrame pFrame, int iInput, CGarvizaDoc pDoc, int bCloseExisting)
    {
        Module1.rrw((CInputTreeBar)pFrame.Get_Inputs_Tree(), iInput, pDoc, bCloseExisting);
    }

    internal static void uzr(CMainFrame pFrame)
    {
    }

    /// <summary>
    /// Ignores both rectangles and repaints the whole client area with the same flags as the size
    /// handlers.
    /// </summary>
    internal static void uzx(CMainFrame pFrame, ref CRect rectOld, ref CRect rectNew)
    {
        Module1.RedrawWindow(pFrame.Get_m_wndClientArea().Get_m_hWnd(), 0, 0, 261);
    }

    /// <summary>
    /// uzy and uzz send the same message to the MDI client window and differ only in the last
    /// parameter, 0 here and 1 in uzz.
    /// </summary>
    internal static void uzy(CMainFrame pFrame)
    {
        Module1.SendMessageW(pFrame.Get_m_hWndMDIClient(), 548u, 0u, 0);
    }

    internal static void uzz(CMainFrame pFrame)
    {
        Module1.SendMessageW(pFrame.Get_m_hWndMDIClient(), 548u, 0u, 1);
    }

    /// <summary>
    /// Lets the base frame lay out first, then repaints the MDI client area so it shows the new
    /// size.
    /// </summary>
    internal static void MainFrameOnSize(CMainFrame pFrame, uint nType, int cx, int cy)
    {
        Module1.ykw((CBCGPMDIFrameWnd)pFrame, nType, cx, cy);
        Module1.RedrawWindow(pFrame.Get_m_wndClientArea().Get_m_hWnd(), 0, 0, 261);
    }

    /// <summary>
    /// A stored tab count of 0 or more is returned as is. Only a negative count makes it look up
    /// the active tab id through uvr and map it to a fixed value.
    /// </summary>
    internal static int vas(CMainFrame pFrame)
    {
        int iTabCount;
        int iVal;
        iTabCount = pFrame.Get_iTabCount();
        if ((iTabCount >= 0))
        {
            iVal = iTabCount;
        }
        else
        {
            // The tab ids are compared in order, so if two ids were ever equal the earlier
            // comparison would win.
            iTabCount = Module1.uvr(pFrame);
            if ((iTabCount == pFrame.Get_m_idTabChart()))
            {
                iVal = 621;
            }
            else
            {
                if ((iTabCount == pFrame.Get_m_idTabReports()))
                {
                    iVal = 550;
                }
                else
                {
                    if ((iTabCount == pFrame.Get_m_idTabColumns()))
                    {
                        iVal = 554;
                    }
                    else
                    {
                        if ((iTabCount == pFrame.Get_m_idTabLines()))
                        {
                            iVal = 573;
                        }
                        else
                        {
                            if ((iTabCount == pFrame.Get_m_idTabRollups()))
                            {
                                iVal = 679;
                            }
                            else
                            {
                                if ((iTabCount == pFrame.Get_m_idTabInputs()))
                                {
                                    iVal = 557;
                                }
                                else
                                {
                                    if ((iTabCount == pFrame.Get_m_idTabInputDefinition()))
                                    {
                                        iVal = 742;
                                    }
                                    else
                                    {
                                        if ((iTabCount == pFrame.Get_m_idTabReportLibrary()))
                                        {
                                            iVal = 687;
                                        }
                                        else
                                        {
                                            if ((iTabCount == pFrame.Get_m_idTabTables()))
                                            {
                                                iVal = 875;
                                            }
                                            else
                                            {
                                                if ((iTabCount == pFrame.Get_m_idTabGraphs()))
                                                {
                                                    iVal = 8;
                                                }
                                                else
                                                {
                                                    // Any tab id that matches none of the known tabs
                                                    // gives 528.
                                                    iVal = 528;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return iVal;
    }

    internal static void vau(CMainFrame pFrame)
    {
        Module1.ykv(pFrame.Get_m_wndRibbonBar(), 1, 1);
    }

    internal static void vaw(CMainFrame pFrame, uint nID, int lParam)
    {
        Module1.ykt((CBCGPMDIFrameWnd)pFrame, nID, lParam);
    }

    internal static uint vax(CMainFrame pFrame)
    {
        CBCGPWinApp.BCGP_VISUAL_THEME iCurrentTheme = Module1.yks(AfxGetModuleState().Get_m_pCurrentWinApp());
        return Module1.ykr(AfxGetModuleState().Get_m_pCurrentWinApp(), iCurrentTheme);
    }

    /// <summary>
    /// Repaints the client area after ykq, just like the size handler.
    /// </summary>
    internal static unsafe void vay(CMainFrame pFrame, void* hdwp)
    {
        Module1.ykq((CBCGPMDIFrameWnd)pFrame, hdwp);
        Module1.RedrawWindow(pFrame.Get_m_wndClientArea().Get_m_hWnd(), 0, 0, 261);
    }

    /// <summary>
    /// Handles three command ids and ignores all others. The first calls ykp with 1. The other two
    /// call ykp with 0 and then call ykn only when yko returns 0 or nonzero, respectively.
    /// </summary>
    internal static void vbs(CMainFrame pFrame, uint nCmd)
    {
        CBCGPRibbonBar pRibbonBar = pFrame.Get_m_wndRibbonBar();
        switch (nCmd)
        {
            case 33093:
                Module1.ykp(pRibbonBar, 1);
                break;

            case 33094:
                Module1.ykp(pRibbonBar, 0);
                if (Module1.yko(pRibbonBar) == 0)
                {
                    Module1.ykn(pRibbonBar);
                }
                break;

            case 33095:
                Module1.ykp(pRibbonBar, 0);
                if (Module1.yko(pRibbonBar) != 0)
                {
                    Module1.ykn(pRibbonBar);
                }
                break;
        }
    }

    /// <summary>
    /// Passes ykc the inverse of ykb's current result: 1 when it returns 0, otherwise 0.
    /// </summary>
    internal static void vbv(CMainFrame pFrame)
    {
        CBCGPRibbonBar pRibbonBar = pFrame.Get_m_wndRibbonBar();
        Module1.ykc(pRibbonBar, (Module1.ykb(pRibbonBar) == 0) ? 1 : 0);
    }

    internal static void vca(Gdiplus.Graphics pGraphics)
    {
        Module1.GdipDeleteGraphics(pGraphics.Get_nativeGraphics());
    }

    /// <summary>
    /// Serializes nCount uint values in chunks. A null buffer with a nonzero count raises an
    /// invalid-argument exception, while a count of 0 moves no data.
    /// </summary>
    internal static unsafe void vcc(CArchive ar, uint* pElements, int nCount)
    {
        if ((nCount != 0) && (pElements == null))
        {
            AfxThrowInvalidArgException();
        }
        // In MFC's CArchive mode bit 1 marks loading, so a clear bit takes the storing branch,
        // which passes each chunk to xds.
        if ((ar.Get_m_nMode() & 1) == 0)
        {
            uint i2 = (uint)nCount;
            uint* pData = pElements;
            if (i2 > 0)
            {
                do
                {
                    // Chunks are capped at 536870911 elements, so the byte count i*4 is at most
                    // 2147483644. For example, 600000000 elements go as 536870911 and then
                    // 63129089.
                    uint i = i2 >= 536870911 ? 536870911 : i2;
                    Module1.xds(ar, pData, i * 4);
                    i2 = i2 - i;
                    pData = pData + i;
                } while (!((i2 <= 0)));
            }
        }
        else
        {
            uint i3 = (uint)nCount;
            uint* pData = pElements;
            if (i3 > 0)
            {
                do
                {
                    uint i = i3 >= 536870911 ? 536870911 : i3;
                    uint i2 = 4 * i;
                    uint i4 = Module1.xdv(ar, pData, i2);
                    // When xdv returns fewer bytes than a chunk asked for, an archive exception is
                    // raised and no further chunks are read.
                    if (i4 != i2)
                    {
                        AfxThrowArchiveException(3, 0);
                        return;
                    }
                    i3 = i3 - i;
                    pData = pData + i;
                } while (!((i3 <= 0)));
            }
        }
    }

    /// <summary>
    /// Resets count, free, tail and head to empty before xdf frees the block chain, then drops the
    /// block pointer, so no field points into the freed blocks.
    /// </summary>
    internal static void vcg(gk pList)
    {
        pList.Set_m_nCount(0);
        pList.Set_m_pNodeFree(null);
        pList.Set_m_pNodeTail(null);
        pList.Set_m_pNodeHead(null);
        Module1.xdf(pList.Get_m_pBlocks());
        pList.Set_m_pBlocks(null);
    }

    internal static int vci(CMenu pMenu, uint nIDResource)
    {
        // The resource id is cut to 16 bits for both the handle lookup and LoadMenuW, so for
        // example 65537 loads menu 1.
        ushort wResource = (ushort)nIDResource;
        return Module1.xqy(pMenu, Module1.LoadMenuW(Module1.AfxFindResourceHandle(wResource, 4), wResource));
    }

    internal static CObject vcj()
    {
        return Module1.vcq(new CGarvizaPreviewView());
    }

    internal static CRuntimeClass vck()
    {
        return Module1.xsm();
    }

    /// <summary>
    /// Binds the print, print-setup and zoom-in controls to their members. The zoom-in id is also
    /// bound as a check box to the view's zoom_in field.
    /// </summary>
    internal static void vcn(CGarvizaPreviewView pView, CDataExchange pDX)
    {
        Module1.DDX_Control(pDX, 5034, pView.GetPrintButton());
        Module1.DDX_Control(pDX, 5035, pView.GetPrintSetupButton());
        Module1.DDX_Control(pDX, 5138, pView.GetZoomInButton());
        Module1.DDX_Check(pDX, 5138, ref pView.zoom_in);
    }

    internal static AFX_MSGMAP GarvizaPreviewViewGetMessageMap(CGarvizaPreviewView pView)
    {
        return Module1.vcp();
    }

    internal static int vct(CGarvizaPreviewView pView, ref tagCREATESTRUCTW cs)
    {
        return Module1.xrj((CView)pView, ref cs);
    }

    internal static void vcu(CGarvizaPreviewView pView, CDC pDC)
    {
    }

    internal static void vcv(CGarvizaPreviewView pView)
    {
        Module1.BCGPPrintPreview((CView)pView, 0);
    }

    internal static int vcw(CGarvizaPreviewView pView, CPrintInfo pInfo)
    {
        return 0;
    }

    internal static void vcx(CGarvizaPreviewView pView, CDC pDC, CPrintInfo pInfo)
    {
        Module1.xsh((CView)pView, pDC, pInfo);
    }

    internal static void vcy(CGarvizaPreviewView pView, CDC pDC, CPrintInfo pInfo)
    {
        Module1.xsg((CView)pView, pDC, pInfo);
    }

    internal static void vcz(CGarvizaPreviewView pView, CDC pDC, CPrintInfo pInfo)
    {
        Module1.xsf((CView)pView, pDC, pInfo);
    }

    /// <summary>
    /// Returns the preview document's stored result according to its runtime class, tested first
    /// against vnd and then against nby. Any other class gives 0.
    /// </summary>
    internal static uint vdc(CGarvizaPreviewView pView)
    {
        var pDoc = Module1.vmu((CGarvizaPreviewFrame)Module1.xod((CWnd)pView));
        if ((Module1.xwd((CObject)pDoc, Module1.vnd()) != 0))
        {
            return (uint)pDoc.Get_fm_cbi_result();
        }
        else
        {
            if ((Module1.xwd((CObject)pDoc, Module1.nby()) != 0))
            {
                return (uint)pDoc.Get_upx_result();
            }
        }
        return 0;
    }

    internal static void vdd(CGarvizaPreviewView pView, CWnd pWnd, CPoint point)
    {
    }

    /// <summary>
    /// Fills the MDI tab options and returns them. Tab swapping, auto color and the document menu
    /// are off; close buttons, icons, custom tooltips, transparency, flat frame and shared borders
    /// are on, with a border size of 4.
    /// </summary>
    internal static CMDITabOptions vdo(CMDITabOptions pOptions)
    {
        pOptions.bTabCloseButton = 1;
        pOptions.bTabIcons = 1;
        pOptions.bTabCustomTooltips = 1;
        pOptions.bEnableTabSwap = 0;
        pOptions.nTabBorderSize = 4;
        pOptions.location = 0;
        pOptions.bTransparent = 1;
        pOptions.style = 0;
        pOptions.bActiveTabCloseButton = 1;
        pOptions.bReuseButtonSpace = 1;
        pOptions.closeButtonPos = 2;
        pOptions.bTabSharedBorder = 1;
        pOptions.bFlatFrame = 1;
        pOptions.bAutoColor = 0;
        pOptions.bDocumentMenu = 0;
        return pOptions;
    }

    /// <summary>
    /// Accepts the server certificate only when sslPolicyErrors is None; any reported policy error
    /// makes it return false.
    /// </summary>
    internal static bool vdr(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        return sslPolicyErrors == SslPolicyErrors.None;
    }

    internal static AFX_MSGMAP GarvizaAppGetMessageMap(CGarvizaApp pApp)
    {
        return Module1.vdt();
    }

    /// <summary>
    /// vdx, vdz, vea and veb each clear their list through the same CObList routine xgh.
    /// </summary>
    internal static void vdx(CDetailColList pList)
    {
        Module1.xgh((CObList)pList);
    }

    internal static void vdz(CSegmentDefinitionObjectList pList)
    {
        Module1.xgh((CObList)pList);
    }

    internal static void vea(CAccountTypeList pList)
    {
        Module1.xgh((CObList)pList);
    }

    internal static void veb(CColorList pList)
    {
        Module1.xgh((CObList)pList);
    }

    /// <summary>
    /// Writes the session id into the first row of the session DataSet's first table; indexing
    /// throws when that table has no rows.
    /// </summary>
    internal static void vel(CGarvizaApp pApp, System.ValueType dSessionID)
    {
        Module1.nej(pApp.Get_dsSession()).Tables[0].Rows[0]["SessionId"] = (object)dSessionID;
    }

    internal static void vew(CGarvizaApp pApp)
    {
    }

    internal static void vex(CGarvizaApp pApp)
    {
    }
}
