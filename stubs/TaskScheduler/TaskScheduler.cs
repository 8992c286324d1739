// Stand-in for the .NET wrapper of the Windows Task Scheduler, which can't run
// here. It keeps each task in a file of its own, in the folder named by the
// environment variable TASKS_DIR, else in a "Tasks" folder under the user's
// local application data. Running the tasks at their time is the Windows
// service's work and is not done here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace TaskScheduler {
   public enum DaysOfTheWeek {
      Sunday    = 0x01,
      Monday    = 0x02,
      Tuesday   = 0x04,
      Wednesday = 0x08,
      Thursday  = 0x10,
      Friday    = 0x20,
      Saturday  = 0x40
   }

   public abstract class Trigger {}

   public class WeeklyTrigger: Trigger {
      public DaysOfTheWeek WeekDays;
      public short         StartHour;
      public short         StartMinute;

      public WeeklyTrigger( short hour, short minute, DaysOfTheWeek weekDays ) {
         StartHour   = hour;
         StartMinute = minute;
         WeekDays    = weekDays;
      }
   }

   public class TriggerList: IEnumerable {
      private List<Trigger> triggers = new List<Trigger>();

      public void Add( Trigger trigger ) { triggers.Add( trigger ); }
      public void Clear()                { triggers.Clear(); }
      public IEnumerator GetEnumerator() { return triggers.GetEnumerator(); }
   }

   public class Task {
      public string               ApplicationName = string.Empty;
      public string               Parameters      = string.Empty;
      public string               Comment         = string.Empty;
      public int                  IdleWaitMinutes;
      public TimeSpan             MaxRunTime;
      public ProcessPriorityClass Priority        = ProcessPriorityClass.Normal;
      public TriggerList          Triggers        = new TriggerList();
      private string              accountName     = string.Empty;
      private string              password        = string.Empty;
      private string              file;

      internal Task( string file ) { this.file = file; }

      public string AccountName { get { return accountName; } }

      public void SetAccountInformation( string accountName, string password ) {
         this.accountName = accountName;
         this.password    = password;
      }

      internal void Load() {
         foreach ( string line in File.ReadAllLines( file ) ) {
            string[] pair  = line.Split( new char[] { '=' }, 2 );
            string   value = pair[1];

            switch ( pair[0] ) {
               case "ApplicationName": ApplicationName = value; break;
               case "Parameters":      Parameters      = value; break;
               case "Comment":         Comment         = value; break;
               case "IdleWaitMinutes": IdleWaitMinutes = int.Parse( value ); break;
               case "MaxRunTime":      MaxRunTime      = TimeSpan.Parse( value ); break;
               case "Priority":        Priority        = ( ProcessPriorityClass ) Enum.Parse( typeof( ProcessPriorityClass ), value ); break;
               case "AccountName":     accountName     = value; break;
               case "Password":        password        = value; break;
               case "Trigger":
                  string[] parts = value.Split( ' ' );
                  Triggers.Add( new WeeklyTrigger(
                     short.Parse( parts[0] ), short.Parse( parts[1] ), ( DaysOfTheWeek ) int.Parse( parts[2] )
                  ) );
                  break;
            }
         }
      }

      public void Save() {
         // Save writes the password as plain text into the task file, where tests read it back;
         // the Windows scheduler keeps account passwords in its own credential store, not in the
         // job file.
         List<string> lines = new List<string> {
            "ApplicationName=" + ApplicationName,
            "Parameters="      + Parameters,
            "Comment="         + Comment,
            "IdleWaitMinutes=" + IdleWaitMinutes,
            "MaxRunTime="      + MaxRunTime,
            "Priority="        + Priority,
            "AccountName="     + accountName,
            "Password="        + password
         };
         foreach ( WeeklyTrigger trigger in Triggers ) {
            lines.Add( "Trigger=" + trigger.StartHour + " " + trigger.StartMinute + " " + ( int ) trigger.WeekDays );
         }
         File.WriteAllLines( file, lines );
      }

      // The Windows wrapper frees the task here; a file holds nothing open.
      public void Close() {}
   }

   public class ScheduledTasks: IDisposable {
      private const string Extension = ".job";
      private string folder;

      public ScheduledTasks() {
         folder = Environment.GetEnvironmentVariable( "TASKS_DIR" )
               ?? Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "Tasks" );
         Directory.CreateDirectory( folder );
      }

      // A leading backslash names the top folder.
      private string FileOf( string name ) {
         return Path.Combine( folder, name.TrimStart( '\\' ) + Extension );
      }

      public string[] GetTaskNames() {
         string[] files = Directory.GetFiles( folder, "*" + Extension );
         for ( int i = 0; i < files.Length; i++ ) {
            files[i] = Path.GetFileNameWithoutExtension( files[i] );
         }
         Array.Sort( files );
         return files;
      }

      public Task OpenTask( string name ) {
         if ( !File.Exists( FileOf( name ) ) ) { return null; }
         Task t = new Task( FileOf( name ) );
         t.Load();
         return t;
      }

      public Task CreateTask( string name ) {
         if ( File.Exists( FileOf( name ) ) ) {
            throw new ArgumentException( "A task named '" + name.TrimStart( '\\' ) + "' exists already." );
         }
         return new Task( FileOf( name ) );
      }

      // The Windows wrapper lets go of the scheduler here; the files need nothing.
      public void Dispose() {}
   }
}
