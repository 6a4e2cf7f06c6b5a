/*
 * Pairs a theme's id, name and integer type with one reward id as a plain settable record. No
 * property is checked or derived, so the values are stored exactly as assigned.
 */
namespace Innovation.QH.Common.CoreType
{
    public class ThemeSettingInfo
    {
        private int themeId;
        private string themeName;
        private int themeType;
        private int rewardId;
        public int ThemeId
        {
            get => themeId;
            set => themeId = value;
        }

        public string ThemeName
        {
            get => themeName;
            set => themeName = value;
        }

        public int ThemeType
        {
            get => themeType;
            set => themeType = value;
        }
        public int RewardId
        {
            get => rewardId;
            set => rewardId = value;
        }
    }
}
