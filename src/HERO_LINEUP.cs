/// <summary>
/// A hero's place in the lineup as the server sends it (location): 0 not fighting, then the slots.
/// </summary>
public enum HERO_LINEUP
{
	HL_UN_FIGHT = 0,
	Slot_pos1 = 1,
	Slot_pos2 = 2,
	Slot_pos3 = 3,
	Slot_pos4 = 4,
	Slot_pos5 = 5,
	Slot_pos6 = 6,
	Slot_pos7 = 7,
	Slot_pos8 = 8,
	Slot_pos9 = 9,
	Slot_pos10 = 10,
	Slot_pos11 = 11,
	Slot_pos12 = 12,
	ENOEMY = 13,
	HL_WITHOUT = HL_UN_FIGHT
}
