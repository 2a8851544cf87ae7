// Members of the connection-rule list editors.

internal unsafe partial class Module1
{
	// CIpAddrEditDlg: DDX of the address text (after DDX_Text of the same member). When saving, the text must be
	// empty or a dotted IPv4 address (four numbers 0..255); otherwise the exchange fails (CUserException, as
	// CDataExchange::Fail), so UpdateData gives 0 and the dialog stays open.
	internal static void IpAddrEditDlgValidateAddress(CIpAddrEditDlg* dlg, CDataExchange* pDX, CString* value)
	{
		// Loading only fills the edit, so the check runs only when saving.
		if (*(int*)pDX == 0)
		{
			return;
		}
		char* text = SimpleStringGetString((ATL.CSimpleString*)value);
		if (text == null || *text == '\0')
		{
			return;
		}
		if (!IsDottedIPv4(text))
		{
			AfxThrowUserException();
		}
	}

	internal static bool IsDottedIPv4(char* text)
	{
		int parts = 0;
		char* p = text;
		while (true)
		{
			int digits = 0;
			int number = 0;
			while (*p >= '0' && *p <= '9')
			{
				number = number * 10 + (*p - '0');
				digits++;
				if (digits > 3)
				{
					return false;
				}
				p++;
			}
			if (digits == 0 || number > 255)
			{
				return false;
			}
			parts++;
			if (*p == '.')
			{
				if (parts == 4)
				{
					return false;
				}
				p++;
				continue;
			}
			return *p == '\0' && parts == 4;
		}
	}
}
