/*
 * Clears or appends to a CWordArray. The int at byte 8 is the element count, and Add writes at
 * that index, so a count of 4 puts the new value at index 4.
 */
using std;

internal partial class Module1
{
	internal unsafe static void WordArrayRemoveAll(CWordArray* array)
	{
		WordArraySetSize(array, 0, -1);
	}

	internal unsafe static int WordArrayAdd(CWordArray* array, ushort newElement)
	{
		int num = *((int*)array + 2);
		WordArraySetAtGrow(array, num, newElement);
		return num;
	}
}
