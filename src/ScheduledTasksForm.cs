/*
 * Shows the names of the stored scheduled tasks in a list and opens a modal edit form, either for
 * a new task or for the selected one. The list is refilled once that form closes. Each fill builds
 * a fresh ScheduledTasks, reads the names into the list, and disposes the store, so nothing is
 * held between fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TaskScheduler;

namespace App {
   public
   class  ScheduledTasksForm: Form {
      private ListBox listTasks;
      private Button  btNew;
      private Button  btEdit;

      public ScheduledTasksForm() { InitializeComponent(); }

      private void ScheduledTasksForm_Load( object sender, EventArgs e ) {
         FillTaskList();
      }

      private void FillTaskList() {
         ScheduledTasks ss = new ScheduledTasks();

         listTasks.Items.Clear();
         listTasks.Items.AddRange( ss.GetTaskNames() );
         ss.Dispose();
      }

      private void btNew_Click(
         object sender,
         EventArgs e
      ) {
         // A new task starts with edit mode off and an empty name.
         ShowTaskEditForm( false, string.Empty );
      }

      private void btEdit_Click(
         object sender,
         EventArgs e
      ) {
         // With nothing selected, Edit does nothing, so the edit form is never opened without a
         // name.
         if ( listTasks.SelectedItem != null ) {
            ShowTaskEditForm( true, listTasks.SelectedItem.ToString() );
         }
      }

      private void ShowTaskEditForm( bool editMode, string taskName ) {
         TaskEditForm form = new TaskEditForm();

         form.EditMode = editMode;
         form.TaskName = taskName;
         form.ShowDialog( this );
         form.Dispose();
         // Refills after the dialog returns, whether the user saved or closed it, so a newly saved
         // task shows at once.
         FillTaskList();
      }

      private void InitializeComponent() {
         this.listTasks = new ListBox();
         this.btNew     = new Button();
         this.btEdit    = new Button();
         this.SuspendLayout();
         //
         // listTasks
         //
         this.listTasks.Location = new Point( 12, 12 );
         this.listTasks.Name     = "listTasks";
         this.listTasks.Size     = new Size( 267, 238 );
         this.listTasks.TabIndex = 0;
         //
         // btNew
         //
         this.btNew.Location = new Point( 285, 12 );
         this.btNew.Name     = "btNew";
         this.btNew.Size     = new Size( 75, 23 );
         this.btNew.TabIndex = 1;
         this.btNew.Text     = "New";
         this.btNew.UseVisualStyleBackColor = true;
         this.btNew.Click += new EventHandler( this.btNew_Click );
         //
         // btEdit
         //
         this.btEdit.Location = new Point( 285, 41 );
         this.btEdit.Name     = "btEdit";
         this.btEdit.Size     = new Size( 75, 23 );
         this.btEdit.TabIndex = 2;
         this.btEdit.Text     = "Edit";
         this.btEdit.UseVisualStyleBackColor = true;
         this.btEdit.Click += new EventHandler( this.btEdit_Click );
         //
         // ScheduledTasksForm
         //
         this.AutoScaleDimensions = new SizeF( 6F, 13F );
         this.AutoScaleMode       = AutoScaleMode.Font;
         this.ClientSize          = new Size( 372, 262 );
         this.Controls.Add( this.btEdit );
         this.Controls.Add( this.btNew );
         this.Controls.Add( this.listTasks );
         this.Name = "ScheduledTasksForm";
         this.Text = "Scheduled Tasks";
         this.Load += new EventHandler( this.ScheduledTasksForm_Load );
         this.ResumeLayout( false );
      }
   }
}
