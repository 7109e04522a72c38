/*
 * A borderless, topmost, centered splash window whose background image comes from the form's
 * resources, with the assembly version printed near its bottom-right corner. The constructor sets
 * the version text right after InitializeComponent, which must run first because it creates the
 * label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace FlowSim
{
	/// <summary>
	/// Splash-Fenster
	/// </summary>
	public class FlowSplashForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelVers;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FlowSplashForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// The label spans x 260 to 472 of the 480-pixel client width and is right-aligned, so
			// a longer version such as "v10.20.300.4000" grows leftward and its right edge stays 8
			// pixels from the window edge.
			labelVers.Text = "v" + this.GetType().Assembly.GetName().Version.ToString();
		}

		/// <summary>
		/// Die verwendeten Ressourcen zu bereinigen.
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
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FlowSplashForm));
			this.labelVers = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelVers
			// 
			this.labelVers.BackColor = System.Drawing.Color.White;
			this.labelVers.Location = new System.Drawing.Point(260, 292);
			this.labelVers.Name = "labelVers";
			this.labelVers.Size = new System.Drawing.Size(212, 23);
			this.labelVers.TabIndex = 0;
			this.labelVers.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// FlowSplashForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(this.labelVers);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FlowSplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FlowSplashForm";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
