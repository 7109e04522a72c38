/*
 * Drives FlowForm through its private menu items and its toolbar click handler by reflection,
 * answering modal dialogs with a Windows Forms timer that ticks while the dialog's own message
 * loop runs. Tests cover opening a project from the command line, the save prompts of New and
 * Exit, Save, Save As and Open through the file dialogs, running and pausing the simulation,
 * selection, zoom, toolbar groups, and keeping menu checks, toolbar buttons and show flags in
 * step. Start shows the form and pumps messages once, and SavedChannel writes a channel project
 * into the temp folder for the form to open. Each test creates a fresh form and disposes it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FlowSim;
using FlowSim.Document;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using FlowSim.GUI;
using FlowSim.LB;
using FlowSim.LB.Core;
using Xunit;

/// <summary>
/// The main window, driven through its own menu and toolbar handlers.
/// </summary>
public class MainWindowTests
{
	static T F<T>(FlowForm form, string field)
	{
		// Public is included so public fields are found too; a missing field makes GetField return
		// null and the cast call throws.
		return (T)typeof(FlowForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
	}

	static void Click(FlowForm form, string menuItem)
	{
		// PerformClick runs the item's Click handler synchronously, so the assertions after it see
		// its effect.
		F<MenuItem>(form, menuItem).PerformClick();
	}

	static void Button(FlowForm form, string button)
	{
		// Invokes the private handler exactly as a real toolbar click would, with the form as
		// sender.
		typeof(FlowForm).GetMethod("toolBar_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(form, new object[] { form, new ToolBarButtonClickEventArgs(F<ToolBarButton>(form, button)) });
	}

	/// <summary>Answers every modal window that opens with the given result, or by running
	/// <paramref name="instead"/>; counts the windows answered.</summary>
	class Answer : IDisposable
	{
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread and only while messages are pumped, which a
		/// modal dialog's loop does.
		/// </summary>
		readonly Timer mTimer = new Timer();
		public int Count;

		public Answer(DialogResult result) : this(result, null) {}

		public Answer(DialogResult result, Action instead)
		{
			mTimer.Interval = 100;
			mTimer.Tick += delegate
			{
				// Answers the first visible modal form per tick and then breaks, so each tick
				// answers at most one window.
				foreach (Form f in Application.OpenForms)
				{
					if (f.Modal && f.Visible)
					{
						// Counted once per tick in which a modal window is found, so a window that
						// does not close at once is counted again.
						Count++;
						if (instead != null)
							instead();
						else
							f.DialogResult = result;
						break;
					}
				}
			};
			mTimer.Start();
		}

		public void Dispose()
		{
			mTimer.Dispose();
		}
	}

	/// <summary>Types a file name into Mono's file dialog and presses its Open/Save button (closing
	/// the dialog's window any other way counts as Cancel).</summary>
	static Action Choose(FileDialog dialog, string file)
	{
		return delegate
		{
			// The dialog's controls are reached through private fields of FileDialog, found by
			// name.
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
			((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
		};
	}

	/// <summary>The solver thread answers Pause and Resume at its next step.</summary>
	static bool Until(Func<bool> done)
	{
		// Up to 100 rounds of 50 ms, about 5 seconds, pumping messages each round so updates
		// posted to the window thread run.
		for (int i = 0; i < 100 && !done(); i++)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(50);
		}
		return done();
	}

	static string SavedChannel(string name)
	{
		FlowDocument doc = DocumentTests.Channel(100, 50);
		string file = Path.Combine(Path.GetTempPath(), name + ".flow");
		doc.FlowProject.Save(file);
		return file;
	}

	static FlowForm Start(params string[] args)
	{
		ArraySolverTests.LogFolder();
		FlowForm form = new FlowForm(args);
		// Showing the form and pumping once lets its load and layout handlers run before the test
		// starts.
		form.Show();
		Application.DoEvents();
		return form;
	}

	[Fact]
	public void StartOpensTheProjectNamedOnTheCommandLine()
	{
		string file = SavedChannel("start");
		using (FlowForm form = Start(file))
		{
			FlowDocument doc = F<FlowDocument>(form, "mDocument");
			Assert.Equal(1, doc.DataGeoList.Count);
			// The title is the file path without its extension, followed by the program name.
			Assert.Equal(file.Replace(".flow", "") + " - FlowSim 2004 .NET", form.Text);
			// the boundary polygon that came with the file enables Run, and only Run
			Assert.True(F<MenuItem>(form, "menuItemFlowSimRun").Enabled);
			Assert.True(F<ToolBarButton>(form, "toolBarButtonRun").Enabled);
			Assert.False(F<MenuItem>(form, "menuItemFlowSimStop").Enabled);
			Assert.False(F<FlowController>(form, "flowController").Visible);
			Assert.Equal("&File", F<MenuItem>(form, "menuItemDatei").Text);
		}
		File.Delete(file);
	}

	[Fact]
	public void NewAsksToSaveChangesAndResets()
	{
		using (FlowForm form = Start())
		{
			FlowDocument doc = F<FlowDocument>(form, "mDocument");
			doc.AddGeoObj(new VisCircle(new DataCircle(doc.AktID, 10, new Geo2D(50, 25))));
			// Forces the unsaved-changes flag so New must ask before discarding.
			doc.FlowProject.NeedToSave = true;

			using (Answer answer = new Answer(DialogResult.Cancel))
			{
				Click(form, "menuItemDateiNeu");
				// One prompt, answered Cancel, which keeps the circle.
				Assert.Equal(1, answer.Count);
			}
			Assert.Equal(1, doc.VisGeoList.Count);

			// No discards the changes: the document is emptied and the title reset.
			using (Answer answer = new Answer(DialogResult.No))
			{
				Click(form, "menuItemDateiNeu");
				Assert.Equal(1, answer.Count);
			}
			Assert.Equal(0, doc.VisGeoList.Count);
			Assert.Equal("FlowSim 2004 .NET", form.Text);
			Assert.False(F<MenuItem>(form, "menuItemFlowSimRun").Enabled);

			// nothing left to save: New asks nothing
			using (Answer answer = new Answer(DialogResult.Cancel))
			{
				Button(form, "toolBarButtonNew");
				Assert.Equal(0, answer.Count);
			}
		}
	}

	[Fact]
	public void ExitAsksToSaveChanges()
	{
		using (FlowForm form = Start())
		{
			F<FlowDocument>(form, "mDocument").FlowProject.NeedToSave = true;
			using (Answer answer = new Answer(DialogResult.Cancel))
			{
				Click(form, "menuItemDateiBeenden");
				Assert.Equal(1, answer.Count);
			}
			Assert.True(form.Visible);

			// Yes, then Save As closed without a file: nothing is saved, so the window stays
			F<SaveFileDialog>(form, "saveFileDialog").InitialDirectory = Path.GetTempPath();
			using (Answer answer = new Answer(DialogResult.Yes))
			{
				// Two windows: the save prompt answered Yes, then the Save As dialog closed with
				// Yes, which it treats as Cancel.
				Click(form, "menuItemDateiBeenden");
				Assert.Equal(2, answer.Count);
			}
			Assert.True(form.Visible);

			using (Answer answer = new Answer(DialogResult.No))
			{
				Click(form, "menuItemDateiBeenden");
				Assert.Equal(1, answer.Count);
			}
			// No closes the window without saving.
			Assert.False(form.Visible);
		}
	}

	[Fact]
	public void SaveWritesTheOpenedFile()
	{
		string file = SavedChannel("save");
		using (FlowForm form = Start(file))
		{
			FlowDocument doc = F<FlowDocument>(form, "mDocument");
			doc.AddGeoObj(new VisCircle(new DataCircle(doc.AktID, 10, new Geo2D(50, 25))));
			// Adding an object marks the project as changed.
			Assert.True(doc.FlowProject.NeedToSave);
			using (Answer answer = new Answer(DialogResult.Cancel))
			{
				Click(form, "menuItemDateiSpeichern");
				// The project already has a file name, so Save writes it without any dialog.
				Assert.Equal(0, answer.Count);
			}
			Assert.False(doc.FlowProject.NeedToSave);
		}
		FlowDocument opened = new FlowDocument(new FlowSim.Core.FlowMessenger());
		opened.FlowProject.Open(file);
		// The channel's boundary polygon plus the added circle.
		Assert.Equal(2, opened.DataGeoList.Count);
		File.Delete(file);
	}

	[Fact]
	public void SaveAsAndOpenGoThroughTheFileDialogs()
	{
		string file = Path.Combine(Path.GetTempPath(), "saveas.flow");
		string other = SavedChannel("other");
		// Removes a leftover from an earlier run, so File.Exists below proves this save.
		File.Delete(file);
		using (FlowForm form = Start())
		{
			FlowDocument doc = F<FlowDocument>(form, "mDocument");
			doc.AddGeoObj(new VisCircle(new DataCircle(doc.AktID, 10, new Geo2D(50, 25))));
			SaveFileDialog save = F<SaveFileDialog>(form, "saveFileDialog");
			OpenFileDialog open = F<OpenFileDialog>(form, "openFileDialog");
			// the test host's StartupPath has no Projekte folder; Mono's dialog would fall back on the
			// last folder it remembers in ~/.mono, and hangs on Open/Save if that folder is gone
			save.InitialDirectory = open.InitialDirectory = Path.GetTempPath();
			using (Answer answer = new Answer(DialogResult.OK, Choose(save, file)))
			{
				// never saved: Save falls back to Save As
				Button(form, "toolBarButtonSave");
				Assert.Equal(1, answer.Count);
			}
			Assert.True(File.Exists(file));
			Assert.Equal(file.Replace(".flow", "") + " - FlowSim 2004 .NET", form.Text);

			using (Answer answer = new Answer(DialogResult.OK, Choose(open, other)))
			{
				Click(form, "menuItemDateiOeffnen");
				Assert.Equal(1, answer.Count);
			}
			// Opening replaces the project in the same document object.
			Assert.Equal(other, doc.FlowProject.FileName);
			Assert.Equal(other.Replace(".flow", "") + " - FlowSim 2004 .NET", form.Text);
		}
		File.Delete(file);
		File.Delete(other);
	}

	[Fact]
	public void RunPauseResumeStopFromMenuAndToolbar()
	{
		string file = SavedChannel("run");
		using (FlowForm form = Start(file))
		using (Answer errors = new Answer(DialogResult.OK))
		{
			// the solver reports from its own thread; the panel redraws on the window's
			int window = System.Threading.Thread.CurrentThread.ManagedThreadId, redraws = 0, elsewhere = 0;
			// Counts Invalidated calls by thread; redraws must all arrive on the window thread,
			// never on the solver's.
			form.FlowPanel.Invalidated += delegate { if (System.Threading.Thread.CurrentThread.ManagedThreadId == window) redraws++; else elsewhere++; };
			Click(form, "menuItemFlowSimRun");
			Assert.True(form.FlowSimulation.Running);
			// Until pumps messages, letting reports marshalled from the solver thread reach the
			// panel.
			Assert.True(Until(delegate { return redraws > 2; }));
			Assert.False(F<MenuItem>(form, "menuItemFlowSimRun").Enabled);
			Assert.True(F<ToolBarButton>(form, "toolBarButtonStop").Enabled);
			Assert.True(F<FlowController>(form, "flowController").Visible);

			Button(form, "toolBarButtonPause");
			Assert.True(Until(delegate { return form.FlowSimulation.Paused; }));
			Assert.True(F<MenuItem>(form, "menuItemFlowSimResume").Enabled);
			Assert.False(F<ToolBarButton>(form, "toolBarButtonPause").Enabled);
			Click(form, "menuItemFlowSimResume");
			Assert.True(Until(delegate { return !form.FlowSimulation.Paused; }));

			Button(form, "toolBarButtonStop");
			// Stop is checked without waiting: Running is false as soon as the handler returns.
			Assert.False(form.FlowSimulation.Running);
			Assert.True(F<MenuItem>(form, "menuItemFlowSimRun").Enabled);
			Assert.False(F<FlowController>(form, "flowController").Visible);
			// The errors answerer closes any modal window; a count of zero means no message box
			// appeared.
			Assert.Equal(0, errors.Count);
			Assert.Equal(0, elsewhere);
		}
		File.Delete(file);
	}

	[Fact]
	public void SelectionEnablesMoveAndDeleteThatKeepOrDropIt()
	{
		using (FlowForm form = Start())
		{
			FlowDocument doc = F<FlowDocument>(form, "mDocument");
			doc.AddGeoObj(new VisCircle(new DataCircle(doc.AktID, 10, new Geo2D(50, 25))));
			doc.GeoEditor.Select(new Geo2D(60, 25), new GeoTransformMatrix());
			Assert.True(F<MenuItem>(form, "menuItemObjVerschieben").Enabled);
			Assert.True(F<ToolBarButton>(form, "toolBarButtonDelete").Enabled);

			Click(form, "menuItemObjVerschieben");
			// Switching to Move mode keeps the object selected.
			Assert.Equal(PanelMouseFlags.Move, form.FlowPanel.MouseFlags);
			Assert.True(doc.GeoEditor.ObjSelected);

			Click(form, "menuItemObjLoeschen");
			// Deleting removes the selected object, disables Move and returns the panel to Select
			// mode.
			Assert.Equal(0, doc.VisGeoList.Count);
			Assert.False(F<MenuItem>(form, "menuItemObjVerschieben").Enabled);
			Assert.Equal(PanelMouseFlags.Select, form.FlowPanel.MouseFlags);
		}
	}

	[Fact]
	public void ZoomFromTheViewMenu()
	{
		string file = SavedChannel("zoom");
		using (FlowForm form = Start(file))
		{
			WorldToPanelTransformer view = form.FlowPanel.WorldPanelTransformer;
			Click(form, "menuItemZoomAll");
			// Records where the far corner of the channel lands after ZoomAll, to compare with
			// later zooms.
			Geo2D all = new Geo2D(100, 50) * view.Matrix;
			Click(form, "menuItemZoomAdd");
			Assert.NotEqual(all, new Geo2D(100, 50) * view.Matrix);
			Click(form, "menuItemZoomSub");
			Click(form, "menuItemZoomUrsprung");
			// After the last click the world origin maps to panel x = 0, to six decimal places.
			Assert.Equal(0, (new Geo2D(0, 0) * view.Matrix).X, 6);
			Button(form, "toolBarButtonZoomAll");
			// The toolbar's ZoomAll restores the same mapping as the menu's.
			Assert.Equal(all, new Geo2D(100, 50) * view.Matrix);

			Click(form, "menuItemZoomFenster");
			Assert.Equal(PanelMouseFlags.Window, form.FlowPanel.MouseFlags);
			Button(form, "toolBarButtonZoomWindow");
			Assert.Equal(PanelMouseFlags.Window, form.FlowPanel.MouseFlags);
			// Window zoom also changes the form's cursor away from the arrow.
			Assert.NotEqual(Cursors.Arrow, form.Cursor);
			Button(form, "toolBarButtonPan");
			Assert.Equal(PanelMouseFlags.Pan, form.FlowPanel.MouseFlags);
		}
		File.Delete(file);
	}

	[Fact]
	public void ToolbarGroupsSwitchOnAndOff()
	{
		using (FlowForm form = Start())
		{
			ToolBar bar = F<ToolBar>(form, "toolBar");
			// Turning the standard group off hides its New and Save buttons while buttons of other
			// groups stay visible.
			Click(form, "menuItemToolStandard");
			Assert.False(F<ToolBarButton>(form, "toolBarButtonNew").Visible);
			Assert.False(F<ToolBarButton>(form, "toolBarButtonSave").Visible);
			Assert.True(F<ToolBarButton>(form, "toolBarButtonArrow").Visible);
			Assert.False(F<MenuItem>(form, "menuItemToolStandard").Checked);

			foreach (string group in new string[] { "menuItemToolAendern", "menuItemToolErstellen",
				"menuItemToolAnsicht", "menuItemToolSimulation", "menuItemToolAnzeige" })
				Click(form, group);
			// With every group turned off, the whole toolbar is hidden.
			Assert.False(bar.Visible);

			// Turning one group back on shows the bar again with only that group's buttons.
			Click(form, "menuItemToolAnzeige");
			Assert.True(bar.Visible);
			Assert.True(F<ToolBarButton>(form, "toolBarButtonMatrix").Visible);
			Assert.False(F<ToolBarButton>(form, "toolBarButtonStop").Visible);
		}
	}

	[Fact]
	public void GridAndMatrixMenuAndToolbarKeptInStep()
	{
		using (FlowForm form = Start())
		{
			Click(form, "menuItemAnzGrid");
			Assert.Equal(PanelShowFlags.Grid | PanelShowFlags.Objects, form.FlowPanel.ShowFlags);
			Assert.True(F<ToolBarButton>(form, "toolBarButtonGrid").Pushed);
			Assert.True(F<MenuItem>(form, "menuItemAnzGrid").Checked);

			// Pushed is set first, because the handler reads the button's state as a real click
			// would have toggled it.
			F<ToolBarButton>(form, "toolBarButtonMatrix").Pushed = true;
			Button(form, "toolBarButtonMatrix");
			Assert.True(F<MenuItem>(form, "menuItemAnzMatrix").Checked);
			Click(form, "menuItemAnzObjekte");
			// Clicking Objects removes that flag, leaving grid and matrix.
			Assert.Equal(PanelShowFlags.Grid | PanelShowFlags.GeoMatrix, form.FlowPanel.ShowFlags);

			F<ToolBarButton>(form, "toolBarButtonGrid").Pushed = false;
			Button(form, "toolBarButtonGrid");
			Assert.False(F<MenuItem>(form, "menuItemAnzGrid").Checked);
			Assert.Equal(PanelShowFlags.GeoMatrix, form.FlowPanel.ShowFlags);
		}
	}

	[Fact]
	public void FlowDisplayChoiceKeptInStep()
	{
		using (FlowForm form = Start())
		{
			// The simulation display menu on the toolbar is the toolbar's context menu.
			Assert.Same(F<ContextMenu>(form, "contextMenuToolBarSim"), F<ToolBar>(form, "toolBar").ContextMenu);

			Click(form, "menuItemToolBarSimIsolinien");
			Assert.Equal(SimShowFlags.Isolines, form.FlowSimulation.ShowFlags);
			Assert.True(F<MenuItem>(form, "menuItemAnsSimIsolinien").Checked);
			Assert.False(F<MenuItem>(form, "menuItemAnsSimVektoren").Checked);

			Click(form, "menuItemAnsSimKeine");
			Assert.Equal(SimShowFlags.None, form.FlowSimulation.ShowFlags);
			Assert.True(F<MenuItem>(form, "menuItemToolBarSimKeine").Checked);
			Assert.False(F<MenuItem>(form, "menuItemToolBarSimIsolinien").Checked);

			// a choice made on the controller is shown in both menus
			form.FlowSimulation.ShowFlags = SimShowFlags.Field;
			// Called directly, as the controller's event would call it, after the flag was changed
			// on the simulation.
			form.FlowController_ShowFlagChanged(null, EventArgs.Empty);
			Assert.True(F<MenuItem>(form, "menuItemAnsSimFeld").Checked);
			Assert.True(F<MenuItem>(form, "menuItemToolBarSimFeld").Checked);
			Assert.False(F<MenuItem>(form, "menuItemAnsSimKeine").Checked);
		}
	}
}
