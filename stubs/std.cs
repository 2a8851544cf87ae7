// Stands in for the C++ standard library: the declarations of its template instances that the code names (std.*); members in Std.Members.cs.
using System.Runtime.InteropServices;

namespace std
{
	internal unsafe partial class EmptyValue {}
	internal unsafe partial class EntryVector {}
	internal unsafe partial class _Bool_struct {}
	internal unsafe partial class _Container_base0 {}
	internal unsafe partial class _Container_base12 {}
	internal unsafe partial class _Exception_ptr {}
	internal unsafe partial class _Iterator_base0 {}
	internal unsafe partial class _Iterator_base12 {}
	internal unsafe partial class _Nonscalar_ptr_iterator_tag {}
	internal unsafe partial class _Scalar_ptr_iterator_tag {}
	internal unsafe partial class SupplicantVectorConstIterator {}
	internal unsafe partial class SupplicantVector {}
	internal unsafe partial class SupplicantVectorIterator {}
	internal unsafe partial class SupplicantAllocator {}
	internal unsafe partial class StringVectorConstIterator {}
	internal unsafe partial class StringVector {}
	internal unsafe partial class StringVectorIterator {}
	internal unsafe partial class StringAllocator {}
	internal unsafe partial class StringVectorVal {}
	internal unsafe partial class bidirectional_iterator_tag {}
	internal unsafe partial class SupplicantVectorVal {}
	internal unsafe partial class WndPtrVectorConstIterator {}
	internal unsafe partial class DScanSsidVectorConstIterator {}
	internal unsafe partial class DScanSsidVector {}
	internal unsafe partial class DScanSsidVectorIterator {}
	internal unsafe partial class WndPtrVector {}
	internal unsafe partial class WndPtrVectorIterator {}
	internal unsafe partial class DScanSsidAllocator {}
	internal unsafe partial class WndPtrAllocator {}
	internal unsafe partial class DScanSsidVectorVal {}
	internal unsafe partial class WndPtrVectorVal {}
	internal unsafe partial class RectMapConstIterator {}
	internal unsafe partial class IntLess {}
	internal unsafe partial class RectMap {}
	internal unsafe partial class RectMapTree {}
	internal unsafe partial class RectMapIterator {}
	internal unsafe partial class RectMapPair {}
	internal unsafe partial class RectMapPairAllocator {}
	internal unsafe partial class RectMapTreeNod { internal unsafe partial struct _Node { } }
	internal unsafe partial class RectMapTreeVal {}
	internal unsafe partial class RectMapUncheckedIterator {}
	internal unsafe partial class IntRectPair {}
	internal unsafe partial class RectMapNodeAllocator {}
	internal unsafe partial class clx {}
	internal unsafe partial class cly {}
	internal unsafe partial class RectMapTraits {}
	internal unsafe partial class exception {}
	internal unsafe partial class CharAllocator {}
	internal unsafe partial class WcharAllocator {}
	internal unsafe partial class StdStringVal {}
	internal unsafe partial class StdWStringVal {}
	internal unsafe partial class ApiCbMap {}
	internal unsafe partial class ApiCbMapConstIterator {}
	internal unsafe partial class ApiCbTypeLess {}
	internal unsafe partial class ApiCbMapTree {}
	internal unsafe partial class ApiCbMapIterator {}
	internal unsafe partial class ApiCbMapPair {}
	internal unsafe partial class ApiCbMapPairAllocator {}
	internal unsafe partial class ApiCbMapIteratorPair {}
	internal unsafe partial class ApiCbMapTreeNod { internal unsafe partial struct _Node { } }
	internal unsafe partial class ApiCbMapTreeVal {}
	internal unsafe partial class ApiCbMapNodeAllocator {}
	internal unsafe partial class ApiCbMapUncheckedIterator {}
	internal unsafe partial class ApiCbMapTraits {}
	internal unsafe partial class ApiCbMapInsertResult {}
	internal unsafe partial class ApiCbMapPairBase {}
	internal unsafe partial class EnumTextMapConstIterator {}
	internal unsafe partial class EnumTextMap {}
	internal unsafe partial class EnumTextPair {}
	internal unsafe partial class EnumTextPairBase {}
	internal unsafe partial class EnumTextMapTree {}
	internal unsafe partial class EnumTextMapIterator {}
	internal unsafe partial class EnumTextPairAllocator {}
	internal unsafe partial class EnumTextMapTreeVal {}
	internal unsafe partial class EnumTextMapTreeNod { internal unsafe partial struct _Node { } }
	internal unsafe partial class EnumTextMapUncheckedIterator {}
	internal unsafe partial class EnumTextMapNodeAllocator {}
	internal unsafe partial class EnumTextMapTraits {}
	internal unsafe partial class EnumTextMapInsertResult {}
	internal unsafe partial class ios_base { internal unsafe partial struct failure { } }
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct locale {}
	internal unsafe partial class runtime_error {}
	internal unsafe partial class StdString {}
	internal unsafe partial class StdWString {}
	internal unsafe partial class system_error {}
}
