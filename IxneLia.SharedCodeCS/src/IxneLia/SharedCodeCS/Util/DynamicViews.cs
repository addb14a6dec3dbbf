using System;
using System.Collections;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Summary description for DynamicViews.
	/// </summary>
	public class DynamicViews
	{
		/// <summary>
		/// Holds views by reference; the same view can be added more than once.
		/// </summary>
		protected System.Collections.ArrayList dynamicViews = new System.Collections.ArrayList();
		
		/// <summary>
		/// The views
		/// </summary>
		public System.Collections.ArrayList Views
		{
			get
			{
				// Callers get the live list, so changes they make affect the registry.
				return this.dynamicViews;
			}
		}

		#region Register/Unregister
		/// <summary>
		/// Register a dynamic view
		/// </summary>
		public void RegisterDynamicView(View view)
		{
			this.dynamicViews.Add(view);
		}

		/// <summary>
		/// Close the view
		/// </summary>
		public void DisposeView(View view)
		{
			// Remove would silently ignore an unknown view, so this check makes the call throw
			// instead.
			if (this.dynamicViews.Contains(view) == true)
			{
				this.dynamicViews.Remove(view);
			}
			else
			{
				throw new ApplicationException("The view you are trying to remove does not exist.");
			}
		}
		#endregion
	}
}
