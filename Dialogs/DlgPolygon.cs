/*
 * Collects a polygon node by node in two steps. First, the user enters a node count, which
 * validation requires to be at least 2, and chooses whether the polygon is closed. buttonNext1
 * then swaps the form to coordinate entry. Each buttonNext2 click appends one Geo2D to mDataPoly,
 * until mCounter passes mNumerNodes and the dialog closes with OK. VisGeoObj exposes the collected
 * data as a VisPolygon.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoVisual;
using FlowSim.Geometries.GeoData;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Zusammenfassung für DlgPolygon.
	/// </summary>
	public class DlgPolygon : FlowSim.Dialogs.DlgBase
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonNext1;
		protected System.Windows.Forms.TextBox textBoxNumber;
		private FlowSim.Dialogs.FlowNumberBox numberBoxX;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private FlowSim.Dialogs.FlowNumberBox numberBoxY;
		private System.Windows.Forms.Button buttonNext2;
		protected System.Windows.Forms.CheckBox checkBoxClosed;
		protected FlowSim.Geometries.GeoData.DataPolygon mDataPoly;
		protected FlowSim.Geometries.Geo2D mFirstNode;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// mCounter is the 1-based number of the node being entered; it stays 0 until buttonNext1
		/// starts coordinate entry.
		/// </summary>
		protected int mCounter = 0;
		protected int mNumerNodes = 0;

		public DlgPolygon()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// The polygon starts empty and receives one node per buttonNext2 click.
			mDataPoly = new DataPolygon(0);
			numberBoxX.Text = numberBoxY.Text = (0.0).ToString("f2");
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgPolygon));
			this.buttonNext1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxClosed = new System.Windows.Forms.CheckBox();
			this.labelY = new System.Windows.Forms.Label();
			this.numberBoxY = new FlowSim.Dialogs.FlowNumberBox();
			this.labelX = new System.Windows.Forms.Label();
			this.numberBoxX = new FlowSim.Dialogs.FlowNumberBox();
			this.textBoxNumber = new System.Windows.Forms.TextBox();
			this.buttonNext2 = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = ((string)(resources.GetObject("buttonCancel.AccessibleDescription")));
			this.buttonCancel.AccessibleName = ((string)(resources.GetObject("buttonCancel.AccessibleName")));
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
			this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
			this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
			this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
			this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
			this.buttonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancel.ImeMode")));
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancel.RightToLeft")));
			this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
			this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
			this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = ((string)(resources.GetObject("buttonOK.AccessibleDescription")));
			this.buttonOK.AccessibleName = ((string)(resources.GetObject("buttonOK.AccessibleName")));
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOK.Dock")));
			this.buttonOK.Enabled = ((bool)(resources.GetObject("buttonOK.Enabled")));
			this.buttonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOK.FlatStyle")));
			this.buttonOK.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Font")));
			this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
			this.buttonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.ImageAlign")));
			this.buttonOK.ImageIndex = ((int)(resources.GetObject("buttonOK.ImageIndex")));
			this.buttonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOK.ImeMode")));
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOK.RightToLeft")));
			this.buttonOK.Size = ((System.Drawing.Size)(resources.GetObject("buttonOK.Size")));
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			this.buttonOK.Text = resources.GetString("buttonOK.Text");
			this.buttonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.TextAlign")));
			this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
			// 
			// buttonNext1
			// 
			this.buttonNext1.AccessibleDescription = resources.GetString("buttonNext1.AccessibleDescription");
			this.buttonNext1.AccessibleName = resources.GetString("buttonNext1.AccessibleName");
			this.buttonNext1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonNext1.Anchor")));
			this.buttonNext1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNext1.BackgroundImage")));
			this.buttonNext1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonNext1.Dock")));
			this.buttonNext1.Enabled = ((bool)(resources.GetObject("buttonNext1.Enabled")));
			this.errorProvider.SetError(this.buttonNext1, resources.GetString("buttonNext1.Error"));
			this.buttonNext1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonNext1.FlatStyle")));
			this.buttonNext1.Font = ((System.Drawing.Font)(resources.GetObject("buttonNext1.Font")));
			this.errorProvider.SetIconAlignment(this.buttonNext1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNext1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.buttonNext1, ((int)(resources.GetObject("buttonNext1.IconPadding"))));
			this.buttonNext1.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext1.Image")));
			this.buttonNext1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNext1.ImageAlign")));
			this.buttonNext1.ImageIndex = ((int)(resources.GetObject("buttonNext1.ImageIndex")));
			this.buttonNext1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonNext1.ImeMode")));
			this.buttonNext1.Location = ((System.Drawing.Point)(resources.GetObject("buttonNext1.Location")));
			this.buttonNext1.Name = "buttonNext1";
			this.buttonNext1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonNext1.RightToLeft")));
			this.buttonNext1.Size = ((System.Drawing.Size)(resources.GetObject("buttonNext1.Size")));
			this.buttonNext1.TabIndex = ((int)(resources.GetObject("buttonNext1.TabIndex")));
			this.buttonNext1.Text = resources.GetString("buttonNext1.Text");
			this.buttonNext1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNext1.TextAlign")));
			this.buttonNext1.Visible = ((bool)(resources.GetObject("buttonNext1.Visible")));
			this.buttonNext1.Click += new System.EventHandler(this.buttonNext1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.checkBoxClosed);
			this.groupBox1.Controls.Add(this.labelY);
			this.groupBox1.Controls.Add(this.numberBoxY);
			this.groupBox1.Controls.Add(this.labelX);
			this.groupBox1.Controls.Add(this.numberBoxX);
			this.groupBox1.Controls.Add(this.textBoxNumber);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// checkBoxClosed
			// 
			this.checkBoxClosed.AccessibleDescription = resources.GetString("checkBoxClosed.AccessibleDescription");
			this.checkBoxClosed.AccessibleName = resources.GetString("checkBoxClosed.AccessibleName");
			this.checkBoxClosed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxClosed.Anchor")));
			this.checkBoxClosed.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxClosed.Appearance")));
			this.checkBoxClosed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxClosed.BackgroundImage")));
			this.checkBoxClosed.CausesValidation = false;
			this.checkBoxClosed.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxClosed.CheckAlign")));
			this.checkBoxClosed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxClosed.Dock")));
			this.checkBoxClosed.Enabled = ((bool)(resources.GetObject("checkBoxClosed.Enabled")));
			this.errorProvider.SetError(this.checkBoxClosed, resources.GetString("checkBoxClosed.Error"));
			this.checkBoxClosed.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxClosed.FlatStyle")));
			this.checkBoxClosed.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxClosed.Font")));
			this.errorProvider.SetIconAlignment(this.checkBoxClosed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxClosed.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.checkBoxClosed, ((int)(resources.GetObject("checkBoxClosed.IconPadding"))));
			this.checkBoxClosed.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxClosed.Image")));
			this.checkBoxClosed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxClosed.ImageAlign")));
			this.checkBoxClosed.ImageIndex = ((int)(resources.GetObject("checkBoxClosed.ImageIndex")));
			this.checkBoxClosed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxClosed.ImeMode")));
			this.checkBoxClosed.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxClosed.Location")));
			this.checkBoxClosed.Name = "checkBoxClosed";
			this.checkBoxClosed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxClosed.RightToLeft")));
			this.checkBoxClosed.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxClosed.Size")));
			this.checkBoxClosed.TabIndex = ((int)(resources.GetObject("checkBoxClosed.TabIndex")));
			this.checkBoxClosed.Text = resources.GetString("checkBoxClosed.Text");
			this.checkBoxClosed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxClosed.TextAlign")));
			this.checkBoxClosed.Visible = ((bool)(resources.GetObject("checkBoxClosed.Visible")));
			// 
			// labelY
			// 
			this.labelY.AccessibleDescription = resources.GetString("labelY.AccessibleDescription");
			this.labelY.AccessibleName = resources.GetString("labelY.AccessibleName");
			this.labelY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelY.Anchor")));
			this.labelY.AutoSize = ((bool)(resources.GetObject("labelY.AutoSize")));
			this.labelY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelY.Dock")));
			this.labelY.Enabled = ((bool)(resources.GetObject("labelY.Enabled")));
			this.errorProvider.SetError(this.labelY, resources.GetString("labelY.Error"));
			this.labelY.Font = ((System.Drawing.Font)(resources.GetObject("labelY.Font")));
			this.errorProvider.SetIconAlignment(this.labelY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelY, ((int)(resources.GetObject("labelY.IconPadding"))));
			this.labelY.Image = ((System.Drawing.Image)(resources.GetObject("labelY.Image")));
			this.labelY.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelY.ImageAlign")));
			this.labelY.ImageIndex = ((int)(resources.GetObject("labelY.ImageIndex")));
			this.labelY.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelY.ImeMode")));
			this.labelY.Location = ((System.Drawing.Point)(resources.GetObject("labelY.Location")));
			this.labelY.Name = "labelY";
			this.labelY.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelY.RightToLeft")));
			this.labelY.Size = ((System.Drawing.Size)(resources.GetObject("labelY.Size")));
			this.labelY.TabIndex = ((int)(resources.GetObject("labelY.TabIndex")));
			this.labelY.Text = resources.GetString("labelY.Text");
			this.labelY.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelY.TextAlign")));
			this.labelY.Visible = ((bool)(resources.GetObject("labelY.Visible")));
			// 
			// numberBoxY
			// 
			this.numberBoxY.AccessibleDescription = resources.GetString("numberBoxY.AccessibleDescription");
			this.numberBoxY.AccessibleName = resources.GetString("numberBoxY.AccessibleName");
			this.numberBoxY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxY.Anchor")));
			this.numberBoxY.AutoSize = ((bool)(resources.GetObject("numberBoxY.AutoSize")));
			this.numberBoxY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxY.BackgroundImage")));
			this.numberBoxY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxY.Dock")));
			this.numberBoxY.Enabled = ((bool)(resources.GetObject("numberBoxY.Enabled")));
			this.errorProvider.SetError(this.numberBoxY, resources.GetString("numberBoxY.Error"));
			this.numberBoxY.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxY.Font")));
			this.errorProvider.SetIconAlignment(this.numberBoxY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numberBoxY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.numberBoxY, ((int)(resources.GetObject("numberBoxY.IconPadding"))));
			this.numberBoxY.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxY.ImeMode")));
			this.numberBoxY.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxY.Location")));
			this.numberBoxY.MaxLength = ((int)(resources.GetObject("numberBoxY.MaxLength")));
			this.numberBoxY.Multiline = ((bool)(resources.GetObject("numberBoxY.Multiline")));
			this.numberBoxY.Name = "numberBoxY";
			this.numberBoxY.PasswordChar = ((char)(resources.GetObject("numberBoxY.PasswordChar")));
			this.numberBoxY.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxY.RightToLeft")));
			this.numberBoxY.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxY.ScrollBars")));
			this.numberBoxY.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxY.Size")));
			this.numberBoxY.TabIndex = ((int)(resources.GetObject("numberBoxY.TabIndex")));
			this.numberBoxY.Text = resources.GetString("numberBoxY.Text");
			this.numberBoxY.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxY.TextAlign")));
			this.numberBoxY.Visible = ((bool)(resources.GetObject("numberBoxY.Visible")));
			this.numberBoxY.WordWrap = ((bool)(resources.GetObject("numberBoxY.WordWrap")));
			// 
			// labelX
			// 
			this.labelX.AccessibleDescription = resources.GetString("labelX.AccessibleDescription");
			this.labelX.AccessibleName = resources.GetString("labelX.AccessibleName");
			this.labelX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelX.Anchor")));
			this.labelX.AutoSize = ((bool)(resources.GetObject("labelX.AutoSize")));
			this.labelX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelX.Dock")));
			this.labelX.Enabled = ((bool)(resources.GetObject("labelX.Enabled")));
			this.errorProvider.SetError(this.labelX, resources.GetString("labelX.Error"));
			this.labelX.Font = ((System.Drawing.Font)(resources.GetObject("labelX.Font")));
			this.errorProvider.SetIconAlignment(this.labelX, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelX.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelX, ((int)(resources.GetObject("labelX.IconPadding"))));
			this.labelX.Image = ((System.Drawing.Image)(resources.GetObject("labelX.Image")));
			this.labelX.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelX.ImageAlign")));
			this.labelX.ImageIndex = ((int)(resources.GetObject("labelX.ImageIndex")));
			this.labelX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelX.ImeMode")));
			this.labelX.Location = ((System.Drawing.Point)(resources.GetObject("labelX.Location")));
			this.labelX.Name = "labelX";
			this.labelX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelX.RightToLeft")));
			this.labelX.Size = ((System.Drawing.Size)(resources.GetObject("labelX.Size")));
			this.labelX.TabIndex = ((int)(resources.GetObject("labelX.TabIndex")));
			this.labelX.Text = resources.GetString("labelX.Text");
			this.labelX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelX.TextAlign")));
			this.labelX.Visible = ((bool)(resources.GetObject("labelX.Visible")));
			// 
			// numberBoxX
			// 
			this.numberBoxX.AccessibleDescription = resources.GetString("numberBoxX.AccessibleDescription");
			this.numberBoxX.AccessibleName = resources.GetString("numberBoxX.AccessibleName");
			this.numberBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxX.Anchor")));
			this.numberBoxX.AutoSize = ((bool)(resources.GetObject("numberBoxX.AutoSize")));
			this.numberBoxX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxX.BackgroundImage")));
			this.numberBoxX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxX.Dock")));
			this.numberBoxX.Enabled = ((bool)(resources.GetObject("numberBoxX.Enabled")));
			this.errorProvider.SetError(this.numberBoxX, resources.GetString("numberBoxX.Error"));
			this.numberBoxX.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxX.Font")));
			this.errorProvider.SetIconAlignment(this.numberBoxX, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numberBoxX.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.numberBoxX, ((int)(resources.GetObject("numberBoxX.IconPadding"))));
			this.numberBoxX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxX.ImeMode")));
			this.numberBoxX.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxX.Location")));
			this.numberBoxX.MaxLength = ((int)(resources.GetObject("numberBoxX.MaxLength")));
			this.numberBoxX.Multiline = ((bool)(resources.GetObject("numberBoxX.Multiline")));
			this.numberBoxX.Name = "numberBoxX";
			this.numberBoxX.PasswordChar = ((char)(resources.GetObject("numberBoxX.PasswordChar")));
			this.numberBoxX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxX.RightToLeft")));
			this.numberBoxX.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxX.ScrollBars")));
			this.numberBoxX.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxX.Size")));
			this.numberBoxX.TabIndex = ((int)(resources.GetObject("numberBoxX.TabIndex")));
			this.numberBoxX.Text = resources.GetString("numberBoxX.Text");
			this.numberBoxX.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxX.TextAlign")));
			this.numberBoxX.Visible = ((bool)(resources.GetObject("numberBoxX.Visible")));
			this.numberBoxX.WordWrap = ((bool)(resources.GetObject("numberBoxX.WordWrap")));
			// 
			// textBoxNumber
			// 
			this.textBoxNumber.AccessibleDescription = resources.GetString("textBoxNumber.AccessibleDescription");
			this.textBoxNumber.AccessibleName = resources.GetString("textBoxNumber.AccessibleName");
			this.textBoxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxNumber.Anchor")));
			this.textBoxNumber.AutoSize = ((bool)(resources.GetObject("textBoxNumber.AutoSize")));
			this.textBoxNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxNumber.BackgroundImage")));
			this.textBoxNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxNumber.Dock")));
			this.textBoxNumber.Enabled = ((bool)(resources.GetObject("textBoxNumber.Enabled")));
			this.errorProvider.SetError(this.textBoxNumber, resources.GetString("textBoxNumber.Error"));
			this.textBoxNumber.Font = ((System.Drawing.Font)(resources.GetObject("textBoxNumber.Font")));
			this.errorProvider.SetIconAlignment(this.textBoxNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxNumber.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.textBoxNumber, ((int)(resources.GetObject("textBoxNumber.IconPadding"))));
			this.textBoxNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxNumber.ImeMode")));
			this.textBoxNumber.Location = ((System.Drawing.Point)(resources.GetObject("textBoxNumber.Location")));
			this.textBoxNumber.MaxLength = ((int)(resources.GetObject("textBoxNumber.MaxLength")));
			this.textBoxNumber.Multiline = ((bool)(resources.GetObject("textBoxNumber.Multiline")));
			this.textBoxNumber.Name = "textBoxNumber";
			this.textBoxNumber.PasswordChar = ((char)(resources.GetObject("textBoxNumber.PasswordChar")));
			this.textBoxNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxNumber.RightToLeft")));
			this.textBoxNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxNumber.ScrollBars")));
			this.textBoxNumber.Size = ((System.Drawing.Size)(resources.GetObject("textBoxNumber.Size")));
			this.textBoxNumber.TabIndex = ((int)(resources.GetObject("textBoxNumber.TabIndex")));
			this.textBoxNumber.Text = resources.GetString("textBoxNumber.Text");
			this.textBoxNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxNumber.TextAlign")));
			this.textBoxNumber.Visible = ((bool)(resources.GetObject("textBoxNumber.Visible")));
			this.textBoxNumber.WordWrap = ((bool)(resources.GetObject("textBoxNumber.WordWrap")));
			this.textBoxNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxNumber_Validating);
			this.textBoxNumber.Validated += new System.EventHandler(this.textBoxNumber_Validated);
			// 
			// buttonNext2
			// 
			this.buttonNext2.AccessibleDescription = resources.GetString("buttonNext2.AccessibleDescription");
			this.buttonNext2.AccessibleName = resources.GetString("buttonNext2.AccessibleName");
			this.buttonNext2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonNext2.Anchor")));
			this.buttonNext2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNext2.BackgroundImage")));
			this.buttonNext2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonNext2.Dock")));
			this.buttonNext2.Enabled = ((bool)(resources.GetObject("buttonNext2.Enabled")));
			this.errorProvider.SetError(this.buttonNext2, resources.GetString("buttonNext2.Error"));
			this.buttonNext2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonNext2.FlatStyle")));
			this.buttonNext2.Font = ((System.Drawing.Font)(resources.GetObject("buttonNext2.Font")));
			this.errorProvider.SetIconAlignment(this.buttonNext2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNext2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.buttonNext2, ((int)(resources.GetObject("buttonNext2.IconPadding"))));
			this.buttonNext2.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext2.Image")));
			this.buttonNext2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNext2.ImageAlign")));
			this.buttonNext2.ImageIndex = ((int)(resources.GetObject("buttonNext2.ImageIndex")));
			this.buttonNext2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonNext2.ImeMode")));
			this.buttonNext2.Location = ((System.Drawing.Point)(resources.GetObject("buttonNext2.Location")));
			this.buttonNext2.Name = "buttonNext2";
			this.buttonNext2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonNext2.RightToLeft")));
			this.buttonNext2.Size = ((System.Drawing.Size)(resources.GetObject("buttonNext2.Size")));
			this.buttonNext2.TabIndex = ((int)(resources.GetObject("buttonNext2.TabIndex")));
			this.buttonNext2.Text = resources.GetString("buttonNext2.Text");
			this.buttonNext2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNext2.TextAlign")));
			this.buttonNext2.Visible = ((bool)(resources.GetObject("buttonNext2.Visible")));
			this.buttonNext2.Click += new System.EventHandler(this.buttonNext2_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// DlgPolygon
			// 
			this.AcceptButton = null;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = null;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.buttonNext2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonNext1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgPolygon";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.buttonNext1, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.buttonNext2, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void textBoxNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				mNumerNodes = Int32.Parse(((System.Windows.Forms.TextBox)sender).Text);
				errorProvider.SetError((System.Windows.Forms.TextBox)sender, "");
			}
			catch
			{
				// Cancelling keeps focus in the box, and the error icon shows until a valid count
				// is entered.
				e.Cancel = true;
				((System.Windows.Forms.TextBox)sender).Text = "";
				errorProvider.SetError((System.Windows.Forms.TextBox)sender, "Bitte geben Sie eine Zahl größer als 1 ein!");
			}
			// If parsing failed, mNumerNodes still holds its previous value, and it is checked
			// here as well. Input such as "1" or "-3" is rejected and clears the box.
			if ( mNumerNodes < 2 )
			{
				e.Cancel = true;
				((System.Windows.Forms.TextBox)sender).Text = "";
				errorProvider.SetError((System.Windows.Forms.TextBox)sender, "Bitte geben Sie eine Zahl größer als 1 ein!");
			}

		}

		/// <summary>
		/// This only runs when Validating did not cancel, so Parse succeeds here. It rewrites the
		/// text in normalized form, for example "05" becomes "5".
		/// </summary>
		private void textBoxNumber_Validated(object sender, System.EventArgs e)
		{
			((System.Windows.Forms.TextBox)sender).Text = Int32.Parse(((System.Windows.Forms.TextBox)sender).Text).ToString();
		}

		private void buttonNext1_Click(object sender, System.EventArgs e)
		{
			textBoxNumber.Hide();
			buttonNext1.Hide();
			checkBoxClosed.Hide();
			buttonNext2.Show();
			labelX.Show();
			labelY.Show();
			numberBoxX.Show();
			numberBoxY.Show();

			// The node caption comes from the DlgStrings resource set, not from this form's
			// resources.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager("FlowSim.Dialogs.DlgStrings", this.GetType().Assembly);

			groupBox1.Text = resources.GetString("Node") + " 1:";
			mCounter = 1;
		}

		private void buttonNext2_Click(object sender, System.EventArgs e)
		{
			Geo2D newNode = new Geo2D(Double.Parse(numberBoxX.Text), Double.Parse(numberBoxY.Text));
			mDataPoly.AddNode(newNode);
			if ( mCounter == 1 ) mFirstNode = newNode;
			mCounter++;
			// With mNumerNodes = 3, clicks add nodes 1, 2 and 3. mCounter reaches 3 after the
			// second click, which relabels the button, and reaching 4 on the third click closes
			// the dialog.
			if ( mCounter <= mNumerNodes)
			{
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager("FlowSim.Dialogs.DlgStrings", this.GetType().Assembly);

				groupBox1.Text = resources.GetString("Node") + " " + mCounter.ToString() + ":";
				numberBoxX.Text = numberBoxY.Text = (0.0).ToString("f2");
				if(mCounter == mNumerNodes)
				{
					buttonNext2.Text = resources.GetString("Complete");
				}
			}
			else
			{
				// For a closed polygon, the first node's reference is appended again, so 3 entered
				// nodes produce 4 entries.
				if(checkBoxClosed.Checked) mDataPoly.AddNode(mFirstNode);
				this.DialogResult = DialogResult.OK;
                this.Close();
			}
		}

        public override IVisual VisGeoObj
        {
            get
            {
               // Each get builds a new VisPolygon over the same mDataPoly.
               return new VisPolygon( this.mDataPoly );
            }
        }
	}
}
