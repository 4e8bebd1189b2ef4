/*
 * Supplies the bodies behind several MFC-style dialogs, property tabs and object lists. Each
 * dialog or tab has a DoDataExchange that ties control IDs to member fields through the DDX_ and
 * DDV_ calls, plus a message-map getter and a base-class getter. Some also have handlers that read
 * a check box or combo box and set a flag on related controls with xoh. Tab handlers reach their
 * owning CHeadingDefinitionDlg through a stored pointer and call RefreshControls on it, while
 * RefreshTabs runs a routine on each tab the dialog holds. The list helpers walk CObList nodes
 * from the head pointer at field_4, either to find an object by the id in field_8 or to build a
 * member-by-member copy of every object.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// DDX calls move data toward the fields or back into the controls depending on the direction
    /// pDX carries. The check fields bound here are the ones the check handlers below test: 1593
    /// fills field_19540 (first date), 5547 fills field_19528 (second date) and 1594 fills
    /// field_19544 (third date). The controls at field_5224, field_9992 and field_14760 are the
    /// ones those handlers pass to xoh.
    /// </summary>
    internal static unsafe void DoDataExchange(CHeadingDefDateTab* tab, CDataExchange* pDX)
    {
        DDX_Check(pDX, 1593, &tab->field_19540);
        DDX_Check(pDX, 1595, &tab->field_19536);
        DDX_Check(pDX, 5547, &tab->field_19528);
        DDX_Check(pDX, 5548, &tab->field_19532);
        DDX_Control(pDX, 5461, (CWnd*)&tab->field_5224);
        DDX_Control(pDX, 5462, (CWnd*)&tab->field_9992);
        DDX_Control(pDX, 5464, (CWnd*)&tab->field_14760);
        DDX_Text(pDX, 5456, &tab->field_5208);
        DDX_Text(pDX, 5457, &tab->field_5212);
        DDX_Text(pDX, 5458, &tab->field_5216);
        DDX_Check(pDX, 1594, &tab->field_19544);
        DDX_Check(pDX, 5549, &tab->field_19548);
    }

    /// <summary>
    /// Each GetMessageMap in this file returns whatever its helper returns and does no work of its
    /// own.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetMessageMap(CHeadingDefDateTab* tab)
    {
        return qbv();
    }

    /// <summary>
    /// nij runs on the tab viewed as its base dialog before any tab-specific setup. qce and qcf are
    /// the same routines the first and second date check handlers call, so the initial state comes
    /// from the same code as a click. field_5192 is set to 1 only after those calls. Returning 1 is
    /// the usual MFC OnInitDialog result that leaves focus placement to the framework.
    /// </summary>
    internal static unsafe int OnInitDialog(CHeadingDefDateTab* tab)
    {
        nij((CGarvizaBaseDialog*)tab);
        qbx(tab);
        qce(tab);
        qcf(tab);
        tab->field_5192 = 1;
        return 1;
    }

    /// <summary>
    /// The handler calls xnr with 1, tests field_19540, then runs qce and flags control field_5224
    /// in the branch order shown. It closes with xnr with 0 and a refresh of the parent dialog.
    /// </summary>
    internal static unsafe void OnCheckFirstDate(CHeadingDefDateTab* tab)
    {
        xnr((CWnd*)tab, 1);
        if (tab->field_19540 != 0)
        {
            xoh((CWnd*)&tab->field_5224, 1);
            // qce sees the check value that xnr has just read. When checked, field_5224 gets
            // flag 1 before qce runs; when unchecked, qce runs first and field_5224 gets flag 0
            // last. Keep this per-branch order if the steps are moved.
            qce(tab);
        }
        else
        {
            qce(tab);
            xoh((CWnd*)&tab->field_5224, 0);
        }

        // field_19540 is not touched between the two xnr calls, so the check stays as clicked.
        xnr((CWnd*)tab, 0);
        // This tab keeps its parent pointer at field_5188, while the period tab keeps it at
        // field_5192. When the pointer is null the refresh is skipped and the tab's own work still
        // stands.
        CHeadingDefinitionDlg* parent = (CHeadingDefinitionDlg*)tab->field_5188;
        if (parent != null)
        {
            RefreshControls(parent);
        }
    }

    /// <summary>
    /// The same structure as OnCheckFirstDate, driven by field_19528, the check bound to ID 5547.
    /// </summary>
    internal static unsafe void OnCheckSecondDate(CHeadingDefDateTab* tab)
    {
        xnr((CWnd*)tab, 1);
        if (tab->field_19528 != 0)
        {
            xoh((CWnd*)&tab->field_9992, 1);
            // Same pattern as OnCheckFirstDate: qcf sees the new value, and the control flag
            // order depends on the branch.
            qcf(tab);
        }
        else
        {
            qcf(tab);
            xoh((CWnd*)&tab->field_9992, 0);
        }

        xnr((CWnd*)tab, 0);
        CHeadingDefinitionDlg* parent = (CHeadingDefinitionDlg*)tab->field_5188;
        if (parent != null)
        {
            RefreshControls(parent);
        }
    }

    /// <summary>
    /// Driven by field_19544, the check bound to ID 1594, and paired with qcg and control
    /// field_14760.
    /// </summary>
    internal static unsafe void OnCheckThirdDate(CHeadingDefDateTab* tab)
    {
        xnr((CWnd*)tab, 1);
        if (tab->field_19544 != 0)
        {
            // Checked: field_14760 gets flag 1 before qcg runs. Unchecked: qcg runs first and the
            // flag 0 comes last, the same order as the first two date handlers.
            xoh((CWnd*)&tab->field_14760, 1);
            qcg(tab);
        }
        else
        {
            qcg(tab);
            xoh((CWnd*)&tab->field_14760, 0);
        }

        xnr((CWnd*)tab, 0);
        CHeadingDefinitionDlg* parent = (CHeadingDefinitionDlg*)tab->field_5188;
        if (parent != null)
        {
            RefreshControls(parent);
        }
    }

    /// <summary>
    /// Dialog and tab classes in this file return nhz's result as their base class. Data objects
    /// use nil, list classes use nio and the import form uses nby.
    /// </summary>
    internal static unsafe CRuntimeClass* GetHeadingDefDescriptionTabBaseClass()
    {
        return nhz();
    }

    /// <summary>
    /// ID 5596 is bound twice: once as the window object field_5200 and once as the check value
    /// field_8672. The other IDs bind only check values.
    /// </summary>
    internal static unsafe void DoDataExchange(CHeadingDefDescriptionTab* tab, CDataExchange* pDX)
    {
        DDX_Check(pDX, 1594, &tab->field_8720);
        DDX_Check(pDX, 5450, &tab->field_8724);
        DDX_Check(pDX, 1056, &tab->field_8696);
        DDX_Check(pDX, 1063, &tab->field_8700);
        DDX_Check(pDX, 1065, &tab->field_8704);
        DDX_Check(pDX, 1058, &tab->field_8708);
        DDX_Check(pDX, 1061, &tab->field_8712);
        DDX_Check(pDX, 5762, &tab->field_8716);
        DDX_Check(pDX, 5099, &tab->field_8692);
        DDX_Check(pDX, 5562, &tab->field_8676);
        DDX_Check(pDX, 5560, &tab->field_8680);
        DDX_Check(pDX, 5561, &tab->field_8684);
        DDX_Check(pDX, 5760, &tab->field_8688);
        DDX_Control(pDX, 5596, (CWnd*)&tab->field_5200);
        DDX_Check(pDX, 5596, &tab->field_8672);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CHeadingDefDescriptionTab* tab)
    {
        return qcq();
    }

    /// <summary>
    /// qcs is also what RefreshTabs runs on the dialog's field_25336, so opening the tab and
    /// refreshing it share that step. When field_5184 is 0, xbo is called with 0 on field_5200, the
    /// control bound to ID 5596.
    /// </summary>
    internal static unsafe int OnInitDialog(CHeadingDefDescriptionTab* tab)
    {
        nij((CGarvizaBaseDialog*)tab);
        qcs(tab);
        if (tab->field_5184 == 0)
        {
            xbo((CWnd*)&tab->field_5200, 0);
        }

        return 1;
    }

    internal static unsafe CRuntimeClass* GetHeadingDefinitionDlgBaseClass()
    {
        return nhz();
    }

    /// <summary>
    /// IDs 5352 and 5342 each have both a control object and a text field bound. The other IDs bind
    /// only control objects.
    /// </summary>
    internal static unsafe void DoDataExchange(CHeadingDefinitionDlg* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1598, &dialog->field_5184);
        DDX_Control(pDX, 5352, (CWnd*)&dialog->field_5208);
        DDX_Text(pDX, 5352, &dialog->field_5336);
        DDX_Control(pDX, 5536, (CWnd*)&dialog->field_5344);
        DDX_Control(pDX, 5342, (CWnd*)&dialog->field_5472);
        DDX_Text(pDX, 5342, &dialog->field_5600);
        DDX_Control(pDX, 5535, (CWnd*)&dialog->field_5608);
        DDX_Control(pDX, 5601, (CWnd*)&dialog->field_5736);
        DDX_Control(pDX, 5063, (CWnd*)&dialog->field_5864);
        DDX_Control(pDX, 5397, (CWnd*)&dialog->field_25352);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CHeadingDefinitionDlg* dialog)
    {
        return qdq();
    }

    /// <summary>
    /// Both handlers have empty bodies, so calling either one does nothing.
    /// </summary>
    internal static unsafe void OnOK(CHeadingDefinitionDlg* dialog)
    {
    }

    internal static unsafe void OnCancel(CHeadingDefinitionDlg* dialog)
    {
    }

    /// <summary>
    /// The tab check handlers call this after their own xnr(tab, 0). It makes only one call, xnr
    /// with 0 on the dialog.
    /// </summary>
    internal static unsafe void RefreshControls(CHeadingDefinitionDlg* dialog)
    {
        xnr((CWnd*)dialog, 0);
    }

    /// <summary>
    /// xnr with 1 runs on the dialog before the tab routines. field_25328 goes to the same qbx the
    /// date tab's OnInitDialog runs, and field_25336 to the qcs the description tab runs.
    /// </summary>
    internal static unsafe void RefreshTabs(CHeadingDefinitionDlg* dialog)
    {
        xnr((CWnd*)dialog, 1);
        qbx(dialog->field_25328);
        qej(dialog->field_25332);
        qcs(dialog->field_25336);
        qfi(dialog->field_25340);
    }

    /// <summary>
    /// Any change to the definition takes the full RefreshTabs path, so every tab routine runs
    /// again.
    /// </summary>
    internal static unsafe void OnDefinitionChanged(CHeadingDefinitionDlg* dialog)
    {
        RefreshTabs(dialog);
    }

    internal static unsafe CRuntimeClass* GetHeadingDefPeriodTabBaseClass()
    {
        return nhz();
    }

    /// <summary>
    /// Six IDs (1046, 1052, 5545, 5546, 5602, 5603) are bound both as check values and as control
    /// objects. The period handlers test field_34208 (ID 5448), field_34192 (ID 5546) and
    /// field_34196 (ID 5545). They flag the controls at field_6000, field_10768 and field_15536,
    /// which are bound to IDs 5464, 5466 and 5468.
    /// </summary>
    internal static unsafe void DoDataExchange(CHeadingDefPeriodTab* tab, CDataExchange* pDX)
    {
        DDX_Check(pDX, 1046, &tab->field_34212);
        DDX_Check(pDX, 1052, &tab->field_34216);
        DDX_Check(pDX, 5546, &tab->field_34192);
        DDX_Check(pDX, 5545, &tab->field_34196);
        DDX_Check(pDX, 5095, &tab->field_34200);
        DDX_Check(pDX, 5096, &tab->field_34204);
        DDX_Check(pDX, 5448, &tab->field_34208);
        DDX_Control(pDX, 5545, (CWnd*)&tab->field_20304);
        DDX_Control(pDX, 5546, (CWnd*)&tab->field_23776);
        DDX_Control(pDX, 1046, (CWnd*)&tab->field_27248);
        DDX_Control(pDX, 1052, (CWnd*)&tab->field_30720);
        DDX_Control(pDX, 5464, (CWnd*)&tab->field_6000);
        DDX_Control(pDX, 5466, (CWnd*)&tab->field_10768);
        DDX_Control(pDX, 5468, (CWnd*)&tab->field_15536);
        DDX_Text(pDX, 5458, &tab->field_5984);
        DDX_Text(pDX, 5599, &tab->field_5988);
        DDX_Text(pDX, 5600, &tab->field_5992);
        DDX_Control(pDX, 5124, (CWnd*)&tab->field_5216);
        DDX_Control(pDX, 5597, (CWnd*)&tab->field_5472);
        DDX_Control(pDX, 5598, (CWnd*)&tab->field_5728);
        DDX_Control(pDX, 5602, (CWnd*)&tab->field_34224);
        DDX_Check(pDX, 5602, &tab->field_37696);
        DDX_Control(pDX, 5603, (CWnd*)&tab->field_37704);
        DDX_Check(pDX, 5603, &tab->field_41176);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CHeadingDefPeriodTab* tab)
    {
        return qeh();
    }

    /// <summary>
    /// The period handlers follow the date-tab pattern, using the qet, qeu and qev routines and
    /// this tab's parent pointer at field_5192.
    /// </summary>
    internal static unsafe void OnCheckFirstPeriod(CHeadingDefPeriodTab* tab)
    {
        xnr((CWnd*)tab, 1);
        if (tab->field_34208 != 0)
        {
            xoh((CWnd*)&tab->field_6000, 1);
            // Same rule as the date tab: qet sees the check value that xnr has just read, and
            // control field_6000 gets its flag before qet when checked but after it when unchecked.
            qet(tab);
        }
        else
        {
            qet(tab);
            xoh((CWnd*)&tab->field_6000, 0);
        }

        xnr((CWnd*)tab, 0);
        CHeadingDefinitionDlg* parent = (CHeadingDefinitionDlg*)tab->field_5192;
        if (parent != null)
        {
            RefreshControls(parent);
        }
    }

    internal static unsafe void OnCheckSecondPeriod(CHeadingDefPeriodTab* tab)
    {
        xnr((CWnd*)tab, 1);
        if (tab->field_34192 != 0)
        {
            xoh((CWnd*)&tab->field_10768, 1);
            // Same order as the first period check, for control field_10768.
            qeu(tab);
        }
        else
        {
            qeu(tab);
            xoh((CWnd*)&tab->field_10768, 0);
        }

        xnr((CWnd*)tab, 0);
        CHeadingDefinitionDlg* parent = (CHeadingDefinitionDlg*)tab->field_5192;
        if (parent != null)
        {
            RefreshControls(parent);
        }
    }

    internal static unsafe void OnCheckThirdPeriod(CHeadingDefPeriodTab* tab)
    {
        xnr((CWnd*)tab, 1);
        if (tab->field_34196 != 0)
        {
            xoh((CWnd*)&tab->field_15536, 1);
            // Same order, for control field_15536.
            qev(tab);
        }
        else
        {
            qev(tab);
            xoh((CWnd*)&tab->field_15536, 0);
        }

        xnr((CWnd*)tab, 0);
        CHeadingDefinitionDlg* parent = (CHeadingDefinitionDlg*)tab->field_5192;
        if (parent != null)
        {
            RefreshControls(parent);
        }
    }

    internal static unsafe CRuntimeClass* GetHeadingDefSegmentsTabBaseClass()
    {
        return nhz();
    }

    /// <summary>
    /// This tab binds only one control and has no check handlers in this file.
    /// </summary>
    internal static unsafe void DoDataExchange(CHeadingDefSegmentsTab* tab, CDataExchange* pDX)
    {
        DDX_Control(pDX, 5034, (CWnd*)&tab->field_15552);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CHeadingDefSegmentsTab* tab)
    {
        return qff();
    }

    internal static unsafe CRuntimeClass* GetHRAddEmployeeBaseClass()
    {
        return nhz();
    }

    /// <summary>
    /// DDX_CBIndex keeps the zero-based combo selection in field_5196, and in MFC it is -1 when
    /// nothing is selected. DDX_DateTimeCtrl moves the picker's value to and from field_5200.
    /// </summary>
    internal static unsafe void DoDataExchange(CHRAddEmployee* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 5707, &dialog->field_5184);
        DDX_Text(pDX, 5033, &dialog->field_5188);
        DDX_Control(pDX, 5009, (CWnd*)&dialog->field_5344);
        DDX_Control(pDX, 5706, (CWnd*)&dialog->field_5600);
        DDX_CBIndex(pDX, 5706, &dialog->field_5196);
        DDX_Control(pDX, 5821, (CWnd*)&dialog->field_5728);
        DDX_DateTimeCtrl(pDX, 5821, &dialog->field_5200);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CHRAddEmployee* dialog)
    {
        return qfv();
    }

    /// <summary>
    /// All three ClearList overloads view their list as a CObList and pass it to the same xgh, so
    /// they differ only in the pointer type they accept.
    /// </summary>
    internal static unsafe void ClearList(CPayTypesList* list)
    {
        xgh((CObList*)list);
    }

    internal static unsafe void ClearList(CPayGradesList* list)
    {
        xgh((CObList*)list);
    }

    internal static unsafe void ClearList(CHREmployeeList* list)
    {
        xgh((CObList*)list);
    }

    internal static unsafe CRuntimeClass* GetPayTypesObjectBaseClass()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* GetPayTypesListBaseClass()
    {
        return nio();
    }

    /// <summary>
    /// Reads pNext before looking at the node's data, so position is already advanced when a match
    /// returns. The first node whose field_8 equals id wins, so later duplicates are never reached.
    /// An empty list, where field_4 is null, or no match returns null. For example, with ids 4, 9,
    /// 9 and id 9, the second node is returned.
    /// </summary>
    internal static unsafe CPayTypesObject* FindPayType(CPayTypesList* list, int id)
    {
        __POSITION* position = list->field_4;
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = (__POSITION*)node->pNext;
            CPayTypesObject* payType = (CPayTypesObject*)node->data;
            if (payType->field_8 == id)
            {
                return payType;
            }
        }

        return null;
    }

    internal static unsafe void AssertValid(CPayTypesObject* payType)
    {
    }

    /// <summary>
    /// qgn runs on the destination before any copy is made, the same routine ReleasePayTypes runs
    /// on a pay grade's field_676. The source list is only read.
    /// </summary>
    internal static unsafe void CopyList(CPayTypesList* list, CPayTypesList* listToCopy)
    {
        qgn(list);

        __POSITION* position = listToCopy->field_4;
        while (position != null)
        {
            // Each copy gets a 1136-byte block, which qgi then initialises. If qgi throws, lyq is
            // given the block and the exception is rethrown, so the copy made so far stays in the
            // list and the loop stops.
            CPayTypesObject* memory = (CPayTypesObject*)@new(1136u);
            CPayTypesObject* copy;
            try
            {
                copy = memory != null ? qgi(memory) : null;
            }
            catch
            {
                lyq(memory);
                throw;
            }

            CObList.CNode* node = (CObList.CNode*)position;
            // The node is advanced before the copy is filled in, so the loop ends after the last
            // node whether or not a later step changes the source.
            position = (__POSITION*)node->pNext;
            CPayTypesObject* source = (CPayTypesObject*)node->data;

            copy->field_20 = source->field_20;
            copy->field_28 = source->field_28;
            copy->field_24 = source->field_24;
            copy->field_8 = source->field_8;
            wzd(&copy->field_4, &source->field_4);
            wzd(&copy->field_12, &source->field_12);

            // One pass handles index i of ten array pairs. For each pair the first array is
            // plain-assigned and the second goes through wzd. With i = 3, element 3 of all twenty
            // arrays is copied. Indexes 0 to 10 give 11 entries per array.
            for (int i = 0; i < 11; i++)
            {
                (&copy->field_300)[i] = (&source->field_300)[i];
                wzd(&copy->field_344 + i, &source->field_344 + i);
                (&copy->field_388)[i] = (&source->field_388)[i];
                wzd(&copy->field_432 + i, &source->field_432 + i);
                (&copy->field_476)[i] = (&source->field_476)[i];
                wzd(&copy->field_520 + i, &source->field_520 + i);
                (&copy->field_564)[i] = (&source->field_564)[i];
                wzd(&copy->field_608 + i, &source->field_608 + i);
                (&copy->field_652)[i] = (&source->field_652)[i];
                wzd(&copy->field_696 + i, &source->field_696 + i);
                (&copy->field_740)[i] = (&source->field_740)[i];
                wzd(&copy->field_784 + i, &source->field_784 + i);
                (&copy->field_256)[i] = (&source->field_256)[i];
                wzd(&copy->field_212 + i, &source->field_212 + i);
                (&copy->field_828)[i] = (&source->field_828)[i];
                wzd(&copy->field_872 + i, &source->field_872 + i);
                (&copy->field_916)[i] = (&source->field_916)[i];
                wzd(&copy->field_960 + i, &source->field_960 + i);
                (&copy->field_1004)[i] = (&source->field_1004)[i];
                wzd(&copy->field_1048 + i, &source->field_1048 + i);
            }

            copy->field_1096 = source->field_1096;
            copy->field_1104 = source->field_1104;
            copy->field_1112 = source->field_1112;
            copy->field_1116 = source->field_1116;
            copy->field_1120 = source->field_1120;
            copy->field_1124 = source->field_1124;
            wzd(&copy->field_16, &source->field_16);
            copy->field_1128 = source->field_1128;
            // field_100 is copied only when the source's field_96 is nonzero. field_96 itself is
            // copied afterwards, so a copy with field_96 = 0 leaves field_100 as qgi set it.
            if (source->field_96 != 0)
            {
                lyh(&copy->field_100, lyg(&source->field_100).Copy());
            }

            copy->field_96 = source->field_96;
            wzd(&copy->field_92, &source->field_92);
            // The finished copy is handed to wzl together with the destination list, once per
            // source node.
            wzl((CObList*)list, (CObject*)copy);
        }
    }

    internal static unsafe CRuntimeClass* GetPayGradesObjectBaseClass()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* GetPayGradesListBaseClass()
    {
        return nio();
    }

    /// <summary>
    /// The only step is qgn on the pay types list embedded at field_676, the same routine CopyList
    /// runs on a pay-types destination.
    /// </summary>
    internal static unsafe void ReleasePayTypes(CPayGradesObject* payGrade)
    {
        qgn(&payGrade->field_676);
    }

    internal static unsafe CRuntimeClass* GetHRBenefitObjectBaseClass()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* GetHRBenefitListBaseClass()
    {
        return nio();
    }

    /// <summary>
    /// xoo runs on the list at field_1228, then on 20 lists spaced 36 bytes apart starting at
    /// field_508. The last one in the loop sits at 508 + 19 × 36 = 1192, the one just before
    /// field_1228.
    /// </summary>
    internal static unsafe void ReleaseBenefitLists(CHRBenefitObject* benefit)
    {
        xoo((CObList*)&benefit->field_1228);

        CHRBenefitObject* list = (CHRBenefitObject*)(&benefit->field_508);

        uint count = 20u;
        // A do-while with count starting at 20 runs exactly 20 times. The count reaches 0 after
        // the twentieth step, which ends the loop.
        do
        {
            xoo((CObList*)list);
            list = (CHRBenefitObject*)((nint)list + 36);
            count = count - 1u;
        }
        while (count > 0u);
    }

    internal static unsafe CRuntimeClass* GetHREmployeeObjectBaseClass()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* GetHREmployeeListBaseClass()
    {
        return nio();
    }

    /// <summary>
    /// Same walk as FindPayType. It returns the first employee whose field_8 equals id, or null for
    /// an empty list or no match.
    /// </summary>
    internal static unsafe CHREmployeeObject* FindEmployee(CHREmployeeList* list, int id)
    {
        __POSITION* position = list->field_4;
        while (position != null)
        {
            CObList.CNode* node = (CObList.CNode*)position;
            position = (__POSITION*)node->pNext;
            CHREmployeeObject* employee = (CHREmployeeObject*)node->data;
            if (employee->field_8 == id)
            {
                return employee;
            }
        }

        return null;
    }

    /// <summary>
    /// The members are reached by raw byte offsets from the object. The int at offset 552 goes to
    /// wyu only when it is nonzero, so a zero value is left alone.
    /// </summary>
    internal static unsafe void ReleaseEmployeeData(CHREmployeeObject* employee)
    {
        qrv((CInputDataList*)((nint)employee + 604));

        uint buffer;
        buffer = (uint)(*(int*)((nint)employee + 552));
        if (buffer != 0u)
        {
            wyu(buffer);
        }

        nvf((CAnnotationList*)((nint)employee + 568));
        xoo((CObList*)((nint)employee + 220));
    }

    /// <summary>
    /// qii runs on the destination first. Each copy is a 1072-byte block built by qie, with the
    /// same free-and-rethrow step on failure as the pay-types copy.
    /// </summary>
    internal static unsafe void CopyList(CHREmployeeList* list, CHREmployeeList* listToCopy)
    {
        qii(list);

        __POSITION* position = listToCopy->field_4;
        while (position != null)
        {
            CHREmployeeObject* memory = (CHREmployeeObject*)@new(1072u);
            CHREmployeeObject* copy;
            try
            {
                copy = memory != null ? qie(memory) : null;
            }
            catch
            {
                lyq(memory);
                throw;
            }

            CObList.CNode* node = (CObList.CNode*)position;
            position = (__POSITION*)node->pNext;
            CHREmployeeObject* source = (CHREmployeeObject*)node->data;

            copy->field_20 = source->field_20;
            copy->field_28 = source->field_28;
            copy->field_24 = source->field_24;
            copy->field_8 = source->field_8;
            wzd(&copy->field_12, &source->field_12);
            copy->field_536 = source->field_536;

            // Twenty index pairs. field_864 entries are plain-assigned and field_944 entries go
            // through wzd, so index 19 is the last one copied.
            for (int i = 0; i < 20; i++)
            {
                (&copy->field_864)[i] = (&source->field_864)[i];
                wzd(&copy->field_944 + i, &source->field_944 + i);
            }

            wzd(&copy->field_16, &source->field_16);
            copy->field_1060 = source->field_1060;

            // field_100 is copied only when field_96 is nonzero, and field_96 is copied after that
            // check, as in the pay-types copy.
            if (source->field_96 != 0)
            {
                lyh(&copy->field_100, lyg(&source->field_100).Copy());
            }

            copy->field_96 = source->field_96;
            wzd(&copy->field_92, &source->field_92);
            wzl((CObList*)list, (CObject*)copy);
        }
    }

    internal static unsafe CRuntimeClass* GetHRMasterObjectBaseClass()
    {
        return nil();
    }

    internal static unsafe CRuntimeClass* GetHRMasterListBaseClass()
    {
        return nio();
    }

    /// <summary>
    /// qiu runs on the destination first. Copies are 1152-byte blocks built by qiq.
    /// </summary>
    internal static unsafe void CopyList(CHRMasterList* list, CHRMasterList* listToCopy)
    {
        qiu(list);

        __POSITION* position = listToCopy->field_4;
        while (position != null)
        {
            CHRMasterObject* memory = (CHRMasterObject*)@new(1152u);
            CHRMasterObject* copy;
            try
            {
                copy = memory != null ? qiq(memory) : null;
            }
            catch
            {
                lyq(memory);
                throw;
            }

            CObList.CNode* node = (CObList.CNode*)position;
            position = (__POSITION*)node->pNext;
            CHRMasterObject* source = (CHRMasterObject*)node->data;

            copy->field_20 = source->field_20;
            copy->field_28 = source->field_28;
            copy->field_24 = source->field_24;
            copy->field_8 = source->field_8;
            wzd(&copy->field_12, &source->field_12);
            wzd(&copy->field_16, &source->field_16);
            copy->field_256 = source->field_256;
            copy->field_260 = source->field_260;
            // field_264 is never taken from the source. Every copy gets 0 here.
            copy->field_264 = 0;
            copy->field_1148 = source->field_1148;

            if (source->field_96 != 0)
            {
                lyh(&copy->field_100, lyg(&source->field_100).Copy());
            }

            copy->field_96 = source->field_96;
            wzd(&copy->field_92, &source->field_92);
            wzl((CObList*)list, (CObject*)copy);
        }
    }

    internal static unsafe CRuntimeClass* GetHREmployeeDetailBaseClass()
    {
        return nhz();
    }

    internal static unsafe void DoDataExchange(CHREmployeeDetail* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 5052, &dialog->field_15568);
        DDX_Text(pDX, 5033, &dialog->field_15572);
        DDX_Text(pDX, 5025, &dialog->field_15576);
        DDX_Control(pDX, 5034, (CWnd*)&dialog->field_15584);
        DDX_Control(pDX, 5036, (CWnd*)&dialog->field_15712);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CHREmployeeDetail* dialog)
    {
        return qje();
    }

    /// <summary>
    /// A 17320-byte block is built into the form by qjp. If the block pointer is null, null is
    /// returned. If qjp throws, lyq is given the block and the exception is rethrown.
    /// </summary>
    internal static unsafe CObject* CreateImportFileForm()
    {
        CImportFileForm* memory = (CImportFileForm*)@new(17320u);
        CImportFileForm* form;
        try
        {
            form = memory != null ? qjp(memory) : null;
        }
        catch
        {
            lyq(memory);
            throw;
        }

        return (CObject*)form;
    }

    internal static unsafe CRuntimeClass* GetImportFileFormBaseClass()
    {
        return nby();
    }

    /// <summary>
    /// The base form view's exchange runs first, then this form's own bindings.
    /// </summary>
    internal static unsafe void DoDataExchange(CImportFileForm* form, CDataExchange* pDX)
    {
        ProsperoBaseFormViewDoDataExchange((CGarvizaBaseFormView*)form, pDX);

        DDX_Text(pDX, 5207, &form->field_2288);
        DDX_Text(pDX, 5206, &form->field_2296);
        DDX_Control(pDX, 5216, (CWnd*)&form->field_2304);

        DDX_Text(pDX, 5335, &form->field_2432);
        // DDV_MinMaxInt rejects values outside the range when data is being saved: 0 to 1000 here.
        // For example, 1001 in control 5335 fails the exchange.
        DDV_MinMaxInt(pDX, form->field_2432, 0, 1000);

        DDX_Control(pDX, 5335, (CWnd*)&form->field_2440);
        DDX_Control(pDX, 5348, (CWnd*)&form->field_2568);
        DDX_Check(pDX, 5361, &form->field_2744);
        DDX_Check(pDX, 5362, &form->field_2748);
        DDX_Control(pDX, 5208, (CWnd*)&form->field_2752);
        DDX_Text(pDX, 5208, &form->field_6352);
        DDX_Control(pDX, 5209, (CWnd*)&form->field_6360);

        DDX_Text(pDX, 5209, &form->field_6488);
        // The range is 1000 to 9999, so 999 and 10000 both fail and 2024 passes.
        DDV_MinMaxInt(pDX, form->field_6488, 1000, 9999);

        DDX_Control(pDX, 5363, (CWnd*)&form->field_6496);

        DDX_Text(pDX, 5363, &form->field_6624);
        // The range is 0 to 366 inclusive.
        DDV_MinMaxInt(pDX, form->field_6624, 0, 366);

        DDX_Check(pDX, 5523, &form->field_6628);
        DDX_Control(pDX, 1, (CWnd*)&form->field_6632);
        DDX_Check(pDX, 5359, &form->field_17052);
        DDX_Control(pDX, 5206, (CWnd*)&form->field_17056);
        DDX_Control(pDX, 5219, (CWnd*)&form->field_17184);
        DDX_Check(pDX, 5365, &form->field_17316);
        DDX_Text(pDX, 5219, &form->field_17312);
        DDX_Control(pDX, 5317, (CWnd*)&form->field_10104);
        DDX_Control(pDX, 5755, (CWnd*)&form->field_13576);
        DDX_Text(pDX, 5756, &form->field_17048);
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CImportFileForm* form)
    {
        return qju();
    }

    internal static unsafe uint GetDialogId(CImportFileForm* form)
    {
        return 7u;
    }

    /// <summary>
    /// The checks run in a fixed order: the field_2296 text (ID 5206), then the field_2288 text (ID
    /// 5207), then qkb. The first one that fails shows its message with form-&gt;field_32 as the
    /// window handle and returns 0, so only one problem is reported per call. The method returns 1
    /// only when wyy is false for both texts and qkb returns nonzero.
    /// </summary>
    internal static unsafe int ValidateImportSettings(CImportFileForm* form)
    {
        if (wyy((ATL.be*)&form->field_2296))
        {
            HWND__* hWnd_val;
            if (form == null)
            {
                hWnd_val = null;
            }
            else
            {
                hWnd_val = form->field_32;
            }

            GarvizaMessageString((uint)810, hWnd_val, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }

        if (wyy((ATL.be*)&form->field_2288))
        {
            HWND__* hWnd_val;
            if (form == null)
            {
                hWnd_val = null;
            }
            else
            {
                hWnd_val = form->field_32;
            }

            GarvizaMessageString((uint)811, hWnd_val, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }

        if (qkb(form) == 0)
        {
            HWND__* hWnd_val;
            if (form == null)
            {
                hWnd_val = null;
            }
            else
            {
                hWnd_val = form->field_32;
            }

            GarvizaMessageString((uint)944, hWnd_val, 1u, 1u, 0, 0, -1, 0);
            return 0;
        }

        return 1;
    }

    internal static unsafe void OnSelChangeImportMode(CImportFileForm* form)
    {
        const uint CB_GETCURSEL = 0x0147;

        xnr((CWnd*)form, 1);

        // field_2336 lies 32 bytes into the control object at field_2304, the same offset at which
        // the form's own handle sits (field_32). CB_GETCURSEL returns -1 when the combo has no
        // selection. In that case no control changes and qkg is not called.
        int selection = SendMessageW(form->field_2336, CB_GETCURSEL, 0u, 0);
        if (selection >= 0)
        {
            // Selection 0 turns off all three of field_2440, field_2568 and field_6496. Selection
            // 1 turns on the first two and turns off field_6496. Any selection of 2 or more does
            // the reverse. Each of these paths calls qkg exactly once.
            if (selection == 0)
            {
                xoh((CWnd*)&form->field_2440, 0);
                xoh((CWnd*)&form->field_2568, 0);
                xoh((CWnd*)&form->field_6496, 0);
                qkg(form);
                return;
            }

            if (selection == 1)
            {
                xoh((CWnd*)&form->field_2440, 1);
                xoh((CWnd*)&form->field_2568, 1);
                xoh((CWnd*)&form->field_6496, 0);
            }
            else
            {
                xoh((CWnd*)&form->field_2440, 0);
                xoh((CWnd*)&form->field_2568, 0);
                xoh((CWnd*)&form->field_6496, 1);
            }

            qkg(form);
        }
    }

    internal static unsafe void OnFieldChanged(CImportFileForm* form)
    {
        qkg(form);
    }

    /// <summary>
    /// The form handlers read the check with xnr(…, 1) and give the paired control the same state:
    /// field_17316 goes to field_17184, field_2748 to field_6360 and field_2744 to field_2752. They
    /// end with qkg rather than a second xnr call.
    /// </summary>
    internal static unsafe void OnCheckExtraText(CImportFileForm* form)
    {
        xnr((CWnd*)form, 1);
        if (form->field_17316 != 0)
        {
            xoh((CWnd*)&form->field_17184, 1);
        }
        else
        {
            xoh((CWnd*)&form->field_17184, 0);
        }

        qkg(form);
    }

    internal static unsafe void OnCheckYear(CImportFileForm* form)
    {
        xnr((CWnd*)form, 1);
        if (form->field_2748 != 0)
        {
            xoh((CWnd*)&form->field_6360, 1);
        }
        else
        {
            xoh((CWnd*)&form->field_6360, 0);
        }

        qkg(form);
    }

    internal static unsafe void OnCheckName(CImportFileForm* form)
    {
        xnr((CWnd*)form, 1);
        if (form->field_2744 != 0)
        {
            xoh((CWnd*)&form->field_2752, 1);
        }
        else
        {
            xoh((CWnd*)&form->field_2752, 0);
        }

        qkg(form);
    }
}
