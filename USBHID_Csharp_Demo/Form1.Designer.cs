namespace USBHID_Csharp_Demo
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.lblCardData = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.methodsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTrack1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTrack2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTrack3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getFNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getLNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.track1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.track2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.track3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getDefSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDefSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBufferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPortOpen = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.axPortPowerInsert1 = new AxPPInsert.AxPortPowerInsert();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPortPowerInsert1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Card Data";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCardData
            // 
            this.lblCardData.BackColor = System.Drawing.Color.White;
            this.lblCardData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCardData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCardData.Location = new System.Drawing.Point(130, 59);
            this.lblCardData.Name = "lblCardData";
            this.lblCardData.Size = new System.Drawing.Size(493, 36);
            this.lblCardData.TabIndex = 2;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.methodsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(635, 24);
            this.menuStrip1.TabIndex = 37;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // methodsToolStripMenuItem
            // 
            this.methodsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getTrackToolStripMenuItem,
            this.getFNameToolStripMenuItem,
            this.getLNameToolStripMenuItem,
            this.findElementToolStripMenuItem,
            this.getDefSettingToolStripMenuItem,
            this.saveDefSettingToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.clearBufferToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.methodsToolStripMenuItem.Name = "methodsToolStripMenuItem";
            this.methodsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.methodsToolStripMenuItem.Text = "Methods";
            // 
            // getTrackToolStripMenuItem
            // 
            this.getTrackToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getTrack1ToolStripMenuItem,
            this.getTrack2ToolStripMenuItem,
            this.getTrack3ToolStripMenuItem});
            this.getTrackToolStripMenuItem.Name = "getTrackToolStripMenuItem";
            this.getTrackToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.getTrackToolStripMenuItem.Text = "GetTrack";
            // 
            // getTrack1ToolStripMenuItem
            // 
            this.getTrack1ToolStripMenuItem.Name = "getTrack1ToolStripMenuItem";
            this.getTrack1ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.getTrack1ToolStripMenuItem.Text = "GetTrack 1";
            this.getTrack1ToolStripMenuItem.Click += new System.EventHandler(this.getTrack1ToolStripMenuItem_Click);
            // 
            // getTrack2ToolStripMenuItem
            // 
            this.getTrack2ToolStripMenuItem.Name = "getTrack2ToolStripMenuItem";
            this.getTrack2ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.getTrack2ToolStripMenuItem.Text = "GetTrack 2";
            this.getTrack2ToolStripMenuItem.Click += new System.EventHandler(this.getTrack2ToolStripMenuItem_Click);
            // 
            // getTrack3ToolStripMenuItem
            // 
            this.getTrack3ToolStripMenuItem.Name = "getTrack3ToolStripMenuItem";
            this.getTrack3ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.getTrack3ToolStripMenuItem.Text = "GetTrack 3";
            this.getTrack3ToolStripMenuItem.Click += new System.EventHandler(this.getTrack3ToolStripMenuItem_Click);
            // 
            // getFNameToolStripMenuItem
            // 
            this.getFNameToolStripMenuItem.Name = "getFNameToolStripMenuItem";
            this.getFNameToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.getFNameToolStripMenuItem.Text = "GetFName";
            this.getFNameToolStripMenuItem.Click += new System.EventHandler(this.getFNameToolStripMenuItem_Click);
            // 
            // getLNameToolStripMenuItem
            // 
            this.getLNameToolStripMenuItem.Name = "getLNameToolStripMenuItem";
            this.getLNameToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.getLNameToolStripMenuItem.Text = "GetLName";
            this.getLNameToolStripMenuItem.Click += new System.EventHandler(this.getLNameToolStripMenuItem_Click);
            // 
            // findElementToolStripMenuItem
            // 
            this.findElementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.track1ToolStripMenuItem,
            this.track2ToolStripMenuItem,
            this.track3ToolStripMenuItem});
            this.findElementToolStripMenuItem.Name = "findElementToolStripMenuItem";
            this.findElementToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.findElementToolStripMenuItem.Text = "FindElement";
            // 
            // track1ToolStripMenuItem
            // 
            this.track1ToolStripMenuItem.Name = "track1ToolStripMenuItem";
            this.track1ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.track1ToolStripMenuItem.Text = "Track 1";
            this.track1ToolStripMenuItem.Click += new System.EventHandler(this.track1ToolStripMenuItem_Click);
            // 
            // track2ToolStripMenuItem
            // 
            this.track2ToolStripMenuItem.Name = "track2ToolStripMenuItem";
            this.track2ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.track2ToolStripMenuItem.Text = "Track 2";
            this.track2ToolStripMenuItem.Click += new System.EventHandler(this.track2ToolStripMenuItem_Click);
            // 
            // track3ToolStripMenuItem
            // 
            this.track3ToolStripMenuItem.Name = "track3ToolStripMenuItem";
            this.track3ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.track3ToolStripMenuItem.Text = "Track 3";
            this.track3ToolStripMenuItem.Click += new System.EventHandler(this.track3ToolStripMenuItem_Click);
            // 
            // getDefSettingToolStripMenuItem
            // 
            this.getDefSettingToolStripMenuItem.Name = "getDefSettingToolStripMenuItem";
            this.getDefSettingToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.getDefSettingToolStripMenuItem.Text = "GetDefSetting";
            this.getDefSettingToolStripMenuItem.Click += new System.EventHandler(this.getDefSettingToolStripMenuItem_Click);
            // 
            // saveDefSettingToolStripMenuItem
            // 
            this.saveDefSettingToolStripMenuItem.Name = "saveDefSettingToolStripMenuItem";
            this.saveDefSettingToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.saveDefSettingToolStripMenuItem.Text = "SaveDefSetting";
            this.saveDefSettingToolStripMenuItem.Click += new System.EventHandler(this.saveDefSettingToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // clearBufferToolStripMenuItem
            // 
            this.clearBufferToolStripMenuItem.Name = "clearBufferToolStripMenuItem";
            this.clearBufferToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.clearBufferToolStripMenuItem.Text = "ClearBuffer";
            this.clearBufferToolStripMenuItem.Click += new System.EventHandler(this.clearBufferToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // lblPortOpen
            // 
            this.lblPortOpen.BackColor = System.Drawing.Color.White;
            this.lblPortOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPortOpen.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortOpen.Location = new System.Drawing.Point(130, 24);
            this.lblPortOpen.Name = "lblPortOpen";
            this.lblPortOpen.Size = new System.Drawing.Size(69, 23);
            this.lblPortOpen.TabIndex = 39;
            this.lblPortOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Port Open";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCommPort
            // 
            this.lblCommPort.BackColor = System.Drawing.Color.White;
            this.lblCommPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCommPort.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommPort.Location = new System.Drawing.Point(130, 121);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(69, 23);
            this.lblCommPort.TabIndex = 42;
            this.lblCommPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Comm Port";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSettings
            // 
            this.lblSettings.BackColor = System.Drawing.Color.White;
            this.lblSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSettings.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.Location = new System.Drawing.Point(331, 121);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(117, 23);
            this.lblSettings.TabIndex = 44;
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(205, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "Settings";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // axPortPowerInsert1
            // 
            this.axPortPowerInsert1.Enabled = true;
            this.axPortPowerInsert1.Location = new System.Drawing.Point(537, 120);
            this.axPortPowerInsert1.Name = "axPortPowerInsert1";
            this.axPortPowerInsert1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPortPowerInsert1.OcxState")));
            this.axPortPowerInsert1.Size = new System.Drawing.Size(73, 50);
            this.axPortPowerInsert1.TabIndex = 45;
            this.axPortPowerInsert1.CardDataChanged += new System.EventHandler(this.axPortPowerInsert1_CardDataChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 193);
            this.Controls.Add(this.axPortPowerInsert1);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblCommPort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPortOpen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCardData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Port Power Insert Reader Demo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPortPowerInsert1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCardData;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem methodsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getTrackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getFNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getLNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findElementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getDefSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDefSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearBufferToolStripMenuItem;
        private System.Windows.Forms.Label lblPortOpen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem getTrack1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getTrack2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getTrack3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem track1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem track2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem track3ToolStripMenuItem;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label label6;
        private AxPPInsert.AxPortPowerInsert axPortPowerInsert1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    }
}
