/*
 * Dialog that creates a new scheduled task or edits an existing one, setting it to run ss.exe from
 * a folder read from the registry with the description text as its parameter. The caller sets
 * TaskName and EditMode before showing the form. On Load, edit mode reads the existing task back
 * into the controls and hides the password boxes, while create mode fills in the current Windows
 * user. On OK, the inputs are validated, the task is opened or created in the scheduler root, and
 * its settings and triggers are rewritten with one weekly trigger per ticked day before saving. In
 * edit mode, account changes depend on userNameChanged and newPassword, which the user name box
 * and the reset button set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using TaskScheduler;

namespace App {
   public
   class  TaskEditForm: Form {
      /// <summary>
      /// Name of the task to open, relative to the scheduler root; it is read only when EditMode is
      /// true and must be set before the form loads.
      /// </summary>
      public string TaskName = string.Empty;
      /// <summary>
      /// When true, Load and OK open the existing task named by TaskName instead of creating one
      /// from the name box.
      /// </summary>
      public bool   EditMode = false;
      /// <summary>
      /// Trimmed password chosen through the reset button; it stays empty until a non-blank
      /// password is entered there, and empty means no reset was asked for.
      /// </summary>
      private string newPassword     = string.Empty;
      /// <summary>
      /// Set by every text change of the user name box; Load clears it after filling that box, so
      /// only the user's later edits count.
      /// </summary>
      private bool   userNameChanged = false;

      private IContainer     components;
      private Label          labelTime;
      private Button         btOk;
      private Button         btClose;
      private Label          labelDays;
      private DateTimePicker dateTimePicker1;
      private CheckBox       ck00;
      private CheckBox       ck01;
      private CheckBox       ck02;
      private CheckBox       ck03;
      private CheckBox       ck04;
      private CheckBox       ck05;
      private CheckBox       ck06;
      private Label          labelDescription;
      private TextBox        textDescription;
      private Button         btFileSelector;
      private TextBox        textTaskName;
      private Label          labelTaskName;
      private OpenFileDialog openFileDialog1;
      private Label          labelInfo1;
      private Label          labelInfo2;
      private Label          labelUserName;
      private Label          labelP1;
      private Label          labelP2;
      private TextBox        tbUserName;
      private TextBox        tbPassword1;
      private TextBox        tbPassword2;
      private Button         btResetLoginDetails;

      public TaskEditForm() { InitializeComponent(); }

      private void btOk_Click(
         object sender,
         EventArgs e
      ) {
         // Checks run in order and stop at the first failure, so one click shows at most one
         // error; the password pair is compared even in edit mode, where both hidden boxes stay
         // empty and so match.
         bool can_proceed = true;

         if ( textDescription.Text.Trim() == string.Empty ) {
            can_proceed = false;
            MessageBox.Show (
               "Specify some description about the task.",
               "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand
            );
         }
         else if ( textTaskName.Text.Trim().Contains ( "/" ) ) {
            can_proceed = false;

            MessageBox.Show (
               @"Remove '\' character from task name", "Error"
              , MessageBoxButtons.OK, MessageBoxIcon.Hand
            );
         }
         else if ( textTaskName.Text.Trim() == string.Empty ) {
            can_proceed = false;

            MessageBox.Show (
               "Specify a valid name for the task", "Error"
              , MessageBoxButtons.OK, MessageBoxIcon.Hand
            );
         }
         else if (
           !( ck00.Checked || ck01.Checked || ck02.Checked || ck03.Checked
           || ck04.Checked || ck05.Checked || ck06.Checked )
         ) {
            can_proceed = false;

            MessageBox.Show (
               "Specify at least 1 day for running the task", "Error"
              , MessageBoxButtons.OK, MessageBoxIcon.Hand
            );
         }
         else if ( tbPassword1.Text != tbPassword2.Text ) {
            can_proceed = false;

            MessageBox.Show (
               "Password does not match", "Error"
              , MessageBoxButtons.OK, MessageBoxIcon.Hand
            );
         }

         if ( can_proceed ) {
            ScheduledTasks ss = new ScheduledTasks();
            Task t = null;

            try {
               // The leading backslash places the task in the scheduler's root folder.
               if ( EditMode ) { t = ss.OpenTask( "\\" + this.TaskName ); }
               else            { t = ss.CreateTask( "\\" + textTaskName.Text.Trim() ); }

               if ( t != null ) {
                  // If the registry lookup fails the folder is empty and the path becomes just
                  // \ss.exe.
                  t.ApplicationName = GetServiceLocation() + @"\ss.exe";
                  // The description is wrapped in slashes, e.g. C:\data becomes /C:\data/, and
                  // Load strips them back off.
                  t.Parameters = "/"
                               + textDescription.Text
                               + "/"
                               ;
                  if ( EditMode ) {
                     // A changed user name with no reset password asks for the password now;
                     // cancelling that dialog leaves the stored account as it was.
                     if ( userNameChanged && newPassword == string.Empty ) {
                        PasswordDialog dialog = new PasswordDialog();
                        if ( dialog.ShowDialog() == DialogResult.OK ) {
                           t.SetAccountInformation( tbUserName.Text, dialog.Password );
                        }
                     }
                     if ( userNameChanged && newPassword != string.Empty ) {
                        t.SetAccountInformation( tbUserName.Text, newPassword );
                     }
                     if ( newPassword != string.Empty ) {
                        t.SetAccountInformation( tbUserName.Text, newPassword );
                     }
                  }
                  else
                     t.SetAccountInformation( tbUserName.Text, tbPassword1.Text );

                  // Fixed run settings written on every save: no idle wait, a 24-hour run limit
                  // and idle priority.
                  t.IdleWaitMinutes = 0;
                  t.Comment         = textDescription.Text;
                  t.MaxRunTime      = new System.TimeSpan( 24,0,0 );
                  t.Priority        = ProcessPriorityClass.Idle;
                  // Dropping the old triggers makes the saved set match the ticked boxes exactly:
                  // one weekly trigger per day, all at the picker's hour and minute, so Monday and
                  // Friday at 06:30 give two triggers.
                  t.Triggers.Clear();

                  if ( ck00.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Monday    ) ); }
                  if ( ck01.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Tuesday   ) ); }
                  if ( ck02.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Wednesday ) ); }
                  if ( ck03.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Thursday  ) ); }
                  if ( ck04.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Friday    ) ); }
                  if ( ck05.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Saturday  ) ); }
                  if ( ck06.Checked ) { t.Triggers.Add ( new WeeklyTrigger ( ( short ) dateTimePicker1.Value.Hour , ( short ) dateTimePicker1.Value.Minute , DaysOfTheWeek.Sunday    ) ); }

                  t.Save();
               }
            }
            catch ( Exception ex ) { MessageBox.Show ( ex.Message ); }
            finally {
               // Runs whether or not saving threw, releasing the task and the scheduler object.
               if ( t != null ) { t.Close(); }
               ss.Dispose();
            }
            // Also reached after a caught exception, so the form closes once the error message is
            // dismissed.
            Close();
         }
      }

      private void btClose_Click(
         object sender,
         EventArgs e
      ) {
         Close();
      }

      private void TaskEditForm_Load( object sender, EventArgs e) {
         if ( EditMode ) {
            ScheduledTasks ss = new ScheduledTasks();
            // When OpenTask returns null the controls keep their defaults, but the password boxes
            // are still hidden below.
            Task t = ss.OpenTask( "\\" + TaskName );

            if ( t != null ) {
               // Undoes the slash wrapping added on save, then trims spaces; slashes at either end
               // of the description itself are removed as well.
               textDescription.Text =
                  t.Parameters
                     .Trim ( '/' )
                     .Trim()
                  ;
               textTaskName.Text = TaskName;
               // The name box is locked because saving reopens the task by TaskName, not by the
               // box's text.
               textTaskName.Enabled = false;

               // A box is ticked only by a weekly trigger whose day set equals that single day, so
               // a trigger covering several days ticks none; the picker ends up with the time of
               // the last weekly trigger read.
               foreach ( Trigger trigger in t.Triggers) {
                  WeeklyTrigger weekly = ( trigger as WeeklyTrigger );

                  if ( weekly == null ) { continue; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Monday    ) { ck00.Checked = true; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Tuesday   ) { ck01.Checked = true; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Wednesday ) { ck02.Checked = true; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Thursday  ) { ck03.Checked = true; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Friday    ) { ck04.Checked = true; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Saturday  ) { ck05.Checked = true; }
                  if ( weekly.WeekDays == DaysOfTheWeek.Sunday    ) { ck06.Checked = true; }

                  // Only the hour and minute matter; the date part is fixed and never read when
                  // saving.
                  dateTimePicker1.Value = new System.DateTime (
                     2008 , 1, 1, weekly.StartHour, weekly.StartMinute, 0
                  );
               }

               try {
                  // Failures reading the account are swallowed, leaving the boxes as they were.
                  tbUserName.Text = t.AccountName;
                  tbPassword1.Text = string.Empty;
                  tbPassword2.Text = string.Empty;
               }
               catch {}

               t.Close();
               // Must come after the assignment to tbUserName, whose TextChanged handler has just
               // marked the name as changed.
               userNameChanged = false;
            }

            ss.Dispose();

            // Edit mode never shows a password; a new one comes only through the reset button.
            labelP1.Visible = false;
            labelP2.Visible = false;
            tbPassword1.Visible = false;
            tbPassword2.Visible = false;

            btResetLoginDetails.Visible = true;
         } else {
            // The current Windows account name is the default; the TextChanged this raises sets
            // userNameChanged, which only edit mode reads.
            tbUserName.Text = WindowsIdentity.GetCurrent().Name;
         }
      }

      private void btFileSelector_Click(
         object sender,
         EventArgs e
      ) {
         if ( openFileDialog1.ShowDialog() == DialogResult.OK ) {
            // The chosen file's full path becomes the description, which OK passes to ss.exe as
            // its parameter.
            textDescription.Text = openFileDialog1.FileName;
         }
      }

      // selects full path of svs executable from registry
      private string GetServiceLocation() {
         // Any failure, such as a missing key or value, is swallowed and the empty string is
         // returned; otherwise a trailing backslash is ensured, e.g. C:\Svs becomes C:\Svs\.
         string     fullname = string.Empty;

         try {
            RegistryKey k = Registry.LocalMachine;
            k = k.OpenSubKey ( @"Software\Microsoft\Windows\CurrentVersion" );
            fullname = k.GetValue ( "SvsPath" ).ToString().Trim();

            if ( !fullname.EndsWith ( @"\" ) ) {
               fullname = fullname + @"\";
            }
         }
         catch {}

         return fullname;
      }

      private void btResetLoginDetails_Click(
         object sender,
         EventArgs e
      ) {
         // A blank or cancelled entry leaves newPassword as it was, so an earlier reset stays in
         // effect.
         PasswordDialog dialog = new PasswordDialog();

         if ( dialog.ShowDialog() == DialogResult.OK ) {
            if ( dialog.Password.Trim() != string.Empty ) {
               newPassword = dialog.Password.Trim();
            }
         }
      }

      private void tbUserName_TextChanged(
         object sender,
         EventArgs e
      ) {
         userNameChanged = true;
      }

      protected override void Dispose( bool disposing ) {
         // Releases the component container only on explicit disposal, then lets the base form
         // release its controls.
         if ( disposing && components != null ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Builds and places all controls, masks both password boxes with *, wires the button,
      /// text-changed and Load handlers, and starts the reset button hidden until Load shows it in
      /// edit mode.
      /// </summary>
      private void InitializeComponent() {
         this.labelTime           = new Label();
         this.btOk                = new Button();
         this.btClose             = new Button();
         this.labelDays           = new Label();
         this.dateTimePicker1     = new DateTimePicker();
         this.ck00                = new CheckBox();
         this.ck01                = new CheckBox();
         this.ck02                = new CheckBox();
         this.ck03                = new CheckBox();
         this.ck04                = new CheckBox();
         this.ck05                = new CheckBox();
         this.ck06                = new CheckBox();
         this.labelDescription    = new Label();
         this.textDescription     = new TextBox();
         this.btFileSelector      = new Button();
         this.textTaskName        = new TextBox();
         this.labelTaskName       = new Label();
         this.openFileDialog1     = new OpenFileDialog();
         this.labelInfo1          = new Label();
         this.labelInfo2          = new Label();
         this.labelUserName       = new Label();
         this.labelP1             = new Label();
         this.labelP2             = new Label();
         this.tbUserName          = new TextBox();
         this.tbPassword1         = new TextBox();
         this.tbPassword2         = new TextBox();
         this.btResetLoginDetails = new Button();
         this.SuspendLayout();
         //
         // labelTime
         //
         this.labelTime.AutoSize = true;
         this.labelTime.Location = new Point( 12, 125 );
         this.labelTime.Name     = "labelTime";
         this.labelTime.Size     = new Size( 203, 13 );
         this.labelTime.TabIndex = 0;
         this.labelTime.Text     = "Time at which the task should run:";
         //
         // btOk
         //
         this.btOk.Location = new Point( 204, 481 );
         this.btOk.Name     = "btOk";
         this.btOk.Size     = new Size( 75, 23 );
         this.btOk.TabIndex = 1;
         this.btOk.Text     = "OK";
         this.btOk.UseVisualStyleBackColor = true;
         this.btOk.Click += new EventHandler( this.btOk_Click );
         //
         // btClose
         //
         this.btClose.Location = new Point( 285, 481 );
         this.btClose.Name     = "btClose";
         this.btClose.Size     = new Size( 75, 23 );
         this.btClose.TabIndex = 2;
         this.btClose.Text     = "Close";
         this.btClose.UseVisualStyleBackColor = true;
         this.btClose.Click += new EventHandler( this.btClose_Click );
         //
         // labelDays
         //
         this.labelDays.AutoSize = true;
         this.labelDays.Location = new Point( 12, 200 );
         this.labelDays.Name     = "labelDays";
         this.labelDays.Size     = new Size( 265, 13 );
         this.labelDays.TabIndex = 3;
         this.labelDays.Text     = "Days on which the task should run:";
         //
         // dateTimePicker1
         //
         this.dateTimePicker1.Format     = DateTimePickerFormat.Time;
         this.dateTimePicker1.Location   = new Point( 15, 150 );
         this.dateTimePicker1.Name       = "dateTimePicker1";
         this.dateTimePicker1.ShowUpDown = true;
         this.dateTimePicker1.Size       = new Size( 98, 20 );
         this.dateTimePicker1.TabIndex   = 4;
         //
         // ck00
         //
         this.ck00.AutoSize = true;
         this.ck00.Location = new Point( 15, 225 );
         this.ck00.Name     = "ck00";
         this.ck00.Size     = new Size( 64, 17 );
         this.ck00.TabIndex = 5;
         this.ck00.Text     = "Monday";
         this.ck00.UseVisualStyleBackColor = true;
         //
         // ck01
         //
         this.ck01.AutoSize = true;
         this.ck01.Location = new Point( 15, 249 );
         this.ck01.Name     = "ck01";
         this.ck01.Size     = new Size( 67, 17 );
         this.ck01.TabIndex = 6;
         this.ck01.Text     = "Tuesday";
         this.ck01.UseVisualStyleBackColor = true;
         //
         // ck02
         //
         this.ck02.AutoSize = true;
         this.ck02.Location = new Point( 15, 271 );
         this.ck02.Name     = "ck02";
         this.ck02.Size     = new Size( 83, 17 );
         this.ck02.TabIndex = 7;
         this.ck02.Text     = "Wednesday";
         this.ck02.UseVisualStyleBackColor = true;
         //
         // ck03
         //
         this.ck03.AutoSize = true;
         this.ck03.Location = new Point( 15, 294 );
         this.ck03.Name     = "ck03";
         this.ck03.Size     = new Size( 70, 17 );
         this.ck03.TabIndex = 8;
         this.ck03.Text     = "Thursday";
         this.ck03.UseVisualStyleBackColor = true;
         //
         // ck04
         //
         this.ck04.AutoSize = true;
         this.ck04.Location = new Point( 145, 225 );
         this.ck04.Name     = "ck04";
         this.ck04.Size     = new Size( 54, 17 );
         this.ck04.TabIndex = 9;
         this.ck04.Text     = "Friday";
         this.ck04.UseVisualStyleBackColor = true;
         //
         // ck05
         //
         this.ck05.AutoSize = true;
         this.ck05.Location = new Point( 145, 249 );
         this.ck05.Name     = "ck05";
         this.ck05.Size     = new Size( 68, 17 );
         this.ck05.TabIndex = 10;
         this.ck05.Text     = "Saturday";
         this.ck05.UseVisualStyleBackColor = true;
         //
         // ck06
         //
         this.ck06.AutoSize = true;
         this.ck06.Location = new Point( 145, 272 );
         this.ck06.Name     = "ck06";
         this.ck06.Size     = new Size( 62, 17 );
         this.ck06.TabIndex = 11;
         this.ck06.Text     = "Sunday";
         this.ck06.UseVisualStyleBackColor = true;
         //
         // labelDescription
         //
         this.labelDescription.AutoSize = true;
         this.labelDescription.Location = new Point( 12, 9 );
         this.labelDescription.Name     = "labelDescription";
         this.labelDescription.Size     = new Size( 197, 13 );
         this.labelDescription.TabIndex = 12;
         this.labelDescription.Text     = "Description:";
         //
         // textDescription
         //
         this.textDescription.Location = new Point( 15, 25 );
         this.textDescription.Name     = "textDescription";
         this.textDescription.Size     = new Size( 319, 20 );
         this.textDescription.TabIndex = 13;
         //
         // btFileSelector
         //
         this.btFileSelector.Location = new Point( 336, 25 );
         this.btFileSelector.Name     = "btFileSelector";
         this.btFileSelector.Size     = new Size( 24, 20 );
         this.btFileSelector.TabIndex = 14;
         this.btFileSelector.Text     = "...";
         this.btFileSelector.UseVisualStyleBackColor = true;
         this.btFileSelector.Click += new EventHandler( this.btFileSelector_Click );
         //
         // textTaskName
         //
         this.textTaskName.Location = new Point( 15, 81 );
         this.textTaskName.Name     = "textTaskName";
         this.textTaskName.Size     = new Size( 318, 20 );
         this.textTaskName.TabIndex = 15;
         //
         // labelTaskName
         //
         this.labelTaskName.AutoSize = true;
         this.labelTaskName.Location = new Point( 12, 65 );
         this.labelTaskName.Name     = "labelTaskName";
         this.labelTaskName.Size     = new Size( 135, 13 );
         this.labelTaskName.TabIndex = 16;
         this.labelTaskName.Text     = "Task name:";
         //
         // openFileDialog1
         //
         this.openFileDialog1.Filter = "All files (*.*)|*.*";
         //
         // labelInfo1
         //
         this.labelInfo1.AutoSize = true;
         this.labelInfo1.Location = new Point( 12, 337 );
         this.labelInfo1.Name     = "labelInfo1";
         this.labelInfo1.Size     = new Size( 263, 13 );
         this.labelInfo1.TabIndex = 17;
         this.labelInfo1.Text     = "The task runs under the account given below.";
         //
         // labelInfo2
         //
         this.labelInfo2.AutoSize = true;
         this.labelInfo2.Location = new Point( 12, 350 );
         this.labelInfo2.Name     = "labelInfo2";
         this.labelInfo2.Size     = new Size( 178, 13 );
         this.labelInfo2.TabIndex = 18;
         this.labelInfo2.Text     = "Enter the password of that account.";
         //
         // labelUserName
         //
         this.labelUserName.AutoSize = true;
         this.labelUserName.Location = new Point( 12, 377 );
         this.labelUserName.Name     = "labelUserName";
         this.labelUserName.Size     = new Size( 55, 13 );
         this.labelUserName.TabIndex = 19;
         this.labelUserName.Text     = "User name:";
         //
         // labelP1
         //
         this.labelP1.AutoSize = true;
         this.labelP1.Location = new Point( 12, 410 );
         this.labelP1.Name     = "labelP1";
         this.labelP1.Size     = new Size( 53, 13 );
         this.labelP1.TabIndex = 20;
         this.labelP1.Text     = "Password:";
         //
         // labelP2
         //
         this.labelP2.AutoSize = true;
         this.labelP2.Location = new Point( 12, 441 );
         this.labelP2.Name     = "labelP2";
         this.labelP2.Size     = new Size( 91, 13 );
         this.labelP2.TabIndex = 21;
         this.labelP2.Text     = "Confirm password:";
         //
         // tbUserName
         //
         this.tbUserName.Location = new Point( 109, 374 );
         this.tbUserName.Name     = "tbUserName";
         this.tbUserName.Size     = new Size( 224, 20 );
         this.tbUserName.TabIndex = 22;
         this.tbUserName.TextChanged += new EventHandler( this.tbUserName_TextChanged );
         //
         // tbPassword1
         //
         this.tbPassword1.Location     = new Point( 109, 407 );
         this.tbPassword1.Name         = "tbPassword1";
         this.tbPassword1.PasswordChar = '*';
         this.tbPassword1.Size         = new Size( 224, 20 );
         this.tbPassword1.TabIndex     = 23;
         //
         // tbPassword2
         //
         this.tbPassword2.Location     = new Point( 109, 438 );
         this.tbPassword2.Name         = "tbPassword2";
         this.tbPassword2.PasswordChar = '*';
         this.tbPassword2.Size         = new Size( 224, 20 );
         this.tbPassword2.TabIndex     = 24;
         //
         // btResetLoginDetails
         //
         this.btResetLoginDetails.Location = new Point( 15, 404 );
         this.btResetLoginDetails.Name     = "btResetLoginDetails";
         this.btResetLoginDetails.Size     = new Size( 98, 23 );
         this.btResetLoginDetails.TabIndex = 25;
         this.btResetLoginDetails.Text     = "Reset password";
         this.btResetLoginDetails.UseVisualStyleBackColor = true;
         this.btResetLoginDetails.Visible  = false;
         this.btResetLoginDetails.Click += new EventHandler( this.btResetLoginDetails_Click );
         //
         // TaskEditForm
         //
         this.AutoScaleDimensions = new SizeF( 6F, 13F );
         this.AutoScaleMode       = AutoScaleMode.Font;
         this.ClientSize          = new Size( 367, 511 );
         this.Controls.Add( this.btResetLoginDetails );
         this.Controls.Add( this.tbPassword2 );
         this.Controls.Add( this.tbPassword1 );
         this.Controls.Add( this.tbUserName );
         this.Controls.Add( this.labelP2 );
         this.Controls.Add( this.labelP1 );
         this.Controls.Add( this.labelUserName );
         this.Controls.Add( this.labelInfo2 );
         this.Controls.Add( this.labelInfo1 );
         this.Controls.Add( this.labelTaskName );
         this.Controls.Add( this.textTaskName );
         this.Controls.Add( this.btFileSelector );
         this.Controls.Add( this.textDescription );
         this.Controls.Add( this.labelDescription );
         this.Controls.Add( this.ck06 );
         this.Controls.Add( this.ck05 );
         this.Controls.Add( this.ck04 );
         this.Controls.Add( this.ck03 );
         this.Controls.Add( this.ck02 );
         this.Controls.Add( this.ck01 );
         this.Controls.Add( this.ck00 );
         this.Controls.Add( this.dateTimePicker1 );
         this.Controls.Add( this.labelDays );
         this.Controls.Add( this.btClose );
         this.Controls.Add( this.btOk );
         this.Controls.Add( this.labelTime );
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox     = false;
         this.MinimizeBox     = false;
         this.Name            = "TaskEditForm";
         this.ShowInTaskbar   = false;
         this.StartPosition   = FormStartPosition.CenterParent;
         this.Text            = "Scheduled Task";
         this.Load += new EventHandler( this.TaskEditForm_Load );
         this.ResumeLayout( false );
         this.PerformLayout();
      }
   }
}
