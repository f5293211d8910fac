/*
 * Value-type record of one shell: its id, car type, rarity, level and ability list. The number of
 * extra abilities comes from comparing the level with the border table in the shell storage data.
 * The new flag is persisted in prefs under a key built from the id.
 */
using System.Collections.Generic;
using System;

[Serializable]
public struct Shell
{
    public string id;
    public CarType carType;
    public RarityType rarityType;
    public int level;
    public List<CardType> abilities;

    public int AdditionalAbilitiesCount
    {
        get
        {
            return GetAdditionalAbilitiesCount(level);
        }
    }

    public Shell(CarType carType, RarityType rarityType, int level, List<CardType> abilities)
    {
        // Shells built with this constructor have an empty id; the storage counts of new shells
        // ignore empty ids.
        id = string.Empty;
        this.carType = carType;
        this.rarityType = rarityType;
        this.level = level;
        this.abilities = abilities;
    }
    
    public int GetAdditionalAbilitiesCount(int level)
    {
        var additionalAbilitiesCount = 0;
        var borders = Data.Shells.Storage.additionalAbilitiesBorders;
        // The result is one plus the index of the last border the level reaches. With ascending
        // borders {5, 10}, level 7 gives 1 and level 12 gives 2.
        for (int i = 0; i < borders.Length; i++)
        {
            if (level >= borders[i])
            {
                additionalAbilitiesCount = i + 1;
            }
        }

        return additionalAbilitiesCount;
    }
    
    public bool IsNew
    {
        get
        {
            // Defaults to true, so a shell counts as new until false is stored for its id.
            return Services.sharedInstance.PrefsService.GetBool("new_shell_" + id, true);
        }
        set
        {
            Services.sharedInstance.PrefsService.SetBool("new_shell_" + id, value);
        }
    }
}
