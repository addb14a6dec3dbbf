namespace IxneLia.SharedCodeUI
{
	/// <summary>
	/// A control that lets go of what it listens to (views, managers) when its document clears
	/// it; FormMDIDocument.ClearControls calls DestroyControl before it removes the control.
	/// </summary>
	public interface IDestroyableControl
	{
		void DestroyControl();
	}
}
