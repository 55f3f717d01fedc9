namespace Calvira.Viewndow.Forms
{
    public partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button EnableButton;
        private System.Windows.Forms.CheckBox HotkeyCheckBox;
        private System.Windows.Forms.TextBox EnableTextBox;
        private System.Windows.Forms.CheckBox NotificationsCheckBox;
        private System.Windows.Forms.TableLayoutPanel panel;
        private System.Windows.Forms.TextBox DisableTextBox;
        private System.Windows.Forms.Button DisableButton;
        private System.Windows.Forms.Label EnableLabel;
        private System.Windows.Forms.Label DisableLabel;
        private System.Windows.Forms.TableLayoutPanel functionality;
        private System.Windows.Forms.CheckBox LaunchCheckBox;
        private Utilities.HotkeyType currentHotkey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.EnableButton = new System.Windows.Forms.Button();
            this.HotkeyCheckBox = new System.Windows.Forms.CheckBox();
            this.EnableTextBox = new System.Windows.Forms.TextBox();
            this.NotificationsCheckBox = new System.Windows.Forms.CheckBox();
            this.panel = new System.Windows.Forms.TableLayoutPanel();
            this.functionality = new System.Windows.Forms.TableLayoutPanel();
            this.DisableButton = new System.Windows.Forms.Button();
            this.EnableLabel = new System.Windows.Forms.Label();
            this.DisableTextBox = new System.Windows.Forms.TextBox();
            this.DisableLabel = new System.Windows.Forms.Label();
            this.LaunchCheckBox = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.functionality.SuspendLayout();
            this.SuspendLayout();

            this.EnableButton.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.EnableButton.Location = new System.Drawing.Point(253, 0);
            this.EnableButton.Margin = new System.Windows.Forms.Padding(0);
            this.EnableButton.Name = "EnableButton";
            this.EnableButton.Size = new System.Drawing.Size(40, 20);
            this.EnableButton.TabIndex = 0;
            this.EnableButton.Text = "Set";
            this.EnableButton.UseVisualStyleBackColor = true;
            this.EnableButton.Click += new System.EventHandler(this.HandleEnableButtonClick);

            this.HotkeyCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.HotkeyCheckBox.AutoSize = true;
            this.functionality.SetColumnSpan(this.HotkeyCheckBox, 4);
            this.HotkeyCheckBox.Location = new System.Drawing.Point(0, 60);
            this.HotkeyCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.HotkeyCheckBox.Name = "HotkeyCheckBox";
            this.HotkeyCheckBox.Size = new System.Drawing.Size(101, 17);
            this.HotkeyCheckBox.TabIndex = 1;
            this.HotkeyCheckBox.Text = "Enable Hotkeys";
            this.HotkeyCheckBox.UseVisualStyleBackColor = true;
            this.HotkeyCheckBox.CheckedChanged += new System.EventHandler(this.HandleHotkeyCheckBoxChanged);

            this.EnableTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.EnableTextBox.Enabled = false;
            this.EnableTextBox.Location = new System.Drawing.Point(93, 0);
            this.EnableTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.EnableTextBox.Name = "EnableTextBox";
            this.EnableTextBox.Size = new System.Drawing.Size(150, 20);
            this.EnableTextBox.TabIndex = 2;
            this.EnableTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.NotificationsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.NotificationsCheckBox.AutoSize = true;
            this.functionality.SetColumnSpan(this.NotificationsCheckBox, 4);
            this.NotificationsCheckBox.Location = new System.Drawing.Point(0, 87);
            this.NotificationsCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.NotificationsCheckBox.Name = "NotificationsCheckBox";
            this.NotificationsCheckBox.Size = new System.Drawing.Size(112, 17);
            this.NotificationsCheckBox.TabIndex = 3;
            this.NotificationsCheckBox.Text = "Show notifications";
            this.NotificationsCheckBox.UseVisualStyleBackColor = true;
            this.NotificationsCheckBox.CheckedChanged += new System.EventHandler(this.HandleNotificationsCheckBoxChanged);

            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.ColumnCount = 1;
            this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panel.Controls.Add(this.functionality, 0, 0);
            this.panel.Controls.Add(this.LaunchCheckBox, 0, 2);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(20);
            this.panel.RowCount = 4;
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panel.Size = new System.Drawing.Size(444, 236);
            this.panel.TabIndex = 4;

            this.functionality.AutoSize = true;
            this.functionality.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.functionality.ColumnCount = 5;
            this.functionality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.functionality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.functionality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.functionality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.functionality.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.functionality.Controls.Add(this.DisableButton, 3, 2);
            this.functionality.Controls.Add(this.EnableButton, 3, 0);
            this.functionality.Controls.Add(this.EnableLabel, 0, 0);
            this.functionality.Controls.Add(this.HotkeyCheckBox, 0, 4);
            this.functionality.Controls.Add(this.NotificationsCheckBox, 0, 6);
            this.functionality.Controls.Add(this.EnableTextBox, 1, 0);
            this.functionality.Controls.Add(this.DisableTextBox, 1, 2);
            this.functionality.Controls.Add(this.DisableLabel, 0, 2);
            this.functionality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionality.Enabled = false;
            this.functionality.Location = new System.Drawing.Point(20, 20);
            this.functionality.Margin = new System.Windows.Forms.Padding(0);
            this.functionality.Name = "functionality";
            this.functionality.RowCount = 7;
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.functionality.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.functionality.Size = new System.Drawing.Size(404, 104);
            this.functionality.TabIndex = 9;

            this.DisableButton.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.DisableButton.Location = new System.Drawing.Point(253, 30);
            this.DisableButton.Margin = new System.Windows.Forms.Padding(0);
            this.DisableButton.Name = "DisableButton";
            this.DisableButton.Size = new System.Drawing.Size(40, 20);
            this.DisableButton.TabIndex = 5;
            this.DisableButton.Text = "Set";
            this.DisableButton.UseVisualStyleBackColor = true;
            this.DisableButton.Click += new System.EventHandler(this.HandleDisableButtonClick);

            this.EnableLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.EnableLabel.AutoSize = true;
            this.EnableLabel.Location = new System.Drawing.Point(0, 0);
            this.EnableLabel.Margin = new System.Windows.Forms.Padding(0);
            this.EnableLabel.Name = "EnableLabel";
            this.EnableLabel.Size = new System.Drawing.Size(70, 20);
            this.EnableLabel.TabIndex = 6;
            this.EnableLabel.Text = "Hotkey: ADD";
            this.EnableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.DisableTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.DisableTextBox.Enabled = false;
            this.DisableTextBox.Location = new System.Drawing.Point(93, 30);
            this.DisableTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.DisableTextBox.Name = "DisableTextBox";
            this.DisableTextBox.Size = new System.Drawing.Size(150, 20);
            this.DisableTextBox.TabIndex = 4;
            this.DisableTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.DisableLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.DisableLabel.AutoSize = true;
            this.DisableLabel.Location = new System.Drawing.Point(0, 30);
            this.DisableLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DisableLabel.Name = "DisableLabel";
            this.DisableLabel.Size = new System.Drawing.Size(93, 20);
            this.DisableLabel.TabIndex = 7;
            this.DisableLabel.Text = "Hotkey: REMOVE";
            this.DisableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.LaunchCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.LaunchCheckBox.AutoSize = true;
            this.LaunchCheckBox.Location = new System.Drawing.Point(20, 134);
            this.LaunchCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.LaunchCheckBox.Name = "LaunchCheckBox";
            this.LaunchCheckBox.Size = new System.Drawing.Size(112, 17);
            this.LaunchCheckBox.TabIndex = 10;
            this.LaunchCheckBox.Text = "Launch on startup";
            this.LaunchCheckBox.UseVisualStyleBackColor = true;
            this.LaunchCheckBox.CheckedChanged += new System.EventHandler(this.HandleLaunchCheckBoxChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 236);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SettingsForm";
            this.Text = "Viewndow";
            this.TopMost = true;
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.functionality.ResumeLayout(false);
            this.functionality.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
