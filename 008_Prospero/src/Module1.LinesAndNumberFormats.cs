/*
 * Provides the native-object routines for one dialog, the line and line-attribute data, a lines
 * tree bar and grid view, several option property pages, and the number-format data and view,
 * mostly through raw pointers and fixed byte offsets. Factory routines allocate a fixed-size block
 * and run a construction routine on it. If that routine throws, they pass the block to lyq and
 * rethrow. List routines walk CObList nodes directly: the head position is at offset 4 of the
 * list, the next link is a node's first int, and the data pointer is at offset 8. They read the
 * next link before using the current node. Record readers rewind a cursor with MoveFirst, build
 * one object per record until IsEOF reports nonzero, and pass each object to wzl with the target
 * list. The DataTable builders create ADO.NET schemas, and for number formats the int at offset 96
 * marks whether the table at offset 100 exists.
 */
using System;
using System.Data;
using ATL;
using GarvizaDB;

internal unsafe partial class Module1
{
	/// <summary>
	/// Allocates a 22712-byte block and runs rwm on it with 0; a null block yields null without
	/// calling rwm. If rwm throws, the block is passed to lyq and the same exception is rethrown,
	/// so callers see the original failure.
	/// </summary>
	internal unsafe static CObject* CreateLineDrawSettings()
	{
		CLineDrawSettings* tLineDrawSettings = (CLineDrawSettings*)@new(22712u);
		CLineDrawSettings* result;
		try
		{
			if (tLineDrawSettings != null)
			{
				result = rwm(tLineDrawSettings, 0);
			}
			else
			{
				result = null;
			}
		}
		catch
		{
			lyq(tLineDrawSettings);
			throw;
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* GetLineDrawSettingsBaseClass()
	{
		return nhz();
	}

	/// <summary>
	/// Binds dialog control IDs to members at fixed offsets in pThis, in the direction pDX selects.
	/// IDs 5658 and 5966 are each bound twice: DDX_Control attaches the control to a window object,
	/// and DDX_Check moves the checkbox state to and from the int stored 8 bytes before that
	/// object.
	/// </summary>
	internal unsafe static void LineDrawSettingsDoDataExchange(CLineDrawSettings* pThis, CDataExchange* pDX)
	{
		DDX_Control(pDX, 5034, (CWnd*)((byte*)pThis + checked((nint)12216L)));
		DDX_Control(pDX, 5658, (CWnd*)((byte*)pThis + checked((nint)5256L)));
		DDX_Check(pDX, 5658, (int*)((byte*)pThis + checked((nint)5248L)));
		DDX_Control(pDX, 5966, (CWnd*)((byte*)pThis + checked((nint)8736L)));
		DDX_Check(pDX, 5966, (int*)((byte*)pThis + checked((nint)8728L)));
	}

	internal unsafe static AFX_MSGMAP* LineDrawSettingsGetMessageMap(CLineDrawSettings* pThis)
	{
		return rwq();
	}

	internal unsafe static int LineDrawSettingsAlwaysTrue(CLineDrawSettings* pThis)
	{
		return 1;
	}

	/// <summary>
	/// For each attribute whose GUID at offset 32 equals the line's GUID at offset 828, calls wzl
	/// with the CObList at pLine+844 and that attribute, then calls xvh on pAttributes with the
	/// node's position. Every match is handled, not just the first. Nothing happens when either
	/// pointer is null or the list is empty.
	/// </summary>
	internal unsafe static void LinkLineAttributes(CLineRecs* pThis, CLinesObject* pLine, CAttributeFilterList* pAttributes)
	{
		if (pLine != null && pAttributes != null)
		{
			__POSITION* position = (__POSITION*)*(int*)((byte*)pAttributes + 4);
			while (position != null)
			{
				__POSITION* current = position;
				CObList.CNode* node = (CObList.CNode*)position;
				// The next link is read before xvh runs on current, so the walk keeps a valid
				// position even if xvh unlinks or frees that node.
				position = (__POSITION*)*(int*)position;
				CAttributeFilterObject* data = (CAttributeFilterObject*)*(int*)((byte*)node + 8);
				// IsEqualGUID returns nonzero only when both 16-byte GUIDs match exactly.
				if (IsEqualGUID((_GUID*)((byte*)data + 32), (_GUID*)((byte*)pLine + 828)) != 0)
				{
					wzl((CObList*)((byte*)pLine + 844), (CObject*)data);
					xvh((CObList*)pAttributes, current);
				}
			}
		}
	}

	/// <summary>
	/// Builds an empty line_calcs table with six fixed columns (three ints, then column_code,
	/// formula and comment strings) and then 11 int segment columns, giving 17 columns in all. No
	/// rows are added, and each call returns a new, independent table.
	/// </summary>
	internal unsafe static DataTable CreateLineCalcsTable(CLineRecs* pThis)
	{
		DataTable dataTable = new DataTable("line_calcs");
		DataColumn dataColumn = new DataColumn();
		dataColumn.DataType = typeof(int);
		dataColumn.ColumnName = "set_id";
		dataColumn.ReadOnly = false;
		dataColumn.Unique = false;
		dataTable.Columns.Add(dataColumn);
		DataColumn dataColumn2 = new DataColumn();
		dataColumn2.DataType = typeof(int);
		dataColumn2.ColumnName = "line_sequence";
		dataColumn2.ReadOnly = false;
		dataColumn2.Unique = false;
		dataTable.Columns.Add(dataColumn2);
		DataColumn dataColumn3 = new DataColumn();
		dataColumn3.DataType = typeof(int);
		dataColumn3.ColumnName = "calc_sequence";
		dataColumn3.ReadOnly = false;
		dataColumn3.Unique = false;
		dataTable.Columns.Add(dataColumn3);
		DataColumn dataColumn4 = new DataColumn();
		dataColumn4.DataType = typeof(string);
		dataColumn4.ColumnName = "column_code";
		dataColumn4.ReadOnly = false;
		dataColumn4.Unique = false;
		dataTable.Columns.Add(dataColumn4);
		DataColumn dataColumn5 = new DataColumn();
		dataColumn5.DataType = typeof(string);
		dataColumn5.ColumnName = "formula";
		dataColumn5.ReadOnly = false;
		dataColumn5.Unique = false;
		dataTable.Columns.Add(dataColumn5);
		DataColumn dataColumn6 = new DataColumn();
		dataColumn6.DataType = typeof(string);
		dataColumn6.ColumnName = "comment";
		dataColumn6.ReadOnly = false;
		dataColumn6.Unique = false;
		dataTable.Columns.Add(dataColumn6);
		// Each column name is "seg" plus a two-digit index. Trace: num 0 gives "seg", then "seg0",
		// then "seg00"; num 9 gives "seg09"; num 10 skips the pad and gives "seg10". The loop ends
		// once num reaches 11, so the columns run from seg00 to seg10.
		int num = 0;
		string text;
		do
		{
			text = "seg";
			// Only indexes below 10 get the leading "0", which keeps every suffix two digits;
			// without it, num 3 would produce "seg3".
			if (num < 10)
			{
				text = string.Concat(text, "0");
			}
			text = string.Concat(text, num.ToString());
			DataColumn dataColumn7 = new DataColumn();
			dataColumn7.DataType = typeof(int);
			dataColumn7.ColumnName = text;
			dataColumn7.ReadOnly = false;
			dataColumn7.Unique = false;
			dataTable.Columns.Add(dataColumn7);
			num = checked(num + 1);
		}
		while (num < 11);
		return dataTable;
	}

	/// <summary>
	/// Builds an empty line_attributes table with eight columns: set_id and filter_sequence as int,
	/// attribute_link as Guid, the filter type and field as 16-bit short, and start, end and
	/// comment as strings. Values stored in the short columns must fit in a short. No rows are
	/// added.
	/// </summary>
	internal unsafe static DataTable CreateLineAttributesTable(CLineRecs* pThis)
	{
		DataTable dataTable = new DataTable("line_attributes");
		DataColumn dataColumn = new DataColumn();
		dataColumn.DataType = typeof(int);
		dataColumn.ColumnName = "set_id";
		dataColumn.ReadOnly = false;
		dataColumn.Unique = false;
		dataTable.Columns.Add(dataColumn);
		DataColumn dataColumn2 = new DataColumn();
		dataColumn2.DataType = typeof(Guid);
		dataColumn2.ColumnName = "attribute_link";
		dataColumn2.ReadOnly = false;
		dataColumn2.Unique = false;
		dataTable.Columns.Add(dataColumn2);
		DataColumn dataColumn3 = new DataColumn();
		dataColumn3.DataType = typeof(int);
		dataColumn3.ColumnName = "filter_sequence";
		dataColumn3.ReadOnly = false;
		dataColumn3.Unique = false;
		dataTable.Columns.Add(dataColumn3);
		DataColumn dataColumn4 = new DataColumn();
		dataColumn4.DataType = typeof(short);
		dataColumn4.ColumnName = "attribute_filter_type";
		dataColumn4.ReadOnly = false;
		dataColumn4.Unique = false;
		dataTable.Columns.Add(dataColumn4);
		DataColumn dataColumn5 = new DataColumn();
		dataColumn5.DataType = typeof(short);
		dataColumn5.ColumnName = "attribute_filter_field";
		dataColumn5.ReadOnly = false;
		dataColumn5.Unique = false;
		dataTable.Columns.Add(dataColumn5);
		DataColumn dataColumn6 = new DataColumn();
		dataColumn6.DataType = typeof(string);
		dataColumn6.ColumnName = "attribute_start";
		dataColumn6.ReadOnly = false;
		dataColumn6.Unique = false;
		dataTable.Columns.Add(dataColumn6);
		DataColumn dataColumn7 = new DataColumn();
		dataColumn7.DataType = typeof(string);
		dataColumn7.ColumnName = "attribute_end";
		dataColumn7.ReadOnly = false;
		dataColumn7.Unique = false;
		dataTable.Columns.Add(dataColumn7);
		DataColumn dataColumn8 = new DataColumn();
		dataColumn8.DataType = typeof(string);
		dataColumn8.ColumnName = "comment";
		dataColumn8.ReadOnly = false;
		dataColumn8.Unique = false;
		dataTable.Columns.Add(dataColumn8);
		return dataTable;
	}

	internal unsafe static CRuntimeClass* GetLineRecsBaseClass()
	{
		return nil();
	}

	internal unsafe static CRuntimeClass* GetLinesObjectBaseClass()
	{
		return nio();
	}

	/// <summary>
	/// Writes a lines object field by field to p_ar and does nothing when p_ar is null. mjz
	/// receives int values read from pThis, and mka receives field addresses. A constant 3 goes out
	/// first. The fields then follow a fixed order that does not track their offsets, so moving,
	/// adding or removing any call changes the stream layout that readers of the archive see.
	/// </summary>
	internal unsafe static void SerializeLinesObject(CLinesObject* pThis, CArchive* p_ar)
	{
		if (p_ar != null)
		{
			mjz(p_ar, 3);
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)4L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)12L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)16L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)220L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)224L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)228L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)408L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)416L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)420L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)424L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)428L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)432L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)436L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)444L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)448L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)480L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1108L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)484L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)488L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)492L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)496L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)504L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)896L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)900L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)904L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)908L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)912L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)452L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)456L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)460L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)464L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)468L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)472L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)916L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)920L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)932L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)936L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)512L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)500L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)508L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)940L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)1012L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)944L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)948L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)952L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)956L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)960L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)964L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)968L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)972L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)976L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)984L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)992L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)996L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)980L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)988L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1000L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1004L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1008L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)924L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)928L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1016L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1032L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)516L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)520L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)524L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)528L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)532L)));
			mka(p_ar, (aa*)((byte*)pThis + checked((nint)536L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)540L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)552L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)556L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)564L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)568L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1124L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)880L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)476L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1020L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)560L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)572L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)1024L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)540L)));
			mjz(p_ar, *(int*)((byte*)pThis + checked((nint)548L)));
			// The loop writes 11 groups of three fields held in parallel arrays 44 bytes apart.
			// ptr starts at offset 276, so the first pass writes offsets 232, 276 and 320. The
			// last pass, after ten 4-byte steps, writes 272, 316 and 360. The int array at 320 is
			// the one LinesViewIsSettingUsed checks with indexes 0 to 10.
			CLinesObject* ptr = (CLinesObject*)((byte*)pThis + checked((nint)276L));
			uint num = 11u;
			do
			{
				mka(p_ar, (aa*)((byte*)ptr - checked((nint)44L)));
				mka(p_ar, (aa*)ptr);
				mjz(p_ar, *(int*)((byte*)ptr + checked((nint)44L)));
				ptr = (CLinesObject*)((byte*)ptr + checked((nint)4L));
				num--;
			}
			while (num != 0);
		}
	}

	/// <summary>
	/// Calls ryf on pThis, then for each source node builds a new 1288-byte object with ryb, passes
	/// it and the source object to ryn, and hands it to wzl with pThis. Each destination entry is a
	/// freshly allocated object rather than the source pointer. The source list's links are only
	/// read.
	/// </summary>
	internal unsafe static void CopyLinesList(CLinesList* pThis, CLinesList* listToCopy)
	{
		ryf(pThis);
		__POSITION* position = (__POSITION*)*(int*)((byte*)listToCopy + 4);
		while (position != null)
		{
			CLinesObject* tObj = (CLinesObject*)@new(1288u);
			CLinesObject* result;
			try
			{
				if (tObj != null)
				{
					result = ryb(tObj);
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				lyq(tObj);
				throw;
			}
			CObList.CNode* node = (CObList.CNode*)position;
			position = (__POSITION*)*(int*)position;
			ryn(result, (CLinesObject*)*(int*)((byte*)node + 8));
			wzl((CObList*)pThis, (CObject*)result);
		}
	}

	internal unsafe static uint GetLinesTreeBarResourceId(CLinesTreeBar* pThis)
	{
		return 175u;
	}

	internal unsafe static AFX_MSGMAP* LinesTreeBarGetMessageMap(CLinesTreeBar* pThis)
	{
		return ryr();
	}

	/// <summary>
	/// Follows the WM_CREATE return convention. It returns -1, which makes window creation fail,
	/// when ssg reports -1, and returns 0 for any other value ssg returns.
	/// </summary>
	internal unsafe static int LinesTreeBarOnCreate(CLinesTreeBar* pThis, tagCREATESTRUCTW* lpCreateStruct)
	{
		int result = -1;
		if (ssg((CGarvizaBaseTreeBar*)pThis, lpCreateStruct) != -1)
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Picks image index 3 when the int at offset 268 of the item is zero, and index 1 for any
	/// other value, such as 1 or -1.
	/// </summary>
	internal unsafe static uint GetLinesTreeItemImage(CLinesTreeBar* pThis, CTreeItemObject* pItem)
	{
		return (uint)((*(int*)((byte*)pItem + checked((nint)268L)) == 0) ? 3 : 1);
	}

	internal unsafe static void LinesTreeBarOnMouseAction(CLinesTreeBar* pThis, uint nFlags, CPoint point)
	{
		ryz(pThis);
	}

	internal unsafe static int GetLinesTreeBarContextId(CLinesTreeBar* pThis)
	{
		return 553;
	}

	/// <summary>
	/// Reads records until IsEOF reports nonzero. Each record is loaded into a new tree object and
	/// appended to pList in read order. pList is not cleared first, so existing entries stay.
	/// </summary>
	internal unsafe static void ReadLinesTreeRecords(CLinesTreeRecs* pThis, CTreeDataList* pList)
	{
		// MoveFirst runs before the loop, so reading starts from the cursor's first record rather
		// than wherever earlier calls left it.
		MoveFirst((CGarvizaData*)pThis);
		while (IsEOF((CGarvizaData*)pThis) == 0)
		{
			// Each record gets a new 336-byte object built by nnn. If nnn throws, the block goes
			// to lyq and the exception ends the read partway through the records.
			CTreeDataObject* tObj = (CTreeDataObject*)@new(336u);
			CTreeDataObject* result;
			try
			{
				if (tObj != null)
				{
					result = (CTreeDataObject*)nnn(tObj);
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				lyq(tObj);
				throw;
			}
			rzv(pThis, result);
			wzl((CObList*)pList, (CObject*)result);
			// Each pass ends with MoveNext, so the next IsEOF check sees the following record.
			MoveNext((CGarvizaData*)pThis);
		}
	}

	/// <summary>
	/// Returns 1 when the int at offset 1324 is zero and 0 otherwise, so callers get a 0/1 value
	/// rather than the stored int.
	/// </summary>
	internal unsafe static int LinesViewIsFlagClear(CLinesView* pThis)
	{
		return (*(int*)((byte*)pThis + checked((nint)1324L)) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Uses the same allocate-then-construct pattern as CreateLineDrawSettings, here with a
	/// 1368-byte block and sal.
	/// </summary>
	internal unsafe static CObject* CreateLinesView()
	{
		CLinesView* tView = (CLinesView*)@new(1368u);
		CLinesView* result;
		try
		{
			if (tView != null)
			{
				result = sal(tView);
			}
			else
			{
				result = null;
			}
		}
		catch
		{
			lyq(tView);
			throw;
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* GetLinesViewBaseClass()
	{
		return vnd();
	}

	internal unsafe static AFX_MSGMAP* LinesViewGetMessageMap(CLinesView* pThis)
	{
		return sak();
	}

	/// <summary>
	/// The four printing handlers pass their arguments unchanged to vnp, vnt, vnu and vnv, treating
	/// the view as a CGarvizaView. The preparation result from vnp is returned as is.
	/// </summary>
	internal unsafe static int LinesViewOnPreparePrinting(CLinesView* pThis, CPrintInfo* pInfo)
	{
		return vnp((CGarvizaView*)pThis, pInfo);
	}

	internal unsafe static void LinesViewOnBeginPrinting(CLinesView* pThis, CDC* pDC, CPrintInfo* pInfo)
	{
		vnt((CGarvizaView*)pThis, pDC, pInfo);
	}

	internal unsafe static void LinesViewOnEndPrinting(CLinesView* pThis, CDC* pDC, CPrintInfo* pInfo)
	{
		vnu((CGarvizaView*)pThis, pDC, pInfo);
	}

	internal unsafe static void LinesViewOnPrint(CLinesView* pThis, CDC* pDC, CPrintInfo* pInfo)
	{
		vnv((CGarvizaView*)pThis, pDC, pInfo);
	}

	/// <summary>
	/// Calls saz with -1, -1 and 0 only when the int at offset 180 is nonzero. When that int is
	/// zero, nothing happens.
	/// </summary>
	internal unsafe static void LinesViewRefreshIfReady(CLinesView* pThis)
	{
		if (*(int*)((byte*)pThis + checked((nint)180L)) != 0)
		{
			saz(pThis, -1, -1, 0);
		}
	}

	/// <summary>
	/// Only hint value 1 triggers sax. Other hint values are ignored, and pSender and pHint are
	/// never read.
	/// </summary>
	internal unsafe static void LinesViewOnUpdate(CLinesView* pThis, CView* pSender, int lHint, CObject* pHint)
	{
		if (lHint == 1)
		{
			sax(pThis);
		}
	}

	/// <summary>
	/// Uses the same WM_CREATE convention as LinesTreeBarOnCreate, with yau doing the creation.
	/// </summary>
	internal unsafe static int LinesViewOnCreate(CLinesView* pThis, tagCREATESTRUCTW* lpCreateStruct)
	{
		int result = -1;
		if (yau((CBCGPGridView*)pThis, lpCreateStruct) != -1)
		{
			result = 0;
		}
		return result;
	}

	internal unsafe static void LinesViewOnSetFocus(CLinesView* pThis, CWnd* pOldWnd)
	{
		ydp((CBCGPGridView*)pThis, pOldWnd);
	}

	/// <summary>
	/// The four Select handlers differ only in the index they pass to scy, 0 through 3.
	/// </summary>
	internal unsafe static void LinesViewSelectOption0(CLinesView* pThis)
	{
		scy(pThis, 0);
	}

	internal unsafe static void LinesViewSelectOption1(CLinesView* pThis)
	{
		scy(pThis, 1);
	}

	internal unsafe static void LinesViewSelectOption2(CLinesView* pThis)
	{
		scy(pThis, 2);
	}

	internal unsafe static void LinesViewSelectOption3(CLinesView* pThis)
	{
		scy(pThis, 3);
	}

	internal unsafe static uint GetLinesViewKind(CLinesView* pThis)
	{
		return 2u;
	}

	/// <summary>
	/// Returns 1 when any lines object reached through the collection at offset 184 holds a value
	/// other than -1 in slot iSetting of its int array at offset 320. Indexes outside 0 to 10, or a
	/// nonzero int at offset 1160, return 0 before any scan. Example: iSetting 2 reads offset 328,
	/// and an object holding -1 there does not count.
	/// </summary>
	internal unsafe static int LinesViewIsSettingUsed(CLinesView* pThis, int iSetting)
	{
		if (iSetting < 0)
		{
			return 0;
		}
		if (iSetting >= 11)
		{
			return 0;
		}
		if (*(int*)((byte*)pThis + checked((nint)1160L)) != 0)
		{
			return 0;
		}
		// The count from xmb is fetched again on every pass. Null objects from xlb are skipped,
		// the first match returns at once, and an empty collection gives 0.
		int num = 0;
		while (num < xmb(*(int*)((byte*)pThis + 184), 0))
		{
			CLinesObject* ptr = xlb(xcd(*(int*)((byte*)pThis + 184), num));
			if (ptr != null && *(int*)((byte*)ptr + iSetting * 4 + 320) != -1)
			{
				return 1;
			}
			num = checked(num + 1);
		}
		return 0;
	}

	internal unsafe static int LinesViewOnMessage(CLinesView* pThis, uint wParam, int lParam)
	{
		return sbj(pThis, wParam, lParam);
	}

	/// <summary>
	/// Each option page returns its own constant page ID; the pages in this class use 1, 2, 3, 6
	/// and 7.
	/// </summary>
	internal unsafe static int GetLocalColorOptionsPageId(CLocalColorOptions* pThis)
	{
		return 2;
	}

	internal unsafe static CRuntimeClass* GetLocalColorOptionsBaseClass()
	{
		return sqx();
	}

	/// <summary>
	/// Runs the base exchange through srd before binding this page's controls. DDX_Text moves the
	/// text of control 5148 to and from the member at offset 12192.
	/// </summary>
	internal unsafe static void LocalColorOptionsDoDataExchange(CLocalColorOptions* pThis, CDataExchange* pDX)
	{
		srd((CGarvizaPropertyPage*)pThis, pDX);
		DDX_Control(pDX, 5034, (CWnd*)((byte*)pThis + checked((nint)12064L)));
		DDX_Text(pDX, 5148, (aa*)((byte*)pThis + checked((nint)12192L)));
		DDX_Control(pDX, 5036, (CWnd*)((byte*)pThis + checked((nint)12200L)));
	}

	internal unsafe static AFX_MSGMAP* LocalColorOptionsGetMessageMap(CLocalColorOptions* pThis)
	{
		return sfs();
	}

	internal unsafe static int GetLocalInputSettingsPageId(CLocalInputSettings* pThis)
	{
		return 6;
	}

	internal unsafe static CRuntimeClass* GetLocalInputSettingsBaseClass()
	{
		return sqx();
	}

	/// <summary>
	/// Exchanges six checkbox states with the ints at offsets 1688 to 1708. The calls do not follow
	/// offset order: 5917, bound last, maps to 1692.
	/// </summary>
	internal unsafe static void LocalInputSettingsDoDataExchange(CLocalInputSettings* pThis, CDataExchange* pDX)
	{
		srd((CGarvizaPropertyPage*)pThis, pDX);
		DDX_Check(pDX, 5659, (int*)((byte*)pThis + checked((nint)1688L)));
		DDX_Check(pDX, 5448, (int*)((byte*)pThis + checked((nint)1696L)));
		DDX_Check(pDX, 5605, (int*)((byte*)pThis + checked((nint)1700L)));
		DDX_Check(pDX, 5701, (int*)((byte*)pThis + checked((nint)1704L)));
		DDX_Check(pDX, 5791, (int*)((byte*)pThis + checked((nint)1708L)));
		DDX_Check(pDX, 5917, (int*)((byte*)pThis + checked((nint)1692L)));
	}

	internal unsafe static int GetLocalPromptSettingsPageId(CLocalPromptSettings* pThis)
	{
		return 3;
	}

	internal unsafe static CRuntimeClass* GetLocalPromptSettingsBaseClass()
	{
		return sqx();
	}

	/// <summary>
	/// Four IDs (5373, 5704, 5705 and 5945) are bound twice, once with DDX_Control to a window
	/// object and once with DDX_Check to an int. Checkbox 5448 is also bound on the input and
	/// general settings pages, and each page binds it to its own member.
	/// </summary>
	internal unsafe static void LocalPromptSettingsDoDataExchange(CLocalPromptSettings* pThis, CDataExchange* pDX)
	{
		srd((CGarvizaPropertyPage*)pThis, pDX);
		DDX_Check(pDX, 5315, (int*)((byte*)pThis + checked((nint)1688L)));
		DDX_Check(pDX, 5369, (int*)((byte*)pThis + checked((nint)1692L)));
		DDX_Check(pDX, 5370, (int*)((byte*)pThis + checked((nint)1696L)));
		DDX_Check(pDX, 5630, (int*)((byte*)pThis + checked((nint)1704L)));
		DDX_Check(pDX, 5648, (int*)((byte*)pThis + checked((nint)1712L)));
		DDX_Check(pDX, 5448, (int*)((byte*)pThis + checked((nint)1700L)));
		DDX_Check(pDX, 5842, (int*)((byte*)pThis + checked((nint)15628L)));
		DDX_Check(pDX, 5373, (int*)((byte*)pThis + checked((nint)1708L)));
		DDX_Control(pDX, 5373, (CWnd*)((byte*)pThis + checked((nint)1720L)));
		DDX_Control(pDX, 5704, (CWnd*)((byte*)pThis + checked((nint)5192L)));
		DDX_Check(pDX, 5704, (int*)((byte*)pThis + checked((nint)8664L)));
		DDX_Control(pDX, 5705, (CWnd*)((byte*)pThis + checked((nint)8672L)));
		DDX_Check(pDX, 5705, (int*)((byte*)pThis + checked((nint)12144L)));
		DDX_Check(pDX, 5706, (int*)((byte*)pThis + checked((nint)15632L)));
		DDX_Check(pDX, 5936, (int*)((byte*)pThis + checked((nint)15636L)));
		DDX_Control(pDX, 5945, (CWnd*)((byte*)pThis + checked((nint)12152L)));
		DDX_Check(pDX, 5945, (int*)((byte*)pThis + checked((nint)15624L)));
	}

	internal unsafe static int GetLocalSettingsPageId(CLocalSettings* pThis)
	{
		return 1;
	}

	internal unsafe static CRuntimeClass* GetLocalSettingsBaseClass()
	{
		return sqx();
	}

	/// <summary>
	/// DDX_CBIndex exchanges the selected index of combo box 5218 with the int at offset 5292, and
	/// MFC stores -1 there when nothing is selected. Control 5207 is bound both as a window object
	/// and as text.
	/// </summary>
	internal unsafe static void LocalSettingsDoDataExchange(CLocalSettings* pThis, CDataExchange* pDX)
	{
		srd((CGarvizaPropertyPage*)pThis, pDX);
		DDX_Check(pDX, 5319, (int*)((byte*)pThis + checked((nint)1688L)));
		DDX_Check(pDX, 5332, (int*)((byte*)pThis + checked((nint)1692L)));
		DDX_Check(pDX, 5095, (int*)((byte*)pThis + checked((nint)1696L)));
		DDX_Check(pDX, 5371, (int*)((byte*)pThis + checked((nint)1700L)));
		DDX_Control(pDX, 5207, (CWnd*)((byte*)pThis + checked((nint)1704L)));
		DDX_Text(pDX, 5207, (aa*)((byte*)pThis + checked((nint)5280L)));
		DDX_Check(pDX, 5290, (int*)((byte*)pThis + checked((nint)5284L)));
		DDX_Check(pDX, 5411, (int*)((byte*)pThis + checked((nint)5288L)));
		DDX_CBIndex(pDX, 5218, (int*)((byte*)pThis + checked((nint)5292L)));
		DDX_Check(pDX, 5448, (int*)((byte*)pThis + checked((nint)5296L)));
		DDX_Check(pDX, 5741, (int*)((byte*)pThis + checked((nint)5300L)));
		DDX_Check(pDX, 5894, (int*)((byte*)pThis + checked((nint)5304L)));
		DDX_Check(pDX, 5891, (int*)((byte*)pThis + checked((nint)5308L)));
		DDX_Check(pDX, 5970, (int*)((byte*)pThis + checked((nint)5312L)));
		DDX_Check(pDX, 5973, (int*)((byte*)pThis + checked((nint)5316L)));
		DDX_Check(pDX, 5561, (int*)((byte*)pThis + checked((nint)5320L)));
	}

	internal unsafe static AFX_MSGMAP* LocalSettingsGetMessageMap(CLocalSettings* pThis)
	{
		return shh();
	}

	/// <summary>
	/// Passes the pointer to the GDI+ flat API's GdipFree, the counterpart of GdipAlloc.
	/// </summary>
	internal unsafe static void FreeGdiplusMemory(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	internal unsafe static CRuntimeClass* GetMyStartPageBaseClass()
	{
		return nhz();
	}

	internal unsafe static void MyStartPageDoDataExchange(CMyStartPage* pThis, CDataExchange* pDX)
	{
		DDX_Control(pDX, 5034, (CWnd*)((byte*)pThis + checked((nint)36288L)));
	}

	internal unsafe static AFX_MSGMAP* MyStartPageGetMessageMap(CMyStartPage* pThis)
	{
		return shy();
	}

	internal unsafe static CRuntimeClass* GetNumberFormatsRecsBaseClass()
	{
		return nil();
	}

	internal unsafe static CRuntimeClass* GetNumberFormatsObjectBaseClass()
	{
		return nio();
	}

	/// <summary>
	/// Scans the list linearly and returns the first object whose int at offset 8 equals id. With
	/// duplicate ids the earliest entry wins, for example ids 4, 7, 7 searched for 7 returns the
	/// second entry. An empty list or no match returns null.
	/// </summary>
	internal unsafe static CNumberFormatsObject* FindNumberFormat(CNumberFormatsList* pThis, int id)
	{
		__POSITION* position = (__POSITION*)*(int*)((byte*)pThis + 4);
		while (position != null)
		{
			CObList.CNode* node = (CObList.CNode*)position;
			position = (__POSITION*)*(int*)position;
			CNumberFormatsObject* data = (CNumberFormatsObject*)*(int*)((byte*)node + 8);
			if (*(int*)((byte*)data + 8) == id)
			{
				return data;
			}
		}
		return null;
	}

	internal unsafe static void IgnoreNumberFormatsObject(CNumberFormatsObject* pThis)
	{
	}

	/// <summary>
	/// Creates the number_formats table in the slot at offset 100 through lyh, then fetches it
	/// through lyg for each of the seven columns. Setting AllowDBNull on comment matches the
	/// DataColumn default, so every column accepts DBNull.
	/// </summary>
	internal unsafe static void InitNumberFormatsTable(CNumberFormatsObject* pThis)
	{
		CNumberFormatsObject* ptr = (CNumberFormatsObject*)((byte*)pThis + checked((nint)100L));
		lyh((bo*)ptr, new DataTable("number_formats"));
		DataColumn dataColumn = new DataColumn();
		dataColumn.DataType = typeof(int);
		dataColumn.ColumnName = "entity_id";
		dataColumn.ReadOnly = false;
		dataColumn.Unique = false;
		lyg((bo*)ptr).Columns.Add(dataColumn);
		DataColumn dataColumn2 = new DataColumn();
		dataColumn2.DataType = typeof(int);
		dataColumn2.ColumnName = "format_id";
		dataColumn2.ReadOnly = false;
		dataColumn2.Unique = false;
		lyg((bo*)ptr).Columns.Add(dataColumn2);
		DataColumn dataColumn3 = new DataColumn();
		dataColumn3.DataType = typeof(string);
		dataColumn3.ColumnName = "format_name";
		dataColumn3.ReadOnly = false;
		dataColumn3.Unique = false;
		lyg((bo*)ptr).Columns.Add(dataColumn3);
		DataColumn dataColumn4 = new DataColumn();
		dataColumn4.DataType = typeof(string);
		dataColumn4.ColumnName = "format_string";
		dataColumn4.ReadOnly = false;
		dataColumn4.Unique = false;
		lyg((bo*)ptr).Columns.Add(dataColumn4);
		DataColumn dataColumn5 = new DataColumn();
		dataColumn5.DataType = typeof(short);
		dataColumn5.ColumnName = "inactive";
		dataColumn5.ReadOnly = false;
		dataColumn5.Unique = false;
		lyg((bo*)ptr).Columns.Add(dataColumn5);
		DataColumn dataColumn6 = new DataColumn();
		dataColumn6.DataType = typeof(string);
		dataColumn6.ColumnName = "comment";
		dataColumn6.ReadOnly = false;
		dataColumn6.Unique = false;
		dataColumn6.AllowDBNull = true;
		lyg((bo*)ptr).Columns.Add(dataColumn6);
		DataColumn dataColumn7 = new DataColumn();
		dataColumn7.DataType = typeof(int);
		dataColumn7.ColumnName = "status";
		dataColumn7.ReadOnly = false;
		dataColumn7.Unique = false;
		lyg((bo*)ptr).Columns.Add(dataColumn7);
		// Adds one row whose format_id comes from the int at offset 8; every other cell starts as
		// DBNull.
		DataRow dataRow = lyg((bo*)ptr).NewRow();
		dataRow["format_id"] = *(int*)((byte*)pThis + checked((nint)8L));
		// The int at offset 96 is set to 1 only after this row is added. CopyNumberFormatsList
		// copies the table at offset 100 only when that int is nonzero, so an exception earlier in
		// this method leaves the flag unset.
		lyg((bo*)ptr).Rows.Add(dataRow);
		*(int*)((byte*)pThis + checked((nint)96L)) = 1;
	}

	/// <summary>
	/// Calls siv on pThis, then builds one new 220-byte object per source node with siq. For each,
	/// it copies five ints directly, passes the fields at offsets 12, 212, 16 and 92 through wzd,
	/// and conditionally copies the table at offset 100.
	/// </summary>
	internal unsafe static void CopyNumberFormatsList(CNumberFormatsList* pThis, CNumberFormatsList* listToCopy)
	{
		siv(pThis);
		__POSITION* position = (__POSITION*)*(int*)((byte*)listToCopy + 4);
		while (position != null)
		{
			CNumberFormatsObject* tObj = (CNumberFormatsObject*)@new(220u);
			CNumberFormatsObject* result;
			try
			{
				if (tObj != null)
				{
					result = siq(tObj);
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				lyq(tObj);
				throw;
			}
			CObList.CNode* node = (CObList.CNode*)position;
			position = (__POSITION*)*(int*)position;
			CNumberFormatsObject* tObj2 = (CNumberFormatsObject*)*(int*)((byte*)node + 8);
			*(int*)((byte*)result + checked((nint)20L)) = *(int*)((byte*)tObj2 + checked((nint)20L));
			*(int*)((byte*)result + checked((nint)28L)) = *(int*)((byte*)tObj2 + checked((nint)28L));
			*(int*)((byte*)result + checked((nint)24L)) = *(int*)((byte*)tObj2 + checked((nint)24L));
			*(int*)((byte*)result + checked((nint)8L)) = *(int*)((byte*)tObj2 + checked((nint)8L));
			wzd((aa*)((byte*)result + checked((nint)12L)), (aa*)((byte*)tObj2 + checked((nint)12L)));
			wzd((aa*)((byte*)result + checked((nint)212L)), (aa*)((byte*)tObj2 + checked((nint)212L)));
			wzd((aa*)((byte*)result + checked((nint)16L)), (aa*)((byte*)tObj2 + checked((nint)16L)));
			*(int*)((byte*)result + checked((nint)216L)) = *(int*)((byte*)tObj2 + checked((nint)216L));
			// The table is copied only when the source flag is nonzero, and DataTable.Copy
			// duplicates both schema and rows, so the two objects do not share one table instance.
			// When the flag is zero the new table slot is not touched here. The flag itself is
			// copied either way.
			if (*(int*)((byte*)tObj2 + checked((nint)96L)) != 0)
			{
				lyh((bo*)((byte*)result + checked((nint)100L)), lyg((bo*)((byte*)tObj2 + checked((nint)100L))).Copy());
			}
			*(int*)((byte*)result + checked((nint)96L)) = *(int*)((byte*)tObj2 + checked((nint)96L));
			wzd((aa*)((byte*)result + checked((nint)92L)), (aa*)((byte*)tObj2 + checked((nint)92L)));
			wzl((CObList*)pThis, (CObject*)result);
		}
	}

	/// <summary>
	/// Works like ReadLinesTreeRecords: it rewinds with MoveFirst, fills a new 220-byte object per
	/// record through sjf, passes each to wzl with the list, and stops when IsEOF turns nonzero.
	/// The list is not cleared first.
	/// </summary>
	internal unsafe static void ReadNumberFormatsRecords(CNumberFormatsRecs* pThis, CNumberFormatsList* pNumberFormatsList)
	{
		MoveFirst((CGarvizaData*)pThis);
		while (IsEOF((CGarvizaData*)pThis) == 0)
		{
			CNumberFormatsObject* tObj = (CNumberFormatsObject*)@new(220u);
			CNumberFormatsObject* result;
			try
			{
				if (tObj != null)
				{
					result = siq(tObj);
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				lyq(tObj);
				throw;
			}
			sjf(pThis, result);
			wzl((CObList*)pNumberFormatsList, (CObject*)result);
			MoveNext((CGarvizaData*)pThis);
		}
	}

	/// <summary>
	/// Uses the same allocate-then-construct pattern as the other factories, with a 336-byte block
	/// and sjo.
	/// </summary>
	internal unsafe static CObject* CreateNumberFormatsView()
	{
		CNumberFormatsView* tView = (CNumberFormatsView*)@new(336u);
		CNumberFormatsView* result;
		try
		{
			if (tView != null)
			{
				result = sjo(tView);
			}
			else
			{
				result = null;
			}
		}
		catch
		{
			lyq(tView);
			throw;
		}
		return (CObject*)result;
	}

	internal unsafe static CRuntimeClass* GetNumberFormatsViewBaseClass()
	{
		return vnd();
	}

	internal unsafe static AFX_MSGMAP* NumberFormatsViewGetMessageMap(CNumberFormatsView* pThis)
	{
		return sjn();
	}

	internal unsafe static void ClearNumberFormatsList(CNumberFormatsList* pThis)
	{
		xgh((CObList*)pThis);
	}

	internal unsafe static void NumberFormatsViewOnUpdate(CNumberFormatsView* pThis, CView* pSender, int lHint, CObject* pHint)
	{
	}

	/// <summary>
	/// Calls ske and always returns 0; wParam and lParam are not read.
	/// </summary>
	internal unsafe static int NumberFormatsViewOnMessage(CNumberFormatsView* pThis, uint wParam, int lParam)
	{
		ske(pThis);
		return 0;
	}

	internal unsafe static uint GetNumberFormatsViewKind(CNumberFormatsView* pThis)
	{
		return 6u;
	}

	/// <summary>
	/// Passes the int at offset 184 to moh.
	/// </summary>
	internal unsafe static void NumberFormatsViewRefreshGrid(CNumberFormatsView* pThis)
	{
		moh(*(int*)((byte*)pThis + checked((nint)184L)));
	}

	/// <summary>
	/// Passes only lParam to skb. wParam is not read, and the result is always 0.
	/// </summary>
	internal unsafe static int NumberFormatsViewOnMessageWithParam(CNumberFormatsView* pThis, uint wParam, int lParam)
	{
		skb(pThis, lParam);
		return 0;
	}

	internal unsafe static void OptionsPropSheetDoDataExchange(COptionsPropSheet* pThis, CDataExchange* pDX)
	{
	}

	internal unsafe static AFX_MSGMAP* OptionsPropSheetGetMessageMap(COptionsPropSheet* pThis)
	{
		return skx();
	}

	/// <summary>
	/// Calls sky with 0.
	/// </summary>
	internal unsafe static void OptionsPropSheetApplyDefault(COptionsPropSheet* pThis)
	{
		sky(pThis, 0);
	}

	internal unsafe static int GetOutputOptionsPageId(COutputOptions* pThis)
	{
		return 7;
	}

	internal unsafe static CRuntimeClass* GetOutputOptionsBaseClass()
	{
		return sqx();
	}
}
