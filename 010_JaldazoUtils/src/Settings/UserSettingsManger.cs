/*
 * Static holder for one IUserSettingsManger. SetInstance stores it, replacing any earlier value
 * without locking, and Instance returns it or throws until a non-null one has been set.
 */
using System;

namespace Jaldazo.Utils.Settings
{
    public class UserSettingsManger
    {
        private static IUserSettingsManger _instance;

        public static void SetInstance(IUserSettingsManger settings)
        {
            _instance = settings;
        }

        public static IUserSettingsManger Instance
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
    }
}
