namespace EtiquetasFENBEDORFornecedor.MensagemEspera
{
    partial class frmMensagem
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAguarde = new System.Windows.Forms.Label();
            this.lblEtapa = new System.Windows.Forms.Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblAguarde
            // 
            this.lblAguarde.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAguarde.Location = new System.Drawing.Point(12, 8);
            this.lblAguarde.Name = "lblAguarde";
            this.lblAguarde.Size = new System.Drawing.Size(400, 30);
            this.lblAguarde.TabIndex = 0;
            this.lblAguarde.Text = "Aguarde, a impressora está recebendo a fonte...";
            this.lblAguarde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEtapa
            // 
            this.lblEtapa.Location = new System.Drawing.Point(12, 40);
            this.lblEtapa.Name = "lblEtapa";
            this.lblEtapa.Size = new System.Drawing.Size(400, 16);
            this.lblEtapa.TabIndex = 1;
            this.lblEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(12, 60);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(400, 16);
            this.pBar.TabIndex = 2;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmMensagem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 104);
            this.ControlBox = false;
            this.Controls.Add(this.lblAguarde);
            this.Controls.Add(this.lblEtapa);
            this.Controls.Add(this.pBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMensagem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde";
            this.Load += new System.EventHandler(this.frmMensagem_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAguarde;
        private System.Windows.Forms.Label lblEtapa;
        private System.Windows.Forms.ProgressBar pBar;
        private System.Windows.Forms.Timer timer;
    }
}
