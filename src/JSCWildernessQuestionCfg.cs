/// <summary>
/// A quiz question of the wilderness adventure: the title, the question, four answers and the right
/// one. No table or caller fixes the column order; the columns follow the order of the fields
/// below.
/// </summary>
public class JSCWildernessQuestionCfg : JsCfgBase
{
    public int id;
    public string question_title;
    public string question;
    public string answer_A;
    public string answer_B;
    public string answer_C;
    public string answer_D;
    public int right_answer;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        question_title = _info[index++];
        question = _info[index++];
        answer_A = _info[index++];
        answer_B = _info[index++];
        answer_C = _info[index++];
        answer_D = _info[index++];
        right_answer = int.Parse(_info[index++]);
    }
}
