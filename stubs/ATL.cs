// Stands in for ATL: the declarations of its types that the code names (ATL.*); their members are in ATL.String.cs.
using System.Runtime.InteropServices;

namespace ATL
{
	internal unsafe partial class CAtlReleaseManagedClassFactories {}
	internal unsafe partial class CComBSTR {}
	internal unsafe partial class CComCriticalSection {}
	internal unsafe partial class CComVariant {}
	internal unsafe partial class CFileTimeSpan {}
	internal unsafe partial class CHandle {}
	internal unsafe partial class CRegKey {}
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CTime {}
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct CTimeSpan {}
	internal partial interface IAtlStringMgr {}
	internal unsafe partial class CTempBufferA {}
	internal unsafe partial class CTempBufferW {}
}
