/*
 * Marks one seat of a facility as taken or free and keeps a link back to its facility. It also
 * plays the seat's particle effect when the seat has one.
 */
using UnityEngine;
using Common;

public partial class DogPoint
{
    public bool IsUsing { get; private set; }

    public GameObject ItemGO { get; private set; }

    private ParticleSystem particle;

    private FacilityView facilityView;

    public DogPoint(GameObject _itemGO, FacilityView _facilityView)
    {
        ItemGO = _itemGO;
        facilityView = _facilityView;
        particle = ItemGO.GetComponentInChildren<ParticleSystem>();
    }

    public void SetUse(bool isUse)
    {
        IsUsing = isUse;
    }

    /// <summary>
    /// A seat is free exactly when no dog holds it; SetUse is its only switch.
    /// </summary>
    public bool CheckCanSetDog()
    {
        return !IsUsing;
    }

    public void PlayParticle()
    {
        if (particle == null)
            return;

        particle.Play();
    }

    public FacilityView GetFacility()
    {
        return facilityView;
    }
}
