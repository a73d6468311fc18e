using System.Collections.Generic;
using UnityEngine;

public static class old_tools {
    /// <summary>
    /// 按概率取结果: 0 with the given chance, else 1.
    /// </summary>
    public static int GetRate(float rate) {
        return Random.value < rate ? 0 : 1;
    }

    /// <summary>
    /// 打乱列表
    /// </summary>
    public static void ListShuffle<T>(List<T> list) {
        for (int i = list.Count - 1; i > 0; --i) {
            int j = Random.Range(0, i + 1);
            T temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }
    }
}
