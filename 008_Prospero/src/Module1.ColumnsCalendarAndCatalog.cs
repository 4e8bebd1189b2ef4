internal partial class Module1 {
	/// <summary>
	/// Binds the bug-report dialog's fields through MFC data exchange, loading or saving depending
	/// on pDX. The summary at offset 5188 is exchanged as text for control 5193 and then checked by
	/// DDV_MaxChars, which MFC requires to follow its DDX_Text directly; saving more than 200
	/// characters fails validation. Controls 5193, 5196 and 5675 are bound both as values and as
	/// control objects, each at its own offset.
	/// </summary>
	internal static unsafe void ohq(CBugReportDlg *dialog, CDataExchange *pDX)
	{
		CBugReportDlg *summaryText;

		summaryText = (CBugReportDlg *)((long)dialog + 5188);
		DDX_Text(pDX, 5193, (ATL.aa *)summaryText);
		DDV_MaxChars(pDX, (ATL.aa *)summaryText, 200);
		DDX_Text(pDX, 5196, (ATL.aa *)((long)dialog + 5192));
		DDX_Control(pDX, 5193, (CWnd *)((long)dialog + 5200));
		DDX_Control(pDX, 5196, (CWnd *)((long)dialog + 5328));
		DDX_Text(pDX, 5202, (ATL.aa *)((long)dialog + 5456));
		DDX_Text(pDX, 5200, (ATL.aa *)((long)dialog + 5460));
		DDX_Text(pDX, 5156, (ATL.aa *)((long)dialog + 5464));
		// DDX_Radio stores the zero-based index of the checked button in the group starting at
		// 5675, or -1 when none is checked.
		DDX_Radio(pDX, 5675, (int *)((long)dialog + 5468));
		DDX_Control(pDX, 5675, (CWnd *)((long)dialog + 5472));
		DDX_Control(pDX, 5831, (CWnd *)((long)dialog + 12416));
		DDX_Control(pDX, 5676, (CWnd *)((long)dialog + 8944));
	}
	internal static unsafe AFX_MSGMAP *BugReportDlgGetMessageMap(CBugReportDlg *dialog)
	{
		return ohs();
	}
	internal static unsafe void ohy(CBugReportDlg *dialog)
	{
		ohw(dialog);
		xnp((CBCGPDialog *)dialog);
	}
	/// <summary>
	/// The holder's first 32-bit word is read as a BugParams pointer. When it is non-null, oia runs
	/// on it before its 28 bytes are released with delete; a null pointer leaves nothing to do.
	/// </summary>
	internal static unsafe void ohz(std.ja *holder)
	{
		BugParams *bugParams;

		bugParams = (BugParams *)(*(int *)holder);
		if (bugParams != null) {
			oia(bugParams);
			delete((void *)bugParams, 28);
		}
	}
	internal static unsafe CRuntimeClass *oib()
	{
		return nil();
	}
	internal static unsafe CRuntimeClass *oid()
	{
		return nio();
	}
	/// <summary>
	/// Searches the list linearly for the calendar whose period (offset 212) and year (offset 216)
	/// both match. The head position sits at offset 4 of the list. Each node's first word links to
	/// the next node and its object pointer sits at offset 8, so the position is advanced before
	/// the match test. Null entries are skipped, the first match wins, and null comes back when
	/// nothing matches or the list is empty.
	/// </summary>
	internal static unsafe CGLCalendarObject *oii(CGLCalendarList *list, int iPeriod, int iYear)
	{
		__POSITION *position;
		CObList.CNode *node;
		CGLCalendarObject *calendar;

		position = (__POSITION *)(*(int *)((long)list + 4));
		while (position != null) {
			node = (CObList.CNode *)position;
			position = (__POSITION *)(*(int *)node);
			calendar = (CGLCalendarObject *)(*(int *)((long)node + 8));
			if (calendar != null
				&& *(int *)((long)calendar + 212) == iPeriod
				&& *(int *)((long)calendar + 216) == iYear)
				return calendar;
		}
		return null;
	}
	/// <summary>
	/// Builds a new DataTable named "calendar" in the holder at offset 100 with six columns:
	/// fiscal_period, fiscal_year and period_end_date as Int32, and the other three as strings. It
	/// then adds one row that fills only period and year, leaving the other cells DBNull. The flag
	/// at offset 96 is set last, so it reads 1 only once the table and its single row exist.
	/// </summary>
	internal static unsafe void oim(CGLCalendarObject *calendar)
	{
		System.Data.DataColumn periodEndDateColumn;
		System.Data.DataColumn monthNameColumn;
		System.Data.DataColumn endDateColumn;
		System.Data.DataColumn descriptionColumn;
		System.Data.DataColumn fiscalYearColumn;
		CGLCalendarObject *tableHolder;
		System.Data.DataTable table;

		tableHolder = (CGLCalendarObject *)((long)calendar + 100);
		lyh((bo *)tableHolder, new System.Data.DataTable("calendar"));
		lyg((bo *)tableHolder)
			.Columns.Add(new System.Data.DataColumn()
		{
			DataType = System.Type.GetType("System.Int32"),
			ColumnName = "fiscal_period",
			ReadOnly = false,
			Unique = false,
		});
		fiscalYearColumn = new System.Data.DataColumn();
		fiscalYearColumn.DataType = System.Type.GetType("System.Int32");
		fiscalYearColumn.ColumnName = "fiscal_year";
		fiscalYearColumn.ReadOnly = false;
		fiscalYearColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(fiscalYearColumn);
		descriptionColumn = new System.Data.DataColumn();
		descriptionColumn.DataType = System.Type.GetType("System.String");
		descriptionColumn.ColumnName = "description";
		descriptionColumn.ReadOnly = false;
		descriptionColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(descriptionColumn);
		endDateColumn = new System.Data.DataColumn();
		endDateColumn.DataType = System.Type.GetType("System.String");
		endDateColumn.ColumnName = "end_date";
		endDateColumn.ReadOnly = false;
		endDateColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(endDateColumn);
		monthNameColumn = new System.Data.DataColumn();
		monthNameColumn.DataType = System.Type.GetType("System.String");
		monthNameColumn.ColumnName = "month_name";
		monthNameColumn.ReadOnly = false;
		monthNameColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(monthNameColumn);
		periodEndDateColumn = new System.Data.DataColumn();
		periodEndDateColumn.DataType = System.Type.GetType("System.Int32");
		periodEndDateColumn.ColumnName = "period_end_date";
		periodEndDateColumn.ReadOnly = false;
		periodEndDateColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(periodEndDateColumn);
		table = lyg((bo *)tableHolder);
		System.Data.DataRow row = table.NewRow();
		row["fiscal_period"] = *(int *)((long)calendar + 212);
		row["fiscal_year"] = *(int *)((long)calendar + 216);
		table.Rows.Add(row);
		*(int *)((long)calendar + 96) = 1;
	}
	/// <summary>
	/// Returns true when the left date is strictly earlier than the right, and false whenever
	/// either status word at offset 8 is non-zero. Raw OLE date doubles are not linear below zero,
	/// because a negative value's fraction counts forward within its day, so each side is remapped
	/// first. Example: -1.25 becomes -1 - (-1.25 + 1) = -0.75, while -1.75 becomes -0.25, so -1.75
	/// correctly compares as later. Values above the small negative threshold are used unchanged.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool oio(ATL.COleDateTime *left, ATL.COleDateTime *date)
	{
		double rightRaw;
		double leftRaw;
		double rightCeiling;
		double rightValue;
		double leftCeiling;
		double leftValue;

		if (*(int *)((long)left + 8) == 0 && *(int *)((long)date + 8) == 0) {
			leftRaw = *(double *)left;
			if (leftRaw > -5.787037037037037E-06) {
				leftValue = leftRaw;
			} else {
				leftCeiling = System.Math.Ceiling(leftRaw);
				leftValue = leftCeiling - (leftRaw - leftCeiling);
			}
			rightRaw = *(double *)date;
			if (rightRaw > -5.787037037037037E-06) {
				rightValue = rightRaw;
			} else {
				rightCeiling = System.Math.Ceiling(rightRaw);
				rightValue = rightCeiling - (rightRaw - rightCeiling);
			}
			return leftValue < rightValue;
		}
		return false;
	}
	/// <summary>
	/// Uses the same remapping and status rule as oio but tests whether the left date is strictly
	/// later. Equal dates give false in both functions, so neither one serves as a less-or-equal
	/// test.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool oip(ATL.COleDateTime *left, ATL.COleDateTime *date)
	{
		double rightRaw;
		double leftRaw;
		double rightCeiling;
		double rightValue;
		double leftCeiling;
		double leftValue;

		if (*(int *)((long)left + 8) == 0 && *(int *)((long)date + 8) == 0) {
			leftRaw = *(double *)left;
			if (leftRaw > -5.787037037037037E-06) {
				leftValue = leftRaw;
			} else {
				leftCeiling = System.Math.Ceiling(leftRaw);
				leftValue = leftCeiling - (leftRaw - leftCeiling);
			}
			rightRaw = *(double *)date;
			if (rightRaw > -5.787037037037037E-06) {
				rightValue = rightRaw;
			} else {
				rightCeiling = System.Math.Ceiling(rightRaw);
				rightValue = rightCeiling - (rightRaw - rightCeiling);
			}
			return leftValue > rightValue;
		}
		return false;
	}
	/// <summary>
	/// Allocates 336 bytes and runs oiw on them to produce the view. If oiw throws, constructed is
	/// still false, so the finally block hands the raw memory to lyq before the exception
	/// continues. If the allocation returned null, null is returned without any construction.
	/// </summary>
	internal static unsafe CObject *oiq()
	{
		CCalendarView *memory;
		CCalendarView *view;
		bool constructed;

		memory = (CCalendarView *)@new(336);
		constructed = false;
		try {
			if (memory != null) {
				view = oiw(memory);
				constructed = true;
			} else {
				view = null;
				constructed = true;
			}
		} finally {
			if (!constructed)
				lyq((void *)memory);
		}
		return (CObject *)view;
	}
	internal static unsafe CRuntimeClass *oir()
	{
		return vnd();
	}
	internal static unsafe AFX_MSGMAP *CalendarViewGetMessageMap(CCalendarView *view)
	{
		return oiv();
	}
	/// <summary>
	/// The list is handed to xgh through its CObList base; oiy, olj, oml, omm, omu and ons all work
	/// the same way, each on its own list type.
	/// </summary>
	internal static unsafe void oiy(CGLCalendarList *list)
	{
		xgh((CObList *)list);
	}
	internal static unsafe void CalendarViewOnUpdate(CCalendarView *view, CView *pSender, int lHint, CObject *pHint)
	{
	}
	internal static unsafe uint ojq(CCalendarView *view)
	{
		return (uint)6;
	}
	internal static unsafe void ojr(CCalendarView *view)
	{
		moh(*(int *)((long)view + 184));
	}
	/// <summary>
	/// Forwards value to oji and always reports 0, whatever message is passed.
	/// </summary>
	internal static unsafe int ojx(CCalendarView *view, uint message, int value)
	{
		oji(view, value);
		return 0;
	}
	/// <summary>
	/// Returns the address of the object slot in the node at *rPosition and moves *rPosition on to
	/// the next node, so a caller loops until the position becomes null. A null position is not
	/// dereferenced; it raises AfxThrowInvalidArgException instead. The returned slot can be
	/// written, and writing through it replaces the list entry.
	/// </summary>
	internal static unsafe CObject **okb(CObList *list, __POSITION **rPosition)
	{
		CObList.CNode *node;

		node = (CObList.CNode *)(*(int *)rPosition);
		if (node == null) {
			AfxThrowInvalidArgException();
		}
		*(int *)rPosition = *(int *)node;
		return (CObject **)((long)node + 8);
	}
	internal static unsafe CRuntimeClass *okc()
	{
		return nhz();
	}
	/// <summary>
	/// Exchanges the capital-asset dialog's fields. Controls 5707 and 5033 are exchanged as text.
	/// Combo box 5706 is bound both as a control and as a selected index at 5196, where DDX_CBIndex
	/// yields -1 when nothing is selected. Control 5821 is a date-time control whose value is kept
	/// in the COleDateTime at offset 5856.
	/// </summary>
	internal static unsafe void okh(CAddCapitalAsset *dialog, CDataExchange *pDX)
	{
		DDX_Text(pDX, 5707, (ATL.aa *)((long)dialog + 5184));
		DDX_Text(pDX, 5033, (ATL.aa *)((long)dialog + 5188));
		DDX_Control(pDX, 5009, (CWnd *)((long)dialog + 5336));
		DDX_Control(pDX, 5706, (CWnd *)((long)dialog + 5592));
		DDX_CBIndex(pDX, 5706, (int *)((long)dialog + 5196));
		DDX_Control(pDX, 5821, (CWnd *)((long)dialog + 5728));
		DDX_DateTimeCtrl(pDX, 5821, (ATL.COleDateTime *)((long)dialog + 5856));
	}
	internal static unsafe AFX_MSGMAP *AddCapitalAssetGetMessageMap(CAddCapitalAsset *dialog)
	{
		return okj();
	}
	internal static unsafe CRuntimeClass *okn()
	{
		return nil();
	}
	internal static unsafe CRuntimeClass *okp()
	{
		return nio();
	}
	internal static unsafe void oky(CCapitalTypesObject *capitalType)
	{
	}
	internal static unsafe CRuntimeClass *ola()
	{
		return nil();
	}
	internal static unsafe CRuntimeClass *olc()
	{
		return nio();
	}
	internal static unsafe void olj(CInputDataList *list)
	{
		xgh((CObList *)list);
	}
	internal static unsafe void oln(CCapitalObject *capital)
	{
		nvf((CAnnotationList *)((long)capital + 216));
		qrv((CInputDataList *)((long)capital + 272));
	}
	internal static unsafe CRuntimeClass *olp()
	{
		return nhz();
	}
	internal static unsafe void olu(CCatalogView *view, CDataExchange *pDX)
	{
		DDX_Control(pDX, 5034, (CWnd *)((long)view + 36296));
		DDX_Radio(pDX, 5615, (int *)((long)view + 36496));
		DDX_Control(pDX, 33056, (CWnd *)((long)view + 36504));
	}
	internal static unsafe AFX_MSGMAP *CatalogViewGetMessageMap(CCatalogView *view)
	{
		return olw();
	}
	/// <summary>
	/// Runs omb, omc and omd in that order, then calls wzr with 1 on each of the three grid
	/// controls embedded at offsets 5184, 15552 and 25920, which lie 10368 bytes apart.
	/// </summary>
	internal static unsafe void oma(CCatalogView *view)
	{
		omb(view);
		omc(view);
		omd(view);
		wzr((CBCGPGridCtrl *)((long)view + 5184), 1);
		wzr((CBCGPGridCtrl *)((long)view + 15552), 1);
		wzr((CBCGPGridCtrl *)((long)view + 25920), 1);
	}
	internal static unsafe void oml(CReportVisibilityList *list)
	{
		xgh((CObList *)list);
	}
	internal static unsafe void omm(CColumnHeaderRowList *list)
	{
		xgh((CObList *)list);
	}
	/// <summary>
	/// A zero value at offset 36288 skips the call, so moh only ever receives a non-zero value from
	/// here.
	/// </summary>
	internal static unsafe void omn(CCatalogView *view)
	{
		uint activeGrid;

		activeGrid = (uint)(*(int *)((long)view + 36288));
		if (activeGrid != 0U) {
			moh(activeGrid);
		}
	}
	internal static unsafe CRuntimeClass *omq()
	{
		return nhz();
	}
	internal static unsafe void omu(CGLMapList *list)
	{
		xgh((CObList *)list);
	}
	/// <summary>
	/// The radio group 5615 is stored at 36616, which onl reads to choose a grid. The control with
	/// ID 1 is bound at 36624, and onl later passes that object to xoh.
	/// </summary>
	internal static unsafe void omx(CCatalogImport *dialog, CDataExchange *pDX)
	{
		DDX_Control(pDX, 5034, (CWnd *)((long)dialog + 36296));
		DDX_Radio(pDX, 5615, (int *)((long)dialog + 36616));
		DDX_Text(pDX, 5345, (ATL.aa *)((long)dialog + 36620));
		DDX_Control(pDX, 1, (CWnd *)((long)dialog + 36624));
		DDX_Text(pDX, 5974, (ATL.aa *)((long)dialog + 36612));
	}
	internal static unsafe AFX_MSGMAP *CatalogImportGetMessageMap(CCatalogImport *dialog)
	{
		return omz();
	}
	/// <summary>
	/// Follows the same order as oma: three helper calls, then wzr with 1 on the grids at 5184,
	/// 15552 and 25920.
	/// </summary>
	internal static unsafe void onb(CCatalogImport *dialog)
	{
		onc(dialog);
		ond(dialog);
		one(dialog);
		wzr((CBCGPGridCtrl *)((long)dialog + 5184), 1);
		wzr((CBCGPGridCtrl *)((long)dialog + 15552), 1);
		wzr((CBCGPGridCtrl *)((long)dialog + 25920), 1);
	}
	/// <summary>
	/// The grid address that onl records at 36288 is what moh receives here; zero skips the call.
	/// </summary>
	internal static unsafe void onk(CCatalogImport *dialog)
	{
		uint activeGrid;

		activeGrid = (uint)(*(int *)((long)dialog + 36288));
		if (activeGrid != 0U) {
			moh(activeGrid);
		}
	}
	/// <summary>
	/// After xnr(dialog, 1), reads the radio index at 36616 and shows exactly one of the three
	/// grids. Index 0 chooses the grid at 5184, 1 the grid at 15552, and 2 the grid at 25920. The
	/// other two grids get xbo with 0 and the chosen one gets xbo with 5. Its address is recorded
	/// at 36288 for onk and onk's counterparts. Any other index, including -1 when no button is
	/// checked, returns before touching a control and leaves 36288 unchanged.
	/// </summary>
	internal static unsafe void onl(CCatalogImport *dialog)
	{
		int selection;
		long thirdGrid;
		long shownGrid;

		xnr((CWnd *)dialog, 1);
		selection = *(int *)((long)dialog + 36616);
		if (selection == 0) {
			xbo((CWnd *)((long)dialog + 15552), 0);
			xbo((CWnd *)((long)dialog + 25920), 0);
			shownGrid = (long)dialog + 5184;
			xbo((CWnd *)shownGrid, 5);
			// Only selection 0 passes 1 to xoh for the control at 36624; the other two selections
			// pass 0.
			xoh((CWnd *)((long)dialog + 36624), 1);
			*(int *)((long)dialog + 36288) = (int)shownGrid;
		} else if (selection == 1) {
			xbo((CWnd *)((long)dialog + 5184), 0);
			xbo((CWnd *)((long)dialog + 25920), 0);
			shownGrid = (long)dialog + 15552;
			xbo((CWnd *)shownGrid, 5);
			xoh((CWnd *)((long)dialog + 36624), 0);
			*(int *)((long)dialog + 36288) = (int)shownGrid;
		} else {
			if (selection != 2)
				return;
			xbo((CWnd *)((long)dialog + 15552), 0);
			xbo((CWnd *)((long)dialog + 5184), 0);
			thirdGrid = (long)dialog + 25920;
			xbo((CWnd *)thirdGrid, 5);
			xoh((CWnd *)((long)dialog + 36624), 0);
			*(int *)((long)dialog + 36288) = (int)thirdGrid;
		}
	}
	internal static unsafe void ons(CColumnsList *list)
	{
		xgh((CObList *)list);
	}
	/// <summary>
	/// Treats the holder's first word as a GCHandle, replaces its target with the boxed value t,
	/// and returns the same holder so calls can chain. orl reads the stored value back.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe fw *ooa(fw *holder, System.ValueType t)
	{
		System.Runtime.InteropServices.GCHandle handle;

		handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int *)holder);
		handle.Target = (object)t;
		return holder;
	}
	internal static unsafe CRuntimeClass *oob()
	{
		return nhz();
	}
	/// <summary>
	/// Exchanges the copy-plan dialog's fields. Six fields (5748, 5746, 5750, 5749, 5747 and 5751)
	/// are bound as a control object and as text. Four (5809, 5810, 5381 and 5382) are text only.
	/// Five check boxes are bound as controls and through DDX_Check, which stores 0, 1 or 2
	/// (indeterminate) in each int.
	/// </summary>
	internal static unsafe void oog(CCopyPlan *dialog, CDataExchange *pDX)
	{
		DDX_Control(pDX, 5748, (CWnd *)((long)dialog + 5192));
		DDX_Text(pDX, 5748, (ATL.aa *)((long)dialog + 8792));
		DDX_Text(pDX, 5809, (ATL.aa *)((long)dialog + 8796));
		DDX_Control(pDX, 5746, (CWnd *)((long)dialog + 8800));
		DDX_Text(pDX, 5746, (ATL.aa *)((long)dialog + 12400));
		DDX_Text(pDX, 5810, (ATL.aa *)((long)dialog + 12404));
		DDX_Control(pDX, 5750, (CWnd *)((long)dialog + 12408));
		DDX_Text(pDX, 5750, (ATL.aa *)((long)dialog + 12536));
		DDX_Control(pDX, 5749, (CWnd *)((long)dialog + 12544));
		DDX_Text(pDX, 5749, (ATL.aa *)((long)dialog + 16144));
		DDX_Text(pDX, 5381, (ATL.aa *)((long)dialog + 16148));
		DDX_Control(pDX, 5747, (CWnd *)((long)dialog + 16152));
		DDX_Text(pDX, 5747, (ATL.aa *)((long)dialog + 19752));
		DDX_Text(pDX, 5382, (ATL.aa *)((long)dialog + 19756));
		DDX_Control(pDX, 5751, (CWnd *)((long)dialog + 19760));
		DDX_Text(pDX, 5751, (ATL.aa *)((long)dialog + 19888));
		DDX_Control(pDX, 5808, (CWnd *)((long)dialog + 19896));
		DDX_Check(pDX, 5808, (int *)((long)dialog + 23368));
		DDX_Control(pDX, 5448, (CWnd *)((long)dialog + 23376));
		DDX_Check(pDX, 5448, (int *)((long)dialog + 26848));
		DDX_Control(pDX, 5807, (CWnd *)((long)dialog + 26856));
		DDX_Check(pDX, 5807, (int *)((long)dialog + 30328));
		DDX_Control(pDX, 5561, (CWnd *)((long)dialog + 30336));
		DDX_Check(pDX, 5561, (int *)((long)dialog + 33808));
		DDX_Control(pDX, 5811, (CWnd *)((long)dialog + 33816));
		DDX_Check(pDX, 5811, (int *)((long)dialog + 37288));
	}
	internal static unsafe AFX_MSGMAP *CopyPlanGetMessageMap(CCopyPlan *dialog)
	{
		return ooi();
	}
	internal static unsafe CRuntimeClass *ooq()
	{
		return nhz();
	}
	internal static unsafe void oov(CChangeLicenseType *dialog, CDataExchange *pDX)
	{
		DDX_Control(pDX, 5090, (CWnd *)((long)dialog + 5192));
	}
	internal static unsafe AFX_MSGMAP *oow(CChangeLicenseType *dialog)
	{
		return oox();
	}
	internal static unsafe CRuntimeClass *opd()
	{
		return yag();
	}
	internal static unsafe AFX_MSGMAP *ChildFrameGetMessageMap(CChildFrame *frame)
	{
		return oph();
	}
	/// <summary>
	/// When yab on the dock manager at 1192 returns non-zero, posts WM_COMMAND (273) with command
	/// 58116 to the frame's own window handle at offset 32. PostMessageW only queues the message
	/// and returns, so the command runs later from the message loop and not inside this call. opo
	/// does the same with command 58112.
	/// </summary>
	internal static unsafe void opn(CChildFrame *frame)
	{
		if (yab((CBCGPDockManager *)((long)frame + 1192)) != 0) {
			PostMessageW(*(int *)((long)frame + 32), 273U, 58116U, 0);
		}
	}
	internal static unsafe void opo(CChildFrame *frame)
	{
		if (yab((CBCGPDockManager *)((long)frame + 1192)) != 0) {
			PostMessageW(*(int *)((long)frame + 32), 273U, 58112U, 0);
		}
	}
	internal static unsafe void ops(CChildFrame *frame, int iHelpID)
	{
		*(int *)((long)frame + 1936) = iHelpID;
	}
	internal static unsafe int opv(CMDIChildWnd *frame)
	{
		return 0;
	}
	internal static unsafe CRuntimeClass *opw()
	{
		return nhz();
	}
	/// <summary>
	/// The radio group 5785 is stored at 5188 and the date-time control 5787 at 19208, with its
	/// control object at 19080; oqg reads the first and passes the second to xoh. IDs 1 and 2 are
	/// bound as controls at 12136 and 15608.
	/// </summary>
	internal static unsafe void oqb(CClearItems *dialog, CDataExchange *pDX)
	{
		DDX_Radio(pDX, 5785, (int *)((long)dialog + 5188));
		DDX_Control(pDX, 5785, (CWnd *)((long)dialog + 5192));
		DDX_Control(pDX, 5786, (CWnd *)((long)dialog + 8664));
		DDX_Control(pDX, 2, (CWnd *)((long)dialog + 15608));
		DDX_Control(pDX, 1, (CWnd *)((long)dialog + 12136));
		DDX_Control(pDX, 5787, (CWnd *)((long)dialog + 19080));
		DDX_DateTimeCtrl(pDX, 5787, (ATL.COleDateTime *)((long)dialog + 19208));
	}
	internal static unsafe AFX_MSGMAP *ClearItemsGetMessageMap(CClearItems *dialog)
	{
		return oqd();
	}
	internal static unsafe void oqf(CClearItems *dialog)
	{
		xnr((CWnd *)dialog, 1);
		xnq((CBCGPDialog *)dialog);
	}
	/// <summary>
	/// Touches the date control at 19080 only while the int at 5184 is below 4. There, xoh gets 0
	/// when the radio value at 5188 is 0 and 1 for any other value, including -1. At 4 or more
	/// nothing changes.
	/// </summary>
	internal static unsafe void oqg(CClearItems *dialog)
	{
		xnr((CWnd *)dialog, 1);
		if (*(int *)((long)dialog + 5184) < 4) {
			if (*(int *)((long)dialog + 5188) == 0) {
				xoh((CWnd *)((long)dialog + 19080), 0);
			} else {
				xoh((CWnd *)((long)dialog + 19080), 1);
			}
		}
	}
	internal static unsafe CRuntimeClass *oqh()
	{
		return nil();
	}
	internal static unsafe CRuntimeClass *oqj()
	{
		return nio();
	}
	internal static unsafe void oqn(CColorObject *color)
	{
		lyc((CProsperoBaseObject *)color);
	}
	/// <summary>
	/// Walks the list the same way as oii, matching the id at offset 8. The first match wins, and
	/// null is returned when none matches. Entries are dereferenced without a null check, so every
	/// entry must point to a color object.
	/// </summary>
	internal static unsafe CColorObject *oqo(CColorList *list, int id)
	{
		__POSITION *position;
		CObList.CNode *node;
		CColorObject *color;

		position = (__POSITION *)(*(int *)((long)list + 4));
		while (position != null) {
			node = (CObList.CNode *)position;
			position = (__POSITION *)(*(int *)node);
			color = (CColorObject *)(*(int *)((long)node + 8));
			if (*(int *)((long)color + 8) == id)
				return color;
		}
		return null;
	}
	/// <summary>
	/// Writes the object's fields into row 0 of its table. When the flag at 96 is zero, oqs builds
	/// the table first, so Rows[0] exists. A color at 212 or 216 whose bit pattern is 0xFFFFFFFF is
	/// written as -1; any other value is boxed as uint, so 0x00FF0000 is written as 16711680.
	/// single_color is collapsed to 0 or 1, so a stored 5 becomes 1.
	/// </summary>
	internal static unsafe void oqq(CColorObject *color)
	{
		System.Data.DataRow row;

		if (*(int *)((long)color + 96) == 0) {
			oqs(color);
		}
		row = lyg((bo *)((long)color + 100)).Rows[0];
		row["color_id"] = *(int *)((long)color + 8);
		row["forecolor"] = (uint)*(int *)((long)color + 212) == uint.MaxValue ? -1 : (object)((uint)*(int *)((long)color + 212));
		row["backcolor"] = (uint)*(int *)((long)color + 216) == uint.MaxValue ? -1 : (object)((uint)*(int *)((long)color + 216));
		int singleColor = *(int *)((long)color + 220) == 0 ? 0 : 1;
		row["single_color"] = singleColor;
		row["status"] = njc((CProsperoBaseObject *)color);
	}
	internal static unsafe void oqr(CColorObject *color)
	{
	}
	/// <summary>
	/// Creates the "colors" table in the holder at offset 100 with the columns color_id, label,
	/// backcolor, forecolor, single_color (Int16) and status. It adds one row carrying only
	/// color_id, then sets the flag at 96 that oqq and oqt check.
	/// </summary>
	internal static unsafe void oqs(CColorObject *color)
	{
		System.Data.DataColumn singleColorColumn;
		System.Data.DataColumn foreColorColumn;
		System.Data.DataColumn statusColumn;
		System.Data.DataColumn backColorColumn;
		System.Data.DataColumn labelColumn;
		CColorObject *tableHolder;
		System.Data.DataTable table;

		tableHolder = (CColorObject *)((long)color + 100);
		lyh((bo *)tableHolder, new System.Data.DataTable("colors"));
		lyg((bo *)tableHolder)
			.Columns.Add(new System.Data.DataColumn()
		{
			DataType = System.Type.GetType("System.Int32"),
			ColumnName = "color_id",
			ReadOnly = false,
			Unique = false
		});
		labelColumn = new System.Data.DataColumn();
		labelColumn.DataType = System.Type.GetType("System.String");
		labelColumn.ColumnName = "label";
		labelColumn.ReadOnly = false;
		labelColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(labelColumn);
		backColorColumn = new System.Data.DataColumn();
		backColorColumn.DataType = System.Type.GetType("System.Int32");
		backColorColumn.ColumnName = "backcolor";
		backColorColumn.ReadOnly = false;
		backColorColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(backColorColumn);
		foreColorColumn = new System.Data.DataColumn();
		foreColorColumn.DataType = System.Type.GetType("System.Int32");
		foreColorColumn.ColumnName = "forecolor";
		foreColorColumn.ReadOnly = false;
		foreColorColumn.Unique = false;
		foreColorColumn.AllowDBNull = true;
		lyg((bo *)tableHolder).Columns.Add(foreColorColumn);
		singleColorColumn = new System.Data.DataColumn();
		singleColorColumn.DataType = System.Type.GetType("System.Int16");
		singleColorColumn.ColumnName = "single_color";
		singleColorColumn.ReadOnly = false;
		singleColorColumn.Unique = false;
		singleColorColumn.AllowDBNull = true;
		lyg((bo *)tableHolder).Columns.Add(singleColorColumn);
		statusColumn = new System.Data.DataColumn();
		statusColumn.DataType = System.Type.GetType("System.Int32");
		statusColumn.ColumnName = "status";
		statusColumn.ReadOnly = false;
		statusColumn.Unique = false;
		lyg((bo *)tableHolder).Columns.Add(statusColumn);
		table = lyg((bo *)tableHolder);
		System.Data.DataRow row = table.NewRow();
		row["color_id"] = *(int *)((long)color + 8);
		table.Rows.Add(row);
		*(int *)((long)color + 96) = 1;
	}
	/// <summary>
	/// oqp runs on the destination list first. Each source entry is then rebuilt into a new
	/// 224-byte object made by oql and appended with wzl, which keeps the source order. Scalars at
	/// offsets 8, 20, 24, 28, 212, 216 and 220 are copied directly, and the values at 12, 16 and 92
	/// are copied through wzd.
	/// </summary>
	internal static unsafe void oqt(CColorList *list, CColorList *listToCopy)
	{
		__POSITION *position;
		CColorObject *memory;
		CColorObject *source;
		CObList.CNode *node;
		CColorObject *copy;
		bool constructed;

		oqp(list);
		position = (__POSITION *)(*(int *)((long)listToCopy + 4));
		while (position != null) {
			memory = (CColorObject *)@new(224);
			constructed = false;
			try {
				if (memory != null) {
					copy = oql(memory);
					constructed = true;
				} else {
					copy = null;
					constructed = true;
				}
			} finally {
				if (!constructed)
					lyq((void *)memory);
			}
			// The position is advanced only after the copy is allocated; source is the object of
			// the node just passed.
			node = (CObList.CNode *)position;
			position = (__POSITION *)(*(int *)node);
			source = (CColorObject *)(*(int *)((long)node + 8));
			*(int *)((long)copy + 20) = *(int *)((long)source + 20);
			*(int *)((long)copy + 28) = *(int *)((long)source + 28);
			*(int *)((long)copy + 24) = *(int *)((long)source + 24);
			*(int *)((long)copy + 8) = *(int *)((long)source + 8);
			wzd((ATL.aa *)((long)copy + 12), (ATL.aa *)((long)source + 12));
			wzd((ATL.aa *)((long)copy + 16), (ATL.aa *)((long)source + 16));
			*(int *)((long)copy + 212) = *(int *)((long)source + 212);
			*(int *)((long)copy + 216) = *(int *)((long)source + 216);
			*(int *)((long)copy + 220) = *(int *)((long)source + 220);
			// The table is duplicated with DataTable.Copy only when the source has built one (flag
			// at 96), so the copy never shares a DataTable with its source. The flag is copied
			// afterwards so both objects agree.
			if (*(int *)((long)source + 96) != 0) {
				lyh((bo *)((long)copy + 100), lyg((bo *)((long)source + 100)).Copy());
			}
			*(int *)((long)copy + 96) = *(int *)((long)source + 96);
			wzd((ATL.aa *)((long)copy + 92), (ATL.aa *)((long)source + 92));
			wzl((CObList *)list, (CObject *)copy);
		}
	}
	internal static unsafe void ori(CColumnRecs *records, CColumnsList *pList)
	{
		CColumnsObject *memory;
		CColumnsObject *column;
		bool constructed;

		// Each record from the cursor becomes a new column object appended to pList; IsEOF is zero
		// while records remain, so an empty set adds nothing.
		MoveFirst((CProsperoData *)records);
		if (IsEOF((CProsperoData *)records) == 0) {
			do {
				memory = (CColumnsObject *)@new(876);
				constructed = false;
				try {
					if (memory != null) {
						column = owz(memory);
						constructed = true;
					} else {
						column = null;
						constructed = true;
					}
				} finally {
					if (!constructed)
						lyq((void *)memory);
				}
				// oqx receives the cursor on its current record and the new column before the
				// column is appended and the cursor moves on.
				oqx(records, column);
				wzl((CObList *)pList, (CObject *)column);
				MoveNext((CProsperoData *)records);
			} while (IsEOF((CProsperoData *)records) == 0);
		}
	}
	/// <summary>
	/// Turns the holder's first word back into a GCHandle and returns its target as a ValueType,
	/// which is the boxed value that ooa last stored.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.ValueType orl(fw *holder)
	{
		System.Runtime.InteropServices.GCHandle handle;

		handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int *)holder);
		return (System.ValueType)handle.Target;
	}
	/// <summary>
	/// Stores the same flag at 3552 and 3560, so both fields always hold the value last passed.
	/// </summary>
	internal static unsafe void orm(CProsperoGridWrapper *wrapper, int bNoUpdates)
	{
		*(int *)((long)wrapper + 3560) = bNoUpdates;
		*(int *)((long)wrapper + 3552) = bNoUpdates;
	}
	/// <summary>
	/// Returns 1 when the int at 884 is zero and 0 otherwise, so a stored 7 gives 0.
	/// </summary>
	internal static unsafe int orn(CColumnsView *view)
	{
		return *(int *)((long)view + 884) == 0 ? 1 : 0;
	}
	internal static unsafe CObject *oro()
	{
		CColumnsView *memory;
		CColumnsView *view;
		bool constructed;

		memory = (CColumnsView *)@new(904);
		constructed = false;
		try {
			if (memory != null) {
				view = oru(memory);
				constructed = true;
			} else {
				view = null;
				constructed = true;
			}
		} finally {
			if (!constructed)
				lyq((void *)memory);
		}
		return (CObject *)view;
	}
	internal static unsafe CRuntimeClass *orp()
	{
		return vnd();
	}
	internal static unsafe AFX_MSGMAP *ColumnsViewGetMessageMap(CColumnsView *view)
	{
		return ort();
	}
	/// <summary>
	/// Inspects a message before normal processing. If its message number (the second MSG field) is
	/// 46 and its window (the first field) is the grid, otm runs first; the grid's CWnd sits at 184
	/// and its handle at 32. The message is then passed to vnl in every case and its result
	/// returned. With no grid the compared handle is null, so message 46 with a null window also
	/// triggers otm.
	/// </summary>
	internal static unsafe int orx(CColumnsView *view, tagMSG *pMsg)
	{
		HWND__ *gridHandle;
		CWnd *grid;

		if (*(int *)((long)pMsg + 4) == 46) {
			grid = (CWnd *)(*(int *)((long)view + 184));
			if (grid == null) {
				gridHandle = null;
			} else {
				gridHandle = (HWND__ *)(*(int *)((long)grid + 32));
			}
			if ((HWND__ *)(ulong)(uint)*(int *)pMsg == gridHandle) {
				otm(view);
			}
		}
		return vnl((CProsperoView *)view, pMsg);
	}
	/// <summary>
	/// Reports whether any grid column has setting iSetting in use; only 0 to 10 can return 1, and
	/// anything else gives 0. For each column counted by xln, the column object comes from the item
	/// in the row xcd returns for 51. The setting is the int at offset 316 + 4 × iSetting, so
	/// iSetting 3 reads offset 328, and -1 there means unset. The first value other than -1 returns
	/// 1, and columns without an object are skipped.
	/// </summary>
	internal static unsafe int orz(CColumnsView *view, int iSetting)
	{
		int column;
		CColumnsObject *columnObject;

		if (iSetting < 0) {
			return 0;
		}
		if (iSetting < 11) {
			column = 0;
			while (column < xln(*(int *)((long)view + 184), 0)) {
				columnObject = owu(xex(xcg(xcd(*(int *)((long)view + 184), 51), column)));
				if (columnObject != null && *(int *)(iSetting * 4 + (long)columnObject + 316) != -1)
					return 1;
				column = column + 1;
			}
			return 0;
		}
		return 0;
	}
	/// <summary>
	/// Calls oso with -1 and -1 only while the flag at 180 is non-zero.
	/// </summary>
	internal static unsafe void osn(CColumnsView *view)
	{
		if (*(int *)((long)view + 180) != 0) {
			oso(view, -1, -1);
		}
	}
	/// <summary>
	/// Only hint 1 triggers osi; all other hints are ignored.
	/// </summary>
	internal static unsafe void ColumnsViewOnUpdate(CColumnsView *view, CView *pSender, int lHint, CObject *pHint)
	{
		if (lHint == 1) {
			osi(view);
		}
	}
	/// <summary>
	/// Handles an edited cell. Rows above 10 go to ost. For rows up to 10, the item's value from
	/// xex is stored through wzd into the header field at 12, and wzd's result is then stored into
	/// the field at 4, so both fields come from the same edit. A null row or an item without a
	/// header does nothing.
	/// </summary>
	internal static unsafe void osr(CColumnsView *view, int iCol, int iRow, CBCGPGridRow *pEditRow)
	{
		CBCGPGridItem *item;
		CColumnHeaderObject *header;

		if (pEditRow != null) {
			if (iRow > 10) {
				ost(view, iCol, iRow, pEditRow);
			} else {
				item = xcg(pEditRow, iCol);
				header = ybc(item);
				if (header != null) {
					wzd((ATL.aa *)((long)header + 4), wzd((ATL.aa *)((long)header + 12), (tagVARIANT *)xex(item)));
				}
			}
		}
	}
	/// <summary>
	/// result starts at -1. When yau returns anything but -1, ~(-1) turns it into 0. The handler
	/// therefore returns 0 on success and -1 to stop window creation, following the MFC OnCreate
	/// convention.
	/// </summary>
	internal static unsafe int ColumnsViewOnCreate(CColumnsView *view, tagCREATESTRUCTW *lpCreateStruct)
	{
		int result;

		result = -1;
		if (yau((CBCGPGridView *)view, lpCreateStruct) != -1) {
			result = ~result;
		}
		return result;
	}
	/// <summary>
	/// Always calls oti with 1 and returns 0, whatever message and value are passed.
	/// </summary>
	internal static unsafe int otg(CColumnsView *view, uint message, int value)
	{
		oti(view, 1);
		return 0;
	}
	/// <summary>
	/// Refreshes the column link at offset 300 in the header objects of grid rows 0 to 9. Rows that
	/// exist and for which xlb returns non-zero are updated: iCol -1 updates every column, and any
	/// other value updates only that column. The link is the column object from the same column of
	/// the row mpl returns for 51. It becomes 0 when that row is missing, so an old pointer is
	/// cleared rather than kept.
	/// </summary>
	internal static unsafe void otj(CColumnsView *view, int iCol)
	{
		int column;
		CBCGPGridItem *item;
		CProsperoGridRow *row;
		int rowIndex;
		CColumnHeaderObject *header;
		CBCGPGridRow *columnRow;

		columnRow = mpl(*(int *)((long)view + 184), 51);
		rowIndex = 0;
		do {
			row = (CProsperoGridRow *)xcd(*(int *)((long)view + 184), rowIndex);
			if (row != null && xlb((CBCGPGridRow *)row) != 0U) {
				if (iCol == -1) {
					column = 0;
					if (0 < xln(*(int *)((long)view + 184), 0)) {
						do {
							item = xcg((CBCGPGridRow *)row, column);
							if (item != null) {
								header = ybc(item);
								if (header != null) {
									if (columnRow != null) {
										*(int *)((long)header + 300) = (int)owu(xex(xcg(columnRow, column)));
									} else {
										*(int *)((long)header + 300) = 0;
									}
								}
							}
							column = column + 1;
						} while (column < xln(*(int *)((long)view + 184), 0));
					}
				} else {
					item = xcg((CBCGPGridRow *)row, iCol);
					if (item != null) {
						header = ybc(item);
						if (header != null) {
							if (columnRow != null) {
								*(int *)((long)header + 300) = (int)owu(xex(xcg(columnRow, iCol)));
							} else {
								*(int *)((long)header + 300) = 0;
							}
						}
					}
				}
			}
			rowIndex = rowIndex + 1;
		} while (rowIndex < 10);
	}
	/// <summary>
	/// ouc, oud, oue and ouf differ only in the value passed to oug: 0, 1, 2 and 3 respectively.
	/// </summary>
	internal static unsafe void ouc(CColumnsView *view)
	{
		oug(view, 0);
	}
	internal static unsafe void oud(CColumnsView *view)
	{
		oug(view, 1);
	}
	internal static unsafe void oue(CColumnsView *view)
	{
		oug(view, 2);
	}
	internal static unsafe void ouf(CColumnsView *view)
	{
		oug(view, 3);
	}
	internal static unsafe uint ovb(CColumnsView *view)
	{
		return 1U;
	}
	/// <summary>
	/// Returns 0 as soon as any column in the list headed at offset 808 has a type (offset 216) of
	/// 4, 6, 7 or 8. Otherwise it returns 1, including for an empty list, and null entries are
	/// skipped. For example, columns of types 1, 3 and 5 give 1, and adding one of type 7 gives 0.
	/// </summary>
	internal static unsafe int ovo(CColumnsView *view)
	{
		__POSITION *position;
		CObList.CNode *node;
		CColumnsObject *column;

		position = (__POSITION *)(*(int *)((long)view + 808));
		while (position != null) {
			node = (CObList.CNode *)position;
			position = (__POSITION *)(*(int *)node);
			column = (CColumnsObject *)(*(int *)((long)node + 8));
			if (column != null) {
				int columnType;
				columnType = *(int *)((long)column + 216);
				switch (columnType) {
				case 4:
				case 6:
				case 8:
				case 7:
					return 0;
				}
			}
		}
		return 1;
	}
}
