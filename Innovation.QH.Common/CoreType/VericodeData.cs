/*
 * Groups an integer type, a code string and a WPF BitmapImage, so this class depends on the WPF
 * imaging assemblies.
 */
namespace Innovation.QH.Common.CoreType
{
    using System.Windows.Media.Imaging;

    public class VericodeData
    {
        private int type;
        private string code;
        private BitmapImage image;
        public int Type
        {
            get => type;
            set => type = value;
        }
        public string Code
        {
            get => code;
            set => code = value;
        }
        public BitmapImage Image
        {
            get => image;
            set => image = value;
        }
    }
}
