using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A stage's list of timed events. DistanceBustStart says what a distance boost skips: a count of
/// leading events, or -1 to skip by time.
/// </summary>
public class TimeLine : MonoBehaviour
{
    public int DistanceBustStart;
    public List<GameEvent> EventList = new List<GameEvent>();
}

/// <summary>
/// One timed event: the wait before it.
/// </summary>
[Serializable]
public class GameEvent
{
    public float timer;
}
