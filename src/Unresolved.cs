// Unresolved: members of the applet's own code that the files call but whose behaviour nothing in the
// code shows (not their callers, their names, or the files beside them). Each has the plainest
// body its callers can go on with (nothing done, 0/null returned). The jobs that rest on them are NOT done.
using System;

internal unsafe partial class Module1
{
	// ==== Open the applet
	// Static destructors registered with _atexit_m: which static object each one destroys is not shown.
	internal static void saw() { }

	/// <summary>
	/// Each of these runs once, at module exit, as an _atexit_m handler. An empty body leaves its
	/// static object as it was.
	/// </summary>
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
		// Returns 0 whatever the session, so every caller takes its zero branch. Calls to svm do
		// not change what this returns.
		return 0;
	}

	/// <summary>
	/// bIncrement is taken as a flag, and neither value changes anything here.
	/// </summary>
	internal static unsafe void svm(Session* session, int bIncrement)
	{
	}

	// LocalizeDialog(CWnd*, int): the HWND overload (Support.cs) hands the dialog's CWnd here. How the texts were
	// translated (which table, keyed how) is not shown and the tables are not in the tree: the dialog keeps its texts.
	internal static unsafe void LocalizeDialog(CWnd* dialog, int bAssertOnTranslationFailure)
	{
	}

	// WlPropSheet: snd is called by UserSheet::AddPages (UserSheetAddPages) after the pages are added, snt by the handler snu
	// of a message whose id the code does not name. What either does is not shown.
	internal static unsafe void snd(WlPropSheet* sheet)
	{
	}

	internal static unsafe void snt(WlPropSheet* sheet)
	{
	}

	// ==== The pages
	// ---- static destructors registered with _atexit_m
	internal static void tan() { }
	/// <summary>
	/// These follow the same rule as the exit handlers above: each runs once at exit through
	/// _atexit_m and leaves its object untouched.
	/// </summary>
	internal static void tzx() { }
	internal static void ubo() { }
	internal static void ufc() { }
	internal static void uhs() { }
	internal static void ukq() { }
	internal static void ums() { }
	internal static void uyi() { }
	internal static void uuz() { }
	internal static void veh() { }
	internal static void vhk() { }
	internal static void vrf() { }
	internal static void vvi() { }
	internal static void wbm() { }
	internal static void wic() { }
	internal static void xjz() { }
	internal static void xnq() { }
	internal static void xqs() { }

	// ---- Status page: how the status is read and drawn
	internal static void ttd(StatusGraphCtrl* graph) { }
	internal static void ttj(StatusGraphCtrl* graph) { }
	internal static void tth(StatusGraphCtrl* graph, int value) { }
	internal static void tte(StatusGraphCtrl* graph, int scale, int value) { }
	internal static void vex(SignalCtrl* signal) { }
	/// <summary>
	/// MFC OnCreate returns 0 to go on with creation. Returning -1 would make window creation fail
	/// and the control be destroyed.
	/// </summary>
	internal static int SignalCtrlOnCreate(SignalCtrl* signal, tagCREATESTRUCTW* lpCreateStruct) => 0;
	internal static void vfi(SignalCtrl* signal) { }

	// ---- Statistics page: what is displayed
	internal static void wcw(StatisticsPage* page) { }
	internal static void wda(StatisticsPage* page, int bUseDPT) { }
	internal static void wcr(StatisticsPage* page) { }
	internal static void ucr(DPTListPruner* pruner, int age) { }

	// ---- Site Monitor
	internal static int AdapterDataGetAvailNets(AdapterData* adapter, AvailNetArray* alist) => 0;
	internal static void vto(SiteMonPage* page) { }
	internal static void vkh(int controller, CWnd* wnd) { }
	internal static void vkj(SiteMonCtlrBase* controller) { }
	internal static void vxs(SiteMonViewSelector* selector, int first, int count) { }
	/// <summary>
	/// Save comes with and without a CArchive, and Load with one. Whatever Save writes into the
	/// archive, Load must read back in the same order and types.
	/// </summary>
	internal static void SiteMonViewSelectorSave(SiteMonViewSelector* selector, CArchive* ar) { }
	internal static void SiteMonViewSelectorSave(SiteMonViewSelector* selector) { }
	internal static void SiteMonViewSelectorLoad(SiteMonViewSelector* selector, CArchive* ar) { }
	internal static void vsx(int menu) { }
	internal static void uqz(CNetDisplayList* list, uint wParam, int lParam) { }
	internal static void urr(CNetDisplayList* list) { }
	internal static void upq(HeaderCtrlEx* header) { }
	internal static void QuickListDrawItem(CQuickList* list, int item, int subitem, CDC* pDC) { }

	// ---- Diagnostics
	internal static void tym(CDiagsPage* page, int bStop) { }
	/// <summary>
	/// 0 reports the diagnostics as idle, so a loop that waits while this is nonzero ends at once.
	/// </summary>
	internal static int ConnectivityDiagsIsBusy(ConnectivityDiagsProcData* data) => 0;
	/// <summary>
	/// Starts null, as hS64CPADlg below does. Test both before use.
	/// </summary>
	internal static void* networkCheckContext;
	/// <summary>
	/// Returns 0 for any arguments, so a caller that treats nonzero as reachable always sees the
	/// network down.
	/// </summary>
	internal static int IsNetworkAlive(int a, int b, void* context, int d) => 0;
	internal static HWND__* hS64CPADlg;
	// the CCX diagnostics dialog marks itself busy or idle; nothing reads the state.
	internal static void SetDialogState(_DialogState state) { }

	// ---- Information page: driver queries
	internal static uint QueryDriverDate(int adapter, CString* driverDate) => 0;
	/// <summary>
	/// The driver queries return 0 and leave the CString as passed, so the page shows whatever text
	/// it held before the call.
	/// </summary>
	internal static int QueryDriverName(int adapter, CString* driver) => 0;
	internal static uint QueryDriverVersion(int adapter, CString* driverVersion) => 0;
	/// <summary>
	/// subvendor and subdevice are 16-bit ids passed on with the adapter. The description string
	/// stays as passed.
	/// </summary>
	internal static int QueryAdapterDescription(int adapter, CString* desc, ushort subvendor, ushort subdevice) => 0;
	internal static int abwl(int adapter) => 0;

	// ---- Connection management page
	// ConnMgmtDataRefreshRuleList: refreshes the rule list (ConnMgmtDataGetRuleList) before ConnMgmtPageFillRuleList reads it; where the rules come from is in no file (the data's
	// virtuals xey..xfh are empty base defaults, WLRemoting has no rule call, nothing sets page+444).
	// ConnMgmtPageEditRule: edit (or add) the selected rule in a NewRuleDlg; no file constructs NewRuleDlg (NewRuleDlgGetThisMessageMap is its message map,
	// not a constructor), none fills it from a rule (NewRuleDlgSaveToRule is the other way), none stores the edited rule.
	internal static void ConnMgmtDataRefreshRuleList(int data) { }
	/// <summary>
	/// These handlers take only the page and leave both it and the data behind page+444 unchanged.
	/// </summary>
	internal static void xhd(ConnMgmtPage* page) { }
	internal static void xhe(ConnMgmtPage* page) { }
	/// <summary>
	/// bNew is nonzero to add a rule rather than edit the selected one. Either way no rule is
	/// stored.
	/// </summary>
	internal static void ConnMgmtPageEditRule(ConnMgmtPage* page, int bNew) { }
	internal static void xhg(ConnMgmtPage* page) { }
	internal static void xhh(ConnMgmtPage* page) { }
	internal static void xhi(ConnMgmtPage* page) { }
	internal static void xik(ConnMgmtPage* page) { }
	internal static void xht(ConnMgmtPage* page) { }
	internal static void xau(CMOptions* options) { }

	// ---- Profiles dialog buttons
	internal static void xsl(ProfilesDlg* dlg) { }
	internal static void xsm(ProfilesDlg* dlg) { }
	internal static void xsn(ProfilesDlg* dlg) { }
	internal static void xso(ProfilesDlg* dlg) { }
	internal static void xsv(ProfilesDlg* dlg) { }

	// ---- message maps whose entries nothing shows (the handlers' messages or ids are not in the files): no map.
	internal static AFX_MSGMAP* DptDisplayListCtrlGetThisMessageMap() => null; // DPTDisplayListCtrl
	/// <summary>
	/// Each returns null rather than a map. Code that walks message maps must stop on null instead
	/// of reading entries or a base-map link from it.
	/// </summary>
	internal static AFX_MSGMAP* LogoCtrlGetThisMessageMap() => null; // CLogoCtrl
	internal static AFX_MSGMAP* IEDlgGetThisMessageMap() => null; // IEDlg
	internal static AFX_MSGMAP* IEDlgModelessGetThisMessageMap() => null; // IEDlgModeless
	internal static AFX_MSGMAP* FFListCtrlGetThisMessageMap() => null; // FFListCtrl
	internal static AFX_MSGMAP* QuickListGetThisMessageMap() => null; // CQuickList
	internal static AFX_MSGMAP* SiteMonCtlrBaseGetThisMessageMap() => null; // SiteMonCtlrBase
	internal static AFX_MSGMAP* SignalCtrlGetThisMessageMap() => null; // SignalCtrl
	internal static AFX_MSGMAP* AutoSignalCtrlGetThisMessageMap() => null; // AutoSignalCtrl
	internal static AFX_MSGMAP* ProfTreeGetThisMessageMap() => null; // ProfTreeCtrl
	internal static AFX_MSGMAP* ProfilesDlgGetThisMessageMap() => null; // ProfilesDlg
	internal static AFX_MSGMAP* CMOptionsGetThisMessageMap() => null; // CMOptions

	// ==== Rules, profiles, wizards, actions
	// Static destructors registered with _atexit_m: which static object each one destroys is not shown.
	internal static void xxz() { }
	internal static void yaa() { }
	internal static void ybw() { }
	internal static void yee() { }
	internal static void ygj() { }
	internal static void yjb() { }
	internal static void yms() { }
	internal static void yor() { }
	internal static void yrb() { }
	internal static void yti() { }
	internal static void yvh() { }
	internal static void yxs() { }
	internal static void wlv() { }
	internal static void xad() { }
	internal static void xce() { }
	internal static void xek() { }
	internal static void abxw() { }
	internal static void abux() { }
	internal static void abtj() { }
	internal static void absb() { }
	internal static void abqh() { }
	internal static void aboz() { }
	internal static void abnr() { }
	internal static void ably() { }
	internal static void abfl() { }
	internal static void abdb() { }
	internal static void abbr() { }
	internal static void aazi() { }
	internal static void aaxs() { }
	internal static void aawb() { }
	internal static void aatj() { }
	internal static void aasa() { }
	internal static void aapy() { }
	internal static void aaoc() { }
	internal static void aamn() { }
	internal static void aald() { }
	internal static void aajc() { }
	internal static void aahn() { }
	internal static void aaga() { }
	internal static void aadk() { }
	internal static void aabf() { }
	internal static void zzp() { }
	internal static void zyg() { }
	internal static void zwq() { }

	// Flag tested before item data is read (ActionItemValue, ContainerItemFlag, xoo, wxx, MapDriveActDlgOnInitDialog): what sets it is not shown.
	internal static int oqy;

	// ActTreeCtrl: show the dialog of a non-intrinsic action node.
	internal static void ActTreeShowActionDlg(ActTreeCtrl* tree, tagACT_NODE_DATA* node) { }

	// ContTreeCtrl: visit one root item (ContTreeVisitRootItems).
	internal static void xwc(ContTreeCtrl* tree, _TREEITEM* item) { }

	// ProfilesDlg handlers' helpers (selection, apply state, tree switching).
	internal static void xsj(ProfilesDlg* dlg, int bFlag) { }
	internal static void xsk(ProfilesDlg* dlg) { }
	internal static int xsw(ProfilesDlg* dlg) => 0;
	internal static void xtc(ProfilesDlg* dlg) { }

	// NewRuleDlg: move (1) or the other way (0) in the profile list.
	internal static void xpg(NewRuleDlg* dlg, int bUp) { }

	// CScriptListDlg: after a selection change / on the flag at +312.
	internal static void xmd(CScriptListDlg* dlg) { }
	internal static void xmh(CScriptListDlg* dlg) { }

	// Profile wizard pages.
	internal static int ChooseProfilePageBaseOnInitDialog(ChooseProfilePageBase* page) => 1; // OnInitDialog of the choose pages: what it fills is not shown
	/// <summary>
	/// Returning 1 (TRUE) from OnInitDialog lets Windows put the focus on the first tab-stop
	/// control. Return 0 only after setting the focus yourself.
	/// </summary>
	internal static void yjw(ChooseProfilePageBase* page) { }
	internal static void yru(CommitNewProfilePage* page) { }
	internal static void yrs(CommitNewProfilePage* page, int bFlag) { }
	/// <summary>
	/// yrz and ysa return 0 for any ContDBInfo, so the commit page reads every check on the profile
	/// as 0.
	/// </summary>
	internal static int yrz(CommitNewProfilePage* page, ContDBInfo* info) => 0;
	internal static int ysa(CommitNewProfilePage* page, ContDBInfo* info) => 0;
	internal static void ywh(CreateNewProfilePage* page, ContDBInfo* pContDBInfo) { }
	internal static void yhf(ActionPage* page) { }
	internal static void yhg(ActionPage* page) { }
	internal static void ActionPageOnInitDialog(ActionPage* page) { }
	internal static void ActionPageSetModified(CObject* page, int bEnable) { } // ActionPage counterpart of ProfilesDlg ProfilesDlgSetModified
	internal static void zov(StartUpPageBase* page) { }
	internal static int zos(StartUpPageBase* page) => 0;
	/// <summary>
	/// zug and zuh bracket DoModal of an Aero wizard. Keep them as a pair, called with the same two
	/// sheets.
	/// </summary>
	internal static void zug(WizardSheet* sheet, WizardSheet* other) { } // before DoModal of an Aero wizard
	internal static void zuh(WizardSheet* sheet, WizardSheet* other) { } // after DoModal of an Aero wizard
	/// <summary>
	/// As a static field it starts at 0 until something assigns it.
	/// </summary>
	internal static int nce; // WizardSheetDoModal: quit the message loop after an Aero wizard
	internal static void zin(ProfileActionListBox* listBox, int bFlag) { }
	// CMWizardSheet: add the pages of the create-profile wizard. The page classes' constructors are in no file.
	internal static void CMWizardSheetAddPages(CMWizardSheet* sheet) { }

	// ActionCombo.
	internal static void yfb(ActionCombo* combo, tagACTION_ATTRIBUTE attribute, int bFlag) { }
	internal static void yep(ActionCombo* combo) { }
	internal static void yeq(ActionCombo* combo) { }

	// Action dialogs.
	internal static void wte(ScriptActDlg* dlg, int bFlag) { }
	internal static void wtv(MapDriveActDlg* dlg) { }
	internal static void wvn(ShareActDlg* dlg) { }
	internal static void wvl(ShareActDlg* dlg) { }
	internal static void wwm(CreateSharesDlg* dlg) { }

	// Action records and managers.
	internal static ActionRecord* ActionRecordFindByContainerId(char* name) => null; // find the record of a container by id
	/// <summary>
	/// Both lookups return null for every key, so callers must handle the not-found case on each
	/// query.
	/// </summary>
	internal static ActionRecord* acwt(ushort* hash) => null; // find a record by hash
	internal static void WCharListCopyFromStringList(WCharList* list, CStringList* source) { }
	internal static void MapDriveInfoConstruct(MapDriveInfo* info) { }
	// Assignments of PrinterInfo, VPNInfo and MapDriveInfo: their members are not shown.
	internal static void MapDriveInfoAssign(MapDriveInfo* info, MapDriveInfo* source) { }
	internal static void PrinterInfoAssign(PrinterInfo* info, PrinterInfo* source) { }
	internal static void VpnInfoAssign(VPNInfo* info, VPNInfo* source) { }
	internal static void adfk(MapDriveMgr* mgr, MapDriveInfo* pInfo, int bStart, uint nKind) { }

	// VPN client API: loading it (LoadVpnClientApiEntryPoints) and its entry points (null while not loaded).
	internal static void LoadVpnClientApiEntryPoints() { }
	/// <summary>
	/// All seventeen start null, and the loader here assigns none of them. Test each one before
	/// calling through it.
	/// </summary>
	internal static void* qbn, qbo, qbp, qbq, qbs, qbt, qbu, qbv, qbw, qbx, qby, qbz, qca, qcb, qcc, qcd, qce;
	/// <summary>
	/// Cached result of adag; it is null until the first call succeeds.
	/// </summary>
	private static void* adagBlock;
	internal static void* adag()
	{
		// Only the first call allocates. Every later call gets the same 16-byte block, so callers
		// share it and must not free it.
		if (adagBlock == null)
		{
			// If @new returns null, the cache stays null and the next call tries to allocate
			// again.
			adagBlock = @new(16u);
		}
		return adagBlock;
	}
	internal static void adjb(ApiConnectBase* conn) { }
	internal static void adjc(ApiConnectBase* conn) { }
	internal static void adjd(ApiConnectBase* conn, VpnEnums.OpType op, int result) { }

	// Support code (Support.cs).
	internal static int aaof() => 0;
	/// <summary>
	/// These static ints start at 0.
	/// </summary>
	internal static int nus;
	internal static int nve;
	internal static int odm;
	internal static void FixOneCheckBoxFocusRect(CButton* button, uint boxImageWidth) { }

	// ==== Key, security, registry, tooltips, support
	// Static destructors registered with _atexit_m: which static object each one destroys is not shown.
	internal static void sma() { }

	internal static void spz() { }

	internal static void tcv() { }

	internal static void tei() { }

	// Registry: the default WOW64 view used when a Registry has none of its own (+20 == 0).
	// Nothing sets it; 0 adds no KEY_WOW64_* flag to the access mask.
	internal static uint nze;

	// Http wrapper: the two file operations behind HttpFileOperationFirst/Second (download/upload?).
	// 0: nothing was transferred.
	internal static int aaec(Http* http, char* pFile) => 0;

	/// <summary>
	/// Same result rule as aaec: 0 means nothing was transferred. pFile is passed through
	/// unchanged.
	/// </summary>
	internal static int aaeb(Http* http, char* pFile) => 0;

	// EncryptBuffer/DecryptBuffer: the cipher is not shown. 0: the buffer was not processed.
	internal static int EncryptOrDecryptBuffer(int bEncrypt, byte* data, uint* dataLength, uint bufferLength, char* pszKey) => 0;

	// Time stamp text preferred over GetCurrentTimeString. null: the caller falls back.
	internal static char* aaqo() => null;

	// CWndToolTip::UpdateText: the value kept at +132 is not shown.
	internal static int aajk(CWndToolTip* toolTip) => 0;

	// CAvailNet security: how auth/crypt are read from the net is not shown.
	// 0: not found; AvailNetGetSecurity then falls back on the privacy bit.
	internal static int aaub(CAvailNet* net, E_AUTH* auth, E_CRYPT* crypt) => 0;

	// CAvailNet::GetMappedMode: the mapping from the raw mode at +20 is not shown.
	internal static int AvailNetMapMode(int mode) => 0;

	// KeyInputDlg: edit group handlers whose behaviour is not shown.
	// KeyInputEditGroupOnInitDialog: on init, KeyInputEditGroupOnShowKey: after "show key" was toggled, KeyInputOnKeyEditChange: key edit changed, KeyInputOnConfirmEditChange: confirm edit changed.
	internal static void KeyInputEditGroupOnInitDialog(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	internal static void KeyInputEditGroupOnShowKey(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	internal static void KeyInputOnKeyEditChange(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	internal static void KeyInputOnConfirmEditChange(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) { }

	// KeyInputValidateEditGroup validates the edit group on OK (0 accepts), KeyInputOnValidationFailed shows the error code KeyInputValidateEditGroup returned.
	internal static int KeyInputValidateEditGroup(KeyInputDlg* dialog, KeyInputDlg._tKeyInEditGroup* pEditGroup) => 0;

	/// <summary>
	/// error is the code KeyInputValidateEditGroup returned. Since 0 means accepted, a nonzero code
	/// is expected here.
	/// </summary>
	internal static void KeyInputOnValidationFailed(KeyInputDlg* dialog, int error) { }

	// ==== MFC-side own members
	// ActionData initialisation (InitializeActionData): a count followed by that many values; what they fill is not shown.
	internal static void aerc(ActionData* data, int count, params int[] values)
	{
	}

	// tagACTION_ATTRIBUTE_ST's destructor: the structure's members are not shown.
	internal static void ActionAttributeDestroy(tagACTION_ATTRIBUTE_ST* attribute)
	{
	}

	// ==== string member
	// A CStringT member without arguments that CIpAddrEditDlg's OnOK (IpAddrEditDlgOnOK) applies to its non-empty
	// text. Trim/MakeUpper/MakeLower would all fit; nothing shows which.
	internal static unsafe void aenv(CString* self)
	{
	}

	// ==== static destructor of the VPN tables
	// static destructor that ActionRecords.cs adhe() registers with _atexit_m; what it destroys is not shown
	internal static void adhf()
	{
	}
}
