// Stand-in for the Spine animation runtime (Spine, Spine.Unity), which is not rebuilt: a
// SkeletonGraphic's AnimationState holds the Event delegate that listeners add to and the host
// raises with a track entry and an event.
namespace Spine
{
    public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

    public class TrackEntry
    {
    }

    public class EventData
    {
        public string Name { get; }

        public EventData(string name)
        {
            Name = name;
        }
    }

    public class Event
    {
        public EventData Data { get; }

        public Event(float time, EventData data)
        {
            Data = data;
        }
    }

    public class AnimationState
    {
        public TrackEntryEventDelegate Event;
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : UnityEngine.MonoBehaviour
    {
        public AnimationState AnimationState { get; } = new AnimationState();
    }
}
