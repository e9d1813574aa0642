/*
 * Asks in a small modal dialog whether to check or uncheck all recipients. OK and Cancel only
 * close the form with their DialogResult, so the caller must test for OK before acting on
 * EnableReceive.
 */
using System.Drawing;
using System.Windows.Forms;

namespace c
{
    public class SelectEmailNotifyActionDialog : Form
    {
        private RadioButton rdoCheckAll;
        private RadioButton rdoUncheckAll;
        private Button btnOK;
        private Button btnCancel;

        public SelectEmailNotifyActionDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// True to check every recipient, false to uncheck every recipient.
        /// </summary>
        public bool EnableReceive
        {
            get
            {
                return this.rdoCheckAll.Checked;
            }
        }

        private void InitializeComponent()
        {
            this.rdoCheckAll = new RadioButton();
            this.rdoUncheckAll = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            // Checked by default so that one of the two choices is always selected.
            this.rdoCheckAll.AutoSize = true;
            this.rdoCheckAll.Checked = true;
            this.rdoCheckAll.Location = new Point(12, 12);
            this.rdoCheckAll.Name = "rdoCheckAll";
            this.rdoCheckAll.Size = new Size(126, 17);
            this.rdoCheckAll.TabIndex = 0;
            this.rdoCheckAll.TabStop = true;
            this.rdoCheckAll.Text = "Check all recipients";
            this.rdoCheckAll.UseVisualStyleBackColor = true;

            this.rdoUncheckAll.AutoSize = true;
            this.rdoUncheckAll.Location = new Point(12, 35);
            this.rdoUncheckAll.Name = "rdoUncheckAll";
            this.rdoUncheckAll.Size = new Size(139, 17);
            this.rdoUncheckAll.TabIndex = 1;
            this.rdoUncheckAll.Text = "Uncheck all recipients";
            this.rdoUncheckAll.UseVisualStyleBackColor = true;

            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(52, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;

            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(133, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(220, 101);
            this.Controls.Add(this.rdoCheckAll);
            this.Controls.Add(this.rdoUncheckAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectEmailNotifyActionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Choose Recipients";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
