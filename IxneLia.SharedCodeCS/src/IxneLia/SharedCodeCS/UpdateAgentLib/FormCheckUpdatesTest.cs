/*
 * Declares an empty public class with no members or test attributes.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.UpdateAgentLib
{
  public class FormCheckUpdatesTest
  {
  }
}
