// Stand-in for NGUI (UI library): the inventory example classes (items, databases, equipment, item slots).
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
		Shoulder,
		Bracers,
		Boots,
		Trinket
	}

	public int id16;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality
	{
		Broken,
		Cursed,
		Damaged,
		Worn,
		Sturdy,
		Polished,
		Improved,
		Crafted,
		Superior,
		Enchanted,
		Epic,
		Legendary
	}

	readonly int mBaseItemID;
	readonly InvBaseItem mBaseItem;

	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		mBaseItemID = id;
		mBaseItem = baseItem;
	}

	public int id { get { return mBaseItemID; } }
	public InvBaseItem baseItem { get { return mBaseItem; } }
}

public class InvDatabase : MonoBehaviour
{
	// The databases of the running scene: each one joins while it is enabled.
	public static List<InvDatabase> list = new List<InvDatabase>();

	public int databaseID;
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable()
	{
		if (!list.Contains(this))
			list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}

	// The id packs both: (databaseID << 16) | item.id16.
	public static InvBaseItem FindByID(int id)
	{
		int dbID = id >> 16, itemID = id & 0xFFFF;
		foreach (var db in list)
		{
			if (db == null || db.databaseID != dbID || db.items == null)
				continue;
			foreach (var item in db.items)
				if (item != null && item.id16 == itemID)
					return item;
		}
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	// One place per slot but None.
	readonly InvGameItem[] mItems = new InvGameItem[(int)InvBaseItem.Slot.Trinket];

	public InvGameItem[] equippedItems { get { return mItems; } }

	// Puts the item in its own slot; returns what was there, or the item itself when it can't go anywhere.
	public InvGameItem Equip(InvGameItem item)
	{
		if (item == null || item.baseItem == null)
			return item;
		return Replace(item.baseItem.slot, item);
	}

	// Null clears the slot. An item made for another slot is refused and handed back.
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		int i = Index(slot);
		if (i < 0)
			return item;
		if (item != null && (item.baseItem == null || item.baseItem.slot != slot))
			return item;
		InvGameItem previous = mItems[i];
		mItems[i] = item;
		return previous;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		int i = Index(slot);
		return i < 0 ? null : mItems[i];
	}

	static int Index(InvBaseItem.Slot slot)
	{
		int i = (int)slot - 1;
		return i >= 0 && i < (int)InvBaseItem.Slot.Trinket ? i : -1;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	// The item on the pointer; the host may set it to drop something on a slot.
	public static InvGameItem heldItem;

	abstract protected InvGameItem observedItem { get; }
	abstract protected InvGameItem Replace(InvGameItem item);

	// What the slot shows, so a host can see it.
	public InvGameItem Item { get { return observedItem; } }

	// A click swaps the held item with the slot's.
	void OnClick()
	{
		if (heldItem != null || observedItem != null)
			heldItem = Replace(heldItem);
	}
}
