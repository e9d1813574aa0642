/*
 * Edits the SMTP server, port, account name and password held by a SiteDefinition object in a
 * modal form. The caller assigns EmailAction, which copies that object's values into the controls,
 * and then shows the form. The OK handler writes the controls back into that same object, trimming
 * spaces from the server and account names, and closes the form with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Alerts.Actions;

namespace c
{
    public class EmailServerSettingsDialog : Form
    {
        /// <summary>
        /// This is null until EmailAction is set. While it is null, OK writes nothing but still
        /// closes the form with OK.
        /// </summary>
        private SiteDefinition emailAction;
        private Label lblServer;
        private TextBox txtServer;
        private Label lblPort;
        private NumericUpDown numPort;
        private Label lblAccount;
        private TextBox txtAccount;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public EmailServerSettingsDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The settings being edited; the boxes are filled when it is set, and the same object is
        /// written only when OK is pressed, so Cancel leaves it as it was.
        /// </summary>
        internal SiteDefinition EmailAction
        {
            get
            {
                return this.emailAction;
            }
            set
            {
                this.emailAction = value;
                // Setting the property to null leaves the boxes showing whatever they held before.
                if (value == null)
                    return;
                this.txtServer.Text = value.SmtpServer;
                // A stored port outside the box's range would make the Value setter throw.
                this.numPort.Value = Math.Max(this.numPort.Minimum, Math.Min(this.numPort.Maximum, value.SmtpPort));
                this.txtAccount.Text = value.AccountName;
                this.txtPassword.Text = value.Password;
            }
        }

        /// <summary>
        /// Writes before closing so the caller reads the new values as soon as ShowDialog returns
        /// OK. The password is kept as typed, since spaces may belong to it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.emailAction != null)
            {
                this.emailAction.SmtpServer = this.txtServer.Text.Trim();
                // The box only allows values from 1 to 65535, so the value fits an int. For
                // example, a stored 70000 was shown as 65535 and is saved as 65535, and a stored 0
                // is saved as 1.
                this.emailAction.SmtpPort = (int) this.numPort.Value;
                this.emailAction.AccountName = this.txtAccount.Text.Trim();
                this.emailAction.Password = this.txtPassword.Text;
            }
            // Setting DialogResult closes the modal form and makes ShowDialog return OK. Because
            // btnOK is the AcceptButton, pressing Enter reaches this handler as well.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblServer = new Label();
            this.txtServer = new TextBox();
            this.lblPort = new Label();
            this.numPort = new NumericUpDown();
            this.lblAccount = new Label();
            this.txtAccount = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize) this.numPort).BeginInit();
            this.SuspendLayout();

            this.lblServer.AutoSize = true;
            this.lblServer.Location = new Point(12, 15);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new Size(70, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "SMTP server:";

            this.txtServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtServer.Location = new Point(100, 12);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(188, 20);
            this.txtServer.TabIndex = 1;

            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 41);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(29, 13);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";

            // 1..65535 is the whole TCP port range. TextAlign stays Left: Mono draws right-aligned
            // NumericUpDown text under the spin buttons, where it cannot be seen.
            this.numPort.Location = new Point(100, 38);
            this.numPort.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(70, 20);
            this.numPort.TabIndex = 3;
            this.numPort.Value = new decimal(new int[4] { 587, 0, 0, 0 });

            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new Point(12, 67);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new Size(50, 13);
            this.lblAccount.TabIndex = 4;
            this.lblAccount.Text = "Account:";

            this.txtAccount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAccount.Location = new Point(100, 64);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(188, 20);
            this.txtAccount.TabIndex = 5;

            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 93);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(56, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Password:";

            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new Point(100, 90);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(188, 20);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.UseSystemPasswordChar = true;

            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(132, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 157);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailServerSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Email Server Settings";
            ((System.ComponentModel.ISupportInitialize) this.numPort).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
