/*
 * Checks the help topic of the Information page (tab 4) and the supplicant vector. Supplicant
 * builds a 16-byte record of four CString slots holding one name, and Name reads slot field back,
 * so a pushed copy can be checked field by field.
 */
using Xunit;

// The Information page: its help and the supplicants' list (vector<SUPPLICANT_INFO_t>, four CStrings each).
public unsafe class InfoPageTests
{
	[Fact]
	public void InformationPageShowsItsHelp()
	{
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			int page = ControlPanelHost.ShowPage(sheetWindow, 4);
			Module1.Win32HelpTopic = null;
			Module1.SendMessageW(page, 0x111u, 0xE146u, 0);
			Assert.EndsWith("#1000", Module1.Win32HelpTopic);
		});
	}

	static SUPPLICANT_INFO_t* Supplicant(string name)
	{
		// Four 4-byte CString slots, each assigned the same name.
		var info = (byte*)Module1.malloc(16);
		fixed (char* text = name)
		{
			for (int i = 0; i < 16; i += 4)
			{
				Module1.StringAssign((CString*)(info + i), text);
			}
		}
		return (SUPPLICANT_INFO_t*)info;
	}

	static string Name(SUPPLICANT_INFO_t* info, int field) => new string(Module1.SimpleStringGetString((ATL.CSimpleString*)((byte*)info + field * 4)));

	// push_back grows the vector and copies all four strings, also when the element pushed is one of its own.
	[Fact]
	public void SupplicantsArePushedWithTheirStringsAndCleared()
	{
		var info = (InfoDataBase*)Module1.malloc(112);
		var vec = Module1.InfoDataGetSupplicants(info);
		Module1.SupplicantVectorConstruct(vec);
		foreach (var name in new[] { "wpa", "eap", "leap", "peap", "tls" })
		{
			Module1.SupplicantVectorPushBack(vec, Supplicant(name));
		}
		// Element 1 is pushed from inside the vector while the vector may grow.
		Module1.SupplicantVectorPushBack(vec, Module1.SupplicantVectorAt(vec, 1));
		// End pointer (+4) minus begin (+0), in bytes, over 16 bytes per record: five pushes plus
		// one give 6.
		Assert.Equal(6u, (uint)((*(int*)((byte*)vec + 4) - *(int*)vec) / 16));
		Assert.Equal("tls", Name(Module1.SupplicantVectorAt(vec, 4), 3));
		Assert.Equal("eap", Name(Module1.SupplicantVectorAt(vec, 5), 0));
		Assert.Equal("eap", Name(Module1.SupplicantVectorAt(vec, 5), 3));
		// Tidy frees the storage and zeroes the begin and end pointers.
		Module1.SupplicantVectorTidy(vec);
		Assert.Equal(0, *(int*)vec);
		Assert.Equal(0, *(int*)((byte*)vec + 4));
	}
}
