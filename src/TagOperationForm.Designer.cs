sealed partial class TagOperationForm
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        if (disposing)
        {
            AppState.NfcController.NfcReaderAdapter.NfcTagChanged -= NfcTagChanged;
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
        this._helpLabel = new DallaRia.UtilityOld.Windows.Controls.Label();
        this._logoPictureBox = new DallaRia.UtilityOld.Windows.Controls.PictureBox();
        this._closeButton = new DallaRia.UtilityOld.Windows.Controls.Button();
        this._checkBoxReadOnly = new DallaRia.UtilityOld.Windows.Controls.CheckBox();
        this._statusLabel = new DallaRia.UtilityOld.Windows.Controls.Label();
        this.mainTableLayoutPanel = new DallaRia.UtilityOld.Windows.Controls.TableLayoutPanel();
        this._statusPanel = new DallaRia.UtilityOld.Windows.Controls.Panel();
        this.tableLayoutPanel1 = new DallaRia.UtilityOld.Windows.Controls.TableLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)(this._logoPictureBox)).BeginInit();
        this.mainTableLayoutPanel.SuspendLayout();
        this._statusPanel.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // _helpLabel
        // 
        this._helpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
        this._helpLabel.AutoSize = true;
        this._helpLabel.Location = new System.Drawing.Point(3, 211);
        this._helpLabel.Name = "_helpLabel";
        this._helpLabel.Size = new System.Drawing.Size(115, 30);
        this._helpLabel.TabIndex = 0;
        this._helpLabel.Text = "Hold tag near your NFC reader";
        this._helpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _logoPictureBox
        // 
        this._logoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this._logoPictureBox.Image = global::DallaRia.WindowsApp.Properties.Resources.DallaRia_150_Transparent;
        this._logoPictureBox.Location = new System.Drawing.Point(3, 20);
        this._logoPictureBox.Name = "_logoPictureBox";
        this._logoPictureBox.Size = new System.Drawing.Size(319, 150);
        this._logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this._logoPictureBox.TabIndex = 3;
        this._logoPictureBox.TabStop = false;
        // 
        // _closeButton
        // 
        this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this._closeButton.Location = new System.Drawing.Point(259, 214);
        this._closeButton.Name = "_closeButton";
        this._closeButton.Size = new System.Drawing.Size(75, 23);
        this._closeButton.TabIndex = 5;
        this._closeButton.Text = "Close";
        this._closeButton.UseVisualStyleBackColor = true;
        this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
        // 
        // _checkBoxReadOnly
        // 
        this._checkBoxReadOnly.AutoSize = true;
        this._checkBoxReadOnly.Location = new System.Drawing.Point(3, 176);
        this._checkBoxReadOnly.Name = "_checkBoxReadOnly";
        this._checkBoxReadOnly.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this._checkBoxReadOnly.Size = new System.Drawing.Size(236, 20);
        this._checkBoxReadOnly.TabIndex = 6;
        this._checkBoxReadOnly.Text = "Make tag READ ONLY after encoding";
        this._checkBoxReadOnly.UseVisualStyleBackColor = true;
        this._checkBoxReadOnly.CheckedChanged += new System.EventHandler(this._checkBoxReadOnly_CheckedChanged);
        // 
        // _statusLabel
        // 
        this._statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this._statusLabel.AutoSize = true;
        this._statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._statusLabel.Location = new System.Drawing.Point(3, 0);
        this._statusLabel.Name = "_statusLabel";
        this._statusLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
        this._statusLabel.Size = new System.Drawing.Size(319, 17);
        this._statusLabel.TabIndex = 8;
        this._statusLabel.Text = "Welcome!";
        this._statusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // mainTableLayoutPanel
        // 
        this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.mainTableLayoutPanel.ColumnCount = 2;
        this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainTableLayoutPanel.Controls.Add(this._statusPanel, 0, 0);
        this.mainTableLayoutPanel.Controls.Add(this._closeButton, 1, 1);
        this.mainTableLayoutPanel.Controls.Add(this._helpLabel, 0, 1);
        this.mainTableLayoutPanel.Location = new System.Drawing.Point(6, 6);
        this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
        this.mainTableLayoutPanel.RowCount = 2;
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainTableLayoutPanel.Size = new System.Drawing.Size(337, 241);
        this.mainTableLayoutPanel.TabIndex = 9;
        // 
        // _statusPanel
        // 
        this._statusPanel.AutoSize = true;
        this._statusPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this._statusPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.mainTableLayoutPanel.SetColumnSpan(this._statusPanel, 2);
        this._statusPanel.Controls.Add(this.tableLayoutPanel1);
        this._statusPanel.Location = new System.Drawing.Point(3, 3);
        this._statusPanel.Name = "_statusPanel";
        this._statusPanel.Size = new System.Drawing.Size(330, 205);
        this._statusPanel.TabIndex = 11;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this._checkBoxReadOnly, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this._logoPictureBox, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this._statusLabel, 0, 1);
        this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 4;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.Size = new System.Drawing.Size(325, 200);
        this.tableLayoutPanel1.TabIndex = 10;
        // 
        // TagOperationForm
        // 
        this.AcceptButton = this._closeButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(349, 254);
        this.Controls.Add(this.mainTableLayoutPanel);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "TagOperationForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Tag Operation";
        ((System.ComponentModel.ISupportInitialize)(this._logoPictureBox)).EndInit();
        this.mainTableLayoutPanel.ResumeLayout(false);
        this.mainTableLayoutPanel.PerformLayout();
        this._statusPanel.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private DallaRia.UtilityOld.Windows.Controls.Label _helpLabel;
    private DallaRia.UtilityOld.Windows.Controls.PictureBox _logoPictureBox;
    private DallaRia.UtilityOld.Windows.Controls.Button _closeButton;
    private DallaRia.UtilityOld.Windows.Controls.CheckBox _checkBoxReadOnly;
    private DallaRia.UtilityOld.Windows.Controls.Label _statusLabel;
    private DallaRia.UtilityOld.Windows.Controls.TableLayoutPanel mainTableLayoutPanel;
    private DallaRia.UtilityOld.Windows.Controls.Panel _statusPanel;
    private DallaRia.UtilityOld.Windows.Controls.TableLayoutPanel tableLayoutPanel1;
}
