/*
 * Provides the message and command handlers for a masked edit, a password edit, a document, a
 * splitter, a preview frame, grid views for reports, readers that turn query records into object
 * lists, and a report tree bar. The factory functions share one pattern: they allocate a
 * fixed-size block, run a constructor on it, and pass the block to ___CxxCallUnwindDelDtor with
 * lyq if that constructor throws. The list walks follow MFC CObList nodes: the first word of a
 * node points to the next node, and the stored object sits at offset 8. The record readers move a
 * cursor with MoveFirst, IsEOF and MoveNext, build one object per record and append it to the
 * target list. The report view works out each grid item's color and alignment from view, report,
 * column and line settings, and the word at offset 1428 decides whether the line level or the
 * column level takes precedence.
 */
using System;
using ATL;

internal partial class Module1
{
    /// <summary>
    /// Does its work only when the guard word at offset 3616 and the word at 3612 are both zero.
    /// The guard is set to 1 for that work and cleared on every return path inside it. A nested
    /// call made while vkd, wyx or SetWindowTextW are running therefore finds the guard set and
    /// goes straight to xad.
    /// </summary>
    internal unsafe static int vkf(CGarvizaMaskEdit* self, uint message, int lParam)
    {
      if (*(int*) ((IntPtr) self + 3616) == 0 && *(int*) ((IntPtr) self + 3612) == 0)
      {
        *(int*) ((IntPtr) self + 3616) = 1;
        // promptFlag is the inverse of the word at offset 3600: it is 1 when that word is 0 and 0
        // otherwise, and it is passed to vkd.
        int promptFlag = *(int*) ((IntPtr) self + 3600) == 0 ? 1 : 0;
        // A zero result from vkd clears the guard and returns 0, so xad is not reached on that
        // path.
        if (Module1.vkd(self, lParam, promptFlag) != 0)
        {
          CGarvizaMaskEdit* mask = (CGarvizaMaskEdit*) ((IntPtr) self + 3576);
          // When wyx accepts lParam for the object at offset 3576, the window text (handle at
          // offset 32) is replaced with wze's text for that same object, and SetWindowTextW's
          // result is returned. Otherwise xad's result is returned.
          if (Module1.wyx((aa*) mask, lParam) != 0)
          {
            int textResult = Module1.SetWindowTextW(*(int*) ((IntPtr) self + 32), Module1.wze((be*) mask));
            *(int*) ((IntPtr) self + 3616) = 0;
            return textResult;
          }
          int defaultResult = Module1.xad((CWnd*) self);
          *(int*) ((IntPtr) self + 3616) = 0;
          return defaultResult;
        }
        *(int*) ((IntPtr) self + 3616) = 0;
        return 0;
      }
      // Runs when the guard is already set or the word at 3612 is nonzero; only xad is called
      // then.
      return Module1.xad((CWnd*) self);
    }
    
    /// <summary>
    /// Returns -1 as soon as the base yqh create fails, so no text is pushed to a window that
    /// failed to create. On success, xfh receives wze's text for the object at offset 3576, and the
    /// method returns 0.
    /// </summary>
    internal unsafe static int GarvizaMaskEditOnCreate(CGarvizaMaskEdit* self, tagCREATESTRUCTW* lpCreateStruct)
    {
      if (Module1.yqh((CBCGPEdit*) self, lpCreateStruct) == -1)
        return -1;
      Module1.xfh((CWnd*) self, Module1.wze((be*) ((IntPtr) self + 3576)));
      return 0;
    }
    
    /// <summary>
    /// Finds a run of character code 95 in the buffer at offset 3584 next to nStartPos and writes
    /// its bounds to nBegin and nEnd, with nEnd exclusive. The pair nBegin = -1, nEnd = 0 means no
    /// run was found. When wyy is true for that buffer, the range 0 to the length of the object at
    /// offset 3576 is returned instead.
    /// </summary>
    internal unsafe static void vkq(CGarvizaMaskEdit* self, int* nBegin, int* nEnd, int nStartPos, int bForward)
    {
      if (!Module1.wyy((be*) ((IntPtr) self + 3584)))
      {
        if (bForward != 0)
        {
          int position = nStartPos;
          // The forward search first steps back over any 95 codes just before nStartPos. The loop
          // stops on the first index whose own code is not 95. For example, buffer "AB___" with
          // nStartPos 4 moves position from 4 down to 1.
          if (nStartPos > 0 && Module1.xac((be*) ((IntPtr) self + 3584), nStartPos - 1) == 95)
          {
            do
            {
              --position;
            }
            while (position > 0 && Module1.xac((be*) ((IntPtr) self + 3584), position) == 95);
          }
          // A position equal to the buffer length means nothing lies after it, so the result is
          // "no run".
          if (position == Module1.wzh((be*) ((IntPtr) self + 3584)))
          {
            *nBegin = -1;
            *nEnd = 0;
          }
          else
          {
            // When position does not hold a 95 code, wyc is asked for the next 95 code starting at
            // position. A result of -1 from wyc means no run remains.
            if (Module1.xac((be*) ((IntPtr) self + 3584), position) != 95)
              position = Module1.wyc((aa*) ((IntPtr) self + 3584), (ushort) 95, position);
            if (position == -1)
            {
              *nBegin = -1;
              *nEnd = 0;
            }
            else
            {
              *nBegin = position;
              // nEnd is advanced past the run and stops at the buffer length. For a run at indexes
              // 2 to 4 in a buffer of length 5, nBegin is 2 and nEnd is 5.
              if (position < Module1.wzh((be*) ((IntPtr) self + 3584)))
              {
                while (Module1.xac((be*) ((IntPtr) self + 3584), position) == 95)
                {
                  ++position;
                  if (position >= Module1.wzh((be*) ((IntPtr) self + 3584)))
                    break;
                }
              }
              *nEnd = position;
            }
          }
        }
        else
        {
          // The backward search first skips forward over any 95 codes at nStartPos, bounded by the
          // length of the object at offset 3576. It then looks for a run that ends before that
          // point.
          int position = nStartPos;
          if (nStartPos < Module1.wzh((be*) ((IntPtr) self + 3576)))
          {
            while (Module1.xac((be*) ((IntPtr) self + 3584), position) == 95)
            {
              ++position;
              if (position >= Module1.wzh((be*) ((IntPtr) self + 3576)))
                break;
            }
          }
          // Position 0 means nothing lies before the start, so the result is "no run".
          if (position == 0)
          {
            *nBegin = -1;
            *nEnd = 0;
          }
          else
          {
            // Steps back over codes that are not 95 until the code just before position is 95 or
            // position reaches 0. Reaching 0 means there is no earlier run.
            int previous = position - 1;
            if (Module1.xac((be*) ((IntPtr) self + 3584), previous) != 95)
            {
              do
              {
                position = previous;
                if (position <= 0)
                  break;
                previous = position - 1;
              }
              while (Module1.xac((be*) ((IntPtr) self + 3584), previous) != 95);
            }
            if (position == 0)
            {
              *nBegin = -1;
              *nEnd = 0;
            }
            else
            {
              *nEnd = position;
              // nEnd keeps the exclusive end, and position moves back to the run's first index.
              // For buffer "__AB" (length 4) searched back from 4, position stops at 2, so nEnd is
              // 2 and nBegin is 0.
              do
              {
                --position;
              }
              while (position > 0 && Module1.xac((be*) ((IntPtr) self + 3584), position - 1) == 95);
              *nBegin = position;
            }
          }
        }
      }
      else
      {
        *nBegin = 0;
        *nEnd = Module1.wzh((be*) ((IntPtr) self + 3576));
      }
    }
    
    internal unsafe static AFX_MSGMAP* GarvizaPasswordEditGetMessageMap(CGarvizaPasswordEdit* self)
    {
      return Module1.vky();
    }
    
    internal unsafe static void vkz(CGarvizaPasswordEdit* self, uint nHitTest, CPoint point)
    {
      Module1.xpn((CBCGPEdit*) self, nHitTest, point);
    }
    
    internal unsafe static void vla(CGarvizaPasswordEdit* self, uint nFlags, CPoint point)
    {
      Module1.xpm((CBCGPEdit*) self, nFlags, point);
    }
    
    /// <summary>
    /// Sends message 214 with nChar to the window handle at offset 32 and splits the 32-bit reply
    /// into two signed 16-bit halves. The low half goes to result's first int and the high half to
    /// its second. For example, the reply 0x00140032 gives 50 and 20. The method returns the
    /// caller's buffer.
    /// </summary>
    internal unsafe static CPoint* vld(CEdit* self, CPoint* result, uint nChar)
    {
      int position = Module1.SendMessageW(*(int*) ((IntPtr) self + 32), 214U, nChar, 0);
      *(int*) result = (short) position;
      *(int*) ((IntPtr) result + 4) = (short) (position >> 16);
      return result;
    }
    
    internal unsafe static CObject* vle()
    {
      // Allocates 272 bytes and runs vlp on them. A null allocation yields null without calling
      // vlp.
      CGarvizaDoc* memory = (CGarvizaDoc*) Module1.@new(272U);
      bool constructed = false;
      CGarvizaDoc* document;
      try
      {
        if (memory != null)
          document = Module1.vlp(memory);
        else
          document = null;
        constructed = true;
      }
      finally
      {
        // constructed is still false only when vlp threw. In that case the raw block is passed to
        // ___CxxCallUnwindDelDtor with lyq before the exception propagates.
        if (!constructed)
          Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
      }
      return (CObject*) document;
    }
    
    internal unsafe static CRuntimeClass* vlf()
    {
      return Module1.xyd();
    }
    
    internal unsafe static AFX_MSGMAP* GarvizaDocGetMessageMap(CGarvizaDoc* self)
    {
      return Module1.vlj();
    }
    
    /// <summary>
    /// Replaces the ID at offset 220 only when it equals iOldID. For example, a stored 5 with
    /// arguments (7, 5) becomes 7, but with (7, 6) it stays 5.
    /// </summary>
    internal unsafe static void vlt(CGarvizaDoc* self, int iNewID, int iOldID)
    {
      if (*(int*) ((IntPtr) self + 220) != iOldID)
        return;
      *(int*) ((IntPtr) self + 220) = iNewID;
    }
    
    /// <summary>
    /// Nothing is read or written in either archive direction.
    /// </summary>
    internal unsafe static void SerializeGarvizaDoc(CGarvizaDoc* self, CArchive* ar)
    {
    }
    
    /// <summary>
    /// Always stores pGrid at offset 232, but calls ybo only when the previously stored value was
    /// zero. The first store therefore triggers ybo. A null store followed by any later store
    /// triggers it again.
    /// </summary>
    internal unsafe static void vlw(CGarvizaDoc* self, CGarvizaGridWrapper* pGrid)
    {
      int firstGrid = *(int*) ((IntPtr) self + 232) == 0 ? 1 : 0;
      *(int*) ((IntPtr) self + 232) = (int) pGrid;
      if (firstGrid == 0)
        return;
      Module1.ybo((CDocument*) self, 0, 1, 0);
    }
    
    /// <summary>
    /// Returns 0 without consulting the base yqo whenever the word at offset 296 is nonzero.
    /// </summary>
    internal unsafe static int vmh(CGarvizaSplitterWnd* self, CPoint pt)
    {
      if (*(int*) ((IntPtr) self + 296) != 0)
        return 0;
      return Module1.yqo((CSplitterWnd*) self, pt);
    }
    
    internal unsafe static CObject* vmi()
    {
      // Uses the same allocate-then-construct pattern as vle, with 2272 bytes and vmm.
      CGarvizaPreviewFrame* memory = (CGarvizaPreviewFrame*) Module1.@new(2272U);
      bool constructed = false;
      CGarvizaPreviewFrame* frame;
      try
      {
        if (memory != null)
          frame = Module1.vmm(memory);
        else
          frame = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
      }
      return (CObject*) frame;
    }
    
    internal unsafe static CRuntimeClass* vmj()
    {
      return Module1.ope();
    }
    
    internal unsafe static AFX_MSGMAP* GarvizaPreviewFrameGetMessageMap(CGarvizaPreviewFrame* self)
    {
      return Module1.vmr();
    }
    
    /// <summary>
    /// bAllow is stored at offset 2268 before any test. vmt(self, 1, 0) follows only when bAllow is
    /// 0 and the word at offset 1944 is also 0.
    /// </summary>
    internal unsafe static void vms(CGarvizaPreviewFrame* self, int bAllow)
    {
      *(int*) ((IntPtr) self + 2268) = bAllow;
      if (bAllow != 0 || *(int*) ((IntPtr) self + 1944) != 0)
        return;
      Module1.vmt(self, 1, 0);
    }
    
    internal unsafe static CView* vmu(CGarvizaPreviewFrame* self)
    {
      // Returns the pane at row 0, column 0 of the CSplitterWnd embedded at offset 1952.
      return (CView*) Module1.ybs((CSplitterWnd*) ((IntPtr) self + 1952), 0, 0);
    }
    
    internal unsafe static CView* vmv(CGarvizaPreviewFrame* self)
    {
      CSplitterWnd* splitter = (CSplitterWnd*) ((IntPtr) self + 1952);
      // The same pane is passed to ybr with 1, and it is then fetched again from the splitter for
      // the return value.
      Module1.ybr((CFrameWnd*) self, (CView*) Module1.ybs(splitter, 0, 0), 1);
      return (CView*) Module1.ybs(splitter, 0, 0);
    }
    
    internal unsafe static void vmz(CGarvizaView* self)
    {
    }
    
    internal unsafe static int vna(CGarvizaView* self)
    {
      return 1;
    }
    
    internal unsafe static CObject* vnb()
    {
      // Uses the same allocate-then-construct pattern as vle, with 296 bytes and vnh.
      CGarvizaView* memory = (CGarvizaView*) Module1.@new(296U);
      bool constructed = false;
      CGarvizaView* view;
      try
      {
        if (memory != null)
          view = Module1.vnh(memory);
        else
          view = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
      }
      return (CObject*) view;
    }
    
    internal unsafe static CRuntimeClass* vnc()
    {
      return Module1.yqz();
    }
    
    internal unsafe static AFX_MSGMAP* GarvizaViewGetMessageMap(CGarvizaView* self)
    {
      return Module1.vng();
    }
    
    internal unsafe static int vnk(CGarvizaView* self, tagCREATESTRUCTW* cs)
    {
      return Module1.xrj((CView*) self, cs);
    }
    
    internal unsafe static void vnm(CGarvizaView* self, CDC* pDC)
    {
    }
    
    internal unsafe static void vnn(CGarvizaView* self)
    {
      Module1.BCGPPrintPreview((CView*) self, (CPreviewView*) null);
    }
    
    internal unsafe static int vnq(CGarvizaView* self, CPrintInfo* pInfo)
    {
      return Module1.xzm((CView*) self, pInfo);
    }
    
    internal unsafe static void vns(CGarvizaView* self, CDC* pDC, CPrintInfo* pInfo)
    {
      Module1.yqu((CView*) self, pDC, pInfo);
    }
    
    internal unsafe static void vnt(CGarvizaView* self, CDC* pDC, CPrintInfo* pInfo)
    {
    }
    
    internal unsafe static void vnu(CGarvizaView* self, CDC* pDC, CPrintInfo* pInfo)
    {
      // yqt runs on the CUIntArray at offset 256 with 0 and -1 before the grid view's yqs call.
      Module1.yqt((CUIntArray*) ((IntPtr) self + 256), 0, -1);
      Module1.yqs((CBCGPGridView*) self, pDC, pInfo);
    }
    
    internal unsafe static void vnv(CGarvizaView* self, CDC* pDC, CPrintInfo* pInfo)
    {
    }
    
    internal unsafe static void voi(CBatchDataList* self)
    {
      Module1.xgh((CObList*) self);
    }
    
    internal unsafe static void vos(CGarvizaView* self, int iHelpID)
    {
      *(int*) ((IntPtr) self + 276) = iHelpID;
    }
    
    internal unsafe static void vpm(CGarvizaView* self, int bActivate, CView* pActiveView, CView* pDeactiveView)
    {
      Module1.xvg((CView*) self, bActivate, pActiveView, pDeactiveView);
    }
    
    internal unsafe static uint vpn(CGarvizaView* self)
    {
      CGarvizaDoc* document = (CGarvizaDoc*) *(int*) ((IntPtr) self + 128);
      if (document == null)
        return 0;
      // Switches on the document ID at offset 220 plus 17. IDs -17, -16 and -15 give 9; -7 and -2
      // give 6; -6 gives 7. IDs -14 and -3, every other ID, and a missing document at offset 128
      // give 0.
      switch (*(int*) ((IntPtr) document + 220) + 17)
      {
        case 0:
        case 1:
        case 2:
          return 9;
        case 3:
        case 14:
          return 0;
        case 10:
        case 15:
          return 6;
        case 11:
          return 7;
      }
      return 0;
    }
    
    internal unsafe static void vpo(CGarvizaView* self)
    {
      Module1.moh(*(int*) ((IntPtr) self + 184));
    }
    
    internal unsafe static void vpt(CGarvizaView* self)
    {
      CWnd* gridWnd = (CWnd*) *(int*) ((IntPtr) self + 184);
      // Returns without calling xlw when the pointer at offset 184 is null or its handle word at
      // offset 32 is zero.
      if (gridWnd == null || *(int*) ((IntPtr) gridWnd + 32) == 0)
        return;
      Module1.xlw(*(int*) ((IntPtr) self + 184), 1);
    }
    
    internal unsafe static void vpu(CGarvizaView* self)
    {
      CWnd* gridWnd = (CWnd*) *(int*) ((IntPtr) self + 184);
      // Uses the same null and zero-handle check as vpt before calling wzn with 0 and 1.
      if (gridWnd == null || *(int*) ((IntPtr) gridWnd + 32) == 0)
        return;
      Module1.wzn(*(int*) ((IntPtr) self + 184), 0, 1);
    }
    
    internal unsafe static uint vpw(CGarvizaView* self, CPoint ptTouch)
    {
      return 0;
    }
    
    internal unsafe static void vqe(CGarvizaView* self)
    {
      Module1.xmc(*(int*) ((IntPtr) self + 184), 0);
    }
    
    internal unsafe static void vqf(CGarvizaView* self)
    {
      Module1.mnn(*(int*) ((IntPtr) self + 184), 1, 0);
    }
    
    internal unsafe static CRuntimeClass* vqh()
    {
      return Module1.nil();
    }
    
    internal unsafe static CRuntimeClass* vqk()
    {
      return Module1.nio();
    }
    
    /// <summary>
    /// Copies listToCopy into self. vqp runs on self first. Then, for each node in source order, a
    /// 408-byte object is built with vqn, filled by vqq from the source object, and appended by
    /// wzl, so the copy keeps the source order.
    /// </summary>
    internal unsafe static void vqr(CReportDataList* self, CReportDataList* listToCopy)
    {
      Module1.vqp(self);
      __POSITION* position = (__POSITION*) *(int*) ((IntPtr) listToCopy + 4);
      while (position != null)
      {
        CReportDataObject* memory = (CReportDataObject*) Module1.@new(408U);
        bool constructed = false;
        CReportDataObject* copy;
        try
        {
          if (memory != null)
            copy = Module1.vqn(memory);
          else
            copy = null;
          constructed = true;
        }
        finally
        {
          if (!constructed)
            Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
        }
        // The next-node pointer is read from the node's first word before the node's object at
        // offset 8 is used.
        CObList.CNode* node = (CObList.CNode*) position;
        position = (__POSITION*) *(int*) position;
        CReportDataObject* source = (CReportDataObject*) *(int*) ((IntPtr) node + 8);
        Module1.vqq(copy, source);
        // The bo object at offset 100 is copied only when the source word at 96 is nonzero. The
        // word at 96 itself is then copied unconditionally, so a zero flag leaves the copy's
        // object at 100 as vqn set it.
        if (*(int*) ((IntPtr) source + 96) != 0)
          Module1.lyh((bo*) ((IntPtr) copy + 100), Module1.lyg((bo*) ((IntPtr) source + 100)).Copy());
        *(int*) ((IntPtr) copy + 96) = *(int*) ((IntPtr) source + 96);
        // wzd copies the aa object at offset 92 from the source before the finished copy is
        // appended.
        Module1.wzd((aa*) ((IntPtr) copy + 92), (aa*) ((IntPtr) source + 92));
        Module1.wzl((CObList*) self, (CObject*) copy);
      }
    }
    
    /// <summary>
    /// Reads every record from the current query into pList. MoveFirst moves to the start, IsEOF reports
    /// the end, and MoveNext moves to the next record. When there are no records, the list is left
    /// unchanged and not cleared.
    /// </summary>
    internal unsafe static void vsb(CReportDataRecs* self, CReportDataList* pList)
    {
      Module1.MoveFirst((CGarvizaData*) self);
      if (Module1.IsEOF((CGarvizaData*) self) != 0)
        return;
      do
      {
        CReportDataObject* memory = (CReportDataObject*) Module1.@new(408U);
        bool constructed = false;
        CReportDataObject* record;
        try
        {
          if (memory != null)
            record = Module1.vqn(memory);
          else
            record = null;
          constructed = true;
        }
        finally
        {
          if (!constructed)
            Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
        }
        // vsc gets the new object and 0 while the cursor is on the current record. The object is
        // then appended, and MoveNext advances the cursor, so the list receives the records in
        // cursor order.
        Module1.vsc(self, record, 0);
        Module1.wzl((CObList*) pList, (CObject*) record);
        Module1.MoveNext((CGarvizaData*) self);
      }
      while (Module1.IsEOF((CGarvizaData*) self) == 0);
    }
    
    /// <summary>
    /// Uses the same cursor loop as vsb, but builds 456-byte objects with oar, hands each to vsi
    /// with 0 and appends it to the batch list. An empty query leaves the list as it was.
    /// </summary>
    internal unsafe static void vsh(CReportDataRecs* self, CBatchDataList* pList)
    {
      Module1.MoveFirst((CGarvizaData*) self);
      if (Module1.IsEOF((CGarvizaData*) self) != 0)
        return;
      do
      {
        CBatchDataObject* memory = (CBatchDataObject*) Module1.@new(456U);
        bool constructed = false;
        CBatchDataObject* batch;
        try
        {
          if (memory != null)
            batch = Module1.oar(memory);
          else
            batch = null;
          constructed = true;
        }
        finally
        {
          if (!constructed)
            Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
        }
        Module1.vsi(self, batch, 0);
        Module1.wzl((CObList*) pList, (CObject*) batch);
        Module1.MoveNext((CGarvizaData*) self);
      }
      while (Module1.IsEOF((CGarvizaData*) self) == 0);
    }
    
    internal unsafe static CObject* vsm()
    {
      // Uses the same allocate-then-construct pattern as vle, with 5600 bytes and vss.
      CReportsView* memory = (CReportsView*) Module1.@new(5600U);
      bool constructed = false;
      CReportsView* view;
      try
      {
        if (memory != null)
          view = Module1.vss(memory);
        else
          view = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
      }
      return (CObject*) view;
    }
    
    internal unsafe static CRuntimeClass* vsn()
    {
      return Module1.vnd();
    }
    
    internal unsafe static AFX_MSGMAP* ReportsViewGetMessageMap(CReportsView* self)
    {
      return Module1.vsr();
    }
    
    internal unsafe static void vsv(CReportsView* self)
    {
      // Calls yir on what xre returns for the application's main window, cast to CBCGPMDIFrameWnd.
      Module1.yir(Module1.xre((CBCGPMDIFrameWnd*) AfxGetMainWnd()));
    }
    
    /// <summary>
    /// Calls vtk, vtl and vtg in that order, each with the same DC, rect and print info and the
    /// flag 1. It then returns vte's result for rows rowStart to rowStop.
    /// </summary>
    internal unsafe static int vtd(CReportsView* self, CDC* pDC, tagRECT* rect, int rowStart, int rowStop, tagPOINT fontSize, CPrintInfo* pInfo)
    {
      Module1.vtk(self, pDC, rect, pInfo, 1);
      Module1.vtl(self, pDC, rect, pInfo, 1);
      Module1.vtg(self, pDC, rect, pInfo, 1);
      return Module1.vte(self, pDC, rect, rowStart, rowStop, fontSize, 1);
    }
    
    internal unsafe static void vti(CPrintColumnsList* self)
    {
      Module1.xgh((CObList*) self);
    }
    
    /// <summary>
    /// Walks the column list whose head is read at offset 516 and counts nodes, including nodes
    /// with a null object. It stops at the first column whose word at 84 is nonzero, word at 216 is
    /// 0 and word at 560 equals iPeriod. A match in the third node returns 2; when nothing matches,
    /// the result is the node count.
    /// </summary>
    internal unsafe static int vtt(CReportsView* self, int iPeriod)
    {
      int index = 0;
      __POSITION* position = (__POSITION*) *(int*) ((IntPtr) self + 516);
      while (position != null)
      {
        CObList.CNode* node = (CObList.CNode*) position;
        position = (__POSITION*) *(int*) position;
        CColumnsObject* column = (CColumnsObject*) *(int*) ((IntPtr) node + 8);
        if (column != null)
        {
          // vuy runs before the test, so the word at 84 that is tested is the value vuy just set.
          Module1.vuy(self, column);
          if (*(int*) ((IntPtr) column + 84) != 0 && *(int*) ((IntPtr) column + 216) == 0 && *(int*) ((IntPtr) column + 560) == iPeriod)
            break;
        }
        ++index;
      }
      return index;
    }

    /// <summary>
    /// Picks a color index for pItem and passes it to mci. The default is 1, or 0 when the column's
    /// word at 216 is 1 or 2. The column's word at 456 and the line's word at 492 each override it
    /// when they are 1, 2 or 3, mapping to 0, 2 and 1; any other value leaves it unchanged.
    /// </summary>
    internal unsafe static void vud(CReportsView* self, CLinesObject* pLine, CColumnsObject* pCol, CGarvizaBaseGridItem* pItem)
    {
      if (pItem == null)
        return;
      if (pCol == null && pLine == null)
        return;

      int iColor = 1;
      if (pCol != null)
      {
        int columnType = *(int*) ((IntPtr) pCol + 216);
        if (columnType == 1 || columnType == 2)
          iColor = 0;
      }
      if (*(int*) ((IntPtr) self + 1428) == 0)
      {
        if (pCol != null)
        {
          switch (*(int*) ((IntPtr) pCol + 456))
          {
            case 1:
              iColor = 0;
              break;
            case 2:
              iColor = 2;
              break;
            case 3:
              iColor = 1;
              break;
          }
        }
        if (pLine != null)
        {
          switch (*(int*) ((IntPtr) pLine + 492))
          {
            case 1:
              iColor = 0;
              break;
            case 2:
              iColor = 2;
              break;
            case 3:
              iColor = 1;
              break;
          }
        }
      }
      else
      {
        if (pLine != null)
        {
          switch (*(int*) ((IntPtr) pLine + 492))
          {
            case 1:
              iColor = 0;
              break;
            case 2:
              iColor = 2;
              break;
            case 3:
              iColor = 1;
              break;
          }
        }
        if (pCol != null)
        {
          switch (*(int*) ((IntPtr) pCol + 456))
          {
            case 1:
              iColor = 0;
              break;
            case 2:
              iColor = 2;
              break;
            case 3:
              iColor = 1;
              break;
          }
        }
      }
      Module1.mci(pItem, iColor);
    }
    
    /// <summary>
    /// Starts from the view defaults at offsets 2360 (horizontal) and 2364 (vertical). Each level
    /// replaces a value when its own value is non-negative. With the word at 1428 zero, the order
    /// is override (5504/5508), report (5152/5156), column (448/452), then line (484/488), so the
    /// line wins.
    /// </summary>
    internal unsafe static void vue(CReportsView* self, CLinesObject* pLine, CColumnsObject* pCol, CGarvizaBaseGridItem* pItem)
    {
      if (pItem == null)
        return;
      if (pCol == null && pLine == null)
        return;

      int alignment = *(int*) ((IntPtr) self + 2360);
      int vertAlignment = *(int*) ((IntPtr) self + 2364);
      if (*(int*) ((IntPtr) self + 1428) == 0)
      {
        int overrideAlignment = *(int*) ((IntPtr) self + 5504);
        if (overrideAlignment >= 0)
          alignment = overrideAlignment;
        int reportAlignment = *(int*) ((IntPtr) self + 5152);
        if (reportAlignment >= 0)
          alignment = reportAlignment;
        int overrideVertAlignment = *(int*) ((IntPtr) self + 5508);
        if (overrideVertAlignment >= 0)
          vertAlignment = overrideVertAlignment;
        int reportVertAlignment = *(int*) ((IntPtr) self + 5156);
        if (reportVertAlignment >= 0)
          vertAlignment = reportVertAlignment;
        if (pCol != null)
        {
          int columnAlignment = *(int*) ((IntPtr) pCol + 448);
          if (columnAlignment >= 0)
            alignment = columnAlignment;
          int columnVertAlignment = *(int*) ((IntPtr) pCol + 452);
          if (columnVertAlignment >= 0)
            vertAlignment = columnVertAlignment;
        }
        if (pLine != null)
        {
          int lineAlignment = *(int*) ((IntPtr) pLine + 484);
          if (lineAlignment >= 0)
            alignment = lineAlignment;
          int lineVertAlignment = *(int*) ((IntPtr) pLine + 488);
          if (lineVertAlignment >= 0)
            vertAlignment = lineVertAlignment;
        }
      }
      else
      {
        int reportAlignment = *(int*) ((IntPtr) self + 5152);
        if (reportAlignment >= 0)
          alignment = reportAlignment;
        int overrideAlignment = *(int*) ((IntPtr) self + 5504);
        if (overrideAlignment >= 0)
          alignment = overrideAlignment;
        int reportVertAlignment = *(int*) ((IntPtr) self + 5156);
        if (reportVertAlignment >= 0)
          vertAlignment = reportVertAlignment;
        int overrideVertAlignment = *(int*) ((IntPtr) self + 5508);
        if (overrideVertAlignment >= 0)
          vertAlignment = overrideVertAlignment;
        if (pLine != null)
        {
          int lineAlignment = *(int*) ((IntPtr) pLine + 484);
          if (lineAlignment >= 0)
            alignment = lineAlignment;
          int lineVertAlignment = *(int*) ((IntPtr) pLine + 488);
          if (lineVertAlignment >= 0)
            vertAlignment = lineVertAlignment;
        }
        if (pCol != null)
        {
          int columnAlignment = *(int*) ((IntPtr) pCol + 448);
          if (columnAlignment >= 0)
            alignment = columnAlignment;
          int columnVertAlignment = *(int*) ((IntPtr) pCol + 452);
          if (columnVertAlignment >= 0)
            vertAlignment = columnVertAlignment;
        }
      }
      // A value of -1 at this point means neither the default nor any level supplied one, and the
      // item's alignment is not touched.
      if (alignment != -1)
        Module1.xfp((CBCGPGridItem*) pItem, (uint) alignment, 1);
      if (vertAlignment == -1)
        return;
      Module1.xfm((CBCGPGridItem*) pItem, (uint) vertAlignment, 1);
    }
    
    internal unsafe static void vuh(CReportsView* self)
    {
      Module1.xmc(*(int*) ((IntPtr) self + 184), 0);
    }
    
    internal unsafe static void vui(CReportsView* self)
    {
      Module1.mnn(*(int*) ((IntPtr) self + 184), 1, 0);
    }
    
    internal unsafe static void vuk(CReportsView* self)
    {
      // Reads a row from the grid at offset 184 through xmk, and returns when there is none.
      CBCGPGridRow* row = Module1.xmk(*(int*) ((IntPtr) self + 184));
      if (row == null)
        return;
      // When xlz is nonzero for the row, xmi gets that row with 0. Otherwise xmi gets the parent
      // row from xlh, but only when the row's line has 2 at offset 220.
      if (Module1.xlz(row, (CBCGPGridItem*) null) != 0)
      {
        Module1.xmi(row, 0);
      }
      else
      {
        CLinesObject* line = Module1.xlb(row);
        if (line == null || *(int*) ((IntPtr) line + 220) != 2)
          return;
        CBCGPGridRow* parentRow = Module1.xlh(row);
        if (parentRow == null)
          return;
        Module1.xmi(parentRow, 0);
      }
    }
    
    /// <summary>
    /// Mirrors vuk, passing 1 instead of 0 to xmi.
    /// </summary>
    internal unsafe static void vul(CReportsView* self)
    {
      CBCGPGridRow* row = Module1.xmk(*(int*) ((IntPtr) self + 184));
      if (row == null)
        return;
      if (Module1.xlz(row, (CBCGPGridItem*) null) != 0)
      {
        Module1.xmi(row, 1);
      }
      else
      {
        CLinesObject* line = Module1.xlb(row);
        if (line == null || *(int*) ((IntPtr) line + 220) != 2)
          return;
        CBCGPGridRow* parentRow = Module1.xlh(row);
        if (parentRow == null)
          return;
        Module1.xmi(parentRow, 1);
      }
    }
    
    /// <summary>
    /// Makes two passes over the line list at offset 892 (vwj on every line, then vuv) and two over
    /// the column list at 932 (vwj, then vuw). Because the passes are separate, every item has had
    /// vwj before any item gets its second call.
    /// </summary>
    internal unsafe static void vux(CReportsView* self)
    {
      __POSITION* linePosition = (__POSITION*) *(int*) ((IntPtr) self + 892);
      while (linePosition != null)
      {
        CObList.CNode* node = (CObList.CNode*) linePosition;
        linePosition = (__POSITION*) *(int*) linePosition;
        CLinesObject* line = (CLinesObject*) *(int*) ((IntPtr) node + 8);
        if (line != null)
          Module1.vwj(self, line);
      }

      linePosition = (__POSITION*) *(int*) ((IntPtr) self + 892);
      while (linePosition != null)
      {
        CObList.CNode* node = (CObList.CNode*) linePosition;
        linePosition = (__POSITION*) *(int*) linePosition;
        CLinesObject* line = (CLinesObject*) *(int*) ((IntPtr) node + 8);
        if (line != null)
          Module1.vuv(self, line);
      }

      __POSITION* columnPosition = (__POSITION*) *(int*) ((IntPtr) self + 932);
      while (columnPosition != null)
      {
        CObList.CNode* node = (CObList.CNode*) columnPosition;
        columnPosition = (__POSITION*) *(int*) columnPosition;
        CColumnsObject* column = (CColumnsObject*) *(int*) ((IntPtr) node + 8);
        if (column != null)
          Module1.vwj(self, column);
      }

      columnPosition = (__POSITION*) *(int*) ((IntPtr) self + 932);
      while (columnPosition != null)
      {
        CObList.CNode* node = (CObList.CNode*) columnPosition;
        columnPosition = (__POSITION*) *(int*) columnPosition;
        CColumnsObject* column = (CColumnsObject*) *(int*) ((IntPtr) node + 8);
        if (column != null)
          Module1.vuw(self, column);
      }
    }
    
    /// <summary>
    /// Sets the word at 84 from the mode at 404. Modes 0 and 2 set it to 1 and mode 1 sets it to 0.
    /// Modes 4 to 8 set it to 0 when the word at 560 is &lt;, &gt;, ==, &lt;= or &gt;= the view's
    /// word at 1392, and mode 9 does so when the word at 564 differs from 1392. In every other case
    /// the word keeps its old value.
    /// </summary>
    internal unsafe static void vuy(CReportsView* self, CColumnsObject* pCol)
    {
      if (pCol == null)
        return;
      int mode = *(int*) ((IntPtr) pCol + 404);
      if (mode == 2 || mode == 0)
        *(int*) ((IntPtr) pCol + 84) = 1;
      if (mode == 1)
        *(int*) ((IntPtr) pCol + 84) = 0;
      // For example, with mode 4, 560 = 3 and 1392 = 5, the word is set to 0. With 560 = 7, it
      // keeps its previous value.
      if (mode == 4 && *(int*) ((IntPtr) pCol + 560) < *(int*) ((IntPtr) self + 1392))
        *(int*) ((IntPtr) pCol + 84) = 0;
      if (mode == 5 && *(int*) ((IntPtr) pCol + 560) > *(int*) ((IntPtr) self + 1392))
        *(int*) ((IntPtr) pCol + 84) = 0;
      if (mode == 6 && *(int*) ((IntPtr) pCol + 560) == *(int*) ((IntPtr) self + 1392))
        *(int*) ((IntPtr) pCol + 84) = 0;
      if (mode == 7 && *(int*) ((IntPtr) pCol + 560) <= *(int*) ((IntPtr) self + 1392))
        *(int*) ((IntPtr) pCol + 84) = 0;
      if (mode == 8 && *(int*) ((IntPtr) pCol + 560) >= *(int*) ((IntPtr) self + 1392))
        *(int*) ((IntPtr) pCol + 84) = 0;
      if (mode != 9 || *(int*) ((IntPtr) pCol + 564) == *(int*) ((IntPtr) self + 1392))
        return;
      *(int*) ((IntPtr) pCol + 84) = 0;
    }
    
    /// <summary>
    /// Reads the head of the CObList at offset 768 from offset 772 and walks it. Entries that xwd
    /// matches against rxx are remembered. The remembered line's grid row at 1208, when non-null,
    /// has its word at 272 set to 1. xoo then runs on the list.
    /// </summary>
    internal unsafe static void vvf(CReportsView* self)
    {
      __POSITION* position = (__POSITION*) *(int*) ((IntPtr) self + 772);
      CLinesObject* line = null;
      while (position != null)
      {
        CObList.CNode* node = (CObList.CNode*) position;
        position = (__POSITION*) *(int*) position;
        CGarvizaBaseObject* baseObject = (CGarvizaBaseObject*) *(int*) ((IntPtr) node + 8);
        if (baseObject != null)
        {
          if (Module1.xwd((CObject*) baseObject, Module1.rxx()) != 0)
            line = (CLinesObject*) baseObject;
          if (line != null)
          {
            CGarvizaGridRow* gridRow = (CGarvizaGridRow*) *(int*) ((IntPtr) line + 1208);
            if (gridRow != null)
              *(int*) ((IntPtr) gridRow + 272) = 1;
          }
        }
      }
      Module1.xoo((CObList*) ((IntPtr) self + 768));
    }
    
    internal unsafe static int vvn(CReportsView* self)
    {
      return 1;
    }
    
    internal unsafe static void vvq(CReportsView* self)
    {
      // Toggles the word at 5572, then calls vwa when it becomes 1 and vwb when it becomes 0.
      int selectAll = *(int*) ((IntPtr) self + 5572) == 0 ? 1 : 0;
      *(int*) ((IntPtr) self + 5572) = selectAll;
      if (selectAll != 0)
        Module1.vwa(self);
      else
        Module1.vwb(self);
    }
    
    internal unsafe static void vvy(CReportsView* self)
    {
      // Toggles the word at 5576, then calls vwc with 0 when it becomes 1 and vwd with 0 when it
      // becomes 0.
      int selectAllDetails = *(int*) ((IntPtr) self + 5576) == 0 ? 1 : 0;
      *(int*) ((IntPtr) self + 5576) = selectAllDetails;
      if (selectAllDetails != 0)
        Module1.vwc(self, 0);
      else
        Module1.vwd(self, 0);
    }
    
    internal unsafe static uint vwg(CReportsView* self)
    {
      int result;
      // Returns 8 when the word at offset 4832 is nonzero, and 4 otherwise.
      if (*(int*) ((IntPtr) self + 4832) == 0)
        result = 4;
      else
        result = 8;
      return (uint) result;
    }
    
    internal unsafe static void vwn(CReportsView* self)
    {
      Module1.moh(*(int*) ((IntPtr) self + 184));
      Module1.vww(self);
    }
    
    internal unsafe static void ReportsViewOnSize(CReportsView* self, uint nType, int cx, int cy)
    {
      // The base ycj sizing runs before vww.
      Module1.ycj((CBCGPGridView*) self, nType, cx, cy);
      Module1.vww(self);
    }
    
    internal unsafe static void vwz(CReportsView* self)
    {
      // The word at 4832 selects both the ID source and the main-frame call. Nonzero passes the ID
      // at 4840 to uzn; zero passes the ID at 1088 to uzm. Both calls also pass the document at
      // 128 and 1.
      if (*(int*) ((IntPtr) self + 4832) != 0)
      {
        CGarvizaDoc* document = (CGarvizaDoc*) *(int*) ((IntPtr) self + 128);
        int iNewID = *(int*) ((IntPtr) self + 4840);
        Module1.uzn((CMainFrame*) AfxGetMainWnd(), iNewID, document, 1);
      }
      else
      {
        CGarvizaDoc* document = (CGarvizaDoc*) *(int*) ((IntPtr) self + 128);
        int iNewID = *(int*) ((IntPtr) self + 1088);
        Module1.uzm((CMainFrame*) AfxGetMainWnd(), iNewID, document, 1);
      }
    }
    
    internal unsafe static uint vyc(CReportsTreeBar* self)
    {
      return 178;
    }
    
    internal unsafe static AFX_MSGMAP* ReportsTreeBarGetMessageMap(CReportsTreeBar* self)
    {
      return Module1.vye();
    }
    
    internal unsafe static int ReportsTreeBarOnCreate(CReportsTreeBar* self, tagCREATESTRUCTW* lpCreateStruct)
    {
      // Returns -1 at once when the base ssg create fails. Otherwise it clears the word at 6068
      // only when the word at 6204 is zero.
      if (Module1.ssg((CGarvizaBaseTreeBar*) self, lpCreateStruct) == -1)
        return -1;
      if (*(int*) ((IntPtr) self + 6204) == 0)
        *(int*) ((IntPtr) self + 6068) = 0;
      return 0;
    }
    
    internal unsafe static uint vyk(CReportsTreeBar* self, CTreeItemObject* pItem)
    {
      int result;
      // Returns 1 when the item's word at 268 is nonzero, and 4 otherwise.
      if (*(int*) ((IntPtr) pItem + 268) == 0)
        result = 4;
      else
        result = 1;
      return (uint) result;
    }
    
    internal unsafe static void vyl(CReportsTreeBar* self, uint nFlags, CPoint point)
    {
      Module1.vym(self);
    }
    
    internal unsafe static int vzd(CReportsTreeBar* self)
    {
      return 654;
    }
    
    /// <summary>
    /// Uses the same cursor loop as vsb, with 336-byte objects built by nnn and passed to vzr
    /// before being appended. An empty query leaves the list unchanged.
    /// </summary>
    internal unsafe static void vzw(CReportsTreeRecs* self, CTreeDataList* pList)
    {
      Module1.MoveFirst((CGarvizaData*) self);
      if (Module1.IsEOF((CGarvizaData*) self) != 0)
        return;
      do
      {
        CTreeDataObject* memory = (CTreeDataObject*) Module1.@new(336U);
        bool constructed = false;
        CTreeDataObject* treeData;
        try
        {
          if (memory != null)
            treeData = Module1.nnn(memory);
          else
            treeData = null;
          constructed = true;
        }
        finally
        {
          if (!constructed)
            Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.lyq, (void*) memory);
        }
        Module1.vzr(self, treeData);
        Module1.wzl((CObList*) pList, (CObject*) treeData);
        Module1.MoveNext((CGarvizaData*) self);
      }
      while (Module1.IsEOF((CGarvizaData*) self) == 0);
    }
    
    internal unsafe static void was(CReportsTreeRecs* self, CReportDefinitionObject* pReport)
    {
      // A null pReport is ignored. Otherwise the call goes to the three-argument was with 0, while
      // wat passes 1.
      if (pReport == null)
        return;
      Module1.was(self, pReport, 0);
    }
    
    internal unsafe static void wat(CReportsTreeRecs* self, CReportDefinitionObject* pReport)
    {
      if (pReport == null)
        return;
      Module1.was(self, pReport, 1);
    }
    
    internal unsafe static int wcd(CSecurityConfiguration* self)
    {
      return 8;
    }
    
    internal unsafe static CRuntimeClass* wce()
    {
      return Module1.sqx();
    }
}
