// Stand-in for the FingerGestures plug-in: a component that turns the frame's touches into the plug-in's
// static events (finger down, up, stationary, swipe, drag begin/move/end) and keeps each finger's state.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public enum SwipeDirection { None, Right, Left, Up, Down }

    public delegate void FingerDownEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void FingerUpEventHandler(int fingerIndex, Vector2 fingerPos, float timeHeldDown);
    public delegate void FingerStationaryEventHandler(int fingerIndex, Vector2 fingerPos, float elapsedTime);
    public delegate void SwipeEventHandler(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);
    public delegate void FingerDragBeginEventHandler(int fingerIndex, Vector2 fingerPos, Vector2 startPos);
    public delegate void FingerDragMoveEventHandler(int fingerIndex, Vector2 fingerPos, Vector2 delta);
    public delegate void FingerDragEndEventHandler(int fingerIndex, Vector2 fingerPos);

    public static event FingerDownEventHandler OnFingerDown;
    public static event FingerUpEventHandler OnFingerUp;
    public static event FingerStationaryEventHandler OnFingerStationary;
    public static event SwipeEventHandler OnFingerSwipe;
    public static event FingerDragBeginEventHandler OnFingerDragBegin;
    public static event FingerDragMoveEventHandler OnFingerDragMove;
    public static event FingerDragEndEventHandler OnFingerDragEnd;

    /// <summary>Pixels a finger moves before it drags, and before a quick stroke is a swipe.</summary>
    const float dragThreshold = 5, swipeThreshold = 50;
    /// <summary>A stroke longer than this (seconds) is no swipe.</summary>
    const float swipeMaxDuration = 0.5f;

    public class Finger
    {
        public int Index;
        public bool dragging;
        public Vector2 Position, StartPosition;
        public float startTime;
        public float DistanceFromStart { get { return (Position - StartPosition).magnitude; } }
    }

    static readonly Finger[] fingers = new Finger[5];

    public static Finger GetFinger(int index)
    {
        return fingers[index] ?? (fingers[index] = new Finger { Index = index });
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            Finger f = GetFinger(touch.fingerId);
            Vector2 pos = touch.position, delta = pos - f.Position;
            if (touch.phase == TouchPhase.Began)
            {
                f.dragging = false;
                f.Position = f.StartPosition = pos;
                f.startTime = Time.time;
                if (OnFingerDown != null) OnFingerDown(f.Index, pos);
                continue;
            }
            f.Position = pos;
            float held = Time.time - f.startTime;
            if (touch.phase == TouchPhase.Stationary)
            {
                if (OnFingerStationary != null) OnFingerStationary(f.Index, pos, held);
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                if (f.dragging) { if (OnFingerDragMove != null) OnFingerDragMove(f.Index, pos, delta); }
                else if (f.DistanceFromStart >= dragThreshold)
                {
                    f.dragging = true;
                    if (OnFingerDragBegin != null) OnFingerDragBegin(f.Index, pos, f.StartPosition);
                }
            }
            else
            {
                if (OnFingerUp != null) OnFingerUp(f.Index, pos, held);
                if (f.dragging && OnFingerDragEnd != null) OnFingerDragEnd(f.Index, pos);
                Vector2 move = pos - f.StartPosition;
                if (move.magnitude >= swipeThreshold && held <= swipeMaxDuration && OnFingerSwipe != null)
                    OnFingerSwipe(f.Index, f.StartPosition, Direction(move), move.magnitude / Mathf.Max(held, Time.deltaTime));
            }
        }
    }

    static SwipeDirection Direction(Vector2 move)
    {
        if (Mathf.Abs(move.x) >= Mathf.Abs(move.y)) return move.x > 0 ? SwipeDirection.Right : SwipeDirection.Left;
        return move.y > 0 ? SwipeDirection.Up : SwipeDirection.Down;
    }
}
