namespace TorraTra
{
    partial class SearchInsertWorldCatEntityDlg
    {
        private System.ComponentModel.Container components = null;

        protected System.Windows.Forms.Button SearchButton;
        protected System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Label EntityTypeLabel;
        private System.Windows.Forms.Label TermsLabel;
        private System.Windows.Forms.TextBox SearchEntityTermsTextBox;
        private System.Windows.Forms.Label EntityLabel;
        protected System.Windows.Forms.Button IDCANCEL;
        protected System.Windows.Forms.Button SelectEntityButton;
        protected System.Windows.Forms.Button LastPageButton;
        protected System.Windows.Forms.Button NextPageButton;
        protected System.Windows.Forms.Button PreviousPageButton;
        protected System.Windows.Forms.Button FirstPageButton;
        private System.Windows.Forms.ComboBox PageSizeComboBox;
        private System.Windows.Forms.Label PageSizeLabel;
        private System.Windows.Forms.Label SearchResultLabel;
        private System.Windows.Forms.DataGridView EntitiesDataGridView;
        private System.Windows.Forms.Panel SearchButtonsPanel;
        private System.Windows.Forms.Panel SelectButtonsPanel;
        private System.Windows.Forms.DataGridViewLinkColumn EntityLabelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn URI;
        private System.Windows.Forms.DataGridViewTextBoxColumn EntityDescriptionColumn;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchInsertWorldCatEntityDlg));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.EntityLabel = new System.Windows.Forms.Label();
            this.SearchEntityTermsTextBox = new System.Windows.Forms.TextBox();
            this.TermsLabel = new System.Windows.Forms.Label();
            this.EntityTypeLabel = new System.Windows.Forms.Label();
            this.SearchButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.IDCANCEL = new System.Windows.Forms.Button();
            this.SelectEntityButton = new System.Windows.Forms.Button();
            this.LastPageButton = new System.Windows.Forms.Button();
            this.NextPageButton = new System.Windows.Forms.Button();
            this.PreviousPageButton = new System.Windows.Forms.Button();
            this.FirstPageButton = new System.Windows.Forms.Button();
            this.PageSizeComboBox = new System.Windows.Forms.ComboBox();
            this.PageSizeLabel = new System.Windows.Forms.Label();
            this.SearchResultLabel = new System.Windows.Forms.Label();
            this.EntitiesDataGridView = new System.Windows.Forms.DataGridView();
            this.EntityLabelColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.URI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EntityDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SearchButtonsPanel = new System.Windows.Forms.Panel();
            this.SelectButtonsPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.EntitiesDataGridView)).BeginInit();
            this.SearchButtonsPanel.SuspendLayout();
            this.SelectButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // EntityLabel
            // 
            resources.ApplyResources(this.EntityLabel, "EntityLabel");
            this.EntityLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EntityLabel.Name = "EntityLabel";
            // 
            // SearchEntityTermsTextBox
            // 
            resources.ApplyResources(this.SearchEntityTermsTextBox, "SearchEntityTermsTextBox");
            this.SearchEntityTermsTextBox.AllowDrop = true;
            this.SearchEntityTermsTextBox.Name = "SearchEntityTermsTextBox";
            this.SearchEntityTermsTextBox.TextChanged += new System.EventHandler(this.SearchEntityTermsTextBox_TextChanged);
            this.SearchEntityTermsTextBox.Enter += new System.EventHandler(this.SearchEntityTermsTextBox_Enter);
            this.SearchEntityTermsTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchEntityTermsTextBox_KeyDown);
            // 
            // TermsLabel
            // 
            resources.ApplyResources(this.TermsLabel, "TermsLabel");
            this.TermsLabel.Name = "TermsLabel";
            // 
            // EntityTypeLabel
            // 
            resources.ApplyResources(this.EntityTypeLabel, "EntityTypeLabel");
            this.EntityTypeLabel.Name = "EntityTypeLabel";
            // 
            // SearchButton
            // 
            resources.ApplyResources(this.SearchButton, "SearchButton");
            this.SearchButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Click += new System.EventHandler(this.SearchInsertWorldCatEntity_Click);
            // 
            // ResetButton
            // 
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // IDCANCEL
            // 
            resources.ApplyResources(this.IDCANCEL, "IDCANCEL");
            this.IDCANCEL.Cursor = System.Windows.Forms.Cursors.Default;
            this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCANCEL.Name = "IDCANCEL";
            this.IDCANCEL.Click += new System.EventHandler(this.IDCANCEL_Click);
            // 
            // SelectEntityButton
            // 
            resources.ApplyResources(this.SelectEntityButton, "SelectEntityButton");
            this.SelectEntityButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectEntityButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SelectEntityButton.Name = "SelectEntityButton";
            this.SelectEntityButton.Click += new System.EventHandler(this.SelectWorldCatEntity_Click);
            // 
            // LastPageButton
            // 
            resources.ApplyResources(this.LastPageButton, "LastPageButton");
            this.LastPageButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.LastPageButton.Name = "LastPageButton";
            this.LastPageButton.Click += new System.EventHandler(this.LastPageButton_Click);
            // 
            // NextPageButton
            // 
            resources.ApplyResources(this.NextPageButton, "NextPageButton");
            this.NextPageButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.NextPageButton.Name = "NextPageButton";
            this.NextPageButton.Click += new System.EventHandler(this.NextPageButton_Click);
            // 
            // PreviousPageButton
            // 
            resources.ApplyResources(this.PreviousPageButton, "PreviousPageButton");
            this.PreviousPageButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.PreviousPageButton.Name = "PreviousPageButton";
            this.PreviousPageButton.Click += new System.EventHandler(this.PreviousPageButton_Click);
            // 
            // FirstPageButton
            // 
            resources.ApplyResources(this.FirstPageButton, "FirstPageButton");
            this.FirstPageButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.FirstPageButton.Name = "FirstPageButton";
            this.FirstPageButton.Click += new System.EventHandler(this.FirstPageButton_Click);
            // 
            // PageSizeComboBox
            // 
            resources.ApplyResources(this.PageSizeComboBox, "PageSizeComboBox");
            this.PageSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PageSizeComboBox.FormattingEnabled = true;
            this.PageSizeComboBox.Items.AddRange(new object[] {
            resources.GetString("PageSizeComboBox.Items"),
            resources.GetString("PageSizeComboBox.Items1"),
            resources.GetString("PageSizeComboBox.Items2"),
            resources.GetString("PageSizeComboBox.Items3")});
            this.PageSizeComboBox.Name = "PageSizeComboBox";
            this.PageSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.PageSizeComboBox_SelectedIndexChanged);
            // 
            // PageSizeLabel
            // 
            resources.ApplyResources(this.PageSizeLabel, "PageSizeLabel");
            this.PageSizeLabel.Name = "PageSizeLabel";
            // 
            // SearchResultLabel
            // 
            resources.ApplyResources(this.SearchResultLabel, "SearchResultLabel");
            this.SearchResultLabel.Name = "SearchResultLabel";
            // 
            // EntitiesDataGridView
            // 
            resources.ApplyResources(this.EntitiesDataGridView, "EntitiesDataGridView");
            this.EntitiesDataGridView.AllowUserToAddRows = false;
            this.EntitiesDataGridView.AllowUserToDeleteRows = false;
            this.EntitiesDataGridView.AllowUserToResizeRows = false;
            this.EntitiesDataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.EntitiesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EntitiesDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.EntitiesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EntitiesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EntityLabelColumn,
            this.URI,
            this.EntityDescriptionColumn});
            this.EntitiesDataGridView.EnableHeadersVisualStyles = false;
            this.EntitiesDataGridView.MultiSelect = false;
            this.EntitiesDataGridView.Name = "EntitiesDataGridView";
            this.EntitiesDataGridView.RowHeadersVisible = false;
            this.EntitiesDataGridView.RowTemplate.Height = 24;
            this.EntitiesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EntitiesDataGridView.StandardTab = true;
            this.EntitiesDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.EntitiesDataGridView_CellContentClick);
            this.EntitiesDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.EntitiesDataGridView_CellMouseDoubleClick);
            this.EntitiesDataGridView.SelectionChanged += new System.EventHandler(this.EntitiesDataGridView_SelectionChanged);
            this.EntitiesDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EntitiesDataGridView_KeyDown);
            // 
            // EntityLabelColumn
            // 
            this.EntityLabelColumn.DataPropertyName = "Name";
            this.EntityLabelColumn.FillWeight = 250F;
            resources.ApplyResources(this.EntityLabelColumn, "EntityLabelColumn");
            this.EntityLabelColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.EntityLabelColumn.Name = "EntityLabelColumn";
            this.EntityLabelColumn.ReadOnly = true;
            this.EntityLabelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // URI
            // 
            this.URI.DataPropertyName = "URI";
            resources.ApplyResources(this.URI, "URI");
            this.URI.Name = "URI";
            // 
            // EntityDescriptionColumn
            // 
            this.EntityDescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EntityDescriptionColumn.DataPropertyName = "Description";
            this.EntityDescriptionColumn.FillWeight = 500F;
            resources.ApplyResources(this.EntityDescriptionColumn, "EntityDescriptionColumn");
            this.EntityDescriptionColumn.Name = "EntityDescriptionColumn";
            this.EntityDescriptionColumn.ReadOnly = true;
            // 
            // SearchButtonsPanel
            // 
            resources.ApplyResources(this.SearchButtonsPanel, "SearchButtonsPanel");
            this.SearchButtonsPanel.Controls.Add(this.SearchButton);
            this.SearchButtonsPanel.Controls.Add(this.ResetButton);
            this.SearchButtonsPanel.Name = "SearchButtonsPanel";
            // 
            // SelectButtonsPanel
            // 
            resources.ApplyResources(this.SelectButtonsPanel, "SelectButtonsPanel");
            this.SelectButtonsPanel.Controls.Add(this.SelectEntityButton);
            this.SelectButtonsPanel.Controls.Add(this.IDCANCEL);
            this.SelectButtonsPanel.Name = "SelectButtonsPanel";
            // 
            // SearchInsertWorldCatEntityDlg
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.IDCANCEL;
            this.Controls.Add(this.SearchButtonsPanel);
            this.Controls.Add(this.SearchEntityTermsTextBox);
            this.Controls.Add(this.EntityLabel);
            this.Controls.Add(this.SelectButtonsPanel);
            this.Controls.Add(this.TermsLabel);
            this.Controls.Add(this.LastPageButton);
            this.Controls.Add(this.NextPageButton);
            this.Controls.Add(this.PreviousPageButton);
            this.Controls.Add(this.EntityTypeLabel);
            this.Controls.Add(this.FirstPageButton);
            this.Controls.Add(this.PageSizeComboBox);
            this.Controls.Add(this.PageSizeLabel);
            this.Controls.Add(this.SearchResultLabel);
            this.Controls.Add(this.EntitiesDataGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchInsertWorldCatEntityDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Tag = "SearchInsertWorldCatEntityDlg";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SearchInsertWorldCatEntityDlg_Closing);
            this.Load += new System.EventHandler(this.SearchInsertWorldCatEntityDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EntitiesDataGridView)).EndInit();
            this.SearchButtonsPanel.ResumeLayout(false);
            this.SelectButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
