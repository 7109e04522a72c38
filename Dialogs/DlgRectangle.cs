/*
 * A Windows Forms dialog for entering a rectangle as two corner points, each given by an X box and
 * a Y box. The constructor writes the given corners into the four boxes as text. The OK handler
 * parses that text back into the two Geo2D fields and only then builds mDataRect. VisGeoObj wraps
 * mDataRect in a VisRectangle, so it is filled only after a successful OK; before that, or after
 * Cancel, mDataRect is still null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Dialogs
{
	public class DlgRectangle : FlowSim.Dialogs.DlgBase
	{
		#region Constructors
		/// <summary>
		/// Both corners start as default-constructed Geo2D values.
		/// </summary>
		public DlgRectangle() : this(new Geo2D(),new Geo2D())
		{
		}
		#endregion
		/// <summary>
		/// pointDL is the lower-left corner and pointUR the upper-right corner. InitializeComponent
		/// must run first, because the number boxes do not exist before it.
		/// </summary>
		public DlgRectangle(Geo2D pointDL, Geo2D pointUR) : base()
		{
			InitializeComponent();

			mPointDL = pointDL;
			mPointUR = pointUR;

			// The "f4" format keeps the four decimals of the number boxes and uses the current
			// culture's decimal separator. For example, 3.14159 is shown as "3.1416", or "3,1416"
			// under a comma culture.
			numberBoxP1X.Text = mPointDL.X.ToString("f4");
			numberBoxP1Y.Text = mPointDL.Y.ToString("f4");
			numberBoxP2X.Text = mPointUR.X.ToString("f4");
			numberBoxP2Y.Text = mPointUR.Y.ToString("f4");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class is disposed even when disposing is false.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources=
				new System.Resources.ResourceManager(typeof(DlgRectangle));
			this.groupBoxP1 = new System.Windows.Forms.GroupBox();
			this.numberBoxP1Y = new FlowNumberBox();
			this.numberBoxP1X = new FlowNumberBox();
			this.labelP1Y = new System.Windows.Forms.Label();
			this.labelP1X = new System.Windows.Forms.Label();
			this.groupBoxP2 = new System.Windows.Forms.GroupBox();
			this.numberBoxP2Y = new FlowNumberBox();
			this.numberBoxP2X = new FlowNumberBox();
			this.labelP2Y = new System.Windows.Forms.Label();
			this.labelP2X = new System.Windows.Forms.Label();
			this.groupBoxP1.SuspendLayout();
			this.groupBoxP2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			// 
			// buttonOK
			// 
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBoxP1
			// 
			this.groupBoxP1.AccessibleDescription = ((string)(resources.GetObject("groupBoxP1.AccessibleDescription")));
			this.groupBoxP1.AccessibleName = ((string)(resources.GetObject("groupBoxP1.AccessibleName")));
			this.groupBoxP1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxP1.Anchor")));
			this.groupBoxP1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxP1.BackgroundImage")));
			this.groupBoxP1.Controls.Add(this.numberBoxP1Y);
			this.groupBoxP1.Controls.Add(this.numberBoxP1X);
			this.groupBoxP1.Controls.Add(this.labelP1Y);
			this.groupBoxP1.Controls.Add(this.labelP1X);
			this.groupBoxP1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxP1.Dock")));
			this.groupBoxP1.Enabled = ((bool)(resources.GetObject("groupBoxP1.Enabled")));
			this.groupBoxP1.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxP1.Font")));
			this.groupBoxP1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxP1.ImeMode")));
			this.groupBoxP1.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxP1.Location")));
			this.groupBoxP1.Name = "groupBoxP1";
			this.groupBoxP1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxP1.RightToLeft")));
			this.groupBoxP1.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxP1.Size")));
			this.groupBoxP1.TabIndex = ((int)(resources.GetObject("groupBoxP1.TabIndex")));
			this.groupBoxP1.TabStop = false;
			this.groupBoxP1.Text = resources.GetString("groupBoxP1.Text");
			this.groupBoxP1.Visible = ((bool)(resources.GetObject("groupBoxP1.Visible")));
			// 
			// numberBoxP1Y
			// 
			this.numberBoxP1Y.AccessibleDescription = ((string)(resources.GetObject("numberBoxP1Y.AccessibleDescription")));
			this.numberBoxP1Y.AccessibleName = ((string)(resources.GetObject("numberBoxP1Y.AccessibleName")));
			this.numberBoxP1Y.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxP1Y.Anchor")));
			this.numberBoxP1Y.AutoSize = ((bool)(resources.GetObject("numberBoxP1Y.AutoSize")));
			this.numberBoxP1Y.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxP1Y.BackgroundImage")));
			this.numberBoxP1Y.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxP1Y.Dock")));
			this.numberBoxP1Y.Enabled = ((bool)(resources.GetObject("numberBoxP1Y.Enabled")));
			this.numberBoxP1Y.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxP1Y.Font")));
			this.numberBoxP1Y.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxP1Y.ImeMode")));
			this.numberBoxP1Y.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxP1Y.Location")));
			this.numberBoxP1Y.MaxLength = ((int)(resources.GetObject("numberBoxP1Y.MaxLength")));
			this.numberBoxP1Y.Multiline = ((bool)(resources.GetObject("numberBoxP1Y.Multiline")));
			this.numberBoxP1Y.Name = "numberBoxP1Y";
			this.numberBoxP1Y.PasswordChar = ((char)(resources.GetObject("numberBoxP1Y.PasswordChar")));
			this.numberBoxP1Y.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxP1Y.RightToLeft")));
			this.numberBoxP1Y.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxP1Y.ScrollBars")));
			this.numberBoxP1Y.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxP1Y.Size")));
			this.numberBoxP1Y.TabIndex = ((int)(resources.GetObject("numberBoxP1Y.TabIndex")));
			this.numberBoxP1Y.Text = resources.GetString("numberBoxP1Y.Text");
			this.numberBoxP1Y.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxP1Y.TextAlign")));
			this.numberBoxP1Y.Visible = ((bool)(resources.GetObject("numberBoxP1Y.Visible")));
			this.numberBoxP1Y.WordWrap = ((bool)(resources.GetObject("numberBoxP1Y.WordWrap")));
			// 
			// numberBoxP1X
			// 
			this.numberBoxP1X.AccessibleDescription = ((string)(resources.GetObject("numberBoxP1X.AccessibleDescription")));
			this.numberBoxP1X.AccessibleName = ((string)(resources.GetObject("numberBoxP1X.AccessibleName")));
			this.numberBoxP1X.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxP1X.Anchor")));
			this.numberBoxP1X.AutoSize = ((bool)(resources.GetObject("numberBoxP1X.AutoSize")));
			this.numberBoxP1X.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxP1X.BackgroundImage")));
			this.numberBoxP1X.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxP1X.Dock")));
			this.numberBoxP1X.Enabled = ((bool)(resources.GetObject("numberBoxP1X.Enabled")));
			this.numberBoxP1X.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxP1X.Font")));
			this.numberBoxP1X.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxP1X.ImeMode")));
			this.numberBoxP1X.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxP1X.Location")));
			this.numberBoxP1X.MaxLength = ((int)(resources.GetObject("numberBoxP1X.MaxLength")));
			this.numberBoxP1X.Multiline = ((bool)(resources.GetObject("numberBoxP1X.Multiline")));
			this.numberBoxP1X.Name = "numberBoxP1X";
			this.numberBoxP1X.PasswordChar = ((char)(resources.GetObject("numberBoxP1X.PasswordChar")));
			this.numberBoxP1X.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxP1X.RightToLeft")));
			this.numberBoxP1X.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxP1X.ScrollBars")));
			this.numberBoxP1X.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxP1X.Size")));
			this.numberBoxP1X.TabIndex = ((int)(resources.GetObject("numberBoxP1X.TabIndex")));
			this.numberBoxP1X.Text = resources.GetString("numberBoxP1X.Text");
			this.numberBoxP1X.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxP1X.TextAlign")));
			this.numberBoxP1X.Visible = ((bool)(resources.GetObject("numberBoxP1X.Visible")));
			this.numberBoxP1X.WordWrap = ((bool)(resources.GetObject("numberBoxP1X.WordWrap")));
			// 
			// labelP1Y
			// 
			this.labelP1Y.AccessibleDescription = ((string)(resources.GetObject("labelP1Y.AccessibleDescription")));
			this.labelP1Y.AccessibleName = ((string)(resources.GetObject("labelP1Y.AccessibleName")));
			this.labelP1Y.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelP1Y.Anchor")));
			this.labelP1Y.AutoSize = ((bool)(resources.GetObject("labelP1Y.AutoSize")));
			this.labelP1Y.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelP1Y.Dock")));
			this.labelP1Y.Enabled = ((bool)(resources.GetObject("labelP1Y.Enabled")));
			this.labelP1Y.Font = ((System.Drawing.Font)(resources.GetObject("labelP1Y.Font")));
			this.labelP1Y.Image = ((System.Drawing.Image)(resources.GetObject("labelP1Y.Image")));
			this.labelP1Y.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP1Y.ImageAlign")));
			this.labelP1Y.ImageIndex = ((int)(resources.GetObject("labelP1Y.ImageIndex")));
			this.labelP1Y.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelP1Y.ImeMode")));
			this.labelP1Y.Location = ((System.Drawing.Point)(resources.GetObject("labelP1Y.Location")));
			this.labelP1Y.Name = "labelP1Y";
			this.labelP1Y.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelP1Y.RightToLeft")));
			this.labelP1Y.Size = ((System.Drawing.Size)(resources.GetObject("labelP1Y.Size")));
			this.labelP1Y.TabIndex = ((int)(resources.GetObject("labelP1Y.TabIndex")));
			this.labelP1Y.Text = resources.GetString("labelP1Y.Text");
			this.labelP1Y.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP1Y.TextAlign")));
			this.labelP1Y.Visible = ((bool)(resources.GetObject("labelP1Y.Visible")));
			// 
			// labelP1X
			// 
			this.labelP1X.AccessibleDescription = ((string)(resources.GetObject("labelP1X.AccessibleDescription")));
			this.labelP1X.AccessibleName = ((string)(resources.GetObject("labelP1X.AccessibleName")));
			this.labelP1X.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelP1X.Anchor")));
			this.labelP1X.AutoSize = ((bool)(resources.GetObject("labelP1X.AutoSize")));
			this.labelP1X.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelP1X.Dock")));
			this.labelP1X.Enabled = ((bool)(resources.GetObject("labelP1X.Enabled")));
			this.labelP1X.Font = ((System.Drawing.Font)(resources.GetObject("labelP1X.Font")));
			this.labelP1X.Image = ((System.Drawing.Image)(resources.GetObject("labelP1X.Image")));
			this.labelP1X.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP1X.ImageAlign")));
			this.labelP1X.ImageIndex = ((int)(resources.GetObject("labelP1X.ImageIndex")));
			this.labelP1X.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelP1X.ImeMode")));
			this.labelP1X.Location = ((System.Drawing.Point)(resources.GetObject("labelP1X.Location")));
			this.labelP1X.Name = "labelP1X";
			this.labelP1X.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelP1X.RightToLeft")));
			this.labelP1X.Size = ((System.Drawing.Size)(resources.GetObject("labelP1X.Size")));
			this.labelP1X.TabIndex = ((int)(resources.GetObject("labelP1X.TabIndex")));
			this.labelP1X.Text = resources.GetString("labelP1X.Text");
			this.labelP1X.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP1X.TextAlign")));
			this.labelP1X.Visible = ((bool)(resources.GetObject("labelP1X.Visible")));
			// 
			// groupBoxP2
			// 
			this.groupBoxP2.AccessibleDescription = ((string)(resources.GetObject("groupBoxP2.AccessibleDescription")));
			this.groupBoxP2.AccessibleName = ((string)(resources.GetObject("groupBoxP2.AccessibleName")));
			this.groupBoxP2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxP2.Anchor")));
			this.groupBoxP2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxP2.BackgroundImage")));
			this.groupBoxP2.Controls.Add(this.numberBoxP2Y);
			this.groupBoxP2.Controls.Add(this.numberBoxP2X);
			this.groupBoxP2.Controls.Add(this.labelP2Y);
			this.groupBoxP2.Controls.Add(this.labelP2X);
			this.groupBoxP2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxP2.Dock")));
			this.groupBoxP2.Enabled = ((bool)(resources.GetObject("groupBoxP2.Enabled")));
			this.groupBoxP2.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxP2.Font")));
			this.groupBoxP2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxP2.ImeMode")));
			this.groupBoxP2.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxP2.Location")));
			this.groupBoxP2.Name = "groupBoxP2";
			this.groupBoxP2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxP2.RightToLeft")));
			this.groupBoxP2.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxP2.Size")));
			this.groupBoxP2.TabIndex = ((int)(resources.GetObject("groupBoxP2.TabIndex")));
			this.groupBoxP2.TabStop = false;
			this.groupBoxP2.Text = resources.GetString("groupBoxP2.Text");
			this.groupBoxP2.Visible = ((bool)(resources.GetObject("groupBoxP2.Visible")));
			// 
			// numberBoxP2Y
			// 
			this.numberBoxP2Y.AccessibleDescription = ((string)(resources.GetObject("numberBoxP2Y.AccessibleDescription")));
			this.numberBoxP2Y.AccessibleName = ((string)(resources.GetObject("numberBoxP2Y.AccessibleName")));
			this.numberBoxP2Y.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxP2Y.Anchor")));
			this.numberBoxP2Y.AutoSize = ((bool)(resources.GetObject("numberBoxP2Y.AutoSize")));
			this.numberBoxP2Y.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxP2Y.BackgroundImage")));
			this.numberBoxP2Y.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxP2Y.Dock")));
			this.numberBoxP2Y.Enabled = ((bool)(resources.GetObject("numberBoxP2Y.Enabled")));
			this.numberBoxP2Y.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxP2Y.Font")));
			this.numberBoxP2Y.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxP2Y.ImeMode")));
			this.numberBoxP2Y.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxP2Y.Location")));
			this.numberBoxP2Y.MaxLength = ((int)(resources.GetObject("numberBoxP2Y.MaxLength")));
			this.numberBoxP2Y.Multiline = ((bool)(resources.GetObject("numberBoxP2Y.Multiline")));
			this.numberBoxP2Y.Name = "numberBoxP2Y";
			this.numberBoxP2Y.PasswordChar = ((char)(resources.GetObject("numberBoxP2Y.PasswordChar")));
			this.numberBoxP2Y.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxP2Y.RightToLeft")));
			this.numberBoxP2Y.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxP2Y.ScrollBars")));
			this.numberBoxP2Y.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxP2Y.Size")));
			this.numberBoxP2Y.TabIndex = ((int)(resources.GetObject("numberBoxP2Y.TabIndex")));
			this.numberBoxP2Y.Text = resources.GetString("numberBoxP2Y.Text");
			this.numberBoxP2Y.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxP2Y.TextAlign")));
			this.numberBoxP2Y.Visible = ((bool)(resources.GetObject("numberBoxP2Y.Visible")));
			this.numberBoxP2Y.WordWrap = ((bool)(resources.GetObject("numberBoxP2Y.WordWrap")));
			// 
			// numberBoxP2X
			// 
			this.numberBoxP2X.AccessibleDescription = ((string)(resources.GetObject("numberBoxP2X.AccessibleDescription")));
			this.numberBoxP2X.AccessibleName = ((string)(resources.GetObject("numberBoxP2X.AccessibleName")));
			this.numberBoxP2X.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxP2X.Anchor")));
			this.numberBoxP2X.AutoSize = ((bool)(resources.GetObject("numberBoxP2X.AutoSize")));
			this.numberBoxP2X.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxP2X.BackgroundImage")));
			this.numberBoxP2X.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxP2X.Dock")));
			this.numberBoxP2X.Enabled = ((bool)(resources.GetObject("numberBoxP2X.Enabled")));
			this.numberBoxP2X.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxP2X.Font")));
			this.numberBoxP2X.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxP2X.ImeMode")));
			this.numberBoxP2X.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxP2X.Location")));
			this.numberBoxP2X.MaxLength = ((int)(resources.GetObject("numberBoxP2X.MaxLength")));
			this.numberBoxP2X.Multiline = ((bool)(resources.GetObject("numberBoxP2X.Multiline")));
			this.numberBoxP2X.Name = "numberBoxP2X";
			this.numberBoxP2X.PasswordChar = ((char)(resources.GetObject("numberBoxP2X.PasswordChar")));
			this.numberBoxP2X.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxP2X.RightToLeft")));
			this.numberBoxP2X.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxP2X.ScrollBars")));
			this.numberBoxP2X.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxP2X.Size")));
			this.numberBoxP2X.TabIndex = ((int)(resources.GetObject("numberBoxP2X.TabIndex")));
			this.numberBoxP2X.Text = resources.GetString("numberBoxP2X.Text");
			this.numberBoxP2X.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxP2X.TextAlign")));
			this.numberBoxP2X.Visible = ((bool)(resources.GetObject("numberBoxP2X.Visible")));
			this.numberBoxP2X.WordWrap = ((bool)(resources.GetObject("numberBoxP2X.WordWrap")));
			// 
			// labelP2Y
			// 
			this.labelP2Y.AccessibleDescription = ((string)(resources.GetObject("labelP2Y.AccessibleDescription")));
			this.labelP2Y.AccessibleName = ((string)(resources.GetObject("labelP2Y.AccessibleName")));
			this.labelP2Y.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelP2Y.Anchor")));
			this.labelP2Y.AutoSize = ((bool)(resources.GetObject("labelP2Y.AutoSize")));
			this.labelP2Y.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelP2Y.Dock")));
			this.labelP2Y.Enabled = ((bool)(resources.GetObject("labelP2Y.Enabled")));
			this.labelP2Y.Font = ((System.Drawing.Font)(resources.GetObject("labelP2Y.Font")));
			this.labelP2Y.Image = ((System.Drawing.Image)(resources.GetObject("labelP2Y.Image")));
			this.labelP2Y.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP2Y.ImageAlign")));
			this.labelP2Y.ImageIndex = ((int)(resources.GetObject("labelP2Y.ImageIndex")));
			this.labelP2Y.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelP2Y.ImeMode")));
			this.labelP2Y.Location = ((System.Drawing.Point)(resources.GetObject("labelP2Y.Location")));
			this.labelP2Y.Name = "labelP2Y";
			this.labelP2Y.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelP2Y.RightToLeft")));
			this.labelP2Y.Size = ((System.Drawing.Size)(resources.GetObject("labelP2Y.Size")));
			this.labelP2Y.TabIndex = ((int)(resources.GetObject("labelP2Y.TabIndex")));
			this.labelP2Y.Text = resources.GetString("labelP2Y.Text");
			this.labelP2Y.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP2Y.TextAlign")));
			this.labelP2Y.Visible = ((bool)(resources.GetObject("labelP2Y.Visible")));
			// 
			// labelP2X
			// 
			this.labelP2X.AccessibleDescription = ((string)(resources.GetObject("labelP2X.AccessibleDescription")));
			this.labelP2X.AccessibleName = ((string)(resources.GetObject("labelP2X.AccessibleName")));
			this.labelP2X.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelP2X.Anchor")));
			this.labelP2X.AutoSize = ((bool)(resources.GetObject("labelP2X.AutoSize")));
			this.labelP2X.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelP2X.Dock")));
			this.labelP2X.Enabled = ((bool)(resources.GetObject("labelP2X.Enabled")));
			this.labelP2X.Font = ((System.Drawing.Font)(resources.GetObject("labelP2X.Font")));
			this.labelP2X.Image = ((System.Drawing.Image)(resources.GetObject("labelP2X.Image")));
			this.labelP2X.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP2X.ImageAlign")));
			this.labelP2X.ImageIndex = ((int)(resources.GetObject("labelP2X.ImageIndex")));
			this.labelP2X.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelP2X.ImeMode")));
			this.labelP2X.Location = ((System.Drawing.Point)(resources.GetObject("labelP2X.Location")));
			this.labelP2X.Name = "labelP2X";
			this.labelP2X.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelP2X.RightToLeft")));
			this.labelP2X.Size = ((System.Drawing.Size)(resources.GetObject("labelP2X.Size")));
			this.labelP2X.TabIndex = ((int)(resources.GetObject("labelP2X.TabIndex")));
			this.labelP2X.Text = resources.GetString("labelP2X.Text");
			this.labelP2X.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelP2X.TextAlign")));
			this.labelP2X.Visible = ((bool)(resources.GetObject("labelP2X.Visible")));
			// 
			// DlgRectangle
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxP1);
			this.Controls.Add(this.groupBoxP2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgRectangle";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.DlgRectangle_Load);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.groupBoxP2, 0);
			this.Controls.SetChildIndex(this.groupBoxP1, 0);
			this.groupBoxP1.ResumeLayout(false);
			this.groupBoxP2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void DlgRectangle_Load(object sender, System.EventArgs e)
		{
		
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// unlesbarer Text: kein Rechteck, der Dialog endet nicht mit OK
			try
			{
				// Double.Parse reads with the current culture, the same one the constructor's "f4"
				// text was written in. Boxes the user leaves unchanged therefore parse back to
				// their four-decimal values.
				mPointDL = new Geo2D(Double.Parse(numberBoxP1X.Text), Double.Parse(numberBoxP1Y.Text));
				// If only this line fails, mPointDL already holds the newly parsed corner while
				// mPointUR keeps its old value.
				mPointUR = new Geo2D(Double.Parse(numberBoxP2X.Text), Double.Parse(numberBoxP2Y.Text));
			}
			catch(FormatException)
			{
				// Setting DialogResult to None keeps a modal form open, so the user can correct
				// the entry.
				this.DialogResult = DialogResult.None;
				return;
			}
			// Runs only after both points parsed, so mDataRect never mixes old and new corners.
			mDataRect = new DataRectangle(0, mPointDL, mPointUR);
		}

		// ------------------------------------------------------------------------------- Dialog
		#region Components of the dialog
		private System.Windows.Forms.GroupBox groupBoxP1;
		private System.Windows.Forms.Label labelP1Y;
		private System.Windows.Forms.Label labelP1X;
		private System.Windows.Forms.GroupBox groupBoxP2;
		private System.Windows.Forms.Label labelP2Y;
		private System.Windows.Forms.Label labelP2X;
		private FlowNumberBox numberBoxP1X;
		private FlowNumberBox numberBoxP1Y;
		private FlowNumberBox numberBoxP2X;
		private FlowNumberBox numberBoxP2Y;
		#endregion

		// ------------------------------------------------------------------ Working objects

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Lower-left corner, set by the constructor and replaced when OK parses.
		/// </summary>
		Geo2D mPointDL;
		Geo2D mPointUR;
		/// <summary>
		/// Stays null until buttonOK_Click finishes without a parse error; VisGeoObj passes it on
		/// as it is.
		/// </summary>
		FlowSim.Geometries.GeoData.DataRectangle mDataRect=null;

		/// <summary>
		/// Each read of this property builds a new VisRectangle from mDataRect, so callers do not
		/// share one visual object between reads.
		/// </summary>
		public override FlowSim.Geometries.GeoVisual.IVisual VisGeoObj
		{
			get
			{
				return new VisRectangle(mDataRect);
			}
		}

	}
}
