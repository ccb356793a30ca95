// Stands in for the JSONObject parser: a JSON text read into a tree of fields, lists, strings
// (kept as written, escapes and all), numbers and booleans.
using System;
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    public Type type = Type.NULL;
    public List<JSONObject> list;
    public List<string> keys;
    public string str;
    public double n;
    public bool b;

    public JSONObject(string text)
    {
        try
        {
            using (var doc = JsonDocument.Parse(text))
                Fill(doc.RootElement);
        }
        catch (Exception e) when (e is JsonException || e is ArgumentNullException)
        {
            type = Type.NULL;
        }
    }

    JSONObject(JsonElement e)
    {
        Fill(e);
    }

    void Fill(JsonElement e)
    {
        switch (e.ValueKind)
        {
        case JsonValueKind.Object:
            type = Type.OBJECT;
            list = new List<JSONObject>();
            keys = new List<string>();
            foreach (var p in e.EnumerateObject())
            {
                keys.Add(p.Name);
                list.Add(new JSONObject(p.Value));
            }
            break;
        case JsonValueKind.Array:
            type = Type.ARRAY;
            list = new List<JSONObject>();
            foreach (var v in e.EnumerateArray())
                list.Add(new JSONObject(v));
            break;
        case JsonValueKind.String:
            type = Type.STRING;
            var raw = e.GetRawText();
            str = raw.Substring(1, raw.Length - 2);
            break;
        case JsonValueKind.Number:
            type = Type.NUMBER;
            n = e.GetDouble();
            break;
        case JsonValueKind.True:
        case JsonValueKind.False:
            type = Type.BOOL;
            b = e.GetBoolean();
            break;
        }
    }

    public bool IsNull { get { return type == Type.NULL; } }

    public int Count { get { return list == null ? -1 : list.Count; } }

    /// <summary>The field of that name, or null when there is none.</summary>
    public JSONObject GetField(string name)
    {
        if (keys == null)
            return null;
        int i = keys.IndexOf(name);
        return i < 0 ? null : list[i];
    }
}
