/*
 * Supplies the OK/Cancel dialog frame that FlowSim dialogs derive from. A derived dialog overrides
 * VisGeoObj to return the object it built, and IFlowDialog callers read that object through
 * NewVisObj.
 */
using System;
using System.Windows.Forms;
using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Base of the FlowSim dialogs: OK and Cancel buttons and the object the dialog creates.
	/// </summary>
	public class DlgBase : System.Windows.Forms.Form, IFlowDialog
	{
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public DlgBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Sizes, positions, tab order and texts come from the resource file. Enter and Esc map to
		/// OK and Cancel through AcceptButton and CancelButton, and Cancel skips validation.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgBase));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = ((System.Drawing.Size)(resources.GetObject("buttonOK.Size")));
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			this.buttonOK.Text = resources.GetString("buttonOK.Text");
			// 
			// buttonCancel
			// 
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
			// 
			// DlgBase
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgBase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The object the dialog created, read by the caller after OK; null for dialogs that create none.
		/// </summary>
		public virtual IVisual VisGeoObj
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Forwards to the virtual property, so an override such as the one in DlgBoundPolygon
		/// reaches IFlowDialog callers.
		/// </summary>
		IVisual IFlowDialog.NewVisObj
		{
			get
			{
				return VisGeoObj;
			}
		}
	}
}
