// Fields of the project's CArray instances (32-bit CArray layout: vptr 0, m_pData 4, m_nSize 8,
// m_nMaxSize 12, m_nGrowBy 16; m_pData is a 4-byte slot, read as (byte*)array->m_pData).
using System.Runtime.InteropServices;

internal unsafe partial struct WlNetArray
{
	[FieldOffset(4)] internal int m_pData;      // CWlNet[], 12 bytes each
	/// <summary>
	/// m_nSize counts elements, not bytes: element i starts at m_pData + i * element size, so
	/// element 3 of a WlNetArray is at +36.
	/// </summary>
	[FieldOffset(8)] internal int m_nSize;
	[FieldOffset(12)] internal int m_nMaxSize;
	[FieldOffset(16)] internal int m_nGrowBy;
}

internal unsafe partial struct AvailNetArray
{
	[FieldOffset(4)] internal int m_pData;      // CAvailNet[], 100 bytes each
	[FieldOffset(8)] internal int m_nSize;
	[FieldOffset(12)] internal int m_nMaxSize;
	[FieldOffset(16)] internal int m_nGrowBy;
}

internal unsafe partial struct DptNodeArray
{
	[FieldOffset(4)] internal int m_pData;      // DPTNode[], 36 bytes each
	[FieldOffset(8)] internal int m_nSize;
	[FieldOffset(12)] internal int m_nMaxSize;
	[FieldOffset(16)] internal int m_nGrowBy;
}
