// Enum-like types of the profiles, wizards and profile actions area.
// Members are the ones the code names; values where the code shows them, else declaration order.

internal unsafe partial struct WizardSheet
{
	// WizardSheetSetStyle: Wizard sets PSH_WIZARD, Wizard97 sets PSH_WIZARD97, AeroWizard sets PSH_AEROWIZARD.
	internal enum WizardStyle
	{
		Wizard,
		Wizard97,
		AeroWizard,
	}
}

internal unsafe partial struct WizardPage
{
	// Position of a page in its sheet (page+196). WizardPageUpdateButtons: position 3 shows Back and Finish, the last page.
	internal enum SheetPos
	{
		Last = 3,
	}
}

// Index of an action kind (ActionData::GetAttribute reads the table at ActionData+4 by it; ActionComboLoadAll walks 0..11).
internal enum tagACTION_ATTRIBUTE
{
}

// Run state of an action (Vpn+48, MapDriveMgr+4); Vpn: state 1 means running (acyq).
internal enum tagACTION_STATUS
{
}

// State reported by the VPN client.
internal enum vpn_state_t
{
	Connected,
}

internal unsafe partial struct VpnEnums
{
	internal enum ApiCbType
	{
		StateChange,
		DISCONNECT_CB,
	}

	internal enum OpType
	{
		DISCONNECT,
	}

	internal enum Results
	{
	}

	internal enum States
	{
	}
}
