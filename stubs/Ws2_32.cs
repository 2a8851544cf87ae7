// Stands in for ws2_32 (Winsock): inet_ntoa. libc has one too, but its buffer lies above 4 GiB and the code
// keeps the address in an int, so the text comes from the low heap.
internal unsafe partial class Module1
{
	// inet_ntoa: the dotted text in a buffer of the low heap (the code keeps its address in an int),
	// overwritten by the next call as Winsock's own buffer is.
	private static unsafe sbyte* inetNtoaBuffer;
	internal static unsafe sbyte* inet_ntoa(in_addr p0)
	{
		if (inetNtoaBuffer == null)
		{
			inetNtoaBuffer = (sbyte*)malloc(16u);
		}
		byte* address = (byte*)&p0;
		string text = address[0] + "." + address[1] + "." + address[2] + "." + address[3];
		for (int i = 0; i < text.Length; i++)
		{
			inetNtoaBuffer[i] = (sbyte)text[i];
		}
		inetNtoaBuffer[text.Length] = 0;
		return inetNtoaBuffer;
	}
}
