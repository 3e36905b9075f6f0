namespace toolbox
{
    partial class XFTPToolBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Project");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importJobToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripAbout = new System.Windows.Forms.ToolStripButton();
            this.treeRet = new System.Windows.Forms.TreeView();
            this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupJob = new System.Windows.Forms.GroupBox();
            this.labelJobID = new System.Windows.Forms.Label();
            this.textJobID = new System.Windows.Forms.TextBox();
            this.labelOperator = new System.Windows.Forms.Label();
            this.textOperator = new System.Windows.Forms.TextBox();
            this.labelComp = new System.Windows.Forms.Label();
            this.textComp = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textPhone = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.textDate = new System.Windows.Forms.TextBox();
            this.labelJobIDS = new System.Windows.Forms.Label();
            this.textJobIDS = new System.Windows.Forms.TextBox();
            this.labelCompanyS = new System.Windows.Forms.Label();
            this.textCompanyS = new System.Windows.Forms.TextBox();
            this.labelAddressS = new System.Windows.Forms.Label();
            this.textAddressS = new System.Windows.Forms.TextBox();
            this.labelCityS = new System.Windows.Forms.Label();
            this.textCityS = new System.Windows.Forms.TextBox();
            this.labelContactS = new System.Windows.Forms.Label();
            this.textContactS = new System.Windows.Forms.TextBox();
            this.labelTelS = new System.Windows.Forms.Label();
            this.textTelS = new System.Windows.Forms.TextBox();
            this.labelEmailS = new System.Windows.Forms.Label();
            this.textEmailS = new System.Windows.Forms.TextBox();
            this.labelPostCodeS = new System.Windows.Forms.Label();
            this.textPostCodeS = new System.Windows.Forms.TextBox();
            this.listRet = new System.Windows.Forms.ListView();
            this.columnNo = new System.Windows.Forms.ColumnHeader();
            this.columnCableID = new System.Windows.Forms.ColumnHeader();
            this.columnConfig = new System.Windows.Forms.ColumnHeader();
            this.columnLimit = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.columnFile = new System.Windows.Forms.ColumnHeader();
            this.listRetSimple = new System.Windows.Forms.ListView();
            this.columnItem = new System.Windows.Forms.ColumnHeader();
            this.columnMargin = new System.Windows.Forms.ColumnHeader();
            this.btnSum = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuTree.SuspendLayout();
            this.groupJob.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importJobToolStripMenuItem,
            this.toolStripSeparator1,
            this.printPreviewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.bulkPrintPreview,
            this.bulkPrint});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importJobToolStripMenuItem
            // 
            this.importJobToolStripMenuItem.Name = "importJobToolStripMenuItem";
            this.importJobToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importJobToolStripMenuItem.Text = "&Import Job...";
            this.importJobToolStripMenuItem.Click += new System.EventHandler(this.importJobToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem.Text = "&Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // bulkPrintPreview
            // 
            this.bulkPrintPreview.Name = "bulkPrintPreview";
            this.bulkPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.bulkPrintPreview.Text = "Bulk Print Previe&w";
            this.bulkPrintPreview.Click += new System.EventHandler(this.bulkPrintPreview_Click);
            // 
            // bulkPrint
            // 
            this.bulkPrint.Name = "bulkPrint";
            this.bulkPrint.Size = new System.Drawing.Size(180, 22);
            this.bulkPrint.Text = "&Bulk Print";
            this.bulkPrint.Click += new System.EventHandler(this.bulkPrint_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutHelp});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutHelp
            // 
            this.aboutHelp.Name = "aboutHelp";
            this.aboutHelp.Size = new System.Drawing.Size(180, 22);
            this.aboutHelp.Text = "&About";
            this.aboutHelp.Click += new System.EventHandler(this.aboutHelp_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPrint,
            this.toolStripAbout});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(40, 22);
            this.toolStripPrint.Text = "Print";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // toolStripAbout
            // 
            this.toolStripAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripAbout.Name = "toolStripAbout";
            this.toolStripAbout.Size = new System.Drawing.Size(40, 22);
            this.toolStripAbout.Text = "About";
            this.toolStripAbout.Click += new System.EventHandler(this.toolStripAbout_Click);
            // 
            // treeRet
            // 
            this.treeRet.ContextMenuStrip = this.contextMenuTree;
            this.treeRet.HideSelection = false;
            this.treeRet.Location = new System.Drawing.Point(12, 56);
            this.treeRet.Name = "treeRet";
            treeNode1.Name = "Project";
            treeNode1.Text = "Project";
            this.treeRet.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeRet.Size = new System.Drawing.Size(200, 572);
            this.treeRet.TabIndex = 2;
            this.treeRet.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeRet_NodeMouseDoubleClick);
            this.treeRet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeRet_MouseDown);
            // 
            // contextMenuTree
            // 
            this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.contextMenuTree.Name = "contextMenuTree";
            this.contextMenuTree.Size = new System.Drawing.Size(118, 26);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // groupJob
            // 
            this.groupJob.Controls.Add(this.labelJobID);
            this.groupJob.Controls.Add(this.textJobID);
            this.groupJob.Controls.Add(this.labelOperator);
            this.groupJob.Controls.Add(this.textOperator);
            this.groupJob.Controls.Add(this.labelComp);
            this.groupJob.Controls.Add(this.textComp);
            this.groupJob.Controls.Add(this.labelPhone);
            this.groupJob.Controls.Add(this.textPhone);
            this.groupJob.Controls.Add(this.labelDate);
            this.groupJob.Controls.Add(this.textDate);
            this.groupJob.Controls.Add(this.labelJobIDS);
            this.groupJob.Controls.Add(this.textJobIDS);
            this.groupJob.Controls.Add(this.labelCompanyS);
            this.groupJob.Controls.Add(this.textCompanyS);
            this.groupJob.Controls.Add(this.labelAddressS);
            this.groupJob.Controls.Add(this.textAddressS);
            this.groupJob.Controls.Add(this.labelCityS);
            this.groupJob.Controls.Add(this.textCityS);
            this.groupJob.Controls.Add(this.labelContactS);
            this.groupJob.Controls.Add(this.textContactS);
            this.groupJob.Controls.Add(this.labelTelS);
            this.groupJob.Controls.Add(this.textTelS);
            this.groupJob.Controls.Add(this.labelEmailS);
            this.groupJob.Controls.Add(this.textEmailS);
            this.groupJob.Controls.Add(this.labelPostCodeS);
            this.groupJob.Controls.Add(this.textPostCodeS);
            this.groupJob.Location = new System.Drawing.Point(220, 56);
            this.groupJob.Name = "groupJob";
            this.groupJob.Size = new System.Drawing.Size(768, 212);
            this.groupJob.TabIndex = 3;
            this.groupJob.TabStop = false;
            this.groupJob.Text = "Job Information";
            // 
            // labelJobID
            // 
            this.labelJobID.AutoSize = true;
            this.labelJobID.Location = new System.Drawing.Point(10, 25);
            this.labelJobID.Name = "labelJobID";
            this.labelJobID.Size = new System.Drawing.Size(110, 13);
            this.labelJobID.TabIndex = 0;
            this.labelJobID.Text = "Inspector_Job ID:";
            // 
            // textJobID
            // 
            this.textJobID.Location = new System.Drawing.Point(135, 22);
            this.textJobID.Name = "textJobID";
            this.textJobID.Size = new System.Drawing.Size(240, 20);
            this.textJobID.TabIndex = 1;
            // 
            // labelOperator
            // 
            this.labelOperator.AutoSize = true;
            this.labelOperator.Location = new System.Drawing.Point(10, 48);
            this.labelOperator.Name = "labelOperator";
            this.labelOperator.Size = new System.Drawing.Size(110, 13);
            this.labelOperator.TabIndex = 2;
            this.labelOperator.Text = "Inspector_Operator:";
            // 
            // textOperator
            // 
            this.textOperator.Location = new System.Drawing.Point(135, 45);
            this.textOperator.Name = "textOperator";
            this.textOperator.Size = new System.Drawing.Size(240, 20);
            this.textOperator.TabIndex = 3;
            // 
            // labelComp
            // 
            this.labelComp.AutoSize = true;
            this.labelComp.Location = new System.Drawing.Point(10, 71);
            this.labelComp.Name = "labelComp";
            this.labelComp.Size = new System.Drawing.Size(110, 13);
            this.labelComp.TabIndex = 4;
            this.labelComp.Text = "Inspector_Company:";
            // 
            // textComp
            // 
            this.textComp.Location = new System.Drawing.Point(135, 68);
            this.textComp.Name = "textComp";
            this.textComp.Size = new System.Drawing.Size(240, 20);
            this.textComp.TabIndex = 5;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(10, 94);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(110, 13);
            this.labelPhone.TabIndex = 6;
            this.labelPhone.Text = "Inspector_Tel:";
            // 
            // textPhone
            // 
            this.textPhone.Location = new System.Drawing.Point(135, 91);
            this.textPhone.Name = "textPhone";
            this.textPhone.Size = new System.Drawing.Size(240, 20);
            this.textPhone.TabIndex = 7;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(10, 117);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(110, 13);
            this.labelDate.TabIndex = 8;
            this.labelDate.Text = "Inspector_Date:";
            // 
            // textDate
            // 
            this.textDate.Location = new System.Drawing.Point(135, 114);
            this.textDate.Name = "textDate";
            this.textDate.Size = new System.Drawing.Size(240, 20);
            this.textDate.TabIndex = 9;
            // 
            // labelJobIDS
            // 
            this.labelJobIDS.AutoSize = true;
            this.labelJobIDS.Location = new System.Drawing.Point(390, 25);
            this.labelJobIDS.Name = "labelJobIDS";
            this.labelJobIDS.Size = new System.Drawing.Size(110, 13);
            this.labelJobIDS.TabIndex = 10;
            this.labelJobIDS.Text = "Site_Job ID:";
            // 
            // textJobIDS
            // 
            this.textJobIDS.Location = new System.Drawing.Point(515, 22);
            this.textJobIDS.Name = "textJobIDS";
            this.textJobIDS.Size = new System.Drawing.Size(240, 20);
            this.textJobIDS.TabIndex = 11;
            // 
            // labelCompanyS
            // 
            this.labelCompanyS.AutoSize = true;
            this.labelCompanyS.Location = new System.Drawing.Point(390, 48);
            this.labelCompanyS.Name = "labelCompanyS";
            this.labelCompanyS.Size = new System.Drawing.Size(110, 13);
            this.labelCompanyS.TabIndex = 12;
            this.labelCompanyS.Text = "Site_Company:";
            // 
            // textCompanyS
            // 
            this.textCompanyS.Location = new System.Drawing.Point(515, 45);
            this.textCompanyS.Name = "textCompanyS";
            this.textCompanyS.Size = new System.Drawing.Size(240, 20);
            this.textCompanyS.TabIndex = 13;
            // 
            // labelAddressS
            // 
            this.labelAddressS.AutoSize = true;
            this.labelAddressS.Location = new System.Drawing.Point(390, 71);
            this.labelAddressS.Name = "labelAddressS";
            this.labelAddressS.Size = new System.Drawing.Size(110, 13);
            this.labelAddressS.TabIndex = 14;
            this.labelAddressS.Text = "Site_Address:";
            // 
            // textAddressS
            // 
            this.textAddressS.Location = new System.Drawing.Point(515, 68);
            this.textAddressS.Name = "textAddressS";
            this.textAddressS.Size = new System.Drawing.Size(240, 20);
            this.textAddressS.TabIndex = 15;
            // 
            // labelCityS
            // 
            this.labelCityS.AutoSize = true;
            this.labelCityS.Location = new System.Drawing.Point(390, 94);
            this.labelCityS.Name = "labelCityS";
            this.labelCityS.Size = new System.Drawing.Size(110, 13);
            this.labelCityS.TabIndex = 16;
            this.labelCityS.Text = "Site_City:";
            // 
            // textCityS
            // 
            this.textCityS.Location = new System.Drawing.Point(515, 91);
            this.textCityS.Name = "textCityS";
            this.textCityS.Size = new System.Drawing.Size(240, 20);
            this.textCityS.TabIndex = 17;
            // 
            // labelContactS
            // 
            this.labelContactS.AutoSize = true;
            this.labelContactS.Location = new System.Drawing.Point(390, 117);
            this.labelContactS.Name = "labelContactS";
            this.labelContactS.Size = new System.Drawing.Size(110, 13);
            this.labelContactS.TabIndex = 18;
            this.labelContactS.Text = "Site_Contact:";
            // 
            // textContactS
            // 
            this.textContactS.Location = new System.Drawing.Point(515, 114);
            this.textContactS.Name = "textContactS";
            this.textContactS.Size = new System.Drawing.Size(240, 20);
            this.textContactS.TabIndex = 19;
            // 
            // labelTelS
            // 
            this.labelTelS.AutoSize = true;
            this.labelTelS.Location = new System.Drawing.Point(390, 140);
            this.labelTelS.Name = "labelTelS";
            this.labelTelS.Size = new System.Drawing.Size(110, 13);
            this.labelTelS.TabIndex = 20;
            this.labelTelS.Text = "Site_Tel:";
            // 
            // textTelS
            // 
            this.textTelS.Location = new System.Drawing.Point(515, 137);
            this.textTelS.Name = "textTelS";
            this.textTelS.Size = new System.Drawing.Size(240, 20);
            this.textTelS.TabIndex = 21;
            // 
            // labelEmailS
            // 
            this.labelEmailS.AutoSize = true;
            this.labelEmailS.Location = new System.Drawing.Point(390, 163);
            this.labelEmailS.Name = "labelEmailS";
            this.labelEmailS.Size = new System.Drawing.Size(110, 13);
            this.labelEmailS.TabIndex = 22;
            this.labelEmailS.Text = "Site_Email:";
            // 
            // textEmailS
            // 
            this.textEmailS.Location = new System.Drawing.Point(515, 160);
            this.textEmailS.Name = "textEmailS";
            this.textEmailS.Size = new System.Drawing.Size(240, 20);
            this.textEmailS.TabIndex = 23;
            // 
            // labelPostCodeS
            // 
            this.labelPostCodeS.AutoSize = true;
            this.labelPostCodeS.Location = new System.Drawing.Point(390, 186);
            this.labelPostCodeS.Name = "labelPostCodeS";
            this.labelPostCodeS.Size = new System.Drawing.Size(110, 13);
            this.labelPostCodeS.TabIndex = 24;
            this.labelPostCodeS.Text = "Site_Postcode:";
            // 
            // textPostCodeS
            // 
            this.textPostCodeS.Location = new System.Drawing.Point(515, 183);
            this.textPostCodeS.Name = "textPostCodeS";
            this.textPostCodeS.Size = new System.Drawing.Size(240, 20);
            this.textPostCodeS.TabIndex = 25;
            // 
            // listRet
            // 
            this.listRet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNo,
            this.columnCableID,
            this.columnConfig,
            this.columnLimit,
            this.columnDate,
            this.columnResult,
            this.columnFile});
            this.listRet.FullRowSelect = true;
            this.listRet.HideSelection = false;
            this.listRet.Location = new System.Drawing.Point(220, 276);
            this.listRet.MultiSelect = false;
            this.listRet.Name = "listRet";
            this.listRet.Size = new System.Drawing.Size(540, 352);
            this.listRet.TabIndex = 4;
            this.listRet.UseCompatibleStateImageBehavior = false;
            this.listRet.View = System.Windows.Forms.View.Details;
            this.listRet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listRet_MouseClick);
            this.listRet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listRet_MouseDoubleClick);
            // 
            // columnNo
            // 
            this.columnNo.Text = "No.";
            this.columnNo.Width = 40;
            // 
            // columnCableID
            // 
            this.columnCableID.Text = "Cable ID";
            this.columnCableID.Width = 130;
            // 
            // columnConfig
            // 
            this.columnConfig.Text = "Configuration";
            this.columnConfig.Width = 100;
            // 
            // columnLimit
            // 
            this.columnLimit.Text = "Limit";
            this.columnLimit.Width = 80;
            // 
            // columnDate
            // 
            this.columnDate.Text = "Date";
            this.columnDate.Width = 130;
            // 
            // columnResult
            // 
            this.columnResult.Text = "Result";
            this.columnResult.Width = 50;
            // 
            // columnFile
            // 
            this.columnFile.Text = "File";
            this.columnFile.Width = 200;
            // 
            // listRetSimple
            // 
            this.listRetSimple.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnItem,
            this.columnMargin});
            this.listRetSimple.FullRowSelect = true;
            this.listRetSimple.Location = new System.Drawing.Point(768, 276);
            this.listRetSimple.Name = "listRetSimple";
            this.listRetSimple.Size = new System.Drawing.Size(220, 316);
            this.listRetSimple.TabIndex = 5;
            this.listRetSimple.UseCompatibleStateImageBehavior = false;
            this.listRetSimple.View = System.Windows.Forms.View.Details;
            // 
            // columnItem
            // 
            this.columnItem.Text = "Test Item";
            this.columnItem.Width = 110;
            // 
            // columnMargin
            // 
            this.columnMargin.Text = "Worst Margin";
            this.columnMargin.Width = 90;
            // 
            // btnSum
            // 
            this.btnSum.Location = new System.Drawing.Point(768, 600);
            this.btnSum.Name = "btnSum";
            this.btnSum.Size = new System.Drawing.Size(105, 28);
            this.btnSum.TabIndex = 6;
            this.btnSum.Text = "Summary";
            this.btnSum.UseVisualStyleBackColor = true;
            this.btnSum.Click += new System.EventHandler(this.btnSum_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(883, 600);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(105, 28);
            this.btnDetail.TabIndex = 7;
            this.btnDetail.Text = "Detail";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // XFTPToolBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnSum);
            this.Controls.Add(this.listRetSimple);
            this.Controls.Add(this.listRet);
            this.Controls.Add(this.groupJob);
            this.Controls.Add(this.treeRet);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "XFTPToolBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cable Test ToolBox";
            this.Load += new System.EventHandler(this.XFTPToolBox_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuTree.ResumeLayout(false);
            this.groupJob.ResumeLayout(false);
            this.groupJob.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importJobToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bulkPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem bulkPrint;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutHelp;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStripButton toolStripAbout;
        private System.Windows.Forms.TreeView treeRet;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupJob;
        private System.Windows.Forms.Label labelJobID;
        private System.Windows.Forms.TextBox textJobID;
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.TextBox textOperator;
        private System.Windows.Forms.Label labelComp;
        private System.Windows.Forms.TextBox textComp;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox textPhone;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textDate;
        private System.Windows.Forms.Label labelJobIDS;
        private System.Windows.Forms.TextBox textJobIDS;
        private System.Windows.Forms.Label labelCompanyS;
        private System.Windows.Forms.TextBox textCompanyS;
        private System.Windows.Forms.Label labelAddressS;
        private System.Windows.Forms.TextBox textAddressS;
        private System.Windows.Forms.Label labelCityS;
        private System.Windows.Forms.TextBox textCityS;
        private System.Windows.Forms.Label labelContactS;
        private System.Windows.Forms.TextBox textContactS;
        private System.Windows.Forms.Label labelTelS;
        private System.Windows.Forms.TextBox textTelS;
        private System.Windows.Forms.Label labelEmailS;
        private System.Windows.Forms.TextBox textEmailS;
        private System.Windows.Forms.Label labelPostCodeS;
        private System.Windows.Forms.TextBox textPostCodeS;
        private System.Windows.Forms.ListView listRet;
        private System.Windows.Forms.ColumnHeader columnNo;
        private System.Windows.Forms.ColumnHeader columnCableID;
        private System.Windows.Forms.ColumnHeader columnConfig;
        private System.Windows.Forms.ColumnHeader columnLimit;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnResult;
        private System.Windows.Forms.ColumnHeader columnFile;
        private System.Windows.Forms.ListView listRetSimple;
        private System.Windows.Forms.ColumnHeader columnItem;
        private System.Windows.Forms.ColumnHeader columnMargin;
        private System.Windows.Forms.Button btnSum;
        private System.Windows.Forms.Button btnDetail;
    }
}
