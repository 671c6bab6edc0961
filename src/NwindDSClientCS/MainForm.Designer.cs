namespace NwindDSClientCS
{
    partial class MainForm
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
            this.btnOrders = new System.Windows.Forms.Button();
            this.btnGroupByQuery = new System.Windows.Forms.Button();
            this.btnCustomers = new System.Windows.Forms.Button();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.btnProducts = new System.Windows.Forms.Button();
            this.chkLinqToRest = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOrders
            // 
            this.btnOrders.Location = new System.Drawing.Point(441, 465);
            this.btnOrders.Margin = new System.Windows.Forms.Padding(4);
            this.btnOrders.Name = "btnOrders";
            this.btnOrders.Size = new System.Drawing.Size(123, 33);
            this.btnOrders.TabIndex = 13;
            this.btnOrders.Text = "&Orders Query";
            this.btnOrders.UseVisualStyleBackColor = true;
            this.btnOrders.Click += new System.EventHandler(this.btnOrders_Click);
            // 
            // btnGroupByQuery
            // 
            this.btnGroupByQuery.Location = new System.Drawing.Point(572, 465);
            this.btnGroupByQuery.Margin = new System.Windows.Forms.Padding(4);
            this.btnGroupByQuery.Name = "btnGroupByQuery";
            this.btnGroupByQuery.Size = new System.Drawing.Size(188, 33);
            this.btnGroupByQuery.TabIndex = 12;
            this.btnGroupByQuery.Text = "Simulated &Group By Query";
            this.btnGroupByQuery.UseVisualStyleBackColor = true;
            this.btnGroupByQuery.Click += new System.EventHandler(this.btnGroupByQuery_Click);
            // 
            // btnCustomers
            // 
            this.btnCustomers.Location = new System.Drawing.Point(310, 465);
            this.btnCustomers.Margin = new System.Windows.Forms.Padding(4);
            this.btnCustomers.Name = "btnCustomers";
            this.btnCustomers.Size = new System.Drawing.Size(123, 33);
            this.btnCustomers.TabIndex = 11;
            this.btnCustomers.Text = "&Customers Query";
            this.btnCustomers.UseVisualStyleBackColor = true;
            this.btnCustomers.Click += new System.EventHandler(this.btnCustomers_Click);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(11, 462);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(38, 18);
            this.lblPort.TabIndex = 10;
            this.lblPort.Text = "Por&t:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(50, 459);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(45, 25);
            this.txtPort.TabIndex = 9;
            this.txtPort.Text = "52660";
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 12);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(748, 441);
            this.txtResult.TabIndex = 8;
            // 
            // btnProducts
            // 
            this.btnProducts.Location = new System.Drawing.Point(184, 465);
            this.btnProducts.Margin = new System.Windows.Forms.Padding(4);
            this.btnProducts.Name = "btnProducts";
            this.btnProducts.Size = new System.Drawing.Size(118, 33);
            this.btnProducts.TabIndex = 7;
            this.btnProducts.Text = "&Products Query";
            this.btnProducts.UseVisualStyleBackColor = true;
            this.btnProducts.Click += new System.EventHandler(this.btnProducts_Click);
            // 
            // chkLinqToRest
            // 
            this.chkLinqToRest.AutoSize = true;
            this.chkLinqToRest.Checked = true;
            this.chkLinqToRest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLinqToRest.Location = new System.Drawing.Point(14, 490);
            this.chkLinqToRest.Name = "chkLinqToRest";
            this.chkLinqToRest.Size = new System.Drawing.Size(157, 22);
            this.chkLinqToRest.TabIndex = 14;
            this.chkLinqToRest.Text = "&LINQ to REST Queries";
            this.chkLinqToRest.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 528);
            this.Controls.Add(this.chkLinqToRest);
            this.Controls.Add(this.btnOrders);
            this.Controls.Add(this.btnGroupByQuery);
            this.Controls.Add(this.btnCustomers);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnProducts);
            this.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADO.NET Data Services with Entity Framework Data Source Test Harness (C#)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOrders;
        private System.Windows.Forms.Button btnGroupByQuery;
        private System.Windows.Forms.Button btnCustomers;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Button btnProducts;
        private System.Windows.Forms.CheckBox chkLinqToRest;
    }
}
