/// <summary>
/// The event handed to a listener: its name and the dispatched data.
/// </summary>
public class SELLATOEvent
{
	public string type;
	public object _data;

	public SELLATOEvent(string type, object data)
	{
		this.type = type;
		_data = data;
	}
}
