/*
 * Provides accessors for time values and adapter statistics, plus a growable DPTNode array. Each
 * SinceBase getter compares a counter with its base as unsigned numbers and returns the
 * difference, or 0 when the counter is not above its base.
 */
using ATL;

internal partial class Module1
{
	internal unsafe static CTimeSpan* TimeSpanConstruct(CTimeSpan* span, long time)
	{
		span->m_timeSpan = time;
		return span;
	}

	internal unsafe static CTime* TimeGetCurrentTime(CTime* time)
	{
		// _time64 with a null argument returns the current time in seconds since the Unix epoch.
		time->m_time = _time64(null);
		return time;
	}

	internal unsafe static CTime* TimeConstruct(CTime* timeValue, long time)
	{
		timeValue->m_time = time;
		return timeValue;
	}

	internal unsafe static long TimeGetTime(CTime* time)
	{
		return time->m_time;
	}

	internal unsafe static void tam()
	{
		_atexit_m((delegate*<void>)&tan);
	}

	internal unsafe static int StatisticsDataBaseGetNumRxSinceBase(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumRx;
		uint num2 = (uint)stats->uiNumRxBase;
		// For example, uiNumRx 150 with base 100 gives 50, and a base of 200 gives 0.
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int StatisticsDataBaseGetNumMcstFrmRxSinceBase(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumMcstFrmRx;
		uint num2 = (uint)stats->uiNumMcstFrmRxBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int StatisticsDataBaseGetNumMcstFrmTxSinceBase(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumMcstFrmTx;
		uint num2 = (uint)stats->uiNumMcstFrmTxBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int StatisticsDataBaseGetNumTxErrsSinceBase(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumTxErrs;
		uint num2 = (uint)stats->uiNumTxErrsBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int StatisticsDataBaseGetNumRx(StatisticsDataBase* stats)
	{
		return stats->uiNumRx;
	}

	internal unsafe static int StatisticsDataBaseGetNumMcstFrmRx(StatisticsDataBase* stats)
	{
		return stats->uiNumMcstFrmRx;
	}

	internal unsafe static int StatisticsDataBaseGetNumMcstFrmTx(StatisticsDataBase* stats)
	{
		return stats->uiNumMcstFrmTx;
	}

	internal unsafe static int StatisticsDataBaseGetNumTxErrs(StatisticsDataBase* stats)
	{
		return stats->uiNumTxErrs;
	}

	internal unsafe static int StatisticsDataBaseGetNumFailedRequest(StatisticsDataBase* stats)
	{
		// The cast turns the unsigned field into the int that callers receive.
		return (int)stats->uiNumFailedRequest;
	}

	internal unsafe static CTimeSpan* tbc(StatisticsDataBase* stats)
	{
		// Returns the CTimeSpan stored 184 bytes into the statistics block.
		return (CTimeSpan*)((byte*)stats + 184);
	}

	internal unsafe static int StatisticsDataBaseGetStaCount(StatisticsDataBase* stats)
	{
		return (int)stats->uiStaCount;
	}

	internal unsafe static void DptNodeArrayRemoveAll(DptNodeArray* array)
	{
		// Shrinks the array to zero elements, keeping its grow-by setting.
		Module1.DptNodeArraySetSize(array, 0, unchecked((int)0xFFFFFFFF));
	}

	internal unsafe static int DptNodeArrayAdd(DptNodeArray* array, DPTNode* newElement)
	{
		// Appends at the current size and returns that index.
		int num = array->m_nSize;
		Module1.DptNodeArraySetAtGrow(array, num, newElement);
		return num;
	}

	internal unsafe static void DptNodeArraySetAtGrow(DptNodeArray* array, int nIndex, DPTNode* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= array->m_nSize)
		{
			Module1.DptNodeArraySetSize(array, nIndex + 1, -1);
		}
		// Each DPTNode takes 36 bytes, so index 2 is at byte 72 of m_pData.
		Module1.DptNodeAssign((DPTNode*)((byte*)array->m_pData + nIndex * 36), newElement);
	}
}
