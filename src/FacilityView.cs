/*
 * Wraps one facility object: on construction, it makes a DogPoint from each child that carries a
 * PathPoint, except Type_5 ones. It hands out the first free seat to callers. It lets the
 * facility's Play animation start only while at least one seat holds a dog.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

public class FacilityView
{
    public GameObject ItemGO { get; private set; }

    private Animator anim;

    private List<DogPoint> dogPointList;

    #region 初始化

    public FacilityView(GameObject _itemGO)
    {
        ItemGO = _itemGO;
        anim = ItemGO.GetComponent<Animator>();
        InitDogPoint();
    }

    private void InitDogPoint()
    {
        dogPointList = new List<DogPoint>();
        for (int i = 0; i < ItemGO.transform.childCount; i++)
        {
            // Children without a PathPoint, and Type_5 path points, are not seats and get no
            // DogPoint.
            if (ItemGO.transform.GetChild(i).GetComponent<PathPoint>() == null ||
                ItemGO.transform.GetChild(i).GetComponent<PathPoint>().ID == (int)PathPointID.Type_5)
                continue;

            DogPoint dogPoint = new DogPoint(ItemGO.transform.GetChild(i).gameObject, this);
            // Gives each seat's path point a link to this facility.
            dogPoint.ItemGO.GetComponent<PathPoint>().SetData(this);
            dogPointList.Add(dogPoint);
        }
    }

    #endregion

    #region Public

    public void SetData()
    {

    }

    public void ClearData()
    {
        
    }

    public void m_Update()
    {

    }

    public void Refresh()
    {

    }

    /// <summary>
    /// Returns the first free seat in child order, or null when all are taken or the facility has
    /// no seats.
    /// </summary>
    public DogPoint CheckCanSetDog()
    {
        for (int i = 0; i < dogPointList.Count; i++)
        {
            if (dogPointList[i].CheckCanSetDog())
            {
                return dogPointList[i];
            }
        }

        return null;
    }

    public void PlayAnim(bool isPlay)
    {
        // Starting Play needs a dog on some seat; stopping it is always allowed.
        if (CheckCanPlay() && isPlay)
        {
            anim.SetBool("Play", isPlay);
        }
        else if (!isPlay)
        {
            anim.SetBool("Play", isPlay);
        }
    }

    private bool CheckCanPlay()
    {
        bool isCanPlay = false;

        // The loop keeps going after a match; any one used seat is enough to return true.
        for (int i = 0; i < dogPointList.Count; i++)
        {
            if (dogPointList[i].IsUsing)
            {
                isCanPlay = true;
            }
        }

        return isCanPlay;
    }

    #endregion
}
