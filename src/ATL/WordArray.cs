using std;

internal partial class Module1
{
	internal unsafe static void WordArrayRemoveAll(CWordArray* array)
	{
		aeht(array, 0, -1);
	}

	internal unsafe static int WordArrayAdd(CWordArray* array, ushort newElement)
	{
		int num = *((int*)array + 2);
		aehu(array, num, newElement);
		return num;
	}
}
