internal partial class Module1
{
	/// <summary>
	/// Registers ssz with _atexit_m.
	/// </summary>
	internal unsafe static void ssy()
	{
		_atexit_m((delegate*<void>)&ssz);
	}

	/// <summary>
	/// Has an empty body.
	/// </summary>
	internal static void UninitializeRemotingClient()
	{
	}
}
