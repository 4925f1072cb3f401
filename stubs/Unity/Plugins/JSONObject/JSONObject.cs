// Stand-in for the JSONObject plug-in (JSONObject): only the members the game's scripts call.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    private readonly JsonElement mElement;

    public JSONObject(string json)
    {
        using (JsonDocument doc = JsonDocument.Parse(string.IsNullOrEmpty(json) ? "{}" : json))
        {
            mElement = doc.RootElement.Clone();
        }
    }

    private JSONObject(JsonElement element) { mElement = element; }

    public float f
    {
        get
        {
            if (mElement.ValueKind == JsonValueKind.Number) return mElement.GetSingle();
            float value;
            if (mElement.ValueKind == JsonValueKind.String && float.TryParse(mElement.GetString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) return value;
            return 0f;
        }
    }

    public string str
    {
        get { return mElement.ValueKind == JsonValueKind.String ? mElement.GetString() : mElement.GetRawText(); }
    }

    /// <summary>The elements of an array (empty for anything else).</summary>
    public List<JSONObject> list
    {
        get
        {
            List<JSONObject> items = new List<JSONObject>();
            // Unlike the JSONObject plug-in, whose list also holds an object's field values in the
            // order of its keys, an object gives an empty list here.
            if (mElement.ValueKind == JsonValueKind.Array)
                foreach (JsonElement item in mElement.EnumerateArray()) items.Add(new JSONObject(item));
            return items;
        }
    }

    public bool HasField(string name)
    {
        JsonElement child;
        return mElement.ValueKind == JsonValueKind.Object && mElement.TryGetProperty(name, out child);
    }

    public JSONObject GetField(string name)
    {
        JsonElement child;
        if (mElement.ValueKind == JsonValueKind.Object && mElement.TryGetProperty(name, out child)) return new JSONObject(child);
        return null;
    }
}
