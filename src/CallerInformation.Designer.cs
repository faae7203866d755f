using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    public class CallerInformation : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallerInformation));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bQuit = new System.Windows.Forms.Button();
            this.pbFace = new System.Windows.Forms.PictureBox();
            this.panelPatients = new System.Windows.Forms.Panel();
            this.labelPatient9 = new System.Windows.Forms.Label();
            this.labelPatient8 = new System.Windows.Forms.Label();
            this.labelPatient7 = new System.Windows.Forms.Label();
            this.labelPatient6 = new System.Windows.Forms.Label();
            this.labelPatient5 = new System.Windows.Forms.Label();
            this.labelPatient4 = new System.Windows.Forms.Label();
            this.labelPatient3 = new System.Windows.Forms.Label();
            this.labelPatient2 = new System.Windows.Forms.Label();
            this.labelPatient1 = new System.Windows.Forms.Label();
            this.ucMediCare = new lblDormeTorControl.UserControl();
            this.ucMobile = new lblDormeTorControl.UserControl();
            this.ucEmail = new lblDormeTorControl.UserControl();
            this.ucAddress = new lblDormeTorControl.UserControl();
            this.ucDOB = new lblDormeTorControl.UserControl();
            this.ucGender = new lblDormeTorControl.UserControl();
            this.ucName = new lblDormeTorControl.UserControl();
            this.ucLastVisited = new lblDormeTorControl.UserControl();
            this.bPrint = new System.Windows.Forms.Button();
            this.tbIncommingNumber = new System.Windows.Forms.TextBox();
            this.bSmsUtil = new System.Windows.Forms.Button();
            this.bApptUtil = new System.Windows.Forms.Button();
            this.bNewPat = new System.Windows.Forms.Button();
            this.pictureboxtitlebar = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bVaccine = new System.Windows.Forms.Button();
            this.bHelp = new System.Windows.Forms.Button();
            this.bRefresh = new System.Windows.Forms.Button();
            this.ucConcession = new lblDormeTorControl.UserControl();
            this.ucPrefName = new lblDormeTorControl.UserControl();
            this.ucPronoun = new lblDormeTorControl.UserControl();
            this.ucLastF2F = new lblDormeTorControl.UserControl();
            this.bOpenPtFile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFace)).BeginInit();
            this.panelPatients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(14, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Matches for this number:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(9, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(276, 38);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // bQuit
            // 
            this.bQuit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bQuit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bQuit.BackgroundImage")));
            this.bQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bQuit.FlatAppearance.BorderSize = 0;
            this.bQuit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bQuit.Location = new System.Drawing.Point(262, 2);
            this.bQuit.Margin = new System.Windows.Forms.Padding(0);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(26, 24);
            this.bQuit.TabIndex = 14;
            this.bQuit.UseVisualStyleBackColor = false;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // pbFace
            // 
            this.pbFace.Image = global::TaskTrayApplication.Properties.Resources.cal_icon25x25;
            this.pbFace.Location = new System.Drawing.Point(3, 3);
            this.pbFace.Name = "pbFace";
            this.pbFace.Size = new System.Drawing.Size(28, 26);
            this.pbFace.TabIndex = 15;
            this.pbFace.TabStop = false;
            this.pbFace.Click += new System.EventHandler(this.pbFace_Click);
            // 
            // panelPatients
            // 
            this.panelPatients.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.panelPatients.Controls.Add(this.labelPatient9);
            this.panelPatients.Controls.Add(this.labelPatient8);
            this.panelPatients.Controls.Add(this.labelPatient7);
            this.panelPatients.Controls.Add(this.labelPatient6);
            this.panelPatients.Controls.Add(this.labelPatient5);
            this.panelPatients.Controls.Add(this.labelPatient4);
            this.panelPatients.Controls.Add(this.labelPatient3);
            this.panelPatients.Controls.Add(this.labelPatient2);
            this.panelPatients.Controls.Add(this.labelPatient1);
            this.panelPatients.Controls.Add(this.pbFace);
            this.panelPatients.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelPatients.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.panelPatients.Location = new System.Drawing.Point(12, 85);
            this.panelPatients.Name = "panelPatients";
            this.panelPatients.Size = new System.Drawing.Size(269, 73);
            this.panelPatients.TabIndex = 21;
            // 
            // labelPatient9
            // 
            this.labelPatient9.AutoSize = true;
            this.labelPatient9.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient9.ForeColor = System.Drawing.Color.Black;
            this.labelPatient9.Location = new System.Drawing.Point(36, 163);
            this.labelPatient9.Name = "labelPatient9";
            this.labelPatient9.Size = new System.Drawing.Size(23, 18);
            this.labelPatient9.TabIndex = 24;
            this.labelPatient9.Text = "P9";
            this.labelPatient9.Click += new System.EventHandler(this.labelPatient9_Click);
            // 
            // labelPatient8
            // 
            this.labelPatient8.AutoSize = true;
            this.labelPatient8.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient8.ForeColor = System.Drawing.Color.Black;
            this.labelPatient8.Location = new System.Drawing.Point(36, 144);
            this.labelPatient8.Name = "labelPatient8";
            this.labelPatient8.Size = new System.Drawing.Size(23, 18);
            this.labelPatient8.TabIndex = 23;
            this.labelPatient8.Text = "P8";
            this.labelPatient8.Click += new System.EventHandler(this.labelPatient8_Click);
            // 
            // labelPatient7
            // 
            this.labelPatient7.AutoSize = true;
            this.labelPatient7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient7.ForeColor = System.Drawing.Color.Black;
            this.labelPatient7.Location = new System.Drawing.Point(36, 124);
            this.labelPatient7.Name = "labelPatient7";
            this.labelPatient7.Size = new System.Drawing.Size(23, 18);
            this.labelPatient7.TabIndex = 22;
            this.labelPatient7.Text = "P7";
            this.labelPatient7.Click += new System.EventHandler(this.labelPatient7_Click);
            // 
            // labelPatient6
            // 
            this.labelPatient6.AutoSize = true;
            this.labelPatient6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient6.ForeColor = System.Drawing.Color.Black;
            this.labelPatient6.Location = new System.Drawing.Point(36, 104);
            this.labelPatient6.Name = "labelPatient6";
            this.labelPatient6.Size = new System.Drawing.Size(23, 18);
            this.labelPatient6.TabIndex = 21;
            this.labelPatient6.Text = "P6";
            this.labelPatient6.Click += new System.EventHandler(this.labelPatient6_Click);
            // 
            // labelPatient5
            // 
            this.labelPatient5.AutoSize = true;
            this.labelPatient5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPatient5.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient5.ForeColor = System.Drawing.Color.Black;
            this.labelPatient5.Location = new System.Drawing.Point(36, 85);
            this.labelPatient5.Name = "labelPatient5";
            this.labelPatient5.Size = new System.Drawing.Size(23, 18);
            this.labelPatient5.TabIndex = 20;
            this.labelPatient5.Text = "P5";
            this.labelPatient5.Click += new System.EventHandler(this.labelPatient5_Click);
            this.labelPatient5.MouseLeave += new System.EventHandler(this.labelPatient5_MouseLeave);
            this.labelPatient5.MouseHover += new System.EventHandler(this.labelPatient5_MouseHover);
            // 
            // labelPatient4
            // 
            this.labelPatient4.AutoSize = true;
            this.labelPatient4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPatient4.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient4.ForeColor = System.Drawing.Color.Black;
            this.labelPatient4.Location = new System.Drawing.Point(36, 65);
            this.labelPatient4.Name = "labelPatient4";
            this.labelPatient4.Size = new System.Drawing.Size(23, 18);
            this.labelPatient4.TabIndex = 19;
            this.labelPatient4.Text = "P4";
            this.labelPatient4.Click += new System.EventHandler(this.labelPatient4_Click);
            this.labelPatient4.MouseLeave += new System.EventHandler(this.labelPatient4_MouseLeave);
            this.labelPatient4.MouseHover += new System.EventHandler(this.labelPatient4_MouseHover);
            // 
            // labelPatient3
            // 
            this.labelPatient3.AutoSize = true;
            this.labelPatient3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPatient3.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient3.ForeColor = System.Drawing.Color.Black;
            this.labelPatient3.Location = new System.Drawing.Point(36, 46);
            this.labelPatient3.Name = "labelPatient3";
            this.labelPatient3.Size = new System.Drawing.Size(23, 18);
            this.labelPatient3.TabIndex = 18;
            this.labelPatient3.Text = "P3";
            this.labelPatient3.Click += new System.EventHandler(this.labelPatient3_Click);
            this.labelPatient3.MouseLeave += new System.EventHandler(this.labelPatient3_MouseLeave);
            this.labelPatient3.MouseHover += new System.EventHandler(this.labelPatient3_MouseHover);
            // 
            // labelPatient2
            // 
            this.labelPatient2.AutoSize = true;
            this.labelPatient2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPatient2.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient2.ForeColor = System.Drawing.Color.Black;
            this.labelPatient2.Location = new System.Drawing.Point(36, 26);
            this.labelPatient2.Name = "labelPatient2";
            this.labelPatient2.Size = new System.Drawing.Size(23, 18);
            this.labelPatient2.TabIndex = 17;
            this.labelPatient2.Text = "P2";
            this.labelPatient2.Click += new System.EventHandler(this.labelPatient2_Click);
            this.labelPatient2.MouseLeave += new System.EventHandler(this.labelPatient2_MouseLeave);
            this.labelPatient2.MouseHover += new System.EventHandler(this.labelPatient2_MouseHover);
            // 
            // labelPatient1
            // 
            this.labelPatient1.AutoSize = true;
            this.labelPatient1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPatient1.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient1.ForeColor = System.Drawing.Color.Black;
            this.labelPatient1.Location = new System.Drawing.Point(36, 6);
            this.labelPatient1.Name = "labelPatient1";
            this.labelPatient1.Size = new System.Drawing.Size(23, 18);
            this.labelPatient1.TabIndex = 16;
            this.labelPatient1.Text = "P1";
            this.labelPatient1.Click += new System.EventHandler(this.labelPatient1_Click);
            this.labelPatient1.MouseLeave += new System.EventHandler(this.labelPatient1_MouseLeave);
            this.labelPatient1.MouseHover += new System.EventHandler(this.labelPatient1_MouseHover);
            // 
            // ucMediCare
            // 
            this.ucMediCare.AutoSize = true;
            this.ucMediCare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucMediCare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMediCare.BackgroundImage")));
            this.ucMediCare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucMediCare.Location = new System.Drawing.Point(12, 499);
            this.ucMediCare.Margin = new System.Windows.Forms.Padding(0);
            this.ucMediCare.Name = "ucMediCare";
            this.ucMediCare.Size = new System.Drawing.Size(270, 30);
            this.ucMediCare.TabIndex = 22;
            this.ucMediCare.Click += new System.EventHandler(this.ucMediCare_Click);
            // 
            // ucMobile
            // 
            this.ucMobile.AutoSize = true;
            this.ucMobile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucMobile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMobile.BackgroundImage")));
            this.ucMobile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucMobile.Location = new System.Drawing.Point(12, 406);
            this.ucMobile.Margin = new System.Windows.Forms.Padding(0);
            this.ucMobile.Name = "ucMobile";
            this.ucMobile.Size = new System.Drawing.Size(270, 30);
            this.ucMobile.TabIndex = 9;
            this.ucMobile.Click += new System.EventHandler(this.ucMobile_Click);
            // 
            // ucEmail
            // 
            this.ucEmail.AutoSize = true;
            this.ucEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucEmail.BackgroundImage")));
            this.ucEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucEmail.Location = new System.Drawing.Point(12, 375);
            this.ucEmail.Margin = new System.Windows.Forms.Padding(0);
            this.ucEmail.Name = "ucEmail";
            this.ucEmail.Size = new System.Drawing.Size(270, 30);
            this.ucEmail.TabIndex = 8;
            this.ucEmail.Click += new System.EventHandler(this.ucEmail_Click);
            // 
            // ucAddress
            // 
            this.ucAddress.AutoSize = true;
            this.ucAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAddress.BackgroundImage")));
            this.ucAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.ucAddress.Location = new System.Drawing.Point(12, 318);
            this.ucAddress.Margin = new System.Windows.Forms.Padding(0);
            this.ucAddress.Name = "ucAddress";
            this.ucAddress.Size = new System.Drawing.Size(269, 56);
            this.ucAddress.TabIndex = 7;
            this.ucAddress.Load += new System.EventHandler(this.ucAddress_Load);
            this.ucAddress.Click += new System.EventHandler(this.ucAddress_Click);
            // 
            // ucDOB
            // 
            this.ucDOB.AutoSize = true;
            this.ucDOB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucDOB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDOB.BackgroundImage")));
            this.ucDOB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucDOB.Location = new System.Drawing.Point(12, 287);
            this.ucDOB.Margin = new System.Windows.Forms.Padding(0);
            this.ucDOB.Name = "ucDOB";
            this.ucDOB.Size = new System.Drawing.Size(270, 30);
            this.ucDOB.TabIndex = 6;
            this.ucDOB.Click += new System.EventHandler(this.ucDOB_Click);
            // 
            // ucGender
            // 
            this.ucGender.AutoSize = true;
            this.ucGender.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucGender.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucGender.BackgroundImage")));
            this.ucGender.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucGender.Location = new System.Drawing.Point(12, 225);
            this.ucGender.Margin = new System.Windows.Forms.Padding(0);
            this.ucGender.Name = "ucGender";
            this.ucGender.Size = new System.Drawing.Size(270, 30);
            this.ucGender.TabIndex = 5;
            this.ucGender.Click += new System.EventHandler(this.ucGender_Click);
            // 
            // ucName
            // 
            this.ucName.AutoSize = true;
            this.ucName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucName.BackgroundImage")));
            this.ucName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucName.Location = new System.Drawing.Point(12, 163);
            this.ucName.Margin = new System.Windows.Forms.Padding(0);
            this.ucName.Name = "ucName";
            this.ucName.Size = new System.Drawing.Size(270, 30);
            this.ucName.TabIndex = 4;
            this.ucName.Load += new System.EventHandler(this.ucName_Load);
            this.ucName.Click += new System.EventHandler(this.ucName_Click);
            // 
            // ucLastVisited
            // 
            this.ucLastVisited.AutoSize = true;
            this.ucLastVisited.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucLastVisited.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLastVisited.BackgroundImage")));
            this.ucLastVisited.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucLastVisited.Location = new System.Drawing.Point(12, 437);
            this.ucLastVisited.Margin = new System.Windows.Forms.Padding(0);
            this.ucLastVisited.Name = "ucLastVisited";
            this.ucLastVisited.Size = new System.Drawing.Size(270, 30);
            this.ucLastVisited.TabIndex = 3;
            this.ucLastVisited.Click += new System.EventHandler(this.ucLastVisited_Click);
            this.ucLastVisited.DoubleClick += new System.EventHandler(this.ucLastVisited_DoubleClick);
            this.ucLastVisited.MouseEnter += new System.EventHandler(this.ucLastVisited_MouseEnter);
            this.ucLastVisited.MouseLeave += new System.EventHandler(this.ucLastVisited_MouseLeave);
            // 
            // bPrint
            // 
            this.bPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bPrint.BackgroundImage = global::TaskTrayApplication.Properties.Resources.qricon2___icon;
            this.bPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bPrint.FlatAppearance.BorderSize = 0;
            this.bPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrint.Location = new System.Drawing.Point(243, 579);
            this.bPrint.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bPrint.Name = "bPrint";
            this.bPrint.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bPrint.Size = new System.Drawing.Size(38, 30);
            this.bPrint.TabIndex = 23;
            this.bPrint.UseVisualStyleBackColor = false;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // tbIncommingNumber
            // 
            this.tbIncommingNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIncommingNumber.Font = new System.Drawing.Font("Arial", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIncommingNumber.Location = new System.Drawing.Point(80, 38);
            this.tbIncommingNumber.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbIncommingNumber.MaxLength = 12;
            this.tbIncommingNumber.Name = "tbIncommingNumber";
            this.tbIncommingNumber.Size = new System.Drawing.Size(159, 17);
            this.tbIncommingNumber.TabIndex = 1;
            this.tbIncommingNumber.TabStop = false;
            this.tbIncommingNumber.WordWrap = false;
            this.tbIncommingNumber.TextChanged += new System.EventHandler(this.tbIncommingNumber_TextChanged);
            this.tbIncommingNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIncommingNumber_KeyPress);
            // 
            // bSmsUtil
            // 
            this.bSmsUtil.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bSmsUtil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bSmsUtil.BackgroundImage = global::TaskTrayApplication.Properties.Resources.sms_icon;
            this.bSmsUtil.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bSmsUtil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSmsUtil.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bSmsUtil.FlatAppearance.BorderSize = 0;
            this.bSmsUtil.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bSmsUtil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSmsUtil.Location = new System.Drawing.Point(203, 579);
            this.bSmsUtil.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bSmsUtil.Name = "bSmsUtil";
            this.bSmsUtil.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bSmsUtil.Size = new System.Drawing.Size(38, 30);
            this.bSmsUtil.TabIndex = 25;
            this.bSmsUtil.UseVisualStyleBackColor = false;
            this.bSmsUtil.Click += new System.EventHandler(this.bSmsUtil_Click);
            // 
            // bApptUtil
            // 
            this.bApptUtil.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bApptUtil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bApptUtil.BackgroundImage = global::TaskTrayApplication.Properties.Resources.cal_icon25x25;
            this.bApptUtil.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bApptUtil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bApptUtil.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bApptUtil.FlatAppearance.BorderSize = 0;
            this.bApptUtil.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bApptUtil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApptUtil.Location = new System.Drawing.Point(166, 579);
            this.bApptUtil.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bApptUtil.Name = "bApptUtil";
            this.bApptUtil.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bApptUtil.Size = new System.Drawing.Size(38, 30);
            this.bApptUtil.TabIndex = 26;
            this.bApptUtil.UseVisualStyleBackColor = false;
            this.bApptUtil.Click += new System.EventHandler(this.bApptUtil_Click);
            // 
            // bNewPat
            // 
            this.bNewPat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bNewPat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bNewPat.BackgroundImage = global::TaskTrayApplication.Properties.Resources.newpat36x30;
            this.bNewPat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bNewPat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bNewPat.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bNewPat.FlatAppearance.BorderSize = 0;
            this.bNewPat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bNewPat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNewPat.Location = new System.Drawing.Point(120, 579);
            this.bNewPat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bNewPat.Name = "bNewPat";
            this.bNewPat.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bNewPat.Size = new System.Drawing.Size(29, 29);
            this.bNewPat.TabIndex = 28;
            this.bNewPat.UseVisualStyleBackColor = false;
            this.bNewPat.Click += new System.EventHandler(this.bNewPat_Click);
            // 
            // pictureboxtitlebar
            // 
            this.pictureboxtitlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.pictureboxtitlebar.Location = new System.Drawing.Point(0, 0);
            this.pictureboxtitlebar.Name = "pictureboxtitlebar";
            this.pictureboxtitlebar.Size = new System.Drawing.Size(290, 27);
            this.pictureboxtitlebar.TabIndex = 29;
            this.pictureboxtitlebar.TabStop = false;
            this.pictureboxtitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureboxtitlebar_MouseDown);
            this.pictureboxtitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureboxtitlebar_MouseMove);
            this.pictureboxtitlebar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureboxtitlebar_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.TabIndex = 30;
            this.label2.Text = "Caller Details";
            // 
            // bVaccine
            // 
            this.bVaccine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bVaccine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bVaccine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bVaccine.BackgroundImage")));
            this.bVaccine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bVaccine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bVaccine.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bVaccine.FlatAppearance.BorderSize = 0;
            this.bVaccine.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bVaccine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bVaccine.Location = new System.Drawing.Point(151, 577);
            this.bVaccine.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bVaccine.Name = "bVaccine";
            this.bVaccine.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.bVaccine.Size = new System.Drawing.Size(10, 31);
            this.bVaccine.TabIndex = 31;
            this.bVaccine.UseVisualStyleBackColor = false;
            this.bVaccine.Click += new System.EventHandler(this.bVaccine_Click);
            // 
            // bHelp
            // 
            this.bHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bHelp.BackgroundImage")));
            this.bHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bHelp.FlatAppearance.BorderSize = 0;
            this.bHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bHelp.Location = new System.Drawing.Point(237, 2);
            this.bHelp.Margin = new System.Windows.Forms.Padding(0);
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(26, 24);
            this.bHelp.TabIndex = 32;
            this.bHelp.UseVisualStyleBackColor = false;
            this.bHelp.Click += new System.EventHandler(this.bHelp_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bRefresh.BackgroundImage")));
            this.bRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bRefresh.FlatAppearance.BorderSize = 0;
            this.bRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bRefresh.Location = new System.Drawing.Point(212, 2);
            this.bRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(26, 24);
            this.bRefresh.TabIndex = 33;
            this.bRefresh.UseVisualStyleBackColor = false;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // ucConcession
            // 
            this.ucConcession.AutoSize = true;
            this.ucConcession.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucConcession.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucConcession.BackgroundImage")));
            this.ucConcession.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucConcession.Location = new System.Drawing.Point(12, 530);
            this.ucConcession.Margin = new System.Windows.Forms.Padding(0);
            this.ucConcession.Name = "ucConcession";
            this.ucConcession.Size = new System.Drawing.Size(270, 30);
            this.ucConcession.TabIndex = 34;
            // 
            // ucPrefName
            // 
            this.ucPrefName.AutoSize = true;
            this.ucPrefName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucPrefName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPrefName.BackgroundImage")));
            this.ucPrefName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucPrefName.Location = new System.Drawing.Point(12, 194);
            this.ucPrefName.Margin = new System.Windows.Forms.Padding(0);
            this.ucPrefName.Name = "ucPrefName";
            this.ucPrefName.Size = new System.Drawing.Size(270, 30);
            this.ucPrefName.TabIndex = 35;
            // 
            // ucPronoun
            // 
            this.ucPronoun.AutoSize = true;
            this.ucPronoun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucPronoun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPronoun.BackgroundImage")));
            this.ucPronoun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucPronoun.Location = new System.Drawing.Point(12, 256);
            this.ucPronoun.Margin = new System.Windows.Forms.Padding(0);
            this.ucPronoun.Name = "ucPronoun";
            this.ucPronoun.Size = new System.Drawing.Size(270, 30);
            this.ucPronoun.TabIndex = 36;
            // 
            // ucLastF2F
            // 
            this.ucLastF2F.AutoSize = true;
            this.ucLastF2F.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ucLastF2F.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLastF2F.BackgroundImage")));
            this.ucLastF2F.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucLastF2F.Location = new System.Drawing.Point(12, 468);
            this.ucLastF2F.Margin = new System.Windows.Forms.Padding(0);
            this.ucLastF2F.Name = "ucLastF2F";
            this.ucLastF2F.Size = new System.Drawing.Size(270, 30);
            this.ucLastF2F.TabIndex = 37;
            // 
            // bOpenPtFile
            // 
            this.bOpenPtFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bOpenPtFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bOpenPtFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bOpenPtFile.Location = new System.Drawing.Point(93, 3);
            this.bOpenPtFile.Name = "bOpenPtFile";
            this.bOpenPtFile.Size = new System.Drawing.Size(116, 23);
            this.bOpenPtFile.TabIndex = 38;
            this.bOpenPtFile.Text = "Open Patient File";
            this.bOpenPtFile.UseVisualStyleBackColor = true;
            this.bOpenPtFile.Click += new System.EventHandler(this.bOpenPtFile_Click);
            // 
            // CallerInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(292, 620);
            this.ControlBox = false;
            this.Controls.Add(this.bOpenPtFile);
            this.Controls.Add(this.ucLastF2F);
            this.Controls.Add(this.ucPronoun);
            this.Controls.Add(this.ucPrefName);
            this.Controls.Add(this.ucConcession);
            this.Controls.Add(this.bRefresh);
            this.Controls.Add(this.bHelp);
            this.Controls.Add(this.bVaccine);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.pictureboxtitlebar);
            this.Controls.Add(this.bApptUtil);
            this.Controls.Add(this.bNewPat);
            this.Controls.Add(this.bSmsUtil);
            this.Controls.Add(this.tbIncommingNumber);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.ucMediCare);
            this.Controls.Add(this.panelPatients);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucMobile);
            this.Controls.Add(this.ucEmail);
            this.Controls.Add(this.ucAddress);
            this.Controls.Add(this.ucDOB);
            this.Controls.Add(this.ucGender);
            this.Controls.Add(this.ucName);
            this.Controls.Add(this.ucLastVisited);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.GrayText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(1080, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CallerInformation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AMSCallerID";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.CallerInformation_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveSettings);
            this.Load += new System.EventHandler(this.CallerInformation_Load);
            this.Shown += new System.EventHandler(this.LoadSettings);
            this.VisibleChanged += new System.EventHandler(this.CallerInformation_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFace)).EndInit();
            this.panelPatients.ResumeLayout(false);
            this.panelPatients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Collections.ArrayList PatientList;
        private System.Windows.Forms.Label label1;
        private lblDormeTorControl.UserControl ucLastVisited;
        private lblDormeTorControl.UserControl ucName;
        private lblDormeTorControl.UserControl ucGender;
        private lblDormeTorControl.UserControl ucDOB;
        private lblDormeTorControl.UserControl ucAddress;
        private lblDormeTorControl.UserControl ucEmail;
        private lblDormeTorControl.UserControl ucMobile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.PictureBox pbFace;
        private System.Windows.Forms.Panel panelPatients;
        private System.Windows.Forms.Label labelPatient9;
        private System.Windows.Forms.Label labelPatient8;
        private System.Windows.Forms.Label labelPatient7;
        private System.Windows.Forms.Label labelPatient6;
        private System.Windows.Forms.Label labelPatient5;
        private System.Windows.Forms.Label labelPatient4;
        private System.Windows.Forms.Label labelPatient3;
        private System.Windows.Forms.Label labelPatient2;
        private System.Windows.Forms.Label labelPatient1;
        private lblDormeTorControl.UserControl ucMediCare;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.TextBox tbIncommingNumber;
        private PatientData pd;
        private MakeApptDoc fMakeAppt;
        private MakeApptDoc fMakeApptDoc;
	    private SmsUtil fSmsutil;
        private ApptUtil fApptUtil;
        private VaccineUtil fVaccineUtil;
        private NewPatient fNewPatient;
        private PopupMessage ptPopup;
        private PopupMessage confirmPatient;
        private System.Windows.Forms.Button bSmsUtil;
        private System.Windows.Forms.Button bApptUtil;
        private System.Windows.Forms.Button bNewPat;
        private System.Windows.Forms.PictureBox pictureboxtitlebar;
        private bool drag;
        private System.Windows.Forms.Label label2;
        public delegate void Popup();
        public delegate void PopupMobileUpdate();
        public delegate void SendAsyncProc(IntPtr hwnd, uint uMsg, UIntPtr dwData, IntPtr lResult);
        public static int MakeLong(int low, int high) => low | (high << 16);
        private string currentForm = "";
        private PopupMessage patientNotes;
        private string szMedicareBarcode = "";

        public static int GetTaskbarHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        }

        public static int[] returnWH()
        {
            int[] retVals = new int[2];
            try
            {
                Form form = Application.OpenForms["CallerInformation"];
                if (form != null)
                {
                    retVals[0] = form.Width;
                    retVals[1] = form.Height;
                }
                else
                {
                    retVals[0] = 500;
                    retVals[1] = 290;
                }
            }
            catch (Exception)
            {
                retVals[0] = 504;
                retVals[1] = 290;
            }
            return retVals;
        }

        public static void setFormLocation(Form form)
        {
            int[] whArray = returnWH();
            if (form.Height > whArray[1])
            {
                form.SetDesktopLocation((Screen.PrimaryScreen.Bounds.Width - (whArray[0] + 5 + (form.Width))), Screen.PrimaryScreen.Bounds.Height - (GetTaskbarHeight() + form.Height));
            }
            else
            {
                form.SetDesktopLocation((Screen.PrimaryScreen.Bounds.Width - (whArray[0] + 5 + (form.Width))), Screen.PrimaryScreen.Bounds.Height - (GetTaskbarHeight() + whArray[1]));
            }
        }

        private System.Windows.Forms.Button bHelp;
        private System.Windows.Forms.Button bRefresh;
        private lblDormeTorControl.UserControl ucConcession;
        private lblDormeTorControl.UserControl ucPrefName;
        private lblDormeTorControl.UserControl ucPronoun;
        private System.Windows.Forms.Button bVaccine;
        private System.Windows.Forms.Button bOpenPtFile;
        private lblDormeTorControl.UserControl ucLastF2F;
        private Dictionary<int, System.Windows.Forms.Label> PatientLabels = new Dictionary<int, System.Windows.Forms.Label>();

        public CallerInformation()
        {
            InitializeComponent();

            this.ucName.lblFieldName.Text = "Name:";
            this.ucPrefName.lblFieldName.Text = "Pref Name:";
            this.ucGender.lblFieldName.Text = "Gender:";
            this.ucPronoun.lblFieldName.Text = "Pronouns:";
            this.ucDOB.lblFieldName.Text = "D.O.B:";
            this.ucAddress.lblFieldName.Text = "Address:";
            this.ucEmail.lblFieldName.Text = "Email:";
            this.ucMobile.lblFieldName.Text = "Mobile:";
            this.ucLastVisited.lblFieldName.Text = "Last Visited:";
            this.ucLastF2F.lblFieldName.Text = "Last F2F:";
            this.ucMediCare.lblFieldName.Text = "Medicare:";
            this.ucConcession.lblFieldName.Text = "Concession:";

            this.ucName.lblData.Text = "";
            this.ucPrefName.lblData.Text = "";
            this.ucGender.lblData.Text = "";
            this.ucPronoun.lblData.Text = "";
            this.ucDOB.lblData.Text = "";
            this.ucAddress.lblData.Text = "";
            this.ucAddress.lblData.Height = this.ucDOB.lblData.Height * 2;
            this.ucAddress.lblData.AutoSize = true;
            this.ucAddress.lblData.MaximumSize = new System.Drawing.Size(180, 0);

            this.ucEmail.lblData.Text = "";
            this.ucMobile.lblData.Text = "";
            this.ucLastVisited.lblData.Text = "";
            this.ucLastF2F.lblData.Text = "";
            this.ucMediCare.lblData.Text = "";
            this.ucConcession.lblData.Text = "";

            tbIncommingNumber.Text = "";

            WireAllControlsLastVisited(this.ucLastVisited);
            WireAllControlsName(this.ucName);

            this.PatientLabels.Add(0, this.labelPatient1);
            this.PatientLabels.Add(1, this.labelPatient2);
            this.PatientLabels.Add(2, this.labelPatient3);
            this.PatientLabels.Add(3, this.labelPatient4);
            this.PatientLabels.Add(4, this.labelPatient5);
            this.PatientLabels.Add(5, this.labelPatient6);
            this.PatientLabels.Add(6, this.labelPatient7);
            this.PatientLabels.Add(7, this.labelPatient8);
            this.PatientLabels.Add(8, this.labelPatient9);
            this.AllowTransparency = true;
            this.SetDesktopLocation((Screen.PrimaryScreen.Bounds.Width - (this.Width)), Screen.PrimaryScreen.Bounds.Height - (GetTaskbarHeight() + this.Height));

            ToolTip ToolTipPrintButton = new ToolTip();
            ToolTipPrintButton.SetToolTip(this.bPrint, "Print QR Code");

            ToolTip ToolTipApptButton = new ToolTip();
            ToolTipApptButton.SetToolTip(this.pbFace, "Book Appointment");

            ToolTip ToolTipNewPtButton = new ToolTip();
            ToolTipNewPtButton.SetToolTip(this.bNewPat, "Create New Patient");

            this.bOpenPtFile.Visible = false;
        }

        public void PopulateFields(int index)
        {
            try
            {
                KioskInterface.selectedPatientIdx = index;
                pd = (PatientData)PatientList[index];
                KioskInterface.currentPatientData = this.pd;

                if (this.pd.patientStatus.Trim() == "2")
                {
                    ptPopup = new PopupMessage("ptInfo", "This patient is inactive. Please activate this patient in your PMS before scheduling any appointments.", "Warning");
                    ptPopup.ShowDialog();
                }

                try
                {
                    // The expiry searched for this Medicare number stays; any other is this patient's own.
                    if (KioskInterface.searchMediExp.Length == 0 || KioskInterface.searchMediNo != this.pd.MedicareNo)
                    {
                        KioskInterface.searchMediNo = this.pd.MedicareNo;
                        KioskInterface.searchMediExp = "";
                    }
                    if(this.pd.MedicareNo.Length >= 10 && this.pd.MedicareExp.Length >= 10 && KioskInterface.searchMediExp.Length == 0)
                    {
                        string ExpYYYY = this.pd.MedicareExp.Substring(0, 4);
                        string ExpMM = this.pd.MedicareExp.Substring(5, 2);
                        KioskInterface.searchMediExp = String.Format("{0,4}-{1,2}-{2,2}", ExpYYYY, ExpMM, LoadPatient.GetEndMonthDays(ExpYYYY, ExpMM));
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }


                KioskInterface.apptMobile = this.pd.MobilePhone;

                KioskInterface.apptPatient = this.pd.Salutation + " " + this.pd.Name + " " + this.pd.Surname;
                // A patient without a usable record number books against none, never the last one shown.
                KioskInterface.apptPatientId = 0;
                try
                {
                    if (this.pd.RecordNo != "")
                    {
                        KioskInterface.apptPatientId = Int32.Parse(this.pd.RecordNo);
                    }
                }
                catch (Exception) { }


                this.ucName.lblData.Text = this.pd.Salutation + " " + this.pd.Name + " " + this.pd.Surname;
                this.ucPrefName.lblData.Text = this.pd.PreferredName;
                this.ucGender.lblData.Text = this.pd.Gender;
                this.ucPronoun.lblData.Text = this.pd.Pronouns;
                try
                {
                    if (this.pd.DOB != "")
                    {
                        this.ucDOB.lblData.Text = DateTime.Parse(this.pd.DOB).ToString("dd-MM-yyyy") + " - " + ((int)((DateTime.Today - DateTime.Parse(this.pd.DOB)).TotalDays / 365.2425)).ToString() + "yrs";
                    }
                    else
                    {
                        this.ucDOB.lblData.Text = "";
                    }
                }
                catch (Exception)
                {
                    this.ucDOB.lblData.Text = this.pd.DOB != null ? this.pd.DOB : "";
                }
                this.ucAddress.lblData.Text = this.pd.Address.Replace("\n", " ");
                this.ucEmail.lblData.Text = this.pd.Email;
                this.ucMobile.lblData.Text = this.pd.MobilePhone;
                this.ucLastVisited.lblData.Text = this.pd.DrLastVisited;
                this.ucLastF2F.lblData.Text = this.pd.LastF2F;

                try
                {
                    if(this.pd.LastF2F == null || this.pd.LastF2F == "")
                    {
                        this.ucLastF2F.lblData.Text = "No F2F visit on record.";
                    }
                    else
                    {
                        this.ucLastF2F.lblData.Text = DateTime.Parse(this.pd.LastF2F).ToString("dd-MM-yyyy");
                    }
                    

                    if (String.IsNullOrEmpty(this.pd.LastF2F) || DateTime.Parse(this.pd.LastF2F) < DateTime.Now.AddYears(-1))
                    {
                        this.ucLastF2F.lblFieldName.ForeColor= System.Drawing.Color.Red;
                        this.ucLastF2F.lblData.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        this.ucLastF2F.lblFieldName.ForeColor = System.Drawing.Color.White;
                        this.ucLastF2F.lblData.ForeColor = System.Drawing.Color.Black;
                    }
                }
                catch (Exception)
                {
                    this.ucLastF2F.lblData.Text = "";
                    this.ucLastF2F.lblFieldName.ForeColor = System.Drawing.Color.White;
                    this.ucLastF2F.lblData.ForeColor = System.Drawing.Color.Black;
                }

                if (this.pd.MedicareNo.Length >= 10 && KioskInterface.searchMediExp != null && KioskInterface.searchMediExp.Length >= 7 && KioskInterface.searchMediExp.Length == 10)
                {
                    this.ucMediCare.lblData.Text = String.Format("{0} {1,2}/{2,4}", this.pd.MedicareNo, KioskInterface.searchMediExp.Substring(5,2), KioskInterface.searchMediExp.Substring(0, 4));
                }
                else if (this.pd.MedicareNo.Length >= 10 && this.pd.MedicareExp != null && KioskInterface.searchMediExp.Length >= 7 && this.pd.MedicareExp.Length == 10)
                {
                    this.ucMediCare.lblData.Text = String.Format("{0} {1,2}/{2,4}", this.pd.MedicareNo, this.pd.MedicareExp.Substring(5, 2), this.pd.MedicareExp.Substring(0, 4));
                }
                else
                {
                    this.ucMediCare.lblData.Text = this.pd.MedicareNo;
                }

                if (this.pd.MedicareNo.Length >= 10 && KioskInterface.searchMediExp != null && KioskInterface.searchMediExp.Length >= 7 && KioskInterface.searchMediExp.Length == 10)
                {
                    szMedicareBarcode = String.Format(";610072={0,9}={1,1}={2,2}{3,2}{4,2}?", this.pd.MedicareNo.Substring(0, 9), this.pd.MedicareNo.Substring(9, 1), KioskInterface.searchMediExp.Substring(8, 2), KioskInterface.searchMediExp.Substring(5, 2), KioskInterface.searchMediExp.Substring(2, 2));
                }
                else if (this.pd.MedicareNo.Length >= 10 && this.pd.MedicareExp != null && KioskInterface.searchMediExp.Length >= 7 && this.pd.MedicareExp.Length == 10)
                {
                    szMedicareBarcode = String.Format(";610072={0,9}={1,1}={2,2}{3,2}{4,2}?", this.pd.MedicareNo.Substring(0, 9), this.pd.MedicareNo.Substring(9, 1), this.pd.MedicareExp.Substring(8, 2), this.pd.MedicareExp.Substring(5, 2), this.pd.MedicareExp.Substring(2, 2));
                }
                else
                {
                    szMedicareBarcode = "";
                }

                if (this.pd.ConcessionType.Equals(""))
                {
                    this.ucConcession.lblFieldName.Text = "Concession:";
                    this.ucConcession.lblData.Text = "";
                }
                else
                {
                    this.ucConcession.lblFieldName.Text = this.pd.ConcessionType;
                    this.ucConcession.lblData.Text = this.pd.ConcessionNumber + " " + this.pd.ConcessionExp;
                }

                switch (index)
                {
                    case 0:
                        this.pbFace.Top = this.labelPatient1.Location.Y - 4;
                        break;
                    case 1:
                        this.pbFace.Top = this.labelPatient2.Location.Y - 4;
                        break;
                    case 2:
                        this.pbFace.Top = this.labelPatient3.Location.Y - 4;
                        break;
                    case 3:
                        this.pbFace.Top = this.labelPatient4.Location.Y - 4;
                        break;
                    case 4:
                        this.pbFace.Top = this.labelPatient5.Location.Y - 4;
                        break;
                    case 5:
                        this.pbFace.Top = this.labelPatient6.Location.Y - 4;
                        break;
                    case 6:
                        this.pbFace.Top = this.labelPatient7.Location.Y - 4;
                        break;
                    case 7:
                        this.pbFace.Top = this.labelPatient8.Location.Y - 4;
                        break;
                    case 8:
                        this.pbFace.Top = this.labelPatient9.Location.Y - 4;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                KioskInterface.apptMobile = "";
                KioskInterface.apptPatient = "";
                KioskInterface.apptPatientId = 0;

                this.ucName.lblData.Text = "";
                this.ucPrefName.lblData.Text = "";
                this.ucGender.lblData.Text = "";
                this.ucPronoun.lblData.Text = "";
                this.ucDOB.lblData.Text = "";
                this.ucAddress.lblData.Text = "";
                this.ucEmail.lblData.Text = "";
                this.ucMobile.lblData.Text = "";
                this.ucLastVisited.lblData.Text = "";
                this.ucMediCare.lblData.Text = "";
                this.ucLastF2F.lblData.Text = "";
                this.ucConcession.lblFieldName.Text = "Concession:";
                this.ucConcession.lblData.Text = "";
                szMedicareBarcode = "";
            }
        }

        public void Populate(System.Collections.ArrayList PatientList)
        {
            this.PatientList = PatientList;

            this.labelPatient1.Text = "";
            this.labelPatient2.Text = "";
            this.labelPatient3.Text = "";
            this.labelPatient4.Text = "";
            this.labelPatient5.Text = "";
            this.labelPatient6.Text = "";
            this.labelPatient7.Text = "";
            this.labelPatient8.Text = "";
            this.labelPatient9.Text = "";

            this.panelPatients.AutoScroll = false;
            if (PatientList.Count > 3)
            {
                this.panelPatients.AutoScroll = true;
            }

            for (int i = 0; i < PatientList.Count; i++)
            {
                PatientData pd = (PatientData)PatientList[i];
                Label label = PatientLabels[i];
                Color GreyOutColor = Color.FromArgb(242, 242, 242);
                label.Text = pd.Name + " " + pd.Surname;
                label.ForeColor = pd.patientStatus.Trim().Equals("2") ? GreyOutColor : Color.Black;
            }
            this.PopulateFields(0);
            this.callerTranscript();

            if(this.Visible)
            {
                this.panelPatients.ScrollControlIntoView(this.pbFace);
            }
            if(PatientList.Count <= 3)
            {
                this.panelPatients.VerticalScroll.Visible = false;
            }
            else
            {
                this.panelPatients.VerticalScroll.Visible = true;
            }
            tbIncommingNumber.Text = KioskInterface.szCallerPhoneNo;

        }

        private void LoadSettings(object sender, EventArgs e)
        {
        }

        private void SaveSettings(object sender, FormClosingEventArgs e)
        {
        }

        private void bQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void labelPatient1_Click(object sender, EventArgs e)
        {
            this.PopulateFields(0);
        }

        private void labelPatient2_Click(object sender, EventArgs e)
        {
            this.PopulateFields(1);
        }

        private void labelPatient3_Click(object sender, EventArgs e)
        {
            this.PopulateFields(2);
        }

        private void labelPatient4_Click(object sender, EventArgs e)
        {
            this.PopulateFields(3);
        }

        private void labelPatient5_Click(object sender, EventArgs e)
        {
            this.PopulateFields(4);
        }

        private void labelPatient6_Click(object sender, EventArgs e)
        {
            this.PopulateFields(5);
        }

        private void labelPatient7_Click(object sender, EventArgs e)
        {
            this.PopulateFields(6);
        }

        private void labelPatient8_Click(object sender, EventArgs e)
        {
            this.PopulateFields(7);
        }

        private void labelPatient9_Click(object sender, EventArgs e)
        {
            this.PopulateFields(8);
        }

        private void SetClipboard(string s)
        {
            if (s != null && s.Length > 0)
            {
                try
                {
                    Clipboard.SetText(s);
                }
                catch (Exception)
                {
                }
            }
        }

        private void ucName_Click(object sender, EventArgs e)
        {
            try
            {
                SetClipboard(((PatientData)(PatientList[KioskInterface.selectedPatientIdx])).Surname + ", " + ((PatientData)(PatientList[KioskInterface.selectedPatientIdx])).Name);
            }
            catch (Exception)
            {
            }
        }

        private void ucGender_Click(object sender, EventArgs e)
        {
            SetClipboard(this.ucGender.lblData.Text);
        }

        private void ucDOB_Click(object sender, EventArgs e)
        {
            SetClipboard(this.ucDOB.lblData.Text);
        }

        private void ucAddress_Click(object sender, EventArgs e)
        {
            SetClipboard(this.ucAddress.lblData.Text);
        }

        private void ucEmail_Click(object sender, EventArgs e)
        {
            SetClipboard(this.ucEmail.lblData.Text);
        }

        private void ucMobile_Click(object sender, EventArgs e)
        {
            SetClipboard(this.ucMobile.lblData.Text);
        }

        private void WireAllControlsLastVisited(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.Click += ucLastVisited_Click;
                ctl.MouseEnter += (s, e) => { ctl.Cursor = Cursors.Hand; }; //Sets cursor to hand on mouse hover
                ctl.MouseEnter += (s, e) => { ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size, FontStyle.Bold | FontStyle.Underline); }; //Underlines the text on mouse hover
                ctl.MouseLeave += (s, e) => { ctl.Cursor = Cursors.Default; }; //Resets cursor when mouse leaves control
                ctl.MouseLeave += (s, e) => { ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size, FontStyle.Bold); }; //Removes the underline

                if (ctl.HasChildren)
                    WireAllControlsLastVisited(ctl);
            }
        }

        private void underlineAllText(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size, FontStyle.Bold | FontStyle.Underline);
            }
        }

        private void removeUnderlineAllText(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size, FontStyle.Bold);
            }
        }

        private void WireAllControlsName(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.Click += ucName_Click;

                if (ctl.HasChildren)
                    WireAllControlsName(ctl);
            }
        }

        private void CenterText(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.Top = (cont.Height - ctl.Height)/ 2;

                if (ctl.HasChildren)
                    WireAllControlsLastVisited(ctl);
            }
        }

        private void ucLastVisited_Click(object sender, EventArgs e)
        {
            this.currentForm = ""; //reset currentform
            try
            {
                PatientData pdTemp = (PatientData)(this.PatientList[KioskInterface.selectedPatientIdx]);
                if (pdTemp.GeneralNotes.Length > 0 || pdTemp.NeedLongAppt.StartsWith("1") || pdTemp.ApptReminderNotes.Length > 0)
                {
                    string notes = "";
                    if (pdTemp.GeneralNotes.Length > 0)
                    {
                        notes += pdTemp.GeneralNotes + "\r\n\r\n";
                    }
                    if(pdTemp.ApptReminderNotes.Length > 0)
                    {
                        notes += pdTemp.ApptReminderNotes + "\r\n\r\n";
                    }
                    if (pdTemp.NeedLongAppt.StartsWith("1"))
                    {
                        notes += "A long appointment has been recommended for this patient.\r\n\r\n";
                    }
                    patientNotes = new PopupMessage("patientNotes", notes, "Patient Notes");
                    patientNotes.ShowDialog();
                }
                Application.UseWaitCursor = true;
                this.currentForm = "fMakeApptDoc";
                fMakeApptDoc = new MakeApptDoc();
                Thread Display = new Thread(this.DisplayPage);
                Display.Start();
            }
            catch (Exception ex)
            {
            }
        }

        private void ucLastVisited_DoubleClick(object sender, EventArgs e)
        {
        }

        private void ucMediCare_Click(object sender, EventArgs e)
        {
            SetClipboard(this.ucMediCare.lblData.Text);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void ucAddress_Load(object sender, EventArgs e)
        {

        }

        private void ucName_Load(object sender, EventArgs e)
        {

        }

        private void DisplayPage()
        {
            KioskInterface.tranType = "";

            if (KioskInterface.ApptTypeDataList != null)
                KioskInterface.ApptTypeDataList.Clear();
            if (KioskInterface.DoctorDataList != null)
                KioskInterface.DoctorDataList.Clear();
            if (KioskInterface.ScheduleDataList != null)
                KioskInterface.ScheduleDataList.Clear();
            if (KioskInterface.LocationDataList != null)
                KioskInterface.LocationDataList.Clear();

            KioskInterface.RequestLocations(new System.EventHandler(this.ShowPopup));
        }

        private void pbFace_Click(object sender, EventArgs e)
        {
            this.currentForm = ""; //reset currentform
            try
            {
                PatientData pdTemp = (PatientData)(this.PatientList[KioskInterface.selectedPatientIdx]);
                if (pdTemp.GeneralNotes.Length > 0 || pdTemp.NeedLongAppt.StartsWith("1") || pdTemp.ApptReminderNotes.Length > 0)
                {
                    string showStr = "";
                    if (pdTemp.GeneralNotes.Length > 0)
                    {
                        showStr += pdTemp.GeneralNotes + "\r\n\r\n";
                    }
                    if (pdTemp.ApptReminderNotes.Length > 0)
                    {
                        showStr += pdTemp.ApptReminderNotes + "\r\n\r\n";
                    }
                    if (pdTemp.NeedLongAppt.StartsWith("1"))
                    {
                        showStr += "A long appointment has been recommended for this patient.\r\n\r\n";
                    }
                    patientNotes = new PopupMessage("patientNotes", showStr, "Patient Notes");
                    patientNotes.ShowDialog();
                }
                Application.UseWaitCursor = true;
                this.currentForm = "fMakeAppt";
                fMakeAppt = new MakeApptDoc();
                Thread Display = new Thread(this.DisplayPage);
                Display.Start();
            }
            catch (Exception ex)
            {
            }
        }

        public void _Popup()
        {
            try
            {
                if (pd.Name == null || pd.Name == "")
                {
                    if (pd.Surname == null || pd.Surname == "")
                    {
                        if(this.currentForm != "fNewPatient")
                        {
                            Application.UseWaitCursor = false;
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            patientNotes = new PopupMessage("patientNotes", "No Patient Selected!", "Error!");
                            patientNotes.ShowDialog();
                            return; //Exit this sub as no patient is selected.
                        }
                    }
                }

                Application.UseWaitCursor = false; //can reset due to popup
                if (KioskInterface.commsOK)
                {
                    if (this.currentForm == "fMakeAppt")
                    {
                        try
                        {
                            this.fMakeAppt.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (this.currentForm == "fMakeApptDoc")
                    {
                        try
                        {
                            this.fMakeApptDoc.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else if (this.currentForm == "fNewPatient")
                    {
                        try
                        {
                            this.fNewPatient.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else if (this.currentForm == "fSmsUtil")
                    {
                        PatientData pd = (PatientData)(KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx]);
                        fSmsutil = new SmsUtil();
                        try
                        {
                            fSmsutil.ShowDialog();
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else if (this.currentForm == "fApptUtil")
                    {
                        PatientData pd = (PatientData)(KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx]);

                        try
                        {
                            fApptUtil.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else if (this.currentForm == "fVaccineUtil")
                    {
                        PatientData pd = (PatientData)(KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx]);
                        fVaccineUtil = new VaccineUtil();
                        try
                        {
                            fVaccineUtil.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                else
                {
                    ptPopup = new PopupMessage("communicationsFailure", "Communications failure - please try again.", "Communications failure.");
                    ptPopup.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        private void ShowPopup(System.Object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Popup d = new Popup(_Popup);
                this.Invoke(d);
            }
        }

        public void _PopupMobileUpdate()
        {
            try
            {
                Application.UseWaitCursor = false; //can reset due to popup

                if (KioskInterface.commsOK)
                {
                    MessageBox.Show("Mobile number updated successfully.", "Update completed successfully.",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Communications failure - please try again.", "Communications failure.",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void CallerInformation_Activated(object sender, EventArgs e)
        {
            this.TopLevel = true;
            this.TopMost = true;
        }

        private void CallerInformation_Load(object sender, EventArgs e)
        {
            this.TopLevel = true;
            this.TopMost = true;
            this.panelPatients.ScrollControlIntoView(this.pbFace);
        }

        private void CallerInformation_VisibleChanged(object sender, EventArgs e)
        {
            this.TopLevel = true;
            this.TopMost = true;
        }
        
        private void bPrint_Click(object sender, EventArgs e)
        {
            this.focusLabel2();
            if (this.szMedicareBarcode.Length > 10)
            {
                System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintQRCode);
                bool PrinterValid = false;
                String NamePrinter = "";
                try
                {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\DormeTor Caller ID");
                    if (key != null)
                    {
                        NamePrinter = key.GetValue("PrinterName").ToString();
                        key.Close();
                    }
                }
                catch (Exception eTemp)
                {
                }

                if (NamePrinter == null || NamePrinter.Length == 0)
                {
                    NamePrinter = TaskTrayApplication.Properties.Settings.Default.PrinterName;
                }

                if (NamePrinter != null && NamePrinter.Length > 0)
                {
                    // Mono throws on a name its printing system lacks; IsValid below then refuses it.
                    try { printDoc.PrinterSettings.PrinterName = NamePrinter; }
                    catch (Exception) { }
                    if (printDoc.PrinterSettings.IsValid)
                    {
                        PrinterValid = true;
                        printDoc.Print();
                    }
                }

                if (PrinterValid == false)
                {
                    System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
                    printDialog.Document = printDoc;
                    printDialog.UseEXDialog = true;
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        printDoc.Print();
                    }
                }
            }
            else
            {
                ptPopup = new PopupMessage("recallMessage", "MediCare number and expiry date is not up to date.\nPlease update the MediCare details in your PMS and try again.", "MediCare number and expiry date is not up to date.");
                ptPopup.ShowDialog();
            }
        }

        private void PrintQRCode(System.Object o, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Image QRCodeImage = null;

            QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(this.szMedicareBarcode, QRCoder.QRCodeGenerator.ECCLevel.Q);
            QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
            QRCodeImage = qrCode.GetGraphic(2);

            Point QRCodeLocation = new Point(0, -5);
            e.Graphics.DrawImage(QRCodeImage, QRCodeLocation);
            QRCodeImage.Dispose();
            qrCode.Dispose();
        }

        private void tbIncommingNumber_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbIncommingNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void labelPatient1_MouseHover(object sender, EventArgs e)
        {
            labelPatient1.Font = new System.Drawing.Font(labelPatient1.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void labelPatient1_MouseLeave(object sender, EventArgs e)
        {
            labelPatient1.Font = new System.Drawing.Font(labelPatient1.Font, FontStyle.Bold);
        }

        private void labelPatient2_MouseHover(object sender, EventArgs e)
        {
            labelPatient2.Font = new System.Drawing.Font(labelPatient2.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void labelPatient2_MouseLeave(object sender, EventArgs e)
        {
            labelPatient2.Font = new System.Drawing.Font(labelPatient2.Font, FontStyle.Bold);
        }

        private void labelPatient3_MouseHover(object sender, EventArgs e)
        {
            labelPatient3.Font = new System.Drawing.Font(labelPatient3.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void labelPatient3_MouseLeave(object sender, EventArgs e)
        {
            labelPatient3.Font = new System.Drawing.Font(labelPatient3.Font, FontStyle.Bold);
        }

        private void labelPatient4_MouseHover(object sender, EventArgs e)
        {
            labelPatient4.Font = new System.Drawing.Font(labelPatient4.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void labelPatient4_MouseLeave(object sender, EventArgs e)
        {
            labelPatient4.Font = new System.Drawing.Font(labelPatient4.Font, FontStyle.Bold);
        }

        private void labelPatient5_MouseHover(object sender, EventArgs e)
        {
            labelPatient5.Font = new System.Drawing.Font(labelPatient5.Font, FontStyle.Bold | FontStyle.Underline);
        }

        private void labelPatient5_MouseLeave(object sender, EventArgs e)
        {
            labelPatient5.Font = new System.Drawing.Font(labelPatient5.Font, FontStyle.Bold);
        }

        private void pictureboxtitlebar_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        private Point startPoint = new Point(0, 0);

        private void pictureboxtitlebar_MouseDown(object sender, MouseEventArgs e)
        {
            startPoint = e.Location;
            drag = true;
        }

        private void bNewPat_Click(object sender, EventArgs e)
        {
            this.currentForm = ""; //reset currentform
            this.focusLabel2();

            try
            {
                PatientData pdTemp = (PatientData)(this.PatientList[KioskInterface.selectedPatientIdx]);
                Application.UseWaitCursor = true;
                this.currentForm = "fNewPatient";
                fNewPatient = new NewPatient();
                Thread Display = new Thread(this.DisplayPage);
                Display.Start();
            }
            catch (Exception ex)
            {
            }
        }

        private void bVaccine_Click(object sender, EventArgs e)
        {
            this.focusLabel2();
            this.currentForm = ""; //reset currentform
            try
            {
                KioskInterface.currentPatientData = (PatientData)(this.PatientList[KioskInterface.selectedPatientIdx]);
                this.currentForm = "fVaccineUtil";
                Thread Display = new Thread(this.DisplayPage);
                Display.Start();
            }
            catch (Exception ex)
            {
            }
        }

        public void remote_bVaccine_Click()
        {
            System.Threading.Thread.Sleep(50);
            bVaccine_Click(null, EventArgs.Empty);
        }

        private void pictureboxtitlebar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.drag)
            {
                Point mousepos = new Point(e.X, e.Y);
                Point mouse = this.PointToScreen(mousepos);
                Point updatedPos = new Point(mouse.X - this.startPoint.X, mouse.Y - this.startPoint.Y);
                this.Location = updatedPos;
            }
        }

        private void bHelp_Click(object sender, EventArgs e)
        {
            string manual = "https://manuals.example/Caller_Identification_and_Appointment_Interface_User_Manual.pdf";
            try
            {
                System.Diagnostics.Process.Start(manual);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono cannot start a URL itself: the desktop's opener gets the address.
                try { System.Diagnostics.Process.Start("xdg-open", manual); }
                catch (System.ComponentModel.Win32Exception) { }
            }
        }

        public void remote_Click(Object sender)
        {
            System.Threading.Thread.Sleep(50);
            Form currForm = (Form)sender;
            if (currForm.Name == "MakeApptDoc" || currForm.Name == "MakeAppt") 
            {
                bVaccine_Click(null, EventArgs.Empty);
            }
            else if (currForm.Name == "VaccineUtil")
            {
                pbFace_Click(null, EventArgs.Empty);
            }
        }

        private void bApptUtil_Click(object sender, EventArgs e)
        {
            this.focusLabel2();
            this.currentForm = ""; //reset currentform
            try
            {
                KioskInterface.currentPatientData = (PatientData)(this.PatientList[KioskInterface.selectedPatientIdx]);
                this.currentForm = "fApptUtil";
                fApptUtil = new ApptUtil();
                Thread Display = new Thread(this.DisplayPage);
                Display.Start();
            }
            catch (Exception ex)
            {
            }
        }

        private void bSmsUtil_Click(object sender, EventArgs e)
        {
            this.focusLabel2();
            this.currentForm = ""; //reset currentform
            try
            {
                KioskInterface.currentPatientData = (PatientData)(this.PatientList[KioskInterface.selectedPatientIdx]);
                this.currentForm = "fSmsUtil";
                Thread Display = new Thread(this.DisplayPage);
                Display.Start();
            }
            catch (Exception ex)
            {
            }
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            if(this.pd.MobilePhone.Length > 0)
            {
                KioskInterface.RequestPatientOnMobile(this.pd.MobilePhone);
            }
        }

        private void ucLastVisited_MouseEnter(object sender, EventArgs e)
        {

        }

        private void ucLastVisited_MouseLeave(object sender, EventArgs e)
        {

        }

        private void focusLabel2()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { label2.Focus(); });
            }
            else
            {
                label2.Focus();
            }
        }
        private void callerTranscript()
        {
            int iptPopulateIdx = 0;
            if (pd != null && pd.CallUUID != "")
            {
                string UUID = pd.CallUUID;
                //Reset callUUID on all patients so no duplicate popups.
                for (int i = 0; i < PatientList.Count; i++)
                {
                    ((PatientData)(PatientList[i])).CallUUID = "";
                }
                
                //Needs confirmation
                if (PatientList.Count > 1)
                {
                    List<string> patientNames = new List<string>();
                    foreach(PatientData pdTemp in PatientList)
                    {
                        patientNames.Add(pdTemp.Name +" "+ pdTemp.Surname);
                    }

                    confirmPatient = new PopupMessage("confirmPatient", patientNames.ToArray(), "Please Confirm Patient");
                    
                    var dialogResult = confirmPatient.ShowDialog();
                    if (dialogResult.Equals(DialogResult.OK))
                    {
                        iptPopulateIdx = confirmPatient.selectedPatientIndex;
                        KioskInterface.setPtnTrsc(((PatientData)PatientList[iptPopulateIdx]).ID, UUID);
                    }
                    else if (dialogResult.Equals(DialogResult.Cancel))
                    {
                        iptPopulateIdx = 0;
                    }
                }
                else
                {
                    //Only one match and fill subject. Also update transcript with CallerID.
                    KioskInterface.setPtnTrsc(pd.ID, UUID);
                }
                this.PopulateFields(iptPopulateIdx);
                
            }
            else
            {
                this.PopulateFields(iptPopulateIdx);
            }
        }

        private void bOpenPtFile_Click(object sender, EventArgs e)
        {

        }

        #region includes the SendMessageCallback
        public static void SendMessage_Callback(IntPtr hwnd, uint uMsg, UIntPtr dwData, IntPtr lResult)
        {
            Console.WriteLine("DDE Initate callback");
        }
        #endregion
    }
}
