using Net;
using UnityEngine;


namespace Net
{
    /// <summary>
    /// Maps each server route code to the message type its JSON body is parsed into. The class is
    /// static and holds no state, so calls do not depend on each other.
    /// </summary>
    public static class ServerMessageFactory
    {
        /// <summary>
        /// Returns the parsed message for a known route, or null for any route not listed below.
        /// Callers must check for null before use. The route is matched as an exact string, so
        /// "10001" matches but " 10001" or "010001" fall through to the default case.
        /// </summary>
        public static Message CreateMessage(string route, string jsonString)
        {
            // Each case returns directly, so case order has no effect on which type is chosen. A
            // C# switch rejects two identical case labels at compile time, so each route can
            // appear only once. New routes can therefore go anywhere in the list.
            switch (route)
            {
                // The JSON text is passed through unchanged. This factory does not inspect the
                // payload, so an empty or malformed body is handled by the JSON parser, not here.
                case "10001":
                    return CreateMessage<Msg10001.Response10001>(jsonString);
                case "10003":
                    return CreateMessage<Msg10003.Response10003>(jsonString);
                case "10005":
                    return CreateMessage<Msg10005.Response10005>(jsonString);
                case "10007":
                    return CreateMessage<Msg10007.Response10007>(jsonString);
                case "10009":
                    return CreateMessage<Msg10009.Response10009>(jsonString);
                case "10011":
                    return CreateMessage<Msg10011.Response10011>(jsonString);
                case "10013":
                    return CreateMessage<Msg10013.Response10013>(jsonString);
                case "10015":
                    return CreateMessage<Msg10015.Response10015>(jsonString);
                case "10017":
                    return CreateMessage<Msg10017.Response10017>(jsonString);
                // Routes bound to a Push type and routes bound to a Response type go through the
                // same generic parse. The only thing that differs between them is the target type.
                case "10018":
                    return CreateMessage<Msg10018.Push10018>(jsonString);
                case "10019":
                    return CreateMessage<Msg10019.Response10019>(jsonString);
                case "10029":
                    return CreateMessage<Msg10029.Response10029>(jsonString);
                case "14551":
                    return CreateMessage<Msg14551.Response14551>(jsonString);
                case "14601":
                    return CreateMessage<Msg14601.Response14601>(jsonString);
                case "14603":
                    return CreateMessage<Msg14603.Response14603>(jsonString);
                case "14605":
                    return CreateMessage<Msg14605.Response14605>(jsonString);
                case "14607":
                    return CreateMessage<Msg14607.Response14607>(jsonString);
                // The route string and the type name do not always carry the same number. The type
                // chosen for a route is whatever the case names, not what the digits suggest.
                case "10065":
                    return CreateMessage<Msg10053.Response10053>(jsonString);
                case "14609":
                    return CreateMessage<Msg14609.Response14609>(jsonString);
                case "10071":
                    return CreateMessage<Msg10071.Response10071>(jsonString);
                case "10073":
                    return CreateMessage<Msg10073.Response10073>(jsonString);
                case "10075":
                    return CreateMessage<Msg10075.Response10075>(jsonString);
                case "10077":
                    return CreateMessage<Msg10077.Response10077>(jsonString);
                case "10079":
                    return CreateMessage<Msg10079.Response10079>(jsonString);
                // A push route can sit among response routes. Grouping in this list is not a rule
                // the code relies on.
                case "20000":
                    return CreateMessage<Msg20000.Push20000>(jsonString);
                case "10083":
                    return CreateMessage<Msg10083.Response10083>(jsonString);
                case "10301":
                    return CreateMessage<Msg10301.Response10301>(jsonString);
                case "10314":
                    return CreateMessage<Msg10314.Push10314>(jsonString);
                case "10303":
                    return CreateMessage<Msg10303.Response10303>(jsonString);
                case "10305":
                    return CreateMessage<Msg10305.Response10305>(jsonString);
                case "10307":
                    return CreateMessage<Msg10307.Response10307>(jsonString);
                case "10309":
                    return CreateMessage<Msg10309.Response10309>(jsonString);
                case "10339":
                    return CreateMessage<Msg10339.Response10339>(jsonString);
                case "10315":
                    return CreateMessage<Msg10315.Response10315>(jsonString);
                case "10317":
                    return CreateMessage<Msg10317.Response10317>(jsonString);
                case "10319":
                    return CreateMessage<Msg10319.Response10319>(jsonString);
                case "10321":
                    return CreateMessage<Msg10321.Response10321>(jsonString);
                case "10323":
                    return CreateMessage<Msg10323.Response10323>(jsonString);
                case "10325":
                    return CreateMessage<Msg10325.Response10325>(jsonString);
                case "10327":
                    return CreateMessage<Msg10327.Response10327>(jsonString);
                case "10329":
                    return CreateMessage<Msg10329.Response10329>(jsonString);
                case "10501":
                    return CreateMessage<Msg10501.Response10501>(jsonString);
                case "10503":
                    return CreateMessage<Msg10503.Response10503>(jsonString);
                case "10505":
                    return CreateMessage<Msg10505.Response10505>(jsonString);

                // The blank lines between groups only separate related routes for reading. They
                // have no effect on the switch.
                case "10035":
                    return CreateMessage<Msg10035.Response10035>(jsonString);
                case "10335":
                    return CreateMessage<Msg10335.Response10335>(jsonString);
                case "16101":
                    return CreateMessage<Msg16101.Response16101>(jsonString);

                case "10401":
                    return CreateMessage<Msg10401.Response10401>(jsonString);
                case "10403":
                    return CreateMessage<Msg10403.Response10403>(jsonString);
                case "10405":
                    return CreateMessage<Msg10405.Response10405>(jsonString);
                case "10407":
                    return CreateMessage<Msg10407.Response10407>(jsonString);
                case "10409":
                    return CreateMessage<Msg10409.Response10409>(jsonString);

                case "14301":
                    return CreateMessage<Msg14301.Response14301>(jsonString);
                case "14302":
                    return CreateMessage<Msg14302.Push14302>(jsonString);
                case "14303":
                    return CreateMessage<Msg14303.Response14303>(jsonString);
                case "14305":
                    return CreateMessage<Msg14305.Response14305>(jsonString);
                case "14307":
                    return CreateMessage<Msg14307.Response14307>(jsonString);
                case "14309":
                    return CreateMessage<Msg14309.Response14309>(jsonString);
                case "14311":
                    return CreateMessage<Msg14311.Response14311>(jsonString);
                case "14313":
                    return CreateMessage<Msg14313.Response14313>(jsonString);

                case "14501":
                    return CreateMessage<Msg14501.Response14501>(jsonString);
                case "14502":
                    return CreateMessage<Msg14502.Push14502>(jsonString);
                case "14503":
                    return CreateMessage<Msg14503.Response14503>(jsonString);

                case "12677":
                    return CreateMessage<Msg12677.Response12677>(jsonString);
                case "12679":
                    return CreateMessage<Msg12679.Response12679>(jsonString);
                case "12681":
                    return CreateMessage<Msg12681.Response12681>(jsonString);
                case "12685":
                    return CreateMessage<Msg12685.Response12685>(jsonString);

                case "15311":
                    return CreateMessage<Msg15311.Response15311>(jsonString);
                case "16341":
                    return CreateMessage<Msg16341.Response16341>(jsonString);
                case "15300":
                    return CreateMessage<Msg15300.Push15300>(jsonString);
                case "15301":
                    return CreateMessage<Msg15301.Response15301>(jsonString);
                case "15303":
                    return CreateMessage<Msg15303.Response15303>(jsonString);
                case "15305":
                    return CreateMessage<Msg15305.Response15305>(jsonString);
                case "15307":
                    return CreateMessage<Msg15307.Response15307>(jsonString);
                case "15309":
                    return CreateMessage<Msg15309.Response15309>(jsonString);

                case "10020":
                    return CreateMessage<Msg10020.Push10020>(jsonString);
                case "10021":
                    return CreateMessage<Msg10021.Response10021>(jsonString);
                case "10023":
                    return CreateMessage<Msg10023.Response10023>(jsonString);
                case "10027":
                    return CreateMessage<Msg10027.Response10027>(jsonString);
                case "10025":
                    return CreateMessage<Msg10025.Response10025>(jsonString);

                case "10031":
                    return CreateMessage<Msg10031.Response10031>(jsonString);

                case "10049":
                    return CreateMessage<Msg10049.Response10049>(jsonString);

                case "10037":
                    return CreateMessage<Msg10037.Response10037>(jsonString);
                case "10057":
                    return CreateMessage<Msg10057.Response10057>(jsonString);
                case "12063":
                    return CreateMessage<Msg12063.Response12063>(jsonString);
                case "12065":
                    return CreateMessage<Msg12065.Response12065>(jsonString);

                case "10801":
                    return CreateMessage<Msg10801.Response10801>(jsonString);
                case "10803":
                    return CreateMessage<Msg10803.Response10803>(jsonString);
                case "10805":
                    return CreateMessage<Msg10805.Response10805>(jsonString);
                case "10807":
                    return CreateMessage<Msg10807.Response10807>(jsonString);
                case "10809":
                    return CreateMessage<Msg10809.Response10809>(jsonString);
                case "10811":
                    return CreateMessage<Msg10811.Response10811>(jsonString);
                case "10813":
                    return CreateMessage<Msg10813.Response10813>(jsonString);
                case "10815":
                    return CreateMessage<Msg10815.Response10815>(jsonString);
                case "10817":
                    return CreateMessage<Msg10817.Response10817>(jsonString);
                case "10819":
                    return CreateMessage<Msg10819.Response10819>(jsonString);

                case "11157":
                    return CreateMessage<Msg11157.Response11157>(jsonString);

                case "10851":
                    return CreateMessage<Msg10851.Response10851>(jsonString);
                case "10853":
                    return CreateMessage<Msg10853.Response10853>(jsonString);
                case "10863":
                    return CreateMessage<Msg10863.Response10863>(jsonString);
                case "10877":
                    return CreateMessage<Msg10877.Response10877>(jsonString);
                case "10873":
                    return CreateMessage<Msg10873.Response10873>(jsonString);
                case "10875":
                    return CreateMessage<Msg10875.Response10875>(jsonString);
                case "10855":
                    return CreateMessage<Msg10855.Response10855>(jsonString);
                case "10857":
                    return CreateMessage<Msg10857.Response10857>(jsonString);
                case "10859":
                    return CreateMessage<Msg10859.Response10859>(jsonString);
                case "12255":
                    return CreateMessage<Msg12255.Response12255>(jsonString);
                case "10033":
                    return CreateMessage<Msg10033.Response10033>(jsonString);
                case "15102":
                    return CreateMessage<Msg15102.Push15102>(jsonString);
                case "15104":
                    return CreateMessage<Msg15104.Push15104>(jsonString);
                case "15106":
                    return CreateMessage<Msg15106.Push15106>(jsonString);
                case "15108":
                    return CreateMessage<Msg15108.Push15108>(jsonString);
                case "15110":
                    return CreateMessage<Msg15110.Push15110>(jsonString);
                case "15101":
                    return CreateMessage<Msg15101.Response15101>(jsonString);
                case "15103":
                    return CreateMessage<Msg15103.Response15103>(jsonString);
                case "15105":
                    return CreateMessage<Msg15105.Response15105>(jsonString);
                case "15107":
                    return CreateMessage<Msg15107.Response15107>(jsonString);
                case "15109":
                    return CreateMessage<Msg15109.Response15109>(jsonString);
                case "15111":
                    return CreateMessage<Msg15111.Response15111>(jsonString);
                case "15113":
                    return CreateMessage<Msg15113.Response15113>(jsonString);
                case "15115":
                    return CreateMessage<Msg15115.Response15115>(jsonString);
                case "15117":
                    return CreateMessage<Msg15117.Response15117>(jsonString);
                case "15119":
                    return CreateMessage<Msg15119.Response15119>(jsonString);
                case "15000":
                    return CreateMessage<Msg15000.Push15000>(jsonString);
                case "15001":
                    return CreateMessage<Msg15001.Response15001>(jsonString);
                case "15003":
                    return CreateMessage<Msg15003.Response15003>(jsonString);
                case "15005":
                    return CreateMessage<Msg15005.Response15005>(jsonString);
                case "15007":
                    return CreateMessage<Msg15007.Response15007>(jsonString);
                case "15009":
                    return CreateMessage<Msg15009.Response15009>(jsonString);
                case "15011":
                    return CreateMessage<Msg15011.Response15011>(jsonString);
                case "15013":
                    return CreateMessage<Msg15013.Response15013>(jsonString);
                case "15015":
                    return CreateMessage<Msg15015.Response15015>(jsonString);
                case "15017":
                    return CreateMessage<Msg15017.Response15017>(jsonString);

                case "10701":
                    return CreateMessage<Msg10701.Response10701>(jsonString);
                case "10703":
                    return CreateMessage<Msg10703.Response10703>(jsonString);
                case "10705":
                    return CreateMessage<Msg10705.Response10705>(jsonString);
                case "10707":
                    return CreateMessage<Msg10707.Response10707>(jsonString);

                case "10901":
                    return CreateMessage<Msg10901.Response10901>(jsonString);
                case "10903":
                    return CreateMessage<Msg10903.Response10903>(jsonString);
                case "10905":
                    return CreateMessage<Msg10905.Response10905>(jsonString);
                case "10907":
                    return CreateMessage<Msg10907.Response10907>(jsonString);

                case "10039":
                    return CreateMessage<Msg10039.Response10039>(jsonString);
                case "10041":
                    return CreateMessage<Msg10041.Response10041>(jsonString);
                case "10043":
                    return CreateMessage<Msg10043.Response10043>(jsonString);
                case "10411":
                    return CreateMessage<Msg10411.Response10411>(jsonString);
                case "10063":
                    return CreateMessage<Msg10063.Response10063>(jsonString);
                
                case "11051":
                    return CreateMessage<Msg11051.Response11051>(jsonString);
                case "11053":
                    return CreateMessage<Msg11053.Response11053>(jsonString);
                case "11055":
                    return CreateMessage<Msg11055.Response11055>(jsonString);
                case "11057":
                    return CreateMessage<Msg11057.Response11057>(jsonString);
                case "11059":
                    return CreateMessage<Msg11059.Response11059>(jsonString);
                case "11061":
                    return CreateMessage<Msg11061.Response11061>(jsonString);
                case "11063":
                    return CreateMessage<Msg11063.Response11063>(jsonString);
                case "12001":
                    return CreateMessage<Msg12001.Response12001>(jsonString);
                case "12003":
                    return CreateMessage<Msg12003.Response12003>(jsonString);
                case "12005":
                    return CreateMessage<Msg12005.Response12005>(jsonString);
                case "12007":
                    return CreateMessage<Msg12007.Response12007>(jsonString);
                case "12009":
                    return CreateMessage<Msg12009.Response12009>(jsonString);
                case "12011":
                    return CreateMessage<Msg12011.Response12011>(jsonString);
                case "12013":
                    return CreateMessage<Msg12013.Response12013>(jsonString);
                case "12015":
                    return CreateMessage<Msg12015.Response12015>(jsonString);
                case "12017":
                    return CreateMessage<Msg12017.Response12017>(jsonString);
                case "12019":
                    return CreateMessage<Msg12019.Response12019>(jsonString);
                case "12021":
                    return CreateMessage<Msg12021.Response12021>(jsonString);
                case "12023":
                    return CreateMessage<Msg12023.Response12023>(jsonString);
                case "12025":
                    return CreateMessage<Msg12025.Response12025>(jsonString);
                case "12027":
                    return CreateMessage<Msg12027.Response12027>(jsonString);
                case "12029":
                    return CreateMessage<Msg12029.Response12029>(jsonString);

                case "10957":
                    return CreateMessage<Msg10957.Response10957>(jsonString);
                case "10953":
                    return CreateMessage<Msg10953.Response10953>(jsonString);
                case "10951":
                    return CreateMessage<Msg10951.Response10951>(jsonString);
                case "10955":
                    return CreateMessage<Msg10955.Response10955>(jsonString);
                case "10961":
                    return CreateMessage<Msg10961.Response10961>(jsonString);
                case "10963":
                    return CreateMessage<Msg10963.Response10963>(jsonString);
                case "10959":
                    return CreateMessage<Msg10959.Response10959>(jsonString);
                case "10965":
                    return CreateMessage<Msg10965.Response10965>(jsonString);
                case "10967":
                    return CreateMessage<Msg10967.Response10967>(jsonString);
                case "10969":
                    return CreateMessage<Msg10969.Response10969>(jsonString);
                
                case "12179":
                    return CreateMessage<Msg12179.Response12179>(jsonString);
                case "12181":
                    return CreateMessage<Msg12181.Response12181>(jsonString);
                case "12183":
                    return CreateMessage<Msg12183.Response12183>(jsonString);
                case "12185":
                    return CreateMessage<Msg12185.Response12185>(jsonString);
                case "12187":
                    return CreateMessage<Msg12187.Response12187>(jsonString);
                case "12189":
                    return CreateMessage<Msg12189.Response12189>(jsonString);
                case "12191":
                    return CreateMessage<Msg12191.Response12191>(jsonString);
                case "12193":
                    return CreateMessage<Msg12193.Response12193>(jsonString);
                case "12195":
                    return CreateMessage<Msg12195.Response12195>(jsonString);
                case "12197":
                    return CreateMessage<Msg12197.Response12197>(jsonString);
                case "12199":
                    return CreateMessage<Msg12199.Response12199>(jsonString);
                case "12201":
                    return CreateMessage<Msg12201.Response12201>(jsonString);
                case "12203":
                    return CreateMessage<Msg12203.Response12203>(jsonString);
                case "12205":
                    return CreateMessage<Msg12205.Response12205>(jsonString);
                case "12207":
                    return CreateMessage<Msg12207.Response12207>(jsonString);
                case "12209":
                    return CreateMessage<Msg12209.Response12209>(jsonString);
                case "12211":
                    return CreateMessage<Msg12211.Response12211>(jsonString);
                case "12213":
                    return CreateMessage<Msg12213.Response12213>(jsonString);
                case "12215":
                    return CreateMessage<Msg12215.Response12215>(jsonString);
                case "12216":
                    return CreateMessage<Msg12216.Push12216>(jsonString);
                case "12245":
                    return CreateMessage<Msg12245.Response12245>(jsonString);
                case "12247":
                    return CreateMessage<Msg12247.Response12247>(jsonString);
                case "12249":
                    return CreateMessage<Msg12249.Response12249>(jsonString);
                case "12251":
                    return CreateMessage<Msg12251.Response12251>(jsonString);
                case "12257":
                    return CreateMessage<Msg12257.Response12257>(jsonString);
                case "12261":
                    return CreateMessage<Msg12261.Response12261>(jsonString);
                case "12265":
                    return CreateMessage<Msg12265.Response12265>(jsonString);
                case "12267":
                    return CreateMessage<Msg12267.Response12267>(jsonString);
                case "12269":
                    return CreateMessage<Msg12269.Response12269>(jsonString);
                case "12184":
                    return CreateMessage<Msg12184.Push12184>(jsonString);
                case "12271":
                    return CreateMessage<Msg12271.Response12271>(jsonString);

                case "11151":
                    return CreateMessage<Msg11151.Response11151>(jsonString);
                case "11153":
                    return CreateMessage<Msg11153.Response11153>(jsonString);
                case "11155":
                    return CreateMessage<Msg11155.Response11155>(jsonString);
                case "11159":
                    return CreateMessage<Msg11159.Response11159>(jsonString);
                case "11161":
                    return CreateMessage<Msg11161.Response11161>(jsonString);
                case "11163":
                    return CreateMessage<Msg11163.Response11163>(jsonString);
                case "11165":
                    return CreateMessage<Msg11165.Response11165>(jsonString);
                case "11167":
                    return CreateMessage<Msg11167.Response11167>(jsonString);
                case "11169":
                    return CreateMessage<Msg11169.Response11169>(jsonString);
                case "11171":
                    return CreateMessage<Msg11171.Response11171>(jsonString);
                case "11173":
                    return CreateMessage<Msg11173.Response11173>(jsonString);
                case "11177":
                    return CreateMessage<Msg11177.Response11177>(jsonString);
                case "11179":
                    return CreateMessage<Msg11179.Response11179>(jsonString);

                case "12051":
                    return CreateMessage<Msg12051.Response12051>(jsonString);
                case "12052":
                    return CreateMessage<Msg12052.Push12052>(jsonString);
                case "12053":
                    return CreateMessage<Msg12053.Response12053>(jsonString);
                case "12055":
                    return CreateMessage<Msg12055.Response12055>(jsonString);
                case "12057":
                    return CreateMessage<Msg12057.Response12057>(jsonString);
                case "12059":
                    return CreateMessage<Msg12059.Response12059>(jsonString);
                case "12061":
                    return CreateMessage<Msg12061.Response12061>(jsonString);
                case "12067":
                    return CreateMessage<Msg12067.Response12067>(jsonString);
                case "12069":
                    return CreateMessage<Msg12069.Response12069>(jsonString);

                case "12301":
                    return CreateMessage<Msg12301.Response12301>(jsonString);
                case "12303":
                    return CreateMessage<Msg12303.Response12303>(jsonString);
                case "12305":
                    return CreateMessage<Msg12305.Response12305>(jsonString);
                case "12307":
                    return CreateMessage<Msg12307.Response12307>(jsonString);
                case "12309":
                    return CreateMessage<Msg12309.Response12309>(jsonString);
                case "12311":
                    return CreateMessage<Msg12311.Response12311>(jsonString);
                case "12313":
                    return CreateMessage<Msg12313.Response12313>(jsonString);
                case "12315":
                    return CreateMessage<Msg12315.Response12315>(jsonString);
                case "12317":
                    return CreateMessage<Msg12317.Response12317>(jsonString);
                case "12319":
                    return CreateMessage<Msg12319.Response12319>(jsonString);
                case "12321":
                    return CreateMessage<Msg12321.Response12321>(jsonString);
                case "12323":
                    return CreateMessage<Msg12323.Response12323>(jsonString);
                case "12325":
                    return CreateMessage<Msg12325.Response12325>(jsonString);
                case "12327":
                    return CreateMessage<Msg12327.Response12327>(jsonString);
                case "12329":
                    return CreateMessage<Msg12329.Response12329>(jsonString);

                case "12401":
                    return CreateMessage<Msg12401.Response12401>(jsonString);
                case "12403":
                    return CreateMessage<Msg12403.Response12403>(jsonString);
                case "12405":
                    return CreateMessage<Msg12405.Response12405>(jsonString);

                case "12675":
                    return CreateMessage<Msg12675.Response12675>(jsonString);
                case "12683":
                    return CreateMessage<Msg12683.Response12683>(jsonString);
                case "10051":
                    return CreateMessage<Msg10051.Response10051>(jsonString);
                // The route is decoded into the type named here, not into a type derived from the
                // route's digits.
                case "10055":
                    return CreateMessage<Msg10057.Response10057>(jsonString);
                case "10059":
                    return CreateMessage<Msg10059.Response10059>(jsonString);

                case "13001":
                    return CreateMessage<Msg13001.Response13001>(jsonString);

                case "14031":
                    return CreateMessage<Msg14031.Response14031>(jsonString);
                case "14033":
                    return CreateMessage<Msg14033.Response14033>(jsonString);
                case "14035":
                    return CreateMessage<Msg14035.Response14035>(jsonString);
                case "14037":
                    return CreateMessage<Msg14037.Response14037>(jsonString);
                case "14041":
                    return CreateMessage<Msg14041.Response14041>(jsonString);
                case "14043":
                    return CreateMessage<Msg14043.Response14043>(jsonString);
                case "14045":
                    return CreateMessage<Msg14045.Response14045>(jsonString);
                case "14047":
                    return CreateMessage<Msg14047.Response14047>(jsonString);
                case "14049":
                    return CreateMessage<Msg14049.Response14049>(jsonString);
                case "14051":
                    return CreateMessage<Msg14051.Response14051>(jsonString);

                case "12071":
                    return CreateMessage<Msg12071.Response12071>(jsonString);

                case "14401":
                    return CreateMessage<Msg14401.Response14401>(jsonString);
                case "14403":
                    return CreateMessage<Msg14403.Response14403>(jsonString);
                case "14405":
                    return CreateMessage<Msg14405.Response14405>(jsonString);
                case "14407":
                    return CreateMessage<Msg14407.Response14407>(jsonString);
                case "14409":
                    return CreateMessage<Msg14409.Response14409>(jsonString);
                case "14411":
                    return CreateMessage<Msg14411.Response14411>(jsonString);
                case "14413":
                    return CreateMessage<Msg14413.Response14413>(jsonString);
                case "14402":
                    return CreateMessage<Msg14402.Push14402>(jsonString);
                case "14404":
                    return CreateMessage<Msg14404.Push14404>(jsonString);
                case "14406":
                    return CreateMessage<Msg14406.Push14406>(jsonString);
                case "10002":
                    return CreateMessage<Msg10002.Push10002>(jsonString);
                case "10004":
                    return CreateMessage<Msg10004.Push10004>(jsonString);
                case "10006":
                    return CreateMessage<Msg10006.Push10006>(jsonString);
                case "10008":
                    return CreateMessage<Msg10008.Push10008>(jsonString);
                case "10010":
                    return CreateMessage<Msg10010.Push10010>(jsonString);
                case "10012":
                    return CreateMessage<Msg10012.Push10012>(jsonString);

                case "10302":
                    return CreateMessage<Msg10302.Push10302>(jsonString);
                case "10304":
                    return CreateMessage<Msg10304.Push10304>(jsonString);
                case "10306":
                    return CreateMessage<Msg10306.Push10306>(jsonString);
                case "10308":
                    return CreateMessage<Msg10308.Push10308>(jsonString);
                case "10310":
                    return CreateMessage<Msg10310.Push10310>(jsonString);
                case "10312":
                    return CreateMessage<Msg10312.Push10312>(jsonString);

                case "10016":
                    return CreateMessage<Msg10016.Push10016>(jsonString);

                case "10014":
                    return CreateMessage<Msg10014.Push10014>(jsonString);

                case "10802":
                    return CreateMessage<Msg10802.Push10802>(jsonString);
                case "10804":
                    return CreateMessage<Msg10804.Push10804>(jsonString);
                case "10806":
                    return CreateMessage<Msg10806.Push10806>(jsonString);
                case "11052":
                    return CreateMessage<Msg11052.Push11052>(jsonString);

                case "10902":
                    return CreateMessage<Msg10902.Push10902>(jsonString);

                case "12002":
                    return CreateMessage<Msg12002.Push12002>(jsonString);
                case "12006":
                    return CreateMessage<Msg12006.Push12006>(jsonString);

                case "10952":
                    return CreateMessage<Msg10952.Push10952>(jsonString);
                case "10954":
                    return CreateMessage<Msg10954.Push10954>(jsonString);
                case "10956":
                    return CreateMessage<Msg10956.Push10956>(jsonString);
                case "10958":
                    return CreateMessage<Msg10958.Push10958>(jsonString);

                case "11152":
                    return CreateMessage<Msg11152.Push11152>(jsonString);
                case "11154":
                    return CreateMessage<Msg11154.Push11154>(jsonString);
                case "11156":
                    return CreateMessage<Msg11156.Push11156>(jsonString);

                case "12302":
                    return CreateMessage<Msg12302.Push12302>(jsonString);
                case "12304":
                    return CreateMessage<Msg12304.Push12304>(jsonString);
                case "12306":
                    return CreateMessage<Msg12306.Push12306>(jsonString);

                case "12217":
                    return CreateMessage<Msg12217.Response12217>(jsonString);
                case "12219":
                    return CreateMessage<Msg12219.Response12219>(jsonString);
                case "12221":
                    return CreateMessage<Msg12221.Response12221>(jsonString);
                case "12223":
                    return CreateMessage<Msg12223.Response12223>(jsonString);
                case "12225":
                    return CreateMessage<Msg12225.Response12225>(jsonString);
                case "12227":
                    return CreateMessage<Msg12227.Response12227>(jsonString);
                case "12229":
                    return CreateMessage<Msg12229.Response12229>(jsonString);
                case "12231":
                    return CreateMessage<Msg12231.Response12231>(jsonString);
                case "12233":
                    return CreateMessage<Msg12233.Response12233>(jsonString);
                case "12235":
                    return CreateMessage<Msg12235.Response12235>(jsonString);
                case "12237":
                    return CreateMessage<Msg12237.Response12237>(jsonString);
                case "12239":
                    return CreateMessage<Msg12239.Response12239>(jsonString);
                case "12241":
                    return CreateMessage<Msg12241.Response12241>(jsonString);
                case "12243":
                    return CreateMessage<Msg12243.Response12243>(jsonString);
                case "12182":
                    return CreateMessage<Msg12182.Push12182>(jsonString);

                case "12601":
                    return CreateMessage<Msg12601.Response12601>(jsonString);
                case "12603":
                    return CreateMessage<Msg12603.Response12603>(jsonString);
                case "12605":
                    return CreateMessage<Msg12605.Response12605>(jsonString);

                case "10054":
                    return CreateMessage<Msg10054.Push10054>(jsonString);

                case "12101":
                    return CreateMessage<Msg12101.Response12101>(jsonString);
                case "12102":
                    return CreateMessage<Msg12102.Push12102>(jsonString);
                case "12103":
                    // This type is resolved through the Const namespace rather than the Net
                    // namespace used by most cases. Moving or renaming it means updating this
                    // qualified name.
                    return CreateMessage<Const.Msg12103.Response12103>(jsonString);
                case "12105":
                    return CreateMessage<Const.Msg12105.Response12105>(jsonString);
                case "12107":
                    return CreateMessage<Msg12107.Response12107>(jsonString);
                case "12152":
                    return CreateMessage<Msg12152.Push12152>(jsonString);
                case "12109":
                    return CreateMessage<Msg12109.Response12109>(jsonString);
                case "12111":
                    return CreateMessage<Msg12111.Response12111>(jsonString);

                case "12602":
                    return CreateMessage<Msg12602.Push12602>(jsonString);
                case "12604":
                    return CreateMessage<Msg12604.Push12604>(jsonString);
                case "12651":
                    return CreateMessage<Msg12651.Response12651>(jsonString);
                case "12653":
                    return CreateMessage<Msg12653.Response12653>(jsonString);
                case "12655":
                    return CreateMessage<Msg12655.Response12655>(jsonString);
                case "12661":
                    return CreateMessage<Msg12661.Response12661>(jsonString);
                case "12663":
                    return CreateMessage<Msg12663.Response12663>(jsonString);
                case "12665":
                    return CreateMessage<Msg12665.Response12665>(jsonString);

                case "13401":
                    return CreateMessage<Msg13401.Response13401>(jsonString);
                case "13402":
                    return CreateMessage<Msg13402.Push13402>(jsonString);

                case "12867":
                    return CreateMessage<Msg12867.Response12867>(jsonString);
                case "12869":
                    return CreateMessage<Msg12869.Response12869>(jsonString);

                case "12697":
                    return CreateMessage<Msg12697.Response12697>(jsonString);

                case "15201":
                    return CreateMessage<Msg15201.Response15201>(jsonString);
                case "15203":
                    return CreateMessage<Msg15203.Response15203>(jsonString);
                case "15205":
                    return CreateMessage<Msg15205.Response15205>(jsonString);

                case "17061":
                    return CreateMessage<Msg17061.Response17061>(jsonString);
                case "17063":
                    return CreateMessage<Msg17063.Response17063>(jsonString);

                case "12501":
                    return CreateMessage<Msg12501.Response12501>(jsonString);
                case "12502":
                    return CreateMessage<Msg12502.Push12502>(jsonString);
                case "12503":
                    return CreateMessage<Msg12503.Response12503>(jsonString);
                case "12504":
                    return CreateMessage<Msg12504.Push12504>(jsonString);
                case "12505":
                    return CreateMessage<Msg12505.Response12505>(jsonString);
                case "12506":
                    return CreateMessage<Msg12506.Push12506>(jsonString);
                case "12507":
                    return CreateMessage<Msg12507.Response12507>(jsonString);
                case "12508":
                    return CreateMessage<Msg12508.Push12508>(jsonString);
                case "12509":
                    return CreateMessage<Msg12509.Response12509>(jsonString);
                case "12510":
                    return CreateMessage<Msg12510.Push12510>(jsonString);

                case "14201":
                    return CreateMessage<Msg14201.Response14201>(jsonString);
                case "14203":
                    return CreateMessage<Msg14203.Response14203>(jsonString);

                case "12701":
                    return CreateMessage<Msg12701.Response12701>(jsonString);
                case "12702":
                    return CreateMessage<Msg12702.Push12702>(jsonString);
                case "12703":
                    return CreateMessage<Msg12703.Response12703>(jsonString);
                case "12704":
                    return CreateMessage<Msg12704.Push12704>(jsonString);
                case "12705":
                    return CreateMessage<Msg12705.Response12705>(jsonString);
                case "12707":
                    return CreateMessage<Msg12707.Response12707>(jsonString);

                case "12801":
                    return CreateMessage<Msg12801.Response12801>(jsonString);
                case "12803":
                    return CreateMessage<Msg12803.Response12803>(jsonString);
                case "12805":
                    return CreateMessage<Msg12805.Response12805>(jsonString);

                case "12671":
                    return CreateMessage<Msg12671.Response12671>(jsonString);
                case "12673":
                    return CreateMessage<Msg12673.Response12673>(jsonString);
                case "12672":
                    return CreateMessage<Msg12672.Push12672>(jsonString);

                case "13002":
                    return CreateMessage<Msg13002.Push13002>(jsonString);
                case "13101":
                    return CreateMessage<Msg13101.Response13101>(jsonString);
                case "13102":
                    return CreateMessage<Msg13102.Push13102>(jsonString);
                case "13103":
                    return CreateMessage<Msg13103.Response13103>(jsonString);
                case "13105":
                    return CreateMessage<Msg13105.Response13105>(jsonString);
                case "13107":
                    return CreateMessage<Msg13107.Response13107>(jsonString);

                case "13201":
                    return CreateMessage<Msg13201.Response13201>(jsonString);
                case "13202":
                    return CreateMessage<Msg13202.Push13202>(jsonString);
                case "13203":
                    return CreateMessage<Msg13203.Response13203>(jsonString);
                case "13205":
                    return CreateMessage<Msg13205.Response13205>(jsonString);
                case "13207":
                    return CreateMessage<Msg13207.Response13207>(jsonString);
                case "13209":
                    return CreateMessage<Msg13209.Response13209>(jsonString);
                case "13211":
                    return CreateMessage<Msg13211.Response13211>(jsonString);
                case "13213":
                    return CreateMessage<Msg13213.Response13213>(jsonString);
                case "13215":
                    return CreateMessage<Msg13215.Response13215>(jsonString);
                case "13217":
                    return CreateMessage<Msg13217.Response13217>(jsonString);

                case "13223":
                    return CreateMessage<Msg13223.Response13223>(jsonString);
                case "13225":
                    return CreateMessage<Msg13225.Response13225>(jsonString);
                case "13227":
                    return CreateMessage<Msg13227.Response13227>(jsonString);
                case "13229":
                    return CreateMessage<Msg13229.Response13229>(jsonString);
                case "13231":
                    return CreateMessage<Msg13231.Response13231>(jsonString);
                case "13233":
                    return CreateMessage<Msg13233.Response13233>(jsonString);
                case "13235":
                    return CreateMessage<Msg13235.Response13235>(jsonString);
                case "12817":
                    return CreateMessage<Msg12817.Response12817>(jsonString);
                case "12819":
                    return CreateMessage<Msg12819.Response12819>(jsonString);

                case "12841":
                    return CreateMessage<Msg12841.Response12841>(jsonString);
                case "12843":
                    return CreateMessage<Msg12843.Response12843>(jsonString);

                case "12831":
                    return CreateMessage<Msg12831.Response12831>(jsonString);
                case "12833":
                    return CreateMessage<Msg12833.Response12833>(jsonString);
                case "12891":
                    return CreateMessage<Msg12891.Response12891>(jsonString);
                case "12893":
                    return CreateMessage<Msg12893.Response12893>(jsonString);
                case "12895":
                    return CreateMessage<Msg12895.Response12895>(jsonString);
                case "12897":
                    return CreateMessage<Msg12897.Response12897>(jsonString);
                case "12903":
                    return CreateMessage<Msg12903.Response12903>(jsonString);
                case "12905":
                    return CreateMessage<Msg12905.Response12905>(jsonString);
                case "12909":
                    return CreateMessage<Msg12909.Response12909>(jsonString);

                case "12851":
                    return CreateMessage<Msg12851.Response12851>(jsonString);
                case "12853":
                    return CreateMessage<Msg12853.Response12853>(jsonString);
                case "10861":
                    return CreateMessage<Msg10861.Response10861>(jsonString);
                case "12855":
                    return CreateMessage<Msg12855.Response12855>(jsonString);
                case "12857":
                    return CreateMessage<Msg12857.Response12857>(jsonString);
                case "12859":
                    return CreateMessage<Msg12859.Response12859>(jsonString);
                case "12861":
                    return CreateMessage<Msg12861.Response12861>(jsonString);

                case "13301":
                    return CreateMessage<Msg13301.Response13301>(jsonString);
                case "13302":
                    // This push type is qualified with Const, unlike its paired response above,
                    // which is resolved unqualified.
                    return CreateMessage<Const.Msg13302.Push13302>(jsonString);

                case "13501":
                    return CreateMessage<Msg13501.Response13501>(jsonString);
                case "13502":
                    // This is qualified with Const in the same way as the push above. The paired
                    // response stays unqualified.
                    return CreateMessage<Const.Msg13502.Push13502>(jsonString);
                
                case "16331":
                    return CreateMessage<Msg16331.Response16331>(jsonString);
                case "16333":
                    return CreateMessage<Msg16333.Response16333>(jsonString);
                case "16332":
                    return CreateMessage<Msg16332.Push16332>(jsonString);
                case "16334":
                    return CreateMessage<Msg16334.Push16334>(jsonString);

                case "13701":
                    return CreateMessage<Msg13701.Response13701>(jsonString);
                case "13702":
                    return CreateMessage<Msg13702.Push13702>(jsonString);

                case "13801":
                    return CreateMessage<Msg13801.Response13801>(jsonString);
                case "13803":
                    return CreateMessage<Msg13803.Response13803>(jsonString);

                case "13901":
                    return CreateMessage<Msg13901.Response13901>(jsonString);
                case "13903":
                    return CreateMessage<Msg13903.Response13903>(jsonString);
                case "13902":
                    return CreateMessage<Msg13902.Push13902>(jsonString);

                case "12899":
                    return CreateMessage<Msg12899.Response12899>(jsonString);
                case "12901":
                    return CreateMessage<Msg12901.Response12901>(jsonString);
                case "12911":
                    return CreateMessage<Msg12911.Response12911>(jsonString);
                case "12912":
                    return CreateMessage<Msg12912.Push12912>(jsonString);
                
                case "12687":
                    return CreateMessage<Msg12687.Response12687>(jsonString);
                case "12689":
                    return CreateMessage<Msg12689.Response12689>(jsonString);
                case "12686":
                    return CreateMessage<Msg12686.Push12686>(jsonString);
                
                case "12919":
                    return CreateMessage<Msg12919.Response12919>(jsonString);
                case "12921":
                    return CreateMessage<Msg12921.Response12921>(jsonString);
                case "12923":
                    return CreateMessage<Msg12923.Response12923>(jsonString);
                case "12925":
                    return CreateMessage<Msg12925.Response12925>(jsonString);
                
                case "14071":
                    return CreateMessage<Msg14071.Response14071>(jsonString);
                case "14073":
                    return CreateMessage<Msg14073.Response14073>(jsonString);
                
                
                case "10451":
                    return CreateMessage<Msg10451.Response10451>(jsonString);
                case "10453":
                    return CreateMessage<Msg10453.Response10453>(jsonString);
                case "10455":
                    return CreateMessage<Msg10455.Response10455>(jsonString);
                case "10457":
                    return CreateMessage<Msg10457.Response10457>(jsonString);

                case "14101":
                    return CreateMessage<Msg14101.Response14101>(jsonString);
                case "14102":
                    return CreateMessage<Msg14102.Push14102>(jsonString);
                case "14103":
                    return CreateMessage<Msg14103.Response14103>(jsonString);
                case "14104":
                    return CreateMessage<Msg14104.Push14104>(jsonString);
                case "14105":
                    return CreateMessage<Msg14105.Response14105>(jsonString);
                case "14111":
                    return CreateMessage<Msg14111.Response14111>(jsonString);
                case "14113":
                    return CreateMessage<Msg14113.Response14113>(jsonString);
                case "14110":
                    return CreateMessage<Msg14110.Push14110>(jsonString);

                case "12926":
                    return CreateMessage<Msg12926.Response12926>(jsonString);
                case "12927":
                    return CreateMessage<Msg12927.Response12927>(jsonString);

                case "12928":
                    return CreateMessage<Msg12928.Response12928>(jsonString);

                case "10472":
                    return CreateMessage<Msg10472.Push10472>(jsonString);
                case "10471":
                    return CreateMessage<Msg10471.Response10471>(jsonString);

                case "15501":
                    return CreateMessage<Msg15501.Response15501>(jsonString);
                case "15503":
                    return CreateMessage<Msg15503.Response15503>(jsonString);
                case "15505":
                    return CreateMessage<Msg15505.Response15505>(jsonString);
                case "15507":
                    return CreateMessage<Msg15507.Response15507>(jsonString);
                case "15509":
                    return CreateMessage<Msg15509.Response15509>(jsonString);
                case "15511":
                    return CreateMessage<Msg15511.Response15511>(jsonString);
                case "15502":
                    return CreateMessage<Msg15502.Push15502>(jsonString);
                case "15508":
                    return CreateMessage<Msg15508.Push15508>(jsonString);

                case "15871":
                    return CreateMessage<Msg15871.Response15871>(jsonString);
                case "15873":
                    return CreateMessage<Msg15873.Response15873>(jsonString);
                case "15875":
                    return CreateMessage<Msg15875.Response15875>(jsonString);
                case "15877":
                    return CreateMessage<Msg15877.Response15877>(jsonString);
                case "15879":
                    return CreateMessage<Msg15879.Response15879>(jsonString);
                case "15881":
                    return CreateMessage<Msg15881.Response15881>(jsonString);
                case "15883":
                    return CreateMessage<Msg15883.Response15883>(jsonString);
                case "15885":
                    return CreateMessage<Msg15885.Response15885>(jsonString);
                case "15887":
                    return CreateMessage<Msg15887.Response15887>(jsonString);
                case "15889":
                    return CreateMessage<Msg15889.Response15889>(jsonString);
                case "15891":
                    return CreateMessage<Msg15891.Response15891>(jsonString);
                case "15893":
                    return CreateMessage<Msg15893.Response15893>(jsonString);
                case "15895":
                    return CreateMessage<Msg15895.Response15895>(jsonString);
                case "15897":
                    return CreateMessage<Msg15897.Response15897>(jsonString);
                case "15899":
                    return CreateMessage<Msg15899.Response15899>(jsonString);


                case "10865":
                    return CreateMessage<Msg10865.Response10865>(jsonString);
                case "10867":
                    return CreateMessage<Msg10867.Response10867>(jsonString);
                case "10869":
                    return CreateMessage<Msg10869.Response10869>(jsonString);
                case "10871":
                    return CreateMessage<Msg10871.Response10871>(jsonString);

                case "15951":
                    return CreateMessage<Msg15951.Response15951>(jsonString);
                case "15953":
                    return CreateMessage<Msg15953.Response15953>(jsonString);
                case "15955":
                    return CreateMessage<Msg15955.Response15955>(jsonString);

                case "17051":
                    return CreateMessage<Msg17051.Response17051>(jsonString);
                case "17053":
                    return CreateMessage<Msg17053.Response17053>(jsonString);
                case "17055":
                    return CreateMessage<Msg17055.Response17055>(jsonString);


                case "15601":
                    return CreateMessage<Msg15601.Response15601>(jsonString);
                case "15602":
                    return CreateMessage<Msg15602.Push15602>(jsonString);
                case "15603":
                    return CreateMessage<Msg15603.Response15603>(jsonString);
                case "15604":
                    return CreateMessage<Msg15604.Push15604>(jsonString);
                case "15605":
                    return CreateMessage<Msg15605.Response15605>(jsonString);
                case "15606":
                    return CreateMessage<Msg15606.Push15606>(jsonString);
                case "15607":
                    return CreateMessage<Msg15607.Response15607>(jsonString);
                case "15609":
                    return CreateMessage<Msg15609.Response15609>(jsonString);
                case "15611":
                    return CreateMessage<Msg15611.Response15611>(jsonString);
                case "15613":
                    return CreateMessage<Msg15613.Response15613>(jsonString);
                case "15615":
                    return CreateMessage<Msg15615.Response15615>(jsonString);
                case "15617":
                    return CreateMessage<Msg15617.Response15617>(jsonString);
                case "15619":
                    return CreateMessage<Msg15619.Response15619>(jsonString);
                case "15621":
                    return CreateMessage<Msg15621.Response15621>(jsonString);
                case "15623":
                    return CreateMessage<Msg15623.Response15623>(jsonString);
                case "15625":
                    return CreateMessage<Msg15625.Response15625>(jsonString);
                case "15627":
                    return CreateMessage<Msg15627.Response15627>(jsonString);
                case "15629":
                    return CreateMessage<Msg15629.Response15629>(jsonString);
                case "15631":
                    return CreateMessage<Msg15631.Response15631>(jsonString);
                case "15608":
                    return CreateMessage<Msg15608.Push15608>(jsonString);
                case "15610":
                    return CreateMessage<Msg15610.Push15610>(jsonString);

                case "15701":
                    return CreateMessage<Msg15701.Response15701>(jsonString);
                case "15702":
                    return CreateMessage<Msg15702.Push15702>(jsonString);
                case "15703":
                    return CreateMessage<Msg15703.Response15703>(jsonString);
                case "15705":
                    return CreateMessage<Msg15705.Response15705>(jsonString);
                case "15706":
                    return CreateMessage<Msg15706.Push15706>(jsonString);

                case "12917":
                    return CreateMessage<Msg12917.Response12917>(jsonString);
                case "12918":
                    return CreateMessage<Msg12918.Push12918>(jsonString);

                case "15801":
                    return CreateMessage<Msg15801.Response15801>(jsonString);
                case "15803":
                    return CreateMessage<Msg15803.Response15803>(jsonString);
                case "15807":
                    return CreateMessage<Msg15807.Response15807>(jsonString);
                case "15809":
                    return CreateMessage<Msg15809.Response15809>(jsonString);
                case "15811":
                    return CreateMessage<Msg15811.Response15811>(jsonString);
                case "15813":
                    return CreateMessage<Msg15813.Response15813>(jsonString);

                case "15851":
                    return CreateMessage<Msg15851.Response15851>(jsonString);

                case "15901":
                    return CreateMessage<Msg15901.Response15901>(jsonString);
                case "15902":
                    return CreateMessage<Msg15902.Push15902>(jsonString);
                case "15903":
                    return CreateMessage<Msg15903.Response15903>(jsonString);
                case "15905":
                    return CreateMessage<Msg15905.Response15905>(jsonString);
                case "15907":
                    return CreateMessage<Msg15907.Response15907>(jsonString);
                case "15909":
                    return CreateMessage<Msg15909.Response15909>(jsonString);
                case "15911":
                    return CreateMessage<Msg15911.Response15911>(jsonString);
                case "15913":
                    return CreateMessage<Msg15913.Response15913>(jsonString);

                case "16001":
                    return CreateMessage<Msg16001.Response16001>(jsonString);
                case "16002":
                    return CreateMessage<Msg16002.Push16002>(jsonString);
                case "16003":
                    return CreateMessage<Msg16003.Response16003>(jsonString);

                case "16051":
                    return CreateMessage<Msg16051.Response16051>(jsonString);
                case "16052":
                    return CreateMessage<Msg16052.Push16052>(jsonString);
                case "16112":
                    return CreateMessage<Msg16112.Push16112>(jsonString);
                case "16111":
                    return CreateMessage<Msg16111.Response16111>(jsonString);
                case "16113":
                    return CreateMessage<Msg16113.Response16113>(jsonString);
                case "16115":
                    return CreateMessage<Msg16115.Response16115>(jsonString);

                case "16151":
                    return CreateMessage<Msg16151.Response16151>(jsonString);
                case "16152":
                    return CreateMessage<Msg16152.Push16152>(jsonString);
                case "16153":
                    return CreateMessage<Msg16153.Response16153>(jsonString);
                case "16155":
                    return CreateMessage<Msg16155.Response16155>(jsonString);
                case "16156":
                    return CreateMessage<Msg16156.Push16156>(jsonString);
                case "16159":
                    return CreateMessage<Msg16159.Response16159>(jsonString);

                case "16251":
                    return CreateMessage<Msg16251.Response16251>(jsonString);
                case "16253":
                    return CreateMessage<Msg16253.Response16253>(jsonString);
                case "16255":
                    return CreateMessage<Msg16255.Response16255>(jsonString);

                case "16201":
                    return CreateMessage<Msg16201.Response16201>(jsonString);
                case "16203":
                    return CreateMessage<Msg16203.Response16203>(jsonString);
                case "16202":
                    return CreateMessage<Msg16202.Push16202>(jsonString);

                case "16351":
                    return CreateMessage<Msg16351.Response16351>(jsonString);
                case "16353":
                    return CreateMessage<Msg16353.Response16353>(jsonString);
                case "16354":
                    return CreateMessage<Msg16354.Push16354>(jsonString);

                case "16271":
                    return CreateMessage<Msg16271.Response16271>(jsonString);
                case "16272":
                    return CreateMessage<Msg16272.Push16272>(jsonString);
                case "16273":
                    return CreateMessage<Msg16273.Response16273>(jsonString);
                case "16274":
                    return CreateMessage<Msg16274.Push16274>(jsonString);
                case "16275":
                    return CreateMessage<Msg16275.Response16275>(jsonString);
                case "16276":
                    return CreateMessage<Msg16276.Push16276>(jsonString);
                case "16277":
                    return CreateMessage<Msg16277.Response16277>(jsonString);
                case "16291":
                    return CreateMessage<Msg16291.Response16291>(jsonString);
                case "16292":
                    return CreateMessage<Msg16292.Push16292>(jsonString);
                case "16293":
                    return CreateMessage<Msg16293.Response16293>(jsonString);
                case "16295":
                    return CreateMessage<Msg16295.Response16295>(jsonString);

                case "14004":
                    return CreateMessage<Msg14004.Push14004>(jsonString);
                case "14005":
                    return CreateMessage<Msg14005.Response14005>(jsonString);
                case "14007":
                    return CreateMessage<Msg14007.Response14007>(jsonString);
                case "14009":
                    return CreateMessage<Msg14009.Response14009>(jsonString);

                case "14002":
                    return CreateMessage<Msg14002.Push14002>(jsonString);
                case "14003":
                    return CreateMessage<Msg14003.Response14003>(jsonString);

                case "16301":
                    return CreateMessage<Msg16301.Response16301>(jsonString);
                case "16302":
                    return CreateMessage<Msg16302.Push16302>(jsonString);
                case "16303":
                    return CreateMessage<Msg16303.Response16303>(jsonString);
                case "16304":
                    return CreateMessage<Msg16304.Push16304>(jsonString);
                case "16305":
                    return CreateMessage<Msg16305.Response16305>(jsonString);
                case "16306":
                    return CreateMessage<Msg16306.Push16306>(jsonString);
                case "16307":
                    return CreateMessage<Msg16307.Response16307>(jsonString);
                case "16308":
                    return CreateMessage<Msg16308.Push16308>(jsonString);
                case "16309":
                    return CreateMessage<Msg16309.Response16309>(jsonString);
                case "16310":
                    return CreateMessage<Msg16310.Push16310>(jsonString);
                case "16311":
                    return CreateMessage<Msg16311.Response16311>(jsonString);
                case "16312":
                    return CreateMessage<Msg16312.Push16312>(jsonString);
                case "16313":
                    return CreateMessage<Msg16313.Response16313>(jsonString);
                case "16314":
                    return CreateMessage<Msg16314.Push16314>(jsonString);
                case "16315":
                    return CreateMessage<Msg16315.Response16315>(jsonString);
                case "16316":
                    return CreateMessage<Msg16316.Push16316>(jsonString);
                case "16317":
                    return CreateMessage<Msg16317.Response16317>(jsonString);
                case "16318":
                    return CreateMessage<Msg16318.Push16318>(jsonString);
                case "16319":
                    return CreateMessage<Msg16319.Response16319>(jsonString);
                case "16320":
                    return CreateMessage<Msg16320.Push16320>(jsonString);
                case "16321":
                    return CreateMessage<Msg16321.Response16321>(jsonString);
                case "16322":
                    return CreateMessage<Msg16322.Push16322>(jsonString);
                case "16323":
                    return CreateMessage<Msg16323.Response16323>(jsonString);
                case "16325":
                    return CreateMessage<Msg16325.Response16325>(jsonString);
                case "16327":
                    // This is qualified with Const. The neighbouring cases in this group resolve
                    // their types unqualified.
                    return CreateMessage<Const.Msg16327.Response16327>(jsonString);

                case "16371":
                    return CreateMessage<Msg16371.Response16371>(jsonString);
                case "16373":
                    return CreateMessage<Msg16373.Response16373>(jsonString);

                case "16361":
                    return CreateMessage<Msg16361.Response16361>(jsonString);
                case "16368":
                    return CreateMessage<Msg16368.Push16368>(jsonString);
                case "16363":
                    return CreateMessage<Msg16363.Response16363>(jsonString);
                case "16366":
                    return CreateMessage<Msg16366.Push16366>(jsonString);

                case "16383":
                    return CreateMessage<Msg16383.Response16383>(jsonString);
                case "16384":
                    return CreateMessage<Msg16384.Push16384>(jsonString);
                case "16385":
                    return CreateMessage<Msg16385.Response16385>(jsonString);
                case "16387":
                    return CreateMessage<Msg16387.Response16387>(jsonString);
                case "16389":
                    return CreateMessage<Msg16389.Response16389>(jsonString);
                case "16391":
                    return CreateMessage<Msg16391.Response16391>(jsonString);
                case "16393":
                    return CreateMessage<Msg16393.Response16393>(jsonString);

                case "16401":
                    return CreateMessage<Msg16401.Response16401>(jsonString);
                case "16402":
                    return CreateMessage<Msg16402.Push16402>(jsonString);
                case "16403":
                    return CreateMessage<Msg16403.Response16403>(jsonString);
                case "16404":
                    return CreateMessage<Msg16404.Push16404>(jsonString);
                case "16405":
                    return CreateMessage<Msg16405.Response16405>(jsonString);
                case "16406":
                    return CreateMessage<Msg16406.Push16406>(jsonString);
                case "16407":
                    return CreateMessage<Msg16407.Response16407>(jsonString);
                case "16408":
                    return CreateMessage<Msg16408.Push16408>(jsonString);
                case "16409":
                    return CreateMessage<Msg16409.Response16409>(jsonString);
                case "16410":
                    return CreateMessage<Msg16410.Push16410>(jsonString);
                case "16411":
                    return CreateMessage<Msg16411.Response16411>(jsonString);
                case "16412":
                    return CreateMessage<Msg16412.Push16412>(jsonString);
                case "16413":
                    return CreateMessage<Msg16413.Response16413>(jsonString);
                case "16414":
                    return CreateMessage<Msg16414.Push16414>(jsonString);
                case "16415":
                    return CreateMessage<Msg16415.Response16415>(jsonString);
                case "16416":
                    return CreateMessage<Msg16416.Push16416>(jsonString);
                case "16417":
                    return CreateMessage<Msg16417.Response16417>(jsonString);
                case "16418":
                    return CreateMessage<Msg16418.Push16418>(jsonString);
                case "16419":
                    return CreateMessage<Msg16419.Response16419>(jsonString);
                case "16420":
                    return CreateMessage<Msg16420.Push16420>(jsonString);
                case "16421":
                    return CreateMessage<Msg16421.Response16421>(jsonString);
                case "16422":
                    return CreateMessage<Msg16422.Push16422>(jsonString);
                case "16423":
                    return CreateMessage<Msg16423.Response16423>(jsonString);
                case "16424":
                    return CreateMessage<Msg16424.Push16424>(jsonString);
                case "16425":
                    return CreateMessage<Msg16425.Response16425>(jsonString);
                case "16427":
                    return CreateMessage<Msg16427.Response16427>(jsonString);
                case "16429":
                    return CreateMessage<Msg16429.Response16429>(jsonString);
                case "16431":
                    return CreateMessage<Msg16431.Response16431>(jsonString);
                case "16433":
                    // This is qualified with Const. The rest of this group does not use that
                    // prefix.
                    return CreateMessage<Const.Msg16433.Response16433>(jsonString);
                case "16435":
                    return CreateMessage<Msg16435.Response16435>(jsonString);
                case "16437":
                    return CreateMessage<Msg16437.Response16437>(jsonString);
                case "16439":
                    return CreateMessage<Msg16439.Response16439>(jsonString);

                case "16701":
                    return CreateMessage<Msg16701.Response16701>(jsonString);
                case "16702":
                    return CreateMessage<Msg16702.Push16702>(jsonString);
                case "16703":
                    return CreateMessage<Msg16703.Response16703>(jsonString);
                case "16705":
                    return CreateMessage<Msg16705.Response16705>(jsonString);

                case "16751":
                    return CreateMessage<Msg16751.Response16751>(jsonString);
                case "16752":
                    return CreateMessage<Msg16752.Push16752>(jsonString);

                case "16951":
                    return CreateMessage<Msg16951.Response16951>(jsonString);

                case "16953":
                    return CreateMessage<Msg16953.Response16953>(jsonString);

                case "17031":
                    return CreateMessage<Msg17031.Response17031>(jsonString);
                case "17032":
                    return CreateMessage<Msg17032.Push17032>(jsonString);
                case "17033":
                    return CreateMessage<Msg17033.Response17033>(jsonString);
                case "17035":
                    return CreateMessage<Msg17035.Response17035>(jsonString);

                case "16451":
                    return CreateMessage<Msg16451.Response16451>(jsonString);
                case "16452":
                    return CreateMessage<Msg16452.Push16452>(jsonString);

                case "16463":
                    return CreateMessage<Msg16463.Response16463>(jsonString);

                case "16465":
                    return CreateMessage<Msg16465.Response16465>(jsonString);

                case "16481":
                    return CreateMessage<Msg16481.Response16481>(jsonString);
                case "16483":
                    return CreateMessage<Msg16483.Response16483>(jsonString);
                case "16485":
                    return CreateMessage<Msg16485.Response16485>(jsonString);
                case "16487":
                    return CreateMessage<Msg16487.Response16487>(jsonString);
                case "16489":
                    return CreateMessage<Msg16489.Response16489>(jsonString);
                
                case "16501":
                    return CreateMessage<Msg16501.Response16501>(jsonString);
                case "16503":
                    return CreateMessage<Msg16503.Response16503>(jsonString);
                case "16505":
                    return CreateMessage<Msg16505.Response16505>(jsonString);
                case "16507":
                    return CreateMessage<Msg16507.Response16507>(jsonString);
                case "16509":
                    return CreateMessage<Msg16509.Response16509>(jsonString);
                case "16511":
                    return CreateMessage<Msg16511.Response16511>(jsonString);
                
                case "16521":
                    return CreateMessage<Msg16521.Response16521>(jsonString);
                case "16522":
                    return CreateMessage<Msg16522.Push16522>(jsonString);
                case "16523":
                    return CreateMessage<Msg16523.Response16523>(jsonString);
                
                case "16525":
                    return CreateMessage<Msg16525.Response16525>(jsonString);
                
                case "16527":
                    return CreateMessage<Msg16527.Response16527>(jsonString);
                
                case "10413":
                    return CreateMessage<Msg10413.Response10413>(jsonString);
                case "10415":
                    return CreateMessage<Msg10415.Response10415>(jsonString);
                case "10417":
                    return CreateMessage<Msg10417.Response10417>(jsonString);
                case "10419":
                    return CreateMessage<Msg10419.Response10419>(jsonString);
                case "10421":
                    return CreateMessage<Msg10421.Response10421>(jsonString);
                
                case "17001":
                    return CreateMessage<Msg17001.Response17001>(jsonString);
                case "17003":
                    return CreateMessage<Msg17003.Response17003>(jsonString);
                case "17011":
                    return CreateMessage<Msg17011.Response17011>(jsonString);
                case "17013":
                    return CreateMessage<Msg17013.Response17013>(jsonString);

                case "16801":
                    return CreateMessage<Msg16801.Response16801>(jsonString);
                case "16802":
                    return CreateMessage<Msg16802.Push16802>(jsonString);
                case "16803":
                    return CreateMessage<Msg16803.Response16803>(jsonString);
                case "16805":
                    return CreateMessage<Msg16805.Response16805>(jsonString);
                case "16807":
                    return CreateMessage<Msg16807.Response16807>(jsonString);
                case "16809":
                    return CreateMessage<Msg16809.Response16809>(jsonString);
                case "16811":
                    return CreateMessage<Msg16811.Response16811>(jsonString);
                case "16813":
                    return CreateMessage<Msg16813.Response16813>(jsonString);
                case "16814":
                    return CreateMessage<Msg16814.Push16814>(jsonString);
                case "16815":
                    return CreateMessage<Msg16815.Response16815>(jsonString);
                case "16821":
                    return CreateMessage<Msg16821.Response16821>(jsonString);
                case "16823":
                    return CreateMessage<Msg16823.Response16823>(jsonString);
                case "16824":
                    return CreateMessage<Msg16824.Push16824>(jsonString);
                case "16825":
                    return CreateMessage<Msg16825.Response16825>(jsonString);
                case "16827":
                    return CreateMessage<Msg16827.Response16827>(jsonString);
                case "16829":
                    return CreateMessage<Msg16829.Response16829>(jsonString);
                case "16831":
                    return CreateMessage<Msg16831.Response16831>(jsonString);

                case "17041":
                    return CreateMessage<Msg17041.Response17041>(jsonString);
                case "17043":
                    return CreateMessage<Msg17043.Response17043>(jsonString);

                case "17091":
                    return CreateMessage<Msg17091.Response17091>(jsonString);
                case "17092":
                    return CreateMessage<Msg17092.Push17092>(jsonString);
                case "17093":
                    return CreateMessage<Msg17093.Response17093>(jsonString);
                case "17095":
                    return CreateMessage<Msg17095.Response17095>(jsonString);

                case "17071":
                    return CreateMessage<Msg17071.Response17071>(jsonString);
                case "17072":
                    return CreateMessage<Msg17072.Push17072>(jsonString);
                case "17073":
                    return CreateMessage<Msg17073.Response17073>(jsonString);
                case "17075":
                    return CreateMessage<Msg17075.Response17075>(jsonString);
                case "17077":
                    return CreateMessage<Msg17077.Response17077>(jsonString);
                case "17079":
                    return CreateMessage<Msg17079.Response17079>(jsonString);
                case "17081":
                    return CreateMessage<Msg17081.Response17081>(jsonString);
                case "17083":
                    return CreateMessage<Msg17083.Response17083>(jsonString);
                case "17085":
                    return CreateMessage<Msg17085.Response17085>(jsonString);

                case "17311":
                    return CreateMessage<Msg17311.Response17311>(jsonString);
                case "17313":
                    return CreateMessage<Msg17313.Response17313>(jsonString);
                
                case "17321":
                    return CreateMessage<Msg17321.Response17321>(jsonString);
                case "17323":
                    return CreateMessage<Msg17323.Response17323>(jsonString);
                
                case "17331":
                    return CreateMessage<Msg17331.Response17331>(jsonString);
                case "17333":
                    return CreateMessage<Msg17333.Response17333>(jsonString);
                
                case "10821":
                    return CreateMessage<Msg10821.Response10821>(jsonString);
                case "10824":
                    return CreateMessage<Msg10824.Push10824>(jsonString);
                
                case "16471":
                    return CreateMessage<Msg16471.Response16471>(jsonString);
                case "16473":
                    return CreateMessage<Msg16473.Response16473>(jsonString);
                case "16475":
                    return CreateMessage<Msg16475.Response16475>(jsonString);
                case "16472":
                    return CreateMessage<Msg16472.Push16472>(jsonString);
                case "16474":
                    return CreateMessage<Msg16474.Push16474>(jsonString);
                case "16477":
                    return CreateMessage<Msg16477.Response16477>(jsonString);
                
                case "10085":
                    return CreateMessage<Msg10085.Response10085>(jsonString);
                
                case "16851":
                    return CreateMessage<Msg16851.Response16851>(jsonString);
                case "16852":
                    return CreateMessage<Msg16852.Push16852>(jsonString);
                case "16853":
                    return CreateMessage<Msg16853.Response16853>(jsonString);
                case "16854":
                    return CreateMessage<Msg16854.Push16854>(jsonString);
                case "16855":
                    return CreateMessage<Msg16855.Response16855>(jsonString);
                case "16857":
                    return CreateMessage<Msg16857.Response16857>(jsonString);
                case "16859":
                    return CreateMessage<Msg16859.Response16859>(jsonString);
                case "16861":
                    return CreateMessage<Msg16861.Response16861>(jsonString);
                case "16863":
                    return CreateMessage<Msg16863.Response16863>(jsonString);
                case "16865":
                    return CreateMessage<Msg16865.Response16865>(jsonString);
                
                case "16441":
                    return CreateMessage<Msg16441.Response16441>(jsonString);
                
                case "10087":
                    return CreateMessage<Msg10087.Response10087>(jsonString);
                case "10971":
                    return CreateMessage<Msg10971.Response10971>(jsonString);
                
                case "15019":
                    return CreateMessage<Msg15019.Response15019>(jsonString);
                case "15021":
                    return CreateMessage<Msg15021.Response15021>(jsonString);
                
                case "10081":
                    return CreateMessage<Msg10081.Response10081>(jsonString);
                case "16395":
                    return CreateMessage<Msg16395.Response16395>(jsonString);
                
                case "16397":
                    return CreateMessage<Msg16397.Response16397>(jsonString);
                case "16399":
                    return CreateMessage<Msg16399.Response16399>(jsonString);
                case "16541":
                    return CreateMessage<Msg16541.Response16541>(jsonString);
                case "16543":
                    return CreateMessage<Msg16543.Response16543>(jsonString);
                case "16545":
                    return CreateMessage<Msg16545.Response16545>(jsonString);
                case "16547":
                    return CreateMessage<Msg16547.Response16547>(jsonString);
                case "16549":
                    return CreateMessage<Msg16549.Response16549>(jsonString);
                
                case "16551":
                    return CreateMessage<Msg16551.Response16551>(jsonString);
                case "16553":
                    return CreateMessage<Msg16553.Response16553>(jsonString);
                case "16555":
                    return CreateMessage<Msg16555.Response16555>(jsonString);
                case "16557":
                    return CreateMessage<Msg16557.Response16557>(jsonString);
                
                case "16631":
                    return CreateMessage<Msg16631.Response16631>(jsonString);
                
                case "16633":
                    return CreateMessage<Msg16633.Response16633>(jsonString);
                case "16635":
                    return CreateMessage<Msg16635.Response16635>(jsonString);
                case "16632":
                    return CreateMessage<Msg16632.Push16632>(jsonString);
                
                case "16637":
                    return CreateMessage<Msg16637.Response16637>(jsonString);
                case "16639":
                    return CreateMessage<Msg16639.Response16639>(jsonString);
                
                case "10702":
                    return CreateMessage<Msg10702.Push10702>(jsonString);
                
                case "16902":
                    return CreateMessage<Msg16902.Push16902>(jsonString);
                
                case "16901":
                    return CreateMessage<Msg16901.Response16901>(jsonString);
                case "16903":
                    return CreateMessage<Msg16903.Response16903>(jsonString);
                case "16905":
                    return CreateMessage<Msg16905.Response16905>(jsonString);
                case "16907":
                    return CreateMessage<Msg16907.Response16907>(jsonString);
                case "16909":
                    return CreateMessage<Msg16909.Response16909>(jsonString);
                
                case "16911":
                    return CreateMessage<Msg16911.Response16911>(jsonString);
                case "16913":
                    return CreateMessage<Msg16913.Response16913>(jsonString);
                case "16915":
                    return CreateMessage<Msg16915.Response16915>(jsonString);
                
                case "16601":
                    return CreateMessage<Msg16601.Response16601>(jsonString);
                case "16603":
                    return CreateMessage<Msg16603.Response16603>(jsonString);
                case "16605":
                    return CreateMessage<Msg16605.Response16605>(jsonString);
                case "16609":
                    return CreateMessage<Msg16609.Response16609>(jsonString);
                case "16611":
                    return CreateMessage<Msg16611.Response16611>(jsonString);
                case "16613":
                    return CreateMessage<Msg16613.Response16613>(jsonString);
                case "16615":
                    return CreateMessage<Msg16615.Response16615>(jsonString);
                case "16617":
                    return CreateMessage<Msg16617.Response16617>(jsonString);
                case "16619":
                    return CreateMessage<Msg16619.Response16619>(jsonString);
                case "16621":
                    return CreateMessage<Msg16621.Response16621>(jsonString);
                
                
                case "19001":
                    return CreateMessage<Msg19001.Response19001>(jsonString);
                case "19003":
                    return CreateMessage<Msg19003.Response19003>(jsonString);
                case "19005":
                    return CreateMessage<Msg19005.Response19005>(jsonString);
                
                case "19011":
                    return CreateMessage<Msg19011.Response19011>(jsonString);

                // A route that matches no case is logged with its code and yields null rather than
                // an exception, so one unrecognised message does not stop the caller. A null route
                // also lands here, because a C# switch on a null string matches no constant case.
                default:
                    // The log line includes the route so the missing code can be read from the log
                    // and added as a new case.
                    EDebug.Log("该消息未找到 route:" + route);
                    return null;

            }
        }

        /// <summary>
        /// This is the single parse point shared by every case. The constraint restricts T to
        /// Message subtypes, so the result can be returned as Message without a cast at the call
        /// site. It returns whatever JSON.parse yields, with no extra check.
        /// </summary>
        private static Message CreateMessage<T>(string jsonString) where T : Message
        {
            // Any exception thrown by the parser for bad input is not caught here and passes to
            // the caller of CreateMessage.
            T msg = JSON.parse<T>(jsonString);
            return msg;
        }
    }
}
