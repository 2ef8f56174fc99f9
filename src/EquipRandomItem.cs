/*
 * On click, equips a random item from the first database's list with a random quality and level.
 * It does nothing when no equipment is set or the list is empty.
 */
using System;
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour {
    public InvEquipment equipment;

	void OnClick ()
    {
        if (equipment == null) return;
        var items = InvDatabase.list[0].items;
        if (items.Count == 0) return;
        int qualityLevels = 12;

        // Integer Random.Range excludes Count, so the index is always in range. The same index is
        // passed on as the item's ID.
        int baseItemID = UnityEngine.Random.Range(0, items.Count);
        InvBaseItem baseItem = items[baseItemID];

        InvGameItem gameItem = new InvGameItem(baseItemID, baseItem);
        gameItem.quality = (InvGameItem.Quality)UnityEngine.Random.Range(0, qualityLevels);
        gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
        equipment.Equip(gameItem);
    }
}
