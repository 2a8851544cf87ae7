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
	internal unsafe partial class agm {}
	internal unsafe partial class ahf {}
	internal unsafe partial class ahg {}
	internal unsafe partial class ahh {}
	internal unsafe partial class ani {}
	internal unsafe partial class aob {}
	internal unsafe partial class aoc {}
	internal unsafe partial class aod {}
	internal unsafe partial class aof {}
	internal unsafe partial class bidirectional_iterator_tag {}
	internal unsafe partial class bul {}
	internal unsafe partial class cer {}
	internal unsafe partial class ces {}
	internal unsafe partial class cfl {}
	internal unsafe partial class cfm {}
	internal unsafe partial class cfn {}
	internal unsafe partial class cfo {}
	internal unsafe partial class cfp {}
	internal unsafe partial class cfr {}
	internal unsafe partial class cft {}
	internal unsafe partial class cfu {}
	internal unsafe partial class ckq {}
	internal unsafe partial class cks {}
	internal unsafe partial class cll {}
	internal unsafe partial class clm {}
	internal unsafe partial class cln {}
	internal unsafe partial class clo {}
	internal unsafe partial class clp {}
	internal unsafe partial class cls { internal unsafe partial struct _Node { } }
	internal unsafe partial class clt {}
	internal unsafe partial class clu {}
	internal unsafe partial class clv {}
	internal unsafe partial class clw {}
	internal unsafe partial class clx {}
	internal unsafe partial class cly {}
	internal unsafe partial class clz {}
	internal unsafe partial class exception {}
	internal unsafe partial class gvy {}
	internal unsafe partial class gwa {}
	internal unsafe partial class gwd {}
	internal unsafe partial class gwg {}
	internal unsafe partial class gwo {}
	internal unsafe partial class gze {}
	internal unsafe partial class gzi {}
	internal unsafe partial class gzj {}
	internal unsafe partial class gzk {}
	internal unsafe partial class gzl {}
	internal unsafe partial class gzm {}
	internal unsafe partial class gzp {}
	internal unsafe partial class gzq { internal unsafe partial struct _Node { } }
	internal unsafe partial class gzr {}
	internal unsafe partial class gzs {}
	internal unsafe partial class gzt {}
	internal unsafe partial class gzu {}
	internal unsafe partial class gzv {}
	internal unsafe partial class gzx {}
	internal unsafe partial class hbo {}
	internal unsafe partial class hbp {}
	internal unsafe partial class hbq {}
	internal unsafe partial class hbs {}
	internal unsafe partial class hbt {}
	internal unsafe partial class hbu {}
	internal unsafe partial class hbv {}
	internal unsafe partial class hby {}
	internal unsafe partial class hbz { internal unsafe partial struct _Node { } }
	internal unsafe partial class hca {}
	internal unsafe partial class hcb {}
	internal unsafe partial class hcc {}
	internal unsafe partial class hcd {}
	internal unsafe partial class ios_base { internal unsafe partial struct failure { } }
	[StructLayout(LayoutKind.Explicit)]
	internal unsafe partial struct locale {}
	internal unsafe partial class runtime_error {}
	internal unsafe partial class ry {}
	internal unsafe partial class sa {}
	internal unsafe partial class system_error {}
}
