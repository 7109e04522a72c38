using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// the number can be input only to the FlowNumberBox control
	/// </summary>
	public class FlowNumberBox : System.Windows.Forms.TextBox
	{
		// the ErrorProvider to display the error, so user should not use any other ErrorProvider
		protected System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.Container components = null;

		public FlowNumberBox()
		{
			InitializeComponent ();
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
				if(components != null)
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
				// Double.Parse uses the current culture, so the accepted decimal separator depends
				// on the user's settings.
				System.Double.Parse ( this.Text ) ;
				errorProvider.SetError (this,"");
			}
			catch
			{
				// Cancelling blocks focus from leaving until a number is entered.
				e.Cancel = true ;
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager("FlowSim.Dialogs.DlgStrings", GetType().Assembly );
				errorProvider.SetError (this, resources.GetString ("ErrorNumber") ) ;
			}
			finally
			{
				// Runs in every case so subscribers to Validating still run and can read e.Cancel.
				base.OnValidating (e) ;
			}
		}

		/// <summary>
		/// Reached only after successful validation; the text is rewritten with four decimals, e.g.
		/// "2.5" becomes "2.5000".
		/// </summary>
		protected override void OnValidated(EventArgs e)
		{	
			//format the number to 4 decimal digits
			this.Text = String.Format("{0:f4}",System.Double.Parse ( this.Text ) );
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
