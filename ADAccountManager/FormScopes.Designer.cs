namespace ADAccountManager
{
    partial class FormScopes
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.lblScope = new System.Windows.Forms.Label();
            this.lblDomainControllers = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.txtScope = new System.Windows.Forms.TextBox();
            this.txtDomainControllers = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lvScopes = new System.Windows.Forms.ListView();
            this.colDomainName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colScope = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUsername = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDomainControllers = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblMessage = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlInput, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lvScopes, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMessage, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Silver;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Domain Scopes";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new System.Windows.Forms.PaintEventHandler(FormBase.PaintHeaderLabel);
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.lblDomainName);
            this.pnlInput.Controls.Add(this.lblScope);
            this.pnlInput.Controls.Add(this.lblDomainControllers);
            this.pnlInput.Controls.Add(this.lblUsername);
            this.pnlInput.Controls.Add(this.lblPassword);
            this.pnlInput.Controls.Add(this.txtDomainName);
            this.pnlInput.Controls.Add(this.txtScope);
            this.pnlInput.Controls.Add(this.txtDomainControllers);
            this.pnlInput.Controls.Add(this.txtUsername);
            this.pnlInput.Controls.Add(this.txtPassword);
            this.pnlInput.Controls.Add(this.btnAdd);
            this.pnlInput.Controls.Add(this.btnCheck);
            this.pnlInput.Controls.Add(this.btnRemove);
            this.pnlInput.Controls.Add(this.btnSave);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.TabIndex = 1;
            // 
            // lblDomainName
            // 
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.Location = new System.Drawing.Point(10, 10);
            this.lblDomainName.Name = "lblDomainName";
            this.lblDomainName.Text = "Domain name:";
            // 
            // lblScope
            // 
            this.lblScope.AutoSize = true;
            this.lblScope.Location = new System.Drawing.Point(10, 36);
            this.lblScope.Name = "lblScope";
            this.lblScope.Text = "Scope (DN):";
            // 
            // lblDomainControllers
            // 
            this.lblDomainControllers.AutoSize = true;
            this.lblDomainControllers.Location = new System.Drawing.Point(10, 62);
            this.lblDomainControllers.Name = "lblDomainControllers";
            this.lblDomainControllers.Text = "Domain controllers:";
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(460, 10);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "User name:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(460, 36);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtDomainName
            // 
            this.txtDomainName.Location = new System.Drawing.Point(130, 7);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(300, 20);
            this.txtDomainName.TabIndex = 0;
            // 
            // txtScope
            // 
            this.txtScope.Location = new System.Drawing.Point(130, 33);
            this.txtScope.Name = "txtScope";
            this.txtScope.Size = new System.Drawing.Size(300, 20);
            this.txtScope.TabIndex = 1;
            // 
            // txtDomainControllers
            // 
            this.txtDomainControllers.Location = new System.Drawing.Point(130, 59);
            this.txtDomainControllers.Name = "txtDomainControllers";
            this.txtDomainControllers.Size = new System.Drawing.Size(300, 20);
            this.txtDomainControllers.TabIndex = 2;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(560, 7);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(250, 20);
            this.txtUsername.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(560, 33);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(130, 90);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(215, 90);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(80, 25);
            this.btnCheck.TabIndex = 6;
            this.btnCheck.Text = "Check";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(300, 90);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 25);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(385, 90);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvScopes
            // 
            this.lvScopes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDomainName,
            this.colScope,
            this.colUsername,
            this.colDomainControllers,
            this.colStatus});
            this.lvScopes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvScopes.FullRowSelect = true;
            this.lvScopes.HideSelection = false;
            this.lvScopes.Name = "lvScopes";
            this.lvScopes.TabIndex = 2;
            this.lvScopes.UseCompatibleStateImageBehavior = false;
            this.lvScopes.View = System.Windows.Forms.View.Details;
            this.lvScopes.SelectedIndexChanged += new System.EventHandler(this.lvScopes_SelectedIndexChanged);
            // 
            // colDomainName
            // 
            this.colDomainName.Text = "Domain";
            this.colDomainName.Width = 120;
            // 
            // colScope
            // 
            this.colScope.Text = "Scope";
            this.colScope.Width = 220;
            // 
            // colUsername
            // 
            this.colUsername.Text = "User";
            this.colUsername.Width = 260;
            // 
            // colDomainControllers
            // 
            this.colDomainControllers.Text = "Domain controllers";
            this.colDomainControllers.Width = 160;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 100;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 3;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormScopes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormScopes";
            this.Text = "Domains";
            this.Load += new System.EventHandler(this.FormScopes_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Label lblDomainName;
        private System.Windows.Forms.Label lblScope;
        private System.Windows.Forms.Label lblDomainControllers;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.TextBox txtScope;
        private System.Windows.Forms.TextBox txtDomainControllers;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView lvScopes;
        private System.Windows.Forms.ColumnHeader colDomainName;
        private System.Windows.Forms.ColumnHeader colScope;
        private System.Windows.Forms.ColumnHeader colUsername;
        private System.Windows.Forms.ColumnHeader colDomainControllers;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.Label lblMessage;
    }
}
