/*
 * Shows a fixed-size modal dialog with a message, a check box and a single OK button. Callers use
 * the static Show, which creates, fills, shows and disposes one instance and returns the check
 * box's final state through the out parameter.
 */
using System.Windows.Forms;

namespace BrasaLia
{
    /// <summary>
    /// A modal message with a "Don't show this again" check box. OK, Enter and Esc close it.
    /// </summary>
    public class MessageBoxDontShowAgainMRCC : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbMessage;
        private CheckBox ckbDontShowAgain;
        private Button btOK;

        public MessageBoxDontShowAgainMRCC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message modally over the owner, which may be null, and hands back the final
        /// state of the check box.
        /// </summary>
        public static void Show(string title, string text, bool dontShowAgain, Form owner, out bool DontShowAgain)
        {
            using (var box = new MessageBoxDontShowAgainMRCC())
            {
                box.Text = title;
                box.lbMessage.Text = text;
                box.ckbDontShowAgain.Checked = dontShowAgain;
                // The DialogResult is ignored because btOK is both AcceptButton and CancelButton,
                // so every way of closing means the same.
                box.ShowDialog(owner);
                // This is read before the using block disposes the box.
                DontShowAgain = box.ckbDontShowAgain.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbMessage = new System.Windows.Forms.Label();
            this.ckbDontShowAgain = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(12, 9);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(360, 65);
            this.lbMessage.TabIndex = 0;
            // 
            // ckbDontShowAgain
            // 
            this.ckbDontShowAgain.AutoSize = true;
            this.ckbDontShowAgain.Location = new System.Drawing.Point(12, 85);
            this.ckbDontShowAgain.Name = "ckbDontShowAgain";
            this.ckbDontShowAgain.Size = new System.Drawing.Size(135, 17);
            this.ckbDontShowAgain.TabIndex = 1;
            this.ckbDontShowAgain.Text = "Don't show this again";
            this.ckbDontShowAgain.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(297, 81);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // MessageBoxDontShowAgainMRCC
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(384, 116);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.ckbDontShowAgain);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxDontShowAgainMRCC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
