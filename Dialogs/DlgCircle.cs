/*
 * Edits a circle given by an id, a radius and a center. The constructor fills three number boxes
 * with the values formatted to four decimals. Clicking OK parses the boxes back and, when all
 * three parse, builds a VisCircle from the id and the parsed values, which VisGeoObj hands out. If
 * any box fails to parse, DialogResult is reset to None so the dialog stays open.
 */
#region Using Directives
using System;
using Sys = System;
using FlowSim.Geometries.GeoVisual;
#endregion

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Description of DlgCircle.
	/// </summary>
	public class DlgCircle : DlgBase
	{
		private System.Windows.Forms.GroupBox groupBoxCenter;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.GroupBox groupBoxRadius;
		private FlowNumberBox numberBoxRadius;
		private FlowNumberBox numberBoxX;
		private FlowNumberBox numberBoxY;
		
		private double mRadius;  // Contains the values for the members of the object have to be changed by the properties
		private FlowSim.Geometries.Geo2D mCenter; 
		
		/// <summary>
		/// Passed unchanged to every VisCircle this dialog builds.
		/// </summary>
		private int mID;
				
		/// <summary>
		/// Without values the dialog opens on a zero radius at the origin.
		/// </summary>
		public DlgCircle(int id) : this(id,0.0,new FlowSim.Geometries.Geo2D(0.0, 0.0) )
		{}
		private System.ComponentModel.IContainer components = null;
		private VisCircle mVisCircle = null;
		public DlgCircle(int id, double rad, FlowSim.Geometries.Geo2D center)
		{ 
			// Must run before the Text assignments below, because the number boxes are only
			// created inside it.
			InitializeComponent();
			this.mID = id;
			this.mRadius = rad;
			this.mCenter = center;
			// Outputs to the group with boxes
			
			numberBoxRadius.Text = mRadius.ToString("f4");
			// Values are shown with the four decimals that the number boxes keep.
			numberBoxX.Text = mCenter.X.ToString("f4");
			numberBoxY.Text = mCenter.Y.ToString("f4");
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
			// The base dialog must release its own resources after the designer container.
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgCircle));
			this.groupBoxCenter = new System.Windows.Forms.GroupBox();
			this.numberBoxY = new FlowSim.Dialogs.FlowNumberBox();
			this.numberBoxX = new FlowSim.Dialogs.FlowNumberBox();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.groupBoxRadius = new System.Windows.Forms.GroupBox();
			this.numberBoxRadius = new FlowSim.Dialogs.FlowNumberBox();
			this.groupBoxCenter.SuspendLayout();
			this.groupBoxRadius.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = ((string)(resources.GetObject("buttonCancel.AccessibleDescription")));
			this.buttonCancel.AccessibleName = ((string)(resources.GetObject("buttonCancel.AccessibleName")));
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.DialogResult = ((System.Windows.Forms.DialogResult)(resources.GetObject("buttonCancel.DialogResult")));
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
			this.buttonCancel.Text = ((string)(resources.GetObject("buttonCancel.Text")));
			this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
			this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = ((string)(resources.GetObject("buttonOK.AccessibleDescription")));
			this.buttonOK.AccessibleName = ((string)(resources.GetObject("buttonOK.AccessibleName")));
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.DialogResult = ((System.Windows.Forms.DialogResult)(resources.GetObject("buttonOK.DialogResult")));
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
			this.buttonOK.Text = ((string)(resources.GetObject("buttonOK.Text")));
			this.buttonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.TextAlign")));
			this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBoxCenter
			// 
			this.groupBoxCenter.AccessibleDescription = ((string)(resources.GetObject("groupBoxCenter.AccessibleDescription")));
			this.groupBoxCenter.AccessibleName = ((string)(resources.GetObject("groupBoxCenter.AccessibleName")));
			this.groupBoxCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxCenter.Anchor")));
			this.groupBoxCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxCenter.BackgroundImage")));
			this.groupBoxCenter.Controls.Add(this.numberBoxY);
			this.groupBoxCenter.Controls.Add(this.numberBoxX);
			this.groupBoxCenter.Controls.Add(this.labelY);
			this.groupBoxCenter.Controls.Add(this.labelX);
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
			this.groupBoxCenter.Text = ((string)(resources.GetObject("groupBoxCenter.Text")));
			this.groupBoxCenter.Visible = ((bool)(resources.GetObject("groupBoxCenter.Visible")));
			// 
			// numberBoxY
			// 
			this.numberBoxY.AccessibleDescription = ((string)(resources.GetObject("numberBoxY.AccessibleDescription")));
			this.numberBoxY.AccessibleName = ((string)(resources.GetObject("numberBoxY.AccessibleName")));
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
			this.numberBoxY.Text = ((string)(resources.GetObject("numberBoxY.Text")));
			this.numberBoxY.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxY.TextAlign")));
			this.numberBoxY.Visible = ((bool)(resources.GetObject("numberBoxY.Visible")));
			this.numberBoxY.WordWrap = ((bool)(resources.GetObject("numberBoxY.WordWrap")));
			// 
			// numberBoxX
			// 
			this.numberBoxX.AccessibleDescription = ((string)(resources.GetObject("numberBoxX.AccessibleDescription")));
			this.numberBoxX.AccessibleName = ((string)(resources.GetObject("numberBoxX.AccessibleName")));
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
			this.numberBoxX.Text = ((string)(resources.GetObject("numberBoxX.Text")));
			this.numberBoxX.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxX.TextAlign")));
			this.numberBoxX.Visible = ((bool)(resources.GetObject("numberBoxX.Visible")));
			this.numberBoxX.WordWrap = ((bool)(resources.GetObject("numberBoxX.WordWrap")));
			// 
			// labelY
			// 
			this.labelY.AccessibleDescription = ((string)(resources.GetObject("labelY.AccessibleDescription")));
			this.labelY.AccessibleName = ((string)(resources.GetObject("labelY.AccessibleName")));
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
			this.labelY.Text = ((string)(resources.GetObject("labelY.Text")));
			this.labelY.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelY.TextAlign")));
			this.labelY.Visible = ((bool)(resources.GetObject("labelY.Visible")));
			// 
			// labelX
			// 
			this.labelX.AccessibleDescription = ((string)(resources.GetObject("labelX.AccessibleDescription")));
			this.labelX.AccessibleName = ((string)(resources.GetObject("labelX.AccessibleName")));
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
			this.labelX.Text = ((string)(resources.GetObject("labelX.Text")));
			this.labelX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelX.TextAlign")));
			this.labelX.Visible = ((bool)(resources.GetObject("labelX.Visible")));
			// 
			// groupBoxRadius
			// 
			this.groupBoxRadius.AccessibleDescription = ((string)(resources.GetObject("groupBoxRadius.AccessibleDescription")));
			this.groupBoxRadius.AccessibleName = ((string)(resources.GetObject("groupBoxRadius.AccessibleName")));
			this.groupBoxRadius.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxRadius.Anchor")));
			this.groupBoxRadius.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxRadius.BackgroundImage")));
			this.groupBoxRadius.Controls.Add(this.numberBoxRadius);
			this.groupBoxRadius.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxRadius.Dock")));
			this.groupBoxRadius.Enabled = ((bool)(resources.GetObject("groupBoxRadius.Enabled")));
			this.groupBoxRadius.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxRadius.Font")));
			this.groupBoxRadius.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxRadius.ImeMode")));
			this.groupBoxRadius.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxRadius.Location")));
			this.groupBoxRadius.Name = "groupBoxRadius";
			this.groupBoxRadius.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxRadius.RightToLeft")));
			this.groupBoxRadius.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxRadius.Size")));
			this.groupBoxRadius.TabIndex = ((int)(resources.GetObject("groupBoxRadius.TabIndex")));
			this.groupBoxRadius.TabStop = false;
			this.groupBoxRadius.Text = ((string)(resources.GetObject("groupBoxRadius.Text")));
			this.groupBoxRadius.Visible = ((bool)(resources.GetObject("groupBoxRadius.Visible")));
			// 
			// numberBoxRadius
			// 
			this.numberBoxRadius.AccessibleDescription = ((string)(resources.GetObject("numberBoxRadius.AccessibleDescription")));
			this.numberBoxRadius.AccessibleName = ((string)(resources.GetObject("numberBoxRadius.AccessibleName")));
			this.numberBoxRadius.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxRadius.Anchor")));
			this.numberBoxRadius.AutoSize = ((bool)(resources.GetObject("numberBoxRadius.AutoSize")));
			this.numberBoxRadius.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxRadius.BackgroundImage")));
			this.numberBoxRadius.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxRadius.Dock")));
			this.numberBoxRadius.Enabled = ((bool)(resources.GetObject("numberBoxRadius.Enabled")));
			this.numberBoxRadius.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxRadius.Font")));
			this.numberBoxRadius.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxRadius.ImeMode")));
			this.numberBoxRadius.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxRadius.Location")));
			this.numberBoxRadius.MaxLength = ((int)(resources.GetObject("numberBoxRadius.MaxLength")));
			this.numberBoxRadius.Multiline = ((bool)(resources.GetObject("numberBoxRadius.Multiline")));
			this.numberBoxRadius.Name = "numberBoxRadius";
			this.numberBoxRadius.PasswordChar = ((char)(resources.GetObject("numberBoxRadius.PasswordChar")));
			this.numberBoxRadius.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxRadius.RightToLeft")));
			this.numberBoxRadius.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxRadius.ScrollBars")));
			this.numberBoxRadius.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxRadius.Size")));
			this.numberBoxRadius.TabIndex = ((int)(resources.GetObject("numberBoxRadius.TabIndex")));
			this.numberBoxRadius.Text = ((string)(resources.GetObject("numberBoxRadius.Text")));
			this.numberBoxRadius.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxRadius.TextAlign")));
			this.numberBoxRadius.Visible = ((bool)(resources.GetObject("numberBoxRadius.Visible")));
			this.numberBoxRadius.WordWrap = ((bool)(resources.GetObject("numberBoxRadius.WordWrap")));
			// 
			// DlgCircle
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxCenter);
			this.Controls.Add(this.groupBoxRadius);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgCircle";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = ((string)(resources.GetObject("$this.Text")));
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.groupBoxRadius, 0);
			this.Controls.SetChildIndex(this.groupBoxCenter, 0);
			this.groupBoxCenter.ResumeLayout(false);
			this.groupBoxRadius.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		///  Controll handling and calling of private functions of this class after pressing the buttonOK
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Double.Parse uses the current culture and throws FormatException on text it cannot
			// read; then mVisCircle is not built and the dialog does not end with OK.
			try
			{
				// The fields are overwritten one at a time. With radius "2.5" and X "abc", mRadius
				// becomes 2.5 and mCenter is a fresh Geo2D whose X was never set, and no circle is
				// built.
				this.mRadius = Double.Parse(numberBoxRadius.Text);
				this.mCenter = new Geometries.Geo2D();
				this.mCenter.X = Double.Parse( numberBoxX.Text);
				this.mCenter.Y = Double.Parse( numberBoxY.Text);
			}
			catch(FormatException)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

            // The circle is built only here, so VisGeoObj stays null until OK has been clicked
            // successfully.
            this.mVisCircle = new VisCircle (this.mID, this.mRadius, mCenter );
		}
        /// <summary>
        /// Keeps the circle from the last successful OK, because a later failed OK returns before
        /// replacing it.
        /// </summary>
        public override FlowSim.Geometries.GeoVisual.IVisual VisGeoObj
        {
            get
            {
                return this.mVisCircle;
            }
        }
    }
}
