/*
 * Drives the task forms through reflection against a task store kept in a fresh temporary folder,
 * then checks what reached the store and its files. Private controls and Click handlers are
 * reached by name through Get and Call. WhileModal runs a handler while a timer finds each modal
 * dialog it opens, then hands that dialog to a callback or closes it, collecting message-box
 * texts. Forms build their own ScheduledTasks, and they share the test's folder because TASKS_DIR
 * is set first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using App;
using TaskScheduler;
using Xunit;

public class TaskTests {
   /// <summary>
   /// A new GUID per instance; xUnit builds one instance per test, so each test starts with an
   /// empty folder, which the ScheduledTasks constructor creates.
   /// </summary>
   private readonly string         folder = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
   private readonly ScheduledTasks store;

   public TaskTests() {
      // Must come before new ScheduledTasks, which reads the variable in its constructor; forms
      // created later read it again and land in the same folder.
      Environment.SetEnvironmentVariable( "TASKS_DIR", folder );
      store = new ScheduledTasks();
   }

   /// <summary>
   /// Reads a private instance field, such as a control by its designer name; a misspelt name makes
   /// GetField return null and the call throw NullReferenceException.
   /// </summary>
   private static T Get<T>( object o, string name ) {
      return ( T ) o.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( o );
   }

   /// <summary>
   /// Invokes a private method with (null, EventArgs.Empty), the sender and args of a Click
   /// handler, so only methods of that two-parameter shape can be called this way.
   /// </summary>
   private static void Call( object o, string name ) {
      o.GetType().GetMethod( name, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( o, new object[] { null, EventArgs.Empty } );
   }

   // Runs call; each modal form that opens meanwhile goes to handle (a message box is
   // closed, its text noted and returned). A form that nothing handles, or that stays
   // open after handle, is closed.
   private static List<string> WhileModal( Action call, Action<Form> handle = null ) {
      List<Form>   seen     = new List<Form>();
      List<string> messages = new List<string>();
      // This is the Windows Forms timer, whose ticks run on the UI thread from the message loop;
      // that loop keeps running inside ShowDialog, so the timer can act while call is blocked in a
      // modal dialog, looking every 100 ms.
      Timer        timer    = new Timer { Interval = 100 };

      timer.Tick += ( s, e ) => {
         // Handled forms stay in seen, so a dialog still closing is not handled twice; ToList
         // copies OpenForms first because closing forms changes that collection.
         foreach ( Form f in Application.OpenForms.Cast<Form>().Where( f => f.Modal && !seen.Contains( f ) ).ToList() ) {
            seen.Add( f );
            // Only a form with a private msgbox_text field is treated as a message box; its text
            // is recorded and the form is closed.
            FieldInfo text = f.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance );
            if ( text != null ) { messages.Add( ( string ) text.GetValue( f ) ); }
            // The handler runs through BeginInvoke, after this tick has finished; if it leaves
            // DialogResult at None, the form is closed so that call can return.
            if ( text != null || handle == null ) { f.Close(); }
            else { f.BeginInvoke( ( Action ) ( () => { handle( f ); if ( f.DialogResult == DialogResult.None ) { f.Close(); } } ) ); }
         }
      };
      timer.Start();
      // The finally block stops the timer even when call throws, so no later tick touches forms of
      // another test.
      try     { call(); }
      finally { timer.Dispose(); }
      return messages;
   }

   /// <summary>
   /// Enters the same text in both boxes and presses OK, the way these tests make a PasswordDialog
   /// accept a password.
   /// </summary>
   private static void FillPassword( Form dialog, string password ) {
      Get<TextBox>( dialog, "passwordTextBox" ).Text = password;
      Get<TextBox>( dialog, "confirmTextBox" ).Text  = password;
      Call( dialog, "okButton_Click" );
   }

   /// <summary>
   /// Stores a task directly in the store; its values are Parameters /backup/, account someone,
   /// password secret and one Monday 10:00 trigger, and later tests look for these values.
   /// </summary>
   private void SaveTask( string name ) {
      Task t = store.CreateTask( "\\" + name );
      t.Parameters = "/backup/";
      t.SetAccountInformation( "someone", "secret" );
      t.Triggers.Add( new WeeklyTrigger( 10, 0, DaysOfTheWeek.Monday ) );
      t.Save();
   }

   /// <summary>
   /// Reads the raw task file, because Task has no getter for the password and tests check it
   /// through the Password= line.
   /// </summary>
   private string[] Stored( string name ) {
      return File.ReadAllLines( Path.Combine( folder, name + ".job" ) );
   }

   /// <summary>
   /// Show keeps the form modeless, so a test can set its controls and call handlers directly;
   /// message boxes it opens are still modal and are caught by WhileModal.
   /// </summary>
   private TaskEditForm ShowEditForm( bool editMode, string taskName ) {
      TaskEditForm form = new TaskEditForm { EditMode = editMode, TaskName = taskName };
      form.Show();
      return form;
   }

   [Fact]
   public void MainWindowListsTheTasksInTheStore() {
      SaveTask( "b" );
      SaveTask( "a" );
      ScheduledTasksForm main = new ScheduledTasksForm();
      main.Show();

      // The tasks are saved as b then a but listed as a, b, the sorted order GetTaskNames returns.
      Assert.Equal( new[] { "a", "b" }, Get<ListBox>( main, "listTasks" ).Items.Cast<string>() );
      main.Close();
   }

   [Fact]
   public void NewMakesATaskThatTheListShows() {
      ScheduledTasksForm main = new ScheduledTasksForm();
      main.Show();
      bool   editMode = true;
      string userName = null;

      // The handler gets the form that New opens, records its mode and prefilled user name, fills
      // every required field and presses OK.
      WhileModal( () => Call( main, "btNew_Click" ), f => {
         editMode = ( ( TaskEditForm ) f ).EditMode;
         userName = Get<TextBox>( f, "tbUserName" ).Text;
         Get<TextBox>( f, "textDescription" ).Text       = "backup";
         Get<TextBox>( f, "textTaskName" ).Text          = "nightly";
         // Only the time of day is used: 10:30 becomes each trigger's start hour and minute.
         Get<DateTimePicker>( f, "dateTimePicker1" ).Value = new DateTime( 2008, 1, 1, 10, 30, 0 );
         Get<CheckBox>( f, "ck00" ).Checked              = true;
         Get<CheckBox>( f, "ck04" ).Checked              = true;
         Get<TextBox>( f, "tbPassword1" ).Text           = "pw";
         Get<TextBox>( f, "tbPassword2" ).Text           = "pw";
         Call( f, "btOk_Click" );
      } );

      Assert.False( editMode );
      // A new task is expected to default the user name to the current Windows account.
      Assert.Equal( WindowsIdentity.GetCurrent().Name, userName );
      Assert.Equal( new[] { "nightly" }, Get<ListBox>( main, "listTasks" ).Items.Cast<string>() );
      Task t = store.OpenTask( "\\nightly" );
      Assert.EndsWith( @"\ss.exe", t.ApplicationName );
      Assert.Equal( "/backup/", t.Parameters );
      Assert.Equal( "backup", t.Comment );
      Assert.Equal( userName, t.AccountName );
      Assert.Contains( "Password=pw", Stored( "nightly" ) );
      // These settings are not entered in the form, so the form must supply them: no idle wait, a
      // 24-hour maximum run time and Idle priority.
      Assert.Equal( 0, t.IdleWaitMinutes );
      Assert.Equal( TimeSpan.FromHours( 24 ), t.MaxRunTime );
      Assert.Equal( System.Diagnostics.ProcessPriorityClass.Idle, t.Priority );
      // There is one trigger per checked box: ck00 gives Monday and ck04 gives Friday, both at
      // 10:30 and in that order.
      Assert.Equal(
         new[] { "Monday 10:30", "Friday 10:30" },
         t.Triggers.Cast<WeeklyTrigger>().Select( w => w.WeekDays + " " + w.StartHour + ":" + w.StartMinute )
      );
      main.Close();
   }

   /// <summary>
   /// Each row leaves one field invalid and names the one message expected; a blank description or
   /// name counts as missing, and a name with a slash gets the backslash message.
   /// </summary>
   [Theory]
   [InlineData( " ", "n",   true,  "", "",  "Specify some description about the task." )]
   [InlineData( "d", "a/b", true,  "", "",  @"Remove '\' character from task name" )]
   [InlineData( "d", " ",   true,  "", "",  "Specify a valid name for the task" )]
   [InlineData( "d", "n",   false, "", "",  "Specify at least 1 day for running the task" )]
   [InlineData( "d", "n",   true,  "x", "y", "Password does not match" )]
   public void OkRefusesWhatItCannotSave( string description, string name, bool monday, string password1, string password2, string message ) {
      TaskEditForm form = ShowEditForm( false, string.Empty );
      Get<TextBox>( form, "textDescription" ).Text = description;
      Get<TextBox>( form, "textTaskName" ).Text    = name;
      Get<CheckBox>( form, "ck00" ).Checked        = monday;
      Get<TextBox>( form, "tbPassword1" ).Text     = password1;
      Get<TextBox>( form, "tbPassword2" ).Text     = password2;

      // Exactly one message box appears and no task is stored; the form stays open, so the user
      // can correct the field.
      Assert.Equal( new[] { message }, WhileModal( () => Call( form, "btOk_Click" ) ) );
      Assert.Empty( store.GetTaskNames() );
      Assert.False( form.IsDisposed );
      form.Close();
   }

   [Fact]
   public void ANameThatExistsShowsTheSchedulersMessage() {
      SaveTask( "n" );
      // The message is taken from the store itself, so the form is expected to show the
      // scheduler's own exception text.
      string message = Assert.Throws<ArgumentException>( () => store.CreateTask( "\\n" ) ).Message;
      TaskEditForm form = ShowEditForm( false, string.Empty );
      Get<TextBox>( form, "textDescription" ).Text = "other";
      Get<TextBox>( form, "textTaskName" ).Text    = "n";
      Get<CheckBox>( form, "ck01" ).Checked        = true;

      Assert.Equal( new[] { message }, WhileModal( () => Call( form, "btOk_Click" ) ) );
      // Parameters still /backup/ shows the existing task was not overwritten.
      Assert.Equal( "/backup/", store.OpenTask( "\\n" ).Parameters );
   }

   [Fact]
   public void CloseLeavesWithoutSaving() {
      TaskEditForm form = ShowEditForm( false, string.Empty );
      Get<TextBox>( form, "textDescription" ).Text = "d";
      Get<TextBox>( form, "textTaskName" ).Text    = "n";
      Get<CheckBox>( form, "ck00" ).Checked        = true;

      // Close is expected to dispose the form without writing anything.
      Call( form, "btClose_Click" );
      Assert.True( form.IsDisposed );
      Assert.Empty( store.GetTaskNames() );
   }

   [Fact]
   public void EditLoadsTheTaskAndSavesJustTheNewSchedule() {
      SaveTask( "nightly" );
      ScheduledTasksForm main = new ScheduledTasksForm();
      main.Show();
      // Selecting the item lets Edit open the form for nightly.
      Get<ListBox>( main, "listTasks" ).SelectedItem = "nightly";
      object[] loaded = null;

      WhileModal( () => Call( main, "btEdit_Click" ), f => {
         TextBox name = Get<TextBox>( f, "textTaskName" );
         loaded = new object[] {
            Get<TextBox>( f, "textDescription" ).Text, name.Text, name.Enabled,
            Get<CheckBox>( f, "ck00" ).Checked, Get<CheckBox>( f, "ck01" ).Checked,
            Get<DateTimePicker>( f, "dateTimePicker1" ).Value.ToString( "HH:mm" ),
            Get<TextBox>( f, "tbUserName" ).Text,
            Get<TextBox>( f, "tbPassword1" ).Visible, Get<Button>( f, "btResetLoginDetails" ).Visible
         };
         Get<CheckBox>( f, "ck00" ).Checked                = false;
         Get<CheckBox>( f, "ck01" ).Checked                = true;
         Get<DateTimePicker>( f, "dateTimePicker1" ).Value = new DateTime( 2008, 1, 1, 11, 30, 0 );
         Call( f, "btOk_Click" );
      } );

      // Fields loaded from the saved task, in the order of the loaded array: description, name,
      // name box disabled, ck00 (Monday) checked, ck01 unchecked, start 10:00, account someone,
      // password box hidden, reset button shown.
      Assert.Equal( new object[] { "backup", "nightly", false, true, false, "10:00", "someone", false, true }, loaded );
      // The old Monday trigger is replaced, not kept beside the new one, so exactly one Tuesday
      // 11:30 trigger remains.
      WeeklyTrigger w = Assert.Single( store.OpenTask( "\\nightly" ).Triggers.Cast<WeeklyTrigger>() );
      Assert.Equal( "Tuesday 11:30", w.WeekDays + " " + w.StartHour + ":" + w.StartMinute );
      // The password stays secret because neither the account nor the login details changed.
      Assert.Contains( "Password=secret", Stored( "nightly" ) );
      main.Close();
   }

   [Fact]
   public void ResetPasswordGivesTheNewPasswordToTheTask() {
      SaveTask( "nightly" );
      TaskEditForm form = ShowEditForm( true, "nightly" );

      // Reset opens a password dialog, and the handler confirms new; OK then saves with no message
      // box, and the account stays someone.
      WhileModal( () => Call( form, "btResetLoginDetails_Click" ), d => FillPassword( d, "new" ) );
      Assert.Empty( WhileModal( () => Call( form, "btOk_Click" ) ) );
      Assert.Contains( "Password=new", Stored( "nightly" ) );
      Assert.Equal( "someone", store.OpenTask( "\\nightly" ).AccountName );
   }

   [Fact]
   public void AChangedUserNameAsksForThePassword() {
      SaveTask( "nightly" );
      TaskEditForm form = ShowEditForm( true, "nightly" );
      Get<TextBox>( form, "tbUserName" ).Text = "other";
      bool asked = false;

      // A changed user name makes OK ask for a password in a PasswordDialog before saving; both
      // the new account and the given password are stored.
      WhileModal( () => Call( form, "btOk_Click" ), d => { asked = d is PasswordDialog; FillPassword( d, "pw2" ); } );
      Assert.True( asked );
      Assert.Equal( "other", store.OpenTask( "\\nightly" ).AccountName );
      Assert.Contains( "Password=pw2", Stored( "nightly" ) );
   }

   [Fact]
   public void CancellingThePasswordForAChangedUserNameKeepsTheAccount() {
      SaveTask( "nightly" );
      TaskEditForm form = ShowEditForm( true, "nightly" );
      Get<TextBox>( form, "tbUserName" ).Text = "other";

      // Cancelling that dialog leaves the stored account and password as they were.
      WhileModal( () => Call( form, "btOk_Click" ), d => Call( d, "cancelButton_Click" ) );
      Assert.Equal( "someone", store.OpenTask( "\\nightly" ).AccountName );
      Assert.Contains( "Password=secret", Stored( "nightly" ) );
   }

   /// <summary>
   /// A blank password (one space) and a confirmation that differs each give one message box;
   /// DialogResult stays None, so the dialog stays open, and Password stays empty.
   /// </summary>
   [Theory]
   [InlineData( " ", " " )]
   [InlineData( "a", "b" )]
   public void PasswordDialogRefusesAnEmptyOrUnconfirmedPassword( string password, string confirmation ) {
      PasswordDialog dialog = new PasswordDialog();
      dialog.Show();
      Get<TextBox>( dialog, "passwordTextBox" ).Text = password;
      Get<TextBox>( dialog, "confirmTextBox" ).Text  = confirmation;

      Assert.Single( WhileModal( () => Call( dialog, "okButton_Click" ) ) );
      Assert.Equal( DialogResult.None, dialog.DialogResult );
      Assert.Equal( string.Empty, dialog.Password );
      dialog.Close();
   }
}
