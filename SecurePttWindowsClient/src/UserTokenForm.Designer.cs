namespace SecurePttWindowsClient
{
    partial class UserTokenForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTokenForm));
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.uxLabelTitle = new System.Windows.Forms.Label();
            this.uxPanelUserDecide = new System.Windows.Forms.Panel();
            this.uxLabelText = new System.Windows.Forms.Label();
            this.uxButonGenerate = new SecurePttWindowsClient.MyButton();
            this.uxButtonImport = new SecurePttWindowsClient.MyButton();
            this.uxButtonIgnore = new SecurePttWindowsClient.MyButton();
            this.uxPanelPassword = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.uxTextBoxPassword = new System.Windows.Forms.TextBox();
            this.uxLabelEnterPswdCaption = new System.Windows.Forms.Label();
            this.uxLabelEnterPswdMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uxButtonPasswordOk = new SecurePttWindowsClient.MyButton();
            this.uxButtonPasswordCancel = new SecurePttWindowsClient.MyButton();
            this.uxPanelGenerating = new System.Windows.Forms.Panel();
            this.progressPicture = new System.Windows.Forms.PictureBox();
            this.uxLabelProgressMessage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.uxButtonCancelGenerate = new SecurePttWindowsClient.MyButton();
            this.uxPanelManageToken = new System.Windows.Forms.Panel();
            this.uxManageDelete = new SecurePttWindowsClient.MyButton();
            this.uxManageExport = new SecurePttWindowsClient.MyButton();
            this.uxManageImport = new SecurePttWindowsClient.MyButton();
            this.uxManageGenerate = new SecurePttWindowsClient.MyButton();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.uxManageCancel = new SecurePttWindowsClient.MyButton();
            this.uxPanelMessage = new System.Windows.Forms.Panel();
            this.uxMessageCancel = new SecurePttWindowsClient.MyButton();
            this.uxMessageOk = new SecurePttWindowsClient.MyButton();
            this.uxlabelCaption = new System.Windows.Forms.Label();
            this.uxLabelMessage = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.uxPanelPIN = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.uxTextBoxPIN = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.uxButtonPINOk = new SecurePttWindowsClient.MyButton();
            this.uxButtonPINIgnore = new SecurePttWindowsClient.MyButton();
            this.BaloonToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.uxPanelUserDecide.SuspendLayout();
            this.uxPanelPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.uxPanelGenerating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.uxPanelManageToken.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.uxPanelMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.uxPanelPIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // uxLabelTitle
            // 
            resources.ApplyResources(this.uxLabelTitle, "uxLabelTitle");
            this.uxLabelTitle.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelTitle.Name = "uxLabelTitle";
            // 
            // uxPanelUserDecide
            // 
            this.uxPanelUserDecide.BackColor = System.Drawing.Color.Transparent;
            this.uxPanelUserDecide.Controls.Add(this.uxLabelTitle);
            this.uxPanelUserDecide.Controls.Add(this.uxLabelText);
            this.uxPanelUserDecide.Controls.Add(this.pictureBox6);
            this.uxPanelUserDecide.Controls.Add(this.uxButonGenerate);
            this.uxPanelUserDecide.Controls.Add(this.uxButtonImport);
            this.uxPanelUserDecide.Controls.Add(this.uxButtonIgnore);
            resources.ApplyResources(this.uxPanelUserDecide, "uxPanelUserDecide");
            this.uxPanelUserDecide.Name = "uxPanelUserDecide";
            // 
            // uxLabelText
            // 
            resources.ApplyResources(this.uxLabelText, "uxLabelText");
            this.uxLabelText.Name = "uxLabelText";
            // 
            // uxButonGenerate
            // 
            this.uxButonGenerate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButonGenerate.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButonGenerate.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButonGenerate.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButonGenerate.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButonGenerate, "uxButonGenerate");
            this.uxButonGenerate.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButonGenerate.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButonGenerate.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButonGenerate.Name = "uxButonGenerate";
            this.uxButonGenerate.UseVisualStyleBackColor = false;
            this.uxButonGenerate.Click += new System.EventHandler(this.uxButonGenerate_Click);
            // 
            // uxButtonImport
            // 
            this.uxButtonImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonImport.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonImport.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonImport.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonImport.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonImport, "uxButtonImport");
            this.uxButtonImport.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonImport.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonImport.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonImport.Name = "uxButtonImport";
            this.uxButtonImport.UseVisualStyleBackColor = false;
            this.uxButtonImport.Click += new System.EventHandler(this.uxButtonImport_Click);
            // 
            // uxButtonIgnore
            // 
            this.uxButtonIgnore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonIgnore.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonIgnore.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonIgnore.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonIgnore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonIgnore.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonIgnore, "uxButtonIgnore");
            this.uxButtonIgnore.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonIgnore.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonIgnore.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonIgnore.Name = "uxButtonIgnore";
            this.uxButtonIgnore.UseVisualStyleBackColor = false;
            this.uxButtonIgnore.Click += new System.EventHandler(this.IgnoreTokenServiceClick);
            // 
            // uxPanelPassword
            // 
            this.uxPanelPassword.BackColor = System.Drawing.Color.Transparent;
            this.uxPanelPassword.Controls.Add(this.label3);
            this.uxPanelPassword.Controls.Add(this.uxTextBoxPassword);
            this.uxPanelPassword.Controls.Add(this.uxLabelEnterPswdCaption);
            this.uxPanelPassword.Controls.Add(this.uxLabelEnterPswdMessage);
            this.uxPanelPassword.Controls.Add(this.pictureBox1);
            this.uxPanelPassword.Controls.Add(this.uxButtonPasswordOk);
            this.uxPanelPassword.Controls.Add(this.uxButtonPasswordCancel);
            resources.ApplyResources(this.uxPanelPassword, "uxPanelPassword");
            this.uxPanelPassword.Name = "uxPanelPassword";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uxTextBoxPassword
            // 
            this.uxTextBoxPassword.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.uxTextBoxPassword, "uxTextBoxPassword");
            this.uxTextBoxPassword.Name = "uxTextBoxPassword";
            this.uxTextBoxPassword.UseSystemPasswordChar = true;
            this.uxTextBoxPassword.TextChanged += new System.EventHandler(this.ValidatePassword);
            // 
            // uxLabelEnterPswdCaption
            // 
            resources.ApplyResources(this.uxLabelEnterPswdCaption, "uxLabelEnterPswdCaption");
            this.uxLabelEnterPswdCaption.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelEnterPswdCaption.Name = "uxLabelEnterPswdCaption";
            // 
            // uxLabelEnterPswdMessage
            // 
            resources.ApplyResources(this.uxLabelEnterPswdMessage, "uxLabelEnterPswdMessage");
            this.uxLabelEnterPswdMessage.Name = "uxLabelEnterPswdMessage";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // uxButtonPasswordOk
            // 
            this.uxButtonPasswordOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordOk.BorderPushed = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.uxButtonPasswordOk, "uxButtonPasswordOk");
            this.uxButtonPasswordOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordOk.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordOk.Name = "uxButtonPasswordOk";
            this.uxButtonPasswordOk.TabStop = false;
            this.uxButtonPasswordOk.UseVisualStyleBackColor = false;
            this.uxButtonPasswordOk.Click += new System.EventHandler(this.uxButtonPasswordOk_Click);
            // 
            // uxButtonPasswordCancel
            // 
            this.uxButtonPasswordCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonPasswordCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonPasswordCancel, "uxButtonPasswordCancel");
            this.uxButtonPasswordCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordCancel.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordCancel.Name = "uxButtonPasswordCancel";
            this.uxButtonPasswordCancel.TabStop = false;
            this.uxButtonPasswordCancel.UseVisualStyleBackColor = false;
            this.uxButtonPasswordCancel.Click += new System.EventHandler(this.uxButtonPasswordCancel_Click);
            // 
            // uxPanelGenerating
            // 
            this.uxPanelGenerating.BackColor = System.Drawing.Color.Transparent;
            this.uxPanelGenerating.Controls.Add(this.progressPicture);
            this.uxPanelGenerating.Controls.Add(this.uxLabelProgressMessage);
            this.uxPanelGenerating.Controls.Add(this.label4);
            this.uxPanelGenerating.Controls.Add(this.pictureBox2);
            this.uxPanelGenerating.Controls.Add(this.uxButtonCancelGenerate);
            resources.ApplyResources(this.uxPanelGenerating, "uxPanelGenerating");
            this.uxPanelGenerating.Name = "uxPanelGenerating";
            // 
            // progressPicture
            // 
            resources.ApplyResources(this.progressPicture, "progressPicture");
            this.progressPicture.Name = "progressPicture";
            this.progressPicture.TabStop = false;
            // 
            // uxLabelProgressMessage
            // 
            resources.ApplyResources(this.uxLabelProgressMessage, "uxLabelProgressMessage");
            this.uxLabelProgressMessage.Name = "uxLabelProgressMessage";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DarkRed;
            this.label4.Name = "label4";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // uxButtonCancelGenerate
            // 
            this.uxButtonCancelGenerate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonCancelGenerate.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonCancelGenerate.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonCancelGenerate.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonCancelGenerate.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonCancelGenerate, "uxButtonCancelGenerate");
            this.uxButtonCancelGenerate.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonCancelGenerate.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonCancelGenerate.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonCancelGenerate.Name = "uxButtonCancelGenerate";
            this.uxButtonCancelGenerate.TabStop = false;
            this.uxButtonCancelGenerate.UseVisualStyleBackColor = false;
            this.uxButtonCancelGenerate.Click += new System.EventHandler(this.CancelGeneratingTokenClick);
            // 
            // uxPanelManageToken
            // 
            this.uxPanelManageToken.BackColor = System.Drawing.Color.Transparent;
            this.uxPanelManageToken.Controls.Add(this.uxManageDelete);
            this.uxPanelManageToken.Controls.Add(this.uxManageExport);
            this.uxPanelManageToken.Controls.Add(this.uxManageImport);
            this.uxPanelManageToken.Controls.Add(this.uxManageGenerate);
            this.uxPanelManageToken.Controls.Add(this.label6);
            this.uxPanelManageToken.Controls.Add(this.pictureBox4);
            this.uxPanelManageToken.Controls.Add(this.uxManageCancel);
            resources.ApplyResources(this.uxPanelManageToken, "uxPanelManageToken");
            this.uxPanelManageToken.Name = "uxPanelManageToken";
            // 
            // uxManageDelete
            // 
            this.uxManageDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageDelete.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxManageDelete.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxManageDelete.BorderPushed = System.Drawing.Color.LightGray;
            this.uxManageDelete.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxManageDelete, "uxManageDelete");
            this.uxManageDelete.ForeColor = System.Drawing.Color.DarkRed;
            this.uxManageDelete.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageDelete.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxManageDelete.Name = "uxManageDelete";
            this.uxManageDelete.UseVisualStyleBackColor = false;
            this.uxManageDelete.Click += new System.EventHandler(this.uxManageDelete_Click);
            // 
            // uxManageExport
            // 
            this.uxManageExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageExport.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxManageExport.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxManageExport.BorderPushed = System.Drawing.Color.LightGray;
            this.uxManageExport.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxManageExport, "uxManageExport");
            this.uxManageExport.ForeColor = System.Drawing.Color.DarkRed;
            this.uxManageExport.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageExport.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxManageExport.Name = "uxManageExport";
            this.uxManageExport.UseVisualStyleBackColor = false;
            this.uxManageExport.Click += new System.EventHandler(this.uxManageExport_Click);
            // 
            // uxManageImport
            // 
            this.uxManageImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageImport.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxManageImport.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxManageImport.BorderPushed = System.Drawing.Color.LightGray;
            this.uxManageImport.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxManageImport, "uxManageImport");
            this.uxManageImport.ForeColor = System.Drawing.Color.DarkRed;
            this.uxManageImport.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageImport.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxManageImport.Name = "uxManageImport";
            this.uxManageImport.UseVisualStyleBackColor = false;
            this.uxManageImport.Click += new System.EventHandler(this.uxManageImport_Click);
            // 
            // uxManageGenerate
            // 
            this.uxManageGenerate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageGenerate.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxManageGenerate.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxManageGenerate.BorderPushed = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.uxManageGenerate, "uxManageGenerate");
            this.uxManageGenerate.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxManageGenerate.ForeColor = System.Drawing.Color.DarkRed;
            this.uxManageGenerate.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageGenerate.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxManageGenerate.Name = "uxManageGenerate";
            this.uxManageGenerate.UseVisualStyleBackColor = false;
            this.uxManageGenerate.Click += new System.EventHandler(this.uxManageGenerate_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.DarkRed;
            this.label6.Name = "label6";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // uxManageCancel
            // 
            this.uxManageCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxManageCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxManageCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxManageCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxManageCancel, "uxManageCancel");
            this.uxManageCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxManageCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxManageCancel.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxManageCancel.Name = "uxManageCancel";
            this.uxManageCancel.UseVisualStyleBackColor = false;
            this.uxManageCancel.Click += new System.EventHandler(this.uxManageCancel_Click);
            // 
            // uxPanelMessage
            // 
            this.uxPanelMessage.BackColor = System.Drawing.Color.Transparent;
            this.uxPanelMessage.Controls.Add(this.uxMessageCancel);
            this.uxPanelMessage.Controls.Add(this.uxMessageOk);
            this.uxPanelMessage.Controls.Add(this.uxlabelCaption);
            this.uxPanelMessage.Controls.Add(this.uxLabelMessage);
            this.uxPanelMessage.Controls.Add(this.pictureBox5);
            resources.ApplyResources(this.uxPanelMessage, "uxPanelMessage");
            this.uxPanelMessage.Name = "uxPanelMessage";
            // 
            // uxMessageCancel
            // 
            this.uxMessageCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxMessageCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxMessageCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxMessageCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxMessageCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxMessageCancel, "uxMessageCancel");
            this.uxMessageCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxMessageCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxMessageCancel.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxMessageCancel.Name = "uxMessageCancel";
            this.uxMessageCancel.TabStop = false;
            this.uxMessageCancel.UseVisualStyleBackColor = false;
            this.uxMessageCancel.Click += new System.EventHandler(this.uxMessageCancel_Click);
            // 
            // uxMessageOk
            // 
            this.uxMessageOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxMessageOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxMessageOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxMessageOk.BorderPushed = System.Drawing.Color.LightGray;
            this.uxMessageOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxMessageOk, "uxMessageOk");
            this.uxMessageOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxMessageOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxMessageOk.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxMessageOk.Name = "uxMessageOk";
            this.uxMessageOk.TabStop = false;
            this.uxMessageOk.UseVisualStyleBackColor = false;
            this.uxMessageOk.Click += new System.EventHandler(this.uxMessageOk_Click);
            // 
            // uxlabelCaption
            // 
            resources.ApplyResources(this.uxlabelCaption, "uxlabelCaption");
            this.uxlabelCaption.ForeColor = System.Drawing.Color.DarkRed;
            this.uxlabelCaption.Name = "uxlabelCaption";
            // 
            // uxLabelMessage
            // 
            resources.ApplyResources(this.uxLabelMessage, "uxLabelMessage");
            this.uxLabelMessage.Name = "uxLabelMessage";
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // uxPanelPIN
            // 
            this.uxPanelPIN.BackColor = System.Drawing.Color.Transparent;
            this.uxPanelPIN.Controls.Add(this.label5);
            this.uxPanelPIN.Controls.Add(this.uxTextBoxPIN);
            this.uxPanelPIN.Controls.Add(this.label7);
            this.uxPanelPIN.Controls.Add(this.label8);
            this.uxPanelPIN.Controls.Add(this.pictureBox7);
            this.uxPanelPIN.Controls.Add(this.uxButtonPINOk);
            this.uxPanelPIN.Controls.Add(this.uxButtonPINIgnore);
            resources.ApplyResources(this.uxPanelPIN, "uxPanelPIN");
            this.uxPanelPIN.Name = "uxPanelPIN";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uxTextBoxPIN
            // 
            this.uxTextBoxPIN.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.uxTextBoxPIN, "uxTextBoxPIN");
            this.uxTextBoxPIN.Name = "uxTextBoxPIN";
            this.uxTextBoxPIN.UseSystemPasswordChar = true;
            this.uxTextBoxPIN.TextChanged += new System.EventHandler(this.ValidatePIN);
            this.uxTextBoxPIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumericFormatInput);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.DarkRed;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // uxButtonPINOk
            // 
            this.uxButtonPINOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPINOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPINOk.BorderPushed = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.uxButtonPINOk, "uxButtonPINOk");
            this.uxButtonPINOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonPINOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPINOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINOk.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPINOk.Name = "uxButtonPINOk";
            this.uxButtonPINOk.TabStop = false;
            this.uxButtonPINOk.UseVisualStyleBackColor = false;
            this.uxButtonPINOk.Click += new System.EventHandler(this.uxButtonPINOk_Click);
            // 
            // uxButtonPINIgnore
            // 
            this.uxButtonPINIgnore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINIgnore.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPINIgnore.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPINIgnore.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonPINIgnore.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonPINIgnore, "uxButtonPINIgnore");
            this.uxButtonPINIgnore.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPINIgnore.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINIgnore.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPINIgnore.Name = "uxButtonPINIgnore";
            this.uxButtonPINIgnore.TabStop = false;
            this.uxButtonPINIgnore.UseVisualStyleBackColor = false;
            this.uxButtonPINIgnore.Click += new System.EventHandler(this.IgnoreTokenServiceClick);
            // 
            // BaloonToolTip
            // 
            this.BaloonToolTip.AutomaticDelay = 0;
            this.BaloonToolTip.AutoPopDelay = 5000;
            this.BaloonToolTip.InitialDelay = 500;
            this.BaloonToolTip.IsBalloon = true;
            this.BaloonToolTip.ReshowDelay = 100;
            this.BaloonToolTip.ShowAlways = true;
            this.BaloonToolTip.UseAnimation = false;
            this.BaloonToolTip.UseFading = false;
            // 
            // UserTokenForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.ControlBox = false;
            this.Controls.Add(this.uxPanelMessage);
            this.Controls.Add(this.uxPanelUserDecide);
            this.Controls.Add(this.uxPanelPIN);
            this.Controls.Add(this.uxPanelPassword);
            this.Controls.Add(this.uxPanelGenerating);
            this.Controls.Add(this.uxPanelManageToken);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "UserTokenForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserTokenForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.uxPanelUserDecide.ResumeLayout(false);
            this.uxPanelPassword.ResumeLayout(false);
            this.uxPanelPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.uxPanelGenerating.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.uxPanelManageToken.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.uxPanelMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.uxPanelPIN.ResumeLayout(false);
            this.uxPanelPIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MyButton uxButtonIgnore;

        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label uxLabelTitle;
        private System.Windows.Forms.Panel uxPanelUserDecide;
        private MyButton uxButonGenerate;
        private System.Windows.Forms.Label uxLabelText;
        private System.Windows.Forms.Panel uxPanelPassword;
        private System.Windows.Forms.Label uxLabelEnterPswdCaption;
        private System.Windows.Forms.Label uxLabelEnterPswdMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MyButton uxButtonPasswordOk;
        private MyButton uxButtonPasswordCancel;
        private System.Windows.Forms.TextBox uxTextBoxPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel uxPanelGenerating;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private MyButton uxButtonCancelGenerate;
        private System.Windows.Forms.PictureBox progressPicture;
        private System.Windows.Forms.Panel uxPanelManageToken;
        private MyButton uxManageExport;
        private MyButton uxManageImport;
        private MyButton uxManageGenerate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox4;
        private MyButton uxManageCancel;
        private MyButton uxManageDelete;
        private System.Windows.Forms.Panel uxPanelMessage;
        private System.Windows.Forms.Label uxlabelCaption;
        private System.Windows.Forms.Label uxLabelMessage;
        private MyButton uxMessageOk;
        private System.Windows.Forms.PictureBox pictureBox5;
        private MyButton uxMessageCancel;

        private MyButton uxButtonImport;
        public System.Windows.Forms.Label uxLabelProgressMessage;
        private System.Windows.Forms.Panel uxPanelPIN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox uxTextBoxPIN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private MyButton uxButtonPINOk;
        private MyButton uxButtonPINIgnore;
        private System.Windows.Forms.ToolTip BaloonToolTip; 
    }
}
