/*
 * Holds one process-wide pair of general settings and language settings. The pair is built once by
 * either CreateInstance overload under a lock, and afterwards it is read through Instance, which
 * throws until creation has happened. Storing the instance also widens the allowed TLS protocols,
 * so each successful CreateInstance configures outgoing HTTPS as well. PD, TEST and RELEASE derive
 * shop flags from the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Jaldazo.Utils.Settings
{
    public class SettingsManager
    {
        private static readonly object _lock = new object();
        private static SettingsManager __instance = null;

        /// <summary>
        /// The setter runs ConfigureSystem on every assignment, so TLS is enabled right after the
        /// instance is stored.
        /// </summary>
        private static SettingsManager _instance
        {
            get
            {
                return __instance;
            }
            set
            {
                __instance = value;
                ConfigureSystem();
            }
        }

        private SettingsManager(Settings settings, LanguageSettingsCollection languageSettings)
        {
            this.Settings = settings;
            this.LanguageSettings = languageSettings;
        }

        public Settings Settings { get; private set; }

        public LanguageSettingsCollection LanguageSettings { get; private set; }

        public static SettingsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new Exception("Instance must be initialized with CreateInstance.");
                }

                return _instance;
            }
        }

        public static bool InstanceCreated => _instance != null;

        public static void CreateInstance(Dictionary<string, string> values)
        {
            lock (_lock)
            {
                // A second call throws instead of replacing the stored settings, so CreateInstance
                // can succeed only once per process.
                if (_instance != null)
                {
                    throw new Exception("Instance already created.");
                }


                var settings = Settings.CreateSettings(values);
                LanguageSettingsCollection languageSettings = null;
                // Any exception from building the language settings is caught, so the manager is
                // still created, with LanguageSettings left null.
                try
                {
                    languageSettings = Jaldazo.Utils.Settings.LanguageSettings.CreateLanguageSettings(values);
                }
                catch (Exception)
                {
                }
                _instance = new SettingsManager(settings, languageSettings);
            }
        }

        public static void CreateInstance(Settings settings, LanguageSettingsCollection languageSettings)
        {
            lock (_lock)
            {
                if (_instance != null)
                {
                    throw new Exception("Instance already created.");
                }

                _instance = new SettingsManager(settings, languageSettings);
            }
        }

        /// <summary>
        /// PD holds only when MallID is 1. These properties read through the static Instance, not
        /// through this object's own fields.
        /// </summary>
        public bool PD => Instance.Settings.MallID == 1;

        public bool TEST
        {
            get
            {
                return !RELEASE;
            }
        }

        public bool RELEASE
        {
            get
            {
                // Only the exact, case-sensitive string "PD Production" counts as release. Any
                // other or missing Environment makes TEST true.
                return Instance.Settings.Environment == "PD Production";
            }
        }

        #region initialization

        private static void ConfigureSystem()
        {
            EnableTls();
        }

        /// <summary>
        /// Set https connection to TLS 1.1 and TLS 1.2, because TLS will be deactivated in production
        /// </summary>
        public static void EnableTls()
        {
            try
            {
                // OR-ing keeps the protocols already enabled and adds TLS 1.0, 1.1 and 1.2. An
                // exception from the assignment is ignored.
                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch { }
        }


        public static void EnableTls12()
        {
            try
            {
                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;
            }
            catch { }
        }

        #endregion
    }
}
