/*
 * Extends CardInfo with one integer count, Num, stored unchecked.
 */
namespace Innovation.QH.Common.CoreType
{
    public class TargetCardInfo : CardInfo
    {
        private int num;
        public int Num
        {
            get => num;
            set => num = value;
        }
    }
}
