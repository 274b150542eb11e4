namespace IXVEVO.Interop
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// A group of ink slots; name, status and level are read from the device on each access, the
    /// slots are listed once, when the group is made.
    /// </summary>
    public class InkGroupSlotSystem
    {
        internal unsafe IInkSystemStatus.ISlotGroup* m_slotGroup;

        internal Collection<InkSlotSystem> m_slotCollection;

        internal unsafe InkGroupSlotSystem(IInkSystemStatus.ISlotGroup* slotGroup)
        {
            this.m_slotGroup = slotGroup;
            this.m_slotCollection = new Collection<InkSlotSystem>();
            for (int i = 0; i < slotGroup->GetSlotCount(); i++)
            {
                this.m_slotCollection.Add(new InkSlotSystem(slotGroup->GetSlot(i)));
            }
        }

        public virtual Collection<InkSlotSystem> SlotCollection
        {
            get { return this.m_slotCollection; }
        }

        public virtual unsafe String Name
        {
            get { return this.m_slotGroup->GetName(); }
        }

        public virtual unsafe InkSupplyStatus Status
        {
            get { return (InkSupplyStatus)this.m_slotGroup->GetStatus(); }
        }

        /// <summary>
        /// Ink left, in percent.
        /// </summary>
        public virtual unsafe int Level
        {
            get { return this.m_slotGroup->GetLevel(); }
        }
    }
}
