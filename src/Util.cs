/*
 * Keeps managed remoting objects reachable from unmanaged structures through GCHandles. Each of
 * the four token kinds is a single int slot that holds a handle's IntPtr. Construct allocates a
 * handle with no target, Assign points it at an object, the getters read the target back and cast
 * it, and Destroy frees the handle and sets the slot to 0. Construct must come before any other
 * call, and Destroy ends the token's use. While the handle lives, its target stays reachable for
 * the garbage collector.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security;
using WLRemoting;

internal partial class Module1
{
	/// <summary>
	/// Allocates a normal handle with a null target, so the token holds nothing until Assign runs.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ipc_channel_token* IpcChannelTokenConstruct(ipc_channel_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	/// <summary>
	/// Frees the handle and then sets the slot to 0, so the token no longer refers to any handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void IpcChannelTokenDestroy(ipc_channel_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ipc_channel_token* IpcChannelTokenAssign(ipc_channel_token* token, IpcChannel t)
	{
		// Rebuilds the GCHandle from the stored int. The slot must have been filled by the
		// matching Construct.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		// Retargets the existing handle and allocates no new one, so earlier readers of the token
		// see the new object.
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static IServerAppObject_token* ServerAppObjectTokenConstruct(IServerAppObject_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ServerAppObjectTokenDestroy(IServerAppObject_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static IServerAppObject_token* ServerAppObjectTokenAssign(IServerAppObject_token* token, IServerAppObject t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	internal unsafe static IServerAppObject svt(IServerAppObject_token* token)
	{
		// Reads the handle's target and casts it. An empty target gives null.
		return (IServerAppObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static IAdapterObject_token* AdapterObjectTokenConstruct(IAdapterObject_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void AdapterObjectTokenDestroy(IAdapterObject_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static IAdapterObject_token* AdapterObjectTokenAssign(IAdapterObject_token* token, IAdapterObject t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	internal unsafe static IAdapterObject AdapterObjectTokenGet(IAdapterObject_token* token)
	{
		// A target of the wrong type makes the cast throw.
		return (IAdapterObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static IAdapterObject svy(IAdapterObject_token* token)
	{
		return (IAdapterObject)((GCHandle)new IntPtr(*(int*)token)).Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static RemoteEventHandler_token* RemoteEventHandlerTokenConstruct(RemoteEventHandler_token* token)
	{
		*(int*)token = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return token;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void RemoteEventHandlerTokenDestroy(RemoteEventHandler_token* token)
	{
		((GCHandle)new IntPtr(*(int*)token)).Free();
		*(int*)token = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static RemoteEventHandler_token* RemoteEventHandlerTokenAssign(RemoteEventHandler_token* token, RemoteEventHandler t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)token);
		handle.Target = t;
		return token;
	}

	[SecuritySafeCritical]
	internal unsafe static RemoteEventHandler RemoteEventHandlerTokenGet(RemoteEventHandler_token* token)
	{
		// Returns null while no handler has been assigned.
		return (RemoteEventHandler)((GCHandle)new IntPtr(*(int*)token)).Target;
	}
}
