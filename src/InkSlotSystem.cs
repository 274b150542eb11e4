namespace IXVEVO.Interop
{
    using System;

    /// <summary>
    /// One ink slot of a printer's ink system; name, status and level are read from the device on
    /// each access.
    /// </summary>
    public class InkSlotSystem
    {
        internal unsafe IInkSystemStatus.ISlot* m_slot;

        internal unsafe InkSlotSystem(IInkSystemStatus.ISlot* slot)
        {
            this.m_slot = slot;
        }

        public virtual unsafe String Name
        {
            get { return this.m_slot->GetName(); }
        }

        public virtual unsafe InkSupplyStatus Status
        {
            get { return (InkSupplyStatus)this.m_slot->GetStatus(); }
        }

        /// <summary>
        /// Ink left, in percent.
        /// </summary>
        public virtual unsafe int Level
        {
            get { return this.m_slot->GetLevel(); }
        }
    }
}
