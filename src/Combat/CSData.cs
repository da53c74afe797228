// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// One of the fight's data stores: holds the object that LoadData reads from the JSON the game
/// side writes (MHJsApi).
/// </summary>
public class CSData<T>
{
    public T data;

    public void LoadData(string json)
    {
        data = JSON.parse<T>(json);
    }
}
