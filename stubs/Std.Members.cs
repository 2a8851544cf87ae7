// Stands in for the C++ standard library members (MSVC 2010, 32-bit layouts) that the code calls and does
// not define: the red-black tree (_Tree) under std::map<ApiCbType, ApiConnectBase*> (ApiCbMapTree/ApiCbMapTreeVal, nodes ApiCbMapTreeNod),
// std::map<int, tagRECT*> (RectMapTree/RectMapTreeVal, nodes RectMapTreeNod) and std::map<enum, std::string> (EnumTextMapTree/EnumTextMapTreeVal, nodes EnumTextMapTreeNod), the
// pair<const enum, std::string> constructors from char arrays (EnumTextPairBase), string assign/append/insert (StdString),
// wstring::assign (StdWString), the vector members _Reserve and _Uninitialized_copy, and the allocators' raw allocation.
//
// Layouts as the code reads them:
//   _Tree: [+0 comparator/allocator slot][+4 _Myhead][+8 _Mysize]; the head node's _Left/_Parent/_Right are
//          the leftmost node, the root and the rightmost node.
//   node:  [+0 _Left][+4 _Parent][+8 _Right][+12 _Myval (key int first)] then _Color (_Red 0, _Black 1) and _Isnil:
//          map<ApiCbType, ApiConnectBase*> and map<int, tagRECT*>: value 8 bytes, _Color +20, _Isnil +21, node 24 bytes;
//          map<enum, string>: value 32 bytes (int, string), _Color +44, _Isnil +45, node 48 bytes.
//   string/wstring: [+0 _Bx: 16 bytes of inline text or a pointer][+16 _Mysize][+20 _Myres][+24 allocator];
//          inline while _Myres < 16 (string) / 8 (wstring).
//   vector: [+0 _Myfirst][+4 _Mylast][+8 _Myend][+12 allocator].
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
		// A zero head slot gets a fresh head node here, and the size is reset. The library's _Tree
		// always builds its head in its constructor and never checks for a missing one.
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

	// constructor: an empty tree with its head
	internal void Construct()
	{
		Slot(tree, 4) = 0;
		_ = Head;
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
		// The library's insert first checks the size against max_size() and throws
		// std::length_error ("map/set<T> too long"). Here the size is incremented with no such
		// check.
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

	// ~_Tree: free every node (after destroyValue on it), then the head
	internal void Destroy(delegate*<int, void> destroyValue)
	{
		int head = Slot(tree, 4);
		if (head != 0)
		{
			Erase(Parent(head), destroyValue);
			Module1.delete((void*)(nint)head);
		}
		Slot(tree, 4) = 0;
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
}

internal partial class Module1
{
	// ---- maps of an int key and a 4-byte value (24-byte nodes) ----

	static unsafe StdRbTree StdIntMap(void* tree) => new StdRbTree(tree, 24, 20, 21);

	// _Buynode(const value_type&): copies the key and the value into the node
	static unsafe int StdBuyIntNode(void* tree, int* _Val)
	{
		int node = StdIntMap(tree).BuyNode();
		*(int*)(nint)(node + 12) = _Val[0];
		*(int*)(nint)(node + 16) = _Val[1];
		return node;
	}

	// ---- std::map<VpnEnums::ApiCbType, ApiConnectBase*>: _Tree ApiCbMapTree/ApiCbMapTreeVal, node ApiCbMapTreeNod._Node ----

	// ~_Tree: erase every node, free the head
	internal static unsafe void ApiCbMapTreeDestroy(std.ApiCbMapTree* tree) => StdIntMap(tree).Destroy(null);

	// _Lbound
	internal static unsafe std.ApiCbMapTreeNod._Node* ApiCbMapLbound(std.ApiCbMapTree* tree, VpnEnums.ApiCbType* _Keyval)
		=> (std.ApiCbMapTreeNod._Node*)(nint)StdIntMap(tree).LowerBound(*(int*)_Keyval);

	// equal_range: pair<iterator, iterator>
	internal static unsafe std.ApiCbMapIteratorPair* ApiCbMapEqualRange(std.ApiCbMapTree* tree, std.ApiCbMapIteratorPair* result, VpnEnums.ApiCbType* _Keyval)
	{
		StdRbTree map = StdIntMap(tree);
		*(int*)result = map.LowerBound(*(int*)_Keyval);
		*(int*)((byte*)result + 4) = map.UpperBound(*(int*)_Keyval);
		return result;
	}

	// _Tree_const_iterator ++ / --
	internal static unsafe void ApiCbMapUncheckedIteratorIncrement(std.ApiCbMapUncheckedIterator* iter) => StdRbTree.Inc((int*)iter, 21);

	internal static unsafe void ApiCbMapUncheckedIteratorDecrement(std.ApiCbMapUncheckedIterator* iter) => StdRbTree.Dec((int*)iter, 21);

	// allocator<_Node>::allocate
	internal static unsafe std.ApiCbMapTreeNod._Node* StdAllocateApiCbMapNodes(uint _Count, std.ApiCbMapTreeNod._Node* _Unused) => (std.ApiCbMapTreeNod._Node*)@new(_Count * 24u);

	// _Buynode(const value_type&)
	internal static unsafe std.ApiCbMapTreeNod._Node* ApiCbMapBuyNode(std.ApiCbMapTreeVal* tree, std.ApiCbMapPair* _Val) => (std.ApiCbMapTreeNod._Node*)(nint)StdBuyIntNode(tree, (int*)_Val);

	// _Linsert: _Pairib = [iterator][bool]
	internal static unsafe std.ApiCbMapInsertResult* ApiCbMapLinsert(std.ApiCbMapTree* tree, std.ApiCbMapInsertResult* result, std.ApiCbMapTreeNod._Node* _Node, bool _Leftish)
	{
		int where = StdIntMap(tree).Insert((int)(nint)_Node, _Leftish, out bool inserted);
		if (!inserted)
			delete(_Node);
		*(int*)result = where;
		*((byte*)result + 4) = (byte)(inserted ? 1 : 0);
		return result;
	}

	// ---- std::map<int, tagRECT*> of the Statistics page: _Tree RectMapTree/RectMapTreeVal, node RectMapTreeNod._Node, iterator RectMapUncheckedIterator ----

	// allocator<_Node>::allocate
	internal static unsafe std.RectMapTreeNod._Node* StdAllocateRectMapNodes(uint count, int unused) => (std.RectMapTreeNod._Node*)@new(count * 24u);

	// constructor: the head node
	internal static unsafe std.RectMapTree* RectMapTreeConstruct(std.RectMapTree* map)
	{
		StdIntMap(map).Construct();
		return map;
	}

	// ~_Tree: the map's own _Erase (RectMapEraseSubtree) from the root, then the head
	internal static unsafe void RectMapTreeDestroy(std.RectMapTree* map)
	{
		int head = *(int*)((byte*)map + 4);
		if (head != 0)
		{
			RectMapEraseSubtree(map, (std.RectMapTreeNod._Node*)*(int*)(nint)(head + 4));
			RectMapFreeHead((std.RectMapTreeVal*)map);
		}
		*(int*)((byte*)map + 4) = 0;
		*(int*)((byte*)map + 8) = 0;
	}

	// lower_bound
	internal static unsafe std.RectMapTreeNod._Node* RectMapLbound(std.RectMapTree* map, int* key) => (std.RectMapTreeNod._Node*)(nint)StdIntMap(map).LowerBound(*key);

	// iterator ++ / --
	internal static unsafe void RectMapUncheckedIteratorIncrement(std.RectMapUncheckedIterator* iterator) => StdRbTree.Inc((int*)iterator, 21);

	internal static unsafe void RectMapUncheckedIteratorDecrement(std.RectMapUncheckedIterator* iterator) => StdRbTree.Dec((int*)iterator, 21);

	// _Buynode from the two pair types of value_type
	internal static unsafe std.RectMapTreeNod._Node* RectMapBuyNode(std.RectMapTreeVal* tree, std.IntRectPair* val) => (std.RectMapTreeNod._Node*)(nint)StdBuyIntNode(tree, (int*)val);
	internal static unsafe std.RectMapTreeNod._Node* RectMapBuyNode(std.RectMapTreeVal* tree, std.RectMapPair* val) => (std.RectMapTreeNod._Node*)(nint)StdBuyIntNode(tree, (int*)val);

	// insert(hint, node): the node goes to its ordered place (the hint is only a speed-up); an equal key keeps the old node.
	internal static unsafe std.RectMapIterator* RectMapInsertNode(std.RectMapTree* map, std.RectMapIterator* result, std.RectMapConstIterator where, std.RectMapTreeNod._Node* newNode)
	{
		*(int*)result = StdIntMap(map).Insert((int)(nint)newNode, false, out bool inserted);
		if (!inserted)
			delete(newNode);
		return result;
	}

	// ---- std::map<enum, std::string> (VpnEnums texts): _Tree EnumTextMapTree/EnumTextMapTreeVal, node EnumTextMapTreeNod._Node ----

	static unsafe StdRbTree StdTextMap(void* tree) => new StdRbTree(tree, 48, 44, 45);

	// ~_Tree: erase every node (destroying its string), free the head
	internal static unsafe void EnumTextMapTreeDestroy(std.EnumTextMapTree* a) => StdTextMap(a).Destroy(&StdDestroyTextNode);

	static unsafe void StdDestroyTextNode(int node) => EnumTextMapDestroyPairValue(null, (std.EnumTextPair*)(nint)(node + 12));

	internal static unsafe std.EnumTextMapTreeNod._Node* EnumTextMapLbound(std.EnumTextMapTree* a, int* _Keyval)
		=> (std.EnumTextMapTreeNod._Node*)(nint)StdTextMap(a).LowerBound(*_Keyval);

	internal static unsafe void EnumTextMapUncheckedIteratorIncrement(std.EnumTextMapUncheckedIterator* a) => StdRbTree.Inc((int*)a, 45);

	internal static unsafe void EnumTextMapUncheckedIteratorDecrement(std.EnumTextMapUncheckedIterator* a) => StdRbTree.Dec((int*)a, 45);

	/// <summary>
	/// _Count * 48u wraps around on a huge count and allocates a short block. The library's
	/// allocate throws std::bad_alloc when the byte count would overflow. The 24-byte node
	/// allocators above behave the same way.
	/// </summary>
	internal static unsafe std.EnumTextMapTreeNod._Node* StdAllocateEnumTextMapNodes(uint _Count, int _Unused) => (std.EnumTextMapTreeNod._Node*)@new(_Count * 48u);

	// _Buynode: copies the pair<const enum, string> into the node
	internal static unsafe std.EnumTextMapTreeNod._Node* EnumTextMapBuyNode(std.EnumTextMapTreeVal* a, std.EnumTextPair* _Val)
	{
		int node = StdTextMap(a).BuyNode();
		*(int*)(nint)(node + 12) = *(int*)_Val;
		std.StdString* src = (std.StdString*)((byte*)_Val + 4), str = (std.StdString*)(nint)(node + 16);
		*(uint*)((byte*)str + 20) = 15u;   // an empty string in the zeroed node
		StdStringAssign(str, StdStringText(src), *(uint*)((byte*)src + 16));
		return (std.EnumTextMapTreeNod._Node*)(nint)node;
	}

	internal static unsafe std.EnumTextMapInsertResult* EnumTextMapLinsert(std.EnumTextMapTree* a, std.EnumTextMapInsertResult* b, std.EnumTextMapTreeNod._Node* _Node, bool _Leftish)
	{
		int where = StdTextMap(a).Insert((int)(nint)_Node, _Leftish, out bool inserted);
		if (!inserted)
		{
			EnumTextMapDestroyPairValue((std.EnumTextPairAllocator*)a, (std.EnumTextPair*)((byte*)_Node + 12));
			delete(_Node);
		}
		*(int*)b = where;
		*((byte*)b + 4) = (byte)(inserted ? 1 : 0);
		return b;
	}

	// ---- pair<const enum, std::string>(enum, char array) ----

	static unsafe std.EnumTextPairBase* StdPairIntString(std.EnumTextPairBase* a, int* key, sbyte* text)
	{
		*(int*)a = *key;
		byte* str = (byte*)a + 4;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		uint length = 0;
		while (text[length] != 0)
			length++;
		StdStringAssign((std.StdString*)str, text, length);
		return a;
	}

	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.haw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hax* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hay* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.gzg* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.ap* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.haz* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.aq* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.ckr* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hba* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.aw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbb* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbc* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbd* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbe* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.erw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.emv* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbg* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.gur* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.gzf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.at* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbi* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbj* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.au* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.bj* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbk* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.hbl* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.gzh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.Results* _Val1, d.an* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.gzf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.hbm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.bg* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.gur* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.bh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.emv* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.States* _Val1, d.gzh* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.wu* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.bn* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.bm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.bl* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.bf* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.ejp* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.bk* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.aw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, VpnEnums.OpType* _Val1, d.bo* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_nat_mode_t* _Val1, d.bm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_nat_mode_t* _Val1, d.be* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_nat_mode_t* _Val1, d.au* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_crypto_t* _Val1, d.bk* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_crypto_t* _Val1, d.aw* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_hash_t* _Val1, d.bm* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_compress_t* _Val1, d.am* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);
	internal static unsafe std.EnumTextPairBase* EnumTextPairBaseConstruct(std.EnumTextPairBase* a, vpn_compress_t* _Val1, d.bi* _Val2) => StdPairIntString(a, (int*)_Val1, (sbyte*)_Val2);

	// ---- std::vector ----
	// Its elements are made by the allocator's construct(al, dest, src) that the code has; a range is unmade by
	// the code's own _Destroy_range(first, last, al).

	// std::_Allocate: raw memory for count elements of size bytes
	static unsafe void* StdAllocate(uint count, uint size)
	{
		// When count * size would overflow, this throws a managed OutOfMemoryException. The
		// library's _Allocate throws std::bad_alloc, so a C++ catch for that type will not match.
		if (count > uint.MaxValue / size)
			throw new OutOfMemoryException("bad_alloc");
		return @new(count * size);
	}

	// std::_Uninitialized_copy: copy-constructs [first, last) at dest and returns the end of the copies;
	// on an exception the copies made so far are destroyed again.
	static unsafe byte* StdUninitializedCopy(void* first, void* last, void* dest, uint size, void* al,
		delegate*<void*, void*, void*, void> construct, delegate*<void*, void*, void*, void> destroyRange)
	{
		byte* next = (byte*)dest;
		bool copied = false;
		try
		{
			for (byte* p = (byte*)first; p != last; p += size, next += size)
				construct(al, next, p);
			copied = true;
		}
		finally
		{
			if (!copied)
				destroyRange(dest, next, al);
		}
		return next;
	}

	// ---- vector<DScanSsid> (DScanSsidVector, allocator DScanSsidAllocator; 8-byte elements) ----

	// vector<DScanSsid>::_Reserve: makes room for _Count more elements, growing by half (DScanSsidVectorGrowTo).
	internal static unsafe void DScanSsidVectorReserve(std.DScanSsidVector* vector, uint _Count)
	{
		DScanSsid* first = (DScanSsid*)*(int*)vector;
		DScanSsid* last = (DScanSsid*)*(int*)((byte*)vector + 4);
		uint size = (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 3);
		uint unused = (uint)(*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4) >> 3);
		if (unused >= _Count)
		{
			return;
		}
		if (DScanSsidVectorMaxSize(vector) - size < _Count)
		{
			// The library reports "vector<T> too long" with std::length_error. This stub throws a
			// managed InvalidOperationException instead. The same holds in WndPtrVectorReserve and
			// SupplicantVectorReserve.
			throw new System.InvalidOperationException("vector<T> too long");
		}
		uint capacity = DScanSsidVectorGrowTo(vector, size + _Count);
		std.DScanSsidAllocator* allocator = (std.DScanSsidAllocator*)((byte*)vector + 12);
		DScanSsid* block = DScanSsidAllocatorAllocate(allocator, capacity);
		DScanSsidVectorUcopy(vector, first, last, block);
		if (first != null)
		{
			DScanSsidVectorDestroyElements(vector, first, last);
			DScanSsidAllocatorDeallocate(allocator, first, DScanSsidVectorCapacity(vector));
		}
		*(int*)vector = (int)block;
		*(int*)((byte*)vector + 4) = (int)block + (int)(size * 8u);
		*(int*)((byte*)vector + 8) = (int)block + (int)(capacity * 8u);
	}

	internal static unsafe DScanSsid* StdAllocateDScanSsids(uint _Count, int _Unused) => (DScanSsid*)StdAllocate(_Count, 8u);

	internal static unsafe DScanSsid* StdUninitCopyDScanSsids(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std.DScanSsidAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
		=> (DScanSsid*)StdUninitializedCopy(_First, _Last, _Dest, 8u, _Al, (delegate*<void*, void*, void*, void>)(delegate*<std.DScanSsidAllocator*, DScanSsid*, DScanSsid*, void>)&DScanSsidConsVal,
			(delegate*<void*, void*, void*, void>)(delegate*<DScanSsid*, DScanSsid*, std.DScanSsidAllocator*, void>)&DScanSsidDestroyRange);

	internal static unsafe DScanSsid* StdUninitMoveDScanSsids(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std.DScanSsidAllocator* _Al, DScanSsid* _Unused, std._Nonscalar_ptr_iterator_tag tag)
		=> StdUninitCopyDScanSsids(_First, _Last, _Dest, _Al, tag);

	internal static unsafe DScanSsid* StdUninitMoveDScanSsids(DScanSsid* _First, DScanSsid* _Last, DScanSsid* _Dest, std.DScanSsidAllocator* _Al, int _Unused, std._Nonscalar_ptr_iterator_tag tag)
		=> StdUninitCopyDScanSsids(_First, _Last, _Dest, _Al, tag);

	// operator=(const vector&): the old elements are destroyed, the other's copied in
	internal static unsafe void DScanSsidVectorAssign(std.DScanSsidVector* dest, std.DScanSsidVector* src)
	{
		if (dest == src)
			return;
		byte* d = (byte*)dest, s = (byte*)src;
		DScanSsidVectorDestroyElements(dest, (DScanSsid*)*(int*)d, (DScanSsid*)*(int*)(d + 4));
		*(int*)(d + 4) = *(int*)d;
		DScanSsidVectorReserve(dest, (uint)(*(int*)(s + 4) - *(int*)s) / 8u);
		*(int*)(d + 4) = (int)StdUninitCopyDScanSsids((DScanSsid*)*(int*)s, (DScanSsid*)*(int*)(s + 4), (DScanSsid*)*(int*)d, (std.DScanSsidAllocator*)(d + 12), default);
	}

	// vector<CWnd*>::_Reserve, the same for 4-byte elements.
	internal static unsafe void WndPtrVectorReserve(std.WndPtrVector* vector, uint _Count)
	{
		CWnd** first = (CWnd**)*(int*)vector;
		CWnd** last = (CWnd**)*(int*)((byte*)vector + 4);
		uint size = WndPtrVectorSize(vector);
		uint unused = (uint)(*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4) >> 2);
		if (unused >= _Count)
		{
			return;
		}
		if (WndPtrVectorMaxSize(vector) - size < _Count)
		{
			throw new System.InvalidOperationException("vector<T> too long");
		}
		uint capacity = WndPtrVectorGrowTo(vector, size + _Count);
		std.WndPtrAllocator* allocator = (std.WndPtrAllocator*)((byte*)vector + 12);
		CWnd** block = WndPtrAllocatorAllocate(allocator, capacity);
		vol(vector, first, last, block);
		if (first != null)
		{
			WndPtrVectorDestroyElements(vector, first, last);
			WndPtrAllocatorDeallocate(allocator, first, WndPtrVectorCapacity(vector));
		}
		*(int*)vector = (int)block;
		*(int*)((byte*)vector + 4) = (int)block + (int)(size * 4u);
		*(int*)((byte*)vector + 8) = (int)block + (int)(capacity * 4u);
	}

	internal static unsafe CWnd** StdAllocateWndPtrs(uint _Count, int _Unused) => (CWnd**)StdAllocate(_Count, 4u);

	// vector<SUPPLICANT_INFO_t> (SupplicantVector, allocator SupplicantAllocator; 16-byte elements): construct SupplicantAllocatorConstructValue, destroy SupplicantAllocatorDestroyValue
	static unsafe delegate*<void*, void*, void*, void> StdSupplicantConstruct => (delegate*<void*, void*, void*, void>)(delegate*<std.SupplicantAllocator*, SUPPLICANT_INFO_t*, SUPPLICANT_INFO_t*, void>)&SupplicantAllocatorConstructValue;

	static unsafe void StdSupplicantDestroy(void* first, void* last, void* al)
	{
		for (byte* p = (byte*)first; p != last; p += 16)
			SupplicantAllocatorDestroyValue((std.SupplicantAllocator*)al, (SUPPLICANT_INFO_t*)p);
	}

	// _Reserve(count): the capacity grows by half, or to what is needed
	internal static unsafe void SupplicantVectorReserve(std.SupplicantVector* vec, uint count)
	{
		byte* v = (byte*)vec, first = (byte*)*(int*)v, last = (byte*)*(int*)(v + 4);
		uint used = (uint)(last - first) / 16u, capacity = (uint)(*(int*)(v + 8) - (int)first) / 16u;
		if (capacity - used >= count)
			return;
		// 268435455 is uint.MaxValue / 16, the largest element count whose 16-byte total still
		// fits in 32 bits.
		if (268435455u - used < count)
			throw new InvalidOperationException("vector<T> too long");
		// The library computes this growth the same way, except that it falls back to the needed
		// count when adding half the capacity would pass max_size(). This stub has no such
		// fallback.
		uint grown = Math.Max(capacity + capacity / 2, used + count);
		byte* block = (byte*)StdAllocateSupplicants(grown, null);
		StdUninitMoveSupplicants((SUPPLICANT_INFO_t*)first, (SUPPLICANT_INFO_t*)last, (SUPPLICANT_INFO_t*)block, (std.SupplicantAllocator*)(v + 12), null, default);
		if (first != null)
		{
			StdSupplicantDestroy(first, last, v + 12);
			delete(first);
		}
		*(int*)v = (int)block;
		*(int*)(v + 4) = (int)(block + used * 16);
		*(int*)(v + 8) = (int)(block + grown * 16);
	}

	internal static unsafe SUPPLICANT_INFO_t* StdAllocateSupplicants(uint count, SUPPLICANT_INFO_t* unused) => (SUPPLICANT_INFO_t*)StdAllocate(count, 16u);

	internal static unsafe SUPPLICANT_INFO_t* StdUninitMoveSupplicants(SUPPLICANT_INFO_t* first, SUPPLICANT_INFO_t* last, SUPPLICANT_INFO_t* dest, std.SupplicantAllocator* al, SUPPLICANT_INFO_t* unused, std._Nonscalar_ptr_iterator_tag tag)
		=> (SUPPLICANT_INFO_t*)StdUninitializedCopy(first, last, dest, 16u, al, StdSupplicantConstruct, &StdSupplicantDestroy);

	// vector<CString> (allocator StringAllocator): _Uninitialized_copy, construct StringAllocatorConstruct, _Destroy_range StdDestroyRangeStrings
	internal static unsafe CString* StdUninitMoveStrings(CString* _First, CString* _Last, CString* _Dest, std.StringAllocator* _Al, int _Unused, std._Nonscalar_ptr_iterator_tag _Tag)
		=> (CString*)StdUninitializedCopy(_First, _Last, _Dest, 4u, _Al, (delegate*<void*, void*, void*, void>)(delegate*<std.StringAllocator*, CString*, CString*, void>)&StringAllocatorConstruct,
			(delegate*<void*, void*, void*, void>)(delegate*<CString*, CString*, std.StringAllocator*, void>)&StdDestroyRangeStrings);

	// ---- std::string / std::wstring storage ----

	static unsafe sbyte* StdStringText(std.StdString* str)
		=> 16u <= *(uint*)((byte*)str + 20) ? (sbyte*)(nint)(*(int*)str) : (sbyte*)str;

	// Replaces _Count0 characters at _Off with _Count characters from _Src (which may lie in the string itself).
	// A text that outgrows the capacity moves to a heap buffer of capacity newSize | 15, at least half as much again.
	static unsafe std.StdString* StdStringReplace(std.StdString* str, uint _Off, uint _Count0, sbyte* _Src, uint _Count)
	{
		uint size = *(uint*)((byte*)str + 16);
		// A position past the end throws a managed ArgumentOutOfRangeException, where the library
		// throws std::out_of_range. The library also throws std::length_error when the new size
		// would exceed max_size(). This stub has no such check, so an overflowing newSize wraps
		// around.
		if (_Off > size)
			throw new ArgumentOutOfRangeException(nameof(_Off), "invalid string position");
		if (_Count0 > size - _Off)
			_Count0 = size - _Off;
		byte[] insert = new byte[_Count];
		for (uint i = 0; i < _Count; i++)
			insert[i] = (byte)_Src[i];
		uint newSize = size - _Count0 + _Count;
		uint capacity = *(uint*)((byte*)str + 20);
		sbyte* text = StdStringText(str);
		if (newSize > capacity)
		{
			uint newCapacity = newSize | 15u;
			if (newCapacity < capacity + capacity / 2u)
				newCapacity = capacity + capacity / 2u;
			sbyte* block = (sbyte*)@new(newCapacity + 1u);
			Buffer.MemoryCopy(text, block, newCapacity + 1u, size + 1u);
			if (capacity >= 16u)
				delete(text);
			*(int*)str = (int)block;
			*(int*)((byte*)str + 4) = 0;   // upper half clear, for code that reads the pointer slot as 8 bytes
			*(uint*)((byte*)str + 20) = newCapacity;
			text = block;
		}
		uint tail = size - _Off - _Count0;
		if (tail != 0u && _Count != _Count0)
			memmove(text + _Off + _Count, text + _Off + _Count0, tail);
		for (uint i = 0; i < _Count; i++)
			text[_Off + i] = (sbyte)insert[i];
		*(uint*)((byte*)str + 16) = newSize;
		text[newSize] = 0;
		return str;
	}

	// The part of _Right from _Roff, at most _Count characters.
	static unsafe sbyte* StdStringPart(std.StdString* _Right, uint _Roff, ref uint _Count)
	{
		uint size = *(uint*)((byte*)_Right + 16);
		if (_Roff > size)
			throw new ArgumentOutOfRangeException(nameof(_Roff), "invalid string position");
		if (_Count > size - _Roff)
			_Count = size - _Roff;
		return StdStringText(_Right) + _Roff;
	}

	// string::assign(const char*, size_type)
	internal static unsafe std.StdString* StdStringAssign(std.StdString* a, sbyte* _Ptr, uint _Count)
		=> StdStringReplace(a, 0u, *(uint*)((byte*)a + 16), _Ptr, _Count);

	// string::assign(const string&, size_type, size_type)
	internal static unsafe std.StdString* StdStringAssign(std.StdString* a, std.StdString* _Right, uint _Roff, uint _Count)
		=> StdStringAssign(a, StdStringPart(_Right, _Roff, ref _Count), _Count);

	// string::append(const char*, size_type)
	internal static unsafe std.StdString* StdStringAppend(std.StdString* a, sbyte* _Ptr, uint _Count)
		=> StdStringReplace(a, *(uint*)((byte*)a + 16), 0u, _Ptr, _Count);

	// string::append(const string&, size_type, size_type)
	internal static unsafe std.StdString* StdStringAppend(std.StdString* a, std.StdString* _Right, uint _Roff, uint _Count)
		=> StdStringAppend(a, StdStringPart(_Right, _Roff, ref _Count), _Count);

	// string::insert(size_type, const char*, size_type)
	internal static unsafe std.StdString* StdStringInsert(std.StdString* a, uint _Off, sbyte* _Ptr, uint _Count)
		=> StdStringReplace(a, _Off, 0u, _Ptr, _Count);

	// string::insert(size_type, const string&, size_type, size_type)
	internal static unsafe std.StdString* StdStringInsert(std.StdString* a, uint _Off, std.StdString* _Right, uint _Roff, uint _Count)
		=> StdStringInsert(a, _Off, StdStringPart(_Right, _Roff, ref _Count), _Count);

	// basic_string<wchar_t>::assign(const wstring& _Right, size_type _Roff, size_type _Count)
	internal static unsafe std.StdWString* StdWStringAssign(std.StdWString* str, std.StdWString* _Right, uint _Roff, uint _Count)
	{
		uint size = *(uint*)((byte*)_Right + 16);
		// A bad _Roff gives a managed ArgumentOutOfRangeException here, where the library throws
		// std::out_of_range.
		if (size < _Roff)
			throw new ArgumentOutOfRangeException(nameof(_Roff), "invalid string position");
		uint n = Math.Min(size - _Roff, _Count);
		char* from = (8u <= *(uint*)((byte*)_Right + 20) ? (char*)(nint)(*(int*)_Right) : (char*)_Right) + _Roff;
		string copy = new string(from, 0, (int)n);
		// The library keeps a buffer that is already large enough. This stub always frees the old
		// heap buffer and sets the capacity from n alone, so the capacity can shrink. For example,
		// a capacity of 31 assigned 3 characters becomes inline with capacity 7. Pointers into the
		// old text become invalid even when the library would have kept them valid.
		if (8u <= *(uint*)((byte*)str + 20))
			delete((void*)(nint)(*(int*)str));
		// This mirrors the library's rounding up to a multiple of 8 minus 1. For n = 10, res = 15,
		// which gives a 16-wchar_t heap buffer. For n = 5, the text stays inline with capacity 7.
		uint res = n < 8 ? 7u : n | 7u;
		char* buf = (char*)str;
		if (res >= 8)
		{
			buf = StdAllocateWchars(res + 1, null);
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
	internal static unsafe char* StdAllocateWchars(uint _Count, char* _Unused) => (char*)@new(_Count * 2u);
}
