/*
 * Works on native objects through raw pointers and fixed byte offsets, reading every field as a
 * 32-bit word. The objects handled are segment-definition lists, segment-item lists, their
 * DataTable row layouts, id-ordered base lists, license-key input and a tree control. The routines
 * that walk a list by hand all read it the same way: the word at offset 4 of the list is the first
 * node, each node's first word links to the next node, and the word at node+8 is the element. The
 * getters, the copy loops and the sorted insert and search helpers all rely on the id at
 * element+8. They also use the list's word at +12 as an upper bound.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Releases the GCHandle whose value nem stored in the object's first word, then zeroes that
    /// word so a later call no longer sees the freed handle value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void nel(SegmentDefinitionObject* pThis)
    {
        IntPtr intPtr = new IntPtr(*(int*)pThis);
        GCHandle handle = (GCHandle)intPtr;
        handle.Free();
        *(int*)pThis = 0;
    }

    /// <summary>
    /// Allocates a GCHandle to null, stores its value in the object's first word and returns the
    /// same pointer. nel is the matching release, which frees the handle and zeroes the word.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static SegmentDefinitionObject* nem(SegmentDefinitionObject* pThis)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(int*)pThis = (int)intPtr.ToPointer();
        return pThis;
    }

    internal unsafe static CRuntimeClass* nen()
    {
        return xst();
    }

    /// <summary>
    /// Returns net()'s result; pThis is not used.
    /// </summary>
    internal unsafe static AFX_MSGMAP* GarvizaGridTabGetMessageMap(CGarvizaGridTab* pThis)
    {
        return net();
    }

    /// <summary>
    /// Ignores its argument and always reports 1.
    /// </summary>
    internal unsafe static int ney(CPropertySheet* pThis)
    {
        return 1;
    }

    /// <summary>
    /// Ignores both arguments and always returns 0.
    /// </summary>
    internal unsafe static int nez(CPropertySheet* pThis, HWND__* hWnd)
    {
        return 0;
    }

    internal unsafe static CRuntimeClass* nfa()
    {
        return nil();
    }

    internal unsafe static void nfe(CAccountTypeObject* pThis)
    {
        lyc((CGarvizaBaseObject*)pThis);
    }

    internal unsafe static CRuntimeClass* nff()
    {
        return nio();
    }

    internal unsafe static CRuntimeClass* nfi()
    {
        return nil();
    }

    internal unsafe static CRuntimeClass* nfn()
    {
        return nio();
    }

    /// <summary>
    /// Walks the list from its first node and returns the +8 value of the first segment whose +220
    /// word is nonzero. Returns 0 when the list is empty or no segment has that word set. nft reads
    /// the same +220 word for a single index.
    /// </summary>
    internal unsafe static int nfp(CSegmentDefinitionObjectList* pThis)
    {
        __POSITION* position = (__POSITION*)*(int*)((nint)pThis + 4);
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = (__POSITION*)*(int*)position;
            CSegmentDefinitionObject* segment = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
            if (*(int*)((nint)segment + 220) != 0)
            {
                return *(int*)((nint)segment + 8);
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the +244 word of the segment at zero-based position iSeg, or 0 on a miss. The +12
    /// guard only rejects indices above that word. An iSeg that passes the guard but matches no
    /// node, such as a negative one, walks every node and ends at 0.
    /// </summary>
    internal unsafe static int nfr(CSegmentDefinitionObjectList* pThis, int iSeg)
    {
        if (iSeg > *(int*)((nint)pThis + 12))
        {
            return 0;
        }

        __POSITION* position;
        int index = 0;
        position = (__POSITION*)*(int*)((nint)pThis + 4);
        if (position != null)
        {
            CSegmentDefinitionObject* segment;
            while (true)
            {
                CObList.CNode* node;
                do
                {
                    node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return 0;
                    }

                    position = (__POSITION*)*(int*)position;
                    segment = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
                    // index counts nodes from 0, so iSeg 0 returns the first segment's value.
                    if (index == iSeg)
                    {
                        return *(int*)((nint)segment + 244);
                    }

                    index++;
                }
                while (position != null);

                break;
            }
        }

        return 0;
    }

    /// <summary>
    /// Works like nfr but returns the +224 word and uses -1 as its miss value. A match also needs
    /// the +216 word to be nonzero. If the indexed segment has it at 0, index moves past iSeg,
    /// nothing later can match, and the result is -1 even though the node exists.
    /// </summary>
    internal unsafe static int nfs(CSegmentDefinitionObjectList* pThis, int iSeg)
    {
        if (iSeg > *(int*)((nint)pThis + 12))
        {
            return -1;
        }

        __POSITION* position;
        int index = 0;
        position = (__POSITION*)*(int*)((nint)pThis + 4);
        if (position != null)
        {
            CSegmentDefinitionObject* segment;
            while (true)
            {
                CObList.CNode* node;
                do
                {
                    node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return -1;
                    }

                    position = (__POSITION*)*(int*)position;
                    segment = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
                    if (index == iSeg && *(int*)((nint)segment + 216) != 0)
                    {
                        return *(int*)((nint)segment + 224);
                    }

                    index++;
                }
                while (position != null);

                break;
            }
        }

        return -1;
    }

    /// <summary>
    /// Same per-index walk, returning the +220 word (the flag nfp tests), or 0 on a miss. A miss
    /// and a stored 0 therefore look the same to callers.
    /// </summary>
    internal unsafe static int nft(CSegmentDefinitionObjectList* pThis, int iSeg)
    {
        if (iSeg > *(int*)((nint)pThis + 12))
        {
            return 0;
        }

        __POSITION* position;
        int index = 0;
        position = (__POSITION*)*(int*)((nint)pThis + 4);
        if (position != null)
        {
            CSegmentDefinitionObject* segment;
            while (true)
            {
                CObList.CNode* node;
                do
                {
                    node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return 0;
                    }

                    position = (__POSITION*)*(int*)position;
                    segment = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
                    if (index == iSeg)
                    {
                        return *(int*)((nint)segment + 220);
                    }

                    index++;
                }
                while (position != null);

                break;
            }
        }

        return 0;
    }

    /// <summary>
    /// Same per-index walk returning the +212 word; a miss and a stored 0 both come back as 0.
    /// </summary>
    internal unsafe static int nfv(CSegmentDefinitionObjectList* pThis, int iSeg)
    {
        if (iSeg > *(int*)((nint)pThis + 12))
        {
            return 0;
        }

        __POSITION* position;
        int index = 0;
        position = (__POSITION*)*(int*)((nint)pThis + 4);
        if (position != null)
        {
            CSegmentDefinitionObject* segment;
            while (true)
            {
                CObList.CNode* node;
                do
                {
                    node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return 0;
                    }

                    position = (__POSITION*)*(int*)position;
                    segment = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
                    if (index == iSeg)
                    {
                        return *(int*)((nint)segment + 212);
                    }

                    index++;
                }
                while (position != null);

                break;
            }
        }

        return 0;
    }

    /// <summary>
    /// Same per-index walk returning the +228 word, with -1 for an index above the guard or one
    /// that matches no node.
    /// </summary>
    internal unsafe static int nfz(CSegmentDefinitionObjectList* pThis, int iSeg)
    {
        if (iSeg > *(int*)((nint)pThis + 12))
        {
            return -1;
        }

        __POSITION* position;
        int index = 0;
        position = (__POSITION*)*(int*)((nint)pThis + 4);
        if (position != null)
        {
            CSegmentDefinitionObject* segment;
            while (true)
            {
                CObList.CNode* node;
                do
                {
                    node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        return -1;
                    }

                    position = (__POSITION*)*(int*)position;
                    segment = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
                    if (index == iSeg)
                    {
                        return *(int*)((nint)segment + 228);
                    }

                    index++;
                }
                while (position != null);

                break;
            }
        }

        return -1;
    }

    /// <summary>
    /// Builds a DataTable named "segments" in the DBStandardDef slot at +100 via lyh and defines
    /// fourteen columns through lyg(table). It then adds one row whose only set value is
    /// segment_id, copied from the object's +8 word. The word at +96 is set to 1 only after the row
    /// is added, so a throw in any earlier step leaves it unchanged.
    /// </summary>
    internal unsafe static void ngb(CSegmentDefinitionObject* pThis)
    {
        DBStandardDef* table = (DBStandardDef*)((nint)pThis + 100);
        lyh(table, new DataTable("segments"));
        DataColumn dataColumn = new DataColumn();
        // Type.GetType on these core type names resolves to the built-in types, for example
        // typeof(int) here.
        dataColumn.DataType = Type.GetType("System.Int32");
        dataColumn.ColumnName = "entity_id";
        dataColumn.ReadOnly = false;
        dataColumn.Unique = false;
        lyg(table).Columns.Add(dataColumn);
        DataColumn dataColumn2 = new DataColumn();
        dataColumn2.DataType = Type.GetType("System.Int32");
        dataColumn2.ColumnName = "segment_id";
        dataColumn2.ReadOnly = false;
        dataColumn2.Unique = false;
        lyg(table).Columns.Add(dataColumn2);
        DataColumn dataColumn3 = new DataColumn();
        dataColumn3.DataType = Type.GetType("System.String");
        dataColumn3.ColumnName = "code";
        dataColumn3.ReadOnly = false;
        dataColumn3.Unique = false;
        lyg(table).Columns.Add(dataColumn3);
        DataColumn dataColumn4 = new DataColumn();
        dataColumn4.DataType = Type.GetType("System.String");
        dataColumn4.ColumnName = "label";
        dataColumn4.ReadOnly = false;
        dataColumn4.Unique = false;
        // DataColumn already allows DBNull by default, so this only makes label's nullability
        // explicit.
        dataColumn4.AllowDBNull = true;
        lyg(table).Columns.Add(dataColumn4);
        DataColumn dataColumn5 = new DataColumn();
        dataColumn5.DataType = Type.GetType("System.Int32");
        dataColumn5.ColumnName = "max_length";
        dataColumn5.ReadOnly = false;
        dataColumn5.Unique = false;
        lyg(table).Columns.Add(dataColumn5);
        DataColumn dataColumn6 = new DataColumn();
        // presum, active, natural_account, variable_length and acct_drill_label are Int16, so
        // values stored in them must fit a 16-bit short.
        dataColumn6.DataType = Type.GetType("System.Int16");
        dataColumn6.ColumnName = "presum";
        dataColumn6.ReadOnly = false;
        dataColumn6.Unique = false;
        lyg(table).Columns.Add(dataColumn6);
        DataColumn dataColumn7 = new DataColumn();
        dataColumn7.DataType = Type.GetType("System.Int16");
        dataColumn7.ColumnName = "active";
        dataColumn7.ReadOnly = false;
        dataColumn7.Unique = false;
        lyg(table).Columns.Add(dataColumn7);
        DataColumn dataColumn8 = new DataColumn();
        dataColumn8.DataType = Type.GetType("System.Int16");
        dataColumn8.ColumnName = "natural_account";
        dataColumn8.ReadOnly = false;
        dataColumn8.Unique = false;
        lyg(table).Columns.Add(dataColumn8);
        DataColumn dataColumn9 = new DataColumn();
        dataColumn9.DataType = Type.GetType("System.String");
        dataColumn9.ColumnName = "default_code";
        dataColumn9.ReadOnly = false;
        dataColumn9.Unique = false;
        lyg(table).Columns.Add(dataColumn9);
        DataColumn dataColumn10 = new DataColumn();
        dataColumn10.DataType = Type.GetType("System.Int16");
        dataColumn10.ColumnName = "variable_length";
        dataColumn10.ReadOnly = false;
        dataColumn10.Unique = false;
        lyg(table).Columns.Add(dataColumn10);
        DataColumn dataColumn11 = new DataColumn();
        dataColumn11.DataType = Type.GetType("System.Int32");
        dataColumn11.ColumnName = "default_summary";
        dataColumn11.ReadOnly = false;
        dataColumn11.Unique = false;
        lyg(table).Columns.Add(dataColumn11);
        DataColumn dataColumn12 = new DataColumn();
        dataColumn12.DataType = Type.GetType("System.Int16");
        dataColumn12.ColumnName = "acct_drill_label";
        dataColumn12.ReadOnly = false;
        dataColumn12.Unique = false;
        lyg(table).Columns.Add(dataColumn12);
        DataColumn dataColumn13 = new DataColumn();
        dataColumn13.DataType = Type.GetType("System.Int32");
        dataColumn13.ColumnName = "default_item";
        dataColumn13.ReadOnly = false;
        dataColumn13.Unique = false;
        lyg(table).Columns.Add(dataColumn13);
        DataColumn dataColumn14 = new DataColumn();
        dataColumn14.DataType = Type.GetType("System.Int32");
        dataColumn14.ColumnName = "status";
        dataColumn14.ReadOnly = false;
        dataColumn14.Unique = false;
        lyg(table).Columns.Add(dataColumn14);
        // NewRow only creates a detached row with this schema; Rows.Add attaches it, and every
        // column other than segment_id stays DBNull.
        DataRow dataRow = lyg(table).NewRow();
        // segment_id comes from the +8 word, the same field the copy loops carry over and the id
        // searches compare.
        dataRow["segment_id"] = *(int*)((nint)pThis + 8);
        lyg(table).Rows.Add(dataRow);
        *(int*)((nint)pThis + 96) = 1;
    }

    /// <summary>
    /// Refills pThis with deep copies of each segment in listToCopy. nfq runs on the destination
    /// first. Each source node then gets a newly allocated object built by nfk, has its fields
    /// copied one by one, and is passed to wzl, so the destination receives copies in source order.
    /// </summary>
    internal unsafe static void ngc(CSegmentDefinitionObjectList* pThis, CSegmentDefinitionObjectList* listToCopy)
    {
        nfq(pThis);
        __POSITION* position = (__POSITION*)*(int*)((nint)listToCopy + 4);
        if (position != null)
        {
            do
            {
                // 252 bytes is the block size used for one segment here; it has to cover the
                // highest offset written below, +248 plus 4 bytes.
                CSegmentDefinitionObject* memory = (CSegmentDefinitionObject*)@new(252u);
                bool constructed = false;
                CSegmentDefinitionObject* copy;
                try
                {
                    if (memory != null)
                    {
                        copy = nfk(memory);
                    }
                    else
                    {
                        copy = null;
                    }

                    // constructed becomes true only after nfk returns, so the finally block acts
                    // only when construction threw.
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        void* object_ = memory;
                        // On that path the raw block is handed with lyq to ___CxxCallUnwindDelDtor
                        // before the exception continues outward.
                        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), object_);
                    }
                }

                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    return;
                }

                // The cursor advances before the copy is filled, so the next iteration already
                // points at the following source node.
                position = (__POSITION*)*(int*)position;
                CSegmentDefinitionObject* source = (CSegmentDefinitionObject*)*(int*)((nint)node + 8);
                *(int*)((nint)copy + 20) = *(int*)((nint)source + 20);
                *(int*)((nint)copy + 28) = *(int*)((nint)source + 28);
                *(int*)((nint)copy + 24) = *(int*)((nint)source + 24);
                *(int*)((nint)copy + 8) = *(int*)((nint)source + 8);
                // The CString fields at +4, +88, +12, +92 and later +232 go through wzd rather
                // than a raw word copy, since copying only the pointer word would bypass CString's
                // reference counting.
                wzd((ATL.CString*)((nint)copy + 4), (ATL.CString*)((nint)source + 4));
                wzd((ATL.CString*)((nint)copy + 88), (ATL.CString*)((nint)source + 88));
                wzd((ATL.CString*)((nint)copy + 12), (ATL.CString*)((nint)source + 12));
                wzd((ATL.CString*)((nint)copy + 92), (ATL.CString*)((nint)source + 92));
                *(int*)((nint)copy + 212) = *(int*)((nint)source + 212);
                *(int*)((nint)copy + 216) = *(int*)((nint)source + 216);
                *(int*)((nint)copy + 220) = *(int*)((nint)source + 220);
                *(int*)((nint)copy + 224) = *(int*)((nint)source + 224);
                *(int*)((nint)copy + 244) = *(int*)((nint)source + 244);
                wzd((ATL.CString*)((nint)copy + 232), (ATL.CString*)((nint)source + 232));
                *(int*)((nint)copy + 248) = *(int*)((nint)source + 248);
                // The copy reaches wzl only after every field listed above has been filled.
                wzl((CObList*)pThis, (CObject*)copy);
            }
            while (position != null);
        }
    }

    internal unsafe static CRuntimeClass* ngd()
    {
        return nil();
    }

    internal unsafe static CRuntimeClass* ngi()
    {
        return nio();
    }

    /// <summary>
    /// Builds the per-segment item table in the slot at +100. Its name is "segment" plus iSegment
    /// padded to two digits, for example 3 gives "segment03" and 12 gives "segment12". It defines
    /// 21 columns, then adds one row with only item_id set from the +8 word. As in ngb, +96 is set
    /// to 1 last.
    /// </summary>
    internal unsafe static void ngn(CSegmentItemObject* pThis, int iSegment)
    {
        string tableName = "segment";
        // Only values below 10 get the leading zero, so a three-digit number is not padded and -1
        // yields "segment0-1".
        if (iSegment < 10)
        {
            tableName += "0";
        }

        tableName += iSegment;
        DBStandardDef* table = (DBStandardDef*)((nint)pThis + 100);
        lyh(table, new DataTable(tableName));
        DataColumn dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.Int32");
        dataColumn.ColumnName = "entity_id";
        dataColumn.ReadOnly = false;
        dataColumn.Unique = false;
        lyg(table).Columns.Add(dataColumn);
        DataColumn dataColumn2 = new DataColumn();
        dataColumn2.DataType = Type.GetType("System.Int32");
        dataColumn2.ColumnName = "item_id";
        dataColumn2.ReadOnly = false;
        dataColumn2.Unique = false;
        lyg(table).Columns.Add(dataColumn2);
        DataColumn dataColumn3 = new DataColumn();
        dataColumn3.DataType = Type.GetType("System.String");
        dataColumn3.ColumnName = "code";
        dataColumn3.ReadOnly = false;
        dataColumn3.Unique = false;
        lyg(table).Columns.Add(dataColumn3);
        DataColumn dataColumn4 = new DataColumn();
        dataColumn4.DataType = Type.GetType("System.String");
        dataColumn4.ColumnName = "label";
        dataColumn4.ReadOnly = false;
        dataColumn4.Unique = false;
        // label, orig_label and alt_label are the text columns given an explicit AllowDBNull.
        dataColumn4.AllowDBNull = true;
        lyg(table).Columns.Add(dataColumn4);
        DataColumn dataColumn5 = new DataColumn();
        dataColumn5.DataType = Type.GetType("System.String");
        dataColumn5.ColumnName = "orig_label";
        dataColumn5.ReadOnly = false;
        dataColumn5.Unique = false;
        dataColumn5.AllowDBNull = true;
        lyg(table).Columns.Add(dataColumn5);
        DataColumn dataColumn6 = new DataColumn();
        dataColumn6.DataType = Type.GetType("System.String");
        dataColumn6.ColumnName = "alt_label";
        dataColumn6.ReadOnly = false;
        dataColumn6.Unique = false;
        dataColumn6.AllowDBNull = true;
        lyg(table).Columns.Add(dataColumn6);
        DataColumn dataColumn7 = new DataColumn();
        dataColumn7.DataType = Type.GetType("System.Int32");
        dataColumn7.ColumnName = "item_type";
        dataColumn7.ReadOnly = false;
        dataColumn7.Unique = false;
        lyg(table).Columns.Add(dataColumn7);
        DataColumn dataColumn8 = new DataColumn();
        dataColumn8.DataType = Type.GetType("System.Int32");
        // attribute0 through attribute9 are ten Int32 columns that differ only by name.
        dataColumn8.ColumnName = "attribute0";
        dataColumn8.ReadOnly = false;
        dataColumn8.Unique = false;
        lyg(table).Columns.Add(dataColumn8);
        DataColumn dataColumn9 = new DataColumn();
        dataColumn9.DataType = Type.GetType("System.Int32");
        dataColumn9.ColumnName = "attribute1";
        dataColumn9.ReadOnly = false;
        dataColumn9.Unique = false;
        lyg(table).Columns.Add(dataColumn9);
        DataColumn dataColumn10 = new DataColumn();
        dataColumn10.DataType = Type.GetType("System.Int32");
        dataColumn10.ColumnName = "attribute2";
        dataColumn10.ReadOnly = false;
        dataColumn10.Unique = false;
        lyg(table).Columns.Add(dataColumn10);
        DataColumn dataColumn11 = new DataColumn();
        dataColumn11.DataType = Type.GetType("System.Int32");
        dataColumn11.ColumnName = "attribute3";
        dataColumn11.ReadOnly = false;
        dataColumn11.Unique = false;
        lyg(table).Columns.Add(dataColumn11);
        DataColumn dataColumn12 = new DataColumn();
        dataColumn12.DataType = Type.GetType("System.Int32");
        dataColumn12.ColumnName = "attribute4";
        dataColumn12.ReadOnly = false;
        dataColumn12.Unique = false;
        lyg(table).Columns.Add(dataColumn12);
        DataColumn dataColumn13 = new DataColumn();
        dataColumn13.DataType = Type.GetType("System.Int32");
        dataColumn13.ColumnName = "attribute5";
        dataColumn13.ReadOnly = false;
        dataColumn13.Unique = false;
        lyg(table).Columns.Add(dataColumn13);
        DataColumn dataColumn14 = new DataColumn();
        dataColumn14.DataType = Type.GetType("System.Int32");
        dataColumn14.ColumnName = "attribute6";
        dataColumn14.ReadOnly = false;
        dataColumn14.Unique = false;
        lyg(table).Columns.Add(dataColumn14);
        DataColumn dataColumn15 = new DataColumn();
        dataColumn15.DataType = Type.GetType("System.Int32");
        dataColumn15.ColumnName = "attribute7";
        dataColumn15.ReadOnly = false;
        dataColumn15.Unique = false;
        lyg(table).Columns.Add(dataColumn15);
        DataColumn dataColumn16 = new DataColumn();
        dataColumn16.DataType = Type.GetType("System.Int32");
        dataColumn16.ColumnName = "attribute8";
        dataColumn16.ReadOnly = false;
        dataColumn16.Unique = false;
        lyg(table).Columns.Add(dataColumn16);
        DataColumn dataColumn17 = new DataColumn();
        dataColumn17.DataType = Type.GetType("System.Int32");
        dataColumn17.ColumnName = "attribute9";
        dataColumn17.ReadOnly = false;
        dataColumn17.Unique = false;
        lyg(table).Columns.Add(dataColumn17);
        DataColumn dataColumn18 = new DataColumn();
        dataColumn18.DataType = Type.GetType("System.Int16");
        dataColumn18.ColumnName = "inactive";
        dataColumn18.ReadOnly = false;
        dataColumn18.Unique = false;
        lyg(table).Columns.Add(dataColumn18);
        DataColumn dataColumn19 = new DataColumn();
        dataColumn19.DataType = Type.GetType("System.Int16");
        dataColumn19.ColumnName = "is_summary";
        dataColumn19.ReadOnly = false;
        dataColumn19.Unique = false;
        lyg(table).Columns.Add(dataColumn19);
        DataColumn dataColumn20 = new DataColumn();
        dataColumn20.DataType = Type.GetType("System.Int32");
        dataColumn20.ColumnName = "status";
        dataColumn20.ReadOnly = false;
        dataColumn20.Unique = false;
        lyg(table).Columns.Add(dataColumn20);
        DataColumn dataColumn21 = new DataColumn();
        dataColumn21.DataType = Type.GetType("System.Int32");
        dataColumn21.ColumnName = "counter";
        dataColumn21.ReadOnly = false;
        dataColumn21.Unique = false;
        lyg(table).Columns.Add(dataColumn21);
        DataRow dataRow = lyg(table).NewRow();
        dataRow["item_id"] = *(int*)((nint)pThis + 8);
        lyg(table).Rows.Add(dataRow);
        *(int*)((nint)pThis + 96) = 1;
    }

    /// <summary>
    /// Same deep-copy loop as ngc, for segment items. ngl runs on the destination first, and each
    /// copy is a 236-byte object built by ngf, sized to reach +232. The copied fields differ:
    /// CStrings at +4, +88, +12, +92, +220 and +224, and ints at +8, +20, +24, +28, +212, +216,
    /// +228 and +232.
    /// </summary>
    internal unsafe static void ngo(CSegmentItemObjectList* pThis, CSegmentItemObjectList* listToCopy)
    {
        ngl(pThis);
        __POSITION* position = (__POSITION*)*(int*)((nint)listToCopy + 4);
        if (position != null)
        {
            do
            {
                CSegmentItemObject* memory = (CSegmentItemObject*)@new(236u);
                bool constructed = false;
                CSegmentItemObject* copy;
                try
                {
                    if (memory != null)
                    {
                        copy = ngf(memory);
                    }
                    else
                    {
                        copy = null;
                    }

                    // As in ngc, the flag lets the finally block run the unwind helper only if ngf
                    // threw.
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        void* object_ = memory;
                        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), object_);
                    }
                }

                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    return;
                }

                position = (__POSITION*)*(int*)position;
                CSegmentItemObject* source = (CSegmentItemObject*)*(int*)((nint)node + 8);
                *(int*)((nint)copy + 20) = *(int*)((nint)source + 20);
                *(int*)((nint)copy + 28) = *(int*)((nint)source + 28);
                *(int*)((nint)copy + 24) = *(int*)((nint)source + 24);
                *(int*)((nint)copy + 8) = *(int*)((nint)source + 8);
                wzd((ATL.CString*)((nint)copy + 4), (ATL.CString*)((nint)source + 4));
                wzd((ATL.CString*)((nint)copy + 88), (ATL.CString*)((nint)source + 88));
                wzd((ATL.CString*)((nint)copy + 12), (ATL.CString*)((nint)source + 12));
                wzd((ATL.CString*)((nint)copy + 92), (ATL.CString*)((nint)source + 92));
                *(int*)((nint)copy + 212) = *(int*)((nint)source + 212);
                *(int*)((nint)copy + 216) = *(int*)((nint)source + 216);
                *(int*)((nint)copy + 232) = *(int*)((nint)source + 232);
                wzd((ATL.CString*)((nint)copy + 220), (ATL.CString*)((nint)source + 220));
                wzd((ATL.CString*)((nint)copy + 224), (ATL.CString*)((nint)source + 224));
                *(int*)((nint)copy + 228) = *(int*)((nint)source + 228);
                wzl((CObList*)pThis, (CObject*)copy);
            }
            while (position != null);
        }
    }

    internal unsafe static CRuntimeClass* ngq()
    {
        return xtr();
    }

    internal unsafe static void ngv(CGenNewKey* pThis, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* ngw(CGenNewKey* pThis)
    {
        return ngx();
    }

    internal unsafe static void nha(CGenNewKey* pThis)
    {
        nhr((CLicenseKey*)((nint)pThis + 5180));
    }

    /// <summary>
    /// Runs nhd on the object and returns the same pointer it received.
    /// </summary>
    internal unsafe static LanguageManager* nhc(LanguageManager* pThis)
    {
        nhd(pThis);
        return pThis;
    }

    internal unsafe static void nhl(CEditLicenseKey* pThis)
    {
        xnt((CEdit*)pThis);
    }

    internal unsafe static AFX_MSGMAP* nho(CEditLicenseKey* pThis)
    {
        return nhp();
    }

    /// <summary>
    /// Decides whether ch is accepted, based on the key type word at +12. Digits always pass, type
    /// 2 also accepts letters, and type 1 also accepts hex digits. For example 'G' passes with type
    /// 2 but not with type 1, while '7' passes with any type.
    /// </summary>
    internal unsafe static int nhu(CLicenseKey* pThis, int ch)
    {
        int keyType = *(int*)((nint)pThis + 12);
        // The casts keep only the low 16 bits of ch, so 0x10041 is tested as 'A'.
        if (keyType == 2 && iswalpha((ushort)ch) != 0 || keyType == 1 && iswxdigit((ushort)ch) != 0)
        {
            return 1;
        }

        return iswdigit((ushort)ch) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Opens the clipboard with no owner window and fetches data of format 13. It locks that global
    /// block and lets nhw process it as a wide-char string, returning nhw's result. The result is 0
    /// when the clipboard cannot be opened or holds nothing in that format.
    /// </summary>
    internal unsafe static int nhv(CLicenseKey* pThis)
    {
        int result = 0;
        if (OpenClipboard(null) != 0)
        {
            void* hglb = GetClipboardData(13u);
            if (hglb != null)
            {
                char* text = (char*)GlobalLock(hglb);
                result = nhw(pThis, text);
                // Once nhw returns, the block is unlocked and then the clipboard is closed, so
                // other programs can open it again.
                GlobalUnlock(hglb);
            }

            CloseClipboard();
        }

        return result;
    }

    internal unsafe static CRuntimeClass* nhy()
    {
        return xtr();
    }

    internal unsafe static AFX_MSGMAP* GarvizaBaseDialogGetMessageMap(CGarvizaBaseDialog* pThis)
    {
        return nif();
    }

    /// <summary>
    /// Stores iHelpID in the +5180 word.
    /// </summary>
    internal unsafe static void nih(CGarvizaBaseDialog* pThis, int iHelpID)
    {
        *(int*)((nint)pThis + 5180) = iHelpID;
    }

    /// <summary>
    /// Calls xto, then xtn with 1, 0 and null, and always returns 1.
    /// </summary>
    internal unsafe static int nij(CGarvizaBaseDialog* pThis)
    {
        xto((CBCGPDialog*)pThis);
        xtn((CBCGPDialog*)pThis, 1, 0, null);
        return 1;
    }

    internal unsafe static CRuntimeClass* nik()
    {
        return xgq();
    }

    internal unsafe static CRuntimeClass* nin()
    {
        return xgp();
    }

    /// <summary>
    /// Inserts item into a list kept in ascending order of the id at element+8. It walks from the
    /// first node and, at the first element whose id is greater than or equal to item's, passes
    /// that node's position to xtv. If no element qualifies, or the list is empty, item goes to
    /// wzl; a null item is ignored. With ids 2, 5, 9, inserting 5 stops at the existing 5, while
    /// inserting 10 reaches wzl.
    /// </summary>
    internal unsafe static void nit(CGarvizaBaseList* pThis, CGarvizaBaseObject* item)
    {
        if (item != null)
        {
            __POSITION* position = (__POSITION*)*(int*)((nint)pThis + 4);
            __POSITION* insertPosition = position;
            if (position != null)
            {
                while (true)
                {
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        break;
                    }

                    insertPosition = position;
                    position = (__POSITION*)*(int*)position;
                    CGarvizaBaseObject* current = (CGarvizaBaseObject*)*(int*)((nint)node + 8);
                    // Null elements are skipped rather than compared, so they never decide the
                    // insert position.
                    if (current != null && *(int*)((nint)current + 8) >= *(int*)((nint)item + 8))
                    {
                        xtv((CObList*)pThis, insertPosition, (CObject*)item);
                        return;
                    }

                    if (position == null)
                    {
                        wzl((CObList*)pThis, (CObject*)item);
                        return;
                    }
                }

                AfxThrowInvalidArgException();
                return;
            }

            wzl((CObList*)pThis, (CObject*)item);
        }
    }

    /// <summary>
    /// First records item's id as the new minimum at +28 or maximum at +32 when it extends either
    /// bound. Then it binary-searches 1-based positions 1 through the +12 word, fetching each with
    /// xol(middle - 1). An equal id, or a null position or element, returns without adding item, so
    /// duplicates are dropped, though the bound update has already run.
    /// </summary>
    internal unsafe static void niv(CGarvizaBaseList* pThis, CGarvizaBaseObject* item)
    {
        if (item != null)
        {
            int id = *(int*)((nint)item + 8);
            if (id < *(int*)((nint)pThis + 28))
            {
                *(int*)((nint)pThis + 28) = id;
            }

            if (id > *(int*)((nint)pThis + 32))
            {
                *(int*)((nint)pThis + 32) = id;
            }

            // Trace with ids 2, 5, 9 and a +12 word of 3: inserting 6 probes 5 (low becomes 3),
            // then 9 (high becomes 2), ending with low 3 and high 2.
            int low = 1;
            int high = *(int*)((nint)pThis + 12);
            if (high >= 1)
            {
                int middle;
                do
                {
                    middle = (high + low) / 2;
                    __POSITION* found = xol((CObList*)pThis, middle - 1);
                    if (found == null)
                    {
                        return;
                    }

                    CGarvizaBaseObject* current = (CGarvizaBaseObject*)*(int*)((nint)found + 8);
                    if (current == null)
                    {
                        return;
                    }

                    int currentId = *(int*)((nint)current + 8);
                    if (id == currentId)
                    {
                        return;
                    }

                    if (id > currentId)
                    {
                        low = middle + 1;
                    }
                    else
                    {
                        high = middle - 1;
                    }
                }
                while (high >= low);
            }

            // If low is past the end (inserting 10 ends with low 4), item goes to wzl. If high is
            // 0 (inserting 1), it goes to xgo. Otherwise xpq gets the position of 1-based element
            // high, which in the 6 example is the node holding 5. An empty list skips the loop
            // with low 1 > 0 and reaches wzl.
            if (low > *(int*)((nint)pThis + 12))
            {
                wzl((CObList*)pThis, (CObject*)item);
            }
            else if (high == 0)
            {
                xgo((CObList*)pThis, (CObject*)item);
            }
            else
            {
                __POSITION* position = xol((CObList*)pThis, high - 1);
                if (position != null)
                {
                    xpq((CObList*)pThis, position, (CObject*)item);
                }
            }
        }
    }

    /// <summary>
    /// Linear search for the first element whose +8 id equals iID, returning it or null; unlike niz
    /// it does not need the list to be sorted.
    /// </summary>
    internal unsafe static CGarvizaBaseObject* nix(CGarvizaBaseList* pThis, int iID)
    {
        __POSITION* position = (__POSITION*)*(int*)((nint)pThis + 4);
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = (__POSITION*)*(int*)position;
            CGarvizaBaseObject* current = (CGarvizaBaseObject*)*(int*)((nint)node + 8);
            if (*(int*)((nint)current + 8) == iID)
            {
                return current;
            }
        }

        return null;
    }

    /// <summary>
    /// Binary search for iID over ascending ids, probing through xol with 0-based indices from 0 up
    /// to the +12 word, and returning the matching node's position. A null position or null element
    /// from any probe ends the search with null. For ids 2, 5, 9 and a +12 word of 3, searching 9
    /// probes index 1 (5), then index 2, and returns that node.
    /// </summary>
    internal unsafe static __POSITION* niz(CGarvizaBaseList* pThis, int iID)
    {
        int low = 0;
        int high = *(int*)((nint)pThis + 12);
        if (low <= high)
        {
            do
            {
                int middle = (high + low) / 2;
                __POSITION* position = xol((CObList*)pThis, middle);
                if (position == null)
                {
                    return null;
                }

                // The element is read at +8 of the returned position, matching the node layout the
                // hand-written walks use.
                CGarvizaBaseObject* current = (CGarvizaBaseObject*)*(int*)((nint)position + 8);
                if (current == null)
                {
                    return null;
                }

                int currentId = *(int*)((nint)current + 8);
                if (iID == currentId)
                {
                    return position;
                }

                if (iID > currentId)
                {
                    low = middle + 1;
                }
                else
                {
                    high = middle - 1;
                }
            }
            while (low <= high);
        }

        return null;
    }

    /// <summary>
    /// Maps three flag words to a code. If +28 is set, the result is 3 when +24 is clear and 0
    /// otherwise. Else, if +20 is set, it is 2 when +24 is clear and 1 otherwise. Else it is 1 when
    /// +24 is set and 0 when not. For example +28 = 0, +20 = 5, +24 = 0 yields 2.
    /// </summary>
    internal unsafe static int njc(CGarvizaBaseObject* pThis)
    {
        if (*(int*)((nint)pThis + 28) != 0)
        {
            return (*(int*)((nint)pThis + 24) == 0) ? 3 : 0;
        }

        if (*(int*)((nint)pThis + 20) != 0)
        {
            return (*(int*)((nint)pThis + 24) == 0) ? 2 : 1;
        }

        return *(int*)((nint)pThis + 24) == 0 ? 0 : 1;
    }

    /// <summary>
    /// Same setup as nem for a DBStandardDef: allocates a GCHandle to null, stores it in the first
    /// word and returns pThis.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static DBStandardDef* njd(DBStandardDef* pThis)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(int*)pThis = (int)intPtr.ToPointer();
        return pThis;
    }

    /// <summary>
    /// Compares two 16-byte GUIDs byte by byte, returning 1 only when all sixteen bytes match and 0
    /// at the first difference in either direction. current walks rguid2 while offset, the distance
    /// between the two pointers, reads the matching byte of rguid1.
    /// </summary>
    internal unsafe static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        uint remaining = 16u;
        _GUID* current = rguid2;
        byte left = *(byte*)rguid1;
        byte right = *(byte*)rguid2;
        if ((uint)left >= (uint)right)
        {
            // offset is held as an int, so the distance between the two pointers must fit in 32
            // bits.
            int offset = (int)((nint)rguid1 - (nint)rguid2);
            do
            {
                // A larger left byte returns 0 here; a smaller one ends the loop through its
                // condition and also returns 0.
                if ((uint)left > (uint)right)
                {
                    return 0;
                }

                // remaining starts at 16 and drops by one per equal pair, so seeing 1 here means
                // the sixteenth pair was also equal.
                if (remaining == 1)
                {
                    return 1;
                }

                remaining--;
                current = (_GUID*)((nint)current + 1);
                left = *(byte*)(offset + (nint)current);
                right = *(byte*)current;
            }
            while ((uint)left >= (uint)right);
        }

        return 0;
    }

    internal unsafe static AFX_MSGMAP* SplashScreenGetMessageMap(CSplashScreen* pThis)
    {
        return nkc();
    }

    /// <summary>
    /// Returns -1 when xad reports -1. Otherwise it calls xuc with 0 and, when bjg is nonzero,
    /// starts timer id 1 with bjg as the interval in milliseconds on the window whose handle is at
    /// +32. When bjg is 0, no timer is set.
    /// </summary>
    internal unsafe static int SplashScreenOnCreate(CSplashScreen* pThis, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (xad((CWnd*)pThis) == -1)
        {
            return -1;
        }

        xuc((CWnd*)pThis, 0);
        if (bjg != 0)
        {
            SetTimer((HWND__*)*(int*)((nint)pThis + 32), 1u, (uint)bjg, null);
        }

        return 0;
    }

    /// <summary>
    /// Calls nkf for any event id; nIDEvent is not checked.
    /// </summary>
    internal unsafe static void nkk(CSplashScreen* pThis, uint nIDEvent)
    {
        nkf();
    }

    internal unsafe static AFX_MSGMAP* TreeCtrlExGetMessageMap(CTreeCtrlEx* pThis)
    {
        return nkq();
    }

    internal unsafe static CRuntimeClass* nkr()
    {
        return xuu();
    }

    /// <summary>
    /// If the +704 flag is set, passes the item stored at +716, with the same flags and point, to
    /// nkw and clears the flag. The +716 item is cleared in every case before xad is called.
    /// </summary>
    internal unsafe static void nku(CTreeCtrlEx* pThis, uint nFlags, CPoint point)
    {
        if (*(int*)((nint)pThis + 704) != 0)
        {
            nkw(pThis, (_TREEITEM*)*(int*)((nint)pThis + 716), nFlags, point);
            *(int*)((nint)pThis + 704) = 0;
        }

        *(int*)((nint)pThis + 716) = 0;
        xad((CWnd*)pThis);
    }

    /// <summary>
    /// Counts items by starting from the result of message 4362 with flag 0, then repeating it with
    /// flag 6 from each item until null comes back. Only items whose xur value for mask 2 has bit 2
    /// set are counted.
    /// </summary>
    internal unsafe static uint nla(CTreeCtrlEx* pThis)
    {
        uint count = 0u;
        HWND__* hWnd = (HWND__*)*(int*)((nint)pThis + 32);
        _TREEITEM* item = (_TREEITEM*)SendMessageW(hWnd, 4362u, 0u, 0);
        if (item != null)
        {
            do
            {
                if ((xur((CTreeCtrl*)pThis, item, 2u) & 2u) != 0)
                {
                    count++;
                }

                // The previous item handle is passed as lParam narrowed to int, which relies on
                // 32-bit handles like the rest of this code.
                item = (_TREEITEM*)SendMessageW(hWnd, 4362u, 6u, (int)item);
            }
            while (item != null);
        }

        return count;
    }

    /// <summary>
    /// Counts the items that message 4362 yields for hParent with flag 4, then with flag 1 from
    /// each item in turn. It makes no recursive call, unlike nlc, which uses the same walk.
    /// </summary>
    internal unsafe static int nlb(CTreeCtrlEx* pThis, _TREEITEM* hParent)
    {
        int count = 0;
        HWND__* hWnd = (HWND__*)*(int*)((nint)pThis + 32);
        _TREEITEM* item = (_TREEITEM*)SendMessageW(hWnd, 4362u, 4u, (int)hParent);
        if (item != null)
        {
            do
            {
                count++;
                item = (_TREEITEM*)SendMessageW(hWnd, 4362u, 1u, (int)item);
            }
            while (item != null);
        }

        return count;
    }

    /// <summary>
    /// Sends message 4354 for hItem with 2 when bExpand is nonzero and 1 otherwise. It then applies
    /// itself to each item reached by the flag-4-then-flag-1 walk, so recursion depth follows the
    /// tree depth. A null hItem does nothing.
    /// </summary>
    internal unsafe static void nlc(CTreeCtrlEx* pThis, _TREEITEM* hItem, int bExpand)
    {
        if (hItem != null)
        {
            int* windowHandle;
            if (bExpand != 0)
            {
                windowHandle = (int*)((nint)pThis + 32);
                SendMessageW((HWND__*)*windowHandle, 4354u, 2u, (int)hItem);
            }
            else
            {
                windowHandle = (int*)((nint)pThis + 32);
                SendMessageW((HWND__*)*windowHandle, 4354u, 1u, (int)hItem);
            }

            // The walk below hItem starts only after the message for hItem itself has been sent.
            _TREEITEM* child = (_TREEITEM*)SendMessageW((HWND__*)*windowHandle, 4362u, 4u, (int)hItem);
            if (child != null)
            {
                do
                {
                    nlc(pThis, child, bExpand);
                    child = (_TREEITEM*)SendMessageW((HWND__*)*windowHandle, 4362u, 1u, (int)child);
                }
                while (child != null);
            }
        }
    }
}
