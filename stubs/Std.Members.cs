// Stands in for the C++ standard library members (MSVC 2010, 32-bit layouts) that the code calls and the
// first commit lacks: the red-black tree (_Tree) under std::map<ApiCbType, ApiConnectBase*> (gzj/gzr, nodes gzq)
// and std::map<enum, std::string> (hbt/hby, nodes hbz), the pair<const enum, std::string> constructors from
// char arrays (hbs), wstring::assign (sa) and the allocators' raw allocation.
//
// Layouts as the code reads them:
//   _Tree: [+0 comparator/allocator slot][+4 _Myhead][+8 _Mysize]; the head node's _Left/_Parent/_Right are
//          the leftmost node, the root and the rightmost node.
//   node:  [+0 _Left][+4 _Parent][+8 _Right][+12 _Myval (key int first)] then _Color (_Red 0, _Black 1) and _Isnil:
//          map<ApiCbType, ApiConnectBase*>: value 8 bytes, _Color +20, _Isnil +21, node 24 bytes;
//          map<enum, string>: value 32 bytes (int, string), _Color +44, _Isnil +45, node 48 bytes.
//   string/wstring: [+0 _Bx: 16 bytes of inline text or a pointer][+16 _Mysize][+20 _Myres][+24 allocator];
//          inline while _Myres < 16 (string) / 8 (wstring).
// Addresses are kept in 4-byte slots, so nodes come from the low CRT heap (@new).
using System;

// One std::_Tree, addressed by its 32-bit layout; node addresses are ints.
internal unsafe struct StdRbTree
{
	readonly int tree, nodeSize, colorOff, isnilOff;

	internal StdRbTree(void* tree, int nodeSize, int colorOff, int isnilOff)
	{
		this.tree = (int)(nint)tree;
		this.nodeSize = nodeSize;
		this.colorOff = colorOff;
		this.isnilOff = isnilOff;
	}

	static ref int Slot(int node, int off) => ref *(int*)(nint)(node + off);
	static ref int Left(int n) => ref Slot(n, 0);
	static ref int Parent(int n) => ref Slot(n, 4);
	static ref int Right(int n) => ref Slot(n, 8);
	static int Key(int n) => Slot(n, 12);
	ref byte Color(int n) => ref *(byte*)(nint)(n + colorOff);
	bool IsNil(int n) => *(byte*)(nint)(n + isnilOff) != 0;
	ref int Size => ref Slot(tree, 8);
	int Root => Parent(Head);
	int Lmost { get => Left(Head); set => Left(Head) = value; }
	int Rmost { get => Right(Head); set => Right(Head) = value; }

	// _Myhead, made on first use when the tree was never constructed (zeroed storage)
	internal int Head
	{
		get
		{
			int head = Slot(tree, 4);
			if (head == 0)
			{
				head = (int)(nint)Module1.@new((uint)nodeSize);
				Left(head) = Parent(head) = Right(head) = head;
				Color(head) = 1;
				*(byte*)(nint)(head + isnilOff) = 1;
				Slot(tree, 4) = head;
				Size = 0;
			}
			return head;
		}
	}

	// _Buynode: a red node whose links point at the head; the caller constructs the value at +12
	internal int BuyNode()
	{
		int head = Head;
		int node = (int)(nint)Module1.@new((uint)nodeSize);
		Left(node) = Parent(node) = Right(node) = head;
		Color(node) = 0;
		return node;
	}

	internal int LowerBound(int key)
	{
		int where = Head;
		for (int p = Root; !IsNil(p);)
		{
			if (Key(p) < key)
				p = Right(p);
			else
			{
				where = p;
				p = Left(p);
			}
		}
		return where;
	}

	internal int UpperBound(int key)
	{
		int where = Head;
		for (int p = Root; !IsNil(p);)
		{
			if (key < Key(p))
			{
				where = p;
				p = Left(p);
			}
			else
				p = Right(p);
		}
		return where;
	}

	// iterator ++ / -- on a node pointer kept in the iterator's first slot
	internal static void Inc(int* iter, int isnilOff)
	{
		int p = *iter;
		if (*(byte*)(nint)(p + isnilOff) != 0)
			return;
		if (*(byte*)(nint)(Right(p) + isnilOff) == 0)
		{
			for (p = Right(p); *(byte*)(nint)(Left(p) + isnilOff) == 0;)
				p = Left(p);
		}
		else
		{
			int parent;
			while (*(byte*)(nint)((parent = Parent(p)) + isnilOff) == 0 && p == Right(parent))
				p = parent;
			p = parent;
		}
		*iter = p;
	}

	internal static void Dec(int* iter, int isnilOff)
	{
		int p = *iter;
		if (*(byte*)(nint)(p + isnilOff) != 0)
			p = Right(p);
		else if (*(byte*)(nint)(Left(p) + isnilOff) == 0)
		{
			for (p = Left(p); *(byte*)(nint)(Right(p) + isnilOff) == 0;)
				p = Right(p);
		}
		else
		{
			int parent;
			while (*(byte*)(nint)((parent = Parent(p)) + isnilOff) == 0 && p == Left(parent))
				p = parent;
			if (*(byte*)(nint)(p + isnilOff) == 0)
				p = parent;
		}
		*iter = p;
	}

	// _Linsert: insert a bought node unless its key is present; returns the node at the key
	internal int Insert(int node, bool leftish, out bool inserted)
	{
		int key = Key(node);
		int where = Head;
		bool addLeft = true;
		for (int p = Root; !IsNil(p);)
		{
			where = p;
			addLeft = leftish ? !(Key(p) < key) : key < Key(p);
			p = addLeft ? Left(p) : Right(p);
		}
		int before = where;
		if (addLeft)
		{
			if (where == Lmost)
			{
				inserted = true;
				return Link(true, where, node);
			}
			Dec(&before, isnilOff);
		}
		if (Key(before) < key)
		{
			inserted = true;
			return Link(addLeft, where, node);
		}
		inserted = false;
		return before;
	}

	int Link(bool addLeft, int where, int node)
	{
		int head = Head;
		Size++;
		Parent(node) = where;
		if (where == head)
		{
			Parent(head) = node;
			Lmost = node;
			Rmost = node;
		}
		else if (addLeft)
		{
			Left(where) = node;
			if (where == Lmost)
				Lmost = node;
		}
		else
		{
			Right(where) = node;
			if (where == Rmost)
				Rmost = node;
		}
		for (int p = node; Color(Parent(p)) == 0;)
		{
			int grand = Parent(Parent(p));
			if (Parent(p) == Left(grand))
			{
				int uncle = Right(grand);
				if (Color(uncle) == 0)
				{
					Color(Parent(p)) = 1;
					Color(uncle) = 1;
					Color(grand) = 0;
					p = grand;
				}
				else
				{
					if (p == Right(Parent(p)))
					{
						p = Parent(p);
						RotateLeft(p);
					}
					Color(Parent(p)) = 1;
					Color(Parent(Parent(p))) = 0;
					RotateRight(Parent(Parent(p)));
				}
			}
			else
			{
				int uncle = Left(grand);
				if (Color(uncle) == 0)
				{
					Color(Parent(p)) = 1;
					Color(uncle) = 1;
					Color(grand) = 0;
					p = grand;
				}
				else
				{
					if (p == Left(Parent(p)))
					{
						p = Parent(p);
						RotateRight(p);
					}
					Color(Parent(p)) = 1;
					Color(Parent(Parent(p))) = 0;
					RotateLeft(Parent(Parent(p)));
				}
			}
		}
		Color(Root) = 1;
		return node;
	}

	void RotateLeft(int where)
	{
		int p = Right(where);
		Right(where) = Left(p);
		if (!IsNil(Left(p)))
			Parent(Left(p)) = where;
		Parent(p) = Parent(where);
		if (where == Root)
			Parent(Head) = p;
		else if (where == Left(Parent(where)))
			Left(Parent(where)) = p;
		else
			Right(Parent(where)) = p;
		Left(p) = where;
		Parent(where) = p;
	}

	void RotateRight(int where)
	{
		int p = Left(where);
		Left(where) = Right(p);
		if (!IsNil(Right(p)))
			Parent(Right(p)) = where;
		Parent(p) = Parent(where);
		if (where == Root)
			Parent(Head) = p;
		else if (where == Right(Parent(where)))
			Right(Parent(where)) = p;
		else
			Left(Parent(where)) = p;
		Right(p) = where;
		Parent(where) = p;
	}

	// erase(begin(), end()): free every node (after destroyValue on it), leave the head empty
	internal void EraseAll(delegate*<int, void> destroyValue)
	{
		int head = Slot(tree, 4);
		if (head == 0)
			return;
		Erase(Parent(head), destroyValue);
		Left(head) = Parent(head) = Right(head) = head;
		Size = 0;
	}

	void Erase(int node, delegate*<int, void> destroyValue)
	{
		while (!IsNil(node))
		{
			Erase(Right(node), destroyValue);
			int next = Left(node);
			if (destroyValue != null)
				destroyValue(node);
			Module1.delete((void*)(nint)node);
			node = next;
		}
	}

	// _Tidy: release the head of an erased tree
	internal void ReleaseHead()
	{
		int head = Slot(tree, 4);
		if (head != 0)
			Module1.delete((void*)(nint)head);
		Slot(tree, 4) = 0;
		Size = 0;
	}
}

internal partial class Module1
{
	// ---- std::map<VpnEnums::ApiCbType, ApiConnectBase*>: _Tree gzj/gzr, node gzq._Node ----

	static unsafe StdRbTree StdApiMap(void* tree) => new StdRbTree(tree, 24, 20, 21);

	// ~_Tree: erase every node, free the head
	internal static unsafe void adjx(std.gzj* tree)
	{
		StdRbTree map = StdApiMap(tree);
		map.EraseAll(null);
		map.ReleaseHead();
	}

	// _Lbound
	internal static unsafe std.gzq._Node* adll(std.gzj* tree, VpnEnums.ApiCbType* _Keyval)
		=> (std.gzq._Node*)(nint)StdApiMap(tree).LowerBound(*(int*)_Keyval);

	// equal_range: pair<iterator, iterator>
	internal static unsafe std.gzp* adlk(std.gzj* tree, std.gzp* result, VpnEnums.ApiCbType* _Keyval)
	{
		StdRbTree map = StdApiMap(tree);
		*(int*)result = map.LowerBound(*(int*)_Keyval);
		*(int*)((byte*)result + 4) = map.UpperBound(*(int*)_Keyval);
		return result;
	}

	// _Tree_const_iterator ++ / --
	internal static unsafe void adlp(std.gzt* iter) => StdRbTree.Inc((int*)iter, 21);

	internal static unsafe void admo(std.gzt* iter) => StdRbTree.Dec((int*)iter, 21);

	// allocator<_Node>::allocate
	internal static unsafe std.gzq._Node* adme(uint _Count, std.gzq._Node* _Unused) => (std.gzq._Node*)@new(_Count * 24u);

	// _Buynode(const value_type&)
	internal static unsafe std.gzq._Node* admt(std.gzr* tree, std.gzl* _Val)
	{
		int node = StdApiMap(tree).BuyNode();
		*(int*)(nint)(node + 12) = *(int*)_Val;
		*(int*)(nint)(node + 16) = *(int*)((byte*)_Val + 4);
		return (std.gzq._Node*)(nint)node;
	}

	// _Linsert: _Pairib = [iterator][bool]
	internal static unsafe std.gzv* admf(std.gzj* tree, std.gzv* result, std.gzq._Node* _Node, bool _Leftish)
	{
		int where = StdApiMap(tree).Insert((int)(nint)_Node, _Leftish, out bool inserted);
		if (!inserted)
			delete((void*)_Node);
		*(int*)result = where;
		*((byte*)result + 4) = (byte)(inserted ? 1 : 0);
		return result;
	}

	// ---- std::map<enum, std::string> (VpnEnums texts): _Tree hbt/hby, node hbz._Node ----

	static unsafe StdRbTree StdTextMap(void* tree) => new StdRbTree(tree, 48, 44, 45);

	// ~_Tree: erase every node (destroying its string), free the head
	internal static unsafe void adpu(std.hbt* a)
	{
		StdRbTree map = StdTextMap(a);
		map.EraseAll(&StdDestroyTextNode);
		map.ReleaseHead();
	}

	static unsafe void StdDestroyTextNode(int node) => adtw(null, (std.hbq*)(nint)(node + 12));

	internal static unsafe std.hbz._Node* adqn(std.hbt* a, int* _Keyval)
		=> (std.hbz._Node*)(nint)StdTextMap(a).LowerBound(*_Keyval);

	internal static unsafe void adui(std.hca* a) => StdRbTree.Inc((int*)a, 45);

	internal static unsafe void adrm(std.hca* a) => StdRbTree.Dec((int*)a, 45);

	internal static unsafe std.hbz._Node* adty(uint _Count, int _Unused) => (std.hbz._Node*)@new(_Count * 48u);

	// _Buynode: copies the pair<const enum, string> into the node
	internal static unsafe std.hbz._Node* adun(std.hby* a, std.hbq* _Val)
	{
		int node = StdTextMap(a).BuyNode();
		*(int*)(nint)(node + 12) = *(int*)_Val;
		std.ry* src = (std.ry*)((byte*)_Val + 4);
		StdStringAssign((byte*)(nint)(node + 16), StdStringText(src), *(uint*)((byte*)src + 16));
		return (std.hbz._Node*)(nint)node;
	}

	internal static unsafe std.hcd* adtz(std.hbt* a, std.hcd* b, std.hbz._Node* _Node, bool _Leftish)
	{
		int where = StdTextMap(a).Insert((int)(nint)_Node, _Leftish, out bool inserted);
		if (!inserted)
		{
			adtw((std.hbv*)a, (std.hbq*)((byte*)_Node + 12));
			delete((void*)_Node);
		}
		*(int*)b = where;
		*((byte*)b + 4) = (byte)(inserted ? 1 : 0);
		return b;
	}

	// ---- pair<const enum, std::string>(enum, char array) ----

	static unsafe std.hbs* StdPairIntString(std.hbs* a, int* key, sbyte* text)
	{
		*(int*)a = *key;
		byte* str = (byte*)a + 4;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		uint length = 0;
		while (text[length] != 0)
			length++;
		StdStringAssign(str, (byte*)text, length);
		return a;
	}

	internal static unsafe std.hbs* aduv(std.hbs* a, VpnEnums.Results* _Val1, d.haw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adux(std.hbs* a, VpnEnums.Results* _Val1, d.hax* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* aduz(std.hbs* a, VpnEnums.Results* _Val1, d.hay* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advb(std.hbs* a, VpnEnums.Results* _Val1, d.gzg* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advd(std.hbs* a, VpnEnums.Results* _Val1, d.ap* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advf(std.hbs* a, VpnEnums.Results* _Val1, d.haz* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advh(std.hbs* a, VpnEnums.Results* _Val1, d.aq* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advj(std.hbs* a, VpnEnums.Results* _Val1, d.ckr* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advl(std.hbs* a, VpnEnums.Results* _Val1, d.hba* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advn(std.hbs* a, VpnEnums.Results* _Val1, d.aw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advp(std.hbs* a, VpnEnums.Results* _Val1, d.hbb* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advr(std.hbs* a, VpnEnums.Results* _Val1, d.hbc* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advt(std.hbs* a, VpnEnums.Results* _Val1, d.hbd* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advv(std.hbs* a, VpnEnums.Results* _Val1, d.hbe* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advx(std.hbs* a, VpnEnums.Results* _Val1, d.erw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* advz(std.hbs* a, VpnEnums.Results* _Val1, d.emv* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwb(std.hbs* a, VpnEnums.Results* _Val1, d.hbf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwd(std.hbs* a, VpnEnums.Results* _Val1, d.hbg* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwf(std.hbs* a, VpnEnums.Results* _Val1, d.gur* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwh(std.hbs* a, VpnEnums.Results* _Val1, d.hbh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwj(std.hbs* a, VpnEnums.Results* _Val1, d.gzf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwl(std.hbs* a, VpnEnums.Results* _Val1, d.at* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwn(std.hbs* a, VpnEnums.Results* _Val1, d.hbi* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwp(std.hbs* a, VpnEnums.Results* _Val1, d.hbj* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwr(std.hbs* a, VpnEnums.Results* _Val1, d.au* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwt(std.hbs* a, VpnEnums.Results* _Val1, d.bj* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwv(std.hbs* a, VpnEnums.Results* _Val1, d.hbk* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwx(std.hbs* a, VpnEnums.Results* _Val1, d.hbl* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adwz(std.hbs* a, VpnEnums.Results* _Val1, d.gzh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxb(std.hbs* a, VpnEnums.Results* _Val1, d.an* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxd(std.hbs* a, VpnEnums.States* _Val1, d.gzf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxf(std.hbs* a, VpnEnums.States* _Val1, d.hbm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxh(std.hbs* a, VpnEnums.States* _Val1, d.bg* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxi(std.hbs* a, VpnEnums.States* _Val1, d.gur* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxk(std.hbs* a, VpnEnums.States* _Val1, d.bh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxl(std.hbs* a, VpnEnums.States* _Val1, d.emv* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxm(std.hbs* a, VpnEnums.States* _Val1, d.gzh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxp(std.hbs* a, VpnEnums.OpType* _Val1, d.wu* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxr(std.hbs* a, VpnEnums.OpType* _Val1, d.bn* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxt(std.hbs* a, VpnEnums.OpType* _Val1, d.bm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxv(std.hbs* a, VpnEnums.OpType* _Val1, d.bl* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxx(std.hbs* a, VpnEnums.OpType* _Val1, d.bf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adxz(std.hbs* a, VpnEnums.OpType* _Val1, d.ejp* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adya(std.hbs* a, VpnEnums.OpType* _Val1, d.bk* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyb(std.hbs* a, VpnEnums.OpType* _Val1, d.aw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyd(std.hbs* a, VpnEnums.OpType* _Val1, d.bo* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyf(std.hbs* a, vpn_nat_mode_t* _Val1, d.bm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyh(std.hbs* a, vpn_nat_mode_t* _Val1, d.be* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyi(std.hbs* a, vpn_nat_mode_t* _Val1, d.au* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyk(std.hbs* a, vpn_crypto_t* _Val1, d.bk* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyl(std.hbs* a, vpn_crypto_t* _Val1, d.aw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyn(std.hbs* a, vpn_hash_t* _Val1, d.bm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adyq(std.hbs* a, vpn_compress_t* _Val1, d.am* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.hbs* adys(std.hbs* a, vpn_compress_t* _Val1, d.bi* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);

	// ---- std::string / std::wstring storage ----

	static unsafe byte* StdStringText(std.ry* s)
		=> 16u <= *(uint*)((byte*)s + 20) ? (byte*)(nint)(*(int*)s) : (byte*)s;

	// assign n chars to a string: inline up to 15, else a heap buffer of capacity n | 15
	static unsafe void StdStringAssign(byte* s, byte* text, uint n)
	{
		byte[] copy = new byte[n];
		for (uint i = 0; i < n; i++)
			copy[i] = text[i];
		if (16u <= *(uint*)(s + 20))
			delete((void*)(nint)(*(int*)s));
		uint res = n < 16 ? 15u : n | 15u;
		byte* buf = s;
		if (res >= 16)
		{
			buf = (byte*)@new(res + 1);
			*(int*)s = (int)(nint)buf;
			*(int*)(s + 4) = 0;   // upper half clear, for code that reads the pointer slot as 8 bytes
		}
		for (uint i = 0; i < n; i++)
			buf[i] = copy[i];
		buf[n] = 0;
		*(uint*)(s + 16) = n;
		*(uint*)(s + 20) = res;
	}

	// basic_string<wchar_t>::assign(const wstring& _Right, size_type _Roff, size_type _Count)
	internal static unsafe std.sa* addi(std.sa* str, std.sa* _Right, uint _Roff, uint _Count)
	{
		uint size = *(uint*)((byte*)_Right + 16);
		if (size < _Roff)
			throw new ArgumentOutOfRangeException(nameof(_Roff), "invalid string position");
		uint n = Math.Min(size - _Roff, _Count);
		char* from = (8u <= *(uint*)((byte*)_Right + 20) ? (char*)(nint)(*(int*)_Right) : (char*)_Right) + _Roff;
		string copy = new string(from, 0, (int)n);
		if (8u <= *(uint*)((byte*)str + 20))
			delete((void*)(nint)(*(int*)str));
		uint res = n < 8 ? 7u : n | 7u;
		char* buf = (char*)str;
		if (res >= 8)
		{
			buf = adek(res + 1, null);
			*(int*)str = (int)(nint)buf;
			*(int*)((byte*)str + 4) = 0;   // upper half clear, for code that reads the pointer slot as 8 bytes
		}
		for (int i = 0; i < copy.Length; i++)
			buf[i] = copy[i];
		buf[n] = '\0';
		*(uint*)((byte*)str + 16) = n;
		*(uint*)((byte*)str + 20) = res;
		return str;
	}

	// allocator<wchar_t>::allocate (_Allocate(count, wchar_t*))
	internal static unsafe char* adek(uint _Count, char* _Unused) => (char*)@new(_Count * 2u);
}
