using UnityEngine;

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
    public InvEquipment equipment;
    public InvBaseItem.Slot slot;

    // Returns the item this slot is linked to (the one in the inventory for example)
    override protected InvGameItem observedItem
    {
        get
        {
            return (equipment != null) ? equipment.GetItem(slot) : null;
        }
    }

    // Ask the inventory to replace the item.
    override protected InvGameItem Replace (InvGameItem item)
    {
        // Without equipment, the offered item is handed back unchanged and the slot stays as it
        // was.
        return (equipment != null) ? equipment.Replace(slot, item) : item;
    }
}
