using System.Collections.Generic;

/// <summary>
/// 任务队列: each frame the next queued group runs, every step of it in order.
/// </summary>
public class TaskManager : Singleton<TaskManager>
{
    private readonly Queue<Relationship[]> m_Tasks = new Queue<Relationship[]>();

    public void EnqueueGroupTask(Relationship[] group, TaskType type)
    {
        m_Tasks.Enqueue(group);
    }

    public void Update()
    {
        if (m_Tasks.Count == 0)
            return;

        foreach (var relationship in m_Tasks.Dequeue())
        {
            relationship.mkey(relationship.args);
        }
    }
}
