/*
 * Lets the user edit one boundary condition. The constructor lists three localized types,
 * preselects the one in the given DataBC and copies its stored values over the defaults. Each
 * change of the combo selection runs comboBoxBC_SelectedIndexChanged, which enables the matching
 * group box, writes default numbers into all three boxes and sets which boxes cause validation.
 * Reading BC afterwards parses the current box texts into a new DataBC and maps the selected index
 * to a BCType. The combo index and the box texts are the only state the two sides share.
 */
namespace FlowSim.Dialogs
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using FlowSim.Geometries;

	/// <summary>
	/// Dialog for changing a boundary condition.
	/// </summary>
	public class DlgChangeBC : FlowSim.Dialogs.DlgBase
	{
		/// <summary>
		/// The selection handler enables and disables these three group boxes. numberBoxPress holds
		/// the pressure, and numberBoxVelX and numberBoxVelY hold the two velocity components.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxPress;
		private System.Windows.Forms.GroupBox groupBoxBC;
		private System.Windows.Forms.ComboBox comboBoxBC;
		private FlowSim.Dialogs.FlowNumberBox numberBoxPress;
		private System.Windows.Forms.GroupBox groupBoxVel;
		private System.Windows.Forms.Label labelVelY;
		private FlowSim.Dialogs.FlowNumberBox numberBoxVelY;
		private System.Windows.Forms.Label labelVelX;
		private FlowSim.Dialogs.FlowNumberBox numberBoxVelX;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// dataBC is only read here. Later edits go to the controls, and the caller gets the result
		/// as a new object from BC rather than through dataBC.
		/// </summary>
		public DlgChangeBC(Geometries.GeoData.DataBC dataBC)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//GetLocalizedResStrings;
			System.Resources.ResourceManager resMan = 
			new System.Resources.ResourceManager("FlowSim.Dialogs.DlgStrings",
			System.Reflection.Assembly.GetAssembly(this.GetType()) );
			
			// This replaces the designer items with localized strings. The order None, FlowIn,
			// Pressure must match the index cases in BC and in the selection handler.
			this.comboBoxBC.Items.Clear();
			this.comboBoxBC.Items.AddRange(
				new object[]{resMan.GetString("None"),
				resMan.GetString("FlowIn"),
				resMan.GetString("Pressure")});

			// Setting the index raises SelectedIndexChanged, which writes default texts and
			// enables the matching group. The stored values must therefore be written after each
			// index change, or the defaults would replace them.
			this.comboBoxBC.SelectedIndex = 0;

			// The stored type selects the entry, whatever the values; any other type stays "None".
			if(dataBC.Type == Geometries.GeoData.BCType.PRESS)
			{
				// Selecting index 2 first lets the handler write "1.00", and the next line then
				// replaces it. For example, a stored pressure of 2.5 shows as "2.5000" with four
				// decimals.
				this.comboBoxBC.SelectedIndex = 2;
				this.numberBoxPress.Text = dataBC.Pressure.ToString("f4");
			}
			else if(dataBC.Type == Geometries.GeoData.BCType.VEL)
			{
				this.comboBoxBC.SelectedIndex = 1;
				// Both components overwrite the handler's defaults of 0.05 and 0.0, so a stored
				// velocity (0.1, -0.2) shows as "0.1000" and "-0.2000" with a dot separator.
				this.numberBoxVelX.Text = dataBC.Velocity.X.ToString("f4");
				this.numberBoxVelY.Text = dataBC.Velocity.Y.ToString("f4");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgChangeBC));
			this.groupBoxPress = new System.Windows.Forms.GroupBox();
			this.numberBoxPress = new FlowSim.Dialogs.FlowNumberBox();
			this.groupBoxBC = new System.Windows.Forms.GroupBox();
			this.comboBoxBC = new System.Windows.Forms.ComboBox();
			this.groupBoxVel = new System.Windows.Forms.GroupBox();
			this.labelVelY = new System.Windows.Forms.Label();
			this.numberBoxVelY = new FlowSim.Dialogs.FlowNumberBox();
			this.labelVelX = new System.Windows.Forms.Label();
			this.numberBoxVelX = new FlowSim.Dialogs.FlowNumberBox();
			this.groupBoxPress.SuspendLayout();
			this.groupBoxBC.SuspendLayout();
			this.groupBoxVel.SuspendLayout();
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
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBoxPress
			// 
			this.groupBoxPress.AccessibleDescription = ((string)(resources.GetObject("groupBoxPress.AccessibleDescription")));
			this.groupBoxPress.AccessibleName = ((string)(resources.GetObject("groupBoxPress.AccessibleName")));
			this.groupBoxPress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxPress.Anchor")));
			this.groupBoxPress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxPress.BackgroundImage")));
			this.groupBoxPress.CausesValidation = false;
			this.groupBoxPress.Controls.Add(this.numberBoxPress);
			this.groupBoxPress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxPress.Dock")));
			this.groupBoxPress.Enabled = ((bool)(resources.GetObject("groupBoxPress.Enabled")));
			this.groupBoxPress.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxPress.Font")));
			this.groupBoxPress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxPress.ImeMode")));
			this.groupBoxPress.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxPress.Location")));
			this.groupBoxPress.Name = "groupBoxPress";
			this.groupBoxPress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxPress.RightToLeft")));
			this.groupBoxPress.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxPress.Size")));
			this.groupBoxPress.TabIndex = ((int)(resources.GetObject("groupBoxPress.TabIndex")));
			this.groupBoxPress.TabStop = false;
			this.groupBoxPress.Text = resources.GetString("groupBoxPress.Text");
			this.groupBoxPress.Visible = ((bool)(resources.GetObject("groupBoxPress.Visible")));
			// 
			// numberBoxPress
			// 
			this.numberBoxPress.AccessibleDescription = ((string)(resources.GetObject("numberBoxPress.AccessibleDescription")));
			this.numberBoxPress.AccessibleName = ((string)(resources.GetObject("numberBoxPress.AccessibleName")));
			this.numberBoxPress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxPress.Anchor")));
			this.numberBoxPress.AutoSize = ((bool)(resources.GetObject("numberBoxPress.AutoSize")));
			this.numberBoxPress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxPress.BackgroundImage")));
			this.numberBoxPress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxPress.Dock")));
			this.numberBoxPress.Enabled = ((bool)(resources.GetObject("numberBoxPress.Enabled")));
			this.numberBoxPress.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxPress.Font")));
			this.numberBoxPress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxPress.ImeMode")));
			this.numberBoxPress.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxPress.Location")));
			this.numberBoxPress.MaxLength = ((int)(resources.GetObject("numberBoxPress.MaxLength")));
			this.numberBoxPress.Multiline = ((bool)(resources.GetObject("numberBoxPress.Multiline")));
			this.numberBoxPress.Name = "numberBoxPress";
			this.numberBoxPress.PasswordChar = ((char)(resources.GetObject("numberBoxPress.PasswordChar")));
			this.numberBoxPress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxPress.RightToLeft")));
			this.numberBoxPress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxPress.ScrollBars")));
			this.numberBoxPress.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxPress.Size")));
			this.numberBoxPress.TabIndex = ((int)(resources.GetObject("numberBoxPress.TabIndex")));
			this.numberBoxPress.Text = resources.GetString("numberBoxPress.Text");
			this.numberBoxPress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxPress.TextAlign")));
			this.numberBoxPress.Visible = ((bool)(resources.GetObject("numberBoxPress.Visible")));
			this.numberBoxPress.WordWrap = ((bool)(resources.GetObject("numberBoxPress.WordWrap")));
			// 
			// groupBoxBC
			// 
			this.groupBoxBC.AccessibleDescription = ((string)(resources.GetObject("groupBoxBC.AccessibleDescription")));
			this.groupBoxBC.AccessibleName = ((string)(resources.GetObject("groupBoxBC.AccessibleName")));
			this.groupBoxBC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxBC.Anchor")));
			this.groupBoxBC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxBC.BackgroundImage")));
			this.groupBoxBC.CausesValidation = false;
			this.groupBoxBC.Controls.Add(this.comboBoxBC);
			this.groupBoxBC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxBC.Dock")));
			this.groupBoxBC.Enabled = ((bool)(resources.GetObject("groupBoxBC.Enabled")));
			this.groupBoxBC.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxBC.Font")));
			this.groupBoxBC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxBC.ImeMode")));
			this.groupBoxBC.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxBC.Location")));
			this.groupBoxBC.Name = "groupBoxBC";
			this.groupBoxBC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxBC.RightToLeft")));
			this.groupBoxBC.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxBC.Size")));
			this.groupBoxBC.TabIndex = ((int)(resources.GetObject("groupBoxBC.TabIndex")));
			this.groupBoxBC.TabStop = false;
			this.groupBoxBC.Text = resources.GetString("groupBoxBC.Text");
			this.groupBoxBC.Visible = ((bool)(resources.GetObject("groupBoxBC.Visible")));
			// 
			// comboBoxBC
			// 
			this.comboBoxBC.AccessibleDescription = ((string)(resources.GetObject("comboBoxBC.AccessibleDescription")));
			this.comboBoxBC.AccessibleName = ((string)(resources.GetObject("comboBoxBC.AccessibleName")));
			this.comboBoxBC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxBC.Anchor")));
			this.comboBoxBC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxBC.BackgroundImage")));
			this.comboBoxBC.CausesValidation = false;
			this.comboBoxBC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxBC.Dock")));
			this.comboBoxBC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBC.Enabled = ((bool)(resources.GetObject("comboBoxBC.Enabled")));
			this.comboBoxBC.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxBC.Font")));
			this.comboBoxBC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxBC.ImeMode")));
			this.comboBoxBC.IntegralHeight = ((bool)(resources.GetObject("comboBoxBC.IntegralHeight")));
			this.comboBoxBC.ItemHeight = ((int)(resources.GetObject("comboBoxBC.ItemHeight")));
			this.comboBoxBC.Items.AddRange(new object[] {
															resources.GetString("comboBoxBC.Items"),
															resources.GetString("comboBoxBC.Items1"),
															resources.GetString("comboBoxBC.Items2")});
			this.comboBoxBC.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxBC.Location")));
			this.comboBoxBC.MaxDropDownItems = ((int)(resources.GetObject("comboBoxBC.MaxDropDownItems")));
			this.comboBoxBC.MaxLength = ((int)(resources.GetObject("comboBoxBC.MaxLength")));
			this.comboBoxBC.Name = "comboBoxBC";
			this.comboBoxBC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxBC.RightToLeft")));
			this.comboBoxBC.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxBC.Size")));
			this.comboBoxBC.TabIndex = ((int)(resources.GetObject("comboBoxBC.TabIndex")));
			this.comboBoxBC.Text = resources.GetString("comboBoxBC.Text");
			this.comboBoxBC.Visible = ((bool)(resources.GetObject("comboBoxBC.Visible")));
			this.comboBoxBC.SelectedIndexChanged += new System.EventHandler(this.comboBoxBC_SelectedIndexChanged);
			// 
			// groupBoxVel
			// 
			this.groupBoxVel.AccessibleDescription = ((string)(resources.GetObject("groupBoxVel.AccessibleDescription")));
			this.groupBoxVel.AccessibleName = ((string)(resources.GetObject("groupBoxVel.AccessibleName")));
			this.groupBoxVel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxVel.Anchor")));
			this.groupBoxVel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxVel.BackgroundImage")));
			this.groupBoxVel.CausesValidation = false;
			this.groupBoxVel.Controls.Add(this.labelVelY);
			this.groupBoxVel.Controls.Add(this.numberBoxVelY);
			this.groupBoxVel.Controls.Add(this.labelVelX);
			this.groupBoxVel.Controls.Add(this.numberBoxVelX);
			this.groupBoxVel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxVel.Dock")));
			this.groupBoxVel.Enabled = ((bool)(resources.GetObject("groupBoxVel.Enabled")));
			this.groupBoxVel.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxVel.Font")));
			this.groupBoxVel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxVel.ImeMode")));
			this.groupBoxVel.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxVel.Location")));
			this.groupBoxVel.Name = "groupBoxVel";
			this.groupBoxVel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxVel.RightToLeft")));
			this.groupBoxVel.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxVel.Size")));
			this.groupBoxVel.TabIndex = ((int)(resources.GetObject("groupBoxVel.TabIndex")));
			this.groupBoxVel.TabStop = false;
			this.groupBoxVel.Text = resources.GetString("groupBoxVel.Text");
			this.groupBoxVel.Visible = ((bool)(resources.GetObject("groupBoxVel.Visible")));
			// 
			// labelVelY
			// 
			this.labelVelY.AccessibleDescription = ((string)(resources.GetObject("labelVelY.AccessibleDescription")));
			this.labelVelY.AccessibleName = ((string)(resources.GetObject("labelVelY.AccessibleName")));
			this.labelVelY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelVelY.Anchor")));
			this.labelVelY.AutoSize = ((bool)(resources.GetObject("labelVelY.AutoSize")));
			this.labelVelY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelVelY.Dock")));
			this.labelVelY.Enabled = ((bool)(resources.GetObject("labelVelY.Enabled")));
			this.labelVelY.Font = ((System.Drawing.Font)(resources.GetObject("labelVelY.Font")));
			this.labelVelY.Image = ((System.Drawing.Image)(resources.GetObject("labelVelY.Image")));
			this.labelVelY.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVelY.ImageAlign")));
			this.labelVelY.ImageIndex = ((int)(resources.GetObject("labelVelY.ImageIndex")));
			this.labelVelY.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelVelY.ImeMode")));
			this.labelVelY.Location = ((System.Drawing.Point)(resources.GetObject("labelVelY.Location")));
			this.labelVelY.Name = "labelVelY";
			this.labelVelY.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelVelY.RightToLeft")));
			this.labelVelY.Size = ((System.Drawing.Size)(resources.GetObject("labelVelY.Size")));
			this.labelVelY.TabIndex = ((int)(resources.GetObject("labelVelY.TabIndex")));
			this.labelVelY.Text = resources.GetString("labelVelY.Text");
			this.labelVelY.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVelY.TextAlign")));
			this.labelVelY.Visible = ((bool)(resources.GetObject("labelVelY.Visible")));
			// 
			// numberBoxVelY
			// 
			this.numberBoxVelY.AccessibleDescription = ((string)(resources.GetObject("numberBoxVelY.AccessibleDescription")));
			this.numberBoxVelY.AccessibleName = ((string)(resources.GetObject("numberBoxVelY.AccessibleName")));
			this.numberBoxVelY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxVelY.Anchor")));
			this.numberBoxVelY.AutoSize = ((bool)(resources.GetObject("numberBoxVelY.AutoSize")));
			this.numberBoxVelY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxVelY.BackgroundImage")));
			this.numberBoxVelY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxVelY.Dock")));
			this.numberBoxVelY.Enabled = ((bool)(resources.GetObject("numberBoxVelY.Enabled")));
			this.numberBoxVelY.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxVelY.Font")));
			this.numberBoxVelY.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxVelY.ImeMode")));
			this.numberBoxVelY.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxVelY.Location")));
			this.numberBoxVelY.MaxLength = ((int)(resources.GetObject("numberBoxVelY.MaxLength")));
			this.numberBoxVelY.Multiline = ((bool)(resources.GetObject("numberBoxVelY.Multiline")));
			this.numberBoxVelY.Name = "numberBoxVelY";
			this.numberBoxVelY.PasswordChar = ((char)(resources.GetObject("numberBoxVelY.PasswordChar")));
			this.numberBoxVelY.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxVelY.RightToLeft")));
			this.numberBoxVelY.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxVelY.ScrollBars")));
			this.numberBoxVelY.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxVelY.Size")));
			this.numberBoxVelY.TabIndex = ((int)(resources.GetObject("numberBoxVelY.TabIndex")));
			this.numberBoxVelY.Text = resources.GetString("numberBoxVelY.Text");
			this.numberBoxVelY.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxVelY.TextAlign")));
			this.numberBoxVelY.Visible = ((bool)(resources.GetObject("numberBoxVelY.Visible")));
			this.numberBoxVelY.WordWrap = ((bool)(resources.GetObject("numberBoxVelY.WordWrap")));
			// 
			// labelVelX
			// 
			this.labelVelX.AccessibleDescription = ((string)(resources.GetObject("labelVelX.AccessibleDescription")));
			this.labelVelX.AccessibleName = ((string)(resources.GetObject("labelVelX.AccessibleName")));
			this.labelVelX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelVelX.Anchor")));
			this.labelVelX.AutoSize = ((bool)(resources.GetObject("labelVelX.AutoSize")));
			this.labelVelX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelVelX.Dock")));
			this.labelVelX.Enabled = ((bool)(resources.GetObject("labelVelX.Enabled")));
			this.labelVelX.Font = ((System.Drawing.Font)(resources.GetObject("labelVelX.Font")));
			this.labelVelX.Image = ((System.Drawing.Image)(resources.GetObject("labelVelX.Image")));
			this.labelVelX.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVelX.ImageAlign")));
			this.labelVelX.ImageIndex = ((int)(resources.GetObject("labelVelX.ImageIndex")));
			this.labelVelX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelVelX.ImeMode")));
			this.labelVelX.Location = ((System.Drawing.Point)(resources.GetObject("labelVelX.Location")));
			this.labelVelX.Name = "labelVelX";
			this.labelVelX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelVelX.RightToLeft")));
			this.labelVelX.Size = ((System.Drawing.Size)(resources.GetObject("labelVelX.Size")));
			this.labelVelX.TabIndex = ((int)(resources.GetObject("labelVelX.TabIndex")));
			this.labelVelX.Text = resources.GetString("labelVelX.Text");
			this.labelVelX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVelX.TextAlign")));
			this.labelVelX.Visible = ((bool)(resources.GetObject("labelVelX.Visible")));
			// 
			// numberBoxVelX
			// 
			this.numberBoxVelX.AccessibleDescription = ((string)(resources.GetObject("numberBoxVelX.AccessibleDescription")));
			this.numberBoxVelX.AccessibleName = ((string)(resources.GetObject("numberBoxVelX.AccessibleName")));
			this.numberBoxVelX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numberBoxVelX.Anchor")));
			this.numberBoxVelX.AutoSize = ((bool)(resources.GetObject("numberBoxVelX.AutoSize")));
			this.numberBoxVelX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numberBoxVelX.BackgroundImage")));
			this.numberBoxVelX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numberBoxVelX.Dock")));
			this.numberBoxVelX.Enabled = ((bool)(resources.GetObject("numberBoxVelX.Enabled")));
			this.numberBoxVelX.Font = ((System.Drawing.Font)(resources.GetObject("numberBoxVelX.Font")));
			this.numberBoxVelX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numberBoxVelX.ImeMode")));
			this.numberBoxVelX.Location = ((System.Drawing.Point)(resources.GetObject("numberBoxVelX.Location")));
			this.numberBoxVelX.MaxLength = ((int)(resources.GetObject("numberBoxVelX.MaxLength")));
			this.numberBoxVelX.Multiline = ((bool)(resources.GetObject("numberBoxVelX.Multiline")));
			this.numberBoxVelX.Name = "numberBoxVelX";
			this.numberBoxVelX.PasswordChar = ((char)(resources.GetObject("numberBoxVelX.PasswordChar")));
			this.numberBoxVelX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numberBoxVelX.RightToLeft")));
			this.numberBoxVelX.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("numberBoxVelX.ScrollBars")));
			this.numberBoxVelX.Size = ((System.Drawing.Size)(resources.GetObject("numberBoxVelX.Size")));
			this.numberBoxVelX.TabIndex = ((int)(resources.GetObject("numberBoxVelX.TabIndex")));
			this.numberBoxVelX.Text = resources.GetString("numberBoxVelX.Text");
			this.numberBoxVelX.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numberBoxVelX.TextAlign")));
			this.numberBoxVelX.Visible = ((bool)(resources.GetObject("numberBoxVelX.Visible")));
			this.numberBoxVelX.WordWrap = ((bool)(resources.GetObject("numberBoxVelX.WordWrap")));
			// 
			// DlgChangeBC
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxVel);
			this.Controls.Add(this.groupBoxBC);
			this.Controls.Add(this.groupBoxPress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgChangeBC";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.groupBoxPress, 0);
			this.Controls.SetChildIndex(this.groupBoxBC, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.groupBoxVel, 0);
			this.groupBoxPress.ResumeLayout(false);
			this.groupBoxBC.ResumeLayout(false);
			this.groupBoxVel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Each read builds a fresh DataBC, so a result taken earlier does not change when the user
		/// edits the boxes later.
		/// </summary>
		public FlowSim.Geometries.GeoData.DataBC BC
		{
			get
			{
				FlowSim.Geometries.GeoData.DataBC bc = new Geometries.GeoData.DataBC();

				// All three boxes are parsed whatever the type. Parsing uses the current culture,
				// like the ToString calls that fill the boxes, and throws FormatException on empty
				// or non-numeric text.
				bc.Pressure = double.Parse(this.numberBoxPress.Text); 
				bc.Velocity = new Geo2D(
					double.Parse(this.numberBoxVelX.Text),
					double.Parse(this.numberBoxVelY.Text));

				switch(this.comboBoxBC.SelectedIndex)
				{
					// The "None" entry maps to SOLID, so a DataBC of any type other than PRESS or
					// VEL passed to the constructor comes back as SOLID.
					case 0: //="None";
						bc.Type = Geometries.GeoData.BCType.SOLID;
					break;
					case 1: //="FlowIn";
						bc.Type = Geometries.GeoData.BCType.VEL;
						break;
					case 2: //="Pressure";
						bc.Type = Geometries.GeoData.BCType.PRESS;
						break;
				}
				return bc;
			}
		}

		#region EventHandlers
		/// <summary>
		/// Runs both on a user selection and on each index assignment in the constructor. Its
		/// defaults overwrite whatever the boxes held before.
		/// </summary>
		private void comboBoxBC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each case zeroes the fields that do not apply, so BC always parses valid numbers.
			// Only the active fields cause validation, so the disabled ones cannot block a focus
			// change.
			switch(this.comboBoxBC.SelectedIndex)
			{
				case 0: //="None";
					this.groupBoxVel.Enabled = false;
					this.groupBoxPress.Enabled = false;
					this.numberBoxVelX.Text = 0.0.ToString("f2");
					this.numberBoxVelY.Text = 0.0.ToString("f2");
					this.numberBoxPress.Text = 0.0.ToString("f2");
					this.numberBoxVelX.CausesValidation = false;
					this.numberBoxVelY.CausesValidation = false;
					this.numberBoxPress.CausesValidation = false;
					break;
				case 1: //="FlowIn";
					this.groupBoxVel.Enabled = true;
					this.groupBoxPress.Enabled = false;
					this.numberBoxPress.Text = 0.0.ToString("f2");
					// This is the default inflow, 0.05 in X. With "f2" it shows as "0.05" in an
					// invariant-style culture.
					this.numberBoxVelX.Text = 0.05.ToString("f2");
					this.numberBoxVelY.Text = 0.0.ToString("f2");
					this.numberBoxPress.CausesValidation = false;
					this.numberBoxVelX.CausesValidation = true;
					this.numberBoxVelY.CausesValidation = true;
					break;
				case 2: //="Pressure";
					this.groupBoxPress.Enabled = true;
					this.groupBoxVel.Enabled = false;
					// Pressure defaults to 1.0, shown as "1.00". The velocity boxes are reset to
					// 0.0, so inactive values do not carry over after a switch.
					this.numberBoxPress.Text = 1.0.ToString("f2");
					this.numberBoxVelX.Text = 0.0.ToString("f2");
					this.numberBoxVelY.Text = 0.0.ToString("f2");
					this.numberBoxPress.CausesValidation = true;
					this.numberBoxVelX.CausesValidation = false;
					this.numberBoxVelY.CausesValidation = false;
					break;
			}
		}

		#endregion

		/// <summary>
		/// Only writes a trace message. It neither checks the box texts nor reads BC, so a
		/// FormatException from the box texts comes from BC, not from here.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("Button OK gedrückt...");
		}


	}
}
