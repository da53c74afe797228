/*
 * Turns a message that arrives as a route string plus a JSON body into a typed message object. The
 * public CreateMessage looks the route up in one large switch and picks the message class
 * registered for it. It then hands the body to the private generic CreateMessage, which parses it
 * into that class with JSON.parse and returns it as the shared base type Message. Only the route
 * decides the class; the JSON text is never examined to choose one. Routes without a case are
 * logged through EDebug.Log and produce null. No state is kept between calls, and the two methods
 * need no order of calls.
 */
using Net;
using UnityEngine;


namespace Net
{
    /// <summary>
    /// The class is static and has no fields, so each call stands on its own and needs no setup or
    /// instance to manage. Registering another message route means adding one case to the switch
    /// below. Nothing else in this class lists routes or message classes, so the switch is the
    /// single place where a route is tied to the class its body is parsed into.
    /// </summary>
    public static class ServerMessageFactory
    {
        /// <summary>
        /// Returns the parsed message for a route, or null when the route has no case. The declared
        /// result is Message, so a caller that needs the fields of one class has to cast to the
        /// class its case names; route "10001", for example, yields a Response10001 typed as
        /// Message. Exceptions raised while parsing are not caught here and reach the caller
        /// unchanged.
        /// </summary>
        public static Message CreateMessage(string route, string jsonString)
        {
            // The route is matched as a whole, case-sensitive string, not as a number: "10001"
            // selects the first case, while "010001", " 10001" or "10001 " match nothing and fall
            // to default. A null route also matches no constant case and lands in default. C#
            // rejects duplicate case labels at compile time, so each route can be registered only
            // once, and the order of the cases has no effect on which one is chosen.
            switch (route)
            {
                // Across the whole switch every odd route is mapped to a class whose name begins
                // with Response, and all even routes but two are mapped to one beginning with
                // Push. Both kinds go through the same parse step and come back as plain Message
                // values, so the prefix only changes which class the caller receives. In this run
                // the odd routes 10001 to 10019 appear without a gap.
                case "10001":
                    return CreateMessage<Response10001>(jsonString);
                case "10003":
                    return CreateMessage<Response10003>(jsonString);
                case "10005":
                    return CreateMessage<Response10005>(jsonString);
                case "10007":
                    return CreateMessage<Response10007>(jsonString);
                case "10009":
                    return CreateMessage<Response10009>(jsonString);
                case "10011":
                    return CreateMessage<Response10011>(jsonString);
                case "10013":
                    return CreateMessage<Response10013>(jsonString);
                case "10015":
                    return CreateMessage<Response10015>(jsonString);
                case "10017":
                    return CreateMessage<Response10017>(jsonString);
                // "10018" is the only even route inside this run. Together with 10002 to 10016 and
                // 10020, which are registered in later groups, every even route from 10002 to
                // 10020 has a case and maps to a Push class.
                case "10018":
                    return CreateMessage<Push10018>(jsonString);
                case "10019":
                    return CreateMessage<Response10019>(jsonString);
                // "10029" is listed apart from the other 1002x routes, which come further down
                // next to Push10020. Because case order carries no meaning, splitting neighbouring
                // routes across the switch is harmless, but anyone searching for a route has to
                // scan the whole switch rather than one numeric block.
                case "10029":
                    return CreateMessage<Response10029>(jsonString);
                // The 146 routes are the odd values 14601 to 14609 that follow. "14551" sits in
                // front of them, while the other 145 routes, 14501 to 14503, are registered in a
                // group further down.
                case "14551":
                    return CreateMessage<Response14551>(jsonString);
                case "14601":
                    return CreateMessage<Response14601>(jsonString);
                case "14603":
                    return CreateMessage<Response14603>(jsonString);
                case "14605":
                    return CreateMessage<Response14605>(jsonString);
                case "14607":
                    return CreateMessage<Response14607>(jsonString);
                case "10065":
                    return CreateMessage<Response10053>(jsonString);
                case "14609":
                    return CreateMessage<Response14609>(jsonString);
                // The odd routes 10071 to 10079 form an unbroken run. The nearby routes 10081,
                // 10085 and 10087 are registered near the end of the switch instead. An even route
                // in this span, such as "10080", has no case and reaches default, so the method
                // returns null for it.
                case "10071":
                    return CreateMessage<Response10071>(jsonString);
                case "10073":
                    return CreateMessage<Response10073>(jsonString);
                case "10075":
                    return CreateMessage<Response10075>(jsonString);
                case "10077":
                    return CreateMessage<Response10077>(jsonString);
                case "10079":
                    return CreateMessage<Response10079>(jsonString);
                // "20000" is the only registered route whose first digit is 2. No route between
                // 19011 and 20000 is registered, so a value such as "19999" returns null.
                case "20000":
                    return CreateMessage<Push20000>(jsonString);
                // "10083" stands alone here; its odd neighbour 10081 is registered much further
                // down, so the two are reached from different parts of the switch even though they
                // differ by two.
                case "10083":
                    return CreateMessage<Response10083>(jsonString);
                // Among the 103 routes the odd values 10301 to 10309 and 10315 to 10329 are
                // registered here, with 10335 and 10339 as well. No case exists for 10311 or
                // 10313, so those routes return null. "10314" is the only even 103 route in this
                // stretch; 10302 to 10312 are registered together in the push groups lower down.
                case "10301":
                    return CreateMessage<Response10301>(jsonString);
                case "10314":
                    return CreateMessage<Push10314>(jsonString);
                case "10303":
                    return CreateMessage<Response10303>(jsonString);
                case "10305":
                    return CreateMessage<Response10305>(jsonString);
                case "10307":
                    return CreateMessage<Response10307>(jsonString);
                case "10309":
                    return CreateMessage<Response10309>(jsonString);
                case "10339":
                    return CreateMessage<Response10339>(jsonString);
                // The odd run resumes at 10315 and continues without a gap through 10329, with
                // "10339" placed just before it and "10335" in a later group.
                case "10315":
                    return CreateMessage<Response10315>(jsonString);
                case "10317":
                    return CreateMessage<Response10317>(jsonString);
                case "10319":
                    return CreateMessage<Response10319>(jsonString);
                case "10321":
                    return CreateMessage<Response10321>(jsonString);
                case "10323":
                    return CreateMessage<Response10323>(jsonString);
                case "10325":
                    return CreateMessage<Response10325>(jsonString);
                case "10327":
                    return CreateMessage<Response10327>(jsonString);
                case "10329":
                    return CreateMessage<Response10329>(jsonString);
                // Only the three odd routes 10501, 10503 and 10505 begin with 105. No Push class
                // is registered for this prefix, so an even route such as "10502" has no case and
                // returns null.
                case "10501":
                    return CreateMessage<Response10501>(jsonString);
                case "10503":
                    return CreateMessage<Response10503>(jsonString);
                case "10505":
                    return CreateMessage<Response10505>(jsonString);

                // These three routes do not share a numeric range; they are grouped only by
                // placement, and moving any of them elsewhere in the switch would not change what
                // they return.
                case "10035":
                    return CreateMessage<Response10035>(jsonString);
                case "10335":
                    return CreateMessage<Response10335>(jsonString);
                case "16101":
                    return CreateMessage<Response16101>(jsonString);

                // The odd 104 routes from 10401 to 10421 are split over three places: 10401 to
                // 10409 here, 10411 further down beside 10039, and 10413 to 10421 near the end.
                // Taken together they cover every odd value from 10401 to 10421, so no odd route
                // in that span falls to default.
                case "10401":
                    return CreateMessage<Response10401>(jsonString);
                case "10403":
                    return CreateMessage<Response10403>(jsonString);
                case "10405":
                    return CreateMessage<Response10405>(jsonString);
                case "10407":
                    return CreateMessage<Response10407>(jsonString);
                case "10409":
                    return CreateMessage<Response10409>(jsonString);

                // The 143 routes register a Response class for every odd value from 14301 to 14313
                // and a single Push class at 14302. The other even values in the range, such as
                // "14304", have no case and return null.
                case "14301":
                    return CreateMessage<Response14301>(jsonString);
                case "14302":
                    return CreateMessage<Push14302>(jsonString);
                case "14303":
                    return CreateMessage<Response14303>(jsonString);
                case "14305":
                    return CreateMessage<Response14305>(jsonString);
                case "14307":
                    return CreateMessage<Response14307>(jsonString);
                case "14309":
                    return CreateMessage<Response14309>(jsonString);
                case "14311":
                    return CreateMessage<Response14311>(jsonString);
                case "14313":
                    return CreateMessage<Response14313>(jsonString);

                // The odd 14501 and 14503 frame the even 14502 here. "14551", registered in an
                // earlier group, is the only other route that begins with 145.
                case "14501":
                    return CreateMessage<Response14501>(jsonString);
                case "14502":
                    return CreateMessage<Push14502>(jsonString);
                case "14503":
                    return CreateMessage<Response14503>(jsonString);

                // Four of the odd 126 routes between 12675 and 12685 are here; 12675 and 12683 are
                // registered in a later group. With 12671, 12673, 12687 and 12689 also present
                // elsewhere, every odd route from 12671 to 12689 has a case.
                case "12677":
                    return CreateMessage<Response12677>(jsonString);
                case "12679":
                    return CreateMessage<Response12679>(jsonString);
                case "12681":
                    return CreateMessage<Response12681>(jsonString);
                case "12685":
                    return CreateMessage<Response12685>(jsonString);

                // "15300" maps to a Push class, while the odd routes 15301 to 15311 map to
                // Response classes. "16341" is placed in this group even though its digits belong
                // with the 163 routes much further down; position has no bearing on matching.
                case "15311":
                    return CreateMessage<Response15311>(jsonString);
                case "16341":
                    return CreateMessage<Response16341>(jsonString);
                case "15300":
                    return CreateMessage<Push15300>(jsonString);
                case "15301":
                    return CreateMessage<Response15301>(jsonString);
                case "15303":
                    return CreateMessage<Response15303>(jsonString);
                case "15305":
                    return CreateMessage<Response15305>(jsonString);
                case "15307":
                    return CreateMessage<Response15307>(jsonString);
                case "15309":
                    return CreateMessage<Response15309>(jsonString);

                // Within the 1002x routes the cases are not in numeric order: "10027" comes before
                // "10025". Order inside a C# switch carries no meaning, so the two can be swapped
                // or moved without changing any result.
                case "10020":
                    return CreateMessage<Push10020>(jsonString);
                case "10021":
                    return CreateMessage<Response10021>(jsonString);
                case "10023":
                    return CreateMessage<Response10023>(jsonString);
                case "10027":
                    return CreateMessage<Response10027>(jsonString);
                case "10025":
                    return CreateMessage<Response10025>(jsonString);

                // "10031" and "10033" are registered in different groups, as are "10049" and the
                // 1005x routes. For matching, all that matters is that each route string appears
                // in exactly one case.
                case "10031":
                    return CreateMessage<Response10031>(jsonString);

                case "10049":
                    return CreateMessage<Response10049>(jsonString);

                // These four routes belong to different ranges. 12063 and 12065 fill the gap
                // between 12061 and 12067 in the 120 group lower down, so that group only reads as
                // a complete run when this one is taken into account.
                case "10037":
                    return CreateMessage<Response10037>(jsonString);
                case "10057":
                    return CreateMessage<Response10057>(jsonString);
                case "12063":
                    return CreateMessage<Response12063>(jsonString);
                case "12065":
                    return CreateMessage<Response12065>(jsonString);

                // The odd routes 10801 to 10819 run without a gap. The even 108 routes registered
                // anywhere are only 10802, 10804, 10806 and 10824, so a route such as "10808" has
                // no case and returns null.
                case "10801":
                    return CreateMessage<Response10801>(jsonString);
                case "10803":
                    return CreateMessage<Response10803>(jsonString);
                case "10805":
                    return CreateMessage<Response10805>(jsonString);
                case "10807":
                    return CreateMessage<Response10807>(jsonString);
                case "10809":
                    return CreateMessage<Response10809>(jsonString);
                case "10811":
                    return CreateMessage<Response10811>(jsonString);
                case "10813":
                    return CreateMessage<Response10813>(jsonString);
                case "10815":
                    return CreateMessage<Response10815>(jsonString);
                case "10817":
                    return CreateMessage<Response10817>(jsonString);
                case "10819":
                    return CreateMessage<Response10819>(jsonString);

                // This is the only registration of "11157". The 111 group lower down runs through
                // 11151 to 11179 but does not list 11157, so this case alone keeps that route from
                // reaching default.
                case "11157":
                    return CreateMessage<Response11157>(jsonString);

                // The 108 routes from 10851 to 10877 are all odd and are not listed in numeric
                // order. Combined with 10861 and 10865 to 10871, which are registered in later
                // groups, every odd value from 10851 to 10877 has a case.
                case "10851":
                    return CreateMessage<Response10851>(jsonString);
                case "10853":
                    return CreateMessage<Response10853>(jsonString);
                case "10863":
                    return CreateMessage<Response10863>(jsonString);
                case "10877":
                    return CreateMessage<Response10877>(jsonString);
                case "10873":
                    return CreateMessage<Response10873>(jsonString);
                case "10875":
                    return CreateMessage<Response10875>(jsonString);
                case "10855":
                    return CreateMessage<Response10855>(jsonString);
                case "10857":
                    return CreateMessage<Response10857>(jsonString);
                case "10859":
                    return CreateMessage<Response10859>(jsonString);
                // "12255" joins the odd 122 routes 12245 to 12251 and 12257 registered further
                // down; 12253 has no case anywhere and returns null. "10033" sits in this group
                // only by placement.
                case "12255":
                    return CreateMessage<Response12255>(jsonString);
                case "10033":
                    return CreateMessage<Response10033>(jsonString);
                // The even routes 15102 to 15110 map to Push classes and the odd routes 15101 to
                // 15119 to Response classes, with the pushes listed first. An even value past the
                // pushes, such as "15112", has no case and returns null.
                case "15102":
                    return CreateMessage<Push15102>(jsonString);
                case "15104":
                    return CreateMessage<Push15104>(jsonString);
                case "15106":
                    return CreateMessage<Push15106>(jsonString);
                case "15108":
                    return CreateMessage<Push15108>(jsonString);
                case "15110":
                    return CreateMessage<Push15110>(jsonString);
                case "15101":
                    return CreateMessage<Response15101>(jsonString);
                case "15103":
                    return CreateMessage<Response15103>(jsonString);
                case "15105":
                    return CreateMessage<Response15105>(jsonString);
                case "15107":
                    return CreateMessage<Response15107>(jsonString);
                case "15109":
                    return CreateMessage<Response15109>(jsonString);
                case "15111":
                    return CreateMessage<Response15111>(jsonString);
                case "15113":
                    return CreateMessage<Response15113>(jsonString);
                case "15115":
                    return CreateMessage<Response15115>(jsonString);
                case "15117":
                    return CreateMessage<Response15117>(jsonString);
                case "15119":
                    return CreateMessage<Response15119>(jsonString);
                // "15000" is the only Push route of the 150 range. The odd routes 15001 to 15017
                // follow here and 15019 and 15021 are registered near the end, so every odd value
                // from 15001 to 15021 resolves to a class.
                case "15000":
                    return CreateMessage<Push15000>(jsonString);
                case "15001":
                    return CreateMessage<Response15001>(jsonString);
                case "15003":
                    return CreateMessage<Response15003>(jsonString);
                case "15005":
                    return CreateMessage<Response15005>(jsonString);
                case "15007":
                    return CreateMessage<Response15007>(jsonString);
                case "15009":
                    return CreateMessage<Response15009>(jsonString);
                case "15011":
                    return CreateMessage<Response15011>(jsonString);
                case "15013":
                    return CreateMessage<Response15013>(jsonString);
                case "15015":
                    return CreateMessage<Response15015>(jsonString);
                case "15017":
                    return CreateMessage<Response15017>(jsonString);

                // The four odd routes 10701 to 10707 are registered here. The only even 107 route,
                // 10702, is registered near the end of the switch.
                case "10701":
                    return CreateMessage<Response10701>(jsonString);
                case "10703":
                    return CreateMessage<Response10703>(jsonString);
                case "10705":
                    return CreateMessage<Response10705>(jsonString);
                case "10707":
                    return CreateMessage<Response10707>(jsonString);

                // The odd routes 10901 to 10907 are registered together here; 10902 is their only
                // even neighbour with a case, registered in the push groups below.
                case "10901":
                    return CreateMessage<Response10901>(jsonString);
                case "10903":
                    return CreateMessage<Response10903>(jsonString);
                case "10905":
                    return CreateMessage<Response10905>(jsonString);
                case "10907":
                    return CreateMessage<Response10907>(jsonString);

                // 10039, 10041 and 10043 are three consecutive odd routes. The next odd values,
                // 10045 and 10047, have no case, so those routes reach default and return null.
                case "10039":
                    return CreateMessage<Response10039>(jsonString);
                case "10041":
                    return CreateMessage<Response10041>(jsonString);
                case "10043":
                    return CreateMessage<Response10043>(jsonString);
                case "10411":
                    return CreateMessage<Response10411>(jsonString);
                case "10063":
                    return CreateMessage<Response10063>(jsonString);
                
                // The 110 group registers every odd route from 11051 to 11063, and the 120 group
                // every odd route from 12001 to 12029. The even routes 11052, 12002 and 12006 are
                // registered later in the push groups; no other even route in these ranges has a
                // case.
                case "11051":
                    return CreateMessage<Response11051>(jsonString);
                case "11053":
                    return CreateMessage<Response11053>(jsonString);
                case "11055":
                    return CreateMessage<Response11055>(jsonString);
                case "11057":
                    return CreateMessage<Response11057>(jsonString);
                case "11059":
                    return CreateMessage<Response11059>(jsonString);
                case "11061":
                    return CreateMessage<Response11061>(jsonString);
                case "11063":
                    return CreateMessage<Response11063>(jsonString);
                case "12001":
                    return CreateMessage<Response12001>(jsonString);
                case "12003":
                    return CreateMessage<Response12003>(jsonString);
                case "12005":
                    return CreateMessage<Response12005>(jsonString);
                case "12007":
                    return CreateMessage<Response12007>(jsonString);
                case "12009":
                    return CreateMessage<Response12009>(jsonString);
                case "12011":
                    return CreateMessage<Response12011>(jsonString);
                case "12013":
                    return CreateMessage<Response12013>(jsonString);
                case "12015":
                    return CreateMessage<Response12015>(jsonString);
                case "12017":
                    return CreateMessage<Response12017>(jsonString);
                case "12019":
                    return CreateMessage<Response12019>(jsonString);
                case "12021":
                    return CreateMessage<Response12021>(jsonString);
                case "12023":
                    return CreateMessage<Response12023>(jsonString);
                case "12025":
                    return CreateMessage<Response12025>(jsonString);
                case "12027":
                    return CreateMessage<Response12027>(jsonString);
                case "12029":
                    return CreateMessage<Response12029>(jsonString);

                // The odd routes 10951 to 10969 appear out of numeric order, yet all ten values in
                // that span are present. 10971 is added near the end, and the even routes 10952 to
                // 10958 appear in the push groups.
                case "10957":
                    return CreateMessage<Response10957>(jsonString);
                case "10953":
                    return CreateMessage<Response10953>(jsonString);
                case "10951":
                    return CreateMessage<Response10951>(jsonString);
                case "10955":
                    return CreateMessage<Response10955>(jsonString);
                case "10961":
                    return CreateMessage<Response10961>(jsonString);
                case "10963":
                    return CreateMessage<Response10963>(jsonString);
                case "10959":
                    return CreateMessage<Response10959>(jsonString);
                case "10965":
                    return CreateMessage<Response10965>(jsonString);
                case "10967":
                    return CreateMessage<Response10967>(jsonString);
                case "10969":
                    return CreateMessage<Response10969>(jsonString);
                
                // Every odd route from 12179 to 12215 is registered in this group. With 12217 to
                // 12243 in a later group and 12245 to 12251 further on here, the odd routes run
                // unbroken from 12179 to 12251.
                case "12179":
                    return CreateMessage<Response12179>(jsonString);
                case "12181":
                    return CreateMessage<Response12181>(jsonString);
                case "12183":
                    return CreateMessage<Response12183>(jsonString);
                case "12185":
                    return CreateMessage<Response12185>(jsonString);
                case "12187":
                    return CreateMessage<Response12187>(jsonString);
                case "12189":
                    return CreateMessage<Response12189>(jsonString);
                case "12191":
                    return CreateMessage<Response12191>(jsonString);
                case "12193":
                    return CreateMessage<Response12193>(jsonString);
                case "12195":
                    return CreateMessage<Response12195>(jsonString);
                case "12197":
                    return CreateMessage<Response12197>(jsonString);
                case "12199":
                    return CreateMessage<Response12199>(jsonString);
                case "12201":
                    return CreateMessage<Response12201>(jsonString);
                case "12203":
                    return CreateMessage<Response12203>(jsonString);
                case "12205":
                    return CreateMessage<Response12205>(jsonString);
                case "12207":
                    return CreateMessage<Response12207>(jsonString);
                case "12209":
                    return CreateMessage<Response12209>(jsonString);
                case "12211":
                    return CreateMessage<Response12211>(jsonString);
                case "12213":
                    return CreateMessage<Response12213>(jsonString);
                case "12215":
                    return CreateMessage<Response12215>(jsonString);
                // "12216" is the even route after the odd run. Between 12180 and 12216 the only
                // other even routes with a case are 12182 and 12184, and each is registered in a
                // different group.
                case "12216":
                    return CreateMessage<Push12216>(jsonString);
                case "12245":
                    return CreateMessage<Response12245>(jsonString);
                case "12247":
                    return CreateMessage<Response12247>(jsonString);
                case "12249":
                    return CreateMessage<Response12249>(jsonString);
                case "12251":
                    return CreateMessage<Response12251>(jsonString);
                // After 12251 the odd run breaks: 12253, 12259 and 12263 have no case and return
                // null. 12255 is registered in an earlier group, and 12257, 12261 and 12265 to
                // 12271 are here.
                case "12257":
                    return CreateMessage<Response12257>(jsonString);
                case "12261":
                    return CreateMessage<Response12261>(jsonString);
                case "12265":
                    return CreateMessage<Response12265>(jsonString);
                case "12267":
                    return CreateMessage<Response12267>(jsonString);
                case "12269":
                    return CreateMessage<Response12269>(jsonString);
                // "12184" is placed after 12269 although numerically it belongs near the start of
                // this group; the position has no effect on lookup.
                case "12184":
                    return CreateMessage<Push12184>(jsonString);
                case "12271":
                    return CreateMessage<Response12271>(jsonString);

                // The odd routes 11151 to 11179 are covered here except 11157, which has its own
                // earlier case, and 11175, which has no case anywhere and therefore returns null.
                case "11151":
                    return CreateMessage<Response11151>(jsonString);
                case "11153":
                    return CreateMessage<Response11153>(jsonString);
                case "11155":
                    return CreateMessage<Response11155>(jsonString);
                case "11159":
                    return CreateMessage<Response11159>(jsonString);
                case "11161":
                    return CreateMessage<Response11161>(jsonString);
                case "11163":
                    return CreateMessage<Response11163>(jsonString);
                case "11165":
                    return CreateMessage<Response11165>(jsonString);
                case "11167":
                    return CreateMessage<Response11167>(jsonString);
                case "11169":
                    return CreateMessage<Response11169>(jsonString);
                case "11171":
                    return CreateMessage<Response11171>(jsonString);
                case "11173":
                    return CreateMessage<Response11173>(jsonString);
                case "11177":
                    return CreateMessage<Response11177>(jsonString);
                case "11179":
                    return CreateMessage<Response11179>(jsonString);

                // The odd routes 12051 to 12061 and 12067 to 12069 are here with the even "12052"
                // as a Push. 12063 and 12065 are registered in an earlier group and 12071 just
                // below, so the odd run reaches from 12051 to 12071.
                case "12051":
                    return CreateMessage<Response12051>(jsonString);
                case "12052":
                    return CreateMessage<Push12052>(jsonString);
                case "12053":
                    return CreateMessage<Response12053>(jsonString);
                case "12055":
                    return CreateMessage<Response12055>(jsonString);
                case "12057":
                    return CreateMessage<Response12057>(jsonString);
                case "12059":
                    return CreateMessage<Response12059>(jsonString);
                case "12061":
                    return CreateMessage<Response12061>(jsonString);
                case "12067":
                    return CreateMessage<Response12067>(jsonString);
                case "12069":
                    return CreateMessage<Response12069>(jsonString);

                // Every odd route from 12301 to 12329 is registered. The only even routes in this
                // range with a case are 12302, 12304 and 12306, listed further down.
                case "12301":
                    return CreateMessage<Response12301>(jsonString);
                case "12303":
                    return CreateMessage<Response12303>(jsonString);
                case "12305":
                    return CreateMessage<Response12305>(jsonString);
                case "12307":
                    return CreateMessage<Response12307>(jsonString);
                case "12309":
                    return CreateMessage<Response12309>(jsonString);
                case "12311":
                    return CreateMessage<Response12311>(jsonString);
                case "12313":
                    return CreateMessage<Response12313>(jsonString);
                case "12315":
                    return CreateMessage<Response12315>(jsonString);
                case "12317":
                    return CreateMessage<Response12317>(jsonString);
                case "12319":
                    return CreateMessage<Response12319>(jsonString);
                case "12321":
                    return CreateMessage<Response12321>(jsonString);
                case "12323":
                    return CreateMessage<Response12323>(jsonString);
                case "12325":
                    return CreateMessage<Response12325>(jsonString);
                case "12327":
                    return CreateMessage<Response12327>(jsonString);
                case "12329":
                    return CreateMessage<Response12329>(jsonString);

                // Only three 124 routes exist, all odd. "12407", or any even route beginning with
                // 124, has no case and returns null.
                case "12401":
                    return CreateMessage<Response12401>(jsonString);
                case "12403":
                    return CreateMessage<Response12403>(jsonString);
                case "12405":
                    return CreateMessage<Response12405>(jsonString);

                // 12675 and 12683 are the two odd 126 routes not listed in the earlier 12677
                // group; with them the odd run from 12671 to 12689 is complete.
                case "12675":
                    return CreateMessage<Response12675>(jsonString);
                case "12683":
                    return CreateMessage<Response12683>(jsonString);
                // 10051 and 10059 are registered here while 10057 sits in an earlier group and the
                // even route 10054 in a later one.
                case "10051":
                    return CreateMessage<Response10051>(jsonString);
                case "10055":
                    return CreateMessage<Response10057>(jsonString);
                case "10059":
                    return CreateMessage<Response10059>(jsonString);

                // "13001" is the only Response route beginning with 130. Its even neighbour 13002
                // is registered later next to the 131 routes.
                case "13001":
                    return CreateMessage<Response13001>(jsonString);

                // The odd routes 14031 to 14037 and 14041 to 14051 are registered. 14039 falls
                // between them and has no case, so that route returns null.
                case "14031":
                    return CreateMessage<Response14031>(jsonString);
                case "14033":
                    return CreateMessage<Response14033>(jsonString);
                case "14035":
                    return CreateMessage<Response14035>(jsonString);
                case "14037":
                    return CreateMessage<Response14037>(jsonString);
                case "14041":
                    return CreateMessage<Response14041>(jsonString);
                case "14043":
                    return CreateMessage<Response14043>(jsonString);
                case "14045":
                    return CreateMessage<Response14045>(jsonString);
                case "14047":
                    return CreateMessage<Response14047>(jsonString);
                case "14049":
                    return CreateMessage<Response14049>(jsonString);
                case "14051":
                    return CreateMessage<Response14051>(jsonString);

                // "12071" extends the odd 120 run by one more route after 12069, placed on its own
                // between two unrelated groups.
                case "12071":
                    return CreateMessage<Response12071>(jsonString);

                // The 144 group registers Response classes for the odd routes 14401 to 14413 and
                // Push classes only for 14402, 14404 and 14406. Later even values such as "14408"
                // have no case.
                case "14401":
                    return CreateMessage<Response14401>(jsonString);
                case "14403":
                    return CreateMessage<Response14403>(jsonString);
                case "14405":
                    return CreateMessage<Response14405>(jsonString);
                case "14407":
                    return CreateMessage<Response14407>(jsonString);
                case "14409":
                    return CreateMessage<Response14409>(jsonString);
                case "14411":
                    return CreateMessage<Response14411>(jsonString);
                case "14413":
                    return CreateMessage<Response14413>(jsonString);
                case "14402":
                    return CreateMessage<Push14402>(jsonString);
                case "14404":
                    return CreateMessage<Push14404>(jsonString);
                case "14406":
                    return CreateMessage<Push14406>(jsonString);
                // These routes are even and map to Push classes; most have their odd Response
                // neighbour registered much earlier, for example "10002" here and "10001" at the
                // top of the switch.
                case "10002":
                    return CreateMessage<Push10002>(jsonString);
                case "10004":
                    return CreateMessage<Push10004>(jsonString);
                case "10006":
                    return CreateMessage<Push10006>(jsonString);
                case "10008":
                    return CreateMessage<Push10008>(jsonString);
                case "10010":
                    return CreateMessage<Push10010>(jsonString);
                case "10012":
                    return CreateMessage<Push10012>(jsonString);

                // The even routes 10302 to 10312 are registered here. With 10314 in an earlier
                // group, every even value from 10302 to 10314 resolves to a Push class.
                case "10302":
                    return CreateMessage<Push10302>(jsonString);
                case "10304":
                    return CreateMessage<Push10304>(jsonString);
                case "10306":
                    return CreateMessage<Push10306>(jsonString);
                case "10308":
                    return CreateMessage<Push10308>(jsonString);
                case "10310":
                    return CreateMessage<Push10310>(jsonString);
                case "10312":
                    return CreateMessage<Push10312>(jsonString);

                // 10016 and 10014 are each given their own group, after 10012 and out of numeric
                // order; neither placement affects matching.
                case "10016":
                    return CreateMessage<Push10016>(jsonString);

                case "10014":
                    return CreateMessage<Push10014>(jsonString);

                // 10802 to 10806 are the even 108 routes grouped here; "11052" is the only even
                // 110 route with a case and is placed in the same group.
                case "10802":
                    return CreateMessage<Push10802>(jsonString);
                case "10804":
                    return CreateMessage<Push10804>(jsonString);
                case "10806":
                    return CreateMessage<Push10806>(jsonString);
                case "11052":
                    return CreateMessage<Push11052>(jsonString);

                // "10902" is the only even 109 route paired with the odd routes 10901 to 10907.
                case "10902":
                    return CreateMessage<Push10902>(jsonString);

                // Only 12002 and 12006 are registered among the even 120 routes in this span;
                // "12004" has no case and returns null.
                case "12002":
                    return CreateMessage<Push12002>(jsonString);
                case "12006":
                    return CreateMessage<Push12006>(jsonString);

                // The even routes 10952 to 10958 sit beside the odd 109 group registered above.
                // The next even value, "10960", has no case.
                case "10952":
                    return CreateMessage<Push10952>(jsonString);
                case "10954":
                    return CreateMessage<Push10954>(jsonString);
                case "10956":
                    return CreateMessage<Push10956>(jsonString);
                case "10958":
                    return CreateMessage<Push10958>(jsonString);

                // The even routes 11152 to 11156 are registered; no other even 111 route has a
                // case.
                case "11152":
                    return CreateMessage<Push11152>(jsonString);
                case "11154":
                    return CreateMessage<Push11154>(jsonString);
                case "11156":
                    return CreateMessage<Push11156>(jsonString);

                // 12302 to 12306 are the only even routes for the odd 123 group listed earlier.
                case "12302":
                    return CreateMessage<Push12302>(jsonString);
                case "12304":
                    return CreateMessage<Push12304>(jsonString);
                case "12306":
                    return CreateMessage<Push12306>(jsonString);

                // The odd routes 12217 to 12243 run without a gap and, with the earlier group,
                // close the odd run from 12179 to 12251.
                case "12217":
                    return CreateMessage<Response12217>(jsonString);
                case "12219":
                    return CreateMessage<Response12219>(jsonString);
                case "12221":
                    return CreateMessage<Response12221>(jsonString);
                case "12223":
                    return CreateMessage<Response12223>(jsonString);
                case "12225":
                    return CreateMessage<Response12225>(jsonString);
                case "12227":
                    return CreateMessage<Response12227>(jsonString);
                case "12229":
                    return CreateMessage<Response12229>(jsonString);
                case "12231":
                    return CreateMessage<Response12231>(jsonString);
                case "12233":
                    return CreateMessage<Response12233>(jsonString);
                case "12235":
                    return CreateMessage<Response12235>(jsonString);
                case "12237":
                    return CreateMessage<Response12237>(jsonString);
                case "12239":
                    return CreateMessage<Response12239>(jsonString);
                case "12241":
                    return CreateMessage<Response12241>(jsonString);
                case "12243":
                    return CreateMessage<Response12243>(jsonString);
                // "12182" is registered here, while its even neighbours 12184 and 12216 are in the
                // 12179 group above.
                case "12182":
                    return CreateMessage<Push12182>(jsonString);

                // The odd 12601 to 12605 and their even neighbours 12602 and 12604 are in separate
                // groups. "12606" has no case.
                case "12601":
                    return CreateMessage<Response12601>(jsonString);
                case "12603":
                    return CreateMessage<Response12603>(jsonString);
                case "12605":
                    return CreateMessage<Response12605>(jsonString);

                // "10054" is the only even 1005x route registered; the odd 1005x routes are spread
                // over earlier groups.
                case "10054":
                    return CreateMessage<Push10054>(jsonString);

                // The 121 routes from 12101 to 12111 mix odd Response routes with the even 12102.
                // "12152" sits in this group although its digits are much further along.
                case "12101":
                    return CreateMessage<Response12101>(jsonString);
                case "12102":
                    return CreateMessage<Push12102>(jsonString);
                case "12103":
                    return CreateMessage<Response12103>(jsonString);
                case "12105":
                    return CreateMessage<Response12105>(jsonString);
                case "12107":
                    return CreateMessage<Response12107>(jsonString);
                case "12152":
                    return CreateMessage<Push12152>(jsonString);
                case "12109":
                    return CreateMessage<Response12109>(jsonString);
                case "12111":
                    return CreateMessage<Response12111>(jsonString);

                // 12602 and 12604 follow the odd 12601 to 12605 registered above. The odd routes
                // 12651 to 12655 and 12661 to 12665 come next; 12657 and 12659 have no case and
                // return null.
                case "12602":
                    return CreateMessage<Push12602>(jsonString);
                case "12604":
                    return CreateMessage<Push12604>(jsonString);
                case "12651":
                    return CreateMessage<Response12651>(jsonString);
                case "12653":
                    return CreateMessage<Response12653>(jsonString);
                case "12655":
                    return CreateMessage<Response12655>(jsonString);
                case "12661":
                    return CreateMessage<Response12661>(jsonString);
                case "12663":
                    return CreateMessage<Response12663>(jsonString);
                case "12665":
                    return CreateMessage<Response12665>(jsonString);

                // "13401" and "13402" are the only routes beginning with 134, an odd and even
                // pair.
                case "13401":
                    return CreateMessage<Response13401>(jsonString);
                case "13402":
                    return CreateMessage<Push13402>(jsonString);

                // Only 12867 and 12869 are registered in the 1286x range besides 12861, which sits
                // in a later group.
                case "12867":
                    return CreateMessage<Response12867>(jsonString);
                case "12869":
                    return CreateMessage<Response12869>(jsonString);

                // "12697" stands alone; the nearest registered routes on either side are 12689 and
                // 12701.
                case "12697":
                    return CreateMessage<Response12697>(jsonString);

                // The odd routes 15201 to 15205 are registered with no even route for the 152
                // prefix, so "15202" returns null.
                case "15201":
                    return CreateMessage<Response15201>(jsonString);
                case "15203":
                    return CreateMessage<Response15203>(jsonString);
                case "15205":
                    return CreateMessage<Response15205>(jsonString);

                // 17061 and 17063 are registered here, apart from the other 170 routes near the
                // end of the switch.
                case "17061":
                    return CreateMessage<Response17061>(jsonString);
                case "17063":
                    return CreateMessage<Response17063>(jsonString);

                // Every route from 12501 to 12510, odd and even, is registered, alternating
                // Response and Push classes. "12511" has no case and returns null.
                case "12501":
                    return CreateMessage<Response12501>(jsonString);
                case "12502":
                    return CreateMessage<Push12502>(jsonString);
                case "12503":
                    return CreateMessage<Response12503>(jsonString);
                case "12504":
                    return CreateMessage<Push12504>(jsonString);
                case "12505":
                    return CreateMessage<Response12505>(jsonString);
                case "12506":
                    return CreateMessage<Push12506>(jsonString);
                case "12507":
                    return CreateMessage<Response12507>(jsonString);
                case "12508":
                    return CreateMessage<Push12508>(jsonString);
                case "12509":
                    return CreateMessage<Response12509>(jsonString);
                case "12510":
                    return CreateMessage<Push12510>(jsonString);

                // 14201 and 14203 are the only routes beginning with 142.
                case "14201":
                    return CreateMessage<Response14201>(jsonString);
                case "14203":
                    return CreateMessage<Response14203>(jsonString);

                // 12701 to 12704 alternate Response and Push classes; after that only the odd
                // 12705 and 12707 are registered.
                case "12701":
                    return CreateMessage<Response12701>(jsonString);
                case "12702":
                    return CreateMessage<Push12702>(jsonString);
                case "12703":
                    return CreateMessage<Response12703>(jsonString);
                case "12704":
                    return CreateMessage<Push12704>(jsonString);
                case "12705":
                    return CreateMessage<Response12705>(jsonString);
                case "12707":
                    return CreateMessage<Response12707>(jsonString);

                // The three odd routes 12801 to 12805 are registered together, with no even 1280x
                // route.
                case "12801":
                    return CreateMessage<Response12801>(jsonString);
                case "12803":
                    return CreateMessage<Response12803>(jsonString);
                case "12805":
                    return CreateMessage<Response12805>(jsonString);

                // 12671 and 12673 with the even 12672; the order here is not numeric and does not
                // need to be.
                case "12671":
                    return CreateMessage<Response12671>(jsonString);
                case "12673":
                    return CreateMessage<Response12673>(jsonString);
                case "12672":
                    return CreateMessage<Push12672>(jsonString);

                // "13002" is the even neighbour of 13001 from an earlier group. The odd routes
                // 13101 to 13107 follow, with 13102 as their only even route.
                case "13002":
                    return CreateMessage<Push13002>(jsonString);
                case "13101":
                    return CreateMessage<Response13101>(jsonString);
                case "13102":
                    return CreateMessage<Push13102>(jsonString);
                case "13103":
                    return CreateMessage<Response13103>(jsonString);
                case "13105":
                    return CreateMessage<Response13105>(jsonString);
                case "13107":
                    return CreateMessage<Response13107>(jsonString);

                // The odd routes 13201 to 13217 are registered together with the even 13202. After
                // 13217 the run breaks: 13219 and 13221 have no case, and the odd routes resume at
                // 13223 below.
                case "13201":
                    return CreateMessage<Response13201>(jsonString);
                case "13202":
                    return CreateMessage<Push13202>(jsonString);
                case "13203":
                    return CreateMessage<Response13203>(jsonString);
                case "13205":
                    return CreateMessage<Response13205>(jsonString);
                case "13207":
                    return CreateMessage<Response13207>(jsonString);
                case "13209":
                    return CreateMessage<Response13209>(jsonString);
                case "13211":
                    return CreateMessage<Response13211>(jsonString);
                case "13213":
                    return CreateMessage<Response13213>(jsonString);
                case "13215":
                    return CreateMessage<Response13215>(jsonString);
                case "13217":
                    return CreateMessage<Response13217>(jsonString);

                // The odd routes 13223 to 13235 run without a gap. 12817 and 12819 are placed in
                // this group although they belong to the 128 range.
                case "13223":
                    return CreateMessage<Response13223>(jsonString);
                case "13225":
                    return CreateMessage<Response13225>(jsonString);
                case "13227":
                    return CreateMessage<Response13227>(jsonString);
                case "13229":
                    return CreateMessage<Response13229>(jsonString);
                case "13231":
                    return CreateMessage<Response13231>(jsonString);
                case "13233":
                    return CreateMessage<Response13233>(jsonString);
                case "13235":
                    return CreateMessage<Response13235>(jsonString);
                case "12817":
                    return CreateMessage<Response12817>(jsonString);
                case "12819":
                    return CreateMessage<Response12819>(jsonString);

                // 12841 and 12843 are the only registered routes in the 1284x range.
                case "12841":
                    return CreateMessage<Response12841>(jsonString);
                case "12843":
                    return CreateMessage<Response12843>(jsonString);

                // The routes in this group are all odd: 12831, 12833, 12891 to 12897, 12903, 12905
                // and 12909. 12899 and 12901 are registered further down, while 12907 has no case
                // and returns null.
                case "12831":
                    return CreateMessage<Response12831>(jsonString);
                case "12833":
                    return CreateMessage<Response12833>(jsonString);
                case "12891":
                    return CreateMessage<Response12891>(jsonString);
                case "12893":
                    return CreateMessage<Response12893>(jsonString);
                case "12895":
                    return CreateMessage<Response12895>(jsonString);
                case "12897":
                    return CreateMessage<Response12897>(jsonString);
                case "12903":
                    return CreateMessage<Response12903>(jsonString);
                case "12905":
                    return CreateMessage<Response12905>(jsonString);
                case "12909":
                    return CreateMessage<Response12909>(jsonString);

                // The odd routes 12851 to 12861 are registered; "10861" is placed among them by
                // position only.
                case "12851":
                    return CreateMessage<Response12851>(jsonString);
                case "12853":
                    return CreateMessage<Response12853>(jsonString);
                case "10861":
                    return CreateMessage<Response10861>(jsonString);
                case "12855":
                    return CreateMessage<Response12855>(jsonString);
                case "12857":
                    return CreateMessage<Response12857>(jsonString);
                case "12859":
                    return CreateMessage<Response12859>(jsonString);
                case "12861":
                    return CreateMessage<Response12861>(jsonString);

                // "13301" and "13302" are the only routes beginning with 133.
                case "13301":
                    return CreateMessage<Response13301>(jsonString);
                case "13302":
                    return CreateMessage<Push13302>(jsonString);

                // "13501" and "13502" are the only routes beginning with 135.
                case "13501":
                    return CreateMessage<Response13501>(jsonString);
                case "13502":
                    return CreateMessage<Push13502>(jsonString);
                
                // 16331 and 16333 are listed before the even routes 16332 and 16334; the order has
                // no effect on matching.
                case "16331":
                    return CreateMessage<Response16331>(jsonString);
                case "16333":
                    return CreateMessage<Response16333>(jsonString);
                case "16332":
                    return CreateMessage<Push16332>(jsonString);
                case "16334":
                    return CreateMessage<Push16334>(jsonString);

                // "13701" and "13702" are the only routes beginning with 137.
                case "13701":
                    return CreateMessage<Response13701>(jsonString);
                case "13702":
                    return CreateMessage<Push13702>(jsonString);

                // 13801 and 13803 are registered without an even route, so "13802" returns null.
                case "13801":
                    return CreateMessage<Response13801>(jsonString);
                case "13803":
                    return CreateMessage<Response13803>(jsonString);

                // 13901 and 13903 with the even 13902 listed after them.
                case "13901":
                    return CreateMessage<Response13901>(jsonString);
                case "13903":
                    return CreateMessage<Response13903>(jsonString);
                case "13902":
                    return CreateMessage<Push13902>(jsonString);

                // 12899 and 12901 fill the gap between 12897 and 12903 registered above; 12911 and
                // the even 12912 follow.
                case "12899":
                    return CreateMessage<Response12899>(jsonString);
                case "12901":
                    return CreateMessage<Response12901>(jsonString);
                case "12911":
                    return CreateMessage<Response12911>(jsonString);
                case "12912":
                    return CreateMessage<Push12912>(jsonString);
                
                // 12687 and 12689 with the even 12686; among routes 12671 to 12689 the only even
                // ones with a case are 12672 and 12686.
                case "12687":
                    return CreateMessage<Response12687>(jsonString);
                case "12689":
                    return CreateMessage<Response12689>(jsonString);
                case "12686":
                    return CreateMessage<Push12686>(jsonString);
                
                // The odd routes 12919 to 12925 run without a gap.
                case "12919":
                    return CreateMessage<Response12919>(jsonString);
                case "12921":
                    return CreateMessage<Response12921>(jsonString);
                case "12923":
                    return CreateMessage<Response12923>(jsonString);
                case "12925":
                    return CreateMessage<Response12925>(jsonString);
                
                // 14071 and 14073 are the only routes in the 1407x range.
                case "14071":
                    return CreateMessage<Response14071>(jsonString);
                case "14073":
                    return CreateMessage<Response14073>(jsonString);
                
                
                // The odd routes 10451 to 10457 run without a gap and have no even counterpart
                // registered.
                case "10451":
                    return CreateMessage<Response10451>(jsonString);
                case "10453":
                    return CreateMessage<Response10453>(jsonString);
                case "10455":
                    return CreateMessage<Response10455>(jsonString);
                case "10457":
                    return CreateMessage<Response10457>(jsonString);

                // Odd routes 14101 to 14105, 14111 and 14113 map to Response classes, and 14102,
                // 14104 and 14110 to Push classes. 14107 and 14109 have no case and return null.
                case "14101":
                    return CreateMessage<Response14101>(jsonString);
                case "14102":
                    return CreateMessage<Push14102>(jsonString);
                case "14103":
                    return CreateMessage<Response14103>(jsonString);
                case "14104":
                    return CreateMessage<Push14104>(jsonString);
                case "14105":
                    return CreateMessage<Response14105>(jsonString);
                case "14111":
                    return CreateMessage<Response14111>(jsonString);
                case "14113":
                    return CreateMessage<Response14113>(jsonString);
                case "14110":
                    return CreateMessage<Push14110>(jsonString);

                // "12926" and "12928" are the only even routes mapped to a Response class rather
                // than a Push class. The switch does not derive the class from a route's parity,
                // so each case names its class directly.
                case "12926":
                    return CreateMessage<Response12926>(jsonString);
                case "12927":
                    return CreateMessage<Response12927>(jsonString);

                case "12928":
                    return CreateMessage<Response12928>(jsonString);

                // The even 10472 is listed before the odd 10471; order carries no meaning.
                case "10472":
                    return CreateMessage<Push10472>(jsonString);
                case "10471":
                    return CreateMessage<Response10471>(jsonString);

                // Every odd route from 15501 to 15511 is registered, with even routes only for
                // 15502 and 15508.
                case "15501":
                    return CreateMessage<Response15501>(jsonString);
                case "15503":
                    return CreateMessage<Response15503>(jsonString);
                case "15505":
                    return CreateMessage<Response15505>(jsonString);
                case "15507":
                    return CreateMessage<Response15507>(jsonString);
                case "15509":
                    return CreateMessage<Response15509>(jsonString);
                case "15511":
                    return CreateMessage<Response15511>(jsonString);
                case "15502":
                    return CreateMessage<Push15502>(jsonString);
                case "15508":
                    return CreateMessage<Push15508>(jsonString);

                // Every odd route from 15871 to 15899 is registered, fifteen in all, with no even
                // route.
                case "15871":
                    return CreateMessage<Response15871>(jsonString);
                case "15873":
                    return CreateMessage<Response15873>(jsonString);
                case "15875":
                    return CreateMessage<Response15875>(jsonString);
                case "15877":
                    return CreateMessage<Response15877>(jsonString);
                case "15879":
                    return CreateMessage<Response15879>(jsonString);
                case "15881":
                    return CreateMessage<Response15881>(jsonString);
                case "15883":
                    return CreateMessage<Response15883>(jsonString);
                case "15885":
                    return CreateMessage<Response15885>(jsonString);
                case "15887":
                    return CreateMessage<Response15887>(jsonString);
                case "15889":
                    return CreateMessage<Response15889>(jsonString);
                case "15891":
                    return CreateMessage<Response15891>(jsonString);
                case "15893":
                    return CreateMessage<Response15893>(jsonString);
                case "15895":
                    return CreateMessage<Response15895>(jsonString);
                case "15897":
                    return CreateMessage<Response15897>(jsonString);
                case "15899":
                    return CreateMessage<Response15899>(jsonString);


                // 10865 to 10871 continue the odd 108 run after 10863, which is registered in an
                // earlier group.
                case "10865":
                    return CreateMessage<Response10865>(jsonString);
                case "10867":
                    return CreateMessage<Response10867>(jsonString);
                case "10869":
                    return CreateMessage<Response10869>(jsonString);
                case "10871":
                    return CreateMessage<Response10871>(jsonString);

                // The odd routes 15951 to 15955 are registered together.
                case "15951":
                    return CreateMessage<Response15951>(jsonString);
                case "15953":
                    return CreateMessage<Response15953>(jsonString);
                case "15955":
                    return CreateMessage<Response15955>(jsonString);

                // The odd routes 17051 to 17055 are registered together.
                case "17051":
                    return CreateMessage<Response17051>(jsonString);
                case "17053":
                    return CreateMessage<Response17053>(jsonString);
                case "17055":
                    return CreateMessage<Response17055>(jsonString);


                // Every odd route from 15601 to 15631 is registered. Even routes have a case only
                // from 15602 to 15610, so "15612" returns null.
                case "15601":
                    return CreateMessage<Response15601>(jsonString);
                case "15602":
                    return CreateMessage<Push15602>(jsonString);
                case "15603":
                    return CreateMessage<Response15603>(jsonString);
                case "15604":
                    return CreateMessage<Push15604>(jsonString);
                case "15605":
                    return CreateMessage<Response15605>(jsonString);
                case "15606":
                    return CreateMessage<Push15606>(jsonString);
                case "15607":
                    return CreateMessage<Response15607>(jsonString);
                case "15609":
                    return CreateMessage<Response15609>(jsonString);
                case "15611":
                    return CreateMessage<Response15611>(jsonString);
                case "15613":
                    return CreateMessage<Response15613>(jsonString);
                case "15615":
                    return CreateMessage<Response15615>(jsonString);
                case "15617":
                    return CreateMessage<Response15617>(jsonString);
                case "15619":
                    return CreateMessage<Response15619>(jsonString);
                case "15621":
                    return CreateMessage<Response15621>(jsonString);
                case "15623":
                    return CreateMessage<Response15623>(jsonString);
                case "15625":
                    return CreateMessage<Response15625>(jsonString);
                case "15627":
                    return CreateMessage<Response15627>(jsonString);
                case "15629":
                    return CreateMessage<Response15629>(jsonString);
                case "15631":
                    return CreateMessage<Response15631>(jsonString);
                case "15608":
                    return CreateMessage<Push15608>(jsonString);
                case "15610":
                    return CreateMessage<Push15610>(jsonString);

                // 15701, 15703 and 15705 with the even 15702 and 15706; "15704" has no case.
                case "15701":
                    return CreateMessage<Response15701>(jsonString);
                case "15702":
                    return CreateMessage<Push15702>(jsonString);
                case "15703":
                    return CreateMessage<Response15703>(jsonString);
                case "15705":
                    return CreateMessage<Response15705>(jsonString);
                case "15706":
                    return CreateMessage<Push15706>(jsonString);

                // "12917" and "12918" form an odd and even pair.
                case "12917":
                    return CreateMessage<Response12917>(jsonString);
                case "12918":
                    return CreateMessage<Push12918>(jsonString);

                // The odd routes 15801 to 15813 are registered except 15805, which has no case and
                // returns null.
                case "15801":
                    return CreateMessage<Response15801>(jsonString);
                case "15803":
                    return CreateMessage<Response15803>(jsonString);
                case "15807":
                    return CreateMessage<Response15807>(jsonString);
                case "15809":
                    return CreateMessage<Response15809>(jsonString);
                case "15811":
                    return CreateMessage<Response15811>(jsonString);
                case "15813":
                    return CreateMessage<Response15813>(jsonString);

                // "15851" is the only registered route in the 1585x range.
                case "15851":
                    return CreateMessage<Response15851>(jsonString);

                // The odd routes 15901 to 15913 are registered, with 15902 as the only even route.
                case "15901":
                    return CreateMessage<Response15901>(jsonString);
                case "15902":
                    return CreateMessage<Push15902>(jsonString);
                case "15903":
                    return CreateMessage<Response15903>(jsonString);
                case "15905":
                    return CreateMessage<Response15905>(jsonString);
                case "15907":
                    return CreateMessage<Response15907>(jsonString);
                case "15909":
                    return CreateMessage<Response15909>(jsonString);
                case "15911":
                    return CreateMessage<Response15911>(jsonString);
                case "15913":
                    return CreateMessage<Response15913>(jsonString);

                // 16001 and 16003 with the even 16002 between them.
                case "16001":
                    return CreateMessage<Response16001>(jsonString);
                case "16002":
                    return CreateMessage<Push16002>(jsonString);
                case "16003":
                    return CreateMessage<Response16003>(jsonString);

                // 16051 and 16052 form a pair, followed by 16111 to 16115 with the even 16112;
                // 16101 is registered in an earlier group.
                case "16051":
                    return CreateMessage<Response16051>(jsonString);
                case "16052":
                    return CreateMessage<Push16052>(jsonString);
                case "16112":
                    return CreateMessage<Push16112>(jsonString);
                case "16111":
                    return CreateMessage<Response16111>(jsonString);
                case "16113":
                    return CreateMessage<Response16113>(jsonString);
                case "16115":
                    return CreateMessage<Response16115>(jsonString);

                // 16151, 16153, 16155 and 16159 with the even 16152 and 16156. 16157 has no case
                // and returns null.
                case "16151":
                    return CreateMessage<Response16151>(jsonString);
                case "16152":
                    return CreateMessage<Push16152>(jsonString);
                case "16153":
                    return CreateMessage<Response16153>(jsonString);
                case "16155":
                    return CreateMessage<Response16155>(jsonString);
                case "16156":
                    return CreateMessage<Push16156>(jsonString);
                case "16159":
                    return CreateMessage<Response16159>(jsonString);

                // The odd routes 16251 to 16255 are registered together.
                case "16251":
                    return CreateMessage<Response16251>(jsonString);
                case "16253":
                    return CreateMessage<Response16253>(jsonString);
                case "16255":
                    return CreateMessage<Response16255>(jsonString);

                // 16201 and 16203 with the even 16202 listed last.
                case "16201":
                    return CreateMessage<Response16201>(jsonString);
                case "16203":
                    return CreateMessage<Response16203>(jsonString);
                case "16202":
                    return CreateMessage<Push16202>(jsonString);

                // 16351 and 16353 with the even 16354; "16352" has no case.
                case "16351":
                    return CreateMessage<Response16351>(jsonString);
                case "16353":
                    return CreateMessage<Response16353>(jsonString);
                case "16354":
                    return CreateMessage<Push16354>(jsonString);

                // Routes 16271 to 16276 alternate Response and Push classes, followed by 16277.
                // The next registered routes are 16291 to 16295 with the even 16292; routes 16279
                // to 16289 have no case.
                case "16271":
                    return CreateMessage<Response16271>(jsonString);
                case "16272":
                    return CreateMessage<Push16272>(jsonString);
                case "16273":
                    return CreateMessage<Response16273>(jsonString);
                case "16274":
                    return CreateMessage<Push16274>(jsonString);
                case "16275":
                    return CreateMessage<Response16275>(jsonString);
                case "16276":
                    return CreateMessage<Push16276>(jsonString);
                case "16277":
                    return CreateMessage<Response16277>(jsonString);
                case "16291":
                    return CreateMessage<Response16291>(jsonString);
                case "16292":
                    return CreateMessage<Push16292>(jsonString);
                case "16293":
                    return CreateMessage<Response16293>(jsonString);
                case "16295":
                    return CreateMessage<Response16295>(jsonString);

                // The even 14004 leads the odd routes 14005 to 14009.
                case "14004":
                    return CreateMessage<Push14004>(jsonString);
                case "14005":
                    return CreateMessage<Response14005>(jsonString);
                case "14007":
                    return CreateMessage<Response14007>(jsonString);
                case "14009":
                    return CreateMessage<Response14009>(jsonString);

                // With 14002 and 14003 here and 14004 and 14005 in the group above, every route
                // from 14002 to 14005 has a case.
                case "14002":
                    return CreateMessage<Push14002>(jsonString);
                case "14003":
                    return CreateMessage<Response14003>(jsonString);

                // Every route from 16301 to 16322 is registered, alternating Response and Push
                // classes. After 16322 only the odd routes 16323, 16325 and 16327 remain.
                case "16301":
                    return CreateMessage<Response16301>(jsonString);
                case "16302":
                    return CreateMessage<Push16302>(jsonString);
                case "16303":
                    return CreateMessage<Response16303>(jsonString);
                case "16304":
                    return CreateMessage<Push16304>(jsonString);
                case "16305":
                    return CreateMessage<Response16305>(jsonString);
                case "16306":
                    return CreateMessage<Push16306>(jsonString);
                case "16307":
                    return CreateMessage<Response16307>(jsonString);
                case "16308":
                    return CreateMessage<Push16308>(jsonString);
                case "16309":
                    return CreateMessage<Response16309>(jsonString);
                case "16310":
                    return CreateMessage<Push16310>(jsonString);
                case "16311":
                    return CreateMessage<Response16311>(jsonString);
                case "16312":
                    return CreateMessage<Push16312>(jsonString);
                case "16313":
                    return CreateMessage<Response16313>(jsonString);
                case "16314":
                    return CreateMessage<Push16314>(jsonString);
                case "16315":
                    return CreateMessage<Response16315>(jsonString);
                case "16316":
                    return CreateMessage<Push16316>(jsonString);
                case "16317":
                    return CreateMessage<Response16317>(jsonString);
                case "16318":
                    return CreateMessage<Push16318>(jsonString);
                case "16319":
                    return CreateMessage<Response16319>(jsonString);
                case "16320":
                    return CreateMessage<Push16320>(jsonString);
                case "16321":
                    return CreateMessage<Response16321>(jsonString);
                case "16322":
                    return CreateMessage<Push16322>(jsonString);
                case "16323":
                    return CreateMessage<Response16323>(jsonString);
                case "16325":
                    return CreateMessage<Response16325>(jsonString);
                case "16327":
                    return CreateMessage<Response16327>(jsonString);

                // 16371 and 16373 are the only routes in the 1637x range.
                case "16371":
                    return CreateMessage<Response16371>(jsonString);
                case "16373":
                    return CreateMessage<Response16373>(jsonString);

                // 16361 and 16363 sit beside the even 16366 and 16368; 16365 and 16367 have no
                // case.
                case "16361":
                    return CreateMessage<Response16361>(jsonString);
                case "16368":
                    return CreateMessage<Push16368>(jsonString);
                case "16363":
                    return CreateMessage<Response16363>(jsonString);
                case "16366":
                    return CreateMessage<Push16366>(jsonString);

                // The odd routes 16383 to 16393 are here with the even 16384. 16395 to 16399 are
                // registered later, so the odd run from 16383 to 16399 is complete.
                case "16383":
                    return CreateMessage<Response16383>(jsonString);
                case "16384":
                    return CreateMessage<Push16384>(jsonString);
                case "16385":
                    return CreateMessage<Response16385>(jsonString);
                case "16387":
                    return CreateMessage<Response16387>(jsonString);
                case "16389":
                    return CreateMessage<Response16389>(jsonString);
                case "16391":
                    return CreateMessage<Response16391>(jsonString);
                case "16393":
                    return CreateMessage<Response16393>(jsonString);

                // Every route from 16401 to 16424 is registered, alternating Response and Push
                // classes. From 16425 to 16439 only odd routes are registered.
                case "16401":
                    return CreateMessage<Response16401>(jsonString);
                case "16402":
                    return CreateMessage<Push16402>(jsonString);
                case "16403":
                    return CreateMessage<Response16403>(jsonString);
                case "16404":
                    return CreateMessage<Push16404>(jsonString);
                case "16405":
                    return CreateMessage<Response16405>(jsonString);
                case "16406":
                    return CreateMessage<Push16406>(jsonString);
                case "16407":
                    return CreateMessage<Response16407>(jsonString);
                case "16408":
                    return CreateMessage<Push16408>(jsonString);
                case "16409":
                    return CreateMessage<Response16409>(jsonString);
                case "16410":
                    return CreateMessage<Push16410>(jsonString);
                case "16411":
                    return CreateMessage<Response16411>(jsonString);
                case "16412":
                    return CreateMessage<Push16412>(jsonString);
                case "16413":
                    return CreateMessage<Response16413>(jsonString);
                case "16414":
                    return CreateMessage<Push16414>(jsonString);
                case "16415":
                    return CreateMessage<Response16415>(jsonString);
                case "16416":
                    return CreateMessage<Push16416>(jsonString);
                case "16417":
                    return CreateMessage<Response16417>(jsonString);
                case "16418":
                    return CreateMessage<Push16418>(jsonString);
                case "16419":
                    return CreateMessage<Response16419>(jsonString);
                case "16420":
                    return CreateMessage<Push16420>(jsonString);
                case "16421":
                    return CreateMessage<Response16421>(jsonString);
                case "16422":
                    return CreateMessage<Push16422>(jsonString);
                case "16423":
                    return CreateMessage<Response16423>(jsonString);
                case "16424":
                    return CreateMessage<Push16424>(jsonString);
                case "16425":
                    return CreateMessage<Response16425>(jsonString);
                case "16427":
                    return CreateMessage<Response16427>(jsonString);
                case "16429":
                    return CreateMessage<Response16429>(jsonString);
                case "16431":
                    return CreateMessage<Response16431>(jsonString);
                case "16433":
                    return CreateMessage<Response16433>(jsonString);
                case "16435":
                    return CreateMessage<Response16435>(jsonString);
                case "16437":
                    return CreateMessage<Response16437>(jsonString);
                case "16439":
                    return CreateMessage<Response16439>(jsonString);

                // 16701, 16703 and 16705 with the even 16702.
                case "16701":
                    return CreateMessage<Response16701>(jsonString);
                case "16702":
                    return CreateMessage<Push16702>(jsonString);
                case "16703":
                    return CreateMessage<Response16703>(jsonString);
                case "16705":
                    return CreateMessage<Response16705>(jsonString);

                // "16751" and "16752" form an odd and even pair.
                case "16751":
                    return CreateMessage<Response16751>(jsonString);
                case "16752":
                    return CreateMessage<Push16752>(jsonString);

                // 16951 and 16953 are registered as two single-route groups.
                case "16951":
                    return CreateMessage<Response16951>(jsonString);

                case "16953":
                    return CreateMessage<Response16953>(jsonString);

                // The odd routes 17031 to 17035 with the even 17032.
                case "17031":
                    return CreateMessage<Response17031>(jsonString);
                case "17032":
                    return CreateMessage<Push17032>(jsonString);
                case "17033":
                    return CreateMessage<Response17033>(jsonString);
                case "17035":
                    return CreateMessage<Response17035>(jsonString);

                // "16451" and "16452" form an odd and even pair.
                case "16451":
                    return CreateMessage<Response16451>(jsonString);
                case "16452":
                    return CreateMessage<Push16452>(jsonString);

                // 16463 and 16465 are registered as single-route groups with no even route between
                // them.
                case "16463":
                    return CreateMessage<Response16463>(jsonString);

                case "16465":
                    return CreateMessage<Response16465>(jsonString);

                // The odd routes 16481 to 16489 run without a gap.
                case "16481":
                    return CreateMessage<Response16481>(jsonString);
                case "16483":
                    return CreateMessage<Response16483>(jsonString);
                case "16485":
                    return CreateMessage<Response16485>(jsonString);
                case "16487":
                    return CreateMessage<Response16487>(jsonString);
                case "16489":
                    return CreateMessage<Response16489>(jsonString);
                
                // The odd routes 16501 to 16511 run without a gap.
                case "16501":
                    return CreateMessage<Response16501>(jsonString);
                case "16503":
                    return CreateMessage<Response16503>(jsonString);
                case "16505":
                    return CreateMessage<Response16505>(jsonString);
                case "16507":
                    return CreateMessage<Response16507>(jsonString);
                case "16509":
                    return CreateMessage<Response16509>(jsonString);
                case "16511":
                    return CreateMessage<Response16511>(jsonString);
                
                // 16521 to 16523 with the even 16522; 16525 and 16527 continue the odd run below.
                case "16521":
                    return CreateMessage<Response16521>(jsonString);
                case "16522":
                    return CreateMessage<Push16522>(jsonString);
                case "16523":
                    return CreateMessage<Response16523>(jsonString);
                
                case "16525":
                    return CreateMessage<Response16525>(jsonString);
                
                case "16527":
                    return CreateMessage<Response16527>(jsonString);
                
                // 10413 to 10421 complete the odd 104 span that begins at 10401 in earlier groups.
                case "10413":
                    return CreateMessage<Response10413>(jsonString);
                case "10415":
                    return CreateMessage<Response10415>(jsonString);
                case "10417":
                    return CreateMessage<Response10417>(jsonString);
                case "10419":
                    return CreateMessage<Response10419>(jsonString);
                case "10421":
                    return CreateMessage<Response10421>(jsonString);
                
                // 17001, 17003, 17011 and 17013 are registered; 17005 to 17009 have no case and
                // return null.
                case "17001":
                    return CreateMessage<Response17001>(jsonString);
                case "17003":
                    return CreateMessage<Response17003>(jsonString);
                case "17011":
                    return CreateMessage<Response17011>(jsonString);
                case "17013":
                    return CreateMessage<Response17013>(jsonString);

                // Odd routes 16801 to 16815 and 16821 to 16831 map to Response classes, and 16802,
                // 16814 and 16824 to Push classes. 16817 and 16819 have no case.
                case "16801":
                    return CreateMessage<Response16801>(jsonString);
                case "16802":
                    return CreateMessage<Push16802>(jsonString);
                case "16803":
                    return CreateMessage<Response16803>(jsonString);
                case "16805":
                    return CreateMessage<Response16805>(jsonString);
                case "16807":
                    return CreateMessage<Response16807>(jsonString);
                case "16809":
                    return CreateMessage<Response16809>(jsonString);
                case "16811":
                    return CreateMessage<Response16811>(jsonString);
                case "16813":
                    return CreateMessage<Response16813>(jsonString);
                case "16814":
                    return CreateMessage<Push16814>(jsonString);
                case "16815":
                    return CreateMessage<Response16815>(jsonString);
                case "16821":
                    return CreateMessage<Response16821>(jsonString);
                case "16823":
                    return CreateMessage<Response16823>(jsonString);
                case "16824":
                    return CreateMessage<Push16824>(jsonString);
                case "16825":
                    return CreateMessage<Response16825>(jsonString);
                case "16827":
                    return CreateMessage<Response16827>(jsonString);
                case "16829":
                    return CreateMessage<Response16829>(jsonString);
                case "16831":
                    return CreateMessage<Response16831>(jsonString);

                // 17041 and 17043 are the only routes in the 1704x range.
                case "17041":
                    return CreateMessage<Response17041>(jsonString);
                case "17043":
                    return CreateMessage<Response17043>(jsonString);

                // The odd routes 17091 to 17095 with the even 17092.
                case "17091":
                    return CreateMessage<Response17091>(jsonString);
                case "17092":
                    return CreateMessage<Push17092>(jsonString);
                case "17093":
                    return CreateMessage<Response17093>(jsonString);
                case "17095":
                    return CreateMessage<Response17095>(jsonString);

                // The odd routes 17071 to 17085 run without a gap, with the even 17072 as their
                // only Push route.
                case "17071":
                    return CreateMessage<Response17071>(jsonString);
                case "17072":
                    return CreateMessage<Push17072>(jsonString);
                case "17073":
                    return CreateMessage<Response17073>(jsonString);
                case "17075":
                    return CreateMessage<Response17075>(jsonString);
                case "17077":
                    return CreateMessage<Response17077>(jsonString);
                case "17079":
                    return CreateMessage<Response17079>(jsonString);
                case "17081":
                    return CreateMessage<Response17081>(jsonString);
                case "17083":
                    return CreateMessage<Response17083>(jsonString);
                case "17085":
                    return CreateMessage<Response17085>(jsonString);

                // 17311 and 17313, 17321 and 17323, 17331 and 17333 are registered as three
                // separate odd pairs.
                case "17311":
                    return CreateMessage<Response17311>(jsonString);
                case "17313":
                    return CreateMessage<Response17313>(jsonString);
                
                case "17321":
                    return CreateMessage<Response17321>(jsonString);
                case "17323":
                    return CreateMessage<Response17323>(jsonString);
                
                case "17331":
                    return CreateMessage<Response17331>(jsonString);
                case "17333":
                    return CreateMessage<Response17333>(jsonString);
                
                // 10821 is followed by the even 10824; routes 10822 and 10823 have no case.
                case "10821":
                    return CreateMessage<Response10821>(jsonString);
                case "10824":
                    return CreateMessage<Push10824>(jsonString);
                
                // The odd routes 16471 to 16477 are registered with the even 16472 and 16474.
                case "16471":
                    return CreateMessage<Response16471>(jsonString);
                case "16473":
                    return CreateMessage<Response16473>(jsonString);
                case "16475":
                    return CreateMessage<Response16475>(jsonString);
                case "16472":
                    return CreateMessage<Push16472>(jsonString);
                case "16474":
                    return CreateMessage<Push16474>(jsonString);
                case "16477":
                    return CreateMessage<Response16477>(jsonString);
                
                // "10085" stands alone; 10087 is registered in a later group.
                case "10085":
                    return CreateMessage<Response10085>(jsonString);
                
                // The odd routes 16851 to 16865 run without a gap, with the even 16852 and 16854.
                case "16851":
                    return CreateMessage<Response16851>(jsonString);
                case "16852":
                    return CreateMessage<Push16852>(jsonString);
                case "16853":
                    return CreateMessage<Response16853>(jsonString);
                case "16854":
                    return CreateMessage<Push16854>(jsonString);
                case "16855":
                    return CreateMessage<Response16855>(jsonString);
                case "16857":
                    return CreateMessage<Response16857>(jsonString);
                case "16859":
                    return CreateMessage<Response16859>(jsonString);
                case "16861":
                    return CreateMessage<Response16861>(jsonString);
                case "16863":
                    return CreateMessage<Response16863>(jsonString);
                case "16865":
                    return CreateMessage<Response16865>(jsonString);
                
                // "16441" continues past the 16439 registered earlier.
                case "16441":
                    return CreateMessage<Response16441>(jsonString);
                
                // 10087 and 10971 share a group only by placement.
                case "10087":
                    return CreateMessage<Response10087>(jsonString);
                case "10971":
                    return CreateMessage<Response10971>(jsonString);
                
                // 15019 and 15021 extend the odd 150 run from 15001.
                case "15019":
                    return CreateMessage<Response15019>(jsonString);
                case "15021":
                    return CreateMessage<Response15021>(jsonString);
                
                // 10081 and 16395 share a group only by placement.
                case "10081":
                    return CreateMessage<Response10081>(jsonString);
                case "16395":
                    return CreateMessage<Response16395>(jsonString);
                
                // 16397 and 16399 finish the odd run from 16383; the odd routes 16541 to 16549
                // follow.
                case "16397":
                    return CreateMessage<Response16397>(jsonString);
                case "16399":
                    return CreateMessage<Response16399>(jsonString);
                case "16541":
                    return CreateMessage<Response16541>(jsonString);
                case "16543":
                    return CreateMessage<Response16543>(jsonString);
                case "16545":
                    return CreateMessage<Response16545>(jsonString);
                case "16547":
                    return CreateMessage<Response16547>(jsonString);
                case "16549":
                    return CreateMessage<Response16549>(jsonString);
                
                // 16551 to 16557 continue the odd run from 16541 without a gap.
                case "16551":
                    return CreateMessage<Response16551>(jsonString);
                case "16553":
                    return CreateMessage<Response16553>(jsonString);
                case "16555":
                    return CreateMessage<Response16555>(jsonString);
                case "16557":
                    return CreateMessage<Response16557>(jsonString);
                
                // "16631" is followed by 16633, 16635 and the even 16632, then 16637 and 16639.
                case "16631":
                    return CreateMessage<Response16631>(jsonString);
                
                case "16633":
                    return CreateMessage<Response16633>(jsonString);
                case "16635":
                    return CreateMessage<Response16635>(jsonString);
                case "16632":
                    return CreateMessage<Push16632>(jsonString);
                
                case "16637":
                    return CreateMessage<Response16637>(jsonString);
                case "16639":
                    return CreateMessage<Response16639>(jsonString);
                
                // "10702" is the only even 107 route with a case.
                case "10702":
                    return CreateMessage<Push10702>(jsonString);
                
                // The even 16902 is listed before its odd neighbours; order has no effect.
                case "16902":
                    return CreateMessage<Push16902>(jsonString);
                
                // The odd routes 16901 to 16909 are here and 16911 to 16915 follow, so every odd
                // route from 16901 to 16915 has a case.
                case "16901":
                    return CreateMessage<Response16901>(jsonString);
                case "16903":
                    return CreateMessage<Response16903>(jsonString);
                case "16905":
                    return CreateMessage<Response16905>(jsonString);
                case "16907":
                    return CreateMessage<Response16907>(jsonString);
                case "16909":
                    return CreateMessage<Response16909>(jsonString);
                
                case "16911":
                    return CreateMessage<Response16911>(jsonString);
                case "16913":
                    return CreateMessage<Response16913>(jsonString);
                case "16915":
                    return CreateMessage<Response16915>(jsonString);
                
                // The odd routes 16601 to 16621 are registered except 16607, which has no case and
                // returns null.
                case "16601":
                    return CreateMessage<Response16601>(jsonString);
                case "16603":
                    return CreateMessage<Response16603>(jsonString);
                case "16605":
                    return CreateMessage<Response16605>(jsonString);
                case "16609":
                    return CreateMessage<Response16609>(jsonString);
                case "16611":
                    return CreateMessage<Response16611>(jsonString);
                case "16613":
                    return CreateMessage<Response16613>(jsonString);
                case "16615":
                    return CreateMessage<Response16615>(jsonString);
                case "16617":
                    return CreateMessage<Response16617>(jsonString);
                case "16619":
                    return CreateMessage<Response16619>(jsonString);
                case "16621":
                    return CreateMessage<Response16621>(jsonString);
                
                
                // 19001 to 19005 and 19011 are registered; 19007 and 19009 have no case.
                case "19001":
                    return CreateMessage<Response19001>(jsonString);
                case "19003":
                    return CreateMessage<Response19003>(jsonString);
                case "19005":
                    return CreateMessage<Response19005>(jsonString);
                
                case "19011":
                    return CreateMessage<Response19011>(jsonString);

                // Reached by every route without a case, including a null route and an empty
                // string.
                default:
                    // With a null route, string concatenation treats null as empty, so the log
                    // line holds only the fixed prefix. Otherwise the route text is appended
                    // exactly as received, and each unmatched call produces one log entry.
                    EDebug.Log("该消息未找到 route:" + route);
                    // Returning null is how the method reports an unmatched route; no exception is
                    // raised, so callers must check the result before using it.
                    return null;

            }
        }

        /// <summary>
        /// This is the private parse step shared by every case. The explicit type argument in each
        /// case selects the class. The constraint where T : Message lets the parsed value be
        /// returned as Message without a cast. JSON.parse receives T and the body string exactly as
        /// it was passed in.
        /// </summary>
        private static Message CreateMessage<T>(string jsonString) where T : Message
        {
            // Whatever JSON.parse returns for this body, including null, is passed back unchanged,
            // and any exception it throws is caught neither here nor in the switch method.
            T msg = JSON.parse<T>(jsonString);
            return msg;
        }
    }
}
