internal partial class Module1
{
	internal unsafe static int ten(WlApplet* applet)
	{
		return *((int*)applet + 15);
	}

	internal unsafe static int teo(WlApplet* applet)
	{
		return *((int*)applet + 16);
	}

	internal unsafe static WlMenuBar* tep(WlPropSheet* sheet)
	{
		return (WlMenuBar*)((nint)(void*)sheet + 216);
	}
}
