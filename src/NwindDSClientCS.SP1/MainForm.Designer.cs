using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Web;
using System.Data.Services.Client;
namespace NwindDSClientCS
{
  public partial class MainForm :System.Windows.Forms.Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnOrders;
    private System.Windows.Forms.Button btnGroupByQuery;
    private System.Windows.Forms.Button btnCustomers;
    private System.Windows.Forms.Label lblPort;
    private System.Windows.Forms.TextBox txtPort;
    private System.Windows.Forms.TextBox txtResult;
    private System.Windows.Forms.Button btnProducts;
    private System.Windows.Forms.CheckBox chkLinqToRest;
    private System.Windows.Forms.Button btnPost;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnUpdate;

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
      this.btnPost = new System.Windows.Forms.Button();
      this.btnDelete = new System.Windows.Forms.Button();
      this.btnUpdate = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnOrders
      // 
      this.btnOrders.Location = new System.Drawing.Point(441, 459);
      this.btnOrders.Margin = new System.Windows.Forms.Padding(4);
      this.btnOrders.Name = "btnOrders";
      this.btnOrders.Size = new System.Drawing.Size(123, 25);
      this.btnOrders.TabIndex = 13;
      this.btnOrders.Text = "&Orders Query";
      this.btnOrders.UseVisualStyleBackColor = true;
      this.btnOrders.Click += new System.EventHandler(this.btnOrders_Click);
      // 
      // btnGroupByQuery
      // 
      this.btnGroupByQuery.Location = new System.Drawing.Point(572, 459);
      this.btnGroupByQuery.Margin = new System.Windows.Forms.Padding(4);
      this.btnGroupByQuery.Name = "btnGroupByQuery";
      this.btnGroupByQuery.Size = new System.Drawing.Size(188, 25);
      this.btnGroupByQuery.TabIndex = 12;
      this.btnGroupByQuery.Text = "Simulated &Group By Query";
      this.btnGroupByQuery.UseVisualStyleBackColor = true;
      this.btnGroupByQuery.Click += new System.EventHandler(this.btnGroupByQuery_Click);
      // 
      // btnCustomers
      // 
      this.btnCustomers.Location = new System.Drawing.Point(310, 459);
      this.btnCustomers.Margin = new System.Windows.Forms.Padding(4);
      this.btnCustomers.Name = "btnCustomers";
      this.btnCustomers.Size = new System.Drawing.Size(123, 25);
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
      this.btnProducts.Location = new System.Drawing.Point(184, 459);
      this.btnProducts.Margin = new System.Windows.Forms.Padding(4);
      this.btnProducts.Name = "btnProducts";
      this.btnProducts.Size = new System.Drawing.Size(118, 25);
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
      this.chkLinqToRest.Location = new System.Drawing.Point(14, 494);
      this.chkLinqToRest.Name = "chkLinqToRest";
      this.chkLinqToRest.Size = new System.Drawing.Size(157, 22);
      this.chkLinqToRest.TabIndex = 14;
      this.chkLinqToRest.Text = "&LINQ to REST Queries";
      this.chkLinqToRest.UseVisualStyleBackColor = true;
      // 
      // btnPost
      // 
      this.btnPost.Location = new System.Drawing.Point(184, 491);
      this.btnPost.Margin = new System.Windows.Forms.Padding(4);
      this.btnPost.Name = "btnPost";
      this.btnPost.Size = new System.Drawing.Size(118, 25);
      this.btnPost.TabIndex = 15;
      this.btnPost.Text = "&Insert (POST)";
      this.btnPost.UseVisualStyleBackColor = true;
      this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new System.Drawing.Point(441, 490);
      this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(123, 25);
      this.btnDelete.TabIndex = 17;
      this.btnDelete.Text = "&Delete (DELETE)";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnUpdate
      // 
      this.btnUpdate.Location = new System.Drawing.Point(310, 490);
      this.btnUpdate.Margin = new System.Windows.Forms.Padding(4);
      this.btnUpdate.Name = "btnUpdate";
      this.btnUpdate.Size = new System.Drawing.Size(123, 25);
      this.btnUpdate.TabIndex = 16;
      this.btnUpdate.Text = "&Update (PUT)";
      this.btnUpdate.UseVisualStyleBackColor = true;
      this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(773, 528);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnUpdate);
      this.Controls.Add(this.btnPost);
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
      this.Text = "Test Client for ADO.NET Data Services Framework SP1 Beta with  Entity Framework" + 
    " SP1 Beta - Northwind Sample Database";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
