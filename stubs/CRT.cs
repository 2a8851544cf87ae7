// Stands in for the Microsoft C runtime (msvcr/msvcm) that the applet linked against:
// the heap behind operator new/delete and malloc/free, the secure memory and wide-string
// functions, wide printf formatting over a 32-bit va_list, the 64-bit time functions,
// the managed atexit list and the small exception-path helpers.
//
// The heap lies below 2 GiB: the code keeps addresses in 32-bit ints ((int)ptr), so one
// region is mapped with mmap at a low hint address and carved up by a simple allocator
// (8-byte size header, bump pointer, free lists by block size). Memory is handed out zero-filled.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

internal static unsafe class CrtHeap
{
	const int PROT_READ = 1, PROT_WRITE = 2, MAP_PRIVATE = 2, MAP_ANONYMOUS = 0x20, MAP_FIXED_NOREPLACE = 0x100000;
	const long RegionSize = 256L << 20;
	const uint Used = 0xA110C8ED, Freed = 0xF4EEB10C;

	[DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
	static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	[DllImport("libc", EntryPoint = "munmap", SetLastError = true)]
	static extern int munmap(IntPtr addr, UIntPtr length);

	static readonly object sync = new object();
	static readonly Dictionary<uint, Stack<IntPtr>> freeBySize = new Dictionary<uint, Stack<IntPtr>>();
	static byte* start, top, end;

	static CrtHeap()
	{
		// Hints from 256 MiB up; MAP_FIXED_NOREPLACE keeps the kernel at the hint (older kernels take it as a hint).
		for (long hint = 0x10000000; hint + RegionSize <= 0x80000000L; hint += 0x10000000)
		{
			IntPtr p = mmap((IntPtr)hint, (UIntPtr)(ulong)RegionSize, PROT_READ | PROT_WRITE,
				MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
			if (p == (IntPtr)(-1) || p == IntPtr.Zero)
				continue;
			if ((ulong)(long)p + RegionSize <= 0x80000000UL)
			{
				start = top = (byte*)p;
				end = start + RegionSize;
				return;
			}
			munmap(p, (UIntPtr)(ulong)RegionSize);
		}
		throw new OutOfMemoryException("CRT heap: no region below 2 GiB could be mapped");
	}

	internal static void* Alloc(uint size)
	{
		if (size > 0x7FFFFFF0u)
			return null;
		uint need = (size + 15u) & ~7u;   // 8-byte header, rounded to 8
		if (need < 16)
			need = 16;
		lock (sync)
		{
			byte* block = null;
			if (freeBySize.TryGetValue(need, out Stack<IntPtr> list) && list.Count > 0)
				block = (byte*)list.Pop();
			else if ((ulong)(end - top) >= need)
			{
				block = top;
				top += need;
			}
			if (block == null)
				return null;
			*(uint*)block = need;
			*(uint*)(block + 4) = Used;
			Zero(block + 8, need - 8);
			return block + 8;
		}
	}

	internal static void Zero(byte* p, uint n)
	{
		for (; n >= 8; n -= 8, p += 8)
			*(ulong*)p = 0;
		for (; n > 0; n--)
			*p++ = 0;
	}

	internal static void Free(void* p)
	{
		byte* block = (byte*)p - 8;
		if (p == null || block < start || block >= top)
			return;
		lock (sync)
		{
			if (*(uint*)(block + 4) != Used)
				return;
			*(uint*)(block + 4) = Freed;
			uint size = *(uint*)block;
			if (!freeBySize.TryGetValue(size, out Stack<IntPtr> list))
				freeBySize[size] = list = new Stack<IntPtr>();
			list.Push((IntPtr)block);
		}
	}
}

internal partial class Module1
{
	// ---- heap: operator new / delete, malloc / free ----

	internal static unsafe void* @new(uint size)
	{
		// Failure raises a managed OutOfMemoryException in this stub, whereas the C++ runtime's
		// operator new throws std::bad_alloc.
		void* p = CrtHeap.Alloc(size);
		if (p == null)
			throw new OutOfMemoryException("operator new: bad_alloc");
		return p;
	}

	internal static unsafe void* malloc(uint size) => CrtHeap.Alloc(size);

	internal static unsafe void free(void* p) => CrtHeap.Free(p);

	// placement delete: the storage belongs to the caller
	internal static unsafe void delete(void* p, void* place)
	{
	}

	// delete of a pointer that the code keeps in an int
	internal static unsafe void delete(int p) => free((void*)(nint)(uint)p);

	// exception unwinding out of a constructor: release the object through its deleting destructor
	internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* obj)
	{
		if (dtor != null)
			dtor(obj);
	}

	// std::exception_ptr copy (32-bit: two pointer slots)
	internal static unsafe void __ExceptionPtrCopy(void* target, void* source)
	{
		if (target == null)
			return;
		*(int*)target = source == null ? 0 : *(int*)source;
		*(int*)((byte*)target + 4) = source == null ? 0 : *(int*)((byte*)source + 4);
	}

	// ---- managed atexit list (C++/CLI runs it when the process ends) ----

	static readonly List<IntPtr> crtAtexitList = new List<IntPtr>();

	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		if (func == null)
			return -1;
		lock (crtAtexitList)
		{
			if (crtAtexitList.Count == 0)
				AppDomain.CurrentDomain.ProcessExit += (s, e) => CrtRunAtexit();
			crtAtexitList.Add((IntPtr)func);
		}
		return 0;
	}

	static unsafe void CrtRunAtexit()
	{
		IntPtr[] funcs;
		lock (crtAtexitList)
		{
			funcs = crtAtexitList.ToArray();
			crtAtexitList.Clear();
		}
		for (int i = funcs.Length - 1; i >= 0; i--)
		{
			try { ((delegate*<void>)funcs[i])(); }
			catch (Exception) { }
		}
	}

	// ---- memory ----

	internal static unsafe int memcpy_s(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		if (_N == 0)
			return 0;
		// Bad arguments only return an error code in this stub; the C runtime's secure functions
		// also call the invalid parameter handler, which by default ends the process.
		if (_S1 == null)
			return 22;
		if (_S2 == null || _S1max < _N)
		{
			CrtHeap.Zero((byte*)_S1, _S1max);
			return _S2 == null ? 22 : 34;
		}
		Buffer.MemoryCopy(_S2, _S1, _S1max, _N);
		return 0;
	}

	internal static unsafe int memmove_s(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		if (_N == 0)
			return 0;
		if (_S1 == null || _S2 == null)
			return 22;
		if (_S1max < _N)
			return 34;
		Buffer.MemoryCopy(_S2, _S1, _S1max, _N);
		return 0;
	}

	internal static double ceil(double _X) => Math.Ceiling(_X);

	// ---- wide strings ----

	internal static unsafe int wcsncpy_s(char* _Dst, uint _SizeInWords, char* _Src, uint _MaxCount)
	{
		if (_MaxCount == 0 && _Dst == null && _SizeInWords == 0)
			return 0;
		if (_Dst == null || _SizeInWords == 0)
			return 22;
		if (_MaxCount == 0)
		{
			*_Dst = '\0';
			return 0;
		}
		if (_Src == null)
		{
			*_Dst = '\0';
			return 22;
		}
		bool truncate = _MaxCount == uint.MaxValue;
		uint n = 0;
		while (n < _MaxCount && _Src[n] != '\0')
		{
			if (n == _SizeInWords - 1)
			{
				if (truncate)
				{
					_Dst[n] = '\0';
					return 80;
				}
				*_Dst = '\0';
				return 34;
			}
			_Dst[n] = _Src[n];
			n++;
		}
		_Dst[n] = '\0';
		return 0;
	}

	internal static unsafe char* wcschr(char* _Str, char _Ch)
	{
		if (_Str == null)
			return null;
		for (char* p = _Str; ; p++)
		{
			if (*p == _Ch)
				return p;
			if (*p == '\0')
				return null;
		}
	}

	[ThreadStatic] static IntPtr crtWcstokNext;

	internal static unsafe char* wcstok(char* _Str, char* _Delim)
	{
		char* p = _Str != null ? _Str : (char*)crtWcstokNext;
		if (p == null)
			return null;
		while (*p != '\0' && wcschr(_Delim, *p) != null)
			p++;
		if (*p == '\0')
		{
			crtWcstokNext = IntPtr.Zero;
			return null;
		}
		char* token = p;
		while (*p != '\0' && wcschr(_Delim, *p) == null)
			p++;
		if (*p != '\0')
			*p++ = '\0';
		crtWcstokNext = (IntPtr)p;
		return token;
	}

	internal static unsafe char* _wcsupr(char* _String)
	{
		if (_String == null)
			return null;
		for (char* p = _String; *p != '\0'; p++)
			*p = char.ToUpperInvariant(*p);
		return _String;
	}

	// swprintf over a va_list laid out as the 32-bit build passes it: 4-byte slots, 8 for doubles and __int64
	internal static unsafe int _vswprintf(char* _Dest, char* _Format, sbyte* _ArgList)
	{
		string text = CrtFormatWide(_Format, (byte*)_ArgList);
		if (_Dest == null)
			return -1;
		for (int i = 0; i < text.Length; i++)
			_Dest[i] = text[i];
		_Dest[text.Length] = '\0';
		return text.Length;
	}

	static unsafe string CrtFormatWide(char* f, byte* ap)
	{
		var sb = new StringBuilder();
		if (f == null)
			return "";
		while (*f != '\0')
		{
			if (*f != '%') { sb.Append(*f++); continue; }
			f++;
			if (*f == '%') { sb.Append('%'); f++; continue; }
			bool left = false, plus = false, space = false, alt = false, zero = false;
			for (; ; f++)
			{
				if (*f == '-') left = true;
				else if (*f == '+') plus = true;
				else if (*f == ' ') space = true;
				else if (*f == '#') alt = true;
				else if (*f == '0') zero = true;
				else break;
			}
			int width = 0, prec = -1;
			if (*f == '*') { width = *(int*)ap; ap += 4; f++; if (width < 0) { left = true; width = -width; } }
			else while (*f >= '0' && *f <= '9') width = width * 10 + (*f++ - '0');
			if (*f == '.')
			{
				f++;
				prec = 0;
				if (*f == '*') { prec = *(int*)ap; ap += 4; f++; }
				else while (*f >= '0' && *f <= '9') prec = prec * 10 + (*f++ - '0');
			}
			bool wide64 = false, narrow = false, wideArg = false;
			for (; ; f++)
			{
				if (*f == 'h') narrow = true;
				else if (*f == 'l' || *f == 'w') { if (f[1] == 'l') { wide64 = true; f++; } else wideArg = true; }
				else if (*f == 'L') { }
				else if (*f == 'I')
				{
					if (f[1] == '6' && f[2] == '4') { wide64 = true; f += 2; }
					else if (f[1] == '3' && f[2] == '2') f += 2;
				}
				else break;
			}
			char conv = *f;
			if (conv == '\0')
				break;
			f++;
			string body, prefix = "";
			switch (conv)
			{
				case 'd':
				case 'i':
				{
					long v = wide64 ? *(long*)ap : narrow ? *(short*)ap : *(int*)ap;
					ap += wide64 ? 8 : 4;
					body = CrtDigits((ulong)(v < 0 ? -v : v), 10, false, prec);
					prefix = v < 0 ? "-" : plus ? "+" : space ? " " : "";
					break;
				}
				case 'u':
				case 'o':
				case 'x':
				case 'X':
				{
					ulong v = wide64 ? *(ulong*)ap : narrow ? *(ushort*)ap : *(uint*)ap;
					ap += wide64 ? 8 : 4;
					int radix = conv == 'u' ? 10 : conv == 'o' ? 8 : 16;
					body = CrtDigits(v, radix, conv == 'X', prec);
					if (alt && v != 0 && radix == 16) prefix = conv == 'X' ? "0X" : "0x";
					if (alt && radix == 8 && body[0] != '0') body = "0" + body;
					break;
				}
				case 'p':
					body = (*(uint*)ap).ToString("X8");
					ap += 4;
					break;
				case 'c':
				case 'C':
				{
					int v = *(int*)ap;
					ap += 4;
					body = (conv == 'C' && !wideArg) || narrow ? ((char)(byte)v).ToString() : ((char)(ushort)v).ToString();
					break;
				}
				case 's':
				case 'S':
				{
					uint addr = *(uint*)ap;
					ap += 4;
					bool isNarrow = narrow || (conv == 'S' && !wideArg);
					if (addr == 0)
						body = "(null)";
					else if (isNarrow)
						body = Marshal.PtrToStringAnsi((IntPtr)(long)addr);
					else
						body = new string((char*)(nint)addr);
					if (prec >= 0 && body.Length > prec)
						body = body.Substring(0, prec);
					break;
				}
				case 'f':
				case 'F':
				case 'e':
				case 'E':
				case 'g':
				case 'G':
				case 'a':
				case 'A':
				{
					double v = *(double*)ap;
					ap += 8;
					body = CrtFloat(Math.Abs(v), char.ToLowerInvariant(conv), char.IsUpper(conv), prec < 0 ? 6 : prec, alt);
					prefix = v < 0 || (v == 0 && 1 / v < 0) ? "-" : plus ? "+" : space ? " " : "";
					break;
				}
				case 'n':
					// In this stub %n always stores the count of characters produced so far, while
					// the C runtime rejects %n through the invalid parameter handler unless
					// _set_printf_count_output has turned it on.
					if (*(uint*)ap != 0) *(int*)(nint)(*(uint*)ap) = sb.Length;
					ap += 4;
					continue;
				default:
					body = conv.ToString();
					break;
			}
			int pad = width - prefix.Length - body.Length;
			bool numeric = conv != 's' && conv != 'S' && conv != 'c' && conv != 'C';
			if (pad <= 0) sb.Append(prefix).Append(body);
			else if (left) sb.Append(prefix).Append(body).Append(' ', pad);
			else if (zero && numeric && !(prec >= 0 && "diuoxX".IndexOf(conv) >= 0)) sb.Append(prefix).Append('0', pad).Append(body);
			else sb.Append(' ', pad).Append(prefix).Append(body);
		}
		return sb.ToString();
	}

	static string CrtDigits(ulong v, int radix, bool upper, int prec)
	{
		string digits = radix == 10 ? v.ToString(CultureInfo.InvariantCulture)
			: radix == 16 ? v.ToString(upper ? "X" : "x")
			: Convert.ToString((long)v, 8);
		if (prec == 0 && v == 0)
			return "";
		return prec > digits.Length ? new string('0', prec - digits.Length) + digits : digits;
	}

	static string CrtFloat(double v, char conv, bool upper, int prec, bool alt)
	{
		if (double.IsNaN(v)) return "1.#QNAN0";
		if (double.IsInfinity(v)) return "1.#INF00";
		var inv = CultureInfo.InvariantCulture;
		string s;
		// %a and %A go down the %e branch here and print a decimal exponent form, whereas printf
		// prints them as hexadecimal floating point.
		if (conv == 'f')
			s = v.ToString("F" + prec, inv);
		else if (conv == 'e' || conv == 'a')
			s = CrtExp(v, prec, upper);
		else
		{
			// %g: exponent X of the %e form with P-1 digits picks %e (X < -4 or X >= P) or %f with P-1-X digits
			int p = prec == 0 ? 1 : prec;
			string e = CrtExp(v, p - 1, upper);
			int x = int.Parse(e.Substring(e.IndexOfAny(new[] { 'e', 'E' }) + 1), inv);
			s = (x < -4 || x >= p) ? e : v.ToString("F" + Math.Max(0, p - 1 - x), inv);
			if (!alt)
			{
				int ePos = s.IndexOfAny(new[] { 'e', 'E' });
				string mant = ePos >= 0 ? s.Substring(0, ePos) : s, tail = ePos >= 0 ? s.Substring(ePos) : "";
				if (mant.IndexOf('.') >= 0) mant = mant.TrimEnd('0').TrimEnd('.');
				s = mant + tail;
			}
			return s;
		}
		if (alt && prec == 0 && s.IndexOf('.') < 0)
			s = conv == 'f' ? s + "." : s.Insert(1, ".");
		return s;
	}

	// MSVC style exponent: at least three digits (1.500000e+001)
	static string CrtExp(double v, int prec, bool upper)
	{
		string s = v.ToString((upper ? "E" : "e") + prec, CultureInfo.InvariantCulture);
		int ePos = s.IndexOfAny(new[] { 'e', 'E' });
		string exp = s.Substring(ePos + 2).TrimStart('0');
		if (exp.Length < 3) exp = exp.PadLeft(3, '0');
		return s.Substring(0, ePos + 2) + exp;
	}

	// ---- time ----

	internal static unsafe long _time64(long* _Time)
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (_Time != null)
			*_Time = now;
		return now;
	}

	// struct tm of the 32-bit CRT: nine ints (sec, min, hour, mday, mon, year-1900, wday, yday, isdst)
	internal static unsafe int _localtime64_s(tm* _Tm, long* _Time)
	{
		int* t = (int*)_Tm;
		if (t == null || _Time == null)
		{
			if (t != null)
				for (int i = 0; i < 9; i++) t[i] = -1;
			return 22;
		}
		if (*_Time < 0 || *_Time > 32535215999L)
		{
			for (int i = 0; i < 9; i++) t[i] = -1;
			return 22;
		}
		DateTime local = DateTimeOffset.FromUnixTimeSeconds(*_Time).ToLocalTime().DateTime;
		t[0] = local.Second;
		t[1] = local.Minute;
		t[2] = local.Hour;
		t[3] = local.Day;
		t[4] = local.Month - 1;
		t[5] = local.Year - 1900;
		t[6] = (int)local.DayOfWeek;
		t[7] = local.DayOfYear - 1;
		t[8] = TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0;
		return 0;
	}
}
