/*
 * Shows the Statistics page (index 1) in a host sheet and reads its fields at raw offsets. The
 * data object pointer is at +556, and two refresh slots are at +560 and +564. The page's data
 * shares the applet's session, its control rectangles come back in page coordinates, and its help
 * command maps to a fixed topic. DPT nodes added to the data are merged by address when the pruner
 * is attached and are gone once the sheet is destroyed.
 */
using Xunit;

// The Statistics page: its data, its refresh timers, its help, and the DPT node list.
public unsafe class StatisticsPageTests
{
	[Fact]
	public void StatisticsPageMakesItsDataAndRefreshesOnlyWhileShown()
	{
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			int page = ControlPanelHost.ShowPage(sheetWindow, 1);
			var obj = (byte*)Module1.Win32Get(page).Object;
			var data = (StatisticsDataBase*)*(int*)(obj + 556);
			// The applet pointer is at +212 of the sheet, and the page's data must hold that
			// applet's session.
			var applet = (WlApplet*)*(int*)((byte*)ControlPanelHost.Sheet(sheetWindow) + 212);
			Assert.Equal((int)Module1.WlAppletGetSession(applet), data->pSession);
			// The two slots hold 1 and 2 while the page is shown, and both drop to 0 after the
			// sheet switches to page 2.
			Assert.Equal(new[] { 1, 2 }, new[] { *(int*)(obj + 560), *(int*)(obj + 564) });

			Module1.Win32HelpTopic = null;
			// ID_HELP sent as WM_COMMAND gives a topic ending "#1014".
			Module1.SendMessageW(page, 0x111u, 0xE146u, 0);
			Assert.EndsWith("#1014", Module1.Win32HelpTopic);

			ControlPanelHost.ShowPage(sheetWindow, 2);
			Assert.Equal(new[] { 0, 0 }, new[] { *(int*)(obj + 560), *(int*)(obj + 564) });
		});
	}

	// The page places its data by its controls' rectangles, in the page's own coordinates.
	[Fact]
	public void ControlRectIsInPageCoordinates()
	{
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			int page = ControlPanelHost.ShowPage(sheetWindow, 1);
			var obj = (StatisticsPage*)Module1.Win32Get(page).Object;
			var sheet = Module1.Win32Get(sheetWindow);
			// The sheet is moved to (200, 100), yet the rectangle must equal the control's own
			// position and size, so no screen offset is added.
			sheet.X = 200;
			sheet.Y = 100;
			var control = Module1.Win32Get(*(int*)((byte*)obj + 324 + 32));
			control.X = 30;
			control.Y = 40;
			// The rectangle is laid out as left, top, right, bottom.
			var rect = (int*)Module1.StatisticsPageGetControlRect(obj, 4376);
			Assert.Equal(new[] { 30, 40, 30 + control.Width, 40 + control.Height }, new[] { rect[0], rect[1], rect[2], rect[3] });
		});
	}

	/// <summary>
	/// Builds a 36-byte node with its address at byte 17, its value at byte 0 and byte 12 cleared.
	/// </summary>
	static DPTNode* Node(byte address, byte value)
	{
		var node = (byte*)Module1.malloc(36);
		node[12] = 0x00;
		node[17] = address;
		node[0] = value;
		return (DPTNode*)node;
	}

	// The pruner (data +196) keeps one node per address: a node seen again is updated, a new one appended.
	[Fact]
	public void DptNodesMergeByAddressAndClearOnDestroy()
	{
		// data is declared outside the callback so its display list can still be checked after
		// WithSheet has destroyed the sheet.
		StatisticsDataBase* data = null;
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			int page = ControlPanelHost.ShowPage(sheetWindow, 1);
			data = (StatisticsDataBase*)*(int*)((byte*)Module1.Win32Get(page).Object + 556);
			var entries = (DptNodeArray*)((byte*)data + 220);
			Module1.DptNodeArrayAdd(entries, Node(1, 10));
			Module1.DptNodeArrayAdd(entries, Node(2, 20));
			// Trace: the first attach sees address 1 (value 10) and address 2 (value 20). After
			// the clear, address 2 with 21 updates the existing node and address 3 with 30 is
			// appended, giving 10, 21, 30 in first-seen order.
			Module1.StatisticsAttachPruner(data);
			Module1.StatisticsClearEntries(data);
			Module1.DptNodeArrayAdd(entries, Node(2, 21));
			Module1.DptNodeArrayAdd(entries, Node(3, 30));
			Module1.StatisticsAttachPruner(data);

			var list = Module1.StatisticsGetDisplayList(data);
			Assert.Equal(3, Module1.ArrayGetSize(list));
			var values = new int[3];
			for (int i = 0; i < 3; i++)
			{
				values[i] = *(byte*)Module1.DptNodeArrayGetAt(list, i);
			}
			Assert.Equal(new[] { 10, 21, 30 }, values);
		});
		// After the sheet is destroyed the display list reads as empty.
		Assert.Equal(0, Module1.ArrayGetSize(Module1.StatisticsGetDisplayList(data)));
	}
}
