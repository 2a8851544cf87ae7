// Unresolved members (helper O1, job 1 "open the applet").
// The files call these, but nothing in them (callers, name, neighbours) shows what they do.
// Each has the plainest body its callers can go on with. The jobs resting on them are incomplete.

internal partial class Module1
{
	// Static destructors registered with _atexit_m: which static object each one destroys is not shown.
	internal static void saw() { }

	internal static void scz() { }

	internal static void seh() { }

	internal static void sgy() { }

	internal static void ssz() { }

	internal static void sul() { }

	internal static void sxn() { }

	internal static void ths() { }

	internal static void tkk() { }

	internal static void tnc() { }

	internal static void tom() { }

	internal static void tqo() { }

	internal static void tvt() { }

	// Session getter and counter (UserSheet tfo/tfp, ShareActionPageCreateDialog): what the value means is not shown.
	internal static unsafe int svl(Session* session)
	{
		return 0;
	}

	internal static unsafe void svm(Session* session, int bIncrement)
	{
	}

	// LocalizeDialog(CWnd*, int): the HWND overload (api/evveto) hands the dialog's CWnd here. How the texts were
	// translated (which table, keyed how) is not shown and the tables are not in the tree: the dialog keeps its texts.
	internal static unsafe void LocalizeDialog(CWnd* dialog, int bAssertOnTranslationFailure)
	{
	}

	// WlPropSheet: snd is called by UserSheet::AddPages (tfk) after the pages are added, snt by the handler snu
	// of a message whose id the code does not name. What either does is not shown.
	internal static unsafe void snd(WlPropSheet* sheet)
	{
	}

	internal static unsafe void snt(WlPropSheet* sheet)
	{
	}
}
