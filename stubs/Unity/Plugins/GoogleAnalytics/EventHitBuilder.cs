// Stand-in for the Google Analytics plug-in (EventHitBuilder): only the members the game's scripts call.
public class EventHitBuilder
{
    private string eventCategory = "";
    private string eventAction = "";
    private long eventValue;

    public EventHitBuilder SetEventCategory(string eventCategory)
    {
        this.eventCategory = eventCategory;
        return this;
    }

    public EventHitBuilder SetEventAction(string eventAction)
    {
        this.eventAction = eventAction;
        return this;
    }

    public EventHitBuilder SetEventValue(long eventValue)
    {
        this.eventValue = eventValue;
        return this;
    }
}
