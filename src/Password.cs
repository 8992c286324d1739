using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App {
    public class PasswordDialog : Form {
        private IContainer components;
        private Label passwordLabel;
        private Label confirmLabel;
        private TextBox passwordTextBox;
        private TextBox confirmTextBox;
        private Button okButton;
        private Button cancelButton;
        public string Password =string.Empty;
        public PasswordDialog() {
            InitializeComponent();
        }
        private void cancelButton_Click( object  sender  , EventArgs  e   ){   
         Close();
        }
        private void okButton_Click( object  sender  , EventArgs  e   ) {
            if( passwordTextBox.Text.Trim()== string.Empty ){
              MessageBox.Show( StringDecoder.Decode("") , StringDecoder.Decode("@Ŷɱͭѳ") , MessageBoxButtons.OK , MessageBoxIcon.Hand );
                    return; 
            }
            if( confirmTextBox.Text != passwordTextBox.Text ){
                MessageBox.Show( StringDecoder.Decode("") , StringDecoder.Decode("@Ŷɱͭѳ") , MessageBoxButtons.OK , MessageBoxIcon.Hand );
                return;
            }
            if( confirmTextBox.Text == passwordTextBox.Text ){
                Password = passwordTextBox.Text;
                this.DialogResult=DialogResult.OK;
            }
        }
        protected override void Dispose(  bool disposing  ){
            if( disposing&&components!=null)
            components.Dispose();
            base.Dispose( disposing);
        }
        private void InitializeComponent() {
            this.passwordLabel=new Label();
            this.confirmLabel=new Label();
            this.passwordTextBox=new TextBox();
            this.confirmTextBox=new TextBox();
            this.okButton=new Button();
            this.cancelButton=new Button();
            this.SuspendLayout();
            this.passwordLabel.AutoSize=true;
            this.passwordLabel.Location=new Point( 12 , 18 );
            this.passwordLabel.Name=StringDecoder.Decode("");
            this.passwordLabel.Size=new Size( 53 , 13 );
            this.passwordLabel.TabIndex=0;
            this.passwordLabel.Text=StringDecoder.Decode("");
            this.confirmLabel.AutoSize=true;
            this.confirmLabel.Location=new Point( 12 , 48 );
            this.confirmLabel.Name=StringDecoder.Decode("");
            this.confirmLabel.Size=new Size( 91 , 13 );
            this.confirmLabel.TabIndex=1;
            this.confirmLabel.Text=StringDecoder.Decode("");
            this.passwordTextBox.Location=new Point( 109 , 15 );
            this.passwordTextBox.Name=StringDecoder.Decode("");
            this.passwordTextBox.PasswordChar='*';
            this.passwordTextBox.Size=new Size( 171 , 20 );
            this.passwordTextBox.TabIndex=2;
            this.confirmTextBox.Location=new Point( 109 , 45 );
            this.confirmTextBox.Name=StringDecoder.Decode("");
            this.confirmTextBox.PasswordChar='*';
            this.confirmTextBox.Size=new Size( 171 , 20 );
            this.confirmTextBox.TabIndex=3;
            this.okButton.Location=new Point( 124 , 86 );
            this.okButton.Name=StringDecoder.Decode("gŰɭ͍ъ");
            this.okButton.Size=new Size( 75 , 23 );
            this.okButton.TabIndex=4;
            this.okButton.Text=StringDecoder.Decode("MŊ");
            this.okButton.UseVisualStyleBackColor=true;
            this.okButton.Click+=new EventHandler( okButton_Click );
            this.cancelButton.Location=new Point( 205 , 86 );
            this.cancelButton.Name=StringDecoder.Decode("");
            this.cancelButton.Size=new Size( 75 , 23 );
            this.cancelButton.TabIndex=5;
            this.cancelButton.Text= StringDecoder.Decode("iŷɭ͑");
            this.cancelButton.UseVisualStyleBackColor=true;
            this.cancelButton.Click+=new EventHandler( cancelButton_Click );
            this.AutoScaleDimensions=new SizeF( 6F , 13F );
            this.AutoScaleMode=AutoScaleMode.Font;
            this.ClientSize=new Size( 289 , 118 );
            this.Controls.Add( this.cancelButton );
            this.Controls.Add( this.okButton );
            this.Controls.Add( this.confirmTextBox );
            this.Controls.Add( this.passwordTextBox );
            this.Controls.Add( this.confirmLabel );
            this.Controls.Add( this.passwordLabel );
            this.FormBorderStyle=FormBorderStyle.FixedDialog;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name=StringDecoder.Decode("");
            this.ShowInTaskbar=false;
            this.StartPosition=FormStartPosition.CenterParent;
            this.Text=StringDecoder.Decode("");
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
namespace App.Configuration{
    /// <summary>
    /// アクセスおよび設定キーなどでコードを入力するための、厳密に型指定された設定クラスを表示します。 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class AppSettings : global::System.Configuration.ApplicationSettingsBase {

        public static AppSettings Default {
            get {
                return defaultInstance;
            }
        }
        private static AppSettings defaultInstance = ((AppSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AppSettings())));
    }
}
