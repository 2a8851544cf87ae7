// A Control Panel stand-in: it loads the applet, sends it the CPL messages in the Control Panel's order and
// prints what came back. After CPL_DBLCLK it prints the window tree of the sheet, then delivers the user's
// actions given as arguments, as Windows would, printing the tree after each:
//   tab:N          choose page N by its tab (PSM_SETCURSEL)
//   click:ID       click control ID of the active page or the sheet (WM_COMMAND, BN_CLICKED)
//   type:ID=TEXT   type into control ID (WM_SETTEXT, then WM_COMMAND, EN_CHANGE)
//   key:NAME       press a key, e.g. ctrl+tab, ctrl+shift+tab, ctrl+pgdn, right (WM_KEYDOWN to the focus window)
//   close          close the sheet (the sheet's OK button); the sheet closes also when the actions run out.
using System;
using System.Linq;

static unsafe class ControlPanel
{
	static int Main(string[] args)
	{
		// This window stands in for the Control Panel's own: its handle is the first argument of
		// every CPlApplet call and is the parent that TopWindow looks for.
		int cpl = Module1.Win32CreateWindow(0, 0, "CtrlPanel", "Control Panel", 0);
		Console.WriteLine("CPL_INIT: " + Module1.CPlApplet(cpl, 1, 0, 0));
		int count = Module1.CPlApplet(cpl, 2, 0, 0);
		Console.WriteLine("CPL_GETCOUNT: " + count);
		// Room for CPLINFO's four ints; one buffer is reused for every applet.
		int* info = stackalloc int[4];
		for (int i = 0; i < count; i++)
		{
			Module1.CPlApplet(cpl, 3, i, (nint)info);
			Console.WriteLine($"CPL_INQUIRE {i}: icon {info[0]}, name {info[1]}, info {info[2]}");
		}
		var actions = new System.Collections.Generic.Queue<string>(args);
		bool shown = false;
		// The sheet's modal loop calls this whenever it idles. True keeps the loop running; false,
		// once the actions run out, lets the sheet close.
		Module1.AfxModalIdle = () =>
		{
			int sheet = TopWindow(cpl);
			if (!shown)
			{
				shown = true;
				Console.WriteLine("CPL_DBLCLK: the sheet\n" + Module1.Win32Dump(sheet) + "pages: " + Pages(sheet));
			}
			if (actions.Count == 0)
			{
				return false;
			}
			string action = actions.Dequeue();
			Deliver(sheet, action);
			Console.WriteLine($"after {action}:\n" + Module1.Win32Dump(TopWindow(cpl)));
			return true;
		};
		// The modal loop runs inside this call, so AfxModalIdle must be set before it.
		Console.WriteLine("CPL_DBLCLK: " + Module1.CPlApplet(cpl, 5, 0, 0));
		Console.WriteLine("CPL_STOP: " + Module1.CPlApplet(cpl, 6, 0, 0));
		Console.WriteLine("CPL_EXIT: " + Module1.CPlApplet(cpl, 7, 0, 0));
		return 0;
	}

	// The sheet's pages in its order, named by the UserSheet member that holds each (UserSheetAddPages).
	static string Pages(int sheet)
	{
		// First throws when a page is held by none of these members.
		var names = new[] { (252, "Status"), (272, "Statistics"), (256, "Site Monitor"), (260, "Diagnostics"), (264, "Information"), (268, "Connection Management") };
		var obj = (CPropertySheet*)(nint)Module1.Win32Get(sheet).Object;
		return string.Join(", ", Enumerable.Range(0, Module1.AfxSheetPageCount(obj))
			.Select(i => names.First(n => *(int*)((byte*)obj + n.Item1) == (int)Module1.AfxSheetPage(obj, i)).Item2));
	}

	// The sheet: the window that the applet opened over the Control Panel's.
	static int TopWindow(int cpl) => Enumerable.Range(cpl + 1, 10000).FirstOrDefault(h => Module1.Win32Get(h)?.Parent == cpl);

	static void Deliver(int sheet, string action)
	{
		// Only the first ':' splits, so typed text may itself contain ':' or '='.
		string[] parts = action.Split(new[] { ':' }, 2);
		switch (parts[0])
		{
		case "tab":
			// 0x465 is PSM_SETCURSEL: wParam is the page index, and lParam 0 gives no page handle.
			Module1.SendMessageW(sheet, 0x465u, uint.Parse(parts[1]), 0);
			break;
		case "click":
			Command(Find(sheet, int.Parse(parts[1])), 0);
			break;
		case "type":
			string[] idText = parts[1].Split(new[] { '=' }, 2);
			int control = Find(sheet, int.Parse(idText[0]));
			if (control == 0)
			{
				break;
			}
			fixed (char* text = idText[1])
			{
				Module1.SendMessageW(control, 0xCu, 0u, text);
			}
			Command(control, 0x300);
			break;
		case "key":
			Key(sheet, parts[1]);
			break;
		case "close":
			Command(Find(sheet, 1), 0);
			break;
		}
	}

	// The key's WM_KEYDOWN to the focus window (or the sheet), with its modifiers held while the modal loop takes it.
	static void Key(int sheet, string name)
	{
		var codes = new System.Collections.Generic.Dictionary<string, int>
		{
			["ctrl"] = 17, ["shift"] = 16, ["tab"] = 9, ["pgup"] = 33, ["pgdn"] = 34, ["left"] = 37, ["right"] = 39,
		};
		string[] keys = name.ToLowerInvariant().Split('+');
		if (!keys.All(codes.ContainsKey))
		{
			Console.WriteLine("no key " + name);
			return;
		}
		foreach (string modifier in keys.Take(keys.Length - 1))
		{
			Module1.Win32KeysDown.Add(codes[modifier]);
		}
		int focus = (int)Module1.GetFocus();
		// Posted rather than sent, so it waits in the queue until AfxPumpOne takes it while the
		// modifiers are still down.
		Module1.PostMessageW(focus != 0 ? focus : sheet, 0x100u, (uint)codes[keys.Last()], 0);
		Module1.AfxPumpOne();
		// Clears every held key, so no modifier carries over into the next action.
		Module1.Win32KeysDown.Clear();
	}

	// WM_COMMAND with the notification code, from the control to its parent.
	static void Command(int control, int code)
	{
		if (control == 0)
		{
			return;
		}
		var w = Module1.Win32Get(control);
		// Example: id 1 with EN_CHANGE (0x300) gives wParam 0x03000001.
		Module1.SendMessageW(w.Parent, 0x111u, (uint)(w.Id | code << 16), control);
	}

	// The visible control with this id, on the active page first.
	static int Find(int sheet, int id)
	{
		int control = FindIn(sheet, id);
		if (control == 0)
		{
			Console.WriteLine("no control " + id);
		}
		return control;
	}

	static int FindIn(int hwnd, int id)
	{
		// Hidden pages are skipped, and each child is searched before this window's own controls.
		// A control on the active page therefore wins over a sheet button with the same id.
		var visible = Module1.Win32Get(hwnd).Children.Where(c => Module1.Win32Get(c).Visible).ToList();
		foreach (int child in visible)
		{
			int found = FindIn(child, id);
			if (found != 0)
			{
				return found;
			}
		}
		return visible.FirstOrDefault(c => Module1.Win32Get(c).Id == id);
	}
}
