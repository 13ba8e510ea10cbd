/*
 * Lets the user edit dashboard chart and storage-health defaults held in a shared
 * SettingsConfiguration object. Initialize must run before Save, because it stores the
 * configuration and fills the dropdowns and switches from its current values. Save later copies
 * the control values back into that same object. Nothing is persisted here; the caller decides
 * when to call Save.
 */
using ManagementToolbox.Constants;
using ManagementToolbox.Enum;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.UserSettings;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VideoOS.Toolkit;

namespace ManagementToolbox.Controls.Admin.General
{
    public partial class DashboardSettingsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by Initialize and changed in place by Save, so the caller sees the new values on its
        /// own instance.
        /// </summary>
        private SettingsConfiguration _configuration;

        private System.ComponentModel.IContainer components;
        private RadDropDownList cboDefaultDashboardCameraCount;
        private RadToggleSwitch swShowDataLabels;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadToggleSwitch swDisplayStacked;
        private RadLabel radLabel3;
        private RadLabel radLabel4;
        private RadLabel radLabel5;
        private RadDropDownList cboDefaultDashboardHealthThreshold;
        private RadLabel radLabel6;
        private RadLabel radLabel7;
        private RadDropDownList cboDefaultDashboardHealthStorageType;
        private RadLabel radLabel8;
        private RadPanel radPanel1;
        private RadLabel radLabel9;
        private Label label1;
        
        public DashboardSettingsControl()
        {
            InitializeComponent();
        }

        public void Initialize(SettingsConfiguration configuration)
        {
            _configuration = configuration;

            SetupComponents();
        }

        #region Button Events
        /// <summary>
        /// Writes every edited value back into the configuration, which Initialize must have set,
        /// or this throws.
        /// </summary>
        public void Save()
        {
            // A null SelectedValue converts to 0, so an empty selection stores 0 rather than
            // failing.
            _configuration.CameraStorageDefaultTopCount = Convert.ToInt32(cboDefaultDashboardCameraCount.SelectedValue);

            _configuration.StorageHealthDefaultThreshold = Convert.ToInt32(cboDefaultDashboardHealthThreshold.SelectedValue);

            _configuration.ChartOptionShowLabels = swShowDataLabels.Value;
            _configuration.ChartOptionDisplayStacked = swDisplayStacked.Value;

            // Maps the list position to the enum by hand. Index 2 becomes Archive. Any other
            // index, such as -1 for no selection, leaves the stored type unchanged.
            switch (cboDefaultDashboardHealthStorageType.SelectedIndex)
            {
                case 0:
                    _configuration.StorageHealthDefaultStorageType = FilterStorageType.All;
                    break;
                case 1:
                    _configuration.StorageHealthDefaultStorageType = FilterStorageType.Live;
                    break;
                case 2:
                    _configuration.StorageHealthDefaultStorageType = FilterStorageType.Archive;
                    break;
                case 3:
                    _configuration.StorageHealthDefaultStorageType = FilterStorageType.Other;
                    break;
            }
        } 
        #endregion

        #region Methods

        private void SetupComponents()
        {
            cboDefaultDashboardCameraCount.ShowItemToolTips = true;
            cboDefaultDashboardCameraCount.Items.AddRange(DropdownLists.CameraStorageTopCount());
            cboDefaultDashboardCameraCount.SelectedValue = _configuration.CameraStorageDefaultTopCount;

            cboDefaultDashboardHealthThreshold.Items.AddRange(DropdownLists.RecorderStorageThreshold());
            cboDefaultDashboardHealthThreshold.SelectedValue = _configuration.StorageHealthDefaultThreshold;

            cboDefaultDashboardHealthStorageType.Items.AddRange(DropdownLists.RecorderStorageTypes());
            // Uses the enum's integer value as the list index. The item order from
            // RecorderStorageTypes, the enum values and the switch in Save must stay aligned, or
            // the wrong type is shown or saved.
            cboDefaultDashboardHealthStorageType.SelectedIndex = (int)_configuration.StorageHealthDefaultStorageType;
            cboDefaultDashboardHealthStorageType.ShowItemToolTips = true;

            swShowDataLabels.Value = _configuration.ChartOptionShowLabels;
            swDisplayStacked.Value = _configuration.ChartOptionDisplayStacked;
        } 
        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
