/*
 * Walks an MFC CStringList by returning its count and head position and stepping node by node to
 * the next string.
 */
using ATL;
using std;

internal partial class Module1
{
	internal unsafe static int CStringListGetCount(CStringList* list)
	{
		return list->m_nCount;
	}

	internal unsafe static __POSITION* CStringListGetHeadPosition(CStringList* list)
	{
		return (__POSITION*)list->m_pNodeHead;
	}

	/// <summary>
	/// Throws on a null position, so a walk must stop once the position becomes null. Otherwise it
	/// advances the position to pNext and returns the string at byte 8 of the node.
	/// </summary>
	internal unsafe static CString* CStringListGetNext(CStringList* list, __POSITION** rPosition)
	{
		CStringList.CNode* pNode = ((CStringList.CNode*)*(int*)(rPosition));
		if (pNode == null)
		{
			AfxThrowInvalidArgException();
		}
		*rPosition = (__POSITION*)pNode->pNext;
		return (CString*)((byte*)pNode + 8);
	}
}
