/*
 * Fills a parameter dialog from a world window and three starting values, then reads the edited
 * values back. The constructor writes the window's height and width into display labels and
 * formats the three values into text boxes. The properties parse the boxes' current text on each
 * read, so callers read them once editing is done.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FlowSim.Geometries;

namespace FlowSim.Dialogs
{
	public class DlgFlowParams : FlowSim.Dialogs.DlgBase
	{
		private System.Windows.Forms.GroupBox groupBoxSize;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.Label labelHigth;
		private System.Windows.Forms.GroupBox groupBoxParams;
		private System.Windows.Forms.Label labelNue;
		private System.Windows.Forms.Label labelInterv;
		private FlowSim.Dialogs.FlowNumberBox numberBoxNue;
		private FlowSim.Dialogs.FlowIntBox intBoxSteps;
		private System.Windows.Forms.Label labeWidth;
		private FlowSim.Dialogs.FlowNumberBox numberBoxWidth;
		private System.Windows.Forms.Label labelHigth2;
		private System.Windows.Forms.Label labelWidth2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public DlgFlowParams(FlowSim.Geometries.GeoWindowCoords worldWindow, double nue, double timeSteps, double gridWidth) : base()
		{
			InitializeComponent();
			// Each size is a span, such as MaxY 2.5 minus MinY 0, shown as "2.50".
			labelHigth2.Text = (worldWindow.MaxY - worldWindow.MinY).ToString("f2");
			labelWidth2.Text = (worldWindow.MaxX - worldWindow.MinX).ToString("f2");
			numberBoxNue.Text = nue.ToString("f4");
			// The double is formatted with no decimals, so int.Parse in TimeSteps can read it
			// back; 10.6 shows as "11".
			intBoxSteps.Text = timeSteps.ToString("f0");
			numberBoxWidth.Text = gridWidth.ToString("f2");
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		public double GridWidth
		{
			get
			{
				// Parsing uses the current culture, and text that is not a number throws
				// FormatException.
				return double.Parse(numberBoxWidth.Text);
			}
		}
		public double Nue
		{
			get
			{
				return double.Parse(numberBoxNue.Text);
			}
		}
		public int TimeSteps
		{
			get
			{
				return int.Parse(intBoxSteps.Text);
			}
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgFlowParams));
			this.groupBoxSize = new System.Windows.Forms.GroupBox();
			this.labelWidth2 = new System.Windows.Forms.Label();
			this.labelHigth2 = new System.Windows.Forms.Label();
			this.labelWidth = new System.Windows.Forms.Label();
			this.labelHigth = new System.Windows.Forms.Label();
			this.groupBoxParams = new System.Windows.Forms.GroupBox();
			this.numberBoxWidth = new FlowSim.Dialogs.FlowNumberBox();
			this.intBoxSteps = new FlowSim.Dialogs.FlowIntBox();
			this.numberBoxNue = new FlowSim.Dialogs.FlowNumberBox();
			this.labelInterv = new System.Windows.Forms.Label();
			this.labelNue = new System.Windows.Forms.Label();
			this.labeWidth = new System.Windows.Forms.Label();
			this.groupBoxSize.SuspendLayout();
			this.groupBoxParams.SuspendLayout();
			this.SuspendLayout();
			//
			// buttonCancel
			//
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			//
			// buttonOK
			//
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			//
			// groupBoxSize
			//
			this.groupBoxSize.AccessibleDescription = resources.GetString("groupBoxSize.AccessibleDescription");
			this.groupBoxSize.AccessibleName = resources.GetString("groupBoxSize.AccessibleName");
			this.groupBoxSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxSize.Anchor")));
			this.groupBoxSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxSize.BackgroundImage")));
			this.groupBoxSize.Controls.Add(this.labelWidth2);
			this.groupBoxSize.Controls.Add(this.labelHigth2);
			this.groupBoxSize.Controls.Add(this.labelWidth);
			this.groupBoxSize.Controls.Add(this.labelHigth);
			this.groupBoxSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxSize.Dock")));
			this.groupBoxSize.Enabled = ((bool)(resources.GetObject("groupBoxSize.Enabled")));
			this.groupBoxSize.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxSize.Font")));
			this.groupBoxSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxSize.ImeMode")));
			this.groupBoxSize.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxSize.Location")));
			this.groupBoxSize.Name = "groupBoxSize";
			this.groupBoxSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxSize.RightToLeft")));
			this.groupBoxSize.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxSize.Size")));
			this.groupBoxSize.TabIndex = ((int)(resources.GetObject("groupBoxSize.TabIndex")));
			this.groupBoxSize.TabStop = false;
			this.groupBoxSize.Text = resources.GetString("groupBoxSize.Text");
			this.groupBoxSize.Visible = ((bool)(resources.GetObject("groupBoxSize.Visible")));
			//
			// labelWidth2
			//
			this.labelWidth2.AccessibleDescription = resources.GetString("labelWidth2.AccessibleDescription");
			this.labelWidth2.AccessibleName = resources.GetString("labelWidth2.AccessibleName");
			this.labelWidth2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelWidth2.Anchor")));
			this.labelWidth2.AutoSize = ((bool)(resources.GetObject("labelWidth2.AutoSize")));
			this.labelWidth2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelWidth2.Dock")));
			this.labelWidth2.Enabled = ((bool)(resources.GetObject("labelWidth2.Enabled")));
			this.labelWidth2.Font = ((System.Drawing.Font)(resources.GetObject("labelWidth2.Font")));
			this.labelWidth2.Image = ((System.Drawing.Image)(resources.GetObject("labelWidth2.Image")));
			this.labelWidth2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWidth2.ImageAlign")));
			this.labelWidth2.ImageIndex = ((int)(resources.GetObject("labelWidth2.ImageIndex")));
			this.labelWidth2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelWidth2.ImeMode")));
			this.labelWidth2.Location = ((System.Drawing.Point)(resources.GetObject("labelWidth2.Location")));
			this.labelWidth2.Name = "labelWidth2";
			this.labelWidth2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelWidth2.RightToLeft")));
			this.labelWidth2.Size = ((System.Drawing.Size)(resources.GetObject("labelWidth2.Size")));
			this.labelWidth2.TabIndex = ((int)(resources.GetObject("labelWidth2.TabIndex")));
			this.labelWidth2.Text = resources.GetString("labelWidth2.Text");
			this.labelWidth2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWidth2.TextAlign")));
			this.labelWidth2.Visible = ((bool)(resources.GetObject("labelWidth2.Visible")));
			//
			// labelHigth2
			//
			this.labelHigth2.AccessibleDescription = resources.GetString("labelHigth2.AccessibleDescription");
			this.labelHigth2.AccessibleName = resources.GetString("labelHigth2.AccessibleName");
			this.labelHigth2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelHigth2.Anchor")));
			this.labelHigth2.AutoSize = ((bool)(resources.GetObject("labelHigth2.AutoSize")));
			this.labelHigth2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelHigth2.Dock")));
			this.labelHigth2.Enabled = ((bool)(resources.GetObject("labelHigth2.Enabled")));
			this.labelHigth2.Font = ((System.Drawing.Font)(resources.GetObject("labelHigth2.Font")));
			this.labelHigth2.Image = ((System.Drawing.Image)(resources.GetObject("labelHigth2.Image")));
			this.labelHigth2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHigth2.ImageAlign")));
			this.labelHigth2.ImageIndex = ((int)(resources.GetObject("labelHigth2.ImageIndex")));
			this.labelHigth2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelHigth2.ImeMode")));
			this.labelHigth2.Location = ((System.Drawing.Point)(resources.GetObject("labelHigth2.Location")));
			this.labelHigth2.Name = "labelHigth2";
			this.labelHigth2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelHigth2.RightToLeft")));
			this.labelHigth2.Size = ((System.Drawing.Size)(resources.GetObject("labelHigth2.Size")));
			this.labelHigth2.TabIndex = ((int)(resources.GetObject("labelHigth2.TabIndex")));
			this.labelHigth2.Text = resources.GetString("labelHigth2.Text");
			this.labelHigth2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHigth2.TextAlign")));
			this.labelHigth2.Visible = ((bool)(resources.GetObject("labelHigth2.Visible")));
			//
			// labelWidth
			//
			this.labelWidth.AccessibleDescription = resources.GetString("labelWidth.AccessibleDescription");
			this.labelWidth.AccessibleName = resources.GetString("labelWidth.AccessibleName");
			this.labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelWidth.Anchor")));
			this.labelWidth.AutoSize = ((bool)(resources.GetObject("labelWidth.AutoSize")));
			this.labelWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelWidth.Dock")));
			this.labelWidth.Enabled = ((bool)(resources.GetObject("labelWidth.Enabled")));
			this.labelWidth.Font = ((System.Drawing.Font)(resources.GetObject("labelWidth.Font")));
			this.labelWidth.Image = ((System.Drawing.Image)(resources.GetObject("labelWidth.Image")));
			this.labelWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWidth.ImageAlign")));
			this.labelWidth.ImageIndex = ((int)(resources.GetObject("labelWidth.ImageIndex")));
			this.labelWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelWidth.ImeMode")));
			this.labelWidth.Location = ((System.Drawing.Point)(resources.GetObject("labelWidth.Location")));
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelWidth.RightToLeft")));
			this.labelWidth.Size = ((System.Drawing.Size)(resources.GetObject("labelWidth.Size")));
			this.labelWidth.TabIndex = ((int)(resources.GetObject("labelWidth.TabIndex")));
			this.labelWidth.Text = resources.GetString("labelWidth.Text");
			this.labelWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWidth.TextAlign")));
			this.labelWidth.Visible = ((bool)(resources.GetObject("labelWidth.Visible")));
			//
			// labelHigth
			//
			this.labelHigth.AccessibleDescription = resources.GetString("labelHigth.AccessibleDescription");
			this.labelHigth.AccessibleName = resources.GetString("labelHigth.AccessibleName");
			this.labelHigth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelHigth.Anchor")));
			this.labelHigth.AutoSize = ((bool)(resources.GetObject("labelHigth.AutoSize")));
			this.labelHigth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelHigth.Dock")));
			this.labelHigth.Enabled = ((bool)(resources.GetObject("labelHigth.Enabled")));
			this.labelHigth.Font = ((System.Drawing.Font)(resources.GetObject("labelHigth.Font")));
			this.labelHigth.Image = ((System.Drawing.Image)(resources.GetObject("labelHigth.Image")));
			this.labelHigth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHigth.ImageAlign")));
			this.labelHigth.ImageIndex = ((int)(resources.GetObject("labelHigth.ImageIndex")));
			this.labelHigth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelHigth.ImeMode")));
			this.labelHigth.Location = ((System.Drawing.Point)(resources.GetObject("labelHigth.Location")));
			this.labelHigth.Name = "labelHigth";
			this.labelHigth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelHigth.RightToLeft")));
			this.labelHigth.Size = ((System.Drawing.Size)(resources.GetObject("labelHigth.Size")));
			this.labelHigth.TabIndex = ((int)(resources.GetObject("labelHigth.TabIndex")));
			this.labelHigth.Text = resources.GetString("labelHigth.Text");
			this.labelHigth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHigth.TextAlign")));
			this.labelHigth.Visible = ((bool)(resources.GetObject("labelHigth.Visible")));
			//
			// groupBoxParams
			//
			this.groupBoxParams.AccessibleDescription = resources.GetString("groupBoxParams.AccessibleDescription");
			this.groupBoxParams.AccessibleName = resources.GetString("groupBoxParams.AccessibleName");
			this.groupBoxParams.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxParams.Anchor")));
			this.groupBoxParams.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxParams.BackgroundImage")));
			this.groupBoxParams.Controls.Add(this.numberBoxWidth);
			this.groupBoxParams.Controls.Add(this.intBoxSteps);
			this.groupBoxParams.Controls.Add(this.numberBoxNue);
			this.groupBoxParams.Controls.Add(this.labelInterv);
			this.groupBoxParams.Controls.Add(this.labelNue);
			this.groupBoxParams.Controls.Add(this.labeWidth);
			this.groupBoxParams.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxParams.Dock")));
			this.groupBoxParams.Enabled = ((bool)(resources.GetObject("groupBoxParams.Enabled")));
			this.groupBoxParams.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxParams.Font")));
			this.groupBoxParams.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxParams.ImeMode")));
			this.groupBoxParams.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxParams.Location")));
			this.groupBoxParams.Name = "groupBoxParams";
			this.groupBoxParams.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxParams.RightToLeft")));
			this.groupBoxParams.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxParams.Size")));
			this.groupBoxParams.TabIndex = ((int)(resources.GetObject("groupBoxParams.TabIndex")));
			this.groupBoxParams.TabStop = false;
			this.groupBoxParams.Text = resources.GetString("groupBoxParams.Text");
			this.groupBoxParams.Visible = ((bool)(resources.GetObject("groupBoxParams.Visible")));
			//
			// numberBoxWidth
			//
			this.numberBoxWidth.AccessibleDescription = resources.GetString("numberBoxWidth.AccessibleDescription");
			this.numberBoxWidth.AccessibleName = resources.GetString("numberBoxWidth.AccessibleName");
			this.numberBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxWidth.Anchor")));
			this.numberBoxWidth.AutoSize = ((bool)(resources.GetObject("numberBoxWidth.AutoSize")));
			this.numberBoxWidth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxWidth.BackgroundImage")));
			this.numberBoxWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxWidth.Dock")));
			this.numberBoxWidth.Enabled = ((bool)(resources.GetObject("numberBoxWidth.Enabled")));
			this.numberBoxWidth.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxWidth.Font")));
			this.numberBoxWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxWidth.ImeMode")));
			this.numberBoxWidth.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxWidth.Location")));
			this.numberBoxWidth.MaxLength = ((int)(resources.GetObject("numberBoxWidth.MaxLength")));
			this.numberBoxWidth.Multiline = ((bool)(resources.GetObject("numberBoxWidth.Multiline")));
			this.numberBoxWidth.Name = "numberBoxWidth";
			this.numberBoxWidth.PasswordChar = ((char)(resources.GetObject("numberBoxWidth.PasswordChar")));
			this.numberBoxWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxWidth.RightToLeft")));
			this.numberBoxWidth.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxWidth.ScrollBars")));
			this.numberBoxWidth.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxWidth.Size")));
			this.numberBoxWidth.TabIndex = ((int)(resources.GetObject("numberBoxWidth.TabIndex")));
			this.numberBoxWidth.Text = resources.GetString("numberBoxWidth.Text");
			this.numberBoxWidth.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxWidth.TextAlign")));
			this.numberBoxWidth.Visible = ((bool)(resources.GetObject("numberBoxWidth.Visible")));
			this.numberBoxWidth.WordWrap = ((bool)(resources.GetObject("numberBoxWidth.WordWrap")));
			//
			// intBoxSteps
			//
			this.intBoxSteps.AccessibleDescription = resources.GetString("intBoxSteps.AccessibleDescription");
			this.intBoxSteps.AccessibleName = resources.GetString("intBoxSteps.AccessibleName");
			this.intBoxSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("intBoxSteps.Anchor")));
			this.intBoxSteps.AutoSize = ((bool)(resources.GetObject("intBoxSteps.AutoSize")));
			this.intBoxSteps.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("intBoxSteps.BackgroundImage")));
			this.intBoxSteps.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("intBoxSteps.Dock")));
			this.intBoxSteps.Enabled = ((bool)(resources.GetObject("intBoxSteps.Enabled")));
			this.intBoxSteps.Font = ((System.Drawing.Font)(resources.GetObject("intBoxSteps.Font")));
			this.intBoxSteps.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("intBoxSteps.ImeMode")));
			this.intBoxSteps.Location = ((System.Drawing.Point)(resources.GetObject("intBoxSteps.Location")));
			this.intBoxSteps.MaxLength = ((int)(resources.GetObject("intBoxSteps.MaxLength")));
			this.intBoxSteps.Multiline = ((bool)(resources.GetObject("intBoxSteps.Multiline")));
			this.intBoxSteps.Name = "intBoxSteps";
			this.intBoxSteps.PasswordChar = ((char)(resources.GetObject("intBoxSteps.PasswordChar")));
			this.intBoxSteps.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("intBoxSteps.RightToLeft")));
			this.intBoxSteps.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("intBoxSteps.ScrollBars")));
			this.intBoxSteps.Size = ((System.Drawing.Size)(resources.GetObject("intBoxSteps.Size")));
			this.intBoxSteps.TabIndex = ((int)(resources.GetObject("intBoxSteps.TabIndex")));
			this.intBoxSteps.Text = resources.GetString("intBoxSteps.Text");
			this.intBoxSteps.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("intBoxSteps.TextAlign")));
			this.intBoxSteps.Visible = ((bool)(resources.GetObject("intBoxSteps.Visible")));
			this.intBoxSteps.WordWrap = ((bool)(resources.GetObject("intBoxSteps.WordWrap")));
			//
			// numberBoxNue
			//
			this.numberBoxNue.AccessibleDescription = resources.GetString("numberBoxNue.AccessibleDescription");
			this.numberBoxNue.AccessibleName = resources.GetString("numberBoxNue.AccessibleName");
			this.numberBoxNue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxNue.Anchor")));
			this.numberBoxNue.AutoSize = ((bool)(resources.GetObject("numberBoxNue.AutoSize")));
			this.numberBoxNue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxNue.BackgroundImage")));
			this.numberBoxNue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxNue.Dock")));
			this.numberBoxNue.Enabled = ((bool)(resources.GetObject("numberBoxNue.Enabled")));
			this.numberBoxNue.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxNue.Font")));
			this.numberBoxNue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxNue.ImeMode")));
			this.numberBoxNue.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxNue.Location")));
			this.numberBoxNue.MaxLength = ((int)(resources.GetObject("numberBoxNue.MaxLength")));
			this.numberBoxNue.Multiline = ((bool)(resources.GetObject("numberBoxNue.Multiline")));
			this.numberBoxNue.Name = "numberBoxNue";
			this.numberBoxNue.PasswordChar = ((char)(resources.GetObject("numberBoxNue.PasswordChar")));
			this.numberBoxNue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxNue.RightToLeft")));
			this.numberBoxNue.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxNue.ScrollBars")));
			this.numberBoxNue.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxNue.Size")));
			this.numberBoxNue.TabIndex = ((int)(resources.GetObject("numberBoxNue.TabIndex")));
			this.numberBoxNue.Text = resources.GetString("numberBoxNue.Text");
			this.numberBoxNue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxNue.TextAlign")));
			this.numberBoxNue.Visible = ((bool)(resources.GetObject("numberBoxNue.Visible")));
			this.numberBoxNue.WordWrap = ((bool)(resources.GetObject("numberBoxNue.WordWrap")));
			//
			// labelInterv
			//
			this.labelInterv.AccessibleDescription = resources.GetString("labelInterv.AccessibleDescription");
			this.labelInterv.AccessibleName = resources.GetString("labelInterv.AccessibleName");
			this.labelInterv.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelInterv.Anchor")));
			this.labelInterv.AutoSize = ((bool)(resources.GetObject("labelInterv.AutoSize")));
			this.labelInterv.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelInterv.Dock")));
			this.labelInterv.Enabled = ((bool)(resources.GetObject("labelInterv.Enabled")));
			this.labelInterv.Font = ((System.Drawing.Font)(resources.GetObject("labelInterv.Font")));
			this.labelInterv.Image = ((System.Drawing.Image)(resources.GetObject("labelInterv.Image")));
			this.labelInterv.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInterv.ImageAlign")));
			this.labelInterv.ImageIndex = ((int)(resources.GetObject("labelInterv.ImageIndex")));
			this.labelInterv.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelInterv.ImeMode")));
			this.labelInterv.Location = ((System.Drawing.Point)(resources.GetObject("labelInterv.Location")));
			this.labelInterv.Name = "labelInterv";
			this.labelInterv.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelInterv.RightToLeft")));
			this.labelInterv.Size = ((System.Drawing.Size)(resources.GetObject("labelInterv.Size")));
			this.labelInterv.TabIndex = ((int)(resources.GetObject("labelInterv.TabIndex")));
			this.labelInterv.Text = resources.GetString("labelInterv.Text");
			this.labelInterv.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInterv.TextAlign")));
			this.labelInterv.Visible = ((bool)(resources.GetObject("labelInterv.Visible")));
			//
			// labelNue
			//
			this.labelNue.AccessibleDescription = resources.GetString("labelNue.AccessibleDescription");
			this.labelNue.AccessibleName = resources.GetString("labelNue.AccessibleName");
			this.labelNue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelNue.Anchor")));
			this.labelNue.AutoSize = ((bool)(resources.GetObject("labelNue.AutoSize")));
			this.labelNue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelNue.Dock")));
			this.labelNue.Enabled = ((bool)(resources.GetObject("labelNue.Enabled")));
			this.labelNue.Font = ((System.Drawing.Font)(resources.GetObject("labelNue.Font")));
			this.labelNue.Image = ((System.Drawing.Image)(resources.GetObject("labelNue.Image")));
			this.labelNue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNue.ImageAlign")));
			this.labelNue.ImageIndex = ((int)(resources.GetObject("labelNue.ImageIndex")));
			this.labelNue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelNue.ImeMode")));
			this.labelNue.Location = ((System.Drawing.Point)(resources.GetObject("labelNue.Location")));
			this.labelNue.Name = "labelNue";
			this.labelNue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelNue.RightToLeft")));
			this.labelNue.Size = ((System.Drawing.Size)(resources.GetObject("labelNue.Size")));
			this.labelNue.TabIndex = ((int)(resources.GetObject("labelNue.TabIndex")));
			this.labelNue.Text = resources.GetString("labelNue.Text");
			this.labelNue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNue.TextAlign")));
			this.labelNue.Visible = ((bool)(resources.GetObject("labelNue.Visible")));
			//
			// labeWidth
			//
			this.labeWidth.AccessibleDescription = resources.GetString("labeWidth.AccessibleDescription");
			this.labeWidth.AccessibleName = resources.GetString("labeWidth.AccessibleName");
			this.labeWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labeWidth.Anchor")));
			this.labeWidth.AutoSize = ((bool)(resources.GetObject("labeWidth.AutoSize")));
			this.labeWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labeWidth.Dock")));
			this.labeWidth.Enabled = ((bool)(resources.GetObject("labeWidth.Enabled")));
			this.labeWidth.Font = ((System.Drawing.Font)(resources.GetObject("labeWidth.Font")));
			this.labeWidth.Image = ((System.Drawing.Image)(resources.GetObject("labeWidth.Image")));
			this.labeWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labeWidth.ImageAlign")));
			this.labeWidth.ImageIndex = ((int)(resources.GetObject("labeWidth.ImageIndex")));
			this.labeWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labeWidth.ImeMode")));
			this.labeWidth.Location = ((System.Drawing.Point)(resources.GetObject("labeWidth.Location")));
			this.labeWidth.Name = "labeWidth";
			this.labeWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labeWidth.RightToLeft")));
			this.labeWidth.Size = ((System.Drawing.Size)(resources.GetObject("labeWidth.Size")));
			this.labeWidth.TabIndex = ((int)(resources.GetObject("labeWidth.TabIndex")));
			this.labeWidth.Text = resources.GetString("labeWidth.Text");
			this.labeWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labeWidth.TextAlign")));
			this.labeWidth.Visible = ((bool)(resources.GetObject("labeWidth.Visible")));
			//
			// DlgFlowParams
			//
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxParams);
			this.Controls.Add(this.groupBoxSize);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgFlowParams";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.groupBoxSize, 0);
			this.Controls.SetChildIndex(this.groupBoxParams, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.groupBoxSize.ResumeLayout(false);
			this.groupBoxParams.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
