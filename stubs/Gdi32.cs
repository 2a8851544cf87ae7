// Stand-in for gdi32 (and the drawing parts of user32/msimg32: DrawText, DrawEdge, FillRect, rectangles, system colors).
// Drawing is headless: nothing is painted and the calls report success. Device contexts, pens, brushes, fonts,
// bitmaps and palettes are small handle ints in a table that keeps what the code asks back (the selected
// objects, colors, a font's LOGFONT, a bitmap's size). Text is measured with a fixed character cell
// (Win32CellWidth x Win32CellHeight, see Win32.cs).
using System;
using System.Collections.Generic;

internal sealed class Win32GdiObject
{
	public int Kind;            // OBJ_PEN 1, OBJ_BRUSH 2, OBJ_DC 3, OBJ_PAL 5, OBJ_FONT 6, OBJ_BITMAP 7, OBJ_REGION 8, OBJ_MEMDC 10
	public int Width, Height, BitsPixel; // bitmap
	public uint Color;          // pen / brush color
	public int Style, PenWidth; // pen style and width, brush style
	public byte[] LogFont;      // font: its LOGFONTW (92 bytes)
	public uint BkColor = 0xFFFFFF, TextColor = 0;
	public Dictionary<int, int> Selected; // DC: kind -> selected object
}

internal unsafe partial class Module1
{
	private static readonly Dictionary<int, Win32GdiObject> w32Gdi = new Dictionary<int, Win32GdiObject>();
	private static readonly Dictionary<int, int> w32Stock = new Dictionary<int, int>();

	internal static Win32GdiObject Win32GetGdi(int h)
	{
		lock (w32Gdi) return w32Gdi.TryGetValue(h, out var o) ? o : null;
	}

	private static int W32GdiAdd(Win32GdiObject o)
	{
		int h = Win32NewHandle();
		lock (w32Gdi) w32Gdi[h] = o;
		return h;
	}

	// kind 3 here means a bitmap of w x h x bpp (OBJ_BITMAP).
	private static int W32GdiNew(int kind, int w, int h, int bpp)
		=> W32GdiAdd(new Win32GdiObject { Kind = kind == 3 ? 7 : kind, Width = w, Height = h, BitsPixel = bpp });

	private static int W32NewDC(int kind)
	{
		var dc = new Win32GdiObject { Kind = kind, Selected = new Dictionary<int, int>() };
		dc.Selected[1] = W32StockHandle(7);  // BLACK_PEN
		dc.Selected[2] = W32StockHandle(0);  // WHITE_BRUSH
		dc.Selected[6] = W32StockHandle(13); // SYSTEM_FONT
		dc.Selected[5] = W32StockHandle(15); // DEFAULT_PALETTE
		dc.Selected[7] = kind == 10 ? W32GdiNew(3, 1, 1, 1) : 0;
		return W32GdiAdd(dc);
	}

	// A DC handle that the table does not know (made elsewhere) gets a fresh DC state on first use.
	private static Win32GdiObject W32DC(W32Arg hdc)
	{
		if (hdc.I == 0) return null;
		var o = Win32GetGdi(hdc.I);
		if (o == null)
		{
			o = new Win32GdiObject { Kind = 3, Selected = new Dictionary<int, int>() };
			o.Selected[6] = W32StockHandle(13);
			lock (w32Gdi) w32Gdi[hdc.I] = o;
		}
		return o.Kind == 3 || o.Kind == 10 ? o : null;
	}

	private static byte[] W32LogFont(int height, int weight, string face)
	{
		var lf = new byte[92];
		BitConverter.GetBytes(height).CopyTo(lf, 0);
		BitConverter.GetBytes(weight).CopyTo(lf, 16);
		for (int i = 0; i < face.Length && i < 31; i++) BitConverter.GetBytes(face[i]).CopyTo(lf, 28 + 2 * i);
		return lf;
	}

	// Stock objects: WHITE_BRUSH 0 .. BLACK_BRUSH 4, NULL_BRUSH 5, WHITE_PEN 6, BLACK_PEN 7, NULL_PEN 8,
	// the fonts 10..17 (13 SYSTEM_FONT, 17 DEFAULT_GUI_FONT), DEFAULT_PALETTE 15, DC_BRUSH 18, DC_PEN 19.
	private static int W32StockHandle(int i)
	{
		lock (w32Stock)
		{
			if (w32Stock.TryGetValue(i, out int h)) return h;
			Win32GdiObject o;
			uint[] grays = { 0xFFFFFF, 0xC0C0C0, 0x808080, 0x404040, 0x000000 };
			if (i >= 0 && i <= 5 || i == 18) o = new Win32GdiObject { Kind = 2, Color = i <= 4 ? grays[i] : 0xFFFFFF, Style = i == 5 ? 1 : 0 };
			else if (i >= 6 && i <= 8 || i == 19) o = new Win32GdiObject { Kind = 1, Color = i == 6 ? 0xFFFFFFu : 0u, Style = i == 8 ? 5 : 0, PenWidth = 1 };
			else if (i == 15) o = new Win32GdiObject { Kind = 5 };
			else if (i >= 10 && i <= 17) o = new Win32GdiObject { Kind = 6, LogFont = W32LogFont(-Win32CellHeight + 3, 400, i == 17 ? "MS Shell Dlg" : "System") };
			else return 0;
			w32Stock[i] = h = W32GdiAdd(o);
			return h;
		}
	}

	internal static void* GetStockObject(int i) => (void*)W32StockHandle(i);

	// ---- DCs ----
	internal static HDC__* GetDC(W32Arg hWnd) => (HDC__*)W32NewDC(3);

	internal static HDC__* GetDCEx(W32Arg hWnd, W32Arg hrgnClip, uint flags) => (HDC__*)W32NewDC(3);

	internal static int ReleaseDC(W32Arg hWnd, W32Arg hDC)
	{
		lock (w32Gdi) return w32Gdi.Remove(hDC.I) ? 1 : 0;
	}

	internal static HDC__* CreateCompatibleDC(W32Arg hdc) => (HDC__*)W32NewDC(10);

	internal static void* SelectObject(W32Arg hdc, W32Arg h)
	{
		var dc = W32DC(hdc);
		var o = Win32GetGdi(h.I);
		// Any object kind the table knows can be selected into any DC here, for example a palette,
		// or a bitmap into a screen DC. gdi32's SelectObject refuses both: palettes go through
		// SelectPalette, and bitmaps go only into memory DCs.
		if (dc == null || o == null) return null;
		dc.Selected.TryGetValue(o.Kind, out int old);
		dc.Selected[o.Kind] = h.I;
		return (void*)old;
	}

	internal static int DeleteObject(W32Arg h)
	{
		lock (w32Gdi)
		{
			if (w32Stock.ContainsValue(h.I)) return 1; // stock objects stay
			return w32Gdi.Remove(h.I) ? 1 : 0;
		}
	}

	internal static void* GetCurrentObject(W32Arg hdc, uint type)
	{
		var dc = W32DC(hdc);
		return dc != null && dc.Selected.TryGetValue((int)type, out int h) ? (void*)h : null;
	}

	internal static uint GetBkColor(W32Arg hdc) => W32DC(hdc)?.BkColor ?? 0xFFFFFFFFu;
	internal static uint GetTextColor(W32Arg hdc) => W32DC(hdc)?.TextColor ?? 0xFFFFFFFFu;

	internal static uint SetBkColor(W32Arg hdc, uint color)
	{
		var dc = W32DC(hdc);
		if (dc == null) return 0xFFFFFFFFu;
		uint old = dc.BkColor; dc.BkColor = color; return old;
	}

	// A screen of 1024 x 768, 32 bits, 96 dpi.
	internal static int GetDeviceCaps(W32Arg hdc, int index)
	{
		switch (index)
		{
			case 2: return 1;        // TECHNOLOGY: DT_RASDISPLAY
			case 4: return 271;      // HORZSIZE (mm)
			case 6: return 203;      // VERTSIZE (mm)
			case 8: return 1024;     // HORZRES
			case 10: return 768;     // VERTRES
			case 12: return 32;      // BITSPIXEL
			case 14: return 1;       // PLANES
			case 24: return -1;      // NUMCOLORS
			case 38: return 0x7E99;  // RASTERCAPS (no RC_PALETTE)
			case 88: case 90: return 96; // LOGPIXELSX/Y
			case 104: return 0;      // SIZEPALETTE
			default: return 0;
		}
	}

	// ---- objects ----
	internal static HBITMAP__* CreateBitmap(int nWidth, int nHeight, uint nPlanes, uint nBitCount, void* lpBits)
		=> (HBITMAP__*)W32GdiNew(3, nWidth, nHeight, (int)(nPlanes * nBitCount));

	/// <summary>
	/// The DC argument is ignored, so the bitmap always gets 32 bits per pixel. gdi32 takes the
	/// format from the DC instead, so a fresh memory DC with its default 1x1 monochrome bitmap
	/// gives a monochrome bitmap there.
	/// </summary>
	internal static HBITMAP__* CreateCompatibleBitmap(W32Arg hdc, int cx, int cy) => (HBITMAP__*)W32GdiNew(3, cx, cy, 32);

	internal static HFONT__* CreateFontIndirectW(tagLOGFONTW* lplf)
	{
		if (lplf == null) return null;
		var lf = new byte[92];
		for (int i = 0; i < 92; i++) lf[i] = ((byte*)lplf)[i];
		return (HFONT__*)W32GdiAdd(new Win32GdiObject { Kind = 6, LogFont = lf });
	}

	internal static HFONT__* CreateFontW(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline,
		uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, char* pszFaceName)
	{
		var lf = W32LogFont(cHeight, cWeight, W32Str(pszFaceName) ?? "");
		BitConverter.GetBytes(cWidth).CopyTo(lf, 4);
		BitConverter.GetBytes(cEscapement).CopyTo(lf, 8);
		BitConverter.GetBytes(cOrientation).CopyTo(lf, 12);
		lf[20] = (byte)bItalic; lf[21] = (byte)bUnderline; lf[22] = (byte)bStrikeOut; lf[23] = (byte)iCharSet;
		lf[24] = (byte)iOutPrecision; lf[25] = (byte)iClipPrecision; lf[26] = (byte)iQuality; lf[27] = (byte)iPitchAndFamily;
		return (HFONT__*)W32GdiAdd(new Win32GdiObject { Kind = 6, LogFont = lf });
	}

	internal static void* CreatePalette(tagLOGPALETTE* plpal) => plpal == null ? null : (void*)W32GdiAdd(new Win32GdiObject { Kind = 5 });

	internal static HBRUSH__* CreatePatternBrush(W32Arg hbm) => Win32GetGdi(hbm.I) == null ? null : (HBRUSH__*)W32GdiAdd(new Win32GdiObject { Kind = 2, Style = 3 }); // BS_PATTERN

	internal static void* CreatePen(int iStyle, int cWidth, uint color) => (void*)W32GdiAdd(new Win32GdiObject { Kind = 1, Style = iStyle, PenWidth = cWidth, Color = color });

	// GetObjectW: BITMAP (24 bytes), LOGFONTW (92), LOGPEN (16), LOGBRUSH (12); with no buffer, the size.
	internal static int GetObjectW(W32Arg h, int c, void* pv)
	{
		var o = Win32GetGdi(h.I);
		if (o == null) return 0;
		// A palette answers with a 2-byte count that stays zero, where gdi32 writes its number of
		// entries. Regions and DCs get a zero-length buffer, so a call with no buffer returns 0
		// for them.
		var buf = new byte[o.Kind == 7 ? 24 : o.Kind == 6 ? 92 : o.Kind == 1 ? 16 : o.Kind == 2 ? 12 : o.Kind == 5 ? 2 : 0];
		switch (o.Kind)
		{
			case 7:
				int widthBytes = (o.Width * o.BitsPixel + 15) / 16 * 2;
				BitConverter.GetBytes(o.Width).CopyTo(buf, 4);
				BitConverter.GetBytes(o.Height).CopyTo(buf, 8);
				BitConverter.GetBytes(widthBytes).CopyTo(buf, 12);
				BitConverter.GetBytes((short)1).CopyTo(buf, 16);
				BitConverter.GetBytes((short)o.BitsPixel).CopyTo(buf, 18);
				break;
			case 6: o.LogFont.CopyTo(buf, 0); break;
			case 1:
				BitConverter.GetBytes(o.Style).CopyTo(buf, 0);
				BitConverter.GetBytes(o.PenWidth).CopyTo(buf, 4);
				BitConverter.GetBytes(o.Color).CopyTo(buf, 12);
				break;
			case 2:
				BitConverter.GetBytes(o.Style).CopyTo(buf, 0);
				BitConverter.GetBytes(o.Color).CopyTo(buf, 4);
				break;
		}
		if (pv == null) return buf.Length;
		int n = Math.Min(c, buf.Length);
		for (int i = 0; i < n; i++) ((byte*)pv)[i] = buf[i];
		return n;
	}

	// Bitmaps are blank: their bits read as zeros.
	internal static int GetBitmapBits(W32Arg hbit, int cb, void* lpvBits)
	{
		var o = Win32GetGdi(hbit.I);
		if (o == null || o.Kind != 7) return 0;
		int size = (o.Width * o.BitsPixel + 15) / 16 * 2 * o.Height;
		int n = Math.Min(cb, size);
		for (int i = 0; i < n && lpvBits != null; i++) ((byte*)lpvBits)[i] = 0;
		return n;
	}

	internal static uint RealizePalette(W32Arg hdc) => 0;

	// ---- text: a fixed cell per character ----
	private static int W32FontHeight(W32Arg hdc)
	{
		var dc = W32DC(hdc);
		var font = dc != null && dc.Selected.TryGetValue(6, out int hf) ? Win32GetGdi(hf) : null;
		int lfHeight = font?.LogFont != null ? BitConverter.ToInt32(font.LogFont, 0) : 0;
		return lfHeight == 0 ? Win32CellHeight : Math.Abs(lfHeight) + (lfHeight < 0 ? 3 : 0);
	}

	internal static int GetTextMetricsW(W32Arg hdc, tagTEXTMETRICW* lptm)
	{
		if (lptm == null) return 0;
		int h = W32FontHeight(hdc);
		var dc = W32DC(hdc);
		var font = dc != null && dc.Selected.TryGetValue(6, out int hf) ? Win32GetGdi(hf) : null;
		byte* p = (byte*)lptm;
		for (int i = 0; i < 60; i++) p[i] = 0;
		*(int*)p = h;                                 // tmHeight
		*(int*)(p + 4) = h * 13 / 16;                 // tmAscent
		*(int*)(p + 8) = h - h * 13 / 16;             // tmDescent
		*(int*)(p + 12) = h > Win32CellHeight ? h - Win32CellHeight : 0; // tmInternalLeading
		*(int*)(p + 20) = Win32CellWidth;             // tmAveCharWidth
		*(int*)(p + 24) = Win32CellWidth * 2;         // tmMaxCharWidth
		*(int*)(p + 28) = font?.LogFont != null && BitConverter.ToInt32(font.LogFont, 16) != 0 ? BitConverter.ToInt32(font.LogFont, 16) : 400; // tmWeight
		*(int*)(p + 36) = 96; *(int*)(p + 40) = 96;   // tmDigitizedAspectX/Y
		*(ushort*)(p + 44) = 0x20; *(ushort*)(p + 46) = 0xFFFC; *(ushort*)(p + 48) = 0x1F; *(ushort*)(p + 50) = 0x20;
		p[55] = 0x26;                                 // TMPF_VARIABLE_PITCH | TMPF_VECTOR | TMPF_TRUETYPE, FF_SWISS
		p[56] = 1;                                    // DEFAULT_CHARSET
		return 1;
	}

	private static string W32Text(char* s, int n) => s == null ? "" : n < 0 ? new string(s) : new string(s, 0, n);

	// DrawText(Ex): DT_CALCRECT (0x400) sets the rectangle to the text's extent; returns the text height.
	private static int W32DrawText(W32Arg hdc, string text, tagRECT* rc, uint format)
	{
		int h = W32FontHeight(hdc);
		bool single = (format & 0x20u) != 0; // DT_SINGLELINE
		string[] lines = single ? new[] { text.Replace("\r", "").Replace("\n", "") } : text.Replace("\r\n", "\n").Split('\n');
		int width = 0;
		// Only "&&" is folded to one character, and format flags such as DT_NOPREFIX are not read.
		// A lone '&' therefore still counts one cell of width, where DrawText without DT_NOPREFIX
		// drops it as the prefix of an underlined letter.
		foreach (var line in lines) width = Math.Max(width, line.Replace("&&", "&").Length * Win32CellWidth);
		if ((format & 0x10u) != 0 && rc != null && !single) // DT_WORDBREAK: wrap at the rectangle's width
		{
			// Lines wrap after a fixed number of characters, not at spaces between words as
			// DrawText does. For example, a 100-pixel-wide rectangle with an 8-pixel cell holds 12
			// characters, so a 30-character line counts as 3 lines.
			int perLine = Math.Max(1, (rc->right - rc->left) / Win32CellWidth), count = 0;
			foreach (var line in lines) count += Math.Max(1, (line.Length + perLine - 1) / perLine);
			width = Math.Min(width, perLine * Win32CellWidth);
			lines = new string[count];
		}
		int height = lines.Length * h;
		if (rc != null && (format & 0x400u) != 0) { rc->right = rc->left + width; rc->bottom = rc->top + height; }
		return height;
	}

	internal static int DrawTextW(W32Arg hdc, char* lpchText, int cchText, tagRECT* lprc, uint format)
		=> W32DrawText(hdc, W32Text(lpchText, cchText), lprc, format);

	internal static int DrawTextExW(W32Arg hdc, char* lpchText, int cchText, tagRECT* lprc, uint format, tagDRAWTEXTPARAMS* lpdtp)
	{
		int r = W32DrawText(hdc, W32Text(lpchText, cchText), lprc, format);
		if (lpdtp != null) *(int*)((byte*)lpdtp + 16) = cchText < 0 ? W32Text(lpchText, -1).Length : cchText; // uiLengthDrawn
		return r;
	}

	/// <summary>
	/// Here and in the paint calls below, any nonzero handle counts as a DC, even one never made or
	/// already released, and the text or pixels are ignored. gdi32 fails on a handle that is not a
	/// valid DC.
	/// </summary>
	internal static int TextOutW(W32Arg hdc, int x, int y, char* lpString, int c) => hdc.V != 0 ? 1 : 0;

	internal static int ExtTextOutW(W32Arg hdc, int x, int y, uint options, tagRECT* lprect, char* lpString, uint c, int* lpDx) => hdc.V != 0 ? 1 : 0;

	// Returns the extent: height in the high word, width in the low word (tabs expand to the next stop).
	internal static int TabbedTextOutW(W32Arg hdc, int x, int y, char* lpString, int chCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin)
	{
		string s = W32Text(lpString, chCount);
		int pos = 0, tab = nTabPositions == 1 && lpnTabStopPositions != null ? lpnTabStopPositions[0] : Win32CellWidth * 8;
		foreach (char ch in s)
		{
			if (ch != '\t') { pos += Win32CellWidth; continue; }
			int next = -1;
			for (int i = 0; nTabPositions > 1 && lpnTabStopPositions != null && i < nTabPositions; i++)
				if (lpnTabStopPositions[i] - nTabOrigin + x > pos) { next = lpnTabStopPositions[i] - nTabOrigin + x; break; }
			pos = next >= 0 ? next : (pos / Math.Max(1, tab) + 1) * Math.Max(1, tab);
		}
		return (W32FontHeight(hdc) << 16) | (pos & 0xFFFF);
	}

	// ---- drawing: nothing to paint ----
	internal static int BeginPath(W32Arg hdc) => hdc.V != 0 ? 1 : 0;
	internal static int EndPath(W32Arg hdc) => hdc.V != 0 ? 1 : 0;
	internal static int StrokePath(W32Arg hdc) => hdc.V != 0 ? 1 : 0;
	internal static int BitBlt(W32Arg hdc, int x, int y, int cx, int cy, W32Arg hdcSrc, int x1, int y1, uint rop) => hdc.V != 0 ? 1 : 0;
	internal static int StretchBlt(W32Arg hdcDest, int xDest, int yDest, int wDest, int hDest, W32Arg hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, uint rop) => hdcDest.V != 0 ? 1 : 0;
	internal static int TransparentBlt(W32Arg hdcDest, int xDest, int yDest, int wDest, int hDest, W32Arg hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, uint crTransparent) => hdcDest.V != 0 ? 1 : 0;
	internal static int FillRect(W32Arg hDC, tagRECT* lprc, W32Arg hbr) => hDC.V != 0 ? 1 : 0;
	internal static int FrameRect(W32Arg hDC, tagRECT* lprc, W32Arg hbr) => hDC.V != 0 ? 1 : 0;
	internal static int DrawFocusRect(W32Arg hDC, tagRECT* lprc) => hDC.V != 0 ? 1 : 0;
	internal static int DrawFrameControl(W32Arg hdc, tagRECT* lprc, uint uType, uint uState) => hdc.V != 0 ? 1 : 0;
	internal static int DrawIcon(W32Arg hDC, int X, int Y, W32Arg hIcon) => hDC.V != 0 ? 1 : 0;

	// DrawEdge: with BF_ADJUST (0x2000) the rectangle shrinks by the edge's width on the sides drawn.
	internal static int DrawEdge(W32Arg hdc, tagRECT* qrc, uint edge, uint grfFlags)
	{
		if (qrc != null && (grfFlags & 0x2000u) != 0)
		{
			int d = ((edge & 3u) != 0 ? 1 : 0) + ((edge & 12u) != 0 ? 1 : 0);
			if ((grfFlags & 1u) != 0) qrc->left += d;
			if ((grfFlags & 2u) != 0) qrc->top += d;
			if ((grfFlags & 4u) != 0) qrc->right -= d;
			if ((grfFlags & 8u) != 0) qrc->bottom -= d;
		}
		return 1;
	}

	// Every point and rectangle of a DC is visible (no clipping headless) within its bitmap or window.
	internal static int PtVisible(W32Arg hdc, int x, int y) => hdc.V != 0 ? 1 : 0;
	/// <summary>
	/// Neither call checks where the point or rectangle lies. PtVisible needs only a nonzero
	/// handle, and RectVisible also needs a non-empty rectangle. gdi32 tests both against the DC's
	/// clipping region, so a point outside a memory DC's bitmap reads as not visible there.
	/// </summary>
	internal static int RectVisible(W32Arg hdc, tagRECT* lprect) => hdc.V != 0 && lprect != null && lprect->right > lprect->left && lprect->bottom > lprect->top ? 1 : 0;

	// Escape: no printer escapes on a display DC (QUERYESCSUPPORT answers "not supported").
	internal static int Escape(W32Arg hdc, int iEscape, int cjIn, W32Arg pvIn, void* pvOut) => 0;

	// ---- rectangles ----
	internal static int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc)
	{
		if (lprcDst == null || lprcSrc == null) return 0;
		*lprcDst = *lprcSrc;
		return 1;
	}

	internal static int SetRect(tagRECT* lprc, int xLeft, int yTop, int xRight, int yBottom)
	{
		if (lprc == null) return 0;
		lprc->left = xLeft; lprc->top = yTop; lprc->right = xRight; lprc->bottom = yBottom;
		return 1;
	}

	internal static int InflateRect(tagRECT* lprc, int dx, int dy)
	{
		if (lprc == null) return 0;
		lprc->left -= dx; lprc->top -= dy; lprc->right += dx; lprc->bottom += dy;
		return 1;
	}

	internal static int OffsetRect(tagRECT* lprc, int dx, int dy)
	{
		if (lprc == null) return 0;
		lprc->left += dx; lprc->top += dy; lprc->right += dx; lprc->bottom += dy;
		return 1;
	}

	private static bool W32Empty(tagRECT* r) => r->left >= r->right || r->top >= r->bottom;

	internal static int PtInRect(tagRECT* lprc, tagPOINT pt)
		=> lprc != null && pt.x >= lprc->left && pt.x < lprc->right && pt.y >= lprc->top && pt.y < lprc->bottom ? 1 : 0;

	internal static int IntersectRect(tagRECT* lprcDst, tagRECT* lprcSrc1, tagRECT* lprcSrc2)
	{
		if (lprcDst == null || lprcSrc1 == null || lprcSrc2 == null) return 0;
		tagRECT r;
		r.left = Math.Max(lprcSrc1->left, lprcSrc2->left); r.top = Math.Max(lprcSrc1->top, lprcSrc2->top);
		r.right = Math.Min(lprcSrc1->right, lprcSrc2->right); r.bottom = Math.Min(lprcSrc1->bottom, lprcSrc2->bottom);
		if (W32Empty(&r)) { SetRect(lprcDst, 0, 0, 0, 0); return 0; }
		*lprcDst = r;
		return 1;
	}

	internal static int UnionRect(tagRECT* lprcDst, tagRECT* lprcSrc1, tagRECT* lprcSrc2)
	{
		if (lprcDst == null || lprcSrc1 == null || lprcSrc2 == null) return 0;
		bool e1 = W32Empty(lprcSrc1), e2 = W32Empty(lprcSrc2);
		if (e1 && e2) { SetRect(lprcDst, 0, 0, 0, 0); return 0; }
		if (e1) { *lprcDst = *lprcSrc2; return 1; }
		if (e2) { *lprcDst = *lprcSrc1; return 1; }
		tagRECT r;
		r.left = Math.Min(lprcSrc1->left, lprcSrc2->left); r.top = Math.Min(lprcSrc1->top, lprcSrc2->top);
		r.right = Math.Max(lprcSrc1->right, lprcSrc2->right); r.bottom = Math.Max(lprcSrc1->bottom, lprcSrc2->bottom);
		*lprcDst = r;
		return 1;
	}

	// SubtractRect: src1 minus src2 when src2 covers a whole side of src1, else src1.
	internal static int SubtractRect(tagRECT* lprcDst, tagRECT* lprcSrc1, tagRECT* lprcSrc2)
	{
		if (lprcDst == null || lprcSrc1 == null || lprcSrc2 == null) return 0;
		tagRECT r = *lprcSrc1, s = *lprcSrc2;
		if (W32Empty(&r)) { SetRect(lprcDst, 0, 0, 0, 0); return 0; }
		tagRECT i;
		if (IntersectRect(&i, &r, &s) != 0)
		{
			if (i.left == r.left && i.right == r.right)
			{
				if (i.top == r.top) r.top = i.bottom; else if (i.bottom == r.bottom) r.bottom = i.top;
			}
			else if (i.top == r.top && i.bottom == r.bottom)
			{
				if (i.left == r.left) r.left = i.right; else if (i.right == r.right) r.right = i.left;
			}
		}
		if (W32Empty(&r)) { SetRect(lprcDst, 0, 0, 0, 0); return 0; }
		*lprcDst = r;
		return 1;
	}

	// ---- system colors (the classic Windows scheme, as COLORREF 0x00BBGGRR) ----
	private static readonly uint[] w32SysColors =
	{
		0xC8D0D4, 0xA56E3A, 0x6A240A, 0x808080, 0xC8D0D4, 0xFFFFFF, 0x000000, 0x000000, // SCROLLBAR .. WINDOWTEXT (8)
		0x000000, 0xFFFFFF, 0xC8D0D4, 0xC8D0D4, 0x808080, 0x6A240A, 0xFFFFFF, 0xC8D0D4, // CAPTIONTEXT .. BTNFACE (15)
		0x808080, 0x808080, 0x000000, 0xC8D0D4, 0xFFFFFF, 0x404040, 0xC8D0D4, 0x000000, // BTNSHADOW .. INFOTEXT (23)
		0xE1FFFF, 0xB5B5B5, 0x800000, 0xF0CAA6, 0xC0C0C0, 0x6A240A, 0xC8D0D4,           // INFOBK .. MENUBAR (30)
	};

	internal static uint GetSysColor(int nIndex) => nIndex >= 0 && nIndex < w32SysColors.Length ? w32SysColors[nIndex] : 0;
}
