/// <summary>
/// Six identifiers numbered 0 to 5 in declared order, so Text_CrossBossFighting is the default.
/// </summary>
public enum TEXT_ID
{
	Text_CrossBossFighting,
	Text_CrossBossDropHP,
	Text_CrossBossTips,
	Text_CrossBossKillTips,
	Text_GveCommonTips,
	Text_GodEquipExpTips
}
