namespace EtiquetasFENBEDORFornecedor
{
    partial class Principal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.btnReimprimir = new System.Windows.Forms.Button();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.tabGeral = new System.Windows.Forms.TabPage();
            this.btCarregarXML = new System.Windows.Forms.Button();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.PanelDadosOC = new System.Windows.Forms.Panel();
            this.txtData = new System.Windows.Forms.TextBox();
            this.lblEmissao = new System.Windows.Forms.Label();
            this.txtPedido = new System.Windows.Forms.TextBox();
            this.lblPedido = new System.Windows.Forms.Label();
            this.txtCNPJ = new System.Windows.Forms.TextBox();
            this.lblCnpj = new System.Windows.Forms.Label();
            this.txtFornecedor = new System.Windows.Forms.TextBox();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GridItensOC = new System.Windows.Forms.DataGridView();
            this.GridModelosImpressao = new System.Windows.Forms.DataGridView();
            this.lblGridModelos = new System.Windows.Forms.Label();
            this.lblGridProdutos = new System.Windows.Forms.Label();
            this.cbSelecionarTodos = new System.Windows.Forms.CheckBox();
            this.pBoxModeloImp = new System.Windows.Forms.PictureBox();
            this.PanelSelecaoTipoImp = new System.Windows.Forms.Panel();
            this.BtFecharSelTipo = new System.Windows.Forms.Button();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.lblSelTipoImpressao = new System.Windows.Forms.Label();
            this.lblTipoImpressao = new System.Windows.Forms.Label();
            this.comboTipoImpressao = new System.Windows.Forms.ComboBox();
            this.lblLinguagem = new System.Windows.Forms.Label();
            this.comboLinguagemPadrao = new System.Windows.Forms.ComboBox();
            this.lblIdioma = new System.Windows.Forms.Label();
            this.cbIdioma = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.labelNumeroVersao = new System.Windows.Forms.Label();
            this.ordemCompraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelVersao = new System.Windows.Forms.Label();
            this.tabGeral.SuspendLayout();
            this.PanelDadosOC.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItensOC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridModelosImpressao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxModeloImp)).BeginInit();
            this.PanelSelecaoTipoImp.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ordemCompraBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReimprimir
            // 
            this.btnReimprimir.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.print;
            this.btnReimprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReimprimir.Location = new System.Drawing.Point(87, 515);
            this.btnReimprimir.Name = "btnReimprimir";
            this.btnReimprimir.Size = new System.Drawing.Size(88, 25);
            this.btnReimprimir.TabIndex = 7;
            this.btnReimprimir.Text = "&Reimprimir";
            this.btnReimprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReimprimir.UseCompatibleTextRendering = true;
            this.btnReimprimir.UseVisualStyleBackColor = true;
            this.btnReimprimir.Click += new System.EventHandler(this.btnReimprimir_Click);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.available_updates2;
            this.btnAtualizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAtualizar.Location = new System.Drawing.Point(181, 515);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(75, 25);
            this.btnAtualizar.TabIndex = 6;
            this.btnAtualizar.Text = "&Atualizar";
            this.btnAtualizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAtualizar.UseCompatibleTextRendering = true;
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.cancel;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(709, 515);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 25);
            this.btnFechar.TabIndex = 5;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFechar.UseCompatibleTextRendering = true;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.print;
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(6, 515);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 25);
            this.btnImprimir.TabIndex = 4;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseCompatibleTextRendering = true;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // tabGeral
            // 
            this.tabGeral.Controls.Add(this.labelVersao);
            this.tabGeral.Controls.Add(this.labelNumeroVersao);
            this.tabGeral.Controls.Add(this.cbIdioma);
            this.tabGeral.Controls.Add(this.lblIdioma);
            this.tabGeral.Controls.Add(this.panel1);
            this.tabGeral.Controls.Add(this.PanelDadosOC);
            this.tabGeral.Controls.Add(this.txtArquivo);
            this.tabGeral.Controls.Add(this.lblArquivo);
            this.tabGeral.Controls.Add(this.btCarregarXML);
            this.tabGeral.Location = new System.Drawing.Point(4, 22);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeral.Size = new System.Drawing.Size(770, 473);
            this.tabGeral.TabIndex = 0;
            this.tabGeral.Text = "Geral";
            this.tabGeral.UseVisualStyleBackColor = true;
            // 
            // btCarregarXML
            // 
            this.btCarregarXML.FlatAppearance.BorderSize = 0;
            this.btCarregarXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCarregarXML.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.filefind03;
            this.btCarregarXML.Location = new System.Drawing.Point(737, 27);
            this.btCarregarXML.Name = "btCarregarXML";
            this.btCarregarXML.Size = new System.Drawing.Size(25, 34);
            this.btCarregarXML.TabIndex = 3;
            this.btCarregarXML.UseVisualStyleBackColor = true;
            this.btCarregarXML.Click += new System.EventHandler(this.btCarregarXML_Click);
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArquivo.Location = new System.Drawing.Point(10, 36);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new System.Drawing.Size(50, 13);
            this.lblArquivo.TabIndex = 4;
            this.lblArquivo.Text = "Arquivo";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Location = new System.Drawing.Point(77, 34);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.ReadOnly = true;
            this.txtArquivo.Size = new System.Drawing.Size(654, 20);
            this.txtArquivo.TabIndex = 5;
            // 
            // PanelDadosOC
            // 
            this.PanelDadosOC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelDadosOC.Controls.Add(this.txtData);
            this.PanelDadosOC.Controls.Add(this.lblEmissao);
            this.PanelDadosOC.Controls.Add(this.txtPedido);
            this.PanelDadosOC.Controls.Add(this.lblPedido);
            this.PanelDadosOC.Controls.Add(this.txtCNPJ);
            this.PanelDadosOC.Controls.Add(this.lblCnpj);
            this.PanelDadosOC.Controls.Add(this.txtFornecedor);
            this.PanelDadosOC.Controls.Add(this.lblFornecedor);
            this.PanelDadosOC.Location = new System.Drawing.Point(11, 61);
            this.PanelDadosOC.Name = "PanelDadosOC";
            this.PanelDadosOC.Size = new System.Drawing.Size(751, 56);
            this.PanelDadosOC.TabIndex = 6;
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(668, 25);
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(76, 20);
            this.txtData.TabIndex = 12;
            // 
            // lblEmissao
            // 
            this.lblEmissao.AutoSize = true;
            this.lblEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmissao.Location = new System.Drawing.Point(665, 3);
            this.lblEmissao.Name = "lblEmissao";
            this.lblEmissao.Size = new System.Drawing.Size(68, 17);
            this.lblEmissao.TabIndex = 11;
            this.lblEmissao.Text = "Emissão";
            // 
            // txtPedido
            // 
            this.txtPedido.Location = new System.Drawing.Point(562, 25);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.ReadOnly = true;
            this.txtPedido.Size = new System.Drawing.Size(103, 20);
            this.txtPedido.TabIndex = 10;
            // 
            // lblPedido
            // 
            this.lblPedido.AutoSize = true;
            this.lblPedido.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPedido.Location = new System.Drawing.Point(559, 3);
            this.lblPedido.Name = "lblPedido";
            this.lblPedido.Size = new System.Drawing.Size(58, 17);
            this.lblPedido.TabIndex = 9;
            this.lblPedido.Text = "Pedido";
            // 
            // txtCNPJ
            // 
            this.txtCNPJ.Location = new System.Drawing.Point(437, 25);
            this.txtCNPJ.Name = "txtCNPJ";
            this.txtCNPJ.ReadOnly = true;
            this.txtCNPJ.Size = new System.Drawing.Size(122, 20);
            this.txtCNPJ.TabIndex = 8;
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCnpj.Location = new System.Drawing.Point(434, 3);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(47, 17);
            this.lblCnpj.TabIndex = 7;
            this.lblCnpj.Text = "CNPJ";
            // 
            // txtFornecedor
            // 
            this.txtFornecedor.Location = new System.Drawing.Point(6, 25);
            this.txtFornecedor.Name = "txtFornecedor";
            this.txtFornecedor.ReadOnly = true;
            this.txtFornecedor.Size = new System.Drawing.Size(428, 20);
            this.txtFornecedor.TabIndex = 6;
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFornecedor.Location = new System.Drawing.Point(3, 3);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(91, 17);
            this.lblFornecedor.TabIndex = 5;
            this.lblFornecedor.Text = "Fornecedor";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.comboLinguagemPadrao);
            this.panel1.Controls.Add(this.lblLinguagem);
            this.panel1.Controls.Add(this.PanelSelecaoTipoImp);
            this.panel1.Controls.Add(this.pBoxModeloImp);
            this.panel1.Controls.Add(this.cbSelecionarTodos);
            this.panel1.Controls.Add(this.lblGridProdutos);
            this.panel1.Controls.Add(this.lblGridModelos);
            this.panel1.Controls.Add(this.GridModelosImpressao);
            this.panel1.Controls.Add(this.GridItensOC);
            this.panel1.Location = new System.Drawing.Point(11, 122);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(751, 346);
            this.panel1.TabIndex = 7;
            // 
            // GridItensOC
            // 
            this.GridItensOC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridItensOC.Location = new System.Drawing.Point(293, 18);
            this.GridItensOC.Name = "GridItensOC";
            this.GridItensOC.Size = new System.Drawing.Size(453, 301);
            this.GridItensOC.TabIndex = 10;
            this.GridItensOC.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridItensOC_CellValueChanged);
            // 
            // GridModelosImpressao
            // 
            this.GridModelosImpressao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridModelosImpressao.Location = new System.Drawing.Point(3, 18);
            this.GridModelosImpressao.Name = "GridModelosImpressao";
            this.GridModelosImpressao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridModelosImpressao.Size = new System.Drawing.Size(286, 189);
            this.GridModelosImpressao.TabIndex = 11;
            this.GridModelosImpressao.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridModelosImpressao_CellClick);
            this.GridModelosImpressao.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridModelosImpressao_CellValueChanged);
            // 
            // lblGridModelos
            // 
            this.lblGridModelos.AutoSize = true;
            this.lblGridModelos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridModelos.Location = new System.Drawing.Point(3, 2);
            this.lblGridModelos.Name = "lblGridModelos";
            this.lblGridModelos.Size = new System.Drawing.Size(132, 13);
            this.lblGridModelos.TabIndex = 12;
            this.lblGridModelos.Text = "Modelos de impressão";
            // 
            // lblGridProdutos
            // 
            this.lblGridProdutos.AutoSize = true;
            this.lblGridProdutos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridProdutos.Location = new System.Drawing.Point(293, 2);
            this.lblGridProdutos.Name = "lblGridProdutos";
            this.lblGridProdutos.Size = new System.Drawing.Size(57, 13);
            this.lblGridProdutos.TabIndex = 13;
            this.lblGridProdutos.Text = "Produtos";
            // 
            // cbSelecionarTodos
            // 
            this.cbSelecionarTodos.AutoSize = true;
            this.cbSelecionarTodos.Location = new System.Drawing.Point(293, 324);
            this.cbSelecionarTodos.Name = "cbSelecionarTodos";
            this.cbSelecionarTodos.Size = new System.Drawing.Size(105, 17);
            this.cbSelecionarTodos.TabIndex = 8;
            this.cbSelecionarTodos.Text = "Selecionar todos";
            this.cbSelecionarTodos.UseVisualStyleBackColor = true;
            this.cbSelecionarTodos.CheckedChanged += new System.EventHandler(this.cbSelecionarTodos_CheckedChanged);
            // 
            // pBoxModeloImp
            // 
            this.pBoxModeloImp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxModeloImp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pBoxModeloImp.Location = new System.Drawing.Point(3, 210);
            this.pBoxModeloImp.Name = "pBoxModeloImp";
            this.pBoxModeloImp.Size = new System.Drawing.Size(286, 130);
            this.pBoxModeloImp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxModeloImp.TabIndex = 0;
            this.pBoxModeloImp.TabStop = false;
            this.pBoxModeloImp.Click += new System.EventHandler(this.pBoxModeloImp_Click);
            // 
            // PanelSelecaoTipoImp
            // 
            this.PanelSelecaoTipoImp.BackColor = System.Drawing.SystemColors.Control;
            this.PanelSelecaoTipoImp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelSelecaoTipoImp.Controls.Add(this.comboTipoImpressao);
            this.PanelSelecaoTipoImp.Controls.Add(this.lblTipoImpressao);
            this.PanelSelecaoTipoImp.Controls.Add(this.lblSelTipoImpressao);
            this.PanelSelecaoTipoImp.Controls.Add(this.btnSelecionar);
            this.PanelSelecaoTipoImp.Controls.Add(this.BtFecharSelTipo);
            this.PanelSelecaoTipoImp.Location = new System.Drawing.Point(157, 112);
            this.PanelSelecaoTipoImp.Name = "PanelSelecaoTipoImp";
            this.PanelSelecaoTipoImp.Size = new System.Drawing.Size(441, 133);
            this.PanelSelecaoTipoImp.TabIndex = 9;
            this.PanelSelecaoTipoImp.Visible = false;
            // 
            // BtFecharSelTipo
            // 
            this.BtFecharSelTipo.FlatAppearance.BorderSize = 0;
            this.BtFecharSelTipo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtFecharSelTipo.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtFecharSelTipo.Location = new System.Drawing.Point(412, 3);
            this.BtFecharSelTipo.Name = "BtFecharSelTipo";
            this.BtFecharSelTipo.Size = new System.Drawing.Size(24, 24);
            this.BtFecharSelTipo.TabIndex = 0;
            this.BtFecharSelTipo.UseVisualStyleBackColor = true;
            this.BtFecharSelTipo.Click += new System.EventHandler(this.BtFecharSelTipo_Click);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.FlatAppearance.BorderSize = 0;
            this.btnSelecionar.Image = global::EtiquetasFENBEDORFornecedor.Properties.Resources.check_yes;
            this.btnSelecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelecionar.Location = new System.Drawing.Point(348, 101);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(86, 25);
            this.btnSelecionar.TabIndex = 1;
            this.btnSelecionar.Text = "&Selecionar";
            this.btnSelecionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelecionar.UseCompatibleTextRendering = true;
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // lblSelTipoImpressao
            // 
            this.lblSelTipoImpressao.AutoSize = true;
            this.lblSelTipoImpressao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelTipoImpressao.Location = new System.Drawing.Point(6, 8);
            this.lblSelTipoImpressao.Name = "lblSelTipoImpressao";
            this.lblSelTipoImpressao.Size = new System.Drawing.Size(177, 13);
            this.lblSelTipoImpressao.TabIndex = 2;
            this.lblSelTipoImpressao.Text = "Selecione o tipo de impressão";
            // 
            // lblTipoImpressao
            // 
            this.lblTipoImpressao.AutoSize = true;
            this.lblTipoImpressao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoImpressao.Location = new System.Drawing.Point(25, 57);
            this.lblTipoImpressao.Name = "lblTipoImpressao";
            this.lblTipoImpressao.Size = new System.Drawing.Size(110, 13);
            this.lblTipoImpressao.TabIndex = 3;
            this.lblTipoImpressao.Text = "Tipo de impressão";
            // 
            // comboTipoImpressao
            // 
            this.comboTipoImpressao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTipoImpressao.FormattingEnabled = true;
            this.comboTipoImpressao.Items.AddRange(new object[] {
            "À VISTA / À PRAZO",
            "PACK"});
            this.comboTipoImpressao.Location = new System.Drawing.Point(141, 55);
            this.comboTipoImpressao.Name = "comboTipoImpressao";
            this.comboTipoImpressao.Size = new System.Drawing.Size(268, 21);
            this.comboTipoImpressao.TabIndex = 4;
            // 
            // lblLinguagem
            // 
            this.lblLinguagem.AutoSize = true;
            this.lblLinguagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinguagem.Location = new System.Drawing.Point(449, 325);
            this.lblLinguagem.Name = "lblLinguagem";
            this.lblLinguagem.Size = new System.Drawing.Size(111, 13);
            this.lblLinguagem.TabIndex = 13;
            this.lblLinguagem.Text = "Linguagem padrão";
            // 
            // comboLinguagemPadrao
            // 
            this.comboLinguagemPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLinguagemPadrao.FormattingEnabled = true;
            this.comboLinguagemPadrao.Location = new System.Drawing.Point(562, 322);
            this.comboLinguagemPadrao.Name = "comboLinguagemPadrao";
            this.comboLinguagemPadrao.Size = new System.Drawing.Size(185, 21);
            this.comboLinguagemPadrao.TabIndex = 14;
            // 
            // lblIdioma
            // 
            this.lblIdioma.AutoSize = true;
            this.lblIdioma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdioma.Location = new System.Drawing.Point(10, 10);
            this.lblIdioma.Name = "lblIdioma";
            this.lblIdioma.Size = new System.Drawing.Size(44, 13);
            this.lblIdioma.TabIndex = 8;
            this.lblIdioma.Text = "Idioma";
            // 
            // cbIdioma
            // 
            this.cbIdioma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIdioma.FormattingEnabled = true;
            this.cbIdioma.Location = new System.Drawing.Point(77, 7);
            this.cbIdioma.Name = "cbIdioma";
            this.cbIdioma.Size = new System.Drawing.Size(121, 21);
            this.cbIdioma.TabIndex = 9;
            this.cbIdioma.SelectedIndexChanged += new System.EventHandler(this.cbIdioma_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeral);
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(778, 499);
            this.tabControl1.TabIndex = 3;
            // 
            // labelNumeroVersao
            // 
            this.labelNumeroVersao.AutoSize = true;
            this.labelNumeroVersao.Location = new System.Drawing.Point(734, 10);
            this.labelNumeroVersao.Name = "labelNumeroVersao";
            this.labelNumeroVersao.Size = new System.Drawing.Size(22, 13);
            this.labelNumeroVersao.TabIndex = 11;
            this.labelNumeroVersao.Text = "1.3";
            // 
            // ordemCompraBindingSource
            // 
            this.ordemCompraBindingSource.DataSource = typeof(EtiquetasFENBEDORFornecedor.Logica.XML.OrdemCompra);
            // 
            // labelVersao
            // 
            this.labelVersao.AutoSize = true;
            this.labelVersao.Location = new System.Drawing.Point(688, 10);
            this.labelVersao.Name = "labelVersao";
            this.labelVersao.Size = new System.Drawing.Size(43, 13);
            this.labelVersao.TabIndex = 12;
            this.labelVersao.Text = "Versão:";
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 542);
            this.Controls.Add(this.btnReimprimir);
            this.Controls.Add(this.btnAtualizar);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiquetas FENBEDOR (Fornecedores)";
            this.Load += new System.EventHandler(this.Principal_Load);
            this.tabGeral.ResumeLayout(false);
            this.tabGeral.PerformLayout();
            this.PanelDadosOC.ResumeLayout(false);
            this.PanelDadosOC.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItensOC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridModelosImpressao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxModeloImp)).EndInit();
            this.PanelSelecaoTipoImp.ResumeLayout(false);
            this.PanelSelecaoTipoImp.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ordemCompraBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.BindingSource ordemCompraBindingSource;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.Button btnReimprimir;
        private System.Windows.Forms.TabPage tabGeral;
        private System.Windows.Forms.Label labelNumeroVersao;
        private System.Windows.Forms.ComboBox cbIdioma;
        private System.Windows.Forms.Label lblIdioma;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboLinguagemPadrao;
        private System.Windows.Forms.Label lblLinguagem;
        private System.Windows.Forms.Panel PanelSelecaoTipoImp;
        private System.Windows.Forms.ComboBox comboTipoImpressao;
        private System.Windows.Forms.Label lblTipoImpressao;
        private System.Windows.Forms.Label lblSelTipoImpressao;
        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.Button BtFecharSelTipo;
        private System.Windows.Forms.PictureBox pBoxModeloImp;
        private System.Windows.Forms.CheckBox cbSelecionarTodos;
        private System.Windows.Forms.Label lblGridProdutos;
        private System.Windows.Forms.Label lblGridModelos;
        private System.Windows.Forms.DataGridView GridModelosImpressao;
        private System.Windows.Forms.DataGridView GridItensOC;
        private System.Windows.Forms.Panel PanelDadosOC;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label lblEmissao;
        private System.Windows.Forms.TextBox txtPedido;
        private System.Windows.Forms.Label lblPedido;
        private System.Windows.Forms.TextBox txtCNPJ;
        private System.Windows.Forms.Label lblCnpj;
        private System.Windows.Forms.TextBox txtFornecedor;
        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.TextBox txtArquivo;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.Button btCarregarXML;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label labelVersao;
    }
}
