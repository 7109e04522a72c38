using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Resources;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using FlowSim.Document.Editing;
using FlowSim.Core;
using System.Runtime.Serialization.Formatters.Binary;

namespace FlowSim.Document
{
	/// <summary>
	/// Class for holding all relevant elements of a FlowProject
	/// (Flow Simulation Project). Provides also methods for I/O.
	/// </summary>
	public class FlowDocument
	{
		#region FlowDocument Members

		// ------ delegates -------
		public delegate void GeoMatrixChangedEventHandler( object sender, GeoMatrixChangedEventArgs se);

		// ------ events ----------
		public event EventHandler	Changed;
		/// <summary>
		/// Handlers receive both the newly built matrix and the one it replaced.
		/// </summary>
		public event GeoMatrixChangedEventHandler GeoMatrixChanged;
		public event EventHandler	BoundPolyAdded;
		public event EventHandler	BoundPolyDeleted;

		// ------ private & protected members -------
		private	FlowGeoEditor	mGeoEditor;
		private FlowProject	mFlowProject;
		private GeoMatrix		mGeoMatrix;
		private GeoMatrix		mGeoMatrixOld;
		private DataGeoList	mDataGeoList;
		private VisGeoList		mVisGeoList;
		private GeoVisMatrix	mGeoVisMatrix;
		private GeoVisGrid		mVisGrid;
		private int				mAktID=1;
		private double			mGridWidth	= 5;
		private double			mNue			= 0.01;
		private int				mTimeSteps	= 50;
		private FlowMessenger	flowMessenger;

		// ------ constructors & destructors -----
		public FlowDocument(FlowMessenger fMessenger)
		{
			flowMessenger	= fMessenger;
			mGeoEditor		= new FlowGeoEditor(this);
			mFlowProject	= new FlowProject(this);
			mDataGeoList	= new DataGeoList();
			mVisGeoList		= new VisGeoList();
			mGeoMatrix		= new GeoMatrix();
			mGeoVisMatrix	= new GeoVisMatrix(mGeoMatrix);
			mGeoMatrixOld	= null;
			mVisGrid		= new GeoVisGrid();
		}

		// ------ public methods ------
		/// <summary>
		/// Liste der Daten-Geometrieobjekte.
		/// </summary>
		public DataGeoList DataGeoList
		{
			get	{ return mDataGeoList;}
			set { mDataGeoList=value;}
		}

		/// <summary>
		/// Liste der Visualisierungs-Geometrieobjekte.
		/// </summary>
		public VisGeoList VisGeoList
		{
			get { return mVisGeoList; }
			set	{ mVisGeoList = value; }
		}

		/// <summary>
		/// GeoMatrix-Objekt (Mathematisches Berechnungsgitter).
		/// </summary>
		public GeoMatrix GeoMatrix
		{
			get { return mGeoMatrix; }
		}
		/// <summary>
		/// GeoVisMatrix-Objekt (Visuelles Berechnungsgitter).
		/// </summary>
		public GeoVisMatrix VisGeoMatrix
		{
			get { return mGeoVisMatrix; }
		}
		/// <summary>
		/// GeoVisGrid-Objekt (Visuelles Rechteckgitter).
		/// </summary>
		public GeoVisGrid VisGrid
		{
			get { return mVisGrid; }
		}

		/// <summary>
		/// Editor für Geometrieobjekte.
		/// </summary>
		public FlowGeoEditor GeoEditor
		{
			get { return mGeoEditor; }
		}
		/// <summary>
		/// Verwaltung der Simulationsdaten.
		/// </summary>
		public FlowProject FlowProject
		{
			get	{ return mFlowProject; }
		}

		/// <summary>
		/// Nächste verwendbare ID.
		/// </summary>
		public int AktID
		{
			get		{ return mAktID; }
			set		{ mAktID = value; }
		}

		/// <summary>
		/// FlowMessenger-Objekt.
		/// </summary>
		public FlowMessenger FlowMessenger
		{
			get	{ return flowMessenger; }
		}
		public double GridWidth
		{
			get	{ return mGridWidth; }
			set	{ mGridWidth = value;}
		}
		public double Nue
		{
			get	{ return mNue; }
			set	{ mNue = value;}
		}
		public int TimeSteps
		{
			get	{ return mTimeSteps; }
			set	{ mTimeSteps = value;}
		}
	
		/// <summary>
		/// Fügt ein neues Geometrieobjekt in die Datenstruktur ein.
		/// </summary>
		/// <param name="visObj"></param>
		public void AddGeoObj(IVisual visObj)
		{
			// A null object is ignored without any message or event.
			if(visObj!=null)
			{
				IDataBase aktData = visObj.DataObj;
				// The current counter becomes the ID and the counter moves on, so AktID holds the
				// next ID to hand out.
				aktData.ID = mAktID++;
				if(visObj is VisBoundPolygon)
				{
					// alle Einträge in der Simulationsparameter-Tabelle löschen,
					// die sich auf Randpolylinien oder Punkteinspeisungen beziehen,
					// die sich nicht innerhalb des neuen Randpolygons befinden
					mGeoEditor.DeleteBoundPoly();
					// falls bereits ein BoundPoly vorhanden ist, an vorderste Stelle einfügen (wird dann als erstes gezeichnet)
					mVisGeoList.AddInFront(visObj);
					mDataGeoList.AddInFront(visObj.DataObj);
					// Raised only after the polygon is in both lists.
					OnBoundPolyAdded(new EventArgs());
				}
				else
				{
					mVisGeoList.Add(visObj);
					mDataGeoList.Add(visObj.DataObj);
				}
				ResourceManager messageResources = new ResourceManager("FlowSim.Core.FlowMessengerStrings",flowMessenger.GetType().Assembly);
				flowMessenger.Info = visObj.ToString()+messageResources.GetString("Created");
				Trace.WriteLine("Objekt in FlowDocument eingefügt... ID: " + visObj.DataObj.ID);
				// The grid is rebuilt after the object is in the lists, so the new object is
				// included in the matrix; Changed follows the rebuild.
				this.DiscretizeGeoObjects();
				OnChanged(new EventArgs());
				this.FlowProject.NeedToSave = true; 
			}
		}

		// --------- protected methods ---------
		protected void OnChanged(EventArgs e)
		{
			if(Changed!=null)
				Changed(this,e);
		}
		protected void OnGeoMatrixChanged(GeoMatrixChangedEventArgs ce)
		{
			if(GeoMatrixChanged!=null)
				GeoMatrixChanged(this, ce);
		}
		internal void OnBoundPolyAdded(EventArgs e)
		{
			if(BoundPolyAdded!=null)
				BoundPolyAdded(this, e);
		}
		internal void OnBoundPolyDeleted(EventArgs e)
		{
			if(BoundPolyDeleted!=null)
				BoundPolyDeleted(this, e);
		}

		// --------- public methods ---------
		
		/// <summary>
		/// Die Geometrieobjekte werden automatisch in das
		/// an die Simulationsgröße angepasste GeoMatrix-Gitter
		/// diskretisiert.
		/// </summary>
		public void DiscretizeGeoObjects()
		{
			// The previous matrix is kept for GeoMatrixChanged; a fresh GeoMatrix and GeoVisMatrix
			// are built on every call, so references taken earlier point to the replaced ones.
			mGeoMatrixOld				= mGeoMatrix;
			mGeoMatrix					= new GeoMatrix();
			mGeoVisMatrix				= new GeoVisMatrix(mGeoMatrix);
			GeoWindowCoords winTemp = DataGeoList.WorldWindowSize;

			// nur so Fälle behandeln, in denen das Editierfenster sinnvoll ist
			
			if(winTemp.MinCoords == winTemp.MaxCoords)
			{
				// A window without extent leaves grid and matrix empty and returns without raising
				// GeoMatrixChanged.
				mVisGrid.Clear();
				mGeoMatrix.Clear();
				return;
			}

			// DATA-GRID
			// Gleitkommadivision des entsprechenden Koordinatenwertes
			double cellsXFloat = (winTemp.MaxX - winTemp.MinX) / mGridWidth;
			// ganzzahlige Division des entsprechenden Koordinatenwertes
			double cellsXInt = (int)((winTemp.MaxX - winTemp.MinX) / mGridWidth);

			// Example for X with width 23 and grid width 5: 4.6 cells truncate to 4, so xNodes = 1
			// + 5 = 6; an exact width of 20 gives 4 cells and xNodes = 5. Y follows the same rule.
			double cellsYFloat = (winTemp.MaxY - winTemp.MinY) / mGridWidth;
			double cellsYInt = (int)((winTemp.MaxY - winTemp.MinY) / mGridWidth);
	
			// jeweils größter ganzzahliger Divisionswert darf maximal 1 kleiner als
			// korrespondierender Gleitkommawert sein!!!!
			int xNodes;
			// bei Abweichung nahe Null, Korrekturmodus wegen numerischer Ungenauigkeiten
			if((cellsXFloat - cellsXInt) < 1e-10)
				xNodes = 1 + (int)((winTemp.MaxX - winTemp.MinX) / mGridWidth);
			else
				xNodes = 1 + (int)((winTemp.MaxX - winTemp.MinX) / mGridWidth + 1);

			// The 1e-10 tolerance treats a quotient just above a whole number as exact, so
			// rounding noise adds no extra node.
			int yNodes;
			// bei Abweichung nahe Null, Korrekturmodus wegen numerischer Ungenauigkeiten
			if((cellsYFloat - cellsYInt) < 1e-10)
				yNodes = 1 + (int)((winTemp.MaxY - winTemp.MinY) / mGridWidth);
			else
				yNodes = 1 + (int)((winTemp.MaxY - winTemp.MinY) / mGridWidth + 1);


			// zentriere so, dass mindestens ein Glitterrand von einer Gitterweite sichtbar ist
			winTemp.MinX	-= (((xNodes-1) * mGridWidth + winTemp.MinX - winTemp.MaxX) /2);
			// Each minimum moves by half the surplus of the node span over the window: width 23
			// with 6 nodes spans 25, so MinX moves left by 1 and the grid ends 1 past the old
			// right edge.
			winTemp.MinY	-= (((yNodes-1) * mGridWidth + winTemp.MinY - winTemp.MaxY) /2);
			// Maxima are recomputed from the shifted minima so each span is exactly (nodes - 1)
			// grid widths.
			winTemp.MaxX	= (xNodes - 1) * mGridWidth + winTemp.MinX;
			winTemp.MaxY	= (yNodes - 1) * mGridWidth + winTemp.MinY;

			// geometrische Gitterdateien erzeugen
			mVisGrid.Create(winTemp, xNodes, yNodes, mGridWidth);
			// Visual grid and matrix are built from the same window and node counts so they line
			// up.
			mGeoMatrix.Create(winTemp, xNodes, yNodes, mGridWidth);
			// diskretisiere alle Objekte aus der DataGeoList in ein Gitter
			mDataGeoList.Discretize(mGeoMatrix);
			// Raised after discretization, so handlers see the matrix already filled with the
			// objects.
			OnGeoMatrixChanged(new GeoMatrixChangedEventArgs(mGeoMatrix, mGeoMatrixOld));
		}

		public void Reset()
		{
			// Objects are deleted before the editor is reset. The defaults below must match the
			// field initializers so a reset document equals a new one.
			this.GeoEditor.DeleteAllObjects();
			this.GeoEditor.Reset();
			this.FlowProject.Reset();
			mAktID=1;
			mGridWidth	= 5;
			mNue			= 0.01;
			mTimeSteps	= 50;
		}

		/// <summary>
		/// Bestimmung der Spaltenindizes und der korrespondierenden Zeilenindizes der
		/// Nodes, die eine Ausgabe im Simulationsergebnis angeordnet haben.
		/// </summary>
		/// <param name="outX">x-Index der Spalten</param>
		/// <param name="outY">y-Index der korrespondierenden Zeile</param>
		public void GetDataOutputNodes(out int[] outX, out int[] outY)
		{
			// zunächst ermitteln, wie viele Ausgabeknotenpunkte vorhanden sind...
			int anzahl=0;
			outX=outY=null;
			// The first pass only counts, to size the arrays; the second fills them in the same
			// list order, so outX[i] and outY[i] belong to the same output point.
			foreach(IDataBase aktData in this.DataGeoList)
				if(aktData is DataOutputPoint)
					anzahl++;

			// wenn Ausgabeknoten vorhanden sind..
			if(anzahl>=0)
			{
				outX = new int[anzahl];
				outY = new int[anzahl];

				anzahl = 0;
				// dann bestimme Indizes...
				foreach(IDataBase aktData in this.DataGeoList)
					if(aktData is DataOutputPoint)
					{
								// zunächst TransformMatrix holen
						Geo2D koord=((DataOutputPoint)aktData).Coords*this.GeoMatrix.WorldGeoMatrixTransformer.Matrix;
						// Adding 0.5 before the cast rounds to the nearest index for non-negative
						// coordinates, e.g. 3.6 gives 4 and 3.4 gives 3.
						outX[anzahl] = (int)(koord.X + 0.5);
						outY[anzahl] = (int)(koord.Y + 0.5);
						anzahl++;
					}
			}
		}

		#endregion
    }

	/// <summary>
	/// FlowProject  verwaltet alle Simulationsdaten eines Projektes.
	/// </summary>
	public class FlowProject
	{
		private FlowDocument	flowDocument;
		private	string			mFileName;
		private bool			mNeedToSave;

		public FlowProject(FlowDocument flowDoc)
		{
			flowDocument=flowDoc;
			// Starts with an empty file name, which FileName and Save test for.
			this.Reset();
		}

		#region Public methods

		/// <summary>
		/// Der Dateiname wird ohne Verzeichnisnamen geliefert.
		/// </summary>
		public string FileName
		{
			get 
			{
				if(mFileName=="")
					return mFileName;
				// Only the part after the last backslash is returned; a name without a backslash
				// comes back unchanged.
				string[] teil		= mFileName.Split('\\');
				try
				{
					return teil[teil.Length - 1];
				}
				catch(Exception eins)
				{
					System.Windows.Forms.MessageBox.Show("Fehler in FlowDocument.SaveDocument()\n\n" + eins.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				return "";
			}
		}

		/// <summary>
		/// Der Projektname wird ohne Verzeichnisnamen und ohne Suffix .flow geliefert.
		/// </summary>
		public string ProjectName
		{
			// Every occurrence of ".flow" is removed, not only a trailing suffix.
			get	{ return FileName.Replace(".flow",""); }
		}

		/// <summary>
		/// Projekt wurde seit letztem Speichern verändert (<b>true</b>), Projekt wurde seit letztem Speichern nicht verändert (<b>false</b>).
		/// </summary>
		public bool NeedToSave
		{
			get	{ return mNeedToSave; }
			set	{ mNeedToSave = value; }
		}

		/// <summary>
		/// Speichert das FlowDocument-Objekt unter dem angegebenen Dateinamen.
		/// </summary>
		/// <param name="fileName">Dateiname inklusive Pfad des zu erstellenden Dokuments.</param>
		public void Save(string fileName)
		{
			// The name is stored before writing, so it stays set even if the save fails.
			mFileName = fileName;
			Save();
		}

		/// <summary>
		/// Geometrieobjekte und Simulationsparameter des FlowDocument-Objektes werden in eine Datei abgespeichert.
		/// </summary>
		public void Save()
		{
            DocSerialization serDoc = new DocSerialization(flowDocument);

            // binary speichern
			try
			{
				// An empty name goes to the catch below like any write error.
				if(mFileName=="")
					throw new SystemException("Kein Dateiname angegeben!");
				
                // FileMode.Create overwrites an existing file.
                using(FileStream fileS = new FileStream(mFileName,FileMode.Create))
                {
                    BinaryFormatter fFormatter = new BinaryFormatter();
                    fFormatter.Serialize(fileS, serDoc);
                }
			}
			catch(Exception eins)
			{
				System.Windows.Forms.MessageBox.Show("Fehler in FlowDocument.Save()\n\n" + eins.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				// nicht gespeichert: das Projekt bleibt als geändert markiert
				return;
			}
			// Reached only on success. Errors are shown in a message box and never rethrown, so
			// callers see a failure only through NeedToSave.
			mNeedToSave =false;
			ResourceManager messageResources = new ResourceManager("FlowSim.Core.FlowMessengerStrings",flowDocument.FlowMessenger.GetType().Assembly);
			flowDocument.FlowMessenger.Info=this.ProjectName + messageResources.GetString("Saved");
		}

		/// <summary>
		/// Die Geometrieobjekt und Simulationsparameter aus der angegebene Datei werden in das
		/// FlowDocument-Objekt geladen.
		/// </summary>
		/// <param name="fileName">Datei, die geladen werden soll.</param>
		public void Open(string fileName)
		{
			// Objekt zurücksetzen auf Ausgangszustand
			this.Reset();
			// Only project state is reset here; the document's lists stay as they were until a
			// file has been read. The name is kept even when reading fails.
			mFileName = fileName;
			FlowProject.DocSerialization serDoc=null;
			// binary versuchen
            try
            {
                using(FileStream fileS = new FileStream(fileName, FileMode.Open))
                {
                    BinaryFormatter fFormatter = new BinaryFormatter();
                    // nur die Typen eines Projekts werden gelesen
                    fFormatter.Binder = new DocBinder();
                
                    serDoc = (FlowProject.DocSerialization)fFormatter.Deserialize(fileS);
                }

				// weise den DocSerialization-Daten die entsprechenden nun gültigen Daten zu
				flowDocument.DataGeoList	= serDoc.DataGeoList;
				flowDocument.VisGeoList		= serDoc.VisGeoList;
				flowDocument.Nue			= serDoc.Nue;
				flowDocument.TimeSteps		= serDoc.TimeSteps;
				// GridWidth must be set before DiscretizeGeoObjects, which divides the window by
				// it.
				flowDocument.GridWidth		= serDoc.GridWidth;
				// Restoring AktID lets new objects continue the saved numbering.
				flowDocument.AktID			= serDoc.AktID;

				flowDocument.DiscretizeGeoObjects();

				// trage ggf. noch evtl. vorhandene BoundPolys ein
				// gehe alle VisGeos durch...
				foreach(IVisual aktVisGeo in flowDocument.VisGeoList)
					if(aktVisGeo is VisBoundPolygon)
						flowDocument.OnBoundPolyAdded(new EventArgs());
		    }
			catch(Exception eins)
			{
				System.Windows.Forms.MessageBox.Show("Fehler in FlowDocument.OpenDocument()\n\n" + eins.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				ResourceManager messageResources = new ResourceManager("FlowSim.Core.FlowMessengerStrings",flowDocument.FlowMessenger.GetType().Assembly);
				flowDocument.FlowMessenger.Info = messageResources.GetString("ErrorOpen");
			}
		}
		public void Reset()
		{
			mFileName	= "";
			mNeedToSave = false;
		}

		#endregion

		#region Nested class DocSerialization

		/// <summary>
		/// Die Simulationsdaten werden als serialisierbare Daten aus den FlowDocument-Objekt extrahiert.
		/// </summary>
		[Serializable] private class DocSerialization
		{
			// was alles herausgenommen werden muss für die Serliazation:
			public VisGeoList	VisGeoList;
			public DataGeoList	DataGeoList;
			public double		GridWidth;
			public double		Nue;
			public int			AktID;
			public int			TimeSteps;
			/// <summary>
			/// These fields are exactly what Open reads back, so both sides must change together.
			/// </summary>
			public DocSerialization(FlowDocument flowDoc)
			{
				VisGeoList	= flowDoc.VisGeoList;
				DataGeoList	= flowDoc.DataGeoList;
				GridWidth	= flowDoc.GridWidth;
				Nue			= flowDoc.Nue;
				AktID		= flowDoc.AktID;
				TimeSteps	= flowDoc.TimeSteps;
			}
		}

		/// <summary>
		/// Lässt beim Öffnen nur die Typen zu, aus denen ein Projekt besteht: die dieses Programms,
		/// ArrayList und Color. Jeder andere Typ in der Datei bricht das Öffnen ab.
		/// </summary>
		private class DocBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Types from this program's assembly are resolved by name with throwOnError set,
				// so an unknown name aborts the open.
				if(new System.Reflection.AssemblyName(assemblyName).Name == typeof(DocBinder).Assembly.GetName().Name)
					return typeof(DocBinder).Assembly.GetType(typeName, true);
				// ArrayList and Color are matched by full name only, whatever assembly the file
				// names.
				if(typeName == typeof(System.Collections.ArrayList).FullName)
					return typeof(System.Collections.ArrayList);
				if(typeName == typeof(System.Drawing.Color).FullName)
					return typeof(System.Drawing.Color);
				// Any other type a saved object needs must be admitted above, or files containing
				// it cannot be opened.
				throw new System.Runtime.Serialization.SerializationException(typeName + " gehört nicht zu einem FlowSim-Projekt");
			}
		}
		#endregion
	}
}
