// ActivityConst.cs names LitJson's writer without importing LitJson.
public class JsonWriter : LitJson.JsonWriter
{
}
