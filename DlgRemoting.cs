/*
 * Shows a dialog, built on DlgBase with its OK and Cancel buttons, where the user enters the IP
 * address and port of a remoting endpoint. The constructor lays out the controls and then
 * pre-fills both boxes from the application settings. Each box is checked when it loses focus. The
 * IP box is checked with IPAddress.Parse. The port box first gets FlowIntBox's own whole-number
 * check and then a range check in this dialog. Callers read the result through IPArdress and Port,
 * which fall back to defaults for empty boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration ;
using System.Net;

namespace FlowSim
{
	/// <summary>
	/// Summary description for DlgRemoting.
	/// </summary>
	public class DlgRemoting : FlowSim.Dialogs.DlgBase
	{
		private System.Windows.Forms.Label labelIP;
		private System.Windows.Forms.TextBox textBoxIP;
		private FlowSim.Dialogs.FlowIntBox intBoxPort;
		/// <summary>
		/// Shows the IP error and the port range error; the port box's own provider separately
		/// reports text that is not a whole number.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components = null ;
		private System.Windows.Forms.Label labelPort;

		public DlgRemoting()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent ();

			// Reads the appSettings section of the application's configuration file.
			AppSettingsReader myReader = new AppSettingsReader ();
			// Both settings are read as strings; GetValue throws if a key is absent from the
			// configuration file, and then the box keeps its default (127.0.0.1, 65100).
			try
			{
				textBoxIP.Text = myReader.GetValue ("Remoting.IP", typeof(string)).ToString ();
				intBoxPort.Text = myReader.GetValue ("Remoting.Port",typeof(string)).ToString ();
			}
			catch (InvalidOperationException)
			{
			}
		}

		#region public properties

		public string IPArdress
		{
			get 
			{
				// An empty field falls back to loopback, so clearing the box targets a server on
				// this machine.
				if ( textBoxIP.Text == "" )
					return "127.0.0.1" ;
				else
					return textBoxIP.Text ;
			}
		}
		public string Port
		{
			get 
			{
				// An empty field falls back to port 65100; the text is returned as typed, so
				// callers convert it to a number.
				if ( intBoxPort.Text == "" )
					return "65100" ;
				else
					return intBoxPort.Text ;
			}
		}
		#endregion 

		#region overWrited Fuctions

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// 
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

		#endregion

		#region private Functions

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgRemoting));
			this.labelIP = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.textBoxIP = new System.Windows.Forms.TextBox();
			this.intBoxPort = new FlowSim.Dialogs.FlowIntBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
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
			// 
			// labelIP
			// 
			this.labelIP.AccessibleDescription = resources.GetString("labelIP.AccessibleDescription");
			this.labelIP.AccessibleName = resources.GetString("labelIP.AccessibleName");
			this.labelIP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelIP.Anchor")));
			this.labelIP.AutoSize = ((bool)(resources.GetObject("labelIP.AutoSize")));
			this.labelIP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelIP.Dock")));
			this.labelIP.Enabled = ((bool)(resources.GetObject("labelIP.Enabled")));
			this.errorProvider.SetError(this.labelIP, resources.GetString("labelIP.Error"));
			this.labelIP.Font = ((System.Drawing.Font)(resources.GetObject("labelIP.Font")));
			this.errorProvider.SetIconAlignment(this.labelIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelIP.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelIP, ((int)(resources.GetObject("labelIP.IconPadding"))));
			this.labelIP.Image = ((System.Drawing.Image)(resources.GetObject("labelIP.Image")));
			this.labelIP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelIP.ImageAlign")));
			this.labelIP.ImageIndex = ((int)(resources.GetObject("labelIP.ImageIndex")));
			this.labelIP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelIP.ImeMode")));
			this.labelIP.Location = ((System.Drawing.Point)(resources.GetObject("labelIP.Location")));
			this.labelIP.Name = "labelIP";
			this.labelIP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelIP.RightToLeft")));
			this.labelIP.Size = ((System.Drawing.Size)(resources.GetObject("labelIP.Size")));
			this.labelIP.TabIndex = ((int)(resources.GetObject("labelIP.TabIndex")));
			this.labelIP.Text = resources.GetString("labelIP.Text");
			this.labelIP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelIP.TextAlign")));
			this.labelIP.Visible = ((bool)(resources.GetObject("labelIP.Visible")));
			// 
			// labelPort
			// 
			this.labelPort.AccessibleDescription = resources.GetString("labelPort.AccessibleDescription");
			this.labelPort.AccessibleName = resources.GetString("labelPort.AccessibleName");
			this.labelPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPort.Anchor")));
			this.labelPort.AutoSize = ((bool)(resources.GetObject("labelPort.AutoSize")));
			this.labelPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPort.Dock")));
			this.labelPort.Enabled = ((bool)(resources.GetObject("labelPort.Enabled")));
			this.errorProvider.SetError(this.labelPort, resources.GetString("labelPort.Error"));
			this.labelPort.Font = ((System.Drawing.Font)(resources.GetObject("labelPort.Font")));
			this.errorProvider.SetIconAlignment(this.labelPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelPort, ((int)(resources.GetObject("labelPort.IconPadding"))));
			this.labelPort.Image = ((System.Drawing.Image)(resources.GetObject("labelPort.Image")));
			this.labelPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPort.ImageAlign")));
			this.labelPort.ImageIndex = ((int)(resources.GetObject("labelPort.ImageIndex")));
			this.labelPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPort.ImeMode")));
			this.labelPort.Location = ((System.Drawing.Point)(resources.GetObject("labelPort.Location")));
			this.labelPort.Name = "labelPort";
			this.labelPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPort.RightToLeft")));
			this.labelPort.Size = ((System.Drawing.Size)(resources.GetObject("labelPort.Size")));
			this.labelPort.TabIndex = ((int)(resources.GetObject("labelPort.TabIndex")));
			this.labelPort.Text = resources.GetString("labelPort.Text");
			this.labelPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPort.TextAlign")));
			this.labelPort.Visible = ((bool)(resources.GetObject("labelPort.Visible")));
			// 
			// textBoxIP
			// 
			this.textBoxIP.AccessibleDescription = resources.GetString("textBoxIP.AccessibleDescription");
			this.textBoxIP.AccessibleName = resources.GetString("textBoxIP.AccessibleName");
			this.textBoxIP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxIP.Anchor")));
			this.textBoxIP.AutoSize = ((bool)(resources.GetObject("textBoxIP.AutoSize")));
			this.textBoxIP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxIP.BackgroundImage")));
			this.textBoxIP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxIP.Dock")));
			this.textBoxIP.Enabled = ((bool)(resources.GetObject("textBoxIP.Enabled")));
			this.errorProvider.SetError(this.textBoxIP, resources.GetString("textBoxIP.Error"));
			this.textBoxIP.Font = ((System.Drawing.Font)(resources.GetObject("textBoxIP.Font")));
			this.errorProvider.SetIconAlignment(this.textBoxIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxIP.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.textBoxIP, ((int)(resources.GetObject("textBoxIP.IconPadding"))));
			this.textBoxIP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxIP.ImeMode")));
			this.textBoxIP.Location = ((System.Drawing.Point)(resources.GetObject("textBoxIP.Location")));
			this.textBoxIP.MaxLength = ((int)(resources.GetObject("textBoxIP.MaxLength")));
			this.textBoxIP.Multiline = ((bool)(resources.GetObject("textBoxIP.Multiline")));
			this.textBoxIP.Name = "textBoxIP";
			this.textBoxIP.PasswordChar = ((char)(resources.GetObject("textBoxIP.PasswordChar")));
			this.textBoxIP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxIP.RightToLeft")));
			this.textBoxIP.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxIP.ScrollBars")));
			this.textBoxIP.Size = ((System.Drawing.Size)(resources.GetObject("textBoxIP.Size")));
			this.textBoxIP.TabIndex = ((int)(resources.GetObject("textBoxIP.TabIndex")));
			this.textBoxIP.Text = resources.GetString("textBoxIP.Text");
			this.textBoxIP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxIP.TextAlign")));
			this.textBoxIP.Visible = ((bool)(resources.GetObject("textBoxIP.Visible")));
			this.textBoxIP.WordWrap = ((bool)(resources.GetObject("textBoxIP.WordWrap")));
			this.textBoxIP.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
			this.intBoxPort.Validating += new System.ComponentModel.CancelEventHandler(this.intBoxPort_Validating);
			// 
			// intBoxPort
			// 
			this.intBoxPort.AccessibleDescription = resources.GetString("intBoxPort.AccessibleDescription");
			this.intBoxPort.AccessibleName = resources.GetString("intBoxPort.AccessibleName");
			this.intBoxPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("intBoxPort.Anchor")));
			this.intBoxPort.AutoSize = ((bool)(resources.GetObject("intBoxPort.AutoSize")));
			this.intBoxPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("intBoxPort.BackgroundImage")));
			this.intBoxPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("intBoxPort.Dock")));
			this.intBoxPort.Enabled = ((bool)(resources.GetObject("intBoxPort.Enabled")));
			this.errorProvider.SetError(this.intBoxPort, resources.GetString("intBoxPort.Error"));
			this.intBoxPort.Font = ((System.Drawing.Font)(resources.GetObject("intBoxPort.Font")));
			this.errorProvider.SetIconAlignment(this.intBoxPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("intBoxPort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.intBoxPort, ((int)(resources.GetObject("intBoxPort.IconPadding"))));
			this.intBoxPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("intBoxPort.ImeMode")));
			this.intBoxPort.Location = ((System.Drawing.Point)(resources.GetObject("intBoxPort.Location")));
			this.intBoxPort.MaxLength = ((int)(resources.GetObject("intBoxPort.MaxLength")));
			this.intBoxPort.Multiline = ((bool)(resources.GetObject("intBoxPort.Multiline")));
			this.intBoxPort.Name = "intBoxPort";
			this.intBoxPort.PasswordChar = ((char)(resources.GetObject("intBoxPort.PasswordChar")));
			this.intBoxPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("intBoxPort.RightToLeft")));
			this.intBoxPort.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("intBoxPort.ScrollBars")));
			this.intBoxPort.Size = ((System.Drawing.Size)(resources.GetObject("intBoxPort.Size")));
			this.intBoxPort.TabIndex = ((int)(resources.GetObject("intBoxPort.TabIndex")));
			this.intBoxPort.Text = resources.GetString("intBoxPort.Text");
			this.intBoxPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("intBoxPort.TextAlign")));
			this.intBoxPort.Visible = ((bool)(resources.GetObject("intBoxPort.Visible")));
			this.intBoxPort.WordWrap = ((bool)(resources.GetObject("intBoxPort.WordWrap")));
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// DlgRemoting
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.intBoxPort);
			this.Controls.Add(this.textBoxIP);
			this.Controls.Add(this.labelPort);
			this.Controls.Add(this.labelIP);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgRemoting";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.labelIP, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.labelPort, 0);
			this.Controls.SetChildIndex(this.textBoxIP, 0);
			this.Controls.SetChildIndex(this.intBoxPort, 0);
			this.ResumeLayout(false);
		}
		#endregion 

		#region EventHandler

		private void textBoxIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// IPAddress.Parse throws on malformed text, so any exception marks the entry as
				// invalid.
				System.Net.IPAddress.Parse(textBoxIP.Text);
				// Setting an empty message clears the icon left by an earlier failed attempt.
				errorProvider.SetError ((Control)sender,"");
			}
			catch
			{
				errorProvider.SetError ((Control)sender,"IPArdress not valid!");
				// Cancelling keeps focus in the box until a parsable address is entered.
				e.Cancel = true ;
			}

		}

		private void intBoxPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// FlowIntBox has already refused text that is no whole number; a port must also lie
			// between IPEndPoint.MinPort and IPEndPoint.MaxPort.
			if ( e.Cancel )
				return ;
			// Cannot throw here, because a false e.Cancel means FlowIntBox already parsed the
			// text. For example, "70000" parses but is above MaxPort (65535), so it is rejected
			// below.
			int port = Int32.Parse(intBoxPort.Text);
			if ( port < IPEndPoint.MinPort || port > IPEndPoint.MaxPort )
			{
				errorProvider.SetError ((Control)sender,"Port not valid!");
				e.Cancel = true ;
			}
			else
				errorProvider.SetError ((Control)sender,"");
		}

		#endregion

	}
}
