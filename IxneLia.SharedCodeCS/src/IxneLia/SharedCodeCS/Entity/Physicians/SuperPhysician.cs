using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Reports;

namespace IxneLia.SharedCodeCS.Entity.Physicians
{
	/// <summary>
	/// Physician object with wrapper functions
	/// </summary>
	public class SuperPhysician
	{
		private Physician physician;
		public ArrayList transAccounts = new ArrayList();
		public ArrayList	faxNumbers = new ArrayList();
		public ArrayList	routingCodes = new ArrayList();
		public string comment = "";

		public SuperPhysician()
		{
			physician = new Physician();
		} // constructor

		/// <summary>
		/// Construct SuperPhysician from Physician
		/// </summary>
		/// <param name="physician">Physician base object</param>
		public SuperPhysician(Physician physician)
		{
			// The given object is kept, not copied, so edits through Physician affect the caller's
			// instance.
			this.physician = physician;
		} // constructor

		/// <summary>
		/// all fax numbers with main one first
		/// </summary>
		public ArrayList FaxNumbers
		{
			get
			{
				// Returns the live list, so callers' changes affect this object.
				if (faxNumbers.Count > 0)
				{
					return faxNumbers;
				} // if
				else
				{ // return the main fax number
					// A new single-entry list each call, so changes to it are lost; it may hold a
					// null or empty main fax number.
					return new ArrayList() { Physician.faxNumber };
				} // else
			} // get
		}

		/// <summary>
		/// what the base object for this
		/// </summary>
		public Physician Physician
		{
			get { return this.physician; }
		} // PHYSICIAN

		/// <summary>
		/// Physician name - &lt;Lastname&gt;, &lt;Firstname&gt;
		/// </summary>
		/// <returns>String representation of object</returns>
		public override string ToString()
		{
			return	Physician.lastName + ", " + Physician.firstName;
		} // ToString()

		/// <summary>
		/// Clone the physician - for update and since the consumer doesn't
		/// directly manipulate this class, it's needed
		/// </summary>
		/// <returns>Copy of the physician</returns>
		public Physician ClonePhysician()
		{
			// Returns a separate copy so it can be edited for an update without changing the
			// wrapped physician.
			return (Physician)EntityUtil.CloneEntity(Physician);
		} // ClonePhysician()
	} // class SuperPhysician
}
