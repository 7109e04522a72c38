using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Summary description for FlowIntBox.
	/// </summary>
	public class FlowIntBox : System.Windows.Forms.TextBox
	{
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.Container components = null;

		public FlowIntBox()
		{
			InitializeComponent();
		}
		#region public Methods
		#endregion

		#region private Methods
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
			base.Dispose( disposing );
		}

		#endregion

		#region object override functions

		protected override void OnValidating(CancelEventArgs e)
		{
			try
			{
				// Int32.Parse rejects empty text, decimals and values beyond the Int32 range, so
				// all of these cancel validation.
				System.Int32.Parse ( this.Text ) ;
				errorProvider.SetError (this,"");
			}
			catch
			{
				e.Cancel = true ;
				// The message comes from the DlgStrings resource, so its text follows the current
				// UI culture.
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager("FlowSim.Dialogs.DlgStrings", GetType().Assembly );
				errorProvider.SetError (this, resources.GetString ("ErrorNumberInt") ) ;
			}
			finally
			{
				// Runs whether or not parsing failed, so external Validating handlers still see
				// the Cancel flag.
				base.OnValidating (e) ;
			}
		}

		/// <summary>
		/// Only reached after OnValidating succeeded, so the Parse here does not throw on user
		/// input.
		/// </summary>
		protected override void OnValidated(EventArgs e)
		{	
			//format the number to integer
			this.Text = String.Format("{0:f0}",System.Int32.Parse ( this.Text ) );
			base.OnValidated(e);
		}

		#endregion

		#region eventhandler
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		}
		#endregion

	}
}
