
internal partial class Module1
{
    /// <summary>
    /// Each Dc* text wrapper reads the device-context handle stored at offset 4 of the CDC and
    /// forwards every other argument unchanged to the matching ANSI GDI or User call. The wrapper's
    /// return value is that call's return value.
    /// </summary>
    internal static unsafe int DcTextOut(CDC* d, int x, int y, sbyte* lpszString, int nCount)
    {
        return TextOutA(*((int*)((nint)d + 4)), x, y, lpszString, nCount);
    }

    internal static unsafe int DcExtTextOut(CDC* d, int x, int y, uint nOptions, tagRECT* lpRect, sbyte* lpszString, uint nCount, int* lpDxWidths)
    {
        return ExtTextOutA(*((int*)((nint)d + 4)), x, y, nOptions, lpRect, lpszString, nCount, lpDxWidths);
    }

    /// <summary>
    /// TabbedTextOutA packs its result into one 32-bit value, with the width in the low word and
    /// the height in the high word. The value is split into the two ints of the caller's CSize, and
    /// the same pointer f is returned.
    /// </summary>
    internal static unsafe CSize* DcTabbedTextOut(CDC* d, CSize* f, int x, int y, sbyte* lpszString, int nCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin)
    {
        // Both halves go through a short cast, so each one is sign-extended. For example,
        // 0x00100050 gives a width of 80 (0x50) and a height of 16 (0x10).
        uint num = (uint)TabbedTextOutA(*((int*)((nint)d + 4)), x, y, lpszString, nCount, nTabPositions, lpnTabStopPositions, nTabOrigin);
        *(int*)f = (short)num;
        *(int*)((nint)f + 4) = (short)(num >> 16);
        return f;
    }

    internal static unsafe int DcDrawText(CDC* d, sbyte* lpszString, int nCount, tagRECT* lpRect, uint nFormat)
    {
        return DrawTextA(*((int*)((nint)d + 4)), lpszString, nCount, lpRect, nFormat);
    }

    internal static unsafe int DcDrawTextEx(CDC* d, sbyte* lpszString, int nCount, tagRECT* lpRect, uint nFormat, tagDRAWTEXTPARAMS* lpDTParams)
    {
        return DrawTextExA(*((int*)((nint)d + 4)), lpszString, nCount, lpRect, nFormat, lpDTParams);
    }

    internal static unsafe int DcEscape(CDC* d, int nEscape, int nCount, sbyte* lpszInData, void* lpOutData)
    {
        return Escape(*((int*)((nint)d + 4)), nEscape, nCount, lpszInData, lpOutData);
    }

    internal static unsafe CObject* CreateHeaderControl()
    {
        // The 164-byte block covers the color fields that HeaderInitColors writes at offsets 148
        // to 160, the last of which ends at byte 164.
        CXHeaderCtrl* ptr = (CXHeaderCtrl*)@new(164u);
        bool flag = false;
        CXHeaderCtrl* ptr2;
        try
        {
            // If the allocation returns null, the null result passes straight through to the
            // caller and gsv is not called.
            if (ptr == null)
            {
                ptr2 = null;
                flag = true;
            }
            else
            {
                ptr2 = gsv(ptr);
                // flag is set only after gsv returns. If gsv throws, flag stays false, and the
                // finally block passes the raw block to ___CxxCallUnwindDelDtor with enz instead
                // of leaking it.
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&enz), (void*)ptr);
            }
        }
        return (CObject*)ptr2;
    }

    internal static unsafe CRuntimeClass* GetHeaderRuntimeClass()
    {
        return jji();
    }

    internal static unsafe AFX_MSGMAP* GetHeaderMessageMap(CXHeaderCtrl* d)
    {
        return gsu();
    }

    internal static unsafe void HeaderDrawItem(CXHeaderCtrl* d, tagDRAWITEMSTRUCT* f)
    {
    }

    internal static unsafe int HeaderEraseBackground(CXHeaderCtrl* d, uint wparam, int lparam)
    {
        return iev((CWnd*)d);
    }

    internal static unsafe int HeaderPaintBackground(CXHeaderCtrl* d, uint wparam, int lparam)
    {
        return iev((CWnd*)d);
    }

    internal static unsafe void HeaderInitColors(CXHeaderCtrl* d)
    {
        // jii runs before the four header colors are overwritten, so values it sets in those
        // fields do not survive. The colors at offsets 148 to 160 are read back elsewhere by the
        // header's drawing code.
        jii((CWnd*)d);
        *((int*)((nint)d + 148)) = (int)GetSysColor(20);
        *((int*)((nint)d + 152)) = (int)GetSysColor(16);
        *((int*)((nint)d + 156)) = (int)GetSysColor(15);
        *((int*)((nint)d + 160)) = (int)GetSysColor(18);
    }

    internal static unsafe int HeaderNoEraseBackground(CXHeaderCtrl* d, CDC* pDC)
    {
        return 1;
    }

    internal static unsafe void ListBoxSetHorizontalExtent(CListBox* d, int cxExtent)
    {
        // The window handle of a CListBox sits at offset 32, and every list-box and list-control
        // helper here sends its message through that field.
        SendMessageA(*((int*)((nint)d + 32)), 404u, (uint)cxExtent, 0);
    }

    internal static unsafe int ListBoxGetItemRect(CListBox* d, int nIndex, tagRECT* lpRect)
    {
        return SendMessageA(*((int*)((nint)d + 32)), 408u, (uint)nIndex, (int)lpRect);
    }

    internal static unsafe AFX_MSGMAP* GetListBoxMessageMap(CXListBox* d)
    {
        return gtq();
    }

    internal static unsafe int ListBoxCompareItem(CXListBox* d, tagCOMPAREITEMSTRUCT* lpCIS)
    {
        return 0;
    }

    internal static unsafe int ListBoxGetText(CXListBox* d, int nIndex, sbyte* lpszBuffer)
    {
        // With no live window, the method returns -1 and leaves the buffer untouched.
        if (IsWindow(*((int*)((nint)d + 32))) == 0)
        {
            return -1;
        }
        *lpszBuffer = 0;
        return SendMessageA(*((int*)((nint)d + 32)), 393u, (uint)nIndex, (int)lpszBuffer);
    }

    internal static unsafe void ListBoxResetContent(CXListBox* d)
    {
        if (IsWindow(*((int*)((nint)d + 32))) != 0)
        {
            // After the items are cleared, the field at offset 84 is reset to 0, and message 404
            // sets the horizontal extent back to 0, the same message that
            // ListBoxSetHorizontalExtent sends.
            SendMessageA(*((int*)((nint)d + 32)), 388u, 0u, 0);
            *((int*)((nint)d + 84)) = 0;
            SendMessageA(*((int*)((nint)d + 32)), 404u, 0u, 0);
        }
    }

    internal static unsafe void ListBoxLButtonDown(CXListBox* d, uint nFlags, CPoint point)
    {
        iev((CWnd*)d);
    }

    internal static unsafe void ListBoxUpdateSelection(CXListBox* d)
    {
        if (IsWindow(*((int*)((nint)d + 32))) != 0)
        {
            // Message 395 returns the item count, as in ComboListGetCount, so num is the last
            // index. For 5 items num is 4, and for an empty list it is -1.
            int num = SendMessageA(*((int*)((nint)d + 32)), 395u, 0u, 0) - 1;
            // The 0 in wParam and the last index in lParam are the two ends of the range passed
            // with message 387.
            SendMessageA(*((int*)((nint)d + 32)), 387u, 0u, num);
        }
    }

    internal static unsafe int FontGetLogFont(CFont* d, tagLOGFONTA* pLogFont)
    {
        // 60 is the byte size of a LOGFONTA, so GetObjectA fills the whole structure from the font
        // handle stored at offset 4 of the CFont.
        return GetObjectA(*((int*)((nint)d + 4)), 60, (void*)pLogFont);
    }

    internal static unsafe CFont* DcGetCurrentFont(CDC* d)
    {
        // This reads the handle at offset 8 rather than offset 4, which the text wrappers use.
        // Type 6 asks GetCurrentObject for the selected font, and iff maps that handle to a CFont
        // pointer.
        return (CFont*)iff(GetCurrentObject(*((int*)((nint)d + 8)), 6u));
    }

    internal static unsafe CWnd* GetParentOwnerWindow(CWnd* d)
    {
        // A nonzero value at offset 56 is used as the window to return. Only when it is 0 does the
        // method fall back to the parent of the window at offset 32.
        uint clrBkColor = (uint)*((int*)((nint)d + 56));
        CWnd* result;
        if (clrBkColor != 0u)
        {
            result = iep(clrBkColor);
        }
        else
        {
            result = iep(GetParent(*((int*)((nint)d + 32))));
        }
        return result;
    }

    internal static unsafe int ListCtrlGetItemCount(CListCtrl* d)
    {
        return SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0);
    }

    internal static unsafe int ListCtrlEnsureVisible(CListCtrl* d, int nItem, int bPartialOK)
    {
        return SendMessageA(*((int*)((nint)d + 32)), 4115u, (uint)nItem, (ushort)bPartialOK);
    }

    internal static unsafe int ListCtrlGetColumnWidth(CListCtrl* d, int nCol)
    {
        return SendMessageA(*((int*)((nint)d + 32)), 4125u, (uint)nCol, 0);
    }

    internal static unsafe uint ListCtrlGetItemState(CListCtrl* d, int nItem, uint nMask)
    {
        return (uint)SendMessageA(*((int*)((nint)d + 32)), 4140u, (uint)nItem, (int)nMask);
    }

    internal static unsafe int ComboListFindString(CXComboList* d, sbyte* lpszItem)
    {
        // The combo list embeds a CXListBox at offset 188, so that box's window handle lies at 188
        // + 32 = 220. The direct SendMessageA helpers below read that handle.
        return gua((CXListBox*)((nint)d + 188), CXListBox.Color.Black, CXListBox.Color.White, lpszItem);
    }

    internal static unsafe int ComboListGetCount(CXComboList* d)
    {
        return SendMessageA(*((int*)((nint)d + 220)), 395u, 0u, 0);
    }

    internal static unsafe void ComboListGetLbText(CXComboList* d, int nIndex, ATL.TextString* rString)
    {
        gty((CXListBox*)((nint)d + 188), nIndex, rString);
    }

    internal static unsafe int ComboListFindStringExact(CXComboList* d, int nIndexStart, sbyte* lpszFind)
    {
        // The trailing 1 is passed to gtz alongside the start index. ComboListFindString goes
        // through gua instead, with two color arguments.
        return gtz((CXListBox*)((nint)d + 188), nIndexStart, lpszFind, 1);
    }

    internal static unsafe int ComboListSetCurSel(CXComboList* d, int nSelect)
    {
        return SendMessageA(*((int*)((nint)d + 220)), 390u, (uint)nSelect, 0);
    }

    internal static unsafe int ComboListGetCurSel(CXComboList* d)
    {
        return SendMessageA(*((int*)((nint)d + 220)), 392u, 0u, 0);
    }

    internal static unsafe int ComboListSetItemData(CXComboList* d, int nIndex, uint dwItemData)
    {
        return SendMessageA(*((int*)((nint)d + 220)), 410u, (uint)nIndex, (int)dwItemData);
    }

    internal static unsafe AFX_MSGMAP* GetListCtrlMessageMap(CXListCtrl* d)
    {
        return gvg();
    }

    internal static unsafe void ListCtrlPreSubclass(CXListCtrl* d)
    {
        // Both this method and ListCtrlCreate attach the header. The int at offset 256 records
        // that this has been done, so whichever runs first subclasses the header window and the
        // other skips it.
        hkg((CWnd*)d);
        if (*((int*)((nint)d + 256)) == 0)
        {
            CHeaderCtrl* ptr = jla((CListCtrl*)d);
            if (ptr != null)
            {
                // The header's handle at offset 32 is handed to the embedded window object at
                // offset 84. From then on, that object's handle field at offset 116 (84 + 32)
                // refers to the header, as ListCtrlOnCheckboxNotify relies on.
                jkp((CWnd*)((nint)d + 84), *((int*)((nint)ptr + 32)));
                *((int*)((nint)d + 256)) = 1;
            }
        }
    }

    internal static unsafe int ListCtrlCreate(CXListCtrl* d, tagCREATESTRUCTA* lpCreateStruct)
    {
        // A result of -1 from iev means creation failed, so -1 is passed on, and the header is not
        // attached.
        if (iev((CWnd*)d) == -1)
        {
            return -1;
        }
        if (*((int*)((nint)d + 256)) == 0)
        {
            CHeaderCtrl* ptr = jla((CListCtrl*)d);
            if (ptr != null)
            {
                jkp((CWnd*)((nint)d + 84), *((int*)((nint)ptr + 32)));
                *((int*)((nint)d + 256)) = 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Each sub-item record is 152 bytes long. Offset 64 holds the checkbox state read by
    /// ListCtrlGetCheckedState, and setting it to -1 marks the cell as having no checkbox. The
    /// remaining listed fields are set to 0.
    /// </summary>
    internal static unsafe void ListItemDataReset(CXListCtrl* d, XLISTCTRLDATA* pXLCD)
    {
        if (pXLCD != null)
        {
            *((int*)((nint)pXLCD + 48)) = 0;
            *((int*)((nint)pXLCD + 20)) = 0;
            *((int*)((nint)pXLCD + 64)) = -1;
            *((int*)((nint)pXLCD + 72)) = 0;
            *((int*)((nint)pXLCD + 96)) = 0;
            *((int*)((nint)pXLCD + 80)) = 0;
            *((int*)((nint)pXLCD + 88)) = 0;
            *((int*)((nint)pXLCD + 104)) = 0;
        }
    }

    internal static unsafe void ListCtrlGetItemColors(CXListCtrl* d, int nItem, int nSubItem, uint* colorText, uint* colorBkgnd)
    {
        // Message 4140 with mask 2 returns the item's state bits for that mask. A nonzero result
        // is treated as the item being selected and leads to the highlight colors.
        int lParam = SendMessageA(*((int*)((nint)d + 32)), 4140u, (uint)nItem, 2);
        uint num = (uint)jko((CWnd*)d);
        // Bit 32 of the extended style returned by message 4151 decides whether every sub-item
        // takes the highlight colors or only sub-item 0 does.
        uint num2 = (uint)SendMessageA(*((int*)((nint)d + 32)), 4151u, 0u, 0);
        uint num3 = (uint)(*(int*)colorText);
        uint num4 = (uint)(*(int*)colorBkgnd);
        // Unselected items keep the caller's incoming colors, because num3 and num4 already hold
        // them.
        if (lParam != 0)
        {
            if ((num2 & 32u) != 0u)
            {
                // The highlight colors at offsets 392 and 388 are the ones ListCtrlInitColors
                // fills from GetSysColor(14) and GetSysColor(13).
                num3 = (uint)(*((int*)((nint)d + 392)));
                num4 = (uint)(*((int*)((nint)d + 388)));
                // When the control does not have focus, bit 8 of the value returned by jko chooses
                // between the colors at offsets 408 and 372 and the caller's original colors. In
                // effect, a selected item then either keeps a distinct look or looks unselected.
                if (*((int*)((nint)d + 32)) != (nint)GetFocus())
                {
                    if ((num & 8u) != 0u)
                    {
                        num3 = (uint)(*((int*)((nint)d + 408)));
                        num4 = (uint)(*((int*)((nint)d + 372)));
                    }
                    else
                    {
                        num3 = (uint)(*(int*)colorText);
                        num4 = (uint)(*(int*)colorBkgnd);
                    }
                }
            }
            else if (nSubItem == 0)
            {
                num3 = (uint)(*((int*)((nint)d + 392)));
                num4 = (uint)(*((int*)((nint)d + 388)));
                if (*((int*)((nint)d + 32)) != (nint)GetFocus())
                {
                    if ((num & 8u) != 0u)
                    {
                        num3 = (uint)(*((int*)((nint)d + 408)));
                        num4 = (uint)(*((int*)((nint)d + 372)));
                    }
                    else
                    {
                        num3 = (uint)(*(int*)colorText);
                        num4 = (uint)(*(int*)colorBkgnd);
                    }
                }
            }
        }
        *(int*)colorText = (int)num3;
        *(int*)colorBkgnd = (int)num4;
    }

    internal static unsafe int ListCtrlDrawItemText(CXListCtrl* d, int nItem, int nSubItem, sbyte* lpszText)
    {
        // Invalid item or column indexes return 0 before any text is set. The column count comes
        // from message 4608 sent to the header window that jla returns.
        if (nItem < 0)
        {
            return 0;
        }
        if (nItem >= SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0))
        {
            return 0;
        }
        if (nSubItem < 0)
        {
            return 0;
        }
        if (nSubItem >= SendMessageA(*((int*)((nint)jla((CListCtrl*)d) + 32)), 4608u, 0u, 0))
        {
            return 0;
        }
        int result = jky((CListCtrl*)d, nItem, nSubItem, lpszText);
        // gwl runs after jky so that the changed cell is repainted. The method returns jky's
        // result, not gwl's.
        gwl(d, nItem, nSubItem);
        return result;
    }

    internal static unsafe void ListCtrlSetItemPercent(CXListCtrl* d, int nItem, int nSubItem, int nPercent)
    {
        if (nItem >= 0 && nItem < SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0) && nSubItem >= 0 && nSubItem < SendMessageA(*((int*)((nint)jla((CListCtrl*)d) + 32)), 4608u, 0u, 0))
        {
            XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, nItem);
            if (ptr != null)
            {
                // The percent value sits at offset 52 of the sub-item's 152-byte record. For
                // sub-item 2 it lies at 2 × 152 + 52 = 356 bytes into the item's data.
                XLISTCTRLDATA* ptr2 = (XLISTCTRLDATA*)((nint)ptr + nSubItem * 152 + 52);
                // The cell is repainted only when the value actually changes, so setting the same
                // percent twice triggers no redraw.
                if (*(int*)ptr2 != nPercent)
                {
                    *(int*)ptr2 = nPercent;
                    gwl(d, nItem, nSubItem);
                }
            }
        }
    }

    internal static unsafe int ListCtrlSetCheckedState(CXListCtrl* d, int nItem, int nSubItem, int nCheckedState)
    {
        if (nItem < 0)
        {
            return 0;
        }
        if (nItem >= SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0))
        {
            return 0;
        }
        if (nSubItem < 0)
        {
            return 0;
        }
        if (nSubItem >= SendMessageA(*((int*)((nint)jla((CListCtrl*)d) + 32)), 4608u, 0u, 0))
        {
            return 0;
        }
        XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, nItem);
        if (ptr == null)
        {
            return 0;
        }
        XLISTCTRLDATA* ptr2 = (XLISTCTRLDATA*)((nint)ptr + nSubItem * 152);
        // The record is reset first, which clears the other listed fields, and then offset 64
        // receives the new state. A cell that gets a checkbox this way therefore loses any earlier
        // values in those fields.
        ListItemDataReset(d, ptr2);
        *(int*)((nint)ptr2 + 64) = nCheckedState;
        gwl(d, nItem, nSubItem);
        // A nonzero gwo result for the column turns on header syncing. The header state becomes 2
        // when the count of items in state 1 equals the total item count, and 1 otherwise. For
        // example, 5 of 5 checked gives 2, and 4 of 5 gives 1.
        if (gwo(d, nSubItem) != 0)
        {
            if (ListCtrlCountCheckedItems(d, nSubItem) == ListCtrlGetItemCount((CListCtrl*)d))
            {
                gwp(d, nSubItem, 2);
            }
            else
            {
                gwp(d, nSubItem, 1);
            }
        }
        return 1;
    }

    internal static unsafe int ListCtrlGetCheckedState(CXListCtrl* d, int nItem, int nSubItem)
    {
        if (nItem < 0)
        {
            return -1;
        }
        if (nItem >= SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0))
        {
            return -1;
        }
        if (nSubItem < 0)
        {
            return -1;
        }
        if (nSubItem >= SendMessageA(*((int*)((nint)jla((CListCtrl*)d) + 32)), 4608u, 0u, 0))
        {
            return -1;
        }
        XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, nItem);
        if (ptr == null)
        {
            return -1;
        }
        // The method returns the raw state at offset 64: -1 for no checkbox (also the value for
        // invalid indexes or missing data), and otherwise whatever ListCtrlSetCheckedState or the
        // header toggle stored there.
        return *(int*)((nint)ptr + nSubItem * 152 + 64);
    }

    internal static unsafe int ListCtrlGetColumnCount(CXListCtrl* d)
    {
        return SendMessageA(*((int*)((nint)jla((CListCtrl*)d) + 32)), 4608u, 0u, 0);
    }

    internal static unsafe int ListCtrlSetItemData(CXListCtrl* d, int nItem, uint dwData)
    {
        if (nItem >= 0 && nItem < SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0))
        {
            XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, nItem);
            if (ptr != null)
            {
                *((int*)((nint)ptr + 68)) = (int)dwData;
                return 1;
            }
        }
        return 0;
    }

    internal static unsafe int ListCtrlOnCheckboxNotify(CXListCtrl* d, tagNMHDR* pNMHDR, int* pResult)
    {
        // The int at offset 16 of the notification is used as the column index.
        int num = *((int*)((nint)pNMHDR + 16));
        int headerState = (int)gwo(d, num);
        if (headerState != 0)
        {
            // The header state flips between 1 and 2. Any other nonzero state, such as 2, becomes
            // 1, and 1 becomes 2.
            int num2 = (headerState == 1) ? 2 : 1;
            gwp(d, num, num2);
            // The window updated here is the header that ListCtrlPreSubclass attached at offset
            // 84, whose handle lies at 116.
            UpdateWindow(*((int*)((nint)d + 116)));
            CWnd* cWnd = iep(GetParent(*((int*)((nint)d + 32))));
            if (cWnd == null)
            {
                cWnd = GetParentOwnerWindow((CWnd*)d);
            }
            int num3 = 0;
            if (0 < SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0))
            {
                do
                {
                    XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, num3);
                    if (ptr != null)
                    {
                        XLISTCTRLDATA* ptr2 = (XLISTCTRLDATA*)((nint)ptr + num * 152 + 64);
                        if (*(int*)ptr2 != -1)
                        {
                            *(int*)ptr2 = num2 - 1;
                            if (cWnd != null && IsWindow(*((int*)((nint)cWnd + 32))) != 0)
                            {
                                // The owner is notified once for each changed cell, with the item
                                // index as wParam and the column as lParam. It is skipped when no
                                // window is found or the handle is no longer valid.
                                SendMessageA(*((int*)((nint)cWnd + 32)), WM_XLISTCTRL_CHECKBOX_CLICKED, (uint)num3, num);
                            }
                            gwl(d, num3, num);
                        }
                    }
                    num3++;
                }
                while (num3 < SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0));
            }
        }
        *pResult = 0;
        return 0;
    }

    internal static unsafe int ListCtrlCountCheckedItems(CXListCtrl* d, int nSubItem)
    {
        // An out-of-range column counts as 0, the same result as a column with no checked items.
        if (nSubItem >= 0 && nSubItem < SendMessageA(*((int*)((nint)jla((CListCtrl*)d) + 32)), 4608u, 0u, 0))
        {
            int num = 0;
            int num2 = 0;
            if (0 < SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0))
            {
                do
                {
                    XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, num2);
                    if (ptr != null)
                    {
                        // Only state 1 is counted, so unchecked cells (0) and cells with no
                        // checkbox (-1) are left out.
                        if (*((int*)((nint)ptr + nSubItem * 152 + 64)) == 1)
                        {
                            num++;
                        }
                    }
                    num2++;
                }
                while (num2 < SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0));
            }
            return num;
        }
        return 0;
    }

    internal static unsafe void ListCtrlInitColors(CXListCtrl* d)
    {
        *((int*)((nint)d + 356)) = (int)GetSysColor(15);
        *((int*)((nint)d + 360)) = (int)GetSysColor(20);
        *((int*)((nint)d + 364)) = (int)GetSysColor(16);
        *((int*)((nint)d + 368)) = (int)GetSysColor(2);
        *((int*)((nint)d + 372)) = (int)GetSysColor(15);
        *((int*)((nint)d + 376)) = (int)GetSysColor(16);
        *((int*)((nint)d + 380)) = (int)GetSysColor(18);
        *((int*)((nint)d + 384)) = (int)GetSysColor(17);
        *((int*)((nint)d + 388)) = (int)GetSysColor(13);
        *((int*)((nint)d + 392)) = (int)GetSysColor(14);
        *((int*)((nint)d + 396)) = (int)GetSysColor(3);
        *((int*)((nint)d + 400)) = (int)GetSysColor(19);
        *((int*)((nint)d + 404)) = (int)GetSysColor(5);
        *((int*)((nint)d + 408)) = (int)GetSysColor(8);
    }

    internal static unsafe void ListCtrlPreSubclassColors(CXListCtrl* d)
    {
        // jii runs first, and only the listed offsets are then reset. The fields at 368, 396 and
        // 400, which ListCtrlInitColors also sets, keep whatever values they already had.
        jii((CWnd*)d);
        *((int*)((nint)d + 356)) = (int)GetSysColor(15);
        *((int*)((nint)d + 360)) = (int)GetSysColor(20);
        *((int*)((nint)d + 364)) = (int)GetSysColor(16);
        *((int*)((nint)d + 372)) = (int)GetSysColor(15);
        *((int*)((nint)d + 376)) = (int)GetSysColor(16);
        *((int*)((nint)d + 380)) = (int)GetSysColor(18);
        *((int*)((nint)d + 384)) = (int)GetSysColor(17);
        *((int*)((nint)d + 388)) = (int)GetSysColor(13);
        *((int*)((nint)d + 392)) = (int)GetSysColor(14);
        *((int*)((nint)d + 404)) = (int)GetSysColor(5);
        *((int*)((nint)d + 408)) = (int)GetSysColor(8);
    }

    internal static unsafe void ListCtrlRefreshPending(CXListCtrl* d)
    {
        // The static eci flag stops this method from re-entering while it runs, for example if the
        // repaint in gwl calls back into it.
        if (eci == 0)
        {
            eci = 1;
            // Offset 296 is a pending flag, and offsets 300 and 304 name the item and sub-item.
            // The field at offset 24 of that cell's record is cleared only when both indexes are
            // in range and the item data exists.
            if (*((int*)((nint)d + 296)) != 0 && *((int*)((nint)d + 300)) >= 0)
            {
                int num = SendMessageA(*((int*)((nint)d + 32)), 4100u, 0u, 0);
                int num2 = *((int*)((nint)d + 300));
                if (num2 < num)
                {
                    XLISTCTRLDATA* ptr = jkz((CListCtrl*)d, num2);
                    if (ptr != null)
                    {
                        int num3 = *((int*)((nint)d + 304));
                        if (num3 >= 0)
                        {
                            int num4 = num3;
                            int num5 = ListCtrlGetColumnCount(d);
                            if (num4 < num5)
                            {
                                *((int*)((nint)ptr + num4 * 152 + 24)) = 0;
                                gwl(d, *((int*)((nint)d + 300)), *((int*)((nint)d + 304)));
                            }
                        }
                    }
                }
            }
            *((int*)((nint)d + 296)) = 0;
            eci = 0;
        }
    }

    internal static unsafe int ListCtrlOnTimerRedraw(CXListCtrl* d, uint f, int i)
    {
        // The three timer handlers chain by id. The redraw handler replaces timer 1 with timer 2
        // and the stop handler replaces it with timer 3, while the start handler only adds timer
        // 4. Each new timer uses a 50 ms interval.
        KillTimer(*((int*)((nint)d + 32)), 1u);
        SetTimer(*((int*)((nint)d + 32)), 2u, 50u, 0);
        // The cell named at offsets 300 and 304 receives the text that hho reads from the field at
        // offset 276, and is then repainted.
        ListCtrlDrawItemText(d, *((int*)((nint)d + 300)), *((int*)((nint)d + 304)), hho((ATL.LayerRecord*)((nint)d + 276)));
        gwl(d, *((int*)((nint)d + 300)), *((int*)((nint)d + 304)));
        return 0;
    }

    internal static unsafe int ListCtrlOnTimerStop(CXListCtrl* d, uint f, int i)
    {
        KillTimer(*((int*)((nint)d + 32)), 1u);
        SetTimer(*((int*)((nint)d + 32)), 3u, 50u, 0);
        return 0;
    }

    internal static unsafe int ListCtrlOnTimerStart(CXListCtrl* d, uint f, int i)
    {
        SetTimer(*((int*)((nint)d + 32)), 4u, 50u, 0);
        return 0;
    }

    internal static unsafe void ListCtrlMeasureItem(CXListCtrl* d, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        *((int*)((nint)lpMeasureItemStruct + 16)) = *((int*)((nint)lpMeasureItemStruct + 16)) + 10;
        jkr((CWnd*)d, nIDCtl, lpMeasureItemStruct);
    }

    internal static unsafe void FolieVectorClear(std.rv* d)
    {
        FolieVectorFree(d);
    }

    internal static unsafe void FolieVectorFree(std.rv* d)
    {
        // The vector keeps its first, last and end pointers at offsets 4, 8 and 12. A null first
        // pointer means nothing was allocated, so only the three fields are cleared.
        uint num = (uint)(*((int*)((nint)d + 4)));
        if (num != 0u)
        {
            int num2 = *((int*)((nint)d + 8));
            uint num3 = num;
            CAktFolie* ptr = (CAktFolie*)num3;
            if (num3 != (uint)num2)
            {
                do
                {
                    // Each element is 12 bytes long, with its string at the start. hhn is called
                    // on each string before the whole block is deleted.
                    hhn((ATL.TextString*)ptr);
                    ptr = (CAktFolie*)((nint)ptr + 12);
                }
                while ((uint)ptr != (uint)num2);
            }
            delete(*((int*)((nint)d + 4)));
        }
        *((int*)((nint)d + 4)) = 0;
        *((int*)((nint)d + 8)) = 0;
        *((int*)((nint)d + 12)) = 0;
    }

    /// <summary>
    /// Each 12-byte element is copied as a string (through hhq), an int at offset 4 and three bytes
    /// at offsets 8 to 10. The returned pointer is one past the last element written. For 3
    /// elements, _Dest comes back 36 bytes further on.
    /// </summary>
    internal static unsafe CAktFolie* FolieCopyRange(CAktFolie* _First, CAktFolie* _Last, CAktFolie* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                hhq((ATL.TextString*)_Dest, (ATL.TextString*)_First);
                *((int*)((nint)_Dest + 4)) = *((int*)((nint)_First + 4));
                *((byte*)((nint)_Dest + 8)) = *((byte*)((nint)_First + 8));
                *((byte*)((nint)_Dest + 9)) = *((byte*)((nint)_First + 9));
                *((byte*)((nint)_Dest + 10)) = *((byte*)((nint)_First + 10));
                _Dest = (CAktFolie*)((nint)_Dest + 12);
                _First = (CAktFolie*)((nint)_First + 12);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    internal static unsafe CAktFont* FontRecordCopy(CAktFont* d, CAktFont* f)
    {
        // A 28-byte font record holds four strings at offsets 0 to 12, two ints at 16 and 20, and
        // one byte at 24. Every field is copied, and d is returned.
        hhq((ATL.TextString*)d, (ATL.TextString*)f);
        hhq((ATL.TextString*)((nint)d + 4), (ATL.TextString*)((nint)f + 4));
        hhq((ATL.TextString*)((nint)d + 8), (ATL.TextString*)((nint)f + 8));
        hhq((ATL.TextString*)((nint)d + 12), (ATL.TextString*)((nint)f + 12));
        *((int*)((nint)d + 16)) = *((int*)((nint)f + 16));
        *((int*)((nint)d + 20)) = *((int*)((nint)f + 20));
        *((byte*)((nint)d + 24)) = *((byte*)((nint)f + 24));
        return d;
    }

    internal static unsafe void PtrVectorFree(std.rx* d)
    {
        uint num = (uint)(*((int*)((nint)d + 4)));
        if (num != 0u)
        {
            std._Nonscalar_ptr_iterator_tag __unnamed002 = default;
            // gxz receives the element range from first to last before the block is deleted, and
            // the three pointers are cleared afterwards, as in FolieVectorFree.
            gxz(num, *((int*)((nint)d + 8)), (std.PlaceholderTypeK*)d, __unnamed002);
            delete(*((int*)((nint)d + 4)));
        }
        *((int*)((nint)d + 4)) = 0;
        *((int*)((nint)d + 8)) = 0;
        *((int*)((nint)d + 12)) = 0;
    }

    internal static unsafe CAktFont* FontRecordCopyRange(CAktFont* _First, CAktFont* _Last, CAktFont* _Dest)
    {
        // The end of the destination is worked out up front as Dest plus the source length,
        // rounded down to whole 28-byte records. An 84-byte source range is 3 records, so Dest +
        // 84 is returned.
        nint num = ((nint)_Last - (nint)_First) / 28 * 28 + (nint)_Dest;
        CAktFont* ptr = _First;
        if (_First != _Last)
        {
            // The fixed byte distance between Dest and First is kept in an int. Adding it to each
            // source pointer gives the matching destination record, and records are copied front
            // to back.
            int num2 = (int)((nint)_Dest - (nint)_First);
            do
            {
                FontRecordCopy((CAktFont*)(num2 + (nint)ptr), ptr);
                ptr = (CAktFont*)((nint)ptr + 28);
            }
            while (ptr != _Last);
        }
        return (CAktFont*)num;
    }

    internal static unsafe int LineTypeCount(CAktLinientypen* d)
    {
        // When the byte at offset 8 is zero, gyd runs first so that the count reflects its work.
        // The record vector starts at offset 12, with its first and last pointers at 16 and 20.
        if ((*((byte*)((nint)d + 8))) == 0)
        {
            gyd(d);
        }
        uint num = (uint)(*((int*)((nint)d + 12 + 4)));
        int num2;
        if (num == 0u)
        {
            num2 = 0;
        }
        else
        {
            // The count is the byte span divided by the 28-byte record size, so 140 bytes give 5
            // line types. A null first pointer gives 0.
            num2 = (*((int*)((nint)d + 12 + 8)) - (int)num) / 28;
        }
        return num2;
    }

    internal static unsafe uint VectorCount(std.sa* d)
    {
        uint num = (uint)(*((int*)((nint)d + 4)));
        int num2;
        if (num == 0u)
        {
            num2 = 0;
        }
        else
        {
            num2 = (*((int*)((nint)d + 8)) - (int)num) / 28;
        }
        return (uint)num2;
    }

    internal static unsafe void LineTypeRangeAssign(std.sa* d, CAktLinientyp* _First, CAktLinientyp* _Last)
    {
        std._Nonscalar_ptr_iterator_tag __unnamed002 = default;
        gyw(_First, _Last, (std.PlaceholderTypeL*)d, __unnamed002);
    }

    internal static unsafe void DeallocateElement(std.PlaceholderTypeL* d, CAktLinientyp* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CAktLinientyp* LineTypeCopyRange(CAktLinientyp* _First, CAktLinientyp* _Last, CAktLinientyp* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                hhq((ATL.TextString*)_Dest, (ATL.TextString*)_First);
                *((int*)((nint)_Dest + 4)) = *((int*)((nint)_First + 4));
                // The block at offset 8 is copied with AssignDoubleVector rather than field by
                // field, and the trailing byte at 24 follows. The stride is 28 bytes.
                AssignDoubleVector((std.ByteBuffer*)((nint)_Dest + 8), (std.ByteBuffer*)((nint)_First + 8));
                *((byte*)((nint)_Dest + 24)) = *((byte*)((nint)_First + 24));
                _Dest = (CAktLinientyp*)((nint)_Dest + 28);
                _First = (CAktLinientyp*)((nint)_First + 28);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    internal static unsafe CAktLinientyp* LineTypeCopyRangeBackward(CAktLinientyp* _First, CAktLinientyp* _Last, CAktLinientyp* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        if (_First != _Last)
        {
            do
            {
                // Both pointers step back before each copy, so elements are written from last to
                // first. When the destination overlaps the source at a higher address, each
                // element is read before it is overwritten. The returned _Dest is the start of the
                // written range.
                _Last = (CAktLinientyp*)((nint)_Last - 28);
                _Dest = (CAktLinientyp*)((nint)_Dest - 28);
                hhq((ATL.TextString*)_Dest, (ATL.TextString*)_Last);
                *((int*)((nint)_Dest + 4)) = *((int*)((nint)_Last + 4));
                AssignDoubleVector((std.ByteBuffer*)((nint)_Dest + 8), (std.ByteBuffer*)((nint)_Last + 8));
                *((byte*)((nint)_Dest + 24)) = *((byte*)((nint)_Last + 24));
            }
            while (_Last != _First);
        }
        return _Dest;
    }

    internal static unsafe void ReleaseBuffer(std.sd* d)
    {
        uint num = (uint)(*((int*)((nint)d + 4)));
        if (num != 0u)
        {
            delete(num);
        }
        *((int*)((nint)d + 4)) = 0;
        *((int*)((nint)d + 8)) = 0;
        *((int*)((nint)d + 12)) = 0;
    }

    internal static unsafe bool StringsEqual(OdString* s1, ushort* s2)
    {
        int num;
        if (fay(s1, s2) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        // The result is true whenever fay returns any nonzero value.
        return ((byte)num) != 0;
    }

    internal static unsafe void ResetBuffer(std.PreviewVector* d)
    {
        FreePreviewVector(d);
    }

    internal static unsafe RxObjectHandle* ConstructRxHandle(RxObjectHandle* d, OdRxObjectPtr* pObject)
    {
        *(int*)d = 0;
        hce(d, *(int*)pObject);
        return d;
    }

    internal static unsafe BaseObjectHandle* ConstructBaseHandle(BaseObjectHandle* d, OdBaseObjectPtr* pObject)
    {
        *(int*)d = 0;
        hcg(d, *(int*)pObject);
        return d;
    }

    internal static unsafe BaseObjectHandleAlt* ConstructBaseHandleAlt(BaseObjectHandleAlt* d, OdBaseObjectPtr* pObject)
    {
        *(int*)d = 0;
        hch(d, *(int*)pObject);
        return d;
    }

    internal static unsafe BaseObjectHandleTwo* ConstructBaseHandleTwo(BaseObjectHandleTwo* d, OdBaseObjectPtr* pObject)
    {
        *(int*)d = 0;
        hci(d, *(int*)pObject);
        return d;
    }

    internal static unsafe std.ListStorage._Node** NodeHeadPointer(std.ListStorage._Node* _Pnode)
    {
        // The node's first word is its first link, so the node address itself serves as the
        // address of that link. NodeHeadLinkPointer returns the link at offset 8.
        return (std.ListStorage._Node**)_Pnode;
    }

    internal static unsafe std.ListStorage._Node** NodeHeadLinkPointer(std.ListStorage._Node* _Pnode)
    {
        return (std.ListStorage._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe void DestroyTree(std.cz* d, std.ListStorage._Node* _Rootnode)
    {
        std.ListStorage._Node* ptr = _Rootnode;
        // A nonzero byte at offset 17 marks the end node, so an end node passed as the root
        // deletes nothing.
        if ((*((sbyte*)((nint)_Rootnode + 17))) == 0)
        {
            do
            {
                // The link at offset 8 is handled by recursion and the link at offset 0 by the
                // loop. The next node is read before the current one is deleted, so no freed
                // memory is read.
                DestroyTree(d, (std.ListStorage._Node*)(*((int*)((nint)ptr + 8))));
                ptr = (std.ListStorage._Node*)(*(int*)ptr);
                delete((void*)_Rootnode);
                _Rootnode = ptr;
            }
            while ((*((sbyte*)((nint)ptr + 17))) == 0);
        }
    }

    internal static unsafe std.ListStorage._Node** GetHeadNodePointer(std.cz* d)
    {
        // The pointer at offset 4 is the head node, and the address of that node's own field at
        // offset 4 is returned.
        return (std.ListStorage._Node**)(*((int*)((nint)d + 4)) + 4);
    }

    internal static unsafe ATL.TextString* GetNodeValue(std.TreeStorage._Node* _Pnode)
    {
        return (ATL.TextString*)((nint)_Pnode + 12);
    }

    internal static unsafe std.SequenceA.iterator* CreateIterator(std.SequenceA* d, std.SequenceA.iterator* f)
    {
        *((int*)((nint)f + 4)) = *((int*)((nint)d + 4));
        *(int*)f = (int)d;
        return f;
    }

    internal static unsafe void DestroyTreeWithIterator(std.SequenceA* d, std.TreeStorage._Node* _Rootnode)
    {
        std.TreeStorage._Node* ptr = _Rootnode;
        // This walk follows the same pattern as DestroyTree, except that the end marker is the
        // byte at offset 21. Each node is also passed to hdg, with the object at address d + 1,
        // before it is deleted.
        if ((*((sbyte*)((nint)_Rootnode + 21))) == 0)
        {
            std.SequenceA* ptr2 = (std.SequenceA*)((nint)d + 1);
            do
            {
                DestroyTreeWithIterator(d, (std.TreeStorage._Node*)(*((int*)((nint)ptr + 8))));
                ptr = (std.TreeStorage._Node*)(*(int*)ptr);
                hdg((std.TreeAllocator*)ptr2, _Rootnode);
                delete((void*)_Rootnode);
                _Rootnode = ptr;
            }
            while ((*((sbyte*)((nint)ptr + 21))) == 0);
        }
    }

    internal static unsafe std.TreeStorage._Node** GetRootNodePointer(std.SequenceA* d)
    {
        return (std.TreeStorage._Node**)(*((int*)((nint)d + 4)) + 4);
    }

    internal static unsafe bool LessThanComparer(std.sg* d, ATL.TextString* _Left, ATL.TextString* _Right)
    {
        // The right-hand string is first passed through hho, and the comparison counts as
        // less-than only when hxd returns a negative value.
        return hxd(_Left, hho((ATL.LayerRecord*)_Right)) < 0;
    }

    internal static unsafe CAcLayer* GetLayerFromNode(std.er._Node* _Pnode)
    {
        // The layer value is stored 12 bytes into the node, the same offset at which GetNodeValue
        // finds its string.
        return (CAcLayer*)((nint)_Pnode + 12);
    }
}
