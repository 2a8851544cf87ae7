// Stand-in for kernel32 (synchronization, handles, errors, text conversion, modules, files, time format, console),
// advapi32's registry (an in-memory registry with the real Reg* semantics), and oleaut32 (BSTR, VARIANT).
// Kernel objects (events, threads, modules, registry keys) are small handle ints from the shared handle space
// (Win32NewHandle in Win32.cs). Native memory comes from the CRT stand-in's low heap (malloc/free).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

internal unsafe partial class Module1
{
	private static readonly Dictionary<int, object> w32Kernel = new Dictionary<int, object>();
	private static readonly Dictionary<long, object> w32CritSecs = new Dictionary<long, object>();
	[ThreadStatic] private static uint w32LastError;

	internal static uint GetLastError() => w32LastError;
	internal static void SetLastError(uint dwErrCode) => w32LastError = dwErrCode;

	private static int W32KernelAdd(object o)
	{
		int h = Win32NewHandle();
		lock (w32Kernel) w32Kernel[h] = o;
		return h;
	}

	private static T W32Kernel<T>(W32Arg h) where T : class
	{
		lock (w32Kernel) return w32Kernel.TryGetValue(h.I, out var o) ? o as T : null;
	}

	// ---- critical sections: a monitor per CRITICAL_SECTION address ----
	private static object W32CritSec(void* cs)
	{
		lock (w32CritSecs)
		{
			if (!w32CritSecs.TryGetValue((long)cs, out var o)) w32CritSecs[(long)cs] = o = new object();
			return o;
		}
	}

	internal static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* cs)
	{
		lock (w32CritSecs) w32CritSecs[(long)cs] = new object();
	}
	internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Enter(W32CritSec(cs));
	internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Exit(W32CritSec(cs));
	internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
	{
		lock (w32CritSecs) w32CritSecs.Remove((long)cs);
	}

	// ---- events, threads, waiting ----
	private static readonly Dictionary<string, int> w32NamedEvents = new Dictionary<string, int>();

	internal static void* CreateEventW(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, char* lpName)
	{
		string name = W32Str(lpName);
		lock (w32NamedEvents)
		{
			// Asking again for a name gives back the very same handle number, so one CloseHandle
			// ends the event for every caller, and names reach only this process; Windows hands
			// out a separate handle on each call and shares names across processes.
			if (name != null && w32NamedEvents.TryGetValue(name, out int existing) && W32Kernel<EventWaitHandle>(existing) != null)
			{
				w32LastError = 183; // ERROR_ALREADY_EXISTS
				return (void*)existing;
			}
			var ev = new EventWaitHandle(bInitialState != 0, bManualReset != 0 ? EventResetMode.ManualReset : EventResetMode.AutoReset);
			int h = W32KernelAdd(ev);
			if (name != null) w32NamedEvents[name] = h;
			w32LastError = 0;
			return (void*)h;
		}
	}

	internal static int SetEvent(W32Arg hEvent)
	{
		var ev = W32Kernel<EventWaitHandle>(hEvent);
		if (ev == null) { w32LastError = 6; return 0; } // ERROR_INVALID_HANDLE
		ev.Set();
		return 1;
	}

	internal static int ResetEvent(W32Arg hEvent)
	{
		var ev = W32Kernel<EventWaitHandle>(hEvent);
		if (ev == null) { w32LastError = 6; return 0; }
		ev.Reset();
		return 1;
	}

	internal static uint ResumeThread(W32Arg hThread)
	{
		var t = W32Kernel<Thread>(hThread);
		if (t == null) { w32LastError = 6; return uint.MaxValue; }
		if ((t.ThreadState & ThreadState.Unstarted) != 0) { t.Start(); return 1; }
		return 0;
	}

	internal static int SetThreadPriority(W32Arg hThread, int nPriority)
	{
		var t = W32Kernel<Thread>(hThread);
		if (t == null) { w32LastError = 6; return 0; }
		// THREAD_PRIORITY_LOWEST -2 .. HIGHEST 2; IDLE -15 and TIME_CRITICAL 15 map to the ends.
		int p = Math.Max(-2, Math.Min(2, nPriority));
		t.Priority = (ThreadPriority)(p + 2);
		return 1;
	}

	internal static uint WaitForSingleObject(W32Arg hHandle, uint dwMilliseconds)
	{
		int ms = dwMilliseconds == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue);
		object o;
		lock (w32Kernel) w32Kernel.TryGetValue(hHandle.I, out o);
		switch (o)
		{
			case WaitHandle wh: return wh.WaitOne(ms) ? 0u : 258u; // WAIT_OBJECT_0, WAIT_TIMEOUT
			// A thread that ResumeThread has not yet started counts as timed out at once, even for
			// an INFINITE wait; on Windows a wait on a suspended thread blocks until the thread
			// ends or the timeout passes.
			case Thread t: return (t.ThreadState & ThreadState.Unstarted) == 0 && t.Join(ms) ? 0u : 258u;
		}
		w32LastError = 6;
		return uint.MaxValue; // WAIT_FAILED
	}

	internal static void Sleep(uint dwMilliseconds) => Thread.Sleep(dwMilliseconds == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue));

	internal static int CloseHandle(W32Arg hObject)
	{
		object o;
		lock (w32Kernel)
		{
			if (!w32Kernel.TryGetValue(hObject.I, out o)) { w32LastError = 6; return 0; }
			w32Kernel.Remove(hObject.I);
		}
		lock (w32NamedEvents)
			foreach (var kv in w32NamedEvents)
				if (kv.Value == hObject.I) { w32NamedEvents.Remove(kv.Key); break; }
		(o as IDisposable)?.Dispose();
		return 1;
	}

	// ---- console: there is none; the standard handles exist and input has nothing to flush ----
	internal static void* GetStdHandle(uint nStdHandle)
	{
		if (nStdHandle < 0xFFFFFFF4u) { w32LastError = 6; return (void*)-1; } // INVALID_HANDLE_VALUE
		string key = "std" + (int)nStdHandle;
		lock (w32Kernel)
		{
			foreach (var kv in w32Kernel) if (kv.Value as string == key) return (void*)kv.Key;
		}
		return (void*)W32KernelAdd(key);
	}

	internal static int FlushConsoleInputBuffer(W32Arg hConsoleInput)
	{
		if (W32Kernel<string>(hConsoleInput) != "std-10") { w32LastError = 6; return 0; }
		return 1;
	}

	// ---- text conversion ----
	private static Encoding W32Encoding(uint codePage)
	{
		if (codePage == 65001u) return new UTF8Encoding(false);
		if (codePage == 65000u) return new UTF7Encoding();
		// CP_ACP and CP_THREAD_ACP are fixed to 1252 and CP_OEMCP to 437 here, whatever the
		// machine is set to, while Windows uses the system's configured ANSI and OEM code pages.
		int cp = codePage == 0u || codePage == 3u ? 1252 : codePage == 1u ? 437 : (int)codePage; // CP_ACP, CP_THREAD_ACP, CP_OEMCP
		try { return Encoding.GetEncoding(cp); }
		catch (Exception) { return Encoding.GetEncoding(28591); } // Latin-1 when the code page is not installed
	}

	internal static int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar)
	{
		if (lpMultiByteStr == null || cbMultiByte == 0 || cchWideChar < 0) { w32LastError = 87; return 0; }
		int n = cbMultiByte;
		if (n < 0) { n = 0; while (lpMultiByteStr[n] != 0) n++; n++; } // with its terminator
		var bytes = new byte[n];
		for (int i = 0; i < n; i++) bytes[i] = (byte)lpMultiByteStr[i];
		// dwFlags is ignored, so MB_ERR_INVALID_CHARS does not make invalid input fail with
		// ERROR_NO_UNICODE_TRANSLATION as on Windows; the decoder puts replacement characters in
		// its place.
		string s = W32Encoding(CodePage).GetString(bytes);
		if (cchWideChar == 0) return s.Length;
		if (s.Length > cchWideChar) { w32LastError = 122; return 0; } // ERROR_INSUFFICIENT_BUFFER
		for (int i = 0; i < s.Length; i++) lpWideCharStr[i] = s[i];
		return s.Length;
	}

	internal static int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar)
	{
		if (lpWideCharStr == null || cchWideChar == 0 || cbMultiByte < 0) { w32LastError = 87; return 0; }
		string s = cchWideChar < 0 ? new string(lpWideCharStr) + "\0" : new string(lpWideCharStr, 0, cchWideChar);
		var enc = W32Encoding(CodePage);
		byte[] bytes;
		// For UTF-7 and UTF-8 lpDefaultChar and lpUsedDefaultChar are simply ignored, whereas
		// Windows fails the call with ERROR_INVALID_PARAMETER unless both are null.
		if (CodePage == 65001u || CodePage == 65000u) bytes = enc.GetBytes(s);
		else
		{
			string dflt = lpDefaultChar != null ? ((char)(byte)*lpDefaultChar).ToString() : "?";
			var strict = Encoding.GetEncoding(enc.CodePage, new EncoderReplacementFallback(dflt), DecoderFallback.ReplacementFallback);
			bytes = strict.GetBytes(s);
			if (lpUsedDefaultChar != null)
			{
				var exact = Encoding.GetEncoding(enc.CodePage, EncoderFallback.ExceptionFallback, DecoderFallback.ReplacementFallback);
				try { exact.GetBytes(s); *lpUsedDefaultChar = 0; } catch (EncoderFallbackException) { *lpUsedDefaultChar = 1; }
			}
		}
		if (cbMultiByte == 0) return bytes.Length;
		if (bytes.Length > cbMultiByte) { w32LastError = 122; return 0; }
		for (int i = 0; i < bytes.Length; i++) lpMultiByteStr[i] = (sbyte)bytes[i];
		return bytes.Length;
	}

	// IsTextUnicode: the byte-order mark, else the statistics of UTF-16LE text (most high bytes zero, low bytes not).
	internal static int IsTextUnicode(void* lpv, int iSize, W32Arg lpiResult)
	{
		byte* b = (byte*)lpv;
		int result = 0;
		if (b != null && iSize >= 2)
		{
			if (b[0] == 0xFF && b[1] == 0xFE) result = 8;            // IS_TEXT_UNICODE_SIGNATURE
			else if (b[0] == 0xFE && b[1] == 0xFF) result = 0;       // reversed signature: not little-endian text
			else if ((iSize & 1) == 0)
			{
				int chars = iSize / 2, highZero = 0, lowZero = 0;
				for (int i = 0; i < chars; i++)
				{
					if (b[2 * i + 1] == 0) highZero++;
					if (b[2 * i] == 0) lowZero++;
				}
				if (highZero * 2 > chars && lowZero * 4 < chars) result = 2; // IS_TEXT_UNICODE_STATISTICS
			}
		}
		// The tests the caller asks for in *lpiResult are never read: every check above runs and
		// the value is overwritten, while Windows runs only the tests whose bits were set there.
		if (lpiResult.V != 0) *(int*)lpiResult.P = result;
		return result != 0 ? 1 : 0;
	}

	// ---- modules ----
	private static readonly Dictionary<string, int> w32Modules = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

	private static string W32ModuleName(string path)
	{
		string name = Path.GetFileName(path.Replace('\\', '/'));
		return Path.HasExtension(name) ? name : name + ".dll";
	}

	internal static HINSTANCE__* GetModuleHandleW(char* lpModuleName)
	{
		lock (w32Modules)
		{
			string name = lpModuleName == null ? "" : W32ModuleName(new string(lpModuleName));
			// Only the null name and names given to LoadLibraryW are known, so modules Windows
			// always has loaded, such as kernel32.dll, give null with ERROR_MOD_NOT_FOUND here.
			if (w32Modules.TryGetValue(name, out int h)) return (HINSTANCE__*)h;
			if (name.Length == 0) return (HINSTANCE__*)(w32Modules[""] = Win32NewHandle()); // the applet's own module
		}
		w32LastError = 126; // ERROR_MOD_NOT_FOUND
		return null;
	}

	// The host has every library the code asks for: loading one gives it a module handle.
	internal static HINSTANCE__* LoadLibraryW(char* lpLibFileName)
	{
		if (lpLibFileName == null || *lpLibFileName == 0) { w32LastError = 87; return null; }
		string name = W32ModuleName(new string(lpLibFileName));
		lock (w32Modules)
		{
			if (!w32Modules.TryGetValue(name, out int h)) w32Modules[name] = h = Win32NewHandle();
			return (HINSTANCE__*)h;
		}
	}

	// ---- files ----
	private static string W32Path(char* p)
	{
		string s = new string(p);
		return Path.DirectorySeparatorChar == '/' ? s.Replace('\\', '/') : s;
	}

	internal static uint GetFileAttributesW(char* lpFileName)
	{
		if (lpFileName == null) { w32LastError = 87; return uint.MaxValue; }
		string path = W32Path(lpFileName);
		if (!File.Exists(path) && !Directory.Exists(path)) { w32LastError = 2; return uint.MaxValue; } // INVALID_FILE_ATTRIBUTES
		return (uint)File.GetAttributes(path);
	}

	internal static int SetFileAttributesW(char* lpFileName, uint dwFileAttributes)
	{
		if (lpFileName == null) { w32LastError = 87; return 0; }
		string path = W32Path(lpFileName);
		if (!File.Exists(path) && !Directory.Exists(path)) { w32LastError = 2; return 0; }
		try
		{
			var keep = File.GetAttributes(path) & FileAttributes.Directory;
			File.SetAttributes(path, (FileAttributes)(dwFileAttributes & 0xA7u) | keep | ((dwFileAttributes & 0xA7u) == 0 && keep == 0 ? FileAttributes.Normal : 0));
			return 1;
		}
		catch (UnauthorizedAccessException) { w32LastError = 5; return 0; }
		catch (IOException) { w32LastError = 32; return 0; } // ERROR_SHARING_VIOLATION
	}

	internal static int CreateDirectoryW(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
	{
		if (lpPathName == null) { w32LastError = 87; return 0; }
		string path = W32Path(lpPathName);
		if (Directory.Exists(path) || File.Exists(path)) { w32LastError = 183; return 0; } // ERROR_ALREADY_EXISTS
		string parent = Path.GetDirectoryName(path.TrimEnd('/', '\\'));
		if (!string.IsNullOrEmpty(parent) && !Directory.Exists(parent)) { w32LastError = 3; return 0; } // ERROR_PATH_NOT_FOUND
		try { Directory.CreateDirectory(path); return 1; }
		catch (UnauthorizedAccessException) { w32LastError = 5; return 0; }
		catch (IOException) { w32LastError = 3; return 0; }
	}

	// ---- time format ----
	// GetTimeFormatW: SYSTEMTIME (wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds) or now;
	// the picture (h hh H HH m mm s ss t tt 'text') or the user's long time format; flags TIME_NOMINUTESORSECONDS 1,
	// TIME_NOSECONDS 2, TIME_NOTIMEMARKER 4, TIME_FORCE24HOURFORMAT 8.
	internal static int GetTimeFormatW(uint Locale, uint dwFlags, void* lpTime, char* lpFormat, char* lpTimeStr, int cchTime)
	{
		DateTime t = DateTime.Now;
		if (lpTime != null)
		{
			ushort* st = (ushort*)lpTime;
			try { t = new DateTime(1, 1, 1, st[4], st[5], st[6], st[7] % 1000); }
			catch (ArgumentException) { w32LastError = 87; return 0; }
		}
		// The Locale argument is ignored; the default picture and the AM/PM markers come from the
		// current .NET culture.
		var culture = System.Globalization.CultureInfo.CurrentCulture;
		string pic = lpFormat != null ? new string(lpFormat) : culture.DateTimeFormat.LongTimePattern;
		if (lpFormat == null)
		{
			if ((dwFlags & 1u) != 0) pic = System.Text.RegularExpressions.Regex.Replace(pic, "[:.]?m+|[:.]?s+", "");
			else if ((dwFlags & 2u) != 0) pic = System.Text.RegularExpressions.Regex.Replace(pic, "[:.]?s+", "");
			if ((dwFlags & 4u) != 0) pic = System.Text.RegularExpressions.Regex.Replace(pic, @"\s*t+\s*", "");
			if ((dwFlags & 8u) != 0) pic = pic.Replace('h', 'H');
		}
		var sb = new StringBuilder();
		for (int i = 0; i < pic.Length;)
		{
			char c = pic[i];
			int n = 1;
			while (i + n < pic.Length && pic[i + n] == c && c != '\'') n++;
			switch (c)
			{
				case 'h': sb.Append(((t.Hour + 11) % 12 + 1).ToString(n > 1 ? "00" : "0")); break;
				case 'H': sb.Append(t.Hour.ToString(n > 1 ? "00" : "0")); break;
				case 'm': sb.Append(t.Minute.ToString(n > 1 ? "00" : "0")); break;
				case 's': sb.Append(t.Second.ToString(n > 1 ? "00" : "0")); break;
				case 't':
					string marker = t.Hour < 12 ? culture.DateTimeFormat.AMDesignator : culture.DateTimeFormat.PMDesignator;
					sb.Append(n > 1 ? marker : marker.Substring(0, Math.Min(1, marker.Length)));
					break;
				case '\'':
					int end = pic.IndexOf('\'', i + 1);
					if (end < 0) end = pic.Length;
					sb.Append(pic, i + 1, end - i - 1);
					n = end - i + 1;
					break;
				default: sb.Append(c, n); break;
			}
			i += n;
		}
		string s = sb.ToString();
		if (cchTime == 0) return s.Length + 1;
		if (lpTimeStr == null || cchTime < s.Length + 1) { w32LastError = 122; return 0; }
		for (int i = 0; i < s.Length; i++) lpTimeStr[i] = s[i];
		lpTimeStr[s.Length] = '\0';
		return s.Length + 1;
	}

	// ---- messages of the system errors ----
	private static readonly Dictionary<uint, string> w32ErrorTexts = new Dictionary<uint, string>
	{
		{ 0, "The operation completed successfully." }, { 1, "Incorrect function." },
		{ 2, "The system cannot find the file specified." }, { 3, "The system cannot find the path specified." },
		{ 5, "Access is denied." }, { 6, "The handle is invalid." },
		{ 8, "Not enough memory resources are available to process this command." }, { 14, "Not enough memory resources are available to complete this operation." },
		{ 21, "The device is not ready." }, { 31, "A device attached to the system is not functioning." },
		{ 32, "The process cannot access the file because it is being used by another process." },
		{ 50, "The request is not supported." }, { 87, "The parameter is incorrect." },
		{ 122, "The data area passed to a system call is too small." }, { 126, "The specified module could not be found." },
		{ 183, "Cannot create a file when that file already exists." }, { 234, "More data is available." },
		{ 258, "The wait operation timed out." }, { 259, "No more data is available." },
		{ 1018, "Illegal operation attempted on a registry key that has been marked for deletion." },
		{ 1062, "The service has not been started." }, { 1168, "Element not found." },
		{ 1223, "The operation was canceled by the user." }, { 1460, "This operation returned because the timeout period expired." },
	};

	// FormatMessageW: FORMAT_MESSAGE_FROM_SYSTEM (0x1000) or FROM_STRING (0x400); ALLOCATE_BUFFER (0x100) hands out
	// a buffer (from the low heap) through lpBuffer; inserts (%1 ...) are kept as they are.
	internal static uint FormatMessageW(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
	{
		string text;
		if ((dwFlags & 0x400u) != 0) text = W32Str(lpSource) ?? "";
		else if ((dwFlags & 0x1000u) != 0 && w32ErrorTexts.TryGetValue(dwMessageId, out text)) text += "\r\n";
		else { w32LastError = 317; return 0; } // ERROR_MR_MID_NOT_FOUND
		int max = (int)(dwFlags & 0xFFu);
		// Only the line breaks are removed; Windows also wraps the text at that column, which this
		// stub never does.
		if (max != 0 && max != 0xFF) text = text.Replace("\r\n", " "); // a line width: no hard breaks
		if ((dwFlags & 0x100u) != 0)
		{
			uint cch = (uint)Math.Max(text.Length + 1, (int)nSize);
			char* buf = (char*)malloc(cch * 2);
			W32Copy(text, buf, (int)cch);
			*(int*)lpBuffer = (int)(nint)buf; // LPWSTR* as a 4-byte slot
			return (uint)text.Length;
		}
		if (lpBuffer == null || nSize < text.Length + 1) { w32LastError = 122; return 0; }
		W32Copy(text, lpBuffer, (int)nSize);
		return (uint)text.Length;
	}

	// ---- advapi32: the registry ----
	private sealed class W32RegKey
	{
		public string Name;
		public W32RegKey Parent;
		public bool Deleted;
		public readonly Dictionary<string, W32RegKey> Keys = new Dictionary<string, W32RegKey>(StringComparer.OrdinalIgnoreCase);
		public readonly Dictionary<string, KeyValuePair<uint, byte[]>> Values = new Dictionary<string, KeyValuePair<uint, byte[]>>(StringComparer.OrdinalIgnoreCase);
		public long LastWrite = DateTime.UtcNow.ToFileTimeUtc();
	}

	private sealed class W32RegWatch { public W32RegKey Key; public int Handle; public bool Subtree; public uint Filter; public int Event; }

	private static readonly Dictionary<uint, W32RegKey> w32RegRoots = new Dictionary<uint, W32RegKey>();
	private static readonly List<W32RegWatch> w32RegWatches = new List<W32RegWatch>();
	private static readonly object w32RegLock = new object();

	private static readonly string[] w32RegRootNames = { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS", "HKEY_PERFORMANCE_DATA", "HKEY_CURRENT_CONFIG" };

	private static W32RegKey W32RegKeyOf(W32Arg h)
	{
		uint u = h.U;
		if (u >= 0x80000000u && u <= 0x80000005u)
		{
			if (!w32RegRoots.TryGetValue(u, out var root)) w32RegRoots[u] = root = new W32RegKey { Name = w32RegRootNames[u - 0x80000000u] };
			return root;
		}
		return W32Kernel<W32RegKey>(h);
	}

	private static W32RegKey W32RegWalk(W32RegKey key, string path, bool create)
	{
		foreach (var part in (path ?? "").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
		{
			if (!key.Keys.TryGetValue(part, out var next))
			{
				if (!create) return null;
				key.Keys[part] = next = new W32RegKey { Name = part, Parent = key };
				W32RegChanged(key, 1u); // REG_NOTIFY_CHANGE_NAME
			}
			key = next;
		}
		return key;
	}

	// Signals (once) the watchers of key and of its ancestors that watch their subtree, for the given kind of change.
	private static void W32RegChanged(W32RegKey key, uint kind)
	{
		key.LastWrite = DateTime.UtcNow.ToFileTimeUtc();
		for (int i = w32RegWatches.Count - 1; i >= 0; i--)
		{
			var w = w32RegWatches[i];
			if ((w.Filter & kind) == 0) continue;
			bool hit = w.Key == key;
			for (var k = key.Parent; !hit && k != null; k = k.Parent) hit = w.Subtree && w.Key == k;
			if (!hit) continue;
			w32RegWatches.RemoveAt(i);
			SetEvent(w.Event);
		}
	}

	// For a host or a test: sets a value under a full path ("HKEY_LOCAL_MACHINE\\SOFTWARE\\..."), making the keys.
	internal static void Win32RegSetValue(string keyPath, string valueName, uint type, byte[] data)
	{
		lock (w32RegLock)
		{
			int cut = keyPath.IndexOf('\\');
			string rootName = cut < 0 ? keyPath : keyPath.Substring(0, cut);
			uint root = 0x80000000u + (uint)Array.FindIndex(w32RegRootNames, n => string.Equals(n, rootName, StringComparison.OrdinalIgnoreCase));
			var key = W32RegWalk(W32RegKeyOf(root), cut < 0 ? "" : keyPath.Substring(cut + 1), true);
			W32RegPut(key, valueName ?? "", type, data ?? new byte[0]);
		}
	}

	private static void W32RegPut(W32RegKey key, string name, uint type, byte[] data)
	{
		key.Values[name] = new KeyValuePair<uint, byte[]>(type, data);
		W32RegChanged(key, 4u); // REG_NOTIFY_CHANGE_LAST_SET
	}

	internal static int RegOpenKeyExW(W32Arg hKey, char* lpSubKey, uint ulOptions, uint samDesired, HKEY__** phkResult)
	{
		lock (w32RegLock)
		{
			var key = W32RegKeyOf(hKey);
			if (key == null) return 6;      // ERROR_INVALID_HANDLE
			if (key.Deleted) return 1018;   // ERROR_KEY_DELETED
			// samDesired and ulOptions are not kept, so every handle allows every operation here;
			// Windows returns ERROR_ACCESS_DENIED when, for example, a value is set through a
			// handle opened only for reading.
			var found = W32RegWalk(key, W32Str(lpSubKey), false);
			if (found == null) return 2;    // ERROR_FILE_NOT_FOUND
			if (phkResult == null) return 87;
			*(int*)phkResult = W32KernelAdd(found); // HKEY is a 4-byte slot
			return 0;
		}
	}

	internal static int RegCloseKey(W32Arg hKey)
	{
		uint u = hKey.U;
		if (u >= 0x80000000u && u <= 0x80000005u) return 0;
		if (W32Kernel<W32RegKey>(hKey) == null) return 6;
		lock (w32Kernel) w32Kernel.Remove(hKey.I);
		lock (w32RegLock) // closing the key ends its watches and signals them
			for (int i = w32RegWatches.Count - 1; i >= 0; i--)
				if (w32RegWatches[i].Handle == hKey.I) { SetEvent(w32RegWatches[i].Event); w32RegWatches.RemoveAt(i); }
		return 0;
	}

	internal static int RegSetValueExW(W32Arg hKey, char* lpValueName, uint Reserved, uint dwType, byte* lpData, uint cbData)
	{
		lock (w32RegLock)
		{
			var key = W32RegKeyOf(hKey);
			if (key == null) return 6;
			if (key.Deleted) return 1018;
			if (lpData == null && cbData != 0) return 998; // ERROR_NOACCESS
			var data = new byte[cbData];
			for (int i = 0; i < cbData; i++) data[i] = lpData[i];
			W32RegPut(key, W32Str(lpValueName) ?? "", dwType, data);
			return 0;
		}
	}

	internal static int RegDeleteValueW(W32Arg hKey, char* lpValueName)
	{
		lock (w32RegLock)
		{
			var key = W32RegKeyOf(hKey);
			if (key == null) return 6;
			if (key.Deleted) return 1018;
			string name = W32Str(lpValueName) ?? "";
			if (!key.Values.Remove(name)) return 2;
			W32RegChanged(key, 4u);
			return 0;
		}
	}

	// RegDeleteKeyW deletes a subkey that has no subkeys of its own.
	internal static int RegDeleteKeyW(W32Arg hKey, char* lpSubKey)
	{
		lock (w32RegLock)
		{
			var key = W32RegKeyOf(hKey);
			if (key == null) return 6;
			if (key.Deleted) return 1018;
			var sub = W32RegWalk(key, W32Str(lpSubKey), false);
			if (sub == null) return 2;
			if (sub.Parent == null) return 5;
			if (sub.Keys.Count != 0) return 5; // ERROR_ACCESS_DENIED
			sub.Parent.Keys.Remove(sub.Name);
			sub.Deleted = true;
			W32RegChanged(sub.Parent, 1u);
			return 0;
		}
	}

	// RegNotifyChangeKeyValue: asynchronous only here (the event is signalled once at the next matching change).
	internal static int RegNotifyChangeKeyValue(W32Arg hKey, int bWatchSubtree, uint dwNotifyFilter, W32Arg hEvent, int fAsynchronous)
	{
		lock (w32RegLock)
		{
			var key = W32RegKeyOf(hKey);
			if (key == null) return 6;
			if (key.Deleted) return 1018;
			if (fAsynchronous == 0 || W32Kernel<EventWaitHandle>(hEvent) == null) return 87;
			w32RegWatches.Add(new W32RegWatch { Key = key, Handle = hKey.I, Subtree = bWatchSubtree != 0, Filter = dwNotifyFilter, Event = hEvent.I });
			return 0;
		}
	}

	internal static int RegQueryInfoKeyW(W32Arg hKey, char* lpClass, uint* lpcchClass, uint* lpReserved, uint* lpcSubKeys, uint* lpcbMaxSubKeyLen,
		uint* lpcbMaxClassLen, uint* lpcValues, uint* lpcbMaxValueNameLen, uint* lpcbMaxValueLen, uint* lpcbSecurityDescriptor, _FILETIME* lpftLastWriteTime)
	{
		lock (w32RegLock)
		{
			var key = W32RegKeyOf(hKey);
			if (key == null) return 6;
			if (key.Deleted) return 1018;
			if (lpClass != null && lpcchClass != null) { if (*lpcchClass == 0) return 234; *lpClass = '\0'; }
			if (lpcchClass != null) *lpcchClass = 0;
			uint maxSub = 0, maxName = 0, maxValue = 0;
			foreach (var k in key.Keys.Keys) maxSub = Math.Max(maxSub, (uint)k.Length);
			foreach (var kv in key.Values) { maxName = Math.Max(maxName, (uint)kv.Key.Length); maxValue = Math.Max(maxValue, (uint)kv.Value.Value.Length); }
			if (lpcSubKeys != null) *lpcSubKeys = (uint)key.Keys.Count;
			if (lpcbMaxSubKeyLen != null) *lpcbMaxSubKeyLen = maxSub;
			if (lpcbMaxClassLen != null) *lpcbMaxClassLen = 0;
			if (lpcValues != null) *lpcValues = (uint)key.Values.Count;
			if (lpcbMaxValueNameLen != null) *lpcbMaxValueNameLen = maxName;
			if (lpcbMaxValueLen != null) *lpcbMaxValueLen = maxValue;
			if (lpcbSecurityDescriptor != null) *lpcbSecurityDescriptor = 0;
			if (lpftLastWriteTime != null) *(long*)lpftLastWriteTime = key.LastWrite;
			return 0;
		}
	}

	// ---- oleaut32: BSTR (a 4-byte byte length before the text, a 2-byte terminator after it) and VARIANT ----
	internal static char* SysAllocStringByteLen(sbyte* psz, uint len)
	{
		byte* p = (byte*)malloc(len + 4 + 2 + 1);
		if (p == null) return null;
		*(uint*)p = len;
		for (uint i = 0; i < len; i++) p[4 + i] = psz != null ? (byte)psz[i] : (byte)0;
		p[4 + len] = 0; p[5 + len] = 0; p[6 + len] = 0;
		return (char*)(p + 4);
	}

	internal static uint SysStringByteLen(char* bstr) => bstr == null ? 0u : *(uint*)((byte*)bstr - 4);

	internal static void SysFreeString(char* bstr)
	{
		if (bstr != null) free((byte*)bstr - 4);
	}

	// VARIANT: vt (2 bytes) at 0, the value at 8 (a BSTR as a 4-byte pointer). VariantClear frees an owned BSTR.
	internal static int VariantClear(tagVARIANT* pvarg)
	{
		if (pvarg == null) return unchecked((int)0x80070057); // E_INVALIDARG
		ushort vt = *(ushort*)pvarg;
		// Only a BSTR is released in this stub; VariantClear on Windows also calls Release on
		// VT_UNKNOWN and VT_DISPATCH pointers and destroys owned arrays.
		if (vt == 8) SysFreeString((char*)*(int*)((byte*)pvarg + 8)); // VT_BSTR
		*(ushort*)pvarg = 0;
		*(long*)((byte*)pvarg + 8) = 0;
		return 0;
	}

	internal static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
	{
		if (pvargDest == null || pvargSrc == null) return unchecked((int)0x80070057);
		if (pvargDest == pvargSrc) return 0;
		ushort vt = *(ushort*)pvargSrc;
		if ((vt & 0x2000) != 0 && (vt & 0x4000) == 0) return unchecked((int)0x80020008); // DISP_E_BADVARTYPE: no SAFEARRAYs here
		int hr = VariantClear(pvargDest);
		if (hr != 0) return hr;
		// Interface pointers are copied bit for bit without the AddRef that VariantCopy on Windows
		// performs for VT_UNKNOWN and VT_DISPATCH.
		for (int i = 0; i < 16; i++) ((byte*)pvargDest)[i] = ((byte*)pvargSrc)[i];
		if (vt == 8) // VT_BSTR: a copy of its own
		{
			char* src = (char*)*(int*)((byte*)pvargSrc + 8);
			char* copy = src == null ? null : SysAllocStringByteLen((sbyte*)src, SysStringByteLen(src));
			if (src != null && copy == null) { *(ushort*)pvargDest = 0; return unchecked((int)0x8007000E); } // E_OUTOFMEMORY
			*(long*)((byte*)pvargDest + 8) = (int)(nint)copy;
		}
		return 0;
	}
}
