// Constructors of the UserSheet's pages: the WlPropPage base (WlPropPageConstruct), the members that have
// constructors, the fields the code reads, then the page's table of virtuals (its DoDataExchange, OnInitDialog,
// OnSetActive, OnKillActive, OnReset and GetMessageMap, as its files define them) over WlPropPage's.
// The dialog template ids were resources: only the Statistics page's (4373) shows in the code; the others are 0.

internal unsafe partial class Module1
{
	// CStatusPage (1976 bytes): 12 controls from +208 (116 bytes each), +1600 the status data, +1604/+1608 timers.
	internal static CStatusPage* StatusPageConstruct(CStatusPage* page)
	{
		// The base part is built first and the page's table is set last, so the page ends up with
		// the overrides below. Template id 0, as for every page here but Statistics.
		WlPropPageConstruct((WlPropPage*)page, 0u, 0u, 56u);
		AfxSetVtbl(page, StatusPageVtbl());
		return page;
	}

	private static AfxVtbl* statusPageVtbl;

	internal static AfxVtbl* StatusPageVtbl()
	{
		// Built on the first call and shared by every Status page afterwards.
		if (statusPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			*v = *WlPropPageVtbl();
			// The overrides are written over a copy of WlPropPage's table, so any slot not
			// assigned here (OnInitDialog, OnSetActive) keeps the base's function.
			v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(delegate*<CStatusPage*, CDataExchange*, void>)&StatusPageDoDataExchange;
			v->OnKillActive = (delegate*<CWnd*, int>)(delegate*<CStatusPage*, int>)&StatusPageOnKillActive;
			// Of these pages, only the Status page overrides OnReset.
			v->OnReset = (delegate*<CWnd*, void>)(delegate*<CStatusPage*, void>)&StatusPageOnReset;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CStatusPage*, AFX_MSGMAP*>)&StatusPageGetMessageMap;
			// The static is set only after every slot is filled.
			statusPageVtbl = v;
		}
		return statusPageVtbl;
	}

	// StatisticsPage (800 bytes): its body is StatisticsPageConstruct (template 4373, DPT not used by default).
	internal static StatisticsPage* StatisticsPageConstructPage(StatisticsPage* page)
	{
		// The base gets the same template id 4373 that StatisticsPageConstruct receives next.
		WlPropPageConstruct((WlPropPage*)page, 4373u, 0u, 56u);
		// This runs after the base and before the table is set. So during this call the page still
		// carries whatever table the base left.
		StatisticsPageConstruct(page, 4373, 0);
		AfxSetVtbl(page, StatisticsPageVtbl());
		return page;
	}

	private static AfxVtbl* statisticsPageVtbl;

	internal static AfxVtbl* StatisticsPageVtbl()
	{
		if (statisticsPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			*v = *WlPropPageVtbl();
			v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(delegate*<StatisticsPage*, CDataExchange*, void>)&StatisticsPageDoDataExchange;
			// Of these pages, only the Statistics page overrides OnInitDialog.
			v->OnInitDialog = (delegate*<CWnd*, int>)(delegate*<StatisticsPage*, int>)&StatisticsPageOnInitDialog;
			v->OnSetActive = (delegate*<CWnd*, int>)(delegate*<StatisticsPage*, int>)&StatisticsPageOnSetActive;
			v->OnKillActive = (delegate*<CWnd*, int>)(delegate*<StatisticsPage*, int>)&StatisticsPageOnKillActive;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<StatisticsPage*, AFX_MSGMAP*>)&StatisticsPageGetMessageMap;
			statisticsPageVtbl = v;
		}
		return statisticsPageVtbl;
	}

	// SiteMonPage (2192 bytes): +208 the view selector (SiteMonViewSelector, SiteMonViewSelectorConstruct), controls and lists after it.
	internal static SiteMonPage* SiteMonPageConstruct(SiteMonPage* page)
	{
		WlPropPageConstruct((WlPropPage*)page, 0u, 0u, 56u);
		// The selector lives inside the page at +208 and is built after the base part. Its
		// constructor sets only its MRU fields.
		SiteMonViewSelectorConstruct((SiteMonViewSelector*)((byte*)page + 208));
		AfxSetVtbl(page, SiteMonPageVtbl());
		return page;
	}

	private static AfxVtbl* siteMonPageVtbl;

	internal static AfxVtbl* SiteMonPageVtbl()
	{
		if (siteMonPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			*v = *WlPropPageVtbl();
			v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(delegate*<SiteMonPage*, CDataExchange*, void>)&SiteMonPageDoDataExchange;
			// OnSetActive is overridden here and on Statistics; the other pages keep the base's.
			v->OnSetActive = (delegate*<CWnd*, int>)(delegate*<SiteMonPage*, int>)&SiteMonPageOnSetActive;
			v->OnKillActive = (delegate*<CWnd*, int>)(delegate*<SiteMonPage*, int>)&SiteMonPageOnKillActive;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<SiteMonPage*, AFX_MSGMAP*>)&SiteMonPageGetMessageMap;
			siteMonPageVtbl = v;
		}
		return siteMonPageVtbl;
	}

	// CDiagsPage (568 bytes): +208 control 4091, +324 the tests list (4070), +440 the diagnostics combo (4207).
	internal static CDiagsPage* DiagsPageConstruct(CDiagsPage* page)
	{
		WlPropPageConstruct((WlPropPage*)page, 0u, 0u, 56u);
		AfxSetVtbl(page, DiagsPageVtbl());
		return page;
	}

	private static AfxVtbl* diagsPageVtbl;

	internal static AfxVtbl* DiagsPageVtbl()
	{
		if (diagsPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			*v = *WlPropPageVtbl();
			v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(delegate*<CDiagsPage*, CDataExchange*, void>)&DiagsPageDoDataExchange;
			v->OnKillActive = (delegate*<CWnd*, int>)(delegate*<CDiagsPage*, int>)&DiagsPageOnKillActive;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CDiagsPage*, AFX_MSGMAP*>)&DiagsPageGetMessageMap;
			diagsPageVtbl = v;
		}
		return diagsPageVtbl;
	}

	// CInfoPage (364 bytes): +360 its flag (uih/uii).
	internal static CInfoPage* InfoPageConstruct(CInfoPage* page)
	{
		WlPropPageConstruct((WlPropPage*)page, 0u, 0u, 56u);
		AfxSetVtbl(page, InfoPageVtbl());
		return page;
	}

	private static AfxVtbl* infoPageVtbl;

	internal static AfxVtbl* InfoPageVtbl()
	{
		if (infoPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			*v = *WlPropPageVtbl();
			// Only DoDataExchange and GetMessageMap are overridden. OnKillActive and the rest stay
			// the base's.
			v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(delegate*<CInfoPage*, CDataExchange*, void>)&InfoPageDoDataExchange;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<CInfoPage*, AFX_MSGMAP*>)&InfoPageGetMessageMap;
			infoPageVtbl = v;
		}
		return infoPageVtbl;
	}

	// ConnMgmtPage (616 bytes): +208 (4194), +324 the rule list (4192), +444 the rules, +456 the selection timer,
	// +484 (4472). The parent (the sheet) is passed but the code reads it nowhere.
	internal static ConnMgmtPage* ConnMgmtPageConstruct(ConnMgmtPage* page, CWnd* pParent)
	{
		// pParent is not passed on. The base gets the same arguments as the other pages.
		WlPropPageConstruct((WlPropPage*)page, 0u, 0u, 56u);
		AfxSetVtbl(page, ConnMgmtPageVtbl());
		return page;
	}

	private static AfxVtbl* connMgmtPageVtbl;

	internal static AfxVtbl* ConnMgmtPageVtbl()
	{
		if (connMgmtPageVtbl == null)
		{
			AfxVtbl* v = AfxNewVtbl();
			*v = *WlPropPageVtbl();
			v->DoDataExchange = (delegate*<CWnd*, CDataExchange*, void>)(delegate*<ConnMgmtPage*, CDataExchange*, void>)&ConnMgmtPageDoDataExchange;
			v->OnKillActive = (delegate*<CWnd*, int>)(delegate*<ConnMgmtPage*, int>)&ConnMgmtPageOnKillActive;
			v->GetMessageMap = (delegate*<CWnd*, AFX_MSGMAP*>)(delegate*<ConnMgmtPage*, AFX_MSGMAP*>)&ConnMgmtPageGetMessageMap;
			connMgmtPageVtbl = v;
		}
		return connMgmtPageVtbl;
	}
}
