/// <summary>
/// Holds one equipment attribute for display: its raw key, a looked-up display name, formatted
/// value strings and matching floats. The constructor picks the source number and unit once and
/// fills all of them together.
/// </summary>
public class EquipAtt
{
    public EquipAtt() { }
    public EquipAtt(string _attribute, int _value, int _per, int _addValue = 0, bool isSetNum = false, int _beforAddValue=0)
    {
        en_key = _attribute;
        key = JSUtil.GetAttributeName(_attribute);
        // A nonzero _value, or isSetNum forcing it even at zero, selects the flat value; otherwise
        // the attribute falls back to _per, shown as a percentage.
        if (_value != 0 | isSetNum)
        {
            // These two keys are stored in hundredths of a percent, so _value 1500 gives "15%" and
            // fValue 15.
            if ((_attribute == "damage_bonus") || (_attribute == "damage_reduce"))
            {
                isPer = true;
                value = "{0}%".EFormat(_value * 0.01f);
                fValue = _value * 0.01f;
                faddValue = _addValue * 0.01f;
                addValue = "{0}%".EFormat(_addValue * 0.01f);
                beforAddValue = "{0}%".EFormat(_beforAddValue * 0.01f);
                return;
            }
            else
            {
                isPer = false;
                value = "{0}".EFormat(_value);
                fValue = _value;
                faddValue = _addValue;
                addValue = "{0}".EFormat(_addValue);
                beforAddValue = "{0}".EFormat(_beforAddValue);
                return;
            }
        }
        isPer = true;
        value = "{0}%".EFormat(_per * 0.01f);
        fValue = _per * 0.01f;
        faddValue = _per * 0.01f;
        addValue =  "{0}%".EFormat(_addValue * 0.01f);
        beforAddValue =  "{0}%".EFormat(_beforAddValue * 0.01f);
    }
    public string key;
    public string en_key;
    public string value;
    public float fValue;
    public string addValue;
    public float faddValue;
    public bool isPer;
    public string beforAddValue;
}
