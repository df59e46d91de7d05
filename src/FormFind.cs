/*
 * Builds a find-and-replace window holding two stacked combo boxes, which the constructor lays out
 * once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SearchAndReplace
{
    public class FormFind : Form
    {
        private ComboBox cobFind;
        private ComboBox cobReplace;
        private IContainer components = null;

        public FormFind()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on explicit disposal, not during finalization;
            // base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cobFind = new ComboBox();
            this.cobReplace = new ComboBox();
            this.SuspendLayout();
            // 
            // cobFind
            // 
            this.cobFind.FormattingEnabled = true;
            this.cobFind.Location = new Point(30, 32);
            this.cobFind.Name = "cobFind";
            this.cobFind.Size = new Size(280, 24);
            this.cobFind.TabIndex = 0;
            // 
            // cobReplace
            // 
            this.cobReplace.FormattingEnabled = true;
            this.cobReplace.Location = new Point(30, 72);
            this.cobReplace.Name = "cobReplace";
            this.cobReplace.Size = new Size(280, 24);
            this.cobReplace.TabIndex = 1;
            // 
            // FormFind
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 294);
            this.Controls.Add(this.cobReplace);
            this.Controls.Add(this.cobFind);
            this.Name = "FormFind";
            this.Text = "Find & Replace";
            this.ResumeLayout(false);
        }
    }
}
