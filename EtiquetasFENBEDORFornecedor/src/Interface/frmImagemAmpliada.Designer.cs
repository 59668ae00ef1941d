namespace EtiquetasFENBEDORFornecedor.Interface
{
    partial class frmImagemAmpliada
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImagemAmpliada));
            this.picBoxModeloImp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxModeloImp)).BeginInit();
            this.SuspendLayout();
            // 
            // picBoxModeloImp
            // 
            this.picBoxModeloImp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxModeloImp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxModeloImp.Location = new System.Drawing.Point(0, 0);
            this.picBoxModeloImp.Name = "picBoxModeloImp";
            this.picBoxModeloImp.Size = new System.Drawing.Size(792, 360);
            this.picBoxModeloImp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxModeloImp.TabIndex = 5;
            this.picBoxModeloImp.TabStop = false;
            this.picBoxModeloImp.Click += new System.EventHandler(this.picBoxModeloImp_Click);
            this.picBoxModeloImp.DoubleClick += new System.EventHandler(this.picBoxModeloImp_DoubleClick);
            // 
            // frmImagemAmpliada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 360);
            this.Controls.Add(this.picBoxModeloImp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImagemAmpliada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imagem padrão da etiqueta";
            ((System.ComponentModel.ISupportInitialize)(this.picBoxModeloImp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picBoxModeloImp;
    }
}
