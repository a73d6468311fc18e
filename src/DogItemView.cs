/*
 * Drives one dog on a facility floor: it walks the dog to a reserved point, seats it there, runs a
 * random swim loop around the point in pools, and shows a countdown ring and pooled earn effects
 * above it. SetData must come first, because it binds the point, path, facility and area and
 * reserves the point. m_Update is then called every frame and moves through walking, arriving and
 * resting. The swimming loop takes over once SwimmingState is not None. ClearData frees the point,
 * releases the pooled effects and hides the dog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using PathCreation;
using SampleView;
using DG.Tweening;
using DogMonobehavior;

public class DogItemView
{
    public GameObject ItemGO { get; private set; }
    
    public DogItemInfo itemInfo;

    public bool CanSendMoney;

    /// <summary>
    /// Set true in the constructor; m_Update does nothing while it is false.
    /// </summary>
    private bool isInView = false;
    /// <summary>
    /// False while walking to the point, true once the walk has reached the path's end.
    /// </summary>
    private bool isInPoint = false;
    private AreaBase area;
    private FacilityView facilityView;
    private Animator anim;

    private PathCreator path;
    /// <summary>
    /// Stop keeps the path percent at 1 once the walked distance passes the path's length, so the
    /// arrival check in m_Update can match 1.
    /// </summary>
    private EndOfPathInstruction end;

    private DogPoint dogPoint;
    private Vector3 toPointStartPos;
    private Vector3 pointTargetPos;
    /// <summary>
    /// Non-null while the turn onto the point's rotation is running; m_Update waits for it to
    /// finish before it sets Sit.
    /// </summary>
    private Tweener rotateTW;

    private Transform skinRoot;
    private CutDownProxy cutDown;
    private List<FxEarnProxy> earnProxyList;

    #region Swimming Pool

    public SwimmingPoolState SwimmingState { get; private set; }

    private bool isInPoolIdle = false;
    private float nextMoveTimer = 0;
    private float nextMoveTime = 0;
    private float poolMoveSpeed;

    #endregion

    // 走向点位已走的路程
    private float walkDis;
    
    #region 初始化

    /// <summary>
    /// Binds a pooled dog: the skin goes under its SkinRoot child, the Animator is on the dog itself.
    /// The view is made for a floor on screen, so it is in view at once.
    /// </summary>
    public DogItemView(GameObject _itemGO)
    {
        ItemGO = _itemGO;
        skinRoot = ItemGO.transform.Find("SkinRoot");
        anim = ItemGO.GetComponent<Animator>();
        poolMoveSpeed = 1f;
        isInView = true;
    }

    private void InitSkin()
    {
        GameObject skinPrefab;
        // With no Cute component under the dog, the skin comes from the skin data: a random white
        // dog when the info is empty, otherwise the DogSkin object. With a Cute component it comes
        // from the DogItem resource.
        if (ItemGO.GetComponentInChildren<DogMonobehavior.Cute>() == null) 
        {
            skinPrefab = itemInfo.IsEmpty ? DogMonobehavior.DogSkinCreator.Instance.RandomWhiteDog() : itemInfo.DogSkin.Value.DogObject;
        }
        else 
        {
            skinPrefab = itemInfo.DogItem.GetRes<GameObject>();
        }

        // When the dog has exactly three direct children, the skin root's first child is destroyed
        // before the new skin is added under it.
        if (ItemGO.transform.childCount == 3)
        {
            GameObject.Destroy(skinRoot.GetChild(0).gameObject);
        }

        GameObject skinObj = GameObject.Instantiate(skinPrefab, skinRoot);
        // Only the DogItem resource skin is scaled, and only for non-empty info.
        if (ItemGO.GetComponentInChildren<DogMonobehavior.Cute>() != null && !itemInfo.IsEmpty)
        {
            skinObj.transform.localScale = Vector3.one * (float)itemInfo.DogItem.Scale;
        }
    }

    #endregion

    #region Public

    public void SetData(DogItemInfo _itemInfo, DogPoint _dogPoint, PathCreator _path, FacilityView _facility, AreaBase _area)
    {
        itemInfo = _itemInfo;
        dogPoint = _dogPoint;
        ItemGO.transform.position = dogPoint.ItemGO.transform.position;
        
        path = _path;
        facilityView = _facility;
        area = _area;

        // Reserves the point, so DogPoint.CheckCanSetDog and FacilityView.CheckCanSetDog skip it
        // until ClearData frees it.
        dogPoint.SetUse(true);

        if (skinRoot.childCount > 0)
            GameObject.Destroy(skinRoot.GetChild(0).gameObject);

        InitSkin();

        isInPoint = false;
        // Dropping the tween reference lets InToPoint start a fresh turn for the new point.
        rotateTW = null;

        // The walk starts where the path starts and ends on the point.
        if (path != null)
            toPointStartPos = path.transform.position;
        end = EndOfPathInstruction.Stop;
        walkDis = 0;

        // Applies the new state at once; the view is in view from its constructor on.
        m_Update();

    }

    public void m_Update()
    {
        // Does nothing until SetData has given it data, and nothing after ClearData.
        if (itemInfo == null || !isInView )
            return;

        if (isInPoint)
        {
            // 游泳状态跳过
            if (SwimmingState != SwimmingPoolState.None)
            {
                SwimmingPoolUpdate();
                return;
            }
            
            // Sit is set again only when it is off and no turn is running, so the turn onto the
            // point finishes before the dog sits.
            if (!anim.GetBool("Sit") && rotateTW == null)
                SetAnim("Sit");
            

            cutDown?.AddDeltaTime(Time.deltaTime);

            return;
        }


        //End
        anim.SetBool("Idle", false);

        

        if (path == null)
            return;


        //Move, one unit of the path a second
        walkDis += Time.deltaTime;
        // The path only supplies the progress fraction; the dog moves in a straight line from the
        // path's origin to the point. For example, on a path 4 long, after 1 second walkDis is 1,
        // the percent is 0.25 and the dog is a quarter of the way there.
        ItemGO.transform.position = Vector3.Lerp(toPointStartPos, dogPoint.ItemGO.transform.position, path.CalculatePercentAtDistance(walkDis, end));

        // The exact match with 1 works because Stop clamps the percent once walkDis reaches the
        // path's length.
        if (path.CalculatePercentAtDistance(walkDis, end) == 1)
        {
            isInPoint = true;
            SetRunAnimSpeed(1);
            anim.SetBool("Run", false);
            anim.SetBool("Sit", false);
        }

        // Arrival handling runs in the same frame that detects it, so the dog snaps onto the point
        // at once.
        if (isInPoint)
        {
            InToPoint();
        }
        

        cutDown?.AddDeltaTime(Time.deltaTime);
    }

    private void InToPoint()
    {
        // Snaps the dog onto the point to cover the last step the lerp left.
        if (ItemGO.transform.position != dogPoint.ItemGO.transform.position)
            ItemGO.transform.position = dogPoint.ItemGO.transform.position;

        if (ItemGO.transform.rotation != dogPoint.ItemGO.transform.rotation)
        {
            if (rotateTW == null)
            {
                // A 0.5 second turn; its completion clears rotateTW, which lets m_Update set Sit
                // again.
                rotateTW = ItemGO.transform.DORotateQuaternion(dogPoint.ItemGO.transform.rotation, 0.5f).OnComplete(() =>
                {
                    rotateTW = null;
                });
            }
        }
        
        // Ground points seat the dog and FacilitySit points lay it down; other item types change
        // no animation here.
        switch (itemInfo.InItemType)
        {
            case InItemType.Ground:
                SetAnim("Sit");
                break;
            case InItemType.FacilitySit:
                SetAnim("LieDown");
                break;
           
        }
    }

    public void SwimmingPoolUpdate()
    {
        #region 待机状态
        // Idle counts up to a random wait, then starts a new swim. The Move state is ended by
        // InSwimmingToPoint once the dog reaches its target.
        if (isInPoolIdle)
        {
            nextMoveTimer += Time.deltaTime;
            if (nextMoveTimer >= nextMoveTime)
            {
                SwitchSwimmingState(SwimmingPoolState.Move);
            }
        }
        #endregion

        #region 移动状态
        else
        {
            InSwimmingToPoint();
            // Passes the new position to the dog's body script every moving frame.
            itemInfo.dogBodyScript.NotifyMove(ItemGO.transform.position);
        }
        #endregion
    }

    /// <summary>
    /// 狗（泳池） 切换状态
    /// </summary>
    public void SwitchSwimmingState(SwimmingPoolState state)
    {
        SwimmingState = state;

        switch (state)
        {
            case SwimmingPoolState.Idle:
                SetAnimActive(false);
                isInPoolIdle = true;
                nextMoveTimer = 0;
                // Idle lasts from 2 to 6 seconds, since Random.value lies between 0 and 1.
                nextMoveTime = UnityEngine.Random.value * 4 + 2;
                SetRunAnimSpeed(1);
                break;
            case SwimmingPoolState.Move:
                SetAnimActive(true);
                isInPoolIdle = false;
                nextMoveTimer = 0;
                nextMoveTime = UnityEngine.Random.value + 1f;
                // 在点位附近随机找一个目标游过去
                pointTargetPos = dogPoint.ItemGO.transform.position + new Vector3(UnityEngine.Random.Range(-1f, 1f), 0, UnityEngine.Random.Range(-1f, 1f));
                AudioManager.Instance.PlayLocalAudio("sfx_notify_walk");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 面向目标点
    /// </summary>
    private void InSwimmingToPoint()
    {
        // 待机状态
        if (isInPoolIdle)
            return;

        // Compared against the squared distance, so the dog counts as arrived within about 0.32
        // units.
        const float dis = 0.1f;


        bool stateIsMove = SwimmingState == SwimmingPoolState.Move;
        
        var target = pointTargetPos;
        var self = ItemGO.transform.position;
        
        if (!stateIsMove)
            self.x = 0f;

        #region 走路状态下的位置效验
        // In Move, both heights are zeroed, so the distance is measured flat and each move writes
        // a y of 0 to the dog.
        if (stateIsMove)
        {
            target.y = 0;
            self.y = 0;
        }
            
        #endregion

        #region move

        if ((target - self).sqrMagnitude > dis)
        {
            // move
            ItemGO.transform.position = Vector3.Lerp(self,
                target,
                1f / (target - self).magnitude * poolMoveSpeed * Time.deltaTime);

            #region direction

            var localDir = target - ItemGO.transform.position;
            
            var rot = (Quaternion.LookRotation(localDir, ItemGO.transform.up));

            if (ItemGO.transform.rotation != rot)
            {
                // Turns toward the target by a factor of 6 times delta time each frame, giving a
                // smooth turn rather than a snap.
                ItemGO.transform.rotation = Quaternion.Lerp(ItemGO.transform.rotation, rot,
                    6 * Time.deltaTime);
            }

            #endregion
        }
        // 到达终点
        else
        {
            // Reaching the target starts the next Idle wait, which closes the Idle and Move loop.
            SwitchSwimmingState(SwimmingPoolState.Idle);
        }

        #endregion
    }
    
    private void SetAnimActive(bool isActive)
    {
        // Run and Sit are always set opposite to each other: running while swimming and sitting
        // while idle.
        anim.SetBool("Run", isActive);
        anim.SetBool("Sit", !isActive);
    }

    #endregion

    public void RefreshCutDown(float min, float max)
    {
        // Once the ring has been sent off, later refreshes only move it to the given height and do
        // not rebuild it.
        if (CanSendMoney)
        {
            SetCutDownPos(max);
            return;
        }

        // The ring is taken from the object pool lazily, on the first refresh.
        if (cutDown == null)
            CreateCutDown();

        if (cutDown == null)
            return;

        PathPoint pos = dogPoint.GetFacility().ItemGO.transform.GetChild(0).GetComponent<PathPoint>();

        // The ring sits above the point. When the facility's first child path point has ID 0 the
        // height is max / 3; otherwise it is that point's TimePos.
        cutDown.SetData(min, max, itemInfo.GenerateCacheData().GetCache().Gain, dogPoint.ItemGO.transform, new Vector3(0, (pos.ID == 0 ? max / 3 : pos.TimePos), 0));
    }

    private void CreateCutDown()
    {
        var proxy = ObjectPoolManager.Instance.PopPooledObject((int)PrefabType.CutDown);
        proxy.SetActive(true);

        cutDown = new CutDownProxy();
        cutDown.Refresh(proxy);
    }

    public void SetCutDownPos(float y)
    {
        if (cutDown == null)
            return;

        cutDown.SetPos(y);
    }

    public void SendMoney(Transform targetTF)
    {
        if (cutDown == null)
            return;

        // Set before the send, so later RefreshCutDown calls only reposition the ring and
        // ClearData leaves releasing it to the ring itself.
        CanSendMoney = true;

        cutDown.SendMoney(targetTF);
    }

    /// <summary>
    /// 展示每次小狗携带的Money(每次有钱时触发)
    /// </summary>
    public void ShowEarn(double gain)
    {
        var moneyGO = ObjectPoolManager.Instance.PopPooledObject((int)PrefabType.FxEarn);
        moneyGO.SetActive(true);
        moneyGO.transform.SetParent(dogPoint.ItemGO.transform);
        var proxy = new FxEarnProxy();
        // The effect floats 1 unit above the first path point's TimePos height, and HideEarn is
        // passed as its callback so the list drops it.
        proxy.Refresh(dogPoint.ItemGO.transform, new Vector3(0, dogPoint.GetFacility().ItemGO.transform.GetChild(0).GetComponent<PathPoint>().TimePos + 1f, 0), moneyGO, HideEarn);
        proxy.Show(gain);
        if (earnProxyList == null)
            earnProxyList = new List<FxEarnProxy>();
        earnProxyList.Add(proxy);
    }

    public void HideEarn(FxEarnProxy fxEarnProxy)
    {
        // Recreates the list, because RefreshDogPos may have set it to null while effects were
        // still showing.
        if (earnProxyList == null)
            earnProxyList = new List<FxEarnProxy>();

        if (fxEarnProxy != null)
            earnProxyList.Remove(fxEarnProxy);
    }

    public void SetAnim(string animName)
    {
        anim.SetBool(animName, true);
    }

    public void SetRunAnimSpeed(Vector3 targetPos)
    {
        // Uses the squared length, so (1, 0, 1) gives a run speed of 2.
        SetRunAnimSpeed(targetPos.sqrMagnitude);
    }

    private void SetRunAnimSpeed(float animSpeed)
    {
        anim.SetFloat("RunSpeed", animSpeed);
    }

    //在小狗进入巡逻状态时调用
    public void RefreshDogPos()
    {
        // Clearing isInPoint makes the next m_Update take the walking branch again.
        isInPoint = false;
        nextMoveTimer = 0;
        nextMoveTime = 0;
        rotateTW = null;
        earnProxyList = null;
    }

    public void ClearData()
    {
        // The null check makes a second call do nothing, so the point is not freed twice.
        if (itemInfo == null)
            return;

        itemInfo = null;

        dogPoint.SetUse(false);

        facilityView = null;

        area = null;

        path = null;

        // A ring sent off releases itself when its move ends.
        if (!CanSendMoney)
            cutDown?.Release();

        cutDown = null;

        if (earnProxyList != null)
            earnProxyList.ForEach(proxy => proxy.Release());

        earnProxyList = null;

        // Needs a skin under SkinRoot, which SetData always creates.
        GameObject.Destroy(skinRoot.GetChild(0).gameObject);

        ItemGO.SetActive(false);
    }

    

    public enum SwimmingPoolState
    {
        None,
        Idle,
        Move
    }
}
