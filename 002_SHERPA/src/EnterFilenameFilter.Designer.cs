namespace SHERPA
{
    partial class EnterFilenameFilter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxFilenameFilter = new System.Windows.Forms.TextBox();
            this.labelEnterFilter = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 51);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxFilenameFilter
            // 
            this.textBoxFilenameFilter.Location = new System.Drawing.Point(15, 25);
            this.textBoxFilenameFilter.Name = "textBoxFilenameFilter";
            this.textBoxFilenameFilter.Size = new System.Drawing.Size(257, 20);
            this.textBoxFilenameFilter.TabIndex = 1;
            this.textBoxFilenameFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFilenameFilter_KeyPress);
            // 
            // labelEnterFilter
            // 
            this.labelEnterFilter.AutoSize = true;
            this.labelEnterFilter.Location = new System.Drawing.Point(12, 9);
            this.labelEnterFilter.Name = "labelEnterFilter";
            this.labelEnterFilter.Size = new System.Drawing.Size(125, 13);
            this.labelEnterFilter.TabIndex = 2;
            this.labelEnterFilter.Text = "Enter Filter for Filenames:";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(15, 47);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // EnterFilenameFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 82);
            this.Controls.Add(this.labelEnterFilter);
            this.Controls.Add(this.textBoxFilenameFilter);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EnterFilenameFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filename Filter";
            this.Load += new System.EventHandler(this.EnterFilenameFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxFilenameFilter;
        private System.Windows.Forms.Label labelEnterFilter;
        private System.Windows.Forms.Button buttonOK;
    }
}
