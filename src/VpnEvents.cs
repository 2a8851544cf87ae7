using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void delete(void* p0) => free(p0);

	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	[DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* memmove(void* p0, void* p1, uint p2);

	internal unsafe static std.bidirectional_iterator_tag* admu(std.bidirectional_iterator_tag* a, std.ApiCbMapConstIterator* b)
	{
		return (std.bidirectional_iterator_tag*)(a);
	}

	internal unsafe static std.ApiCbMapConstIterator* admw(std.ApiCbMapConstIterator* _Arg)
	{
		return (std.ApiCbMapConstIterator*)(_Arg);
	}

	internal unsafe static void admz(std.ApiCbMapPair* _Ptr)
	{
	}
	internal unsafe static std.ApiCbMapIterator* adna(std.ApiCbMapIterator* _Arg)
	{
		return (std.ApiCbMapIterator*)(_Arg);
	}
	internal unsafe static void adnc(std.ApiCbMapPairAllocator* _Alval, std.ApiCbMapPair* _Pdest, std.ApiCbMapPair* _Src)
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
				delete((void*)_Ptr, (void*)_Pdest);
			}
		}
	}
	internal unsafe static std.ApiCbMapIterator* adnd(std.ApiCbMapIterator* _Arg)
	{
		return (std.ApiCbMapIterator*)(_Arg);
	}
	internal unsafe static void adnf(std.ApiCbMapPairAllocator* _Alval, std.ApiCbMapPair* _Ptr, std.ApiCbMapPair* _Val)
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
			adng(_Ptr, _Val);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete((void*)_Ptr2, (void*)_Ptr);
			}
		}
	}
	internal unsafe static std.ApiCbMapPair* adng(std.ApiCbMapPair* a, std.ApiCbMapPair* _Right)
	{
		*(int*)(a) = *(int*)(_Right);
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		return (std.ApiCbMapPair*)(a);
	}

	internal unsafe static std.ApiCbMapPairBase* adnh(std.ApiCbMapPairBase* a, VpnEnums.ApiCbType* _Val1, ApiConnectBase** _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		*(int*)((int)a + 4) = *(int*)(_Val2);
		return (std.ApiCbMapPairBase*)(a);
	}

	internal unsafe static VpnEnums.ApiCbType* adni(VpnEnums.ApiCbType* _Arg)
	{
		return (VpnEnums.ApiCbType*)(_Arg);
	}

	internal unsafe static ApiConnectBase** adnj(ApiConnectBase** _Arg)
	{
		return (ApiConnectBase**)(_Arg);
	}

	internal unsafe static VpnEnums.ApiCbType* adnk(VpnEnums.ApiCbType* _Arg)
	{
		return (VpnEnums.ApiCbType*)(_Arg);
	}

	internal unsafe static ApiConnectBase** adnl(ApiConnectBase** _Arg)
	{
		return (ApiConnectBase**)(_Arg);
	}

	internal unsafe static VpnEnums.ApiCbType adnm(ApiDisconnect* a)
	{
		return VpnEnums.ApiCbType.DISCONNECT_CB;
	}

	internal unsafe static void adnr(ApiDisconnect* a, int result)
	{
		adjd((ApiConnectBase*)a, VpnEnums.OpType.DISCONNECT, result);
	}

	internal unsafe static byte adnw(SvcStateEvent* a)
	{
		return *(byte*)((int)a + 124);
	}

	internal unsafe static void adoc(SvcStateEvent* a, vpn_ip_addr_t* peer)
	{
		if (peer != null)
		{
			sbyte* _Tmp;

			sbyte* _Node;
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
			_Count = (int)((int)_Tmp - (int)_Node);
			StdStringAssign((std.StdString*)((int)a + 36), _Node, (uint)_Count);
		}
	}

	internal unsafe static void adod(SvcStateEvent* a, int result)
	{
		*(int*)((int)a + 120) = result;
	}

	internal unsafe static void adof(SvcStateEvent* a, sbyte* reason)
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
			_Count = (int)((int)_Tmp - (int)_Node);
			StdStringAssign((std.StdString*)((int)a + 92), _Node, (uint)_Count);
		}
	}

	internal unsafe static void adog(SvcStateEvent* a, uint isRemote)
	{
		int _Tmp;
		_Tmp = (isRemote != 0 ? 1 : 0);
		*(bool*)((int)a + 124) = _Tmp != 0;
	}

	internal unsafe static std.StdString* aeup(std.StdString* a, std.StdString* _Right)
	{
		*(int*)((int)a + 20) = 15;
		*(int*)((int)a + 16) = 0;
		*(sbyte*)(a) = 0;
		adjv(a, _Right);
		return (std.StdString*)(a);
	}

	internal unsafe static std.StdString* adjv(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAssign(a, _Right);
	}

	internal unsafe static std.StdString* aeus(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAssign(a, _Right, 0, unchecked((uint)-1));
	}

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
			if (*(uint*)((int)_Right + 20) < 16)
			{
				memmove((void*)a, (void*)_Right, ((uint)(*(int*)((int)_Right + 16) + 1)));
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
		return (std.StdString*)(a);
	}

	internal unsafe static std.StdString* aeut(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAssign(a, _Right, 0, unchecked((uint)-1));
	}

	internal unsafe static std.StdString* StdStringAppend(std.StdString* a, std.StdString* _Right)
	{
		return StdStringAppend(a, _Right, 0, unchecked((uint)-1));
	}

	internal unsafe static std.CharAllocator* adoj(std.StdString* a, std.CharAllocator* b)
	{
		return (std.CharAllocator*)(b);
	}

	internal unsafe static std.CharAllocator* adol(std.CharAllocator* _Arg)
	{
		return (std.CharAllocator*)(_Arg);
	}

	internal unsafe static std.StdString* adom(std.StdString* _Arg)
	{
		return (std.StdString*)(_Arg);
	}

	internal unsafe static bool adon(std.CharAllocator* _Left, std.CharAllocator* _Right)
	{
		return false;
	}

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
		_Count = (int)((int)_Tmp - (int)_Node);
		return StdStringAppend(a, _Ptr, (uint)_Count);
	}

	internal unsafe static std.StdString* StdStringInsert(std.StdString* a, uint _Off, std.StdString* _Right)
	{
		return StdStringInsert(a, _Off, _Right, 0, unchecked((uint)-1));
	}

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
		_Count = (int)((int)_Tmp - (int)_Node);
		return StdStringInsert(a, _Off, _Ptr, (uint)_Count);
	}

	internal unsafe static uint adop(std.StdString* a)
	{
		return *(uint*)((int)a + 20);
	}

	internal unsafe static std.StdString* adoq(std.StdString* _Arg)
	{
		return (std.StdString*)(_Arg);
	}

	internal unsafe static bool ador(std.CharAllocator* a, std.CharAllocator* b)
	{
		return true;
	}

	internal unsafe static void adou(std.EnumTextMap* a)
	{
		EnumTextMapTreeDestroy((std.EnumTextMapTree*)a);
	}

	internal unsafe static void adpi(VpnEnums* a)
	{
	}

	internal unsafe static void adpk(std.EnumTextPair* a)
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

	internal unsafe static void adpl(std.EnumTextPairBase* a)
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

	internal unsafe static std.EnumTextMapIterator* adpv(std.EnumTextMapTree* a, std.EnumTextMapIterator* b)
	{
		*(int*)(b) = *(int*)((int)a + 4);
		return (std.EnumTextMapIterator*)(b);
	}

	internal unsafe static bool adpw(std.EnumTextMapTree* a)
	{
		return *(int*)((int)a + 8) == 0;
	}

	internal unsafe static std.EnumTextMapIterator* adpy(std.EnumTextMapIterator* a)
	{
		*(int*)(a) = 0;
		return (std.EnumTextMapIterator*)(a);
	}

	internal unsafe static std.EnumTextPair* adpz(std.EnumTextMapIterator* a)
	{
		return (std.EnumTextPair*)(*(int*)(a) + 12);
	}

	internal unsafe static bool adqa(std.EnumTextMapConstIterator* a, std.EnumTextMapConstIterator* _Right)
	{
		return (*(int*)(a) == *(int*)(_Right));
	}

	internal unsafe static uint adqc(std.EnumTextMapTree* a)
	{
		return *(uint*)((int)a + 8);
	}

	internal unsafe static std.EnumTextMapIterator* adqd(std.EnumTextMapTree* a, std.EnumTextMapIterator* b, int* _Keyval)
	{
		*(int*)(b) = (int)EnumTextMapLbound(a, _Keyval);
		return (std.EnumTextMapIterator*)(b);
	}

	internal unsafe static void adqf(std.EnumTextMapTreeVal* a)
	{
		delete((void*)(*(int*)((int)a + 4)));
	}

	internal unsafe static int* adqg(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (int*)((int)_Pnode + 12);
	}

	internal unsafe static std.EnumTextPairAllocator* adqh(std.EnumTextPairAllocator* a)
	{
		return (std.EnumTextPairAllocator*)(a);
	}

	internal unsafe static std.EnumTextMapIterator* adpy(std.EnumTextMapIterator* a, std.EnumTextMapTreeNod._Node* _Pnode, std.EnumTextMapTreeVal* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return (std.EnumTextMapIterator*)(a);
	}

	internal unsafe static std.EnumTextPair* adqi(std.EnumTextMapIterator* a)
	{
		return (std.EnumTextPair*)(*(int*)(a) + 12);
	}

	internal unsafe static std.EnumTextMapConstIterator* adqj(std.EnumTextMapConstIterator* a)
	{
		*(int*)(a) = 0;
		return (std.EnumTextMapConstIterator*)(a);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node* adqk(std.EnumTextMapUncheckedIterator* a)
	{
		return (std.EnumTextMapTreeNod._Node*)(*(int*)(a));
	}

	internal unsafe static std.EnumTextPair* adqp(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextPair*)((int)_Pnode + 12);
	}

	internal unsafe static std.EnumTextPairAllocator* adqh(std.EnumTextPairAllocator* a, std.EnumTextPairAllocator* b)
	{
		return (std.EnumTextPairAllocator*)(a);
	}

	internal unsafe static void adqq(std.EnumTextMapNodeAllocator* a, std.EnumTextMapTreeNod._Node* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.EnumTextMapConstIterator* adqj(std.EnumTextMapConstIterator* a, std.EnumTextMapTreeNod._Node* _Pnode, std.EnumTextMapTreeVal* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return (std.EnumTextMapConstIterator*)(a);
	}

	internal unsafe static std.EnumTextPair* adqr(std.EnumTextMapConstIterator* a)
	{
		return (std.EnumTextPair*)(*(int*)(a) + 12);
	}

	internal unsafe static std.EnumTextMapUncheckedIterator* adqs(std.EnumTextMapUncheckedIterator* a)
	{
		*(int*)(a) = 0;
		return (std.EnumTextMapUncheckedIterator*)(a);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** adqu(std.EnumTextMapTree* a)
	{
		return (std.EnumTextMapTreeNod._Node**)(*(int*)((int)a + 4));
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** adqv(std.EnumTextMapTree* a)
	{
		return (std.EnumTextMapTreeNod._Node**)(*(int*)((int)a + 4) + 4);
	}

	internal unsafe static sbyte* adqw(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 44);
	}

	internal unsafe static sbyte* adqx(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 45);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** adqy(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextMapTreeNod._Node**)(_Pnode);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** adqz(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextMapTreeNod._Node**)((int)_Pnode + 4);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** adra(std.EnumTextMapTreeNod._Node* _Pnode)
	{
		return (std.EnumTextMapTreeNod._Node**)((int)_Pnode + 8);
	}

	internal unsafe static std.EnumTextMapTreeNod* adrb(std.EnumTextMapTreeNod* a, std.IntLess* _Parg, std.EnumTextPairAllocator* _Al)
	{
		std.IntLess _Newtree;
		_Newtree = *_Parg;
		return (std.EnumTextMapTreeNod*)(a);
	}

	internal unsafe static std.EnumTextMapTreeNod._Node* adrc(std.EnumTextMapNodeAllocator* a, uint _Count)
	{
		return StdAllocateEnumTextMapNodes(_Count, 0);
	}

	internal unsafe static bool adre(std.EnumTextMapConstIterator* a, std.EnumTextMapConstIterator* _Right)
	{
		return !((*(int*)(a) == *(int*)(_Right)));
	}

	internal unsafe static std.EnumTextMapUncheckedIterator* adqs(std.EnumTextMapUncheckedIterator* a, std.EnumTextMapTreeNod._Node* _Pnode, std.EnumTextMapTreeVal* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return (std.EnumTextMapUncheckedIterator*)(a);
	}

	internal unsafe static void adrf(std.EnumTextMapTree* a, std.EnumTextMapTreeNod._Node* _Rootnode)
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
				adrf(a, ((std.EnumTextMapTreeNod._Node*)*(int*)((int)_Root + 8)));
				_Root = ((std.EnumTextMapTreeNod._Node*)*(int*)(_Root));
				adtw((std.EnumTextPairAllocator*)_Alval, (std.EnumTextPair*)((int)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = _Root;
			} while (*(sbyte*)((int)_Root + 45) == 0);

		}
	}

	internal unsafe static std.EnumTextMapTreeNod._Node** adrh(std.EnumTextMapTree* a)
	{
		return (std.EnumTextMapTreeNod._Node**)(*(int*)((int)a + 4) + 8);
	}

	internal unsafe static std.EnumTextMapTraits* adrl(std.EnumTextMapTraits* a, std.IntLess _Parg)
	{
		return (std.EnumTextMapTraits*)(a);
	}

	internal unsafe static std.EnumTextMapConstIterator* adrd(std.EnumTextMapConstIterator* a)
	{
		EnumTextMapUncheckedIteratorDecrement((std.EnumTextMapUncheckedIterator*)(a));
		return (std.EnumTextMapConstIterator*)(a);
	}

	internal unsafe static std.EnumTextPair* adrn(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bct* _Val2)
	{
		adul((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextMapInsertResult* adro(std.EnumTextMapTree* a, std.EnumTextMapInsertResult* b, std.EnumTextPair* _Val)
	{
		EnumTextMapLinsert(a, b, EnumTextMapBuyNode((std.EnumTextMapTreeVal*)(a), _Val), false);
		return (std.EnumTextMapInsertResult*)(b);
	}

	internal unsafe static std.EnumTextPair* adrp(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bp* _Val2)
	{
		adup((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrq(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bk* _Val2)
	{
		adur((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrr(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hav* _Val2)
	{
		adut((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrs(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.haw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrt(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hax* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adru(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hay* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrv(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gzg* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrw(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.ap* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrx(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.haz* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adry(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.aq* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adrz(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.ckr* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsa(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hba* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsb(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.aw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsc(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbb* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsd(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbc* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adse(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbd* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsf(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbe* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsg(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.erw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsh(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.emv* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsi(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsj(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbg* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsk(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gur* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsl(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsm(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gzf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsn(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.at* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adso(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbi* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsp(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbj* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsq(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.au* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsr(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.bj* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adss(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adst(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.hbl* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsu(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.gzh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsv(std.EnumTextPair* a, VpnEnums.Results* _Val1, d.an* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsw(std.EnumTextPair* a, VpnEnums.States* _Val1, d.gzf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsx(std.EnumTextPair* a, VpnEnums.States* _Val1, d.hbm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsy(std.EnumTextPair* a, VpnEnums.States* _Val1, d.bg* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adsz(std.EnumTextPair* a, VpnEnums.States* _Val1, d.gur* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adta(std.EnumTextPair* a, VpnEnums.States* _Val1, d.bh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtb(std.EnumTextPair* a, VpnEnums.States* _Val1, d.emv* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtc(std.EnumTextPair* a, VpnEnums.States* _Val1, d.gzh* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtd(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.wu* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adte(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bn* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtf(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtg(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bl* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adth(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bf* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adti(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.ejp* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtj(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtk(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.aw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtl(std.EnumTextPair* a, VpnEnums.OpType* _Val1, d.bo* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtm(std.EnumTextPair* a, vpn_nat_mode_t* _Val1, d.bm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtn(std.EnumTextPair* a, vpn_nat_mode_t* _Val1, d.be* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adto(std.EnumTextPair* a, vpn_nat_mode_t* _Val1, d.au* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtp(std.EnumTextPair* a, vpn_crypto_t* _Val1, d.bk* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtq(std.EnumTextPair* a, vpn_crypto_t* _Val1, d.aw* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtr(std.EnumTextPair* a, vpn_hash_t* _Val1, d.bm* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adts(std.EnumTextPair* a, vpn_compress_t* _Val1, d.am* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static std.EnumTextPair* adtt(std.EnumTextPair* a, vpn_compress_t* _Val1, d.bi* _Val2)
	{
		EnumTextPairBaseConstruct((std.EnumTextPairBase*)(a), _Val1, _Val2);
		return (std.EnumTextPair*)(a);
	}

	internal unsafe static int* adtu(std.EnumTextPair* _Val)
	{
		return (int*)(_Val);
	}

	internal unsafe static std.EnumTextPair* adtv(std.EnumTextPair* _Val)
	{
		return (std.EnumTextPair*)(_Val);
	}

	internal unsafe static void adtw(std.EnumTextPairAllocator* _Alval, std.EnumTextPair* _Pdest)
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

	internal unsafe static std.EnumTextMapNodeAllocator* adtx(std.EnumTextMapNodeAllocator* a, std.EnumTextPairAllocator* b)
	{
		return (std.EnumTextMapNodeAllocator*)(a);
	}

	internal unsafe static void adua(std.EnumTextPairAllocator* a, std.EnumTextPair* _Ptr)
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

	internal unsafe static std.EnumTextMapIterator* adud(std.EnumTextMapIterator* a)
	{
		EnumTextMapUncheckedIteratorIncrement((std.EnumTextMapUncheckedIterator*)(a));
		return (std.EnumTextMapIterator*)(a);
	}

	internal unsafe static uint adue(std.EnumTextMapTree* a)
	{
		return 134217727;
	}

	internal unsafe static std.EnumTextMapConstIterator* adug(std.EnumTextMapConstIterator* a)
	{
		EnumTextMapUncheckedIteratorIncrement((std.EnumTextMapUncheckedIterator*)(a));
		return (std.EnumTextMapConstIterator*)(a);
	}

	internal unsafe static uint aduh(std.EnumTextPairAllocator* a)
	{
		return 134217727;
	}

	internal unsafe static VpnEnums.Results* aduj(VpnEnums.Results* _Arg)
	{
		return (VpnEnums.Results*)(_Arg);
	}

	internal unsafe static d.bct* aduk(d.bct* _Arg)
	{
		return (d.bct*)(_Arg);
	}

	internal unsafe static std.EnumTextPairBase* adul(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bct* _Val2)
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
		if (*(sbyte*)(_Val2) != 0)
		{
			do
			{
				_Ptr = (d.bct*)((int)_Ptr + 1);
			} while (*(sbyte*)(_Ptr) != 0);

		}
		int _Count = (int)((int)_Ptr - (int)_Val2);
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.EnumTextPairBase*)(a);
	}

	internal unsafe static std.EnumTextPair* adum(std.EnumTextPair* _Arg)
	{
		return (std.EnumTextPair*)(_Arg);
	}

	internal unsafe static d.bp* aduo(d.bp* _Arg)
	{
		return (d.bp*)(_Arg);
	}

	internal unsafe static std.EnumTextPairBase* adup(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bp* _Val2)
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
		int _Count = (int)((int)_Ptr - (int)_Val2);
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.EnumTextPairBase*)(a);
	}

	internal unsafe static d.bk* aduq(d.bk* _Arg)
	{
		return (d.bk*)(_Arg);
	}

	internal unsafe static std.EnumTextPairBase* adur(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bk* _Val2)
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
		int _Count = (int)((int)_Ptr - (int)_Val2);
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.EnumTextPairBase*)(a);
	}

	internal unsafe static d.hav* adus(d.hav* _Arg)
	{
		return (d.hav*)(_Arg);
	}

	internal unsafe static std.EnumTextPairBase* adut(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hav* _Val2)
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
		int _Count = (int)((int)_Ptr - (int)_Val2);
		StdStringAssign(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.EnumTextPairBase*)(a);
	}

	internal unsafe static d.haw* aduu(d.haw* _Arg)
	{
		return (d.haw*)(_Arg);
	}
}
