/*
 * Holds one notification's visibility flag and count; NotifyItem reads isShow.
 */
using UnityEngine;

public class NotifyVo
{
    public bool isShow = false;
    public int num = 0;
}
