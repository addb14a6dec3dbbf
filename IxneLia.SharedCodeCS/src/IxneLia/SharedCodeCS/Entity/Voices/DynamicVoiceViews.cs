using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Summary description for DynamicVoiceViews.
	/// </summary>
	public class DynamicVoiceViews : DynamicViews
	{

		// Overload the register method so that the view can be populated
		public void RegisterDynamicView(VoiceView viewToPopulate, VoiceView viewUsedToPoplulate)
		{
			// The view is registered before it is populated, so it already appears in Views while
			// it is being filled.
			this.RegisterDynamicView(viewToPopulate);

			VoiceViewBuilder vb = new VoiceViewBuilder();
			vb.PopulateView(viewUsedToPoplulate,viewToPopulate);
		}

	}
}
