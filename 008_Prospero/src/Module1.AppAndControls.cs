/*
 * Registers the application's multi-document templates and holds small helpers that reach into the
 * app object and several controls by fixed byte offsets. The app object carries three pieces of
 * state used here: a pointer slot per template, a LanguageManager at offset 244140 that every
 * string and control-text call goes through, and a 113-entry preference table of value/flag pairs
 * starting at 244196. A group of pointer-slot helpers keeps a GCHandle to a managed object. Each
 * slot must be allocated before it is read or written and freed last. The remaining methods report
 * a result code as a message, reset or redraw buttons, configure a mask edit, and test one typed
 * character against one mask character.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Allocates 176 bytes, builds a template in them through yph, stores the result in the app at
    /// fieldOffset and passes it to ypg. Returns false only when allocation yields null. If yph
    /// throws, lyq receives the raw memory before the exception is rethrown, so the block is not
    /// leaked.
    /// </summary>
    private static unsafe bool AddMultiDocTemplate(CProsperoApp* app, int fieldOffset, uint resourceId,
        CRuntimeClass* frameClass, CRuntimeClass* documentClass, CRuntimeClass* viewClass)
    {
        CMultiDocTemplate* memory = (CMultiDocTemplate*)@new(176u);
        CMultiDocTemplate* docTemplate = null;
        if (memory != null)
        {
            try
            {
                docTemplate = yph(memory, resourceId, frameClass, documentClass, viewClass);
            }
            catch
            {
                lyq(memory);
                throw;
            }
        }

        *(CMultiDocTemplate**)((byte*)app + fieldOffset) = docTemplate;
        // The slot is written before this check, so a failed allocation leaves null in the app
        // field rather than a stale pointer.
        if (docTemplate == null)
        {
            return false;
        }

        ypg((CWinApp*)app, (CDocTemplate*)docTemplate);
        return true;
    }

    /// <summary>
    /// Returns 1 when all thirty templates register, otherwise 0.
    /// </summary>
    internal static unsafe int vfb(CProsperoApp* app)
    {
        // The `||` chain short-circuits: the first false result stops registration. Templates
        // added before it stay stored and registered. Offsets run from 1300 to 1416 in steps of 4,
        // each used once, but not in ascending order. Registration order follows this list, not
        // the offsets. The vso and uin views are each registered twice under different resource
        // ids.
        if (!AddMultiDocTemplate(app, 1300, 174U, vlg(), ope(), vnd())
            || !AddMultiDocTemplate(app, 1304, 664U, vlg(), ope(), rum())
            || !AddMultiDocTemplate(app, 1388, 749U, vlg(), ope(), tsj())
            || !AddMultiDocTemplate(app, 1308, 427U, vlg(), vmk(), orq())
            || !AddMultiDocTemplate(app, 1312, 442U, vlg(), vmk(), sah())
            || !AddMultiDocTemplate(app, 1316, 809U, vlg(), vmk(), qjn())
            || !AddMultiDocTemplate(app, 1320, 1307U, vlg(), vmk(), qms())
            || !AddMultiDocTemplate(app, 1324, 1312U, vlg(), vmk(), pgt())
            || !AddMultiDocTemplate(app, 1328, 1308U, vlg(), vmk(), qky())
            || !AddMultiDocTemplate(app, 1332, 1333U, vlg(), vmk(), pib())
            || !AddMultiDocTemplate(app, 1336, 428U, vlg(), ope(), vso())
            || !AddMultiDocTemplate(app, 1340, 920U, vlg(), ope(), vso())
            || !AddMultiDocTemplate(app, 1344, 694U, vlg(), tka(), tbh())
            || !AddMultiDocTemplate(app, 1348, 1310U, vlg(), tkk(), svs())
            || !AddMultiDocTemplate(app, 1384, 619U, vlg(), ope(), tzk())
            || !AddMultiDocTemplate(app, 1392, 636U, vlg(), ope(), ogh())
            || !AddMultiDocTemplate(app, 1396, 917U, vlg(), ope(), ois())
            || !AddMultiDocTemplate(app, 1400, 653U, vlg(), ope(), sjk())
            || !AddMultiDocTemplate(app, 1404, 647U, vlg(), ope(), pvi())
            || !AddMultiDocTemplate(app, 1408, 927U, vlg(), ope(), wfd())
            || !AddMultiDocTemplate(app, 1412, 928U, vlg(), ope(), pww())
            || !AddMultiDocTemplate(app, 1356, 1608U, ulo(), unk(), wlo())
            || !AddMultiDocTemplate(app, 1360, 1614U, ume(), ope(), rhb())
            || !AddMultiDocTemplate(app, 1364, 1680U, umu(), ope(), pnd())
            || !AddMultiDocTemplate(app, 1368, 201U, uia(), ope(), uin())
            || !AddMultiDocTemplate(app, 1372, 922U, uia(), ope(), uin())
            || !AddMultiDocTemplate(app, 1380, 209U, wqw(), wum(), wng())
            || !AddMultiDocTemplate(app, 1376, 205U, oaz(), ope(), obl())
            || !AddMultiDocTemplate(app, 1416, 215U, wgr(), ope(), whs())
            || !AddMultiDocTemplate(app, 1352, 1607U, vlg(), uob(), qyh()))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Forwards a string id, an optional window and a token list to nhj on the app's
    /// LanguageManager. A null pWnd is passed on as a null HWND.
    /// </summary>
    internal static unsafe void vfd(CProsperoApp* app, uint uStringID, CWnd* pWnd,
        CStringList* tokenList)
    {
        HWND__* hWnd;
        if (pWnd == null)
        {
            hWnd = null;
        }
        else
        {
            // The window handle is read from offset 32 of the CWnd.
            hWnd = *(HWND__**)((byte*)pWnd + 32);
        }

        nhj((LanguageManager*)((byte*)app + 244140), uStringID, hWnd, tokenList);
    }

    internal static unsafe void vfd(CProsperoApp* app, uint uStringID, CWnd* pWnd)
    {
        HWND__* hWnd;
        if (pWnd == null)
        {
            hWnd = null;
        }
        else
        {
            hWnd = *(HWND__**)((byte*)pWnd + 32);
        }

        nhj((LanguageManager*)((byte*)app + 244140), uStringID, hWnd);
    }

    /// <summary>
    /// Like vfd, but also carries a control id, which is cast to int for nhi. A value above
    /// int.MaxValue becomes negative.
    /// </summary>
    internal static unsafe void vfe(CProsperoApp* app, uint uStringID, uint uControlID, CWnd* pWnd)
    {
        HWND__* hWnd;
        if (pWnd == null)
        {
            hWnd = null;
        }
        else
        {
            hWnd = *(HWND__**)((byte*)pWnd + 32);
        }

        nhi((LanguageManager*)((byte*)app + 244140), uStringID, ((int)uControlID), hWnd);
    }

    internal static unsafe void vfe(CProsperoApp* app, uint uStringID, uint uControlID, CWnd* pWnd,
        CStringList* tokenList)
    {
        HWND__* hWnd;
        if (pWnd == null)
        {
            hWnd = null;
        }
        else
        {
            hWnd = *(HWND__**)((byte*)pWnd + 32);
        }

        nhi((LanguageManager*)((byte*)app + 244140), uStringID, ((int)uControlID), hWnd, tokenList);
    }

    /// <summary>
    /// Maps a handle-sized result code to one message id and shows it through ProsperoMessageString
    /// with the same fixed arguments each time. Null and the twelve listed codes each have their
    /// own id. Any other value, including every code above 32, shows nothing.
    /// </summary>
    internal static unsafe void vgf(CProsperoApp* app, HINSTANCE__* hResult)
    {
        nint result = (nint)hResult;
        if (hResult == null)
        {
            ProsperoMessageString(586U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 2)
        {
            ProsperoMessageString(535U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 3)
        {
            ProsperoMessageString(539U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 11)
        {
            ProsperoMessageString(544U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 5)
        {
            ProsperoMessageString(558U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 27)
        {
            ProsperoMessageString(562U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 30)
        {
            ProsperoMessageString(565U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 29)
        {
            ProsperoMessageString(568U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 28)
        {
            ProsperoMessageString(571U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 32)
        {
            ProsperoMessageString(574U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 31)
        {
            ProsperoMessageString(577U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 8)
        {
            ProsperoMessageString(580U, 0, 1, 3, 0, 0, -1, 0);
        }
        else if (result == 26)
        {
            ProsperoMessageString(583U, 0, 1, 3, 0, 0, -1, 0);
        }
    }

    /// <summary>
    /// Reads preference iPreference from the app's table.
    /// </summary>
    internal static unsafe int vgl(CProsperoApp* app, int iPreference)
    {
        int i;
        // Casting to uint makes negative indexes wrap to large values, so one comparison rejects
        // both negatives and anything above 112. The result is -1, which cannot be told apart from
        // a stored -1.
        if (((uint)(iPreference)) > 112U)
        {
            return -1;
        }

        // Each entry is 8 bytes: the value at 244196 + 8*i and a flag 4 bytes later. For example,
        // index 3 reads offset 244220.
        i = *(int*)((byte*)app + ((uint)(iPreference)) * 8U + 244196);
        return i;
    }

    /// <summary>
    /// Stores iSetting for a valid index and sets that entry's flag to 1. Out-of-range indexes,
    /// including negatives, are ignored silently. For example, index 3 writes the value at offset
    /// 244220 and the flag at 244224.
    /// </summary>
    internal static unsafe void vgm(CProsperoApp* app, int iPreference, int iSetting)
    {
        if (((uint)(iPreference)) > 112U)
        {
            return;
        }

        *(int*)((byte*)app + ((uint)(iPreference)) * 8U + 244196) = iSetting;
        *(int*)((byte*)app + ((uint)(iPreference)) * 8U + 244200) = 1;
        return;
    }

    /// <summary>
    /// Passes the pointer stored at holder, not holder itself, to delete with a size of 24.
    /// </summary>
    internal static unsafe void vie(std.nx* holder)
    {
        delete(*(void**)holder, 24U);
    }

    /// <summary>
    /// Returns the object behind the GCHandle stored in the slot's first pointer-sized word. A null
    /// target gives null, and a target of another type makes the cast throw. vig is identical.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TorviTo.DalsaNex vif(ny* handle)
    {
        System.IntPtr pBoundHandle;
        TorviTo.DalsaNex pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = ((TorviTo.DalsaNex)(System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle).Target));
        return (pRet);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe TorviTo.DalsaNex vig(ny* handle)
    {
        System.IntPtr pBoundHandle;
        TorviTo.DalsaNex pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = ((TorviTo.DalsaNex)(System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle).Target));
        return (pRet);
    }

    /// <summary>
    /// Replaces the target of the existing handle in place and returns the same slot. The slot must
    /// already hold a handle from vij.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]
    internal static unsafe ny* vih(ny* handle, TorviTo.DalsaNex t)
    {
        System.IntPtr pBoundHandle;
        System.Runtime.InteropServices.GCHandle pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle);
        pRet.Target = t;
        return (handle);
    }

    /// <summary>
    /// Frees the handle, then zeroes the slot. A second call would pass IntPtr.Zero to
    /// GCHandle.FromIntPtr, which throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]
    internal static unsafe void vii(ny* handle)
    {
        System.IntPtr pBoundHandle;
        System.Runtime.InteropServices.GCHandle pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle);
        pRet.Free();
        (*((System.IntPtr*)handle)) = System.IntPtr.Zero;
    }

    /// <summary>
    /// Allocates a new normal GCHandle with a null target and overwrites the slot. Any handle
    /// already there is not freed.
    /// </summary>
    [System.Security.SecuritySafeCritical][System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ny* vij(ny* handle)
    {
        (*((System.IntPtr*)handle)) = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        return (handle);
    }

    /// <summary>
    /// The same slot pattern as vif through vij, for byte arrays: vik/vil read, vim sets, vin
    /// frees, vio allocates.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe byte[] vik(nz* handle)
    {
        System.IntPtr pBoundHandle;
        byte[] pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = ((byte[])(System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle).Target));
        return (pRet);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe byte[] vil(nz* handle)
    {
        System.IntPtr pBoundHandle;
        byte[] pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = ((byte[])(System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle).Target));
        return (pRet);
    }

    [System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]
    internal static unsafe nz* vim(nz* handle, byte[] t)
    {
        System.IntPtr pBoundHandle;
        System.Runtime.InteropServices.GCHandle pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle);
        pRet.Target = t;
        return (handle);
    }

    [System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]
    internal static unsafe void vin(nz* handle)
    {
        System.IntPtr pBoundHandle;
        System.Runtime.InteropServices.GCHandle pRet;

        pBoundHandle = (*((System.IntPtr*)handle));
        pRet = System.Runtime.InteropServices.GCHandle.FromIntPtr(pBoundHandle);
        pRet.Free();
        (*((System.IntPtr*)handle)) = System.IntPtr.Zero;
    }

    [System.Security.SecuritySafeCritical][System.Diagnostics.DebuggerStepThrough]
    internal static unsafe nz* vio(nz* handle)
    {
        (*((System.IntPtr*)handle)) = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        return (handle);
    }

    /// <summary>
    /// Returns a fixed 5000 without reading the app. vir and vis likewise return fixed null and 0.
    /// </summary>
    internal static unsafe uint viq(CWinApp* app)
    {
        return 5000U;
    }

    internal static unsafe void* vir(CWinApp* app)
    {
        return null;
    }

    internal static unsafe uint vis(CWinApp* app)
    {
        return 0U;
    }

    /// <summary>
    /// vit through viy each test one bit of the int at offset 172. They return the masked value,
    /// not 0 or 1: vit yields 32 or 0, and viy yields 1 or 0.
    /// </summary>
    internal static unsafe int vit(CWinApp* app)
    {
        int i;

        i = ((*(int*)((byte*)app + 172)) & 32);
        return (i);
    }

    internal static unsafe int viu(CWinApp* app)
    {
        int i;

        i = ((*(int*)((byte*)app + 172)) & 16);
        return (i);
    }

    internal static unsafe int viv(CWinApp* app)
    {
        int iRet;

        iRet = ((*(int*)((byte*)app + 172)) & 8);
        return (iRet);
    }

    internal static unsafe int viw(CWinApp* app)
    {
        int i;

        i = ((*(int*)((byte*)app + 172)) & 4);
        return (i);
    }

    internal static unsafe int vix(CWinApp* app)
    {
        int i;

        i = ((*(int*)((byte*)app + 172)) & 2);
        return (i);
    }

    internal static unsafe int viy(CWinApp* app)
    {
        int i;

        i = ((*(int*)((byte*)app + 172)) & 1);
        return (i);
    }

    internal static unsafe CRuntimeClass* vjb()
    {
        return (yqn());
    }

    internal static unsafe AFX_MSGMAP* ProsperoButtonGetMessageMap(CProsperoButton* button)
    {
        return vjh();
    }

    /// <summary>
    /// Clears the ints at offsets 164 and 144, then repaints and calls xad.
    /// </summary>
    internal static unsafe void vji(CProsperoButton* button, uint nFlags, CPoint point)
    {
        *(int*)((byte*)button + 164) = 0;
        *(int*)((byte*)button + 144) = 0;
        // A null rectangle invalidates the whole client area. The final 1 also erases the
        // background.
        InvalidateRect(*(HWND__**)((byte*)button + 32), null, 1);
        xad((CWnd*)(button));
    }

    internal static unsafe CRuntimeClass* vjk()
    {
        return (yql());
    }

    internal static unsafe AFX_MSGMAP* ProsperoURLButtonGetMessageMap(CProsperoURLButton* button)
    {
        return vjq();
    }

    /// <summary>
    /// Returns 1 without further work when xug reports 0. Otherwise it defers to yqj whenever wyy
    /// on the string at 3484 is false.
    /// </summary>
    internal static unsafe int vjr(CProsperoURLButton* button)
    {
        if (xug((CWnd*)(button)) == 0)
        {
            return 1;
        }

        if (!wyy((ATL.be*)((byte*)button + 3484)))
        {
            return (yqj((CBCGPURLLinkButton*)button));
        }

        *(int*)((byte*)button + 236) = 0;

        InvalidateRect(*(HWND__**)((byte*)button + 32), null, 1);
        // UpdateWindow repaints immediately instead of waiting for the queued paint from
        // InvalidateRect, so the cleared field at 236 shows before 0 is returned.
        UpdateWindow(*(HWND__**)((byte*)button + 32));

        return 0;
    }

    internal static unsafe void vjs(CProsperoURLButton* button)
    {
        InvalidateRect(*(HWND__**)((byte*)button + 32), null, 1);
        return;
    }

    internal static unsafe CRuntimeClass* vjt()
    {
        return (yqi());
    }

    internal static unsafe AFX_MSGMAP* ProsperoMaskEditGetMessageMap(CProsperoMaskEdit* edit)
    {
        return vjw();
    }

    /// <summary>
    /// Stores the mask at 3580, the input template at 3584, and the template character at 3588.
    /// </summary>
    internal static unsafe void vka(CProsperoMaskEdit* edit, char* lpszMask, char* lpszInputTemplate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char chMaskInputTemplate, char* lpszValid)
    {
        int i;

        wzd((ATL.aa*)((byte*)edit + 3580), lpszMask);
        wzd((ATL.aa*)((byte*)edit + 3584), lpszInputTemplate);
        *(char*)((byte*)edit + 3588) = chMaskInputTemplate;
        // The input template is copied a second time, to 3576, so that field starts out equal to
        // the template.
        wzd((ATL.aa*)((byte*)edit + 3576), lpszInputTemplate);

        if (lpszValid == null)
        {
            xrx((ATL.be*)((byte*)edit + 3592));
        }
        else
        {
            wzd((ATL.aa*)((byte*)edit + 3592), lpszValid);
        }

        // The int at 3604 becomes 1 exactly when wyy on the stored mask returns false, so it is
        // recomputed every time the mask changes.
        i = !wyy((ATL.be*)((byte*)edit + 3580)) ? 1 : 0;

        *(int*)((byte*)edit + 3604) = i;
        return;
    }

    /// <summary>
    /// Sets or resets only the valid-character string at 3592, with the same null handling as vka.
    /// </summary>
    internal static unsafe void vkb(CProsperoMaskEdit* edit, char* lpszValid)
    {
        if (lpszValid != null)
        {
            wzd((ATL.aa*)((byte*)edit + 3592), lpszValid);
            return;
        }

        xrx((ATL.be*)((byte*)edit + 3592));
        return;
    }

    /// <summary>
    /// Returns 1 when chChar fits chMaskChar, else 0. Mask characters are case-sensitive, and any
    /// mask character not listed falls through to 0. For example, '5' against 'd' gives 1, while a
    /// space against 'D' gives 0.
    /// </summary>
    internal static unsafe int vkc(CProsperoMaskEdit* edit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char chChar, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char chMaskChar)
    {
        switch (chMaskChar)
        {
        case '*':
            if (iswprint(chChar) != 0)
            {
                return 1;
            }

            break;
        // '+' accepts a plus or minus sign, or any whitespace.
        case '+':
            if (chChar == '+' || chChar == '-')
            {
                return 1;
            }

            if (iswspace(chChar) != 0)
            {
                return 1;
            }

            break;
        case 'A':
            if (iswalnum(chChar) != 0)
            {
                return 1;
            }

            break;
        case 'C':
            if (iswalpha(chChar) != 0)
            {
                return 1;
            }

            break;
        case 'D':
            if (iswdigit(chChar) != 0)
            {
                return 1;
            }

            break;
        // The lowercase masks 'a', 'c' and 'd' accept the same class as their uppercase forms plus
        // whitespace.
        case 'a':
            if (iswalnum(chChar) != 0)
            {
                return 1;
            }

            if (iswspace(chChar) != 0)
            {
                return 1;
            }

            break;
        case 'c':
            if (iswalpha(chChar) != 0)
            {
                return 1;
            }

            if (iswspace(chChar) != 0)
            {
                return 1;
            }

            break;
        case 'd':
            if (iswdigit(chChar) != 0)
            {
                return 1;
            }

            if (iswspace(chChar) != 0)
            {
                return 1;
            }

            break;
        }

        // Reached by any rejected character and by unknown mask characters.
        return 0;
    }
}
