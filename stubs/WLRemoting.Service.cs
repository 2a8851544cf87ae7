// Stands in for the WLAN service, the server behind the WLRemoting interfaces that the applet reached over
// an IPC channel. Headless and in-process: one server object that holds one wireless adapter.
// Only what the applet's code calls is here (the Session created in WlAppletGetSession asks the server for its adapter).
using System;
using System.Collections.Generic;

namespace WLRemoting
{
	internal partial interface IServerAppObject
	{
		int AdapterCount { get; }
		IAdapterObject GetAdapter(int index);
	}

	// The server object: the service's list of adapters.
	internal sealed class ServerAppObject : MarshalByRefObject, IServerAppObject
	{
		private static ServerAppObject instance;
		private readonly List<AdapterObject> adapters = new List<AdapterObject>();

		internal static ServerAppObject Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ServerAppObject();
					instance.adapters.Add(new AdapterObject());
				}
				return instance;
			}
		}

		public int AdapterCount => adapters.Count;

		public IAdapterObject GetAdapter(int index)
		{
			return index >= 0 && index < adapters.Count ? adapters[index] : null;
		}
	}

	// One adapter of the service; it is both the adapter object and its wireless view.
	internal sealed class AdapterObject : MarshalByRefObject, IAdapterObject, IWlAdapterObject
	{
	}
}
