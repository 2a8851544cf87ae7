// Stand-in for user32 (windows, messages, timers, dialogs, menus, input) and htmlhelp (the HTML help viewer).
// Windows is a host here: headless. It keeps a model of the windows (class, parent, id, text, style, states,
// an item list with a selection, the attached MFC object), answers the control messages that the code sends
// on that model, and passes every other message to the window's MFC object through AfxDispatch.
// Handles are small positive integers, so a handle slot read as 8 bytes still reads right.
using System;
using System.Collections.Generic;
using System.Text;

// A handle or message parameter as the callers pass it: int, uint, a pointer of any type (HWND__*, sbyte*, void* ...).
internal unsafe struct W32Arg
{
	internal long V;
	public static implicit operator W32Arg(int v) => new W32Arg { V = v };
	public static implicit operator W32Arg(long v) => new W32Arg { V = v };
	public static implicit operator W32Arg(void* v) => new W32Arg { V = (long)v };
	public static implicit operator W32Arg(IntPtr v) => new W32Arg { V = (long)v };
	public static implicit operator W32Arg(W32Result r) => new W32Arg { V = r.V };
	internal int I => (int)V;
	internal uint U => (uint)V;
	internal void* P => (void*)V;
}

// LRESULT of SendMessageW: an int that the callers also take as a tree item handle or cast to a pointer.
internal unsafe struct W32Result
{
	internal int V;
	public static implicit operator int(W32Result r) => r.V;
	public static explicit operator uint(W32Result r) => (uint)r.V;
	public static implicit operator _TREEITEM*(W32Result r) => (_TREEITEM*)r.V;
	public static explicit operator void*(W32Result r) => (void*)r.V;
}

// An entry of a control's item list (list box, combo box, list view, tree view, tab, header, tooltip, link).
internal sealed class Win32Item
{
	public string Text = "";
	public int Data;
	public uint State;
	public int Image;
	public int Handle;      // tree view: the item's HTREEITEM
	public int ParentItem;  // tree view: the parent item's handle (0 = root level)
	public int Width;       // header / list view column: width in pixels
	public int Format;      // header / list view column: format flags
	public List<string> SubItems; // list view: the texts of columns 1..n
}

internal sealed class Win32Window
{
	public int Handle, Parent, Id;
	public string ClassName = "", Text = "";
	public uint Style, ExStyle;
	public bool Enabled = true, Visible = true, Checked;
	public List<Win32Item> Items = new List<Win32Item>();
	public int Sel = -1;
	public int Object;     // the address of the attached MFC object (CWnd*), 0 if none
	public List<int> Children = new List<int>();
	public int X, Y, Width, Height;
	public int Font, Icon, BigIcon;
	public bool Invalid, Modified, ModalEnded;
	public int ModalResult;
	public int SelStart, SelEnd; // edit / combo edit selection
	public Dictionary<string, int> Props = new Dictionary<string, int>(); // other per-control values (image lists, limits, colors ...)
	public Dictionary<int, string> Strings; // other per-control texts (status bar parts, button note ...)

	internal int Prop(string name, int dflt = 0) => Props.TryGetValue(name, out int v) ? v : dflt;
	internal int SetProp(string name, int value)
	{
		int old = Prop(name);
		Props[name] = value;
		return old;
	}
}

internal sealed class Win32MenuItem
{
	public uint Id;
	public string Text = "";
	public uint Flags;    // MF_ type and state bits (MF_GRAYED, MF_CHECKED, MF_SEPARATOR, MF_POPUP ...)
	public int SubMenu;   // handle of the popup menu, 0 if none
}

internal sealed class Win32Menu
{
	public int Handle;
	public List<Win32MenuItem> Items = new List<Win32MenuItem>();
}

internal unsafe partial class Module1
{
	// ---- handle space shared by windows, menus, GDI objects, events, keys ... ----
	private static int w32NextHandle = 16;
	internal static int Win32NewHandle() => System.Threading.Interlocked.Increment(ref w32NextHandle);

	private static readonly Dictionary<int, Win32Window> w32Windows = new Dictionary<int, Win32Window>();
	private static readonly Dictionary<int, Win32Menu> w32Menus = new Dictionary<int, Win32Menu>();

	internal static int Win32FocusHwnd;
	internal static int Win32CaptureHwnd;
	internal static int Win32ForegroundHwnd;
	internal static int Win32Cursor;
	internal static readonly HashSet<int> Win32KeysDown = new HashSet<int>();
	// The last help request (HtmlHelpW): file (with its ::/topic part) and data.
	internal static string Win32HelpTopic;
	internal static uint Win32HelpData;

	internal const int Win32CellWidth = 8, Win32CellHeight = 16;

	internal static int Win32CreateWindow(int parent, int id, string className, string text, uint style)
	{
		var w = new Win32Window
		{
			Handle = Win32NewHandle(), Parent = parent, Id = id, ClassName = className ?? "", Text = text ?? "", Style = style,
			Visible = (style & 0x10000000u) != 0, // WS_VISIBLE
			Width = parent == 0 ? 480 : 100, Height = parent == 0 ? 360 : 24,
		};
		if ((style & 0x08000000u) != 0) w.Enabled = false; // WS_DISABLED
		lock (w32Windows)
		{
			w32Windows[w.Handle] = w;
			if (parent != 0 && w32Windows.TryGetValue(parent, out var p)) p.Children.Add(w.Handle);
		}
		return w.Handle;
	}

	internal static Win32Window Win32Get(int hwnd)
	{
		lock (w32Windows) return hwnd != 0 && w32Windows.TryGetValue(hwnd, out var w) ? w : null;
	}

	// Removes a window and its children from the model (DestroyWindow's part of the host).
	internal static void Win32DestroyWindow(int hwnd)
	{
		var w = Win32Get(hwnd);
		if (w == null) return;
		foreach (int c in w.Children.ToArray()) Win32DestroyWindow(c);
		lock (w32Windows)
		{
			w32Windows.Remove(hwnd);
			if (w32Windows.TryGetValue(w.Parent, out var p)) p.Children.Remove(hwnd);
		}
		lock (w32Queue) w32Timers.RemoveAll(t => t.Hwnd == hwnd);
		if (Win32FocusHwnd == hwnd) Win32FocusHwnd = 0;
		if (Win32CaptureHwnd == hwnd) Win32CaptureHwnd = 0;
	}

	// The tree under hwnd; hwnd 0: every top-level window.
	internal static string Win32Dump(int hwnd)
	{
		var sb = new StringBuilder();
		if (hwnd == 0)
		{
			var tops = new List<int>();
			lock (w32Windows) foreach (var kv in w32Windows) if (kv.Value.Parent == 0) tops.Add(kv.Key);
			tops.Sort();
			foreach (int h in tops) Win32DumpInto(sb, h, 0);
		}
		else Win32DumpInto(sb, hwnd, 0);
		return sb.ToString();
	}

	private static void Win32DumpInto(StringBuilder sb, int hwnd, int depth)
	{
		var w = Win32Get(hwnd);
		if (w == null) return;
		string pad = new string(' ', depth * 2);
		sb.Append(pad).Append('#').Append(w.Handle).Append(' ').Append(w.ClassName.Length == 0 ? "?" : w.ClassName)
			.Append(" id=").Append(w.Id).Append(" text=\"").Append(w.Text).Append('"');
		if (!w.Visible) sb.Append(" hidden");
		if (!w.Enabled) sb.Append(" disabled");
		if (w.Checked) sb.Append(" checked");
		if (w.Sel >= 0) sb.Append(" sel=").Append(w.Sel);
		sb.Append('\n');
		foreach (var it in w.Items)
		{
			sb.Append(pad).Append("  - \"").Append(it.Text).Append('"');
			if (it.SubItems != null) foreach (var s in it.SubItems) sb.Append(" | \"").Append(s).Append('"');
			if (it.Data != 0) sb.Append(" data=").Append(it.Data);
			if (it.State != 0) sb.Append(" state=0x").Append(it.State.ToString("x"));
			if (it.Image != 0) sb.Append(" image=").Append(it.Image);
			if (it.Handle != 0) sb.Append(" item=").Append(it.Handle).Append(" parent=").Append(it.ParentItem);
			if (it.Width != 0) sb.Append(" width=").Append(it.Width);
			sb.Append('\n');
		}
		foreach (int c in w.Children.ToArray()) Win32DumpInto(sb, c, depth + 1);
	}

	private static string W32Str(void* p) => p == null ? null : new string((char*)p);

	// Copies s into a buffer of cch chars (with its terminator); returns the chars copied without the terminator.
	private static int W32Copy(string s, void* buf, int cch)
	{
		if (buf == null || cch <= 0) return 0;
		int n = Math.Min(s.Length, cch - 1);
		char* d = (char*)buf;
		for (int i = 0; i < n; i++) d[i] = s[i];
		d[n] = '\0';
		return n;
	}

	private static Win32Window W32Child(Win32Window w, int id)
	{
		foreach (int c in w.Children.ToArray())
		{
			var cw = Win32Get(c);
			if (cw != null && cw.Id == id) return cw;
		}
		return null;
	}

	// The child of w in the given class, made on first use (a list view's header, a sheet's tab control ...).
	private static Win32Window W32PartChild(Win32Window w, string className, int id)
	{
		foreach (int c in w.Children.ToArray())
		{
			var cw = Win32Get(c);
			if (cw != null && cw.ClassName == className) return cw;
		}
		return Win32Get(Win32CreateWindow(w.Handle, id, className, "", 0x50000000u));
	}

	// ---- messages ----
	private struct W32Msg { public int Hwnd; public uint Msg; public uint WParam; public int LParam; }
	private sealed class W32Timer { public int Hwnd; public uint Id; public uint Interval; public long Due; }
	private static readonly Queue<W32Msg> w32Queue = new Queue<W32Msg>();
	private static readonly List<W32Timer> w32Timers = new List<W32Timer>();
	// Added to the tick count: lets a host advance time without sleeping.
	internal static long Win32ClockOffset;
	private static long W32Now => Environment.TickCount + Win32ClockOffset;

	// PeekMessage with PM_REMOVE: the next posted message, or a due timer's WM_TIMER; false when there is none.
	internal static bool Win32PeekMessage(tagMSG* msg)
	{
		W32Msg m;
		lock (w32Queue)
		{
			if (w32Queue.Count > 0) m = w32Queue.Dequeue();
			else
			{
				W32Timer due = null;
				long now = W32Now;
				foreach (var t in w32Timers)
					if (t.Due <= now && (due == null || t.Due < due.Due)) due = t;
				if (due == null) return false;
				due.Due = now + Math.Max(1u, due.Interval);
				m = new W32Msg { Hwnd = due.Hwnd, Msg = 0x113u, WParam = due.Id, LParam = 0 }; // WM_TIMER
			}
		}
		msg->hwnd = m.Hwnd; msg->message = m.Msg; msg->wParam = m.WParam; msg->lParam = m.LParam;
		return true;
	}

	internal static int PostMessageW(W32Arg hWnd, uint Msg, W32Arg wParam, W32Arg lParam)
	{
		if (hWnd.I != 0 && Win32Get(hWnd.I) == null) return 0;
		lock (w32Queue) w32Queue.Enqueue(new W32Msg { Hwnd = hWnd.I, Msg = Msg, WParam = wParam.U, LParam = lParam.I });
		return 1;
	}

	internal static void PostQuitMessage(int nExitCode)
	{
		// WM_QUIT goes into the same FIFO queue here, so a message posted after this call comes
		// out after WM_QUIT; Windows delivers WM_QUIT only once the queue is otherwise empty.
		lock (w32Queue) w32Queue.Enqueue(new W32Msg { Msg = 0x12u, WParam = (uint)nExitCode });
	}

	internal static uint SetTimer(W32Arg hWnd, W32Arg nIDEvent, uint uElapse, void* lpTimerFunc)
	{
		uint id = nIDEvent.U;
		if (hWnd.I != 0 && Win32Get(hWnd.I) == null) return 0;
		lock (w32Queue)
		{
			if (hWnd.I == 0) id = (uint)Win32NewHandle();
			w32Timers.RemoveAll(t => t.Hwnd == hWnd.I && t.Id == id);
			// The timer function is ignored: its WM_TIMER always carries lParam 0 and goes to the
			// window, where Windows would call the TimerProc. Windows also raises an elapse under
			// 10 ms to 10 ms, but here 0 is due at once and repeats every 1 ms.
			w32Timers.Add(new W32Timer { Hwnd = hWnd.I, Id = id, Interval = uElapse, Due = W32Now + uElapse });
		}
		return id;
	}

	internal static uint SetTimer(W32Arg hWnd, W32Arg nIDEvent, uint uElapse, int lpTimerFunc) => SetTimer(hWnd, nIDEvent, uElapse, (void*)lpTimerFunc);

	internal static int KillTimer(W32Arg hWnd, W32Arg uIDEvent)
	{
		lock (w32Queue) return w32Timers.RemoveAll(t => t.Hwnd == hWnd.I && t.Id == uIDEvent.U) > 0 ? 1 : 0;
	}

	internal static int TranslateMessage(tagMSG* lpMsg) => 0; // no keyboard: no WM_CHAR to make

	internal static int DispatchMessageW(tagMSG* lpMsg)
	{
		if (lpMsg == null) return 0;
		if (lpMsg->message == 0x113u && lpMsg->lParam != 0) return 0; // timer procedures are not kept
		return W32Send(lpMsg->hwnd, lpMsg->message, lpMsg->wParam, lpMsg->lParam);
	}

	internal static W32Result SendMessageW(W32Arg hWnd, uint Msg, W32Arg wParam, W32Arg lParam)
		=> new W32Result { V = W32Send(hWnd.I, Msg, wParam.U, lParam.V) };

	// Hands a message to the window's MFC object (its message map), as the window procedure would.
	private static int W32ToObject(Win32Window w, uint msg, uint wParam, long lParam)
	{
		if (w == null || w.Object == 0) return 0;
		return AfxDispatch(w.Handle, msg, wParam, (int)lParam);
	}

	// Sends a WM_NOTIFY with a header of `size` bytes from control w to its parent; fill writes the rest.
	private static int W32Notify(Win32Window w, int code, int size, Action<IntPtr> fill)
	{
		var parent = Win32Get(w.Parent);
		if (parent == null || parent.Object == 0) return 0;
		byte* p = (byte*)malloc((uint)size);
		for (int i = 0; i < size; i++) p[i] = 0;
		*(int*)p = w.Handle;
		*(int*)(p + 4) = w.Id;
		*(int*)(p + 8) = code;
		fill?.Invoke((IntPtr)p);
		int r = AfxDispatch(parent.Handle, 0x4Eu, (uint)w.Id, (int)(nint)p);
		free(p);
		return r;
	}

	private static void W32Command(Win32Window w, int code)
	{
		var parent = Win32Get(w.Parent);
		if (parent == null || parent.Object == 0) return;
		AfxDispatch(parent.Handle, 0x111u, (uint)(w.Id & 0xFFFF | code << 16), w.Handle); // WM_COMMAND
	}

	private static int W32Send(int hwnd, uint msg, uint wParam, long lParam)
	{
		var w = Win32Get(hwnd);
		if (w == null) return 0;
		void* lp = (void*)lParam;
		int l = (int)lParam;
		int wp = (int)wParam;
		var items = w.Items;
		switch (msg)
		{
			// ---- any window ----
			case 0x000B: w.SetProp("noredraw", wParam == 0 ? 1 : 0); return 0; // WM_SETREDRAW
			case 0x000C: // WM_SETTEXT (an edit clears its modified flag and tells its parent EN_CHANGE)
				w.Text = W32Str(lp) ?? "";
				if (string.Equals(w.ClassName, "Edit", StringComparison.OrdinalIgnoreCase)) { w.Modified = false; W32Command(w, 0x300); }
				return 1;
			case 0x000D: return W32Copy(w.Text, lp, wp);                      // WM_GETTEXT
			case 0x000E: return w.Text.Length;                                // WM_GETTEXTLENGTH
			case 0x0028:                                                      // WM_NEXTDLGCTL
				if (l != 0) Win32FocusHwnd = wp;
				else
				{
					var dlgKids = w.Children;
					if (dlgKids.Count > 0)
					{
						int at = dlgKids.IndexOf(Win32FocusHwnd);
						int step = wParam == 0 ? 1 : -1;
						// Focus steps through every child in list order, wrapping at either end.
						// Windows skips disabled, hidden and non-WS_TABSTOP controls, and it also
						// sends the focus messages.
						Win32FocusHwnd = dlgKids[((at < 0 ? (step > 0 ? -1 : 0) : at) + step + dlgKids.Count) % dlgKids.Count];
					}
				}
				return 0;
			case 0x0030: w.Font = wp; return 0;                               // WM_SETFONT
			case 0x0031: return w.Font;                                       // WM_GETFONT
			case 0x007F: return wParam == 1 ? w.BigIcon : w.Icon;             // WM_GETICON
			case 0x0080:                                                      // WM_SETICON
			{
				int old = wParam == 1 ? w.BigIcon : w.Icon;
				if (wParam == 1) w.BigIcon = l; else w.Icon = l;
				return old;
			}
			case 0x0303: // WM_CLEAR: delete the selected text of an edit (or a combo box's edit)
			{
				int s = Math.Max(0, Math.Min(w.SelStart, w.Text.Length)), e = Math.Max(s, Math.Min(w.SelEnd < 0 ? w.Text.Length : w.SelEnd, w.Text.Length));
				w.Text = w.Text.Remove(s, e - s);
				w.SelStart = w.SelEnd = s;
				return 0;
			}

			// ---- edit ----
			case 0x00B0: // EM_GETSEL
				if (wParam != 0) *(int*)(nint)wParam = w.SelStart;
				if (lp != null) *(int*)lp = w.SelEnd < 0 ? w.Text.Length : w.SelEnd;
				return (w.SelStart & 0xFFFF) | ((w.SelEnd < 0 ? w.Text.Length : w.SelEnd) << 16);
			case 0x00B1: // EM_SETSEL
				if (wp == -1) { w.SelStart = w.SelEnd = w.Text.Length; }
				else { w.SelStart = Math.Min(wp, w.Text.Length); w.SelEnd = l < 0 ? w.Text.Length : Math.Min(l, w.Text.Length); }
				return 0;
			case 0x00B6: return (w.Style & 4u) != 0 ? 1 : 0;                  // EM_LINESCROLL (multi-line only)
			case 0x00B8: return w.Modified ? 1 : 0;                            // EM_GETMODIFY
			case 0x00B9: w.Modified = wParam != 0; return 0;                   // EM_SETMODIFY
			// Lines are counted at '\n' only. Windows also counts the lines that word wrap makes
			// in a multiline edit.
			case 0x00BA: return w.Text.Length == 0 ? 1 : w.Text.Split('\n').Length; // EM_GETLINECOUNT
			case 0x00C2: // EM_REPLACESEL
			{
				string ins = W32Str(lp) ?? "";
				int s = Math.Max(0, Math.Min(w.SelStart, w.Text.Length)), e = Math.Max(s, Math.Min(w.SelEnd < 0 ? w.Text.Length : w.SelEnd, w.Text.Length));
				w.Text = w.Text.Substring(0, s) + ins + w.Text.Substring(e);
				w.SelStart = w.SelEnd = s + ins.Length;
				return 0;
			}
			case 0x00C5: w.SetProp("limit", wp == 0 ? 0x7FFFFFFE : wp); return 0; // EM_LIMITTEXT
			case 0x00C8: return wp;                                            // EM_FMTLINES
			case 0x00CC: w.SetProp("passwordchar", wp); return 0;             // EM_SETPASSWORDCHAR
			case 0x00CF: if (wParam != 0) w.Style |= 0x800u; else w.Style &= ~0x800u; return 1; // EM_SETREADONLY
			case 0x00D2: return w.Prop("passwordchar");                        // EM_GETPASSWORDCHAR
			case 0x00D5: return w.Prop("limit", 30000);                        // EM_GETLIMITTEXT

			// ---- button ----
			case 0x00F0: return w.Checked ? 1 : w.Prop("indeterminate");       // BM_GETCHECK
			case 0x00F1: w.Checked = wParam == 1; w.SetProp("indeterminate", wParam == 2 ? 2 : 0); return 0; // BM_SETCHECK
			case 0x00F2: return (w.Checked ? 1 : 0) | w.Prop("pushed");        // BM_GETSTATE
			case 0x00F3: w.SetProp("pushed", wParam != 0 ? 4 : 0); return 0;   // BM_SETSTATE
			case 0x00F4: w.Style = (w.Style & 0xFFFF0000u) | (wParam & 0xFFFFu); return 0; // BM_SETSTYLE
			case 0x00F5: // BM_CLICK
			{
				if (!w.Enabled) return 0;
				uint type = w.Style & 15u;
				// BS_AUTO3STATE only toggles between checked and unchecked here. Windows cycles it
				// through the indeterminate state as well.
				if (type == 3 || type == 6) w.Checked = !w.Checked;          // BS_AUTOCHECKBOX, BS_AUTO3STATE
				else if (type == 9) W32CheckRadio(w);                          // BS_AUTORADIOBUTTON
				W32Command(w, 0);                                              // BN_CLICKED
				return 0;
			}
			case 0x00F6: return w.Prop("image");                               // BM_GETIMAGE
			case 0x00F7: return w.SetProp("image", l);                         // BM_SETIMAGE

			// ---- combo box ----
			case 0x0140: // CB_GETEDITSEL
				if (wParam != 0) *(int*)(nint)wParam = w.SelStart;
				if (lp != null) *(int*)lp = w.SelEnd < 0 ? w.Text.Length : w.SelEnd;
				return (w.SelStart & 0xFFFF) | ((w.SelEnd < 0 ? w.Text.Length : w.SelEnd) << 16);
			case 0x0141: w.SetProp("limit", wp); return 1;                     // CB_LIMITTEXT
			case 0x0142: // CB_SETEDITSEL
			{
				int s = (short)(l & 0xFFFF), e = (short)(l >> 16);
				w.SelStart = s < 0 ? w.Text.Length : Math.Min(s, w.Text.Length);
				w.SelEnd = e < 0 ? w.Text.Length : Math.Min(e, w.Text.Length);
				return 1;
			}
			case 0x0143: return W32AddString(w, W32Str(lp), (w.Style & 0x100u) != 0);   // CB_ADDSTRING (CBS_SORT)
			case 0x0144: case 0x0182: // CB_DELETESTRING, LB_DELETESTRING
				if (wp < 0 || wp >= items.Count) return -1;
				items.RemoveAt(wp);
				if (w.Sel == wp) w.Sel = -1; else if (w.Sel > wp) w.Sel--;
				return items.Count;
			case 0x0146: case 0x018B: return items.Count;                      // CB_GETCOUNT, LB_GETCOUNT
			case 0x0147: case 0x0188: return w.Sel;                            // CB_GETCURSEL, LB_GETCURSEL
			case 0x0148: case 0x0189: // CB_GETLBTEXT, LB_GETTEXT
				if (wp < 0 || wp >= items.Count) return -1;
				return W32Copy(items[wp].Text, lp, items[wp].Text.Length + 1);
			case 0x0149: case 0x018A: return wp < 0 || wp >= items.Count ? -1 : items[wp].Text.Length; // CB_GETLBTEXTLEN, LB_GETTEXTLEN
			case 0x014A: case 0x0181: // CB_INSERTSTRING, LB_INSERTSTRING
			{
				if (wp > items.Count) return -1;
				int at = wp < 0 ? items.Count : wp;
				items.Insert(at, new Win32Item { Text = W32Str(lp) ?? "" });
				if (w.Sel >= at) w.Sel++;
				return at;
			}
			case 0x014B: case 0x0184: items.Clear(); w.Sel = -1; if (msg == 0x014B) w.Text = ""; return 0; // CB_RESETCONTENT, LB_RESETCONTENT
			case 0x014C: case 0x018F: return W32FindString(w, wp, W32Str(lp), false); // CB_FINDSTRING, LB_FINDSTRING
			case 0x0158: case 0x01A2: return W32FindString(w, wp, W32Str(lp), true);  // CB_FINDSTRINGEXACT, LB_FINDSTRINGEXACT
			case 0x014D: case 0x018C: // CB_SELECTSTRING, LB_SELECTSTRING
			{
				int at = W32FindString(w, wp, W32Str(lp), false);
				if (at >= 0) { w.Sel = at; if (msg == 0x014D) w.Text = items[at].Text; }
				return at;
			}
			case 0x014E: // CB_SETCURSEL
				if (wp < 0 || wp >= items.Count) { w.Sel = -1; w.Text = ""; return -1; }
				w.Sel = wp; w.Text = items[wp].Text;
				return wp;
			case 0x0186: // LB_SETCURSEL
				if (wp < 0 || wp >= items.Count) { w.Sel = -1; return -1; }
				w.Sel = wp;
				return wp;
			case 0x014F: w.SetProp("dropped", wParam != 0 ? 1 : 0); return 1;  // CB_SHOWDROPDOWN
			case 0x0157: return w.Prop("dropped");                              // CB_GETDROPPEDSTATE
			case 0x0150: case 0x0199: return wp < 0 || wp >= items.Count ? -1 : items[wp].Data; // CB_GETITEMDATA, LB_GETITEMDATA
			case 0x0151: case 0x019A: // CB_SETITEMDATA, LB_SETITEMDATA
				if (wp < 0 || wp >= items.Count) return -1;
				items[wp].Data = l;
				return 1;
			case 0x0153: case 0x01A0: w.SetProp("itemheight" + (wp < 0 ? -1 : 0), l & 0xFFFF); return 0; // CB_SETITEMHEIGHT, LB_SETITEMHEIGHT
			case 0x0154: case 0x01A1: return w.Prop("itemheight" + (wp < 0 ? -1 : 0), wp < 0 ? Win32CellHeight + 2 : Win32CellHeight); // CB_GETITEMHEIGHT, LB_GETITEMHEIGHT
			case 0x015F: return w.Prop("droppedwidth", w.Width);               // CB_GETDROPPEDWIDTH
			case 0x0160: w.SetProp("droppedwidth", Math.Max(wp, w.Width)); return w.Prop("droppedwidth"); // CB_SETDROPPEDWIDTH

			// ---- static ----
			case 0x0170: { int old = w.Icon; w.Icon = wp; return old; }       // STM_SETICON
			case 0x0171: return w.Icon;                                        // STM_GETICON
			case 0x0172: return w.SetProp("image", l);                         // STM_SETIMAGE
			case 0x0173: return w.Prop("image");                               // STM_GETIMAGE

			// ---- list box ----
			case 0x0180: return W32AddString(w, W32Str(lp), (w.Style & 2u) != 0); // LB_ADDSTRING (LBS_SORT)
			case 0x0185: // LB_SETSEL (multiple selection): lParam index, -1 = all
				for (int i = 0; i < items.Count; i++)
					if (l == -1 || i == l) items[i].State = wParam != 0 ? items[i].State | 2u : items[i].State & ~2u;
				return 0;
			case 0x0187: return wp < 0 || wp >= items.Count ? -1 : ((items[wp].State & 2u) != 0 || w.Sel == wp ? 1 : 0); // LB_GETSEL
			case 0x018E: return w.Prop("top");                                 // LB_GETTOPINDEX
			case 0x0190: { int n = 0; foreach (var it in items) if ((it.State & 2u) != 0) n++; return n; } // LB_GETSELCOUNT
			case 0x0197: w.SetProp("top", wp); return 0;                       // LB_SETTOPINDEX
			case 0x0198: // LB_GETITEMRECT
			{
				if (wp < 0 || wp >= items.Count) return -1;
				int h = w.Prop("itemheight0", Win32CellHeight), top = (wp - w.Prop("top")) * h;
				if (lp != null) { var r = (tagRECT*)lp; r->left = 0; r->top = top; r->right = w.Width; r->bottom = top + h; }
				return 1;
			}

			// ---- list view ----
			case 0x1000: return w.Prop("bkcolor", 0xFFFFFF);                   // LVM_GETBKCOLOR
			case 0x1001: w.SetProp("bkcolor", l); return 1;                    // LVM_SETBKCOLOR
			case 0x1002: return w.Prop("imagelist" + wp);                      // LVM_GETIMAGELIST
			case 0x1003: return w.SetProp("imagelist" + wp, l);                // LVM_SETIMAGELIST
			case 0x1004: return items.Count;                                   // LVM_GETITEMCOUNT
			case 0x1008: // LVM_DELETEITEM
				if (wp < 0 || wp >= items.Count) return 0;
				W32Notify(w, -103, 44, p => { *(int*)(p + 12) = wp; *(int*)(p + 40) = items[wp].Data; }); // LVN_DELETEITEM
				items.RemoveAt(wp);
				return 1;
			case 0x1009: // LVM_DELETEALLITEMS
				// Only one LVN_DELETEITEM per item is sent. Windows first sends
				// LVN_DELETEALLITEMS, and the parent can return TRUE to suppress the per-item
				// notifications.
				for (int i = 0; i < items.Count; i++) { int k = i; W32Notify(w, -103, 44, p => { *(int*)(p + 12) = k; *(int*)(p + 40) = items[k].Data; }); }
				items.Clear();
				w.SetProp("selmark", -1);
				return 1;
			case 0x100C: // LVM_GETNEXTITEM
			{
				uint want = (l & 1) != 0 ? 1u : 0u;           // LVNI_FOCUSED
				if ((l & 2) != 0) want |= 2u;                 // LVNI_SELECTED
				if ((l & 4) != 0) want |= 4u;                 // LVNI_CUT
				if ((l & 8) != 0) want |= 8u;                 // LVNI_DROPHILITED
				// The direction flags (LVNI_ABOVE, BELOW, TOLEFT, TORIGHT) are ignored, so the
				// search always runs forward by index. With wParam -1 it starts at item 0.
				for (int i = wp < 0 ? 0 : wp + 1; i < items.Count; i++)
					if (want == 0 || (items[i].State & want) == want) return i;
				return -1;
			}
			case 0x100E: // LVM_GETITEMRECT: lParam RECT* whose left is the LVIR_ code
				if (wp < 0 || wp >= items.Count || lp == null) return 0;
				W32LvRect(w, wp, -1, *(int*)lp, (tagRECT*)lp);
				return 1;
			case 0x1038: // LVM_GETSUBITEMRECT: lParam RECT* with top = subitem, left = LVIR_ code
			{
				if (wp < 0 || wp >= items.Count || lp == null) return 0;
				int sub = ((int*)lp)[1];
				if (sub < 0 || (sub > 0 && sub >= W32PartChild(w, "SysHeader32", 0).Items.Count)) return 0;
				W32LvRect(w, wp, sub, ((int*)lp)[0], (tagRECT*)lp);
				return 1;
			}
			case 0x1012: case 0x1039: // LVM_HITTEST, LVM_SUBITEMHITTEST. LVHITTESTINFO: pt 0, flags 8, iItem 12, iSubItem 16
			{
				if (lp == null) return -1;
				int* hit = (int*)lp;
				int px = hit[0], py = hit[1], top = Win32CellHeight + 4;
				int row = py < top ? -1 : (py - top) / Win32CellHeight + w.Prop("top");
				var cols = W32PartChild(w, "SysHeader32", 0).Items;
				int sub = -1, x = 0;
				for (int c = 0; c < cols.Count; c++) { if (px >= x && px < x + cols[c].Width) { sub = c; break; } x += cols[c].Width; }
				if (cols.Count == 0 && px >= 0 && px < w.Width) sub = 0;
				bool on = px >= 0 && py >= 0 && px < w.Width && py < w.Height && row >= 0 && row < items.Count && sub >= 0;
				hit[2] = on ? 4 : 1;              // LVHT_ONITEMLABEL, LVHT_NOWHERE
				hit[3] = on ? row : -1;
				if (msg == 0x1039) hit[4] = on ? sub : -1;
				return on ? row : -1;
			}
			// This reports success without changing the "top" index, so the item rectangles and
			// LVM_GETTOPINDEX stay as they were. Windows scrolls the item into view.
			case 0x1013: return wp >= 0 && wp < items.Count ? 1 : 0;            // LVM_ENSUREVISIBLE
			case 0x1015: return 1;                                               // LVM_REDRAWITEMS
			case 0x101F: return W32PartChild(w, "SysHeader32", 0).Handle;        // LVM_GETHEADER
			case 0x101C: // LVM_DELETECOLUMN
			{
				var hdr = W32PartChild(w, "SysHeader32", 0).Items;
				if (wp < 0 || wp >= hdr.Count) return 0;
				hdr.RemoveAt(wp);
				foreach (var it in items)
					if (wp == 0) { if (it.SubItems != null && it.SubItems.Count > 0) { it.Text = it.SubItems[0]; it.SubItems.RemoveAt(0); } else it.Text = ""; }
					else if (it.SubItems != null && wp - 1 < it.SubItems.Count) it.SubItems.RemoveAt(wp - 1);
				return 1;
			}
			case 0x101D: { var hdr = W32PartChild(w, "SysHeader32", 0).Items; return wp >= 0 && wp < hdr.Count ? hdr[wp].Width : 0; } // LVM_GETCOLUMNWIDTH
			case 0x101E: // LVM_SETCOLUMNWIDTH
			{
				var hdr = W32PartChild(w, "SysHeader32", 0).Items;
				if (wp < 0 || wp >= hdr.Count) return 0;
				int cx = (short)(l & 0xFFFF);
				if (cx == -1 || cx == -2) // LVSCW_AUTOSIZE(_USEHEADER): widest text
				{
					int max = cx == -2 ? hdr[wp].Text.Length : 0;
					foreach (var it in items) max = Math.Max(max, W32LvText(it, wp).Length);
					cx = max * Win32CellWidth + 12;
				}
				hdr[wp].Width = cx;
				return 1;
			}
			case 0x1023: return w.Prop("textcolor", 0);                          // LVM_GETTEXTCOLOR
			case 0x1024: w.SetProp("textcolor", l); return 1;                    // LVM_SETTEXTCOLOR
			case 0x1025: return w.Prop("textbkcolor", 0xFFFFFF);                 // LVM_GETTEXTBKCOLOR
			case 0x1026: w.SetProp("textbkcolor", l); return 1;                  // LVM_SETTEXTBKCOLOR
			case 0x1027: return Math.Min(w.Prop("top"), Math.Max(0, items.Count - 1)); // LVM_GETTOPINDEX
			case 0x1028: return Math.Max(1, (w.Height - Win32CellHeight - 4) / Win32CellHeight); // LVM_GETCOUNTPERPAGE
			case 0x102B: // LVM_SETITEMSTATE
			{
				var lv = (byte*)lp;
				if (lv == null) return 0;
				uint state = *(uint*)(lv + 12), mask = *(uint*)(lv + 16);
				for (int i = 0; i < items.Count; i++)
					if (wp == -1 || i == wp) W32LvSetState(w, i, state, mask);
				return wp == -1 || (wp >= 0 && wp < items.Count) ? 1 : 0;
			}
			case 0x102C: return wp >= 0 && wp < items.Count ? (int)(items[wp].State & (uint)l) : 0; // LVM_GETITEMSTATE
			case 0x102F: w.SetProp("itemcount", wp); return 1;                   // LVM_SETITEMCOUNT
			case 0x1032: { int n = 0; foreach (var it in items) if ((it.State & 2u) != 0) n++; return n; } // LVM_GETSELECTEDCOUNT
			case 0x1036: // LVM_SETEXTENDEDLISTVIEWSTYLE
			{
				int old = w.Prop("exstyle");
				uint mask = wParam == 0 ? 0xFFFFFFFFu : wParam;
				w.Props["exstyle"] = (int)(((uint)old & ~mask) | ((uint)l & mask));
				return old;
			}
			case 0x1037: return w.Prop("exstyle");                               // LVM_GETEXTENDEDLISTVIEWSTYLE
			case 0x103C: return w.SetProp("hot", wp);                             // LVM_SETHOTITEM
			case 0x103D: return w.Prop("hot", -1);                                // LVM_GETHOTITEM
			case 0x1042: return w.Prop("selmark", -1);                            // LVM_GETSELECTIONMARK
			case 0x1043: return w.SetProp("selmark", l);                          // LVM_SETSELECTIONMARK
			// The width is a fixed 8 pixels per character, not a measurement in the control's font
			// as in Windows. For example, "Name" gives 32.
			case 0x1057: return (W32Str(lp) ?? "").Length * Win32CellWidth;       // LVM_GETSTRINGWIDTHW
			case 0x104B: return W32LvGetItem(w, (byte*)lp);                       // LVM_GETITEMW
			case 0x104C: return W32LvSetItem(w, (byte*)lp);                       // LVM_SETITEMW
			case 0x104D: // LVM_INSERTITEMW
			{
				var lv = (byte*)lp;
				if (lv == null) return -1;
				int at = *(int*)(lv + 4);
				if (at < 0 || at > items.Count) at = items.Count;
				// The new row always goes at the requested index, even with LVS_SORTASCENDING, and
				// no LVN_INSERTITEM is sent. Windows sorts under that style and notifies the
				// parent.
				items.Insert(at, new Win32Item());
				*(int*)(lv + 4) = at;
				int sub = *(int*)(lv + 8);
				*(int*)(lv + 8) = 0;
				W32LvSetItem(w, lv);
				*(int*)(lv + 8) = sub;
				int mark = w.Prop("selmark", -1);
				if (mark >= at) w.Props["selmark"] = mark + 1;
				return at;
			}
			case 0x105F: return W32LvColumn(w, wp, (byte*)lp, 0);                 // LVM_GETCOLUMNW
			case 0x1060: return W32LvColumn(w, wp, (byte*)lp, 1);                 // LVM_SETCOLUMNW
			case 0x1061: return W32LvColumn(w, wp, (byte*)lp, 2);                 // LVM_INSERTCOLUMNW
			case 0x1073: // LVM_GETITEMTEXTW
			{
				var lv = (byte*)lp;
				if (lv == null || wp < 0 || wp >= items.Count) return 0;
				return W32Copy(W32LvText(items[wp], *(int*)(lv + 8)), (void*)*(int*)(lv + 20), *(int*)(lv + 24));
			}
			case 0x1074: // LVM_SETITEMTEXTW
			{
				var lv = (byte*)lp;
				if (lv == null || wp < 0 || wp >= items.Count) return 0;
				W32LvSetText(items[wp], *(int*)(lv + 8), W32Str((void*)*(int*)(lv + 20)) ?? "");
				return 1;
			}

			// ---- tree view ----
			case 0x1101: // TVM_DELETEITEM
				// Items are deleted with no TVN_DELETEITEM, either here or in W32TvDelete. Windows
				// sends one for each deleted item, so the parent cannot free per-item data that
				// way.
				if (l == -65536 || l == 0) { items.Clear(); w.Sel = -1; return 1; } // TVI_ROOT
				return W32TvDelete(w, l) ? 1 : 0;
			case 0x1102: // TVM_EXPAND
			{
				var it = W32TvItem(w, l);
				if (it == null) return 0;
				uint code = wParam & 3u;
				if (code == 1) it.State &= ~0x20u; else if (code == 2) it.State |= 0x20u; else if (code == 3) it.State ^= 0x20u; // TVE_COLLAPSE/EXPAND/TOGGLE, TVIS_EXPANDED
				return 1;
			}
			case 0x1104: // TVM_GETITEMRECT: wParam text-only flag, lParam RECT* holding the item handle
			{
				if (lp == null) return 0;
				int h = *(int*)lp, row = items.FindIndex(x => x.Handle == h);
				if (row < 0) return 0;
				// Every item gets a row in list order, even under a collapsed parent, and the
				// text-only flag is ignored. Windows returns FALSE for an item that is not
				// visible.
				var r = (tagRECT*)lp; r->left = 0; r->top = row * Win32CellHeight; r->right = w.Width; r->bottom = r->top + Win32CellHeight;
				return 1;
			}
			case 0x1105: return items.Count;                                        // TVM_GETCOUNT
			case 0x1108: return w.Prop("imagelist" + wp);                           // TVM_GETIMAGELIST
			case 0x1109: return w.SetProp("imagelist" + wp, l);                     // TVM_SETIMAGELIST
			case 0x110A: return W32TvNext(w, wp, l);                                // TVM_GETNEXTITEM
			case 0x110B: // TVM_SELECTITEM
			{
				if (wp != 9) return 1; // TVGN_DROPHILITE / FIRSTVISIBLE: nothing to show
				if (l != 0 && W32TvItem(w, l) == null) return 0;
				int old = w.Sel < 0 ? 0 : w.Sel;
				if (old == l) return 1;
				var oldItem = W32TvItem(w, old); var newItem = W32TvItem(w, l);
				w.Sel = l == 0 ? -1 : l;
				if (oldItem != null) oldItem.State &= ~2u;
				if (newItem != null) newItem.State |= 2u;
				// Only TVN_SELCHANGEDW is sent, with its action left at 0. Windows first sends
				// TVN_SELCHANGINGW, which the parent can use to refuse the change.
				W32Notify(w, -451, 104, p => // TVN_SELCHANGEDW, NMTREEVIEWW
				{
					*(int*)(p + 16) = 0x14; *(int*)(p + 20) = old; *(int*)(p + 52) = oldItem?.Data ?? 0;
					*(int*)(p + 56) = 0x14; *(int*)(p + 60) = l; *(int*)(p + 92) = newItem?.Data ?? 0;
				});
				return 1;
			}
			case 0x1114: return W32TvItem(w, l) != null ? 1 : 0;                   // TVM_ENSUREVISIBLE
			case 0x1132: return W32TvInsert(w, (byte*)lp);                          // TVM_INSERTITEMW
			case 0x113E: return W32TvGetSet(w, (byte*)lp, false);                   // TVM_GETITEMW
			case 0x113F: return W32TvGetSet(w, (byte*)lp, true);                    // TVM_SETITEMW

			// ---- header ----
			case 0x1200: return items.Count;                                        // HDM_GETITEMCOUNT
			case 0x1202: if (wp < 0 || wp >= items.Count) return 0; items.RemoveAt(wp); return 1; // HDM_DELETEITEM
			case 0x1207: // HDM_GETITEMRECT
			{
				if (wp < 0 || wp >= items.Count || lp == null) return 0;
				int x = 0;
				for (int i = 0; i < wp; i++) x += items[i].Width;
				var r = (tagRECT*)lp; r->left = x; r->top = 0; r->right = x + items[wp].Width; r->bottom = Win32CellHeight + 4;
				return 1;
			}
			case 0x1208: return w.SetProp("imagelist" + wp, l);                     // HDM_SETIMAGELIST
			case 0x1209: return w.Prop("imagelist" + wp);                           // HDM_GETIMAGELIST
			case 0x120A: // HDM_INSERTITEMW
			{
				int at = wp < 0 || wp > items.Count ? items.Count : wp;
				items.Insert(at, new Win32Item());
				W32HdItem(items[at], (byte*)lp, true);
				return at;
			}
			case 0x120B: if (wp < 0 || wp >= items.Count) return 0; W32HdItem(items[wp], (byte*)lp, false); return 1; // HDM_GETITEMW
			case 0x120C: if (wp < 0 || wp >= items.Count) return 0; W32HdItem(items[wp], (byte*)lp, true); return 1;  // HDM_SETITEMW

			// ---- tab control ----
			case 0x1302: return w.Prop("imagelist");                                // TCM_GETIMAGELIST
			case 0x1303: return w.SetProp("imagelist", l);                          // TCM_SETIMAGELIST
			case 0x1304: return items.Count;                                        // TCM_GETITEMCOUNT
			case 0x1308: // TCM_DELETEITEM
				if (wp < 0 || wp >= items.Count) return 0;
				items.RemoveAt(wp);
				if (w.Sel == wp) w.Sel = -1; else if (w.Sel > wp) w.Sel--;
				return 1;
			case 0x1309: items.Clear(); w.Sel = -1; return 1;                       // TCM_DELETEALLITEMS
			case 0x130A: // TCM_GETITEMRECT
			{
				if (wp < 0 || wp >= items.Count || lp == null) return 0;
				int x = 0;
				for (int i = 0; i < wp; i++) x += W32TabWidth(w, i);
				var r = (tagRECT*)lp; r->left = x; r->top = 0; r->right = x + W32TabWidth(w, wp); r->bottom = Win32CellHeight + 6;
				return 1;
			}
			case 0x130B: return w.Sel;                                              // TCM_GETCURSEL
			case 0x130C: // TCM_SETCURSEL
			{
				if (wp < 0 || wp >= items.Count) return -1;
				int old = w.Sel;
				w.Sel = wp; w.SetProp("focus", wp);
				return old;
			}
			case 0x130D: // TCM_HITTEST
			{
				if (lp == null) return -1;
				int px = *(int*)lp, py = *(int*)((byte*)lp + 4), x = 0;
				if (py >= 0 && py < Win32CellHeight + 6)
					for (int i = 0; i < items.Count; i++)
					{
						int tw = W32TabWidth(w, i);
						if (px >= x && px < x + tw) { *(int*)((byte*)lp + 8) = 6; return i; } // TCHT_ONITEM
						x += tw;
					}
				*(int*)((byte*)lp + 8) = 1; // TCHT_NOWHERE
				return -1;
			}
			case 0x132F: return w.Prop("focus", w.Sel);                             // TCM_GETCURFOCUS
			case 0x1330: if (wp >= 0 && wp < items.Count) w.SetProp("focus", wp); return 0; // TCM_SETCURFOCUS
			case 0x1331: return w.SetProp("mintabwidth", l);                        // TCM_SETMINTABWIDTH
			case 0x133C: if (wp < 0 || wp >= items.Count) return 0; W32TcItem(items[wp], (byte*)lp, false); return 1; // TCM_GETITEMW
			case 0x133D: if (wp < 0 || wp >= items.Count) return 0; W32TcItem(items[wp], (byte*)lp, true); return 1;  // TCM_SETITEMW
			case 0x133E: // TCM_INSERTITEMW
			{
				if (wp < 0) return -1;
				int at = Math.Min(wp, items.Count);
				items.Insert(at, new Win32Item());
				W32TcItem(items[at], (byte*)lp, true);
				if (w.Sel >= at) w.Sel++;
				if (w.Sel < 0) w.Sel = 0;
				return at;
			}

			// ---- button (comctl32 v6) ----
			case 0x1604: // BCM_SETTEXTMARGIN
				if (lp == null) return 0;
				w.Props["margin.l"] = ((int*)lp)[0]; w.Props["margin.t"] = ((int*)lp)[1]; w.Props["margin.r"] = ((int*)lp)[2]; w.Props["margin.b"] = ((int*)lp)[3];
				return 1;
			case 0x1605: // BCM_GETTEXTMARGIN
				if (lp == null) return 0;
				((int*)lp)[0] = w.Prop("margin.l", 1); ((int*)lp)[1] = w.Prop("margin.t", 1); ((int*)lp)[2] = w.Prop("margin.r", 1); ((int*)lp)[3] = w.Prop("margin.b", 1);
				return 1;
			case 0x1609: // BCM_SETNOTE
				(w.Strings ??= new Dictionary<int, string>())[0x1609] = W32Str(lp) ?? "";
				return 1;
		}

		// WM_USER range: messages of the common controls whose numbers are shared, told apart by class.
		if (msg >= 0x400u && msg < 0x8000u)
		{
			string cls = w.ClassName.ToLowerInvariant();
			if (cls == "tooltips_class32") { if (W32ToolTip(w, msg, wp, l, lp, out int r)) return r; }
			else if (cls == "msctls_statusbar32") { if (W32StatusBar(w, msg, wp, l, lp, out int r)) return r; }
			else if (cls == "syslink") { if (W32SysLink(w, msg, wp, l, lp, out int r)) return r; }
			else switch (msg)
			{
				case 0x470: w.SetProp("wizbuttons", l); return 0;                    // PSM_SETWIZBUTTONS
				case 0x474: return W32PartChild(w, "SysTabControl32", AFX_IDC_TAB_CONTROL).Handle; // PSM_GETTABCONTROL
			}
		}
		return W32ToObject(w, msg, wParam, lParam);
	}

	private static void W32CheckRadio(Win32Window w)
	{
		var parent = Win32Get(w.Parent);
		if (parent != null)
			foreach (int c in parent.Children.ToArray())
			{
				var cw = Win32Get(c);
				// Every auto radio button among the siblings is cleared. Windows clears only the
				// radio buttons in the same group, bounded by WS_GROUP.
				if (cw != null && cw != w && (cw.Style & 15u) == 9) cw.Checked = false;
			}
		w.Checked = true;
	}

	private static int W32AddString(Win32Window w, string s, bool sorted)
	{
		s ??= "";
		int at = w.Items.Count;
		if (sorted)
		{
			at = 0;
			while (at < w.Items.Count && string.Compare(w.Items[at].Text, s, StringComparison.CurrentCultureIgnoreCase) <= 0) at++;
		}
		w.Items.Insert(at, new Win32Item { Text = s });
		if (w.Sel >= at) w.Sel++;
		return at;
	}

	// CB_/LB_FINDSTRING(EXACT): case-insensitive, searching from the item after `start` and wrapping around.
	private static int W32FindString(Win32Window w, int start, string s, bool exact)
	{
		s ??= "";
		int n = w.Items.Count;
		for (int k = 0; k < n; k++)
		{
			int i = ((start < 0 ? -1 : start) + 1 + k) % n;
			string t = w.Items[i].Text;
			if (exact ? string.Equals(t, s, StringComparison.CurrentCultureIgnoreCase) : t.StartsWith(s, StringComparison.CurrentCultureIgnoreCase)) return i;
		}
		return -1;
	}

	private static string W32LvText(Win32Item it, int sub)
	{
		if (sub <= 0) return it.Text;
		return it.SubItems != null && sub - 1 < it.SubItems.Count ? it.SubItems[sub - 1] : "";
	}

	private static void W32LvSetText(Win32Item it, int sub, string s)
	{
		if (sub <= 0) { it.Text = s; return; }
		it.SubItems ??= new List<string>();
		while (it.SubItems.Count < sub) it.SubItems.Add("");
		it.SubItems[sub - 1] = s;
	}

	private static void W32LvSetState(Win32Window w, int i, uint state, uint mask)
	{
		var it = w.Items[i];
		uint old = it.State, now = (old & ~mask) | (state & mask);
		if (now == old) return;
		if ((now & 1u) != 0) foreach (var other in w.Items) if (other != it) other.State &= ~1u; // one focused item
		if ((now & 2u) != 0 && (w.Style & 4u) != 0) // LVS_SINGLESEL: selecting one deselects the others
			for (int k = 0; k < w.Items.Count; k++)
				if (k != i && (w.Items[k].State & 2u) != 0) W32LvSetState(w, k, 0u, 2u);
		it.State = now;
		if ((now & 2u) != 0 && (old & 2u) == 0) w.Props["selmark"] = i;
		// Only LVN_ITEMCHANGED is sent, after the state is already stored. Windows first sends
		// LVN_ITEMCHANGING, which lets the parent veto the change.
		W32Notify(w, -101, 44, p => // LVN_ITEMCHANGED, NMLISTVIEW
		{
			*(int*)(p + 12) = i; *(uint*)(p + 20) = now; *(uint*)(p + 24) = old; *(uint*)(p + 28) = 8u; *(int*)(p + 40) = it.Data;
		});
	}

	// An item's (sub = -1: whole row) or a subitem's rectangle: rows under a header, columns by the header widths.
	private static void W32LvRect(Win32Window w, int item, int sub, int code, tagRECT* r)
	{
		var cols = W32PartChild(w, "SysHeader32", 0).Items;
		int top = Win32CellHeight + 4 + (item - w.Prop("top")) * Win32CellHeight, x = 0, width = 0;
		for (int c = 0; c < cols.Count; c++) { if (c < Math.Max(sub, 0)) x += cols[c].Width; width += cols[c].Width; }
		int cx = sub < 0 ? (cols.Count == 0 ? w.Width : width) : (sub < cols.Count ? cols[sub].Width : w.Width);
		if (sub == 0 && code == 0) cx = cols.Count == 0 ? w.Width : width; // subitem 0 with LVIR_BOUNDS is the whole row
		if (code == 1) cx = Math.Min(cx, 16);                                   // LVIR_ICON
		else if (code == 2 && w.Prop("imagelist1") != 0) { x += 16; cx -= 16; } // LVIR_LABEL after the small icon
		r->left = x; r->top = top; r->right = x + cx; r->bottom = top + Win32CellHeight;
	}

	// LVITEMW: mask 0, iItem 4, iSubItem 8, state 12, stateMask 16, pszText 20, cchTextMax 24, iImage 28, lParam 32.
	private static int W32LvSetItem(Win32Window w, byte* lv)
	{
		if (lv == null) return 0;
		int i = *(int*)(lv + 4), sub = *(int*)(lv + 8);
		uint mask = *(uint*)lv;
		if (i < 0 || i >= w.Items.Count) return 0;
		var it = w.Items[i];
		// LPSTR_TEXTCALLBACK (-1) is stored as empty text. Windows keeps the callback and asks the
		// parent for the text through LVN_GETDISPINFO.
		if ((mask & 1u) != 0) { int t = *(int*)(lv + 20); W32LvSetText(it, sub, t == -1 ? "" : W32Str((void*)t) ?? ""); } // LVIF_TEXT
		if (sub == 0)
		{
			if ((mask & 2u) != 0) it.Image = *(int*)(lv + 28);   // LVIF_IMAGE
			if ((mask & 4u) != 0) it.Data = *(int*)(lv + 32);    // LVIF_PARAM
			if ((mask & 8u) != 0) W32LvSetState(w, i, *(uint*)(lv + 12), *(uint*)(lv + 16)); // LVIF_STATE
		}
		return 1;
	}

	private static int W32LvGetItem(Win32Window w, byte* lv)
	{
		if (lv == null) return 0;
		int i = *(int*)(lv + 4), sub = *(int*)(lv + 8);
		uint mask = *(uint*)lv;
		if (i < 0 || i >= w.Items.Count) return 0;
		var it = w.Items[i];
		if ((mask & 1u) != 0) W32Copy(W32LvText(it, sub), (void*)*(int*)(lv + 20), *(int*)(lv + 24));
		if ((mask & 2u) != 0) *(int*)(lv + 28) = it.Image;
		if ((mask & 4u) != 0) *(int*)(lv + 32) = it.Data;
		if ((mask & 8u) != 0) *(uint*)(lv + 12) = it.State & *(uint*)(lv + 16);
		return 1;
	}

	// LVCOLUMNW: mask 0, fmt 4, cx 8, pszText 12, cchTextMax 16, iSubItem 20, iImage 24, iOrder 28. op: 0 get, 1 set, 2 insert.
	private static int W32LvColumn(Win32Window w, int col, byte* c, int op)
	{
		var hdr = W32PartChild(w, "SysHeader32", 0).Items;
		if (c == null) return op == 2 ? -1 : 0;
		if (op == 2)
		{
			if (col < 0) return -1;
			col = Math.Min(col, hdr.Count);
			hdr.Insert(col, new Win32Item());
		}
		else if (col < 0 || col >= hdr.Count) return 0;
		var it = hdr[col];
		uint mask = *(uint*)c;
		if (op == 0)
		{
			if ((mask & 1u) != 0) *(int*)(c + 4) = it.Format;
			if ((mask & 2u) != 0) *(int*)(c + 8) = it.Width;
			if ((mask & 4u) != 0) W32Copy(it.Text, (void*)*(int*)(c + 12), *(int*)(c + 16));
			// iSubItem and iOrder are not stored when a column is set; reading them gives the
			// column's current position, unlike Windows.
			if ((mask & 8u) != 0) *(int*)(c + 20) = col;
			if ((mask & 0x10u) != 0) *(int*)(c + 24) = it.Image;
			if ((mask & 0x20u) != 0) *(int*)(c + 28) = col;
			return 1;
		}
		if ((mask & 1u) != 0) it.Format = *(int*)(c + 4);
		if ((mask & 2u) != 0) it.Width = *(int*)(c + 8);
		if ((mask & 4u) != 0) it.Text = W32Str((void*)*(int*)(c + 12)) ?? "";
		if ((mask & 0x10u) != 0) it.Image = *(int*)(c + 24);
		return op == 2 ? col : 1;
	}

	// HDITEMW: mask 0, cxy 4, pszText 8, hbm 12, cchTextMax 16, fmt 20, lParam 24, iImage 28, iOrder 32.
	private static void W32HdItem(Win32Item it, byte* h, bool set)
	{
		if (h == null) return;
		uint mask = *(uint*)h;
		if (set)
		{
			if ((mask & 1u) != 0) it.Width = *(int*)(h + 4);
			if ((mask & 2u) != 0) it.Text = W32Str((void*)*(int*)(h + 8)) ?? "";
			if ((mask & 4u) != 0) it.Format = *(int*)(h + 20);
			if ((mask & 8u) != 0) it.Data = *(int*)(h + 24);
			if ((mask & 0x20u) != 0) it.Image = *(int*)(h + 28);
			if ((mask & 0x10u) != 0) it.State = (uint)*(int*)(h + 12); // the bitmap handle
		}
		else
		{
			if ((mask & 1u) != 0) *(int*)(h + 4) = it.Width;
			if ((mask & 2u) != 0) W32Copy(it.Text, (void*)*(int*)(h + 8), *(int*)(h + 16));
			if ((mask & 4u) != 0) *(int*)(h + 20) = it.Format;
			if ((mask & 8u) != 0) *(int*)(h + 24) = it.Data;
			if ((mask & 0x20u) != 0) *(int*)(h + 28) = it.Image;
			if ((mask & 0x10u) != 0) *(int*)(h + 12) = (int)it.State;
		}
	}

	// TCITEMW: mask 0, dwState 4, dwStateMask 8, pszText 12, cchTextMax 16, iImage 20, lParam 24.
	private static void W32TcItem(Win32Item it, byte* t, bool set)
	{
		if (t == null) return;
		uint mask = *(uint*)t;
		if (set)
		{
			if ((mask & 1u) != 0) it.Text = W32Str((void*)*(int*)(t + 12)) ?? "";
			if ((mask & 2u) != 0) it.Image = *(int*)(t + 20);
			if ((mask & 8u) != 0) it.Data = *(int*)(t + 24);
			if ((mask & 0x10u) != 0) { uint m = *(uint*)(t + 8); it.State = (it.State & ~m) | (*(uint*)(t + 4) & m); }
		}
		else
		{
			if ((mask & 1u) != 0) W32Copy(it.Text, (void*)*(int*)(t + 12), *(int*)(t + 16));
			if ((mask & 2u) != 0) *(int*)(t + 20) = it.Image;
			if ((mask & 8u) != 0) *(int*)(t + 24) = it.Data;
			if ((mask & 0x10u) != 0) *(uint*)(t + 4) = it.State & *(uint*)(t + 8);
		}
	}

	private static int W32TabWidth(Win32Window w, int i) => Math.Max(w.Prop("mintabwidth", 0), w.Items[i].Text.Length * Win32CellWidth + 12);

	private static Win32Item W32TvItem(Win32Window w, int h) => h == 0 ? null : w.Items.Find(x => x.Handle == h);

	private static bool W32TvDelete(Win32Window w, int h)
	{
		var it = W32TvItem(w, h);
		if (it == null) return false;
		foreach (var child in w.Items.FindAll(x => x.ParentItem == h)) W32TvDelete(w, child.Handle);
		w.Items.Remove(it);
		if (w.Sel == h) w.Sel = -1;
		return true;
	}

	// TVM_GETNEXTITEM: items are kept in display order (a parent before its children, siblings in order).
	private static int W32TvNext(Win32Window w, int code, int h)
	{
		var items = w.Items;
		switch (code)
		{
			case 0: return items.Find(x => x.ParentItem == 0)?.Handle ?? 0;                // TVGN_ROOT
			case 1: case 2: // TVGN_NEXT, TVGN_PREVIOUS
			{
				var it = W32TvItem(w, h);
				if (it == null) return 0;
				var sibs = items.FindAll(x => x.ParentItem == it.ParentItem);
				int at = sibs.IndexOf(it) + (code == 1 ? 1 : -1);
				return at >= 0 && at < sibs.Count ? sibs[at].Handle : 0;
			}
			case 3: return W32TvItem(w, h)?.ParentItem ?? 0;                                // TVGN_PARENT
			case 4: { int p = h == -65536 ? 0 : h; return items.Find(x => x.ParentItem == p)?.Handle ?? 0; } // TVGN_CHILD
			case 5: return items.Count > 0 ? items[0].Handle : 0;                            // TVGN_FIRSTVISIBLE
			case 6: case 7: // TVGN_NEXTVISIBLE, TVGN_PREVIOUSVISIBLE (every item counts as visible)
			{
				int at = items.FindIndex(x => x.Handle == h) + (code == 6 ? 1 : -1);
				return at >= 0 && at < items.Count && h != 0 ? items[at].Handle : 0;
			}
			case 8: return w.Prop("drophilite");                                           // TVGN_DROPHILITE
			case 9: return w.Sel < 0 ? 0 : w.Sel;                                           // TVGN_CARET
			case 10: return items.Count > 0 ? items[items.Count - 1].Handle : 0;             // TVGN_LASTVISIBLE
		}
		return 0;
	}

	// TVINSERTSTRUCTW: hParent 0, hInsertAfter 4, TVITEMW at 8.
	private static int W32TvInsert(Win32Window w, byte* ins)
	{
		if (ins == null) return 0;
		int parent = *(int*)ins, after = *(int*)(ins + 4);
		if (parent == -65536) parent = 0;
		if (parent != 0 && W32TvItem(w, parent) == null) return 0;
		var it = new Win32Item { Handle = Win32NewHandle(), ParentItem = parent };
		var items = w.Items;
		// the subtree of `parent` ends after its last descendant
		int W32End(int h)
		{
			int end = h == 0 ? -1 : items.FindIndex(x => x.Handle == h);
			foreach (var c in items.FindAll(x => x.ParentItem == h)) end = Math.Max(end, W32End(c.Handle));
			return end;
		}
		var sibs = items.FindAll(x => x.ParentItem == parent);
		int at;
		string text = (*(int*)(ins + 8) & 1) != 0 ? W32Str((void*)*(int*)(ins + 24)) ?? "" : ""; // TVIF_TEXT
		if (after == unchecked((int)0xFFFF0001) || sibs.Count == 0) // TVI_FIRST (or no siblings yet)
			at = sibs.Count == 0 ? W32End(parent) + 1 : items.IndexOf(sibs[0]);
		else if (after == unchecked((int)0xFFFF0003)) // TVI_SORT
		{
			var next = sibs.Find(x => string.Compare(x.Text, text, StringComparison.CurrentCultureIgnoreCase) > 0);
			at = next != null ? items.IndexOf(next) : W32End(sibs[sibs.Count - 1].Handle) + 1;
		}
		else
		{
			var prev = after == unchecked((int)0xFFFF0002) ? null : sibs.Find(x => x.Handle == after); // TVI_LAST
			at = W32End((prev ?? sibs[sibs.Count - 1]).Handle) + 1;
		}
		items.Insert(at, it);
		*(int*)(ins + 12) = it.Handle; // hItem for the item part, as TVIF_HANDLE
		W32TvGetSet(w, ins + 8, true);
		return it.Handle;
	}

	// TVITEMW: mask 0, hItem 4, state 8, stateMask 12, pszText 16, cchTextMax 20, iImage 24, iSelectedImage 28, cChildren 32, lParam 36.
	private static int W32TvGetSet(Win32Window w, byte* tv, bool set)
	{
		if (tv == null) return 0;
		var it = W32TvItem(w, *(int*)(tv + 4));
		if (it == null) return 0;
		uint mask = *(uint*)tv;
		if (set)
		{
			// As with list views, LPSTR_TEXTCALLBACK becomes empty text, and no TVN_GETDISPINFO is
			// ever sent.
			if ((mask & 1u) != 0) { int t = *(int*)(tv + 16); it.Text = t == -1 ? "" : W32Str((void*)t) ?? ""; }
			if ((mask & 2u) != 0) it.Image = *(int*)(tv + 24);
			if ((mask & 4u) != 0) it.Data = *(int*)(tv + 36);
			if ((mask & 8u) != 0) { uint m = *(uint*)(tv + 12); it.State = (it.State & ~m) | (*(uint*)(tv + 8) & m); }
			if ((mask & 0x20u) != 0) it.Format = *(int*)(tv + 28); // selected image
		}
		else
		{
			if ((mask & 1u) != 0) W32Copy(it.Text, (void*)*(int*)(tv + 16), *(int*)(tv + 20));
			if ((mask & 2u) != 0) *(int*)(tv + 24) = it.Image;
			if ((mask & 4u) != 0) *(int*)(tv + 36) = it.Data;
			if ((mask & 8u) != 0) *(uint*)(tv + 8) = it.State & *(uint*)(tv + 12);
			if ((mask & 0x20u) != 0) *(int*)(tv + 28) = it.Format;
			// cChildren is computed from the actual child items, and a value set through
			// TVIF_CHILDREN is dropped. Windows stores the set value, including
			// I_CHILDRENCALLBACK.
			if ((mask & 0x40u) != 0) *(int*)(tv + 32) = w.Items.Exists(x => x.ParentItem == it.Handle) ? 1 : 0;
		}
		return 1;
	}

	// TTM_*: tools are items (Data = uId, Text = tip text).
	private static bool W32ToolTip(Win32Window w, uint msg, int wp, int l, void* lp, out int r)
	{
		r = 0;
		switch (msg)
		{
			case 0x401: w.SetProp("active", wp != 0 ? 1 : 0); return true;      // TTM_ACTIVATE
			case 0x403: // TTM_SETDELAYTIME: wParam TTDT_*, lParam low word the time (-1: default)
				if (wp == 0) { w.Props.Remove("delay1"); w.Props.Remove("delay2"); w.Props.Remove("delay3"); }
				else w.SetProp("delay" + wp, (short)(l & 0xFFFF));
				return true;
			case 0x407: if (lp != null) w.SetProp("relayed", *(int*)((byte*)lp + 4)); return true; // TTM_RELAYEVENT: keeps the message relayed
			case 0x40D: r = w.Items.Count; return true;                           // TTM_GETTOOLCOUNT
			case 0x415: r = w.Prop("delay" + wp, wp == 2 ? 5000 : wp == 1 ? 100 : 500); if (r < 0) r = wp == 2 ? 5000 : 500; return true; // TTM_GETDELAYTIME
			case 0x418: r = w.SetProp("maxtipwidth", l); return true;           // TTM_SETMAXTIPWIDTH
			case 0x432: case 0x439: // TTM_ADDTOOLW, TTM_UPDATETIPTEXTW. TOOLINFOW: cbSize, uFlags, hwnd 8, uId 12, rect 16, hinst 32, lpszText 36
			{
				if (lp == null) return true;
				byte* ti = (byte*)lp;
				int uId = *(int*)(ti + 12), txt = *(int*)(ti + 36);
				var it = w.Items.Find(x => x.Data == uId && x.Handle == *(int*)(ti + 8));
				if (it == null) { if (msg == 0x439) return true; it = new Win32Item { Data = uId, Handle = *(int*)(ti + 8) }; w.Items.Add(it); }
				// A resource-id text (below 0x10000) or LPSTR_TEXTCALLBACK becomes an empty tip.
				// Windows loads the string from hinst or asks the owner with TTN_GETDISPINFO.
				it.Text = txt == 0 || txt == -1 || (uint)txt < 0x10000u ? "" : W32Str((void*)txt) ?? "";
				r = 1;
				return true;
			}
			case 0x433: // TTM_DELTOOLW
			{
				if (lp == null) return true;
				byte* ti = (byte*)lp;
				w.Items.RemoveAll(x => x.Data == *(int*)(ti + 12) && x.Handle == *(int*)(ti + 8));
				return true;
			}
		}
		return false;
	}

	private static bool W32StatusBar(Win32Window w, uint msg, int wp, int l, void* lp, out int r)
	{
		r = 0;
		var texts = w.Strings ??= new Dictionary<int, string>();
		switch (msg)
		{
			case 0x404: // SB_SETPARTS
				w.SetProp("parts", wp);
				for (int i = 0; i < wp && lp != null; i++) w.Props["part" + i] = ((int*)lp)[i];
				r = 1; return true;
			case 0x406: r = w.Prop("parts", 1); return true;                     // SB_GETPARTS
			case 0x40B: texts[wp & 0xFF] = W32Str(lp) ?? ""; r = 1; return true; // SB_SETTEXTW
			case 0x40C: case 0x40D: // SB_GETTEXTLENGTHW, SB_GETTEXTW
			{
				texts.TryGetValue(wp & 0xFF, out string s);
				s ??= "";
				if (msg == 0x40D) W32Copy(s, lp, s.Length + 1);
				// The drawing-type bits of SB_SETTEXTW are dropped (wParam & 0xFF keeps only the
				// part), so the high word of this result is always 0. Windows returns the type
				// given when the text was set.
				r = s.Length; return true;
			}
			case 0x40F: w.SetProp("icon" + wp, l); r = 1; return true;         // SB_SETICON
			case 0x414: r = w.Prop("icon" + wp); return true;                   // SB_GETICON
		}
		return false;
	}

	// LM_*: links are items. LITEM: mask 0, iLink 4, state 8, stateMask 12, szID 16 (48 chars), szUrl 112 (2083 chars).
	private static bool W32SysLink(Win32Window w, uint msg, int wp, int l, void* lp, out int r)
	{
		r = 0;
		if ((msg != 0x702 && msg != 0x703) || lp == null) return false;
		byte* li = (byte*)lp;
		int i = *(int*)(li + 4);
		if (i < 0) return true;
		while (w.Items.Count <= i) w.Items.Add(new Win32Item());
		var it = w.Items[i];
		uint mask = *(uint*)li;
		if (msg == 0x702) // LM_SETITEM
		{
			if ((mask & 2u) != 0) { uint m = *(uint*)(li + 12); it.State = (it.State & ~m) | (*(uint*)(li + 8) & m); }
			if ((mask & 4u) != 0) it.Text = new string((char*)(li + 16));
			if ((mask & 8u) != 0) (w.Strings ??= new Dictionary<int, string>())[i] = new string((char*)(li + 112));
		}
		else // LM_GETITEM
		{
			if ((mask & 2u) != 0) *(uint*)(li + 8) = it.State & *(uint*)(li + 12);
			if ((mask & 4u) != 0) W32Copy(it.Text, li + 16, 48);
			if ((mask & 8u) != 0) W32Copy(w.Strings != null && w.Strings.TryGetValue(i, out var u) ? u : "", li + 112, 2083);
		}
		r = 1;
		return true;
	}

	// ---- windows ----
	internal static HWND__* GetDlgItem(W32Arg hDlg, int nIDDlgItem)
	{
		var w = Win32Get(hDlg.I);
		if (w == null) return null;
		// For an id with no child, a new blank child window is created and returned. Windows
		// returns NULL, so here CheckDlgButton and IsDlgButtonChecked never fail on a live dialog.
		var c = W32Child(w, nIDDlgItem) ?? Win32Get(Win32CreateWindow(w.Handle, nIDDlgItem, "", "", 0x50010000u));
		return (HWND__*)c.Handle;
	}

	internal static HWND__* GetParent(W32Arg hWnd) => (HWND__*)(Win32Get(hWnd.I)?.Parent ?? 0);

	internal static HWND__* GetWindow(W32Arg hWnd, uint uCmd)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return null;
		List<int> sibs = null;
		if (uCmd <= 3u)
		{
			var p = Win32Get(w.Parent);
			if (p != null) sibs = p.Children;
			else { sibs = new List<int>(); lock (w32Windows) foreach (var kv in w32Windows) if (kv.Value.Parent == 0) sibs.Add(kv.Key); }
		}
		switch (uCmd)
		{
			case 0: return (HWND__*)(sibs.Count > 0 ? sibs[0] : 0);                             // GW_HWNDFIRST
			case 1: return (HWND__*)(sibs.Count > 0 ? sibs[sibs.Count - 1] : 0);               // GW_HWNDLAST
			case 2: { int at = sibs.IndexOf(w.Handle) + 1; return (HWND__*)(at > 0 && at < sibs.Count ? sibs[at] : 0); } // GW_HWNDNEXT
			case 3: { int at = sibs.IndexOf(w.Handle) - 1; return (HWND__*)(at >= 0 ? sibs[at] : 0); } // GW_HWNDPREV
			case 4: return (HWND__*)w.Prop("owner");                                             // GW_OWNER
			case 5: return (HWND__*)(w.Children.Count > 0 ? w.Children[0] : 0);                  // GW_CHILD
		}
		return null;
	}

	internal static int GetWindowLongW(W32Arg hWnd, int nIndex)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		switch (nIndex)
		{
			case -16: return (int)(w.Style | (w.Visible ? 0x10000000u : 0u) | (w.Enabled ? 0u : 0x08000000u)); // GWL_STYLE
			case -20: return (int)w.ExStyle;  // GWL_EXSTYLE
			case -12: return w.Id;            // GWL_ID
			case -8: return w.Parent;         // GWL_HWNDPARENT
			default: return w.Prop("long" + nIndex);
		}
	}

	internal static int IsWindow(W32Arg hWnd) => Win32Get(hWnd.I) != null ? 1 : 0;

	internal static int IsWindowVisible(W32Arg hWnd)
	{
		for (var w = Win32Get(hWnd.I); w != null; w = Win32Get(w.Parent))
			if (!w.Visible) return 0;
		return Win32Get(hWnd.I) != null ? 1 : 0;
	}

	internal static int ShowWindow(W32Arg hWnd, int nCmdShow)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		bool was = w.Visible;
		// Any nonzero command shows the window, and no WM_SHOWWINDOW is sent. Windows sends it
		// when visibility changes.
		w.Visible = nCmdShow != 0; // SW_HIDE
		return was ? 1 : 0;
	}

	internal static int EnableWindow(W32Arg hWnd, int bEnable)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		bool wasDisabled = !w.Enabled;
		// No WM_ENABLE is sent. Windows sends it when the enabled state changes.
		w.Enabled = bEnable != 0;
		if (!w.Enabled && Win32FocusHwnd == w.Handle) Win32FocusHwnd = 0;
		return wasDisabled ? 1 : 0;
	}

	internal static int SetWindowTextW(W32Arg hWnd, char* lpString)
	{
		if (Win32Get(hWnd.I) == null) return 0;
		return W32Send(hWnd.I, 0x000Cu, 0, (long)lpString); // WM_SETTEXT
	}

	internal static int CheckDlgButton(W32Arg hDlg, int nIDButton, uint uCheck)
	{
		var c = GetDlgItem(hDlg, nIDButton);
		if (c == null) return 0;
		W32Send((int)(nint)c, 0xF1u, uCheck, 0); // BM_SETCHECK
		return 1;
	}

	internal static uint IsDlgButtonChecked(W32Arg hDlg, int nIDButton)
	{
		var c = GetDlgItem(hDlg, nIDButton);
		return c == null ? 0u : (uint)W32Send((int)(nint)c, 0xF0u, 0, 0); // BM_GETCHECK
	}

	internal static int EndDialog(W32Arg hDlg, int nResult)
	{
		var w = Win32Get(hDlg.I);
		if (w == null) return 0;
		w.ModalEnded = true;
		w.ModalResult = nResult;
		return 1;
	}

	internal static HWND__* GetFocus() => (HWND__*)Win32FocusHwnd;

	internal static HWND__* SetFocus(W32Arg hWnd)
	{
		int old = Win32FocusHwnd;
		// Only the focus handle changes. Windows sends WM_KILLFOCUS and WM_SETFOCUS, and edits
		// report EN_KILLFOCUS and EN_SETFOCUS.
		if (hWnd.I == 0 || Win32Get(hWnd.I) != null) Win32FocusHwnd = hWnd.I;
		return (HWND__*)old;
	}

	internal static int DestroyWindow(W32Arg hWnd)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		W32ToObject(w, 0x0002u, 0, 0); // WM_DESTROY
		foreach (int c in w.Children.ToArray()) DestroyWindow(c);
		W32ToObject(w, 0x0082u, 0, 0); // WM_NCDESTROY
		Win32DestroyWindow(hWnd.I);
		return 1;
	}

	internal static HWND__* SetCapture(W32Arg hWnd)
	{
		int old = Win32CaptureHwnd;
		Win32CaptureHwnd = hWnd.I;
		return (HWND__*)old;
	}

	internal static int ReleaseCapture()
	{
		Win32CaptureHwnd = 0;
		return 1;
	}

	internal static int SetForegroundWindow(W32Arg hWnd)
	{
		if (Win32Get(hWnd.I) == null) return 0;
		Win32ForegroundHwnd = hWnd.I;
		return 1;
	}

	internal static int BringWindowToTop(W32Arg hWnd)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		var p = Win32Get(w.Parent);
		if (p != null) { p.Children.Remove(w.Handle); p.Children.Insert(0, w.Handle); }
		else Win32ForegroundHwnd = w.Handle;
		return 1;
	}

	internal static HWND__* FindWindowW(W32Arg lpClassName, W32Arg lpWindowName)
	{
		// A class given as an atom (below 0x10000) matches any class here. Windows matches only
		// the class that the atom names.
		string cls = lpClassName.V == 0 || (ulong)lpClassName.V < 0x10000 ? null : W32Str(lpClassName.P);
		string name = lpWindowName.V == 0 ? null : W32Str(lpWindowName.P);
		lock (w32Windows)
			foreach (var kv in w32Windows)
			{
				var w = kv.Value;
				if (w.Parent != 0) continue;
				if (cls != null && !string.Equals(cls, w.ClassName, StringComparison.OrdinalIgnoreCase)) continue;
				if (name != null && name != w.Text) continue;
				return (HWND__*)w.Handle;
			}
		return null;
	}

	internal static short GetAsyncKeyState(int vKey) => (short)(Win32KeysDown.Contains(vKey) ? unchecked((short)0x8000) : 0);

	internal static int MessageBoxW(W32Arg hWnd, char* lpText, char* lpCaption, uint uType)
	{
		// The buttons of each MB_ type, and MB_DEFBUTTONn picks the default one.
		int[][] buttons = { new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 }, new[] { 2, 10, 11 } };
		// Nothing is shown and the default button is returned at once. For example, 0x104
		// (MB_YESNO | MB_DEFBUTTON2) gives set {6, 7}, index 1, so IDNO (7). Types above 6 fall
		// back to the last set.
		var set = buttons[Math.Min((int)(uType & 15u), buttons.Length - 1)];
		return set[Math.Min((int)((uType >> 8) & 15u), set.Length - 1)];
	}

	// The help viewer host: records the request; answers with the (single) help window's handle.
	internal static HWND__* HtmlHelpW(W32Arg hwndCaller, char* pszFile, uint uCommand, W32Arg dwData)
	{
		string file = W32Str(pszFile) ?? "";
		Win32HelpData = dwData.U;
		switch (uCommand)
		{
			case 0x0F: Win32HelpTopic = file + "#" + dwData.U; break;                            // HH_HELP_CONTEXT
			case 0x00: case 0x01: case 0x02: case 0x03:                                          // HH_DISPLAY_TOPIC/TOC/INDEX/SEARCH
				Win32HelpTopic = dwData.V == 0 || uCommand != 0 ? file : file + "::" + W32Str(dwData.P); break;
			case 0x12: Win32HelpTopic = null; return (HWND__*)0;                                 // HH_CLOSE_ALL
			default: Win32HelpTopic = file; break;
		}
		lock (w32Windows)
			foreach (var kv in w32Windows)
				if (kv.Value.ClassName == "HH Parent") { kv.Value.Text = Win32HelpTopic; return (HWND__*)kv.Key; }
		return (HWND__*)Win32CreateWindow(0, 0, "HH Parent", Win32HelpTopic, 0x10000000u);
	}

	// ---- geometry ----
	private static void W32Origin(Win32Window w, out int x, out int y)
	{
		x = 0; y = 0;
		for (; w != null; w = Win32Get(w.Parent)) { x += w.X; y += w.Y; }
	}

	internal static int GetClientRect(W32Arg hWnd, tagRECT* lpRect)
	{
		var w = Win32Get(hWnd.I);
		if (w == null || lpRect == null) return 0;
		// The client area is the whole window here. Windows leaves out the non-client area, so its
		// client rectangle is smaller than the window rectangle for windows with borders or a
		// caption.
		lpRect->left = 0; lpRect->top = 0; lpRect->right = w.Width; lpRect->bottom = w.Height;
		return 1;
	}

	internal static int GetWindowRect(W32Arg hWnd, tagRECT* lpRect)
	{
		var w = Win32Get(hWnd.I);
		if (w == null || lpRect == null) return 0;
		W32Origin(w, out int x, out int y);
		lpRect->left = x; lpRect->top = y; lpRect->right = x + w.Width; lpRect->bottom = y + w.Height;
		return 1;
	}

	internal static int ClientToScreen(W32Arg hWnd, tagPOINT* lpPoint)
	{
		var w = Win32Get(hWnd.I);
		if (w == null || lpPoint == null) return 0;
		W32Origin(w, out int x, out int y);
		lpPoint->x += x; lpPoint->y += y;
		return 1;
	}

	internal static int ScreenToClient(W32Arg hWnd, tagPOINT* lpPoint)
	{
		var w = Win32Get(hWnd.I);
		if (w == null || lpPoint == null) return 0;
		W32Origin(w, out int x, out int y);
		lpPoint->x -= x; lpPoint->y -= y;
		return 1;
	}

	internal static HWND__* WindowFromPoint(tagPOINT point)
	{
		int found = 0;
		void Search(List<int> list)
		{
			foreach (int h in list.ToArray())
			{
				var w = Win32Get(h);
				if (w == null || !w.Visible) continue;
				W32Origin(w, out int x, out int y);
				if (point.x >= x && point.x < x + w.Width && point.y >= y && point.y < y + w.Height)
				{
					found = h;
					Search(w.Children);
					return;
				}
			}
		}
		var tops = new List<int>();
		if (Win32ForegroundHwnd != 0) tops.Add(Win32ForegroundHwnd);
		lock (w32Windows) foreach (var kv in w32Windows) if (kv.Value.Parent == 0 && kv.Key != Win32ForegroundHwnd) tops.Add(kv.Key);
		Search(tops);
		return (HWND__*)found;
	}

	// ---- painting: nothing is drawn; the invalid state is kept ----
	internal static int InvalidateRect(W32Arg hWnd, tagRECT* lpRect, int bErase)
	{
		var w = Win32Get(hWnd.I);
		// A null handle returns 1 and changes nothing. Windows invalidates and redraws all
		// windows.
		if (w == null) return hWnd.I == 0 ? 1 : 0;
		if (lpRect != null && w.Invalid)
		{
			w.Props["upd.l"] = Math.Min(w.Prop("upd.l"), lpRect->left); w.Props["upd.t"] = Math.Min(w.Prop("upd.t"), lpRect->top);
			w.Props["upd.r"] = Math.Max(w.Prop("upd.r"), lpRect->right); w.Props["upd.b"] = Math.Max(w.Prop("upd.b"), lpRect->bottom);
		}
		else
		{
			w.Props["upd.l"] = lpRect != null ? lpRect->left : 0; w.Props["upd.t"] = lpRect != null ? lpRect->top : 0;
			w.Props["upd.r"] = lpRect != null ? lpRect->right : w.Width; w.Props["upd.b"] = lpRect != null ? lpRect->bottom : w.Height;
		}
		// Only the flag and the bounding rectangle are kept. No WM_PAINT is ever generated, since
		// Win32PeekMessage yields only posted messages and timers.
		w.Invalid = true;
		return 1;
	}

	internal static int GetUpdateRect(W32Arg hWnd, tagRECT* lpRect, int bErase)
	{
		var w = Win32Get(hWnd.I);
		bool any = w != null && w.Invalid;
		if (lpRect != null)
		{
			lpRect->left = any ? w.Prop("upd.l") : 0; lpRect->top = any ? w.Prop("upd.t") : 0;
			lpRect->right = any ? w.Prop("upd.r") : 0; lpRect->bottom = any ? w.Prop("upd.b") : 0;
		}
		return any ? 1 : 0;
	}

	// Headless: an update paints nothing, it only validates the window.
	internal static int UpdateWindow(W32Arg hWnd)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		w.Invalid = false;
		return 1;
	}

	internal static int RedrawWindow(W32Arg hWnd, tagRECT* lprcUpdate, W32Arg hrgnUpdate, uint flags)
	{
		var w = Win32Get(hWnd.I);
		if (w == null) return 0;
		if ((flags & 1u) != 0) InvalidateRect(hWnd, lprcUpdate, (flags & 4u) != 0 ? 1 : 0); // RDW_INVALIDATE (RDW_ERASE)
		if ((flags & 8u) != 0) w.Invalid = false;                                           // RDW_VALIDATE
		if ((flags & 0x100u) != 0) w.Invalid = false;                                       // RDW_UPDATENOW
		if ((flags & 0x80u) != 0) foreach (int c in w.Children.ToArray()) RedrawWindow(c, null, 0, flags); // RDW_ALLCHILDREN
		return 1;
	}

	internal static int GetComboBoxInfo(W32Arg hwndCombo, tagCOMBOBOXINFO* pcbi)
	{
		var w = Win32Get(hwndCombo.I);
		if (w == null || pcbi == null) return 0;
		byte* p = (byte*)pcbi;
		int h = Math.Min(w.Height, Win32CellHeight + 6);
		*(int*)(p + 4) = 3; *(int*)(p + 8) = 3; *(int*)(p + 12) = w.Width - 20; *(int*)(p + 16) = h - 3;   // rcItem
		*(int*)(p + 20) = w.Width - 20; *(int*)(p + 24) = 1; *(int*)(p + 28) = w.Width - 1; *(int*)(p + 32) = h - 1; // rcButton
		*(int*)(p + 36) = w.Prop("dropped") != 0 ? 8 : 0;                                                          // stateButton
		*(int*)(p + 40) = w.Handle;
		uint type = w.Style & 3u; // CBS_SIMPLE 1, CBS_DROPDOWN 2, CBS_DROPDOWNLIST 3
		*(int*)(p + 44) = type == 3 ? w.Handle : W32PartChild(w, "Edit", 1001).Handle;
		*(int*)(p + 48) = W32PartChild(w, "ComboLBox", 1000).Handle;
		return 1;
	}

	// ---- cursors, icons, bitmaps, images: blank placeholders, one per resource ----
	private static readonly Dictionary<string, int> w32Resources = new Dictionary<string, int>();

	private static int W32Resource(string kind, W32Arg hInst, W32Arg name, int cx, int cy)
	{
		string key = kind + ":" + hInst.V + ":" + ((ulong)name.V < 0x10000 ? "#" + name.V : W32Str(name.P));
		lock (w32Resources)
		{
			if (!w32Resources.TryGetValue(key, out int h))
				w32Resources[key] = h = kind == "bitmap" ? W32GdiNew(3, cx, cy, 32) : Win32NewHandle();
			return h;
		}
	}

	internal static HICON__* LoadCursorW(W32Arg hInstance, W32Arg lpCursorName) => (HICON__*)W32Resource("cursor", hInstance, lpCursorName, 32, 32);

	internal static HICON__* LoadIconW(W32Arg hInstance, W32Arg lpIconName) => (HICON__*)W32Resource("icon", hInstance, lpIconName, 32, 32);

	internal static HBITMAP__* LoadBitmapW(W32Arg hInstance, W32Arg lpBitmapName) => (HBITMAP__*)W32Resource("bitmap", hInstance, lpBitmapName, 16, 16);

	// LoadImageW: type IMAGE_BITMAP 0, IMAGE_ICON 1, IMAGE_CURSOR 2; LR_SHARED (0x8000) gives the shared one.
	internal static void* LoadImageW(W32Arg hInst, W32Arg name, uint type, int cx, int cy, uint fuLoad)
	{
		string kind = type == 0 ? "bitmap" : type == 1 ? "icon" : "cursor";
		if ((fuLoad & 0x8000u) != 0 || type != 0) return (void*)W32Resource(kind, hInst, name, cx == 0 ? 16 : cx, cy == 0 ? 16 : cy);
		return (void*)W32GdiNew(3, cx == 0 ? 16 : cx, cy == 0 ? 16 : cy, 32);
	}

	internal static HICON__* SetCursor(W32Arg hCursor)
	{
		int old = Win32Cursor;
		Win32Cursor = hCursor.I;
		return (HICON__*)old;
	}

	// ---- menus ----
	private static Win32Menu W32Menu(W32Arg h)
	{
		lock (w32Menus) return w32Menus.TryGetValue(h.I, out var m) ? m : null;
	}

	private static int W32NewMenu()
	{
		var m = new Win32Menu { Handle = Win32NewHandle() };
		lock (w32Menus) w32Menus[m.Handle] = m;
		return m.Handle;
	}

	internal static HMENU__* CreatePopupMenu() => (HMENU__*)W32NewMenu();

	// The menu resources are not in the code: a loaded menu is a blank placeholder (no items).
	internal static HMENU__* LoadMenuW(W32Arg hInstance, W32Arg lpMenuName) => (HMENU__*)W32NewMenu();

	internal static int IsMenu(W32Arg hMenu) => W32Menu(hMenu) != null ? 1 : 0;

	// The item an (id or position, MF_BYPOSITION flag) names; by command the search goes into the popups.
	private static bool W32FindItem(Win32Menu m, uint item, uint flags, out Win32Menu owner, out int index)
	{
		owner = null; index = -1;
		if (m == null) return false;
		if ((flags & 0x400u) != 0)
		{
			if (item >= (uint)m.Items.Count) return false;
			owner = m; index = (int)item;
			return true;
		}
		for (int i = 0; i < m.Items.Count; i++)
		{
			var it = m.Items[i];
			if (it.SubMenu != 0 && W32FindItem(W32Menu(it.SubMenu), item, flags, out owner, out index)) return true;
			if (it.SubMenu == 0 && it.Id == item) { owner = m; index = i; return true; }
		}
		return false;
	}

	private static Win32MenuItem W32MenuItemFrom(uint flags, W32Arg idNew, W32Arg text)
	{
		var it = new Win32MenuItem { Flags = flags & ~0x400u };
		if ((flags & 0x10u) != 0) it.SubMenu = idNew.I; else it.Id = idNew.U;
		if ((flags & 0x904u) == 0) it.Text = text.V == 0 ? "" : W32Str(text.P) ?? ""; // not MF_SEPARATOR / MF_BITMAP / MF_OWNERDRAW
		return it;
	}

	internal static int AppendMenuW(W32Arg hMenu, uint uFlags, W32Arg uIDNewItem, W32Arg lpNewItem)
	{
		var m = W32Menu(hMenu);
		if (m == null) return 0;
		m.Items.Add(W32MenuItemFrom(uFlags, uIDNewItem, lpNewItem));
		return 1;
	}

	internal static int InsertMenuW(W32Arg hMenu, uint uPosition, uint uFlags, W32Arg uIDNewItem, W32Arg lpNewItem)
	{
		var m = W32Menu(hMenu);
		if (m == null) return 0;
		var it = W32MenuItemFrom(uFlags, uIDNewItem, lpNewItem);
		if ((uFlags & 0x400u) != 0)
		{
			m.Items.Insert(uPosition >= (uint)m.Items.Count ? m.Items.Count : (int)uPosition, it);
			return 1;
		}
		if (!W32FindItem(m, uPosition, 0, out var owner, out int at)) { m.Items.Add(it); return 1; }
		owner.Items.Insert(at, it);
		return 1;
	}

	internal static int ModifyMenuW(W32Arg hMnu, uint uPosition, uint uFlags, W32Arg uIDNewItem, W32Arg lpNewItem)
	{
		if (!W32FindItem(W32Menu(hMnu), uPosition, uFlags, out var owner, out int at)) return 0;
		var old = owner.Items[at];
		var it = W32MenuItemFrom(uFlags, uIDNewItem, lpNewItem);
		if ((uFlags & 0x10u) == 0 && old.SubMenu != 0) W32DestroyMenu(old.SubMenu);
		owner.Items[at] = it;
		return 1;
	}

	private static void W32DestroyMenu(int h)
	{
		var m = W32Menu(h);
		if (m == null) return;
		foreach (var it in m.Items) if (it.SubMenu != 0) W32DestroyMenu(it.SubMenu);
		lock (w32Menus) w32Menus.Remove(h);
	}

	internal static int DeleteMenu(W32Arg hMenu, uint uPosition, uint uFlags)
	{
		if (!W32FindItem(W32Menu(hMenu), uPosition, uFlags, out var owner, out int at)) return 0;
		int sub = owner.Items[at].SubMenu;
		owner.Items.RemoveAt(at);
		if (sub != 0) W32DestroyMenu(sub);
		return 1;
	}

	internal static int RemoveMenu(W32Arg hMenu, uint uPosition, uint uFlags)
	{
		if (!W32FindItem(W32Menu(hMenu), uPosition, uFlags, out var owner, out int at)) return 0;
		owner.Items.RemoveAt(at);
		return 1;
	}

	internal static int GetMenuItemCount(W32Arg hMenu) => W32Menu(hMenu)?.Items.Count ?? -1;

	internal static HMENU__* GetSubMenu(W32Arg hMenu, int nPos)
	{
		var m = W32Menu(hMenu);
		if (m == null || nPos < 0 || nPos >= m.Items.Count) return null;
		return (HMENU__*)m.Items[nPos].SubMenu;
	}

	internal static uint GetMenuState(W32Arg hMenu, uint uId, uint uFlags)
	{
		if (!W32FindItem(W32Menu(hMenu), uId, uFlags, out var owner, out int at)) return uint.MaxValue;
		var it = owner.Items[at];
		if (it.SubMenu != 0) return (uint)((W32Menu(it.SubMenu)?.Items.Count ?? 0) << 8) | (it.Flags & 0xFFu) | 0x10u;
		return it.Flags & ~0x10u;
	}

	internal static uint CheckMenuItem(W32Arg hMenu, uint uIDCheckItem, uint uCheck)
	{
		if (!W32FindItem(W32Menu(hMenu), uIDCheckItem, uCheck, out var owner, out int at)) return uint.MaxValue;
		var it = owner.Items[at];
		uint old = it.Flags & 8u;
		it.Flags = (it.Flags & ~8u) | (uCheck & 8u);
		return old;
	}

	internal static int CheckMenuRadioItem(W32Arg hmenu, uint first, uint last, uint check, uint flags)
	{
		var m = W32Menu(hmenu);
		if (m == null) return 0;
		if ((flags & 0x400u) != 0)
		{
			if (first > last || last >= (uint)m.Items.Count) return 0;
			for (uint i = first; i <= last; i++)
			{
				var it = m.Items[(int)i];
				if (i == check) it.Flags |= 0x208u; else it.Flags &= ~8u;
			}
			return 1;
		}
		if (!W32FindItem(m, check, 0, out var owner, out _)) return 0;
		bool done = false;
		foreach (var it in owner.Items)
		{
			if (it.SubMenu != 0 || it.Id < first || it.Id > last) continue;
			if (it.Id == check) { it.Flags |= 0x208u; done = true; } else it.Flags &= ~8u; // MFT_RADIOCHECK | MF_CHECKED
		}
		return done ? 1 : 0;
	}

	internal static int EnableMenuItem(W32Arg hMenu, uint uIDEnableItem, uint uEnable)
	{
		if (!W32FindItem(W32Menu(hMenu), uIDEnableItem, uEnable, out var owner, out int at)) return -1;
		var it = owner.Items[at];
		uint old = it.Flags & 3u;
		it.Flags = (it.Flags & ~3u) | (uEnable & 3u); // MF_GRAYED 1, MF_DISABLED 2
		return (int)old;
	}

	/// <summary>
	/// The bitmaps are ignored; this only checks that the item exists.
	/// </summary>
	internal static int SetMenuItemBitmaps(W32Arg hMenu, uint uPosition, uint uFlags, HBITMAP__* hBitmapUnchecked, HBITMAP__* hBitmapChecked)
		=> W32FindItem(W32Menu(hMenu), uPosition, uFlags, out _, out _) ? 1 : 0;

	internal static int DrawMenuBar(W32Arg hWnd) => Win32Get(hWnd.I) != null ? 1 : 0;

	// A popup menu (TrackPopupMenu). Headless, nobody picks an item: it gives the command that a host chose
	// beforehand (Win32MenuChoice, used once) if the menu holds it enabled, else 0 (the menu was dismissed).
	// With TPM_RETURNCMD the command is returned; otherwise it is posted to the owner as WM_COMMAND.
	internal static uint Win32MenuChoice;

	internal static int TrackPopupMenu(W32Arg hMenu, uint uFlags, int x, int y, int nReserved, W32Arg hWnd, tagRECT* prcRect)
	{
		var m = W32Menu(hMenu);
		if (m == null) return 0;
		uint cmd = Win32MenuChoice;
		Win32MenuChoice = 0;
		if (cmd != 0 && (!W32FindItem(m, cmd, 0u, out var owner, out int at) || (owner.Items[at].Flags & 3u) != 0)) cmd = 0;
		if ((uFlags & 0x100u) != 0) return (int)cmd; // TPM_RETURNCMD
		if (cmd != 0 && (uFlags & 0x80u) == 0) PostMessageW(hWnd, 0x111u, cmd, 0); // WM_COMMAND, unless TPM_NONOTIFY
		return 1;
	}
}
