// Stand-in for the analytics plug-in (not the plug-in): nothing is sent; each hit is printed.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public void LogScreen(string title)
	{
		print("Analytics screen " + title);
	}

	public void LogEvent(EventHitBuilder builder)
	{
		print("Analytics event " + builder.category + " |" + builder.action + "| " + builder.value);
	}
}

public class EventHitBuilder
{
	internal string category, action;
	internal long value;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}

	public EventHitBuilder SetEventValue(long eventValue)
	{
		value = eventValue;
		return this;
	}
}
