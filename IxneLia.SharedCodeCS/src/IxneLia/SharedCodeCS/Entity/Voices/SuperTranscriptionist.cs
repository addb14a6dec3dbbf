/*
 * Wraps a Transcriptionist for display: ToString gives "last, first", or "<Unassigned>" when both
 * names are empty strings.
 */
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	public class SuperTranscriptionist
	{
	
		private Transcriptionist transcriptionist;
		/// <summary>
		/// Wraps a newly created Transcriptionist, so the Transcriptionist property and ToString
		/// get an object to work on.
		/// </summary>
		public SuperTranscriptionist()
		{
			transcriptionist = new Transcriptionist();
		}
		public SuperTranscriptionist(Transcriptionist transcriptionist)
		{
			this.transcriptionist =  transcriptionist;
		}

		public Transcriptionist Transcriptionist
		{
			get
			{
				return transcriptionist;
			}
		}

		public override string ToString()
		{
			string rString = "";
			// Only the case where both names are empty counts as unassigned; a last name "Smith"
			// with an empty first name takes the else branch and gives "Smith, ".
			if (transcriptionist.lastName == "" && transcriptionist.firstName == "")
			{
				rString = "<Unassigned>";
			}
			else
			{
				rString = transcriptionist.lastName + ", " + transcriptionist.firstName;
			}
			return rString;
		}
		public Transcriptionist CloneTranscriptionist()
		{
			// Returns whatever EntityUtil.CloneEntity yields for the wrapped transcriptionist,
			// cast back to Transcriptionist.
			return (Transcriptionist)Util.EntityUtil.CloneEntity(this.Transcriptionist);
		}
	}
}
