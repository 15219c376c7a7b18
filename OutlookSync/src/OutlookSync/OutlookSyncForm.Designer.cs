using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace OutlookSync
{
    public partial class OutlookSyncForm : Form
    {
        /// <summary>
        /// Builds both direction groups; the two enabled radios share one handler that toggles
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookSync.OutlookSyncForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.headerLogo = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.doOuGroup = new System.Windows.Forms.GroupBox();
            this.doOuPatientsLabel = new System.Windows.Forms.Label();
            this.doOuInfoIcon7 = new System.Windows.Forms.PictureBox();
            this.doOuWarnLabel = new System.Windows.Forms.Label();
            this.doOuHintLabel = new System.Windows.Forms.Label();
            this.ouDoLabel = new System.Windows.Forms.Label();
            this.ouDoContentPanel = new System.Windows.Forms.Panel();
            this.doOuToCombo = new System.Windows.Forms.ComboBox();
            this.doOuFromCombo = new System.Windows.Forms.ComboBox();
            this.doOuGroupLabel = new System.Windows.Forms.Label();
            this.doOuPatientsNoRadio = new System.Windows.Forms.RadioButton();
            this.doOuPatientsYesRadio = new System.Windows.Forms.RadioButton();
            this.doOuToLabel = new System.Windows.Forms.Label();
            this.doOuPatientsSomeRadio = new System.Windows.Forms.RadioButton();
            this.doOuPresetLabel = new System.Windows.Forms.Label();
            this.doOuFromLabel = new System.Windows.Forms.Label();
            this.doOuHelpButton = new System.Windows.Forms.Button();
            this.doOuApplyButton = new System.Windows.Forms.Button();
            this.ouDoPanel = new System.Windows.Forms.Panel();
            this.doOuCreateGroup = new System.Windows.Forms.GroupBox();
            this.doOuInfoIcon2 = new System.Windows.Forms.PictureBox();
            this.doOuInfoIcon1 = new System.Windows.Forms.PictureBox();
            this.doOuModifyYesRadio = new System.Windows.Forms.RadioButton();
            this.doOuModifySomeRadio = new System.Windows.Forms.RadioButton();
            this.doOuModifyNoRadio = new System.Windows.Forms.RadioButton();
            this.doOuModifyGroup = new System.Windows.Forms.GroupBox();
            this.doOuInfoIcon3 = new System.Windows.Forms.PictureBox();
            this.doOuInfoIcon4 = new System.Windows.Forms.PictureBox();
            this.doOuDeleteNoRadio = new System.Windows.Forms.RadioButton();
            this.doOuDeleteYesRadio = new System.Windows.Forms.RadioButton();
            this.doOuDeleteSomeRadio = new System.Windows.Forms.RadioButton();
            this.doOuDeleteGroup = new System.Windows.Forms.GroupBox();
            this.doOuInfoIcon5 = new System.Windows.Forms.PictureBox();
            this.doOuInfoIcon6 = new System.Windows.Forms.PictureBox();
            this.doOuCreateYesRadio = new System.Windows.Forms.RadioButton();
            this.doOuCreateNoRadio = new System.Windows.Forms.RadioButton();
            this.doOuCreateSomeRadio = new System.Windows.Forms.RadioButton();
            this.validationErrors = new System.Windows.Forms.ErrorProvider(this.components);
            this.ouDoGroup = new System.Windows.Forms.GroupBox();
            this.ouDoTitleLabel = new System.Windows.Forms.Label();
            this.ouDoIcon = new System.Windows.Forms.PictureBox();
            this.ouDoFromLabel = new System.Windows.Forms.Label();
            this.ouDoToLabel = new System.Windows.Forms.Label();
            this.ouDoPresetLabel = new System.Windows.Forms.Label();
            this.ouDoSettingsPanel = new System.Windows.Forms.Panel();
            this.ouDoToCombo = new System.Windows.Forms.ComboBox();
            this.ouDoFromCombo = new System.Windows.Forms.ComboBox();
            this.ouDoPatientsLabel = new System.Windows.Forms.Label();
            this.ouDoPatientsNoRadio = new System.Windows.Forms.RadioButton();
            this.ouDoPatientsYesRadio = new System.Windows.Forms.RadioButton();
            this.ouDoCreateTitleLabel = new System.Windows.Forms.Label();
            this.ouDoPatientsSomeRadio = new System.Windows.Forms.RadioButton();
            this.ouDoModifyLabel = new System.Windows.Forms.Label();
            this.ouDoDeleteLabel = new System.Windows.Forms.Label();
            this.ouDoResetButton = new System.Windows.Forms.Button();
            this.ouDoHelpButton = new System.Windows.Forms.Button();
            this.ouDoRulesPanel = new System.Windows.Forms.Panel();
            this.ouDoCreateRuleGroup = new System.Windows.Forms.GroupBox();
            this.ouDoCreateIcon = new System.Windows.Forms.PictureBox();
            this.ouDoModifyIcon = new System.Windows.Forms.PictureBox();
            this.ouDoModifyYesRadio = new System.Windows.Forms.RadioButton();
            this.ouDoModifySomeRadio = new System.Windows.Forms.RadioButton();
            this.ouDoModifyNoRadio = new System.Windows.Forms.RadioButton();
            this.ouDoDeleteGroup = new System.Windows.Forms.GroupBox();
            this.ouDoDeleteIcon = new System.Windows.Forms.PictureBox();
            this.ouDoDeleteWarnIcon = new System.Windows.Forms.PictureBox();
            this.ouDoDeleteNoRadio = new System.Windows.Forms.RadioButton();
            this.ouDoDeleteYesRadio = new System.Windows.Forms.RadioButton();
            this.ouDoDeleteSomeRadio = new System.Windows.Forms.RadioButton();
            this.ouDoCreateRulesGroup = new System.Windows.Forms.GroupBox();
            this.ouDoCreateRulesIcon1 = new System.Windows.Forms.PictureBox();
            this.ouDoCreateRulesIcon2 = new System.Windows.Forms.PictureBox();
            this.ouDoCreateYesRadio = new System.Windows.Forms.RadioButton();
            this.ouDoCreateNoRadio = new System.Windows.Forms.RadioButton();
            this.ouDoCreateSomeRadio = new System.Windows.Forms.RadioButton();
            this.ouDoCreateHintLabel = new System.Windows.Forms.Label();
            this.doOuEnabledRadio = new System.Windows.Forms.RadioButton();
            this.ouDoEnabledRadio = new System.Windows.Forms.RadioButton();
            this.ouDoCloseButton = new System.Windows.Forms.Button();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerLogo)).BeginInit();
            this.doOuGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon7)).BeginInit();
            this.ouDoContentPanel.SuspendLayout();
            this.ouDoPanel.SuspendLayout();
            this.doOuCreateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon1)).BeginInit();
            this.doOuModifyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon4)).BeginInit();
            this.doOuDeleteGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationErrors)).BeginInit();
            this.ouDoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoIcon)).BeginInit();
            this.ouDoSettingsPanel.SuspendLayout();
            this.ouDoRulesPanel.SuspendLayout();
            this.ouDoCreateRuleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoCreateIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoModifyIcon)).BeginInit();
            this.ouDoDeleteGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoDeleteIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoDeleteWarnIcon)).BeginInit();
            this.ouDoCreateRulesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoCreateRulesIcon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoCreateRulesIcon2)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Controls.Add(this.headerLogo);
            resources.ApplyResources(this.headerPanel, "c6153b88fac8e9134ff04b47c0b524e67");
            this.headerPanel.Name = "c6153b88fac8e9134ff04b47c0b524e67";
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "c4711b891a6dbe6f4db9d46d515ca7a44");
            this.headerLabel.Name = "c4711b891a6dbe6f4db9d46d515ca7a44";
            // 
            // headerLogo
            // 
            this.headerLogo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.headerLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerLogo.Image = ImageResources.exchange;
            resources.ApplyResources(this.headerLogo, "c9e656f281bcdba483df835ed14529cb9");
            this.headerLogo.Name = "c9e656f281bcdba483df835ed14529cb9";
            this.headerLogo.TabStop = false;
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "ce5e84ba4fe6a1566a1d2c0d035dd2cad");
            this.closeButton.Name = "ce5e84ba4fe6a1566a1d2c0d035dd2cad";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.OnOkClicked);
            // 
            // doOuGroup
            // 
            this.doOuGroup.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.doOuGroup.Controls.Add(this.doOuPatientsLabel);
            this.doOuGroup.Controls.Add(this.doOuInfoIcon7);
            this.doOuGroup.Controls.Add(this.doOuWarnLabel);
            this.doOuGroup.Controls.Add(this.doOuHintLabel);
            this.doOuGroup.Controls.Add(this.ouDoLabel);
            this.doOuGroup.Controls.Add(this.ouDoContentPanel);
            this.doOuGroup.Controls.Add(this.doOuHelpButton);
            this.doOuGroup.Controls.Add(this.doOuApplyButton);
            this.doOuGroup.Controls.Add(this.ouDoPanel);
            resources.ApplyResources(this.doOuGroup, "c0aec3dfeadfe9e2fea90dfeb7d69e90f");
            this.doOuGroup.Name = "c0aec3dfeadfe9e2fea90dfeb7d69e90f";
            this.doOuGroup.TabStop = false;
            // 
            // doOuPatientsLabel
            // 
            resources.ApplyResources(this.doOuPatientsLabel, "cd99b287de897f313b3d56c0b26173f94");
            this.doOuPatientsLabel.Name = "cd99b287de897f313b3d56c0b26173f94";
            // 
            // doOuInfoIcon7
            // 
            this.doOuInfoIcon7.Image = ImageResources.nav_right_green1;
            resources.ApplyResources(this.doOuInfoIcon7, "ce9f2beef59dc6f97aadab2d26dcdc36b");
            this.doOuInfoIcon7.Name = "ce9f2beef59dc6f97aadab2d26dcdc36b";
            this.doOuInfoIcon7.TabStop = false;
            // 
            // doOuWarnLabel
            // 
            resources.ApplyResources(this.doOuWarnLabel, "c46d3a9577f61caa83c3a47574afd5e9d");
            this.doOuWarnLabel.ForeColor = System.Drawing.Color.Navy;
            this.doOuWarnLabel.Name = "c46d3a9577f61caa83c3a47574afd5e9d";
            // 
            // doOuHintLabel
            // 
            resources.ApplyResources(this.doOuHintLabel, "c055e76d25814f7a404569660035b6a41");
            this.doOuHintLabel.ForeColor = System.Drawing.Color.Navy;
            this.doOuHintLabel.Name = "c055e76d25814f7a404569660035b6a41";
            // 
            // ouDoLabel
            // 
            resources.ApplyResources(this.ouDoLabel, "c9de532e642185d2da204d5bc64e46bbc");
            this.ouDoLabel.Name = "c9de532e642185d2da204d5bc64e46bbc";
            // 
            // ouDoContentPanel
            // 
            this.ouDoContentPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ouDoContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoContentPanel.Controls.Add(this.doOuToCombo);
            this.ouDoContentPanel.Controls.Add(this.doOuFromCombo);
            this.ouDoContentPanel.Controls.Add(this.doOuGroupLabel);
            this.ouDoContentPanel.Controls.Add(this.doOuPatientsNoRadio);
            this.ouDoContentPanel.Controls.Add(this.doOuPatientsYesRadio);
            this.ouDoContentPanel.Controls.Add(this.doOuToLabel);
            this.ouDoContentPanel.Controls.Add(this.doOuPatientsSomeRadio);
            this.ouDoContentPanel.Controls.Add(this.doOuPresetLabel);
            this.ouDoContentPanel.Controls.Add(this.doOuFromLabel);
            resources.ApplyResources(this.ouDoContentPanel, "c0728cbf0b1b658ab84c56fe7691e80ea");
            this.ouDoContentPanel.Name = "c0728cbf0b1b658ab84c56fe7691e80ea";
            // 
            // doOuToCombo
            // 
            this.doOuToCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doOuToCombo.FormattingEnabled = true;
            this.doOuToCombo.Items.AddRange(new object[] {
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items1"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items2"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items3"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items4"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items5"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items6"),
            resources.GetString("ca805d7fc2c42f16e3e776f91c43e5ec5.Items7")});
            resources.ApplyResources(this.doOuToCombo, "ca805d7fc2c42f16e3e776f91c43e5ec5");
            this.doOuToCombo.Name = "ca805d7fc2c42f16e3e776f91c43e5ec5";
            this.doOuToCombo.SelectedIndexChanged += new System.EventHandler(this.DoOuToComboChanged);
            // 
            // doOuFromCombo
            // 
            this.doOuFromCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doOuFromCombo.FormattingEnabled = true;
            this.doOuFromCombo.Items.AddRange(new object[] {
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items1"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items2"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items3"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items4"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items5"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items6"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items7"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items8"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items9"),
            resources.GetString("cc1bc46c39f267f6c3c6a91a476c7c26d.Items10")});
            resources.ApplyResources(this.doOuFromCombo, "cc1bc46c39f267f6c3c6a91a476c7c26d");
            this.doOuFromCombo.Name = "cc1bc46c39f267f6c3c6a91a476c7c26d";
            this.doOuFromCombo.SelectedIndexChanged += new System.EventHandler(this.DoOuFromComboChanged);
            // 
            // doOuGroupLabel
            // 
            this.doOuGroupLabel.BackColor = System.Drawing.Color.LightBlue;
            this.doOuGroupLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.doOuGroupLabel, "c526221ebab8af6bda16f41c3fcff90e2");
            this.doOuGroupLabel.Image = ImageResources.users2;
            this.doOuGroupLabel.Name = "c526221ebab8af6bda16f41c3fcff90e2";
            // 
            // doOuPatientsNoRadio
            // 
            resources.ApplyResources(this.doOuPatientsNoRadio, "c42f7d1bab3cadad2b0ccaa46774f4a09");
            this.doOuPatientsNoRadio.Name = "c42f7d1bab3cadad2b0ccaa46774f4a09";
            this.doOuPatientsNoRadio.UseVisualStyleBackColor = true;
            // 
            // doOuPatientsYesRadio
            // 
            resources.ApplyResources(this.doOuPatientsYesRadio, "caab77e809c0034028092c52048d5c3a5");
            this.doOuPatientsYesRadio.Checked = true;
            this.doOuPatientsYesRadio.Name = "caab77e809c0034028092c52048d5c3a5";
            this.doOuPatientsYesRadio.TabStop = true;
            this.doOuPatientsYesRadio.UseVisualStyleBackColor = true;
            // 
            // doOuToLabel
            // 
            resources.ApplyResources(this.doOuToLabel, "c616b4a62d2e3b231bbaa06453b5cf757");
            this.doOuToLabel.Name = "c616b4a62d2e3b231bbaa06453b5cf757";
            // 
            // doOuPatientsSomeRadio
            // 
            resources.ApplyResources(this.doOuPatientsSomeRadio, "c4c734dfff791b7a909d47f7272ab1188");
            this.doOuPatientsSomeRadio.Name = "c4c734dfff791b7a909d47f7272ab1188";
            this.doOuPatientsSomeRadio.UseVisualStyleBackColor = true;
            // 
            // doOuPresetLabel
            // 
            resources.ApplyResources(this.doOuPresetLabel, "ca9b4e0c4e125ce9fa04742b449931b95");
            this.doOuPresetLabel.Name = "ca9b4e0c4e125ce9fa04742b449931b95";
            // 
            // doOuFromLabel
            // 
            this.doOuFromLabel.BackColor = System.Drawing.Color.LightBlue;
            this.doOuFromLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.doOuFromLabel, "c3459e81465bd5ac961df93fea50bda1b");
            this.doOuFromLabel.Image = ImageResources.datetime48;
            this.doOuFromLabel.Name = "c3459e81465bd5ac961df93fea50bda1b";
            // 
            // doOuHelpButton
            // 
            this.doOuHelpButton.BackColor = System.Drawing.Color.CornflowerBlue;
            this.doOuHelpButton.ForeColor = System.Drawing.Color.White;
            this.doOuHelpButton.Image = ImageResources.exchange1;
            resources.ApplyResources(this.doOuHelpButton, "c3cc0546bcfa0166b8185c2391851aa4e");
            this.doOuHelpButton.Name = "c3cc0546bcfa0166b8185c2391851aa4e";
            this.doOuHelpButton.UseVisualStyleBackColor = false;
            this.doOuHelpButton.Click += new System.EventHandler(this.HandleRefreshClick);
            // 
            // doOuApplyButton
            // 
            this.doOuApplyButton.BackColor = System.Drawing.Color.LightSteelBlue;
            this.doOuApplyButton.Image = ImageResources.navigate_right2;
            resources.ApplyResources(this.doOuApplyButton, "c3f3babe02c079c4d354555160c43a542");
            this.doOuApplyButton.Name = "c3f3babe02c079c4d354555160c43a542";
            this.doOuApplyButton.UseVisualStyleBackColor = false;
            this.doOuApplyButton.Click += new System.EventHandler(this.ShowSecondPanel);
            // 
            // ouDoPanel
            // 
            this.ouDoPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ouDoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoPanel.Controls.Add(this.doOuCreateGroup);
            this.ouDoPanel.Controls.Add(this.doOuModifyGroup);
            this.ouDoPanel.Controls.Add(this.doOuDeleteGroup);
            resources.ApplyResources(this.ouDoPanel, "c12594bb4bfecabd76abd8e8102fcc1f9");
            this.ouDoPanel.Name = "c12594bb4bfecabd76abd8e8102fcc1f9";
            // 
            // doOuCreateGroup
            // 
            this.doOuCreateGroup.Controls.Add(this.doOuInfoIcon2);
            this.doOuCreateGroup.Controls.Add(this.doOuInfoIcon1);
            this.doOuCreateGroup.Controls.Add(this.doOuModifyYesRadio);
            this.doOuCreateGroup.Controls.Add(this.doOuModifySomeRadio);
            this.doOuCreateGroup.Controls.Add(this.doOuModifyNoRadio);
            resources.ApplyResources(this.doOuCreateGroup, "cb06d92de91de25b0ac4142079f8ba1dc");
            this.doOuCreateGroup.Name = "cb06d92de91de25b0ac4142079f8ba1dc";
            this.doOuCreateGroup.TabStop = false;
            // 
            // doOuInfoIcon2
            // 
            this.doOuInfoIcon2.BackColor = System.Drawing.Color.LightBlue;
            this.doOuInfoIcon2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doOuInfoIcon2.Image = ImageResources.user1_edit;
            resources.ApplyResources(this.doOuInfoIcon2, "cbff2964bc8164963c53459f35d3460a5");
            this.doOuInfoIcon2.Name = "cbff2964bc8164963c53459f35d3460a5";
            this.doOuInfoIcon2.TabStop = false;
            // 
            // doOuInfoIcon1
            // 
            this.doOuInfoIcon1.BackColor = System.Drawing.Color.LightBlue;
            this.doOuInfoIcon1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doOuInfoIcon1.Image = ImageResources.datetimeedit;
            resources.ApplyResources(this.doOuInfoIcon1, "c803e654c8c58da2a0f0190f1bc21eb36");
            this.doOuInfoIcon1.Name = "c803e654c8c58da2a0f0190f1bc21eb36";
            this.doOuInfoIcon1.TabStop = false;
            // 
            // doOuModifyYesRadio
            // 
            resources.ApplyResources(this.doOuModifyYesRadio, "cab2c562e1461d91e0af4a3e2cc3815cc");
            this.doOuModifyYesRadio.Checked = true;
            this.doOuModifyYesRadio.Name = "cab2c562e1461d91e0af4a3e2cc3815cc";
            this.doOuModifyYesRadio.TabStop = true;
            this.doOuModifyYesRadio.UseVisualStyleBackColor = true;
            // 
            // doOuModifySomeRadio
            // 
            resources.ApplyResources(this.doOuModifySomeRadio, "cb53d45af317f9cce10a9854c38168c6b");
            this.doOuModifySomeRadio.Name = "cb53d45af317f9cce10a9854c38168c6b";
            this.doOuModifySomeRadio.UseVisualStyleBackColor = true;
            // 
            // doOuModifyNoRadio
            // 
            resources.ApplyResources(this.doOuModifyNoRadio, "c355304fdae4d35b8f23d9d15cc777473");
            this.doOuModifyNoRadio.Name = "c355304fdae4d35b8f23d9d15cc777473";
            this.doOuModifyNoRadio.UseVisualStyleBackColor = true;
            // 
            // doOuModifyGroup
            // 
            this.doOuModifyGroup.Controls.Add(this.doOuInfoIcon3);
            this.doOuModifyGroup.Controls.Add(this.doOuInfoIcon4);
            this.doOuModifyGroup.Controls.Add(this.doOuDeleteNoRadio);
            this.doOuModifyGroup.Controls.Add(this.doOuDeleteYesRadio);
            this.doOuModifyGroup.Controls.Add(this.doOuDeleteSomeRadio);
            resources.ApplyResources(this.doOuModifyGroup, "c4adf077df68b12837060178a60011a9b");
            this.doOuModifyGroup.Name = "c4adf077df68b12837060178a60011a9b";
            this.doOuModifyGroup.TabStop = false;
            // 
            // doOuInfoIcon3
            // 
            this.doOuInfoIcon3.BackColor = System.Drawing.Color.LightBlue;
            this.doOuInfoIcon3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doOuInfoIcon3.Image = ImageResources.user1_delete;
            resources.ApplyResources(this.doOuInfoIcon3, "c6d4072337f3128f6da4a7f4567629d13");
            this.doOuInfoIcon3.Name = "c6d4072337f3128f6da4a7f4567629d13";
            this.doOuInfoIcon3.TabStop = false;
            // 
            // doOuInfoIcon4
            // 
            this.doOuInfoIcon4.BackColor = System.Drawing.Color.LightBlue;
            this.doOuInfoIcon4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doOuInfoIcon4.Image = ImageResources.datetimedelete;
            resources.ApplyResources(this.doOuInfoIcon4, "c2e41ca40863763f80151c9983bd261bf");
            this.doOuInfoIcon4.Name = "c2e41ca40863763f80151c9983bd261bf";
            this.doOuInfoIcon4.TabStop = false;
            // 
            // doOuDeleteNoRadio
            // 
            resources.ApplyResources(this.doOuDeleteNoRadio, "c0ba9c8da17000c95cdaee4bd27e0726e");
            this.doOuDeleteNoRadio.Name = "c0ba9c8da17000c95cdaee4bd27e0726e";
            this.doOuDeleteNoRadio.UseVisualStyleBackColor = true;
            // 
            // doOuDeleteYesRadio
            // 
            resources.ApplyResources(this.doOuDeleteYesRadio, "c1d6462c8d6ff3cb1b66608b9c2b2789e");
            this.doOuDeleteYesRadio.Name = "c1d6462c8d6ff3cb1b66608b9c2b2789e";
            this.doOuDeleteYesRadio.UseVisualStyleBackColor = true;
            // 
            // doOuDeleteSomeRadio
            // 
            resources.ApplyResources(this.doOuDeleteSomeRadio, "ce11bd47902b9187809d8910c49cca1c3");
            this.doOuDeleteSomeRadio.Checked = true;
            this.doOuDeleteSomeRadio.Name = "ce11bd47902b9187809d8910c49cca1c3";
            this.doOuDeleteSomeRadio.TabStop = true;
            this.doOuDeleteSomeRadio.UseVisualStyleBackColor = true;
            // 
            // doOuDeleteGroup
            // 
            this.doOuDeleteGroup.Controls.Add(this.doOuInfoIcon5);
            this.doOuDeleteGroup.Controls.Add(this.doOuInfoIcon6);
            this.doOuDeleteGroup.Controls.Add(this.doOuCreateYesRadio);
            this.doOuDeleteGroup.Controls.Add(this.doOuCreateNoRadio);
            this.doOuDeleteGroup.Controls.Add(this.doOuCreateSomeRadio);
            resources.ApplyResources(this.doOuDeleteGroup, "c93e9d6d3f4597171422974b488d2cd34");
            this.doOuDeleteGroup.Name = "c93e9d6d3f4597171422974b488d2cd34";
            this.doOuDeleteGroup.TabStop = false;
            // 
            // doOuInfoIcon5
            // 
            this.doOuInfoIcon5.BackColor = System.Drawing.Color.LightBlue;
            this.doOuInfoIcon5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doOuInfoIcon5.Image = ImageResources.user1_add;
            resources.ApplyResources(this.doOuInfoIcon5, "cedb36eed246183867980334d05c9a389");
            this.doOuInfoIcon5.Name = "cedb36eed246183867980334d05c9a389";
            this.doOuInfoIcon5.TabStop = false;
            // 
            // doOuInfoIcon6
            // 
            this.doOuInfoIcon6.BackColor = System.Drawing.Color.LightBlue;
            this.doOuInfoIcon6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doOuInfoIcon6.Image = ImageResources.datetimeadd;
            resources.ApplyResources(this.doOuInfoIcon6, "c1663591912869b5d350176072802e46b");
            this.doOuInfoIcon6.Name = "c1663591912869b5d350176072802e46b";
            this.doOuInfoIcon6.TabStop = false;
            // 
            // doOuCreateYesRadio
            // 
            resources.ApplyResources(this.doOuCreateYesRadio, "cbc1ca49fcf8ed43dbc8c640246ac38ea");
            this.doOuCreateYesRadio.Checked = true;
            this.doOuCreateYesRadio.Name = "cbc1ca49fcf8ed43dbc8c640246ac38ea";
            this.doOuCreateYesRadio.TabStop = true;
            this.doOuCreateYesRadio.UseVisualStyleBackColor = true;
            // 
            // doOuCreateNoRadio
            // 
            resources.ApplyResources(this.doOuCreateNoRadio, "c35d509ffd229feeead51c9fe6ada90c0");
            this.doOuCreateNoRadio.Name = "c35d509ffd229feeead51c9fe6ada90c0";
            this.doOuCreateNoRadio.UseVisualStyleBackColor = true;
            // 
            // doOuCreateSomeRadio
            // 
            resources.ApplyResources(this.doOuCreateSomeRadio, "ccb2f2efee8cba17d394b05037fa5dcb8");
            this.doOuCreateSomeRadio.Name = "ccb2f2efee8cba17d394b05037fa5dcb8";
            this.doOuCreateSomeRadio.UseVisualStyleBackColor = true;
            // 
            // validationErrors
            // 
            this.validationErrors.ContainerControl = this;
            // 
            // ouDoGroup
            // 
            this.ouDoGroup.Controls.Add(this.ouDoTitleLabel);
            this.ouDoGroup.Controls.Add(this.ouDoIcon);
            this.ouDoGroup.Controls.Add(this.ouDoFromLabel);
            this.ouDoGroup.Controls.Add(this.ouDoToLabel);
            this.ouDoGroup.Controls.Add(this.ouDoPresetLabel);
            this.ouDoGroup.Controls.Add(this.ouDoSettingsPanel);
            this.ouDoGroup.Controls.Add(this.ouDoResetButton);
            this.ouDoGroup.Controls.Add(this.ouDoHelpButton);
            this.ouDoGroup.Controls.Add(this.ouDoRulesPanel);
            resources.ApplyResources(this.ouDoGroup, "c27cb5734d12ab1bf16c9241f74400532");
            this.ouDoGroup.Name = "c27cb5734d12ab1bf16c9241f74400532";
            this.ouDoGroup.TabStop = false;
            // 
            // ouDoTitleLabel
            // 
            resources.ApplyResources(this.ouDoTitleLabel, "ce89cf0423f4d8d49194f50aebd375d03");
            this.ouDoTitleLabel.Name = "ce89cf0423f4d8d49194f50aebd375d03";
            // 
            // ouDoIcon
            // 
            this.ouDoIcon.Image = ImageResources.nav_right_green1;
            resources.ApplyResources(this.ouDoIcon, "cb3a4e7f2b87cd6cd1dddf749360dc403");
            this.ouDoIcon.Name = "cb3a4e7f2b87cd6cd1dddf749360dc403";
            this.ouDoIcon.TabStop = false;
            // 
            // ouDoFromLabel
            // 
            resources.ApplyResources(this.ouDoFromLabel, "c9b404a17abc2272faf3f07cfc24e462f");
            this.ouDoFromLabel.ForeColor = System.Drawing.Color.Navy;
            this.ouDoFromLabel.Name = "c9b404a17abc2272faf3f07cfc24e462f";
            // 
            // ouDoToLabel
            // 
            resources.ApplyResources(this.ouDoToLabel, "ce91bca73f77d67c18fed5f84176dbdf4");
            this.ouDoToLabel.ForeColor = System.Drawing.Color.Navy;
            this.ouDoToLabel.Name = "ce91bca73f77d67c18fed5f84176dbdf4";
            // 
            // ouDoPresetLabel
            // 
            resources.ApplyResources(this.ouDoPresetLabel, "cb9333d1aa69519386d5512ad558ef0cc");
            this.ouDoPresetLabel.Name = "cb9333d1aa69519386d5512ad558ef0cc";
            // 
            // ouDoSettingsPanel
            // 
            this.ouDoSettingsPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ouDoSettingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoSettingsPanel.Controls.Add(this.ouDoToCombo);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoFromCombo);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoPatientsLabel);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoPatientsNoRadio);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoPatientsYesRadio);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoCreateTitleLabel);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoPatientsSomeRadio);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoModifyLabel);
            this.ouDoSettingsPanel.Controls.Add(this.ouDoDeleteLabel);
            resources.ApplyResources(this.ouDoSettingsPanel, "cd950e3f713532b51461c611bf7aad3c3");
            this.ouDoSettingsPanel.Name = "cd950e3f713532b51461c611bf7aad3c3";
            // 
            // ouDoToCombo
            // 
            this.ouDoToCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ouDoToCombo.FormattingEnabled = true;
            this.ouDoToCombo.Items.AddRange(new object[] {
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items1"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items2"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items3"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items4"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items5"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items6"),
            resources.GetString("cf0a6ee9148f45f51b06466746483e24e.Items7")});
            resources.ApplyResources(this.ouDoToCombo, "cf0a6ee9148f45f51b06466746483e24e");
            this.ouDoToCombo.Name = "cf0a6ee9148f45f51b06466746483e24e";
            this.ouDoToCombo.SelectedIndexChanged += new System.EventHandler(this.OuDoToComboChanged);
            // 
            // ouDoFromCombo
            // 
            this.ouDoFromCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ouDoFromCombo.FormattingEnabled = true;
            this.ouDoFromCombo.Items.AddRange(new object[] {
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items1"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items2"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items3"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items4"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items5"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items6"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items7"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items8"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items9"),
            resources.GetString("cd7b4c76027a5c626b1232d44c4bb4e43.Items10")});
            resources.ApplyResources(this.ouDoFromCombo, "cd7b4c76027a5c626b1232d44c4bb4e43");
            this.ouDoFromCombo.Name = "cd7b4c76027a5c626b1232d44c4bb4e43";
            this.ouDoFromCombo.SelectedIndexChanged += new System.EventHandler(this.HandleDateSelectionChanged);
            // 
            // ouDoPatientsLabel
            // 
            this.ouDoPatientsLabel.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoPatientsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ouDoPatientsLabel, "c6113d795f75ae029c24eb91c0938afd6");
            this.ouDoPatientsLabel.Image = ImageResources.users2;
            this.ouDoPatientsLabel.Name = "c6113d795f75ae029c24eb91c0938afd6";
            // 
            // ouDoPatientsNoRadio
            // 
            resources.ApplyResources(this.ouDoPatientsNoRadio, "c4987bb0fb495b6e9c068ad4442d6f328");
            this.ouDoPatientsNoRadio.Name = "c4987bb0fb495b6e9c068ad4442d6f328";
            this.ouDoPatientsNoRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoPatientsYesRadio
            // 
            resources.ApplyResources(this.ouDoPatientsYesRadio, "cd6d5dbc88a49876a3fef505463728f8f");
            this.ouDoPatientsYesRadio.Checked = true;
            this.ouDoPatientsYesRadio.Name = "cd6d5dbc88a49876a3fef505463728f8f";
            this.ouDoPatientsYesRadio.TabStop = true;
            this.ouDoPatientsYesRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoCreateTitleLabel
            // 
            resources.ApplyResources(this.ouDoCreateTitleLabel, "c993fcef4581f7d316e1ede1a8387b7dd");
            this.ouDoCreateTitleLabel.Name = "c993fcef4581f7d316e1ede1a8387b7dd";
            // 
            // ouDoPatientsSomeRadio
            // 
            resources.ApplyResources(this.ouDoPatientsSomeRadio, "c02752f40adefdbbef60ad98d58ff16ee");
            this.ouDoPatientsSomeRadio.Name = "c02752f40adefdbbef60ad98d58ff16ee";
            this.ouDoPatientsSomeRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoModifyLabel
            // 
            resources.ApplyResources(this.ouDoModifyLabel, "c39511106560c106a9a6790785df904d6");
            this.ouDoModifyLabel.Name = "c39511106560c106a9a6790785df904d6";
            // 
            // ouDoDeleteLabel
            // 
            this.ouDoDeleteLabel.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoDeleteLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ouDoDeleteLabel, "cc2f8c85520b11d7a764ef4d2a7db450e");
            this.ouDoDeleteLabel.Image = ImageResources.datetime48;
            this.ouDoDeleteLabel.Name = "cc2f8c85520b11d7a764ef4d2a7db450e";
            // 
            // ouDoResetButton
            // 
            this.ouDoResetButton.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ouDoResetButton.ForeColor = System.Drawing.Color.White;
            this.ouDoResetButton.Image = ImageResources.exchange1;
            resources.ApplyResources(this.ouDoResetButton, "c92f4b4cb3403685213208b682f93f51f");
            this.ouDoResetButton.Name = "c92f4b4cb3403685213208b682f93f51f";
            this.ouDoResetButton.UseVisualStyleBackColor = false;
            this.ouDoResetButton.Click += new System.EventHandler(this.HandleSyncClick);
            // 
            // ouDoHelpButton
            // 
            this.ouDoHelpButton.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ouDoHelpButton.Image = ImageResources.navigate_right2;
            resources.ApplyResources(this.ouDoHelpButton, "c3c4152dd71a7dfae90f5f2e1d6cc7646");
            this.ouDoHelpButton.Name = "c3c4152dd71a7dfae90f5f2e1d6cc7646";
            this.ouDoHelpButton.UseVisualStyleBackColor = false;
            this.ouDoHelpButton.Click += new System.EventHandler(this.ShowThirdPanel);
            // 
            // ouDoRulesPanel
            // 
            this.ouDoRulesPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ouDoRulesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoRulesPanel.Controls.Add(this.ouDoCreateRuleGroup);
            this.ouDoRulesPanel.Controls.Add(this.ouDoDeleteGroup);
            this.ouDoRulesPanel.Controls.Add(this.ouDoCreateRulesGroup);
            resources.ApplyResources(this.ouDoRulesPanel, "c85f26fe78fee8695e050886db06d3a4a");
            this.ouDoRulesPanel.Name = "c85f26fe78fee8695e050886db06d3a4a";
            // 
            // ouDoCreateRuleGroup
            // 
            this.ouDoCreateRuleGroup.Controls.Add(this.ouDoCreateIcon);
            this.ouDoCreateRuleGroup.Controls.Add(this.ouDoModifyIcon);
            this.ouDoCreateRuleGroup.Controls.Add(this.ouDoModifyYesRadio);
            this.ouDoCreateRuleGroup.Controls.Add(this.ouDoModifySomeRadio);
            this.ouDoCreateRuleGroup.Controls.Add(this.ouDoModifyNoRadio);
            resources.ApplyResources(this.ouDoCreateRuleGroup, "ce01791fe6f018ed20d57ad1c49c1d7af");
            this.ouDoCreateRuleGroup.Name = "ce01791fe6f018ed20d57ad1c49c1d7af";
            this.ouDoCreateRuleGroup.TabStop = false;
            // 
            // ouDoCreateIcon
            // 
            this.ouDoCreateIcon.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoCreateIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoCreateIcon.Image = ImageResources.user1_edit;
            resources.ApplyResources(this.ouDoCreateIcon, "c83ebb0e1deb14834a7cb58ed490e5a83");
            this.ouDoCreateIcon.Name = "c83ebb0e1deb14834a7cb58ed490e5a83";
            this.ouDoCreateIcon.TabStop = false;
            // 
            // ouDoModifyIcon
            // 
            this.ouDoModifyIcon.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoModifyIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoModifyIcon.Image = ImageResources.datetimeedit;
            resources.ApplyResources(this.ouDoModifyIcon, "c8f74a02c28e7342e04cfbcb22dd8b921");
            this.ouDoModifyIcon.Name = "c8f74a02c28e7342e04cfbcb22dd8b921";
            this.ouDoModifyIcon.TabStop = false;
            // 
            // ouDoModifyYesRadio
            // 
            resources.ApplyResources(this.ouDoModifyYesRadio, "c5e9e1fd2ff18baa617d1ba55bd47da6b");
            this.ouDoModifyYesRadio.Checked = true;
            this.ouDoModifyYesRadio.Name = "c5e9e1fd2ff18baa617d1ba55bd47da6b";
            this.ouDoModifyYesRadio.TabStop = true;
            this.ouDoModifyYesRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoModifySomeRadio
            // 
            resources.ApplyResources(this.ouDoModifySomeRadio, "c4dcf3d1c71c3feda1c16bc0f5a966bc0");
            this.ouDoModifySomeRadio.Name = "c4dcf3d1c71c3feda1c16bc0f5a966bc0";
            this.ouDoModifySomeRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoModifyNoRadio
            // 
            resources.ApplyResources(this.ouDoModifyNoRadio, "c5b8cfb8d844a6fb5d4351b787ea6f69a");
            this.ouDoModifyNoRadio.Name = "c5b8cfb8d844a6fb5d4351b787ea6f69a";
            this.ouDoModifyNoRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoDeleteGroup
            // 
            this.ouDoDeleteGroup.Controls.Add(this.ouDoDeleteIcon);
            this.ouDoDeleteGroup.Controls.Add(this.ouDoDeleteWarnIcon);
            this.ouDoDeleteGroup.Controls.Add(this.ouDoDeleteNoRadio);
            this.ouDoDeleteGroup.Controls.Add(this.ouDoDeleteYesRadio);
            this.ouDoDeleteGroup.Controls.Add(this.ouDoDeleteSomeRadio);
            resources.ApplyResources(this.ouDoDeleteGroup, "c0d4be08ed84180711624db374f4f6f7a");
            this.ouDoDeleteGroup.Name = "c0d4be08ed84180711624db374f4f6f7a";
            this.ouDoDeleteGroup.TabStop = false;
            // 
            // ouDoDeleteIcon
            // 
            this.ouDoDeleteIcon.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoDeleteIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoDeleteIcon.Image = ImageResources.user1_delete;
            resources.ApplyResources(this.ouDoDeleteIcon, "c576746db2d1683c9ed9fa4ab9d518ea8");
            this.ouDoDeleteIcon.Name = "c576746db2d1683c9ed9fa4ab9d518ea8";
            this.ouDoDeleteIcon.TabStop = false;
            // 
            // ouDoDeleteWarnIcon
            // 
            this.ouDoDeleteWarnIcon.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoDeleteWarnIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoDeleteWarnIcon.Image = ImageResources.datetimedelete;
            resources.ApplyResources(this.ouDoDeleteWarnIcon, "c71952d79dcbfefb0cdba83f97502f54c");
            this.ouDoDeleteWarnIcon.Name = "c71952d79dcbfefb0cdba83f97502f54c";
            this.ouDoDeleteWarnIcon.TabStop = false;
            // 
            // ouDoDeleteNoRadio
            // 
            resources.ApplyResources(this.ouDoDeleteNoRadio, "c996606abb8ddd6f920067550f6cb7f11");
            this.ouDoDeleteNoRadio.Name = "c996606abb8ddd6f920067550f6cb7f11";
            this.ouDoDeleteNoRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoDeleteYesRadio
            // 
            resources.ApplyResources(this.ouDoDeleteYesRadio, "c7dede24825cae285c50be6f9dcaf04ce");
            this.ouDoDeleteYesRadio.Name = "c7dede24825cae285c50be6f9dcaf04ce";
            this.ouDoDeleteYesRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoDeleteSomeRadio
            // 
            resources.ApplyResources(this.ouDoDeleteSomeRadio, "cb6d3017ff74876ba70b6b3a19fe07a1a");
            this.ouDoDeleteSomeRadio.Checked = true;
            this.ouDoDeleteSomeRadio.Name = "cb6d3017ff74876ba70b6b3a19fe07a1a";
            this.ouDoDeleteSomeRadio.TabStop = true;
            this.ouDoDeleteSomeRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoCreateRulesGroup
            // 
            this.ouDoCreateRulesGroup.Controls.Add(this.ouDoCreateRulesIcon1);
            this.ouDoCreateRulesGroup.Controls.Add(this.ouDoCreateRulesIcon2);
            this.ouDoCreateRulesGroup.Controls.Add(this.ouDoCreateYesRadio);
            this.ouDoCreateRulesGroup.Controls.Add(this.ouDoCreateNoRadio);
            this.ouDoCreateRulesGroup.Controls.Add(this.ouDoCreateSomeRadio);
            resources.ApplyResources(this.ouDoCreateRulesGroup, "c3561705524802d939ca9fee52daa0d95");
            this.ouDoCreateRulesGroup.Name = "c3561705524802d939ca9fee52daa0d95";
            this.ouDoCreateRulesGroup.TabStop = false;
            // 
            // ouDoCreateRulesIcon1
            // 
            this.ouDoCreateRulesIcon1.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoCreateRulesIcon1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoCreateRulesIcon1.Image = ImageResources.user1_add;
            resources.ApplyResources(this.ouDoCreateRulesIcon1, "cae33e3f2716a4d28020fe704ba77e8c3");
            this.ouDoCreateRulesIcon1.Name = "cae33e3f2716a4d28020fe704ba77e8c3";
            this.ouDoCreateRulesIcon1.TabStop = false;
            // 
            // ouDoCreateRulesIcon2
            // 
            this.ouDoCreateRulesIcon2.BackColor = System.Drawing.Color.LightBlue;
            this.ouDoCreateRulesIcon2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ouDoCreateRulesIcon2.Image = ImageResources.datetimeadd;
            resources.ApplyResources(this.ouDoCreateRulesIcon2, "c5378187c14d2c586908855ad1cc07e46");
            this.ouDoCreateRulesIcon2.Name = "c5378187c14d2c586908855ad1cc07e46";
            this.ouDoCreateRulesIcon2.TabStop = false;
            // 
            // ouDoCreateYesRadio
            // 
            resources.ApplyResources(this.ouDoCreateYesRadio, "cd4f66be18ab2c8f62ef95b83ef508c71");
            this.ouDoCreateYesRadio.Checked = true;
            this.ouDoCreateYesRadio.Name = "cd4f66be18ab2c8f62ef95b83ef508c71";
            this.ouDoCreateYesRadio.TabStop = true;
            this.ouDoCreateYesRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoCreateNoRadio
            // 
            resources.ApplyResources(this.ouDoCreateNoRadio, "c95ae0c1b77a3617557f3da6d7342e066");
            this.ouDoCreateNoRadio.Name = "c95ae0c1b77a3617557f3da6d7342e066";
            this.ouDoCreateNoRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoCreateSomeRadio
            // 
            resources.ApplyResources(this.ouDoCreateSomeRadio, "cfd3eb1836cd8d1c219b94339e772e46f");
            this.ouDoCreateSomeRadio.Name = "cfd3eb1836cd8d1c219b94339e772e46f";
            this.ouDoCreateSomeRadio.UseVisualStyleBackColor = true;
            // 
            // ouDoCreateHintLabel
            // 
            this.ouDoCreateHintLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ouDoCreateHintLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.ouDoCreateHintLabel, "cfebf53907f35a12f55154e57395da584");
            this.ouDoCreateHintLabel.Name = "cfebf53907f35a12f55154e57395da584";
            // 
            // doOuEnabledRadio
            // 
            resources.ApplyResources(this.doOuEnabledRadio, "c07e5acf86644f18fe5ba90b53da4f12d");
            this.doOuEnabledRadio.BackColor = System.Drawing.Color.Gainsboro;
            this.doOuEnabledRadio.Checked = true;
            this.doOuEnabledRadio.Name = "c07e5acf86644f18fe5ba90b53da4f12d";
            this.doOuEnabledRadio.TabStop = true;
            this.doOuEnabledRadio.UseVisualStyleBackColor = false;
            this.doOuEnabledRadio.CheckedChanged += new System.EventHandler(this.UpdateGroupsEnabled);
            // 
            // ouDoEnabledRadio
            // 
            resources.ApplyResources(this.ouDoEnabledRadio, "c1a3341e54e7085e6a184a253c1990bea");
            this.ouDoEnabledRadio.BackColor = System.Drawing.Color.Gainsboro;
            this.ouDoEnabledRadio.Name = "c1a3341e54e7085e6a184a253c1990bea";
            this.ouDoEnabledRadio.UseVisualStyleBackColor = false;
            this.ouDoEnabledRadio.CheckedChanged += new System.EventHandler(this.UpdateGroupsEnabled);
            // 
            // ouDoCloseButton
            // 
            resources.ApplyResources(this.ouDoCloseButton, "c991097981189ef3505ac9f19f46df84a");
            this.ouDoCloseButton.Name = "c991097981189ef3505ac9f19f46df84a";
            this.ouDoCloseButton.UseVisualStyleBackColor = true;
            this.ouDoCloseButton.Click += new System.EventHandler(this.OpenSettingsDialog);
            // 
            // OutlookSyncForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ouDoCloseButton);
            this.Controls.Add(this.ouDoEnabledRadio);
            this.Controls.Add(this.doOuEnabledRadio);
            this.Controls.Add(this.ouDoCreateHintLabel);
            this.Controls.Add(this.ouDoGroup);
            this.Controls.Add(this.doOuGroup);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.headerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "c4e05ca09f3346011465072f5412b69ef";
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerLogo)).EndInit();
            this.doOuGroup.ResumeLayout(false);
            this.doOuGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon7)).EndInit();
            this.ouDoContentPanel.ResumeLayout(false);
            this.ouDoContentPanel.PerformLayout();
            this.ouDoPanel.ResumeLayout(false);
            this.doOuCreateGroup.ResumeLayout(false);
            this.doOuCreateGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon1)).EndInit();
            this.doOuModifyGroup.ResumeLayout(false);
            this.doOuModifyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon4)).EndInit();
            this.doOuDeleteGroup.ResumeLayout(false);
            this.doOuDeleteGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doOuInfoIcon6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationErrors)).EndInit();
            this.ouDoGroup.ResumeLayout(false);
            this.ouDoGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoIcon)).EndInit();
            this.ouDoSettingsPanel.ResumeLayout(false);
            this.ouDoSettingsPanel.PerformLayout();
            this.ouDoRulesPanel.ResumeLayout(false);
            this.ouDoCreateRuleGroup.ResumeLayout(false);
            this.ouDoCreateRuleGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoCreateIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoModifyIcon)).EndInit();
            this.ouDoDeleteGroup.ResumeLayout(false);
            this.ouDoDeleteGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoDeleteIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoDeleteWarnIcon)).EndInit();
            this.ouDoCreateRulesGroup.ResumeLayout(false);
            this.ouDoCreateRulesGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoCreateRulesIcon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouDoCreateRulesIcon2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
