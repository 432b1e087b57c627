/*
 * Shows an about dialog with one tab listing application details and credits, plus a row of
 * buttons to close, check for updates, contact support and show diagnostics. The constructor first
 * builds the controls in InitializeComponent, then installs an AboutModel as the form's model and
 * binds six label texts to its properties. Each click handler and the Load handler wrap a single
 * action in try/catch and pass failures to ErrorHelper.HandleException with the sender. Control
 * names, captions and most link targets come from ResourceStrings by numeric id.
 */
using System;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Windows.Application;
using DallaRia.UtilityOld.Windows.Errors;
using DallaRia.WindowsApp.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace DallaRia.WindowsApp.Main
{
    public class AboutForm : DallaRia.UtilityOld.Windows.Controls.Form
    {
        public AboutForm()
        {
            InitializeComponent();
            // The controls must already exist here, because the bindings below take the control
            // fields created by InitializeComponent.
            AboutFormModel = new AboutModel();
            // In each call the first selector names the control property and the second names the
            // AboutModel property it is paired with.
            AddDataBinding<DallaRia.UtilityOld.Windows.Controls.LinkLabel, AboutModel>(encoderLinkLabel, p => p.Text, p => p.EncoderText);
            AddDataBinding<DallaRia.UtilityOld.Windows.Controls.Label, AboutModel>(nfcSdkLabel, p => p.Text, p => p.NfcSdkText);
            AddDataBinding<DallaRia.UtilityOld.Windows.Controls.Label, AboutModel>(copyrightLabel, p => p.Text, p => p.CopyrightText);
            AddDataBinding<DallaRia.UtilityOld.Windows.Controls.LinkLabel, AboutModel>(jsonNetLinkLabel, p => p.Text, p => p.JsonNetText);
            // The third and fourth credit links are not bound and keep their designer text.
            AddDataBinding<DallaRia.UtilityOld.Windows.Controls.LinkLabel, AboutModel>(dapforNetGridLinkLabel, p => p.Text, p => p.DapforNetGridText);
            AddDataBinding<DallaRia.UtilityOld.Windows.Controls.Label, AboutModel>(utilityLabel, p => p.Text, p => p.UtilityText);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            try
            {
                // There is only one tab page, so this reselects the page that SelectedIndex = 0
                // already chose in InitializeComponent.
                tabControl.SelectedTab = aboutTabPage;
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check keeps Dispose from throwing when no component container was
                // created.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Typed view of the base form's Model; because of the as cast, the getter yields null if
        /// Model holds any other type.
        /// </summary>
        private AboutModel AboutFormModel
        {
            get { return Model as AboutModel; }
            set { Model = value; }
        }

        /// <summary>
        /// Reports the selected tab page as the control that stands for the visible screen.
        /// </summary>
        public override Control CurrentScreenControl => tabControl.SelectedTab;

        private void encoderLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Unlike the other links, this target comes from Resources rather than from
                // ResourceStrings.
                ProcessHelper.OpenUrl(Resources.DALLARIA_WINDOWSAPP_URL);
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void jsonNetLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ProcessHelper.OpenUrl(ResourceStrings.GetString(21384));
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void thirdCreditLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ProcessHelper.OpenUrl(ResourceStrings.GetString(21467));
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void fourthCreditLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ProcessHelper.OpenUrl(ResourceStrings.GetString(21481));
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void dapforNetGridLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ProcessHelper.OpenUrl(ResourceStrings.GetString(20999));
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so that a caller showing the form modally
                // receives OK; AcceptButton also routes Enter to this handler.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void contactSupportButton_Click(object sender, EventArgs e)
        {
            try
            {
                WindowsErrorHelper.ShowNewSystemInfoEmail(true, ResourceStrings.GetString(21070));
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void updatesButton_Click(object sender, EventArgs e)
        {
            try
            {
                AppHelper.CheckAppVersion<WindowsApp>(Resources.DALLARIA_WINDOWSAPP_APP_URL, true, true);
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void diagnosticsButton_Click(object sender, EventArgs e)
        {
            try
            {
                SystemInfo.ShowSystemInfoTextFile(ResourceStrings.GetString(21112));
            }
            catch (Exception ex)
            {
                ErrorHelper.HandleException(sender, ex);
            }
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                // Only selections that carry a tab page are reported to analytics as a screen
                // view.
                if (e.TabPage != null)
                    AppState.AnalyticsController.TrackScreen(CurrentScreenControlName);
            }
            catch (Exception ex)
            {
                // This handler uses the form's own HandleException without the sender, unlike the
                // click handlers.
                HandleException(ex);
            }
        }

        /// <summary>
        /// Disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private DallaRia.UtilityOld.Windows.Controls.TabControl tabControl;
        private TabPage aboutTabPage;
        private DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel buttonsFlowLayoutPanel;
        private DallaRia.UtilityOld.Windows.Controls.Button closeButton;
        private DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel aboutFlowLayoutPanel;
        private DallaRia.UtilityOld.Windows.Controls.GroupBox appGroupBox;
        private DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel appFlowLayoutPanel;
        private DallaRia.UtilityOld.Windows.Controls.Label copyrightLabel;
        private DallaRia.UtilityOld.Windows.Controls.GroupBox creditsGroupBox;
        private DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel creditsFlowLayoutPanel;
        private DallaRia.UtilityOld.Windows.Controls.Label nfcSdkLabel;
        private DallaRia.UtilityOld.Windows.Controls.LinkLabel jsonNetLinkLabel;
        private DallaRia.UtilityOld.Windows.Controls.LinkLabel encoderLinkLabel;
        private DallaRia.UtilityOld.Windows.Controls.Button contactSupportButton;
        private DallaRia.UtilityOld.Windows.Controls.Button updatesButton;
        private DallaRia.UtilityOld.Windows.Controls.LinkLabel fourthCreditLinkLabel;
        private DallaRia.UtilityOld.Windows.Controls.Button diagnosticsButton;
        private DallaRia.UtilityOld.Windows.Controls.LinkLabel thirdCreditLinkLabel;
        private DallaRia.UtilityOld.Windows.Controls.LinkLabel dapforNetGridLinkLabel;
        private DallaRia.UtilityOld.Windows.Controls.Label utilityLabel;

        /// <summary>
        /// Layout is suspended on every container first and resumed at the end, so positions are
        /// computed once after all properties are set. The buttons panel is docked at the bottom
        /// and flows right to left, so closeButton sits rightmost. With each button 100 wide and a
        /// 3-pixel margin on each side, the X positions step down by 106: 340, 234, 128, 22. The
        /// group boxes and their inner panels flow top-down and auto-size, with a minimum width of
        /// 425 on each group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new DallaRia.UtilityOld.Windows.Controls.TabControl();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.aboutFlowLayoutPanel = new DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel();
            this.appGroupBox = new DallaRia.UtilityOld.Windows.Controls.GroupBox();
            this.appFlowLayoutPanel = new DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel();
            this.encoderLinkLabel = new DallaRia.UtilityOld.Windows.Controls.LinkLabel();
            this.nfcSdkLabel = new DallaRia.UtilityOld.Windows.Controls.Label();
            this.utilityLabel = new DallaRia.UtilityOld.Windows.Controls.Label();
            this.copyrightLabel = new DallaRia.UtilityOld.Windows.Controls.Label();
            this.creditsGroupBox = new DallaRia.UtilityOld.Windows.Controls.GroupBox();
            this.creditsFlowLayoutPanel = new DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel();
            this.dapforNetGridLinkLabel = new DallaRia.UtilityOld.Windows.Controls.LinkLabel();
            this.jsonNetLinkLabel = new DallaRia.UtilityOld.Windows.Controls.LinkLabel();
            this.thirdCreditLinkLabel = new DallaRia.UtilityOld.Windows.Controls.LinkLabel();
            this.fourthCreditLinkLabel = new DallaRia.UtilityOld.Windows.Controls.LinkLabel();
            this.buttonsFlowLayoutPanel = new DallaRia.UtilityOld.Windows.Controls.FlowLayoutPanel();
            this.closeButton = new DallaRia.UtilityOld.Windows.Controls.Button();
            this.updatesButton = new DallaRia.UtilityOld.Windows.Controls.Button();
            this.contactSupportButton = new DallaRia.UtilityOld.Windows.Controls.Button();
            this.diagnosticsButton = new DallaRia.UtilityOld.Windows.Controls.Button();
            this.tabControl.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            this.aboutFlowLayoutPanel.SuspendLayout();
            this.appGroupBox.SuspendLayout();
            this.appFlowLayoutPanel.SuspendLayout();
            this.creditsGroupBox.SuspendLayout();
            this.creditsFlowLayoutPanel.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.aboutTabPage);
            this.tabControl.Location = new System.Drawing.Point(6, 6);
            this.tabControl.Name = ResourceStrings.GetString(21103);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(445, 269);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // aboutTabPage
            // 
            this.aboutTabPage.Controls.Add(this.aboutFlowLayoutPanel);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.aboutTabPage.Name = ResourceStrings.GetString(21138);
            this.aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTabPage.Size = new System.Drawing.Size(437, 243);
            this.aboutTabPage.TabIndex = 0;
            this.aboutTabPage.Text = ResourceStrings.GetString(21127);
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // aboutFlowLayoutPanel
            // 
            this.aboutFlowLayoutPanel.AutoSize = true;
            this.aboutFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aboutFlowLayoutPanel.Controls.Add(this.appGroupBox);
            this.aboutFlowLayoutPanel.Controls.Add(this.creditsGroupBox);
            this.aboutFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.aboutFlowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.aboutFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.aboutFlowLayoutPanel.Name = ResourceStrings.GetString(21133);
            this.aboutFlowLayoutPanel.Size = new System.Drawing.Size(431, 213);
            this.aboutFlowLayoutPanel.TabIndex = 0;
            this.aboutFlowLayoutPanel.WrapContents = false;
            // 
            // appGroupBox
            // 
            this.appGroupBox.AutoSize = true;
            this.appGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.appGroupBox.Controls.Add(this.appFlowLayoutPanel);
            this.appGroupBox.Location = new System.Drawing.Point(3, 3);
            this.appGroupBox.MinimumSize = new System.Drawing.Size(425, 0);
            this.appGroupBox.Name = ResourceStrings.GetString(21181);
            this.appGroupBox.Size = new System.Drawing.Size(425, 102);
            this.appGroupBox.TabIndex = 0;
            this.appGroupBox.TabStop = false;
            this.appGroupBox.Text = ResourceStrings.GetString(21166);
            // 
            // appFlowLayoutPanel
            // 
            this.appFlowLayoutPanel.AutoSize = true;
            this.appFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.appFlowLayoutPanel.Controls.Add(this.encoderLinkLabel);
            this.appFlowLayoutPanel.Controls.Add(this.nfcSdkLabel);
            this.appFlowLayoutPanel.Controls.Add(this.utilityLabel);
            this.appFlowLayoutPanel.Controls.Add(this.copyrightLabel);
            this.appFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.appFlowLayoutPanel.Location = new System.Drawing.Point(0, 19);
            this.appFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.appFlowLayoutPanel.Name = ResourceStrings.GetString(21207);
            this.appFlowLayoutPanel.Size = new System.Drawing.Size(306, 67);
            this.appFlowLayoutPanel.TabIndex = 0;
            // 
            // encoderLinkLabel
            // 
            this.encoderLinkLabel.AutoSize = true;
            this.encoderLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.encoderLinkLabel.Name = ResourceStrings.GetString(21199);
            this.encoderLinkLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.encoderLinkLabel.Size = new System.Drawing.Size(67, 16);
            this.encoderLinkLabel.TabIndex = 4;
            this.encoderLinkLabel.TabStop = true;
            this.encoderLinkLabel.Text = ResourceStrings.GetString(21243);
            this.encoderLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.encoderLinkLabel_LinkClicked);
            // 
            // nfcSdkLabel
            // 
            this.nfcSdkLabel.AutoSize = true;
            this.nfcSdkLabel.Location = new System.Drawing.Point(3, 16);
            this.nfcSdkLabel.MinimumSize = new System.Drawing.Size(300, 0);
            this.nfcSdkLabel.Name = ResourceStrings.GetString(21230);
            this.nfcSdkLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.nfcSdkLabel.Size = new System.Drawing.Size(300, 16);
            this.nfcSdkLabel.TabIndex = 0;
            this.nfcSdkLabel.TabStop = true;
            this.nfcSdkLabel.Text = ResourceStrings.GetString(20754);
            // 
            // utilityLabel
            // 
            this.utilityLabel.AutoSize = true;
            this.utilityLabel.Location = new System.Drawing.Point(3, 32);
            this.utilityLabel.Name = ResourceStrings.GetString(20762);
            this.utilityLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.utilityLabel.Size = new System.Drawing.Size(49, 16);
            this.utilityLabel.TabIndex = 10;
            this.utilityLabel.TabStop = true;
            this.utilityLabel.Text = ResourceStrings.GetString(20751);
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.Location = new System.Drawing.Point(3, 48);
            this.copyrightLabel.Name = ResourceStrings.GetString(20791);
            this.copyrightLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.copyrightLabel.Size = new System.Drawing.Size(61, 19);
            this.copyrightLabel.TabIndex = 2;
            this.copyrightLabel.Text = ResourceStrings.GetString(20774);
            // 
            // creditsGroupBox
            // 
            this.creditsGroupBox.AutoSize = true;
            this.creditsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.creditsGroupBox.Controls.Add(this.creditsFlowLayoutPanel);
            this.creditsGroupBox.Location = new System.Drawing.Point(3, 111);
            this.creditsGroupBox.MinimumSize = new System.Drawing.Size(425, 0);
            this.creditsGroupBox.Name = ResourceStrings.GetString(20776);
            this.creditsGroupBox.Size = new System.Drawing.Size(425, 99);
            this.creditsGroupBox.TabIndex = 1;
            this.creditsGroupBox.TabStop = false;
            this.creditsGroupBox.Text = ResourceStrings.GetString(20829);
            // 
            // creditsFlowLayoutPanel
            // 
            this.creditsFlowLayoutPanel.AutoSize = true;
            this.creditsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.creditsFlowLayoutPanel.Controls.Add(this.dapforNetGridLinkLabel);
            this.creditsFlowLayoutPanel.Controls.Add(this.jsonNetLinkLabel);
            this.creditsFlowLayoutPanel.Controls.Add(this.thirdCreditLinkLabel);
            this.creditsFlowLayoutPanel.Controls.Add(this.fourthCreditLinkLabel);
            this.creditsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.creditsFlowLayoutPanel.Location = new System.Drawing.Point(0, 19);
            this.creditsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.creditsFlowLayoutPanel.Name = ResourceStrings.GetString(20807);
            this.creditsFlowLayoutPanel.Size = new System.Drawing.Size(103, 64);
            this.creditsFlowLayoutPanel.TabIndex = 0;
            // 
            // dapforNetGridLinkLabel
            // 
            this.dapforNetGridLinkLabel.AutoSize = true;
            this.dapforNetGridLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.dapforNetGridLinkLabel.Name = ResourceStrings.GetString(20851);
            this.dapforNetGridLinkLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.dapforNetGridLinkLabel.Size = new System.Drawing.Size(97, 16);
            this.dapforNetGridLinkLabel.TabIndex = 6;
            this.dapforNetGridLinkLabel.TabStop = true;
            this.dapforNetGridLinkLabel.Text = ResourceStrings.GetString(20842);
            this.dapforNetGridLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.dapforNetGridLinkLabel_LinkClicked);
            // 
            // jsonNetLinkLabel
            // 
            this.jsonNetLinkLabel.AutoSize = true;
            this.jsonNetLinkLabel.Location = new System.Drawing.Point(3, 16);
            this.jsonNetLinkLabel.Name = ResourceStrings.GetString(20890);
            this.jsonNetLinkLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.jsonNetLinkLabel.Size = new System.Drawing.Size(55, 16);
            this.jsonNetLinkLabel.TabIndex = 2;
            this.jsonNetLinkLabel.TabStop = true;
            this.jsonNetLinkLabel.Text = ResourceStrings.GetString(20875);
            this.jsonNetLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.jsonNetLinkLabel_LinkClicked);
            // 
            // thirdCreditLinkLabel
            // 
            this.thirdCreditLinkLabel.AutoSize = true;
            this.thirdCreditLinkLabel.Location = new System.Drawing.Point(3, 32);
            this.thirdCreditLinkLabel.Name = ResourceStrings.GetString(20924);
            this.thirdCreditLinkLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.thirdCreditLinkLabel.Size = new System.Drawing.Size(91, 16);
            this.thirdCreditLinkLabel.TabIndex = 5;
            this.thirdCreditLinkLabel.TabStop = true;
            this.thirdCreditLinkLabel.Text = ResourceStrings.GetString(20907);
            this.thirdCreditLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.thirdCreditLinkLabel_LinkClicked);
            // 
            // fourthCreditLinkLabel
            // 
            this.fourthCreditLinkLabel.AutoSize = true;
            this.fourthCreditLinkLabel.Location = new System.Drawing.Point(3, 48);
            this.fourthCreditLinkLabel.Name = ResourceStrings.GetString(20954);
            this.fourthCreditLinkLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.fourthCreditLinkLabel.Size = new System.Drawing.Size(73, 16);
            this.fourthCreditLinkLabel.TabIndex = 4;
            this.fourthCreditLinkLabel.TabStop = true;
            this.fourthCreditLinkLabel.Text = ResourceStrings.GetString(20943);
            this.fourthCreditLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fourthCreditLinkLabel_LinkClicked);
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.AutoSize = true;
            this.buttonsFlowLayoutPanel.Controls.Add(this.closeButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.updatesButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.contactSupportButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.diagnosticsButton);
            this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(6, 279);
            this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsFlowLayoutPanel.Name = ResourceStrings.GetString(20979);
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(443, 29);
            this.buttonsFlowLayoutPanel.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(340, 3);
            this.closeButton.Name = ResourceStrings.GetString(20970);
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = ResourceStrings.GetString(20499);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // updatesButton
            // 
            this.updatesButton.Location = new System.Drawing.Point(234, 3);
            this.updatesButton.Name = ResourceStrings.GetString(20510);
            this.updatesButton.Size = new System.Drawing.Size(100, 23);
            this.updatesButton.TabIndex = 2;
            this.updatesButton.Text = ResourceStrings.GetString(20489);
            this.updatesButton.UseVisualStyleBackColor = true;
            this.updatesButton.Click += new System.EventHandler(this.updatesButton_Click);
            // 
            // contactSupportButton
            // 
            this.contactSupportButton.Location = new System.Drawing.Point(128, 3);
            this.contactSupportButton.Name = ResourceStrings.GetString(20543);
            this.contactSupportButton.Size = new System.Drawing.Size(100, 23);
            this.contactSupportButton.TabIndex = 1;
            this.contactSupportButton.Text = ResourceStrings.GetString(20526);
            this.contactSupportButton.UseVisualStyleBackColor = true;
            this.contactSupportButton.Click += new System.EventHandler(this.contactSupportButton_Click);
            // 
            // diagnosticsButton
            // 
            this.diagnosticsButton.Location = new System.Drawing.Point(22, 3);
            this.diagnosticsButton.Name = ResourceStrings.GetString(20572);
            this.diagnosticsButton.Size = new System.Drawing.Size(100, 23);
            this.diagnosticsButton.TabIndex = 3;
            this.diagnosticsButton.Text = ResourceStrings.GetString(20557);
            this.diagnosticsButton.UseVisualStyleBackColor = true;
            this.diagnosticsButton.Click += new System.EventHandler(this.diagnosticsButton_Click);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 314);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonsFlowLayoutPanel);
            this.Font = new System.Drawing.Font(ResourceStrings.GetString(16851), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = ResourceStrings.GetString(20593);
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(20603);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabControl.ResumeLayout(false);
            this.aboutTabPage.ResumeLayout(false);
            this.aboutTabPage.PerformLayout();
            this.aboutFlowLayoutPanel.ResumeLayout(false);
            this.aboutFlowLayoutPanel.PerformLayout();
            this.appGroupBox.ResumeLayout(false);
            this.appGroupBox.PerformLayout();
            this.appFlowLayoutPanel.ResumeLayout(false);
            this.appFlowLayoutPanel.PerformLayout();
            this.creditsGroupBox.ResumeLayout(false);
            this.creditsGroupBox.PerformLayout();
            this.creditsFlowLayoutPanel.ResumeLayout(false);
            this.creditsFlowLayoutPanel.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
