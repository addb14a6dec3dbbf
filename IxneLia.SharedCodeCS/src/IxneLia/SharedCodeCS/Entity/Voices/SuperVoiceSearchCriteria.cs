/*
 * Renders a voice search criteria object as one readable summary line. ToString walks the criteria
 * fields in a fixed order and passes each set text field to AppendText as "Label: value; ". Date
 * ranges are added only when both ends are set, and status and priority flags are joined with
 * commas. The final separator is then dropped. The wrapped criteria object is set once in the
 * constructor and must not be null when ToString runs.
 */
using System;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
    public class SuperVoiceSearchCriteria
  {
    #region Properties
      private VoiceSearchCriteria _voiceSearchCriteria=null;

    public VoiceSearchCriteria VoiceSearchCriteria
    {
      get{ return _voiceSearchCriteria; }
    }
    #endregion
    #region Constructor
    public SuperVoiceSearchCriteria( VoiceSearchCriteria vsc )
    {
      _voiceSearchCriteria = vsc;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Null and empty values leave appendTo unchanged. Other values add the label, a colon, the
    /// value and a trailing "; ", which ToString strips from the last entry.
    /// </summary>
    public string AppendText( string appendTo, string fieldName, string fieldValue )
    {
      if( fieldValue != null )
      {
        if( fieldValue != "" )
        {
          appendTo += fieldName + ": " + fieldValue + "; ";
        }
      }

      return appendTo;
    }

    /// <summary>
    /// Whitespace-only text counts as not empty.
    /// </summary>
    public bool IsEmpty( string text )
    {
      return text == null || text == "";
    }

    public override string ToString()
    {
      string display = "";

      display = AppendText( display, "Voice Id", _voiceSearchCriteria.voiceId );
      display = AppendText( display, "External Voice Id", _voiceSearchCriteria.externalVoiceId );
      display = AppendText( display, "Transcription Id", _voiceSearchCriteria.transcriptionId );
      display = AppendText( display, "Trans Account", _voiceSearchCriteria.transAccount );
      display = AppendText( display, "MRN", _voiceSearchCriteria.mrn );
      display = AppendText( display, "Worktype", _voiceSearchCriteria.voiceWorktype );             
      display = AppendText( display, "Physician Lastname", _voiceSearchCriteria.physicianLastName );
      display = AppendText( display, "MT LastName", _voiceSearchCriteria.transcriptionistLastName );
      // A range with only one end set is left out entirely.
      if( !IsEmpty( _voiceSearchCriteria.receivedDateFrom ) && !IsEmpty( _voiceSearchCriteria.receivedDateTo ) )
      {
        display = AppendText( display, "Received Date", _voiceSearchCriteria.receivedDateFrom + " - " + _voiceSearchCriteria.receivedDateTo );
      }
      if( !IsEmpty( _voiceSearchCriteria.externalCreationDateFrom ) && !IsEmpty( _voiceSearchCriteria.externalCreationDateTo ) )
      {
        display = AppendText( display, "Creation Date", _voiceSearchCriteria.externalCreationDateFrom + " - " + _voiceSearchCriteria.externalCreationDateTo );
      }
      // Each set flag adds "Name, ", and the last two characters are cut before display. Example:
      // Available and Reserved give "Available, Reserved, ", shown as "Status: Available,
      // Reserved".
      string status = "";
      if( _voiceSearchCriteria.searchAvailable )
      {
        status += "Available, ";
      }
      if( _voiceSearchCriteria.searchSuspended )
      {
        status += "Suspended, ";
      }
      if( _voiceSearchCriteria.searchInProgress )
      {
        status += "In Progress, ";
      }
      if( _voiceSearchCriteria.searchReserved )
      {
        status += "Reserved, ";
      }
      if( status != "" )
      {
        display = AppendText( display, "Status", status.Substring(0, status.Length - 2) );
      }
      string priority = "";
      if( _voiceSearchCriteria.searchHighPriority )
      {
        priority += "High, ";
      }
      if( _voiceSearchCriteria.searchNormalPriority )
      {
        priority += "Normal, ";
      }
      if( priority != "" )
      {
        display = AppendText( display, "Priority", priority.Substring(0, priority.Length - 2) );
      }
      // These flags are shown only when true, so their value text is always "True".
      if( _voiceSearchCriteria.findIncompletedJobs )
      {
        display = AppendText( display, "Incompleted Voice Files", _voiceSearchCriteria.findIncompletedJobs.ToString() );
      }
      if( _voiceSearchCriteria.findJobsWithNotes )
      {
        display = AppendText( display, "Voices With Notes", _voiceSearchCriteria.findJobsWithNotes.ToString() );
      }

      if( _voiceSearchCriteria.searchCompleted )
      {
          display = AppendText(display, "Completed Status", _voiceSearchCriteria.searchCompleted.ToString());
      }

      // Example: with only MRN 123 set, the result is "MRN: 123"; with nothing set, it is an empty
      // string.
      if( display.EndsWith("; ") )
      {
        display = display.Substring( 0, display.Length - 2 );
      }

      return display;
    }
    #endregion
  }
}
