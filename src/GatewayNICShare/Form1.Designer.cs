namespace GatewayNICShare {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblPublic = new System.Windows.Forms.Label();
            this.cmbPublic = new System.Windows.Forms.ComboBox();
            this.lblPublicDetails = new System.Windows.Forms.Label();
            this.lblPrivate = new System.Windows.Forms.Label();
            this.cmbPrivate = new System.Windows.Forms.ComboBox();
            this.lblPrivateDetails = new System.Windows.Forms.Label();
            this.btnShare = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPublic
            // 
            this.lblPublic.Location = new System.Drawing.Point(12, 12);
            this.lblPublic.Name = "lblPublic";
            this.lblPublic.Size = new System.Drawing.Size(400, 20);
            this.lblPublic.Text = "Internet connection to share:";
            // 
            // cmbPublic
            // 
            this.cmbPublic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPublic.Location = new System.Drawing.Point(12, 35);
            this.cmbPublic.Name = "cmbPublic";
            this.cmbPublic.Size = new System.Drawing.Size(400, 21);
            this.cmbPublic.TabIndex = 0;
            this.cmbPublic.SelectedIndexChanged += new System.EventHandler(this.cmbPublic_SelectedIndexChanged);
            // 
            // lblPublicDetails
            // 
            this.lblPublicDetails.Location = new System.Drawing.Point(12, 60);
            this.lblPublicDetails.Name = "lblPublicDetails";
            this.lblPublicDetails.Size = new System.Drawing.Size(400, 40);
            // 
            // lblPrivate
            // 
            this.lblPrivate.Location = new System.Drawing.Point(12, 110);
            this.lblPrivate.Name = "lblPrivate";
            this.lblPrivate.Size = new System.Drawing.Size(400, 20);
            this.lblPrivate.Text = "Local network connection that receives it:";
            // 
            // cmbPrivate
            // 
            this.cmbPrivate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrivate.Location = new System.Drawing.Point(12, 133);
            this.cmbPrivate.Name = "cmbPrivate";
            this.cmbPrivate.Size = new System.Drawing.Size(400, 21);
            this.cmbPrivate.TabIndex = 1;
            this.cmbPrivate.SelectedIndexChanged += new System.EventHandler(this.cmbPrivate_SelectedIndexChanged);
            // 
            // lblPrivateDetails
            // 
            this.lblPrivateDetails.Location = new System.Drawing.Point(12, 158);
            this.lblPrivateDetails.Name = "lblPrivateDetails";
            this.lblPrivateDetails.Size = new System.Drawing.Size(400, 40);
            // 
            // btnShare
            // 
            this.btnShare.Location = new System.Drawing.Point(12, 208);
            this.btnShare.Name = "btnShare";
            this.btnShare.Size = new System.Drawing.Size(100, 25);
            this.btnShare.TabIndex = 2;
            this.btnShare.Text = "Share";
            this.btnShare.Click += new System.EventHandler(this.btnShare_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 243);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 40);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(424, 292);
            this.Controls.Add(this.lblPublic);
            this.Controls.Add(this.cmbPublic);
            this.Controls.Add(this.lblPublicDetails);
            this.Controls.Add(this.lblPrivate);
            this.Controls.Add(this.cmbPrivate);
            this.Controls.Add(this.lblPrivateDetails);
            this.Controls.Add(this.btnShare);
            this.Controls.Add(this.lblStatus);
            this.Name = "Form1";
            this.Text = "Share an internet connection";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPublic;
        private System.Windows.Forms.ComboBox cmbPublic;
        private System.Windows.Forms.Label lblPublicDetails;
        private System.Windows.Forms.Label lblPrivate;
        private System.Windows.Forms.ComboBox cmbPrivate;
        private System.Windows.Forms.Label lblPrivateDetails;
        private System.Windows.Forms.Button btnShare;
        private System.Windows.Forms.Label lblStatus;
    }
}
