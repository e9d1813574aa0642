/*
 * Shows a fixed-size modal dialog that collects one email address, which the caller reads through
 * Username after the dialog closes with OK. Enter and Escape trigger OK and Cancel through
 * AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace c
{
    public class AddEmailRecipientDialog : Form
    {
        private Label lblAddress;
        private TextBox txtAddress;
        /// <summary>
        /// Starts disabled in InitializeComponent, and only txtAddress_TextChanged enables it, once
        /// the trimmed text is non-empty.
        /// </summary>
        private Button btnOK;
        private Button btnCancel;

        public AddEmailRecipientDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The address as typed, without surrounding spaces, which would only make duplicate
        /// checks miss.
        /// </summary>
        public string Username
        {
            get
            {
                return this.txtAddress.Text.Trim();
            }
        }

        // OK stays disabled while the box is blank, so the caller never gets an empty address.
        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = this.Username.Length > 0;
        }

        private void InitializeComponent()
        {
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(12, 15);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(75, 13);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "Email address:";

            this.txtAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAddress.Location = new Point(100, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(188, 20);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.TextChanged += new EventHandler(this.txtAddress_TextChanged);

            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(132, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;

            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 79);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEmailRecipientDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Email Recipient";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
