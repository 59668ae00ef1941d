using System.Windows.Forms;
using EtiquetasFENBEDORFornecedor.Logica.XML;

namespace EtiquetasFENBEDORFornecedor.Interface
{
    partial class frmReimpressao
    {

        #region Designer
        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        ///  Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReimpressao));
            this.tabControl1 = new TabControl();
            this.tabGeral = new TabPage();
            this.checkSelTodos = new CheckBox();
            this.panel2 = new Panel();
            this.GridEtiquetas = new DataGridView();
            this.Sel = new DataGridViewCheckBoxColumn();
            this.panel1 = new Panel();
            this.comboFilial = new ComboBox();
            this.lblFilial = new Label();
            this.labelQtdEtiquetas = new Label();
            this.txtSequencia = new TextBox();
            this.lblDe = new Label();
            this.comboPack = new ComboBox();
            this.lblEtiqueta = new Label();
            this.lblPack = new Label();
            this.btnImprimir = new Button();
            this.btnFechar = new Button();
            this.btnExcluir = new Button();

            this.tabControl1.SuspendLayout();
            this.tabGeral.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridEtiquetas)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            //
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeral);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(676, 413);
            this.tabControl1.TabIndex = 0;
            // 
            // tabGeral
            // 
            this.tabGeral.Controls.Add(this.checkSelTodos);
            this.tabGeral.Controls.Add(this.panel2);
            this.tabGeral.Controls.Add(this.panel1);
            this.tabGeral.Location = new System.Drawing.Point(4, 22);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeral.Size = new System.Drawing.Size(668, 387);
            this.tabGeral.TabIndex = 0;
            this.tabGeral.Text = "Geral";
            this.tabGeral.UseVisualStyleBackColor = true;
            // 
            // checkSelTodos
            // 
            this.checkSelTodos.AutoSize = true;
            this.checkSelTodos.Location = new System.Drawing.Point(10, 369);
            this.checkSelTodos.Name = "checkSelTodos";
            this.checkSelTodos.Size = new System.Drawing.Size(105, 17);
            this.checkSelTodos.TabIndex = 2;
            this.checkSelTodos.Text = "Selecionar todos";
            this.checkSelTodos.UseVisualStyleBackColor = true;
            this.checkSelTodos.CheckedChanged += new System.EventHandler(this.checkSelTodos_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.GridEtiquetas);
            this.panel2.Location = new System.Drawing.Point(6, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(656, 260);
            this.panel2.TabIndex = 1;
            // 
            // GridEtiquetas
            // 
            this.GridEtiquetas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridEtiquetas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel});
            this.GridEtiquetas.Location = new System.Drawing.Point(3, 3);
            this.GridEtiquetas.Name = "GridEtiquetas";
            this.GridEtiquetas.Size = new System.Drawing.Size(648, 252);
            this.GridEtiquetas.TabIndex = 0;
            // 
            // Sel
            // 
            this.Sel.HeaderText = "Sel.";
            this.Sel.Name = "Sel";
            this.Sel.Width = 30;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.comboFilial);
            this.panel1.Controls.Add(this.lblFilial);
            this.panel1.Controls.Add(this.labelQtdEtiquetas);
            this.panel1.Controls.Add(this.txtSequencia);
            this.panel1.Controls.Add(this.lblDe);
            this.panel1.Controls.Add(this.comboPack);
            this.panel1.Controls.Add(this.lblEtiqueta);
            this.panel1.Controls.Add(this.lblPack);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 92);
            this.panel1.TabIndex = 0;
            // 
            // comboFilial
            // 
            this.comboFilial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFilial.FormattingEnabled = true;
            this.comboFilial.Location = new System.Drawing.Point(64, 9);
            this.comboFilial.Name = "comboFilial";
            this.comboFilial.Size = new System.Drawing.Size(73, 21);
            this.comboFilial.TabIndex = 1;
            this.comboFilial.SelectedIndexChanged += new System.EventHandler(this.comboFilial_SelectedIndexChanged);
            // 
            // lblFilial
            // 
            this.lblFilial.AutoSize = true;
            this.lblFilial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilial.Location = new System.Drawing.Point(6, 12);
            this.lblFilial.Name = "lblFilial";
            this.lblFilial.Size = new System.Drawing.Size(33, 13);
            this.lblFilial.TabIndex = 0;
            this.lblFilial.Text = "Filial";
            // 
            // labelQtdEtiquetas
            // 
            this.labelQtdEtiquetas.AutoSize = true;
            this.labelQtdEtiquetas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQtdEtiquetas.Location = new System.Drawing.Point(185, 65);
            this.labelQtdEtiquetas.Name = "labelQtdEtiquetas";
            this.labelQtdEtiquetas.Size = new System.Drawing.Size(107, 13);
            this.labelQtdEtiquetas.TabIndex = 0;
            this.labelQtdEtiquetas.Text = "labelQtdEtiquetas";
            // 
            // txtSequencia
            // 
            this.txtSequencia.Location = new System.Drawing.Point(64, 61);
            this.txtSequencia.Name = "txtSequencia";
            this.txtSequencia.Size = new System.Drawing.Size(73, 20);
            this.txtSequencia.TabIndex = 3;
            this.txtSequencia.Validated += new System.EventHandler(this.txtSequencia_Validated);
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDe.Location = new System.Drawing.Point(152, 65);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new System.Drawing.Size(21, 13);
            this.lblDe.TabIndex = 0;
            this.lblDe.Text = "de";
            // 
            // comboPack
            // 
            this.comboPack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPack.FormattingEnabled = true;
            this.comboPack.Location = new System.Drawing.Point(64, 35);
            this.comboPack.Name = "comboPack";
            this.comboPack.Size = new System.Drawing.Size(358, 21);
            this.comboPack.TabIndex = 2;
            this.comboPack.SelectedIndexChanged += new System.EventHandler(this.comboPack_SelectedIndexChanged);
            // 
            // lblEtiqueta
            // 
            this.lblEtiqueta.AutoSize = true;
            this.lblEtiqueta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEtiqueta.Location = new System.Drawing.Point(6, 64);
            this.lblEtiqueta.Name = "lblEtiqueta";
            this.lblEtiqueta.Size = new System.Drawing.Size(54, 13);
            this.lblEtiqueta.TabIndex = 0;
            this.lblEtiqueta.Text = "Etiqueta";
            // 
            // lblPack
            // 
            this.lblPack.AutoSize = true;
            this.lblPack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPack.Location = new System.Drawing.Point(6, 38);
            this.lblPack.Name = "lblPack";
            this.lblPack.Size = new System.Drawing.Size(36, 13);
            this.lblPack.TabIndex = 0;
            this.lblPack.Text = "Pack";
            // 
            // btnImprimir
            // 
            this.btnImprimir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnImprimir.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.print;
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(496, 423);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(89, 23);
            this.btnImprimir.TabIndex = 4;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.cancel;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(591, 423);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(89, 23);
            this.btnFechar.TabIndex = 5;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(4, 423);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnExcluir.TabIndex = 7;
            this.btnExcluir.Text = "&Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // frmReimpressao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 450);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReimpressao";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reimpressão de etiquetas";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReimpressao_KeyDown);

            this.tabControl1.ResumeLayout(false);
            this.tabGeral.ResumeLayout(false);
            this.tabGeral.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridEtiquetas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            

        }

        #endregion
        #endregion




        private TabControl tabControl1;
        private TabPage tabGeral;
        private Label lblEtiqueta;
        private Label lblPack;
        private Button btnFechar;
        private Button btnImprimir;
        private ComboBox comboPack;
        private Label labelQtdEtiquetas;
        private TextBox txtSequencia;
        private Label lblDe;
        private Panel panel1;
        private Panel panel2;
        private DataGridView GridEtiquetas;
        private ComboBox comboFilial;
        private Label lblFilial;
        private System.ComponentModel.IContainer components = null;
        private Button btnExcluir;
        private CheckBox checkSelTodos;
        private DataGridViewCheckBoxColumn Sel;
    }
}
