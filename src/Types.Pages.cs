using System.Runtime.InteropServices;

// Own types of the pages Status, Statistics, Site Monitor, Diagnostics, Information and
// Connection management: enums and the fields the code names.

// Chart types of StatusGraphCtrl (+128); a click cycles Vertical -> PieChart -> Horizontal.
internal enum StatusGraphType
{
	/// <summary>
	/// Values run 0, 1, 2 in the order of the click cycle. Reordering the members changes which
	/// chart a stored value at +128 selects.
	/// </summary>
	StatusGraphVertical,
	StatusGraphPieChart,
	StatusGraphHorizontal,
}

internal unsafe partial struct SiteMonPage
{
	// The page's view context kind (+1820); vrs tests for 1. The code names no member.
	internal enum VIEWCTX_TYPE
	{
	}
}

internal unsafe partial struct SiteMonRes
{
	// Image index of a network row (SiteMonResGetNetworkImageIndex).
	internal enum NETWORK_RES_INDEX
	{
		/// <summary>
		/// The values 0, 1 and 2 serve as image indices, so the member order must follow the order
		/// of the row images.
		/// </summary>
		NWRES_DEFAULT,
		NWRES_IBSS,
		NWRES_SSID,
	}
}

// State given to a connection rule row of the ConnMgmtPage (ConnMgmtPageSetRuleState).
internal enum tagUSER_STATE
{
	USER_STATE_OFF,
	USER_STATE_ON,
}

// StatisticsData (256 bytes, StatisticsPage.cs StatisticsPageOnInitDialog):
// +4 Session*, +8 visible flag, counters and their baselines, +168 CString text,
// +184 CTimeSpan (tbc), +192 bRequireDPTQuery, +196 DPTListPruner, +220 DPT entries (DptNodeArray), +240 CString copy.
internal unsafe partial struct StatisticsDataBase
{
	[FieldOffset(4)] internal int pSession;
	[FieldOffset(8)] internal int bVisible;
	[FieldOffset(12)] internal int uiNumRx;
	[FieldOffset(16)] internal int uiNumMcstFrmRx;
	[FieldOffset(20)] internal int uiNumMcstFrmTx;
	[FieldOffset(24)] internal int uiNumTxErrs;
	[FieldOffset(28)] internal uint uiNumFailedRequest;
	[FieldOffset(32)] internal uint uiStaCount;
	/// <summary>
	/// Each base at +36..+48 pairs with the counter 24 bytes before it, for example uiNumRxBase +36
	/// with uiNumRx +12. The failed-request and station counts have no base.
	/// </summary>
	[FieldOffset(36)] internal int uiNumRxBase;
	[FieldOffset(40)] internal int uiNumMcstFrmRxBase;
	[FieldOffset(44)] internal int uiNumMcstFrmTxBase;
	[FieldOffset(48)] internal int uiNumTxErrsBase;
	/// <summary>
	/// A byte at 255 makes the explicit layout exactly 256 bytes (255 + 1), as the header gives.
	/// Without it sizeof would be 52, the end of uiNumTxErrsBase.
	/// </summary>
	[FieldOffset(255)] byte __end;
}

// ConnMgmtPage +444 holds (as an int) the connection-management data: a ConnMgmtDataBase (fields +4..+48, ConnMgmtDataBaseReset)
// followed at +52 by its rule list, a CPtrList of ConnRuleInfo* (ConnMgmtDataGetRuleList returns it).
