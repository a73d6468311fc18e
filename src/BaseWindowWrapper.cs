/*
 * Lazily creates one T per window type, added as a component on GameMain's game object on the
 * first Instance read.
 */
using System;

[Serializable]
public class BaseWindowWrapper<T> : BaseWindow where T : BaseWindow
{
    // 静态引用 防止单例对象被重复添加
    private static T instance_;

    public static T Instance
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = GameMain.Instance.gameObject.AddComponent<T>();
            }
            return instance_;
        }
    }

}
