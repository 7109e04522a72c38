using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Dialogs
{
	/// <summary>
	/// Dialog interface that provides a newly created visual object.
	/// </summary>
	public interface IFlowDialog
	{
		/// <summary>
		/// Object created by the dialog, read by the caller once the dialog closes.
		/// </summary>
		IVisual NewVisObj { get; } 
	}
}
