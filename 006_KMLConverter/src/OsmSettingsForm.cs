using System;
using System.Drawing;
using System.Windows.Forms;
using KMLConverterLib.kml.utils;
using OsmApi;

namespace KMLConverter
{
    /// <summary>
    /// Edits the OSM server and account the upload reads from osmsettings.dat.
    /// </summary>
    public class OsmSettingsForm : Form
    {
        private OsmApiSettings settings;
        private Label labelServer;
        private Label labelUsername;
        private Label labelPassword;
        private TextBox textBoxServer;
        private TextBox textBoxUsername;
        private TextBox textBoxPassword;
        private Button button1;
        private Button Cancel;

        public OsmSettingsForm()
        {
            InitializeComponent();
            settings = OsmApiSettings.readSettings(FileUtils.getWorkPath("osmsettings.dat"));
            textBoxServer.Text = settings.Server;
            textBoxUsername.Text = settings.Username;
            textBoxPassword.Text = settings.Password;
        }

        private void InitializeComponent()
        {
            this.labelServer = new Label();
            this.labelUsername = new Label();
            this.labelPassword = new Label();
            this.textBoxServer = new TextBox();
            this.textBoxUsername = new TextBox();
            this.textBoxPassword = new TextBox();
            this.button1 = new Button();
            this.Cancel = new Button();
            this.SuspendLayout();
            this.labelServer.Location = new Point(12, 15);
            this.labelServer.Size = new Size(80, 20);
            this.labelServer.Text = "Server";
            this.labelUsername.Location = new Point(12, 45);
            this.labelUsername.Size = new Size(80, 20);
            this.labelUsername.Text = "Username";
            this.labelPassword.Location = new Point(12, 75);
            this.labelPassword.Size = new Size(80, 20);
            this.labelPassword.Text = "Password";
            this.textBoxServer.Location = new Point(95, 12);
            this.textBoxServer.Size = new Size(280, 20);
            this.textBoxUsername.Location = new Point(95, 42);
            this.textBoxUsername.Size = new Size(280, 20);
            this.textBoxPassword.Location = new Point(95, 72);
            this.textBoxPassword.Size = new Size(280, 20);
            this.textBoxPassword.PasswordChar = '*';
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(219, 108);
            this.button1.Size = new Size(75, 23);
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(300, 108);
            this.Cancel.Size = new Size(75, 23);
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // OsmSettingsForm
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.Cancel;
            this.AutoScaleDimensions = new SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(390, 143);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxServer);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "OsmSettingsForm";
            this.Text = "OSM server and account";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            settings.Server = textBoxServer.Text;
            settings.Username = textBoxUsername.Text;
            settings.Password = textBoxPassword.Text;
            // Only OK saves; Cancel leaves the stored settings unchanged.
            OsmApiSettings.writeSettings(settings, FileUtils.getWorkPath("osmsettings.dat"));
        }
    }
}
