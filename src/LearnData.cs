using System.Collections.Generic;

/// <summary>
/// 引导数据: the learning steps done so far.
/// </summary>
public class LearnData {
    public List<int> doneList = new List<int>();

    public bool IsDone(int step) {
        return doneList.Contains(step);
    }
}
