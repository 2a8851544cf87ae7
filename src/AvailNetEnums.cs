// The C++ enums of the network records. The code stores them as 4-byte ints
// (CWlNet mode at +4, compared with *(int*) in WlNetModeEquals; AvailNetGetSecurity writes *(int*)auth/crypt).
// No constant of them is named anywhere, so they declare no members.

internal enum E_MODE : int
{
}

/// <summary>
/// Keep the int base, since the values are read and written as 4-byte ints.
/// </summary>
internal enum E_AUTH : int
{
}

internal enum E_CRYPT : int
{
}
