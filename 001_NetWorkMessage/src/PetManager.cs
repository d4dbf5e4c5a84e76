using System.Collections.Generic;
using SingleInstance;

/// <summary>
/// The pets in view by server id.
/// </summary>
public class PetManager : SingleInstance<PetManager>
{
    Dictionary<long, PetBase> m_pets = new Dictionary<long, PetBase>();

    public void Add(PetBase pet)
    {
        m_pets[pet.m_info.m_ID] = pet;
    }

    public void Remove(long id)
    {
        m_pets.Remove(id);
    }

    public void Clear()
    {
        m_pets.Clear();
    }

    public PetBase Find(long id)
    {
        PetBase pet;
        m_pets.TryGetValue(id, out pet);
        return pet;
    }

    /// <summary>
    /// Whether the main character has a pet of this kind out.
    /// </summary>
    public bool HavePet(int type)
    {
        long owner = SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID;
        foreach (PetBase pet in m_pets.Values)
        {
            if (pet != null && pet.m_ownerID == owner && pet.m_petType == type)
            {
                return true;
            }
        }
        return false;
    }
}
