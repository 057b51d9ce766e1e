namespace TalroRo.Revit.DynamicLegend
{
    partial class CreateLegendForm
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
            this.tableLayoutPanelOKCancel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanellegendControl = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdjustView = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.legendControl = new TalroRo.Revit.DynamicLegend.LegendControl();
            this.elementBrowser = new TalroRo.Revit.DynamicLegend.ElementBrowserDL();
            this.tableLayoutPanelOKCancel.SuspendLayout();
            this.tableLayoutPanellegendControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelOKCancel
            // 
            this.tableLayoutPanelOKCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanelOKCancel.AutoSize = true;
            this.tableLayoutPanelOKCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelOKCancel.ColumnCount = 3;
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonAdjustView, 0, 0);
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonOK, 1, 0);
            this.tableLayoutPanelOKCancel.Location = new System.Drawing.Point(626, 383);
            this.tableLayoutPanelOKCancel.Name = "tableLayoutPanel4";
            this.tableLayoutPanelOKCancel.RowCount = 1;
            this.tableLayoutPanelOKCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOKCancel.Size = new System.Drawing.Size(170, 29);
            this.tableLayoutPanelOKCancel.TabIndex = 4;
            // 
            // tableLayoutPanellegendControl
            // 
            this.tableLayoutPanellegendControl.AutoSize = true;
            this.tableLayoutPanellegendControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanellegendControl.ColumnCount = 1;
            this.tableLayoutPanellegendControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanellegendControl.Controls.Add(this.legendControl, 0, 0);
            this.tableLayoutPanellegendControl.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanellegendControl.Name = "tableLayoutPanellegendControl";
            this.tableLayoutPanellegendControl.RowCount = 1;
            this.tableLayoutPanellegendControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanellegendControl.Size = new System.Drawing.Size(170, 29);
            this.tableLayoutPanellegendControl.TabIndex = 4;
            // 
            // buttonAdjustView
            // 
            this.buttonAdjustView.AutoSize = true;
            this.buttonAdjustView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAdjustView.Location = new System.Drawing.Point(3, 3);
            this.buttonAdjustView.MinimumSize = new System.Drawing.Size(80, 0);
            this.buttonAdjustView.Name = "buttonAdjustView";
            this.buttonAdjustView.Size = new System.Drawing.Size(80, 23);
            this.buttonAdjustView.TabIndex = 0;
            this.buttonAdjustView.Text = "Adjust View";
            this.buttonAdjustView.UseVisualStyleBackColor = true;
            this.buttonAdjustView.Click += new System.EventHandler(this.buttonAdjustView_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCancel.Location = new System.Drawing.Point(88, 3);
            this.buttonCancel.MinimumSize = new System.Drawing.Size(79, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(79, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOK.Location = new System.Drawing.Point(3, 3);
            this.buttonOK.MinimumSize = new System.Drawing.Size(79, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(79, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // legendControl
            // 
            this.legendControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.legendControl.Location = new System.Drawing.Point(625, 25);
            this.legendControl.Name = "legendControl";
            this.legendControl.Size = new System.Drawing.Size(169, 460);
            this.legendControl.TabIndex = 6;
            // 
            // elementBrowser
            // 
            this.elementBrowser.bidBrowser.tableLayoutPanelGrid.Controls.Add(this.tableLayoutPanellegendControl, 1, 0);
            this.elementBrowser.bidBrowser.tableLayoutPanel4.Controls.Add(this.tableLayoutPanelOKCancel, 4, 0);
            this.elementBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementBrowser.Location = new System.Drawing.Point(3, 3);
            this.elementBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.elementBrowser.Name = "elementBrowser";
            this.elementBrowser.Size = new System.Drawing.Size(610, 406);
            this.elementBrowser.TabIndex = 5;
            // 
            // CreateLegendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 424);
            this.Controls.Add(this.elementBrowser);
            this.MinimumSize = new System.Drawing.Size(885, 451);
            this.Name = "CreateLegendForm";
            this.ShowIcon = false;
            this.Text = "Create / Edit Legend";
            this.Load += new System.EventHandler(this.FormCreateLegend_Load);
            this.Shown += new System.EventHandler(this.FormCreateLegend_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCreateLegend_FormClosed);
            this.tableLayoutPanellegendControl.ResumeLayout(false);
            this.tableLayoutPanellegendControl.PerformLayout();
            this.tableLayoutPanelOKCancel.ResumeLayout(false);
            this.tableLayoutPanelOKCancel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOKCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanellegendControl;
        private System.Windows.Forms.Button buttonAdjustView;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        public LegendControl legendControl;
        public ElementBrowserDL elementBrowser;
    }
}
