// Unresolved members (helper O3a: jobs 8-11, connection rules, profiles and actions, profile wizards, profile actions;
// plus the support names of api/evveto that fell to O3a).
// The files call these, but nothing in them (callers, name, neighbours) shows what they do.
// Each has the plainest body its callers can go on with. The jobs resting on them are incomplete.

internal unsafe partial class Module1
{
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

	// Flag tested before item data is read (ActionItemValue, ContainerItemFlag, xoo, wxx, wtu): what sets it is not shown.
	internal static int oqy;

	// ActTreeCtrl: show the dialog of a non-intrinsic action node.
	internal static void xvk(ActTreeCtrl* tree, tagACT_NODE_DATA* node) { }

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
	internal static int yju(ChooseProfilePageBase* page) => 1; // OnInitDialog of the choose pages: what it fills is not shown
	internal static void yjw(ChooseProfilePageBase* page) { }
	internal static void yru(CommitNewProfilePage* page) { }
	internal static void yrs(CommitNewProfilePage* page, int bFlag) { }
	internal static int yrz(CommitNewProfilePage* page, ContDBInfo* info) => 0;
	internal static int ysa(CommitNewProfilePage* page, ContDBInfo* info) => 0;
	internal static void ywh(CreateNewProfilePage* page, ContDBInfo* pContDBInfo) { }
	internal static void yhf(ActionPage* page) { }
	internal static void yhg(ActionPage* page) { }
	internal static void yhc(ActionPage* page) { }
	internal static void yhs(CObject* page, int bEnable) { } // ActionPage counterpart of ProfilesDlg xsu
	internal static void zov(StartUpPageBase* page) { }
	internal static int zos(StartUpPageBase* page) => 0;
	internal static void zug(WizardSheet* sheet, WizardSheet* other) { } // before DoModal of an Aero wizard
	internal static void zuh(WizardSheet* sheet, WizardSheet* other) { } // after DoModal of an Aero wizard
	internal static int nce; // WizardSheetDoModal: quit the message loop after an Aero wizard
	internal static void zin(ProfileActionListBox* listBox, int bFlag) { }
	// CMWizardSheet: add the pages of the create-profile wizard. The page classes' constructors are in no file.
	internal static void ypg(CMWizardSheet* sheet) { }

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
	internal static ActionRecord* acwm(char* name) => null; // find the record of a container by id
	internal static ActionRecord* acwt(ushort* hash) => null; // find a record by hash
	internal static void acxc(ghi* list, CStringList* source) { }
	internal static void acbg(MapDriveInfo* info) { }
	// Assignments of PrinterInfo, VPNInfo and MapDriveInfo: their members are not shown.
	internal static void acbh(MapDriveInfo* info, MapDriveInfo* source) { }
	internal static void acsy(PrinterInfo* info, PrinterInfo* source) { }
	internal static void acpy(VPNInfo* info, VPNInfo* source) { }
	internal static void adfk(MapDriveMgr* mgr, MapDriveInfo* pInfo, int bStart, uint nKind) { }

	// VPN client API: loading it (adhg) and its entry points (null while not loaded).
	internal static void adhg() { }
	internal static void* qbn, qbo, qbp, qbq, qbs, qbt, qbu, qbv, qbw, qbx, qby, qbz, qca, qcb, qcc, qcd, qce;
	private static void* adagBlock;
	internal static void* adag()
	{
		if (adagBlock == null)
		{
			adagBlock = @new(16u);
		}
		return adagBlock;
	}
	internal static void adjb(ApiConnectBase* conn) { }
	internal static void adjc(ApiConnectBase* conn) { }
	internal static void adjd(ApiConnectBase* conn, VpnEnums.OpType op, int result) { }

	// Support code (api/evveto).
	internal static int aaof() => 0;
	internal static int nus;
	internal static int nve;
	internal static int odm;
	internal static void FixOneCheckBoxFocusRect(CButton* button, uint boxImageWidth) { }
}
