/*
 * Implements many dialog, view, document and list-object members, each taking its object as the
 * pointer b and reaching fields at fixed byte offsets. The list routines all walk CObList nodes
 * the same way: the head position is at offset 4 of the list, each node holds its next pointer at
 * offset 0 and its element at offset 8, and the walk ends when the next pointer is null. The copy
 * routines first call nwl, nwx or oav on the target list, then build each element with @new and a
 * constructor, copy it field by field and pass it to wzl. Many dialog members only bind control
 * IDs with DDX_Control and DDX_Text, return a message map or runtime class, or forward to another
 * routine. The book-code members build a System.Data.DataTable, and ofo turns a stored int back
 * into such a table through a GCHandle.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Runs nij, xnr and nux on the dialog before xcx on the child at offset 5200. The extra step
    /// with the control at 5456 and the window handle at 5232 runs only when the int at 5196 is
    /// nonzero. The result is always 0.
    /// </summary>
    internal static unsafe int nuu(CAnnotateDlg* b)
    {
        nij((CProsperoBaseDialog*)b);
        xnr((CWnd*)b, 0);
        nux(b);
        xcx((CWnd*)((nint)b + 5200L));
        // When the int at 5196 is zero, the control at 5456 is left untouched and no message goes
        // to the handle at 5232.
        if (*(int*)((nint)b + 5196L) != 0)
        {
            xoh((CWnd*)((nint)b + 5456L), 0);
            SendMessageW(*(int*)((nint)b + 5232L), 207u, 1u, 0);
        }
        return 0;
    }

    internal static unsafe void nuv(CAnnotateDlg* b)
    {
        // Passes the string at 5184 to xfi together with the child at 5200, before xnq runs on the
        // dialog base.
        xfi((CWnd*)((nint)b + 5200L), (ATL.aa*)((nint)b + 5184L));
        xnq((CBCGPDialog*)b);
    }

    internal static unsafe void nuw(CAnnotateDlg* b)
    {
        xnp((CBCGPDialog*)b);
    }

    internal static unsafe CRuntimeClass* nuy()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* nva()
    {
        return nio();
    }

    internal static unsafe void nvh(CAnnotationObject* b)
    {
    }

    internal static unsafe CRuntimeClass* nvk()
    {
        return nhz();
    }

    internal static unsafe void AssignmentsDlgDoDataExchange(CAssignmentsDlg* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15552L));
    }

    internal static unsafe AFX_MSGMAP* AssignmentsDlgGetMessageMap(CAssignmentsDlg* b)
    {
        return nvr();
    }

    /// <summary>
    /// Returns at once if the int at 16260 is zero. Otherwise it walks the list whose head is at
    /// 16272 and passes to nvz each non-null assignment whose int at offset 28 is zero. Elements
    /// with a nonzero value there are skipped.
    /// </summary>
    internal static unsafe void nvy(CAssignmentsDlg* b)
    {
        if (*(int*)((nint)b + 16260L) != 0)
        {
            __POSITION* position = *(__POSITION**)((nint)b + 16272L);
            if (position != null)
            {
                do
                {
                    CObList.CNode* node = (CObList.CNode*)position;
                    if (position == null)
                    {
                        AfxThrowInvalidArgException();
                        break;
                    }
                    // The next position is read before the element is handled, so the walk does
                    // not depend on what nvz does with the current node.
                    position = *(__POSITION**)position;
                    CAssignmentsObject* assignment = (CAssignmentsObject*)(*(int*)((nint)node + 8L));
                    if (assignment != null && *(int*)((nint)assignment + 28L) == 0)
                    {
                        nvz(b, assignment);
                    }
                }
                while (position != null);
            }
        }
    }

    /// <summary>
    /// Calls nwl on the embedded assignments list at 16268 before xnp on the dialog base.
    /// </summary>
    internal static unsafe void nwc(CAssignmentsDlg* b)
    {
        nwl((CAssignmentsList*)(int*)((nint)b + 16268L));
        xnp((CBCGPDialog*)b);
    }

    internal static unsafe CRuntimeClass* nwe()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* nwg()
    {
        return nio();
    }

    internal static unsafe void nwn(CAssignmentsObject* b)
    {
    }

    /// <summary>
    /// Calls nwl on the target first, then appends one new 352-byte CAssignmentsObject for each
    /// element of listToCopy, in the source order. An empty source leaves the target as nwl leaves
    /// it.
    /// </summary>
    internal static unsafe void nwp(CAssignmentsList* b, CAssignmentsList* listToCopy)
    {
        nwl(b);
        __POSITION* position = *(__POSITION**)((nint)listToCopy + 4L);
        if (position != null)
        {
            do
            {
                // If the nwi constructor throws, constructed stays false and the finally block
                // passes the raw allocation and lyq to ___CxxCallUnwindDelDtor. A null allocation
                // gives a null copy without calling nwi.
                CAssignmentsObject* allocated = (CAssignmentsObject*)@new(352u);
                bool constructed = false;
                CAssignmentsObject* copy;
                try
                {
                    if (allocated != null)
                    {
                        copy = nwi(allocated);
                        constructed = true;
                    }
                    else
                    {
                        copy = null;
                        constructed = true;
                    }
                }
                finally
                {
                    if (!constructed)
                    {
                        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)allocated);
                    }
                }
                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    break;
                }
                position = *(__POSITION**)position;
                CAssignmentsObject* original = (CAssignmentsObject*)(*(int*)((nint)node + 8L));
                *(int*)((nint)copy + 20L) = *(int*)((nint)original + 20L);
                *(int*)((nint)copy + 28L) = *(int*)((nint)original + 28L);
                *(int*)((nint)copy + 24L) = *(int*)((nint)original + 24L);
                *(int*)((nint)copy + 8L) = *(int*)((nint)original + 8L);
                // The fields at 12, 16 and 92 are passed to wzd in target-then-source order. The
                // int at 96 is set to 0 in the copy instead of being copied.
                wzd((ATL.aa*)(int*)((nint)copy + 12L), (ATL.aa*)(int*)((nint)original + 12L));
                wzd((ATL.aa*)(int*)((nint)copy + 16L), (ATL.aa*)(int*)((nint)original + 16L));
                *(int*)((nint)copy + 212L) = *(int*)((nint)original + 212L);
                *(int*)((nint)copy + 96L) = 0;
                wzd((ATL.aa*)(int*)((nint)copy + 92L), (ATL.aa*)(int*)((nint)original + 92L));
                // Because offset equals original minus copy, offset plus targetField addresses the
                // same slot in the original. Each pass of the loop handles three parallel arrays
                // of eleven 4-byte entries. Pass i gives wzd the slots 220+4i and 264+4i and
                // copies the int at 308+4i directly. For example, pass 0 covers 220, 264 and 308,
                // and pass 10 covers 260, 304 and 348.
                CAssignmentsObject* sourceField = (CAssignmentsObject*)((nint)original + 264L);
                CAssignmentsObject* targetField = (CAssignmentsObject*)((nint)copy + 220L);
                int offset = (int)((nint)original - (nint)copy);
                uint remaining = 11u;
                do
                {
                    wzd((ATL.aa*)(int*)targetField, (ATL.aa*)(int*)((nint)offset + (nint)targetField));
                    *(int*)((nint)targetField + 88L) = *(int*)((nint)sourceField + 44L);
                    wzd((ATL.aa*)(int*)((nint)targetField + 44L), (ATL.aa*)(int*)sourceField);
                    targetField = (CAssignmentsObject*)((nint)targetField + 4L);
                    sourceField = (CAssignmentsObject*)((nint)sourceField + 4L);
                    remaining--;
                }
                while (remaining > 0);
                *(int*)((nint)copy + 216L) = *(int*)((nint)original + 216L);
                // The int at 216 is copied only after the array loop, and then the finished copy
                // goes to wzl.
                wzl((CObList*)b, (CObject*)copy);
            }
            while (position != null);
        }
    }

    internal static unsafe CRuntimeClass* nwq()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* nws()
    {
        return nio();
    }

    internal static unsafe void nwy(CAttributeFilterObject* b)
    {
    }

    /// <summary>
    /// Calls nwx on the target, then copies into new 244-byte objects only the source filters that
    /// pass the check. With bIncludeAll nonzero every filter is copied. Otherwise only filters
    /// whose int at 28 is zero are copied. The new objects keep the source order.
    /// </summary>
    internal static unsafe void nwz(CAttributeFilterList* b, CAttributeFilterList* listToCopy, int bIncludeAll)
    {
        nwx(b);
        __POSITION* position = *(__POSITION**)((nint)listToCopy + 4L);
        if (position != null)
        {
            do
            {
                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    break;
                }
                position = *(__POSITION**)position;
                CAttributeFilterObject* original = (CAttributeFilterObject*)(*(int*)((nint)node + 8L));
                if (bIncludeAll != 0 || *(int*)((nint)original + 28L) == 0)
                {
                    CAttributeFilterObject* allocated = (CAttributeFilterObject*)@new(244u);
                    bool constructed = false;
                    CAttributeFilterObject* copy;
                    try
                    {
                        if (allocated != null)
                        {
                            copy = nwu(allocated);
                            constructed = true;
                        }
                        else
                        {
                            copy = null;
                            constructed = true;
                        }
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)allocated);
                        }
                    }
                    *(int*)((nint)copy + 20L) = *(int*)((nint)original + 20L);
                    *(int*)((nint)copy + 28L) = *(int*)((nint)original + 28L);
                    *(int*)((nint)copy + 24L) = *(int*)((nint)original + 24L);
                    *(int*)((nint)copy + 8L) = *(int*)((nint)original + 8L);
                    wzd((ATL.aa*)(int*)((nint)copy + 12L), (ATL.aa*)(int*)((nint)original + 12L));
                    wzd((ATL.aa*)(int*)((nint)copy + 16L), (ATL.aa*)(int*)((nint)original + 16L));
                    *(int*)((nint)copy + 212L) = *(int*)((nint)original + 212L);
                    *(int*)((nint)copy + 96L) = 0;
                    wzd((ATL.aa*)(int*)((nint)copy + 92L), (ATL.aa*)(int*)((nint)original + 92L));
                    // TrimSurrounding runs on the original's fields at 240 and 236, so the source
                    // list is changed as a side effect of the copy.
                    TrimSurrounding((ATL.aa*)(int*)((nint)original + 240L));
                    TrimSurrounding((ATL.aa*)(int*)((nint)original + 236L));
                    int* rangeValue;
                    // If wyy is true for the original's 240 field and false for its 236 field, the
                    // copy's 240 field takes the 236 value. Otherwise it takes the 240 value.
                    if (wyy((ATL.be*)(int*)((nint)original + 240L)) && !wyy((ATL.be*)(int*)((nint)original + 236L)))
                    {
                        rangeValue = (int*)((nint)copy + 240L);
                        wzd((ATL.aa*)rangeValue, (ATL.aa*)(int*)((nint)original + 236L));
                    }
                    else
                    {
                        rangeValue = (int*)((nint)copy + 240L);
                        wzd((ATL.aa*)rangeValue, (ATL.aa*)(int*)((nint)original + 240L));
                    }
                    // When wyx returns a negative result for the chosen value against the
                    // original's 236 field, the pair is swapped: the copy's 236 field takes the
                    // chosen value and its 240 field takes the original 236 value. Otherwise the
                    // copy's 236 field simply takes the original 236 value.
                    if (wyx((ATL.aa*)rangeValue, wze((ATL.be*)(int*)((nint)original + 236L))) < 0)
                    {
                        wzd((ATL.aa*)(int*)((nint)copy + 236L), (ATL.aa*)rangeValue);
                        wzd((ATL.aa*)rangeValue, (ATL.aa*)(int*)((nint)original + 236L));
                    }
                    else
                    {
                        wzd((ATL.aa*)(int*)((nint)copy + 236L), (ATL.aa*)(int*)((nint)original + 236L));
                    }
                    *(int*)((nint)copy + 216L) = *(int*)((nint)original + 216L);
                    wzl((CObList*)b, (CObject*)copy);
                }
            }
            while (position != null);
        }
    }

    internal static unsafe CRuntimeClass* nxa()
    {
        return nhz();
    }

    internal static unsafe void nxe(CAttributeFilterList* b)
    {
        xgh((CObList*)b);
    }

    internal static unsafe void nxh(CAnnotationList* b)
    {
        xgh((CObList*)b);
    }

    internal static unsafe void nxi(CLinesList* b)
    {
        xgh((CObList*)b);
    }

    /// <summary>
    /// Control 5762 is both bound as a control at 15736 and exchanged as text with the string at
    /// 19336.
    /// </summary>
    internal static unsafe void AttributeFiltersDoDataExchange(AttributeFilters* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15552L));
        DDX_Control(pDX, 5762, (CWnd*)((nint)b + 15736L));
        DDX_Text(pDX, 5762, (ATL.aa*)(int*)((nint)b + 19336L));
    }

    internal static unsafe AFX_MSGMAP* AttributeFiltersGetMessageMap(AttributeFilters* b)
    {
        return nxm();
    }

    /// <summary>
    /// Passes to nxs every non-null filter in the list whose head is at 15688. Unlike nvy, there is
    /// no check on the element's int at 28.
    /// </summary>
    internal static unsafe void nxr(AttributeFilters* b)
    {
        __POSITION* position = *(__POSITION**)((nint)b + 15688L);
        if (position != null)
        {
            do
            {
                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    break;
                }
                position = *(__POSITION**)position;
                CAttributeFilterObject* filter = (CAttributeFilterObject*)(*(int*)((nint)node + 8L));
                if (filter != null)
                {
                    nxs(b, filter);
                }
            }
            while (position != null);
        }
    }

    internal static unsafe void nxy(AttributeFilters* b)
    {
        xnp((CBCGPDialog*)b);
    }

    /// <summary>
    /// Always returns 1.
    /// </summary>
    internal static unsafe int nxz(AttributeFilters* b)
    {
        return 1;
    }

    internal static unsafe CRuntimeClass* nyb()
    {
        return nhz();
    }

    /// <summary>
    /// Each of the two edit IDs is bound once as a control and once as text: 17070 with the string
    /// at 17012, and 5747 with the string at 17272.
    /// </summary>
    internal static unsafe void AttributeSearchDoDataExchange(AttributeSearch* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15552L));
        DDX_Control(pDX, 17070, (CWnd*)((nint)b + 17016L));
        DDX_Text(pDX, 17070, (ATL.aa*)(int*)((nint)b + 17012L));
        DDX_Control(pDX, 5747, (CWnd*)((nint)b + 17144L));
        DDX_Text(pDX, 5747, (ATL.aa*)(int*)((nint)b + 17272L));
    }

    internal static unsafe AFX_MSGMAP* AttributeSearchGetMessageMap(AttributeSearch* b)
    {
        return nyi();
    }

    internal static unsafe void nyr(AttributeSearch* b)
    {
        xnp((CBCGPDialog*)b);
    }

    /// <summary>
    /// Always returns 1.
    /// </summary>
    internal static unsafe int nys(AttributeSearch* b)
    {
        return 1;
    }

    internal static unsafe CRuntimeClass* nyw()
    {
        return xwy();
    }

    /// <summary>
    /// The base backstage-print exchange through xwt runs before control 1160 is bound at 67568.
    /// </summary>
    internal static unsafe void BackStagePagePrintDoDataExchange(CBackStagePagePrint* b, CDataExchange* pDX)
    {
        xwt((CBCGPRibbonBackstagePagePrint*)b, pDX);
        DDX_Control(pDX, 1160, (CWnd*)((nint)b + 67568L));
    }

    internal static unsafe AFX_MSGMAP* BackStagePagePrintGetMessageMap(CBackStagePagePrint* b)
    {
        return nzd();
    }

    /// <summary>
    /// Calls xws with 500 and then xwr, and always reports 1.
    /// </summary>
    internal static unsafe int nze(CBackStagePagePrint* b)
    {
        xws((CBCGPRibbonBackstagePagePrint*)b, 500);
        xwr((CBCGPRibbonBackstagePagePrint*)b);
        return 1;
    }

    /// <summary>
    /// Turns any nonzero result from xwp into exactly 1 and zero into 0.
    /// </summary>
    internal static unsafe int nzg(CBackStagePagePrint* b)
    {
        int result;
        if (xwp((CBCGPRibbonBackstagePagePrint*)b) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe CRuntimeClass* nzl()
    {
        return xxw();
    }

    internal static unsafe void nzo(CBackStageListBox* b)
    {
        xxu((CBCGPListBox*)b);
    }

    internal static unsafe CObject* nzs()
    {
        CBackStagePageHelp* page = (CBackStagePageHelp*)@new(31896u);
        bool constructed = false;
        CBackStagePageHelp* result;
        try
        {
            if (page != null)
            {
                result = nzw(page, 0);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)page);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* nzt()
    {
        return nhz();
    }

    /// <summary>
    /// Binds eight controls by ID to the child objects at fixed offsets inside the page. Offsets
    /// 5184 to 15720 are 3512 bytes apart, and 19232 to 19488 are 128 bytes apart.
    /// </summary>
    internal static unsafe void BackStagePageHelpDoDataExchange(CBackStagePageHelp* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5742, (CWnd*)((nint)b + 5184L));
        DDX_Control(pDX, 17015, (CWnd*)((nint)b + 8696L));
        DDX_Control(pDX, 17013, (CWnd*)((nint)b + 12208L));
        DDX_Control(pDX, 17014, (CWnd*)((nint)b + 15720L));
        DDX_Control(pDX, 1106, (CWnd*)((nint)b + 19232L));
        DDX_Control(pDX, 1108, (CWnd*)((nint)b + 19360L));
        DDX_Control(pDX, 1105, (CWnd*)((nint)b + 19488L));
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 31768L));
    }

    internal static unsafe AFX_MSGMAP* BackStagePageHelpGetMessageMap(CBackStagePageHelp* b)
    {
        return oab();
    }

    /// <summary>
    /// Paints only when the value 4 bit of lp is set. In that case wp is turned into a CDC by xxa
    /// and passed to oaj. The result is always 0.
    /// </summary>
    internal static unsafe int oal(CBackStagePageHelp* b, uint wp, int lp)
    {
        if ((lp & 4) != 0)
        {
            CDC* pDC = xxa(wp);
            oaj(b, pDC);
        }
        return 0;
    }

    /// <summary>
    /// Takes the handle at offset 4 of each CBitmap, or null when the bitmap pointer is null, and
    /// passes image and mask handles to ImageList_Add for the image list handle at offset 4 of b.
    /// ImageList_Add returns the index of the first new image, or -1 on failure.
    /// </summary>
    internal static unsafe int oam(CImageList* b, CBitmap* pbmImage, CBitmap* pbmMask)
    {
        void* maskHandle;
        if (pbmMask == null)
        {
            maskHandle = null;
        }
        else
        {
            maskHandle = *(int**)((nint)pbmMask + 4L);
        }
        void* imageHandle;
        if (pbmImage == null)
        {
            imageHandle = null;
        }
        else
        {
            imageHandle = *(int**)((nint)pbmImage + 4L);
        }
        return ImageList_Add(*(int*)((nint)b + 4L), (HBITMAP__*)imageHandle, (HBITMAP__*)maskHandle);
    }

    internal static unsafe CRuntimeClass* oan()
    {
        return vqi();
    }

    internal static unsafe CRuntimeClass* oap()
    {
        return vql();
    }

    /// <summary>
    /// Calls oav on the target, then appends a new 456-byte CBatchDataObject for each source
    /// element, in order. Scalar ints are copied directly, and the string-like fields at 4, 88, 12,
    /// 92 and 436 to 448 are passed to wzd in target-then-source order.
    /// </summary>
    internal static unsafe void oaw(CBatchDataList* b, CBatchDataList* listToCopy)
    {
        oav(b);
        __POSITION* position = *(__POSITION**)((nint)listToCopy + 4L);
        if (position != null)
        {
            do
            {
                CBatchDataObject* allocated = (CBatchDataObject*)@new(456u);
                bool constructed = false;
                CBatchDataObject* copy;
                try
                {
                    if (allocated != null)
                    {
                        copy = oar(allocated);
                        constructed = true;
                    }
                    else
                    {
                        copy = null;
                        constructed = true;
                    }
                }
                finally
                {
                    if (!constructed)
                    {
                        ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)allocated);
                    }
                }
                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    break;
                }
                position = *(__POSITION**)position;
                CBatchDataObject* original = (CBatchDataObject*)(*(int*)((nint)node + 8L));
                *(int*)((nint)copy + 20L) = *(int*)((nint)original + 20L);
                *(int*)((nint)copy + 28L) = *(int*)((nint)original + 28L);
                *(int*)((nint)copy + 24L) = *(int*)((nint)original + 24L);
                wzd((ATL.aa*)(int*)((nint)copy + 4L), (ATL.aa*)(int*)((nint)original + 4L));
                wzd((ATL.aa*)(int*)((nint)copy + 88L), (ATL.aa*)(int*)((nint)original + 88L));
                wzd((ATL.aa*)(int*)((nint)copy + 12L), (ATL.aa*)(int*)((nint)original + 12L));
                *(int*)((nint)copy + 408L) = *(int*)((nint)original + 408L);
                *(int*)((nint)copy + 412L) = *(int*)((nint)original + 412L);
                wzd((ATL.aa*)(int*)((nint)copy + 436L), (ATL.aa*)(int*)((nint)original + 436L));
                wzd((ATL.aa*)(int*)((nint)copy + 440L), (ATL.aa*)(int*)((nint)original + 440L));
                wzd((ATL.aa*)(int*)((nint)copy + 444L), (ATL.aa*)(int*)((nint)original + 444L));
                wzd((ATL.aa*)(int*)((nint)copy + 448L), (ATL.aa*)(int*)((nint)original + 448L));
                *(int*)((nint)copy + 8L) = *(int*)((nint)original + 8L);
                // The data table slot at 100 is filled with a DataTable.Copy of the source table
                // only when the source flag at 96 is nonzero. The flag itself is copied
                // afterwards, so a copy with no table ends with the flag at 0.
                if (*(int*)((nint)original + 96L) != 0)
                {
                    lyh((bo*)(int*)((nint)copy + 100L), lyg((bo*)(int*)((nint)original + 100L)).Copy());
                }
                *(int*)((nint)copy + 96L) = *(int*)((nint)original + 96L);
                wzd((ATL.aa*)(int*)((nint)copy + 92L), (ATL.aa*)(int*)((nint)original + 92L));
                wzl((CObList*)b, (CObject*)copy);
            }
            while (position != null);
        }
    }

    internal static unsafe CRuntimeClass* oay()
    {
        return xyd();
    }

    /// <summary>
    /// Turns any nonzero result from xya into 1.
    /// </summary>
    internal static unsafe int obe(CBCGPGanttDemoDoc* b)
    {
        int result;
        if (xya((CDocument*)b) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Stores bModified unchanged at offset 72, so any nonzero value counts as set.
    /// </summary>
    internal static unsafe void obh(CDocument* b, int bModified)
    {
        *(int*)((nint)b + 72L) = bModified;
    }

    internal static unsafe CRuntimeClass* obk()
    {
        return xxz();
    }

    internal static unsafe AFX_MSGMAP* BCGPGanttDemoViewGetMessageMap(CBCGPGanttDemoView* b)
    {
        return obo();
    }

    internal static unsafe int obr(CBCGPGanttDemoView* b, tagCREATESTRUCTW* cs)
    {
        return xrj((CView*)b, cs);
    }

    internal static unsafe void obs(CBCGPGanttDemoView* b, CDC* pDC)
    {
    }

    /// <summary>
    /// After xzp, sets the Gantt scroll bar to the visual-manager style. Then, if the flag at 736
    /// is set, clears it and calls oca with 1. The flag is cleared before the call, so the step
    /// runs once per time the flag is set.
    /// </summary>
    internal static unsafe void obt(CBCGPGanttDemoView* b)
    {
        xzp((CBCGPGanttView*)b);
        CBCGPScrollBar* scrollBar = xzn((CBCGPGanttView*)b);
        CBCGPScrollBar.BCGPSB_STYLE style = CBCGPScrollBar.BCGPSB_STYLE.BCGP_SBSTYLE_VISUAL_MANAGER;
        xzo(scrollBar, style);
        if (*(int*)((nint)b + 736L) != 0)
        {
            *(int*)((nint)b + 736L) = 0;
            oca(b, 1);
        }
    }

    internal static unsafe void obu(CBCGPGanttDemoView* b)
    {
        BCGPPrintPreview((CView*)b, 0);
    }

    internal static unsafe int obv(CBCGPGanttDemoView* b, CPrintInfo* pInfo)
    {
        return xzm((CView*)b, pInfo);
    }

    internal static unsafe void obw(CBCGPGanttDemoView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        xzl((CBCGPGanttView*)b, pDC, pInfo);
    }

    internal static unsafe void obx(CBCGPGanttDemoView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        xzk((CBCGPGanttView*)b, pDC, pInfo);
    }

    /// <summary>
    /// Moves each edge of the rectangle at offsets 36 to 48 of pInfo half an inch inward. It uses
    /// LOGPIXELSX (88) for left and right and LOGPIXELSY (90) for top and bottom before handing off
    /// to xzj. At 600 dpi, left and top grow by 300 and right and bottom shrink by 300. The casts
    /// truncate toward zero, so 601 dpi also gives 300.
    /// </summary>
    internal static unsafe void oby(CBCGPGanttDemoView* b, CDC* pDC, CPrintInfo* pInfo)
    {
        int bottomPixelsPerInch = GetDeviceCaps(*(int*)((nint)pDC + 8L), 90);
        int rightPixelsPerInch = GetDeviceCaps(*(int*)((nint)pDC + 8L), 88);
        int topPixelsPerInch = GetDeviceCaps(*(int*)((nint)pDC + 8L), 90);
        int leftPixelsPerInch = GetDeviceCaps(*(int*)((nint)pDC + 8L), 88);
        *(int*)((nint)pInfo + 36L) += (int)(leftPixelsPerInch * 0.5);
        *(int*)((nint)pInfo + 40L) += (int)(topPixelsPerInch * 0.5);
        *(int*)((nint)pInfo + 44L) += (int)(rightPixelsPerInch * -0.5);
        *(int*)((nint)pInfo + 48L) += (int)(bottomPixelsPerInch * -0.5);
        xzj((CBCGPGanttView*)b, pDC, pInfo);
    }

    /// <summary>
    /// Calls xyt only when xxx returns a chart, so a view without a chart does nothing.
    /// </summary>
    internal static unsafe void ocb(CBCGPGanttDemoView* b)
    {
        CBCGPGanttChart* chart = xxx((CBCGPGanttView*)b);
        if (chart != null)
        {
            xyt(chart);
        }
    }

    internal static unsafe void ocd(CBCGPGanttDemoView* b)
    {
        CBCGPGanttChart* chart = xxx((CBCGPGanttView*)b);
        if (chart != null)
        {
            xys(chart);
        }
    }

    /// <summary>
    /// Handles an item by passing it to ock with 0 and always reports 1. ocl and ocn call ock with
    /// no item and 0 or 1 respectively.
    /// </summary>
    internal static unsafe int ocj(CBCGPGanttDemoView* b, uint nFlags, CBCGPGanttItem* pItem)
    {
        ock(b, pItem, 0);
        return 1;
    }

    internal static unsafe void ocl(CBCGPGanttDemoView* b)
    {
        ock(b, null, 0);
    }

    internal static unsafe void ocn(CBCGPGanttDemoView* b)
    {
        ock(b, null, 1);
    }

    /// <summary>
    /// Moves the pointer array in chunks of at most 536870911 elements, so chunk times 4 (at most
    /// 2147483644) never overflows a uint. For example, nCount 3 gives one 12-byte chunk. A null
    /// array with a nonzero count throws before any transfer.
    /// </summary>
    internal static unsafe void odb(CArchive* ar, CBCGPGanttItem** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // When the value 1 bit of the archive word at 24 is clear, the chunks go to xds. When it
        // is set, they go to xdv.
        if ((*(int*)((nint)ar + 24L) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            CBCGPGanttItem** current = pElements;
            if ((uint)nCount > 0)
            {
                do
                {
                    uint chunk;
                    if (remaining >= 536870911)
                    {
                        chunk = 536870911u;
                    }
                    else
                    {
                        chunk = remaining;
                    }
                    xds(ar, current, chunk * 4);
                    remaining -= chunk;
                    current = (CBCGPGanttItem**)((int)chunk * 4 + (nint)current);
                }
                while (remaining > 0);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            CBCGPGanttItem** current = pElements;
            if ((uint)nCount > 0)
            {
                do
                {
                    uint chunk;
                    if (remaining >= 536870911)
                    {
                        chunk = 536870911u;
                    }
                    else
                    {
                        chunk = remaining;
                    }
                    uint bytes = chunk * 4;
                    // A short count from xdv throws an archive exception, so a partly filled array
                    // is never used silently.
                    if (xdv(ar, current, bytes) != bytes)
                    {
                        AfxThrowArchiveException(3, null);
                        return;
                    }
                    remaining -= chunk;
                    current = (CBCGPGanttItem**)((int)chunk * 4 + (nint)current);
                }
                while (remaining > 0);
            }
        }
    }

    /// <summary>
    /// Mirrors the branch in odb. With the archive bit clear, the count at b+8 is written with xdl.
    /// Otherwise the count is read with xdm and applied through oda with -1. odb runs after this,
    /// so on the read path it uses the array at b+4 and the count at b+8 as oda left them.
    /// </summary>
    internal static unsafe void odc(ik* b, CArchive* A_0)
    {
        if ((*(int*)((nint)A_0 + 24L) & 1) == 0)
        {
            int count = *(int*)((nint)b + 8L);
            xdl(A_0, (uint)count);
        }
        else
        {
            uint count = xdm(A_0);
            oda(b, (int)count, -1);
        }
        odb(A_0, *(CBCGPGanttItem***)((nint)b + 4L), *(int*)((nint)b + 8L));
    }

    internal static unsafe CRuntimeClass* odi()
    {
        return nhz();
    }

    /// <summary>
    /// DDV_MaxChars limits the filter text at 15864 to 24 characters. On save, a longer value fails
    /// validation.
    /// </summary>
    internal static unsafe void BenefitFilterDlgDoDataExchange(CBenefitFilterDlg* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15552L));
        DDX_Control(pDX, 5743, (CWnd*)((nint)b + 15736L));
        CBenefitFilterDlg* filterText = (CBenefitFilterDlg*)((nint)b + 15864L);
        DDX_Text(pDX, 5743, (ATL.aa*)filterText);
        DDV_MaxChars(pDX, (ATL.aa*)filterText, 24);
    }

    internal static unsafe AFX_MSGMAP* BenefitFilterDlgGetMessageMap(CBenefitFilterDlg* b)
    {
        return odp();
    }

    /// <summary>
    /// Does nothing when the document pointer at 15680 is zero or the index at 15688 is not below
    /// 20. If the flag at 15684 is set, it walks the dialog's own list at 15696. Otherwise it walks
    /// the document's list at 604 plus 36 per index, so index 3 reads the list at document+712.
    /// Only non-null items whose int at 28 is zero are passed to odw.
    /// </summary>
    internal static unsafe void odv(CBenefitFilterDlg* b)
    {
        uint document = (uint)(*(int*)((nint)b + 15680L));
        if (document != 0)
        {
            int index = *(int*)((nint)b + 15688L);
            if (index < 20)
            {
                nint listAddress;
                if (*(int*)((nint)b + 15684L) != 0)
                {
                    listAddress = (nint)b + 15696;
                }
                else
                {
                    listAddress = (int)document + index * 36 + 604;
                }
                __POSITION* position = *(__POSITION**)(listAddress + 4);
                if (position != null)
                {
                    do
                    {
                        CObList.CNode* node = (CObList.CNode*)position;
                        if (position == null)
                        {
                            AfxThrowInvalidArgException();
                            break;
                        }
                        position = *(__POSITION**)position;
                        CProsperoBaseObject* item = (CProsperoBaseObject*)(*(int*)((nint)node + 8L));
                        if (item != null && *(int*)((nint)item + 28L) == 0)
                        {
                            odw(b, item);
                        }
                    }
                    while (position != null);
                }
            }
        }
    }

    internal static unsafe void oea(CBenefitFilterDlg* b)
    {
        xnp((CBCGPDialog*)b);
    }

    internal static unsafe CRuntimeClass* oeb()
    {
        return nhz();
    }

    internal static unsafe void BonusNamesDlgDoDataExchange(CBonusNamesDlg* b, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)((nint)b + 15552L));
    }

    internal static unsafe AFX_MSGMAP* BonusNamesDlgGetMessageMap(CBonusNamesDlg* b)
    {
        return oei();
    }

    internal static unsafe void oeq(CBonusNamesDlg* b)
    {
        xnp((CBCGPDialog*)b);
    }

    internal static unsafe CRuntimeClass* oer()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* oet()
    {
        return nio();
    }

    /// <summary>
    /// Linear search over the list. Returns the first book code whose int at offset 8 equals id, or
    /// null when none match or the list is empty.
    /// </summary>
    internal static unsafe CBookCodesObject* oez(CBookCodesList* b, int id)
    {
        __POSITION* position = *(__POSITION**)((nint)b + 4L);
        if (position != null)
        {
            do
            {
                CObList.CNode* node = (CObList.CNode*)position;
                if (position == null)
                {
                    AfxThrowInvalidArgException();
                    break;
                }
                position = *(__POSITION**)position;
                CBookCodesObject* bookCode = (CBookCodesObject*)(*(int*)((nint)node + 8L));
                if (*(int*)((nint)bookCode + 8L) == id)
                {
                    return bookCode;
                }
            }
            while (position != null);
        }
        return null;
    }

    /// <summary>
    /// Builds a DataTable named "bookcodes" with nine columns and stores it in the slot at offset
    /// 100 through lyh. Each column is writable and non-unique, and only comment sets AllowDBNull
    /// explicitly.
    /// </summary>
    internal static unsafe void ofe(CBookCodesObject* b)
    {
        CBookCodesObject* table = (CBookCodesObject*)((nint)b + 100L);
        lyh((bo*)table, new System.Data.DataTable("bookcodes"));
        System.Data.DataColumn entityIdColumn = new System.Data.DataColumn();
        entityIdColumn.DataType = System.Type.GetType("System.Int32");
        entityIdColumn.ColumnName = "entity_id";
        entityIdColumn.ReadOnly = false;
        entityIdColumn.Unique = false;
        lyg((bo*)table).Columns.Add(entityIdColumn);
        System.Data.DataColumn bookCodeIdColumn = new System.Data.DataColumn();
        bookCodeIdColumn.DataType = System.Type.GetType("System.Int32");
        bookCodeIdColumn.ColumnName = "book_code_id";
        bookCodeIdColumn.ReadOnly = false;
        bookCodeIdColumn.Unique = false;
        lyg((bo*)table).Columns.Add(bookCodeIdColumn);
        System.Data.DataColumn labelColumn = new System.Data.DataColumn();
        labelColumn.DataType = System.Type.GetType("System.String");
        labelColumn.ColumnName = "label";
        labelColumn.ReadOnly = false;
        labelColumn.Unique = false;
        lyg((bo*)table).Columns.Add(labelColumn);
        System.Data.DataColumn inactiveColumn = new System.Data.DataColumn();
        inactiveColumn.DataType = System.Type.GetType("System.Int16");
        inactiveColumn.ColumnName = "inactive";
        inactiveColumn.ReadOnly = false;
        inactiveColumn.Unique = false;
        lyg((bo*)table).Columns.Add(inactiveColumn);
        System.Data.DataColumn commentColumn = new System.Data.DataColumn();
        commentColumn.DataType = System.Type.GetType("System.String");
        commentColumn.ColumnName = "comment";
        commentColumn.ReadOnly = false;
        commentColumn.Unique = false;
        commentColumn.AllowDBNull = true;
        lyg((bo*)table).Columns.Add(commentColumn);
        System.Data.DataColumn statusColumn = new System.Data.DataColumn();
        statusColumn.DataType = System.Type.GetType("System.Int32");
        statusColumn.ColumnName = "status";
        statusColumn.ReadOnly = false;
        statusColumn.Unique = false;
        lyg((bo*)table).Columns.Add(statusColumn);
        System.Data.DataColumn isDefaultColumn = new System.Data.DataColumn();
        isDefaultColumn.DataType = System.Type.GetType("System.Int16");
        isDefaultColumn.ColumnName = "is_default";
        isDefaultColumn.ReadOnly = false;
        isDefaultColumn.Unique = false;
        lyg((bo*)table).Columns.Add(isDefaultColumn);
        System.Data.DataColumn allowDataEntryColumn = new System.Data.DataColumn();
        allowDataEntryColumn.DataType = System.Type.GetType("System.Int16");
        allowDataEntryColumn.ColumnName = "allow_data_entry";
        allowDataEntryColumn.ReadOnly = false;
        allowDataEntryColumn.Unique = false;
        lyg((bo*)table).Columns.Add(allowDataEntryColumn);
        System.Data.DataColumn budgetOpenYearsColumn = new System.Data.DataColumn();
        budgetOpenYearsColumn.DataType = System.Type.GetType("System.String");
        budgetOpenYearsColumn.ColumnName = "budget_open_years";
        budgetOpenYearsColumn.ReadOnly = false;
        budgetOpenYearsColumn.Unique = false;
        lyg((bo*)table).Columns.Add(budgetOpenYearsColumn);
        // Adds a single row in which only book_code_id is set, from the object's int at offset 8.
        // The other columns keep their default values. The flag at 96 is then set to 1.
        System.Data.DataRow row = lyg((bo*)table).NewRow();
        row["book_code_id"] = *(int*)((nint)b + 8L);
        lyg((bo*)table).Rows.Add(row);
        *(int*)((nint)b + 96L) = 1;
    }

    /// <summary>
    /// The int at b is treated as a GCHandle value, and the handle's Target is cast to DataTable. A
    /// target of another type makes the cast throw.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.DataTable ofo(bo* b)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)b);
        return (System.Data.DataTable)handle.Target;
    }

    internal static unsafe int ofp(CProsperoView* b)
    {
        return 0;
    }

    internal static unsafe void ofq(CProsperoView* b, CProsperoGridRow* pRow)
    {
    }

    internal static unsafe void ofr(CProsperoView* b, CAnnotationObject* pAnnotate)
    {
    }

    internal static unsafe void ofs(CProsperoView* b)
    {
    }

    internal static unsafe void oft(CProsperoView* b)
    {
    }

    internal static unsafe void ofu(CProsperoView* b)
    {
    }

    internal static unsafe int ofv(CProsperoView* b)
    {
        return 0;
    }

    /// <summary>
    /// Passes strID to wzj and always reports 1.
    /// </summary>
    internal static unsafe int ofw(CProsperoView* b, ATL.aa* strID)
    {
        wzj(strID);
        return 1;
    }

    /// <summary>
    /// Creates a 10368-byte CFilterBarGridCtrl through lza and stores the result as an int at
    /// offset 184 before returning it as a grid wrapper. A null allocation stores 0. ohe reads the
    /// int at offset 184 of its own view.
    /// </summary>
    internal static unsafe CProsperoGridWrapper* ofx(CProsperoView* b)
    {
        CFilterBarGridCtrl* grid = (CFilterBarGridCtrl*)@new(10368u);
        bool constructed = false;
        CFilterBarGridCtrl* result;
        try
        {
            if (grid != null)
            {
                result = lza(grid);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&lyq), (void*)grid);
            }
        }
        *(int*)((nint)b + 184L) = (int)result;
        return (CProsperoGridWrapper*)result;
    }

    internal static unsafe void ofy(CProsperoView* b, int bRedrawNeeded)
    {
    }

    internal static unsafe int ofz(CProsperoView* b, int iSetting)
    {
        return 0;
    }

    internal static unsafe void oga(CProsperoView* b)
    {
    }

    internal static unsafe void ogb(CProsperoView* b)
    {
    }

    internal static unsafe void oge(CBookCodesList* b)
    {
        xgh((CObList*)b);
    }

    internal static unsafe CRuntimeClass* ogg()
    {
        return vnd();
    }

    internal static unsafe AFX_MSGMAP* BookCodesViewGetMessageMap(CBookCodesView* b)
    {
        return ogk();
    }

    internal static unsafe void BookCodesViewOnUpdate(CBookCodesView* b, CView* pSender, int lHint, CObject* pHint)
    {
    }

    /// <summary>
    /// Calls ogx and returns 0 whatever A_0 and A_1 hold.
    /// </summary>
    internal static unsafe int ohb(CBookCodesView* b, uint A_0, int A_1)
    {
        ogx(b);
        return 0;
    }

    /// <summary>
    /// Always returns 6.
    /// </summary>
    internal static unsafe uint ohd(CBookCodesView* b)
    {
        return 6u;
    }

    internal static unsafe void ohe(CBookCodesView* b)
    {
        moh(*(int*)((nint)b + 184L));
    }

    /// <summary>
    /// Forwards only A_1 to ogu. A_0 is ignored and the result is always 0.
    /// </summary>
    internal static unsafe int ohi(CBookCodesView* b, uint A_0, int A_1)
    {
        ogu(b, A_1);
        return 0;
    }

    internal static unsafe CRuntimeClass* ohl()
    {
        return nhz();
    }
}
