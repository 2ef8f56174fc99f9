/*
 * On start, equips one item for each ID in itemIDs onto this object's InvEquipment, adding that
 * component if it is missing. Each item gets a random quality and a level within its base item's
 * range. Unknown IDs only log a warning.
 */
using System;
using UnityEngine;

//
// NOTE: This script is just a shortcut for equipping items into inventory for rapid+easy prototyping.
//

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour {
    public int[] itemIDs;

	void Start ()
    {
        if (itemIDs != null && itemIDs.Length > 0)
        {
            InvEquipment ie = GetComponent<InvEquipment>();
            if (ie == null) ie = gameObject.AddComponent<InvEquipment>();

            // Integer Random.Range excludes the upper bound, so quality values run from 0 to 11.
            int qualityLevels = 12;

            for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
            {
                int id = itemIDs[i];
                InvBaseItem baseItem = InvDatabase.FindByID(id);

                if (baseItem != null)
                {
                    InvGameItem gameItem = new InvGameItem(id, baseItem);
                    gameItem.quality = (InvGameItem.Quality)UnityEngine.Random.Range(0, qualityLevels);
                    gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
                    ie.Equip(gameItem);
                }
                else Debug.LogWarning("Can't resolve the item ID of " + id);
            }
        }
        // This runs even when itemIDs is empty, so the script removes itself after its first
        // Start.
        Destroy(this);
    }
}
