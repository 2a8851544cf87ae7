/*
 * Turns CRT error codes into MFC exceptions, both for a code that a caller already has and for the
 * result of memcpy_s.
 */
using std;

internal partial class Module1
{
	/// <summary>
	/// Codes 0 and 80 come back unchanged. 12 raises the memory exception, 22 and 34 raise the
	/// invalid-argument exception, and any other code also raises invalid-argument.
	/// </summary>
	internal unsafe static int AfxCrtErrorCheck(int error)
	{
		switch (error)
		{
		case 0:
		case 80:
			return error;
		case 12:
			AfxThrowMemoryException();
			AfxThrowInvalidArgException();
			return error;
		case 22:
		case 34:
			AfxThrowInvalidArgException();
			return error;
		default:
			AfxThrowInvalidArgException();
			return 0;
		}
	}

	/// <summary>
	/// Does a bounds-checked copy of _N bytes into a buffer of _S1max bytes. Codes 0 and 80 pass
	/// silently, and the other codes go to the same exceptions as in AfxCrtErrorCheck.
	/// </summary>
	internal unsafe static void CheckedMemcpy(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		switch (memcpy_s(_S1, _S1max, _S2, _N))
		{
		case 0:
		case 80:
			break;
		case 12:
			AfxThrowMemoryException();
			AfxThrowInvalidArgException();
			AfxThrowInvalidArgException();
			break;
		case 22:
		case 34:
			AfxThrowInvalidArgException();
			AfxThrowInvalidArgException();
			break;
		default:
			AfxThrowInvalidArgException();
			break;
		}
	}
}
