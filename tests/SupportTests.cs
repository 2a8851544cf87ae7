/*
 * Covers the support routines. Node names are read from raw bytes as wide or byte text into a
 * CString, text is converted between wide and multibyte and read from a blob, and ClearLog empties
 * the log's list and string. An Http object takes the given connection info only on its second
 * file operation. Str and Text build and read the CStrings that these checks compare.
 */
using Xunit;

// The support code: string conversions, the log and the Http wrapper.
public unsafe class SupportTests
{
	/// <summary>
	/// Builds a CString in four bytes of malloc memory and fills it with text.
	/// </summary>
	static CString* Str(string text)
	{
		var str = (CString*)Module1.malloc(4);
		fixed (char* chars = text)
		{
			Module1.StringAssign(str, chars);
		}
		return str;
	}

	static string Text(CString* str) => new string(Module1.SimpleStringGetString((ATL.CSimpleString*)str));

	[Fact]
	public void ANodeNameIsReadAsWideOrByteText()
	{
		// The name starts as "stale" so each read visibly replaces it.
		var name = Str("stale");
		byte[] wide = { (byte)'n', 0, (byte)'o', 0, (byte)'d', 0, (byte)'e', 0 };
		fixed (byte* bytes = wide)
		{
			// Eight UTF-16 bytes read as "node", and a length of 0 empties the string.
			Module1.ReadNodeName(null, wide.Length, bytes, name);
			Assert.Equal("node", Text(name));
			Module1.ReadNodeName(null, 0, bytes, name);
			Assert.Equal("", Text(name));
		}
		fixed (byte* ansi = new byte[] { (byte)'a', (byte)'p', (byte)'1' })
		{
			// Three plain bytes are read as byte text, giving "ap1".
			Module1.ReadNodeName(null, 3, ansi, name);
		}
		Assert.Equal("ap1", Text(name));
	}

	[Fact]
	public void TextConvertsBetweenWideAndMultiByteAndFromABlob()
	{
		fixed (char* wide = "Ssid 1")
		{
			var bytes = Module1.GetMultiByteString(wide);
			Assert.Equal("Ssid 1", new string(bytes));
			Assert.Equal("Ssid 1", new string(Module1.GetWideCharString(bytes)));
			var text = (char*)Module1.malloc(12);
			for (int i = 0; i < 6; i++)
			{
				text[i] = wide[i];
			}
			var blob = stackalloc int[2];
			// The blob's cbData of 8 bytes covers four UTF-16 characters of the six written, so
			// the result is "Ssid". A cbData of 0 yields null.
			blob[0] = 8;
			blob[1] = (int)text;
			Assert.Equal("Ssid", new string(Module1.BlobToString((_CRYPTOAPI_BLOB*)blob)));
			blob[0] = 0;
			Assert.True(Module1.BlobToString((_CRYPTOAPI_BLOB*)blob) == null);
		}
	}

	[Fact]
	public void ClearLogEmptiesTheLinesAndText()
	{
		Module1.PtrListAddTail((CPtrList*)Module1.njl, Str("line"));
		Module1.StringAssign((CString*)Module1.njq, Str("text"));
		// ClearLog empties both the pointer list njl and the string njq.
		Module1.ClearLog();
		Assert.Equal(0, Module1.PtrListGetCount((CPtrList*)Module1.njl));
		Assert.Equal("", Text((CString*)Module1.njq));
	}

	static HttpInfo* Info(byte* at, string server, int port)
	{
		// Constructs the five CStrings before the server name is assigned at +4 and the port
		// stored at +8.
		foreach (int slot in new[] { 4, 12, 16, 20, 24 })
		{
			Module1.StringConstruct((CString*)(at + slot));
		}
		Module1.StringAssign((CString*)(at + 4), Str(server));
		*(int*)(at + 8) = port;
		return (HttpInfo*)at;
	}

	[Fact]
	public void AnHttpFileOperationTakesTheGivenConnectionInfo()
	{
		var http = (byte*)Module1.malloc(64);
		// The Http's own info at +4 starts with an empty server and port 0.
		Info(http + 4, "", 0);
		var info = Info((byte*)Module1.malloc(28), "update.example", 8080);
		fixed (char* file = "driver.cab")
		{
			// The first operation, given a null file, leaves the Http's info unequal to the given
			// info. The second one, given a file, makes them equal and puts the server name at +8.
			Module1.HttpFileOperationFirst((Http*)http, null, info);
			Assert.Equal(0, Module1.HttpInfoEquals((HttpInfo*)(http + 4), info));
			Module1.HttpFileOperationSecond((Http*)http, file, info);
		}
		Assert.Equal(1, Module1.HttpInfoEquals((HttpInfo*)(http + 4), info));
		Assert.Equal("update.example", Text((CString*)(http + 8)));
		*(int*)((byte*)info + 8) = 80;
		Assert.Equal(1, Module1.HttpInfoNotEquals((HttpInfo*)(http + 4), info));
	}
}
