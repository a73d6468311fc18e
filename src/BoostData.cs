using UnityEngine;

/// <summary>
/// A boost as the shop shows it: icon, text and price.
/// </summary>
public class BoostData
{
    public Sprite boostImg;
    public string lang;
    public float price;
}
