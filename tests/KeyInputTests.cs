/*
 * Fills a raw 400-byte KeyInputDlg by hand, then runs KeyInputInitControls and
 * KeyInputOnInitDialog in that order. Edits 4067 and 4036 both show the key and 4056 is the
 * show-key box; OK, Cancel and the change check are read back through the dialog's window and its
 * fields. Expectations about OK follow the result of KeyInputValidateEditGroup, so they hold
 * whichever way the check goes.
 */
using Xunit;

// Entering a network key in KeyInputDlg (window at +8, show key +16, modal +20, accepted +192,
// the given key +204 with its "encrypted" flag +196; the edit group from +24).
public unsafe class KeyInputTests
{
	static KeyInputDlg* Dialog(string key, int encrypted, int modal = 1)
	{
		var dialog = (byte*)Module1.malloc(400);
		int window = Module1.Win32CreateWindow(0, 0, "#32770", "Network key", 0x10000000u);
		*(int*)(dialog + 8) = window;
		*(int*)(dialog + 20) = modal;
		*(int*)(dialog + 196) = encrypted;
		// The key is copied char by char as UTF-16 to +204; no terminator is written.
		for (int i = 0; i < key.Length; i++)
		{
			((char*)(dialog + 204))[i] = key[i];
		}
		Module1.KeyInputInitControls((KeyInputDlg*)dialog);
		Module1.KeyInputOnInitDialog((KeyInputDlg*)dialog);
		return (KeyInputDlg*)dialog;
	}

	static Win32Window Item(KeyInputDlg* dialog, int id) => Module1.Win32Get((int)Module1.GetDlgItem(*(int*)((byte*)dialog + 8), id));

	static int Check(KeyInputDlg* dialog) => Module1.KeyInputValidateEditGroup(dialog, (KeyInputDlg._tKeyInEditGroup*)((byte*)dialog + 24));

	[Fact]
	public void TheKeyIsShownObscuredUntilShowKeyAndOkGoesByTheCheck()
	{
		var dialog = Dialog("secret", 0);
		Assert.Equal("secret", Item(dialog, 4067).Text);
		Assert.Equal("secret", Item(dialog, 4036).Text);
		// Both edits start with '*' as their password character.
		Assert.Equal('*', Item(dialog, 4067).Prop("passwordchar"));
		Assert.True(Item(dialog, 4056).Enabled);

		Item(dialog, 4056).Checked = true;
		// With the box ticked, the handler sets the password character of both edits to 0, so the
		// key is shown.
		Module1.KeyInputOnShowKeyClicked(dialog);
		Assert.Equal(0, Item(dialog, 4067).Prop("passwordchar"));
		Assert.Equal(0, Item(dialog, 4036).Prop("passwordchar"));

		// OK: a check of 0 accepts the key and ends the dialog with IDOK; any other result goes to KeyInputOnValidationFailed.
		int check = Check(dialog);
		Module1.KeyInputOnOK(dialog);
		Assert.Equal(check == 0 ? 1 : 0, Module1.KeyInputIsAccepted(dialog));
		var window = Module1.Win32Get(*(int*)((byte*)dialog + 8));
		Assert.Equal(check == 0, window.ModalEnded);
		Assert.Equal(check == 0 ? 1 : 0, window.ModalResult);
	}

	[Fact]
	public void AnEncryptedKeyShowsAPlaceholderAndCancelRejects()
	{
		var dialog = Dialog("cipher", 1);
		// An encrypted key is never shown: both edits get eight asterisks and the show-key box is
		// disabled.
		Assert.Equal("********", Item(dialog, 4067).Text);
		Assert.Equal("********", Item(dialog, 4036).Text);
		Assert.False(Item(dialog, 4056).Enabled);

		// After SetOkCancel(1), Cancel leaves the key unaccepted and the modal result at 0.
		Module1.KeyInputSetOkCancel(dialog, 1);
		Module1.KeyInputOnCancel(dialog);
		Assert.Equal(0, Module1.KeyInputIsAccepted(dialog));
		Assert.Equal(0, Module1.Win32Get(*(int*)((byte*)dialog + 8)).ModalResult);
	}

	[Fact]
	public void WithoutItsOwnWindowTheDialogHidesOkAndCancelAndDoesNotEnd()
	{
		// Modal 0 at +20: OK and Cancel (ids 1 and 2) are hidden, and OnOK sets acceptance from
		// the check without ending any modal loop.
		var dialog = Dialog("secret", 0, 0);
		Assert.False(Item(dialog, 1).Visible);
		Assert.False(Item(dialog, 2).Visible);
		int check = Check(dialog);
		Module1.KeyInputOnOK(dialog);
		Assert.Equal(check == 0 ? 1 : 0, Module1.KeyInputIsAccepted(dialog));
		Assert.False(Module1.Win32Get(*(int*)((byte*)dialog + 8)).ModalEnded);
	}

	[Fact]
	public void TheKeyCountsAsChangedWhenItsTextOrEncryptionDiffers()
	{
		var dialog = Dialog("abc", 0);
		// The edited text at +56 is compared with the given key: "abd" and the truncated "ab" both
		// count as changed from "abc".
		Assert.Equal(0, Module1.KeyInputIsKeyChanged(dialog));
		((char*)((byte*)dialog + 56))[2] = 'd';
		Assert.Equal(1, Module1.KeyInputIsKeyChanged(dialog));
		((char*)((byte*)dialog + 56))[2] = '\0';
		Assert.Equal(1, Module1.KeyInputIsKeyChanged(dialog));

		// With encryption on, the unchanged key is not a change; setting the int at +48 to 0 makes
		// it one.
		Assert.Equal(0, Module1.KeyInputIsKeyChanged(Dialog("x", 1)));
		var flagged = Dialog("x", 1);
		*(int*)((byte*)flagged + 48) = 0;
		Assert.Equal(1, Module1.KeyInputIsKeyChanged(flagged));
	}
}
