/*
 * Links the site-monitor types to their adapter data and supplies growable arrays of networks.
 * Each scanner getter steps back 8 bytes to the AdapterData that holds the scanner. The validity
 * check looks 280 bytes into SiteMonData. Add appends at the current size through SetAtGrow, which
 * first grows the array with SetSize and then assigns in place.
 */
using ATL;

internal partial class Module1
{
	internal unsafe static int ChannelScannerGetAvailNets(ChannelScanner* scanner, AvailNetArray* alist)
	{
		// The AdapterData begins 8 bytes before the scanner, so the pointer is moved back before
		// the call.
		return Module1.AdapterDataGetAvailNets((AdapterData*)((byte*)scanner - 8), alist);
	}

	internal unsafe static int ActiveScannerGetAvailNets(ActiveScanner* scanner, AvailNetArray* alist)
	{
		return Module1.AdapterDataGetAvailNets((AdapterData*)((byte*)scanner - 8), alist);
	}

	internal unsafe static int SiteMonDataIsAdapterValid(SiteMonData* data)
	{
		// Folds any nonzero result to exactly 1.
		return (Module1.IsAdapterValid((AdapterData*)((byte*)data + 280)) != 0) ? 1 : 0;
	}

	internal unsafe static int syn(SiteMonData* data)
	{
		return 1;
	}

	internal unsafe static int syq(SiteMonData* data)
	{
		return 0;
	}

	internal unsafe static void WlNetArrayRemoveAll(WlNetArray* array)
	{
		// Passing -1 as the grow-by value leaves the array's growth setting as it is.
		Module1.WlNetArraySetSize(array, 0, unchecked((int)0xFFFFFFFF));
	}

	internal unsafe static int WlNetArrayAdd(WlNetArray* array, CWlNet* newElement)
	{
		// The new element's index is the old size. With size 3, the element lands at index 3 and 3
		// is returned.
		int num = array->m_nSize;
		Module1.WlNetArraySetAtGrow(array, num, newElement);
		return num;
	}

	internal unsafe static void AvailNetArrayRemoveAll(AvailNetArray* array)
	{
		Module1.AvailNetArraySetSize(array, 0, unchecked((int)0xFFFFFFFF));
	}

	internal unsafe static int AvailNetArrayAdd(AvailNetArray* array, CAvailNet* newElement)
	{
		int num = array->m_nSize;
		Module1.AvailNetArraySetAtGrow(array, num, newElement);
		return num;
	}

	internal unsafe static void WlNetArraySetAtGrow(WlNetArray* array, int nIndex, CWlNet* newElement)
	{
		// A negative index throws before any memory is touched.
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= array->m_nSize)
		{
			Module1.WlNetArraySetSize(array, nIndex + 1, -1);
		}
		// Each CWlNet takes 12 bytes, so index 2 is at byte 24 of m_pData.
		Module1.WlNetAssign((CWlNet*)((byte*)array->m_pData + nIndex * 12), newElement);
	}

	internal unsafe static void AvailNetArraySetAtGrow(AvailNetArray* array, int nIndex, CAvailNet* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= array->m_nSize)
		{
			Module1.AvailNetArraySetSize(array, nIndex + 1, -1);
		}
		// Each CAvailNet takes 100 bytes, so index 3 is at byte 300.
		Module1.AvailNetAssign((CAvailNet*)((byte*)array->m_pData + nIndex * 100), newElement);
	}
}
