/*
 * Holds Module1 helpers that work on raw struct pointers for Gantt entries, record loading,
 * dialogs, the chart view, and document, frame and view creation. Objects are made the same way
 * throughout. @new reserves a fixed byte count, a constructor runs inside try, and if that
 * constructor throws, the finally block hands the memory to ___CxxCallUnwindDelDtor. List walks
 * read m_pNext before using the current node's data. The record loaders need MoveFirst before the
 * first IsEOF test and MoveNext after each row. Several dialog and view helpers pair up through
 * shared fields, such as m_oNewDateTime between uhw and uhv, and m_bCreateWord between ujz and
 * ukm.
 */
namespace Prospero
{
    internal partial class Module1
    {
        /// <summary>
        /// Copies the listed fields from pCopyFrom into pThis. A null pCopyFrom leaves pThis
        /// unchanged, but pThis itself is dereferenced and must be non-null. Scalar fields are
        /// assigned directly. Entity, SubEntity, Group and the Gantt name, category, pattern,
        /// colour, font and font colour each go through wzd, with the destination field first and
        /// the source field second. ufc calls this once for each node of a list it is rebuilding.
        /// </summary>
        internal static unsafe void uex(CEntityGLObject* pThis, CEntityGLObject* pCopyFrom)
        {
            if (pCopyFrom != null)
            {
                pThis->StartDate = pCopyFrom->StartDate;
                pThis->m_iDayOfWeek = pCopyFrom->m_iDayOfWeek;
                pThis->m_iRelativeWeek = pCopyFrom->m_iRelativeWeek;
                pThis->BlankEntry = pCopyFrom->BlankEntry;
                wzd(&pThis->Entity, &pCopyFrom->Entity);
                wzd(&pThis->SubEntity, &pCopyFrom->SubEntity);
                wzd(&pThis->Group, &pCopyFrom->Group);
                pThis->iPrimaryGroup = pCopyFrom->iPrimaryGroup;
                // PeriodList is copied only when the source iPeriod is nonzero. The source list
                // from lyg is copied with Copy and passed to lyh along with the destination's
                // PeriodList. When iPeriod is 0, the destination keeps whatever PeriodList it had,
                // yet its iPeriod is still overwritten with 0 two lines below.
                if (pCopyFrom->iPeriod != 0)
                {
                    lyh(&pThis->PeriodList, lyg(&pCopyFrom->PeriodList).Copy());
                }
                pThis->iPeriod = pCopyFrom->iPeriod;
                pThis->isParent = pCopyFrom->isParent;
                wzd(&pThis->GanttName, &pCopyFrom->GanttName);
                wzd(&pThis->GanttCategory, &pCopyFrom->GanttCategory);
                wzd(&pThis->GanttPattern, &pCopyFrom->GanttPattern);
                wzd(&pThis->GanttColor, &pCopyFrom->GanttColor);
                wzd(&pThis->GanttFont, &pCopyFrom->GanttFont);
                pThis->GanttFontSize = pCopyFrom->GanttFontSize;
                wzd(&pThis->GanttFontColor, &pCopyFrom->GanttFontColor);
                pThis->GanttShowTaskBar = pCopyFrom->GanttShowTaskBar;
            }
        }

        internal static unsafe void ufa(CEntityGLObject* pThis)
        {
        }

        /// <summary>
        /// Rebuilds pThis from listToCopy. uey runs on pThis before anything is appended. Then each
        /// source node gets a fresh 264-byte object from uev, which uex fills from the node's data
        /// and wzl appends, so the new list follows source order. With an empty source list, only
        /// uey runs.
        /// </summary>
        internal static unsafe void ufc(CEntityGLList* pThis, CEntityGLList* listToCopy)
        {
            uey(pThis);
            CObList.CNode* node = listToCopy->m_pNodeHead;
            while (node != null)
            {
                CEntityGLObject* newObject = null;
                CEntityGLObject* memory = @new(264u);
                // constructed stays false only when uev throws. In that case the finally block
                // passes the raw block to ___CxxCallUnwindDelDtor with lyq before the exception
                // continues, so the half-built allocation is not kept. If @new returns null, uev
                // is skipped, newObject stays null and the flag is still set.
                bool constructed = false;
                try
                {
                    if (memory != null)
                    {
                        newObject = uev(memory);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        ___CxxCallUnwindDelDtor(&lyq, memory);
                    }
                }
                CObList.CNode* current = node;
                // The next pointer is taken before the current node's data is used, so the walk
                // never reads the node again after uex and wzl have run.
                node = node->m_pNext;
                uex(newObject, current->data);
                wzl(pThis, newObject);
            }
        }

        /// <summary>
        /// ufh and ufi differ only in the second argument they pass to ufj: 1 here and 0 below.
        /// Each returns ufj's result unchanged.
        /// </summary>
        internal static unsafe int ufh(CEntitiesRecs* pThis)
        {
            return ufj(pThis, 1);
        }

        internal static unsafe int ufi(CEntitiesRecs* pThis)
        {
            return ufj(pThis, 0);
        }

        /// <summary>
        /// Turns every record into a 224-byte object built by oql and filled from the current row
        /// by ufv. Each object is appended to pList with wzl, in record order, before the record
        /// set advances.
        /// </summary>
        internal static unsafe void ufu(CEntitiesRecs* pThis, CColorList* pList)
        {
            // MoveFirst runs before the loop and IsEOF returning 0 means a record is available. An empty
            // record set adds nothing to the list.
            MoveFirst(pThis);
            if (IsEOF(pThis) == 0)
            {
                do
                {
                    CColorObject* colorObject = null;
                    // Uses the same allocate-construct-release guard as ufc.
                    CColorObject* memory = @new(224u);
                    bool constructed = false;
                    try
                    {
                        if (memory != null)
                        {
                            colorObject = oql(memory);
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor(&lyq, memory);
                        }
                    }
                    ufv(pThis, colorObject);
                    wzl(pList, colorObject);
                    MoveNext(pThis);
                }
                while (IsEOF(pThis) == 0);
            }
        }

        /// <summary>
        /// Builds a 228-byte object with pti for each record and fills it from the current row with
        /// ugc. It appends the object to pList and counts base currencies on the list as it goes.
        /// </summary>
        internal static unsafe void ugb(CEntitiesRecs* pThis, CCurrencyList* pList)
        {
            // This follows the same record loop as the colour loader: MoveFirst first, then MoveNext after
            // each row until IsEOF is nonzero.
            MoveFirst(pThis);
            if (IsEOF(pThis) == 0)
            {
                do
                {
                    CCurrencyObject* currencyObject = null;
                    CCurrencyObject* memory = @new(228u);
                    bool constructed = false;
                    try
                    {
                        if (memory != null)
                        {
                            currencyObject = pti(memory);
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor(&lyq, memory);
                        }
                    }
                    ugc(pThis, currencyObject);
                    wzl(pList, currencyObject);
                    // The test runs after ugc has filled the object. Example: rows with csType 0,
                    // 1 and 0 raise m_nBaseCurrencyCount by 2. The count is never reset here, so
                    // it adds to whatever value the list already held.
                    if (currencyObject->csType == 0)
                    {
                        pList->m_nBaseCurrencyCount = pList->m_nBaseCurrencyCount + 1;
                    }
                    MoveNext(pThis);
                }
                while (IsEOF(pThis) == 0);
            }
        }

        /// <summary>
        /// Runs three passes over the data. The first loads every record into 360-byte objects
        /// built by uel and filled by ufl. The second calls ugg for each list entry. The third
        /// calls ugi for each entry. Each pass finishes before the next begins, so ugg sees the
        /// fully loaded list and ugi runs only after every entry has been through ugg. The later
        /// passes walk the whole of pList, so entries it held before this call also reach ugg and
        /// ugi.
        /// </summary>
        internal static unsafe void ugf(CEntitiesRecs* pThis, CEntitiesList* pList)
        {
            MoveFirst(pThis);
            if (IsEOF(pThis) == 0)
            {
                do
                {
                    CEntitiesObject* entitiesObject = null;
                    CEntitiesObject* memory = @new(360u);
                    bool constructed = false;
                    try
                    {
                        if (memory != null)
                        {
                            entitiesObject = uel(memory);
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor(&lyq, memory);
                        }
                    }
                    ufl(pThis, entitiesObject);
                    wzl(pList, entitiesObject);
                    MoveNext(pThis);
                }
                while (IsEOF(pThis) == 0);
            }

            // MoveFirst is called again before each later pass, so each pass starts with the record set
            // restarted.
            MoveFirst(pThis);
            CObList.CNode* node = pList->m_pNodeHead;
            while (node != null)
            {
                CObList.CNode* current = node;
                node = node->m_pNext;
                ugg(pThis, current->data);
            }

            MoveFirst(pThis);
            node = pList->m_pNodeHead;
            while (node != null)
            {
                CObList.CNode* current = node;
                node = node->m_pNext;
                ugi(pThis, current->data);
            }
        }

        /// <summary>
        /// Binds each dialog member to its resource ID with DDX_Control, then exchanges the
        /// include-previous-years number through zip and the two strings through DDX_Text. The same
        /// pDX carries the direction of the exchange for every call.
        /// </summary>
        internal static unsafe void GanttDlgDoDataExchange(CGanttDlg* pThis, CDataExchange* pDX)
        {
            DDX_Control(pDX, 5022, &pThis->m_ganttList);
            DDX_Control(pDX, 5010, &pThis->m_defineDependency);
            DDX_Control(pDX, 5016, &pThis->m_dependencyType);
            DDX_Control(pDX, 5012, &pThis->m_dependencyCategory);
            DDX_Control(pDX, 5014, &pThis->m_parent);
            DDX_Control(pDX, 5018, &pThis->m_child);
            DDX_Control(pDX, 5020, &pThis->m_parentLag);
            DDX_Control(pDX, 5030, &pThis->m_childLag);
            DDX_Control(pDX, 5032, &pThis->m_colorPicker);
            DDX_Control(pDX, 5026, &pThis->m_dataTableGanttChart);
            DDX_Control(pDX, 5006, &pThis->m_editIncludePreviousYears);
            DDX_Control(pDX, 5008, &pThis->m_spinIncludePreviousYears);
            // zip uses ID 5006, the same dialog item bound as m_editIncludePreviousYears a few
            // calls earlier, so the integer member is exchanged with that same control.
            zip(pDX, 5006, &pThis->m_iIncludePreviousYears);
            DDX_Text(pDX, 5003, &pThis->m_csName);
            DDX_Text(pDX, 5022, &pThis->m_csEntityDescription);
        }

        internal static unsafe AFX_MSGMAP* GanttDlgGetMessageMap(CGanttDlg* pThis)
        {
            return uhj();
        }

        /// <summary>
        /// Shows or hides and enables or disables six controls together: dependency type, child,
        /// parent lag, the Gantt data table, and the include-previous-years edit and spin. The
        /// other bound controls, such as m_defineDependency, m_parent, m_dependencyCategory and
        /// m_childLag, are left as they are.
        /// </summary>
        internal static unsafe void uhk(CGanttDlg* pThis, int bEnable)
        {
            int showCommand;
            // Any nonzero bEnable selects 5 and only 0 selects 0. xbo gets showCommand while xoh
            // gets the raw bEnable, so bEnable 2 passes 5 to xbo and 2 to xoh.
            if (bEnable == 0)
            {
                showCommand = 0;
            }
            else
            {
                showCommand = 5;
            }
            CWnd* control = &pThis->m_dependencyType;
            xbo(control, showCommand);
            xoh(control, bEnable);
            control = &pThis->m_child;
            xbo(control, showCommand);
            xoh(control, bEnable);
            control = &pThis->m_parentLag;
            xbo(control, showCommand);
            xoh(control, bEnable);
            control = &pThis->m_dataTableGanttChart;
            xbo(control, showCommand);
            xoh(control, bEnable);
            control = &pThis->m_editIncludePreviousYears;
            xbo(control, showCommand);
            xoh(control, bEnable);
            control = &pThis->m_spinIncludePreviousYears;
            xbo(control, showCommand);
            xoh(control, bEnable);
        }

        /// <summary>
        /// uhm stores 1 in m_nDialogMode before calling yid. uho below calls yid without touching
        /// the mode, so yid then sees whatever mode was last stored.
        /// </summary>
        internal static unsafe void uhm(CGanttDlg* pThis)
        {
            pThis->m_nDialogMode = 1;
            yid(pThis);
        }

        internal static unsafe void uho(CGanttDlg* pThis)
        {
            yid(pThis);
        }

        internal static unsafe void GotoDayDialogDoDataExchange(CGotoDayDialog* pThis, CDataExchange* pDX)
        {
            DDX_Control(pDX, 5028, &pThis->m_goToDateCtrl);
        }

        /// <summary>
        /// Only when xnr(pThis, 1) returns nonzero does it copy the control's date into
        /// m_oNewDateTime and call xnq. On zero, the dialog stays open and m_oNewDateTime keeps its
        /// previous value.
        /// </summary>
        internal static unsafe void uhv(CGotoDayDialog* pThis)
        {
            if (xnr(pThis, 1) != 0)
            {
                pThis->m_oNewDateTime.m_dt = xbj(&pThis->m_goToDateCtrl);
                // The status is overwritten together with m_dt, so a status held over from the
                // starting value does not outlive a successful read.
                pThis->m_oNewDateTime.m_status = 0;
                xnq(pThis);
            }
        }

        /// <summary>
        /// Prepares the date control in this order: nij on the dialog, yiq on the control, xbi with
        /// two flag masks, the font size through yip, and finally the starting date from
        /// m_oNewDateTime. The same field that seeds the control here receives the chosen date in
        /// uhv. Always returns 1.
        /// </summary>
        internal static unsafe int uhw(CGotoDayDialog* pThis)
        {
            nij(pThis);
            CBCGPDateTimeCtrl* dateCtrl = &pThis->m_goToDateCtrl;
            yiq(dateCtrl);
            uint shownParts = (uint)*lwx;
            uint editableParts = (uint)*lwv;
            // The first mask holds only the shown and editable flags. The second adds the flags
            // stored behind lwu, lww, lwq, lwr and lws, so every bit of the first mask is also set
            // in the second.
            xbi(dateCtrl, editableParts | shownParts, (uint)(*lwu | *lww | *lwq | *lwr) | editableParts | shownParts | (uint)*lws);
            yip(dateCtrl, pThis->m_iFontSize);
            xbs(dateCtrl, &pThis->m_oNewDateTime);
            return 1;
        }

        internal static unsafe int uhx(CChartDoc* pThis)
        {
            return 1;
        }

        internal static unsafe CRuntimeClass* uhz()
        {
            return mxw();
        }

        /// <summary>
        /// Collapses any nonzero result from myd to 1, so callers see only 0 or 1. For example, a
        /// return of 7 becomes 1. uly, umo and une follow the same pattern with vls.
        /// </summary>
        internal static unsafe int uif(CChartDoc* pThis)
        {
            int result;
            if (myd(pThis) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        internal static unsafe void SerializeChartDoc(CChartDoc* pThis, CArchive* ar)
        {
        }

        /// <summary>
        /// Counts chart-scheme runs and pins the counter at int.MaxValue once it reaches
        /// m_iStyleSwitchFrequency.
        /// </summary>
        internal static unsafe void uii(CProsperoApp* pThis)
        {
            int runCount = pThis->m_iChartSchemeRunCount;
            // The increment is skipped at int.MaxValue, so the counter cannot wrap to a negative
            // number.
            if (runCount != 2147483647)
            {
                pThis->m_iChartSchemeRunCount = runCount + 1;
            }
            // Example with a frequency of 3: a count of 1 becomes 2, which is below 3 and stays.
            // The next call makes it 3, which is at least 3, so it is set to MaxValue. Later calls
            // skip the increment and the test stays true, so the counter remains pinned. A
            // frequency of 0 or less pins it on the first call.
            if (pThis->m_iChartSchemeRunCount >= pThis->m_iStyleSwitchFrequency)
            {
                pThis->m_iChartSchemeRunCount = 2147483647;
            }
        }

        internal static unsafe CObject* uil()
        {
            CChartView* memory = @new(6528u);
            bool constructed = false;
            CChartView* view = null;
            try
            {
                if (memory != null)
                {
                    view = uis(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return view;
        }

        internal static unsafe CRuntimeClass* uim()
        {
            return mzt();
        }

        internal static unsafe void ChartViewDoDataExchange(CChartView* pThis, CDataExchange* pDX)
        {
            // The base exchange runs first, then m_ctrReport is bound to ID 738.
            ProsperoBaseChartViewDoDataExchange(pThis, pDX);
            DDX_Control(pDX, 738, &pThis->m_ctrReport);
        }

        internal static unsafe AFX_MSGMAP* ChartViewGetMessageMap(CChartView* pThis)
        {
            return uir();
        }

        internal static unsafe int uiw(CChartView* pThis, tagCREATESTRUCTW* cs)
        {
            return ProsperoBaseChartViewPreCreateWindow(pThis, cs);
        }

        internal static unsafe void uix(CChartView* pThis, CDC* pDC)
        {
        }

        /// <summary>
        /// Sets every listed field to 0 except m_iThreshold, which starts at -1. Returns pThis so
        /// the caller can use the result as the initialised object.
        /// </summary>
        internal static unsafe GetReportThreadParams* uja(GetReportThreadParams* pThis)
        {
            pThis->ReportTitle = 0;
            pThis->DateRange = 0;
            pThis->ChartType = 0;
            pThis->Statistic = 0;
            pThis->GroupBy = 0;
            pThis->m_pWndHDC = 0;
            pThis->m_bRun = 0;
            pThis->m_iThreshold = -1;
            pThis->m_pInputTree = 0;
            pThis->m_iStyle = 0;
            pThis->m_iLoop = 0;
            return pThis;
        }

        /// <summary>
        /// Sets up the rotation object: the Obsidian theme, 100 through yhc, and per-element flags
        /// through yhb. Line markers and bars follow m_bDataInRows. Major and minor x tickmarks and
        /// area series are always passed 1. Line series and the x axis are always passed 0.
        /// </summary>
        internal static unsafe void ujo(CChartView* pThis, CBCGPRotationObject* pRotation)
        {
            yhe(pRotation, CBCGPRadialMenuObject.ColorTheme.Obsidian);
            yhc(pRotation, 100);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_LineSeries, 0);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_X_Axis, 0);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_LineMarkers, pThis->m_bDataInRows);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_Bars, pThis->m_bDataInRows);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_X_MajorTickmarks, 1);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_X_MinorTickmarks, 1);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_AreaSeries, 1);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_LineSeries, 0);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_X_Axis, 0);
            // Pies and doughnut series get 1 unless m_ChartType is 0, 1 or 2. For example, type 7
            // passes 1 and type 2 passes 0. These same three types are the ones that receive the
            // 0–360 angle slider in ukw.
            int enableElements = 1;
            int chartType = pThis->m_ChartType;
            if (chartType == 0 || chartType == 1 || chartType == 2)
            {
                enableElements = 0;
            }
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_Pies, enableElements);
            yhb(pRotation, CBCGPRotationObject.RotationElement.RotationElement_DoughnutSeries, enableElements);
        }

        internal static unsafe void ujz(CChartView* pThis)
        {
            // Both branches pass the main window, the view's document and 1. A nonzero
            // m_bCreateWord routes to uzn with m_iReportFileType. Otherwise the call goes to uzm
            // with m_iReportType.
            if (pThis->m_bCreateWord != 0)
            {
                CProsperoDoc* document = (CProsperoDoc*)pThis->m_pDocument;
                int reportFileType = pThis->m_iReportFileType;
                uzn(AfxGetMainWnd(), reportFileType, document, 1);
            }
            else
            {
                CProsperoDoc* document = (CProsperoDoc*)pThis->m_pDocument;
                int reportType = pThis->m_iReportType;
                uzm(AfxGetMainWnd(), reportType, document, 1);
            }
        }

        internal static unsafe void ukc(CChartView* pThis)
        {
            // Passes whatever xre returns for the main window straight to yir. No field of pThis
            // is read.
            yir(xre(AfxGetMainWnd()));
        }

        /// <summary>
        /// Sets pCol-&gt;bValue from pCol-&gt;csOperator, comparing against m_iCallerViewId. A null
        /// pCol is ignored.
        /// </summary>
        internal static unsafe void ukl(CChartView* pThis, CColumnsObject* pCol)
        {
            if (pCol != null)
            {
                int op = pCol->csOperator;
                // Operators 0 and 2 set bValue to 1, and operator 1 sets it to 0, without any
                // comparison. Operators 4 to 9 only clear it when their test holds. Any other
                // operator, such as 3, leaves bValue as it was. Only one branch can apply, since
                // op holds a single value.
                if (op == 2 || op == 0)
                {
                    pCol->bValue = 1;
                }
                if (op == 1)
                {
                    pCol->bValue = 0;
                }
                // Example with m_iCallerViewId 5 and op 4: iValue 3 passes 3 < 5 and bValue is
                // cleared, while iValue 7 leaves it alone. Ops 5, 6, 7 and 8 work the same way
                // with >, ==, <= and >=.
                if (op == 4 && pCol->iValue < pThis->m_iCallerViewId)
                {
                    pCol->bValue = 0;
                }
                if (op == 5 && pCol->iValue > pThis->m_iCallerViewId)
                {
                    pCol->bValue = 0;
                }
                if (op == 6 && pCol->iValue == pThis->m_iCallerViewId)
                {
                    pCol->bValue = 0;
                }
                if (op == 7 && pCol->iValue <= pThis->m_iCallerViewId)
                {
                    pCol->bValue = 0;
                }
                if (op == 8 && pCol->iValue >= pThis->m_iCallerViewId)
                {
                    pCol->bValue = 0;
                }
                // Op 9 compares pCol->iView rather than iValue, and clears bValue when the views
                // differ.
                if (op == 9 && pCol->iView != pThis->m_iCallerViewId)
                {
                    pCol->bValue = 0;
                }
            }
        }

        /// <summary>
        /// Returns 4 when m_bCreateWord is 0 and 8 otherwise. The same flag chooses between uzn and
        /// uzm in ujz.
        /// </summary>
        internal static unsafe uint ukm(CChartView* pThis)
        {
            int result;
            if (pThis->m_bCreateWord == 0)
            {
                result = 4;
            }
            else
            {
                result = 8;
            }
            return (uint)result;
        }

        internal static unsafe void ukv(CChartView* pThis, int nDataLabelAngle, int bShowDataLabels, int nDatalabelPosition, int nFillGradientType, int bShowChartTitle, int bChartTitleOverlapsChart, int bFitToScreen, int bExplodePie, int nMarkerShape, int nMarkerSize, int nLineStyle, int nLineWidth, int bShowDataMarkers, int nLegendPosition, int bShowLegend, int bLegendOverlapsChart, int bShowHoverLabels, int bShowLegendBox, int bGroupSmallerSlices, int bGroupSmallerSlicesLegend, int nGroupThreshold)
        {
            // Each parameter is stored in the field of matching name. The assignment order does
            // not follow the parameter order, so check names rather than positions when adding a
            // setting.
            pThis->m_bShowDataLabels = bShowDataLabels;
            pThis->m_nDataLabelAngle = nDataLabelAngle;
            pThis->m_nDatalabelPosition = nDatalabelPosition;
            pThis->m_nFillGradientType = nFillGradientType;
            pThis->m_nMarkerShape = nMarkerShape;
            pThis->m_nMarkerSize = nMarkerSize;
            pThis->m_nLineStyle = nLineStyle;
            pThis->m_nLineWidth = nLineWidth;
            pThis->m_nLegendPosition = nLegendPosition;
            pThis->m_bShowChartTitle = bShowChartTitle;
            pThis->m_bShowLegend = bShowLegend;
            pThis->m_bChartTitleOverlapsChart = bChartTitleOverlapsChart;
            pThis->m_bLegendOverlapsChart = bLegendOverlapsChart;
            pThis->m_bShowHoverLabels = bShowHoverLabels;
            pThis->m_bShowLegendBox = bShowLegendBox;
            pThis->m_bExplodePie = bExplodePie;
            pThis->m_bFitToScreen = bFitToScreen;
            pThis->m_bShowDataMarkers = bShowDataMarkers;
            pThis->m_nGroupSmallerSlices = bGroupSmallerSlices;
            pThis->m_bGroupSmallerSlices = bGroupSmallerSlices;
            pThis->m_nGroupThreshold = nGroupThreshold;
        }

        /// <summary>
        /// Always forwards to xvg first. On activation only, it pushes the view's colour indexes,
        /// label distance and chart-type settings into ribbon controls looked up by command ID on
        /// the bar returned by xre(xam(pThis)). Deactivation changes nothing beyond xvg.
        /// </summary>
        internal static unsafe void ukw(CChartView* pThis, int bActivate, CView* pActivateView, CView* pDeactiveView)
        {
            xvg(pThis, bActivate, pActivateView, pDeactiveView);
            if (bActivate != 0)
            {
                CBCGPRibbonBar* ribbonBar = xre(xam(pThis));
                // Each control is fetched with xrd and checked with AfxDynamicDownCast, which
                // yields null when the element is not of the requested class. Null skips that
                // control, so a ribbon lacking any one of these IDs still gets the rest.
                CBCGPRibbonComboBox* chartBackgroundCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1088u, 1, 0, 1, 0, 0));
                if (chartBackgroundCombo != null)
                {
                    xrb(chartBackgroundCombo, pThis->m_nChartBackground, 0);
                }
                CBCGPRibbonComboBox* plotBackgroundCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1099u, 1, 0, 1, 0, 0));
                if (plotBackgroundCombo != null)
                {
                    xrb(plotBackgroundCombo, pThis->m_nChartPlotBackground, 0);
                }
                CBCGPRibbonComboBox* dataLabelsColorCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1113u, 1, 0, 1, 0, 0));
                if (dataLabelsColorCombo != null)
                {
                    xrb(dataLabelsColorCombo, pThis->m_nDataLabelsColor, 0);
                }
                CBCGPRibbonComboBox* axisLabelColorCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1114u, 1, 0, 1, 0, 0));
                if (axisLabelColorCombo != null)
                {
                    xrb(axisLabelColorCombo, pThis->m_nAxisLabelColor, 0);
                }
                CBCGPRibbonSlider* labelDistanceSlider = (CBCGPRibbonSlider*)AfxDynamicDownCast(xqw(), xrd(ribbonBar, 5613u, 1, 0, 1, 0, 0));
                if (labelDistanceSlider != null)
                {
                    xpv(labelDistanceSlider, pThis->m_nDataLabelDistance, 1);
                }
                // Chart types 0 to 2 get the angle slider's range set to 0–360 before
                // m_nRotationAngle is applied. Type 7 updates four more colour combos. Every other
                // type gets only the controls set above.
                switch (pThis->m_ChartType)
                {
                    case 0:
                    case 1:
                    case 2:
                        CBCGPRibbonSlider* angleSlider = (CBCGPRibbonSlider*)AfxDynamicDownCast(xqw(), xrd(ribbonBar, 1083u, 1, 0, 1, 0, 0));
                        if (angleSlider != null)
                        {
                            yjq(angleSlider, 0, 360);
                            xpv(angleSlider, pThis->m_nRotationAngle, 1);
                        }
                        break;
                    case 7:
                        CBCGPRibbonComboBox* pieMarkerColorCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1107u, 1, 0, 1, 0, 0));
                        if (pieMarkerColorCombo != null)
                        {
                            xrb(pieMarkerColorCombo, pThis->m_nPieMarkerColor, 0);
                        }
                        CBCGPRibbonComboBox* tickColorCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1111u, 1, 0, 1, 0, 0));
                        if (tickColorCombo != null)
                        {
                            xrb(tickColorCombo, pThis->m_nTickColor, 0);
                        }
                        CBCGPRibbonComboBox* lineColorCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1112u, 1, 0, 1, 0, 0));
                        if (lineColorCombo != null)
                        {
                            xrb(lineColorCombo, pThis->m_nLineColor, 0);
                        }
                        CBCGPRibbonComboBox* pieBackgroundCombo = (CBCGPRibbonComboBox*)AfxDynamicDownCast(xrc(), xrd(ribbonBar, 1109u, 1, 0, 1, 0, 0));
                        if (pieBackgroundCombo != null)
                        {
                            xrb(pieBackgroundCombo, pThis->m_nPieBackground, 0);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// In preview mode, xzm runs unchanged. Otherwise, orientation 1 raises m_bPreview to 1 for
        /// the xzm call only and then sets it back to 0, which was its value, since this path is
        /// reached only when m_bPreview was 0. Other orientations call xzm with pInfo untouched.
        /// </summary>
        internal static unsafe int ukx(CChartView* pThis, CPrintInfo* pInfo)
        {
            if (pInfo->m_bPreview != 0)
            {
                return xzm(pThis, pInfo);
            }
            if (pThis->m_iPrintOrientation == 1)
            {
                pInfo->m_bPreview = 1;
            }

            int result = xzm(pThis, pInfo);
            if (pThis->m_iPrintOrientation == 1)
            {
                pInfo->m_bPreview = 0;
            }
            return result;
        }

        /// <summary>
        /// Makes four passes in a fixed order. ukz runs over every entry of m_lstColColors, then
        /// ula over the same entries, then ukz over m_lstRowColors, then ulb over those. Each pass
        /// finishes before the next starts, and null data pointers are skipped in all four.
        /// </summary>
        internal static unsafe void ulc(CChartView* pThis)
        {
            CObList.CNode* node = pThis->m_lstColColors.m_pNodeHead;
            while (node != null)
            {
                CObList.CNode* current = node;
                node = node->m_pNext;
                CLinesObject* lineObject = current->data;
                if (lineObject != null)
                {
                    ukz(pThis, lineObject);
                }
            }

            node = pThis->m_lstColColors.m_pNodeHead;
            while (node != null)
            {
                CObList.CNode* current = node;
                node = node->m_pNext;
                CLinesObject* lineObject = current->data;
                if (lineObject != null)
                {
                    ula(pThis, lineObject);
                }
            }

            node = pThis->m_lstRowColors.m_pNodeHead;
            while (node != null)
            {
                CObList.CNode* current = node;
                node = node->m_pNext;
                CColumnsObject* columnObject = current->data;
                if (columnObject != null)
                {
                    ukz(pThis, columnObject);
                }
            }

            node = pThis->m_lstRowColors.m_pNodeHead;
            while (node != null)
            {
                CObList.CNode* current = node;
                node = node->m_pNext;
                CColumnsObject* columnObject = current->data;
                if (columnObject != null)
                {
                    ulb(pThis, columnObject);
                }
            }
        }

        internal static unsafe void ulk(std.nk* pThis)
        {
            // pNode is released through delete with a size of 44 bytes.
            delete(pThis->pNode, 44u);
        }

        internal static unsafe CObject* ulm()
        {
            CInputDoc* memory = @new(304u);
            bool constructed = false;
            CInputDoc* document = null;
            try
            {
                if (memory != null)
                {
                    document = ulv(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return document;
        }

        internal static unsafe CRuntimeClass* uln()
        {
            // uln, umd and umt all return vlg().
            return vlg();
        }

        internal static unsafe AFX_MSGMAP* InputDocGetMessageMap(CInputDoc* pThis)
        {
            return ulr();
        }

        internal static unsafe int uly(CInputDoc* pThis)
        {
            int result;
            if (vls(pThis) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        internal static unsafe void SerializeInputDoc(CInputDoc* pThis, CArchive* ar)
        {
        }

        /// <summary>
        /// Creates a 280-byte CHRMasterDoc through uml, guarded the same way.
        /// </summary>
        internal static unsafe CObject* umc()
        {
            CHRMasterDoc* memory = @new(280u);
            bool constructed = false;
            CHRMasterDoc* document = null;
            try
            {
                if (memory != null)
                {
                    document = uml(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return document;
        }

        internal static unsafe CRuntimeClass* umd()
        {
            return vlg();
        }

        internal static unsafe AFX_MSGMAP* HRMasterDocGetMessageMap(CHRMasterDoc* pThis)
        {
            return umh();
        }

        internal static unsafe int umo(CHRMasterDoc* pThis)
        {
            int result;
            if (vls(pThis) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        internal static unsafe void SerializeHRMasterDoc(CHRMasterDoc* pThis, CArchive* ar)
        {
        }

        /// <summary>
        /// Creates a 280-byte CCustomEntryMasterDoc through unb, guarded the same way.
        /// </summary>
        internal static unsafe CObject* ums()
        {
            CCustomEntryMasterDoc* memory = @new(280u);
            bool constructed = false;
            CCustomEntryMasterDoc* document = null;
            try
            {
                if (memory != null)
                {
                    document = unb(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return document;
        }

        internal static unsafe CRuntimeClass* umt()
        {
            return vlg();
        }

        internal static unsafe AFX_MSGMAP* CustomEntryMasterDocGetMessageMap(CCustomEntryMasterDoc* pThis)
        {
            return umx();
        }

        internal static unsafe int une(CCustomEntryMasterDoc* pThis)
        {
            int result;
            if (vls(pThis) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        internal static unsafe void SerializeCustomEntryMasterDoc(CCustomEntryMasterDoc* pThis, CArchive* ar)
        {
        }

        /// <summary>
        /// Creates a 2272-byte CInputFrame through unm, guarded the same way.
        /// </summary>
        internal static unsafe CObject* uni()
        {
            CInputFrame* memory = @new(2272u);
            bool constructed = false;
            CInputFrame* frame = null;
            try
            {
                if (memory != null)
                {
                    frame = unm(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return frame;
        }

        internal static unsafe CRuntimeClass* unj()
        {
            return ope();
        }

        internal static unsafe void uno(CProsperoSplitterWnd* pThis)
        {
            ybu(pThis);
        }

        internal static unsafe AFX_MSGMAP* InputFrameGetMessageMap(CInputFrame* pThis)
        {
            return uns();
        }

        /// <summary>
        /// Returns the splitter pane at row 0, column 0.
        /// </summary>
        internal static unsafe CView* unu(CInputFrame* pThis)
        {
            return ybs(&pThis->m_wndSplitter, 0, 0);
        }

        internal static unsafe CView* unv(CInputFrame* pThis)
        {
            CSplitterWnd* splitter = &pThis->m_wndSplitter;
            // Pane (0, 0) and 1 go to ybr first. The pane is then fetched again rather than
            // reused, so the caller gets whatever view sits there after ybr.
            ybr(pThis, ybs(splitter, 0, 0), 1);
            return ybs(splitter, 0, 0);
        }

        /// <summary>
        /// Creates a 2248-byte CInputDefinitionFrame through uod, guarded the same way.
        /// </summary>
        internal static unsafe CObject* unz()
        {
            CInputDefinitionFrame* memory = @new(2248u);
            bool constructed = false;
            CInputDefinitionFrame* frame = null;
            try
            {
                if (memory != null)
                {
                    frame = uod(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return frame;
        }

        internal static unsafe CRuntimeClass* uoa()
        {
            return ope();
        }

        internal static unsafe AFX_MSGMAP* InputDefinitionFrameGetMessageMap(CInputDefinitionFrame* pThis)
        {
            return uoh();
        }

        /// <summary>
        /// Creates a 5568-byte CInputView through uoq, guarded the same way.
        /// </summary>
        internal static unsafe CObject* uok()
        {
            CInputView* memory = @new(5568u);
            bool constructed = false;
            CInputView* view = null;
            try
            {
                if (memory != null)
                {
                    view = uoq(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor(&lyq, memory);
                }
            }
            return view;
        }

        internal static unsafe CRuntimeClass* uol()
        {
            return vnd();
        }

        internal static unsafe AFX_MSGMAP* InputViewGetMessageMap(CInputView* pThis)
        {
            return uop();
        }

        /// <summary>
        /// Returns 0 on both paths. xmk receives pGridCtrl only when it is nonzero.
        /// </summary>
        internal static unsafe int uot(CInputView* pThis, uint wParam, int pGridCtrl)
        {
            if (pGridCtrl == 0)
            {
                return 0;
            }
            xmk(pGridCtrl);
            return 0;
        }

        internal static unsafe int uou(CInputView* pThis, tagCREATESTRUCTW* cs)
        {
            return vnk(pThis, cs);
        }

        internal static unsafe void uov(CInputView* pThis, CDC* pDC)
        {
        }

        internal static unsafe void uow(CInputView* pThis)
        {
            BCGPPrintPreview(pThis, 0);
        }

        internal static unsafe int uox(CInputView* pThis, CPrintInfo* pInfo)
        {
            // uox, uoy and uoz forward their arguments unchanged to vnp, vnt and vnu.
            return vnp(pThis, pInfo);
        }

        internal static unsafe void uoy(CInputView* pThis, CDC* pDC, CPrintInfo* pInfo)
        {
            vnt(pThis, pDC, pInfo);
        }

        internal static unsafe void uoz(CInputView* pThis, CDC* pDC, CPrintInfo* pInfo)
        {
            vnu(pThis, pDC, pInfo);
        }
    }
}
