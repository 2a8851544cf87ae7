/*
 * Checks Module1's rule helpers against fixed inputs: counters against their baselines, channel
 * and frequency conversion, signal percentages, date splitting, PSK validation and editing a blob
 * of information elements. The element tests share an IEEnumerator laid over a CByteArray whose
 * data pointer is at +4, size at +8 and current element offset at +20.
 */
using Xunit;

// The applet's own rules for counters, radio values, dates, keys and information elements.
public unsafe class RadioRulesTests
{
	static byte* Alloc(int size) => (byte*)Module1.malloc((uint)size);

	static CString* Str(string text)
	{
		var str = (CString*)Alloc(4);
		fixed (char* chars = text)
		{
			Module1.StringAssign(str, chars);
		}
		return str;
	}

	static string Text(CString* str) => new string(Module1.SimpleStringGetString((ATL.CSimpleString*)str));

	[Fact]
	public void StatisticsCountersAreCountedFromTheirBaseline()
	{
		var stats = (StatisticsDataBase*)Alloc(256);
		stats->uiNumRx = 120;
		stats->uiNumRxBase = 20;
		stats->uiNumTxErrs = 5;
		// A count below its baseline, 5 against 9, gives 0 rather than a wrapped value, while 120
		// - 20 gives 100.
		stats->uiNumTxErrsBase = 9;
		stats->uiNumMcstFrmRx = 7;
		stats->uiNumMcstFrmRxBase = 7;
		Assert.Equal(100, Module1.StatisticsDataBaseGetNumRxSinceBase(stats));
		Assert.Equal(0, Module1.StatisticsDataBaseGetNumTxErrsSinceBase(stats));
		Assert.Equal(0, Module1.StatisticsDataBaseGetNumMcstFrmRxSinceBase(stats));
	}

	[Fact]
	public void ChannelsAndFrequenciesConvertBothWays()
	{
		// Channel 1 gives 2407 + 5 = 2412 and 36 gives 5000 + 5 * 36 = 5180, while 14 is the
		// special case 2484; channels 0 and 256 give 0.
		Assert.Equal(2412U, Module1.ChannelToFrequency(1));
		Assert.Equal(2484U, Module1.ChannelToFrequency(14));
		Assert.Equal(5180U, Module1.ChannelToFrequency(36));
		Assert.Equal(0U, Module1.ChannelToFrequency(0));
		Assert.Equal(0U, Module1.ChannelToFrequency(256));
		// The reverse direction: (2437 - 2407) / 5 = 6 and (5745 - 5000) / 5 = 149.
		Assert.Equal(6U, Module1.FrequencyToChannel(2437));
		Assert.Equal(14U, Module1.FrequencyToChannel(2484));
		Assert.Equal(149U, Module1.FrequencyToChannel(5745));
		// A 40 MHz chanspec centred on 38 with the upper sideband controls channel 40.
		Assert.Equal(40, Module1.chspec_ctlchan(0xD926));
	}

	[Fact]
	public void SignalAndNoiseAreClampedToPercent()
	{
		// Values at the ends are clamped: -120 gives 0 and -10 gives 100, with -67 at 50; for
		// noise, -40 gives 100 and -95 gives 0.
		Assert.Equal(0, Module1.SignalToPercent(-120));
		Assert.Equal(50, Module1.SignalToPercent(-67));
		Assert.Equal(100, Module1.SignalToPercent(-10));
		Assert.Equal(100, Module1.NoiseToPercent(-40));
		Assert.Equal(0, Module1.NoiseToPercent(-95));
	}

	[Fact]
	public void DateParseSplitsMonthDayAndYear()
	{
		CString* month = Str(""), day = Str(""), year = Str("");
		fixed (char* slash = "/")
		{
			Module1.DateParse(Str("7/23/2008"), slash, month, day, year);
		}
		Assert.Equal("7", Text(month));
		Assert.Equal("23", Text(day));
		Assert.Equal("2008", Text(year));
	}

	static int ValidatePsk(string key)
	{
		// The 12-byte block holds the key pointer, then 8 and 64. The results below fit a
		// passphrase of at least 8 characters or a 64-character key made only of hex digits, so 64
		// characters ending in g fail.
		var info = (int*)Alloc(12);
		var chars = (char*)Alloc((key.Length + 1) * 2);
		for (int i = 0; i < key.Length; i++)
		{
			chars[i] = key[i];
		}
		info[0] = (int)chars;
		info[1] = 8;
		info[2] = 64;
		return Module1.ValidatePSKPassword((_VALIDATE_INFO*)info);
	}

	[Fact]
	public void PskIsAPassphraseOrSixtyFourHexDigits()
	{
		Assert.Equal(1, ValidatePsk("correct horse"));
		Assert.Equal(0, ValidatePsk("short"));
		Assert.Equal(0, ValidatePsk(new string('x', 65)));
		Assert.Equal(1, ValidatePsk(new string('a', 32) + new string('F', 16) + new string('9', 16)));
		Assert.Equal(0, ValidatePsk(new string('a', 63) + "g"));
	}

	// SSID "home", an RSN element (group CCMP, pairwise TKIP+CCMP, AKM PSK) and a vendor element.
	static readonly byte[] Elements =
	{
		0, 4, (byte)'h', (byte)'o', (byte)'m', (byte)'e',
		48, 22, 1, 0, 0x00, 0x0f, 0xac, 4, 2, 0, 0x00, 0x0f, 0xac, 2, 0x00, 0x0f, 0xac, 4, 1, 0, 0x00, 0x0f, 0xac, 2,
		221, 5, 0x00, 0x50, 0xf2, 2, 1,
	};

	static IEEnumerator* Enumerator(byte[] blob)
	{
		var enumerator = (IEEnumerator*)Alloc(32);
		Module1.ByteArraySetSize((CByteArray*)enumerator, blob.Length, -1);
		var data = (byte*)*(int*)((byte*)enumerator + 4);
		for (int i = 0; i < blob.Length; i++)
		{
			data[i] = blob[i];
		}
		Module1.ResetElementPosition(enumerator);
		return enumerator;
	}

	[Fact]
	public void InformationElementsGiveTheSsidAndCiphers()
	{
		var enumerator = Enumerator(Elements);
		var ssid = Str("");
		Assert.Equal(1, Module1.GetElementSsid(enumerator, ssid));
		Assert.Equal("home", Text(ssid));

		Assert.Equal(1, Module1.FindElement(enumerator, 48));
		// Data pointer + current offset + 2 skips the RSN element's id and length bytes; the
		// readers get the body past its first two bytes, 20 of its 22 left.
		var rsn = (byte*)*(int*)((byte*)enumerator + 4) + *(int*)((byte*)enumerator + 20) + 2;
		// Each suite comes back as its four bytes read little-endian, and index 2 lies past the
		// two pairwise suites, so it gives 0.
		Assert.Equal(0x04ac0f00U, Module1.GetGroupCipher(enumerator, rsn + 2, 20));
		Assert.Equal(0x02ac0f00U, Module1.GetPairwiseCipher(enumerator, 0, rsn + 2, 20));
		Assert.Equal(0x04ac0f00U, Module1.GetPairwiseCipher(enumerator, 1, rsn + 2, 20));
		Assert.Equal(0U, Module1.GetPairwiseCipher(enumerator, 2, rsn + 2, 20));
		Assert.Equal(0x02ac0f00U, Module1.GetAuthSuite(enumerator, 0, rsn + 2, 20));

		byte* wpaOui = stackalloc byte[] { 0x00, 0x50, 0xf2 };
		// The search restarts from the first element; the vendor match succeeds with 2, the byte
		// after the three given, and fails with 1.
		Module1.ResetElementPosition(enumerator);
		Assert.Equal(1, Module1.FindVendorElement(enumerator, 221, wpaOui, 2));
		Assert.Equal(0, Module1.FindVendorElement(enumerator, 221, wpaOui, 1));
	}

	[Fact]
	public void AMissingSsidLeavesTheStringEmpty()
	{
		var enumerator = Enumerator(new byte[] { 48, 2, 1, 0 });
		var ssid = Str("stale");
		// With no SSID element the result is 0 and the old text is cleared, not kept.
		Assert.Equal(0, Module1.GetElementSsid(enumerator, ssid));
		Assert.Equal("", Text(ssid));
	}

	[Fact]
	public void AnElementRemovedAndInsertedBackRestoresTheBlob()
	{
		var enumerator = Enumerator(Elements);
		Assert.Equal(1, Module1.FindElement(enumerator, 48));
		var rsn = (CByteArray*)Alloc(20);
		Module1.ByteArraySetSize(rsn, 24, -1);
		var rsnData = (byte*)*(int*)((byte*)rsn + 4);
		for (int i = 0; i < 24; i++)
		{
			rsnData[i] = Elements[6 + i];
		}
		// Removing the RSN element returns its full 24 bytes, cuts the size at +8 by the same
		// amount and leaves the cursor on the following vendor element, 221.
		Assert.Equal(24U, Module1.RemoveCurrentElement(enumerator));
		Assert.Equal(Elements.Length - 24, *(int*)((byte*)enumerator + 8));
		Assert.Equal(221, Module1.GetElementId(enumerator));

		// Inserting at the cursor puts the saved 24 bytes back before the vendor element, so every
		// byte matches the original blob again.
		Module1.InsertElementData(enumerator, rsn);
		Assert.Equal(Elements.Length, *(int*)((byte*)enumerator + 8));
		var data = (byte*)*(int*)((byte*)enumerator + 4);
		for (int i = 0; i < Elements.Length; i++)
		{
			Assert.Equal(Elements[i], data[i]);
		}
		// The last element comes off too.
		Module1.ResetElementPosition(enumerator);
		Assert.Equal(1, Module1.FindElement(enumerator, 221));
		// The last element comes off as 7 bytes, with nothing after it.
		Assert.Equal(7U, Module1.RemoveCurrentElement(enumerator));
		Assert.Equal(Elements.Length - 7, *(int*)((byte*)enumerator + 8));
	}
}
