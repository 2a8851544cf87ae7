// Message maps of the rule, profile, wizard and action dialogs, in the MFC stand-in's form (AfxNewMessageMap, AfxMapEntry).
// Only the entries that the code proves: the handler's form fixes the message (OnCreate is WM_CREATE, OnDestroy
// WM_DESTROY, OnSetFocus/OnKillFocus WM_SETFOCUS/WM_KILLFOCUS, the mouse handlers their WM_ messages), and a command
// handler is tied to a control only where the code names the control next to it (the check box whose DDX value the
// handler reads, the button the page enables for it). Each map chains to its base class's map where the base is a
// project class. Handlers whose control or notification is not shown have no entry (incomplete there).

internal unsafe partial class Module1
{
	/// <summary>
	/// Holds the ActTreeCtrl map's address as an int, with 0 meaning the map has not been built
	/// yet; ActTreeGetThisMessageMap fills it on its first call and every later call returns the
	/// same map.
	/// </summary>
	private static int map_ActTree;
	// ActTreeCtrl
	internal static AFX_MSGMAP* ActTreeGetThisMessageMap()
	{
		// The map is built only on the first call, so all its entries are written once and never
		// rebuilt.
		if (map_ActTree == 0)
		{
			// Chains to the ProfTreeCtrl map, passed as its getter rather than a built map, and
			// reserves three entries, which AfxMapEntry fills at indexes 0, 1 and 2; the count and
			// the indexes must stay in step when an entry is added or removed.
			AFX_MSGMAP* map = AfxNewMessageMap(&ProfTreeGetThisMessageMap, 3);
			// AfxSig.@is is the WM_CREATE form: the handler gets the CREATESTRUCT of the window
			// being created and returns an int.
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (delegate*<ActTreeCtrl*, tagCREATESTRUCTW*, int>)&ActTreeOnCreate);
			// AfxSig.vW passes one CWnd* to the handler, here the window that gets the focus; no
			// control id is involved, so the id range is left as 0.
			AfxMapEntry(map, 1, WM_KILLFOCUS, 0u, 0u, 0u, AfxSig.vW, (delegate*<ActTreeCtrl*, CWnd*, void>)&ActTreeOnKillFocus);
			AfxMapEntry(map, 2, WM_SETFOCUS, 0u, 0u, 0u, AfxSig.vW, (delegate*<ActTreeCtrl*, CWnd*, void>)&ActTreeOnSetFocus);
			// The field is written only after all three entries are in place, so it stays 0 while
			// the map is still being filled.
			map_ActTree = (int)map;
		}
		return (AFX_MSGMAP*)map_ActTree;
	}

	/// <summary>
	/// The ContTreeCtrl map's address as an int, 0 until ContTreeGetThisMessageMap first runs; this
	/// field and its getter follow the same pattern as the ActTreeCtrl map.
	/// </summary>
	private static int map_ContTree;
	// ContTreeCtrl
	internal static AFX_MSGMAP* ContTreeGetThisMessageMap()
	{
		if (map_ContTree == 0)
		{
			// Also chains to the ProfTreeCtrl map and has the same three messages as ActTreeCtrl,
			// each bound to ContTreeCtrl's own handler.
			AFX_MSGMAP* map = AfxNewMessageMap(&ProfTreeGetThisMessageMap, 3);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (delegate*<ContTreeCtrl*, tagCREATESTRUCTW*, int>)&ContTreeOnCreate);
			AfxMapEntry(map, 1, WM_KILLFOCUS, 0u, 0u, 0u, AfxSig.vW, (delegate*<ContTreeCtrl*, CWnd*, void>)&ContTreeOnKillFocus);
			AfxMapEntry(map, 2, WM_SETFOCUS, 0u, 0u, 0u, AfxSig.vW, (delegate*<ContTreeCtrl*, CWnd*, void>)&ContTreeOnSetFocus);
			map_ContTree = (int)map;
		}
		return (AFX_MSGMAP*)map_ContTree;
	}

	private static int map_ProfileWizardBtn;
	// ProfileWizardBtn
	internal static AFX_MSGMAP* ProfileWizardBtnGetThisMessageMap()
	{
		if (map_ProfileWizardBtn == 0)
		{
			// A null base means the chain ends here: no project class sits under ProfileWizardBtn.
			// With 0 entries the map is empty.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_ProfileWizardBtn = (int)map;
		}
		return (AFX_MSGMAP*)map_ProfileWizardBtn;
	}

	private static int map_RuleCounterDlg;
	// CRuleCounterDlg
	internal static AFX_MSGMAP* RuleCounterDlgGetThisMessageMap()
	{
		if (map_RuleCounterDlg == 0)
		{
			// An empty map that ends the chain, so a CRuleCounterDlg gets no message through this
			// map.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_RuleCounterDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_RuleCounterDlg;
	}

	private static int map_ImageComboBox;
	// CImageComboBox
	internal static AFX_MSGMAP* ImageComboBoxGetThisMessageMap()
	{
		if (map_ImageComboBox == 0)
		{
			// An empty map with no base in the chain; CImageComboBox handles no message through
			// its map.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_ImageComboBox = (int)map;
		}
		return (AFX_MSGMAP*)map_ImageComboBox;
	}

	private static int map_ImageListBox;
	// CImageListBox
	internal static AFX_MSGMAP* ImageListBoxGetThisMessageMap()
	{
		if (map_ImageListBox == 0)
		{
			// An empty map with no base; CImageListBox takes no message here.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_ImageListBox = (int)map;
		}
		return (AFX_MSGMAP*)map_ImageListBox;
	}

	private static int map_AutoCompletionComboBox;
	// CAutoCompletionComboBox
	internal static AFX_MSGMAP* AutoCompletionComboBoxGetThisMessageMap()
	{
		if (map_AutoCompletionComboBox == 0)
		{
			// An empty map with no base, as for the other combo and list box classes above.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_AutoCompletionComboBox = (int)map;
		}
		return (AFX_MSGMAP*)map_AutoCompletionComboBox;
	}

	private static int map_ActionCombo;
	// ActionCombo
	internal static AFX_MSGMAP* ActionComboGetThisMessageMap()
	{
		if (map_ActionCombo == 0)
		{
			// One entry and no base; index 0 is the only valid index for a map made with count 1.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			// AfxSig.vv is a handler with no arguments besides the object. WM_DESTROY reaches
			// ActionComboOnDestroy while the combo's window is being destroyed.
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<ActionCombo*, void>)&ActionComboOnDestroy);
			map_ActionCombo = (int)map;
		}
		return (AFX_MSGMAP*)map_ActionCombo;
	}

	private static int map_ContainerCombo;
	// ContainerCombo
	internal static AFX_MSGMAP* ContainerComboGetThisMessageMap()
	{
		if (map_ContainerCombo == 0)
		{
			// Same shape as the ActionCombo map: one WM_DESTROY entry with no base in the chain.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<ContainerCombo*, void>)&ContainerComboOnDestroy);
			map_ContainerCombo = (int)map;
		}
		return (AFX_MSGMAP*)map_ContainerCombo;
	}

	private static int map_ProfileActionListBox;
	// ProfileActionListBox
	internal static AFX_MSGMAP* ProfileActionListBoxGetThisMessageMap()
	{
		if (map_ProfileActionListBox == 0)
		{
			// Three entries with no base: creation, destruction and gaining focus of the list box,
			// at indexes 0 to 2.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 3);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (delegate*<ProfileActionListBox*, tagCREATESTRUCTW*, int>)&ProfileActionListBoxOnCreate);
			AfxMapEntry(map, 1, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<ProfileActionListBox*, void>)&ProfileActionListBoxOnDestroy);
			// Only WM_SETFOCUS is mapped here; a WM_KILLFOCUS finds no entry in this map.
			AfxMapEntry(map, 2, WM_SETFOCUS, 0u, 0u, 0u, AfxSig.vW, (delegate*<ProfileActionListBox*, CWnd*, void>)&ProfileActionListBoxOnSetFocus);
			map_ProfileActionListBox = (int)map;
		}
		return (AFX_MSGMAP*)map_ProfileActionListBox;
	}

	private static int map_WizardPage;
	// WizardPage
	internal static AFX_MSGMAP* WizardPageGetThisMessageMap()
	{
		if (map_WizardPage == 0)
		{
			// The WizardPage map is the base that ActionPage, ChooseProfilePageBase,
			// CommitNewProfilePage, CreateNewProfilePage and StartUpPageBase chain to.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			// Its single WM_CREATE entry is reached by each of those page classes through the
			// chain, since none of them maps WM_CREATE itself.
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (delegate*<WizardPage*, tagCREATESTRUCTW*, int>)&WizardPageOnCreate);
			map_WizardPage = (int)map;
		}
		return (AFX_MSGMAP*)map_WizardPage;
	}

	private static int map_WizardSheet;
	// WizardSheet
	internal static AFX_MSGMAP* WizardSheetGetThisMessageMap()
	{
		if (map_WizardSheet == 0)
		{
			// The WizardSheet map is the base of CMWizardSheet, and through it of
			// CMProfWizardSheet.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<WizardSheet*, void>)&WizardSheetOnDestroy);
			map_WizardSheet = (int)map;
		}
		return (AFX_MSGMAP*)map_WizardSheet;
	}

	private static int map_CMWizardSheet;
	// CMWizardSheet
	internal static AFX_MSGMAP* CMWizardSheetGetThisMessageMap()
	{
		if (map_CMWizardSheet == 0)
		{
			// Zero entries, so a CMWizardSheet gets its only mapped message, WM_DESTROY, from the
			// WizardSheet map through the chain.
			AFX_MSGMAP* map = AfxNewMessageMap(&WizardSheetGetThisMessageMap, 0);
			map_CMWizardSheet = (int)map;
		}
		return (AFX_MSGMAP*)map_CMWizardSheet;
	}

	private static int map_CMProfWizardSheet;
	// CMProfWizardSheet
	internal static AFX_MSGMAP* CMProfWizardSheetGetThisMessageMap()
	{
		if (map_CMProfWizardSheet == 0)
		{
			// Chains two levels: CMProfWizardSheet to CMWizardSheet to WizardSheet. Building this
			// map does not itself build those maps, since only their getters are passed.
			AFX_MSGMAP* map = AfxNewMessageMap(&CMWizardSheetGetThisMessageMap, 0);
			map_CMProfWizardSheet = (int)map;
		}
		return (AFX_MSGMAP*)map_CMProfWizardSheet;
	}

	private static int map_ActionPage;
	// ActionPage
	internal static AFX_MSGMAP* ActionPageGetThisMessageMap()
	{
		if (map_ActionPage == 0)
		{
			// ActionPage adds nothing and chains to WizardPage; the four action pages below chain
			// to ActionPage in turn.
			AFX_MSGMAP* map = AfxNewMessageMap(&WizardPageGetThisMessageMap, 0);
			map_ActionPage = (int)map;
		}
		return (AFX_MSGMAP*)map_ActionPage;
	}

	private static int map_MapDriveActionPage;
	// MapDriveActionPage
	internal static AFX_MSGMAP* MapDriveActionPageGetThisMessageMap()
	{
		if (map_MapDriveActionPage == 0)
		{
			// Chain for a MapDriveActionPage: this map, then ActionPage, then WizardPage, so
			// WM_CREATE reaches WizardPageOnCreate.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActionPageGetThisMessageMap, 0);
			map_MapDriveActionPage = (int)map;
		}
		return (AFX_MSGMAP*)map_MapDriveActionPage;
	}

	private static int map_PrinterActionPage;
	// PrinterActionPage
	internal static AFX_MSGMAP* PrinterActionPageGetThisMessageMap()
	{
		if (map_PrinterActionPage == 0)
		{
			// Same chain as MapDriveActionPage: an empty map over ActionPage.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActionPageGetThisMessageMap, 0);
			map_PrinterActionPage = (int)map;
		}
		return (AFX_MSGMAP*)map_PrinterActionPage;
	}

	private static int map_ScriptActionPage;
	// ScriptActionPage
	internal static AFX_MSGMAP* ScriptActionPageGetThisMessageMap()
	{
		if (map_ScriptActionPage == 0)
		{
			// An empty map over ActionPage, like the other action pages.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActionPageGetThisMessageMap, 0);
			map_ScriptActionPage = (int)map;
		}
		return (AFX_MSGMAP*)map_ScriptActionPage;
	}

	private static int map_ShareActionPage;
	// ShareActionPage
	internal static AFX_MSGMAP* ShareActionPageGetThisMessageMap()
	{
		if (map_ShareActionPage == 0)
		{
			// An empty map over ActionPage.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActionPageGetThisMessageMap, 0);
			map_ShareActionPage = (int)map;
		}
		return (AFX_MSGMAP*)map_ShareActionPage;
	}

	private static int map_VpnActionPage;
	// VPNActionPage
	internal static AFX_MSGMAP* VpnActionPageGetThisMessageMap()
	{
		if (map_VpnActionPage == 0)
		{
			// An empty map over ActionPage; the getter is named Vpn while the class comment reads
			// VPNActionPage.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActionPageGetThisMessageMap, 0);
			map_VpnActionPage = (int)map;
		}
		return (AFX_MSGMAP*)map_VpnActionPage;
	}

	private static int map_ChooseProfilePageBase;
	// ChooseProfilePageBase
	internal static AFX_MSGMAP* ChooseProfilePageBaseGetThisMessageMap()
	{
		if (map_ChooseProfilePageBase == 0)
		{
			// ChooseProfilePageBase is the common base of the choose, edit and remove profile
			// pages that follow.
			AFX_MSGMAP* map = AfxNewMessageMap(&WizardPageGetThisMessageMap, 0);
			map_ChooseProfilePageBase = (int)map;
		}
		return (AFX_MSGMAP*)map_ChooseProfilePageBase;
	}

	private static int map_ChooseProfilePage;
	// ChooseProfilePage
	internal static AFX_MSGMAP* ChooseProfilePageGetThisMessageMap()
	{
		if (map_ChooseProfilePage == 0)
		{
			// Chain: this map, ChooseProfilePageBase, WizardPage.
			AFX_MSGMAP* map = AfxNewMessageMap(&ChooseProfilePageBaseGetThisMessageMap, 0);
			map_ChooseProfilePage = (int)map;
		}
		return (AFX_MSGMAP*)map_ChooseProfilePage;
	}

	private static int map_ChooseEditProfilePage;
	// ChooseEditProfilePage
	internal static AFX_MSGMAP* ChooseEditProfilePageGetThisMessageMap()
	{
		if (map_ChooseEditProfilePage == 0)
		{
			// An empty map over ChooseProfilePageBase.
			AFX_MSGMAP* map = AfxNewMessageMap(&ChooseProfilePageBaseGetThisMessageMap, 0);
			map_ChooseEditProfilePage = (int)map;
		}
		return (AFX_MSGMAP*)map_ChooseEditProfilePage;
	}

	private static int map_ChooseRemoveProfilePage;
	// ChooseRemoveProfilePage
	internal static AFX_MSGMAP* ChooseRemoveProfilePageGetThisMessageMap()
	{
		if (map_ChooseRemoveProfilePage == 0)
		{
			// An empty map over ChooseProfilePageBase.
			AFX_MSGMAP* map = AfxNewMessageMap(&ChooseProfilePageBaseGetThisMessageMap, 0);
			map_ChooseRemoveProfilePage = (int)map;
		}
		return (AFX_MSGMAP*)map_ChooseRemoveProfilePage;
	}

	private static int map_CommitNewProfilePage;
	// CommitNewProfilePage
	internal static AFX_MSGMAP* CommitNewProfilePageGetThisMessageMap()
	{
		if (map_CommitNewProfilePage == 0)
		{
			// Chains straight to WizardPage with no entries of its own.
			AFX_MSGMAP* map = AfxNewMessageMap(&WizardPageGetThisMessageMap, 0);
			map_CommitNewProfilePage = (int)map;
		}
		return (AFX_MSGMAP*)map_CommitNewProfilePage;
	}

	private static int map_CreateNewProfilePage;
	// CreateNewProfilePage
	internal static AFX_MSGMAP* CreateNewProfilePageGetThisMessageMap()
	{
		if (map_CreateNewProfilePage == 0)
		{
			// Chains straight to WizardPage with no entries of its own.
			AFX_MSGMAP* map = AfxNewMessageMap(&WizardPageGetThisMessageMap, 0);
			map_CreateNewProfilePage = (int)map;
		}
		return (AFX_MSGMAP*)map_CreateNewProfilePage;
	}

	private static int map_StartUpPageBase;
	// StartUpPageBase
	internal static AFX_MSGMAP* StartUpPageBaseGetThisMessageMap()
	{
		if (map_StartUpPageBase == 0)
		{
			// StartUpPageBase is the base of both StartUpPage and ProfWizardStartUpPage.
			AFX_MSGMAP* map = AfxNewMessageMap(&WizardPageGetThisMessageMap, 0);
			map_StartUpPageBase = (int)map;
		}
		return (AFX_MSGMAP*)map_StartUpPageBase;
	}

	private static int map_StartUpPage;
	// StartUpPage
	internal static AFX_MSGMAP* StartUpPageGetThisMessageMap()
	{
		if (map_StartUpPage == 0)
		{
			// Adds one command entry over StartUpPageBase.
			AFX_MSGMAP* map = AfxNewMessageMap(&StartUpPageBaseGetThisMessageMap, 1);
			// For WM_COMMAND the fourth argument is the notification code and the next two are the
			// first and last control ids. Code 0 with the range 4457 to 4457 matches only a
			// BN_CLICKED from control 4457, so a wParam of 4457 with a high word of 0 is
			// dispatched here.
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4457u, 4457u, AfxSig.vv, (delegate*<StartUpPage*, void>)&StartUpPageOnCreateProfile);
			map_StartUpPage = (int)map;
		}
		return (AFX_MSGMAP*)map_StartUpPage;
	}

	private static int map_ProfWizardStartUpPage;
	// ProfWizardStartUpPage
	internal static AFX_MSGMAP* ProfWizardStartUpPageGetThisMessageMap()
	{
		if (map_ProfWizardStartUpPage == 0)
		{
			// Two command entries over StartUpPageBase.
			AFX_MSGMAP* map = AfxNewMessageMap(&StartUpPageBaseGetThisMessageMap, 2);
			// Control 4478 clicked, code 0, goes to the first-option handler. 4479 goes to the
			// second at index 1; each range covers exactly one id.
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4478u, 4478u, AfxSig.vv, (delegate*<ProfWizardStartUpPage*, void>)&ProfWizardStartUpPageOnFirstOption);
			AfxMapEntry(map, 1, WM_COMMAND, 0u, 4479u, 4479u, AfxSig.vv, (delegate*<ProfWizardStartUpPage*, void>)&ProfWizardStartUpPageOnSecondOption);
			map_ProfWizardStartUpPage = (int)map;
		}
		return (AFX_MSGMAP*)map_ProfWizardStartUpPage;
	}

	private static int map_InfoToolTip;
	// InfoToolTipCtrl
	internal static AFX_MSGMAP* InfoToolTipGetThisMessageMap()
	{
		if (map_InfoToolTip == 0)
		{
			// An empty map with no base; nothing in this file routes a message to InfoToolTipCtrl.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_InfoToolTip = (int)map;
		}
		return (AFX_MSGMAP*)map_InfoToolTip;
	}

	private static int map_BitmapInfoTool;
	// BitmapInfoTool
	internal static AFX_MSGMAP* BitmapInfoToolGetThisMessageMap()
	{
		if (map_BitmapInfoTool == 0)
		{
			// Seven mouse entries and no base. The three info tool classes have maps of the same
			// shape, each bound to its own handlers.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 7);
			// AfxSig.vwp passes the message's key-state flags as a uint and the cursor position as
			// a CPoint.
			AfxMapEntry(map, 0, WM_LBUTTONDOWN, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnLButtonDown);
			AfxMapEntry(map, 1, WM_LBUTTONUP, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnLButtonUp);
			// 515 is WM_LBUTTONDBLCLK; 516, 517 and 518 below are WM_RBUTTONDOWN, WM_RBUTTONUP and
			// WM_RBUTTONDBLCLK, and 512 is WM_MOUSEMOVE.
			AfxMapEntry(map, 2, 515u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnLButtonDblClk);
			AfxMapEntry(map, 3, 516u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnRButtonDown);
			AfxMapEntry(map, 4, 517u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnRButtonUp);
			AfxMapEntry(map, 5, 518u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnRButtonDblClk);
			AfxMapEntry(map, 6, 512u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnMouseMove);
			map_BitmapInfoTool = (int)map;
		}
		return (AFX_MSGMAP*)map_BitmapInfoTool;
	}

	private static int map_IconInfoTool;
	// IconInfoTool
	internal static AFX_MSGMAP* IconInfoToolGetThisMessageMap()
	{
		if (map_IconInfoTool == 0)
		{
			// The same seven messages and signature as the BitmapInfoTool map, bound to the
			// IconInfoTool handlers.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 7);
			AfxMapEntry(map, 0, WM_LBUTTONDOWN, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnLButtonDown);
			AfxMapEntry(map, 1, WM_LBUTTONUP, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnLButtonUp);
			AfxMapEntry(map, 2, 515u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnLButtonDblClk);
			AfxMapEntry(map, 3, 516u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnRButtonDown);
			AfxMapEntry(map, 4, 517u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnRButtonUp);
			AfxMapEntry(map, 5, 518u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnRButtonDblClk);
			AfxMapEntry(map, 6, 512u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnMouseMove);
			map_IconInfoTool = (int)map;
		}
		return (AFX_MSGMAP*)map_IconInfoTool;
	}

	private static int map_InfoTool;
	// InfoTool
	internal static AFX_MSGMAP* InfoToolGetThisMessageMap()
	{
		if (map_InfoTool == 0)
		{
			// The same seven messages again, bound to the InfoTool handlers; none of the three
			// tool maps chains to another.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 7);
			AfxMapEntry(map, 0, WM_LBUTTONDOWN, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnLButtonDown);
			AfxMapEntry(map, 1, WM_LBUTTONUP, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnLButtonUp);
			AfxMapEntry(map, 2, 515u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnLButtonDblClk);
			AfxMapEntry(map, 3, 516u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnRButtonDown);
			AfxMapEntry(map, 4, 517u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnRButtonUp);
			AfxMapEntry(map, 5, 518u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnRButtonDblClk);
			AfxMapEntry(map, 6, 512u, 0u, 0u, 0u, AfxSig.vwp, (delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnMouseMove);
			map_InfoTool = (int)map;
		}
		return (AFX_MSGMAP*)map_InfoTool;
	}

	private static int map_ActContDlg;
	// ActContDlg
	internal static AFX_MSGMAP* ActContDlgGetThisMessageMap()
	{
		if (map_ActContDlg == 0)
		{
			// ActContDlg ends the chain for ActDlg and ContDlg, and through them for every action
			// dialog and ContainerMainDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_ActContDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ActContDlg;
	}

	private static int map_ActDlg;
	// ActDlg
	internal static AFX_MSGMAP* ActDlgGetThisMessageMap()
	{
		if (map_ActDlg == 0)
		{
			// ActDlg chains to ActContDlg. Every *ActDlg below chains to this map, so their chains
			// end two steps further down.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActContDlgGetThisMessageMap, 0);
			map_ActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ActDlg;
	}

	private static int map_ContDlg;
	// ContDlg
	internal static AFX_MSGMAP* ContDlgGetThisMessageMap()
	{
		if (map_ContDlg == 0)
		{
			// ContDlg chains to ActContDlg; ContainerMainDlg chains to ContDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActContDlgGetThisMessageMap, 0);
			map_ContDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ContDlg;
	}

	private static int map_IntrinsicActDlg;
	// IntrinsicActDlg
	internal static AFX_MSGMAP* IntrinsicActDlgGetThisMessageMap()
	{
		if (map_IntrinsicActDlg == 0)
		{
			// An empty map over ActDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 0);
			map_IntrinsicActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_IntrinsicActDlg;
	}

	private static int map_VpnActDlg;
	// VpnActDlg
	internal static AFX_MSGMAP* VpnActDlgGetThisMessageMap()
	{
		if (map_VpnActDlg == 0)
		{
			// An empty map over ActDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 0);
			map_VpnActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_VpnActDlg;
	}

	private static int map_HotspotActDlg;
	// HotspotActDlg
	internal static AFX_MSGMAP* HotspotActDlgGetThisMessageMap()
	{
		if (map_HotspotActDlg == 0)
		{
			// An empty map over ActDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 0);
			map_HotspotActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_HotspotActDlg;
	}

	private static int map_PrinterActDlg;
	// PrinterActDlg
	internal static AFX_MSGMAP* PrinterActDlgGetThisMessageMap()
	{
		if (map_PrinterActDlg == 0)
		{
			// An empty map over ActDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 0);
			map_PrinterActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_PrinterActDlg;
	}

	private static int map_ScriptActDlg;
	// ScriptActDlg
	internal static AFX_MSGMAP* ScriptActDlgGetThisMessageMap()
	{
		if (map_ScriptActDlg == 0)
		{
			// Two click entries over ActDlg, one for each script check box.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 2);
			// Only a BN_CLICKED from control 4262 reaches the first handler; 4263 reaches the
			// second.
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4262u, 4262u, AfxSig.vv, (delegate*<ScriptActDlg*, void>)&ScriptActDlgOnFirstScriptCheck);
			AfxMapEntry(map, 1, WM_COMMAND, 0u, 4263u, 4263u, AfxSig.vv, (delegate*<ScriptActDlg*, void>)&ScriptActDlgOnSecondScriptCheck);
			map_ScriptActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ScriptActDlg;
	}

	private static int map_MapDriveActDlg;
	// MapDriveActDlg
	internal static AFX_MSGMAP* MapDriveActDlgGetThisMessageMap()
	{
		if (map_MapDriveActDlg == 0)
		{
			// An empty map over ActDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 0);
			map_MapDriveActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_MapDriveActDlg;
	}

	private static int map_ShareActDlg;
	// ShareActDlg
	internal static AFX_MSGMAP* ShareActDlgGetThisMessageMap()
	{
		if (map_ShareActDlg == 0)
		{
			// An empty map over ActDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ActDlgGetThisMessageMap, 0);
			map_ShareActDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ShareActDlg;
	}

	private static int map_CreateMappingsDlg;
	// CreateMappingsDlg
	internal static AFX_MSGMAP* CreateMappingsDlgGetThisMessageMap()
	{
		if (map_CreateMappingsDlg == 0)
		{
			// Chains to no base, unlike the action dialogs, and maps one command.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			// A click on control 4288, and only that id, calls CreateMappingsDlgOnCheckClicked.
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4288u, 4288u, AfxSig.vv, (delegate*<CreateMappingsDlg*, void>)&CreateMappingsDlgOnCheckClicked);
			map_CreateMappingsDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_CreateMappingsDlg;
	}

	private static int map_CreateSharesDlg;
	// CreateSharesDlg
	internal static AFX_MSGMAP* CreateSharesDlgGetThisMessageMap()
	{
		if (map_CreateSharesDlg == 0)
		{
			// No base; the only entry is WM_DESTROY.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (delegate*<CreateSharesDlg*, void>)&CreateSharesDlgOnDestroy);
			map_CreateSharesDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_CreateSharesDlg;
	}

	private static int map_ContainerMainDlg;
	// ContainerMainDlg
	internal static AFX_MSGMAP* ContainerMainDlgGetThisMessageMap()
	{
		if (map_ContainerMainDlg == 0)
		{
			// Chain: this map, ContDlg, ActContDlg.
			AFX_MSGMAP* map = AfxNewMessageMap(&ContDlgGetThisMessageMap, 1);
			// Code 1, the combo box selection-change notification, is required here, so WM_COMMAND
			// from control 4271 reaches the handler only when its wParam high word is 1 (wParam
			// 4271 | 1 << 16); a click-style command with code 0 from 4271 does not match.
			AfxMapEntry(map, 0, WM_COMMAND, 1u, 4271u, 4271u, AfxSig.vv, (delegate*<ContainerMainDlg*, void>)&ContainerMainDlgOnComboSelChange);
			map_ContainerMainDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ContainerMainDlg;
	}

	private static int map_GenericListDlg;
	// CGenericListDlg
	internal static AFX_MSGMAP* GenericListDlgGetThisMessageMap()
	{
		if (map_GenericListDlg == 0)
		{
			// The empty GenericListDlg map is the base that CScriptListDlg chains to.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_GenericListDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_GenericListDlg;
	}

	private static int map_SimpleEditDlg;
	// CSimpleEditDlg
	internal static AFX_MSGMAP* SimpleEditDlgGetThisMessageMap()
	{
		if (map_SimpleEditDlg == 0)
		{
			// An empty map with no base.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_SimpleEditDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_SimpleEditDlg;
	}

	private static int map_ScriptListDlg;
	// CScriptListDlg
	internal static AFX_MSGMAP* ScriptListDlgGetThisMessageMap()
	{
		if (map_ScriptListDlg == 0)
		{
			// Chains to GenericListDlg and adds nothing, so neither map has entries.
			AFX_MSGMAP* map = AfxNewMessageMap(&GenericListDlgGetThisMessageMap, 0);
			map_ScriptListDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_ScriptListDlg;
	}

	private static int map_NewRuleDlg;
	// NewRuleDlg
	internal static AFX_MSGMAP* NewRuleDlgGetThisMessageMap()
	{
		if (map_NewRuleDlg == 0)
		{
			// Four click entries with no base; the entries are not in id order, and each one
			// matches a single control id.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 4);
			// Each handler is bound to the check box whose id its name carries: 4218 here, then
			// 4215, 4216 and 4214.
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4218u, 4218u, AfxSig.vv, (delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4218);
			AfxMapEntry(map, 1, WM_COMMAND, 0u, 4215u, 4215u, AfxSig.vv, (delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4215);
			AfxMapEntry(map, 2, WM_COMMAND, 0u, 4216u, 4216u, AfxSig.vv, (delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4216);
			AfxMapEntry(map, 3, WM_COMMAND, 0u, 4214u, 4214u, AfxSig.vv, (delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4214);
			map_NewRuleDlg = (int)map;
		}
		return (AFX_MSGMAP*)map_NewRuleDlg;
	}

	private static int map_ToolTip;
	// CWndToolTip
	internal static AFX_MSGMAP* ToolTipGetThisMessageMap()
	{
		if (map_ToolTip == 0)
		{
			// One WM_CREATE entry and no base, with the same creation signature as the tree and
			// page handlers above.
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (delegate*<CWndToolTip*, tagCREATESTRUCTW*, int>)&ToolTipOnCreate);
			map_ToolTip = (int)map;
		}
		// The map is returned from the cached int, so this call and every later one yield the map
		// built on the first call.
		return (AFX_MSGMAP*)map_ToolTip;
	}
}
