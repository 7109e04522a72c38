/*
 * An about dialog: a fixed-size, topmost, centered window with static text, a clickable picture, a
 * link label and a version label that is filled from the assembly version when the form loads.
 * InitializeComponent builds the controls and wires all four event handlers, so the constructor
 * must call it before the form is shown. Clicking the picture or the link hands a hard-coded web
 * address to the shell, and OK closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;

namespace FlowSim
{
    /// <summary>
    /// Infofenster des Programms
    /// </summary>
    public class FlowInfoForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox pictureBoxCAB;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labelCopy;
        private System.Windows.Forms.Label labelCAB;
        private System.Windows.Forms.Label labelAuth;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.LinkLabel linkLabelFlowSim;
        private System.Windows.Forms.Label labelVers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FlowInfoForm()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

        /// <summary>
        /// Die verwendeten Ressourcen zu bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Contained components are released only on an explicit Dispose, not from the
            // finalizer; components is never assigned in this form, so the null check skips this
            // step.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FlowInfoForm));
            this.pictureBoxCAB = new System.Windows.Forms.PictureBox();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelCopy = new System.Windows.Forms.Label();
            this.labelCAB = new System.Windows.Forms.Label();
            this.labelAuth = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.linkLabelFlowSim = new System.Windows.Forms.LinkLabel();
            this.labelVers = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pictureBoxCAB
            // 
            this.pictureBoxCAB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCAB.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCAB.Image")));
            this.pictureBoxCAB.Location = new System.Drawing.Point(4, 4);
            this.pictureBoxCAB.Name = "pictureBoxCAB";
            this.pictureBoxCAB.Size = new System.Drawing.Size(100, 104);
            this.pictureBoxCAB.TabIndex = 0;
            this.pictureBoxCAB.TabStop = false;
            this.pictureBoxCAB.Click += new System.EventHandler(this.pictureBoxCAB_Click);
            // 
            // labelTop
            // 
            this.labelTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelTop.Location = new System.Drawing.Point(120, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(120, 23);
            this.labelTop.TabIndex = 1;
            this.labelTop.Text = "FlowSim 2004 .NET";
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopy
            // 
            this.labelCopy.Location = new System.Drawing.Point(116, 48);
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Size = new System.Drawing.Size(280, 16);
            this.labelCopy.TabIndex = 2;
            this.labelCopy.Text = "Example Lab -";
            // 
            // labelCAB
            // 
            this.labelCAB.Location = new System.Drawing.Point(116, 64);
            this.labelCAB.Name = "labelCAB";
            this.labelCAB.Size = new System.Drawing.Size(200, 20);
            this.labelCAB.TabIndex = 3;
            this.labelCAB.Text = "Example College";
            // 
            // labelAuth
            // 
            this.labelAuth.Location = new System.Drawing.Point(116, 88);
            this.labelAuth.Name = "labelAuth";
            this.labelAuth.Size = new System.Drawing.Size(124, 23);
            this.labelAuth.TabIndex = 4;
            this.labelAuth.Text = "Author: Example Author";
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(276, 88);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(28, 23);
            this.labelInfo.TabIndex = 5;
            this.labelInfo.Text = "Info: ";
            // 
            // linkLabelFlowSim
            // 
            this.linkLabelFlowSim.Location = new System.Drawing.Point(300, 88);
            this.linkLabelFlowSim.Name = "linkLabelFlowSim";
            this.linkLabelFlowSim.Size = new System.Drawing.Size(164, 23);
            this.linkLabelFlowSim.TabIndex = 6;
            this.linkLabelFlowSim.TabStop = true;
            this.linkLabelFlowSim.Text = "http://www.flowsim.example/";
            this.linkLabelFlowSim.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelFlowSim.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFlowSim_LinkClicked);
            // 
            // labelVers
            // 
            this.labelVers.Location = new System.Drawing.Point(240, 0);
            this.labelVers.Name = "labelVers";
            this.labelVers.Size = new System.Drawing.Size(164, 23);
            this.labelVers.TabIndex = 7;
            this.labelVers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(116, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Copyright © 2004 by";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(200, 112);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FlowInfoForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(474, 145);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelVers);
            this.Controls.Add(this.linkLabelFlowSim);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelAuth);
            this.Controls.Add(this.labelCAB);
            this.Controls.Add(this.labelCopy);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.pictureBoxCAB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlowInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FlowSim 2004 .NET - Info";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FlowInfoForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void linkLabelFlowSim_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The address is hard-coded here rather than read from the label's Text, so a change
            // to the shown link must be made in both places.
            Process.Start("http://www.flowsim.example/");
        }

        private void FlowInfoForm_Load(object sender, System.EventArgs e)
        {
            labelVers.Text = "v" + this.GetType().Assembly.GetName().Version.ToString();
        }

        private void pictureBoxCAB_Click(object sender, System.EventArgs e)
        {
            Process.Start("http://www.lab.example");
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
