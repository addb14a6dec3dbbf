/*
 * Summarizes a collection of voices into statistics, either as one total or as one entry per
 * distinct value of a chosen field. BuildStatistics asks GetDistinctGroupByList for the distinct
 * keys. For each key it copies the matching voices into a new VoiceView, hands that view to
 * CalculateStats and tags the result with the key as its Id. CalculateStats counts statuses and
 * incomplete voices, sums minutes and finds the newest and oldest creation dates. The output list
 * keeps the order in which keys first appear in the input.
 */
using System;
using System.Collections;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
  public class VoiceStatisticsBuilder
  {
    /// <summary>
    /// None produces a single statistics entry with an empty Id; every other value splits the
    /// voices by one field.
    /// </summary>
    public enum GroupBy
    {
      None = 0,
      Account = 1,
      Status = 2,
      Worktype = 3,
      DictatingPhysician = 4,
      Transcriptionist = 5
    }

    /// <summary>
    /// A status outside the six listed cases adds to no status counter, but the voice still counts
    /// toward incomplete, minutes and dates.
    /// </summary>
    private VoiceStatistics CalculateStats( VoiceView voiceView )
    {
      VoiceStatistics s = new VoiceStatistics();
      ArrayList dates = new ArrayList();
      
      foreach( SuperVoice sv in voiceView )
      {
        switch( sv.Status ) 
        {
          case SuperVoice.Statuses.Completed: s.CompletedCount++; break;
          case SuperVoice.Statuses.InProgress: s.InProgressCount++; break;
          case SuperVoice.Statuses.QA: s.QACount++; break;
          case SuperVoice.Statuses.Reserved: s.ReservedCount++; break;
          case SuperVoice.Statuses.Suspended: s.SuspendedCount++; break;
          case SuperVoice.Statuses.Available : s.UnassignedCount++; break;
        }

        if( sv.voice.incompleted ) s.IncompleteCount++;
        // Each voice is rounded before summing, and Convert.ToInt32 rounds halves to even. So 2.5
        // minutes adds 2, 3.5 adds 4, and three 0.4-minute voices add 0.
        s.TotalMinutes += Convert.ToInt32 (sv.Duration.TotalMinutes);
        // Creation dates are parsed from their string form and collected, so the extremes can be
        // found after the loop.
        dates.Add( Util.DateUtil.ParseOracleDate (sv.voice.creationDate ) );      
      }

      s.Newest = Util.DateUtil.MostRecent (dates);
      s.Oldest = Util.DateUtil.LeastRecent (dates);
      
      return s;
    }     

    /// <summary>
    /// Keys are kept in first-seen order. ArrayList.Contains scans the list on each check, so cost
    /// grows with voices times distinct keys. For None, or any unlisted value, the list comes back
    /// empty.
    /// </summary>
    internal ArrayList GetDistinctGroupByList( VoiceView voiceView, GroupBy groupBy )
    {
      ArrayList groupByList = new ArrayList();

      switch( groupBy )
      {
        case GroupBy.Account: 
         foreach( SuperVoice sv in voiceView )
         {
           if( !groupByList.Contains( sv.voice.transAccount ) ) 
             groupByList.Add( sv.voice.transAccount );
         }
         break;
        case GroupBy.DictatingPhysician:
          foreach( SuperVoice sv in voiceView )
          {
            if( !groupByList.Contains( sv.voice.dictatingPhysician.id ) )
              groupByList.Add( sv.voice.dictatingPhysician.id );
          }
          break;
         case GroupBy.Status: 
           foreach( SuperVoice sv in voiceView )
           {
             // Status keys are the status's string form, which is the same form BuildStatistics
             // compares against for this grouping.
             if( !groupByList.Contains( sv.voice.status.ToString() ) )
              groupByList.Add( sv.voice.status.ToString() );
           }
           break;
         case GroupBy.Transcriptionist:
            foreach( SuperVoice sv in voiceView )
            {
             if( !groupByList.Contains( sv.voice.transcriptionist.id ) )
              groupByList.Add( sv.voice.transcriptionist.id );
            }
            break;
         case GroupBy.Worktype:
            foreach( SuperVoice sv in voiceView )
            {
             if( !groupByList.Contains( sv.voice.worktype.id ) )
              groupByList.Add( sv.voice.worktype.id );
            }
            break;
      }

      return groupByList;
    }

    /// <summary>
    /// Return a list of VoiceStatistic objects whose profile is defined by:
    /// A) voiceView - A collection of SuperVoice objects
    /// B) groupBy - The basis of how to produce a list of VoiceStatistic objects
    /// The list of VoiceStatistic objects is sequentially profiled from start to end of this function
    /// VoiceStatistic is the aggregation of SuperVoice information relative to ONE of the GroupBy categories
    /// </summary>
    /// <param name="voiceView"></param>
    /// <param name="groupBy"></param>
    /// <returns></returns>
    public ArrayList BuildStatistics( VoiceView voiceView, GroupBy groupBy )
    {
      ArrayList statistics = new ArrayList();
      ArrayList distinctSortByList = new ArrayList();
      VoiceStatistics stats = new VoiceStatistics();

      // For None no keys are needed; the list stays empty and the None case never reads it.
      if( groupBy != GroupBy.None ) 
        distinctSortByList = this.GetDistinctGroupByList( voiceView, groupBy );
      
      VoiceView temp;
      string Id;
      SuperVoice s;

      switch( groupBy )
      {
        case GroupBy.None: 
          stats = this.CalculateStats(voiceView);
          stats.Id = "";
          // okay to add without ascertaining if exists...since this is ONLY instance Id = ""
          statistics.Add( stats );
          break;
        
        // Each key rescans the whole view, so the work grows with voices times keys. Every voice
        // matches the key taken from its own field, so it lands in the group for that key.
        case GroupBy.Account:
          foreach( string st in distinctSortByList )
          {
            Id = (string)st;
            temp = new VoiceView();
            foreach( object obj in voiceView )
            {
              s = (SuperVoice) obj;
              if( s.voice.transAccount == Id ) temp.Add( s.VoiceId, s );
            }
            stats = this.CalculateStats( temp );
            stats.Id = Id;
            statistics.Add( stats );
          }
          break;

        case GroupBy.DictatingPhysician:
          foreach( string st in distinctSortByList )
          {
            Id = (string)st;
            temp = new VoiceView();
            foreach( object obj in voiceView )
            {
              s = (SuperVoice) obj;
              if( s.voice.dictatingPhysician.id == Id ) temp.Add( s.VoiceId, s );
            }
            stats = this.CalculateStats( temp );
            stats.Id = Id;
            statistics.Add( stats );
          }
          break;
        
        case GroupBy.Status:
          foreach( string st in distinctSortByList )
          {
            Id = (string)st;
            temp = new VoiceView();
            foreach( object obj in voiceView )
            {
              s = (SuperVoice) obj;
              if( s.voice.status.ToString() == Id ) temp.Add( s.VoiceId, s );
            }
            stats = this.CalculateStats( temp );
            stats.Id = Id;
            statistics.Add( stats );
          }
          break;
        
        case GroupBy.Transcriptionist:
          foreach( string st in distinctSortByList )
          {
            Id = (string)st;
            temp = new VoiceView();
            foreach( object obj in voiceView )
            {
              s = (SuperVoice) obj;
              if( s.voice.transcriptionist.id == Id ) temp.Add( s.VoiceId, s );
            }
            stats = this.CalculateStats( temp );
            stats.Id = Id;
            statistics.Add( stats );
          }
          break;
        
        case GroupBy.Worktype:
          foreach( string st in distinctSortByList )
          {
            Id = (string)st;
            temp = new VoiceView();
            foreach( object obj in voiceView )
            {
              s = (SuperVoice) obj;
              if( s.voice.worktype.id == Id ) temp.Add( s.VoiceId, s );
            }
            stats = this.CalculateStats( temp );
            stats.Id = Id;
            statistics.Add( stats );
          }
          break;
      } // end switch( groupBy )

      return statistics;
    } // end BuildStatistics
  } // end class VoiceStatisticsBuilder
} // end namespace
