// Unresolved members (helper O3b: jobs 12-16, KeyInputDlg, network security helpers, registry storage,
// info tooltips, support code in api/evveto).
// The files call these, but nothing in them (callers, name, neighbours) shows what they do.
// Each has the plainest body its callers can go on with. The jobs resting on them are incomplete.

internal unsafe partial class Module1
{
	// Static destructors registered with _atexit_m: which static object each one destroys is not shown.
	internal static void sma() { }

	internal static void spz() { }

	internal static void tcv() { }

	internal static void tei() { }

	// Registry (job 14): the default WOW64 view used when a Registry has none of its own (+20 == 0).
	// Nothing sets it; 0 adds no KEY_WOW64_* flag to the access mask.
	internal static uint nze;

	// Http wrapper (job 16): the two file operations behind HttpFileOperationFirst/Second (download/upload?).
	// 0: nothing was transferred.
	internal static int aaec(Http* http, char* pFile) => 0;

	internal static int aaeb(Http* http, char* pFile) => 0;

	// EncryptBuffer/DecryptBuffer (job 16): the cipher is not shown. 0: the buffer was not processed.
	internal static int aaoh(int bEncrypt, byte* data, uint* dataLength, uint bufferLength, char* pszKey) => 0;

	// Time stamp text preferred over GetCurrentTimeString (job 16). null: the caller falls back.
	internal static char* aaqo() => null;

	// CWndToolTip::UpdateText (job 15): the value kept at +132 is not shown.
	internal static int aajk(CWndToolTip* toolTip) => 0;

	// CAvailNet security (job 13): how auth/crypt are read from the net is not shown.
	// 0: not found; AvailNetGetSecurity then falls back on the privacy bit.
	internal static int aaub(CAvailNet* net, E_AUTH* auth, E_CRYPT* crypt) => 0;

	// CAvailNet::GetMappedMode (job 13): the mapping from the raw mode at +20 is not shown.
	internal static int abgb(int mode) => 0;

	// KeyInputDlg (job 12): edit group handlers whose behaviour is not shown.
	// wju: on init, wjv: after "show key" was toggled, wjz: key edit changed, wka: confirm edit changed.
	internal static void wju(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	internal static void wjv(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	internal static void wjz(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	internal static void wka(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	// wkh validates the edit group on OK (0 accepts), wkg shows the error code wkh returned.
	internal static int wkh(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) => 0;

	internal static void wkg(KeyInputDlg* dialog, int error) { }
}
