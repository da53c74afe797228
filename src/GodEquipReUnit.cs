/*
 * Holds a plain id and index pair with no behaviour of its own.
 */
using UnityEngine;

public class GodEquipReUnit
{
    public uint id;
    public uint index;
}
