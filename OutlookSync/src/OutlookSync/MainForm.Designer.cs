using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OutlookSync
{
    public partial class MainForm : Form
    {
        private void InitializeComponents()
        {
            // The step counter is a startup breadcrumb. Each log call writes the current value and
            // then increments it, so the numbers in the log run 0, 1, 2 and so on. The last number
            // logged shows which block was running when startup stopped. Moving a log call changes
            // which block a given number points to.
            int step = 0;
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            
            components = new System.ComponentModel.Container();
            // The resource manager is keyed on the MainForm type. Every ApplyResources call below
            // looks up resources under the name string it is given, not under the control's Name
            // property. That string must therefore match the resource keys, or the localized text,
            // size and layout values are not applied.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(MainForm));
            
            mainToolStrip = new System.Windows.Forms.ToolStrip();
            newButton = new System.Windows.Forms.ToolStripButton();
            firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            clientsButton = new System.Windows.Forms.ToolStripButton();
            secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            medicalVisitButton = new System.Windows.Forms.ToolStripButton();
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            fileDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            tileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            prestationsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsSeparator = new System.Windows.Forms.ToolStripSeparator();
            closeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            notesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            windowMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cascadeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            themeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            registerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            billingMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            helpDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            checkUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            warehouseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpSeparator = new System.Windows.Forms.ToolStripSeparator();
            aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            warehouseSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            warehouseExtraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            windowSeparator = new System.Windows.Forms.ToolStripSeparator();
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
            billingButton = new System.Windows.Forms.ToolStripButton();
            fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            billingButton2 = new System.Windows.Forms.ToolStripButton();
            billingSeparator = new System.Windows.Forms.ToolStripSeparator();
            communicationsButton = new System.Windows.Forms.ToolStripDropDownButton();
            notesButton = new System.Windows.Forms.ToolStripButton();
            reportsSeparator = new System.Windows.Forms.ToolStripSeparator();
            warehouseButton = new System.Windows.Forms.ToolStripButton();
            themeSeparator = new System.Windows.Forms.ToolStripSeparator();
            reportsButton = new System.Windows.Forms.ToolStripButton();
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            notesSeparator = new System.Windows.Forms.ToolStripSeparator();
            extrasButton = new System.Windows.Forms.ToolStripButton();
            languageSeparator = new System.Windows.Forms.ToolStripSeparator();
            windowDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            warehouseDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            warehouseSubMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            warehouseSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            
            mainStatusStrip = new System.Windows.Forms.StatusStrip();
            statusMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            statusRightLabel = new System.Windows.Forms.ToolStripStatusLabel();
            statusLeftLabel = new System.Windows.Forms.ToolStripStatusLabel();
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            progressBar = new System.Windows.Forms.ToolStripProgressBar();
            statusTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            statusUserLabel = new System.Windows.Forms.ToolStripStatusLabel();
            
            // The timer is created inside the components container, so it is disposed together
            // with the form. Nothing here starts it; it only ticks once it is enabled.
            clockTimer = new System.Windows.Forms.Timer(components);
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19982));
            prestationsPanel = new Brividor.Prestations.PanelLibrary.PrestationsPanelControl();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19985));
            stickyNotesPanel = new Brividor.StickyNotesPanel.StickyNotesPanel();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19990));
            billingControl = new Brividor.Billing.BillingControlLibrary.BillingControl();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19993));
            medicalVisitControl = new Brividor.MedicalVisitControl.MedicalVisitControl();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19996));
            warehousePanel = new Brividor.WarehousePanelLibrary.WarehousePanelControl();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19999));
            clientPanelState = new RecipesHostControl();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(20004));
            clientListing = new Brividor.ClientListingControlLibrary.ClientListingControl();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(20009));
            scheduleControl = new Brividor.WeeklyScheduleControl.ScheduleControl();
            
            // Layout is suspended on both strips and on the form before any property is set.
            // Without this, every property change and item addition could trigger its own layout
            // pass. Each SuspendLayout is paired with a ResumeLayout at the end of the method.
            mainToolStrip.SuspendLayout();
            
            mainStatusStrip.SuspendLayout();
            
            this.SuspendLayout();
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(20014));
            mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // The array order is the display order. Left-aligned items are laid out from the left
            // edge in sequence. Right-aligned items are laid out from the right edge in sequence,
            // so the first right-aligned item in this array ends up rightmost. Reordering this
            // array moves buttons on screen.
            mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{newButton,
            firstSeparator, clientsButton, secondSeparator, medicalVisitButton, thirdSeparator, fileDropDownButton, billingMenuSeparator, helpDropDownButton, fourthSeparator, billingButton, fileSeparator, billingButton2, billingSeparator, communicationsButton, notesButton, reportsSeparator, warehouseButton, themeSeparator, reportsButton, notesSeparator, extrasButton, languageSeparator, windowDropDownButton, warehouseDropDownButton});
            // ApplyResources is called before Name here and after Name elsewhere. The order does
            // not matter because the lookup uses the string argument, not the Name property.
            resources.ApplyResources(mainToolStrip, ResourceStrings2.GetString(7812));
            mainToolStrip.Name = ResourceStrings2.GetString(7812);
            mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            newButton.Image = ImageResources.schedule;
            resources.ApplyResources(newButton, ResourceStrings2.GetString(20027));
            newButton.Name = ResourceStrings2.GetString(20027);
            // Overflow.Never keeps this button on the strip when the window is narrow, instead of
            // moving it into the overflow menu.
            newButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            newButton.Click += this.OpenSchedule;
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            firstSeparator.Name = ResourceStrings2.GetString(9307);
            resources.ApplyResources(firstSeparator, ResourceStrings2.GetString(9307));
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            clientsButton.Image = ResourceStrings.people16;
            resources.ApplyResources(clientsButton, ResourceStrings2.GetString(20074));
            clientsButton.Name = ResourceStrings2.GetString(20074);
            clientsButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            clientsButton.Click += this.OpenClientListing;
            secondSeparator.Name = ResourceStrings2.GetString(8154);
            resources.ApplyResources(secondSeparator, ResourceStrings2.GetString(8154));
            medicalVisitButton.Image = ResourceStrings.clipboard;
            resources.ApplyResources(medicalVisitButton, ResourceStrings2.GetString(20119));
            medicalVisitButton.Name = ResourceStrings2.GetString(20119);
            medicalVisitButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            medicalVisitButton.Click += this.OpenMedicalVisit;
            thirdSeparator.Name = ResourceStrings2.GetString(8474);
            resources.ApplyResources(thirdSeparator, ResourceStrings2.GetString(8474));
            // This drop-down sits in the right-aligned group and shows only its image. Any text
            // the resources assign to it is not drawn.
            fileDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            fileDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // These items appear in the drop-down in this order. The separators in the list are
            // what split it into groups.
            fileDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{tileMenuItem, helpMenuItem, toolsMenuItem, manualMenuItem, prestationsMenuItem, toolsSeparator, closeAllMenuItem, fileExitMenuItem,
            notesMenuItem, windowMenuSeparator, languageMenuItem, optionsMenuItem, cascadeMenuItem, helpMenuSeparator, themeMenuItem, licenseMenuItem, registerMenuItem});
            fileDropDownButton.Image = ImageResources.help2;
            resources.ApplyResources(fileDropDownButton, ResourceStrings2.GetString(20160));
            fileDropDownButton.Name = ResourceStrings2.GetString(20160);
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            // This white-backed item gets no Click handler here. The same applies to
            // closeAllMenuItem, languageMenuItem and themeMenuItem, so in this menu they look like
            // group headings.
            tileMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(tileMenuItem, ResourceStrings2.GetString(20199));
            tileMenuItem.Name = ResourceStrings2.GetString(20199);
            helpMenuItem.Image = ResourceStrings.help;
            helpMenuItem.Name = ResourceStrings2.GetString(20274);
            resources.ApplyResources(helpMenuItem, ResourceStrings2.GetString(20274));
            helpMenuItem.Click += this.OnHelpTipsClicked;
            toolsMenuItem.Image = ImageResources.contents;
            toolsMenuItem.Name = ResourceStrings2.GetString(20333);
            resources.ApplyResources(toolsMenuItem, ResourceStrings2.GetString(20333));
            toolsMenuItem.Click += this.OpenOnlineHelp;
            manualMenuItem.Image = ImageResources.magicwand;
            manualMenuItem.Name = ResourceStrings2.GetString(20380);
            resources.ApplyResources(manualMenuItem, ResourceStrings2.GetString(20380));
            manualMenuItem.Click += this.OpenOptionsDialog;
            prestationsMenuItem.Image = ResourceStrings.gear;
            prestationsMenuItem.Name = ResourceStrings2.GetString(20453);
            resources.ApplyResources(prestationsMenuItem, ResourceStrings2.GetString(20453));
            prestationsMenuItem.Click += this.LaunchExternalProgram;
            toolsSeparator.Name = ResourceStrings2.GetString(20504);
            resources.ApplyResources(toolsSeparator, ResourceStrings2.GetString(20504));
            closeAllMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(closeAllMenuItem, ResourceStrings2.GetString(20545));
            closeAllMenuItem.Name = ResourceStrings2.GetString(20545);
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            resources.ApplyResources(fileExitMenuItem, ResourceStrings2.GetString(20608));
            fileExitMenuItem.Name = ResourceStrings2.GetString(20608);
            fileExitMenuItem.Click += this.ShowPreferences;
            resources.ApplyResources(notesMenuItem, ResourceStrings2.GetString(20655));
            notesMenuItem.Name = ResourceStrings2.GetString(20655);
            notesMenuItem.Click += this.ShowAbout;
            windowMenuSeparator.Name = ResourceStrings2.GetString(20730);
            resources.ApplyResources(windowMenuSeparator, ResourceStrings2.GetString(20730));
            languageMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(languageMenuItem, ResourceStrings2.GetString(20771));
            languageMenuItem.Name = ResourceStrings2.GetString(20771);
            optionsMenuItem.Image = ResourceStrings.information2;
            optionsMenuItem.Name = ResourceStrings2.GetString(20848);
            resources.ApplyResources(optionsMenuItem, ResourceStrings2.GetString(20848));
            optionsMenuItem.Click += this.LaunchBackupTool;
            cascadeMenuItem.Image = ResourceStrings.refresh;
            cascadeMenuItem.Name = ResourceStrings2.GetString(20897);
            resources.ApplyResources(cascadeMenuItem, ResourceStrings2.GetString(20897));
            cascadeMenuItem.Click += this.CheckForUpdates;
            helpMenuSeparator.Name = ResourceStrings2.GetString(20960);
            resources.ApplyResources(helpMenuSeparator, ResourceStrings2.GetString(20960));
            themeMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(themeMenuItem, ResourceStrings2.GetString(21001));
            themeMenuItem.Name = ResourceStrings2.GetString(21001);
            licenseMenuItem.Image = ImageResources.user_headset;
            licenseMenuItem.Name = ResourceStrings2.GetString(21066);
            resources.ApplyResources(licenseMenuItem, ResourceStrings2.GetString(21066));
            licenseMenuItem.Click += this.OpenUserManual;
            registerMenuItem.Image = ImageResources.first_aid;
            registerMenuItem.Name = ResourceStrings2.GetString(21143);
            resources.ApplyResources(registerMenuItem, ResourceStrings2.GetString(21143));
            registerMenuItem.Click += this.RunExternalTool;
            // A separator takes part in right-to-left placement only if it is right-aligned too.
            // Otherwise it would fall back to the left group.
            billingMenuSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            billingMenuSeparator.Name = ResourceStrings2.GetString(7945);
            resources.ApplyResources(billingMenuSeparator, ResourceStrings2.GetString(7945));
            helpDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            // The order here is the display order of the help drop-down, with the separators
            // between groups.
            helpDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{checkUpdatesMenuItem, supportMenuItem, warehouseMenuItem, helpSeparator, aboutMenuItem, warehouseSeparatorTwo, warehouseExtraMenuItem, windowSeparator, updateMenuItem});
            helpDropDownButton.Image = ResourceStrings.options;
            resources.ApplyResources(helpDropDownButton, ResourceStrings2.GetString(21228));
            helpDropDownButton.Name = ResourceStrings2.GetString(21228);
            helpDropDownButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // This handler is on the drop-down button itself. It is separate from the Click
            // handlers of the items inside it.
            helpDropDownButton.Click += this.OnPlaceholderClick;
            checkUpdatesMenuItem.Image = ImageResources.ganttchart;
            checkUpdatesMenuItem.Name = ResourceStrings2.GetString(21285);
            resources.ApplyResources(checkUpdatesMenuItem, ResourceStrings2.GetString(21285));
            checkUpdatesMenuItem.Click += this.OpenManualFolder;
            supportMenuItem.Image = ImageResources.data_gear;
            supportMenuItem.Name = ResourceStrings2.GetString(21360);
            resources.ApplyResources(supportMenuItem, ResourceStrings2.GetString(21360));
            supportMenuItem.Click += this.ConfirmAndExit;
            warehouseMenuItem.Image = ImageResources.history;
            warehouseMenuItem.Name = ResourceStrings2.GetString(21431);
            resources.ApplyResources(warehouseMenuItem, ResourceStrings2.GetString(21431));
            warehouseMenuItem.Click += this.OnPreferencesClick;
            helpSeparator.Name = ResourceStrings2.GetString(21488);
            resources.ApplyResources(helpSeparator, ResourceStrings2.GetString(21488));
            aboutMenuItem.Image = ImageResources.exchange2;
            aboutMenuItem.Name = ResourceStrings2.GetString(21529);
            resources.ApplyResources(aboutMenuItem, ResourceStrings2.GetString(21529));
            aboutMenuItem.Click += this.ShowStartupChoice;
            warehouseSeparatorTwo.Name = ResourceStrings2.GetString(21590);
            resources.ApplyResources(warehouseSeparatorTwo, ResourceStrings2.GetString(21590));
            warehouseExtraMenuItem.Image = ImageResources.branch;
            warehouseExtraMenuItem.Name = ResourceStrings2.GetString(21631);
            resources.ApplyResources(warehouseExtraMenuItem, ResourceStrings2.GetString(21631));
            warehouseExtraMenuItem.Click += this.OpenHelp;
            windowSeparator.Name = ResourceStrings2.GetString(21706);
            resources.ApplyResources(windowSeparator, ResourceStrings2.GetString(21706));
            updateMenuItem.Image = ImageResources.preferences;
            updateMenuItem.Name = ResourceStrings2.GetString(21747);
            resources.ApplyResources(updateMenuItem, ResourceStrings2.GetString(21747));
            updateMenuItem.Click += this.OnDataRefreshClicked;
            fourthSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            fourthSeparator.Name = ResourceStrings2.GetString(9346);
            resources.ApplyResources(fourthSeparator, ResourceStrings2.GetString(9346));
            billingButton.Image = ImageResources.billing_small;
            resources.ApplyResources(billingButton, ResourceStrings2.GetString(21796));
            billingButton.Name = ResourceStrings2.GetString(21796);
            billingButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            billingButton.Click += this.OpenBilling;
            fileSeparator.Name = ResourceStrings2.GetString(8115);
            resources.ApplyResources(fileSeparator, ResourceStrings2.GetString(8115));
            // This button is right-aligned and never overflows. It stays visible at the right edge
            // even on a narrow window.
            billingButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(billingButton2, ResourceStrings2.GetString(8070));
            billingButton2.Name = ResourceStrings2.GetString(8070);
            billingButton2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            billingButton2.Click += this.OnSidebarToggled;
            billingSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            billingSeparator.Name = ResourceStrings2.GetString(8031);
            resources.ApplyResources(billingSeparator, ResourceStrings2.GetString(8031));
            // This is a drop-down button with no drop-down items added here. Its Click handler is
            // what runs when it is pressed.
            communicationsButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            communicationsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            communicationsButton.Image = ResourceStrings.user1_message;
            resources.ApplyResources(communicationsButton, ResourceStrings2.GetString(21841));
            communicationsButton.Name = ResourceStrings2.GetString(21841);
            communicationsButton.Click += this.FlushChatQueue;
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            notesButton.Image = ResourceStrings.medical_bag;
            resources.ApplyResources(notesButton, ResourceStrings2.GetString(21880));
            notesButton.Name = ResourceStrings2.GetString(21880);
            notesButton.Click += this.OpenPrestations;
            reportsSeparator.Name = ResourceStrings2.GetString(9385);
            resources.ApplyResources(reportsSeparator, ResourceStrings2.GetString(9385));
            warehouseButton.Image = ImageResources.first_aid_box;
            resources.ApplyResources(warehouseButton, ResourceStrings2.GetString(21933));
            warehouseButton.Name = ResourceStrings2.GetString(21933);
            warehouseButton.Click += this.OpenWarehouse;
            themeSeparator.Name = ResourceStrings2.GetString(21982);
            resources.ApplyResources(themeSeparator, ResourceStrings2.GetString(21982));
            reportsButton.Image = ResourceStrings.note_pinned;
            resources.ApplyResources(reportsButton, ResourceStrings2.GetString(22023));
            reportsButton.Name = ResourceStrings2.GetString(22023);
            reportsButton.Click += this.OpenStickyNotes;
            notesSeparator.Name = ResourceStrings2.GetString(22064);
            resources.ApplyResources(notesSeparator, ResourceStrings2.GetString(22064));
            extrasButton.Image = ResourceStrings.product2;
            resources.ApplyResources(extrasButton, ResourceStrings2.GetString(22103));
            extrasButton.Name = ResourceStrings2.GetString(22103);
            extrasButton.Click += this.OpenExtras;
            languageSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            languageSeparator.Name = ResourceStrings2.GetString(22146);
            resources.ApplyResources(languageSeparator, ResourceStrings2.GetString(22146));
            windowDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            windowDropDownButton.Image = ImageResources.doctor1;
            resources.ApplyResources(windowDropDownButton, ResourceStrings2.GetString(22187));
            windowDropDownButton.Name = ResourceStrings2.GetString(22187);
            windowDropDownButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            warehouseDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            // This drop-down gets one menu item followed by a separator. The separator comes last
            // in the list.
            warehouseDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{warehouseSubMenuItem, warehouseSeparatorOne});
            warehouseDropDownButton.Image = ResourceStrings.doctors;
            resources.ApplyResources(warehouseDropDownButton, ResourceStrings2.GetString(22258));
            warehouseDropDownButton.Name = ResourceStrings2.GetString(22258);
            warehouseSubMenuItem.Image = ResourceStrings.gear;
            warehouseSubMenuItem.Name = ResourceStrings2.GetString(22317);
            resources.ApplyResources(warehouseSubMenuItem, ResourceStrings2.GetString(22317));
            warehouseSubMenuItem.Click += this.OnEditDoctorGroupsClick;
            warehouseSeparatorOne.Name = ResourceStrings2.GetString(22388);
            resources.ApplyResources(warehouseSeparatorOne, ResourceStrings2.GetString(22388));
            // The status strip shows its items in this order. The message label comes first
            // because it springs to fill the free width and pushes the other items to the right.
            mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{statusMessageLabel,
            statusRightLabel, statusLeftLabel, progressBar, statusTimeLabel, statusUserLabel});
            resources.ApplyResources(mainStatusStrip, ResourceStrings2.GetString(22429));
            mainStatusStrip.Name = ResourceStrings2.GetString(22429);
            mainStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // With no sizing grip, the right end of the strip is not reserved for a resize handle.
            // That suits a form that opens maximized.
            mainStatusStrip.SizingGrip = false;
            statusMessageLabel.BackColor = System.Drawing.Color.Transparent;
            statusMessageLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            resources.ApplyResources(statusMessageLabel, ResourceStrings2.GetString(22454));
            // Padding arguments are left, top, right, bottom. This gives 3 on the left, 5 on the
            // right and a 1-pixel top/bottom offset.
            statusMessageLabel.Margin = new System.Windows.Forms.Padding(3, 3, 5, 2);
            statusMessageLabel.Name = ResourceStrings2.GetString(22454);
            // Spring makes this label take all width left over by the other items. It shrinks
            // first when the window narrows.
            statusMessageLabel.Spring = true;
            resources.ApplyResources(statusRightLabel, ResourceStrings2.GetString(22477));
            statusRightLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            statusRightLabel.Name = ResourceStrings2.GetString(22477);
            statusLeftLabel.Name = ResourceStrings2.GetString(22540);
            resources.ApplyResources(statusLeftLabel, ResourceStrings2.GetString(22540));
            progressBar.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            progressBar.ForeColor = System.Drawing.Color.Tomato;
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            progressBar.Margin = new System.Windows.Forms.Padding(1, 3, 5, 3);
            // A maximum of 100000 with a step of 1 means each PerformStep moves the bar by one
            // hundred-thousandth. For example, a value of 50000 fills half the bar. Callers that
            // set Value directly must stay within 0 to 100000, or the control throws.
            progressBar.Maximum = 100000;
            progressBar.Name = ResourceStrings2.GetString(22599);
            resources.ApplyResources(progressBar, ResourceStrings2.GetString(22599));
            progressBar.Step = 1;
            // Continuous draws a solid bar rather than separate blocks, which suits such fine
            // steps.
            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            
            resources.ApplyResources(statusTimeLabel, ResourceStrings2.GetString(22622));
            statusTimeLabel.BackColor = System.Drawing.SystemColors.Control;
            statusTimeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            statusTimeLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            statusTimeLabel.Image = ImageResources.clock;
            statusTimeLabel.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
            statusTimeLabel.Name = ResourceStrings2.GetString(22622);
            
            resources.ApplyResources(statusUserLabel, ResourceStrings2.GetString(22671));
            statusUserLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            statusUserLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            statusUserLabel.Name = ResourceStrings2.GetString(22671);
            
            // The clock ticks once per 1000 ms. A Windows Forms timer raises Tick on the UI
            // thread, so the handler can touch the status labels directly. A tick that takes
            // longer than a second delays the next one rather than overlapping it.
            clockTimer.Interval = 1000;
            clockTimer.Tick += this.OnClockTick;
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(22712));
            resources.ApplyResources(prestationsPanel, ResourceStrings2.GetString(22719));
            prestationsPanel.Name = ResourceStrings2.GetString(22719);
            // The embedded panels are all put in full mode rather than overview mode here.
            prestationsPanel.OverviewMode = false;
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(22756));
            // CurrentDay is set to a fixed value at construction, not to the system clock.
            // Anything that depends on the real current day has to set it again later.
            stickyNotesPanel.CurrentDay = new System.DateTime(2026, 5, 22, 0, 0, 0, 0);
            resources.ApplyResources(stickyNotesPanel, ResourceStrings2.GetString(22767));
            stickyNotesPanel.Name = ResourceStrings2.GetString(22767);
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(22800));
            resources.ApplyResources(billingControl, ResourceStrings2.GetString(22809));
            // The billing control starts with no pending modifications. Its refresh button is
            // hidden and the recap is shown.
            billingControl.ModificationsPending = false;
            billingControl.Name = ResourceStrings2.GetString(22809);
            billingControl.OverviewMode = false;
            billingControl.RecapEnabled = true;
            billingControl.ShowRefreshButton = false;
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(22838));
            // AllowDrop lets the visit control receive drag-and-drop. The schedule control is set
            // the same way below.
            medicalVisitControl.AllowDrop = true;
            resources.ApplyResources(medicalVisitControl, ResourceStrings2.GetString(22845));
            medicalVisitControl.GenericExportPermission = true;
            medicalVisitControl.ModificationsPending = false;
            medicalVisitControl.Name = ResourceStrings2.GetString(22845);
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(22872));
            resources.ApplyResources(warehousePanel, ResourceStrings2.GetString(22877));
            warehousePanel.Name = ResourceStrings2.GetString(22877);
            warehousePanel.OverviewMode = false;
            // This reuses the same log message written before the RecipesHostControl was created.
            // A log line with this text can come from either point.
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(19999));
            
            resources.ApplyResources(clientPanelState, ResourceStrings2.GetString(22920));
            clientPanelState.Name = ResourceStrings2.GetString(22920);
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(22963));
            // The listing starts with no billing, prestations or schedule control linked. Code
            // that uses these links must set them before relying on them.
            clientListing.BillingControl = null;
            clientListing.ClientProfileShown = false;
            clientListing.CustomAction1ButtonImage = ResourceStrings.clipboard;
            clientListing.CustomAction1ButtonText = ResourceStrings2.GetString(22970);
            clientListing.CustomAction1ButtonVisible = true;
            clientListing.CustomAction2ButtonImage = ImageResources.mail;
            clientListing.CustomAction2ButtonText = ResourceStrings2.GetString(23001);
            clientListing.CustomAction2ButtonVisible = true;
            clientListing.CustomAction4ButtonImage = ImageResources.billing_small;
            clientListing.CustomAction4ButtonText = ResourceStrings2.GetString(23032);
            clientListing.CustomAction4ButtonVisible = true;
            clientListing.CustomAction5ButtonImage = ResourceStrings.product2;
            clientListing.CustomAction5ButtonText = ResourceStrings2.GetString(23063);
            clientListing.CustomAction5ButtonVisible = true;
            // Button 6 is hidden, but its CustomAction6 handler is still attached below. Making
            // the button visible is enough to enable that action.
            clientListing.CustomAction6ButtonVisible = false;
            resources.ApplyResources(clientListing, ResourceStrings2.GetString(23094));
            clientListing.GenericExportPermission = true;
            clientListing.Name = ResourceStrings2.GetString(23094);
            clientListing.OverviewMode = false;
            clientListing.PrestationsControl = null;
            clientListing.ScheduleControl = null;
            clientListing.ShowRefreshButton = false;
            // Six listing actions are wired, while only buttons 1, 2, 4 and 5 get an image, text
            // and visibility here.
            clientListing.CustomAction1 += this.LoadClientVisits;
            clientListing.CustomAction2 += this.ShowPatientLetter;
            clientListing.CustomAction3 += this.FindClientAppointments;
            clientListing.CustomAction4 += this.CreateManualBill;
            clientListing.CustomAction5 += this.OpenPatientRecord;
            clientListing.CustomAction6 += this.ShowPatientDocuments;
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(23135));
            scheduleControl.AllowDrop = true;
            scheduleControl.BillingPermission = true;
            // The location and grid margin properties are byte-typed. Values must fit 0 to 255.
            scheduleControl.CurrentLocation = ((byte) (0));
            scheduleControl.CustomAction1MenuStripItemImage = ImageResources.clipboard_32;
            scheduleControl.CustomAction1MenuStripItemText = ResourceStrings2.GetString(22970);
            scheduleControl.CustomAction1MenuStripItemVisible = true;
            scheduleControl.CustomAction2MenuStripItemImage = ImageResources.billing_small;
            scheduleControl.CustomAction2MenuStripItemText = ResourceStrings2.GetString(23001);
            scheduleControl.CustomAction2MenuStripItemVisible = true;
            scheduleControl.CustomClientName = "";
            // default() of the enum is the member with value zero.
            scheduleControl.DisplayMode = default(Brividor.WeeklyScheduleControl.ScheduleDisplayMode);
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(step.ToString());
            step++;
            resources.ApplyResources(scheduleControl, ResourceStrings2.GetString(23152));
            scheduleControl.GenericExportPermission = false;
            // The grid margin is 15 units on a byte-typed property.
            scheduleControl.GridMargin = ((byte) (15));
            scheduleControl.Name = ResourceStrings2.GetString(23152);
            scheduleControl.OverviewMode = false;
            scheduleControl.ReadOnly = false;
            // Only two schedule actions are wired, matching the two menu strip items configured
            // above.
            scheduleControl.CustomAction1 += this.LoadVisitsForAppointment;
            scheduleControl.CustomAction2 += this.BillAppointment;
            
            Brividor.DoctorsOffice.LogHelper.LogApplicationStarting(ResourceStrings2.GetString(23183));
            // Form-level resources, such as size and title, are applied before any child control
            // is added.
            resources.ApplyResources(this, ResourceStrings2.GetString(727));
            // DPI scaling resizes the form and its children in proportion to the screen DPI.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // The order of addition sets the z-order. Docking is resolved from the last-added
            // control backwards. If these controls dock, the status strip and tool strip added
            // last claim their edges first, and the panels added earlier share what remains.
            // Changing this order can hide a strip behind a filled panel.
            this.Controls.Add(clientListing);
            this.Controls.Add(warehousePanel);
            this.Controls.Add(clientPanelState);
            this.Controls.Add(prestationsPanel);
            this.Controls.Add(stickyNotesPanel);
            this.Controls.Add(billingControl);
            this.Controls.Add(medicalVisitControl);
            this.Controls.Add(scheduleControl);
            this.Controls.Add(mainToolStrip);
            this.Controls.Add(mainStatusStrip);
            // Double buffering paints off-screen first, which cuts flicker when the large panels
            // are swapped or redrawn.
            this.DoubleBuffered = true;
            // KeyPreview lets the form's KeyDown handler see keys before the focused child
            // control. Without it, hotkeys would not fire while a panel has focus.
            KeyPreview = true;
            this.Name = ResourceStrings2.GetString(23188);
            // The form opens maximized.
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Deactivate fires whenever the form loses activation, for example when another window
            // or dialog takes focus. So this handler runs often, not just on a deliberate refresh.
            Deactivate += this.OnRefreshClick;
            // FormClosing runs before the form closes and can cancel the close.
            FormClosing += this.OnMainFormClosing;
            this.KeyDown += this.HandleHotkeyKeyDown;
            
            // ResumeLayout(false) skips an immediate layout. The explicit PerformLayout that
            // follows then runs one pass after every item is in place. The strips are resumed
            // before the form, so the form's own pass uses their final sizes.
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            
            mainStatusStrip.ResumeLayout(false);
            mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
