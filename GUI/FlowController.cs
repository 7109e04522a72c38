/*
 * A bottom-docked panel of WinForms controls that chooses how a FlowSimulation is drawn: arrows,
 * contour lines, a colored field or nothing. It also chooses which quantity is shown, whether
 * arrows are colored or black, the arrow scale and the contour count. Each radio button or
 * trackbar handler writes its setting into the assigned simulation and, for mode changes, shows or
 * hides the matching option panels. It then raises ValueChanged, and for mode changes first
 * ShowFlagChanged, so a host can redraw. In the other direction, the simulation's ValuesChanged
 * fills the min/max legend labels, and panelColor paints the gradient bar between them.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System;
using FlowSim.Geometries;
using FlowSim.LB;
using FlowSim.LB.Core;
using FlowSim.Dialogs;

namespace FlowSim.GUI
{
    /// <summary>
    /// Control panel for the display settings of the flow simulation.
    /// </summary>
    public class FlowController : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Both events pass on the EventArgs of the control event that triggered them rather than a
        /// new instance.
        /// </summary>
        public event EventHandler ValueChanged;
        public event EventHandler ShowFlagChanged;

        /// <summary>
        /// Raised whenever a display setting is pushed to the simulation, so the view can be
        /// redrawn.
        /// </summary>
        protected void OnValueChanged(EventArgs e)
        {
            // With no subscribers the delegate field is null, and invoking it would throw, so the
            // call is skipped.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// Read by every handler below; it is only assigned through the FlowSimulation property.
        /// </summary>
        private FlowSimulation flowSimulation;
        private System.Windows.Forms.Panel panelArrow;
        private System.Windows.Forms.TrackBar trackBarArrow;
        private System.Windows.Forms.Label labelArrow;
        private System.Windows.Forms.TrackBar trackBarIso;
        private System.Windows.Forms.Label labelIsoAnz;
        private System.Windows.Forms.TextBox textBoxIsoAnz;
        private System.Windows.Forms.Panel panelIso;
        private System.Windows.Forms.RadioButton radioButtonColored;
        private System.Windows.Forms.RadioButton radioButtonBlack;
        private System.Windows.Forms.GroupBox groupBoxAnz;
        private System.Windows.Forms.RadioButton radioButtonVect;
        private System.Windows.Forms.RadioButton radioButtonIso;
        private System.Windows.Forms.RadioButton radioButtonField;
        private System.Windows.Forms.Panel panelView;
        private System.Windows.Forms.ToolTip toolTipFlowController;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private System.Windows.Forms.RadioButton radioButtonVort;
        private System.Windows.Forms.RadioButton radioButtonRho;
        private System.Windows.Forms.RadioButton radioButtonUy;
        private System.Windows.Forms.RadioButton radioButtonUx;
        private System.Windows.Forms.RadioButton radioButtonUabs;
        private System.Windows.Forms.Panel panelType;
        private System.Windows.Forms.Panel panelValue;
        private System.Windows.Forms.Label labelMinVal;
        private System.Windows.Forms.Label labelMaxVal;
        private System.Windows.Forms.Panel panelColor;
        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so disposing it in Dispose releases the
        /// tooltip as well.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FlowController()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The panel always docks to the bottom of its parent, whatever the designer resources
            // specify.
            Dock = DockStyle.Bottom;
        }
        /// <summary>
        /// Assigning a simulation subscribes to its ValuesChanged so the legend labels follow it.
        /// Every handler below dereferences this value, so it has to be set before the panel is
        /// used.
        /// </summary>
        public FlowSimulation FlowSimulation
        {
            set
            {
                flowSimulation = value;
                // Assigning null stores null and subscribes to nothing.
                if (flowSimulation != null)
                    flowSimulation.ValuesChanged += new FlowSim.LB.Core.ValuesChangedEventHandler(flowSimulation_ValuesChanged);
            }
            get { return flowSimulation; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes true; the component container is released only
            // then.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


			#region Component Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FlowController));
			this.panelArrow = new System.Windows.Forms.Panel();
			this.radioButtonBlack = new System.Windows.Forms.RadioButton();
			this.radioButtonColored = new System.Windows.Forms.RadioButton();
			this.trackBarArrow = new System.Windows.Forms.TrackBar();
			this.labelArrow = new System.Windows.Forms.Label();
			this.panelIso = new System.Windows.Forms.Panel();
			this.textBoxIsoAnz = new System.Windows.Forms.TextBox();
			this.labelIsoAnz = new System.Windows.Forms.Label();
			this.trackBarIso = new System.Windows.Forms.TrackBar();
			this.panelView = new System.Windows.Forms.Panel();
			this.panelValue = new System.Windows.Forms.Panel();
			this.panelColor = new System.Windows.Forms.Panel();
			this.labelMaxVal = new System.Windows.Forms.Label();
			this.labelMinVal = new System.Windows.Forms.Label();
			this.panelType = new System.Windows.Forms.Panel();
			this.radioButtonVort = new System.Windows.Forms.RadioButton();
			this.radioButtonRho = new System.Windows.Forms.RadioButton();
			this.radioButtonUy = new System.Windows.Forms.RadioButton();
			this.radioButtonUx = new System.Windows.Forms.RadioButton();
			this.radioButtonUabs = new System.Windows.Forms.RadioButton();
			this.groupBoxAnz = new System.Windows.Forms.GroupBox();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.radioButtonField = new System.Windows.Forms.RadioButton();
			this.radioButtonIso = new System.Windows.Forms.RadioButton();
			this.radioButtonVect = new System.Windows.Forms.RadioButton();
			this.toolTipFlowController = new System.Windows.Forms.ToolTip(this.components);
			this.panelArrow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarArrow)).BeginInit();
			this.panelIso.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarIso)).BeginInit();
			this.panelView.SuspendLayout();
			this.panelValue.SuspendLayout();
			this.panelType.SuspendLayout();
			this.groupBoxAnz.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelArrow
			// 
			this.panelArrow.AccessibleDescription = ((string)(resources.GetObject("panelArrow.AccessibleDescription")));
			this.panelArrow.AccessibleName = ((string)(resources.GetObject("panelArrow.AccessibleName")));
			this.panelArrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelArrow.Anchor")));
			this.panelArrow.AutoScroll = ((bool)(resources.GetObject("panelArrow.AutoScroll")));
			this.panelArrow.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelArrow.AutoScrollMargin")));
			this.panelArrow.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelArrow.AutoScrollMinSize")));
			this.panelArrow.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.panelArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelArrow.BackgroundImage")));
			this.panelArrow.Controls.Add(this.radioButtonBlack);
			this.panelArrow.Controls.Add(this.radioButtonColored);
			this.panelArrow.Controls.Add(this.trackBarArrow);
			this.panelArrow.Controls.Add(this.labelArrow);
			this.panelArrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelArrow.Dock")));
			this.panelArrow.Enabled = ((bool)(resources.GetObject("panelArrow.Enabled")));
			this.panelArrow.Font = ((System.Drawing.Font)(resources.GetObject("panelArrow.Font")));
			this.panelArrow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelArrow.ImeMode")));
			this.panelArrow.Location = ((System.Drawing.Point)(resources.GetObject("panelArrow.Location")));
			this.panelArrow.Name = "panelArrow";
			this.panelArrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelArrow.RightToLeft")));
			this.panelArrow.Size = ((System.Drawing.Size)(resources.GetObject("panelArrow.Size")));
			this.panelArrow.TabIndex = ((int)(resources.GetObject("panelArrow.TabIndex")));
			this.panelArrow.Text = resources.GetString("panelArrow.Text");
			this.toolTipFlowController.SetToolTip(this.panelArrow, resources.GetString("panelArrow.ToolTip"));
			this.panelArrow.Visible = ((bool)(resources.GetObject("panelArrow.Visible")));
			// 
			// radioButtonBlack
			// 
			this.radioButtonBlack.AccessibleDescription = ((string)(resources.GetObject("radioButtonBlack.AccessibleDescription")));
			this.radioButtonBlack.AccessibleName = ((string)(resources.GetObject("radioButtonBlack.AccessibleName")));
			this.radioButtonBlack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonBlack.Anchor")));
			this.radioButtonBlack.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonBlack.Appearance")));
			this.radioButtonBlack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonBlack.BackgroundImage")));
			this.radioButtonBlack.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonBlack.CheckAlign")));
			this.radioButtonBlack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonBlack.Dock")));
			this.radioButtonBlack.Enabled = ((bool)(resources.GetObject("radioButtonBlack.Enabled")));
			this.radioButtonBlack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonBlack.FlatStyle")));
			this.radioButtonBlack.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonBlack.Font")));
			this.radioButtonBlack.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonBlack.Image")));
			this.radioButtonBlack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonBlack.ImageAlign")));
			this.radioButtonBlack.ImageIndex = ((int)(resources.GetObject("radioButtonBlack.ImageIndex")));
			this.radioButtonBlack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonBlack.ImeMode")));
			this.radioButtonBlack.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonBlack.Location")));
			this.radioButtonBlack.Name = "radioButtonBlack";
			this.radioButtonBlack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonBlack.RightToLeft")));
			this.radioButtonBlack.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonBlack.Size")));
			this.radioButtonBlack.TabIndex = ((int)(resources.GetObject("radioButtonBlack.TabIndex")));
			this.radioButtonBlack.Tag = "black";
			this.radioButtonBlack.Text = resources.GetString("radioButtonBlack.Text");
			this.radioButtonBlack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonBlack.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonBlack, resources.GetString("radioButtonBlack.ToolTip"));
			this.radioButtonBlack.Visible = ((bool)(resources.GetObject("radioButtonBlack.Visible")));
			this.radioButtonBlack.CheckedChanged += new System.EventHandler(this.radioButtonColor_CheckedChanged);
			// 
			// radioButtonColored
			// 
			this.radioButtonColored.AccessibleDescription = ((string)(resources.GetObject("radioButtonColored.AccessibleDescription")));
			this.radioButtonColored.AccessibleName = ((string)(resources.GetObject("radioButtonColored.AccessibleName")));
			this.radioButtonColored.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonColored.Anchor")));
			this.radioButtonColored.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonColored.Appearance")));
			this.radioButtonColored.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonColored.BackgroundImage")));
			this.radioButtonColored.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonColored.CheckAlign")));
			this.radioButtonColored.Checked = true;
			this.radioButtonColored.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonColored.Dock")));
			this.radioButtonColored.Enabled = ((bool)(resources.GetObject("radioButtonColored.Enabled")));
			this.radioButtonColored.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonColored.FlatStyle")));
			this.radioButtonColored.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonColored.Font")));
			this.radioButtonColored.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonColored.Image")));
			this.radioButtonColored.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonColored.ImageAlign")));
			this.radioButtonColored.ImageIndex = ((int)(resources.GetObject("radioButtonColored.ImageIndex")));
			this.radioButtonColored.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonColored.ImeMode")));
			this.radioButtonColored.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonColored.Location")));
			this.radioButtonColored.Name = "radioButtonColored";
			this.radioButtonColored.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonColored.RightToLeft")));
			this.radioButtonColored.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonColored.Size")));
			this.radioButtonColored.TabIndex = ((int)(resources.GetObject("radioButtonColored.TabIndex")));
			this.radioButtonColored.TabStop = true;
			this.radioButtonColored.Tag = "colored";
			this.radioButtonColored.Text = resources.GetString("radioButtonColored.Text");
			this.radioButtonColored.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonColored.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonColored, resources.GetString("radioButtonColored.ToolTip"));
			this.radioButtonColored.Visible = ((bool)(resources.GetObject("radioButtonColored.Visible")));
			this.radioButtonColored.CheckedChanged += new System.EventHandler(this.radioButtonColor_CheckedChanged);
			// 
			// trackBarArrow
			// 
			this.trackBarArrow.AccessibleDescription = ((string)(resources.GetObject("trackBarArrow.AccessibleDescription")));
			this.trackBarArrow.AccessibleName = ((string)(resources.GetObject("trackBarArrow.AccessibleName")));
			this.trackBarArrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("trackBarArrow.Anchor")));
			this.trackBarArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trackBarArrow.BackgroundImage")));
			this.trackBarArrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("trackBarArrow.Dock")));
			this.trackBarArrow.Enabled = ((bool)(resources.GetObject("trackBarArrow.Enabled")));
			this.trackBarArrow.Font = ((System.Drawing.Font)(resources.GetObject("trackBarArrow.Font")));
			this.trackBarArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("trackBarArrow.ImeMode")));
			this.trackBarArrow.Location = ((System.Drawing.Point)(resources.GetObject("trackBarArrow.Location")));
			this.trackBarArrow.Maximum = 400;
			this.trackBarArrow.Name = "trackBarArrow";
			this.trackBarArrow.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("trackBarArrow.Orientation")));
			this.trackBarArrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("trackBarArrow.RightToLeft")));
			this.trackBarArrow.Size = ((System.Drawing.Size)(resources.GetObject("trackBarArrow.Size")));
			this.trackBarArrow.TabIndex = ((int)(resources.GetObject("trackBarArrow.TabIndex")));
			this.trackBarArrow.Text = resources.GetString("trackBarArrow.Text");
			this.trackBarArrow.TickFrequency = 10;
			this.toolTipFlowController.SetToolTip(this.trackBarArrow, resources.GetString("trackBarArrow.ToolTip"));
			this.trackBarArrow.Value = 100;
			this.trackBarArrow.Visible = ((bool)(resources.GetObject("trackBarArrow.Visible")));
			this.trackBarArrow.ValueChanged += new System.EventHandler(this.trackBarArrow_ValueChanged);
			// 
			// labelArrow
			// 
			this.labelArrow.AccessibleDescription = ((string)(resources.GetObject("labelArrow.AccessibleDescription")));
			this.labelArrow.AccessibleName = ((string)(resources.GetObject("labelArrow.AccessibleName")));
			this.labelArrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelArrow.Anchor")));
			this.labelArrow.AutoSize = ((bool)(resources.GetObject("labelArrow.AutoSize")));
			this.labelArrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelArrow.Dock")));
			this.labelArrow.Enabled = ((bool)(resources.GetObject("labelArrow.Enabled")));
			this.labelArrow.Font = ((System.Drawing.Font)(resources.GetObject("labelArrow.Font")));
			this.labelArrow.Image = ((System.Drawing.Image)(resources.GetObject("labelArrow.Image")));
			this.labelArrow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelArrow.ImageAlign")));
			this.labelArrow.ImageIndex = ((int)(resources.GetObject("labelArrow.ImageIndex")));
			this.labelArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelArrow.ImeMode")));
			this.labelArrow.Location = ((System.Drawing.Point)(resources.GetObject("labelArrow.Location")));
			this.labelArrow.Name = "labelArrow";
			this.labelArrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelArrow.RightToLeft")));
			this.labelArrow.Size = ((System.Drawing.Size)(resources.GetObject("labelArrow.Size")));
			this.labelArrow.TabIndex = ((int)(resources.GetObject("labelArrow.TabIndex")));
			this.labelArrow.Text = resources.GetString("labelArrow.Text");
			this.labelArrow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelArrow.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.labelArrow, resources.GetString("labelArrow.ToolTip"));
			this.labelArrow.Visible = ((bool)(resources.GetObject("labelArrow.Visible")));
			// 
			// panelIso
			// 
			this.panelIso.AccessibleDescription = ((string)(resources.GetObject("panelIso.AccessibleDescription")));
			this.panelIso.AccessibleName = ((string)(resources.GetObject("panelIso.AccessibleName")));
			this.panelIso.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelIso.Anchor")));
			this.panelIso.AutoScroll = ((bool)(resources.GetObject("panelIso.AutoScroll")));
			this.panelIso.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelIso.AutoScrollMargin")));
			this.panelIso.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelIso.AutoScrollMinSize")));
			this.panelIso.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.panelIso.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelIso.BackgroundImage")));
			this.panelIso.Controls.Add(this.textBoxIsoAnz);
			this.panelIso.Controls.Add(this.labelIsoAnz);
			this.panelIso.Controls.Add(this.trackBarIso);
			this.panelIso.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelIso.Dock")));
			this.panelIso.Enabled = ((bool)(resources.GetObject("panelIso.Enabled")));
			this.panelIso.Font = ((System.Drawing.Font)(resources.GetObject("panelIso.Font")));
			this.panelIso.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelIso.ImeMode")));
			this.panelIso.Location = ((System.Drawing.Point)(resources.GetObject("panelIso.Location")));
			this.panelIso.Name = "panelIso";
			this.panelIso.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelIso.RightToLeft")));
			this.panelIso.Size = ((System.Drawing.Size)(resources.GetObject("panelIso.Size")));
			this.panelIso.TabIndex = ((int)(resources.GetObject("panelIso.TabIndex")));
			this.panelIso.Text = resources.GetString("panelIso.Text");
			this.toolTipFlowController.SetToolTip(this.panelIso, resources.GetString("panelIso.ToolTip"));
			this.panelIso.Visible = ((bool)(resources.GetObject("panelIso.Visible")));
			// 
			// textBoxIsoAnz
			// 
			this.textBoxIsoAnz.AccessibleDescription = ((string)(resources.GetObject("textBoxIsoAnz.AccessibleDescription")));
			this.textBoxIsoAnz.AccessibleName = ((string)(resources.GetObject("textBoxIsoAnz.AccessibleName")));
			this.textBoxIsoAnz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxIsoAnz.Anchor")));
			this.textBoxIsoAnz.AutoSize = ((bool)(resources.GetObject("textBoxIsoAnz.AutoSize")));
			this.textBoxIsoAnz.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.textBoxIsoAnz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxIsoAnz.BackgroundImage")));
			this.textBoxIsoAnz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxIsoAnz.Dock")));
			this.textBoxIsoAnz.Enabled = ((bool)(resources.GetObject("textBoxIsoAnz.Enabled")));
			this.textBoxIsoAnz.Font = ((System.Drawing.Font)(resources.GetObject("textBoxIsoAnz.Font")));
			this.textBoxIsoAnz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxIsoAnz.ImeMode")));
			this.textBoxIsoAnz.Location = ((System.Drawing.Point)(resources.GetObject("textBoxIsoAnz.Location")));
			this.textBoxIsoAnz.MaxLength = ((int)(resources.GetObject("textBoxIsoAnz.MaxLength")));
			this.textBoxIsoAnz.Multiline = ((bool)(resources.GetObject("textBoxIsoAnz.Multiline")));
			this.textBoxIsoAnz.Name = "textBoxIsoAnz";
			this.textBoxIsoAnz.PasswordChar = ((char)(resources.GetObject("textBoxIsoAnz.PasswordChar")));
			this.textBoxIsoAnz.ReadOnly = true;
			this.textBoxIsoAnz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxIsoAnz.RightToLeft")));
			this.textBoxIsoAnz.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxIsoAnz.ScrollBars")));
			this.textBoxIsoAnz.Size = ((System.Drawing.Size)(resources.GetObject("textBoxIsoAnz.Size")));
			this.textBoxIsoAnz.TabIndex = ((int)(resources.GetObject("textBoxIsoAnz.TabIndex")));
			this.textBoxIsoAnz.Text = resources.GetString("textBoxIsoAnz.Text");
			this.textBoxIsoAnz.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxIsoAnz.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.textBoxIsoAnz, resources.GetString("textBoxIsoAnz.ToolTip"));
			this.textBoxIsoAnz.Visible = ((bool)(resources.GetObject("textBoxIsoAnz.Visible")));
			this.textBoxIsoAnz.WordWrap = ((bool)(resources.GetObject("textBoxIsoAnz.WordWrap")));
			// 
			// labelIsoAnz
			// 
			this.labelIsoAnz.AccessibleDescription = ((string)(resources.GetObject("labelIsoAnz.AccessibleDescription")));
			this.labelIsoAnz.AccessibleName = ((string)(resources.GetObject("labelIsoAnz.AccessibleName")));
			this.labelIsoAnz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelIsoAnz.Anchor")));
			this.labelIsoAnz.AutoSize = ((bool)(resources.GetObject("labelIsoAnz.AutoSize")));
			this.labelIsoAnz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelIsoAnz.Dock")));
			this.labelIsoAnz.Enabled = ((bool)(resources.GetObject("labelIsoAnz.Enabled")));
			this.labelIsoAnz.Font = ((System.Drawing.Font)(resources.GetObject("labelIsoAnz.Font")));
			this.labelIsoAnz.Image = ((System.Drawing.Image)(resources.GetObject("labelIsoAnz.Image")));
			this.labelIsoAnz.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelIsoAnz.ImageAlign")));
			this.labelIsoAnz.ImageIndex = ((int)(resources.GetObject("labelIsoAnz.ImageIndex")));
			this.labelIsoAnz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelIsoAnz.ImeMode")));
			this.labelIsoAnz.Location = ((System.Drawing.Point)(resources.GetObject("labelIsoAnz.Location")));
			this.labelIsoAnz.Name = "labelIsoAnz";
			this.labelIsoAnz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelIsoAnz.RightToLeft")));
			this.labelIsoAnz.Size = ((System.Drawing.Size)(resources.GetObject("labelIsoAnz.Size")));
			this.labelIsoAnz.TabIndex = ((int)(resources.GetObject("labelIsoAnz.TabIndex")));
			this.labelIsoAnz.Text = resources.GetString("labelIsoAnz.Text");
			this.labelIsoAnz.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelIsoAnz.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.labelIsoAnz, resources.GetString("labelIsoAnz.ToolTip"));
			this.labelIsoAnz.Visible = ((bool)(resources.GetObject("labelIsoAnz.Visible")));
			// 
			// trackBarIso
			// 
			this.trackBarIso.AccessibleDescription = ((string)(resources.GetObject("trackBarIso.AccessibleDescription")));
			this.trackBarIso.AccessibleName = ((string)(resources.GetObject("trackBarIso.AccessibleName")));
			this.trackBarIso.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("trackBarIso.Anchor")));
			this.trackBarIso.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trackBarIso.BackgroundImage")));
			this.trackBarIso.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("trackBarIso.Dock")));
			this.trackBarIso.Enabled = ((bool)(resources.GetObject("trackBarIso.Enabled")));
			this.trackBarIso.Font = ((System.Drawing.Font)(resources.GetObject("trackBarIso.Font")));
			this.trackBarIso.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("trackBarIso.ImeMode")));
			this.trackBarIso.Location = ((System.Drawing.Point)(resources.GetObject("trackBarIso.Location")));
			this.trackBarIso.Maximum = 250;
			this.trackBarIso.Minimum = 5;
			this.trackBarIso.Name = "trackBarIso";
			this.trackBarIso.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("trackBarIso.Orientation")));
			this.trackBarIso.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("trackBarIso.RightToLeft")));
			this.trackBarIso.Size = ((System.Drawing.Size)(resources.GetObject("trackBarIso.Size")));
			this.trackBarIso.TabIndex = ((int)(resources.GetObject("trackBarIso.TabIndex")));
			this.trackBarIso.Text = resources.GetString("trackBarIso.Text");
			this.trackBarIso.TickFrequency = 5;
			this.toolTipFlowController.SetToolTip(this.trackBarIso, resources.GetString("trackBarIso.ToolTip"));
			this.trackBarIso.Value = 50;
			this.trackBarIso.Visible = ((bool)(resources.GetObject("trackBarIso.Visible")));
			this.trackBarIso.ValueChanged += new System.EventHandler(this.trackBarIso_ValueChanged);
			// 
			// panelView
			// 
			this.panelView.AccessibleDescription = ((string)(resources.GetObject("panelView.AccessibleDescription")));
			this.panelView.AccessibleName = ((string)(resources.GetObject("panelView.AccessibleName")));
			this.panelView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelView.Anchor")));
			this.panelView.AutoScroll = ((bool)(resources.GetObject("panelView.AutoScroll")));
			this.panelView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelView.AutoScrollMargin")));
			this.panelView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelView.AutoScrollMinSize")));
			this.panelView.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.panelView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelView.BackgroundImage")));
			this.panelView.Controls.Add(this.panelValue);
			this.panelView.Controls.Add(this.panelType);
			this.panelView.Controls.Add(this.groupBoxAnz);
			this.panelView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelView.Dock")));
			this.panelView.Enabled = ((bool)(resources.GetObject("panelView.Enabled")));
			this.panelView.Font = ((System.Drawing.Font)(resources.GetObject("panelView.Font")));
			this.panelView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelView.ImeMode")));
			this.panelView.Location = ((System.Drawing.Point)(resources.GetObject("panelView.Location")));
			this.panelView.Name = "panelView";
			this.panelView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelView.RightToLeft")));
			this.panelView.Size = ((System.Drawing.Size)(resources.GetObject("panelView.Size")));
			this.panelView.TabIndex = ((int)(resources.GetObject("panelView.TabIndex")));
			this.panelView.Text = resources.GetString("panelView.Text");
			this.toolTipFlowController.SetToolTip(this.panelView, resources.GetString("panelView.ToolTip"));
			this.panelView.Visible = ((bool)(resources.GetObject("panelView.Visible")));
			// 
			// panelValue
			// 
			this.panelValue.AccessibleDescription = ((string)(resources.GetObject("panelValue.AccessibleDescription")));
			this.panelValue.AccessibleName = ((string)(resources.GetObject("panelValue.AccessibleName")));
			this.panelValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelValue.Anchor")));
			this.panelValue.AutoScroll = ((bool)(resources.GetObject("panelValue.AutoScroll")));
			this.panelValue.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelValue.AutoScrollMargin")));
			this.panelValue.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelValue.AutoScrollMinSize")));
			this.panelValue.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.panelValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelValue.BackgroundImage")));
			this.panelValue.Controls.Add(this.panelColor);
			this.panelValue.Controls.Add(this.labelMaxVal);
			this.panelValue.Controls.Add(this.labelMinVal);
			this.panelValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelValue.Dock")));
			this.panelValue.Enabled = ((bool)(resources.GetObject("panelValue.Enabled")));
			this.panelValue.Font = ((System.Drawing.Font)(resources.GetObject("panelValue.Font")));
			this.panelValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelValue.ImeMode")));
			this.panelValue.Location = ((System.Drawing.Point)(resources.GetObject("panelValue.Location")));
			this.panelValue.Name = "panelValue";
			this.panelValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelValue.RightToLeft")));
			this.panelValue.Size = ((System.Drawing.Size)(resources.GetObject("panelValue.Size")));
			this.panelValue.TabIndex = ((int)(resources.GetObject("panelValue.TabIndex")));
			this.panelValue.Text = resources.GetString("panelValue.Text");
			this.toolTipFlowController.SetToolTip(this.panelValue, resources.GetString("panelValue.ToolTip"));
			this.panelValue.Visible = ((bool)(resources.GetObject("panelValue.Visible")));
			// 
			// panelColor
			// 
			this.panelColor.AccessibleDescription = ((string)(resources.GetObject("panelColor.AccessibleDescription")));
			this.panelColor.AccessibleName = ((string)(resources.GetObject("panelColor.AccessibleName")));
			this.panelColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelColor.Anchor")));
			this.panelColor.AutoScroll = ((bool)(resources.GetObject("panelColor.AutoScroll")));
			this.panelColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelColor.AutoScrollMargin")));
			this.panelColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelColor.AutoScrollMinSize")));
			this.panelColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelColor.BackgroundImage")));
			this.panelColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelColor.Dock")));
			this.panelColor.Enabled = ((bool)(resources.GetObject("panelColor.Enabled")));
			this.panelColor.Font = ((System.Drawing.Font)(resources.GetObject("panelColor.Font")));
			this.panelColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelColor.ImeMode")));
			this.panelColor.Location = ((System.Drawing.Point)(resources.GetObject("panelColor.Location")));
			this.panelColor.Name = "panelColor";
			this.panelColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelColor.RightToLeft")));
			this.panelColor.Size = ((System.Drawing.Size)(resources.GetObject("panelColor.Size")));
			this.panelColor.TabIndex = ((int)(resources.GetObject("panelColor.TabIndex")));
			this.panelColor.Text = resources.GetString("panelColor.Text");
			this.toolTipFlowController.SetToolTip(this.panelColor, resources.GetString("panelColor.ToolTip"));
			this.panelColor.Visible = ((bool)(resources.GetObject("panelColor.Visible")));
			this.panelColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelColor_Paint);
			// 
			// labelMaxVal
			// 
			this.labelMaxVal.AccessibleDescription = ((string)(resources.GetObject("labelMaxVal.AccessibleDescription")));
			this.labelMaxVal.AccessibleName = ((string)(resources.GetObject("labelMaxVal.AccessibleName")));
			this.labelMaxVal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelMaxVal.Anchor")));
			this.labelMaxVal.AutoSize = ((bool)(resources.GetObject("labelMaxVal.AutoSize")));
			this.labelMaxVal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelMaxVal.Dock")));
			this.labelMaxVal.Enabled = ((bool)(resources.GetObject("labelMaxVal.Enabled")));
			this.labelMaxVal.Font = ((System.Drawing.Font)(resources.GetObject("labelMaxVal.Font")));
			this.labelMaxVal.Image = ((System.Drawing.Image)(resources.GetObject("labelMaxVal.Image")));
			this.labelMaxVal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMaxVal.ImageAlign")));
			this.labelMaxVal.ImageIndex = ((int)(resources.GetObject("labelMaxVal.ImageIndex")));
			this.labelMaxVal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelMaxVal.ImeMode")));
			this.labelMaxVal.Location = ((System.Drawing.Point)(resources.GetObject("labelMaxVal.Location")));
			this.labelMaxVal.Name = "labelMaxVal";
			this.labelMaxVal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelMaxVal.RightToLeft")));
			this.labelMaxVal.Size = ((System.Drawing.Size)(resources.GetObject("labelMaxVal.Size")));
			this.labelMaxVal.TabIndex = ((int)(resources.GetObject("labelMaxVal.TabIndex")));
			this.labelMaxVal.Text = resources.GetString("labelMaxVal.Text");
			this.labelMaxVal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMaxVal.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.labelMaxVal, resources.GetString("labelMaxVal.ToolTip"));
			this.labelMaxVal.Visible = ((bool)(resources.GetObject("labelMaxVal.Visible")));
			// 
			// labelMinVal
			// 
			this.labelMinVal.AccessibleDescription = ((string)(resources.GetObject("labelMinVal.AccessibleDescription")));
			this.labelMinVal.AccessibleName = ((string)(resources.GetObject("labelMinVal.AccessibleName")));
			this.labelMinVal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelMinVal.Anchor")));
			this.labelMinVal.AutoSize = ((bool)(resources.GetObject("labelMinVal.AutoSize")));
			this.labelMinVal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelMinVal.Dock")));
			this.labelMinVal.Enabled = ((bool)(resources.GetObject("labelMinVal.Enabled")));
			this.labelMinVal.Font = ((System.Drawing.Font)(resources.GetObject("labelMinVal.Font")));
			this.labelMinVal.Image = ((System.Drawing.Image)(resources.GetObject("labelMinVal.Image")));
			this.labelMinVal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMinVal.ImageAlign")));
			this.labelMinVal.ImageIndex = ((int)(resources.GetObject("labelMinVal.ImageIndex")));
			this.labelMinVal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelMinVal.ImeMode")));
			this.labelMinVal.Location = ((System.Drawing.Point)(resources.GetObject("labelMinVal.Location")));
			this.labelMinVal.Name = "labelMinVal";
			this.labelMinVal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelMinVal.RightToLeft")));
			this.labelMinVal.Size = ((System.Drawing.Size)(resources.GetObject("labelMinVal.Size")));
			this.labelMinVal.TabIndex = ((int)(resources.GetObject("labelMinVal.TabIndex")));
			this.labelMinVal.Text = resources.GetString("labelMinVal.Text");
			this.labelMinVal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMinVal.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.labelMinVal, resources.GetString("labelMinVal.ToolTip"));
			this.labelMinVal.Visible = ((bool)(resources.GetObject("labelMinVal.Visible")));
			// 
			// panelType
			// 
			this.panelType.AccessibleDescription = ((string)(resources.GetObject("panelType.AccessibleDescription")));
			this.panelType.AccessibleName = ((string)(resources.GetObject("panelType.AccessibleName")));
			this.panelType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelType.Anchor")));
			this.panelType.AutoScroll = ((bool)(resources.GetObject("panelType.AutoScroll")));
			this.panelType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelType.AutoScrollMargin")));
			this.panelType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelType.AutoScrollMinSize")));
			this.panelType.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.panelType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelType.BackgroundImage")));
			this.panelType.Controls.Add(this.radioButtonVort);
			this.panelType.Controls.Add(this.radioButtonRho);
			this.panelType.Controls.Add(this.radioButtonUy);
			this.panelType.Controls.Add(this.radioButtonUx);
			this.panelType.Controls.Add(this.radioButtonUabs);
			this.panelType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelType.Dock")));
			this.panelType.Enabled = ((bool)(resources.GetObject("panelType.Enabled")));
			this.panelType.Font = ((System.Drawing.Font)(resources.GetObject("panelType.Font")));
			this.panelType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelType.ImeMode")));
			this.panelType.Location = ((System.Drawing.Point)(resources.GetObject("panelType.Location")));
			this.panelType.Name = "panelType";
			this.panelType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelType.RightToLeft")));
			this.panelType.Size = ((System.Drawing.Size)(resources.GetObject("panelType.Size")));
			this.panelType.TabIndex = ((int)(resources.GetObject("panelType.TabIndex")));
			this.panelType.Text = resources.GetString("panelType.Text");
			this.toolTipFlowController.SetToolTip(this.panelType, resources.GetString("panelType.ToolTip"));
			this.panelType.Visible = ((bool)(resources.GetObject("panelType.Visible")));
			// 
			// radioButtonVort
			// 
			this.radioButtonVort.AccessibleDescription = ((string)(resources.GetObject("radioButtonVort.AccessibleDescription")));
			this.radioButtonVort.AccessibleName = ((string)(resources.GetObject("radioButtonVort.AccessibleName")));
			this.radioButtonVort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonVort.Anchor")));
			this.radioButtonVort.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonVort.Appearance")));
			this.radioButtonVort.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.radioButtonVort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonVort.BackgroundImage")));
			this.radioButtonVort.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonVort.CheckAlign")));
			this.radioButtonVort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonVort.Dock")));
			this.radioButtonVort.Enabled = ((bool)(resources.GetObject("radioButtonVort.Enabled")));
			this.radioButtonVort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonVort.FlatStyle")));
			this.radioButtonVort.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonVort.Font")));
			this.radioButtonVort.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonVort.Image")));
			this.radioButtonVort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonVort.ImageAlign")));
			this.radioButtonVort.ImageIndex = ((int)(resources.GetObject("radioButtonVort.ImageIndex")));
			this.radioButtonVort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonVort.ImeMode")));
			this.radioButtonVort.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonVort.Location")));
			this.radioButtonVort.Name = "radioButtonVort";
			this.radioButtonVort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonVort.RightToLeft")));
			this.radioButtonVort.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonVort.Size")));
			this.radioButtonVort.TabIndex = ((int)(resources.GetObject("radioButtonVort.TabIndex")));
			this.radioButtonVort.Tag = "vort";
			this.radioButtonVort.Text = resources.GetString("radioButtonVort.Text");
			this.radioButtonVort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonVort.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonVort, resources.GetString("radioButtonVort.ToolTip"));
			this.radioButtonVort.Visible = ((bool)(resources.GetObject("radioButtonVort.Visible")));
			this.radioButtonVort.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
			// 
			// radioButtonRho
			// 
			this.radioButtonRho.AccessibleDescription = ((string)(resources.GetObject("radioButtonRho.AccessibleDescription")));
			this.radioButtonRho.AccessibleName = ((string)(resources.GetObject("radioButtonRho.AccessibleName")));
			this.radioButtonRho.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonRho.Anchor")));
			this.radioButtonRho.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonRho.Appearance")));
			this.radioButtonRho.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.radioButtonRho.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonRho.BackgroundImage")));
			this.radioButtonRho.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRho.CheckAlign")));
			this.radioButtonRho.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonRho.Dock")));
			this.radioButtonRho.Enabled = ((bool)(resources.GetObject("radioButtonRho.Enabled")));
			this.radioButtonRho.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonRho.FlatStyle")));
			this.radioButtonRho.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonRho.Font")));
			this.radioButtonRho.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonRho.Image")));
			this.radioButtonRho.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRho.ImageAlign")));
			this.radioButtonRho.ImageIndex = ((int)(resources.GetObject("radioButtonRho.ImageIndex")));
			this.radioButtonRho.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonRho.ImeMode")));
			this.radioButtonRho.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonRho.Location")));
			this.radioButtonRho.Name = "radioButtonRho";
			this.radioButtonRho.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonRho.RightToLeft")));
			this.radioButtonRho.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonRho.Size")));
			this.radioButtonRho.TabIndex = ((int)(resources.GetObject("radioButtonRho.TabIndex")));
			this.radioButtonRho.Tag = "rho";
			this.radioButtonRho.Text = resources.GetString("radioButtonRho.Text");
			this.radioButtonRho.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRho.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonRho, resources.GetString("radioButtonRho.ToolTip"));
			this.radioButtonRho.Visible = ((bool)(resources.GetObject("radioButtonRho.Visible")));
			this.radioButtonRho.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
			// 
			// radioButtonUy
			// 
			this.radioButtonUy.AccessibleDescription = ((string)(resources.GetObject("radioButtonUy.AccessibleDescription")));
			this.radioButtonUy.AccessibleName = ((string)(resources.GetObject("radioButtonUy.AccessibleName")));
			this.radioButtonUy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonUy.Anchor")));
			this.radioButtonUy.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonUy.Appearance")));
			this.radioButtonUy.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.radioButtonUy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonUy.BackgroundImage")));
			this.radioButtonUy.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUy.CheckAlign")));
			this.radioButtonUy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonUy.Dock")));
			this.radioButtonUy.Enabled = ((bool)(resources.GetObject("radioButtonUy.Enabled")));
			this.radioButtonUy.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonUy.FlatStyle")));
			this.radioButtonUy.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonUy.Font")));
			this.radioButtonUy.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonUy.Image")));
			this.radioButtonUy.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUy.ImageAlign")));
			this.radioButtonUy.ImageIndex = ((int)(resources.GetObject("radioButtonUy.ImageIndex")));
			this.radioButtonUy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonUy.ImeMode")));
			this.radioButtonUy.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonUy.Location")));
			this.radioButtonUy.Name = "radioButtonUy";
			this.radioButtonUy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonUy.RightToLeft")));
			this.radioButtonUy.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonUy.Size")));
			this.radioButtonUy.TabIndex = ((int)(resources.GetObject("radioButtonUy.TabIndex")));
			this.radioButtonUy.Tag = "uy";
			this.radioButtonUy.Text = resources.GetString("radioButtonUy.Text");
			this.radioButtonUy.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUy.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonUy, resources.GetString("radioButtonUy.ToolTip"));
			this.radioButtonUy.Visible = ((bool)(resources.GetObject("radioButtonUy.Visible")));
			this.radioButtonUy.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
			// 
			// radioButtonUx
			// 
			this.radioButtonUx.AccessibleDescription = ((string)(resources.GetObject("radioButtonUx.AccessibleDescription")));
			this.radioButtonUx.AccessibleName = ((string)(resources.GetObject("radioButtonUx.AccessibleName")));
			this.radioButtonUx.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonUx.Anchor")));
			this.radioButtonUx.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonUx.Appearance")));
			this.radioButtonUx.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.radioButtonUx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonUx.BackgroundImage")));
			this.radioButtonUx.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUx.CheckAlign")));
			this.radioButtonUx.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonUx.Dock")));
			this.radioButtonUx.Enabled = ((bool)(resources.GetObject("radioButtonUx.Enabled")));
			this.radioButtonUx.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonUx.FlatStyle")));
			this.radioButtonUx.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonUx.Font")));
			this.radioButtonUx.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonUx.Image")));
			this.radioButtonUx.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUx.ImageAlign")));
			this.radioButtonUx.ImageIndex = ((int)(resources.GetObject("radioButtonUx.ImageIndex")));
			this.radioButtonUx.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonUx.ImeMode")));
			this.radioButtonUx.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonUx.Location")));
			this.radioButtonUx.Name = "radioButtonUx";
			this.radioButtonUx.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonUx.RightToLeft")));
			this.radioButtonUx.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonUx.Size")));
			this.radioButtonUx.TabIndex = ((int)(resources.GetObject("radioButtonUx.TabIndex")));
			this.radioButtonUx.Tag = "ux";
			this.radioButtonUx.Text = resources.GetString("radioButtonUx.Text");
			this.radioButtonUx.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUx.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonUx, resources.GetString("radioButtonUx.ToolTip"));
			this.radioButtonUx.Visible = ((bool)(resources.GetObject("radioButtonUx.Visible")));
			this.radioButtonUx.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
			// 
			// radioButtonUabs
			// 
			this.radioButtonUabs.AccessibleDescription = ((string)(resources.GetObject("radioButtonUabs.AccessibleDescription")));
			this.radioButtonUabs.AccessibleName = ((string)(resources.GetObject("radioButtonUabs.AccessibleName")));
			this.radioButtonUabs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonUabs.Anchor")));
			this.radioButtonUabs.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonUabs.Appearance")));
			this.radioButtonUabs.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.radioButtonUabs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonUabs.BackgroundImage")));
			this.radioButtonUabs.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUabs.CheckAlign")));
			this.radioButtonUabs.Checked = true;
			this.radioButtonUabs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonUabs.Dock")));
			this.radioButtonUabs.Enabled = ((bool)(resources.GetObject("radioButtonUabs.Enabled")));
			this.radioButtonUabs.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonUabs.FlatStyle")));
			this.radioButtonUabs.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonUabs.Font")));
			this.radioButtonUabs.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonUabs.Image")));
			this.radioButtonUabs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUabs.ImageAlign")));
			this.radioButtonUabs.ImageIndex = ((int)(resources.GetObject("radioButtonUabs.ImageIndex")));
			this.radioButtonUabs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonUabs.ImeMode")));
			this.radioButtonUabs.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonUabs.Location")));
			this.radioButtonUabs.Name = "radioButtonUabs";
			this.radioButtonUabs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonUabs.RightToLeft")));
			this.radioButtonUabs.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonUabs.Size")));
			this.radioButtonUabs.TabIndex = ((int)(resources.GetObject("radioButtonUabs.TabIndex")));
			this.radioButtonUabs.TabStop = true;
			this.radioButtonUabs.Tag = "uabs";
			this.radioButtonUabs.Text = resources.GetString("radioButtonUabs.Text");
			this.radioButtonUabs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonUabs.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonUabs, resources.GetString("radioButtonUabs.ToolTip"));
			this.radioButtonUabs.Visible = ((bool)(resources.GetObject("radioButtonUabs.Visible")));
			this.radioButtonUabs.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
			// 
			// groupBoxAnz
			// 
			this.groupBoxAnz.AccessibleDescription = ((string)(resources.GetObject("groupBoxAnz.AccessibleDescription")));
			this.groupBoxAnz.AccessibleName = ((string)(resources.GetObject("groupBoxAnz.AccessibleName")));
			this.groupBoxAnz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxAnz.Anchor")));
			this.groupBoxAnz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxAnz.BackgroundImage")));
			this.groupBoxAnz.Controls.Add(this.radioButtonNone);
			this.groupBoxAnz.Controls.Add(this.radioButtonField);
			this.groupBoxAnz.Controls.Add(this.radioButtonIso);
			this.groupBoxAnz.Controls.Add(this.radioButtonVect);
			this.groupBoxAnz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxAnz.Dock")));
			this.groupBoxAnz.Enabled = ((bool)(resources.GetObject("groupBoxAnz.Enabled")));
			this.groupBoxAnz.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxAnz.Font")));
			this.groupBoxAnz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxAnz.ImeMode")));
			this.groupBoxAnz.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxAnz.Location")));
			this.groupBoxAnz.Name = "groupBoxAnz";
			this.groupBoxAnz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxAnz.RightToLeft")));
			this.groupBoxAnz.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxAnz.Size")));
			this.groupBoxAnz.TabIndex = ((int)(resources.GetObject("groupBoxAnz.TabIndex")));
			this.groupBoxAnz.TabStop = false;
			this.groupBoxAnz.Text = resources.GetString("groupBoxAnz.Text");
			this.toolTipFlowController.SetToolTip(this.groupBoxAnz, resources.GetString("groupBoxAnz.ToolTip"));
			this.groupBoxAnz.Visible = ((bool)(resources.GetObject("groupBoxAnz.Visible")));
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.AccessibleDescription = ((string)(resources.GetObject("radioButtonNone.AccessibleDescription")));
			this.radioButtonNone.AccessibleName = ((string)(resources.GetObject("radioButtonNone.AccessibleName")));
			this.radioButtonNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonNone.Anchor")));
			this.radioButtonNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonNone.Appearance")));
			this.radioButtonNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonNone.BackgroundImage")));
			this.radioButtonNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonNone.CheckAlign")));
			this.radioButtonNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonNone.Dock")));
			this.radioButtonNone.Enabled = ((bool)(resources.GetObject("radioButtonNone.Enabled")));
			this.radioButtonNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonNone.FlatStyle")));
			this.radioButtonNone.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonNone.Font")));
			this.radioButtonNone.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonNone.Image")));
			this.radioButtonNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonNone.ImageAlign")));
			this.radioButtonNone.ImageIndex = ((int)(resources.GetObject("radioButtonNone.ImageIndex")));
			this.radioButtonNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonNone.ImeMode")));
			this.radioButtonNone.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonNone.Location")));
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonNone.RightToLeft")));
			this.radioButtonNone.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonNone.Size")));
			this.radioButtonNone.TabIndex = ((int)(resources.GetObject("radioButtonNone.TabIndex")));
			this.radioButtonNone.Tag = "none";
			this.radioButtonNone.Text = resources.GetString("radioButtonNone.Text");
			this.radioButtonNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonNone.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonNone, resources.GetString("radioButtonNone.ToolTip"));
			this.radioButtonNone.Visible = ((bool)(resources.GetObject("radioButtonNone.Visible")));
			this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonView_CheckedChanged);
			// 
			// radioButtonField
			// 
			this.radioButtonField.AccessibleDescription = ((string)(resources.GetObject("radioButtonField.AccessibleDescription")));
			this.radioButtonField.AccessibleName = ((string)(resources.GetObject("radioButtonField.AccessibleName")));
			this.radioButtonField.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonField.Anchor")));
			this.radioButtonField.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonField.Appearance")));
			this.radioButtonField.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonField.BackgroundImage")));
			this.radioButtonField.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonField.CheckAlign")));
			this.radioButtonField.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonField.Dock")));
			this.radioButtonField.Enabled = ((bool)(resources.GetObject("radioButtonField.Enabled")));
			this.radioButtonField.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonField.FlatStyle")));
			this.radioButtonField.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonField.Font")));
			this.radioButtonField.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonField.Image")));
			this.radioButtonField.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonField.ImageAlign")));
			this.radioButtonField.ImageIndex = ((int)(resources.GetObject("radioButtonField.ImageIndex")));
			this.radioButtonField.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonField.ImeMode")));
			this.radioButtonField.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonField.Location")));
			this.radioButtonField.Name = "radioButtonField";
			this.radioButtonField.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonField.RightToLeft")));
			this.radioButtonField.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonField.Size")));
			this.radioButtonField.TabIndex = ((int)(resources.GetObject("radioButtonField.TabIndex")));
			this.radioButtonField.Tag = "field";
			this.radioButtonField.Text = resources.GetString("radioButtonField.Text");
			this.radioButtonField.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonField.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonField, resources.GetString("radioButtonField.ToolTip"));
			this.radioButtonField.Visible = ((bool)(resources.GetObject("radioButtonField.Visible")));
			this.radioButtonField.CheckedChanged += new System.EventHandler(this.radioButtonView_CheckedChanged);
			// 
			// radioButtonIso
			// 
			this.radioButtonIso.AccessibleDescription = ((string)(resources.GetObject("radioButtonIso.AccessibleDescription")));
			this.radioButtonIso.AccessibleName = ((string)(resources.GetObject("radioButtonIso.AccessibleName")));
			this.radioButtonIso.AllowDrop = true;
			this.radioButtonIso.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonIso.Anchor")));
			this.radioButtonIso.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonIso.Appearance")));
			this.radioButtonIso.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonIso.BackgroundImage")));
			this.radioButtonIso.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIso.CheckAlign")));
			this.radioButtonIso.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonIso.Dock")));
			this.radioButtonIso.Enabled = ((bool)(resources.GetObject("radioButtonIso.Enabled")));
			this.radioButtonIso.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonIso.FlatStyle")));
			this.radioButtonIso.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonIso.Font")));
			this.radioButtonIso.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonIso.Image")));
			this.radioButtonIso.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIso.ImageAlign")));
			this.radioButtonIso.ImageIndex = ((int)(resources.GetObject("radioButtonIso.ImageIndex")));
			this.radioButtonIso.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonIso.ImeMode")));
			this.radioButtonIso.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonIso.Location")));
			this.radioButtonIso.Name = "radioButtonIso";
			this.radioButtonIso.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonIso.RightToLeft")));
			this.radioButtonIso.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonIso.Size")));
			this.radioButtonIso.TabIndex = ((int)(resources.GetObject("radioButtonIso.TabIndex")));
			this.radioButtonIso.Tag = "iso";
			this.radioButtonIso.Text = resources.GetString("radioButtonIso.Text");
			this.radioButtonIso.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonIso.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonIso, resources.GetString("radioButtonIso.ToolTip"));
			this.radioButtonIso.Visible = ((bool)(resources.GetObject("radioButtonIso.Visible")));
			this.radioButtonIso.CheckedChanged += new System.EventHandler(this.radioButtonView_CheckedChanged);
			// 
			// radioButtonVect
			// 
			this.radioButtonVect.AccessibleDescription = ((string)(resources.GetObject("radioButtonVect.AccessibleDescription")));
			this.radioButtonVect.AccessibleName = ((string)(resources.GetObject("radioButtonVect.AccessibleName")));
			this.radioButtonVect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonVect.Anchor")));
			this.radioButtonVect.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonVect.Appearance")));
			this.radioButtonVect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonVect.BackgroundImage")));
			this.radioButtonVect.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonVect.CheckAlign")));
			this.radioButtonVect.Checked = true;
			this.radioButtonVect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonVect.Dock")));
			this.radioButtonVect.Enabled = ((bool)(resources.GetObject("radioButtonVect.Enabled")));
			this.radioButtonVect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonVect.FlatStyle")));
			this.radioButtonVect.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonVect.Font")));
			this.radioButtonVect.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonVect.Image")));
			this.radioButtonVect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonVect.ImageAlign")));
			this.radioButtonVect.ImageIndex = ((int)(resources.GetObject("radioButtonVect.ImageIndex")));
			this.radioButtonVect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonVect.ImeMode")));
			this.radioButtonVect.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonVect.Location")));
			this.radioButtonVect.Name = "radioButtonVect";
			this.radioButtonVect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonVect.RightToLeft")));
			this.radioButtonVect.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonVect.Size")));
			this.radioButtonVect.TabIndex = ((int)(resources.GetObject("radioButtonVect.TabIndex")));
			this.radioButtonVect.TabStop = true;
			this.radioButtonVect.Tag = "vect";
			this.radioButtonVect.Text = resources.GetString("radioButtonVect.Text");
			this.radioButtonVect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonVect.TextAlign")));
			this.toolTipFlowController.SetToolTip(this.radioButtonVect, resources.GetString("radioButtonVect.ToolTip"));
			this.radioButtonVect.Visible = ((bool)(resources.GetObject("radioButtonVect.Visible")));
			this.radioButtonVect.CheckedChanged += new System.EventHandler(this.radioButtonView_CheckedChanged);
			// 
			// FlowController
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panelArrow);
			this.Controls.Add(this.panelIso);
			this.Controls.Add(this.panelView);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "FlowController";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTipFlowController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panelArrow.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarArrow)).EndInit();
			this.panelIso.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarIso)).EndInit();
			this.panelView.ResumeLayout(false);
			this.panelValue.ResumeLayout(false);
			this.panelType.ResumeLayout(false);
			this.groupBoxAnz.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Vector mode hides the quantity selector and contour count and shows the arrow options.
        /// Unlike the other three Show methods, it does not suspend layout around its visibility
        /// changes.
        /// </summary>
        public void ShowVectorPanel()
        {
            panelArrow.Visible = true;
            panelIso.Visible = false;
            panelType.Visible = false;
            // The min/max legend only applies to colored arrows, so it follows the color choice.
            if( radioButtonColored.Checked)
                panelValue.Visible = true;
            else
                panelValue.Visible = false;

        }
        /// <summary>
        /// Contour mode needs the line-count slider, the quantity selector and the legend together.
        /// </summary>
        public void ShowIsoPanel()
        {
            // Suspending layout stops the control from relaying out on each separate visibility
            // change.
            SuspendLayout();
            panelIso.Visible = true;
            panelType.Visible = true;
            panelArrow.Visible = false;
            panelValue.Visible = true;
            ResumeLayout();
        }
        /// <summary>
        /// Field mode shows the quantity selector and legend but neither the contour count nor the
        /// arrow options.
        /// </summary>
        public void ShowFieldPanel()
        {
            SuspendLayout();
            panelType.Visible = true;
            panelIso.Visible = false;
            panelArrow.Visible = false;
            panelValue.Visible = true;
            ResumeLayout();
        }
        /// <summary>
        /// panelView, which holds the mode buttons, is never hidden, so the user can still pick
        /// another mode.
        /// </summary>
        public void ShowNoPanel()
        {
            SuspendLayout();
            panelType.Visible = false;
            panelIso.Visible = false;
            panelArrow.Visible = false;
            panelValue.Visible = false;
            ResumeLayout();
        }
        /// <summary>
        /// Requires FlowSimulation to be set before the user moves the arrow trackbar.
        /// </summary>
        private void trackBarArrow_ValueChanged(object sender, System.EventArgs e)
        {
            // The trackbar range is 0 to 400 with a default of 100, so this is the scaling value
            // passed on unchanged.
            flowSimulation.ArrowScaling = trackBarArrow.Value;
            // Raised after ArrowScaling is written, so listeners that redraw read the new scale.
            OnValueChanged(e);
        }

		
        /// <summary>
        /// Raised only when the drawing mode, meaning arrows, contour lines, field or none,
        /// changes.
        /// </summary>
        private void OnShowFlagChanged(EventArgs e)
        {
            if (ShowFlagChanged != null)
                ShowFlagChanged(this, e);
        }

        /// <summary>
        /// The trackbar limits the contour line count to between 5 and 250; the read-only text box
        /// only mirrors that value.
        /// </summary>
        private void trackBarIso_ValueChanged(object sender, System.EventArgs e)
        {
            // The text box is updated first, so it shows the new count even if the simulation
            // assignment below throws.
            textBoxIsoAnz.Text = trackBarIso.Value.ToString();
            flowSimulation.NumbIsolines = trackBarIso.Value;
            OnValueChanged(e);
        }
		private void radioButtonColor_CheckedChanged(object sender, System.EventArgs e)
		// colorbehavior changed
		{
			// Same guard as the view buttons: only the newly checked button is handled.
			if (((RadioButton)sender).Checked)
			{
				// Tags "colored" and "black" come from InitializeComponent. The legend visibility
				// set here matches what ShowVectorPanel derives from radioButtonColored.
				switch (((RadioButton)sender).Tag.ToString())
				{
					case "colored":
						flowSimulation.VecTypeFlags = SimVecTypeFlags.Colored;
                        panelValue.Visible = true;
						break;
					case "black":
						flowSimulation.VecTypeFlags = SimVecTypeFlags.Black;
                        panelValue.Visible = false;
						break;
				}
				OnValueChanged(e);
			}
		}

		private void radioButtonView_CheckedChanged(object sender, System.EventArgs e)
		{
			// A radio button switch raises CheckedChanged twice, once on the button being cleared
			// and once on the one being set; this guard acts only on the newly checked button.
			if (((RadioButton)sender).Checked)
			{
				// The case labels must match the Tag strings set in InitializeComponent; an
				// unmatched tag changes no setting but still raises the events below.
				switch (((RadioButton)sender).Tag.ToString())
				{
					case "vect":
                        ShowVectorPanel();
						// The panels are switched before ShowFlags is written, so the layout
						// already fits the new mode when the events fire.
						flowSimulation.ShowFlags = SimShowFlags.Vectors;
						break;
					case "iso":
                        ShowIsoPanel();
						flowSimulation.ShowFlags = SimShowFlags.Isolines;
						break;
					case "field":
                        ShowFieldPanel();
						flowSimulation.ShowFlags = SimShowFlags.Field;
						break;
					// After these two calls, all four option panels end up hidden.
					case "none":
                        ShowFieldPanel();
                        ShowNoPanel();
						flowSimulation.ShowFlags = SimShowFlags.None;
						break;
				}
				// Listeners get ShowFlagChanged before ValueChanged, and both fire after ShowFlags
				// has been updated.
				OnShowFlagChanged(e);
				OnValueChanged(e);
			}
		}
		private void radioButtonType_CheckedChanged(object sender, System.EventArgs e)
		// type of calculated values changed
		{
			// Only the newly checked quantity button is handled; the unchecked one is ignored.
			if (((RadioButton)sender).Checked)
			{
				// Maps the Tag strings from InitializeComponent to quantities; for example, tag
				// "rho" selects SimTypeFlags.Press. A quantity change raises only ValueChanged,
				// never ShowFlagChanged.
				switch (((RadioButton)sender).Tag.ToString())
				{
					case "uabs":
						flowSimulation.TypeFlags = SimTypeFlags.VelAbs;
						break;
					case "ux":
						flowSimulation.TypeFlags = SimTypeFlags.VelX;
						break;
					case "uy":
						flowSimulation.TypeFlags = SimTypeFlags.VelY;
						break;
					case "rho":
						flowSimulation.TypeFlags = SimTypeFlags.Press;
						break;
					case "vort":
						flowSimulation.TypeFlags = SimTypeFlags.Vortex;
						break;
				}
				// Raised even when the tag matched no case, in which case TypeFlags is unchanged.
				OnValueChanged(e);
			}
		}

        /// <summary>
        /// Paints the legend as four side-by-side horizontal gradients, blue to cyan, cyan to
        /// green, green to yellow and yellow to red, so the bar runs from the minimum color on the
        /// left to the maximum on the right.
        /// </summary>
        private void panelColor_Paint(object sender, PaintEventArgs e)
        {
            const System.Drawing.Drawing2D.LinearGradientMode horizontal = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            // Width and height are read from the panel being painted, so the bar scales with the
            // panel's current client size.
            int w = ((Panel)sender).ClientSize.Width;
            int h = ((Panel)sender).ClientSize.Height;
            // The Graphics object belongs to the paint event, so it is used here but not disposed.
            Graphics gr = e.Graphics;
            // Create a LinearGradientBrush using the bounding rectangle
            // and start and end colors.
            System.Drawing.Drawing2D.LinearGradientBrush lgBrush_b_bc =
            new System.Drawing.Drawing2D.LinearGradientBrush(
            new Rectangle(0, 0, (int)(w * 0.25) - 1, h),
            Color.FromArgb(0, 0, 255), Color.FromArgb(0, 255, 255),
            horizontal);
            // The last three brushes share a gradient rectangle starting at x = -1. The brush
            // tiles its gradient by default, so the pattern repeats every (int)(w * 0.25) pixels.
            // With w = 200 the tiles start at 49, 99 and 149, one pixel before each band at 50,
            // 100 and 150.
            System.Drawing.Drawing2D.LinearGradientBrush lgBrush_bc_g =
            new System.Drawing.Drawing2D.LinearGradientBrush(
            new Rectangle(-1, 0, (int)(w * 0.25), h),
            Color.FromArgb(0, 255, 255), Color.FromArgb(0, 255, 0),
            horizontal);
            System.Drawing.Drawing2D.LinearGradientBrush lgBrush_g_gb =
            new System.Drawing.Drawing2D.LinearGradientBrush(
            new Rectangle(-1, 0, (int)(w * 0.25), h),
            Color.FromArgb(0, 255, 0), Color.FromArgb(255, 255, 0),
            horizontal);
            System.Drawing.Drawing2D.LinearGradientBrush lgBrush_gb_r =
            new System.Drawing.Drawing2D.LinearGradientBrush(
            new Rectangle(-1, 0, (int)(w * 0.25), h),
            Color.FromArgb(255, 255, 0), Color.FromArgb(255, 0, 0),
            horizontal);
            // Fill a rectangle on screen

            Rectangle r_b_bc = new Rectangle(0, 0, (int)(w * 0.25), h);
            // Each band starts at a quarter step of the client width; with a width of 200 the
            // bands start at x = 0, 50, 100 and 150.
            Rectangle r_bc_g = new Rectangle((int)(w * 0.25), 0, (int)(w * 0.5), h);
            // The third rectangle argument is a width, not a right edge. With w = 200, r_bc_g
            // spans 50 to 150 and r_g_gb spans 100 to 250, so each band overlaps the next until
            // the following fill covers it.
            Rectangle r_g_gb = new Rectangle((int)(w * 0.5), 0, (int)(w * 0.75), h);
            // With w = 200 this rectangle runs from 150 to 350. Drawing is clipped to the panel,
            // so the visible part ends at the right edge.
            Rectangle r_gb_r = new Rectangle((int)(w * 0.75), 0, w, h);

            // Later fills are drawn over earlier ones, so the fill order decides which band is
            // visible where the rectangles overlap.
            gr.FillRectangle(lgBrush_b_bc, r_b_bc);
            gr.FillRectangle(lgBrush_bc_g, r_bc_g);
            gr.FillRectangle(lgBrush_g_gb, r_g_gb);
            gr.FillRectangle(lgBrush_gb_r, r_gb_r);
            // Each paint creates four new brushes, so they are disposed here to release their GDI+
            // handles before the next repaint.
            lgBrush_b_bc.Dispose();
            lgBrush_bc_g.Dispose();
            lgBrush_g_gb.Dispose();
            lgBrush_gb_r.Dispose();
        }
        /// <summary>
        /// The minimum and maximum arrive as strings and are shown exactly as given.
        /// </summary>
        private void flowSimulation_ValuesChanged(object sender, FlowSim.LB.Core.ValuesChangedEventArgs ce)
        {
            // Only the label texts change; the gradient bar does not depend on the values and is
            // not repainted here.
            labelMaxVal.Text = ce.MaxValue;
            labelMinVal.Text = ce.MinValue;
        }
	}
}
