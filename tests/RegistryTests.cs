/*
 * The registry tests seed keys with Win32RegSetValue, open them under HKEY_CURRENT_USER through
 * Open, and read each call's outcome from the status int at +4. A name path is split at
 * backslashes one part at a time, and a watch reports changes through HasRegistryChanged.
 */
using Xunit;

// Registry (+4 last status, +8 its key, +12 the change event) on the in-memory registry.
public unsafe class RegistryTests
{
	static Registry* Open(string path)
	{
		var root = (Registry*)Module1.malloc(24);
		var opened = (Registry*)Module1.malloc(24);
		fixed (char* sub = path)
		{
			Assert.Equal(0, Module1.RegOpenKeyExW(0x80000001, sub, 0, 0xF003F, (HKEY__**)((byte*)root + 8)));
		}
		// Copying a registry that holds an opened key gives status 0; copying one with no key
		// gives 6, as the split test checks.
		Module1.AssignRegistry(opened, root);
		Assert.Equal(0, *(int*)((byte*)opened + 4));
		return opened;
	}

	static CString* Str(string text)
	{
		var str = (CString*)Module1.malloc(4);
		fixed (char* chars = text)
		{
			Module1.StringAssign(str, chars);
		}
		return str;
	}

	static uint[] Info(Registry* registry)
	{
		uint subKeys, values, maxValue;
		// The wanted counts sit at the subkey, value and largest value data positions of the
		// query.
		Assert.Equal(0U, Module1.QueryRegistryInfo(registry, null, null, &subKeys, null, null, &values, null, &maxValue, null, null));
		return new[] { subKeys, values, maxValue };
	}

	[Fact]
	public void AStringIsWrittenByPathBelowTheKey()
	{
		Module1.Win32RegSetValue("HKEY_CURRENT_USER\\Software\\T5a\\Sub", "Other", 4, new byte[4]);
		var registry = Open("Software\\T5a");
		Module1.WriteRegistryString(registry, Str("Sub\\Key"), Str("abc"));
		Assert.Equal(0, *(int*)((byte*)registry + 4));
		// Sub ends up with two values and a largest data size of 8, which is "abc" as four UTF-16
		// units with its terminator.
		Assert.Equal(new uint[] { 0, 2, 8 }, Info(Open("Software\\T5a\\Sub")));

		// A missing subkey in the path gives status 2, and a write after CloseRegistry gives 6.
		Module1.WriteRegistryString(registry, Str("Missing\\Key"), Str("abc"));
		Assert.Equal(2, *(int*)((byte*)registry + 4));
		Module1.CloseRegistry(registry);
		Module1.WriteRegistryString(registry, Str("Key"), Str("abc"));
		Assert.Equal(6, *(int*)((byte*)registry + 4));
	}

	[Fact]
	public void APathSplitsIntoABufferLargeEnoughAndAClosedKeyOrEmptyPathFails()
	{
		char* part = stackalloc char[8];
		char* next;
		uint size = 8;
		fixed (char* path = "Sub\\Key")
		{
			// Sub is copied with its terminator, size comes back as 4 and next points past the
			// backslash; a 3-unit buffer fails with 234, and size still reports the 4 needed.
			Assert.Equal(0U, Module1.SplitRegistryPath(path, &next, part, &size));
			Assert.Equal("Sub", new string(part));
			Assert.Equal(4U, size);
			Assert.Equal("Key", new string(next));
			size = 3;
			Assert.Equal(234U, Module1.SplitRegistryPath(path, &next, part, &size));
			Assert.Equal(4U, size);
		}
		var copy = (Registry*)Module1.malloc(24);
		Module1.AssignRegistry(copy, (Registry*)Module1.malloc(24));
		Assert.Equal(6, *(int*)((byte*)copy + 4));
		Module1.Win32RegSetValue("HKEY_CURRENT_USER\\Software\\T5d", "Value", 4, new byte[4]);
		var registry = Open("Software\\T5d");
		// An empty name path gives status 87.
		Module1.WriteRegistryString(registry, Str(""), Str("abc"));
		Assert.Equal(87, *(int*)((byte*)registry + 4));
	}

	[Fact]
	public void DeletingANameThatIsNoValueDeletesTheSubkey()
	{
		Module1.Win32RegSetValue("HKEY_CURRENT_USER\\Software\\T5b\\Leaf", "", 1, new byte[2]);
		Module1.Win32RegSetValue("HKEY_CURRENT_USER\\Software\\T5b", "Value", 4, new byte[4]);
		var registry = Open("Software\\T5b");
		var key = (HKEY__*)*(int*)((byte*)registry + 8);
		fixed (char* value = "Value", leaf = "Leaf", none = "None")
		{
			// Value is deleted as a value; Leaf is not a value, so it is deleted as a subkey with
			// status 0; None is neither, so the status is 2.
			Module1.DeleteRegistryValue(registry, key, value);
			Assert.Equal(new uint[] { 1, 0, 0 }, Info(registry));
			Module1.DeleteRegistryValue(registry, key, leaf);
			Assert.Equal(0, *(int*)((byte*)registry + 4));
			Assert.Equal(new uint[] { 0, 0, 0 }, Info(registry));
			Module1.DeleteRegistryValue(registry, key, none);
			Assert.Equal(2, *(int*)((byte*)registry + 4));
		}
	}

	[Fact]
	public void AWatchedKeyReportsEachChangeOnce()
	{
		Module1.Win32RegSetValue("HKEY_CURRENT_USER\\Software\\T5c", "Value", 4, new byte[4]);
		var registry = Open("Software\\T5c");
		Module1.WatchRegistry(registry);
		Assert.Equal(0, *(int*)((byte*)registry + 4));
		// Right after WatchRegistry, one change is reported and then 0; a write in the subkey Deep
		// counts once, and after CloseRegistry the result stays 0.
		Assert.Equal(1, Module1.HasRegistryChanged(registry));
		Assert.Equal(0, Module1.HasRegistryChanged(registry));
		Module1.Win32RegSetValue("HKEY_CURRENT_USER\\Software\\T5c\\Deep", "Value", 4, new byte[4]);
		Assert.Equal(1, Module1.HasRegistryChanged(registry));
		Assert.Equal(0, Module1.HasRegistryChanged(registry));
		Module1.CloseRegistry(registry);
		Assert.Equal(0, Module1.HasRegistryChanged(registry));
	}
}
