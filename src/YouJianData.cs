/*
 * Lazily created shared store for the mailbox: the mail list, reward props, item list and the
 * current mail's key string. paiXu sorts mail by read state and then by send time.
 * setWeiDuShuLiang recounts unread mail into weiDuShuLiang and returns it.
 */
using System.Collections.Generic;
using UnityEngine;

public class YouJianData
{

    private static YouJianData _instance;

    public int weiDuShuLiang;

    public static YouJianData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new YouJianData();
            }
            return _instance;
        }
    }

    public List<MailList> youJianLieBiao = new List<MailList>();

    public List<PropUnit> jiangLiList = new List<PropUnit>();

    public List<MailList.ItemList> itemList = new List<MailList.ItemList>();

    public string dangQianYouJian = "";

    public void paiXu()
    {
        youJianLieBiao.Sort(this.Sotr);
    }

    private int Sotr(MailList a, MailList b)
    {
        // Read state is compared a-to-b but send time b-to-a, so the two keys sort in opposite
        // directions; state is the primary key, and time only orders mails with equal state.
        int result = JSUtil.CompareTo(a.state, b.state);
        if (result == 0)
        {
            result = JSUtil.CompareTo(b.sendTime, a.sendTime);
        }
        return result;
    }
    public int setWeiDuShuLiang()
    {
        // The count restarts at zero on each call, so it reflects the current list; only state 0
        // counts as unread.
        weiDuShuLiang = 0;
        for (int i = 0; i < youJianLieBiao.Count; i++)
        {
            if (youJianLieBiao[i].state == 0)
            {
                weiDuShuLiang++;
            }
        }

        return weiDuShuLiang;
    }

    public class MailList
    {
        public uint roleID;//	玩家ID
        public uint sendID;//	发邮人ID
        public string mailID;//	消息ID
        public string sendName;//	发邮人名字
        public string subject;//	标题
        public string content;//	内容
        public uint state;//	是否阅读，0未读1已读
        public uint type;//	类型
        public uint sendTime;//	发送时间
        public uint isdelete;// 是否可以删除
        public MailType mailType; //邮件类型
        public string parameter;// 参数
        public string version;//  版本号

        public List<ItemList> itemList = new List<ItemList>();

        /// <summary>
        /// 物品数据
        /// </summary>
        public class ItemList
        {
            public uint itemID;//	物品ID
            public uint itemNum;//	物品数量
        }
    }

    public void Reset()
    {
        youJianLieBiao.Clear();
        jiangLiList.Clear();
        itemList.Clear();
    }
}
