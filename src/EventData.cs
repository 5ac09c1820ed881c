/*
 * Plain container for an event's text, a click-wait flag and item details.
 */
using UnityEngine;

public class EventData {
	public string data;
	public bool clickWaitFlag;
	public bool itemGet;
	public int getItemNumber;
}
