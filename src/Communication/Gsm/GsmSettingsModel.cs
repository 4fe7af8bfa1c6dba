/*
 * Builds the GPRS and SIM rows of the GSM settings page from the loaded system settings, and each
 * row writes its edits straight back through a callback. The constructor loads once; later calls
 * to Load rebuild both lists and raise Loaded for any listening page. Text values are trimmed
 * before they are stored, and the SIM PIN is stored only when it passes a digits check.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AlarmConfiguration.SystemSettings;
using AlarmConfiguration.Resources;

namespace AlarmConfiguration.Communication.Gsm
{
    public class GsmSettingsModel
    {
        public event EventHandler Loaded;

        /// <summary>
        /// Created lazily on first access; its first load raises Loaded before anyone can have
        /// subscribed.
        /// </summary>
        private static GsmSettingsModel _instance;
        /// <summary>
        /// Instance
        /// </summary>
        public static GsmSettingsModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GsmSettingsModel();
                }
                return _instance;
            }
        }

        public IList<SingleSetting> GprsSettings { get; set; }
        public string GprsSettingsTitle { get; set; } = Translations.CommunicationGSM_GPRS;
        public IList<SingleSetting> SimSettings { get; set; }
        public string SimSettingsTitle { get; set; } = Translations.CommunicationGSM_SIM;

        #region Private Functions

        /// <summary>
        /// Constructor of the inputs form model.
        /// Loading of last preferences.
        /// </summary>
        private GsmSettingsModel()
        {
            this.Load();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Loads the data
        /// </summary>
        public void Load()
        {
            // Both lists are replaced on each load rather than updated in place.
            GprsSettings = new List<SingleSetting>();

            // Declared before its object so the callback can reach the row through the captured
            // variable.
            SingleSetting apn = new SingleSetting();
            apn = new SingleSetting
            {
                Title = Translations.CommunicationGPRSApn,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.CommunicationGSM.GPRS_APN,
                ToolTip = Translations.ToolTipCommunicationGsmGPRSAPN,
                TextBoxTextChanged = t =>
                {
                    // Stores the trimmed text and puts it back in the box when trimming changed
                    // it, so stray spaces at the ends disappear from view. The user and password
                    // rows repeat this pattern.
                    SystemLoaded.System.Instance.CommunicationGSM.GPRS_APN = t.Trim();
                    if (apn.TextBoxText != t.Trim())
                    {
                        apn.TextBoxText = t.Trim();
                    }
                },
            };
            GprsSettings.Add(apn);

            SingleSetting apnUser = new SingleSetting();
            apnUser = new SingleSetting
            {
                Title = Translations.CommunicationGPRSUser,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.CommunicationGSM.APNUser,
                ToolTip = Translations.ToolTipCommunicationGsmGPRSAPNUser,
                TextBoxTextChanged = t =>
                {
                    SystemLoaded.System.Instance.CommunicationGSM.APNUser = t.Trim();
                    if (apnUser.TextBoxText != t.Trim())
                    {
                        apnUser.TextBoxText = t.Trim();
                    }
                },
            };
            GprsSettings.Add(apnUser);

            SingleSetting apnPassword = new SingleSetting();
            apnPassword = new SingleSetting
            {
                Title = Translations.CommunicationGPRSPassword,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.CommunicationGSM.APNPassword,
                ToolTip = Translations.ToolTipCommunicationGsmGPRSAPNPassword,
                TextBoxTextChanged = t =>
                {
                    SystemLoaded.System.Instance.CommunicationGSM.APNPassword = t.Trim();
                    if (apnPassword.TextBoxText != t.Trim())
                    {
                        apnPassword.TextBoxText = t.Trim();
                    }
                },
            };
            GprsSettings.Add(apnPassword);

            SimSettings = new List<SingleSetting>();

            SingleSetting simPin = new SingleSetting();
            simPin = new SingleSetting
            {
                Title = Translations.CommunicationSIMPinCode,
                TextBoxVisible = true,
                TextBoxText = SystemLoaded.System.Instance.CommunicationGSM.SIM_PinCode,
                ToolTip = Translations.ToolTipCommunicationGsmSIMPinCode,
                TextBoxTextChanged = t =>
                {
                    // Only NUL and space are trimmed here, whereas the APN rows use the default
                    // whitespace trim.
                    char[] trimChar = { '\0', ' ' };
                    {
                        // Up to twelve digits and nothing else pass. The empty string also
                        // matches, so clearing the box clears the stored PIN. For example, " 1234
                        // " is stored as "1234", while "12a" is rejected.
                        if (Regex.IsMatch(t.Trim(trimChar), "^[0-9]{0,12}$"))
                        {
                            SystemLoaded.System.Instance.CommunicationGSM.SIM_PinCode = t.Trim(trimChar);
                        }
                        if (simPin != null)
                        {
                            // The box is compared with the stored PIN, not the typed text, so
                            // rejected input is replaced by the last accepted PIN, and accepted
                            // input by its trimmed form.
                            if (simPin.TextBoxText != SystemLoaded.System.Instance.CommunicationGSM.SIM_PinCode)
                            {
                                simPin.TextBoxText = SystemLoaded.System.Instance.CommunicationGSM.SIM_PinCode;
                            }
                        }
                    }
                },
            };
            SimSettings.Add(simPin);

            // Raised only after both lists are complete, so a listening page rebinds to the
            // finished rows.
            Loaded?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }

}
