/*
 * Holds one star group's name, board and reward props; StarQuestData fills and sorts it.
 */
using System.Collections.Generic;

public class StarQuest
{
    public string name;
    public int board;
    public List<StarQuestProp> starQuestProps = new List<StarQuestProp>();
}
