/*
 * Describes one stove slot: its stove and slot numbers, an integer type that the constructor sets
 * to STOVE_TYPE.MINE, and an optional StoveCardInfo. Card stays null until assigned, and its own
 * StoveId and SlotIndex are stored separately and not synced with these.
 */
namespace Innovation.QH.Common.CoreType
{
    using Innovation.QH.Common.Const;

    public class StoveInfo
    {
        private int stoveId;
        private int slotIndex;
        private StoveCardInfo card;
        private int type;
        public int StoveId
        {
            get => stoveId;
            set => stoveId = value;
        }
        public int SlotIndex
        {
            get => slotIndex;
            set => slotIndex = value;
        }
        public StoveCardInfo Card
        {
            get => card;
            set => card = value;
        }
        public int Type
        {
            get => type;
            set => type = value;
        }
        public StoveInfo()
        {
            Type = STOVE_TYPE.MINE;
        }
    }
}
