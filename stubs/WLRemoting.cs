// Stands in for the WLAN service's remoting interfaces (WLRemoting): their declarations; the service itself is in WLRemoting.Service.cs.
using System.Runtime.InteropServices;

namespace WLRemoting
{
	internal unsafe partial class CMOptionsInfo {}
	internal partial interface IAdapterObject {}
	internal partial interface IServerAppObject {}
	internal partial interface IWlAdapterObject {}
	internal unsafe partial class RemoteEventHandler {}
}
