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

	internal unsafe static std.bidirectional_iterator_tag* admu(std.bidirectional_iterator_tag* a, std.gze* b)
	{
		return (std.bidirectional_iterator_tag*)(a);
	}

	internal unsafe static std.gze* admw(std.gze* _Arg)
	{
		return (std.gze*)(_Arg);
	}

	internal unsafe static void admz(std.gzl* _Ptr)
	{
	}
	internal unsafe static std.gzk* adna(std.gzk* _Arg)
	{
		return (std.gzk*)(_Arg);
	}
	internal unsafe static void adnc(std.gzm* _Alval, std.gzl* _Pdest, std.gzl* _Src)
	{
		std.gzl* _Ptr;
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
	internal unsafe static std.gzk* adnd(std.gzk* _Arg)
	{
		return (std.gzk*)(_Arg);
	}
	internal unsafe static void adnf(std.gzm* _Alval, std.gzl* _Ptr, std.gzl* _Val)
	{
		std.gzl* _Ptr2;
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
	internal unsafe static std.gzl* adng(std.gzl* a, std.gzl* _Right)
	{
		*(int*)(a) = *(int*)(_Right);
		*(int*)((int)a + 4) = *(int*)((int)_Right + 4);
		return (std.gzl*)(a);
	}

	internal unsafe static std.gzx* adnh(std.gzx* a, VpnEnums.ApiCbType* _Val1, ApiConnectBase** _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		*(int*)((int)a + 4) = *(int*)(_Val2);
		return (std.gzx*)(a);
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
			addc((std.ry*)((int)a + 36), _Node, (uint)_Count);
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
			addc((std.ry*)((int)a + 92), _Node, (uint)_Count);
		}
	}

	internal unsafe static void adog(SvcStateEvent* a, uint isRemote)
	{
		int _Tmp;
		_Tmp = (isRemote != 0 ? 1 : 0);
		*(bool*)((int)a + 124) = _Tmp != 0;
	}

	internal unsafe static std.ry* aeup(std.ry* a, std.ry* _Right)
	{
		*(int*)((int)a + 20) = 15;
		*(int*)((int)a + 16) = 0;
		*(sbyte*)(a) = 0;
		adjv(a, _Right);
		return (std.ry*)(a);
	}

	internal unsafe static std.ry* adjv(std.ry* a, std.ry* _Right)
	{
		return addc(a, _Right);
	}

	internal unsafe static std.ry* aeus(std.ry* a, std.ry* _Right)
	{
		return addc(a, _Right, 0, unchecked((uint)-1));
	}

	internal unsafe static std.ry* addc(std.ry* a, std.ry* _Right)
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
		return (std.ry*)(a);
	}

	internal unsafe static std.ry* aeut(std.ry* a, std.ry* _Right)
	{
		return addc(a, _Right, 0, unchecked((uint)-1));
	}

	internal unsafe static std.ry* adoi(std.ry* a, std.ry* _Right)
	{
		return adoi(a, _Right, 0, unchecked((uint)-1));
	}

	internal unsafe static std.gvy* adoj(std.ry* a, std.gvy* b)
	{
		return (std.gvy*)(b);
	}

	internal unsafe static std.gvy* adol(std.gvy* _Arg)
	{
		return (std.gvy*)(_Arg);
	}

	internal unsafe static std.ry* adom(std.ry* _Arg)
	{
		return (std.ry*)(_Arg);
	}

	internal unsafe static bool adon(std.gvy* _Left, std.gvy* _Right)
	{
		return false;
	}

	internal unsafe static std.ry* adoi(std.ry* a, sbyte* _Ptr)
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
		return adoi(a, _Ptr, (uint)_Count);
	}

	internal unsafe static std.ry* adoo(std.ry* a, uint _Off, std.ry* _Right)
	{
		return adoo(a, _Off, _Right, 0, unchecked((uint)-1));
	}

	internal unsafe static std.ry* adoo(std.ry* a, uint _Off, sbyte* _Ptr)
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
		return adoo(a, _Off, _Ptr, (uint)_Count);
	}

	internal unsafe static uint adop(std.ry* a)
	{
		return *(uint*)((int)a + 20);
	}

	internal unsafe static std.ry* adoq(std.ry* _Arg)
	{
		return (std.ry*)(_Arg);
	}

	internal unsafe static bool ador(std.gvy* a, std.gvy* b)
	{
		return true;
	}

	internal unsafe static void adou(std.hbp* a)
	{
		adpu((std.hbt*)a);
	}

	internal unsafe static void adpi(VpnEnums* a)
	{
	}

	internal unsafe static void adpk(std.hbq* a)
	{
		std.ry* _Tmp = (std.ry*)((int)a + 4);

		std.ry* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	internal unsafe static void adpl(std.hbs* a)
	{
		std.ry* _Tmp = (std.ry*)((int)a + 4);

		std.ry* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	internal unsafe static std.hbu* adpv(std.hbt* a, std.hbu* b)
	{
		*(int*)(b) = *(int*)((int)a + 4);
		return (std.hbu*)(b);
	}

	internal unsafe static bool adpw(std.hbt* a)
	{
		return *(int*)((int)a + 8) == 0;
	}

	internal unsafe static std.hbu* adpy(std.hbu* a)
	{
		*(int*)(a) = 0;
		return (std.hbu*)(a);
	}

	internal unsafe static std.hbq* adpz(std.hbu* a)
	{
		return (std.hbq*)(*(int*)(a) + 12);
	}

	internal unsafe static bool adqa(std.hbo* a, std.hbo* _Right)
	{
		return (*(int*)(a) == *(int*)(_Right));
	}

	internal unsafe static uint adqc(std.hbt* a)
	{
		return *(uint*)((int)a + 8);
	}

	internal unsafe static std.hbu* adqd(std.hbt* a, std.hbu* b, int* _Keyval)
	{
		*(int*)(b) = (int)adqn(a, _Keyval);
		return (std.hbu*)(b);
	}

	internal unsafe static void adqf(std.hby* a)
	{
		delete((void*)(*(int*)((int)a + 4)));
	}

	internal unsafe static int* adqg(std.hbz._Node* _Pnode)
	{
		return (int*)((int)_Pnode + 12);
	}

	internal unsafe static std.hbv* adqh(std.hbv* a)
	{
		return (std.hbv*)(a);
	}

	internal unsafe static std.hbu* adpy(std.hbu* a, std.hbz._Node* _Pnode, std.hby* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return (std.hbu*)(a);
	}

	internal unsafe static std.hbq* adqi(std.hbu* a)
	{
		return (std.hbq*)(*(int*)(a) + 12);
	}

	internal unsafe static std.hbo* adqj(std.hbo* a)
	{
		*(int*)(a) = 0;
		return (std.hbo*)(a);
	}

	internal unsafe static std.hbz._Node* adqk(std.hca* a)
	{
		return (std.hbz._Node*)(*(int*)(a));
	}

	internal unsafe static std.hbq* adqp(std.hbz._Node* _Pnode)
	{
		return (std.hbq*)((int)_Pnode + 12);
	}

	internal unsafe static std.hbv* adqh(std.hbv* a, std.hbv* b)
	{
		return (std.hbv*)(a);
	}

	internal unsafe static void adqq(std.hcb* a, std.hbz._Node* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.hbo* adqj(std.hbo* a, std.hbz._Node* _Pnode, std.hby* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return (std.hbo*)(a);
	}

	internal unsafe static std.hbq* adqr(std.hbo* a)
	{
		return (std.hbq*)(*(int*)(a) + 12);
	}

	internal unsafe static std.hca* adqs(std.hca* a)
	{
		*(int*)(a) = 0;
		return (std.hca*)(a);
	}

	internal unsafe static std.hbz._Node** adqu(std.hbt* a)
	{
		return (std.hbz._Node**)(*(int*)((int)a + 4));
	}

	internal unsafe static std.hbz._Node** adqv(std.hbt* a)
	{
		return (std.hbz._Node**)(*(int*)((int)a + 4) + 4);
	}

	internal unsafe static sbyte* adqw(std.hbz._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 44);
	}

	internal unsafe static sbyte* adqx(std.hbz._Node* _Pnode)
	{
		return (sbyte*)((int)_Pnode + 45);
	}

	internal unsafe static std.hbz._Node** adqy(std.hbz._Node* _Pnode)
	{
		return (std.hbz._Node**)(_Pnode);
	}

	internal unsafe static std.hbz._Node** adqz(std.hbz._Node* _Pnode)
	{
		return (std.hbz._Node**)((int)_Pnode + 4);
	}

	internal unsafe static std.hbz._Node** adra(std.hbz._Node* _Pnode)
	{
		return (std.hbz._Node**)((int)_Pnode + 8);
	}

	internal unsafe static std.hbz* adrb(std.hbz* a, std.cks* _Parg, std.hbv* _Al)
	{
		std.cks _Newtree;
		_Newtree = *_Parg;
		return (std.hbz*)(a);
	}

	internal unsafe static std.hbz._Node* adrc(std.hcb* a, uint _Count)
	{
		return adty(_Count, 0);
	}

	internal unsafe static bool adre(std.hbo* a, std.hbo* _Right)
	{
		return !((*(int*)(a) == *(int*)(_Right)));
	}

	internal unsafe static std.hca* adqs(std.hca* a, std.hbz._Node* _Pnode, std.hby* _Plist)
	{
		*(int*)(a) = (int)_Pnode;
		return (std.hca*)(a);
	}

	internal unsafe static void adrf(std.hbt* a, std.hbz._Node* _Rootnode)
	{
		std.hbz._Node* _Tmp = _Rootnode;

		std.hbz._Node* _Root;
		_Root = _Tmp;
		if (*(sbyte*)((int)_Tmp + 45) == 0)
		{
			std.hbt* _Tmp2 = (std.hbt*)((int)a + 13);

			std.hbt* _Alval;
			_Alval = _Tmp2;
			do
			{
				adrf(a, ((std.hbz._Node*)*(int*)((int)_Root + 8)));
				_Root = ((std.hbz._Node*)*(int*)(_Root));
				adtw((std.hbv*)_Alval, (std.hbq*)((int)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = _Root;
			} while (*(sbyte*)((int)_Root + 45) == 0);

		}
	}

	internal unsafe static std.hbz._Node** adrh(std.hbt* a)
	{
		return (std.hbz._Node**)(*(int*)((int)a + 4) + 8);
	}

	internal unsafe static std.hcc* adrl(std.hcc* a, std.cks _Parg)
	{
		return (std.hcc*)(a);
	}

	internal unsafe static std.hbo* adrd(std.hbo* a)
	{
		adrm((std.hca*)(a));
		return (std.hbo*)(a);
	}

	internal unsafe static std.hbq* adrn(std.hbq* a, VpnEnums.Results* _Val1, d.bct* _Val2)
	{
		adul((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hcd* adro(std.hbt* a, std.hcd* b, std.hbq* _Val)
	{
		adtz(a, b, adun((std.hby*)(a), _Val), false);
		return (std.hcd*)(b);
	}

	internal unsafe static std.hbq* adrp(std.hbq* a, VpnEnums.Results* _Val1, d.bp* _Val2)
	{
		adup((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrq(std.hbq* a, VpnEnums.Results* _Val1, d.bk* _Val2)
	{
		adur((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrr(std.hbq* a, VpnEnums.Results* _Val1, d.hav* _Val2)
	{
		adut((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrs(std.hbq* a, VpnEnums.Results* _Val1, d.haw* _Val2)
	{
		aduv((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrt(std.hbq* a, VpnEnums.Results* _Val1, d.hax* _Val2)
	{
		adux((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adru(std.hbq* a, VpnEnums.Results* _Val1, d.hay* _Val2)
	{
		aduz((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrv(std.hbq* a, VpnEnums.Results* _Val1, d.gzg* _Val2)
	{
		advb((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrw(std.hbq* a, VpnEnums.Results* _Val1, d.ap* _Val2)
	{
		advd((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrx(std.hbq* a, VpnEnums.Results* _Val1, d.haz* _Val2)
	{
		advf((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adry(std.hbq* a, VpnEnums.Results* _Val1, d.aq* _Val2)
	{
		advh((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adrz(std.hbq* a, VpnEnums.Results* _Val1, d.ckr* _Val2)
	{
		advj((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsa(std.hbq* a, VpnEnums.Results* _Val1, d.hba* _Val2)
	{
		advl((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsb(std.hbq* a, VpnEnums.Results* _Val1, d.aw* _Val2)
	{
		advn((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsc(std.hbq* a, VpnEnums.Results* _Val1, d.hbb* _Val2)
	{
		advp((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsd(std.hbq* a, VpnEnums.Results* _Val1, d.hbc* _Val2)
	{
		advr((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adse(std.hbq* a, VpnEnums.Results* _Val1, d.hbd* _Val2)
	{
		advt((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsf(std.hbq* a, VpnEnums.Results* _Val1, d.hbe* _Val2)
	{
		advv((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsg(std.hbq* a, VpnEnums.Results* _Val1, d.erw* _Val2)
	{
		advx((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsh(std.hbq* a, VpnEnums.Results* _Val1, d.emv* _Val2)
	{
		advz((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsi(std.hbq* a, VpnEnums.Results* _Val1, d.hbf* _Val2)
	{
		adwb((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsj(std.hbq* a, VpnEnums.Results* _Val1, d.hbg* _Val2)
	{
		adwd((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsk(std.hbq* a, VpnEnums.Results* _Val1, d.gur* _Val2)
	{
		adwf((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsl(std.hbq* a, VpnEnums.Results* _Val1, d.hbh* _Val2)
	{
		adwh((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsm(std.hbq* a, VpnEnums.Results* _Val1, d.gzf* _Val2)
	{
		adwj((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsn(std.hbq* a, VpnEnums.Results* _Val1, d.at* _Val2)
	{
		adwl((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adso(std.hbq* a, VpnEnums.Results* _Val1, d.hbi* _Val2)
	{
		adwn((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsp(std.hbq* a, VpnEnums.Results* _Val1, d.hbj* _Val2)
	{
		adwp((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsq(std.hbq* a, VpnEnums.Results* _Val1, d.au* _Val2)
	{
		adwr((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsr(std.hbq* a, VpnEnums.Results* _Val1, d.bj* _Val2)
	{
		adwt((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adss(std.hbq* a, VpnEnums.Results* _Val1, d.hbk* _Val2)
	{
		adwv((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adst(std.hbq* a, VpnEnums.Results* _Val1, d.hbl* _Val2)
	{
		adwx((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsu(std.hbq* a, VpnEnums.Results* _Val1, d.gzh* _Val2)
	{
		adwz((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsv(std.hbq* a, VpnEnums.Results* _Val1, d.an* _Val2)
	{
		adxb((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsw(std.hbq* a, VpnEnums.States* _Val1, d.gzf* _Val2)
	{
		adxd((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsx(std.hbq* a, VpnEnums.States* _Val1, d.hbm* _Val2)
	{
		adxf((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsy(std.hbq* a, VpnEnums.States* _Val1, d.bg* _Val2)
	{
		adxh((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adsz(std.hbq* a, VpnEnums.States* _Val1, d.gur* _Val2)
	{
		adxi((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adta(std.hbq* a, VpnEnums.States* _Val1, d.bh* _Val2)
	{
		adxk((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtb(std.hbq* a, VpnEnums.States* _Val1, d.emv* _Val2)
	{
		adxl((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtc(std.hbq* a, VpnEnums.States* _Val1, d.gzh* _Val2)
	{
		adxm((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtd(std.hbq* a, VpnEnums.OpType* _Val1, d.wu* _Val2)
	{
		adxp((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adte(std.hbq* a, VpnEnums.OpType* _Val1, d.bn* _Val2)
	{
		adxr((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtf(std.hbq* a, VpnEnums.OpType* _Val1, d.bm* _Val2)
	{
		adxt((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtg(std.hbq* a, VpnEnums.OpType* _Val1, d.bl* _Val2)
	{
		adxv((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adth(std.hbq* a, VpnEnums.OpType* _Val1, d.bf* _Val2)
	{
		adxx((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adti(std.hbq* a, VpnEnums.OpType* _Val1, d.ejp* _Val2)
	{
		adxz((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtj(std.hbq* a, VpnEnums.OpType* _Val1, d.bk* _Val2)
	{
		adya((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtk(std.hbq* a, VpnEnums.OpType* _Val1, d.aw* _Val2)
	{
		adyb((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtl(std.hbq* a, VpnEnums.OpType* _Val1, d.bo* _Val2)
	{
		adyd((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtm(std.hbq* a, vpn_nat_mode_t* _Val1, d.bm* _Val2)
	{
		adyf((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtn(std.hbq* a, vpn_nat_mode_t* _Val1, d.be* _Val2)
	{
		adyh((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adto(std.hbq* a, vpn_nat_mode_t* _Val1, d.au* _Val2)
	{
		adyi((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtp(std.hbq* a, vpn_crypto_t* _Val1, d.bk* _Val2)
	{
		adyk((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtq(std.hbq* a, vpn_crypto_t* _Val1, d.aw* _Val2)
	{
		adyl((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtr(std.hbq* a, vpn_hash_t* _Val1, d.bm* _Val2)
	{
		adyn((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adts(std.hbq* a, vpn_compress_t* _Val1, d.am* _Val2)
	{
		adyq((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static std.hbq* adtt(std.hbq* a, vpn_compress_t* _Val1, d.bi* _Val2)
	{
		adys((std.hbs*)(a), _Val1, _Val2);
		return (std.hbq*)(a);
	}

	internal unsafe static int* adtu(std.hbq* _Val)
	{
		return (int*)(_Val);
	}

	internal unsafe static std.hbq* adtv(std.hbq* _Val)
	{
		return (std.hbq*)(_Val);
	}

	internal unsafe static void adtw(std.hbv* _Alval, std.hbq* _Pdest)
	{
		std.ry* _Tmp = (std.ry*)((int)_Pdest + 4);

		std.ry* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	internal unsafe static std.hcb* adtx(std.hcb* a, std.hbv* b)
	{
		return (std.hcb*)(a);
	}

	internal unsafe static void adua(std.hbv* a, std.hbq* _Ptr)
	{
		std.ry* _Tmp = (std.ry*)((int)_Ptr + 4);

		std.ry* _Node;
		_Node = _Tmp;
		if (15 < *(uint*)((int)_Node + 20))
		{
			delete((void*)(*(int*)(_Node)));
		}
		*(int*)((int)_Node + 20) = 15;
		*(int*)((int)_Node + 16) = 0;
		*(sbyte*)(_Node) = 0;
	}

	internal unsafe static std.hbu* adud(std.hbu* a)
	{
		adui((std.hca*)(a));
		return (std.hbu*)(a);
	}

	internal unsafe static uint adue(std.hbt* a)
	{
		return 134217727;
	}

	internal unsafe static std.hbo* adug(std.hbo* a)
	{
		adui((std.hca*)(a));
		return (std.hbo*)(a);
	}

	internal unsafe static uint aduh(std.hbv* a)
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

	internal unsafe static std.hbs* adul(std.hbs* a, VpnEnums.Results* _Val1, d.bct* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.bct* _Ptr;
		std.ry* _Tmp = (std.ry*)((int)a + 4);

		std.ry* _Node;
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
		addc(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.hbs*)(a);
	}

	internal unsafe static std.hbq* adum(std.hbq* _Arg)
	{
		return (std.hbq*)(_Arg);
	}

	internal unsafe static d.bp* aduo(d.bp* _Arg)
	{
		return (d.bp*)(_Arg);
	}

	internal unsafe static std.hbs* adup(std.hbs* a, VpnEnums.Results* _Val1, d.bp* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.bp* _Ptr;
		std.ry* _Tmp = (std.ry*)((int)a + 4);

		std.ry* _Node;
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
		addc(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.hbs*)(a);
	}

	internal unsafe static d.bk* aduq(d.bk* _Arg)
	{
		return (d.bk*)(_Arg);
	}

	internal unsafe static std.hbs* adur(std.hbs* a, VpnEnums.Results* _Val1, d.bk* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.bk* _Ptr;
		std.ry* _Tmp = (std.ry*)((int)a + 4);

		std.ry* _Node;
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
		addc(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.hbs*)(a);
	}

	internal unsafe static d.hav* adus(d.hav* _Arg)
	{
		return (d.hav*)(_Arg);
	}

	internal unsafe static std.hbs* adut(std.hbs* a, VpnEnums.Results* _Val1, d.hav* _Val2)
	{
		*(int*)(a) = *(int*)(_Val1);
		d.hav* _Ptr;
		std.ry* _Tmp = (std.ry*)((int)a + 4);

		std.ry* _Node;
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
		addc(_Node, (sbyte*)_Val2, (uint)_Count);
		return (std.hbs*)(a);
	}

	internal unsafe static d.haw* aduu(d.haw* _Arg)
	{
		return (d.haw*)(_Arg);
	}
}
