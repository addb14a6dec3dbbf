/*
 * Starts an external player program on a voice file. Play first settles the player path: a stored
 * path must still exist, and an empty or null one is filled from the registry through
 * LocateStartStopPlayer. Play then checks that the voice file exists. LaunchVoiceFile may then
 * enforce a per-account cap on voice files already present under ApplicationData folders that
 * match a name pattern. Finally it starts the player with the quoted file path as its argument.
 * The resolved path is stored in playerFileName, so later calls skip the registry lookup.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.VoicePlayer
{
  public class VoicePlayer
  {
    internal string playerFileName;
    internal SuperTransAccount _superTransAccount;
    #region Properties
    public string PlayerFileName
    {
      get{ return this.playerFileName; }
    }

    public SuperTransAccount SuperTransAcount
    {
      get{ return _superTransAccount; }
      set{ _superTransAccount = value; }
    }
    #endregion

    public VoicePlayer()
    {
    }

    /// <summary>
    /// An empty string is stored without any check, which clears the path so Play looks it up
    /// again. Any other value must name an existing file, or VoicePlayerNotFoundException is thrown
    /// and the old path is kept.
    /// </summary>
    public void SetPlayerFilename( string playerFileName )
    {
      if( playerFileName != "" )
      {
        if( !File.Exists( playerFileName ) )
        {
          throw new VoicePlayerNotFoundException( playerFileName );
        }
      }
      
      this.playerFileName = playerFileName;
    }

    /// <summary>
    /// An empty registry value yields ""; otherwise the directory is combined with the executable
    /// name, and nothing checks that the resulting file exists.
    /// </summary>
    internal string LocateStartStopPlayer()
    {
      string path = "";
      
      string installPath = RegistryUtil.GetValue( 
        @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\StartStopV9.exe", 
        "Path" );
      
      if( !installPath.Equals( "" ) ) path = Path.Combine( installPath, "StartStopV9.exe" );
      
      return path;
    }

    public void Play( string voiceFileName)
    {      
      // Null and "" both count as unset; SetPlayerFilename then verifies that the registry result
      // exists before storing it.
      if( playerFileName == "" || playerFileName == null )
      {
        string startStopPath = LocateStartStopPlayer();
        if( !startStopPath.Equals( "" ) )
        {
          this.SetPlayerFilename( startStopPath );
        }
        else
        {
          throw new VoicePlayerNotConfigured();
        }
      }
      else
      {
        if( !File.Exists( playerFileName ) )
        {
          throw new VoicePlayerNotFoundException( playerFileName );
        }
      }

      if( !File.Exists( voiceFileName ) )
      {
        throw new VoiceFileNotFoundException( voiceFileName );
      }

      this.LaunchVoiceFile( voiceFileName );
    }

    private void LaunchVoiceFile( string voiceFileName )
    {
        
      // The file-count cap applies only when the player path contains this name; ToLower makes the
      // match case-insensitive.
      if(this.playerFileName.ToLower().Contains( "scribe.exe" ) )
      {
        string[] directories = Directory.GetDirectories(
          Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
          "NCH*",
          SearchOption.TopDirectoryOnly );

        // The cap is skipped entirely when the account's name is in this manager's TransAccounts
        // collection.
        if( 
            !Managers.TransAccountManager.UserRelationships.TranscriptionistManager.TransAccounts.Contains( this._superTransAccount.TransAccount.name ) )
        {
              foreach( string folder in directories )
              {
               if( Directory.Exists(folder ) )
               {
                 string[] ext = new string[] { ".wav", ".dss"};
                 string[] files =
                 GetFiles(folder, ext, SearchOption.AllDirectories).ToArray();

                 // A setting of 0, the default, disables the cap. Example: with a setting of 5 and
                 // five .wav or .dss files found recursively in one folder, the warning shows and
                 // the player is not started. Each matching folder is checked on its own; counts
                 // are not summed across folders.
                 int maxCount = _superTransAccount.Settings.GetSetting( "VoicePlayer.CurrentVoiceFileCount.Scribe", 0 );

                 if( maxCount != 0 )
                 {
                   if( files.Length >= maxCount  )
                   {
                     MessageBox.Show( "The voice file cannot be loaded. There is/are already " + maxCount + 
                       " current voice files loaded in Express Scribe" + Environment.NewLine + 
                       "which is the limit. Please delete any unnecessary files from Express Scribe and try again.        "
                       , "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                     return;
                   }
                 }
               }
              }
          }
          
        // if scribe...do the verification
      }

      // The quotes keep a path containing spaces as a single argument.
      Process.Start( this.playerFileName, "\"" + voiceFileName + "\"");
    }

    /// <summary>
    /// Every file is listed with *.* and then filtered by extension using an ordinal,
    /// case-insensitive compare, so .WAV matches .wav.
    /// </summary>
    private static IEnumerable<string> GetFiles(string sourceFolder, string[] exts, SearchOption searchOption)
    {
        return Directory.GetFiles(sourceFolder, "*.*", searchOption)
            .Where(s => exts.Contains(Path.GetExtension(s),
            StringComparer.OrdinalIgnoreCase));
    }
  }
}
