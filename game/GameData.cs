/*
 * Asset holding a health value and a list of PackageInfo pack records.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Data", menuName = "Inventory/List", order = 1)]
public class GameData : ScriptableObject {
    public int health;
    public List<PackageInfo> m_Packages;

    public GameData()
    {
     
    }
}
