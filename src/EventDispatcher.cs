using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A listener of an event.
/// </summary>
public delegate void DataEventHandlerFunction(SELLATOEvent e);

/// <summary>
/// Keeps listeners by event name. dispatch hands the event to every listener of that exact name,
/// in the order they registered.
/// </summary>
public class EventDispatcher : MonoBehaviour {

	Dictionary<string, List<DataEventHandlerFunction>> listeners = new Dictionary<string, List<DataEventHandlerFunction>> ();

	public void addEventListener(string type, DataEventHandlerFunction listener)
	{
		if (!listeners.ContainsKey (type)) {
			listeners [type] = new List<DataEventHandlerFunction> ();
		}
		listeners [type].Add (listener);
	}

	public void dispatch(string type)
	{
		dispatch (type, null);
	}

	public void dispatch(string type, object data)
	{
		if (listeners.ContainsKey (type)) {
			SELLATOEvent e = new SELLATOEvent (type, data);
			foreach (DataEventHandlerFunction listener in listeners [type].ToArray ()) {
				listener (e);
			}
		}
	}
}
