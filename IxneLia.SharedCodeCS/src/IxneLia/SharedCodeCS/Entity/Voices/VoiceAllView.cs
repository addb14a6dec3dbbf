/*
 * VoiceView with nothing added; VoiceManager's Grind fills it through VoiceViewBuilder.DeltaViews.
 */
using IxneLia.SharedCodeCS.Util ;
 
namespace IxneLia.SharedCodeCS.Entity.Voices
{
	public class VoiceAllView : VoiceView
	{
		public VoiceAllView() 
		{
			
		}
	}
}
