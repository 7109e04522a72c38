/*
 * Main window of a flow simulation program: it builds its localized menus, toolbar and status bar,
 * then joins a shared messenger, a geometry document and a simulation to a drawing panel and a
 * controller panel. The constructor creates and wires these objects, Load hands them to the panel
 * and controller (the designer leaves those properties null), and OnCreateControl prepares the
 * panel's coordinate transform. Menu and toolbar commands are sent by sender identity or by a
 * button's Tag string to editing, view, file and run/pause/stop methods. Document, simulation and
 * messenger events flow back to redraw the panel, enable or disable simulation controls and fill
 * the status bar. The language and the remoting address are written to files that only take effect
 * on the next start.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using FlowSim.Core;
using FlowSim.Document;
using FlowSim.Document.Editing;
using FlowSim.Geometries;
using FlowSim.Dialogs;
using FlowSim.GUI;
using FlowSim.LB;
using FlowSim.LB.Core;
namespace FlowSim
{
	/// <summary>
	/// Zusammenfassung für FormFlowSim.
	/// </summary>
	public class FlowForm : System.Windows.Forms.Form
	{
		#region Fensterkomponenten
		private System.Windows.Forms.MainMenu mainMenuFlowSim;
		private System.Windows.Forms.MenuItem menuItemDatei;
		private System.Windows.Forms.MenuItem menuItemDateiBeenden;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem menuItemFlowSim;
		private System.Windows.Forms.MenuItem menuItemAnsicht;
		/// <summary>
		/// The buttons are addressed both by position (menuItemToolBarItem_Click shows or hides
		/// index ranges) and by their Tag string (toolBar_ButtonClick).
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar;
		/// <summary>
		/// Public, unlike most other buttons, so code outside this class can reach it.
		/// </summary>
		public System.Windows.Forms.ToolBarButton toolBarButtonCircle;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonArrow;
		private System.Windows.Forms.MenuItem menuItemZoom;
		private System.Windows.Forms.MenuItem menuItemZoomAll;
		/// <summary>
		/// Holds two panels in this order: coordinates first, then the info text. Messenger events
		/// and the AnzeigeCoord and AnzeigeInfo setters write to them.
		/// </summary>
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel statusBarPanelInfo;
		private System.Windows.Forms.StatusBarPanel statusBarPanelCoords;
		private System.Windows.Forms.ToolBarButton toolBarButtonPoly;
		private System.Windows.Forms.ToolBarButton toolBarButtonRect;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace1;
		private System.Windows.Forms.ToolBarButton toolBarButtonZoomAll;
		private System.Windows.Forms.ToolBarButton toolBarButtonPan;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace2;
		private System.Windows.Forms.MenuItem menuItemToolBar;
		private System.Windows.Forms.MenuItem menuItemZoomCenter;
		private System.Windows.Forms.ToolBarButton toolBarButtonZoomIn;
		private System.Windows.Forms.ToolBarButton toolBarButtonZoomOut;
		private System.Windows.Forms.MenuItem menuItemAnzeige;
		private System.Windows.Forms.MenuItem menuItemAnzGrid;
		private System.Windows.Forms.MenuItem menuItemAnzMatrix;
		private System.Windows.Forms.MenuItem menuItemZoomAdd;
		private System.Windows.Forms.MenuItem menuItemZoomSub;
		private System.Windows.Forms.MenuItem menuItemZoomUrsprung;
		private System.Windows.Forms.MenuItem menuItemAnzObjekte;
		private System.Windows.Forms.MenuItem menuItemObjekte;
		private System.Windows.Forms.MenuItem menuItemObjAlleLoeschen;
		private System.Windows.Forms.MenuItem menuItemObjErstKrs;
		private System.Windows.Forms.MenuItem menuItemObjErstPoly;
		private System.Windows.Forms.MenuItem menuItemObjErstRect;
		private System.Windows.Forms.MenuItem menuItemObjErstellen;
		private System.Windows.Forms.MenuItem menuItemObjZeichnen;
		private System.Windows.Forms.MenuItem menuItemObjZeichBoundPoly;
		private System.Windows.Forms.MenuItem menuItemObjZeichPolygon;
		private System.Windows.Forms.MenuItem menuItemObjZeichKreis;
		private System.Windows.Forms.MenuItem menuItemObjZeichRechteck;
		private System.Windows.Forms.ToolBarButton toolBarButtonBoundPoly;
		private System.Windows.Forms.ToolBarButton toolBarButtonMove;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace3;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonBoundPolyRect;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace4;
		private System.Windows.Forms.ToolBarButton toolBarButtonOpen;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace5;
		private System.Windows.Forms.MenuItem menuItemDateiNeu;
		private System.Windows.Forms.MenuItem menuItemDateiOeffnen;
		private System.Windows.Forms.MenuItem menuItemDateiSpeichern;
		private System.Windows.Forms.MenuItem menuItemObjLoeschen;
		private System.Windows.Forms.MenuItem menuItemToolErstellen;
		private System.Windows.Forms.MenuItem menuItemToolAendern;
		private System.Windows.Forms.MenuItem menuItemToolAnsicht;
		private System.Windows.Forms.MenuItem menuItemToolStandard;
		private System.Windows.Forms.MenuItem menuItemObjErstBoundPoly;
		/// <summary>
		/// Its InitialDirectory is replaced in the constructor by the Projekte folder under the
		/// start folder.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.MenuItem menuItemDateiSpeiUnter;
		private System.Windows.Forms.MenuItem menuItemObjVerschieben;
		private System.Windows.Forms.MenuItem menuItemLine1;

		/// <summary>
		/// Holds the geometry, the project file state and the simulation parameters (Nue,
		/// TimeSteps, GridWidth). It is created in the constructor and given to the panel in Load.
		/// </summary>
		private FlowSim.Document.FlowDocument mDocument = null;
		/// <summary>
		/// Shared message channel. The same instance goes to the document, the simulation and the
		/// panel, and its two events fill the status bar.
		/// </summary>
		private FlowSim.Core.FlowMessenger mFlowMessenger;
		/// <summary>
		/// Its Running and Paused state drive the run, pause and stop methods. The menus set its
		/// ShowFlags, CodeFlags and ModelFlags.
		/// </summary>
		private FlowSim.LB.FlowSimulation mFlowSimulation;
		private System.Windows.Forms.MenuItem menuItemFlowSimRun;
		private System.Windows.Forms.MenuItem menuItemFlowSimStop;
		private System.Windows.Forms.MenuItem menuItemFlowSimPause;
		private System.Windows.Forms.MenuItem menuItemFlowSimResume;
		/// <summary>
		/// Command-line arguments, kept until Load opens the first one.
		/// </summary>
		private string[] mArgs;
		private System.Windows.Forms.MenuItem menuItemFlowSimParams;
		private System.Windows.Forms.MenuItem menuItemFlowSimulation;
		/// <summary>
		/// Hidden from OnCreateControl until a run starts. Its ValueChanged and ShowFlagChanged
		/// events call back into this form.
		/// </summary>
		private GUI.FlowController flowController;
		/// <summary>
		/// Drawing surface. MouseFlags selects the active tool, ShowFlags selects the visible
		/// layers, and Reset is called before most tool changes.
		/// </summary>
		private FlowSim.GUI.FlowPanel flowPanel;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace6;
		private System.Windows.Forms.ToolBarButton toolBarButtonRun;
		private System.Windows.Forms.ToolBarButton toolBarButtonStop;
		private System.Windows.Forms.ToolBarButton toolBarButtonPause;
		private System.Windows.Forms.MenuItem menuItemToolSimulation;
		private System.Windows.Forms.ToolBarButton toolBarButtonGrid;
		private System.Windows.Forms.ToolBarButton toolBarButtonSpace7;
		private System.Windows.Forms.ToolBarButton toolBarButtonMatrix;
		private System.Windows.Forms.MenuItem menuItemToolAnzeige;
		/// <summary>
		/// A BooleanSwitch takes its Enabled value from the switch of the same name in the
		/// application configuration.
		/// </summary>
		private BooleanSwitch FlowBoolSwitch = new BooleanSwitch("FlowBoolSwitch", "Trace Ausgabeschalter");
		private System.Windows.Forms.MenuItem menuItemAnsSimulation;
		private System.Windows.Forms.MenuItem menuItemAnsSimVektoren;
		private System.Windows.Forms.MenuItem menuItemAnsSimIsolinien;
		private System.Windows.Forms.MenuItem menuItemAnsSimFeld;
		/// <summary>
		/// Set as the toolbar's context menu. Its four items mirror the View &gt; Simulation items
		/// and share their click handler.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuToolBarSim;
		private System.Windows.Forms.MenuItem menuItemToolBarSimVektoren;
		private System.Windows.Forms.MenuItem menuItemToolBarSimIsolinien;
		private System.Windows.Forms.MenuItem menuItemFlowSimOptions;
		private System.Windows.Forms.MenuItem menuItemFlowSimSafeRect;
		private System.Windows.Forms.MenuItem menuItemFlowSimSafeJagged;
		private System.Windows.Forms.MenuItem menuItemAnsSimKeine;
		private System.Windows.Forms.MenuItem menuItemToolBarSimKeine;
		private System.Windows.Forms.MenuItem menuItemExtras;
		private System.Windows.Forms.MenuItem menuItemExtSprache;
		private System.Windows.Forms.MenuItem menuItemExtSprEnglisch;
		private System.Windows.Forms.MenuItem menuItemExtSprDeutsch;
		private System.Windows.Forms.MenuItem menuItemZoomFenster;
		private System.Windows.Forms.ToolBarButton toolBarButtonZoomWindow;
		private System.Windows.Forms.MenuItem menuItemFlowSimModell;
		/// <summary>
		/// Checked in the designer and forms a radio pair with menuItemFlowSimMRT. Both are handled
		/// by menuItemFlowSimModel_Click.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemFlowSimLBGK;
		private System.Windows.Forms.MenuItem menuItemFlowSimMRT;
		private System.Windows.Forms.MenuItem menuItemExtSprFranzoesisch;
		private System.Windows.Forms.MenuItem menuItemExtSprSpanisch;
		private System.Windows.Forms.MenuItem menuItemFlowSimMCUnsafe;
		/// <summary>
		/// The only code-variant option checked in the designer.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemFlowSimUnsafeRect;
		private System.Windows.Forms.MenuItem menuItemToolBarSimFeld;
		private System.Windows.Forms.MenuItem menuItemFlowSimMCNative;
		/// <summary>
		/// menuItem1 to menuItem3 have no Click handler and sit between the option groups of the
		/// Options submenu.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemExtRemoting;
		private System.Windows.Forms.MenuItem menuItemHilfe;
		private System.Windows.Forms.MenuItem menuItemHilfeInfo;
		private System.Windows.Forms.MenuItem menuItemFlowSimDataOutput;
		private System.Windows.Forms.MenuItem menuItemFlowSimDataOutputSelect;
		private System.Windows.Forms.MenuItem menuItemFlowSimDataOutputEnter;
		/// <summary>
		/// Public, so it can be reached from outside this class.
		/// </summary>
		public System.Windows.Forms.MenuItem menuItemFlowSimRemote;
		#endregion

		// ----------------------------------------------------------------------

		#region Konstructor / Destructor

		public FlowForm(string[] args)
		{
			// Must run before InitializeComponent: the designer code reads every text and layout
			// value through a ResourceManager, and that lookup uses the current thread's UI
			// culture set here.
			initCulture();
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
			// Created before the document and the simulation, because both take it in their
			// constructors.
			mFlowMessenger = new FlowMessenger();

			// Eventhandler für neu auftretende Meldungen.
			mFlowMessenger.NewInfo += new FlowSim.Core.FlowMessenger.MessageEventHandler(mFlowMessenger_NewInfo);
			mFlowMessenger.NewPanelInfo += new FlowSim.Core.FlowMessenger.MessageEventHandler(mFlowMessenger_NewPanelInfo);


			// The document and the simulation below get the same messenger, so their messages
			// reach the same status bar.
			mDocument = new FlowDocument(mFlowMessenger);

			// Any document change only invalidates the panel, and the repaint follows on the next
			// paint cycle.
			mDocument.Changed += new EventHandler(mDocument_Changed);
			// These two events switch the simulation controls on and off, depending on whether a
			// boundary polygon exists.
			mDocument.BoundPolyAdded +=new EventHandler(mDocument_BoundPolyAdded);
			mDocument.BoundPolyDeleted +=new EventHandler(mDocument_BoundPolyDeleted);
			// Passes matrix replacements on to the simulation (mDocument_GeoMatrixChanged).
			mDocument.GeoMatrixChanged +=new FlowDocument.GeoMatrixChangedEventHandler(mDocument_GeoMatrixChanged);
			// Selection changes enable or disable Move and Delete.
			mDocument.GeoEditor.ObjectSelected +=new FlowGeoEditor.SelectedEventHandler(GeoEditor_ObjectSelected);
				
			// Only the first view update of a run matters to this form: it shows the controller.
			mFlowSimulation = new FlowSimulation(mFlowMessenger);
			// UpdateView shows the controller again if it is hidden.
			mFlowSimulation.UpdateView += new EventHandler(mFlowSimulation_UpdateView);

			// Register Callbacks.
			flowController.ValueChanged +=new EventHandler(FlowController_ValueChanged);
			// ShowFlagChanged keeps the display-mode checkmarks in the menus in line with the
			// controller.
			flowController.ShowFlagChanged +=new EventHandler(FlowController_ShowFlagChanged);

			// Both dialogs start in the Projekte folder beside the executable, instead of the
			// designer's literal text.
			saveFileDialog.InitialDirectory = Application.StartupPath + "\\Projekte";
			openFileDialog.InitialDirectory = Application.StartupPath + "\\Projekte";

			// Kept for Load, which opens the first argument once the panel has its document.
			mArgs = args;
			// The language menu check is taken from the culture initCulture set. Any language
			// other than de, es or fr is shown as English.
			string lCode = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
			if(lCode == "de")
			{
				menuItemExtSprDeutsch.Checked = true;
			}
			else if(lCode == "es")
			{
				menuItemExtSprSpanisch.Checked = true;
			}
			else if(lCode == "fr")
			{
				menuItemExtSprFranzoesisch.Checked = true;
			}
			else
			{
				menuItemExtSprEnglisch.Checked = true;
			}
			
		}

		// ----------------------------------------------------------------------

		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class still runs in both cases.
			base.Dispose( disposing );
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Builds every menu, button, panel and dialog. Almost all texts, sizes, positions and
		/// flags are read from the FlowForm resources for the current UI culture. The menu Index
		/// values and the order of the toolbar AddRange call fix the positions that the handlers
		/// use.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			#region Resource Manager
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FlowForm));
			#endregion //  Resource Manager

			this.mainMenuFlowSim = new System.Windows.Forms.MainMenu();
			this.menuItemDatei = new System.Windows.Forms.MenuItem();
			this.menuItemDateiNeu = new System.Windows.Forms.MenuItem();
			this.menuItemDateiOeffnen = new System.Windows.Forms.MenuItem();
			this.menuItemDateiSpeichern = new System.Windows.Forms.MenuItem();
			this.menuItemDateiSpeiUnter = new System.Windows.Forms.MenuItem();
			this.menuItemLine1 = new System.Windows.Forms.MenuItem();
			this.menuItemDateiBeenden = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSim = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimulation = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimRun = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimStop = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimPause = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimResume = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimOptions = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimMCNative = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimMCUnsafe = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimUnsafeRect = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimSafeJagged = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimSafeRect = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimRemote = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimModell = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimLBGK = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimMRT = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimParams = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimDataOutput = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimDataOutputSelect = new System.Windows.Forms.MenuItem();
			this.menuItemFlowSimDataOutputEnter = new System.Windows.Forms.MenuItem();
			this.menuItemAnsicht = new System.Windows.Forms.MenuItem();
			this.menuItemZoom = new System.Windows.Forms.MenuItem();
			this.menuItemZoomAdd = new System.Windows.Forms.MenuItem();
			this.menuItemZoomSub = new System.Windows.Forms.MenuItem();
			this.menuItemZoomAll = new System.Windows.Forms.MenuItem();
			this.menuItemZoomCenter = new System.Windows.Forms.MenuItem();
			this.menuItemZoomUrsprung = new System.Windows.Forms.MenuItem();
			this.menuItemZoomFenster = new System.Windows.Forms.MenuItem();
			this.menuItemToolBar = new System.Windows.Forms.MenuItem();
			this.menuItemToolStandard = new System.Windows.Forms.MenuItem();
			this.menuItemToolAendern = new System.Windows.Forms.MenuItem();
			this.menuItemToolErstellen = new System.Windows.Forms.MenuItem();
			this.menuItemToolAnsicht = new System.Windows.Forms.MenuItem();
			this.menuItemToolSimulation = new System.Windows.Forms.MenuItem();
			this.menuItemToolAnzeige = new System.Windows.Forms.MenuItem();
			this.menuItemAnzeige = new System.Windows.Forms.MenuItem();
			this.menuItemAnzObjekte = new System.Windows.Forms.MenuItem();
			this.menuItemAnzGrid = new System.Windows.Forms.MenuItem();
			this.menuItemAnzMatrix = new System.Windows.Forms.MenuItem();
			this.menuItemAnsSimulation = new System.Windows.Forms.MenuItem();
			this.menuItemAnsSimVektoren = new System.Windows.Forms.MenuItem();
			this.menuItemAnsSimIsolinien = new System.Windows.Forms.MenuItem();
			this.menuItemAnsSimFeld = new System.Windows.Forms.MenuItem();
			this.menuItemAnsSimKeine = new System.Windows.Forms.MenuItem();
			this.menuItemObjekte = new System.Windows.Forms.MenuItem();
			this.menuItemObjZeichnen = new System.Windows.Forms.MenuItem();
			this.menuItemObjZeichKreis = new System.Windows.Forms.MenuItem();
			this.menuItemObjZeichRechteck = new System.Windows.Forms.MenuItem();
			this.menuItemObjZeichPolygon = new System.Windows.Forms.MenuItem();
			this.menuItemObjZeichBoundPoly = new System.Windows.Forms.MenuItem();
			this.menuItemObjErstellen = new System.Windows.Forms.MenuItem();
			this.menuItemObjErstKrs = new System.Windows.Forms.MenuItem();
			this.menuItemObjErstRect = new System.Windows.Forms.MenuItem();
			this.menuItemObjErstPoly = new System.Windows.Forms.MenuItem();
			this.menuItemObjErstBoundPoly = new System.Windows.Forms.MenuItem();
			this.menuItemObjVerschieben = new System.Windows.Forms.MenuItem();
			this.menuItemObjLoeschen = new System.Windows.Forms.MenuItem();
			this.menuItemObjAlleLoeschen = new System.Windows.Forms.MenuItem();
			this.menuItemExtras = new System.Windows.Forms.MenuItem();
			this.menuItemExtSprache = new System.Windows.Forms.MenuItem();
			this.menuItemExtSprEnglisch = new System.Windows.Forms.MenuItem();
			this.menuItemExtSprDeutsch = new System.Windows.Forms.MenuItem();
			this.menuItemExtSprSpanisch = new System.Windows.Forms.MenuItem();
			this.menuItemExtSprFranzoesisch = new System.Windows.Forms.MenuItem();
			this.menuItemExtRemoting = new System.Windows.Forms.MenuItem();
			this.menuItemHilfe = new System.Windows.Forms.MenuItem();
			this.menuItemHilfeInfo = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButtonSpace1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSpace2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonArrow = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonMove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSpace3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonCircle = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRect = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPoly = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSpace4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonBoundPoly = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonBoundPolyRect = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSpace5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZoomWindow = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZoomAll = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZoomIn = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZoomOut = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPan = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSpace6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRun = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPause = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonStop = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSpace7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonGrid = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonMatrix = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuToolBarSim = new System.Windows.Forms.ContextMenu();
			this.menuItemToolBarSimVektoren = new System.Windows.Forms.MenuItem();
			this.menuItemToolBarSimIsolinien = new System.Windows.Forms.MenuItem();
			this.menuItemToolBarSimFeld = new System.Windows.Forms.MenuItem();
			this.menuItemToolBarSimKeine = new System.Windows.Forms.MenuItem();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelCoords = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelInfo = new System.Windows.Forms.StatusBarPanel();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.flowController = new FlowSim.GUI.FlowController();
			this.flowPanel = new FlowSim.GUI.FlowPanel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCoords)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelInfo)).BeginInit();
			this.SuspendLayout();

			// 
			// mainMenuFlowSim
			// 
			this.mainMenuFlowSim.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemDatei,
																							this.menuItemFlowSim,
																							this.menuItemAnsicht,
																							this.menuItemObjekte,
																							this.menuItemExtras,
																							this.menuItemHilfe});
			this.mainMenuFlowSim.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mainMenuFlowSim.RightToLeft")));
			// 
			// menuItemDatei
			// 
			this.menuItemDatei.Enabled = ((bool)(resources.GetObject("menuItemDatei.Enabled")));
			this.menuItemDatei.Index = 0;
			this.menuItemDatei.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemDateiNeu,
																						  this.menuItemDateiOeffnen,
																						  this.menuItemDateiSpeichern,
																						  this.menuItemDateiSpeiUnter,
																						  this.menuItemLine1,
																						  this.menuItemDateiBeenden});
			this.menuItemDatei.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDatei.Shortcut")));
			this.menuItemDatei.ShowShortcut = ((bool)(resources.GetObject("menuItemDatei.ShowShortcut")));
			this.menuItemDatei.Text = resources.GetString("menuItemDatei.Text");
			this.menuItemDatei.Visible = ((bool)(resources.GetObject("menuItemDatei.Visible")));
			// 
			// menuItemDateiNeu
			// 
			this.menuItemDateiNeu.Enabled = ((bool)(resources.GetObject("menuItemDateiNeu.Enabled")));
			this.menuItemDateiNeu.Index = 0;
			this.menuItemDateiNeu.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDateiNeu.Shortcut")));
			this.menuItemDateiNeu.ShowShortcut = ((bool)(resources.GetObject("menuItemDateiNeu.ShowShortcut")));
			this.menuItemDateiNeu.Text = resources.GetString("menuItemDateiNeu.Text");
			this.menuItemDateiNeu.Visible = ((bool)(resources.GetObject("menuItemDateiNeu.Visible")));
			this.menuItemDateiNeu.Click += new System.EventHandler(this.menuItemDatei_Click);
			// 
			// menuItemDateiOeffnen
			// 
			this.menuItemDateiOeffnen.Enabled = ((bool)(resources.GetObject("menuItemDateiOeffnen.Enabled")));
			this.menuItemDateiOeffnen.Index = 1;
			this.menuItemDateiOeffnen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDateiOeffnen.Shortcut")));
			this.menuItemDateiOeffnen.ShowShortcut = ((bool)(resources.GetObject("menuItemDateiOeffnen.ShowShortcut")));
			this.menuItemDateiOeffnen.Text = resources.GetString("menuItemDateiOeffnen.Text");
			this.menuItemDateiOeffnen.Visible = ((bool)(resources.GetObject("menuItemDateiOeffnen.Visible")));
			this.menuItemDateiOeffnen.Click += new System.EventHandler(this.menuItemDatei_Click);
			// 
			// menuItemDateiSpeichern
			// 
			this.menuItemDateiSpeichern.Enabled = ((bool)(resources.GetObject("menuItemDateiSpeichern.Enabled")));
			this.menuItemDateiSpeichern.Index = 2;
			this.menuItemDateiSpeichern.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDateiSpeichern.Shortcut")));
			this.menuItemDateiSpeichern.ShowShortcut = ((bool)(resources.GetObject("menuItemDateiSpeichern.ShowShortcut")));
			this.menuItemDateiSpeichern.Text = resources.GetString("menuItemDateiSpeichern.Text");
			this.menuItemDateiSpeichern.Visible = ((bool)(resources.GetObject("menuItemDateiSpeichern.Visible")));
			this.menuItemDateiSpeichern.Click += new System.EventHandler(this.menuItemDatei_Click);
			// 
			// menuItemDateiSpeiUnter
			// 
			this.menuItemDateiSpeiUnter.Enabled = ((bool)(resources.GetObject("menuItemDateiSpeiUnter.Enabled")));
			this.menuItemDateiSpeiUnter.Index = 3;
			this.menuItemDateiSpeiUnter.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDateiSpeiUnter.Shortcut")));
			this.menuItemDateiSpeiUnter.ShowShortcut = ((bool)(resources.GetObject("menuItemDateiSpeiUnter.ShowShortcut")));
			this.menuItemDateiSpeiUnter.Text = resources.GetString("menuItemDateiSpeiUnter.Text");
			this.menuItemDateiSpeiUnter.Visible = ((bool)(resources.GetObject("menuItemDateiSpeiUnter.Visible")));
			this.menuItemDateiSpeiUnter.Click += new System.EventHandler(this.menuItemDatei_Click);
			// 
			// menuItemLine1
			// 
			this.menuItemLine1.Enabled = ((bool)(resources.GetObject("menuItemLine1.Enabled")));
			this.menuItemLine1.Index = 4;
			this.menuItemLine1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemLine1.Shortcut")));
			this.menuItemLine1.ShowShortcut = ((bool)(resources.GetObject("menuItemLine1.ShowShortcut")));
			this.menuItemLine1.Text = resources.GetString("menuItemLine1.Text");
			this.menuItemLine1.Visible = ((bool)(resources.GetObject("menuItemLine1.Visible")));
			// 
			// menuItemDateiBeenden
			// 
			this.menuItemDateiBeenden.Enabled = ((bool)(resources.GetObject("menuItemDateiBeenden.Enabled")));
			this.menuItemDateiBeenden.Index = 5;
			this.menuItemDateiBeenden.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDateiBeenden.Shortcut")));
			this.menuItemDateiBeenden.ShowShortcut = ((bool)(resources.GetObject("menuItemDateiBeenden.ShowShortcut")));
			this.menuItemDateiBeenden.Text = resources.GetString("menuItemDateiBeenden.Text");
			this.menuItemDateiBeenden.Visible = ((bool)(resources.GetObject("menuItemDateiBeenden.Visible")));
			this.menuItemDateiBeenden.Click += new System.EventHandler(this.menuItemDatei_Click);
			// 
			// menuItemFlowSim
			// 
			this.menuItemFlowSim.Enabled = ((bool)(resources.GetObject("menuItemFlowSim.Enabled")));
			this.menuItemFlowSim.Index = 1;
			this.menuItemFlowSim.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemFlowSimulation,
																							this.menuItemFlowSimOptions,
																							this.menuItemFlowSimModell,
																							this.menuItemFlowSimParams,
																							this.menuItemFlowSimDataOutput});
			this.menuItemFlowSim.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSim.Shortcut")));
			this.menuItemFlowSim.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSim.ShowShortcut")));
			this.menuItemFlowSim.Text = resources.GetString("menuItemFlowSim.Text");
			this.menuItemFlowSim.Visible = ((bool)(resources.GetObject("menuItemFlowSim.Visible")));
			// 
			// menuItemFlowSimulation
			// 
			this.menuItemFlowSimulation.Enabled = ((bool)(resources.GetObject("menuItemFlowSimulation.Enabled")));
			this.menuItemFlowSimulation.Index = 0;
			this.menuItemFlowSimulation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemFlowSimRun,
																								   this.menuItemFlowSimStop,
																								   this.menuItemFlowSimPause,
																								   this.menuItemFlowSimResume});
			this.menuItemFlowSimulation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimulation.Shortcut")));
			this.menuItemFlowSimulation.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimulation.ShowShortcut")));
			this.menuItemFlowSimulation.Text = resources.GetString("menuItemFlowSimulation.Text");
			this.menuItemFlowSimulation.Visible = ((bool)(resources.GetObject("menuItemFlowSimulation.Visible")));
			// 
			// menuItemFlowSimRun
			// 
			this.menuItemFlowSimRun.Enabled = ((bool)(resources.GetObject("menuItemFlowSimRun.Enabled")));
			this.menuItemFlowSimRun.Index = 0;
			this.menuItemFlowSimRun.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimRun.Shortcut")));
			this.menuItemFlowSimRun.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimRun.ShowShortcut")));
			this.menuItemFlowSimRun.Text = resources.GetString("menuItemFlowSimRun.Text");
			this.menuItemFlowSimRun.Visible = ((bool)(resources.GetObject("menuItemFlowSimRun.Visible")));
			this.menuItemFlowSimRun.Click += new System.EventHandler(this.menuItemFlowSimulation_Click);
			// 
			// menuItemFlowSimStop
			// 
			this.menuItemFlowSimStop.Enabled = ((bool)(resources.GetObject("menuItemFlowSimStop.Enabled")));
			this.menuItemFlowSimStop.Index = 1;
			this.menuItemFlowSimStop.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimStop.Shortcut")));
			this.menuItemFlowSimStop.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimStop.ShowShortcut")));
			this.menuItemFlowSimStop.Text = resources.GetString("menuItemFlowSimStop.Text");
			this.menuItemFlowSimStop.Visible = ((bool)(resources.GetObject("menuItemFlowSimStop.Visible")));
			this.menuItemFlowSimStop.Click += new System.EventHandler(this.menuItemFlowSimulation_Click);
			// 
			// menuItemFlowSimPause
			// 
			this.menuItemFlowSimPause.Enabled = ((bool)(resources.GetObject("menuItemFlowSimPause.Enabled")));
			this.menuItemFlowSimPause.Index = 2;
			this.menuItemFlowSimPause.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimPause.Shortcut")));
			this.menuItemFlowSimPause.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimPause.ShowShortcut")));
			this.menuItemFlowSimPause.Text = resources.GetString("menuItemFlowSimPause.Text");
			this.menuItemFlowSimPause.Visible = ((bool)(resources.GetObject("menuItemFlowSimPause.Visible")));
			this.menuItemFlowSimPause.Click += new System.EventHandler(this.menuItemFlowSimulation_Click);
			// 
			// menuItemFlowSimResume
			// 
			this.menuItemFlowSimResume.Enabled = ((bool)(resources.GetObject("menuItemFlowSimResume.Enabled")));
			this.menuItemFlowSimResume.Index = 3;
			this.menuItemFlowSimResume.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimResume.Shortcut")));
			this.menuItemFlowSimResume.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimResume.ShowShortcut")));
			this.menuItemFlowSimResume.Text = resources.GetString("menuItemFlowSimResume.Text");
			this.menuItemFlowSimResume.Visible = ((bool)(resources.GetObject("menuItemFlowSimResume.Visible")));
			this.menuItemFlowSimResume.Click += new System.EventHandler(this.menuItemFlowSimulation_Click);
			// 
			// menuItemFlowSimOptions
			// 
			this.menuItemFlowSimOptions.Enabled = ((bool)(resources.GetObject("menuItemFlowSimOptions.Enabled")));
			this.menuItemFlowSimOptions.Index = 1;
			this.menuItemFlowSimOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemFlowSimMCNative,
																								   this.menuItemFlowSimMCUnsafe,
																								   this.menuItem1,
																								   this.menuItemFlowSimUnsafeRect,
																								   this.menuItem2,
																								   this.menuItemFlowSimSafeJagged,
																								   this.menuItemFlowSimSafeRect,
																								   this.menuItem3,
																								   this.menuItemFlowSimRemote});
			this.menuItemFlowSimOptions.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimOptions.Shortcut")));
			this.menuItemFlowSimOptions.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimOptions.ShowShortcut")));
			this.menuItemFlowSimOptions.Text = resources.GetString("menuItemFlowSimOptions.Text");
			this.menuItemFlowSimOptions.Visible = ((bool)(resources.GetObject("menuItemFlowSimOptions.Visible")));
			// 
			// menuItemFlowSimMCNative
			// 
			this.menuItemFlowSimMCNative.Enabled = ((bool)(resources.GetObject("menuItemFlowSimMCNative.Enabled")));
			this.menuItemFlowSimMCNative.Index = 0;
			this.menuItemFlowSimMCNative.RadioCheck = true;
			this.menuItemFlowSimMCNative.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimMCNative.Shortcut")));
			this.menuItemFlowSimMCNative.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimMCNative.ShowShortcut")));
			this.menuItemFlowSimMCNative.Text = resources.GetString("menuItemFlowSimMCNative.Text");
			this.menuItemFlowSimMCNative.Visible = ((bool)(resources.GetObject("menuItemFlowSimMCNative.Visible")));
			this.menuItemFlowSimMCNative.Click += new System.EventHandler(this.menuItemFlowSimOptions_Click);
			// 
			// menuItemFlowSimMCUnsafe
			// 
			this.menuItemFlowSimMCUnsafe.Enabled = ((bool)(resources.GetObject("menuItemFlowSimMCUnsafe.Enabled")));
			this.menuItemFlowSimMCUnsafe.Index = 1;
			this.menuItemFlowSimMCUnsafe.RadioCheck = true;
			this.menuItemFlowSimMCUnsafe.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimMCUnsafe.Shortcut")));
			this.menuItemFlowSimMCUnsafe.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimMCUnsafe.ShowShortcut")));
			this.menuItemFlowSimMCUnsafe.Text = resources.GetString("menuItemFlowSimMCUnsafe.Text");
			this.menuItemFlowSimMCUnsafe.Visible = ((bool)(resources.GetObject("menuItemFlowSimMCUnsafe.Visible")));
			this.menuItemFlowSimMCUnsafe.Click += new System.EventHandler(this.menuItemFlowSimOptions_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 2;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// menuItemFlowSimUnsafeRect
			// 
			this.menuItemFlowSimUnsafeRect.Checked = true;
			this.menuItemFlowSimUnsafeRect.Enabled = ((bool)(resources.GetObject("menuItemFlowSimUnsafeRect.Enabled")));
			this.menuItemFlowSimUnsafeRect.Index = 3;
			this.menuItemFlowSimUnsafeRect.RadioCheck = true;
			this.menuItemFlowSimUnsafeRect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimUnsafeRect.Shortcut")));
			this.menuItemFlowSimUnsafeRect.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimUnsafeRect.ShowShortcut")));
			this.menuItemFlowSimUnsafeRect.Text = resources.GetString("menuItemFlowSimUnsafeRect.Text");
			this.menuItemFlowSimUnsafeRect.Visible = ((bool)(resources.GetObject("menuItemFlowSimUnsafeRect.Visible")));
			this.menuItemFlowSimUnsafeRect.Click += new System.EventHandler(this.menuItemFlowSimOptions_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 4;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// menuItemFlowSimSafeJagged
			// 
			this.menuItemFlowSimSafeJagged.Enabled = ((bool)(resources.GetObject("menuItemFlowSimSafeJagged.Enabled")));
			this.menuItemFlowSimSafeJagged.Index = 5;
			this.menuItemFlowSimSafeJagged.RadioCheck = true;
			this.menuItemFlowSimSafeJagged.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimSafeJagged.Shortcut")));
			this.menuItemFlowSimSafeJagged.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimSafeJagged.ShowShortcut")));
			this.menuItemFlowSimSafeJagged.Text = resources.GetString("menuItemFlowSimSafeJagged.Text");
			this.menuItemFlowSimSafeJagged.Visible = ((bool)(resources.GetObject("menuItemFlowSimSafeJagged.Visible")));
			this.menuItemFlowSimSafeJagged.Click += new System.EventHandler(this.menuItemFlowSimOptions_Click);
			// 
			// menuItemFlowSimSafeRect
			// 
			this.menuItemFlowSimSafeRect.Enabled = ((bool)(resources.GetObject("menuItemFlowSimSafeRect.Enabled")));
			this.menuItemFlowSimSafeRect.Index = 6;
			this.menuItemFlowSimSafeRect.RadioCheck = true;
			this.menuItemFlowSimSafeRect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimSafeRect.Shortcut")));
			this.menuItemFlowSimSafeRect.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimSafeRect.ShowShortcut")));
			this.menuItemFlowSimSafeRect.Text = resources.GetString("menuItemFlowSimSafeRect.Text");
			this.menuItemFlowSimSafeRect.Visible = ((bool)(resources.GetObject("menuItemFlowSimSafeRect.Visible")));
			this.menuItemFlowSimSafeRect.Click += new System.EventHandler(this.menuItemFlowSimOptions_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
			this.menuItem3.Index = 7;
			this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
			this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
			this.menuItem3.Text = resources.GetString("menuItem3.Text");
			this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
			// 
			// menuItemFlowSimRemote
			// 
			this.menuItemFlowSimRemote.Enabled = ((bool)(resources.GetObject("menuItemFlowSimRemote.Enabled")));
			this.menuItemFlowSimRemote.Index = 8;
			this.menuItemFlowSimRemote.RadioCheck = true;
			this.menuItemFlowSimRemote.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimRemote.Shortcut")));
			this.menuItemFlowSimRemote.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimRemote.ShowShortcut")));
			this.menuItemFlowSimRemote.Text = resources.GetString("menuItemFlowSimRemote.Text");
			this.menuItemFlowSimRemote.Visible = ((bool)(resources.GetObject("menuItemFlowSimRemote.Visible")));
			this.menuItemFlowSimRemote.Click += new System.EventHandler(this.menuItemFlowSimOptions_Click);
			// 
			// menuItemFlowSimModell
			// 
			this.menuItemFlowSimModell.Enabled = ((bool)(resources.GetObject("menuItemFlowSimModell.Enabled")));
			this.menuItemFlowSimModell.Index = 2;
			this.menuItemFlowSimModell.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemFlowSimLBGK,
																								   this.menuItemFlowSimMRT});
			this.menuItemFlowSimModell.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimModell.Shortcut")));
			this.menuItemFlowSimModell.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimModell.ShowShortcut")));
			this.menuItemFlowSimModell.Text = resources.GetString("menuItemFlowSimModell.Text");
			this.menuItemFlowSimModell.Visible = ((bool)(resources.GetObject("menuItemFlowSimModell.Visible")));
			this.menuItemFlowSimModell.Click += new System.EventHandler(this.menuItemFlowSim_Click);
			// 
			// menuItemFlowSimLBGK
			// 
			this.menuItemFlowSimLBGK.Checked = true;
			this.menuItemFlowSimLBGK.Enabled = ((bool)(resources.GetObject("menuItemFlowSimLBGK.Enabled")));
			this.menuItemFlowSimLBGK.Index = 0;
			this.menuItemFlowSimLBGK.RadioCheck = true;
			this.menuItemFlowSimLBGK.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimLBGK.Shortcut")));
			this.menuItemFlowSimLBGK.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimLBGK.ShowShortcut")));
			this.menuItemFlowSimLBGK.Text = resources.GetString("menuItemFlowSimLBGK.Text");
			this.menuItemFlowSimLBGK.Visible = ((bool)(resources.GetObject("menuItemFlowSimLBGK.Visible")));
			this.menuItemFlowSimLBGK.Click += new System.EventHandler(this.menuItemFlowSimModel_Click);
			// 
			// menuItemFlowSimMRT
			// 
			this.menuItemFlowSimMRT.Enabled = ((bool)(resources.GetObject("menuItemFlowSimMRT.Enabled")));
			this.menuItemFlowSimMRT.Index = 1;
			this.menuItemFlowSimMRT.RadioCheck = true;
			this.menuItemFlowSimMRT.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimMRT.Shortcut")));
			this.menuItemFlowSimMRT.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimMRT.ShowShortcut")));
			this.menuItemFlowSimMRT.Text = resources.GetString("menuItemFlowSimMRT.Text");
			this.menuItemFlowSimMRT.Visible = ((bool)(resources.GetObject("menuItemFlowSimMRT.Visible")));
			this.menuItemFlowSimMRT.Click += new System.EventHandler(this.menuItemFlowSimModel_Click);
			// 
			// menuItemFlowSimParams
			// 
			this.menuItemFlowSimParams.Enabled = ((bool)(resources.GetObject("menuItemFlowSimParams.Enabled")));
			this.menuItemFlowSimParams.Index = 3;
			this.menuItemFlowSimParams.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimParams.Shortcut")));
			this.menuItemFlowSimParams.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimParams.ShowShortcut")));
			this.menuItemFlowSimParams.Text = resources.GetString("menuItemFlowSimParams.Text");
			this.menuItemFlowSimParams.Visible = ((bool)(resources.GetObject("menuItemFlowSimParams.Visible")));
			this.menuItemFlowSimParams.Click += new System.EventHandler(this.menuItemFlowSim_Click);
			// 
			// menuItemFlowSimDataOutput
			// 
			this.menuItemFlowSimDataOutput.Enabled = ((bool)(resources.GetObject("menuItemFlowSimDataOutput.Enabled")));
			this.menuItemFlowSimDataOutput.Index = 4;
			this.menuItemFlowSimDataOutput.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.menuItemFlowSimDataOutputSelect,
																									  this.menuItemFlowSimDataOutputEnter});
			this.menuItemFlowSimDataOutput.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimDataOutput.Shortcut")));
			this.menuItemFlowSimDataOutput.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimDataOutput.ShowShortcut")));
			this.menuItemFlowSimDataOutput.Text = resources.GetString("menuItemFlowSimDataOutput.Text");
			this.menuItemFlowSimDataOutput.Visible = ((bool)(resources.GetObject("menuItemFlowSimDataOutput.Visible")));
			// 
			// menuItemFlowSimDataOutputSelect
			// 
			this.menuItemFlowSimDataOutputSelect.Enabled = ((bool)(resources.GetObject("menuItemFlowSimDataOutputSelect.Enabled")));
			this.menuItemFlowSimDataOutputSelect.Index = 0;
			this.menuItemFlowSimDataOutputSelect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimDataOutputSelect.Shortcut")));
			this.menuItemFlowSimDataOutputSelect.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimDataOutputSelect.ShowShortcut")));
			this.menuItemFlowSimDataOutputSelect.Text = resources.GetString("menuItemFlowSimDataOutputSelect.Text");
			this.menuItemFlowSimDataOutputSelect.Visible = ((bool)(resources.GetObject("menuItemFlowSimDataOutputSelect.Visible")));
			this.menuItemFlowSimDataOutputSelect.Click += new System.EventHandler(this.menuItemFlowSimDataOutputSelect_Click);
			// 
			// menuItemFlowSimDataOutputEnter
			// 
			this.menuItemFlowSimDataOutputEnter.Enabled = ((bool)(resources.GetObject("menuItemFlowSimDataOutputEnter.Enabled")));
			this.menuItemFlowSimDataOutputEnter.Index = 1;
			this.menuItemFlowSimDataOutputEnter.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemFlowSimDataOutputEnter.Shortcut")));
			this.menuItemFlowSimDataOutputEnter.ShowShortcut = ((bool)(resources.GetObject("menuItemFlowSimDataOutputEnter.ShowShortcut")));
			this.menuItemFlowSimDataOutputEnter.Text = resources.GetString("menuItemFlowSimDataOutputEnter.Text");
			this.menuItemFlowSimDataOutputEnter.Visible = ((bool)(resources.GetObject("menuItemFlowSimDataOutputEnter.Visible")));
			this.menuItemFlowSimDataOutputEnter.Click += new System.EventHandler(this.menuItemFlowSimDataOutputEnter_Click);
			// 
			// menuItemAnsicht
			// 
			this.menuItemAnsicht.Enabled = ((bool)(resources.GetObject("menuItemAnsicht.Enabled")));
			this.menuItemAnsicht.Index = 2;
			this.menuItemAnsicht.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemZoom,
																							 this.menuItemToolBar,
																							 this.menuItemAnzeige,
																							 this.menuItemAnsSimulation});
			this.menuItemAnsicht.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnsicht.Shortcut")));
			this.menuItemAnsicht.ShowShortcut = ((bool)(resources.GetObject("menuItemAnsicht.ShowShortcut")));
			this.menuItemAnsicht.Text = resources.GetString("menuItemAnsicht.Text");
			this.menuItemAnsicht.Visible = ((bool)(resources.GetObject("menuItemAnsicht.Visible")));
			// 
			// menuItemZoom
			// 
			this.menuItemZoom.Enabled = ((bool)(resources.GetObject("menuItemZoom.Enabled")));
			this.menuItemZoom.Index = 0;
			this.menuItemZoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemZoomAdd,
																						 this.menuItemZoomSub,
																						 this.menuItemZoomAll,
																						 this.menuItemZoomCenter,
																						 this.menuItemZoomUrsprung,
																						 this.menuItemZoomFenster});
			this.menuItemZoom.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoom.Shortcut")));
			this.menuItemZoom.ShowShortcut = ((bool)(resources.GetObject("menuItemZoom.ShowShortcut")));
			this.menuItemZoom.Text = resources.GetString("menuItemZoom.Text");
			this.menuItemZoom.Visible = ((bool)(resources.GetObject("menuItemZoom.Visible")));
			// 
			// menuItemZoomAdd
			// 
			this.menuItemZoomAdd.Enabled = ((bool)(resources.GetObject("menuItemZoomAdd.Enabled")));
			this.menuItemZoomAdd.Index = 0;
			this.menuItemZoomAdd.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoomAdd.Shortcut")));
			this.menuItemZoomAdd.ShowShortcut = ((bool)(resources.GetObject("menuItemZoomAdd.ShowShortcut")));
			this.menuItemZoomAdd.Text = resources.GetString("menuItemZoomAdd.Text");
			this.menuItemZoomAdd.Visible = ((bool)(resources.GetObject("menuItemZoomAdd.Visible")));
			this.menuItemZoomAdd.Click += new System.EventHandler(this.menuItemZoomAddSub_Click);
			// 
			// menuItemZoomSub
			// 
			this.menuItemZoomSub.Enabled = ((bool)(resources.GetObject("menuItemZoomSub.Enabled")));
			this.menuItemZoomSub.Index = 1;
			this.menuItemZoomSub.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoomSub.Shortcut")));
			this.menuItemZoomSub.ShowShortcut = ((bool)(resources.GetObject("menuItemZoomSub.ShowShortcut")));
			this.menuItemZoomSub.Text = resources.GetString("menuItemZoomSub.Text");
			this.menuItemZoomSub.Visible = ((bool)(resources.GetObject("menuItemZoomSub.Visible")));
			this.menuItemZoomSub.Click += new System.EventHandler(this.menuItemZoomAddSub_Click);
			// 
			// menuItemZoomAll
			// 
			this.menuItemZoomAll.Enabled = ((bool)(resources.GetObject("menuItemZoomAll.Enabled")));
			this.menuItemZoomAll.Index = 2;
			this.menuItemZoomAll.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoomAll.Shortcut")));
			this.menuItemZoomAll.ShowShortcut = ((bool)(resources.GetObject("menuItemZoomAll.ShowShortcut")));
			this.menuItemZoomAll.Text = resources.GetString("menuItemZoomAll.Text");
			this.menuItemZoomAll.Visible = ((bool)(resources.GetObject("menuItemZoomAll.Visible")));
			this.menuItemZoomAll.Click += new System.EventHandler(this.menuItemZoomAll_Click);
			// 
			// menuItemZoomCenter
			// 
			this.menuItemZoomCenter.Enabled = ((bool)(resources.GetObject("menuItemZoomCenter.Enabled")));
			this.menuItemZoomCenter.Index = 3;
			this.menuItemZoomCenter.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoomCenter.Shortcut")));
			this.menuItemZoomCenter.ShowShortcut = ((bool)(resources.GetObject("menuItemZoomCenter.ShowShortcut")));
			this.menuItemZoomCenter.Text = resources.GetString("menuItemZoomCenter.Text");
			this.menuItemZoomCenter.Visible = ((bool)(resources.GetObject("menuItemZoomCenter.Visible")));
			this.menuItemZoomCenter.Click += new System.EventHandler(this.menuItemZoomCenter_Click);
			// 
			// menuItemZoomUrsprung
			// 
			this.menuItemZoomUrsprung.Enabled = ((bool)(resources.GetObject("menuItemZoomUrsprung.Enabled")));
			this.menuItemZoomUrsprung.Index = 4;
			this.menuItemZoomUrsprung.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoomUrsprung.Shortcut")));
			this.menuItemZoomUrsprung.ShowShortcut = ((bool)(resources.GetObject("menuItemZoomUrsprung.ShowShortcut")));
			this.menuItemZoomUrsprung.Text = resources.GetString("menuItemZoomUrsprung.Text");
			this.menuItemZoomUrsprung.Visible = ((bool)(resources.GetObject("menuItemZoomUrsprung.Visible")));
			this.menuItemZoomUrsprung.Click += new System.EventHandler(this.menuItemZoomUrsprung_Click);
			// 
			// menuItemZoomFenster
			// 
			this.menuItemZoomFenster.Enabled = ((bool)(resources.GetObject("menuItemZoomFenster.Enabled")));
			this.menuItemZoomFenster.Index = 5;
			this.menuItemZoomFenster.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemZoomFenster.Shortcut")));
			this.menuItemZoomFenster.ShowShortcut = ((bool)(resources.GetObject("menuItemZoomFenster.ShowShortcut")));
			this.menuItemZoomFenster.Text = resources.GetString("menuItemZoomFenster.Text");
			this.menuItemZoomFenster.Visible = ((bool)(resources.GetObject("menuItemZoomFenster.Visible")));
			this.menuItemZoomFenster.Click += new System.EventHandler(this.menuItemZoomFenster_Click);
			// 
			// menuItemToolBar
			// 
			this.menuItemToolBar.Enabled = ((bool)(resources.GetObject("menuItemToolBar.Enabled")));
			this.menuItemToolBar.Index = 1;
			this.menuItemToolBar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemToolStandard,
																							 this.menuItemToolAendern,
																							 this.menuItemToolErstellen,
																							 this.menuItemToolAnsicht,
																							 this.menuItemToolSimulation,
																							 this.menuItemToolAnzeige});
			this.menuItemToolBar.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolBar.Shortcut")));
			this.menuItemToolBar.ShowShortcut = ((bool)(resources.GetObject("menuItemToolBar.ShowShortcut")));
			this.menuItemToolBar.Text = resources.GetString("menuItemToolBar.Text");
			this.menuItemToolBar.Visible = ((bool)(resources.GetObject("menuItemToolBar.Visible")));
			// 
			// menuItemToolStandard
			// 
			this.menuItemToolStandard.Checked = true;
			this.menuItemToolStandard.Enabled = ((bool)(resources.GetObject("menuItemToolStandard.Enabled")));
			this.menuItemToolStandard.Index = 0;
			this.menuItemToolStandard.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolStandard.Shortcut")));
			this.menuItemToolStandard.ShowShortcut = ((bool)(resources.GetObject("menuItemToolStandard.ShowShortcut")));
			this.menuItemToolStandard.Text = resources.GetString("menuItemToolStandard.Text");
			this.menuItemToolStandard.Visible = ((bool)(resources.GetObject("menuItemToolStandard.Visible")));
			this.menuItemToolStandard.Click += new System.EventHandler(this.menuItemToolBarItem_Click);
			// 
			// menuItemToolAendern
			// 
			this.menuItemToolAendern.Checked = true;
			this.menuItemToolAendern.Enabled = ((bool)(resources.GetObject("menuItemToolAendern.Enabled")));
			this.menuItemToolAendern.Index = 1;
			this.menuItemToolAendern.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolAendern.Shortcut")));
			this.menuItemToolAendern.ShowShortcut = ((bool)(resources.GetObject("menuItemToolAendern.ShowShortcut")));
			this.menuItemToolAendern.Text = resources.GetString("menuItemToolAendern.Text");
			this.menuItemToolAendern.Visible = ((bool)(resources.GetObject("menuItemToolAendern.Visible")));
			this.menuItemToolAendern.Click += new System.EventHandler(this.menuItemToolBarItem_Click);
			// 
			// menuItemToolErstellen
			// 
			this.menuItemToolErstellen.Checked = true;
			this.menuItemToolErstellen.Enabled = ((bool)(resources.GetObject("menuItemToolErstellen.Enabled")));
			this.menuItemToolErstellen.Index = 2;
			this.menuItemToolErstellen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolErstellen.Shortcut")));
			this.menuItemToolErstellen.ShowShortcut = ((bool)(resources.GetObject("menuItemToolErstellen.ShowShortcut")));
			this.menuItemToolErstellen.Text = resources.GetString("menuItemToolErstellen.Text");
			this.menuItemToolErstellen.Visible = ((bool)(resources.GetObject("menuItemToolErstellen.Visible")));
			this.menuItemToolErstellen.Click += new System.EventHandler(this.menuItemToolBarItem_Click);
			// 
			// menuItemToolAnsicht
			// 
			this.menuItemToolAnsicht.Checked = true;
			this.menuItemToolAnsicht.Enabled = ((bool)(resources.GetObject("menuItemToolAnsicht.Enabled")));
			this.menuItemToolAnsicht.Index = 3;
			this.menuItemToolAnsicht.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolAnsicht.Shortcut")));
			this.menuItemToolAnsicht.ShowShortcut = ((bool)(resources.GetObject("menuItemToolAnsicht.ShowShortcut")));
			this.menuItemToolAnsicht.Text = resources.GetString("menuItemToolAnsicht.Text");
			this.menuItemToolAnsicht.Visible = ((bool)(resources.GetObject("menuItemToolAnsicht.Visible")));
			this.menuItemToolAnsicht.Click += new System.EventHandler(this.menuItemToolBarItem_Click);
			// 
			// menuItemToolSimulation
			// 
			this.menuItemToolSimulation.Checked = true;
			this.menuItemToolSimulation.Enabled = ((bool)(resources.GetObject("menuItemToolSimulation.Enabled")));
			this.menuItemToolSimulation.Index = 4;
			this.menuItemToolSimulation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolSimulation.Shortcut")));
			this.menuItemToolSimulation.ShowShortcut = ((bool)(resources.GetObject("menuItemToolSimulation.ShowShortcut")));
			this.menuItemToolSimulation.Text = resources.GetString("menuItemToolSimulation.Text");
			this.menuItemToolSimulation.Visible = ((bool)(resources.GetObject("menuItemToolSimulation.Visible")));
			this.menuItemToolSimulation.Click += new System.EventHandler(this.menuItemToolBarItem_Click);
			// 
			// menuItemToolAnzeige
			// 
			this.menuItemToolAnzeige.Checked = true;
			this.menuItemToolAnzeige.Enabled = ((bool)(resources.GetObject("menuItemToolAnzeige.Enabled")));
			this.menuItemToolAnzeige.Index = 5;
			this.menuItemToolAnzeige.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolAnzeige.Shortcut")));
			this.menuItemToolAnzeige.ShowShortcut = ((bool)(resources.GetObject("menuItemToolAnzeige.ShowShortcut")));
			this.menuItemToolAnzeige.Text = resources.GetString("menuItemToolAnzeige.Text");
			this.menuItemToolAnzeige.Visible = ((bool)(resources.GetObject("menuItemToolAnzeige.Visible")));
			this.menuItemToolAnzeige.Click += new System.EventHandler(this.menuItemToolBarItem_Click);
			// 
			// menuItemAnzeige
			// 
			this.menuItemAnzeige.Enabled = ((bool)(resources.GetObject("menuItemAnzeige.Enabled")));
			this.menuItemAnzeige.Index = 2;
			this.menuItemAnzeige.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemAnzObjekte,
																							 this.menuItemAnzGrid,
																							 this.menuItemAnzMatrix});
			this.menuItemAnzeige.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnzeige.Shortcut")));
			this.menuItemAnzeige.ShowShortcut = ((bool)(resources.GetObject("menuItemAnzeige.ShowShortcut")));
			this.menuItemAnzeige.Text = resources.GetString("menuItemAnzeige.Text");
			this.menuItemAnzeige.Visible = ((bool)(resources.GetObject("menuItemAnzeige.Visible")));
			// 
			// menuItemAnzObjekte
			// 
			this.menuItemAnzObjekte.Checked = true;
			this.menuItemAnzObjekte.Enabled = ((bool)(resources.GetObject("menuItemAnzObjekte.Enabled")));
			this.menuItemAnzObjekte.Index = 0;
			this.menuItemAnzObjekte.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnzObjekte.Shortcut")));
			this.menuItemAnzObjekte.ShowShortcut = ((bool)(resources.GetObject("menuItemAnzObjekte.ShowShortcut")));
			this.menuItemAnzObjekte.Text = resources.GetString("menuItemAnzObjekte.Text");
			this.menuItemAnzObjekte.Visible = ((bool)(resources.GetObject("menuItemAnzObjekte.Visible")));
			this.menuItemAnzObjekte.Click += new System.EventHandler(this.menuItemAnzItem_Click);
			// 
			// menuItemAnzGrid
			// 
			this.menuItemAnzGrid.Enabled = ((bool)(resources.GetObject("menuItemAnzGrid.Enabled")));
			this.menuItemAnzGrid.Index = 1;
			this.menuItemAnzGrid.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnzGrid.Shortcut")));
			this.menuItemAnzGrid.ShowShortcut = ((bool)(resources.GetObject("menuItemAnzGrid.ShowShortcut")));
			this.menuItemAnzGrid.Text = resources.GetString("menuItemAnzGrid.Text");
			this.menuItemAnzGrid.Visible = ((bool)(resources.GetObject("menuItemAnzGrid.Visible")));
			this.menuItemAnzGrid.Click += new System.EventHandler(this.menuItemAnzItem_Click);
			// 
			// menuItemAnzMatrix
			// 
			this.menuItemAnzMatrix.Enabled = ((bool)(resources.GetObject("menuItemAnzMatrix.Enabled")));
			this.menuItemAnzMatrix.Index = 2;
			this.menuItemAnzMatrix.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnzMatrix.Shortcut")));
			this.menuItemAnzMatrix.ShowShortcut = ((bool)(resources.GetObject("menuItemAnzMatrix.ShowShortcut")));
			this.menuItemAnzMatrix.Text = resources.GetString("menuItemAnzMatrix.Text");
			this.menuItemAnzMatrix.Visible = ((bool)(resources.GetObject("menuItemAnzMatrix.Visible")));
			this.menuItemAnzMatrix.Click += new System.EventHandler(this.menuItemAnzItem_Click);
			// 
			// menuItemAnsSimulation
			// 
			this.menuItemAnsSimulation.Enabled = ((bool)(resources.GetObject("menuItemAnsSimulation.Enabled")));
			this.menuItemAnsSimulation.Index = 3;
			this.menuItemAnsSimulation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemAnsSimVektoren,
																								   this.menuItemAnsSimIsolinien,
																								   this.menuItemAnsSimFeld,
																								   this.menuItemAnsSimKeine});
			this.menuItemAnsSimulation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnsSimulation.Shortcut")));
			this.menuItemAnsSimulation.ShowShortcut = ((bool)(resources.GetObject("menuItemAnsSimulation.ShowShortcut")));
			this.menuItemAnsSimulation.Text = resources.GetString("menuItemAnsSimulation.Text");
			this.menuItemAnsSimulation.Visible = ((bool)(resources.GetObject("menuItemAnsSimulation.Visible")));
			// 
			// menuItemAnsSimVektoren
			// 
			this.menuItemAnsSimVektoren.Checked = true;
			this.menuItemAnsSimVektoren.Enabled = ((bool)(resources.GetObject("menuItemAnsSimVektoren.Enabled")));
			this.menuItemAnsSimVektoren.Index = 0;
			this.menuItemAnsSimVektoren.RadioCheck = true;
			this.menuItemAnsSimVektoren.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnsSimVektoren.Shortcut")));
			this.menuItemAnsSimVektoren.ShowShortcut = ((bool)(resources.GetObject("menuItemAnsSimVektoren.ShowShortcut")));
			this.menuItemAnsSimVektoren.Text = resources.GetString("menuItemAnsSimVektoren.Text");
			this.menuItemAnsSimVektoren.Visible = ((bool)(resources.GetObject("menuItemAnsSimVektoren.Visible")));
			this.menuItemAnsSimVektoren.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemAnsSimIsolinien
			// 
			this.menuItemAnsSimIsolinien.Enabled = ((bool)(resources.GetObject("menuItemAnsSimIsolinien.Enabled")));
			this.menuItemAnsSimIsolinien.Index = 1;
			this.menuItemAnsSimIsolinien.RadioCheck = true;
			this.menuItemAnsSimIsolinien.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnsSimIsolinien.Shortcut")));
			this.menuItemAnsSimIsolinien.ShowShortcut = ((bool)(resources.GetObject("menuItemAnsSimIsolinien.ShowShortcut")));
			this.menuItemAnsSimIsolinien.Text = resources.GetString("menuItemAnsSimIsolinien.Text");
			this.menuItemAnsSimIsolinien.Visible = ((bool)(resources.GetObject("menuItemAnsSimIsolinien.Visible")));
			this.menuItemAnsSimIsolinien.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemAnsSimFeld
			// 
			this.menuItemAnsSimFeld.Enabled = ((bool)(resources.GetObject("menuItemAnsSimFeld.Enabled")));
			this.menuItemAnsSimFeld.Index = 2;
			this.menuItemAnsSimFeld.RadioCheck = true;
			this.menuItemAnsSimFeld.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnsSimFeld.Shortcut")));
			this.menuItemAnsSimFeld.ShowShortcut = ((bool)(resources.GetObject("menuItemAnsSimFeld.ShowShortcut")));
			this.menuItemAnsSimFeld.Text = resources.GetString("menuItemAnsSimFeld.Text");
			this.menuItemAnsSimFeld.Visible = ((bool)(resources.GetObject("menuItemAnsSimFeld.Visible")));
			this.menuItemAnsSimFeld.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemAnsSimKeine
			// 
			this.menuItemAnsSimKeine.Enabled = ((bool)(resources.GetObject("menuItemAnsSimKeine.Enabled")));
			this.menuItemAnsSimKeine.Index = 3;
			this.menuItemAnsSimKeine.RadioCheck = true;
			this.menuItemAnsSimKeine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAnsSimKeine.Shortcut")));
			this.menuItemAnsSimKeine.ShowShortcut = ((bool)(resources.GetObject("menuItemAnsSimKeine.ShowShortcut")));
			this.menuItemAnsSimKeine.Text = resources.GetString("menuItemAnsSimKeine.Text");
			this.menuItemAnsSimKeine.Visible = ((bool)(resources.GetObject("menuItemAnsSimKeine.Visible")));
			this.menuItemAnsSimKeine.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemObjekte
			// 
			this.menuItemObjekte.Enabled = ((bool)(resources.GetObject("menuItemObjekte.Enabled")));
			this.menuItemObjekte.Index = 3;
			this.menuItemObjekte.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemObjZeichnen,
																							 this.menuItemObjErstellen,
																							 this.menuItemObjVerschieben,
																							 this.menuItemObjLoeschen,
																							 this.menuItemObjAlleLoeschen});
			this.menuItemObjekte.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjekte.Shortcut")));
			this.menuItemObjekte.ShowShortcut = ((bool)(resources.GetObject("menuItemObjekte.ShowShortcut")));
			this.menuItemObjekte.Text = resources.GetString("menuItemObjekte.Text");
			this.menuItemObjekte.Visible = ((bool)(resources.GetObject("menuItemObjekte.Visible")));
			// 
			// menuItemObjZeichnen
			// 
			this.menuItemObjZeichnen.Enabled = ((bool)(resources.GetObject("menuItemObjZeichnen.Enabled")));
			this.menuItemObjZeichnen.Index = 0;
			this.menuItemObjZeichnen.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemObjZeichKreis,
																								this.menuItemObjZeichRechteck,
																								this.menuItemObjZeichPolygon,
																								this.menuItemObjZeichBoundPoly});
			this.menuItemObjZeichnen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjZeichnen.Shortcut")));
			this.menuItemObjZeichnen.ShowShortcut = ((bool)(resources.GetObject("menuItemObjZeichnen.ShowShortcut")));
			this.menuItemObjZeichnen.Text = resources.GetString("menuItemObjZeichnen.Text");
			this.menuItemObjZeichnen.Visible = ((bool)(resources.GetObject("menuItemObjZeichnen.Visible")));
			// 
			// menuItemObjZeichKreis
			// 
			this.menuItemObjZeichKreis.Enabled = ((bool)(resources.GetObject("menuItemObjZeichKreis.Enabled")));
			this.menuItemObjZeichKreis.Index = 0;
			this.menuItemObjZeichKreis.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjZeichKreis.Shortcut")));
			this.menuItemObjZeichKreis.ShowShortcut = ((bool)(resources.GetObject("menuItemObjZeichKreis.ShowShortcut")));
			this.menuItemObjZeichKreis.Text = resources.GetString("menuItemObjZeichKreis.Text");
			this.menuItemObjZeichKreis.Visible = ((bool)(resources.GetObject("menuItemObjZeichKreis.Visible")));
			this.menuItemObjZeichKreis.Click += new System.EventHandler(this.menuItemObjZeichnen_Click);
			// 
			// menuItemObjZeichRechteck
			// 
			this.menuItemObjZeichRechteck.Enabled = ((bool)(resources.GetObject("menuItemObjZeichRechteck.Enabled")));
			this.menuItemObjZeichRechteck.Index = 1;
			this.menuItemObjZeichRechteck.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjZeichRechteck.Shortcut")));
			this.menuItemObjZeichRechteck.ShowShortcut = ((bool)(resources.GetObject("menuItemObjZeichRechteck.ShowShortcut")));
			this.menuItemObjZeichRechteck.Text = resources.GetString("menuItemObjZeichRechteck.Text");
			this.menuItemObjZeichRechteck.Visible = ((bool)(resources.GetObject("menuItemObjZeichRechteck.Visible")));
			this.menuItemObjZeichRechteck.Click += new System.EventHandler(this.menuItemObjZeichnen_Click);
			// 
			// menuItemObjZeichPolygon
			// 
			this.menuItemObjZeichPolygon.Enabled = ((bool)(resources.GetObject("menuItemObjZeichPolygon.Enabled")));
			this.menuItemObjZeichPolygon.Index = 2;
			this.menuItemObjZeichPolygon.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjZeichPolygon.Shortcut")));
			this.menuItemObjZeichPolygon.ShowShortcut = ((bool)(resources.GetObject("menuItemObjZeichPolygon.ShowShortcut")));
			this.menuItemObjZeichPolygon.Text = resources.GetString("menuItemObjZeichPolygon.Text");
			this.menuItemObjZeichPolygon.Visible = ((bool)(resources.GetObject("menuItemObjZeichPolygon.Visible")));
			this.menuItemObjZeichPolygon.Click += new System.EventHandler(this.menuItemObjZeichnen_Click);
			// 
			// menuItemObjZeichBoundPoly
			// 
			this.menuItemObjZeichBoundPoly.Enabled = ((bool)(resources.GetObject("menuItemObjZeichBoundPoly.Enabled")));
			this.menuItemObjZeichBoundPoly.Index = 3;
			this.menuItemObjZeichBoundPoly.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjZeichBoundPoly.Shortcut")));
			this.menuItemObjZeichBoundPoly.ShowShortcut = ((bool)(resources.GetObject("menuItemObjZeichBoundPoly.ShowShortcut")));
			this.menuItemObjZeichBoundPoly.Text = resources.GetString("menuItemObjZeichBoundPoly.Text");
			this.menuItemObjZeichBoundPoly.Visible = ((bool)(resources.GetObject("menuItemObjZeichBoundPoly.Visible")));
			this.menuItemObjZeichBoundPoly.Click += new System.EventHandler(this.menuItemObjZeichnen_Click);
			// 
			// menuItemObjErstellen
			// 
			this.menuItemObjErstellen.Enabled = ((bool)(resources.GetObject("menuItemObjErstellen.Enabled")));
			this.menuItemObjErstellen.Index = 1;
			this.menuItemObjErstellen.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemObjErstKrs,
																								 this.menuItemObjErstRect,
																								 this.menuItemObjErstPoly,
																								 this.menuItemObjErstBoundPoly});
			this.menuItemObjErstellen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjErstellen.Shortcut")));
			this.menuItemObjErstellen.ShowShortcut = ((bool)(resources.GetObject("menuItemObjErstellen.ShowShortcut")));
			this.menuItemObjErstellen.Text = resources.GetString("menuItemObjErstellen.Text");
			this.menuItemObjErstellen.Visible = ((bool)(resources.GetObject("menuItemObjErstellen.Visible")));
			// 
			// menuItemObjErstKrs
			// 
			this.menuItemObjErstKrs.Enabled = ((bool)(resources.GetObject("menuItemObjErstKrs.Enabled")));
			this.menuItemObjErstKrs.Index = 0;
			this.menuItemObjErstKrs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjErstKrs.Shortcut")));
			this.menuItemObjErstKrs.ShowShortcut = ((bool)(resources.GetObject("menuItemObjErstKrs.ShowShortcut")));
			this.menuItemObjErstKrs.Text = resources.GetString("menuItemObjErstKrs.Text");
			this.menuItemObjErstKrs.Visible = ((bool)(resources.GetObject("menuItemObjErstKrs.Visible")));
			this.menuItemObjErstKrs.Click += new System.EventHandler(this.menuItemObjektErstellen_Click);
			// 
			// menuItemObjErstRect
			// 
			this.menuItemObjErstRect.Enabled = ((bool)(resources.GetObject("menuItemObjErstRect.Enabled")));
			this.menuItemObjErstRect.Index = 1;
			this.menuItemObjErstRect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjErstRect.Shortcut")));
			this.menuItemObjErstRect.ShowShortcut = ((bool)(resources.GetObject("menuItemObjErstRect.ShowShortcut")));
			this.menuItemObjErstRect.Text = resources.GetString("menuItemObjErstRect.Text");
			this.menuItemObjErstRect.Visible = ((bool)(resources.GetObject("menuItemObjErstRect.Visible")));
			this.menuItemObjErstRect.Click += new System.EventHandler(this.menuItemObjektErstellen_Click);
			// 
			// menuItemObjErstPoly
			// 
			this.menuItemObjErstPoly.Enabled = ((bool)(resources.GetObject("menuItemObjErstPoly.Enabled")));
			this.menuItemObjErstPoly.Index = 2;
			this.menuItemObjErstPoly.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjErstPoly.Shortcut")));
			this.menuItemObjErstPoly.ShowShortcut = ((bool)(resources.GetObject("menuItemObjErstPoly.ShowShortcut")));
			this.menuItemObjErstPoly.Text = resources.GetString("menuItemObjErstPoly.Text");
			this.menuItemObjErstPoly.Visible = ((bool)(resources.GetObject("menuItemObjErstPoly.Visible")));
			this.menuItemObjErstPoly.Click += new System.EventHandler(this.menuItemObjektErstellen_Click);
			// 
			// menuItemObjErstBoundPoly
			// 
			this.menuItemObjErstBoundPoly.Enabled = ((bool)(resources.GetObject("menuItemObjErstBoundPoly.Enabled")));
			this.menuItemObjErstBoundPoly.Index = 3;
			this.menuItemObjErstBoundPoly.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjErstBoundPoly.Shortcut")));
			this.menuItemObjErstBoundPoly.ShowShortcut = ((bool)(resources.GetObject("menuItemObjErstBoundPoly.ShowShortcut")));
			this.menuItemObjErstBoundPoly.Text = resources.GetString("menuItemObjErstBoundPoly.Text");
			this.menuItemObjErstBoundPoly.Visible = ((bool)(resources.GetObject("menuItemObjErstBoundPoly.Visible")));
			this.menuItemObjErstBoundPoly.Click += new System.EventHandler(this.menuItemObjektErstellen_Click);
			// 
			// menuItemObjVerschieben
			// 
			this.menuItemObjVerschieben.Enabled = ((bool)(resources.GetObject("menuItemObjVerschieben.Enabled")));
			this.menuItemObjVerschieben.Index = 2;
			this.menuItemObjVerschieben.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjVerschieben.Shortcut")));
			this.menuItemObjVerschieben.ShowShortcut = ((bool)(resources.GetObject("menuItemObjVerschieben.ShowShortcut")));
			this.menuItemObjVerschieben.Text = resources.GetString("menuItemObjVerschieben.Text");
			this.menuItemObjVerschieben.Visible = ((bool)(resources.GetObject("menuItemObjVerschieben.Visible")));
			this.menuItemObjVerschieben.Click += new System.EventHandler(this.menuItemObjekte_Click);
			// 
			// menuItemObjLoeschen
			// 
			this.menuItemObjLoeschen.Enabled = ((bool)(resources.GetObject("menuItemObjLoeschen.Enabled")));
			this.menuItemObjLoeschen.Index = 3;
			this.menuItemObjLoeschen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjLoeschen.Shortcut")));
			this.menuItemObjLoeschen.ShowShortcut = ((bool)(resources.GetObject("menuItemObjLoeschen.ShowShortcut")));
			this.menuItemObjLoeschen.Text = resources.GetString("menuItemObjLoeschen.Text");
			this.menuItemObjLoeschen.Visible = ((bool)(resources.GetObject("menuItemObjLoeschen.Visible")));
			this.menuItemObjLoeschen.Click += new System.EventHandler(this.menuItemObjekte_Click);
			// 
			// menuItemObjAlleLoeschen
			// 
			this.menuItemObjAlleLoeschen.Enabled = ((bool)(resources.GetObject("menuItemObjAlleLoeschen.Enabled")));
			this.menuItemObjAlleLoeschen.Index = 4;
			this.menuItemObjAlleLoeschen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemObjAlleLoeschen.Shortcut")));
			this.menuItemObjAlleLoeschen.ShowShortcut = ((bool)(resources.GetObject("menuItemObjAlleLoeschen.ShowShortcut")));
			this.menuItemObjAlleLoeschen.Text = resources.GetString("menuItemObjAlleLoeschen.Text");
			this.menuItemObjAlleLoeschen.Visible = ((bool)(resources.GetObject("menuItemObjAlleLoeschen.Visible")));
			this.menuItemObjAlleLoeschen.Click += new System.EventHandler(this.menuItemObjekte_Click);
			// 
			// menuItemExtras
			// 
			this.menuItemExtras.Enabled = ((bool)(resources.GetObject("menuItemExtras.Enabled")));
			this.menuItemExtras.Index = 4;
			this.menuItemExtras.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemExtSprache,
																						   this.menuItemExtRemoting});
			this.menuItemExtras.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtras.Shortcut")));
			this.menuItemExtras.ShowShortcut = ((bool)(resources.GetObject("menuItemExtras.ShowShortcut")));
			this.menuItemExtras.Text = resources.GetString("menuItemExtras.Text");
			this.menuItemExtras.Visible = ((bool)(resources.GetObject("menuItemExtras.Visible")));
			// 
			// menuItemExtSprache
			// 
			this.menuItemExtSprache.Enabled = ((bool)(resources.GetObject("menuItemExtSprache.Enabled")));
			this.menuItemExtSprache.Index = 0;
			this.menuItemExtSprache.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemExtSprEnglisch,
																							   this.menuItemExtSprDeutsch,
																							   this.menuItemExtSprSpanisch,
																							   this.menuItemExtSprFranzoesisch});
			this.menuItemExtSprache.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtSprache.Shortcut")));
			this.menuItemExtSprache.ShowShortcut = ((bool)(resources.GetObject("menuItemExtSprache.ShowShortcut")));
			this.menuItemExtSprache.Text = resources.GetString("menuItemExtSprache.Text");
			this.menuItemExtSprache.Visible = ((bool)(resources.GetObject("menuItemExtSprache.Visible")));
			// 
			// menuItemExtSprEnglisch
			// 
			this.menuItemExtSprEnglisch.Enabled = ((bool)(resources.GetObject("menuItemExtSprEnglisch.Enabled")));
			this.menuItemExtSprEnglisch.Index = 0;
			this.menuItemExtSprEnglisch.RadioCheck = true;
			this.menuItemExtSprEnglisch.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtSprEnglisch.Shortcut")));
			this.menuItemExtSprEnglisch.ShowShortcut = ((bool)(resources.GetObject("menuItemExtSprEnglisch.ShowShortcut")));
			this.menuItemExtSprEnglisch.Text = resources.GetString("menuItemExtSprEnglisch.Text");
			this.menuItemExtSprEnglisch.Visible = ((bool)(resources.GetObject("menuItemExtSprEnglisch.Visible")));
			this.menuItemExtSprEnglisch.Click += new System.EventHandler(this.menuItemExtLanguage_Click);
			// 
			// menuItemExtSprDeutsch
			// 
			this.menuItemExtSprDeutsch.Enabled = ((bool)(resources.GetObject("menuItemExtSprDeutsch.Enabled")));
			this.menuItemExtSprDeutsch.Index = 1;
			this.menuItemExtSprDeutsch.RadioCheck = true;
			this.menuItemExtSprDeutsch.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtSprDeutsch.Shortcut")));
			this.menuItemExtSprDeutsch.ShowShortcut = ((bool)(resources.GetObject("menuItemExtSprDeutsch.ShowShortcut")));
			this.menuItemExtSprDeutsch.Text = resources.GetString("menuItemExtSprDeutsch.Text");
			this.menuItemExtSprDeutsch.Visible = ((bool)(resources.GetObject("menuItemExtSprDeutsch.Visible")));
			this.menuItemExtSprDeutsch.Click += new System.EventHandler(this.menuItemExtLanguage_Click);
			// 
			// menuItemExtSprSpanisch
			// 
			this.menuItemExtSprSpanisch.Enabled = ((bool)(resources.GetObject("menuItemExtSprSpanisch.Enabled")));
			this.menuItemExtSprSpanisch.Index = 2;
			this.menuItemExtSprSpanisch.RadioCheck = true;
			this.menuItemExtSprSpanisch.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtSprSpanisch.Shortcut")));
			this.menuItemExtSprSpanisch.ShowShortcut = ((bool)(resources.GetObject("menuItemExtSprSpanisch.ShowShortcut")));
			this.menuItemExtSprSpanisch.Text = resources.GetString("menuItemExtSprSpanisch.Text");
			this.menuItemExtSprSpanisch.Visible = ((bool)(resources.GetObject("menuItemExtSprSpanisch.Visible")));
			this.menuItemExtSprSpanisch.Click += new System.EventHandler(this.menuItemExtLanguage_Click);
			// 
			// menuItemExtSprFranzoesisch
			// 
			this.menuItemExtSprFranzoesisch.Enabled = ((bool)(resources.GetObject("menuItemExtSprFranzoesisch.Enabled")));
			this.menuItemExtSprFranzoesisch.Index = 3;
			this.menuItemExtSprFranzoesisch.RadioCheck = true;
			this.menuItemExtSprFranzoesisch.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtSprFranzoesisch.Shortcut")));
			this.menuItemExtSprFranzoesisch.ShowShortcut = ((bool)(resources.GetObject("menuItemExtSprFranzoesisch.ShowShortcut")));
			this.menuItemExtSprFranzoesisch.Text = resources.GetString("menuItemExtSprFranzoesisch.Text");
			this.menuItemExtSprFranzoesisch.Visible = ((bool)(resources.GetObject("menuItemExtSprFranzoesisch.Visible")));
			this.menuItemExtSprFranzoesisch.Click += new System.EventHandler(this.menuItemExtLanguage_Click);
			// 
			// menuItemExtRemoting
			// 
			this.menuItemExtRemoting.Enabled = ((bool)(resources.GetObject("menuItemExtRemoting.Enabled")));
			this.menuItemExtRemoting.Index = 1;
			this.menuItemExtRemoting.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExtRemoting.Shortcut")));
			this.menuItemExtRemoting.ShowShortcut = ((bool)(resources.GetObject("menuItemExtRemoting.ShowShortcut")));
			this.menuItemExtRemoting.Text = resources.GetString("menuItemExtRemoting.Text");
			this.menuItemExtRemoting.Visible = ((bool)(resources.GetObject("menuItemExtRemoting.Visible")));
			this.menuItemExtRemoting.Click += new System.EventHandler(this.menuItemExtRemoting_Click);
			// 
			// menuItemHilfe
			// 
			this.menuItemHilfe.Enabled = ((bool)(resources.GetObject("menuItemHilfe.Enabled")));
			this.menuItemHilfe.Index = 5;
			this.menuItemHilfe.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemHilfeInfo});
			this.menuItemHilfe.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHilfe.Shortcut")));
			this.menuItemHilfe.ShowShortcut = ((bool)(resources.GetObject("menuItemHilfe.ShowShortcut")));
			this.menuItemHilfe.Text = resources.GetString("menuItemHilfe.Text");
			this.menuItemHilfe.Visible = ((bool)(resources.GetObject("menuItemHilfe.Visible")));
			// 
			// menuItemHilfeInfo
			// 
			this.menuItemHilfeInfo.Enabled = ((bool)(resources.GetObject("menuItemHilfeInfo.Enabled")));
			this.menuItemHilfeInfo.Index = 0;
			this.menuItemHilfeInfo.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHilfeInfo.Shortcut")));
			this.menuItemHilfeInfo.ShowShortcut = ((bool)(resources.GetObject("menuItemHilfeInfo.ShowShortcut")));
			this.menuItemHilfeInfo.Text = resources.GetString("menuItemHilfeInfo.Text");
			this.menuItemHilfeInfo.Visible = ((bool)(resources.GetObject("menuItemHilfeInfo.Visible")));
			this.menuItemHilfeInfo.Click += new System.EventHandler(this.menuItemHilfeInfo_Click);
			// 
			// toolBar
			// 
			this.toolBar.AccessibleDescription = resources.GetString("toolBar.AccessibleDescription");
			this.toolBar.AccessibleName = resources.GetString("toolBar.AccessibleName");
			this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar.Anchor")));
			this.toolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar.Appearance")));
			this.toolBar.AutoSize = ((bool)(resources.GetObject("toolBar.AutoSize")));
			this.toolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar.BackgroundImage")));
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonSpace1,
																					   this.toolBarButtonNew,
																					   this.toolBarButtonOpen,
																					   this.toolBarButtonSave,
																					   this.toolBarButtonSpace2,
																					   this.toolBarButtonArrow,
																					   this.toolBarButtonMove,
																					   this.toolBarButtonDelete,
																					   this.toolBarButtonSpace3,
																					   this.toolBarButtonCircle,
																					   this.toolBarButtonRect,
																					   this.toolBarButtonPoly,
																					   this.toolBarButtonSpace4,
																					   this.toolBarButtonBoundPoly,
																					   this.toolBarButtonBoundPolyRect,
																					   this.toolBarButtonSpace5,
																					   this.toolBarButtonZoomWindow,
																					   this.toolBarButtonZoomAll,
																					   this.toolBarButtonZoomIn,
																					   this.toolBarButtonZoomOut,
																					   this.toolBarButtonPan,
																					   this.toolBarButtonSpace6,
																					   this.toolBarButtonRun,
																					   this.toolBarButtonPause,
																					   this.toolBarButtonStop,
																					   this.toolBarButtonSpace7,
																					   this.toolBarButtonGrid,
																					   this.toolBarButtonMatrix});
			this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
			this.toolBar.ContextMenu = this.contextMenuToolBarSim;
			this.toolBar.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar.Dock")));
			this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
			this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
			this.toolBar.Font = ((System.Drawing.Font)(resources.GetObject("toolBar.Font")));
			this.toolBar.ImageList = this.imageListToolBar;
			this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar.ImeMode")));
			this.toolBar.Location = ((System.Drawing.Point)(resources.GetObject("toolBar.Location")));
			this.toolBar.Name = "toolBar";
			this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar.RightToLeft")));
			this.toolBar.ShowToolTips = ((bool)(resources.GetObject("toolBar.ShowToolTips")));
			this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
			this.toolBar.TabIndex = ((int)(resources.GetObject("toolBar.TabIndex")));
			this.toolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar.TextAlign")));
			this.toolBar.Visible = ((bool)(resources.GetObject("toolBar.Visible")));
			this.toolBar.Wrappable = ((bool)(resources.GetObject("toolBar.Wrappable")));
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonSpace1
			// 
			this.toolBarButtonSpace1.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace1.Enabled")));
			this.toolBarButtonSpace1.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace1.ImageIndex")));
			this.toolBarButtonSpace1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace1.Text = resources.GetString("toolBarButtonSpace1.Text");
			this.toolBarButtonSpace1.ToolTipText = resources.GetString("toolBarButtonSpace1.ToolTipText");
			this.toolBarButtonSpace1.Visible = ((bool)(resources.GetObject("toolBarButtonSpace1.Visible")));
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.Enabled = ((bool)(resources.GetObject("toolBarButtonNew.Enabled")));
			this.toolBarButtonNew.ImageIndex = ((int)(resources.GetObject("toolBarButtonNew.ImageIndex")));
			this.toolBarButtonNew.Tag = "new";
			this.toolBarButtonNew.Text = resources.GetString("toolBarButtonNew.Text");
			this.toolBarButtonNew.ToolTipText = resources.GetString("toolBarButtonNew.ToolTipText");
			this.toolBarButtonNew.Visible = ((bool)(resources.GetObject("toolBarButtonNew.Visible")));
			// 
			// toolBarButtonOpen
			// 
			this.toolBarButtonOpen.Enabled = ((bool)(resources.GetObject("toolBarButtonOpen.Enabled")));
			this.toolBarButtonOpen.ImageIndex = ((int)(resources.GetObject("toolBarButtonOpen.ImageIndex")));
			this.toolBarButtonOpen.Tag = "open";
			this.toolBarButtonOpen.Text = resources.GetString("toolBarButtonOpen.Text");
			this.toolBarButtonOpen.ToolTipText = resources.GetString("toolBarButtonOpen.ToolTipText");
			this.toolBarButtonOpen.Visible = ((bool)(resources.GetObject("toolBarButtonOpen.Visible")));
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.Enabled = ((bool)(resources.GetObject("toolBarButtonSave.Enabled")));
			this.toolBarButtonSave.ImageIndex = ((int)(resources.GetObject("toolBarButtonSave.ImageIndex")));
			this.toolBarButtonSave.Tag = "save";
			this.toolBarButtonSave.Text = resources.GetString("toolBarButtonSave.Text");
			this.toolBarButtonSave.ToolTipText = resources.GetString("toolBarButtonSave.ToolTipText");
			this.toolBarButtonSave.Visible = ((bool)(resources.GetObject("toolBarButtonSave.Visible")));
			// 
			// toolBarButtonSpace2
			// 
			this.toolBarButtonSpace2.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace2.Enabled")));
			this.toolBarButtonSpace2.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace2.ImageIndex")));
			this.toolBarButtonSpace2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace2.Text = resources.GetString("toolBarButtonSpace2.Text");
			this.toolBarButtonSpace2.ToolTipText = resources.GetString("toolBarButtonSpace2.ToolTipText");
			this.toolBarButtonSpace2.Visible = ((bool)(resources.GetObject("toolBarButtonSpace2.Visible")));
			// 
			// toolBarButtonArrow
			// 
			this.toolBarButtonArrow.Enabled = ((bool)(resources.GetObject("toolBarButtonArrow.Enabled")));
			this.toolBarButtonArrow.ImageIndex = ((int)(resources.GetObject("toolBarButtonArrow.ImageIndex")));
			this.toolBarButtonArrow.Tag = "arrow";
			this.toolBarButtonArrow.Text = resources.GetString("toolBarButtonArrow.Text");
			this.toolBarButtonArrow.ToolTipText = resources.GetString("toolBarButtonArrow.ToolTipText");
			this.toolBarButtonArrow.Visible = ((bool)(resources.GetObject("toolBarButtonArrow.Visible")));
			// 
			// toolBarButtonMove
			// 
			this.toolBarButtonMove.Enabled = ((bool)(resources.GetObject("toolBarButtonMove.Enabled")));
			this.toolBarButtonMove.ImageIndex = ((int)(resources.GetObject("toolBarButtonMove.ImageIndex")));
			this.toolBarButtonMove.Tag = "move";
			this.toolBarButtonMove.Text = resources.GetString("toolBarButtonMove.Text");
			this.toolBarButtonMove.ToolTipText = resources.GetString("toolBarButtonMove.ToolTipText");
			this.toolBarButtonMove.Visible = ((bool)(resources.GetObject("toolBarButtonMove.Visible")));
			// 
			// toolBarButtonDelete
			// 
			this.toolBarButtonDelete.Enabled = ((bool)(resources.GetObject("toolBarButtonDelete.Enabled")));
			this.toolBarButtonDelete.ImageIndex = ((int)(resources.GetObject("toolBarButtonDelete.ImageIndex")));
			this.toolBarButtonDelete.Tag = "delete";
			this.toolBarButtonDelete.Text = resources.GetString("toolBarButtonDelete.Text");
			this.toolBarButtonDelete.ToolTipText = resources.GetString("toolBarButtonDelete.ToolTipText");
			this.toolBarButtonDelete.Visible = ((bool)(resources.GetObject("toolBarButtonDelete.Visible")));
			// 
			// toolBarButtonSpace3
			// 
			this.toolBarButtonSpace3.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace3.Enabled")));
			this.toolBarButtonSpace3.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace3.ImageIndex")));
			this.toolBarButtonSpace3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace3.Text = resources.GetString("toolBarButtonSpace3.Text");
			this.toolBarButtonSpace3.ToolTipText = resources.GetString("toolBarButtonSpace3.ToolTipText");
			this.toolBarButtonSpace3.Visible = ((bool)(resources.GetObject("toolBarButtonSpace3.Visible")));
			// 
			// toolBarButtonCircle
			// 
			this.toolBarButtonCircle.Enabled = ((bool)(resources.GetObject("toolBarButtonCircle.Enabled")));
			this.toolBarButtonCircle.ImageIndex = ((int)(resources.GetObject("toolBarButtonCircle.ImageIndex")));
			this.toolBarButtonCircle.Tag = "circle";
			this.toolBarButtonCircle.Text = resources.GetString("toolBarButtonCircle.Text");
			this.toolBarButtonCircle.ToolTipText = resources.GetString("toolBarButtonCircle.ToolTipText");
			this.toolBarButtonCircle.Visible = ((bool)(resources.GetObject("toolBarButtonCircle.Visible")));
			// 
			// toolBarButtonRect
			// 
			this.toolBarButtonRect.Enabled = ((bool)(resources.GetObject("toolBarButtonRect.Enabled")));
			this.toolBarButtonRect.ImageIndex = ((int)(resources.GetObject("toolBarButtonRect.ImageIndex")));
			this.toolBarButtonRect.Tag = "rectangle";
			this.toolBarButtonRect.Text = resources.GetString("toolBarButtonRect.Text");
			this.toolBarButtonRect.ToolTipText = resources.GetString("toolBarButtonRect.ToolTipText");
			this.toolBarButtonRect.Visible = ((bool)(resources.GetObject("toolBarButtonRect.Visible")));
			// 
			// toolBarButtonPoly
			// 
			this.toolBarButtonPoly.Enabled = ((bool)(resources.GetObject("toolBarButtonPoly.Enabled")));
			this.toolBarButtonPoly.ImageIndex = ((int)(resources.GetObject("toolBarButtonPoly.ImageIndex")));
			this.toolBarButtonPoly.Tag = "polygon";
			this.toolBarButtonPoly.Text = resources.GetString("toolBarButtonPoly.Text");
			this.toolBarButtonPoly.ToolTipText = resources.GetString("toolBarButtonPoly.ToolTipText");
			this.toolBarButtonPoly.Visible = ((bool)(resources.GetObject("toolBarButtonPoly.Visible")));
			// 
			// toolBarButtonSpace4
			// 
			this.toolBarButtonSpace4.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace4.Enabled")));
			this.toolBarButtonSpace4.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace4.ImageIndex")));
			this.toolBarButtonSpace4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace4.Text = resources.GetString("toolBarButtonSpace4.Text");
			this.toolBarButtonSpace4.ToolTipText = resources.GetString("toolBarButtonSpace4.ToolTipText");
			this.toolBarButtonSpace4.Visible = ((bool)(resources.GetObject("toolBarButtonSpace4.Visible")));
			// 
			// toolBarButtonBoundPoly
			// 
			this.toolBarButtonBoundPoly.Enabled = ((bool)(resources.GetObject("toolBarButtonBoundPoly.Enabled")));
			this.toolBarButtonBoundPoly.ImageIndex = ((int)(resources.GetObject("toolBarButtonBoundPoly.ImageIndex")));
			this.toolBarButtonBoundPoly.Tag = "boundpoly";
			this.toolBarButtonBoundPoly.Text = resources.GetString("toolBarButtonBoundPoly.Text");
			this.toolBarButtonBoundPoly.ToolTipText = resources.GetString("toolBarButtonBoundPoly.ToolTipText");
			this.toolBarButtonBoundPoly.Visible = ((bool)(resources.GetObject("toolBarButtonBoundPoly.Visible")));
			// 
			// toolBarButtonBoundPolyRect
			// 
			this.toolBarButtonBoundPolyRect.Enabled = ((bool)(resources.GetObject("toolBarButtonBoundPolyRect.Enabled")));
			this.toolBarButtonBoundPolyRect.ImageIndex = ((int)(resources.GetObject("toolBarButtonBoundPolyRect.ImageIndex")));
			this.toolBarButtonBoundPolyRect.Tag = "boundrect";
			this.toolBarButtonBoundPolyRect.Text = resources.GetString("toolBarButtonBoundPolyRect.Text");
			this.toolBarButtonBoundPolyRect.ToolTipText = resources.GetString("toolBarButtonBoundPolyRect.ToolTipText");
			this.toolBarButtonBoundPolyRect.Visible = ((bool)(resources.GetObject("toolBarButtonBoundPolyRect.Visible")));
			// 
			// toolBarButtonSpace5
			// 
			this.toolBarButtonSpace5.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace5.Enabled")));
			this.toolBarButtonSpace5.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace5.ImageIndex")));
			this.toolBarButtonSpace5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace5.Text = resources.GetString("toolBarButtonSpace5.Text");
			this.toolBarButtonSpace5.ToolTipText = resources.GetString("toolBarButtonSpace5.ToolTipText");
			this.toolBarButtonSpace5.Visible = ((bool)(resources.GetObject("toolBarButtonSpace5.Visible")));
			// 
			// toolBarButtonZoomWindow
			// 
			this.toolBarButtonZoomWindow.Enabled = ((bool)(resources.GetObject("toolBarButtonZoomWindow.Enabled")));
			this.toolBarButtonZoomWindow.ImageIndex = ((int)(resources.GetObject("toolBarButtonZoomWindow.ImageIndex")));
			this.toolBarButtonZoomWindow.Tag = "zoomWindow";
			this.toolBarButtonZoomWindow.Text = resources.GetString("toolBarButtonZoomWindow.Text");
			this.toolBarButtonZoomWindow.ToolTipText = resources.GetString("toolBarButtonZoomWindow.ToolTipText");
			this.toolBarButtonZoomWindow.Visible = ((bool)(resources.GetObject("toolBarButtonZoomWindow.Visible")));
			// 
			// toolBarButtonZoomAll
			// 
			this.toolBarButtonZoomAll.Enabled = ((bool)(resources.GetObject("toolBarButtonZoomAll.Enabled")));
			this.toolBarButtonZoomAll.ImageIndex = ((int)(resources.GetObject("toolBarButtonZoomAll.ImageIndex")));
			this.toolBarButtonZoomAll.Tag = "zoomAll";
			this.toolBarButtonZoomAll.Text = resources.GetString("toolBarButtonZoomAll.Text");
			this.toolBarButtonZoomAll.ToolTipText = resources.GetString("toolBarButtonZoomAll.ToolTipText");
			this.toolBarButtonZoomAll.Visible = ((bool)(resources.GetObject("toolBarButtonZoomAll.Visible")));
			// 
			// toolBarButtonZoomIn
			// 
			this.toolBarButtonZoomIn.Enabled = ((bool)(resources.GetObject("toolBarButtonZoomIn.Enabled")));
			this.toolBarButtonZoomIn.ImageIndex = ((int)(resources.GetObject("toolBarButtonZoomIn.ImageIndex")));
			this.toolBarButtonZoomIn.Tag = "zoomIn";
			this.toolBarButtonZoomIn.Text = resources.GetString("toolBarButtonZoomIn.Text");
			this.toolBarButtonZoomIn.ToolTipText = resources.GetString("toolBarButtonZoomIn.ToolTipText");
			this.toolBarButtonZoomIn.Visible = ((bool)(resources.GetObject("toolBarButtonZoomIn.Visible")));
			// 
			// toolBarButtonZoomOut
			// 
			this.toolBarButtonZoomOut.Enabled = ((bool)(resources.GetObject("toolBarButtonZoomOut.Enabled")));
			this.toolBarButtonZoomOut.ImageIndex = ((int)(resources.GetObject("toolBarButtonZoomOut.ImageIndex")));
			this.toolBarButtonZoomOut.Tag = "zoomOut";
			this.toolBarButtonZoomOut.Text = resources.GetString("toolBarButtonZoomOut.Text");
			this.toolBarButtonZoomOut.ToolTipText = resources.GetString("toolBarButtonZoomOut.ToolTipText");
			this.toolBarButtonZoomOut.Visible = ((bool)(resources.GetObject("toolBarButtonZoomOut.Visible")));
			// 
			// toolBarButtonPan
			// 
			this.toolBarButtonPan.Enabled = ((bool)(resources.GetObject("toolBarButtonPan.Enabled")));
			this.toolBarButtonPan.ImageIndex = ((int)(resources.GetObject("toolBarButtonPan.ImageIndex")));
			this.toolBarButtonPan.Tag = "pan";
			this.toolBarButtonPan.Text = resources.GetString("toolBarButtonPan.Text");
			this.toolBarButtonPan.ToolTipText = resources.GetString("toolBarButtonPan.ToolTipText");
			this.toolBarButtonPan.Visible = ((bool)(resources.GetObject("toolBarButtonPan.Visible")));
			// 
			// toolBarButtonSpace6
			// 
			this.toolBarButtonSpace6.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace6.Enabled")));
			this.toolBarButtonSpace6.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace6.ImageIndex")));
			this.toolBarButtonSpace6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace6.Text = resources.GetString("toolBarButtonSpace6.Text");
			this.toolBarButtonSpace6.ToolTipText = resources.GetString("toolBarButtonSpace6.ToolTipText");
			this.toolBarButtonSpace6.Visible = ((bool)(resources.GetObject("toolBarButtonSpace6.Visible")));
			// 
			// toolBarButtonRun
			// 
			this.toolBarButtonRun.Enabled = ((bool)(resources.GetObject("toolBarButtonRun.Enabled")));
			this.toolBarButtonRun.ImageIndex = ((int)(resources.GetObject("toolBarButtonRun.ImageIndex")));
			this.toolBarButtonRun.Tag = "run";
			this.toolBarButtonRun.Text = resources.GetString("toolBarButtonRun.Text");
			this.toolBarButtonRun.ToolTipText = resources.GetString("toolBarButtonRun.ToolTipText");
			this.toolBarButtonRun.Visible = ((bool)(resources.GetObject("toolBarButtonRun.Visible")));
			// 
			// toolBarButtonPause
			// 
			this.toolBarButtonPause.Enabled = ((bool)(resources.GetObject("toolBarButtonPause.Enabled")));
			this.toolBarButtonPause.ImageIndex = ((int)(resources.GetObject("toolBarButtonPause.ImageIndex")));
			this.toolBarButtonPause.Tag = "pause";
			this.toolBarButtonPause.Text = resources.GetString("toolBarButtonPause.Text");
			this.toolBarButtonPause.ToolTipText = resources.GetString("toolBarButtonPause.ToolTipText");
			this.toolBarButtonPause.Visible = ((bool)(resources.GetObject("toolBarButtonPause.Visible")));
			// 
			// toolBarButtonStop
			// 
			this.toolBarButtonStop.Enabled = ((bool)(resources.GetObject("toolBarButtonStop.Enabled")));
			this.toolBarButtonStop.ImageIndex = ((int)(resources.GetObject("toolBarButtonStop.ImageIndex")));
			this.toolBarButtonStop.Tag = "stop";
			this.toolBarButtonStop.Text = resources.GetString("toolBarButtonStop.Text");
			this.toolBarButtonStop.ToolTipText = resources.GetString("toolBarButtonStop.ToolTipText");
			this.toolBarButtonStop.Visible = ((bool)(resources.GetObject("toolBarButtonStop.Visible")));
			// 
			// toolBarButtonSpace7
			// 
			this.toolBarButtonSpace7.Enabled = ((bool)(resources.GetObject("toolBarButtonSpace7.Enabled")));
			this.toolBarButtonSpace7.ImageIndex = ((int)(resources.GetObject("toolBarButtonSpace7.ImageIndex")));
			this.toolBarButtonSpace7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButtonSpace7.Text = resources.GetString("toolBarButtonSpace7.Text");
			this.toolBarButtonSpace7.ToolTipText = resources.GetString("toolBarButtonSpace7.ToolTipText");
			this.toolBarButtonSpace7.Visible = ((bool)(resources.GetObject("toolBarButtonSpace7.Visible")));
			// 
			// toolBarButtonGrid
			// 
			this.toolBarButtonGrid.Enabled = ((bool)(resources.GetObject("toolBarButtonGrid.Enabled")));
			this.toolBarButtonGrid.ImageIndex = ((int)(resources.GetObject("toolBarButtonGrid.ImageIndex")));
			this.toolBarButtonGrid.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonGrid.Tag = "grid";
			this.toolBarButtonGrid.Text = resources.GetString("toolBarButtonGrid.Text");
			this.toolBarButtonGrid.ToolTipText = resources.GetString("toolBarButtonGrid.ToolTipText");
			this.toolBarButtonGrid.Visible = ((bool)(resources.GetObject("toolBarButtonGrid.Visible")));
			// 
			// toolBarButtonMatrix
			// 
			this.toolBarButtonMatrix.Enabled = ((bool)(resources.GetObject("toolBarButtonMatrix.Enabled")));
			this.toolBarButtonMatrix.ImageIndex = ((int)(resources.GetObject("toolBarButtonMatrix.ImageIndex")));
			this.toolBarButtonMatrix.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonMatrix.Tag = "matrix";
			this.toolBarButtonMatrix.Text = resources.GetString("toolBarButtonMatrix.Text");
			this.toolBarButtonMatrix.ToolTipText = resources.GetString("toolBarButtonMatrix.ToolTipText");
			this.toolBarButtonMatrix.Visible = ((bool)(resources.GetObject("toolBarButtonMatrix.Visible")));
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListToolBar.ImageSize")));
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Empty;
			// 
			// contextMenuToolBarSim
			// 
			this.contextMenuToolBarSim.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemToolBarSimVektoren,
																								  this.menuItemToolBarSimIsolinien,
																								  this.menuItemToolBarSimFeld,
																								  this.menuItemToolBarSimKeine});
			this.contextMenuToolBarSim.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenuToolBarSim.RightToLeft")));
			// 
			// menuItemToolBarSimVektoren
			// 
			this.menuItemToolBarSimVektoren.Checked = true;
			this.menuItemToolBarSimVektoren.Enabled = ((bool)(resources.GetObject("menuItemToolBarSimVektoren.Enabled")));
			this.menuItemToolBarSimVektoren.Index = 0;
			this.menuItemToolBarSimVektoren.RadioCheck = true;
			this.menuItemToolBarSimVektoren.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolBarSimVektoren.Shortcut")));
			this.menuItemToolBarSimVektoren.ShowShortcut = ((bool)(resources.GetObject("menuItemToolBarSimVektoren.ShowShortcut")));
			this.menuItemToolBarSimVektoren.Text = resources.GetString("menuItemToolBarSimVektoren.Text");
			this.menuItemToolBarSimVektoren.Visible = ((bool)(resources.GetObject("menuItemToolBarSimVektoren.Visible")));
			this.menuItemToolBarSimVektoren.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemToolBarSimIsolinien
			// 
			this.menuItemToolBarSimIsolinien.Enabled = ((bool)(resources.GetObject("menuItemToolBarSimIsolinien.Enabled")));
			this.menuItemToolBarSimIsolinien.Index = 1;
			this.menuItemToolBarSimIsolinien.RadioCheck = true;
			this.menuItemToolBarSimIsolinien.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolBarSimIsolinien.Shortcut")));
			this.menuItemToolBarSimIsolinien.ShowShortcut = ((bool)(resources.GetObject("menuItemToolBarSimIsolinien.ShowShortcut")));
			this.menuItemToolBarSimIsolinien.Text = resources.GetString("menuItemToolBarSimIsolinien.Text");
			this.menuItemToolBarSimIsolinien.Visible = ((bool)(resources.GetObject("menuItemToolBarSimIsolinien.Visible")));
			this.menuItemToolBarSimIsolinien.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemToolBarSimFeld
			// 
			this.menuItemToolBarSimFeld.Enabled = ((bool)(resources.GetObject("menuItemToolBarSimFeld.Enabled")));
			this.menuItemToolBarSimFeld.Index = 2;
			this.menuItemToolBarSimFeld.RadioCheck = true;
			this.menuItemToolBarSimFeld.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolBarSimFeld.Shortcut")));
			this.menuItemToolBarSimFeld.ShowShortcut = ((bool)(resources.GetObject("menuItemToolBarSimFeld.ShowShortcut")));
			this.menuItemToolBarSimFeld.Text = resources.GetString("menuItemToolBarSimFeld.Text");
			this.menuItemToolBarSimFeld.Visible = ((bool)(resources.GetObject("menuItemToolBarSimFeld.Visible")));
			this.menuItemToolBarSimFeld.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// menuItemToolBarSimKeine
			// 
			this.menuItemToolBarSimKeine.Enabled = ((bool)(resources.GetObject("menuItemToolBarSimKeine.Enabled")));
			this.menuItemToolBarSimKeine.Index = 3;
			this.menuItemToolBarSimKeine.RadioCheck = true;
			this.menuItemToolBarSimKeine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolBarSimKeine.Shortcut")));
			this.menuItemToolBarSimKeine.ShowShortcut = ((bool)(resources.GetObject("menuItemToolBarSimKeine.ShowShortcut")));
			this.menuItemToolBarSimKeine.Text = resources.GetString("menuItemToolBarSimKeine.Text");
			this.menuItemToolBarSimKeine.Visible = ((bool)(resources.GetObject("menuItemToolBarSimKeine.Visible")));
			this.menuItemToolBarSimKeine.Click += new System.EventHandler(this.menuItemAnsSimulation_Click);
			// 
			// statusBar
			// 
			this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
			this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
			this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
			this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
			this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
			this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
			this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
			this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
			this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelCoords,
																						 this.statusBarPanelInfo});
			this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
			this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
			this.statusBar.Text = resources.GetString("statusBar.Text");
			this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
			// 
			// statusBarPanelCoords
			// 
			this.statusBarPanelCoords.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelCoords.Alignment")));
			this.statusBarPanelCoords.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelCoords.Icon")));
			this.statusBarPanelCoords.MinWidth = ((int)(resources.GetObject("statusBarPanelCoords.MinWidth")));
			this.statusBarPanelCoords.Text = resources.GetString("statusBarPanelCoords.Text");
			this.statusBarPanelCoords.ToolTipText = resources.GetString("statusBarPanelCoords.ToolTipText");
			this.statusBarPanelCoords.Width = ((int)(resources.GetObject("statusBarPanelCoords.Width")));
			// 
			// statusBarPanelInfo
			// 
			this.statusBarPanelInfo.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelInfo.Alignment")));
			this.statusBarPanelInfo.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelInfo.Icon")));
			this.statusBarPanelInfo.MinWidth = ((int)(resources.GetObject("statusBarPanelInfo.MinWidth")));
			this.statusBarPanelInfo.Text = resources.GetString("statusBarPanelInfo.Text");
			this.statusBarPanelInfo.ToolTipText = resources.GetString("statusBarPanelInfo.ToolTipText");
			this.statusBarPanelInfo.Width = ((int)(resources.GetObject("statusBarPanelInfo.Width")));
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "flow";
			this.saveFileDialog.FileName = "Neues Gebiet.flow";
			this.saveFileDialog.Filter = resources.GetString("saveFileDialog.Filter");
			this.saveFileDialog.InitialDirectory = "Application.StartupPath";
			this.saveFileDialog.Title = resources.GetString("saveFileDialog.Title");
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "flow";
			this.openFileDialog.Filter = resources.GetString("openFileDialog.Filter");
			this.openFileDialog.Title = resources.GetString("openFileDialog.Title");
			// 
			// flowController
			// 
			this.flowController.AccessibleDescription = resources.GetString("flowController.AccessibleDescription");
			this.flowController.AccessibleName = resources.GetString("flowController.AccessibleName");
			this.flowController.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("flowController.Anchor")));
			this.flowController.AutoScroll = ((bool)(resources.GetObject("flowController.AutoScroll")));
			this.flowController.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("flowController.AutoScrollMargin")));
			this.flowController.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("flowController.AutoScrollMinSize")));
			this.flowController.BackColor = System.Drawing.SystemColors.Control;
			this.flowController.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flowController.BackgroundImage")));
			this.flowController.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.flowController.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("flowController.Dock")));
			this.flowController.Enabled = ((bool)(resources.GetObject("flowController.Enabled")));
			this.flowController.FlowSimulation = null;
			this.flowController.Font = ((System.Drawing.Font)(resources.GetObject("flowController.Font")));
			this.flowController.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("flowController.ImeMode")));
			this.flowController.Location = ((System.Drawing.Point)(resources.GetObject("flowController.Location")));
			this.flowController.Name = "flowController";
			this.flowController.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("flowController.RightToLeft")));
			this.flowController.Size = ((System.Drawing.Size)(resources.GetObject("flowController.Size")));
			this.flowController.TabIndex = ((int)(resources.GetObject("flowController.TabIndex")));
			this.flowController.Visible = ((bool)(resources.GetObject("flowController.Visible")));
			// 
			// flowPanel
			// 
			this.flowPanel.AccessibleDescription = resources.GetString("flowPanel.AccessibleDescription");
			this.flowPanel.AccessibleName = resources.GetString("flowPanel.AccessibleName");
			this.flowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("flowPanel.Anchor")));
			this.flowPanel.AutoScroll = ((bool)(resources.GetObject("flowPanel.AutoScroll")));
			this.flowPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("flowPanel.AutoScrollMargin")));
			this.flowPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("flowPanel.AutoScrollMinSize")));
			this.flowPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.flowPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flowPanel.BackgroundImage")));
			this.flowPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("flowPanel.Dock")));
			this.flowPanel.Document = null;
			this.flowPanel.Enabled = ((bool)(resources.GetObject("flowPanel.Enabled")));
			this.flowPanel.FlowMessenger = null;
			this.flowPanel.FlowSimulation = null;
			this.flowPanel.Font = ((System.Drawing.Font)(resources.GetObject("flowPanel.Font")));
			this.flowPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("flowPanel.ImeMode")));
			this.flowPanel.Location = ((System.Drawing.Point)(resources.GetObject("flowPanel.Location")));
			this.flowPanel.MouseFlags = FlowSim.GUI.PanelMouseFlags.Select;
			this.flowPanel.Name = "flowPanel";
			this.flowPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("flowPanel.RightToLeft")));
			this.flowPanel.ShowFlags = FlowSim.GUI.PanelShowFlags.Objects;
			this.flowPanel.Size = ((System.Drawing.Size)(resources.GetObject("flowPanel.Size")));
			this.flowPanel.TabIndex = ((int)(resources.GetObject("flowPanel.TabIndex")));
			this.flowPanel.Text = resources.GetString("flowPanel.Text");
			this.flowPanel.Visible = ((bool)(resources.GetObject("flowPanel.Visible")));
			// 
			// FlowForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.flowPanel);
			this.Controls.Add(this.flowController);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.toolBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.mainMenuFlowSim;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FlowForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FlowForm_Closing);
			this.Load += new System.EventHandler(this.FormFlowSim_Load);
			this.Closed += new System.EventHandler(this.FlowForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelCoords)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		// ----------------------------------------------------------------------

		#region Main Funktion

		[STAThread]
		static void Main(string[] args) 
		{
			// Splashscreen anzeigen
			FlowSplashForm sc = new FlowSplashForm();
			// Application.DoEvents lets the splash form paint before the thread sleeps. The splash
			// stays for a fixed 5 seconds.
			sc.Show();
			// Mindestanzeigedauer des Splashscreens.
			Application.DoEvents();
			// TimeSpan(0,0,0,5) is days, hours, minutes, seconds, so this blocks the UI thread for
			// 5 seconds.
			Thread.Sleep(new TimeSpan(0,0,0,5));
			sc.Close();

			// The main form, and with it culture loading and InitializeComponent, is built only
			// after the splash closes. Run returns when the main form closes.
			Application.Run(new FlowForm(args));
		}

		#endregion		

		// ----------------------------------------------------------------------

		private void FormFlowSim_Load(object sender, System.EventArgs e)
		{
			// The designer sets these to null, so the real objects are attached here, once the
			// form exists.
			flowPanel.Document = mDocument;
			flowPanel.FlowSimulation = mFlowSimulation;
			flowPanel.FlowMessenger = mFlowMessenger;
			flowController.FlowSimulation = mFlowSimulation;

			// Only the first command-line argument is used, as a project file to open. With no
			// arguments, nothing is opened.
			IEnumerator myEnumerator = mArgs.GetEnumerator();
			if (myEnumerator.MoveNext()) 
			{
				// Goes straight to openDocument(string). Unlike the menu Open, this asks nothing
				// about unsaved changes and does not zoom to fit.
				openDocument((string) myEnumerator.Current);
			}
		}
		

		/// <summary>
		/// Sends Trace output, such as the Resize and Paint lines below, to standard output.
		/// </summary>
		private void SetupListeners()
		{
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(System.Console.Out));
		}
		

		// ----------------------------------------------------------------------

		#region Properties

		/// <summary>
		/// Gets the <see cref="FlowMessenger"/> that is internaly used by <see cref="FlowForm"/>.
		/// </summary>
		public FlowMessenger FlowMessenger 
		{
			get 
			{
				return mFlowMessenger;
			}
		}

		/// <summary>
		/// Gets the <see cref="FlowPanel"/> of <see cref="FlowForm"/>.
		/// </summary>
		public FlowPanel FlowPanel 
		{
			get 
			{
				return flowPanel;
			}
		}

		/// <summary>
		/// Gets the <see cref="FlowSimulation"/> that is internaly used.
		/// </summary>
		public FlowSimulation FlowSimulation 
		{
			get 
			{
				return mFlowSimulation;
			}
		}


		/// <summary>
		/// Write-only. It sets the same coordinates panel as the NewPanelInfo handler.
		/// </summary>
		public string AnzeigeCoord 
		{
			set 
			{
				statusBarPanelCoords.Text = value;
			}
		}

		/// <summary>
		/// Write-only. It sets the same info panel as the NewInfo handler.
		/// </summary>
		public string AnzeigeInfo 
		{
			set 
			{
				statusBarPanelInfo.Text = value;
			}
		}

		#endregion

		// ----------------------------------------------------------------------

		#region Menü Eventhandler

		// Eventhandler des "Datei"-Menüs.
		private void menuItemDatei_Click(object sender, System.EventArgs e)
		{
			// All five File items share this handler and are told apart by reference comparison
			// with sender.
			if(sender == menuItemDateiNeu)
			{
				// reset asks about unsaved changes itself.
				reset();
			}
			else if(sender == menuItemDateiOeffnen)
			{
				// Any panel operation in progress is cancelled before the file dialog opens.
				flowPanel.Reset();
				openDocument();
			}
			else if(sender == menuItemDateiSpeichern)
			{
				flowPanel.Reset();
				quickSaveDocument();
			}
			else if(sender == menuItemDateiSpeiUnter)
			{
				flowPanel.Reset();
				saveDocument();
			}
			else if(sender == menuItemDateiBeenden)
			{
				// Close raises Closing, where FlowForm_Closing offers to save.
				Close();
			}
		}

		// Erzeugen von Polygon, Kreis, Rechteck oder Randpolygonen.
		private void menuItemObjektErstellen_Click(object sender, System.EventArgs e)
		{
			// The four creation items share this handler. Each opens a different modal dialog.
			DlgBase lDlg  = null;
			if(sender == menuItemObjErstKrs) 
			{
				// Only the circle dialog gets the document's AktID.
				lDlg = new DlgCircle(mDocument.AktID);
			}
			else if(sender == menuItemObjErstRect) 
			{
				lDlg = new DlgRectangle();
			}
			else if(sender == menuItemObjErstPoly)
			{
				lDlg = new DlgPolygon();
			}
			else if(sender == menuItemObjErstBoundPoly)
			{
				lDlg = new DlgBoundPolygon();
			}

			// The dialog's object is added only on OK. Cancel discards it.
			if(lDlg.ShowDialog() == DialogResult.OK) 
			{
				mDocument.AddGeoObj(lDlg.VisGeoObj);
				Trace.WriteLine("Dialog mit OK beendet...");
			}
		}

		private void menuItemZoomAll_Click(object sender, System.EventArgs e)
		{
			flowPanel.WorldPanelTransformer.ZoomAll();
		}

		private void menuItemZoomCenter_Click(object sender, System.EventArgs e)
		{
			flowPanel.WorldPanelTransformer.Center();
		}
 

		// Eventhandler des "Ansicht -> Toolbar"-Menüs.
		private void menuItemToolBarItem_Click(object sender, System.EventArgs e)
		{
			// The start and end values are positions in toolBar.Buttons, in the order given to
			// toolBar.Buttons.AddRange, and they include the separators. For example, 0..3 is
			// Space1, New, Open and Save, and 25..27 is Space7, Grid and Matrix. Adding or
			// reordering buttons requires updating these ranges.
			int lToolStart = 0;
			int lToolEnd = 0;

			if(sender == menuItemToolStandard)
			{
				lToolStart = 0;
				lToolEnd = 3;
			}
			else if(sender == menuItemToolAendern)
			{
				lToolStart = 4;
				lToolEnd = 7;
			}
			else if(sender == menuItemToolErstellen)
			{
				// Example: 8..14 covers Space3, Circle, Rect, Poly, Space4, BoundPoly and
				// BoundPolyRect, so hiding a group also hides its leading separator.
				lToolStart = 8;
				lToolEnd = 14;
			}
			else if(sender == menuItemToolAnsicht)
			{
				lToolStart = 15;
				lToolEnd = 20;
			}
			else if(sender == menuItemToolSimulation)
			{
				lToolStart = 21;
				lToolEnd = 24;
			}
			else if(sender == menuItemToolAnzeige)
			{
				lToolStart = 25;
				lToolEnd = 27;
			}

			//Stellt sicher, dass beim Umschalten immer der inverse Wert übernommen wird.
			bool lVisible = !((MenuItem)sender).Checked;

			//Setzen der Sichtbareigenschaften der entsprechenden Buttons. 
			for(int i = lToolStart; i <= lToolEnd; i++)
			{
				// Inclusive range. If menuItemToolAnsicht was checked, lVisible is false and
				// buttons 15 to 20 are hidden: Space5, ZoomWindow, ZoomAll, ZoomIn, ZoomOut and
				// Pan.
				toolBar.Buttons[i].Visible = lVisible;
			}
			((MenuItem)sender).Checked = lVisible;

			//Existiert kein Sichtbarer Button wird die Toolbar ausgeblendet.
			lVisible = false;
			// The whole toolbar is hidden only when no button in any group is still visible.
			foreach(ToolBarButton lButton in toolBar.Buttons)
			{
				if(lButton.Visible) 
				{
					lVisible = true;
				}
			}
			// Shown again as soon as any group is made visible.
			toolBar.Visible = lVisible;
		}


		// Eventhandler des "Ansicht -> Anzeige"-Menüs.
		private void menuItemAnzItem_Click(object sender, System.EventArgs e)
		{
			if(sender == menuItemAnzGrid)
			{
				// Checked still holds the old state here, so unchecked means the grid is being
				// switched on. The toolbar toggle is set too so both controls agree.
				if(!((MenuItem)sender).Checked) 
				{
					// Flags are combined bitwise. Starting from the designer's Objects, switching
					// on the grid gives Objects | Grid.
					flowPanel.ShowFlags |= PanelShowFlags.Grid;
					toolBarButtonGrid.Pushed = true;
				}
				else 
				{
					// Clears only the Grid bit and leaves the other layers as they are.
					flowPanel.ShowFlags &= ~PanelShowFlags.Grid;
					toolBarButtonGrid.Pushed = false;
				}
			}
			else if(sender == menuItemAnzMatrix)
			{
				if(!((MenuItem)sender).Checked) 
				{
					flowPanel.ShowFlags |= PanelShowFlags.GeoMatrix;
					toolBarButtonMatrix.Pushed = true;
				}
				else
				{
					flowPanel.ShowFlags &= ~PanelShowFlags.GeoMatrix;
					toolBarButtonMatrix.Pushed = false;
				}
			}
			else if(sender == menuItemAnzObjekte)
			{
				// The designer checks this item and sets ShowFlags to Objects, so menu and panel
				// start in agreement.
				if(!((MenuItem)sender).Checked) 
				{
					flowPanel.ShowFlags |= PanelShowFlags.Objects;
				}
				else 
				{
					flowPanel.ShowFlags &= ~PanelShowFlags.Objects;
				}
			}

			//Stellt sicher, dass beim Umschalten immer der inverse Wert übernommen wird.
			((MenuItem)sender).Checked = !((MenuItem)sender).Checked;
		}

		
		private void menuItemZoomAddSub_Click(object sender, System.EventArgs e)
		{
			//Zoom um 10.
			if(sender == menuItemZoomAdd) 
			{
				// The same step values as the toolbar's zoomIn and zoomOut. Only the sign differs.
				flowPanel.WorldPanelTransformer.Zoom(10);
			}
			else if(sender == menuItemZoomSub) 
			{
				flowPanel.WorldPanelTransformer.Zoom(-10);
			}
		}


		private void menuItemZoomUrsprung_Click(object sender, System.EventArgs e)
		{
			// Resets the view to its origin through the panel's transformer.
			flowPanel.WorldPanelTransformer.ToOrigin();
		}
		#endregion

		// ----------------------------------------------------------------------

		#region Event Handler (Document, ToolBar, Simulation)

		// Reagiert auf änderungen in View.
		private void mDocument_Changed(object sender, System.EventArgs e)
		{
			// Invalidate only schedules a repaint, so several changes in a row cost one redraw.
			flowPanel.Invalidate();
		}


		// Setzt das Icon des zum Objektverschieben.
		private void GeoEditor_ObjectSelected(object sender, SelectedEventArgs se)
		{
			// Move and Delete, in both the toolbar and the menu, are enabled only while an object
			// is selected.
			if(se.Selected) 
			{
				//Setzt die toolBar..
				toolBarButtonMove.Enabled = true;
				toolBarButtonDelete.Enabled = true;

				//Setzt die entsprechenden Menüeinträge
				menuItemObjLoeschen.Enabled = true;
				menuItemObjVerschieben.Enabled = true;
			}
			else 
			{
				//Setzt die toolBar..
				toolBarButtonMove.Enabled = false;
				toolBarButtonDelete.Enabled = false;

				//Setzt die entsprechenden Menüeinträge
				menuItemObjLoeschen.Enabled = false;
				menuItemObjVerschieben.Enabled = false;
			}
		}


		// Eventhandler der Toolbar.
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//Laden der lokaliesierten Meldungsstrings....
			ResourceManager lResManager = new ResourceManager("FlowSim.Core.FlowMessengerStrings", 
				FlowMessenger.GetType().Assembly);

			// Each button's Tag string is set in InitializeComponent and must match one of the
			// case labels below. A button whose tag has no case does nothing.
			string lTag = e.Button.Tag.ToString();

			// Tags are the fixed strings set in InitializeComponent, for example "boundrect" for
			// toolBarButtonBoundPolyRect.
			switch(lTag)
			{
				case "new":
					// Same path as File > New, including the save prompt.
					reset();
					break;

				case "delete":
					// Passes the running state so the editor can decide how deletion interacts
					// with an active simulation.
					mDocument.GeoEditor.DeleteSelected(mFlowSimulation.Running);
					// Reset comes after DeleteSelected, so the selection still exists while it is
					// deleted.
					flowPanel.Reset();
					break;

				case "arrow":
					flowPanel.Reset();
					flowPanel.MouseFlags = PanelMouseFlags.Select;
					this.Cursor = Cursors.Arrow;
					// The prompt text is looked up by key in the messenger's localized strings.
					FlowMessenger.Info = lResManager.GetString("Selection");
					break;

				case "circle":
					flowPanel.Reset();
					flowPanel.MouseFlags = PanelMouseFlags.Circle;
					this.Cursor = Cursors.Cross;
					FlowMessenger.Info = lResManager.GetString("DrawCircle");
					break;
				
				case "rectangle":
					flowPanel.Reset();
					flowPanel.MouseFlags = PanelMouseFlags.Rectangle;
					this.Cursor = Cursors.Cross;
					FlowMessenger.Info = lResManager.GetString("DrawRect");
					break;

				case "polygon":
					flowPanel.Reset();
					flowPanel.MouseFlags = PanelMouseFlags.Polygon;
					this.Cursor = Cursors.Cross;
					FlowMessenger.Info = lResManager.GetString("DrawPoly");
					break;

				case "boundpoly":
					flowPanel.Reset();
					flowPanel.MouseFlags = PanelMouseFlags.BoundPoly;
					this.Cursor = Cursors.Cross;
					FlowMessenger.Info = lResManager.GetString("DrawBound");
					break;
										
				// Uses the same DrawBound prompt as the boundary polygon tool.
				case "boundrect":
					flowPanel.Reset();
					flowPanel.MouseFlags = PanelMouseFlags.BoundRect;
					this.Cursor = Cursors.Cross;
					FlowMessenger.Info = lResManager.GetString("DrawBound");
					break;
										
				case "move":
					// Unlike the other tools, this does not reset the panel first, so the current
					// selection is kept for moving.
					flowPanel.MouseFlags = PanelMouseFlags.Move;
					this.Cursor = Cursors.SizeAll;
					break;

				case "zoomWindow":
					flowPanel.Reset();
					// Loads the cursor from an embedded resource named relative to this form
					// type's namespace.
					this.Cursor = new Cursor(this.GetType(), "Icons.ZoomWindow.cur");
					flowPanel.MouseFlags = PanelMouseFlags.Window;
					break;

				case "zoomAll":
					flowPanel.Reset();
					// Zoom buttons act at once and leave the current tool flags unchanged.
					flowPanel.WorldPanelTransformer.ZoomAll();
					break;

				case "zoomIn":
					flowPanel.Reset();
					flowPanel.WorldPanelTransformer.Zoom(10);
					break;

				case "zoomOut":
					flowPanel.Reset();
					flowPanel.WorldPanelTransformer.Zoom(-10);
					break;

				case "pan":
					flowPanel.Reset();
					this.Cursor = Cursors.SizeAll;
					// Sets the pan cursor and MouseFlags.Pan, then shows the PanView prompt.
					flowPanel.MouseFlags = PanelMouseFlags.Pan;
					FlowMessenger.Info = lResManager.GetString("PanView");
					break;

				case "save":
					flowPanel.Reset();
					// Falls back to Save As when the project has no file name yet.
					quickSaveDocument();
					break;

				case "open":
					flowPanel.Reset();
					openDocument();
					break;

				case "run":
					// Also resumes a paused run (runSimulation).
					runSimulation();
					break;
					
				case "pause":
					pauseSimulation();
					break;

				case "stop":
					stopSimulation();
					break;

				case "grid":
					// For a toggle button, Pushed already holds the new state here. The menu
					// handler instead sees the old Checked state.
					if(toolBarButtonGrid.Pushed) 
					{
						flowPanel.ShowFlags |= PanelShowFlags.Grid;
						// Keeps the View menu checkmark in line with the toolbar toggle.
						menuItemAnzGrid.Checked = true;
					}
					else 
					{
						flowPanel.ShowFlags &= ~PanelShowFlags.Grid;
						menuItemAnzGrid.Checked = false;
					}
					break;

				case "matrix":
					if(toolBarButtonMatrix.Pushed) 
					{
						flowPanel.ShowFlags |= PanelShowFlags.GeoMatrix;
						menuItemAnzMatrix.Checked = true;
					}
					else 
					{
						flowPanel.ShowFlags &= ~PanelShowFlags.GeoMatrix;
						menuItemAnzMatrix.Checked = false;
					}
					break;
			}
		}

		#endregion

		// ---------------------------------------------------------------------

		#region Private Simulation Methods
		
		private void runSimulation()
		{
			// Batches the enable changes and the controller showing into one layout pass.
			SuspendLayout();
			menuItemFlowSimRun.Enabled = false;
			toolBarButtonRun.Enabled = false;
			menuItemFlowSimStop.Enabled = true;
			toolBarButtonStop.Enabled = true;
			menuItemFlowSimPause.Enabled = true;
			menuItemFlowSimResume.Enabled = false;
			toolBarButtonPause.Enabled = true;
			// Shown at once. mFlowSimulation_UpdateView covers the case where it was hidden again.
			flowController.Visible = true;
			ResumeLayout();

			// Filled by GetDataOutputNodes: one array with rows, one with columns.
			int[] lRows;
			int[] lCols;
			// The output node rows and columns are collected fresh on every run, so output points
			// added since the last run are included.
			mDocument.GetDataOutputNodes(out lRows, out lCols);

			// The same method both starts and resumes. It starts a new run only when none is
			// running, and it resumes only a paused run. A running, unpaused simulation is left
			// alone.
			if (!mFlowSimulation.Running)
			{
				// A new run gets the document's current geometry matrix, Nue and TimeSteps.
				mFlowSimulation.Run(mDocument.GeoMatrix, mDocument.Nue,
					mDocument.TimeSteps, lRows, lCols);
			}
			else if (mFlowSimulation.Paused)
			{
				mFlowSimulation.Resume();
			}
			// Refresh repaints at once instead of waiting for the next paint cycle.
			Refresh();
		}

		private void pauseSimulation()
		{
			// Pause acts only on a running, unpaused simulation. Otherwise the button states stay
			// unchanged.
			if (mFlowSimulation.Running && !mFlowSimulation.Paused)
			{
				toolBarButtonRun.Enabled = false;
				menuItemFlowSimStop.Enabled = true;
				toolBarButtonStop.Enabled = true;
				menuItemFlowSimPause.Enabled = false;
				toolBarButtonPause.Enabled = false;
				menuItemFlowSimResume.Enabled = true;
				// The toolbar Run button ends up enabled, so it resumes through runSimulation. In
				// the menu, the Resume item does this.
				toolBarButtonRun.Enabled = true;

				// The buttons are changed before the pause call, and Refresh repaints them.
				mFlowSimulation.Pause();
				Refresh();
			}
		}

		private void stopSimulation()
		{
			// When nothing is running, nothing changes, so this can be called freely before
			// loading, resetting or switching options.
			if (mFlowSimulation.Running)
			{
				// Stopped first: a step that ends while the controls are reset would show the
				// controller again (mFlowSimulation_UpdateView).
				mFlowSimulation.Stop();
				SuspendLayout();
				menuItemFlowSimRun.Enabled = true;
				toolBarButtonRun.Enabled = true;
				menuItemFlowSimStop.Enabled = false;
				toolBarButtonStop.Enabled = false;
				menuItemFlowSimPause.Enabled = false;
				menuItemFlowSimResume.Enabled = false;
				toolBarButtonPause.Enabled = false;
				// Hide the controller, since it is shown again only by the next run.
				flowController.Hide();
				ResumeLayout();

				flowPanel.Invalidate();
			}
		}
		#endregion

		// ----------------------------------------------------------------------

		#region Methods: Dokument (open, save), Keydown, Resize, Layout,  Paint, CreateControl

		// Öffnet das angegebene Dokument.
		private void openDocument(string fileName)
		{
			// Stops any running simulation before the project is replaced, so it does not keep
			// working on the old geometry.
			stopSimulation();
			// Loads the file into the document's project object. The panel is not zoomed here.
			mDocument.FlowProject.Open(fileName);
			// The title shows the project name, for example "Kanal - FlowSim 2004 .NET" for a
			// project named Kanal.
			Text = mDocument.FlowProject.ProjectName + " - FlowSim 2004 .NET";
		}
		
		

		// Öffnet den Datangen-Dialog
		private void openDocument()
		{
			//Rückfrage ob gespeichert werden soll....
			switch(dlgSaveChanges())
			{
				// Cancel leaves the current project open and shows no file dialog.
				case DialogResult.Cancel:
					return;

				case DialogResult.Yes:
					// Saves to the current file, or asks for one when there is none.
					quickSaveDocument();
					// nicht gespeichert (abgebrochen oder Fehler): nichts verwerfen
					if(mDocument.FlowProject.NeedToSave)
						return;
					// Reached only when the save cleared NeedToSave.
					break;
				
				case DialogResult.No:
					break;
			}

			//Dialog anzeigen...
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Stops any run, loads the file and sets the title.
				openDocument(openFileDialog.FileName);
				// Fits the view to the newly loaded geometry.
				flowPanel.WorldPanelTransformer.ZoomAll();

				//Ausgabe einer "Datei geoeffnet" Meldung...
				ResourceManager lResManager = new System.Resources.ResourceManager("FlowSim.Core.FlowMessengerStrings", 
					mFlowMessenger.GetType().Assembly);
				
				// The project name is put in front of the localized "Opened" text.
				mFlowMessenger.Info = mDocument.FlowProject.ProjectName + lResManager.GetString("Opened");
			}
		}

		
		// Speichert das Dokument in die aktuelle Datei
		private void quickSaveDocument()
		{
			// An empty file name means the project has never been saved, so this falls back to the
			// Save As dialog.
			if(mDocument.FlowProject.FileName != "")
			{
				// Saves to the file the project already has, with no dialog.
				mDocument.FlowProject.Save();
			}
			else
			{
				// Never saved before, so the Save As dialog asks for a name.
				saveDocument();
			}
		}
		

		// Speichert das Dokument
		private void saveDocument()
		{
			//Dialog öffnen....
			if(mDocument.FlowProject.FileName != "")
			{
				// Pre-fills the dialog with the current file name, or with a default name for a
				// new project.
				saveFileDialog.FileName = mDocument.FlowProject.FileName;
			}
			else
			{
				saveFileDialog.FileName = "Neues Projekt";
			}

			//Dialog anzeigen...
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Cancelling the dialog leaves the project and the title unchanged.
				mDocument.FlowProject.Save(saveFileDialog.FileName);
				// Same title format as after opening.
				Text = mDocument.FlowProject.ProjectName + " - FlowSim 2004 .NET";
			}
		}
		

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Abbrechen mit ESCAPE.
			if(e.KeyCode == Keys.Escape) 
			{
				// Escape cancels whatever the panel is doing at the moment, for example a drawing
				// in progress.
				flowPanel.Reset();
			}

			// The base call still raises KeyDown for any other listener.
			base.OnKeyDown (e);
		}


		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only forwards to the base class. The panel handles drawing input itself.
			base.OnMouseDown(e);
		}


		protected override void OnResize(System.EventArgs e)
		{
			// Trace output here and in the next three overrides goes only to the configured
			// listeners (see SetupListeners).
			System.Diagnostics.Trace.WriteLine("Resize");

			base.OnResize(e);
		}


		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			System.Diagnostics.Trace.WriteLine("Layout");
			base.OnLayout(levent);
		}


		protected override void OnSizeChanged(System.EventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("SizeChanged");
			base.OnSizeChanged(e);
		}


		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("Paint");
			base.OnPaint(e);
		}


		protected override void OnCreateControl()
		{
			// The coordinate transform is prepared once the control exists. The controller stays
			// hidden until a simulation runs.
			flowPanel.WorldPanelTransformer.Initialize();

			// FlowControllerGUI nicht zeigen.
			flowController.Visible = false;
			// Runs after the panel exists, so its transformer can be initialized.
			base.OnCreateControl();
		}
		
		#endregion
		// ----------------------------------------------------------------------

		#region Private methods

		private void reset()
		{
			// The save prompt and its outcomes match openDocument(): Cancel or a failed save stops
			// the reset.
			switch(dlgSaveChanges())
			{
				case DialogResult.Cancel:
					return;

				case DialogResult.Yes:
					quickSaveDocument();
					// nicht gespeichert (abgebrochen oder Fehler): nichts verwerfen
					if(mDocument.FlowProject.NeedToSave)
						return;
					break;
				
				case DialogResult.No:
					break;
			}

			// Stopped before the document is cleared, so no run keeps using the old geometry.
			stopSimulation();
			mDocument.Reset();
			flowPanel.Reset();
			// Resets the view transform along with the emptied document.
			flowPanel.WorldPanelTransformer.Initialize();
			this.Text = "FlowSim 2004 .NET";
			
			//Ausgabe einer "Neues Projekt" Meldung...
			ResourceManager lResManager = new System.Resources.ResourceManager("FlowSim.Core.FlowMessengerStrings", 
				mFlowMessenger.GetType().Assembly);
			// Announces the new project through the messenger's info text.
			mFlowMessenger.Info = lResManager.GetString("NewProject");

			// After a reset, Run stays disabled until a boundary polygon is added again (see
			// mDocument_BoundPolyAdded).
			menuItemFlowSimRun.Enabled = false;
			toolBarButtonRun.Enabled = false;
			menuItemFlowSimStop.Enabled = false;
			toolBarButtonStop.Enabled = false;
			menuItemFlowSimPause.Enabled = false;
			menuItemFlowSimResume.Enabled = false;
			toolBarButtonPause.Enabled = false;
		}


		private void menuItemObjekte_Click(object sender, System.EventArgs e)
		{
			// Delete All asks for confirmation only when objects exist. With an empty list,
			// nothing is asked or deleted.
			if(sender == menuItemObjAlleLoeschen) 
			{
				//Existieren überhaupt Objecte
				if(mDocument.VisGeoList.Count != 0) 
				{
					//Resourcen und Dialogbox
					System.Resources.ResourceManager resManager = 
						new System.Resources.ResourceManager("FlowSim.FlowFormStrings", this.GetType().Assembly);

					// Only Yes deletes. No leaves everything as it is.
					if(DialogResult.Yes == MessageBox.Show(
						resManager.GetString("DeleteAll"),
						"FlowSim 2004 .NET",
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Warning))
					{
						mDocument.GeoEditor.DeleteAllObjects();
					}
				}
			}
			else if(sender == menuItemObjLoeschen) 
			{
				// Passes the running state, the same as the toolbar's delete.
				mDocument.GeoEditor.DeleteSelected(mFlowSimulation.Running);
			}
			else if(sender == menuItemObjVerschieben) 
			{
				// Wie der Toolbar-Button "move": die Auswahl bleibt erhalten.
				flowPanel.MouseFlags = PanelMouseFlags.Move;
				this.Cursor = Cursors.SizeAll;
				// Returns early, so the Reset below does not clear the selection that is about to
				// be moved.
				return;
			}
			// After a deletion, the panel's state is reset.
			flowPanel.Reset();
		}

		
		private void menuItemObjZeichnen_Click(object sender, System.EventArgs e)
		{
			// Unlike the toolbar tools, these menu items set no status prompt.
			flowPanel.Reset();
			if(sender == menuItemObjZeichKreis) 
			{
				flowPanel.MouseFlags = PanelMouseFlags.Circle;
				this.Cursor = Cursors.Cross;
			}
			else if(sender == menuItemObjZeichRechteck) 
			{
				flowPanel.MouseFlags = PanelMouseFlags.Rectangle;
				this.Cursor = Cursors.Cross;
			}
			else if(sender == menuItemObjZeichPolygon) 
			{
				flowPanel.MouseFlags = PanelMouseFlags.Polygon;
				this.Cursor = Cursors.Cross;
			}
			else if(sender == menuItemObjZeichBoundPoly) 
			{
				flowPanel.MouseFlags = PanelMouseFlags.BoundPoly;
				this.Cursor = Cursors.Cross;
			}
		}


		/// <summary>
		/// Returns Yes, No or Cancel. Callers treat No as "go on without saving".
		/// </summary>
		private DialogResult dlgSaveChanges()
		{
			// When there are no unsaved changes, this returns No without asking, so callers go
			// straight on without saving.
			if(mDocument.FlowProject.NeedToSave)
			{
				System.Resources.ResourceManager resManager = 
					new System.Resources.ResourceManager("FlowSim.FlowFormStrings", this.GetType().Assembly);

				string lText;
				if(mDocument.FlowProject.FileName == "") 
				{
					// A project without a file name gets the generic question.
					lText = resManager.GetString("Save");
				}
				else 
				{
					// The file name is placed between the two localized text pieces.
					lText = resManager.GetString("SaveFile") 
						+ mDocument.FlowProject.FileName 
						+ resManager.GetString("SaveFileEnd");
				}

				// Three-way question, so the user can also abort the action that asked.
				return System.Windows.Forms.MessageBox.Show(
					lText, 
					"FlowSim 2004 .NET",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Warning);
			}
			else 
			{
				return DialogResult.No;
			}
		}

		
		// Eventhandler des Fensters. Abfrage: Löschen? (Neues Dok./ Programm beenden)
		private void FlowForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Yes saves and lets the window close once the project is saved; a cancelled or
			// failed save keeps it open. No falls through and closes without saving.
			// Cancel keeps the window open.
			switch(dlgSaveChanges())
			{
				case DialogResult.Yes:
					quickSaveDocument();
					// If the save was cancelled or failed, NeedToSave stays true and the window
					// stays open.
					e.Cancel = mDocument.FlowProject.NeedToSave;
					return;

				// Any other result, No included, lets the window close.
				case DialogResult.Cancel:
					e.Cancel = true;
					return;
			}
		}
		

		// Eventhandler des "Simulation"-Menüs.
		private void menuItemFlowSimulation_Click(object sender, System.EventArgs e)
		{
			// Every simulation command first cancels the panel's current operation.
			flowPanel.Reset();
			if(sender == menuItemFlowSimRun) 
			{
				runSimulation();
			}
			else if(sender == menuItemFlowSimStop)
			{
				stopSimulation();
			}
			else if(sender == menuItemFlowSimPause) 
			{
				pauseSimulation();
			}
			else if(sender == menuItemFlowSimResume) 
			{
				// Resume uses runSimulation, which resumes a paused run and leaves a running one
				// alone.
				runSimulation();
			}
		}
		

		private void menuItemFlowSim_Click(object sender, System.EventArgs e)
		{
			// The Model submenu item also uses this handler but matches no branch, so it does
			// nothing here.
			if(sender == menuItemFlowSimParams)
			{
				// The dialog gets the world window size and the current values to show as
				// defaults.
				DlgFlowParams lDlg = new DlgFlowParams(
					mDocument.DataGeoList.WorldWindowSize,
					mDocument.Nue, 
					mDocument.TimeSteps, 
					mDocument.GridWidth);
				if(lDlg.ShowDialog() == DialogResult.OK) 
				{
					// The grid is rediscretized after the width changes, and the project is marked
					// as changed so the save prompt appears.
					mDocument.GridWidth = lDlg.GridWidth;
					mDocument.Nue = lDlg.Nue;
					mDocument.TimeSteps = lDlg.TimeSteps;
					// Rebuilt with the new GridWidth, then marked unsaved and redrawn.
					mDocument.DiscretizeGeoObjects();
					mDocument.FlowProject.NeedToSave = true;
					flowPanel.Invalidate();
				}
			}
		}


		/// <summary>
		/// Runs after FlowForm_Closing has let the window close.
		/// </summary>
		private void FlowForm_Closed(object sender, System.EventArgs e)
		{
			// Stops the simulation once the window has closed, after the save prompt in Closing
			// has been answered.
			mFlowSimulation.Stop();
		}


		private void menuItemAnsSimulation_Click(object sender, System.EventArgs e)
		{
			// The View menu and the toolbar context menu show the same choice, so both sets are
			// cleared and then the matching pair is checked.
			menuItemAnsSimFeld.Checked = false;
			menuItemToolBarSimFeld.Checked = false;
			menuItemAnsSimIsolinien.Checked = false;
			menuItemToolBarSimIsolinien.Checked = false;
			menuItemAnsSimVektoren.Checked = false;
			menuItemToolBarSimVektoren.Checked = false;
			menuItemAnsSimKeine.Checked = false;
			menuItemToolBarSimKeine.Checked = false;

			if(sender == menuItemAnsSimVektoren || sender == menuItemToolBarSimVektoren) 
			{
				// The controller switches to the matching panel, so its controls fit the chosen
				// display.
				flowController.ShowVectorPanel();
				// A single flag is assigned, replacing any combination set before.
				mFlowSimulation.ShowFlags = SimShowFlags.Vectors;
				menuItemAnsSimVektoren.Checked = menuItemToolBarSimVektoren.Checked = true;
			}
			else if(sender == menuItemAnsSimIsolinien || sender == menuItemToolBarSimIsolinien) 
			{
				flowController.ShowIsoPanel();
				mFlowSimulation.ShowFlags = SimShowFlags.Isolines;
				menuItemAnsSimIsolinien.Checked = menuItemToolBarSimIsolinien.Checked = true;
			}
			else if(sender == menuItemAnsSimFeld || sender == menuItemToolBarSimFeld) 
			{
				flowController.ShowFieldPanel();
				mFlowSimulation.ShowFlags = SimShowFlags.Field;
				menuItemAnsSimFeld.Checked = menuItemToolBarSimFeld.Checked = true;
			}
			else if(sender == menuItemAnsSimKeine || sender == menuItemToolBarSimKeine) 
			{
				flowController.ShowNoPanel();
				mFlowSimulation.ShowFlags = SimShowFlags.None;
				menuItemAnsSimKeine.Checked = menuItemToolBarSimKeine.Checked = true;
			}
			// Redrawn at once, so the new display mode shows even while paused.
			flowPanel.Invalidate();
		}


		/// <summary>
		/// Public, as is FlowController_ShowFlagChanged, so code outside this class can call it as
		/// well.
		/// </summary>
		public void FlowController_ValueChanged(object sender, System.EventArgs e)
		{
			// While the simulation runs, its own updates redraw the panel. Only a paused
			// simulation needs a manual redraw here.
			if(FlowSimulation.Paused)
			{
				flowPanel.Invalidate();
			}
		}


		/// <summary>
		/// Reads the simulation's flags instead of the sender, so the checkmarks follow whatever
		/// the controller set.
		/// </summary>
		public void FlowController_ShowFlagChanged(object sender, System.EventArgs e)
		{
			menuItemAnsSimFeld.Checked = false;
			menuItemToolBarSimFeld.Checked = false;
			menuItemAnsSimIsolinien.Checked = false;
			menuItemToolBarSimIsolinien.Checked = false;
			menuItemAnsSimVektoren.Checked = false;
			menuItemToolBarSimVektoren.Checked = false;
			menuItemAnsSimKeine.Checked = false;
			menuItemToolBarSimKeine.Checked = false;
			
			// If several flags are set, the first match in this order wins: vectors, then
			// isolines, then field, and otherwise none.
			if((mFlowSimulation.ShowFlags & SimShowFlags.Vectors) == SimShowFlags.Vectors) 
			{
				// Example: with Vectors | Field set, only the vector items are checked.
				menuItemAnsSimVektoren.Checked = menuItemToolBarSimVektoren.Checked = true;
			}
			else if((mFlowSimulation.ShowFlags & SimShowFlags.Isolines) == SimShowFlags.Isolines) 
			{
				menuItemAnsSimIsolinien.Checked = menuItemToolBarSimIsolinien.Checked = true;
			}
			else if((mFlowSimulation.ShowFlags & SimShowFlags.Field) == SimShowFlags.Field) 
			{
				menuItemAnsSimFeld.Checked = menuItemToolBarSimFeld.Checked = true;
			}
			else 
			{
				menuItemAnsSimKeine.Checked = menuItemToolBarSimKeine.Checked = true;
			}
		}
		

		private void menuItemFlowSimOptions_Click(object sender, System.EventArgs e)
		{
			// The code variant is changed only after any run has been stopped.
			stopSimulation();

			// Each of the six items wired to this handler matches one branch below, so exactly one
			// ends up checked.
			menuItemFlowSimMCUnsafe.Checked = false;
			menuItemFlowSimMCNative.Checked = false;
			menuItemFlowSimUnsafeRect.Checked = false;
			menuItemFlowSimSafeJagged.Checked = false;
			menuItemFlowSimSafeRect.Checked = false;
			menuItemFlowSimRemote.Checked = false;

			if(sender == menuItemFlowSimMCUnsafe) 
			{
				menuItemFlowSimMCUnsafe.Checked = true;
				mFlowSimulation.CodeFlags = SimCodeFlags.MCUnsafe;
			}
			else if(sender == menuItemFlowSimMCNative) 
			{
				menuItemFlowSimMCNative.Checked = true;
				mFlowSimulation.CodeFlags = SimCodeFlags.MCNative;
			}
			else if(sender == menuItemFlowSimUnsafeRect) 
			{
				menuItemFlowSimUnsafeRect.Checked = true;
				mFlowSimulation.CodeFlags = SimCodeFlags.UnsafeRect;
			}
			else if(sender == menuItemFlowSimSafeJagged) 
			{
				menuItemFlowSimSafeJagged.Checked = true;
				mFlowSimulation.CodeFlags = SimCodeFlags.SafeJagged;
			}
			else if(sender == menuItemFlowSimSafeRect) 
			{
				menuItemFlowSimSafeRect.Checked = true;
				mFlowSimulation.CodeFlags = SimCodeFlags.SafeRect;
			}
			else if(sender == menuItemFlowSimRemote) 
			{
				menuItemFlowSimRemote.Checked = true;
				mFlowSimulation.CodeFlags = SimCodeFlags.Remote;
			}
			// Redraw after the option change.
			flowPanel.Invalidate();
		}

		private void menuItemExtLanguage_Click(object sender, System.EventArgs e)
		{
			menuItemExtSprEnglisch.Checked = false;
			menuItemExtSprDeutsch.Checked = false;
			menuItemExtSprSpanisch.Checked = false;
			menuItemExtSprFranzoesisch.Checked = false;
            // Chosen from the clicked item. Any other sender gets the invariant culture.
            System.Globalization.CultureInfo culture;
			if(sender == menuItemExtSprEnglisch) 
			{
				// CultureInfo("") is the invariant culture, so English uses the resources that
				// have no culture suffix.
				culture = new System.Globalization.CultureInfo("");
				menuItemExtSprEnglisch.Checked = true;
			}
			else if(sender == menuItemExtSprDeutsch) 
			{
				culture = new System.Globalization.CultureInfo("de-DE");
				menuItemExtSprDeutsch.Checked = true;
			}
			else if(sender == menuItemExtSprSpanisch) 
			{
				culture = new System.Globalization.CultureInfo("es-ES");
				menuItemExtSprSpanisch.Checked= true;
			}
			else if(sender == menuItemExtSprFranzoesisch) 
			{
				culture = new System.Globalization.CultureInfo("fr-FR");
				menuItemExtSprFranzoesisch.Checked = true;
			}
			else 
			{
				culture = new System.Globalization.CultureInfo("");
			}

			//Culture config speichern
			String lConfigFileName = Application.StartupPath + "\\culture.config";
			// Overwrites the file, since append is false. initCulture reads it back at the next
			// start, so the new language takes effect only after a restart.
			System.IO.StreamWriter lWriter = new StreamWriter(lConfigFileName, false);
			// Writes only the culture name, for example "de-DE".
			lWriter.Write(culture.Name);
			lWriter.Close();

			//Beendenabfrage
			ResourceManager resManager = new System.Resources.ResourceManager("FlowSim.FlowFormStrings", 
				this.GetType().Assembly);
			// Two localized texts joined by a blank line: the change notice and the quit question.
			string lMessage = resManager.GetString("CultureChange") + "\n\n" + resManager.GetString("Quit");
			if(DialogResult.Yes == MessageBox.Show(
				lMessage,
				"FlowSim 2004 .NET",
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question))
			{
				// Close goes through FlowForm_Closing, so unsaved changes are still offered for
				// saving.
				Close();
			}
		}


		/// <summary>
		/// Sets the thread's culture from culture.config, or falls back to the invariant culture.
		/// It must run before any resources are read.
		/// </summary>
		private void initCulture()
		{
            FlowLocalizationObject lLocObject;
            String lConfigFileName = Application.StartupPath + "\\culture.config";
			// With no file (for example on first start), the invariant culture is used.
			if(File.Exists(lConfigFileName)) 
			{
				System.IO.StreamReader lReader = new StreamReader(lConfigFileName);
				// Trimmed so that a trailing newline or spaces do not make the culture name
				// invalid.
				string lCultureName = lReader.ReadToEnd().Trim();
				lReader.Close();
				try
				{
					// A file holding "de-DE" followed by a newline is trimmed to "de-DE" and gives
					// the German culture.
					lLocObject = new FlowLocalizationObject(new System.Globalization.CultureInfo(lCultureName));
				}
				catch (ArgumentException)
				{
					// An unknown culture name makes CultureInfo throw ArgumentException, and the
					// program starts with the invariant culture.
					lLocObject = new FlowLocalizationObject(new System.Globalization.CultureInfo(""));
				}
			}
			else 
			{
                lLocObject = new FlowLocalizationObject(new System.Globalization.CultureInfo(""));
			}

			// Sets both cultures, so number formatting and resource lookup follow the same
			// language.
			System.Threading.Thread.CurrentThread.CurrentCulture = lLocObject.Culture;
			// Only the current thread's cultures are set, and this runs on the UI thread.
			System.Threading.Thread.CurrentThread.CurrentUICulture = lLocObject.Culture;
		}

		private void flowSimController_Load(object sender, System.EventArgs e)
		{
		}


		private void menuItemZoomFenster_Click(object sender, System.EventArgs e)
		{
			flowPanel.Reset();
			// Uses the standard UpArrow cursor, whereas the toolbar zoomWindow loads a custom
			// cursor.
			this.Cursor = Cursors.UpArrow;
			// The same window-zoom mode as the toolbar button, but without a status prompt.
			flowPanel.MouseFlags = PanelMouseFlags.Window;
		}

		private void menuItemFlowSimModel_Click(object sender, System.EventArgs e)
		{
			// The model is changed only after any run has been stopped.
			stopSimulation();
			// Radio pair: both are cleared, then the clicked one is checked.
			menuItemFlowSimLBGK.Checked = false;
			menuItemFlowSimMRT.Checked = false;

			if(sender == menuItemFlowSimLBGK) 
			{
				menuItemFlowSimLBGK.Checked = true;
				mFlowSimulation.ModelFlags = SimModelFlags.LBGK;
			}			
			else if(sender == menuItemFlowSimMRT) 
			{
				menuItemFlowSimMRT.Checked = true;
				mFlowSimulation.ModelFlags = SimModelFlags.MRT;
			}
			// Redraw after the model change.
			flowPanel.Invalidate();
		}
		#endregion

		// ---------------------------------------------------------------------

		#region Event Handler: FlowMessenger NewInfo, NewPanelInfo // GeoMatrixChanged // UpdateView // BoundPolyAdded + Deleted

		private void mFlowMessenger_NewInfo(object sender, MessageEventArgs me)
		{
			// Messenger info text goes to the spring-sized info panel.
			statusBarPanelInfo.Text = me.Message;
		}


		private void mFlowMessenger_NewPanelInfo(object sender, MessageEventArgs me)
		{
			// Panel messages, such as coordinates, go to the left panel.
			statusBarPanelCoords.Text = me.Message;
		}


		private void mDocument_GeoMatrixChanged(object sender, GeoMatrixChangedEventArgs se)
		{
			// Hands both the new and the old matrix to the simulation so that a running simulation
			// can follow geometry edits.
			mFlowSimulation.UpdateMatrices(se.NewGeoMatrix, se.OldGeoMatrix);
		}
		
		/// <summary>
		/// Raised by the simulation on view updates.
		/// </summary>
		private void mFlowSimulation_UpdateView(object sender, EventArgs e)
		{
			// The first view update of a run shows the controller if it was hidden.
			if (!flowController.Visible)
			{
				// Batched so that showing the controller causes one layout pass.
				SuspendLayout();
				flowController.Show();
				ResumeLayout();
			}
		}

		private void mDocument_BoundPolyAdded(object sender, EventArgs e)
		{
			// Adding a boundary polygon is what enables Run. Stop, Pause and Resume stay off until
			// a run starts.
			menuItemFlowSimRun.Enabled = true;
			toolBarButtonRun.Enabled = true;
			menuItemFlowSimStop.Enabled = false;
			toolBarButtonStop.Enabled = false;
			menuItemFlowSimPause.Enabled = false;
			menuItemFlowSimResume.Enabled = false;
			toolBarButtonPause.Enabled = false;
		}

		private void mDocument_BoundPolyDeleted(object sender, EventArgs e)
		{
			// Without a boundary polygon, every simulation control is disabled.
			menuItemFlowSimRun.Enabled = false;
			toolBarButtonRun.Enabled = false;
			menuItemFlowSimStop.Enabled = false;
			toolBarButtonStop.Enabled = false;
			menuItemFlowSimPause.Enabled = false;
			menuItemFlowSimResume.Enabled = false;
			toolBarButtonPause.Enabled = false;
		}

		#endregion
		// ----------------------------------------------------------------------

		private void menuItemExtRemoting_Click(object sender, System.EventArgs e)
		{
			// The dialog collects the remoting IP address and port. Nothing is written unless it
			// ends with OK.
			DlgRemoting lDlg = new DlgRemoting();
			if(lDlg.ShowDialog() == DialogResult.OK)
			{
				//XML-Dokument laden
				System.Xml.XmlDocument lDocument = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the config file are
				// not fetched while loading.
				lDocument.XmlResolver = null;
				// The standard application config file, for example "FlowSim.exe.config" beside
				// "FlowSim.exe".
				string lFilename = Application.ExecutablePath + ".config";

				try 
				{
					//Config-Datei laden und Knoten holen
					lDocument.Load(lFilename);
					// Looks for appSettings under the root configuration element.
					System.Xml.XmlNode lRootNode = lDocument.SelectSingleNode("//configuration/appSettings");
		
					//wenn es keine einträge gibt, neu erstellen
					if(lRootNode == null)
					{
						// Created only when the file has no appSettings section, and appended
						// under configuration.
						lRootNode = lDocument.CreateElement("appSettings");
						System.Xml.XmlNode lParent = lDocument.SelectSingleNode("//configuration");
						if(lParent == null) 
						{
							// Thrown so that it lands in the catch below and is reported like any
							// other config error.
							throw new XmlException("configuration-Element nicht gefunden", null);						
						}

						lParent.AppendChild(lRootNode);
					}

					//Werte der Remoting-Knoten setzen, fehlende Knoten neu anlegen
					System.Xml.XmlNode lXMLNode = lDocument.SelectSingleNode("//configuration/appSettings/add[attribute::key='Remoting.IP']");
					// An existing Remoting.IP entry keeps its place, and only its value attribute
					// is rewritten.
					if(lXMLNode != null) 
					{
						lXMLNode.Attributes["value"].InnerText = lDlg.IPArdress;
					}
					else
					{
						// Missing entries are appended at the end of appSettings.
						lRootNode.AppendChild(newAppSetting(lDocument, "Remoting.IP", lDlg.IPArdress));
					}

					// Same update-or-append rule for the port.
					lXMLNode = lDocument.SelectSingleNode("//configuration/appSettings/add[attribute::key='Remoting.Port']");
					if(lXMLNode != null) 
					{
						lXMLNode.Attributes["value"].InnerText = lDlg.Port;
					}
					else
					{
						lRootNode.AppendChild(newAppSetting(lDocument, "Remoting.Port", lDlg.Port));
					}

					//Dokument speichern
					lDocument.Save(lFilename);
				}
				catch (Exception ex)
				{
					// Any load, lookup or save error is shown in a message box. The method then
					// goes on to the restart question.
					MessageBox.Show("Error in XML config file...\n\n" + ex.Message, 
						"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				//Beendenabfrage
				ResourceManager resManager = new System.Resources.ResourceManager("FlowSim.FlowFormStrings", 
					this.GetType().Assembly);
				// The restart prompt is shown even when writing the config failed, since it comes
				// after the catch.
				string lMessage = resManager.GetString("CultureChange") + "\n\n" + resManager.GetString("Quit");
				
				// Yes closes the window through the usual save prompt in FlowForm_Closing.
				if(DialogResult.Yes == MessageBox.Show(
					lMessage,
					"FlowSim 2004 .NET",
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question))
				{
					//beenden
					Close();
				}
			}
		}

		// <add key="..." value="..."/> für appSettings
		private System.Xml.XmlElement newAppSetting(System.Xml.XmlDocument document, string key, string value)
		{
			// The element is created in the document but not attached, so the caller appends it.
			// Example: key "Remoting.Port" gives <add key="Remoting.Port" value="..."/>.
			System.Xml.XmlElement lElement = document.CreateElement("add");
			lElement.SetAttribute("key", key);
			lElement.SetAttribute("value", value);
			// Both attributes are set before the element is returned.
			return lElement;
		}

		private void menuItemHilfeInfo_Click(object sender, System.EventArgs e)
		{
		
			// Modal, so the main window waits until the info form closes.
			FlowInfoForm myForm = new FlowInfoForm();
			myForm.ShowDialog();
		
		}

		/// <summary>
		/// Switches the panel to the output-point tool, with a cross cursor and a status prompt.
		/// </summary>
		private void menuItemFlowSimDataOutputSelect_Click(object sender, System.EventArgs e)
		{
			flowPanel.Reset();
			// Reset first cancels any drawing in progress.
			flowPanel.MouseFlags = PanelMouseFlags.OutputPoint;
			this.Cursor = Cursors.Cross;

			//Ausgabe Meldung ...
			ResourceManager lResManager = new System.Resources.ResourceManager("FlowSim.Core.FlowMessengerStrings", 
				FlowMessenger.GetType().Assembly);

			// The prompt comes from the messenger's localized strings under the key OutputPoint.
			FlowMessenger.Info = lResManager.GetString("OutputPoint");
		}

	
		private void menuItemFlowSimDataOutputEnter_Click(object sender, System.EventArgs e)
		{
			// Output points entered by hand come from a dialog derived from DlgBase.
			FlowSim.Dialogs.DlgBase lDlg  = new DlgOutputPoint();

			if(lDlg.ShowDialog() == DialogResult.OK) 
			{
				// Added to the document the same way as shapes from the creation dialogs.
				mDocument.AddGeoObj(lDlg.VisGeoObj);
				Trace.WriteLine("Dialog mit OK beendet...");
			}
		}
	
	}
}
