/*
 * A user control that collects a license code and a machine identifier, checks the code, and
 * reports the user's choice through events. Load binds the two text boxes to ClientCustomName and
 * LicenseCode, and each setter raises PropertyChanged, so the text boxes and the properties stay
 * in step in both directions. Both activate buttons check the code with
 * ClientLicenseMgmt.ValidateLicenseCode before raising ActivateOnline or ActivateOffline with the
 * code and name. Cancel forwards the click to the Cancel event unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SOLRANO.Licensing;
using SOLRANO.Util.WinForms;

namespace Alrolio.LicenseControl
{
    internal partial class EnterLicenseCode : UserControl, INotifyPropertyChanged
    {
        internal EnterLicenseCode()
        {
            // This wires the click handlers and Load, but the data bindings are only added later,
            // in Load.
            InitializeComponent();
        }

        internal event EventHandler Cancel;
        internal event EventHandler<ActivateOnlineEventArgs> ActivateOnline;
        internal event EventHandler<ActivateOfflineEventArgs> ActivateOffline;

        #region Properties, Methods, and Events

        private string _clientCustomName;

        public string ClientCustomName
        {
            get { return _clientCustomName; }
            set
            {
                _clientCustomName = value;
                // Raising PropertyChanged lets the Text binding refresh the text box when this
                // value is set from code.
                NotifyPropertyChanged(nameof(ClientCustomName));
            }
        }

        // Starts empty rather than null: the binding pushes it into the masked box on Load, and
        // Mono's MaskedTextBox throws on a null Text.
        private string _licenseCode = string.Empty;

        public string LicenseCode
        {
            get { return _licenseCode; }
            set
            {
                _licenseCode = value;
                NotifyPropertyChanged(nameof(LicenseCode));
            }
        }

        private void EnterLicenseCode_Load(object sender, EventArgs e)
        {
            WinFormHooks.EnableSelfElevateIcon(buttonActivateOnline);
            WinFormHooks.EnableSelfElevateIcon(buttonActivateOffline);
            // With OnPropertyChanged, each edit is copied into the property at once, so the
            // backing fields are current when a button is clicked.
            textBoxCustomPcName.DataBindings.Add(nameof(textBoxCustomPcName.Text), this,
                nameof(ClientCustomName), false, DataSourceUpdateMode.OnPropertyChanged);
            maskedTextBoxLicenseCode.DataBindings.Add(nameof(maskedTextBoxLicenseCode.Text), this,
                nameof(LicenseCode), false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void buttonActivateOnline_Click(object sender, EventArgs e)
        {
            // An invalid code shows a message and returns without raising any event, leaving the
            // user on this control.
            if (!ClientLicenseMgmt.ValidateLicenseCode(_licenseCode))
            {
                MessageBox.Show("The license code is invalid!", Properties.Resources.appTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            OnRaiseActivateOnline(new ActivateOnlineEventArgs(_licenseCode, ClientCustomName));
        }

        private void buttonActivateOffline_Click(object sender, EventArgs e)
        {
            if (!ClientLicenseMgmt.ValidateLicenseCode(_licenseCode))
            {
                MessageBox.Show("The license code is invalid!", Properties.Resources.appTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            OnRaiseActivateOffline(new ActivateOfflineEventArgs(_licenseCode, ClientCustomName));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            OnRaiseCancel(e);
        }

        protected virtual void OnRaiseCancel(EventArgs e)
        {
            // The null-conditional call means that, with no subscriber, clicking Cancel does
            // nothing.
            Cancel?.Invoke(this, e);
        }

        protected virtual void OnRaiseActivateOnline(ActivateOnlineEventArgs e)
        {
            ActivateOnline?.Invoke(this, e);
        }

        protected virtual void OnRaiseActivateOffline(ActivateOfflineEventArgs e)
        {
            ActivateOffline?.Invoke(this, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        #endregion
    }
}
