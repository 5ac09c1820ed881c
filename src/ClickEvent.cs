using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Sets tap handlers on an object through its EventTrigger: each call sets the object's action
/// for that event, replacing one set before.
/// </summary>
public class ClickEvent
{
	/// <summary>
	/// isRepeat is true where the same object is tapped again and again (number panels, digging
	/// spots): every tap counts. Otherwise a tap that comes within intervalFrames frames of the last
	/// one is dropped, so a double tap runs the action once.
	/// </summary>
	public static void SetOnClickEvent (GameObject target, UnityAction action, bool isRepeat = false, int intervalFrames = 10)
	{
		int lastFrame = -intervalFrames;
		AddEvent (target, EventTriggerType.PointerClick, () => {
			if (!isRepeat && Time.frameCount - lastFrame < intervalFrames) {
				return;
			}
			lastFrame = Time.frameCount;
			action ();
		});
	}

	public static void SetOnPressEvent (GameObject target, UnityAction action)
	{
		AddEvent (target, EventTriggerType.PointerDown, action);
	}

	public static void SetOnReleaseEvent (GameObject target, UnityAction action)
	{
		AddEvent (target, EventTriggerType.PointerUp, action);
	}

	static void AddEvent (GameObject target, EventTriggerType type, UnityAction action)
	{
		EventTrigger trigger = target.GetComponent<EventTrigger> () ?? target.AddComponent<EventTrigger> ();
		EventTrigger.Entry entry = new EventTrigger.Entry ();
		entry.eventID = type;
		entry.callback.AddListener ((x) => action ());
		trigger.triggers.RemoveAll (e => e.eventID == type);
		trigger.triggers.Add (entry);
	}
}
