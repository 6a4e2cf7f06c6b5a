/*
 * Extends CardInfo with per-slot state: slot and stove numbers, a begin and end time, a lock
 * length in seconds, friend and thief identifiers, a slot type string, a validity flag and an
 * integer flag. Each value sits in a private field behind a plain get/set property with no checks,
 * so any value assigned is stored as given.
 */
namespace Innovation.QH.Common.CoreType
{
    using System;

    public class StoveCardInfo : CardInfo
    {
        private int slotIndex;
        private int stoveId;
        /// <summary>
        /// Nothing here requires EndTime to come after BeginTime; until set, both hold
        /// DateTime.MinValue.
        /// </summary>
        private DateTime beginTime;
        private DateTime endTime;
        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        private int lockSeconds;
        /// <summary>
        /// The string fields stay null until assigned.
        /// </summary>
        private string friendId;
        private string friendName;
        private string thiefId;
        private string slotType;
        private bool isElfValid;
        private int flag;
        public int SlotIndex
        {
            get => slotIndex;
            set => slotIndex = value;
        }
        public int StoveId
        {
            get => stoveId;
            set => stoveId = value;
        }
        public DateTime BeginTime
        {
            get => beginTime;
            set => beginTime = value;
        }
        public DateTime EndTime
        {
            get => endTime;
            set => endTime = value;
        }
        
        public int LockSeconds
        {
            get => lockSeconds;
            set => lockSeconds = value;
        }
        
        public string FriendId
        {
            get => friendId;
            set => friendId = value;
        }
        
        public string FriendName
        {
            get => friendName;
            set => friendName = value;
        }
        
        public string ThiefId
        {
            get => thiefId;
            set => thiefId = value;
        }
        
        public string SlotType
        {
            get => slotType;
            set => slotType = value;
        }
        
        public bool IsElfValid
        {
            get => isElfValid;
            set => isElfValid = value;
        }
        
        public int Flag
        {
            get => flag;
            set => flag = value;
        }
    }
}
