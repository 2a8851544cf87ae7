using ATL;

internal partial class Module1
{
	internal unsafe static CTimeSpan* tai(CTimeSpan* span, long time)
	{
		span->m_timeSpan = time;
		return span;
	}

	internal unsafe static CTime* taj(CTime* time)
	{
		time->m_time = _time64(null);
		return time;
	}

	internal unsafe static CTime* tak(CTime* timeValue, long time)
	{
		timeValue->m_time = time;
		return timeValue;
	}

	internal unsafe static long tal(CTime* time)
	{
		return time->m_time;
	}

	internal unsafe static void tam()
	{
		_atexit_m((delegate*<void>)&tan);
	}

	internal unsafe static int tas(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumRx;
		uint num2 = (uint)stats->uiNumRxBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int tat(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumMcstFrmRx;
		uint num2 = (uint)stats->uiNumMcstFrmRxBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int tav(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumMcstFrmTx;
		uint num2 = (uint)stats->uiNumMcstFrmTxBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int taw(StatisticsDataBase* stats)
	{
		uint num = (uint)stats->uiNumTxErrs;
		uint num2 = (uint)stats->uiNumTxErrsBase;
		return (num > num2) ? (int)(num - num2) : 0;
	}

	internal unsafe static int tax(StatisticsDataBase* stats)
	{
		return stats->uiNumRx;
	}

	internal unsafe static int tay(StatisticsDataBase* stats)
	{
		return stats->uiNumMcstFrmRx;
	}

	internal unsafe static int taz(StatisticsDataBase* stats)
	{
		return stats->uiNumMcstFrmTx;
	}

	internal unsafe static int tba(StatisticsDataBase* stats)
	{
		return stats->uiNumTxErrs;
	}

	internal unsafe static int tbb(StatisticsDataBase* stats)
	{
		return (int)stats->uiNumFailedRequest;
	}

	internal unsafe static CTimeSpan* tbc(StatisticsDataBase* stats)
	{
		return (CTimeSpan*)((byte*)stats + 184);
	}

	internal unsafe static int tbd(StatisticsDataBase* stats)
	{
		return (int)stats->uiStaCount;
	}

	internal unsafe static void tbj(DptNodeArray* array)
	{
		Module1.tbl(array, 0, unchecked((int)0xFFFFFFFF));
	}

	internal unsafe static int tbk(DptNodeArray* array, DPTNode* newElement)
	{
		int num = array->m_nSize;
		Module1.tbm(array, num, newElement);
		return num;
	}

	internal unsafe static void tbm(DptNodeArray* array, int nIndex, DPTNode* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= array->m_nSize)
		{
			Module1.tbl(array, nIndex + 1, -1);
		}
		Module1.aaxu((DPTNode*)((byte*)array->m_pData + nIndex * 36), newElement);
	}
}
