/*
 * Shows a fixed-size dialog whose centered label holds the text set through StrMessage; OK, also
 * the accept button, closes it with DialogResult.OK.
 */
namespace toolbox
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The program's message dialog: one line of text and an OK button.
    /// </summary>
    public class CustomMessageBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnOK;

        public CustomMessageBox()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 15);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(276, 40);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(112, 65);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // CustomMessageBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cable Test ToolBox";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Passes straight through to the label's Text, which the constructor has created.
        /// </summary>
        public string StrMessage
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }
    }
}
