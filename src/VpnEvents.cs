/*
 * Low-level memory helpers for VPN event code. They cover three structures. The first is a string
 * whose first 16 bytes hold either inline characters or a heap pointer, with its size at offset 16
 * and its capacity at offset 20. The second is a tree map from integer enum keys to text, whose
 * nodes carry left, parent and right links, a key/text pair at offset 12, and flag bytes at 44 and
 * 45. The third is an 8-byte pair that links a callback type to a connection pointer. The pair
 * constructors measure a C string and then assign it into the pair's string. Map insert buys a
 * node and links it, and subtree erase releases each pair's string before it frees the node. A
 * string owns its heap buffer while its capacity exceeds 15, and a move assignment hands that
 * buffer to the target and resets the source.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Releases a block through the C runtime free. Every heap string buffer and tree node released
	/// in this file goes back through here, so those blocks must have come from the matching C
	/// allocator.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void delete(void* p0) => free(p0);

	/// <summary>
	/// Binds the C library memmove. StdStringAssign uses it to copy a short string's inline bytes,
	/// terminator included, treating both strings as raw memory.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	[DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Returns the tag pointer unchanged and ignores the iterator argument.
	/// </summary>
	internal unsafe static std.bidirectional_iterator_tag* admu(std.bidirectional_iterator_tag* a, std.ApiCbMapConstIterator* b)
	{
		return a;
	}

	internal unsafe static std.ApiCbMapConstIterator* ApiCbMapForwardConstIterator(std.ApiCbMapConstIterator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ApiCbMapDestroyPair(std.ApiCbMapPair* _Ptr)
	{
	}
	internal unsafe static std.ApiCbMapIterator* ApiCbMapForwardIteratorFirst(std.ApiCbMapIterator* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Copies a two-field pair from _Src into _Pdest: a 4-byte key at offset 0 and a 4-byte value
	/// at offset 4. A null destination counts as done and copies nothing. _Done turns true only
	/// after both copies, so the finally block hands the destination to delete only when an
	/// exception left the copy unfinished.
	/// </summary>
	internal unsafe static void ApiCbMapConstructNodeValue(std.ApiCbMapPairAllocator* _Alval, std.ApiCbMapPair* _Pdest, std.ApiCbMapPair* _Src)
	{
		std.ApiCbMapPair* _Ptr;
		bool _Done;
		_Ptr = _Pdest;
		_Done = false;
		try
		{
			if (_Pdest == null)
			{
				_Done = true;
				return;
			}

			*(int*)(_Pdest) = *(int*)(_Src);
			*(int*)((int)_Pdest + 4) = *(int*)((int)_Src + 4);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete(_Ptr, _Pdest);
			}
		}
	}
	internal unsafe static std.ApiCbMapIterator* ApiCbMapForwardIteratorSecond(std.ApiCbMapIterator* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Same guard pattern as ApiCbMapConstructNodeValue, but the field copy is delegated to
	/// ApiCbMapPairConstruct. A null _Ptr is a no-op, and delete runs only if that call throws.
	/// </summary>
	internal unsafe static void ApiCbMapAllocatorConstructValue(std.ApiCbMapPairAllocator* _Alval, std.ApiCbMapPair* _Ptr, std.ApiCbMapPair* _Val)
	{
		std.ApiCbMapPair* _Ptr2;
		bool _Done;
		_Ptr2 = _Ptr;
		_Done = false;
		try
		{
			if (_Ptr == null)
			{
				_Done = true;
				return;
			}
			ApiCbMapPairConstruct(_Ptr, _Val);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete(_Ptr2, _Ptr);
			}
		}
	}
	/// <summary>
	/// Copies both 4-byte fields of _Right into a and returns a so calls can be chained. Nothing
	/// else in the pair is touched.
	/// </summary>
	internal unsafe static std.ApiCbMapPair* ApiCbMapPairConstruct(std.ApiCbMapPair* a, std.ApiCbMapPair* _Right)
	{
		*(int*)(a) = *(int*)(_Right);
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		return a;
	}

	/// <summary>
	/// Builds a pair from a separate key and connection. The enum value, read as an int, goes to
	/// offset 0, and the pointer stored in *_Val2 goes to offset 4. Only the connection's address
	/// is stored; the connection object is not copied.
	/// </summary>
	internal unsafe static std.ApiCbMapPairBase* adnh(std.ApiCbMapPairBase* a, VpnEnums.ApiCbType* _Val1, ApiConnectBase** _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		*(int*)((int)a + 4) = *(int*)(_Val2);
		return a;
	}

	/// <summary>
	/// Returns the key pointer unchanged, so the same address can be passed on to a pair
	/// constructor such as adnh.
	/// </summary>
	internal unsafe static VpnEnums.ApiCbType* ApiCbMapForwardKeyFirst(VpnEnums.ApiCbType* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ApiConnectBase** ApiCbMapForwardConnSecond(ApiConnectBase** _Arg)
	{
		return _Arg;
	}

	internal unsafe static VpnEnums.ApiCbType* ApiCbMapForwardKeyValue(VpnEnums.ApiCbType* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ApiConnectBase** ApiCbMapForwardConnValue(ApiConnectBase** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Ignores its argument and always reports DISCONNECT_CB, so every ApiDisconnect yields the
	/// same callback-type key.
	/// </summary>
	internal unsafe static VpnEnums.ApiCbType ApiDisconnectGetType(ApiDisconnect* a)
	{
		return VpnEnums.ApiCbType.DISCONNECT_CB;
	}

	/// <summary>
	/// Views the disconnect object as its ApiConnectBase and reports completion through adjd,
	/// tagged OpType.DISCONNECT, with result passed on unchanged.
	/// </summary>
	internal unsafe static void adnr(ApiDisconnect* a, int result)
	{
		adjd((ApiConnectBase*)a, VpnEnums.OpType.DISCONNECT, result);
	}

	/// <summary>
	/// Reads the remote flag byte at offset 124, the same byte that SvcStateEventSetRemote writes
	/// as 0 or 1.
	/// </summary>
	internal unsafe static byte SvcStateEventIsRemote(SvcStateEvent* a)
	{
		return *(byte*)((int)a + 124);
	}

	/// <summary>
	/// Turns the IPv4 address at offset 12 of peer into dotted-decimal text and copies it into the
	/// string at offset 36 of the event. A null peer leaves the stored text as it was.
	/// </summary>
	internal unsafe static void SvcStateEventSetPeer(SvcStateEvent* a, vpn_ip_addr_t* peer)
	{
		if (peer != null)
		{
			sbyte* _Tmp;

			sbyte* _Node;
			// inet_ntoa returns a shared static buffer that its next call overwrites, so the text
			// is copied into the event's own string right away.
			_Node = inet_ntoa(*(in_addr*)((int)peer + 12));
			_Tmp = _Node;
			if (*_Node != 0)
			{
				do
				{
					_Tmp = (sbyte*)((int)_Tmp + 1);
				} while (*_Tmp != 0);

			}
			int _Count;
			_Count = (int)_Tmp - (int)_Node;
			StdStringAssign((std.StdString*)((int)a + 36), _Node, (uint)_Count);
		}
	}

	/// <summary>
	/// Stores result at offset 120 exactly as given, with no range check.
	/// </summary>
	internal unsafe static void SvcStateEventSetResult(SvcStateEvent* a, int result)
	{
		*(int*)((int)a + 120) = result;
	}

	/// <summary>
	/// Copies the reason C string into the string at offset 92. A null reason keeps the previous
	/// text, while an empty reason is passed on with a length of 0.
	/// </summary>
	internal unsafe static void SvcStateEventSetReason(SvcStateEvent* a, sbyte* reason)
	{
		if (reason != null)
		{
			sbyte* _Tmp;

			sbyte* _Node;
			_Node = reason;
			_Tmp = _Node;
			if (*_Node != 0)
			{
				do
				{
					_Tmp = (sbyte*)((int)_Tmp + 1);
				} while (*_Tmp != 0);

			}
			int _Count;
			// For example, "timeout" advances _Tmp seven times, so _Count is 7.
			_Count = (int)_Tmp - (int)_Node;
			StdStringAssign((std.StdString*)((int)a + 92), _Node, (uint)_Count);
		}
	}

	/// <summary>
	/// Stores any nonzero isRemote as true and 0 as false, writing one byte at offset 124. For
	/// example, 5 is stored as 1.
	/// </summary>
	internal unsafe static void SvcStateEventSetRemote(SvcStateEvent* a, uint isRemote)
	{
		int _Tmp;
		_Tmp = (isRemote != 0 ? 1 : 0);
		*(bool*)((int)a + 124) = _Tmp != 0;
	}

	/// <summary>
	/// Marks a as an empty inline string first: capacity 15, size 0 and a terminator in byte 0.
	/// StdStringAssign reads the capacity at offset 20 to decide whether to free a heap buffer, so
	/// without this step it would act on whatever bytes were already there.
	/// </summary>
	internal unsafe static std.StdString* StdStringMoveConstruct(std.StdString* a, std.StdString* _Right)
	{
		*(int*)((int)a + 20) = 15;
		*(int*)((int)a + 16) = 0;
		*(sbyte*)(a) = 0;
		StdStringOperatorAssign(a, _Right);
		return a;
	}

	/// <summary>
	/// Forwards to the two-argument StdStringAssign, so _Right ends up empty afterwards.
	/// </summary>
	internal unsafe static std.StdString* StdStringOperatorAssign(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAssign(a, _Right);
	}

	/// <summary>
	/// Assigns all of _Right through the four-argument overload: offset 0 and a count of
	/// uint.MaxValue, which reaches to the end of _Right.
	/// </summary>
	internal unsafe static std.StdString* aeus(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAssign(a, _Right, 0, unchecked((uint)-1));
	}

	/// <summary>
	/// Moves _Right into a. Self-assignment does nothing. Otherwise a's own heap buffer is freed if
	/// its capacity exceeds 15, and a is reset to empty. Then the characters are either copied or
	/// the buffer is taken over, the size and capacity are copied, and _Right is reset to capacity
	/// 15 and size 0, so only a owns any heap buffer afterwards.
	/// </summary>
	internal unsafe static std.StdString* StdStringAssign(std.StdString* a, std.StdString* _Right)
	{
		if (a != _Right)
		{
			if (15 < *(uint*)((int)a + 20))
			{
				delete((void*)(*(int*)(a)));
			}
			*(int*)((int)a + 20) = 15;
			*(int*)((int)a + 16) = 0;
			*(sbyte*)(a) = 0;
			// A capacity below 16 means the characters sit inline, so size + 1 bytes are copied to
			// keep the terminator; "abc" with size 3 copies 4 bytes. Otherwise a takes over the
			// heap pointer and _Right's pointer field is zeroed before _Right is reset.
			if (*(uint*)((int)_Right + 20) < 16)
			{
				memmove(a, _Right, ((uint)(*(int*)((int)_Right + 16) + 1)));
			}
			else
			{
				*(int*)(a) = *(int*)(_Right);
				*(int*)(_Right) = 0;
			}
			*(int*)((int)a + 16) = *(int*)((int)_Right + 16);
			*(int*)((int)a + 20) = *(int*)((int)_Right + 20);
			*(int*)((int)_Right + 20) = 15;
			*(int*)((int)_Right + 16) = 0;
			*(sbyte*)(_Right) = 0;
		}
		return a;
	}

	/// <summary>
	/// Same as aeus: assigns the whole of _Right from offset 0 with count uint.MaxValue.
	/// </summary>
	internal unsafe static std.StdString* aeut(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAssign(a, _Right, 0, unchecked((uint)-1));
	}

	/// <summary>
	/// Appends the whole of _Right by passing offset 0 and count uint.MaxValue to the four-argument
	/// append.
	/// </summary>
	internal unsafe static std.StdString* StdStringAppend(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAppend(a, _Right, 0, unchecked((uint)-1));
	}

	/// <summary>
	/// Returns b; no allocator state is read from the string a.
	/// </summary>
	internal unsafe static std.CharAllocator* StdStringGetAllocator(std.StdString* a, std.CharAllocator* b)
	{
		return b;
	}

	internal unsafe static std.CharAllocator* adol(std.CharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.StdString* adom(std.StdString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Always false, and StdCharAllocatorEqual always returns true, so any two char allocators are
	/// treated as interchangeable.
	/// </summary>
	internal unsafe static bool StdCharAllocatorNotEqual(std.CharAllocator* _Left, std.CharAllocator* _Right)
	{
		return false;
	}

	/// <summary>
	/// Measures the C string and appends that many characters. _Ptr must not be null, because its
	/// first byte is read unconditionally. For example, "ab" gives a count of 2, and "" gives 0.
	/// </summary>
	internal unsafe static std.StdString* StdStringAppend(std.StdString* a, sbyte* _Ptr)
	{
		sbyte* _Tmp;

		sbyte* _Node;
		_Node = _Ptr;
		_Tmp = _Node;
		if (*_Ptr != 0)
		{
			do
			{
				_Tmp = (sbyte*)((int)_Tmp + 1);
			} while (*_Tmp != 0);

		}
		int _Count;
		_Count = (int)_Tmp - (int)_Node;
		return StdStringAppend(a, _Ptr, (uint)_Count);
	}

	/// <summary>
	/// Inserts the whole of _Right at _Off, using source offset 0 and count uint.MaxValue.
	/// </summary>
	internal unsafe static std.StdString* StdStringInsert(std.StdString* a, uint _Off, std.StdString* _Right)
	{
		return StdStringInsert(a, _Off, _Right, 0, unchecked((uint)-1));
	}

	/// <summary>
	/// Measures the C string and inserts it at _Off. For example, inserting "xy" passes a count of
	/// 2, and an empty text passes 0.
	/// </summary>
	internal unsafe static std.StdString* StdStringInsert(std.StdString* a, uint _Off, sbyte* _Ptr)
	{
		sbyte* _Tmp;

		sbyte* _Node;
		_Node = _Ptr;
		_Tmp = _Node;
		if (*_Ptr != 0)
		{
			do
			{
				_Tmp = (sbyte*)((int)_Tmp + 1);
			} while (*_Tmp != 0);

		}
		int _Count;
		_Count = (int)_Tmp - (int)_Node;
		return StdStringInsert(a, _Off, _Ptr, (uint)_Count);
	}

	/// <summary>
	/// Reads the capacity at offset 20. A value of 15 means the inline buffer is in use, and
	/// anything larger means a heap buffer is owned.
	/// </summary>
	internal unsafe static uint StdStringCapacity(std.StdString* a)
	{
		return *(uint*)((int)a + 20);
	}

	internal unsafe static std.StdString* adoq(std.StdString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool StdCharAllocatorEqual(std.CharAllocator* a, std.CharAllocator* b)
	{
		return true;
	}

	/// <summary>
	/// Treats the map as its underlying tree and delegates destruction to EnumTextMapTreeDestroy.
	/// </summary>
	internal unsafe static void EnumTextMapDestroy(std.EnumTextMap* a)
	{
		EnumTextMapTreeDestroy((std.EnumTextMapTree*)a);
	}

	internal unsafe static void adpi(VpnEnums* a)
	{
	}

	/// <summary>
	/// The pair holds an int key at offset 0 and a string at offset 4. The heap buffer is freed
	/// only when the capacity exceeds 15, and the string is then reset to the empty inline state,
	/// so a second release on the same pair sees capacity 15 and frees nothing.
	/// </summary>
	internal unsafe static void EnumTextPairDestroy(std.EnumTextPair* a)
	{
		std.StdString* _Tmp = (std.StdString*)((int)a + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	/// <summary>
	/// Same layout and steps as EnumTextPairDestroy; only the string at offset 4 needs releasing,
	/// since the key is a plain int.
	/// </summary>
	internal unsafe static void EnumTextPairBaseDestroy(std.EnumTextPairBase* a)
	{
		std.StdString* _Tmp = (std.StdString*)((int)a + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	/// <summary>
	/// The end iterator points at the head node whose address sits at offset 4 of the tree.
	/// Iteration has finished when an iterator compares equal to it.
	/// </summary>
	internal unsafe static std.EnumTextMapIterator* EnumTextMapEnd(std.EnumTextMapTree* a, std.EnumTextMapIterator* b)
	{
		*(int*)(b) = *(int*)((int)a + 4);
		return b;
	}

	/// <summary>
	/// The element count at offset 8 decides emptiness, so the tree's nodes are never walked.
	/// </summary>
	internal unsafe static bool EnumTextMapEmpty(std.EnumTextMapTree* a)
	{
		return *(int*)((int)a + 8) == 0;
	}

	internal unsafe static std.EnumTextMapIterator* EnumTextMapIteratorConstruct(std.EnumTextMapIterator* a)
	{
		*(int*)(a) = 0;
		return a;
	}

	/// <summary>
	/// A node's pair starts 12 bytes in, after the three link pointers, so a node at address N
	/// yields the pair at N + 12.
	/// </summary>
	internal unsafe static std.EnumTextPair* EnumTextMapIteratorDeref(std.EnumTextMapIterator* a)
	{
		return (std.EnumTextPair*)(*(int*)(a) + 12);
	}

	/// <summary>
	/// Compares node pointers only, so two iterators are equal exactly when they sit on the same
	/// node.
	/// </summary>
	internal unsafe static bool EnumTextMapConstIteratorEqual(std.EnumTextMapConstIterator* a, std.EnumTextMapConstIterator* _Right)
	{
		return (*(int*)(a) == *(int*)(_Right));
	}

	internal unsafe static uint EnumTextMapSize(std.EnumTextMapTree* a)
	{
		return *(uint*)((int)a + 8);
	}

	/// <summary>
	/// Stores the node returned by EnumTextMapLbound for _Keyval into iterator b and returns b.
	/// </summary>
	internal unsafe static std.EnumTextMapIterator* EnumTextMapLowerBound(std.EnumTextMapTree* a, std.EnumTextMapIterator* b, int* _Keyval)
	{
		*(int*)(b) = (int)EnumTextMapLbound(a, _Keyval);
		return b;
	}

	/// <summary>
	/// Frees only the head node block at offset 4. Other nodes are not touched here, so erase them
	/// first with EnumTextMapEraseSubtree.
	/// </summary>
	internal unsafe static void EnumTextMapFreeHead(std.EnumTextMapTreeVal* a)
	{
		delete((void*)(*(int*)((int)a + 4)));
	}

	/// <summary>
	/// The key is the first int of the pair, at node offset 12.
	/// </summary>
	internal unsafe static int* EnumTextMapNodeKey(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (int*)((int)_Pnode + 12);
	}

	internal unsafe static std.EnumTextPairAllocator* EnumTextPairAllocatorConstruct(std.EnumTextPairAllocator* a)
	{
		return a;
	}

	internal unsafe static std.EnumTextMapIterator* EnumTextMapIteratorConstruct(std.EnumTextMapIterator* a, std.EnumTextMapTreeNod._Node* _Pnode, std.EnumTextMapTreeVal* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextMapIteratorArrow(std.EnumTextMapIterator* a)
	{
		return (std.EnumTextPair*)(*(int*)(a) + 12);
	}

	internal unsafe static std.EnumTextMapConstIterator* EnumTextMapConstIteratorConstruct(std.EnumTextMapConstIterator* a)
	{
		*(int*)(a) = 0;
		return a;
	}

	internal unsafe static std.EnumTextMapTreeNod._Node* EnumTextMapUncheckedIteratorNode(std.EnumTextMapUncheckedIterator* a)
	{
		return (std.EnumTextMapTreeNod._Node*)(*(int*)(a));
	}

	internal unsafe static std.EnumTextPair* EnumTextMapNodeValue(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextPair*)((int)_Pnode + 12);
	}

	internal unsafe static std.EnumTextPairAllocator* EnumTextPairAllocatorConstruct(std.EnumTextPairAllocator* a, std.EnumTextPairAllocator* b)
	{
		return a;
	}

	/// <summary>
	/// Ignores _Count and frees the single block at _Ptr.
	/// </summary>
	internal unsafe static void EnumTextMapNodeAllocatorDeallocate(std.EnumTextMapNodeAllocator* a, std.EnumTextMapTreeNod._Node* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.EnumTextMapConstIterator* EnumTextMapConstIteratorConstruct(std.EnumTextMapConstIterator* a, std.EnumTextMapTreeNod._Node* _Pnode, std.EnumTextMapTreeVal* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextMapConstIteratorArrow(std.EnumTextMapConstIterator* a)
	{
		return (std.EnumTextPair*)(*(int*)(a) + 12);
	}

	internal unsafe static std.EnumTextMapUncheckedIterator* EnumTextMapUncheckedIteratorConstruct(std.EnumTextMapUncheckedIterator* a)
	{
		*(int*)(a) = 0;
		return a;
	}

	/// <summary>
	/// Returns the address of the head node's left link. The head's left, parent and right links
	/// hold the leftmost node, the root and the rightmost node.
	/// </summary>
	internal unsafe static std.EnumTextMapTreeNod._Node** EnumTextMapLeftmost(std.EnumTextMapTree* a)
	{
		return (std.EnumTextMapTreeNod._Node**)(*(int*)((int)a + 4));
	}

	/// <summary>
	/// Returns the address of the head's parent link, at offset 4, which holds the root.
	/// </summary>
	internal unsafe static std.EnumTextMapTreeNod._Node** EnumTextMapRoot(std.EnumTextMapTree* a)
	{
		return (std.EnumTextMapTreeNod._Node**)(*(int*)((int)a + 4) + 4);
	}

	/// <summary>
	/// Color byte at offset 44. Its neighbour at offset 45 is the nil flag that
	/// EnumTextMapEraseSubtree checks to stop.
	/// </summary>
	internal unsafe static sbyte* EnumTextMapNodeColor(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 44);
	}

	internal unsafe static sbyte* EnumTextMapNodeIsNil(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 45);
	}

	/// <summary>
	/// The node links lie at fixed offsets: left at 0, parent at 4, right at 8.
	/// </summary>
	internal unsafe static std.EnumTextMapTreeNod._Node** EnumTextMapNodeLeft(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextMapTreeNod._Node**)(_Pnode);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** EnumTextMapNodeParent(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextMapTreeNod._Node**)((int)_Pnode + 4);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** EnumTextMapNodeRight(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextMapTreeNod._Node**)((int)_Pnode + 8);
	}

	internal unsafe static std.EnumTextMapTreeNod* EnumTextMapTreeConstruct(std.EnumTextMapTreeNod* a, std.IntLess* _Parg, std.EnumTextPairAllocator* _Al)
	{
		std.IntLess _Newtree;
		_Newtree = *_Parg;
		return a;
	}

	/// <summary>
	/// Forwards _Count to StdAllocateEnumTextMapNodes with 0 as its second argument.
	/// </summary>
	internal unsafe static std.EnumTextMapTreeNod._Node* EnumTextMapNodeAllocatorAllocate(std.EnumTextMapNodeAllocator* a, uint _Count)
	{
		return StdAllocateEnumTextMapNodes(_Count, 0);
	}

	internal unsafe static bool EnumTextMapConstIteratorNotEqual(std.EnumTextMapConstIterator* a, std.EnumTextMapConstIterator* _Right)
	{
		return !((*(int*)(a) == *(int*)(_Right)));
	}

	internal unsafe static std.EnumTextMapUncheckedIterator* EnumTextMapUncheckedIteratorConstruct(std.EnumTextMapUncheckedIterator* a, std.EnumTextMapTreeNod._Node* _Pnode, std.EnumTextMapTreeVal* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return a;
	}

	/// <summary>
	/// Frees every node from _Rootnode downward without rebalancing. It recurses into the right
	/// child, then moves to the left child in the loop, so call depth grows only along right links.
	/// Starting on a nil node does nothing. For example, with a root, left child L and right child
	/// R: R is erased first, then the root's string and node are freed, then L is handled on the
	/// next pass.
	/// </summary>
	internal unsafe static void EnumTextMapEraseSubtree(std.EnumTextMapTree* a, std.EnumTextMapTreeNod._Node* _Rootnode)
	{
		std.EnumTextMapTreeNod._Node* _Tmp = _Rootnode;

		std.EnumTextMapTreeNod._Node* _Root;
		_Root = _Tmp;
		if (*(sbyte*)((int)_Tmp + 45) == 0)
		{
			std.EnumTextMapTree* _Tmp2 = (std.EnumTextMapTree*)((int)a + 13);

			std.EnumTextMapTree* _Alval;
			_Alval = _Tmp2;
			do
			{
				EnumTextMapEraseSubtree(a, ((std.EnumTextMapTreeNod._Node*)*(int*)((int)_Root + 8)));
				// The left link is read before the node is freed, because the node's memory can't
				// be read after delete.
				_Root = ((std.EnumTextMapTreeNod._Node*)*(int*)(_Root));
				// The pair's string is released before its node, so a heap text buffer is not left
				// without an owner.
				EnumTextMapDestroyPairValue((std.EnumTextPairAllocator*)_Alval, (std.EnumTextPair*)((int)_Rootnode + 12));
				delete(_Rootnode);
				_Rootnode = _Root;
			} while (*(sbyte*)((int)_Root + 45) == 0);

		}
	}

	/// <summary>
	/// Returns the address of the head's right link, at offset 8, which holds the rightmost node.
	/// </summary>
	internal unsafe static std.EnumTextMapTreeNod._Node** EnumTextMapRightmost(std.EnumTextMapTree* a)
	{
		return (std.EnumTextMapTreeNod._Node**)(*(int*)((int)a + 4) + 8);
	}

	internal unsafe static std.EnumTextMapTraits* EnumTextMapTreeValueConstruct(std.EnumTextMapTraits* a, std.IntLess _Parg)
	{
		return a;
	}

	/// <summary>
	/// Const and unchecked iterators share the same single node-pointer layout, so the decrement is
	/// delegated to the unchecked iterator.
	/// </summary>
	internal unsafe static std.EnumTextMapConstIterator* EnumTextMapConstIteratorDecrement(std.EnumTextMapConstIterator* a)
	{
		EnumTextMapUncheckedIteratorDecrement((std.EnumTextMapUncheckedIterator*)(a));
		return a;
	}

	/// <summary>
	/// Builds a pair from an enum key and a text pointer by forwarding to the matching
	/// EnumTextPairBaseConstruct. The overloads below differ only in their parameter types.
	/// </summary>
	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bct* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	/// <summary>
	/// EnumTextMapBuyNode makes a node that holds a copy of _Val, and EnumTextMapLinsert links it
	/// into the tree with false as its last argument. The insert outcome is written to b, which is
	/// returned.
	/// </summary>
	internal unsafe static std.EnumTextMapInsertResult* EnumTextMapInsert(std.EnumTextMapTree* a, std.EnumTextMapInsertResult* b, std.EnumTextPair* _Val)
	{
		EnumTextMapLinsert(a, b, EnumTextMapBuyNode((std.EnumTextMapTreeVal*)(a), _Val), false);
		return b;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bp* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hav* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.haw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hax* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hay* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gzg* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.ap* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.haz* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.aq* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.ckr* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hba* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.aw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbb* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbc* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbd* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbe* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.erw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.emv* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbg* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gur* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gzf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.at* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbi* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbj* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.au* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bj* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbl* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gzh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.an* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	/// <summary>
	/// Same forwarding as the Results-keyed overloads, but the key is a VpnEnums.States value.
	/// </summary>
	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.gzf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.hbm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.bg* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.gur* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.bh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.emv* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.States* _Val1, d.gzh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	/// <summary>
	/// OpType-keyed variant: the key's 4 bytes go to offset 0 and the text into the string at
	/// offset 4.
	/// </summary>
	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.wu* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bn* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bl* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.ejp* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.aw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bo* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	/// <summary>
	/// The key here is a vpn_nat_mode_t value, copied as 4 bytes like the other enum keys.
	/// </summary>
	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_nat_mode_t* _Val1, d.bm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_nat_mode_t* _Val1, d.be* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_nat_mode_t* _Val1, d.au* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_crypto_t* _Val1, d.bk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_crypto_t* _Val1, d.aw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_hash_t* _Val1, d.bm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_compress_t* _Val1, d.am* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextPairConstruct(std.EnumTextPair* a, vpn_compress_t* _Val1, d.bi* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return a;
	}

	/// <summary>
	/// The pair's key is its first 4 bytes, read as an int.
	/// </summary>
	internal unsafe static int* EnumTextPairKey(std.EnumTextPair* _Val)
	{
		return (int*)(_Val);
	}

	internal unsafe static std.EnumTextPair* EnumTextMapForwardPair(std.EnumTextPair* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Releases only the pair's string, since the int key needs no cleanup. EnumTextMapEraseSubtree
	/// calls this just before it frees the node.
	/// </summary>
	internal unsafe static void EnumTextMapDestroyPairValue(std.EnumTextPairAllocator* _Alval, std.EnumTextPair* _Pdest)
	{
		std.StdString* _Tmp = (std.StdString*)((int)_Pdest + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	internal unsafe static std.EnumTextMapNodeAllocator* EnumTextMapNodeAllocatorConstruct(std.EnumTextMapNodeAllocator* a, std.EnumTextPairAllocator* b)
	{
		return a;
	}

	internal unsafe static void EnumTextPairAllocatorDestroy(std.EnumTextPairAllocator* a, std.EnumTextPair* _Ptr)
	{
		std.StdString* _Tmp = (std.StdString*)((int)_Ptr + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	/// <summary>
	/// Delegates to the unchecked iterator's increment and returns a, which now sits on the next
	/// node.
	/// </summary>
	internal unsafe static std.EnumTextMapIterator* EnumTextMapIteratorIncrement(std.EnumTextMapIterator* a)
	{
		EnumTextMapUncheckedIteratorIncrement((std.EnumTextMapUncheckedIterator*)(a));
		return a;
	}

	/// <summary>
	/// Returns 134217727 whatever the tree holds, the same limit that EnumTextPairAllocatorMaxSize
	/// reports.
	/// </summary>
	internal unsafe static uint EnumTextMapMaxSize(std.EnumTextMapTree* a)
	{
		return 134217727;
	}

	internal unsafe static std.EnumTextMapConstIterator* EnumTextMapConstIteratorIncrement(std.EnumTextMapConstIterator* a)
	{
		EnumTextMapUncheckedIteratorIncrement((std.EnumTextMapUncheckedIterator*)(a));
		return a;
	}

	internal unsafe static uint EnumTextPairAllocatorMaxSize(std.EnumTextPairAllocator* a)
	{
		return 134217727;
	}

	internal unsafe static VpnEnums.Results* EnumTextForwardResult(VpnEnums.Results* _Arg)
	{
		return _Arg;
	}

	internal unsafe static d.bct* EnumTextForwardText(d.bct* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the key's 4 bytes to offset 0 and sets the string at offset 4 to empty inline state.
	/// Then it measures the text up to its terminator and assigns that many characters. The empty
	/// state must come first because the string occupies fresh memory that StdStringAssign would
	/// otherwise read. For example, "OK" gives a count of 2.
	/// </summary>
	internal unsafe static std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bct* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.bct* _Ptr;
		std.StdString* _Tmp = (std.StdString*)((int)a + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
		_Ptr = _Val2;
		// The first byte is tested before the loop, so an empty text measures 0. _Val2 must not be
		// null.
		if (*(sbyte*)(_Val2) != 0)
		{
			do
			{
				_Ptr = (d.bct*)((int)_Ptr + 1);
			} while (*(sbyte*)(_Ptr) != 0);

		}
		int _Count = (int)_Ptr - (int)_Val2;
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return a;
	}

	internal unsafe static std.EnumTextPair* EnumTextMapForwardValuePair(std.EnumTextPair* _Arg)
	{
		return _Arg;
	}

	internal unsafe static d.bp* EnumTextForwardText(d.bp* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same steps as the d.bct overload: copy the key, make the string empty, measure the text and
	/// assign it.
	/// </summary>
	internal unsafe static std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bp* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.bp* _Ptr;
		std.StdString* _Tmp = (std.StdString*)((int)a + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
		_Ptr = _Val2;
		if (*(sbyte*)(_Val2) != 0)
		{
			do
			{
				_Ptr = (d.bp*)((int)_Ptr + 1);
			} while (*(sbyte*)(_Ptr) != 0);

		}
		int _Count = (int)_Ptr - (int)_Val2;
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return a;
	}

	internal unsafe static d.bk* EnumTextForwardText(d.bk* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same steps again for d.bk text; a text of three characters assigns a count of 3.
	/// </summary>
	internal unsafe static std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bk* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.bk* _Ptr;
		std.StdString* _Tmp = (std.StdString*)((int)a + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
		_Ptr = _Val2;
		if (*(sbyte*)(_Val2) != 0)
		{
			do
			{
				_Ptr = (d.bk*)((int)_Ptr + 1);
			} while (*(sbyte*)(_Ptr) != 0);

		}
		int _Count = (int)_Ptr - (int)_Val2;
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return a;
	}

	internal unsafe static d.hav* EnumTextForwardText(d.hav* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same key copy, empty-string setup and measured assign, here for d.hav text.
	/// </summary>
	internal unsafe static std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hav* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.hav* _Ptr;
		std.StdString* _Tmp = (std.StdString*)((int)a + 4);

		std.StdString* _Node;
		_Node = _Tmp;
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
		_Ptr = _Val2;
		if (*(sbyte*)(_Val2) != 0)
		{
			do
			{
				_Ptr = (d.hav*)((int)_Ptr + 1);
			} while (*(sbyte*)(_Ptr) != 0);

		}
		int _Count = (int)_Ptr - (int)_Val2;
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return a;
	}

	/// <summary>
	/// Returns the text pointer unchanged, so it can be passed straight on to the d.haw pair
	/// constructor.
	/// </summary>
	internal unsafe static d.haw* EnumTextForwardText(d.haw* _Arg)
	{
		return _Arg;
	}
}
