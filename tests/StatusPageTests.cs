/*
 * Checks the Status page's bound controls and help topic, then exercises the status graph and
 * signal meter directly on malloc'd objects. The page wraps its controls in 116-byte members
 * starting at +208, each with the window handle at +32. The graph keeps a three-value history and
 * steps its chart type on each click. The meter turns signal and noise readings into bar targets
 * and moves toward them in steps.
 */
using Xunit;

// The Status page: its controls and help, the status graph and the signal meter.
public unsafe class StatusPageTests
{
	[Fact]
	public void StatusPageBindsItsControlsAndShowsItsHelp()
	{
		ControlPanelHost.WithSheet(sheetWindow =>
		{
			int page = ControlPanelHost.ShowPage(sheetWindow, 0);
			var obj = (byte*)Module1.Win32Get(page).Object;
			// The twelve ids must appear in this order, one per member, and every control must be
			// a child of the page.
			int[] ids = { 4016, 4050, 4109, 4039, 4107, 4030, 4021, 4053, 4112, 4110, 4111, 4072 };
			for (int i = 0; i < ids.Length; i++)
			{
				var control = Module1.Win32Get(*(int*)(obj + 208 + i * 116 + 32));
				Assert.Equal(ids[i], control.Id);
				Assert.Equal(page, control.Parent);
			}
			Module1.Win32HelpTopic = null;
			// ID_HELP gives a topic ending "#1011".
			Module1.SendMessageW(page, 0x111u, 0xE146u, 0);
			Assert.EndsWith("#1011", Module1.Win32HelpTopic);
		});
	}

	[Fact]
	public void StatusGraphKeepsAFixedHistoryAndCyclesItsChartOnClick()
	{
		var graph = (byte*)Module1.malloc(176);
		// The history array sits at +140 and starts as 10, 20, 30.
		var history = (StatusGraphHistoryArray*)(graph + 140);
		foreach (int value in new[] { 10, 20, 30 })
		{
			Module1.IntArrayAdd(history, value);
		}
		Module1.StatusGraphCtrlSetCurrentValue((StatusGraphCtrl*)graph, 40);
		// Updating appends the current value 40 and drops the oldest, so the size stays 3: 20, 30,
		// 40.
		Module1.StatusGraphCtrlUpdateHistory((StatusGraphCtrl*)graph);
		Assert.Equal(3, Module1.IntArrayGetSize(history));
		int* values = Module1.IntArrayGetData(history);
		Assert.Equal(new[] { 20, 30, 40 }, new[] { values[0], values[1], values[2] });

		var shown = new StatusGraphType[3];
		for (int i = 0; i < 3; i++)
		{
			// Each click moves to the next chart type, giving pie, horizontal and then vertical.
			Module1.StatusGraphCtrlOnClick((StatusGraphCtrl*)graph, 0u, default);
			shown[i] = Module1.StatusGraphCtrlGetGraphType((StatusGraphCtrl*)graph);
		}
		Assert.Equal(new[] { StatusGraphType.StatusGraphPieChart, StatusGraphType.StatusGraphHorizontal, StatusGraphType.StatusGraphVertical }, shown);
	}

	[Fact]
	public void SignalMeterShowsBarsAndMovesHalfwayEachTick()
	{
		var meter = (byte*)Module1.malloc(180);
		*(int*)(meter + 0xB0) = 10;
		// With +0xB0 at 10, a signal of 73 sets 7 target bars at +0xAC and a noise of 15 sets 2 at
		// +0xA8, while -60 is kept at +0x9C.
		Module1.SignalCtrlSetSignal((SignalCtrl*)meter, -60, 73);
		Module1.SignalCtrlSetNoise((SignalCtrl*)meter, -90, 15);
		Assert.Equal(7, *(int*)(meter + 0xAC));
		Assert.Equal(-60, *(int*)(meter + 0x9C));
		Assert.Equal(2, *(int*)(meter + 0xA8));
		var signal = new int[5];
		var noise = new int[5];
		for (int i = 0; i < 5; i++)
		{
			// The asserted steps match half the remaining gap, with at least one bar per step.
			// Signal goes 7/2=3 to 3, 4/2=2 to 5, then 6, then 7, and noise goes to 1 and then 2.
			Module1.SignalCtrlAnimateStep((SignalCtrl*)meter);
			signal[i] = *(int*)(meter + 0xA4);
			noise[i] = *(int*)(meter + 0xA0);
		}
		Assert.Equal(new[] { 3, 5, 6, 7, 7 }, signal);
		Assert.Equal(new[] { 1, 2, 2, 2, 2 }, noise);
	}
}
