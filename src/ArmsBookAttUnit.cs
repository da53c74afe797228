/*
 * Holds one arms book attribute as a type string and an integer amount.
 */
using System;

public class ArmsBookAttUnit
{
    public String armsBookAttType;
    public int armsBookAttNum;

    public ArmsBookAttUnit()
    {
    }
}
