/*
 * Exposes one UserSetting, created once by the static constructor and shared by every caller of
 * ApplicationSettings.User.
 */
using System.Windows.Forms;


namespace Cello
{
    public class ApplicationSettings
    {
        public static UserSetting User
        {
            get
            {
                return userSetting;
            }
        }

        static ApplicationSettings()
        {
            userSetting = new UserSetting();
        }

        private static UserSetting userSetting;
    }
}
