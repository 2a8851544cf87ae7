using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security;
using WLRemoting;

internal partial class Module1
{
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ipc_channel_token* svn(ipc_channel_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void svo(ipc_channel_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ipc_channel_token* svp(ipc_channel_token* token, IpcChannel t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static IServerAppObject_token* svq(IServerAppObject_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void svr(IServerAppObject_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static IServerAppObject_token* svs(IServerAppObject_token* token, IServerAppObject t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	internal unsafe static IServerAppObject svt(IServerAppObject_token* token)
	{
		return (IServerAppObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static IAdapterObject_token* svu(IAdapterObject_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void svv(IAdapterObject_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static IAdapterObject_token* svw(IAdapterObject_token* token, IAdapterObject t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	internal unsafe static IAdapterObject svx(IAdapterObject_token* token)
	{
		return (IAdapterObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static IAdapterObject svy(IAdapterObject_token* token)
	{
		return (IAdapterObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static RemoteEventHandler_token* svz(RemoteEventHandler_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void swa(RemoteEventHandler_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static RemoteEventHandler_token* swb(RemoteEventHandler_token* token, RemoteEventHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	internal unsafe static RemoteEventHandler swc(RemoteEventHandler_token* token)
	{
		return (RemoteEventHandler)((GCHandle)new IntPtr(*(int*)token)).Target;
	}
}
