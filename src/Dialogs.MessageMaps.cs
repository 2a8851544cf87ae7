// Message maps of the rule, profile, wizard and action dialogs, in the MFC stand-in's form (AfxNewMessageMap, AfxMapEntry).
// Only the entries that the code proves: the handler's form fixes the message (OnCreate is WM_CREATE, OnDestroy
// WM_DESTROY, OnSetFocus/OnKillFocus WM_SETFOCUS/WM_KILLFOCUS, the mouse handlers their WM_ messages), and a command
// handler is tied to a control only where the code names the control next to it (the check box whose DDX value the
// handler reads, the button the page enables for it). Each map chains to its base class's map where the base is a
// project class. Handlers whose control or notification is not shown have no entry (incomplete there).

internal unsafe partial class Module1
{
	private static int map_xun;
	// ActTreeCtrl
	internal static AFX_MSGMAP* xun()
	{
		if (map_xun == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&xtq, 3);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (void*)(delegate*<ActTreeCtrl*, tagCREATESTRUCTW*, int>)&ActTreeOnCreate);
			AfxMapEntry(map, 1, WM_KILLFOCUS, 0u, 0u, 0u, AfxSig.vW, (void*)(delegate*<ActTreeCtrl*, CWnd*, void>)&ActTreeOnKillFocus);
			AfxMapEntry(map, 2, WM_SETFOCUS, 0u, 0u, 0u, AfxSig.vW, (void*)(delegate*<ActTreeCtrl*, CWnd*, void>)&ActTreeOnSetFocus);
			map_xun = (int)map;
		}
		return (AFX_MSGMAP*)map_xun;
	}

	private static int map_xvr;
	// ContTreeCtrl
	internal static AFX_MSGMAP* xvr()
	{
		if (map_xvr == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&xtq, 3);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (void*)(delegate*<ContTreeCtrl*, tagCREATESTRUCTW*, int>)&ContTreeOnCreate);
			AfxMapEntry(map, 1, WM_KILLFOCUS, 0u, 0u, 0u, AfxSig.vW, (void*)(delegate*<ContTreeCtrl*, CWnd*, void>)&ContTreeOnKillFocus);
			AfxMapEntry(map, 2, WM_SETFOCUS, 0u, 0u, 0u, AfxSig.vW, (void*)(delegate*<ContTreeCtrl*, CWnd*, void>)&ContTreeOnSetFocus);
			map_xvr = (int)map;
		}
		return (AFX_MSGMAP*)map_xvr;
	}

	private static int map_xyl;
	// ProfileWizardBtn
	internal static AFX_MSGMAP* xyl()
	{
		if (map_xyl == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_xyl = (int)map;
		}
		return (AFX_MSGMAP*)map_xyl;
	}

	private static int map_yam;
	// CRuleCounterDlg
	internal static AFX_MSGMAP* yam()
	{
		if (map_yam == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_yam = (int)map;
		}
		return (AFX_MSGMAP*)map_yam;
	}

	private static int map_yck;
	// CImageComboBox
	internal static AFX_MSGMAP* yck()
	{
		if (map_yck == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_yck = (int)map;
		}
		return (AFX_MSGMAP*)map_yck;
	}

	private static int map_ycq;
	// CImageListBox
	internal static AFX_MSGMAP* ycq()
	{
		if (map_ycq == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_ycq = (int)map;
		}
		return (AFX_MSGMAP*)map_ycq;
	}

	private static int map_ycu;
	// CAutoCompletionComboBox
	internal static AFX_MSGMAP* ycu()
	{
		if (map_ycu == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_ycu = (int)map;
		}
		return (AFX_MSGMAP*)map_ycu;
	}

	private static int map_yen;
	// ActionCombo
	internal static AFX_MSGMAP* yen()
	{
		if (map_yen == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<ActionCombo*, void>)&ActionComboOnDestroy);
			map_yen = (int)map;
		}
		return (AFX_MSGMAP*)map_yen;
	}

	private static int map_ytp;
	// ContainerCombo
	internal static AFX_MSGMAP* ytp()
	{
		if (map_ytp == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<ContainerCombo*, void>)&ContainerComboOnDestroy);
			map_ytp = (int)map;
		}
		return (AFX_MSGMAP*)map_ytp;
	}

	private static int map_zil;
	// ProfileActionListBox
	internal static AFX_MSGMAP* zil()
	{
		if (map_zil == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 3);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (void*)(delegate*<ProfileActionListBox*, tagCREATESTRUCTW*, int>)&ProfileActionListBoxOnCreate);
			AfxMapEntry(map, 1, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<ProfileActionListBox*, void>)&ProfileActionListBoxOnDestroy);
			AfxMapEntry(map, 2, WM_SETFOCUS, 0u, 0u, 0u, AfxSig.vW, (void*)(delegate*<ProfileActionListBox*, CWnd*, void>)&ProfileActionListBoxOnSetFocus);
			map_zil = (int)map;
		}
		return (AFX_MSGMAP*)map_zil;
	}

	private static int map_zuu;
	// WizardPage
	internal static AFX_MSGMAP* zuu()
	{
		if (map_zuu == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (void*)(delegate*<WizardPage*, tagCREATESTRUCTW*, int>)&WizardPageOnCreate);
			map_zuu = (int)map;
		}
		return (AFX_MSGMAP*)map_zuu;
	}

	private static int map_ztw;
	// WizardSheet
	internal static AFX_MSGMAP* ztw()
	{
		if (map_ztw == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<WizardSheet*, void>)&WizardSheetOnDestroy);
			map_ztw = (int)map;
		}
		return (AFX_MSGMAP*)map_ztw;
	}

	private static int map_ype;
	// CMWizardSheet
	internal static AFX_MSGMAP* ype()
	{
		if (map_ype == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&ztw, 0);
			map_ype = (int)map;
		}
		return (AFX_MSGMAP*)map_ype;
	}

	private static int map_yne;
	// CMProfWizardSheet
	internal static AFX_MSGMAP* yne()
	{
		if (map_yne == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&ype, 0);
			map_yne = (int)map;
		}
		return (AFX_MSGMAP*)map_yne;
	}

	private static int map_yhb;
	// ActionPage
	internal static AFX_MSGMAP* yhb()
	{
		if (map_yhb == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zuu, 0);
			map_yhb = (int)map;
		}
		return (AFX_MSGMAP*)map_yhb;
	}

	private static int map_zez;
	// MapDriveActionPage
	internal static AFX_MSGMAP* zez()
	{
		if (map_zez == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yhb, 0);
			map_zez = (int)map;
		}
		return (AFX_MSGMAP*)map_zez;
	}

	private static int map_zgv;
	// PrinterActionPage
	internal static AFX_MSGMAP* zgv()
	{
		if (map_zgv == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yhb, 0);
			map_zgv = (int)map;
		}
		return (AFX_MSGMAP*)map_zgv;
	}

	private static int map_zks;
	// ScriptActionPage
	internal static AFX_MSGMAP* zks()
	{
		if (map_zks == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yhb, 0);
			map_zks = (int)map;
		}
		return (AFX_MSGMAP*)map_zks;
	}

	private static int map_zmm;
	// ShareActionPage
	internal static AFX_MSGMAP* zmm()
	{
		if (map_zmm == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yhb, 0);
			map_zmm = (int)map;
		}
		return (AFX_MSGMAP*)map_zmm;
	}

	private static int map_zrv;
	// VPNActionPage
	internal static AFX_MSGMAP* zrv()
	{
		if (map_zrv == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yhb, 0);
			map_zrv = (int)map;
		}
		return (AFX_MSGMAP*)map_zrv;
	}

	private static int map_yjt;
	// ChooseProfilePageBase
	internal static AFX_MSGMAP* yjt()
	{
		if (map_yjt == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zuu, 0);
			map_yjt = (int)map;
		}
		return (AFX_MSGMAP*)map_yjt;
	}

	private static int map_ykh;
	// ChooseProfilePage
	internal static AFX_MSGMAP* ykh()
	{
		if (map_ykh == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yjt, 0);
			map_ykh = (int)map;
		}
		return (AFX_MSGMAP*)map_ykh;
	}

	private static int map_ykt;
	// ChooseEditProfilePage
	internal static AFX_MSGMAP* ykt()
	{
		if (map_ykt == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yjt, 0);
			map_ykt = (int)map;
		}
		return (AFX_MSGMAP*)map_ykt;
	}

	private static int map_ylf;
	// ChooseRemoveProfilePage
	internal static AFX_MSGMAP* ylf()
	{
		if (map_ylf == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&yjt, 0);
			map_ylf = (int)map;
		}
		return (AFX_MSGMAP*)map_ylf;
	}

	private static int map_yro;
	// CommitNewProfilePage
	internal static AFX_MSGMAP* yro()
	{
		if (map_yro == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zuu, 0);
			map_yro = (int)map;
		}
		return (AFX_MSGMAP*)map_yro;
	}

	private static int map_yvw;
	// CreateNewProfilePage
	internal static AFX_MSGMAP* yvw()
	{
		if (map_yvw == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zuu, 0);
			map_yvw = (int)map;
		}
		return (AFX_MSGMAP*)map_yvw;
	}

	private static int map_zor;
	// StartUpPageBase
	internal static AFX_MSGMAP* zor()
	{
		if (map_zor == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zuu, 0);
			map_zor = (int)map;
		}
		return (AFX_MSGMAP*)map_zor;
	}

	private static int map_zpj;
	// StartUpPage
	internal static AFX_MSGMAP* zpj()
	{
		if (map_zpj == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zor, 1);
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4457u, 4457u, AfxSig.vv, (void*)(delegate*<StartUpPage*, void>)&StartUpPageOnCreateProfile);
			map_zpj = (int)map;
		}
		return (AFX_MSGMAP*)map_zpj;
	}

	private static int map_zpv;
	// ProfWizardStartUpPage
	internal static AFX_MSGMAP* zpv()
	{
		if (map_zpv == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&zor, 2);
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4478u, 4478u, AfxSig.vv, (void*)(delegate*<ProfWizardStartUpPage*, void>)&ProfWizardStartUpPageOnFirstOption);
			AfxMapEntry(map, 1, WM_COMMAND, 0u, 4479u, 4479u, AfxSig.vv, (void*)(delegate*<ProfWizardStartUpPage*, void>)&ProfWizardStartUpPageOnSecondOption);
			map_zpv = (int)map;
		}
		return (AFX_MSGMAP*)map_zpv;
	}

	private static int map_yyr;
	// InfoToolTipCtrl
	internal static AFX_MSGMAP* yyr()
	{
		if (map_yyr == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_yyr = (int)map;
		}
		return (AFX_MSGMAP*)map_yyr;
	}

	private static int map_yzd;
	// BitmapInfoTool
	internal static AFX_MSGMAP* yzd()
	{
		if (map_yzd == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 7);
			AfxMapEntry(map, 0, WM_LBUTTONDOWN, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnLButtonDown);
			AfxMapEntry(map, 1, WM_LBUTTONUP, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnLButtonUp);
			AfxMapEntry(map, 2, 515u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnLButtonDblClk);
			AfxMapEntry(map, 3, 516u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnRButtonDown);
			AfxMapEntry(map, 4, 517u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnRButtonUp);
			AfxMapEntry(map, 5, 518u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnRButtonDblClk);
			AfxMapEntry(map, 6, 512u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<BitmapInfoTool*, uint, CPoint, void>)&BitmapInfoToolOnMouseMove);
			map_yzd = (int)map;
		}
		return (AFX_MSGMAP*)map_yzd;
	}

	private static int map_yzw;
	// IconInfoTool
	internal static AFX_MSGMAP* yzw()
	{
		if (map_yzw == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 7);
			AfxMapEntry(map, 0, WM_LBUTTONDOWN, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnLButtonDown);
			AfxMapEntry(map, 1, WM_LBUTTONUP, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnLButtonUp);
			AfxMapEntry(map, 2, 515u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnLButtonDblClk);
			AfxMapEntry(map, 3, 516u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnRButtonDown);
			AfxMapEntry(map, 4, 517u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnRButtonUp);
			AfxMapEntry(map, 5, 518u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnRButtonDblClk);
			AfxMapEntry(map, 6, 512u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<IconInfoTool*, uint, CPoint, void>)&IconInfoToolOnMouseMove);
			map_yzw = (int)map;
		}
		return (AFX_MSGMAP*)map_yzw;
	}

	private static int map_zap;
	// InfoTool
	internal static AFX_MSGMAP* zap()
	{
		if (map_zap == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 7);
			AfxMapEntry(map, 0, WM_LBUTTONDOWN, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnLButtonDown);
			AfxMapEntry(map, 1, WM_LBUTTONUP, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnLButtonUp);
			AfxMapEntry(map, 2, 515u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnLButtonDblClk);
			AfxMapEntry(map, 3, 516u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnRButtonDown);
			AfxMapEntry(map, 4, 517u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnRButtonUp);
			AfxMapEntry(map, 5, 518u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnRButtonDblClk);
			AfxMapEntry(map, 6, 512u, 0u, 0u, 0u, AfxSig.vwp, (void*)(delegate*<InfoTool*, uint, CPoint, void>)&InfoToolOnMouseMove);
			map_zap = (int)map;
		}
		return (AFX_MSGMAP*)map_zap;
	}

	private static int map_wpc;
	// ActContDlg
	internal static AFX_MSGMAP* wpc()
	{
		if (map_wpc == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_wpc = (int)map;
		}
		return (AFX_MSGMAP*)map_wpc;
	}

	private static int map_wpr;
	// ActDlg
	internal static AFX_MSGMAP* wpr()
	{
		if (map_wpr == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpc, 0);
			map_wpr = (int)map;
		}
		return (AFX_MSGMAP*)map_wpr;
	}

	private static int map_wqd;
	// ContDlg
	internal static AFX_MSGMAP* wqd()
	{
		if (map_wqd == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpc, 0);
			map_wqd = (int)map;
		}
		return (AFX_MSGMAP*)map_wqd;
	}

	private static int map_wqm;
	// IntrinsicActDlg
	internal static AFX_MSGMAP* wqm()
	{
		if (map_wqm == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 0);
			map_wqm = (int)map;
		}
		return (AFX_MSGMAP*)map_wqm;
	}

	private static int map_wqw;
	// VpnActDlg
	internal static AFX_MSGMAP* wqw()
	{
		if (map_wqw == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 0);
			map_wqw = (int)map;
		}
		return (AFX_MSGMAP*)map_wqw;
	}

	private static int map_wrs;
	// HotspotActDlg
	internal static AFX_MSGMAP* wrs()
	{
		if (map_wrs == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 0);
			map_wrs = (int)map;
		}
		return (AFX_MSGMAP*)map_wrs;
	}

	private static int map_wsj;
	// PrinterActDlg
	internal static AFX_MSGMAP* wsj()
	{
		if (map_wsj == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 0);
			map_wsj = (int)map;
		}
		return (AFX_MSGMAP*)map_wsj;
	}

	private static int map_wsy;
	// ScriptActDlg
	internal static AFX_MSGMAP* wsy()
	{
		if (map_wsy == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 2);
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4262u, 4262u, AfxSig.vv, (void*)(delegate*<ScriptActDlg*, void>)&wtf);
			AfxMapEntry(map, 1, WM_COMMAND, 0u, 4263u, 4263u, AfxSig.vv, (void*)(delegate*<ScriptActDlg*, void>)&wtg);
			map_wsy = (int)map;
		}
		return (AFX_MSGMAP*)map_wsy;
	}

	private static int map_wtq;
	// MapDriveActDlg
	internal static AFX_MSGMAP* wtq()
	{
		if (map_wtq == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 0);
			map_wtq = (int)map;
		}
		return (AFX_MSGMAP*)map_wtq;
	}

	private static int map_wvg;
	// ShareActDlg
	internal static AFX_MSGMAP* wvg()
	{
		if (map_wvg == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wpr, 0);
			map_wvg = (int)map;
		}
		return (AFX_MSGMAP*)map_wvg;
	}

	private static int map_wul;
	// CreateMappingsDlg
	internal static AFX_MSGMAP* wul()
	{
		if (map_wul == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4288u, 4288u, AfxSig.vv, (void*)(delegate*<CreateMappingsDlg*, void>)&wur);
			map_wul = (int)map;
		}
		return (AFX_MSGMAP*)map_wul;
	}

	private static int map_wwd;
	// CreateSharesDlg
	internal static AFX_MSGMAP* wwd()
	{
		if (map_wwd == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_DESTROY, 0u, 0u, 0u, AfxSig.vv, (void*)(delegate*<CreateSharesDlg*, void>)&wwe);
			map_wwd = (int)map;
		}
		return (AFX_MSGMAP*)map_wwd;
	}

	private static int map_www;
	// ContainerMainDlg
	internal static AFX_MSGMAP* www()
	{
		if (map_www == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&wqd, 1);
			AfxMapEntry(map, 0, WM_COMMAND, 1u, 4271u, 4271u, AfxSig.vv, (void*)(delegate*<ContainerMainDlg*, void>)&wxg);
			map_www = (int)map;
		}
		return (AFX_MSGMAP*)map_www;
	}

	private static int map_xky;
	// CGenericListDlg
	internal static AFX_MSGMAP* xky()
	{
		if (map_xky == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_xky = (int)map;
		}
		return (AFX_MSGMAP*)map_xky;
	}

	private static int map_xlp;
	// CSimpleEditDlg
	internal static AFX_MSGMAP* xlp()
	{
		if (map_xlp == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 0);
			map_xlp = (int)map;
		}
		return (AFX_MSGMAP*)map_xlp;
	}

	private static int map_xly;
	// CScriptListDlg
	internal static AFX_MSGMAP* xly()
	{
		if (map_xly == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(&xky, 0);
			map_xly = (int)map;
		}
		return (AFX_MSGMAP*)map_xly;
	}

	private static int map_xol;
	// NewRuleDlg
	internal static AFX_MSGMAP* xol()
	{
		if (map_xol == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 4);
			AfxMapEntry(map, 0, WM_COMMAND, 0u, 4218u, 4218u, AfxSig.vv, (void*)(delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4218);
			AfxMapEntry(map, 1, WM_COMMAND, 0u, 4215u, 4215u, AfxSig.vv, (void*)(delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4215);
			AfxMapEntry(map, 2, WM_COMMAND, 0u, 4216u, 4216u, AfxSig.vv, (void*)(delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4216);
			AfxMapEntry(map, 3, WM_COMMAND, 0u, 4214u, 4214u, AfxSig.vv, (void*)(delegate*<NewRuleDlg*, void>)&NewRuleDlgOnCheck4214);
			map_xol = (int)map;
		}
		return (AFX_MSGMAP*)map_xol;
	}

	private static int map_aaji;
	// CWndToolTip
	internal static AFX_MSGMAP* aaji()
	{
		if (map_aaji == 0)
		{
			AFX_MSGMAP* map = AfxNewMessageMap(null, 1);
			AfxMapEntry(map, 0, WM_CREATE, 0u, 0u, 0u, AfxSig.@is, (void*)(delegate*<CWndToolTip*, tagCREATESTRUCTW*, int>)&ToolTipOnCreate);
			map_aaji = (int)map;
		}
		return (AFX_MSGMAP*)map_aaji;
	}
}
