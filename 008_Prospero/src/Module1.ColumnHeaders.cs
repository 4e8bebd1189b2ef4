/*
 * Helpers for column-header objects: thin forwarders, a VARIANT builder, a deep copy of a header
 * list, two builders of System.Data.DataTable schemas, and a routine that passes column settings
 * to a CArchive in a fixed order. Most code reaches fields by byte offset, so each offset is a
 * layout contract with the owning structs. oyg and oyh each put a new table in the slot at offset
 * 100 and then set the int at offset 96 to 1. oxu uses the same two offsets on header objects: it
 * clones the table at 100 only when the int at 96 is nonzero. oyi's order of calls is the record
 * layout, so any code that reads it back must use the same sequence.
 */
using System;
using System.Data;

internal partial class Module1
{
    /// <summary>
    /// Reads the int at offset 184 of the view and passes it to xmj with a second argument of 0.
    /// The result is treated as a grid item and passed to ovu with the view and 0u.
    /// </summary>
    internal static unsafe void ovt(CColumnsView* p_columnsView)
    {
      // The cast is unchecked, so the value xmj returns must really point to a
      // CGarvizaBaseGridItem.
      CGarvizaBaseGridItem* objTmp = (CGarvizaBaseGridItem*)xmj(*(int*)((nint)p_columnsView + 184), 0);
      ovu(p_columnsView, 0u, objTmp);
    }

    /// <summary>
    /// Passes the same view, ID and index to osq and returns its int result unchanged.
    /// </summary>
    internal static unsafe int owk(CColumnsView* p_columnsView, uint nID, int nIndex)
    {
      return osq(p_columnsView, nID, nIndex);
    }

    /// <summary>
    /// Only the window pointer reaches xad, so the result depends on nothing in nState, pWndOther
    /// or bMinimized.
    /// </summary>
    internal static unsafe void owt(CWnd* p_pwnd, uint nState, CWnd* pWndOther, int bMinimized)
    {
      xad(p_pwnd);
    }

    /// <summary>
    /// Fills the caller's _variant_t in place and returns the same pointer. Only three COM VARTYPE
    /// tags are accepted: VT_I4 (3), VT_ERROR (10) and VT_BOOL (11). The tag is written as a short
    /// at offset 0 and the payload at offset 8, where the VARIANT value union starts. VT_I4 is the
    /// fall-through case: when neither earlier branch returns, the tag 3 and the raw int are
    /// written.
    /// </summary>
    internal static unsafe _variant_t* mjg(_variant_t* vResult, int lSrc, ushort vtSrc)
    {
      // Any other tag raises the COM error E_INVALIDARG through _com_issue_error, before anything
      // is written to vResult.
      if (vtSrc != 3 && vtSrc != 10 && vtSrc != 11)
        _com_issue_error(-2147024809);

      // VT_ERROR keeps lSrc as a full 32-bit SCODE at offset 8.
      if (vtSrc == 10)
      {
        *(short*)vResult = 10;
        *(int*)((nint)vResult + 8) = lSrc;
        return vResult;
      }

      // VT_BOOL stores a 16-bit VARIANT_BOOL rather than the raw int, so any nonzero lSrc becomes
      // true.
      if (vtSrc == 11)
      {
        *(short*)vResult = 11;
        // Start from VARIANT_TRUE (-1). Example: lSrc = 5 leaves s at -1, and lSrc = 0 flips it to
        // ~(-1) = 0, which is VARIANT_FALSE.
        int s = -1;
        if (lSrc == 0)
          s = ~s;
        // Only the low 16 bits are written, so -1 is stored as 0xFFFF and 0 as 0x0000.
        short s2 = (short)s;
        *(short*)((nint)vResult + 8) = s2;
        return vResult;
      }

      *(short*)vResult = 3;
      *(int*)((nint)vResult + 8) = lSrc;
      return vResult;
    }

    /// <summary>
    /// Returns whatever CRuntimeClass pointer nil yields, with no work of its own.
    /// </summary>
    internal static unsafe CRuntimeClass* owv()
    {
      return nil();
    }

    /// <summary>
    /// Returns the CRuntimeClass pointer from nio unchanged.
    /// </summary>
    internal static unsafe CRuntimeClass* owx()
    {
      return nio();
    }

    /// <summary>
    /// Passes the header list to xgh as its CObList base; no other work is done.
    /// </summary>
    internal static unsafe void oxd(CColumnHeaderList* p_header)
    {
      xgh((CObList*)p_header);
    }

    /// <summary>
    /// Same body as owv: the nil result is returned as is.
    /// </summary>
    internal static unsafe CRuntimeClass* oxn()
    {
      return nil();
    }

    /// <summary>
    /// Same body as owx: the nio result is returned as is.
    /// </summary>
    internal static unsafe CRuntimeClass* oxp()
    {
      return nio();
    }

    /// <summary>
    /// Copies every header object in listToCopy into p_header. Each element is rebuilt as a new
    /// 304-byte object, so the two lists never share element pointers. The source list is walked
    /// from its head, and each copy is passed to wzl on the destination list.
    /// </summary>
    internal static unsafe void oxu(CColumnHeaderList* p_header, CColumnHeaderList* listToCopy)
    {
      // oxt runs on the destination before the source is inspected, so it runs even when the
      // source turns out to be empty.
      oxt(p_header);
      // The pointer at offset 4 of the list is the first position. A null value means an empty
      // source, and the method returns with nothing added.
      __POSITION* position = *(__POSITION**)((nint)listToCopy + 4);
      if (position == null)
        return;

      do
      {
        // Each copy gets its own allocation of 304 bytes, which the offsets used below must fit
        // inside.
        CColumnHeaderObject* allocated = (CColumnHeaderObject*)@new(304u);
        // If @new returned null, oxr is skipped and ptr stays null.
        CColumnHeaderObject* ptr;
        // Stays false until oxr returns, so the finally block can tell a completed construction
        // from one that threw.
        bool constructed = false;
        // The try/finally frees the raw allocation through lyq if oxr throws, so a failed
        // construction does not leave the block behind while the exception propagates.
        try
        {
          ptr = (allocated != null) ? oxr(allocated) : null;
          constructed = true;
        }
        finally
        {
          if (!constructed)
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)allocated);
        }

        // The current position is the list node itself. Its first pointer-sized word is the next
        // position, read before the element so that the loop can advance.
        CObList.CNode* node = (CObList.CNode*)position;
        position = *(__POSITION**)position;
        // The element pointer sits at offset 8 of the node. The fields below are copied one by one
        // from this element into the new object.
        CColumnHeaderObject* column_header_object = *(CColumnHeaderObject**)((nint)node + 8);
        *(int*)((nint)ptr + 20) = *(int*)((nint)column_header_object + 20);
        *(int*)((nint)ptr + 28) = *(int*)((nint)column_header_object + 28);
        *(int*)((nint)ptr + 24) = *(int*)((nint)column_header_object + 24);
        // wzd is given the new object's field first and the source's field at the same offset
        // second. The same pattern covers offsets 4, 88, 12, 212 and 92.
        wzd((ATL.aa*)((nint)ptr + 4), (ATL.aa*)((nint)column_header_object + 4));
        wzd((ATL.aa*)((nint)ptr + 88), (ATL.aa*)((nint)column_header_object + 88));
        wzd((ATL.aa*)((nint)ptr + 12), (ATL.aa*)((nint)column_header_object + 12));
        *(int*)((nint)ptr + 8) = *(int*)((nint)column_header_object + 8);
        *(int*)((nint)ptr + 288) = *(int*)((nint)column_header_object + 288);
        *(int*)((nint)ptr + 292) = *(int*)((nint)column_header_object + 292);
        *(int*)((nint)ptr + 296) = *(int*)((nint)column_header_object + 296);
        *(int*)((nint)ptr + 216) = *(int*)((nint)column_header_object + 216);
        *(int*)((nint)ptr + 220) = *(int*)((nint)column_header_object + 220);
        wzd((ATL.aa*)((nint)ptr + 212), (ATL.aa*)((nint)column_header_object + 212));
        *(int*)((nint)ptr + 228) = *(int*)((nint)column_header_object + 228);
        *(int*)((nint)ptr + 232) = *(int*)((nint)column_header_object + 232);
        *(int*)((nint)ptr + 236) = *(int*)((nint)column_header_object + 236);
        *(int*)((nint)ptr + 224) = *(int*)((nint)column_header_object + 224);
        // The table at offset 100 is cloned with DataTable.Copy, which copies both schema and
        // rows, only when the source's flag at 96 is nonzero. The flag itself is then copied, so
        // the new object's flag always matches the source's.
        if (*(int*)((nint)column_header_object + 96) != 0)
          lyh((bo*)((nint)ptr + 100), lyg((bo*)((nint)column_header_object + 100)).Copy());
        *(int*)((nint)ptr + 96) = *(int*)((nint)column_header_object + 96);
        // This copy at offset 92 runs after the table is handled; order among these independent
        // fields does not change the result.
        wzd((ATL.aa*)((nint)ptr + 92), (ATL.aa*)((nint)column_header_object + 92));
        // The finished copy is handed to wzl with the destination list cast to CObList. The loop
        // then continues at the position saved before the element was read, until that position is
        // null.
        wzl((CObList*)p_header, (CObject*)ptr);
      }
      while (position != null);
    }

    /// <summary>
    /// Returns the nil result unchanged.
    /// </summary>
    internal static unsafe CRuntimeClass* oxv()
    {
      return nil();
    }

    /// <summary>
    /// Returns the nio result unchanged.
    /// </summary>
    internal static unsafe CRuntimeClass* oxx()
    {
      return nio();
    }

    /// <summary>
    /// Builds an empty table schema for a report header or footer row and puts it in the row's slot
    /// at offset 100, then sets the int at offset 96 to 1. A nonzero bFooter gives table name
    /// ReportFooters and a key column footer_row_num. Zero gives ReportHeaders and header_row_num.
    /// The 53 columns, in order, are report_id, the row number, five text settings for each of the
    /// left, center and right zones, and 36 border settings.
    /// </summary>
    internal static unsafe void oyg(CColumnHeaderRowObject* p_row, int bFooter)
    {
      CColumnHeaderRowObject* column_header_row_object;
      // Both branches use the same slot at offset 100; only the table name differs. Each call
      // passes lyh a new table for that slot.
      if (bFooter != 0)
      {
        column_header_row_object = (CColumnHeaderRowObject*)((nint)p_row + 100);
        lyh((bo*)column_header_row_object, new DataTable("ReportFooters"));
      }
      else
      {
        column_header_row_object = (CColumnHeaderRowObject*)((nint)p_row + 100);
        lyh((bo*)column_header_row_object, new DataTable("ReportHeaders"));
      }

      // Every column is set ReadOnly = false and Unique = false. Both are already the DataColumn
      // defaults, so the table has no uniqueness constraints. The types are resolved by name
      // through Type.GetType.
      DataColumn dataColumn = new DataColumn();
      dataColumn.DataType = Type.GetType("System.Int32");
      dataColumn.ColumnName = "report_id";
      dataColumn.ReadOnly = false;
      dataColumn.Unique = false;
      // The table is fetched again through lyg for each Columns.Add, so each column goes into the
      // table that was just passed to lyh.
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn);
      dataColumn = new DataColumn();
      dataColumn.DataType = Type.GetType("System.Int32");
      if (bFooter != 0)
      {
        dataColumn.ColumnName = "footer_row_num";
      }
      else
      {
        dataColumn.ColumnName = "header_row_num";
      }

      dataColumn.ReadOnly = false;
      dataColumn.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn);
      // Despite the variable name, left_text is an ordinary string column. No PrimaryKey is set on
      // the table.
      DataColumn primaryKey = new DataColumn();
      primaryKey.DataType = Type.GetType("System.String");
      primaryKey.ColumnName = "left_text";
      primaryKey.ReadOnly = false;
      primaryKey.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(primaryKey);
      DataColumn dataColumn2 = new DataColumn();
      dataColumn2.DataType = Type.GetType("System.String");
      dataColumn2.ColumnName = "left_font";
      dataColumn2.ReadOnly = false;
      dataColumn2.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn2);
      DataColumn dataColumn3 = new DataColumn();
      dataColumn3.DataType = Type.GetType("System.Int32");
      dataColumn3.ColumnName = "left_forecolor";
      dataColumn3.ReadOnly = false;
      dataColumn3.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn3);
      DataColumn dataColumn4 = new DataColumn();
      dataColumn4.DataType = Type.GetType("System.Int32");
      dataColumn4.ColumnName = "left_backcolor";
      dataColumn4.ReadOnly = false;
      dataColumn4.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn4);
      // use_default_font columns are Int16, unlike the Int32 colour columns. Rows must supply
      // values that fit a short.
      DataColumn dataColumn5 = new DataColumn();
      dataColumn5.DataType = Type.GetType("System.Int16");
      dataColumn5.ColumnName = "left_use_default_font";
      dataColumn5.ReadOnly = false;
      dataColumn5.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn5);
      DataColumn dataColumn6 = new DataColumn();
      dataColumn6.DataType = Type.GetType("System.String");
      dataColumn6.ColumnName = "center_text";
      dataColumn6.ReadOnly = false;
      dataColumn6.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn6);
      DataColumn dataColumn7 = new DataColumn();
      dataColumn7.DataType = Type.GetType("System.String");
      dataColumn7.ColumnName = "center_font";
      dataColumn7.ReadOnly = false;
      dataColumn7.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn7);
      DataColumn dataColumn8 = new DataColumn();
      dataColumn8.DataType = Type.GetType("System.Int32");
      dataColumn8.ColumnName = "center_forecolor";
      dataColumn8.ReadOnly = false;
      dataColumn8.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn8);
      DataColumn dataColumn9 = new DataColumn();
      dataColumn9.DataType = Type.GetType("System.Int32");
      dataColumn9.ColumnName = "center_backcolor";
      dataColumn9.ReadOnly = false;
      dataColumn9.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn9);
      DataColumn dataColumn10 = new DataColumn();
      dataColumn10.DataType = Type.GetType("System.Int16");
      dataColumn10.ColumnName = "center_use_default_font";
      dataColumn10.ReadOnly = false;
      dataColumn10.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn10);
      DataColumn dataColumn11 = new DataColumn();
      dataColumn11.DataType = Type.GetType("System.String");
      dataColumn11.ColumnName = "right_text";
      dataColumn11.ReadOnly = false;
      dataColumn11.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn11);
      DataColumn dataColumn12 = new DataColumn();
      dataColumn12.DataType = Type.GetType("System.String");
      dataColumn12.ColumnName = "right_font";
      dataColumn12.ReadOnly = false;
      dataColumn12.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn12);
      DataColumn dataColumn13 = new DataColumn();
      dataColumn13.DataType = Type.GetType("System.Int32");
      dataColumn13.ColumnName = "right_forecolor";
      dataColumn13.ReadOnly = false;
      dataColumn13.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn13);
      DataColumn dataColumn14 = new DataColumn();
      dataColumn14.DataType = Type.GetType("System.Int32");
      dataColumn14.ColumnName = "right_backcolor";
      dataColumn14.ReadOnly = false;
      dataColumn14.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn14);
      DataColumn dataColumn15 = new DataColumn();
      dataColumn15.DataType = Type.GetType("System.Int16");
      dataColumn15.ColumnName = "right_use_default_font";
      dataColumn15.ReadOnly = false;
      dataColumn15.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn15);
      // The 36 border columns run zone by zone (left, center, right), and within each zone side by
      // side (left, right, top, bottom). Each side has a type, a thickness and a colour, all
      // Int32.
      DataColumn dataColumn16 = new DataColumn();
      dataColumn16.DataType = Type.GetType("System.Int32");
      dataColumn16.ColumnName = "left_left_line_type";
      dataColumn16.ReadOnly = false;
      dataColumn16.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn16);
      DataColumn dataColumn17 = new DataColumn();
      dataColumn17.DataType = Type.GetType("System.Int32");
      dataColumn17.ColumnName = "left_left_line_thickness";
      dataColumn17.ReadOnly = false;
      dataColumn17.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn17);
      DataColumn dataColumn18 = new DataColumn();
      dataColumn18.DataType = Type.GetType("System.Int32");
      dataColumn18.ColumnName = "left_left_line_color";
      dataColumn18.ReadOnly = false;
      dataColumn18.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn18);
      DataColumn dataColumn19 = new DataColumn();
      dataColumn19.DataType = Type.GetType("System.Int32");
      dataColumn19.ColumnName = "left_right_line_type";
      dataColumn19.ReadOnly = false;
      dataColumn19.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn19);
      DataColumn dataColumn20 = new DataColumn();
      dataColumn20.DataType = Type.GetType("System.Int32");
      dataColumn20.ColumnName = "left_right_line_thickness";
      dataColumn20.ReadOnly = false;
      dataColumn20.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn20);
      DataColumn dataColumn21 = new DataColumn();
      dataColumn21.DataType = Type.GetType("System.Int32");
      dataColumn21.ColumnName = "left_right_line_color";
      dataColumn21.ReadOnly = false;
      dataColumn21.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn21);
      DataColumn dataColumn22 = new DataColumn();
      dataColumn22.DataType = Type.GetType("System.Int32");
      dataColumn22.ColumnName = "left_top_line_type";
      dataColumn22.ReadOnly = false;
      dataColumn22.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn22);
      DataColumn dataColumn23 = new DataColumn();
      dataColumn23.DataType = Type.GetType("System.Int32");
      dataColumn23.ColumnName = "left_top_line_thickness";
      dataColumn23.ReadOnly = false;
      dataColumn23.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn23);
      DataColumn dataColumn24 = new DataColumn();
      dataColumn24.DataType = Type.GetType("System.Int32");
      dataColumn24.ColumnName = "left_top_line_color";
      dataColumn24.ReadOnly = false;
      dataColumn24.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn24);
      DataColumn dataColumn25 = new DataColumn();
      dataColumn25.DataType = Type.GetType("System.Int32");
      dataColumn25.ColumnName = "left_bottom_line_type";
      dataColumn25.ReadOnly = false;
      dataColumn25.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn25);
      DataColumn dataColumn26 = new DataColumn();
      dataColumn26.DataType = Type.GetType("System.Int32");
      dataColumn26.ColumnName = "left_bottom_line_thickness";
      dataColumn26.ReadOnly = false;
      dataColumn26.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn26);
      DataColumn dataColumn27 = new DataColumn();
      dataColumn27.DataType = Type.GetType("System.Int32");
      dataColumn27.ColumnName = "left_bottom_line_color";
      dataColumn27.ReadOnly = false;
      dataColumn27.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn27);
      DataColumn dataColumn28 = new DataColumn();
      dataColumn28.DataType = Type.GetType("System.Int32");
      dataColumn28.ColumnName = "center_left_line_type";
      dataColumn28.ReadOnly = false;
      dataColumn28.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn28);
      DataColumn dataColumn29 = new DataColumn();
      dataColumn29.DataType = Type.GetType("System.Int32");
      dataColumn29.ColumnName = "center_left_line_thickness";
      dataColumn29.ReadOnly = false;
      dataColumn29.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn29);
      DataColumn dataColumn30 = new DataColumn();
      dataColumn30.DataType = Type.GetType("System.Int32");
      dataColumn30.ColumnName = "center_left_line_color";
      dataColumn30.ReadOnly = false;
      dataColumn30.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn30);
      DataColumn dataColumn31 = new DataColumn();
      dataColumn31.DataType = Type.GetType("System.Int32");
      dataColumn31.ColumnName = "center_right_line_type";
      dataColumn31.ReadOnly = false;
      dataColumn31.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn31);
      DataColumn dataColumn32 = new DataColumn();
      dataColumn32.DataType = Type.GetType("System.Int32");
      dataColumn32.ColumnName = "center_right_line_thickness";
      dataColumn32.ReadOnly = false;
      dataColumn32.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn32);
      DataColumn dataColumn33 = new DataColumn();
      dataColumn33.DataType = Type.GetType("System.Int32");
      dataColumn33.ColumnName = "center_right_line_color";
      dataColumn33.ReadOnly = false;
      dataColumn33.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn33);
      DataColumn dataColumn34 = new DataColumn();
      dataColumn34.DataType = Type.GetType("System.Int32");
      dataColumn34.ColumnName = "center_top_line_type";
      dataColumn34.ReadOnly = false;
      dataColumn34.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn34);
      DataColumn dataColumn35 = new DataColumn();
      dataColumn35.DataType = Type.GetType("System.Int32");
      dataColumn35.ColumnName = "center_top_line_thickness";
      dataColumn35.ReadOnly = false;
      dataColumn35.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn35);
      DataColumn dataColumn36 = new DataColumn();
      dataColumn36.DataType = Type.GetType("System.Int32");
      dataColumn36.ColumnName = "center_top_line_color";
      dataColumn36.ReadOnly = false;
      dataColumn36.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn36);
      DataColumn dataColumn37 = new DataColumn();
      dataColumn37.DataType = Type.GetType("System.Int32");
      dataColumn37.ColumnName = "center_bottom_line_type";
      dataColumn37.ReadOnly = false;
      dataColumn37.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn37);
      DataColumn dataColumn38 = new DataColumn();
      dataColumn38.DataType = Type.GetType("System.Int32");
      dataColumn38.ColumnName = "center_bottom_line_thickness";
      dataColumn38.ReadOnly = false;
      dataColumn38.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn38);
      DataColumn dataColumn39 = new DataColumn();
      dataColumn39.DataType = Type.GetType("System.Int32");
      dataColumn39.ColumnName = "center_bottom_line_color";
      dataColumn39.ReadOnly = false;
      dataColumn39.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn39);
      DataColumn dataColumn40 = new DataColumn();
      dataColumn40.DataType = Type.GetType("System.Int32");
      dataColumn40.ColumnName = "right_left_line_type";
      dataColumn40.ReadOnly = false;
      dataColumn40.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn40);
      DataColumn dataColumn41 = new DataColumn();
      dataColumn41.DataType = Type.GetType("System.Int32");
      dataColumn41.ColumnName = "right_left_line_thickness";
      dataColumn41.ReadOnly = false;
      dataColumn41.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn41);
      DataColumn dataColumn42 = new DataColumn();
      dataColumn42.DataType = Type.GetType("System.Int32");
      dataColumn42.ColumnName = "right_left_line_color";
      dataColumn42.ReadOnly = false;
      dataColumn42.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn42);
      DataColumn dataColumn43 = new DataColumn();
      dataColumn43.DataType = Type.GetType("System.Int32");
      dataColumn43.ColumnName = "right_right_line_type";
      dataColumn43.ReadOnly = false;
      dataColumn43.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn43);
      DataColumn dataColumn44 = new DataColumn();
      dataColumn44.DataType = Type.GetType("System.Int32");
      dataColumn44.ColumnName = "right_right_line_thickness";
      dataColumn44.ReadOnly = false;
      dataColumn44.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn44);
      DataColumn dataColumn45 = new DataColumn();
      dataColumn45.DataType = Type.GetType("System.Int32");
      dataColumn45.ColumnName = "right_right_line_color";
      dataColumn45.ReadOnly = false;
      dataColumn45.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn45);
      DataColumn dataColumn46 = new DataColumn();
      dataColumn46.DataType = Type.GetType("System.Int32");
      dataColumn46.ColumnName = "right_top_line_type";
      dataColumn46.ReadOnly = false;
      dataColumn46.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn46);
      DataColumn dataColumn47 = new DataColumn();
      dataColumn47.DataType = Type.GetType("System.Int32");
      dataColumn47.ColumnName = "right_top_line_thickness";
      dataColumn47.ReadOnly = false;
      dataColumn47.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn47);
      DataColumn dataColumn48 = new DataColumn();
      dataColumn48.DataType = Type.GetType("System.Int32");
      dataColumn48.ColumnName = "right_top_line_color";
      dataColumn48.ReadOnly = false;
      dataColumn48.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn48);
      DataColumn dataColumn49 = new DataColumn();
      dataColumn49.DataType = Type.GetType("System.Int32");
      dataColumn49.ColumnName = "right_bottom_line_type";
      dataColumn49.ReadOnly = false;
      dataColumn49.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn49);
      DataColumn dataColumn50 = new DataColumn();
      dataColumn50.DataType = Type.GetType("System.Int32");
      dataColumn50.ColumnName = "right_bottom_line_thickness";
      dataColumn50.ReadOnly = false;
      dataColumn50.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn50);
      DataColumn dataColumn51 = new DataColumn();
      dataColumn51.DataType = Type.GetType("System.Int32");
      dataColumn51.ColumnName = "right_bottom_line_color";
      dataColumn51.ReadOnly = false;
      dataColumn51.Unique = false;
      // After this last column is added, offset 96 is set to 1. oxu on header objects clones the
      // table only when the int at that offset is nonzero.
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn51);
      *(int*)((nint)p_row + 96) = 1;
    }

    /// <summary>
    /// Builds the empty Column_Headers table schema in the row's slot at offset 100, then sets
    /// offset 96 to 1, just as oyg does. Calling oyg and oyh on the same row passes lyh a second
    /// table for the same slot. The 25 columns, in order, are set_id, header_row_num, column_num,
    /// the span start and end, label, head_font, the two colours, four Int16 settings and twelve
    /// border settings.
    /// </summary>
    internal static unsafe void oyh(CColumnHeaderRowObject* p_row)
    {
      // The pointer is only an address of offset 100 typed as a row pointer. It is passed to lyh
      // and lyg, never dereferenced as a row.
      CColumnHeaderRowObject* column_header_row_object = (CColumnHeaderRowObject*)((nint)p_row + 100);
      lyh((bo*)column_header_row_object, new DataTable("Column_Headers"));
      DataColumn dataColumn = new DataColumn();
      dataColumn.DataType = Type.GetType("System.Int32");
      dataColumn.ColumnName = "set_id";
      dataColumn.ReadOnly = false;
      dataColumn.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn);
      DataColumn primaryKey = new DataColumn();
      primaryKey.DataType = Type.GetType("System.Int32");
      primaryKey.ColumnName = "header_row_num";
      primaryKey.ReadOnly = false;
      primaryKey.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(primaryKey);
      // column_num and the col_span_start/col_span_end pair are separate Int32 columns, so a
      // header cell can record its own column and a span range.
      DataColumn dataColumn2 = new DataColumn();
      dataColumn2.DataType = Type.GetType("System.Int32");
      dataColumn2.ColumnName = "column_num";
      dataColumn2.ReadOnly = false;
      dataColumn2.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn2);
      DataColumn dataColumn3 = new DataColumn();
      dataColumn3.DataType = Type.GetType("System.Int32");
      dataColumn3.ColumnName = "col_span_start";
      dataColumn3.ReadOnly = false;
      dataColumn3.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn3);
      DataColumn dataColumn4 = new DataColumn();
      dataColumn4.DataType = Type.GetType("System.Int32");
      dataColumn4.ColumnName = "col_span_end";
      dataColumn4.ReadOnly = false;
      dataColumn4.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn4);
      DataColumn dataColumn5 = new DataColumn();
      dataColumn5.DataType = Type.GetType("System.String");
      dataColumn5.ColumnName = "label";
      dataColumn5.ReadOnly = false;
      dataColumn5.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn5);
      DataColumn dataColumn6 = new DataColumn();
      dataColumn6.DataType = Type.GetType("System.String");
      dataColumn6.ColumnName = "head_font";
      dataColumn6.ReadOnly = false;
      dataColumn6.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn6);
      DataColumn dataColumn7 = new DataColumn();
      dataColumn7.DataType = Type.GetType("System.Int32");
      dataColumn7.ColumnName = "forecolor";
      dataColumn7.ReadOnly = false;
      dataColumn7.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn7);
      DataColumn dataColumn8 = new DataColumn();
      dataColumn8.DataType = Type.GetType("System.Int32");
      dataColumn8.ColumnName = "backcolor";
      dataColumn8.ReadOnly = false;
      dataColumn8.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn8);
      // justification, use_default_font, span_start_base and span_end_base are Int16. Values
      // outside -32768..32767 cannot be stored in them.
      DataColumn dataColumn9 = new DataColumn();
      dataColumn9.DataType = Type.GetType("System.Int16");
      dataColumn9.ColumnName = "justification";
      dataColumn9.ReadOnly = false;
      dataColumn9.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn9);
      DataColumn dataColumn10 = new DataColumn();
      dataColumn10.DataType = Type.GetType("System.Int16");
      dataColumn10.ColumnName = "use_default_font";
      dataColumn10.ReadOnly = false;
      dataColumn10.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn10);
      DataColumn dataColumn11 = new DataColumn();
      dataColumn11.DataType = Type.GetType("System.Int16");
      dataColumn11.ColumnName = "span_start_base";
      dataColumn11.ReadOnly = false;
      dataColumn11.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn11);
      DataColumn dataColumn12 = new DataColumn();
      dataColumn12.DataType = Type.GetType("System.Int16");
      dataColumn12.ColumnName = "span_end_base";
      dataColumn12.ReadOnly = false;
      dataColumn12.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn12);
      // Twelve border columns follow, one set of type, thickness and colour for each side: left,
      // right, top, bottom.
      DataColumn dataColumn13 = new DataColumn();
      dataColumn13.DataType = Type.GetType("System.Int32");
      dataColumn13.ColumnName = "left_line_type";
      dataColumn13.ReadOnly = false;
      dataColumn13.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn13);
      DataColumn dataColumn14 = new DataColumn();
      dataColumn14.DataType = Type.GetType("System.Int32");
      dataColumn14.ColumnName = "left_line_thickness";
      dataColumn14.ReadOnly = false;
      dataColumn14.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn14);
      DataColumn dataColumn15 = new DataColumn();
      dataColumn15.DataType = Type.GetType("System.Int32");
      dataColumn15.ColumnName = "left_line_color";
      dataColumn15.ReadOnly = false;
      dataColumn15.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn15);
      DataColumn dataColumn16 = new DataColumn();
      dataColumn16.DataType = Type.GetType("System.Int32");
      dataColumn16.ColumnName = "right_line_type";
      dataColumn16.ReadOnly = false;
      dataColumn16.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn16);
      DataColumn dataColumn17 = new DataColumn();
      dataColumn17.DataType = Type.GetType("System.Int32");
      dataColumn17.ColumnName = "right_line_thickness";
      dataColumn17.ReadOnly = false;
      dataColumn17.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn17);
      DataColumn dataColumn18 = new DataColumn();
      dataColumn18.DataType = Type.GetType("System.Int32");
      dataColumn18.ColumnName = "right_line_color";
      dataColumn18.ReadOnly = false;
      dataColumn18.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn18);
      DataColumn dataColumn19 = new DataColumn();
      dataColumn19.DataType = Type.GetType("System.Int32");
      dataColumn19.ColumnName = "top_line_type";
      dataColumn19.ReadOnly = false;
      dataColumn19.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn19);
      DataColumn dataColumn20 = new DataColumn();
      dataColumn20.DataType = Type.GetType("System.Int32");
      dataColumn20.ColumnName = "top_line_thickness";
      dataColumn20.ReadOnly = false;
      dataColumn20.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn20);
      DataColumn dataColumn21 = new DataColumn();
      dataColumn21.DataType = Type.GetType("System.Int32");
      dataColumn21.ColumnName = "top_line_color";
      dataColumn21.ReadOnly = false;
      dataColumn21.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn21);
      DataColumn dataColumn22 = new DataColumn();
      dataColumn22.DataType = Type.GetType("System.Int32");
      dataColumn22.ColumnName = "bottom_line_type";
      dataColumn22.ReadOnly = false;
      dataColumn22.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn22);
      DataColumn dataColumn23 = new DataColumn();
      dataColumn23.DataType = Type.GetType("System.Int32");
      dataColumn23.ColumnName = "bottom_line_thickness";
      dataColumn23.ReadOnly = false;
      dataColumn23.Unique = false;
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn23);
      DataColumn dataColumn24 = new DataColumn();
      dataColumn24.DataType = Type.GetType("System.Int32");
      dataColumn24.ColumnName = "bottom_line_color";
      dataColumn24.ReadOnly = false;
      dataColumn24.Unique = false;
      // Once this last column is added, the flag at offset 96 is set, marking the slot at 100 as
      // holding a built table.
      lyg((bo*)column_header_row_object).Columns.Add(dataColumn24);
      *(int*)((nint)p_row + 96) = 1;
    }

    /// <summary>
    /// Passes the column settings to mjz, mka and ybk with the archive in one fixed sequence. A
    /// constant comes first, then strings, ints, shorts and two COleDateTime values, and finally 11
    /// string-and-int pairs. A null archive does nothing. Any reader must consume the values in the
    /// same order and with the same types, including the fields that appear more than once.
    /// </summary>
    internal static unsafe void oyi(CColumnsObject* p_columns, CArchive* p_ar)
    {
      CColumnsObject* ptr;
      uint num;
      if (p_ar != null)
      {
        // The constant 2 is the first value, ahead of every field.
        mjz(p_ar, 2);
        mka(p_ar, (ATL.aa*)((nint)p_columns + 4));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 12));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 16));
        mjz(p_ar, *(int*)((nint)p_columns + 428));
        mjz(p_ar, *(int*)((nint)p_columns + 432));
        mjz(p_ar, *(int*)((nint)p_columns + 408));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 416));
        mjz(p_ar, *(int*)((nint)p_columns + 420));
        mjz(p_ar, *(int*)((nint)p_columns + 8));
        // ptr is reused here to hold offset 520, which is passed to mka now and again later in the
        // sequence.
        ptr = (CColumnsObject*)((nint)p_columns + 520);
        mka(p_ar, (ATL.aa*)ptr);
        // The shorts at 508 and 510 are passed as ushort. The bit pattern is kept, so -1 arrives
        // as 65535.
        mjz(p_ar, (ushort)(*(short*)((nint)p_columns + 508)));
        mjz(p_ar, (ushort)(*(short*)((nint)p_columns + 510)));
        mjz(p_ar, *(int*)((nint)p_columns + 512));
        mjz(p_ar, *(int*)((nint)p_columns + 516));
        mjz(p_ar, *(int*)((nint)p_columns + 576));
        // Offsets 216, 224 and 220 are interleaved with the string at 636 in this order, not in
        // address order. Only this call order defines the layout.
        mjz(p_ar, *(int*)((nint)p_columns + 216));
        mjz(p_ar, *(int*)((nint)p_columns + 224));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 636));
        mjz(p_ar, *(int*)((nint)p_columns + 220));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 360));
        mjz(p_ar, *(int*)((nint)p_columns + 364));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 372));
        mjz(p_ar, *(int*)((nint)p_columns + 392));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 396));
        mjz(p_ar, *(int*)((nint)p_columns + 400));
        mjz(p_ar, *(int*)((nint)p_columns + 404));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 444));
        // Offsets 432, 428 and 576 were already passed earlier and are passed again here. Each
        // value appears twice in the sequence, so a reader has two slots for it.
        mjz(p_ar, *(int*)((nint)p_columns + 432));
        mjz(p_ar, *(int*)((nint)p_columns + 448));
        mjz(p_ar, *(int*)((nint)p_columns + 452));
        mjz(p_ar, *(int*)((nint)p_columns + 456));
        mjz(p_ar, *(int*)((nint)p_columns + 428));
        mjz(p_ar, *(int*)((nint)p_columns + 480));
        mjz(p_ar, *(int*)((nint)p_columns + 576));
        mjz(p_ar, *(int*)((nint)p_columns + 424));
        mjz(p_ar, *(int*)((nint)p_columns + 436));
        mjz(p_ar, *(int*)((nint)p_columns + 440));
        mjz(p_ar, *(int*)((nint)p_columns + 460));
        // The two COleDateTime values at 484 and 496 are passed by value to ybk. They are the only
        // date fields in the sequence.
        ybk(p_ar, *(ATL.COleDateTime*)((nint)p_columns + 484));
        ybk(p_ar, *(ATL.COleDateTime*)((nint)p_columns + 496));
        // Offsets 508 through 520 appear a second time, with the same ushort conversion and the
        // same string at 520 through ptr.
        mjz(p_ar, (ushort)(*(short*)((nint)p_columns + 508)));
        mjz(p_ar, (ushort)(*(short*)((nint)p_columns + 510)));
        mjz(p_ar, *(int*)((nint)p_columns + 512));
        mjz(p_ar, *(int*)((nint)p_columns + 516));
        mka(p_ar, (ATL.aa*)ptr);
        mjz(p_ar, *(int*)((nint)p_columns + 524));
        mjz(p_ar, *(int*)((nint)p_columns + 528));
        mjz(p_ar, *(int*)((nint)p_columns + 532));
        mjz(p_ar, *(int*)((nint)p_columns + 536));
        mjz(p_ar, *(int*)((nint)p_columns + 540));
        mjz(p_ar, *(int*)((nint)p_columns + 560));
        mjz(p_ar, *(int*)((nint)p_columns + 564));
        mjz(p_ar, *(int*)((nint)p_columns + 568));
        mjz(p_ar, *(int*)((nint)p_columns + 572));
        mjz(p_ar, *(int*)((nint)p_columns + 464));
        mka(p_ar, (ATL.aa*)((nint)p_columns + 468));
        mjz(p_ar, *(int*)((nint)p_columns + 472));
        mjz(p_ar, *(int*)((nint)p_columns + 544));
        mjz(p_ar, *(int*)((nint)p_columns + 548));
        mjz(p_ar, *(int*)((nint)p_columns + 552));
        mjz(p_ar, *(int*)((nint)p_columns + 556));
        // Starts the pair loop: ptr points at the int array at 316 and num counts 11 rounds.
        ptr = (CColumnsObject*)((nint)p_columns + 316);
        num = 11u;
        // The do-while runs the body first and then tests --num > 0, so exactly 11 rounds run.
        // Each round passes the string 88 bytes below ptr, then the int at ptr, then advances 4
        // bytes. Example: round 1 uses offsets 228 and 316, and round 11 uses 268 and 356.
        do
        {
          mka(p_ar, (ATL.aa*)((nint)ptr - 88));
          mjz(p_ar, *(int*)ptr);
          ptr = (CColumnsObject*)((nint)ptr + 4);
        }
        while (--num > 0);
      }
    }

    /// <summary>
    /// Returns the nil result unchanged.
    /// </summary>
    internal static unsafe CRuntimeClass* oyk()
    {
      return nil();
    }

    /// <summary>
    /// Returns the nio result unchanged.
    /// </summary>
    internal static unsafe CRuntimeClass* oym()
    {
      return nio();
    }
}
