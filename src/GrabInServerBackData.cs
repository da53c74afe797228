using System.Collections.Generic;

        public class GrabInServerBackData
        {
            public uint activityID;
            public uint currentDay;
            public List<JSCActivityHefuGiftCfg> freeProp;
            public List<JSCActivityHefuGiftCfg> offerPackageList;
            public List<int> rechargeIDList;
            public Response16361.Gift[] giftArr;
            public bool reash;
            public uint activityEndTime;
            public GrabInServerBackData()
            {
                freeProp = new List<JSCActivityHefuGiftCfg>();
                offerPackageList = new List<JSCActivityHefuGiftCfg>();
                // These start as empty collections, not null, so callers can iterate before any
                // data arrives.
                giftArr = new Response16361.Gift[0];
                rechargeIDList = new List<int>();
            }
            public void InitData()
            {
                activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GrabInServerBack);
                InitFreePropData();
                InitOfferPackage();
                InitRechargeID();
            }
            /// <summary>
            /// The list is cleared before filling, so repeated InitData calls do not duplicate
            /// rows. Rows are added in dictionary enumeration order.
            /// </summary>
            private void InitFreePropData()
            {
                freeProp.Clear();
                Dictionary<int, JSCActivityHefuGiftCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityHefuGiftCfgDic().GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.giftType == 1)
                    {
                        freeProp.Add(enumerator.Current.Value);
                    }
                }
                enumerator.Dispose();
            }
            private void InitOfferPackage()
            {
                offerPackageList.Clear();
                Dictionary<int, JSCActivityHefuGiftCfg>.Enumerator enumerator = CfgMgr.Instance.GetActivityHefuGiftCfgDic().GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.giftType == 2)
                    {
                        offerPackageList.Add(enumerator.Current.Value);
                    }
                }
                enumerator.Dispose();
            }
            /// <summary>
            /// Returns the first offer row whose dayNum equals day, or null if none matches. For
            /// example, day 3 finds the type-2 row configured for day 3.
            /// </summary>
            public JSCActivityHefuGiftCfg offerPackCfg(int day)
            {
                var match = offerPackageList.Find(value => value.dayNum == day);
                return match;
            }
            public JSCActivityHefuGiftCfg FreePropCfg(int day)
            {
                var match = freeProp.Find(value => value.dayNum == day);
                return match;
            }
            /// <summary>
            /// Card types 11 through 17 reach the Add below through the empty block's break; every
            /// other type skips it with continue.
            /// </summary>
            private void InitRechargeID()
            {
                var enumerator = CfgMgr.Instance.GetVipRechargeCfgDic().GetEnumerator();
                rechargeIDList.Clear();
                while (enumerator.MoveNext())
                {
                    switch (enumerator.Current.Value.cardType)
                    {
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17: { } break;
                        default: continue;
                    }
                    rechargeIDList.Add(enumerator.Current.Value.id);
                }
                enumerator.Dispose();
            }
            /// <summary>
            /// rechargeIDList, giftArr and currentDay keep their values; a later InitData rebuilds
            /// all three lists.
            /// </summary>
            public void Reset()
            {
                activityID = 0;
                freeProp.Clear();
                offerPackageList.Clear();
            }
        }
