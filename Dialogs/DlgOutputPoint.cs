/*
 * Shows a dialog where the user types X and Y coordinates. Clicking OK parses them into a Geo2D
 * and wraps it in a VisOutputPoint, which callers read through VisGeoObj. Most control positions,
 * texts and sizes are loaded from the form's resource file, so layout changes belong there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FlowSim.Geometries.GeoVisual;
using FlowSim.Geometries;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Lays the X and Y boxes out inside groupBoxCenter; flowNumberBox1 and flowNumberBox2 are
	/// never added to any container.
	/// </summary>
	public class DlgOutputPoint : FlowSim.Dialogs.DlgBase
	{
		#region Fields

		/// <summary>
		/// Holds the result of the last successful OK click; buttonOK_Click writes it and VisGeoObj
		/// returns it.
		/// </summary>
		private FlowSim.Geometries.GeoVisual.VisOutputPoint mVisOutputPoint;

		#endregion

		private FlowSim.Dialogs.FlowNumberBox flowNumberBox1;
		private FlowSim.Dialogs.FlowNumberBox flowNumberBox2;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.GroupBox groupBoxCenter;
		/// <summary>
		/// numberBoxX and numberBoxY hold the text that buttonOK_Click parses into the point's
		/// coordinates.
		/// </summary>
		private FlowSim.Dialogs.FlowNumberBox numberBoxY;
		private FlowSim.Dialogs.FlowNumberBox numberBoxX;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DlgOutputPoint()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgOutputPoint));
			this.flowNumberBox1 = new FlowSim.Dialogs.FlowNumberBox();
			this.flowNumberBox2 = new FlowSim.Dialogs.FlowNumberBox();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.groupBoxCenter = new System.Windows.Forms.GroupBox();
			this.numberBoxY = new FlowSim.Dialogs.FlowNumberBox();
			this.numberBoxX = new FlowSim.Dialogs.FlowNumberBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBoxCenter.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// flowNumberBox1
			// 
			this.flowNumberBox1.AccessibleDescription = resources.GetString("flowNumberBox1.AccessibleDescription");
			this.flowNumberBox1.AccessibleName = resources.GetString("flowNumberBox1.AccessibleName");
			this.flowNumberBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("flowNumberBox1.Anchor")));
			this.flowNumberBox1.AutoSize = ((bool)(resources.GetObject("flowNumberBox1.AutoSize")));
			this.flowNumberBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flowNumberBox1.BackgroundImage")));
			this.flowNumberBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("flowNumberBox1.Dock")));
			this.flowNumberBox1.Enabled = ((bool)(resources.GetObject("flowNumberBox1.Enabled")));
			this.flowNumberBox1.Font = ((System.Drawing.Font)(resources.GetObject("flowNumberBox1.Font")));
			this.flowNumberBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("flowNumberBox1.ImeMode")));
			this.flowNumberBox1.Location = ((System.Drawing.Point)(resources.GetObject("flowNumberBox1.Location")));
			this.flowNumberBox1.MaxLength = ((int)(resources.GetObject("flowNumberBox1.MaxLength")));
			this.flowNumberBox1.Multiline = ((bool)(resources.GetObject("flowNumberBox1.Multiline")));
			this.flowNumberBox1.Name = "flowNumberBox1";
			this.flowNumberBox1.PasswordChar = ((char)(resources.GetObject("flowNumberBox1.PasswordChar")));
			this.flowNumberBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("flowNumberBox1.RightToLeft")));
			this.flowNumberBox1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("flowNumberBox1.ScrollBars")));
			this.flowNumberBox1.Size = ((System.Drawing.Size)(resources.GetObject("flowNumberBox1.Size")));
			this.flowNumberBox1.TabIndex = ((int)(resources.GetObject("flowNumberBox1.TabIndex")));
			this.flowNumberBox1.Text = resources.GetString("flowNumberBox1.Text");
			this.flowNumberBox1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("flowNumberBox1.TextAlign")));
			this.flowNumberBox1.Visible = ((bool)(resources.GetObject("flowNumberBox1.Visible")));
			this.flowNumberBox1.WordWrap = ((bool)(resources.GetObject("flowNumberBox1.WordWrap")));
			// 
			// flowNumberBox2
			// 
			this.flowNumberBox2.AccessibleDescription = resources.GetString("flowNumberBox2.AccessibleDescription");
			this.flowNumberBox2.AccessibleName = resources.GetString("flowNumberBox2.AccessibleName");
			this.flowNumberBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("flowNumberBox2.Anchor")));
			this.flowNumberBox2.AutoSize = ((bool)(resources.GetObject("flowNumberBox2.AutoSize")));
			this.flowNumberBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flowNumberBox2.BackgroundImage")));
			this.flowNumberBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("flowNumberBox2.Dock")));
			this.flowNumberBox2.Enabled = ((bool)(resources.GetObject("flowNumberBox2.Enabled")));
			this.flowNumberBox2.Font = ((System.Drawing.Font)(resources.GetObject("flowNumberBox2.Font")));
			this.flowNumberBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("flowNumberBox2.ImeMode")));
			this.flowNumberBox2.Location = ((System.Drawing.Point)(resources.GetObject("flowNumberBox2.Location")));
			this.flowNumberBox2.MaxLength = ((int)(resources.GetObject("flowNumberBox2.MaxLength")));
			this.flowNumberBox2.Multiline = ((bool)(resources.GetObject("flowNumberBox2.Multiline")));
			this.flowNumberBox2.Name = "flowNumberBox2";
			this.flowNumberBox2.PasswordChar = ((char)(resources.GetObject("flowNumberBox2.PasswordChar")));
			this.flowNumberBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("flowNumberBox2.RightToLeft")));
			this.flowNumberBox2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("flowNumberBox2.ScrollBars")));
			this.flowNumberBox2.Size = ((System.Drawing.Size)(resources.GetObject("flowNumberBox2.Size")));
			this.flowNumberBox2.TabIndex = ((int)(resources.GetObject("flowNumberBox2.TabIndex")));
			this.flowNumberBox2.Text = resources.GetString("flowNumberBox2.Text");
			this.flowNumberBox2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("flowNumberBox2.TextAlign")));
			this.flowNumberBox2.Visible = ((bool)(resources.GetObject("flowNumberBox2.Visible")));
			this.flowNumberBox2.WordWrap = ((bool)(resources.GetObject("flowNumberBox2.WordWrap")));
			// 
			// labelY
			// 
			this.labelY.AccessibleDescription = resources.GetString("labelY.AccessibleDescription");
			this.labelY.AccessibleName = resources.GetString("labelY.AccessibleName");
			this.labelY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelY.Anchor")));
			this.labelY.AutoSize = ((bool)(resources.GetObject("labelY.AutoSize")));
			this.labelY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelY.Dock")));
			this.labelY.Enabled = ((bool)(resources.GetObject("labelY.Enabled")));
			this.labelY.Font = ((System.Drawing.Font)(resources.GetObject("labelY.Font")));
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
			// labelX
			// 
			this.labelX.AccessibleDescription = resources.GetString("labelX.AccessibleDescription");
			this.labelX.AccessibleName = resources.GetString("labelX.AccessibleName");
			this.labelX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelX.Anchor")));
			this.labelX.AutoSize = ((bool)(resources.GetObject("labelX.AutoSize")));
			this.labelX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelX.Dock")));
			this.labelX.Enabled = ((bool)(resources.GetObject("labelX.Enabled")));
			this.labelX.Font = ((System.Drawing.Font)(resources.GetObject("labelX.Font")));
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
			// groupBoxCenter
			// 
			this.groupBoxCenter.AccessibleDescription = resources.GetString("groupBoxCenter.AccessibleDescription");
			this.groupBoxCenter.AccessibleName = resources.GetString("groupBoxCenter.AccessibleName");
			this.groupBoxCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxCenter.Anchor")));
			this.groupBoxCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxCenter.BackgroundImage")));
			this.groupBoxCenter.Controls.Add(this.numberBoxY);
			this.groupBoxCenter.Controls.Add(this.numberBoxX);
			this.groupBoxCenter.Controls.Add(this.label1);
			this.groupBoxCenter.Controls.Add(this.label2);
			this.groupBoxCenter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxCenter.Dock")));
			this.groupBoxCenter.Enabled = ((bool)(resources.GetObject("groupBoxCenter.Enabled")));
			this.groupBoxCenter.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxCenter.Font")));
			this.groupBoxCenter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxCenter.ImeMode")));
			this.groupBoxCenter.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxCenter.Location")));
			this.groupBoxCenter.Name = "groupBoxCenter";
			this.groupBoxCenter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxCenter.RightToLeft")));
			this.groupBoxCenter.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxCenter.Size")));
			this.groupBoxCenter.TabIndex = ((int)(resources.GetObject("groupBoxCenter.TabIndex")));
			this.groupBoxCenter.TabStop = false;
			this.groupBoxCenter.Text = resources.GetString("groupBoxCenter.Text");
			this.groupBoxCenter.Visible = ((bool)(resources.GetObject("groupBoxCenter.Visible")));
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
			this.numberBoxY.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxY.Font")));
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
			// numberBoxX
			// 
			this.numberBoxX.AccessibleDescription = resources.GetString("numberBoxX.AccessibleDescription");
			this.numberBoxX.AccessibleName = resources.GetString("numberBoxX.AccessibleName");
			this.numberBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxX.Anchor")));
			this.numberBoxX.AutoSize = ((bool)(resources.GetObject("numberBoxX.AutoSize")));
			this.numberBoxX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxX.BackgroundImage")));
			this.numberBoxX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxX.Dock")));
			this.numberBoxX.Enabled = ((bool)(resources.GetObject("numberBoxX.Enabled")));
			this.numberBoxX.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxX.Font")));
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
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// DlgOutputPoint
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxCenter);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgOutputPoint";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.groupBoxCenter, 0);
			this.groupBoxCenter.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Stays null until OK is clicked, so a cancelled dialog hands the caller no object.
		/// </summary>
		public override FlowSim.Geometries.GeoVisual.IVisual VisGeoObj
		{
			get { return mVisOutputPoint; }
		}

		#endregion

		#region Events

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Double.Parse uses the current culture and throws on empty or non-numeric text; then
			// no output point is built and the dialog does not end with OK. The first argument is
			// always 0.
			try
			{
				mVisOutputPoint = new FlowSim.Geometries.GeoVisual.VisOutputPoint
					(0, new Geo2D(Double.Parse(numberBoxX.Text), Double.Parse(numberBoxY.Text)));
			}
			catch(FormatException)
			{
				// None keeps the modal form open so the user can correct the entry, and the field
				// keeps its earlier value.
				this.DialogResult = DialogResult.None;
			}
		}
		#endregion
	}
}
